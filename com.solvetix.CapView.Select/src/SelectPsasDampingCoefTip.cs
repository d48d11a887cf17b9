/*
 * Edits the single axial damping coefficient of pile elements whose IsTip is true, shown and
 * entered in the current force-per-length unit with *Sec appended. Init and RefreshUnit load the
 * text box from pe's DampAxial, and SetParametersIn converts the typed text back into stored
 * units. CompareParametersIn and SetParameters compare or transfer DampAxial between two elements.
 * This form stores DampAxial through force-per-length conversions, while the non-tip damping form
 * stores the same field through stress conversions.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Form for syhpasA, psiasI, psiasIII, psiasIV, psiasC, psiasD, psiasE, psiasL.
    /// </summary>
    public class SelectPsasDampingCoefTip : SelectPsas
    {
		private Label label1;
		private Label lblAxialUnit;
		private TextBox txtDCAxial;
		private Label label2;
		private Label label4;
		private System.ComponentModel.Container components = null;
		
		public SelectPsasDampingCoefTip()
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
			this.label4 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label4);
			this.grp.Controls.Add(this.label2);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.lblAxialUnit);
			this.grp.Controls.Add(this.txtDCAxial);
			this.grp.Size = new System.Drawing.Size(308, 166);
			this.grp.Text = "Damping Coeff. for Axial Tip Behavior";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 64);
			this.label1.TabIndex = 45;
			this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case " +
				"where the Force-Displacement Table is used).";
			// 
			// lblAxialUnit
			// 
			this.lblAxialUnit.AutoSize = true;
			this.lblAxialUnit.Location = new System.Drawing.Point(228, 60);
			this.lblAxialUnit.Name = "lblAxialUnit";
			this.lblAxialUnit.Size = new System.Drawing.Size(45, 13);
			this.lblAxialUnit.TabIndex = 44;
			this.lblAxialUnit.Text = "Ksf*Sec";
			// 
			// txtDCAxial
			// 
			this.txtDCAxial.Location = new System.Drawing.Point(22, 58);
			this.txtDCAxial.Name = "txtDCAxial";
			this.txtDCAxial.Size = new System.Drawing.Size(180, 20);
			this.txtDCAxial.TabIndex = 42;
			this.txtDCAxial.Text = "0.0";
			this.txtDCAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDCAxial.TextChanged += new System.EventHandler(this.txtDCAxial_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(151, 13);
			this.label2.TabIndex = 46;
			this.label2.Text = "Damping Coeffient for Tip Only";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(229, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(26, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "Unit";
			// 
			// SelectPsasDampingCoefTip
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(308, 166);
			this.Name = "SelectPsasDampingCoefTip";
			this.Load += new System.EventHandler(this.SelectPsasDampingCoefTip_Load);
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
			// Overwrites the designer text Ksf*Sec with the current force-per-length unit plus
			// *Sec.
			lblAxialUnit.Text = unit.GetForcePerLengthUnit()+"*Sec";
			txtDCAxial.Text = ToDisplay (unit.FromDbForcePerLength (((PileElem)pe).DampAxial));
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The box holds a value in prevUnit, so it is stored into pe under prevUnit before
			// unit.Current moves to currentUnit and the box is refilled from the stored value.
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
			((PileElem)target).DampAxial = unit.ToDbForcePerLength (txtDCAxial.Text);
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			// Unlike the non-tip form there are no check boxes, so DampAxial is always the one
			// field compared.
			return EqualD (((PileElem)target).DampAxial, ((PileElem)elem).DampAxial);
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
		{
			// Absolute mode copies DampAxial; otherwise it is added, so a target of 1.0 with a
			// source of 0.25 becomes 1.25.
			if (radAbsolute == true)
			{
				((PileElem)to).DampAxial = ((PileElem)from).DampAxial;				
			}
			else
			{
				((PileElem)to).DampAxial += ((PileElem)from).DampAxial;
			}
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>true for tip elements</returns>
		public override bool IsQualified(DrPileElem elem)
		{
			return ((PileElem)elem).IsTip;
		}

		private void SelectPsasDampingCoefTip_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each edit of the box calls HighlightAction on the base form.
		/// </summary>
		private void txtDCAxial_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction ();
		}
    }
}
