/*
 * Selects PSAS elements by full name, where the box text may carry * wildcards as the note label
 * describes. Init shows the stored name and fills the combo box from dbPsas. SelectAction and
 * GetTargets both pass the raw box text to inherited name-matching helpers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {


	public class SelectPsasName : SelectPsas {

		private System.Windows.Forms.ComboBox cmbPsasName;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label11;
		private System.ComponentModel.Container components = null;

		public SelectPsasName() { InitializeComponent(); }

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
		private void InitializeComponent() {
			this.cmbPsasName = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbPsasName);
			this.grp.Controls.Add(this.label19);
			this.grp.Controls.Add(this.label11);
			this.grp.Size = new System.Drawing.Size(309, 152);
			this.grp.Text = "PSAS Full Name";
			// 
			// cmbPsasName
			// 
			this.cmbPsasName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbPsasName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbPsasName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbPsasName.Location = new System.Drawing.Point(111, 40);
			this.cmbPsasName.MaxDropDownItems = 20;
			this.cmbPsasName.Name = "cmbPsasName";
			this.cmbPsasName.Size = new System.Drawing.Size(173, 21);
            this.cmbPsasName.Sorted = true;
            this.cmbPsasName.TabIndex = 90;
            this.cmbPsasName.SelectedIndexChanged += new System.EventHandler(this.cmbPsasName_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label19.Location = new System.Drawing.Point(11, 78);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(289, 68);
			this.label19.TabIndex = 89;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match objects with a n" +
				"ame ending with \"101\", \"10*\" is to select objects with a name starting with \"10" +
				"\". ";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 43);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(85, 13);
			this.label11.TabIndex = 88;
			this.label11.Text = "PSAS Full Name";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SelectPsasName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(309, 152);
			this.Name = "SelectPsasName";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override string GrpName() { return grp.Text; }
        
		public override void Init() { 

			// set component values
			cmbPsasName.Text = pe.Name;
            dbPsas.PopulateComboEndWildcard(cmbPsasName);

			base.Init();
		}  
		
		public override void SaveData() { pe.Name = cmbPsasName.Text; }

		/// <summary>
		/// The text is not normalized here; wildcard handling is left to selectCapId.
		/// </summary>
		public override int SelectAction(int type) { return selectCapId(type, cmbPsasName.Text); }

		/// <summary>
		/// Reads the same box text as SelectAction, so selection and the targets to change follow
		/// one pattern.
		/// </summary>
		protected override ArrayList GetTargets() { return GetTargetsFromNameToMatch(cmbPsasName.Text); }

		private void cmbPsasName_SelectedIndexChanged(object sender, System.EventArgs e) { HighlightAction(); }

	}
}
