/*
 * Sets up the gap element dialog on FrmSelectChange. It supplies five criteria in a fixed order,
 * keeps the chosen criterion index in a static field, and then resizes some inherited controls and
 * sets the title. Its field array is built before the base constructor calls Selections().
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Gap element dialog with five criteria. SelectionIndex is static, so every instance reopens
	/// on the criterion last confirmed with Done.
	/// </summary>
	public class FrmSelectGap : FrmSelectChange
	{
        private System.ComponentModel.Container components = null;

		public FrmSelectGap()
		{
			InitializeComponent();
		}
		public FrmSelectGap(Form parent): base(parent)
		{
			InitializeComponent ();			
		}
        /// <summary>
        /// This is shared by all instances for the life of the process. It starts at 0, the first
        /// criterion.
        /// </summary>
        private static int SelectionIndex = 0;
        public override SelectBase[] Selections() { return Selections0; }
        /// <summary>
        /// Array order is the combo order and gives the saved index its meaning.
        /// </summary>
        SelectBase[] Selections0 = new SelectBase[] { new SelectGapName(), new SelectGapMaterialName(), new SelectGapContactPlane(), new SelectGapNodeM(), new SelectGapVisibility() };

        protected override void SaveSelection(int selectionIndex) { SelectionIndex = selectionIndex; }
        protected override int GetSelection() { return SelectionIndex; }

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

        /// <summary>
        /// This runs after the base constructor, so it only resizes controls the base has already
        /// created and sets the title.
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
            this.cmbConfiguration.Size = new System.Drawing.Size(212, 21);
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
            this.pnlGroup.Size = new System.Drawing.Size(319, 192);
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
            this.cmbUnitSystem.Size = new System.Drawing.Size(216, 21);
            // 
            // FrmSelectGap
            // 
            this.ClientSize = new System.Drawing.Size(339, 503);
            this.Name = "FrmSelectGap";
            this.Text = "Gap Element Select/Change";
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This class's InitializeComponent does not attach this method to any event.
        /// </summary>
        private void FrmSelectGap_Load(object sender, EventArgs e)
        {
        }
	}
}
