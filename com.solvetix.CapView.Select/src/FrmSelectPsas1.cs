/*
 * Sets up the shared select/change form from FrmSelectChange for one group of PSAS element
 * properties. Its Selections() override supplies the list of SelectBase criteria the base form
 * works with. SaveSelection and GetSelection store the chosen index in a static field, so the
 * choice carries over to the next instance of this form. InitializeComponent only resizes controls
 * inherited from the base form and adds unit-system entries to cmbUnitSystem.
 */
using System;

namespace com.solvetix.CapView.Select
{
	public class FrmSelectPsas1 : com.solvetix.CapView.Select.FrmSelectChange
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static, so every FrmSelectPsas1 instance shares one index, and it outlives a closed
		/// form. It reads 0 until SaveSelection is first called.
		/// </summary>
		static int SelectionIndex;

		/// <summary>
		/// Each form instance builds its own SelectBase objects. Selections() returns this same
		/// array, not a copy.
		/// </summary>
		private com.solvetix.CapView.Select.SelectBase[] Selections0 = {
																		 new SelectPsasName(), 
																		 new SelectPsasNodes(), 
																		 new SelectPsasAxialDiameter(), 
																		 new SelectPsasLateralDiameter(),
																		 new SelectPsasLocation(),
																		 new SelectPsasSeaStarId(),
																		 new SelectPsasLength(),
																		 new SelectPsasVisibility(),
																		 new SelectPsasCyclicDegradation()
																	 };
		public override com.solvetix.CapView.Select.SelectBase[] Selections() { return Selections0;  }

		public FrmSelectPsas1()
		{
			InitializeComponent();

		}
		/// <summary>
		/// The base constructor runs first. InitializeComponent must follow it because it resizes
		/// controls that FrmSelectChange owns.
		/// </summary>
		public FrmSelectPsas1(System.Windows.Forms.Form parent):base(parent)
		{
			InitializeComponent();
		}


		protected override void SaveSelection(int selectionIndex)
		{
			SelectionIndex = selectionIndex;
		}
		
		protected override int GetSelection()
		{
			return SelectionIndex;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.cmbConfiguration.Size = new System.Drawing.Size(211, 21);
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
            this.pnlGroup.Size = new System.Drawing.Size(316, 192);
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
            this.cmbUnitSystem.Items.AddRange(new object[] {
            "SI Units (KN, m)",
            "English Units (Kip, Ft)",
            "English Units (Kip, Inch)",
            "English Units (lb, Inch)",
            "SI Units (N, mm)",
            "English Units (lb, Ft)"});
            this.cmbUnitSystem.Size = new System.Drawing.Size(211, 21);
            // 
            // FrmSelectPsas1
            // 
            this.ClientSize = new System.Drawing.Size(335, 501);
            this.Name = "FrmSelectPsas1";
            this.Text = "PSAS Element Select/Change";
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FrmSelectPsas1_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
