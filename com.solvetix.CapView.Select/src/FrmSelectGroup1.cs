/*
 * Sets up the element group dialog on FrmSelectChange. It supplies seven criteria in a fixed order
 * and keeps the criterion index in a static field, so a new instance reopens where the last one
 * left off. Its InitializeComponent resizes inherited controls, sets the title and attaches an
 * extra Load handler that adds nothing to the base Load.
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
	/// Element group dialog. Combo entries follow the array below, and the static index restores
	/// the criterion last confirmed with Done across instances.
	/// </summary>
	public class FrmSelectGroup1 : FrmSelectChange
    {
		private System.ComponentModel.Container components = null;
        protected System.Windows.Forms.Button btnDeleteEmpty;

		public FrmSelectGroup1()
		{
			InitializeComponent();
		}
		public FrmSelectGroup1(Form parent): base(parent)
		{
			InitializeComponent ();			
		}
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
        /// This is static, so every instance shares it. It starts at 0 and changes only when Done
        /// calls SaveSelection.
        /// </summary>
        private static int SelectionIndex = 0;
        public override SelectBase[] Selections() { return Selections0; }
        /// <summary>
        /// Reordering or inserting entries shifts what a saved SelectionIndex points at.
        /// </summary>
        SelectBase[] Selections0 = new SelectBase[] { 
            new SelectGroupName(), new SelectGroupSeaStarId(), 
            new SelectGroupElementType (),  
            new SelectGroupSaveResults(), new SelectGroupColor(), new SelectGroupNumberElements(),  new SelectGroupWaveMoments() 
        };

        protected override void SaveSelection(int selectionIndex) { SelectionIndex = selectionIndex; }

        protected override int GetSelection() { return SelectionIndex; }
        /// <summary>
        /// This delegates wholly to the base version.
        /// </summary>
        protected override void SetSelection()
        {
            base.SetSelection();
        }
        /// <summary>
        /// This runs after the base constructor, so it only resizes controls the base form already
        /// built.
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
            // tabSelect
            // 
            this.tabSelect.Size = new System.Drawing.Size(321, 186);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(313, 160);
            // 
            // groupBox3
            // 
            this.groupBox3.Size = new System.Drawing.Size(297, 119);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Size = new System.Drawing.Size(320, 192);
            // 
            // btnSelect
            // 
            this.btnSelect.Size = new System.Drawing.Size(125, 23);
            // 
            // btnPreview
            // 
            this.btnPreview.Size = new System.Drawing.Size(125, 23);
            // 
            // cmbUnitSystem
            // 
            this.cmbUnitSystem.Size = new System.Drawing.Size(216, 21);
            // 
            // FrmSelectGroup1
            // 
            this.ClientSize = new System.Drawing.Size(341, 513);
            this.Name = "FrmSelectGroup1";
            this.Text = "Element Select/Change - Group";
            this.Load += new System.EventHandler(this.FrmSelectGroup1_Load_1);
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Exclude is unchecked before it is hidden, so btnChange_Click would pass false to
        /// ResetListToChange.
        /// </summary>
        private void FrmSelectGroup1_Load(object sender, EventArgs e)
        {
            chkExclude.Checked = false;
            chkExclude.Visible = false;
        }

        /// <summary>
        /// The cast throws InvalidCastException if DbStatic.Group is not a DbGroupBase.
        /// </summary>
        private void btnDeleteEmpty_Click(object sender, EventArgs e)
        {
            ((DbGroupBase)DbStatic.Group).DeleteEmptyGroups(true);
        }

        private void FrmSelectGroup1_Load_1(object sender, EventArgs e)
        {
            
        }
 	}
}
