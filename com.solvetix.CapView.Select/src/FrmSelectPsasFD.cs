/*
 * Works like the other PSAS select forms, but offers a different list of nine SelectBase criteria
 * through Selections(). The index chosen by the user is kept in a static field through
 * SaveSelection and GetSelection, so it is restored when the form is opened again.
 * InitializeComponent resizes and moves buttons, tabs and panels inherited from FrmSelectChange,
 * sets the caption and attaches FrmSelectPsasFD_Load_1 to the Load event.
 */
using System;

namespace com.solvetix.CapView.Select
{
	public class FrmSelectPsasFD : com.solvetix.CapView.Select.FrmSelectChange
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Each form class declares its own static field, so this index is independent of the
		/// indexes of the other PSAS select forms. It is 0 until SaveSelection is first called.
		/// </summary>
		static int SelectionIndex;

		/// <summary>
		/// Created anew for each form instance. Selections() hands back this array itself.
		/// </summary>
		private com.solvetix.CapView.Select.SelectBase[] Selections0 = {
                                                                     new SelectPsasMaterialName(),
                                                                     new SelectPsasGapParam(),
																		 new SelectPsasLateralLoad(), 
																		 new SelectPsasAxialLoad(), 
																		 new SelectPsasAxialLoadTip(),
																		 new SelectPsasLateralDeflection(),
																		 new SelectPsasAxialDeflection(),
																		 new SelectPsasDampingCoef(),
                                                                     new SelectPsasDampingCoefTip() 
																	 };
		public override com.solvetix.CapView.Select.SelectBase[] Selections() { return Selections0;  }

		public FrmSelectPsasFD()
		{
			InitializeComponent();

		}
		public FrmSelectPsasFD(System.Windows.Forms.Form parent):base(parent)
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
			// components is disposed only when disposing is true, which means an explicit Dispose
			// call and not finalization. base.Dispose runs in both cases.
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
            this.cmbConfiguration.Size = new System.Drawing.Size(232, 21);
            // 
            // tabSelect
            // 
            this.tabSelect.Size = new System.Drawing.Size(340, 186);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(332, 160);
            // 
            // groupBox3
            // 
            this.groupBox3.Size = new System.Drawing.Size(311, 138);
            // 
            // tabChange
            // 
            this.tabChange.Size = new System.Drawing.Size(332, 160);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(168, 124);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(24, 125);
            this.btnChange.Size = new System.Drawing.Size(119, 23);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(132, 481);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(254, 481);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(17, 481);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(397, 189);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(16, 119);
            this.btnDelete.Size = new System.Drawing.Size(357, 23);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Size = new System.Drawing.Size(340, 222);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(32, 121);
            this.btnSelect.Size = new System.Drawing.Size(105, 27);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(185, 121);
            this.btnPreview.Size = new System.Drawing.Size(105, 27);
            // 
            // cmbUnitSystem
            // 
            this.cmbUnitSystem.Size = new System.Drawing.Size(232, 21);
            // 
            // FrmSelectPsasFD
            // 
            this.ClientSize = new System.Drawing.Size(359, 517);
            this.Name = "FrmSelectPsasFD";
            this.Text = "PSAS Element Select/Change(F-D)";
            this.Load += new System.EventHandler(this.FrmSelectPsasFD_Load_1);
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FrmSelectPsasFD_Load(object sender, System.EventArgs e)
		{
		
		}

        /// <summary>
        /// Attached to Load in InitializeComponent. Because its body is empty, loading the form
        /// does nothing beyond what the base class does.
        /// </summary>
        private void FrmSelectPsasFD_Load_1(object sender, System.EventArgs e)
        {

        }
	}
}
