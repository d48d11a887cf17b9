/*
 * Supplies the basic member version of the shared select/change form. Selections lists thirty-one
 * SelectBase criteria, covering geometry, sections, material, hydrodynamics, naming and display.
 * The last selection index goes into a static field shared by every instance, through the
 * SaveSelection and GetSelection overrides. The designer code only resizes inherited controls and
 * sets the window title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;

  public class FrmSelectMember1 : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is shared across all FrmSelectMember1 instances and starts at 0. It is separate from
    /// the same-named field in the other select forms, because each class declares its own static.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectMember1() {
			// There is no explicit base call, so the parameterless base constructor runs first and
			// creates the inherited controls that InitializeComponent then resizes.
			InitializeComponent();
		}
    /// <summary>
    /// Same as the default constructor, except the parent form is handed to the base constructor.
    /// </summary>
    public FrmSelectMember1(System.Windows.Forms.Form parent) : base(parent) {
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // This overwrites whatever any earlier instance stored, so the last save wins across the
      // whole application.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      // This returns the shared value, not per-window state: a new window sees the index saved by
      // the previous one.
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The container is released only on an explicit Dispose (disposing true) and only if
			// it was ever assigned. base.Dispose runs in every case so the inherited form cleans
			// up its own controls.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// The criteria appear in this order, so Selections()[0] is the buckling-factor criterion and
    /// Selections().Length is 31. Field initializers run before the base constructor, so the array
    /// exists even during base construction.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectMemberBucklingFactor(), 
                         new SelectMemberBuoyancy(),
                         new SelectMemberConnectivity(),
                         new SelectMemberEccentricities(),
                         new SelectMemberEndRelease(),
                         new SelectMemberDiameters(),
                         new SelectMemberGeometricStiffness(),
                         new SelectMemberGroupName(),
                         new SelectMemberHydrodynamic(),
                         new SelectMemberInnerPipeDiameter(),
                         new SelectMemberInitialForce(),
                         new SelectMemberKNode(),
                         new SelectMemberLength(),
                         new SelectMemberLocation(),
                         new SelectMemberMarineGrowth(),
                         new SelectMemberMaterialName(),
                         new SelectMemberFirstName(),
                         new SelectMemberName(),
                         new SelectMemberOrientation(),
                         new SelectMemberPrintResults(),
                         new SelectMemberRenderOption(),
                         new SelectMemberSeaStarId(),
                         new SelectMemberSecAisc(),
                         new SelectMemberSecAiscType(),
                         new SelectMemberSecGenName(),
                         new SelectMemberSecGeneral(),
                         new SelectMemberSecTube(),
                         new SelectMemberStrengthReduction(),
                         new SelectMemberStrengthType(),
                         new SelectMemberVisibility(),
                         new SelectMemberSecAngle()};

    public override SelectBase[] Selections() {
      // Every call returns the same array, so a change a caller makes to an element shows up in
      // later calls on this instance.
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
      this.cmbConfiguration.Size = new System.Drawing.Size(216, 21);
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
      this.pnlGroup.Size = new System.Drawing.Size(320, 192);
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
      // FrmSelectMember1
      // 
      this.ClientSize = new System.Drawing.Size(341, 503);
      this.Name = "FrmSelectMember1";
      this.Text = "Member Select/Change - Basic";
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectMember1_Load(object sender, System.EventArgs e) {
    }
	}
}
