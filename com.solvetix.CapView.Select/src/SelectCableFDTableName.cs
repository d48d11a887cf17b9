/*
 * A cable criterion panel that matches or rewrites the FD table name. SetParametersIn reads the
 * combo text into a fresh DrCableElem target and sets the wildcard type. CompareParametersIn then
 * uses that type, and SetParameters copies the parsed name onto each cable being changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select 
{
	/// <summary>
	/// Matches cables by FD table name and reports CanChange as true.
	/// </summary>
	public class SelectCableFDTableName 
		: SelectCable
	{
		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.Button btnFDName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by SetParametersIn and read by CompareParametersIn, so SetParametersIn must run
		/// first for each search. The base GetTargets, SelectAction and Change keep that order.
		/// </summary>
		private int searchType;
		
		public SelectCableFDTableName()
		{
			InitializeComponent();
		
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnFDName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnFDName);
			this.grp.Controls.Add(this.cmbMaterial);
			this.grp.Size = new System.Drawing.Size(361, 108);
			this.grp.Text = "Cable FD Table Name";
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.Location = new System.Drawing.Point(153, 40);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(191, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 87;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
			// 
			// btnFDName
			// 
			this.btnFDName.Location = new System.Drawing.Point(16, 40);
			this.btnFDName.Name = "btnFDName";
			this.btnFDName.Size = new System.Drawing.Size(120, 23);
			this.btnFDName.TabIndex = 89;
			this.btnFDName.Text = "FD Table Name";
			this.btnFDName.Click += new System.EventHandler(this.btnFDName_Click);
			// 
			// SelectCableFDTableName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(361, 108);
			this.Name = "SelectCableFDTableName";
			this.Load += new System.EventHandler(this.SelectCableFDTableName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #region for program
        public override string GrpName()
        {
            return this.grp.Text;
        }
        public override bool CanChange()
        {
            return true;
        }

        public override void Init()
		{
			// The list is filled before Text is set, so the stored name shows over the refreshed
			// items.
			DbScreen.CableFDList.PopulateComboEndWildcard(cmbMaterial);
			
			cmbMaterial.Text = SelectCable.ce.FDTableName;

			base.Init();
		}
        #endregion

        #region general
        public override bool SetParametersIn(DrCableElem target)
		{
			// A blank name gives no criterion, so nothing is matched.
			target.FDTableName = cmbMaterial.Text;
			// For example, "*North" gives type 1 and leaves "North" in target.FDTableName, so
			// names ending with North match.
			searchType = GetSearchType(ref target.FDTableName);
			return searchType >= 0;
		}

        public override bool CompareParametersIn(DrCableElem target, DrCableElem elem)
		{
			return IsMatched(elem.FDTableName, target.FDTableName, searchType);
		}

		/// <summary>
		/// The base Change calls this after SetParametersIn, so the stars are already stripped:
		/// "AB*" writes "AB". radAbsolute has no effect here, and an equal name returns false, so
		/// that cable isn't replaced.
		/// </summary>
		public override bool SetParameters(DrCableElem from, DrCableElem to, bool radAbsolute)
		{
			return updateData(ref to.FDTableName, from.FDTableName);
		}
		#endregion
		
		#region Event Handling
		private void SelectCableFDTableName_Load(object sender, System.EventArgs e)
		{
			// HighlightAction runs both on load and on each new combo choice.
			HighlightAction();
		}

		private void btnFDName_Click(object sender, System.EventArgs e)
		{
			// The text is kept before the dialog and put back after the list is refilled, so the
			// user's entry survives any table edits made in the dialog.
			string currentName = cmbMaterial.Text;

			new FrmDbCableFDTable(currentName).ShowDialog();
			
			DbScreen.CableFDList.PopulateComboEndWildcard(cmbMaterial);
			
			cmbMaterial.Text = currentName;
		}
		#endregion

		private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
