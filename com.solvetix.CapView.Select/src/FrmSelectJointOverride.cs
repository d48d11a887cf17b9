/*
 * Sets up a select/change dialog on top of the FrmSelectChange base form that offers one selection
 * type, a joint override fixity selector, and keeps the last chosen selection index in a static
 * field so it carries across instances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.Select
{
    public class FrmSelectJointOverride : FrmSelectChange
    {
        private System.ComponentModel.Container components = null;

        public FrmSelectJointOverride()
        {
            InitializeComponent();
        }
        public FrmSelectJointOverride(Form parent)
            : base(parent)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static, so every instance of this form shares it, and a newly opened form gets back the
        /// index that SaveSelection last stored.
        /// </summary>
        private static int SelectionIndex = 0;
        public override SelectBase[] Selections() { return Selections0; }
        /// <summary>
        /// Holds one entry, so the only valid index is 0, which is also the initial value of
        /// SelectionIndex.
        /// </summary>
        SelectBase[] Selections0 = new SelectBase[] 
        { 
            new SelectJointOverrideFixityC()
        };

        protected override void SaveSelection(int selectionIndex) { SelectionIndex = selectionIndex; }
        protected override int GetSelection() { return SelectionIndex; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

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
            this.cmbUnitSystem.Size = new System.Drawing.Size(212, 21);
            // 
            // FrmSelectJointOverride
            // 
            this.ClientSize = new System.Drawing.Size(341, 500);
            this.Name = "FrmSelectJointOverride";
            this.Text = "Member Override Select/Change";
            this.Load += new System.EventHandler(this.FrmSelectJointOverrideFixityC_Load_1);
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void FrmSelectJointOverrideFixityC_Load(object sender, EventArgs e)
        {
        }

        private void FrmSelectJointOverrideFixityC_Load_1(object sender, EventArgs e)
        {

        }
    }
}
