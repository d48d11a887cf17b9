/*
 * Edits the effective pile diameter for lateral behavior, stored as the PileDiamLateral length of
 * pile elements, in the base SelectPsas group box. RefreshUnit0 labels the current length unit and
 * fills the box from pe's stored value. RefreshUnit stores the box under the previous unit before
 * redisplaying it under the new one. CompareParametersIn and SetParameters compare, copy or add
 * PileDiamLateral between elements, and each edit of the text box calls HighlightAction.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Form for PSAS(CIP and SLMB)
    /// </summary>
    public class SelectPsasLateralDiameter : SelectPsas
    {
		private Label lblEPDLateralUnit;
		private Label label14;
		private TextBox txtEPDLateral;
		private System.ComponentModel.Container components = null;
		
		public SelectPsasLateralDiameter()
        {
			InitializeComponent ();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			this.lblEPDLateralUnit = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtEPDLateral = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblEPDLateralUnit);
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtEPDLateral);
			this.grp.Size = new System.Drawing.Size(248, 132);
			this.grp.Text = "Effective Pile Diameter (Lateral)";
			// 
			// lblEPDLateralUnit
			// 
			this.lblEPDLateralUnit.AutoSize = true;
			this.lblEPDLateralUnit.Location = new System.Drawing.Point(166, 75);
			this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
			this.lblEPDLateralUnit.Size = new System.Drawing.Size(11, 9);
			this.lblEPDLateralUnit.TabIndex = 40;
			this.lblEPDLateralUnit.Text = "Ft";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(20, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(139, 9);
			this.label14.TabIndex = 39;
			this.label14.Text = "Effective Pile Diameter for Lateral Behavior";
			// 
			// txtEPDLateral
			// 
			this.txtEPDLateral.Location = new System.Drawing.Point(23, 72);
			this.txtEPDLateral.Name = "txtEPDLateral";
			this.txtEPDLateral.Size = new System.Drawing.Size(109, 20);
			this.txtEPDLateral.TabIndex = 38;
			this.txtEPDLateral.Text = "0.0";
			this.txtEPDLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtEPDLateral.TextChanged += new System.EventHandler(this.txtEPDLateral_TextChanged);
			// 
			// SelectPsasLateralDiameter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 132);
			this.Name = "SelectPsasLateralDiameter";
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
			// The box and unit label are filled from pe before the base initialisation runs.
			RefreshUnit0 ();
			base.Init();			
		}

		private void RefreshUnit0 ()
		{
			string lengthUnit = unit.GetLengthUnit();
			lblEPDLateralUnit.Text = lengthUnit;
			txtEPDLateral.Text = ToDisplay (unit.FromDbLength (((PileElem)pe).PileDiamLateral));
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// Stores the box while the unit is still prevUnit, because its text was written in
			// that unit, then switches and redisplays the stored length in currentUnit.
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
			((PileElem)target).PileDiamLateral = unit.ToDbLength (txtEPDLateral.Text);
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			return EqualD (((PileElem)target).PileDiamLateral, ((PileElem)elem).PileDiamLateral);
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
		{
			// Absolute mode copies the diameter; relative mode adds it, so a target of 2.0 and a
			// source of 1.0 give 3.0.
			if (radAbsolute == true)
			{
				((PileElem)to).PileDiamLateral = ((PileElem)from).PileDiamLateral;
			}
			else
			{
				((PileElem)to).PileDiamLateral += ((PileElem)from).PileDiamLateral;
			}
			return true;
		}

		private void txtEPDLateral_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction ();
		}
	}
}
