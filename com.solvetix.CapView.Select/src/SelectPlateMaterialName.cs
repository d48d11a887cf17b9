/*
 * Selects plates whose material name matches the combo box text, and can change their material to
 * that name. The search text goes through GetSearchType, whose returned type drives IsMatched in
 * both GetTargets and SelectMaterial. changeMaterial first checks that the name exists, then sets
 * it on each element in ListToChange, letting the user skip one record or stop all. Init fills the
 * combo from the material table and the name kept in ge, which SaveData writes back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
    public class SelectPlateMaterialName : SelectPlate
    {

		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.Button btnName;
        private System.ComponentModel.Container components = null;

        public SelectPlateMaterialName()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbMaterial);
			this.grp.Size = new System.Drawing.Size(300, 133);
			this.grp.Text = "Material Name";
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.Location = new System.Drawing.Point(126, 40);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(162, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 87;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(14, 40);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(96, 23);
			this.btnName.TabIndex = 93;
			this.btnName.Text = "Material Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectPlateMaterialName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 133);
			this.Name = "SelectPlateMaterialName";
			this.Load += new System.EventHandler(this.SelectPlateMaterialName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}
        
		public override void Init()
		{
			new DbQuadMat().PopulateComboEndWildcard(cmbMaterial);
			cmbMaterial.Text = ge.MatName;
			base.Init();
		}

		public override void SaveData()
		{
			ge.MatName = cmbMaterial.Text;
		}

		public override int SelectAction(int type)
		{
			return SelectMaterial(type);
		}

		public override bool Change(bool radAbsolute)
		{
			return changeMaterial();
		}

		protected override ArrayList GetTargets()
		{
			string str = cmbMaterial.Text;
			// str is passed by ref and may come back altered, so the text matched can differ from
			// the combo text.
			int type = GetSearchType(ref str);
			
			ArrayList list = new ArrayList();
			foreach(DrQuadElem ele in GetList())
			{
				if(IsMatched(ele.MatName, str, type))
					list.Add(ele);
			}
			return list;
		}

		private int SelectMaterial(int type)
		{
			string str = cmbMaterial.Text;
			int search = GetSearchType(ref str);

			int noF = 0;
			foreach(DrQuadElem ele in GetList())
			{
				bool selected = IsMatched(ele.MatName, str, search);
				// noF counts only the elements for which select reports true, not every match.
				if(select(ele, selected, type))
					noF++;
			}
			return noF;
		}

		private bool changeMaterial()
		{
			string strMat = cmbMaterial.Text;
			
			//Checking the material
			if(!new DbQuadMat(strMat).ODrHasName())
			{
				MessageBox.Show("The given Material ID " + strMat + " doesn't exist.", "Data Error");
				return false;
			}
			FrmStatusReport report = null;
			// A progress window is shown only when CapPropList.DirectUpdateDB is set.
			if(CapPropList.DirectUpdateDB)
				report = new FrmStatusReport("Replacing Material Name... ", ListToChange.Count);
			bool rep = false;
			foreach(DrQuadElem ele in ListToChange)
			{
				if(report != null)
					report.Next();
				// Elements that already carry the name are skipped without a prompt and do not
				// count as replaced.
				if(!EqualD(strMat, ele.MatName))
				{
					int answer = UpdateThisRecord(ele.Name);
					// NO_UPDATE_ALL ends the loop and keeps the earlier replacements; the report
					// is still closed below.
					if(answer == NO_UPDATE_ALL)
						break;
					if(answer == NO_UPDATE_THIS)
						continue;

					ele.MatName = strMat;
					DbScreen.QuadElem.Replace(ele);
					rep = true;
				}
			}
			if(report != null)
				report.Exit();
			// True only if at least one element was replaced.
			return rep;
		}

        private void SelectPlateMaterialName_Load(object sender, System.EventArgs e)
        {
        
        }

		private void btnName_Click(object sender, System.EventArgs e)
		{
	        FrmDbQuadMat frm = new FrmDbQuadMat(cmbMaterial.Text);
		    frm.ShowDialog(this);
			// The dialog may have changed the material table, so the list is reloaded after it
			// closes. The typed text is saved first and put back after the items are replaced.
			object[] arr = DbScreen.QuadMat1.GetNameArray();
			string str = cmbMaterial.Text;
			cmbMaterial.Items.Clear();
			cmbMaterial.Items.AddRange(arr);
			cmbMaterial.Text = str;

		}

		private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

    }
}
