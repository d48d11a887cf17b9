/*
 * Lets the user filter soil P-Y materials by their lateral and axial rate-effect parameters.
 * SetParametersIn reads the two text boxes into the lateral and axial fields, and
 * CompareParametersIn then tests each material's betaL and betaA against those fields.
 * SetParametersIn must run first, or the comparison sees stale input.
 */
namespace com.solvetix.CapView.Select
{
	public class SelectPsasMatRateEffect:SelectPsasMat
	{
		private System.Windows.Forms.TextBox txtLateral;
		private System.Windows.Forms.CheckBox chkLateral;
		private System.Windows.Forms.CheckBox chkAxial;
		private System.Windows.Forms.TextBox txtAxial;
		private System.Windows.Forms.Label lblMain;
		private System.ComponentModel.Container components = null;
		private double lateral;
		private double axial;
		public SelectPsasMatRateEffect()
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
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblMain);
			this.grp.Controls.Add(this.chkAxial);
			this.grp.Controls.Add(this.txtAxial);
			this.grp.Controls.Add(this.chkLateral);
			this.grp.Controls.Add(this.txtLateral);
			this.grp.Size = new System.Drawing.Size(259, 150);
			this.grp.Text = "Rate Effect Parameters";
			// 
			// txtLateral
			// 
			this.txtLateral.Location = new System.Drawing.Point(86, 59);
			this.txtLateral.Name = "txtLateral";
			this.txtLateral.Size = new System.Drawing.Size(150, 20);
			this.txtLateral.TabIndex = 38;
			this.txtLateral.Text = "0.0";
			this.txtLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkLateral
			// 
			this.chkLateral.AutoSize = true;
			this.chkLateral.Location = new System.Drawing.Point(10, 59);
			this.chkLateral.Name = "chkLateral";
			this.chkLateral.Size = new System.Drawing.Size(58, 17);
			this.chkLateral.TabIndex = 41;
			this.chkLateral.Text = "Lateral";
			this.chkLateral.UseVisualStyleBackColor = true;
			// 
			// chkAxial
			// 
			this.chkAxial.AutoSize = true;
			this.chkAxial.Location = new System.Drawing.Point(10, 97);
			this.chkAxial.Name = "chkAxial";
			this.chkAxial.Size = new System.Drawing.Size(48, 17);
			this.chkAxial.TabIndex = 43;
			this.chkAxial.Text = "Axial";
			this.chkAxial.UseVisualStyleBackColor = true;
			// 
			// txtAxial
			// 
			this.txtAxial.Location = new System.Drawing.Point(86, 97);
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
			this.lblMain.Size = new System.Drawing.Size(183, 13);
			this.lblMain.TabIndex = 44;
			this.lblMain.Text = "Rate Effect Parameters (Soil Material)";
			// 
			// SelectPsasMatRateEffect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(259, 150);
			this.Name = "SelectPsasMatRateEffect";
			this.Text = "Select Psas Material Data";
			this.Load += new System.EventHandler(this.SelectPsasMatRateEffect_Load);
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

		public override bool SetParametersIn(DB.Objects.DrSoilPyMat target) {
			// An unchecked box leaves its value at 0 rather than an earlier entry; a checked box
			// with non-numeric text makes double.Parse throw a FormatException.
			lateral = 0;
			if (chkLateral.Checked) lateral = double.Parse(txtLateral.Text);
			axial = 0;
			if (chkAxial.Checked) axial = double.Parse(txtAxial.Text);
			return true;
		}

		public override bool CompareParametersIn(DB.Objects.DrSoilPyMat target, DB.Objects.DrSoilPyMat mat) {
			return isSelected(lateral, axial, mat.betaL, mat.betaA, 
				chkLateral.Checked, chkAxial.Checked);
		}

		private void SelectPsasMatRateEffect_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
