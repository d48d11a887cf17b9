/*
 * Lets the user filter soil P-Y materials by significant deformation lengths for cyclic
 * degradation, matched against sigDefL and sigDefA. Unlike the unitless selectors, it keeps the
 * values in database length units in the lateral and axial fields. It shows them in the current
 * display unit, with matching unit labels. Init and RefreshUnit both rebuild the display from
 * those fields through RefreshUnit0.
 */
using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.Select
{
	public class SelectPsasMatSignDeform:SelectPsasMat
	{
		private System.Windows.Forms.TextBox txtLateral;
		private System.Windows.Forms.CheckBox chkLateral;
		private System.Windows.Forms.CheckBox chkAxial;
		private System.Windows.Forms.TextBox txtAxial;
		private System.Windows.Forms.Label lblMain;
		private System.Windows.Forms.Label lblAxialUnit;
		private System.Windows.Forms.Label lblLateralUnit;
		private System.ComponentModel.Container components = null;
		private double lateral;
		private double axial;

		public SelectPsasMatSignDeform()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent() {
			this.txtLateral = new System.Windows.Forms.TextBox();
			this.chkLateral = new System.Windows.Forms.CheckBox();
			this.chkAxial = new System.Windows.Forms.CheckBox();
			this.txtAxial = new System.Windows.Forms.TextBox();
			this.lblMain = new System.Windows.Forms.Label();
			this.lblLateralUnit = new System.Windows.Forms.Label();
			this.lblAxialUnit = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblAxialUnit);
			this.grp.Controls.Add(this.lblLateralUnit);
			this.grp.Controls.Add(this.lblMain);
			this.grp.Controls.Add(this.chkAxial);
			this.grp.Controls.Add(this.txtAxial);
			this.grp.Controls.Add(this.chkLateral);
			this.grp.Controls.Add(this.txtLateral);
			this.grp.Size = new System.Drawing.Size(291, 152);
			this.grp.Text = "Significant Deformation for Cyclic D.";
			// 
			// txtLateral
			// 
			this.txtLateral.Location = new System.Drawing.Point(81, 67);
			this.txtLateral.Name = "txtLateral";
			this.txtLateral.Size = new System.Drawing.Size(150, 20);
			this.txtLateral.TabIndex = 38;
			this.txtLateral.Text = "0.0";
			this.txtLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkLateral
			// 
			this.chkLateral.AutoSize = true;
			this.chkLateral.Location = new System.Drawing.Point(10, 68);
			this.chkLateral.Name = "chkLateral";
			this.chkLateral.Size = new System.Drawing.Size(58, 17);
			this.chkLateral.TabIndex = 41;
			this.chkLateral.Text = "Lateral";
			this.chkLateral.UseVisualStyleBackColor = true;
			// 
			// chkAxial
			// 
			this.chkAxial.AutoSize = true;
			this.chkAxial.Location = new System.Drawing.Point(10, 107);
			this.chkAxial.Name = "chkAxial";
			this.chkAxial.Size = new System.Drawing.Size(48, 17);
			this.chkAxial.TabIndex = 43;
			this.chkAxial.Text = "Axial";
			this.chkAxial.UseVisualStyleBackColor = true;
			// 
			// txtAxial
			// 
			this.txtAxial.Location = new System.Drawing.Point(81, 105);
			this.txtAxial.Name = "txtAxial";
			this.txtAxial.Size = new System.Drawing.Size(150, 20);
			this.txtAxial.TabIndex = 42;
			this.txtAxial.Text = "0.0";
			this.txtAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMain
			// 
			this.lblMain.AutoSize = true;
			this.lblMain.Location = new System.Drawing.Point(7, 29);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(223, 13);
			this.lblMain.TabIndex = 44;
			this.lblMain.Text = "Significant Deformation for Cyclic Degradation";
			// 
			// lblLateralUnit
			// 
			this.lblLateralUnit.AutoSize = true;
			this.lblLateralUnit.Location = new System.Drawing.Point(252, 73);
			this.lblLateralUnit.Name = "lblLateralUnit";
			this.lblLateralUnit.Size = new System.Drawing.Size(16, 13);
			this.lblLateralUnit.TabIndex = 45;
			this.lblLateralUnit.Text = "Ft";
			// 
			// lblAxialUnit
			// 
			this.lblAxialUnit.AutoSize = true;
			this.lblAxialUnit.Location = new System.Drawing.Point(252, 109);
			this.lblAxialUnit.Name = "lblAxialUnit";
			this.lblAxialUnit.Size = new System.Drawing.Size(16, 13);
			this.lblAxialUnit.TabIndex = 46;
			this.lblAxialUnit.Text = "Ft";
			// 
			// SelectPsasMatSignDeform
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 152);
			this.Name = "SelectPsasMatSignDeform";
			this.Text = "Select Psas Material Data";
			this.Load += new System.EventHandler(this.SelectPsasSignDeform_Load);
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
			lblLateralUnit.Text = unit.GetLengthUnit();
			lblAxialUnit.Text = lblLateralUnit.Text;
			txtLateral.Text = ToDisplay(unit.FromDbLength(lateral));
			txtAxial.Text = ToDisplay(unit.FromDbLength(axial));
		}

		public override void RefreshUnit(int currentUnit, int prevUnit) {
			// The text still holds values in the old unit, so it is read back while unit.Current
			// is prevUnit. Switching first would reinterpret, say, 3 shown in one unit as 3 of the
			// new unit.
			unit.Current = prevUnit;
			SetParametersIn(pe);
			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override bool SetParametersIn(DB.Objects.DrSoilPyMat target) {
			// Both boxes are converted whether or not they are checked.
			lateral = unit.ToDbLength(txtLateral.Text);
			axial = unit.ToDbLength(txtAxial.Text);
			return true;
		}

		public override bool CompareParametersIn(DB.Objects.DrSoilPyMat target, DB.Objects.DrSoilPyMat mat) {
			return isSelected(lateral, axial, mat.sigDefL, mat.sigDefA, 
				chkLateral.Checked, chkAxial.Checked);
		}

		private void SelectPsasSignDeform_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
