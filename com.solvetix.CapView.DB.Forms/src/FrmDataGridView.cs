/*
 * Grid dialog whose two unsortable columns hold label and value rows, with one cell selected at a
 * time and no user-added or deleted rows. Subclasses fill the rows and override OpenDialogue, and
 * both click handlers route to it. The size helpers let a subclass fit the form to the grid.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Grid dialog of label and value rows (Dgv1). A click or double click on a cell opens the
	/// dialog of that row (OpenDialogue).
	/// </summary>
	public class FrmDataGridView : FrmDataGridViewBase
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		protected System.Windows.Forms.DataGridView Dgv1;

		public FrmDataGridView()
		{
			InitializeComponent();
		}

		public FrmDataGridView(Form frmParent) : base(frmParent)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Child dialogs are closed before the designer components and the base form are
			// disposed.
			CloseChildrenDialogues();
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opens the dialog of the row clicked; nothing here.
		/// </summary>
		protected virtual void OpenDialogue(DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// A single click already opens the row's dialog, so a double click gives nothing extra
		/// beyond what OpenDialogue does.
		/// </summary>
		protected void gdv1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			OpenDialogue(e);
		}

		protected void gdv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			OpenDialogue(e);
		}

		/// <summary>
		/// Width and height that show every column and row of Dgv1.
		/// </summary>
		protected int GetWidth()
		{
			return DataGridViewUtil.GetWidth(Dgv1);
		}

		/// <summary>
		/// Height counterpart of GetWidth, taken from the same grid.
		/// </summary>
		protected int GetHeight()
		{
			return DataGridViewUtil.GetHeight(Dgv1);
		}

		/// <summary>
		/// Builds the grid at (1, 30), anchored on all four sides so it resizes with the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.Dgv1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.Dgv1)).BeginInit();
			this.SuspendLayout();
			// 
			// Dgv1
			// 
			this.Dgv1.AllowUserToAddRows = false;
			this.Dgv1.AllowUserToDeleteRows = false;
			this.Dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.Dgv1.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.Dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2});
			this.Dgv1.Location = new System.Drawing.Point(1, 30);
			this.Dgv1.MultiSelect = false;
			this.Dgv1.Name = "Dgv1";
			this.Dgv1.RowHeadersVisible = false;
			this.Dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Dgv1.Size = new System.Drawing.Size(248, 158);
			this.Dgv1.TabIndex = 5;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Column1";
			this.Column1.Name = "Column1";
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.Name = "Column2";
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FrmDataGridView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 191);
			this.Controls.Add(this.Dgv1);
			this.Name = "FrmDataGridView";
			((System.ComponentModel.ISupportInitialize)(this.Dgv1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
