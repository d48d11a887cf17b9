/*
 * Supplies the node version of the shared select/change form. Selections lists twelve SelectBase
 * objects, covering coordinates, fixed degrees of freedom, mass, slaving and location by radius,
 * plus one change-by-rotation entry. The chosen index lives in a static field through the
 * SaveSelection and GetSelection overrides. The designer code resizes inherited controls, fills
 * the unit-system list with six choices and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectNode.
	/// </summary>
  public class FrmSelectNode1 : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is shared by all FrmSelectNode1 instances and starts at 0. Other select forms keep
    /// their own separate static.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectNode1() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectNode1(System.Windows.Forms.Form parent) : base(parent) {
			// Passes the parent to the base form; the designer code that follows depends on the
			// inherited controls the base has created.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // For example, after one window saves 5, a newly opened window gets 5 from GetSelection.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the container only during explicit disposal and when it has been set. The
			// base always disposes next.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// There are twelve entries, code-check first and visibility last. ChangeNodeLocationByRotating
    /// sits among them as a SelectBase like the rest.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectNodeCodeCheck(),
                         new SelectNodeCoordinates(),
                         new SelectNodeFixedDof(),
                         new SelectNodeLocation(),
                         new SelectNodeLocationByRadius(),
                         new ChangeNodeLocationByRotating(), 
                         new SelectNodeMassRot(),
                         new SelectNodeMassTrans(),
                         new SelectNodeName(),
                         new SelectNodeSeaStarId(),
                         new SelectNodeSlaving(),
                         new SelectNodeVisibility()};

    public override SelectBase[] Selections() {
      // Returns the same array on every call, so callers see one shared set of criterion objects.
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
      this.pnlGroup.Size = new System.Drawing.Size(315, 192);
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
      // FrmSelectNode1
      // 
      this.ClientSize = new System.Drawing.Size(335, 498);
      this.Name = "FrmSelectNode1";
      this.Text = "Node Select/Change";
      this.Load += new System.EventHandler(this.FrmSelectNode1_Load_1);
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectNode1_Load_1(object sender, System.EventArgs e) {
    
    }
	}
}
