/*
 * Selects pile elements by soil material name and can write a new material name onto a set of
 * them. Init fills the combo box from the soil material table and shows the stored name, and
 * SaveData writes the box text back. SelectAction matches each element's MatName against the box
 * text under the search type that GetSearchType derives. Change checks the new name against the
 * database before replacing it element by element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select {
	public class SelectPsasMaterialName : SelectPsas {

		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbSoilMaterial;

		private System.ComponentModel.Container components = null;

		public SelectPsasMaterialName() { InitializeComponent(); }
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private  void InitializeComponent() {
			this.label9 = new System.Windows.Forms.Label();
			this.cmbSoilMaterial = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label9);
			this.grp.Controls.Add(this.cmbSoilMaterial);
			this.grp.Size = new System.Drawing.Size(306, 127);
			this.grp.Text = "Soil Material Name";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(14, 43);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(95, 13);
			this.label9.TabIndex = 88;
			this.label9.Text = "Soil Material Name";
			// 
			// cmbSoilMaterial
			// 
			this.cmbSoilMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbSoilMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSoilMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSoilMaterial.Location = new System.Drawing.Point(123, 40);
			this.cmbSoilMaterial.MaxDropDownItems = 20;
			this.cmbSoilMaterial.Name = "cmbSoilMaterial";
			this.cmbSoilMaterial.Size = new System.Drawing.Size(171, 21);
            this.cmbSoilMaterial.Sorted = true;
            this.cmbSoilMaterial.TabIndex = 87;
            this.cmbSoilMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbSoilMaterial_SelectedIndexChanged);
			// 
			// SelectPsasMaterialName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 127);
			this.Name = "SelectPsasMaterialName";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName() { return grp.Text; }

		public override bool  CanChange() { return true; }

		public override void Init() {
			
			// The combo box allows free text, so the stored name is shown even if it is not among
			// the listed materials.
			new DbSoilPyMat().PopulateComboEndWildcard(cmbSoilMaterial);
			cmbSoilMaterial.Text = pe.MatName;

			base.Init();
		}
        
		public override void SaveData() { pe.MatName = cmbSoilMaterial.Text; }

		public override int  SelectAction(int type) {

			return SelectSoilMaterial(type);
		}

		public override bool Change(bool radAbsolute) {


			return changeSoilMaterial();
		}

        

        /// <summary> apply the search values to the collection in the database.
		/// </summary>
		/// <param name="type"> action type. ADD, SUB, AND, EQL</param>
		/// <returns></returns>
		private int SelectSoilMaterial(int type) {


			String val = cmbSoilMaterial.Text;

			// GetSearchType takes val by ref, so val may be altered before it is used as the match
			// pattern below.
			int searchType = GetSearchType(ref val);

			int nSelected = 0;

			//iterate over all the PileElement in the database
			foreach(DrPileElem de in GetList()) {


				bool matched = IsMatched(de.MatName, val, searchType);

				// select reports whether the element counts as selected for this action type; the
				// method returns how many did.
				if (select(de, matched, type))
					nSelected ++;
			}
			return nSelected;
		}

		private bool changeSoilMaterial() {

			String newVal = cmbSoilMaterial.Text;

			// Blank or whitespace text clears the name only after the user confirms; any other
			// text must name an existing soil material, otherwise nothing is changed.
			if (newVal == null || newVal.Trim().Length == 0) {
				DialogResult dr= com.solvetix.UtilG.MessageUtil.Confirmation
					("Remvoe the Soil Material name from selected pile elements?");

				if (!DialogResult.Yes.Equals(dr))
					return false;
			}
			// check if the new entered value exists in the database.
			else {

				DbSoilPyMat dbSpm = new DbSoilPyMat(newVal);
				if (!dbSpm.ODrHasName()) {
					MessageBox.Show("The given Soil Material ID " + newVal  + " doesn't exist.", "Data Error");
					return false;
				}
			}

			com.solvetix.UtilG.FrmStatusReport sr = null;
			// The progress dialog exists only when DirectUpdateDB is set, hence the null checks on
			// sr.
			if (CapPropList.DirectUpdateDB)
				sr = new com.solvetix.UtilG.FrmStatusReport
					("Replacing Soil Material Name... ",  ListToChange.Count);
				                                          
			bool changed = false;
			foreach(DrPileElem drPile in ListToChange) {

				if (sr != null)	sr.Next();
	
				PileElem pile = drPile;

				// Elements that already carry the new name are skipped and do not count as
				// changed.
				if (EqualD(newVal, pile.MatName))
					continue;
				
				int updateThis = this.UpdateThisRecord(drPile.Name);
				// NO_UPDATE_ALL ends the loop for all remaining elements and NO_UPDATE_THIS skips
				// only this one; sr.Exit still runs after a break.
				if (updateThis == NO_UPDATE_ALL)
					break;
				else if (updateThis == NO_UPDATE_THIS)
					continue;
				
				pile.MatName 	= newVal;
				DbScreen.PileElem.Replace(pile);
				changed = true;
				
			}
			if (sr != null)
				sr.Exit();
					
			// True only if at least one element was replaced.
			return changed;

		}
        

		private void cmbSoilMaterial_SelectedIndexChanged(object sender, System.EventArgs e) { HighlightAction(); }

	}
}
