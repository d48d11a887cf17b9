/*
 * Supplies the member code-check version of the shared select/change form. Selections gives the
 * base form ten SelectBase criteria, such as can size, gaps, load factor, yield stresses, unbraced
 * length, fatigue and ring spacing. SaveSelection and GetSelection persist the chosen index in a
 * static field for the class. The designer code adjusts inherited control sizes and the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectMemberCodeCheck.
	/// </summary>
  public class FrmSelectMemberCodeCheck : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is class-wide and starts at 0, so the selection carries over between windows of this
    /// form but not to other select forms.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectMemberCodeCheck() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectMemberCodeCheck(System.Windows.Forms.Form parent) : base(parent) {
			// The parent goes to the base form before InitializeComponent touches the inherited
			// controls.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // For example, after SaveSelection(4) on any instance, every instance returns 4 from
      // GetSelection until another save.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The components container is disposed only when disposing is true and it is non-null.
			// The base call always follows.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// The array holds ten entries in the order written, with the can-size criterion first and ring
    /// spacing last.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectMemberCanSize(), 
                         new SelectMemberCCCm(),
                         new SelectMemberCCGaps(),
                         new SelectMemberCCLoadFactor(),
                         new SelectMemberCCYieldStress(),
                         new SelectMemberEndCCYieldStress(),
                         
                         new SelectMemberUnbracedLength(),
                         new SelectMemberUnbracedLengthRatio(),
                         new SelectMemberFatigue(),
                         new SelectMemberCCRingSpacing()};

    public override SelectBase[] Selections() {
      // This returns the instance's array itself rather than a copy.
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
      // FrmSelectMemberCodeCheck
      // 
      this.ClientSize = new System.Drawing.Size(336, 498);
      this.Name = "FrmSelectMemberCodeCheck";
      this.Text = "Member Select/Change - Code Check";
      this.Load += new System.EventHandler(this.FrmSelectMemberCodeCheck_Load_1);
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectMemberCodeCheck_Load(object sender, System.EventArgs e) {
    
    }

    private void FrmSelectMemberCodeCheck_Load_1(object sender, System.EventArgs e) {
    
    }
	}
}
