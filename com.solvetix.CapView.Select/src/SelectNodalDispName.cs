/*
 * Selects constraints by full name through a combo box filled from DbStatic.NDC. GetTargets and
 * SelectAction both hand the combo's raw text to base-class helpers, so typed and picked entries
 * are treated alike. The two buttons list or delete the empty groups of the same store, and each
 * change of selection highlights at once.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Selects constraints by full name. The combo text is passed on as typed, so any * wildcard is
	/// handled by GetTargetsFromNameToMatch and selectCapId.
	/// </summary>
	public class SelectNodalDispName : SelectNodalDisp
	{
		private System.Windows.Forms.ComboBox cmbNodalDisp;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnDeleteEmpty;
		private System.Windows.Forms.Button btnShowEmpty;
		private System.ComponentModel.Container components = null;

		public SelectNodalDispName()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbNodalDisp = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.btnDeleteEmpty = new System.Windows.Forms.Button();
			this.btnShowEmpty = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnDeleteEmpty);
			this.grp.Controls.Add(this.btnShowEmpty);
			this.grp.Controls.Add(this.cmbNodalDisp);
			this.grp.Controls.Add(this.label19);
			this.grp.Controls.Add(this.label11);
			this.grp.Size = new System.Drawing.Size(279, 196);
			this.grp.Text = "Constraint Full Name";
			// 
			// cmbNodalDisp
			// 
			this.cmbNodalDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNodalDisp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodalDisp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodalDisp.Location = new System.Drawing.Point(137, 28);
			this.cmbNodalDisp.MaxDropDownItems = 20;
			this.cmbNodalDisp.Name = "cmbNodalDisp";
			this.cmbNodalDisp.Size = new System.Drawing.Size(128, 21);
			this.cmbNodalDisp.Sorted = true;
			this.cmbNodalDisp.TabIndex = 89;
			this.cmbNodalDisp.SelectedIndexChanged += new System.EventHandler(this.cmbNodalDisp_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(12, 60);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(253, 54);
			this.label19.TabIndex = 88;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match nodes ending with" +
				" \"101\", \"10*\" is to select nodes starting with \"10\". ";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 13);
			this.label11.TabIndex = 87;
			this.label11.Text = "Constraint Full Name";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDeleteEmpty
			// 
			this.btnDeleteEmpty.Location = new System.Drawing.Point(18, 149);
			this.btnDeleteEmpty.Name = "btnDeleteEmpty";
			this.btnDeleteEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnDeleteEmpty.TabIndex = 97;
			this.btnDeleteEmpty.Text = "Delete All Empty Groups";
			this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
			// 
			// btnShowEmpty
			// 
			this.btnShowEmpty.Location = new System.Drawing.Point(18, 117);
			this.btnShowEmpty.Name = "btnShowEmpty";
			this.btnShowEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnShowEmpty.TabIndex = 96;
			this.btnShowEmpty.Text = "Show All Empty Groups";
			this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
			// 
			// SelectNodalDispName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(279, 196);
			this.Name = "SelectNodalDispName";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}

		/// <summary>
		/// Fills the combo from DbStatic.NDC before the base initialisation runs.
		/// </summary>
		public override void Init()
		{
			((DbHasName)DbStatic.NDC).PopulateComboEndWildcard(cmbNodalDisp);
			base.Init();
		}

		protected override ArrayList GetTargets()
		{
			// The raw text is passed, so a typed pattern that is not in the list is still used.
			return GetTargetsFromNameToMatch(cmbNodalDisp.Text);
		}

		public override int SelectAction(int type)
		{
			return selectCapId(type, cmbNodalDisp.Text);
		}

		/// <summary>
		/// The combo is refilled so that the deleted group names are no longer offered.
		/// </summary>
		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
		{
			((DbGroupBase)DbStatic.NDC).DeleteEmptyGroups(true);
			((DbHasName)DbStatic.NDC).PopulateComboEndWildcard( cmbNodalDisp );
		}

		/// <summary>
		/// Only lists the empty groups. Nothing is removed, so the combo is not refilled here,
		/// unlike after deletion.
		/// </summary>
		private void btnShowEmpty_Click(object sender, System.EventArgs e)
		{
			((DbGroupBase)DbStatic.NDC).ShowEmptyGroups();
		}

		/// <summary>
		/// Every change of selection triggers a highlight.
		/// </summary>
		private void cmbNodalDisp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.HighlightAction();
		}
	}
}
