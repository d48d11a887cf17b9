/*
 * Edits the ZcLateralDeflect length of the shared SelectPsas.pe as a normalizing parameter and
 * shows it in the current length unit. Init calls RefreshUnit0 to fill the unit label and the box,
 * then calls base.Init. The inherited SaveData stores the text into pe through SetParametersIn.
 * SetParameters then applies the value to elements either absolutely or additively, and
 * CompareParametersIn compares with EqualD.
 */
using System;


using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using com.solvetix.CapView.DB.Objects;
using Objects = com.solvetix.CapView.Objects;

using com.solvetix.CapView;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPsasAxialDeflection.
	/// </summary>
	public class SelectPsasAxialDeflection : SelectPsas
	{
		private System.Windows.Forms.Label lblEPDLateralUnit;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtEPDAxial;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public SelectPsasAxialDeflection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblEPDLateralUnit = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtEPDAxial = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.lblEPDLateralUnit);
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtEPDAxial);
			this.grp.Size = new System.Drawing.Size(286, 167);
			this.grp.Text = "N. Param. for Axial Deflection for All";
			// 
			// lblEPDLateralUnit
			// 
			this.lblEPDLateralUnit.AutoSize = true;
			this.lblEPDLateralUnit.Location = new System.Drawing.Point(176, 64);
			this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
			this.lblEPDLateralUnit.Size = new System.Drawing.Size(16, 13);
			this.lblEPDLateralUnit.TabIndex = 40;
			this.lblEPDLateralUnit.Text = "Ft";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(20, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(217, 13);
			this.label14.TabIndex = 39;
			this.label14.Text = "Normalizing Parameter for Axial Deflection (z)";
			// 
			// txtEPDAxial
			// 
			this.txtEPDAxial.Location = new System.Drawing.Point(32, 60);
			this.txtEPDAxial.Name = "txtEPDAxial";
			this.txtEPDAxial.Size = new System.Drawing.Size(88, 20);
			this.txtEPDAxial.TabIndex = 38;
			this.txtEPDAxial.Text = "0.0";
			this.txtEPDAxial.TextAlign = HorizontalAlignment.Center;
			this.txtEPDAxial.TextChanged += new System.EventHandler(this.txtEPDAxial_TextChanged_1);
			// 
			// label1
			// 
			this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.label1.Location = new System.Drawing.Point(12, 103);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(262, 54);
			this.label1.TabIndex = 41;
			this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case where the Force-D" +
				"isplacement Table is used).";
			// 
			// SelectPsasAxialDeflection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(286, 167);
			this.Name = "SelectPsasAxialDeflection";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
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

		public override bool CanRelativeChange()
		{
			return true;
		}

		public override void Init()
		{
			RefreshUnit0();
			base.Init();
		}

		private void RefreshUnit0()
		{
			string lengthUnit = unit.GetLengthUnit();

			lblEPDLateralUnit.Text = lengthUnit;
			// The box reflects the shared pe rather than any one selected pile, so it shows
			// whatever was last stored there.
			txtEPDAxial.Text = ToDisplay( unit.FromDbLength(((Objects.PileElem)SelectPsas.pe).ZcLateralDeflect));
		}
		
		/// <summary>
		/// The text is still in the old unit, so unit.Current is set back to prevUnit while
		/// SetParametersIn stores it in pe. After that the current unit is restored and
		/// RefreshUnit0 shows the same length converted. Reversing these steps would read the old
		/// digits as the new unit.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current = prevUnit;
			SetParametersIn(SelectPsas.pe);

			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override bool SetParametersIn(DrPileElem target)
		{
			((Objects.PileElem)target).ZcLateralDeflect = unit.ToDbLength(txtEPDAxial.Text);
			return true;
		}

		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			return (EqualD(((Objects.PileElem)target).ZcLateralDeflect, ((Objects.PileElem)elem).ZcLateralDeflect));
		}

		
		public override bool SetParameters(DrPileElem from, DrPileElem to,  bool radAbsolute)
		{
			// Relative mode adds the stored lengths: a target of 2.0 and a source of 0.5 give 2.5,
			// with no unit conversion because both values are already stored lengths.
			if (radAbsolute)
				((Objects.PileElem)to).ZcLateralDeflect = ((Objects.PileElem)from).ZcLateralDeflect;
			else
				((Objects.PileElem)to).ZcLateralDeflect += ((Objects.PileElem)from).ZcLateralDeflect;
			return true;
		}

		private void txtEPDAxial_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		/// <summary>
		/// This handler is wired to txtEPDAxial.TextChanged and passes each edit to
		/// HighlightAction.
		/// </summary>
		private void txtEPDAxial_TextChanged_1(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

	}
}
