/*
 * Edits the normalizing parameter for lateral deflection, stored as the YcLateralDeflect length of
 * pile elements whose IsTip is false. Init and RefreshUnit label the current length unit and show
 * pe's stored value converted into it. SetParametersIn converts the typed text back to a stored
 * length. CompareParametersIn and SetParameters compare, copy or add the value between two
 * elements, and each edit of the text box calls HighlightAction.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Form for PSI and PSAS Elements.
    /// </summary>
    public class SelectPsasLateralDeflection : SelectPsas
    {
		/// <summary>
		/// Starts as Ft in the designer and is replaced with the current length unit by
		/// RefreshUnit0.
		/// </summary>
		private Label lblEPDLateralUnit;
		private Label label14;
		private TextBox txtEPDLateral;
		private Label label1;
		private System.ComponentModel.Container components = null;
		
		public SelectPsasLateralDeflection()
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
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.lblEPDLateralUnit);
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtEPDLateral);
			this.grp.Size = new System.Drawing.Size(280, 179);
			this.grp.Text = "N. Param. for Lateral Deflection for Non-Tips";
			// 
			// lblEPDLateralUnit
			// 
			this.lblEPDLateralUnit.AutoSize = true;
			this.lblEPDLateralUnit.Location = new System.Drawing.Point(172, 72);
			this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
			this.lblEPDLateralUnit.Size = new System.Drawing.Size(16, 13);
			this.lblEPDLateralUnit.TabIndex = 40;
			this.lblEPDLateralUnit.Text = "Ft";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(19, 35);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(227, 13);
			this.label14.TabIndex = 39;
			this.label14.Text = "Normalizing Parameter for Lateral Deflection (y)";
			// 
			// txtEPDLateral
			// 
			this.txtEPDLateral.Location = new System.Drawing.Point(26, 67);
			this.txtEPDLateral.Name = "txtEPDLateral";
			this.txtEPDLateral.Size = new System.Drawing.Size(119, 20);
			this.txtEPDLateral.TabIndex = 38;
			this.txtEPDLateral.Text = "0.0";
			this.txtEPDLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtEPDLateral.TextChanged += new System.EventHandler(this.txtEPDLateral_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(7, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 56);
			this.label1.TabIndex = 42;
			this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case " +
				"where the Force-Displacement Table is used). In addition, this doesn\'t apply to " +
				"soil tip elements.";
			// 
			// SelectPsasLateralDeflection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 179);
			this.Name = "SelectPsasLateralDeflection";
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
			string lengthUnit = unit.GetLengthUnit();
			lblEPDLateralUnit.Text = lengthUnit;
			// The box shows the stored length converted into the current unit and formatted by
			// ToDisplay.
			txtEPDLateral.Text = ToDisplay (unit.FromDbLength (((PileElem)pe).YcLateralDeflect));
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The text is written under prevUnit because the box still shows prevUnit values.
			// Switching to currentUnit first would store the old number as if it were in the new
			// unit.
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
			((PileElem)target).YcLateralDeflect = unit.ToDbLength (txtEPDLateral.Text);
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			return EqualD (((PileElem)target).YcLateralDeflect, ((PileElem)elem).YcLateralDeflect);
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
		{
			// Relative mode adds the source length onto the target, so 1.5 plus 0.5 gives 2.0;
			// absolute mode replaces it.
			if (radAbsolute == true)
			{
				((PileElem)to).YcLateralDeflect = ((PileElem)from).YcLateralDeflect;
			}
			else
			{
				((PileElem)to).YcLateralDeflect += ((PileElem)from).YcLateralDeflect;
			}
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>true for non-tip elements</returns>
		public override bool IsQualified(DrPileElem elem)
		{
			// Tip elements are excluded, which matches the note shown in label1.
			return !((PileElem)elem).IsTip;
		}

		private void txtEPDLateral_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction ();
		}
	}
}
