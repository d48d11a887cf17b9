/*
 * Node-to-node picking dialogue that adds a two-column grid, Dgv1, for subclasses to fill through
 * thin wrappers over DataGridViewUtil. It keeps its own list of child dialogues. Disposal closes
 * those children first, then releases designer components, then lets the base send its
 * dialogue-exit notice to the owner. The rubber-band node selection itself is inherited unchanged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;  

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for FrmDrawNodeToNodeDGV.
	/// </summary>
	public class FrmDrawNodeToNodeDGV : com.solvetix.CapView.DB.Objects.FrmDrawNodeToNode
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Closes child dialogues before the base Dispose sends the dialogue-exit notice.
			CloseChildrenDialogues();
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		private System.ComponentModel.IContainer components;
		/// <summary>
		/// These are the grid's two columns, and neither can be sorted; subclasses write into them
		/// through the row helpers below.
		/// </summary>
		protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		protected System.Windows.Forms.DataGridView Dgv1;
		/// <summary>
		/// A separate list from FrmDrawAction's; this class does not derive from that one.
		/// </summary>
		protected ArrayList DialogueList=new ArrayList();
		/// <summary>
		/// Field initializers run before the base constructor, so this unit system is read from the
		/// GS property once per form, at construction.
		/// </summary>
		public UnitSystem LocalUnit=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// Without an owner the base never sets its refresh target, so this form sends no enter or
		/// exit notices.
		/// </summary>
		public FrmDrawNodeToNodeDGV():base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor announces the dialogue and clears the pick list. Clearing calls the
		/// virtual SetTwoNodesLabels before InitializeComponent has created Dgv1, so overrides must
		/// tolerate a null grid at that point.
		/// </summary>
		public FrmDrawNodeToNodeDGV(Form iR):base(iR)
		{
			InitializeComponent();
		}

		private void FrmDrawNodeToNodeDGV_Load(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// The helpers below only forward to DataGridViewUtil, so grids in subclasses share its row
		/// layout.
		/// </summary>
		protected void ReplaceComboBox(String label0, String c2Value, Object[] cbcNames, DataGridView dgv)
		{
			DataGridViewUtil.ReplaceComboBox(label0, c2Value, cbcNames, dgv);
		}

		protected void SetColumn(DataGridViewColumn dgvc, String name) 
		{
			DataGridViewUtil.SetColumn(dgvc, name);
		}

		protected void ReplaceRow(String label0, String c2Value, DataGridView dgv)
		{
			DataGridViewUtil.ReplaceRow(label0, c2Value, dgv);
		}

		protected String GetStringWithoutUnit(Object label)
		{
			return DataGridViewUtil.GetStringWithoutUnit(label);
		}

		protected void AddNewStringRow(String label, String c2Value, DataGridView dgv)
		{
			DataGridViewUtil.AddNewStringRow(label, c2Value, dgv);
		}

		protected void AddButtonTextBoxRow(String label, String c2Value, DataGridView dgv)
		{
			DataGridViewUtil.AddButtonTextBoxRow(label, c2Value, dgv);
		}

		protected void AddButtonComboBoxRow(String btnLabel, String cbValue, Object[] cbItems, DataGridView dgv)
		{
			DataGridViewUtil.AddButtonComboBoxRow(btnLabel, cbValue, cbItems, dgv);
		}


		protected Object[] NewStringRow(String label, String c2Value)
		{
			return DataGridViewUtil.NewStringRow(label, c2Value);
		}

		private void btnX_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Sized from Dgv1, so the result follows the current rows and columns.
		/// </summary>
		protected int GetWidth()
		{
			return DataGridViewUtil.GetWidth(Dgv1);
		}

		protected int GetWidth(DataGridView dgv, int initWidth)
		{
			return DataGridViewUtil.GetWidth(dgv, initWidth);
		}

		protected int GetHeight()
		{
			return DataGridViewUtil.GetHeight(Dgv1);
		}

		protected int GetHeight(DataGridView dgv, int initHeight)
		{
			return DataGridViewUtil.GetHeight(dgv, initHeight);
		}

		/// <summary>
		/// Disposed children are skipped, then the list is cleared, so calling this twice does
		/// nothing.
		/// </summary>
		public virtual void CloseChildrenDialogues()
		{
			// Every entry is cast to FrmCapBase, so anything else added to the list makes this
			// loop throw InvalidCastException.
			foreach (FrmCapBase f in DialogueList) {
				if (!f.IsDisposed) {
					f.Close();
				}
			}
			DialogueList.Clear();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.Dgv1.Location = new System.Drawing.Point(5, 33);
			this.Dgv1.MultiSelect = false;
			this.Dgv1.Name = "Dgv1";
			this.Dgv1.RowHeadersVisible = false;
			this.Dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Dgv1.Size = new System.Drawing.Size(343, 267);
			this.Dgv1.TabIndex = 10;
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
			// FrmDrawNodeToNodeDGV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.ClientSize = new System.Drawing.Size(354, 304);
			this.Controls.Add(this.Dgv1);
			this.Name = "FrmDrawNodeToNodeDGV";
			this.Text = "FrmDrawNodeToNodeDGV";
			this.Load += new System.EventHandler(this.FrmDrawNodeToNodeDGV_Load);
			((System.ComponentModel.ISupportInitialize)(this.Dgv1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
