/*
 * Supplies the ASCE member override version of the shared select/change form. Selections gives the
 * base form three SelectBase criteria: general, An/Ag and bolt. The chosen index persists in a
 * static field through SaveSelection and GetSelection. Besides resizing inherited controls, the
 * designer code also moves several buttons to new positions and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
  public class FrmSelectMemberOverrideASCE : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is static, so all instances of this form share one index. It starts at 0 before any
    /// save.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectMemberOverrideASCE() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectMemberOverrideASCE(System.Windows.Forms.Form parent) : base(parent) {
			// The base form gets the parent first. The designer code then resizes and repositions
			// the inherited tabs and buttons.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // For example, saving 2 in one window makes GetSelection return 2 in the next window opened.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Three criteria in this fixed order, with the general one first.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectMemberOverrideAsceGeneral(), 
                         new SelectMemberOverrideAsceAn2Ag(),
                         new SelectMemberOverrideAsceBoltI()};

    public override SelectBase[] Selections() {
      // Hands out this instance's array itself rather than a copy, so callers share its elements.
      return Selections0;
    }

    #region Windows Component Designer generated code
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
      this.cmbConfiguration.Size = new System.Drawing.Size(161, 21);
      // 
      // tabSelect
      // 
      this.tabSelect.Size = new System.Drawing.Size(325, 187);
      // 
      // tabPage1
      // 
      this.tabPage1.Size = new System.Drawing.Size(317, 161);
      // 
      // groupBox3
      // 
      this.groupBox3.Size = new System.Drawing.Size(301, 119);
      // 
      // tabChange
      // 
      this.tabChange.Size = new System.Drawing.Size(317, 161);
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(180, 123);
      // 
      // btnChange
      // 
      this.btnChange.Location = new System.Drawing.Point(20, 127);
      // 
      // btnDone
      // 
      this.btnDone.Location = new System.Drawing.Point(120, 477);
      // 
      // btnShow
      // 
      this.btnShow.Location = new System.Drawing.Point(232, 477);
      // 
      // btnClear
      // 
      this.btnClear.Location = new System.Drawing.Point(8, 477);
      // 
      // tabPage2
      // 
      this.tabPage2.Size = new System.Drawing.Size(317, 160);
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(19, 104);
      this.btnDelete.Size = new System.Drawing.Size(277, 23);
      // 
      // pnlGroup
      // 
      this.pnlGroup.Size = new System.Drawing.Size(321, 192);
      // 
      // btnSelect
      // 
      this.btnSelect.Location = new System.Drawing.Point(24, 128);
      this.btnSelect.Size = new System.Drawing.Size(129, 23);
      // 
      // btnPreview
      // 
      this.btnPreview.Location = new System.Drawing.Point(169, 127);
      this.btnPreview.Size = new System.Drawing.Size(129, 23);
      // 
      // cmbUnitSystem
      // 
      this.cmbUnitSystem.Size = new System.Drawing.Size(161, 21);
      // 
      // FrmSelectMemberOverrideASCE
      // 
      this.ClientSize = new System.Drawing.Size(343, 512);
      this.Name = "FrmSelectMemberOverrideASCE";
      this.Text = "ASCE Member CC Override Select/Change";
      this.Load += new System.EventHandler(this.FrmSelectMemberOverrideASCEFixityC_Load_1);
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectMemberOverrideASCEFixityC_Load(object sender, System.EventArgs e) {
    
    }

    private void FrmSelectMemberOverrideASCEFixityC_Load_1(object sender, System.EventArgs e) {
    
    }
	}
}
