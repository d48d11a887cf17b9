/*
 * Base form for editing a node's mass. It sizes the inherited group box and allows both absolute
 * and relative changes, while subclasses add the per-axis controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeMass : SelectNode
    {
        private Container components = null;

        public SelectNodeMass()
        {
            InitializeComponent();
        }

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
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Size = new System.Drawing.Size(319, 199);
            // 
            // SelectNodeMass
            // 
            this.ClientSize = new System.Drawing.Size(319, 199);
            this.Name = "SelectNodeMass";
            this.Text = "SelectNodeMass";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both overrides return true unconditionally, so every mass subclass accepts absolute and
        /// relative edits.
        /// </summary>
        public override bool CanChange()
        {
            return true;
        }

        public override bool CanRelativeChange()
        {
            return true;
        }
    }
}
