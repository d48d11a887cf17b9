/*
 * Windows Forms dialog that specialises the shared select/change form for materials. Selections()
 * hands the base form a fixed list of twelve material criteria. The index passed to SaveSelection
 * is kept in a static field that GetSelection returns. On load the exclude checkbox is cleared and
 * hidden.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace com.solvetix.CapView.Select
{
	public class FrmSelectMaterial : com.solvetix.CapView.Select.FrmSelectChange
	{
		private System.ComponentModel.Container components = null;

	    public override SelectBase[] Selections()
		{
			return s_selections;
		}

        /// <summary>
        /// Instance field, so each form builds its own criterion objects, and Selections returns
        /// this same array on every call.
        /// </summary>
        private SelectBase[] s_selections = new SelectBase[]{
            new SelectMaterialName(),
            new SelectMaterialCurrentlySelected(),
            new SelectMaterialColor(),
            new SelectMaterialYieldStress(),
            new SelectMaterialWeightDensity(),
            new SelectMaterialBeamColumn(),
            new SelectMaterialCurvature(),
            new SelectMaterialFracture(),
            new SelectMaterialPoissonRatio(),
            new SelectMaterialYoungsModulus(),
            new SelectMaterialMSTBUK(),
            new SelectMaterialThermalEC()
        };

        #region Constructors

        public FrmSelectMaterial()
            :
            base()
		{
			InitializeComponent();
		}

        public FrmSelectMaterial(System.Windows.Forms.Form parent)
			:
			base(parent)
		{
			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#endregion

		#region Selection Save/Restore

		/// <summary>
		/// Static, so an index saved by one FrmSelectMaterial is returned by GetSelection in any
		/// later one; it starts at 0.
		/// </summary>
		private static int s_iSelectionIndex = 0;

		override protected void SaveSelection(int selectionIndex)
		{
            s_iSelectionIndex = selectionIndex;
		}

		override protected int GetSelection()
		{
			return s_iSelectionIndex;
		}

		/// <summary>
		/// Only defers to the base behaviour.
		/// </summary>
		override protected void SetSelection()
		{
            base.SetSelection();
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
			// FrmSelectMaterial
			// 
			this.ClientSize = new System.Drawing.Size(338, 501);
			this.Name = "FrmSelectMaterial";
			this.Text = "Member Select/Change - Material";
			this.Load += new System.EventHandler(this.FrmSelectMaterial_Load);
			this.tabSelect.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabChange.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grpChangeType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private void FrmSelectMaterial_Load(object sender, System.EventArgs e)
        {
            // Cleared before hiding so the form never keeps a checked state the user can no longer
            // see or change.
            chkExclude.Checked = false;
            chkExclude.Visible = false;
        }

    }
}
