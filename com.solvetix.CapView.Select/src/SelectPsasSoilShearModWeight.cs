/*
 * Selects soil P-Y materials by submerged unit weight and by shear modulus for radiation damping.
 * Both values are stored in database units and shown in the current display unit. SelectAction
 * compares every material in DbScreen.SoilPyMat1 against the weight and shearM fields and passes
 * the names that qualify to Select. RefreshUnit re-reads the boxes under the previous unit before
 * switching, so the values carry over a unit change.
 */
using System.Collections;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.Select
{
	public class SelectPsasSoilShearModWeight:SelectPsasMat
	{
		private System.Windows.Forms.TextBox txtWeight;
		private System.Windows.Forms.CheckBox chkWeight;
		private System.Windows.Forms.CheckBox chkShearModulus;
		private System.Windows.Forms.TextBox txtShearM;
		private System.ComponentModel.Container components = null;
		private double weight;
		private double shearM;
		public SelectPsasSoilShearModWeight()
		{
			InitializeComponent();
		}

		#region Overrides
		/// <summary>
		/// Release Resource
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent() {
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.chkWeight = new System.Windows.Forms.CheckBox();
			this.chkShearModulus = new System.Windows.Forms.CheckBox();
			this.txtShearM = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkShearModulus);
			this.grp.Controls.Add(this.txtShearM);
			this.grp.Controls.Add(this.chkWeight);
			this.grp.Controls.Add(this.txtWeight);
			this.grp.Size = new System.Drawing.Size(265, 175);
			this.grp.Text = "Weight and Shear Modulus ";
			// 
			// txtWeight
			// 
			this.txtWeight.Location = new System.Drawing.Point(59, 59);
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size(150, 20);
			this.txtWeight.TabIndex = 38;
			this.txtWeight.Text = "0.0";
			this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkWeight
			// 
			this.chkWeight.AutoSize = true;
			this.chkWeight.Location = new System.Drawing.Point(10, 28);
			this.chkWeight.Name = "chkWeight";
			this.chkWeight.Size = new System.Drawing.Size(93, 11);
			this.chkWeight.TabIndex = 41;
			this.chkWeight.Text = "Submerged Unit Weight";
			this.chkWeight.UseVisualStyleBackColor = true;
			// 
			// chkShearModulus
			// 
			this.chkShearModulus.AutoSize = true;
			this.chkShearModulus.Location = new System.Drawing.Point(12, 101);
			this.chkShearModulus.Name = "chkShearModulus";
			this.chkShearModulus.Size = new System.Drawing.Size(137, 11);
			this.chkShearModulus.TabIndex = 43;
			this.chkShearModulus.Text = "Shear Modulus for Radiation Damping";
			this.chkShearModulus.UseVisualStyleBackColor = true;
			// 
			// txtShearM
			// 
			this.txtShearM.Location = new System.Drawing.Point(58, 133);
			this.txtShearM.Name = "txtShearM";
			this.txtShearM.Size = new System.Drawing.Size(150, 20);
			this.txtShearM.TabIndex = 42;
			this.txtShearM.Text = "0.0";
			this.txtShearM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectPsasSoilShearModWeight
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(265, 175);
			this.Name = "SelectPsasSoilShearModWeight";
			this.Text = "Select Psas Material Data";
			this.Load += new System.EventHandler(this.SelectPsasSoilShearModWeight_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Used to identify a select control instance
		/// </summary>
		/// <returns>
		/// GroupBox's Text
		/// </returns>
		public override string GrpName()
		{
			
			return grp.Text;
		}

		public override bool CanChange() {
			return true;
		}

		public override void Init() {
			RefreshUnit0();
			base.Init();
		}

		private void RefreshUnit0() {
			// The unit suffix is rebuilt into the check box captions, so a unit change relabels
			// them.
			chkShearModulus.Text = "Shear Modulus for Radiation Damping(" + unit.GetStressUnit() + ")";
			chkWeight.Text = "Submerged Unit Weight(" + unit.GetWeightDensityUnit() + ")";
			txtWeight.Text = ToDisplay(unit.FromDbWeightDensity(weight));
			txtShearM.Text = ToDisplay(unit.FromDbStress(shearM));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit) {
			unit.Current = prevUnit;
			weight = unit.ToDbWeightDensity(txtWeight.Text);
			shearM = unit.ToDbStress(txtShearM.Text);
			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override void SaveData() {
		}

		
		public override int SelectAction(int type) {
			// Only checked fields are refreshed from their text. An unchecked field keeps its last
			// value, which isSelected receives along with the check flags.
			if (chkWeight.Checked) {
				weight = unit.ToDbWeightDensity(txtWeight.Text);
			}
			if (chkShearModulus.Checked) {
				shearM = unit.ToDbStress(txtShearM.Text);
			}
			ArrayList nl = new ArrayList();
			foreach (DrSoilPyMat data in DbScreen.SoilPyMat1.GetList().GetValueList()) {
				if (isSelected(weight, shearM, data.gamma, data.gMod, 
					chkWeight.Checked, chkShearModulus.Checked)) {
					// Names, not the material objects, are gathered for Select.
					nl.Add(data.Name);
				}
			}
			return Select(nl, type);
		}

		private void SelectPsasSoilShearModWeight_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
