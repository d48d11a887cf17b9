/*
 * Edits the lateral and axial damping coefficients of pile elements whose IsTip is false, inside
 * the group box supplied by SelectPsas. Init and RefreshUnit fill both text boxes from pe,
 * converting the stored values into the current stress unit. SetParametersIn converts the typed
 * text back into stored values. The two check boxes decide which coefficients CompareParametersIn
 * tests and which SetParameters copies or adds between elements.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Form for syhpasA, psiasI, 
    ///  psiasIII, psiasIV, psiasC,  psiasD, psiasE, psiasL.
    /// </summary>
    public class SelectPsasDampingCoef : SelectPsas
    {
		private Label label1;
		private Label lblAxialUnit;
		private TextBox txtDCAxial;
		private Label label2;
		private Label label3;
		/// <summary>
		/// Both boxes start checked, and an unchecked one leaves its coefficient out of both
		/// matching and copying.
		/// </summary>
		private CheckBox chkLateral;
		private CheckBox chkAxial;
		private Label lblLateralUnit;
		private TextBox txtDCLateral;
		private Label label4;
		private System.ComponentModel.Container components = null;

		public SelectPsasDampingCoef()
        {
			InitializeComponent ();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components  != null)
				{
					components.Dispose();
				}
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
			this.label1 = new System.Windows.Forms.Label();
			this.lblAxialUnit = new System.Windows.Forms.Label();
			this.txtDCAxial = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkAxial = new System.Windows.Forms.CheckBox();
			this.chkLateral = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblLateralUnit = new System.Windows.Forms.Label();
			this.txtDCLateral = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblLateralUnit);
			this.grp.Controls.Add(this.txtDCLateral);
			this.grp.Controls.Add(this.label4);
			this.grp.Controls.Add(this.label3);
			this.grp.Controls.Add(this.chkLateral);
			this.grp.Controls.Add(this.chkAxial);
			this.grp.Controls.Add(this.label2);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.lblAxialUnit);
			this.grp.Controls.Add(this.txtDCAxial);
			this.grp.Size = new System.Drawing.Size(300, 167);
			this.grp.Text = "Damping Coeff. for Non-Tips";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(8, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 47);
			this.label1.TabIndex = 45;
			this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case " +
				"where the Force-Displacement Table is used).";
			// 
			// lblAxialUnit
			// 
			this.lblAxialUnit.AutoSize = true;
			this.lblAxialUnit.Location = new System.Drawing.Point(239, 81);
			this.lblAxialUnit.Name = "lblAxialUnit";
			this.lblAxialUnit.Size = new System.Drawing.Size(59, 13);
			this.lblAxialUnit.TabIndex = 44;
			this.lblAxialUnit.Text = "Kip/Ft*Sec";
			// 
			// txtDCAxial
			// 
			this.txtDCAxial.Location = new System.Drawing.Point(125, 77);
			this.txtDCAxial.Name = "txtDCAxial";
			this.txtDCAxial.Size = new System.Drawing.Size(102, 20);
			this.txtDCAxial.TabIndex = 42;
			this.txtDCAxial.Text = "0.0";
			this.txtDCAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(122, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 46;
			this.label2.Text = "Damping Coef.";
			// 
			// chkAxial
			// 
			this.chkAxial.AutoSize = true;
			this.chkAxial.Checked = true;
			this.chkAxial.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAxial.Location = new System.Drawing.Point(11, 78);
			this.chkAxial.Name = "chkAxial";
			this.chkAxial.Size = new System.Drawing.Size(93, 17);
			this.chkAxial.TabIndex = 47;
			this.chkAxial.Text = "Axial Behavior";
			this.chkAxial.UseVisualStyleBackColor = true;
			// 
			// chkLateral
			// 
			this.chkLateral.AutoSize = true;
			this.chkLateral.Checked = true;
			this.chkLateral.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLateral.Location = new System.Drawing.Point(11, 51);
			this.chkLateral.Name = "chkLateral";
			this.chkLateral.Size = new System.Drawing.Size(103, 17);
			this.chkLateral.TabIndex = 48;
			this.chkLateral.Text = "Lateral Behavior";
			this.chkLateral.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 13);
			this.label3.TabIndex = 49;
			this.label3.Text = "Applicability";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(239, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(26, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "Unit";
			// 
			// lblLateralUnit
			// 
			this.lblLateralUnit.AutoSize = true;
			this.lblLateralUnit.Location = new System.Drawing.Point(239, 53);
			this.lblLateralUnit.Name = "lblLateralUnit";
			this.lblLateralUnit.Size = new System.Drawing.Size(45, 13);
			this.lblLateralUnit.TabIndex = 52;
			this.lblLateralUnit.Text = "Ksf*Sec";
			// 
			// txtDCLateral
			// 
			this.txtDCLateral.Location = new System.Drawing.Point(125, 50);
			this.txtDCLateral.Name = "txtDCLateral";
			this.txtDCLateral.Size = new System.Drawing.Size(102, 20);
			this.txtDCLateral.TabIndex = 51;
			this.txtDCLateral.Text = "0.0";
			this.txtDCLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectPsasDampingCoef
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 167);
			this.Name = "SelectPsasDampingCoef";
			this.Load += new System.EventHandler(this.SelectPsasDampingCoef_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool CanChange()
		{
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool CanRelativeChange()
		{
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override void Init()
		{
			RefreshUnit0 ();
			base.Init();			
		}

		private void RefreshUnit0 ()
		{
			// Replaces the designer texts Kip/Ft*Sec and Ksf*Sec with the current stress unit
			// followed by *Sec, and the axial label repeats the lateral one.
			lblLateralUnit.Text = unit.GetStressUnit()+"*Sec";
			lblAxialUnit.Text = lblLateralUnit.Text;
			txtDCLateral.Text = ToDisplay (unit.FromDbStress (((PileElem)pe).DampLateral));
			txtDCAxial.Text = ToDisplay (unit.FromDbStress (((PileElem)pe).DampAxial));
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The boxes still hold text written in prevUnit, so the text is stored into pe while
			// unit.Current is prevUnit, and only then is the unit switched and the text shown
			// again. A box showing 1.0 in prevUnit is thus stored correctly and reappears as the
			// same value expressed in currentUnit. Reversing the order would read the old text as
			// if it were already in currentUnit.
			unit.Current = prevUnit;
			SetParametersIn (pe);			
			unit.Current = currentUnit;
			RefreshUnit0 ();
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParametersIn(DrPileElem target)
		{
			((PileElem)target).DampLateral = unit.ToDbStress (txtDCLateral.Text);
			((PileElem)target).DampAxial = unit.ToDbStress (txtDCAxial.Text);
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			// With neither box checked the result stays false and no field is compared; with only
			// lateral checked, the result is just the lateral equality.
			bool isMatched = chkLateral.Checked || chkAxial.Checked;
			if (chkLateral.Checked == true)
			{
				isMatched = EqualD (((PileElem)target).DampLateral, ((PileElem)elem).DampLateral);
			}
			// Axial is tested only while the result is still true, so a lateral mismatch returns
			// false without comparing axial.
			if (isMatched == true && chkAxial.Checked == true)
			{
				isMatched = EqualD (((PileElem)target).DampAxial, ((PileElem)elem).DampAxial);
			}
			return isMatched;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
		{
			if (radAbsolute == true)
			{
				if (chkLateral.Checked == true)
				{
					((PileElem)to).DampLateral = ((PileElem)from).DampLateral;
				}
				if (chkAxial.Checked == true)
				{
					((PileElem)to).DampAxial = ((PileElem)from).DampAxial;
				}
			}
			else
			{
				// Relative mode adds the source value onto the target: a target of 2.0 and a
				// source of 0.5 give 2.5.
				if (chkLateral.Checked == true)
				{
					((PileElem)to).DampLateral += ((PileElem)from).DampLateral;
				}
				if (chkAxial.Checked == true)
				{
					((PileElem)to).DampAxial += ((PileElem)from).DampAxial;
				}
			}
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>true for non-tip elements</returns>
		public override bool IsQualified(DrPileElem elem)
		{
			return !((PileElem)elem).IsTip;
		}

		private void SelectPsasDampingCoef_Load(object sender, System.EventArgs e)
		{
		}	
    }
}
