/*
 * Matches materials by name. Init fills a sorted, auto-completing combo from dbMaterial, and
 * SetParametersIn keeps the typed pattern and its search type in fields. CompareParametersIn then
 * reads those fields for each material, so it depends on SetParametersIn having run first. Picking
 * an entry highlights the matches at once.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Members by the name of their material, with the * wild card. Names are not changed here.
	/// </summary>
	public class SelectMaterialName : SelectMaterial
	{
		private ComboBox cmbMatName;
		private Label label1;
		private string matName;
		private int searchType;

		public SelectMaterialName()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbMatName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.cmbMatName);
			this.grp.Size = new System.Drawing.Size(291, 120);
			this.grp.Text = "Material Name";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 43);
			this.label1.Name = "label1";
			this.label1.Text = "Material Name";
			// 
			// cmbMatName
			// 
			this.cmbMatName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMatName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMatName.Location = new System.Drawing.Point(112, 40);
			this.cmbMatName.MaxDropDownItems = 20;
			this.cmbMatName.Name = "cmbMatName";
			this.cmbMatName.Size = new System.Drawing.Size(160, 21);
			this.cmbMatName.Sorted = true;
			this.cmbMatName.SelectedIndexChanged += new System.EventHandler(this.cmbMatName_SelectedIndexChanged);
			// 
			// SelectMaterialName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 120);
			this.Name = "SelectMaterialName";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override String GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			dbMaterial.PopulateComboEndWildcard(cmbMatName);
			base.Init();
		}

		/// <summary>
		/// A blank name gives no criterion, so nothing is selected.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			matName = cmbMatName.Text;
			// GetSearchType can rewrite matName through ref, and only the rewritten pattern is
			// kept for IsMatched.
			searchType = GetSearchType(ref matName);
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			// The target argument is not used; only the stored pattern and search type decide the
			// match.
			return IsMatched(mat.Name, matName, searchType);
		}

		private void cmbMatName_SelectedIndexChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
	}
}
