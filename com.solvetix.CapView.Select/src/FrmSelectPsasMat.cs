/*
 * Gives the FrmSelectChange base form the seven PSAS material criteria it lists through
 * Selections(). The index chosen last is kept in a static field written by SaveSelection and read
 * back by GetSelection. That index is shared by all instances of this class and is 0 until it is
 * first set. InitializeComponent resizes inherited controls and sets the caption.
 */
using System;

namespace com.solvetix.CapView.Select
{
	public class FrmSelectPsasMat : com.solvetix.CapView.Select.FrmSelectChange
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This field belongs to this class alone, so it does not overwrite the indexes remembered
		/// by FrmSelectPsas1 or FrmSelectPsasFD.
		/// </summary>
		static int SelectionIndex;

		/// <summary>
		/// Seven criteria, allocated for each instance. Selections() returns this array and not a
		/// copy.
		/// </summary>
		private com.solvetix.CapView.Select.SelectBase[] Selections0 = {
																		 new SelectPsasSoilShearModWeight(), 
																		 new SelectPsasMatRateEffect(), 
																		 new SelectPsasMatDegradRate(),
																		 new SelectPsasMatSignDeform(),
																		 new SelectPsasMatSFPYYZ(),
                                                                         new SelectPsasMatSFPYPT(),
                                                                         new SelectPsasMatSFDegradedPYPT()
																	 };
		public override com.solvetix.CapView.Select.SelectBase[] Selections() { return Selections0;  }

		public FrmSelectPsasMat()
		{
			InitializeComponent();

		}
		public FrmSelectPsasMat(System.Windows.Forms.Form parent):base(parent)
		{
			InitializeComponent();
		}


		protected override void SaveSelection(int selectionIndex)
		{
			SelectionIndex = selectionIndex;
		}
		
		/// <summary>
		/// Returns the last value saved by any instance of this form, or 0 if none was saved.
		/// </summary>
		protected override int GetSelection()
		{
			return SelectionIndex;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, as during finalization, only base.Dispose runs.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            this.tabSelect.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabChange.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpChangeType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbConfiguration
            // 
            this.cmbConfiguration.Size = new System.Drawing.Size(186, 21);
            // 
            // tabSelect
            // 
            this.tabSelect.Size = new System.Drawing.Size(320, 186);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(312, 160);
            // 
            // groupBox3
            // 
            this.groupBox3.Size = new System.Drawing.Size(296, 119);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Size = new System.Drawing.Size(313, 192);
            // 
            // btnSelect
            // 
            this.btnSelect.Size = new System.Drawing.Size(124, 23);
            // 
            // btnPreview
            // 
            this.btnPreview.Size = new System.Drawing.Size(124, 23);
            // 
            // cmbUnitSystem
            // 
            this.cmbUnitSystem.Size = new System.Drawing.Size(151, 21);
            // 
            // FrmSelectPsasMat
            // 
            this.ClientSize = new System.Drawing.Size(333, 498);
            this.Name = "FrmSelectPsasMat";
            this.Text = "PSAS Element Select/Change (Mat)";
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FrmSelectPsasMat_Load(object sender, System.EventArgs e)
		{
		
		}
    }
}
