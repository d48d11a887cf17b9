/*
 * Edits the dimensionless gap parameter of pile elements in the base SelectPsas group box.
 * SetParametersIn parses the text box directly into GapParam with no unit conversion. double.Parse
 * reads the text with the current culture and throws on text it cannot read, such as an empty box.
 * CompareParametersIn tests GapParam with EqualD, and SetParameters copies it or adds it between
 * two elements. Each edit of the box calls HighlightAction.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Form for psasF.
    /// </summary>
    public class SelectPsasGapParam : SelectPsas
    {
		private Label label14;
		private TextBox txtGapParam;
		private Label label1;
		private System.ComponentModel.Container components = null;
		
		public SelectPsasGapParam()
        {
			// This call is required by the Windows Form Designer.			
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
			this.label14 = new System.Windows.Forms.Label();
			this.txtGapParam = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.label14);
			this.grp.Controls.Add(this.txtGapParam);
			this.grp.Size = new System.Drawing.Size(283, 176);
			this.grp.Text = "Gap Parameter for All PSAS with F-D";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(12, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(148, 13);
			this.label14.TabIndex = 39;
			this.label14.Text = "Dimensionless Gap Parameter";
			// 
			// txtGapParam
			// 
			this.txtGapParam.Location = new System.Drawing.Point(23, 72);
			this.txtGapParam.Name = "txtGapParam";
			this.txtGapParam.Size = new System.Drawing.Size(138, 20);
			this.txtGapParam.TabIndex = 38;
			this.txtGapParam.Text = "0.0";
			this.txtGapParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtGapParam.TextChanged += new System.EventHandler(this.txtGapParam_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(12, 111);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 56);
			this.label1.TabIndex = 41;
			this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case " +
				"where the Force-Displacement Table is used).";
			// 
			// SelectPsasGapParam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(283, 176);
			this.Name = "SelectPsasGapParam";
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
		/// <returns>always true</returns>
		public override bool SetParametersIn(DrPileElem target)
		{
			((PileElem)target).GapParam = double.Parse (txtGapParam.Text);
			return true;
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
		{
			// Equality is judged by the base EqualD on the two stored GapParam values.
			return EqualD (((PileElem)target).GapParam, ((PileElem)elem).GapParam);
		}

		/// <summary>
		/// Implements abstract method
		/// </summary>
		/// <returns>always true</returns>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
		{
			// Absolute mode overwrites the target's GapParam; relative mode adds the source onto
			// it, so 0.3 plus 0.2 gives 0.5.
			if (radAbsolute == true)
			{
				((PileElem)to).GapParam = ((PileElem)from).GapParam;
			}
			else
			{
				((PileElem)to).GapParam += ((PileElem)from).GapParam;
			}
			return true;
		}

		private void txtGapParam_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction ();
		}
	}
}
