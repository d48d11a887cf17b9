/*
 * Supplies the nodal force version of the shared select/change form. Selections provides seven
 * SelectBase criteria, covering name, force values, moments, node, location, visibility and case
 * color. The chosen index is saved in a class-wide static field via SaveSelection and read back
 * with GetSelection. The designer code resizes inherited controls and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectNodalForce1.
	/// </summary>
  public class FrmSelectNodalForce1 : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is static, so one index serves all instances. It begins at 0 and keeps the last saved
    /// value while the program runs.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectNodalForce1() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectNodalForce1(System.Windows.Forms.Form parent) : base(parent) {
			// Forwards the parent to the base form; InitializeComponent runs afterwards, once the
			// inherited controls exist.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // For example, a window that saves 6 causes any later window of this form to get 6 from
      // GetSelection.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the container only when disposing is true and it is not null, then always
			// lets the base form dispose.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Seven entries in this order, so Selections().Length is 7 and the case-color criterion is
    /// last.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectNodalForceName(), 
                         new SelectNodalForceValues(),
                         new SelectNodalForceMoments(),
                         new SelectNodalForceNode(),
                         new SelectNodalForceLocation(),
                         new SelectNodalForceVisibility(),
                         new SelectNodalForceCaseColor()};

    public override SelectBase[] Selections() {
      // Every call yields the same array instance.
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
      this.cmbConfiguration.Size = new System.Drawing.Size(188, 21);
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
      this.cmbUnitSystem.Size = new System.Drawing.Size(153, 21);
      // 
      // FrmSelectNodalForce1
      // 
      this.ClientSize = new System.Drawing.Size(335, 500);
      this.Name = "FrmSelectNodalForce1";
      this.Text = "Nodal Force Select/Change";
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectNodalForce1_Load(object sender, System.EventArgs e) {
    
    }
	}
}
