/*
 * Supplies the member-load version of the shared select/change form. Selections hands the base
 * form two SelectBase criteria, for name and visibility. SaveSelection and GetSelection keep the
 * chosen selection index in one class-wide static field. The designer code resizes inherited
 * controls, fills the unit-system list with six choices and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectMemLoad.
	/// </summary>
  public class FrmSelectMemLoad : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is static, so every instance of this form shares one value and it outlives any single
    /// window; it reads 0 until SaveSelection first stores something.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectMemLoad() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectMemLoad(System.Windows.Forms.Form parent) : base(parent) {
			// The parent goes to the base form first. InitializeComponent then resizes inherited
			// controls, so they must already exist when the base constructor returns.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // For example, if one window saves 1 here and is closed, a window opened later gets 1 back
      // from GetSelection.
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
    /// Field initializers run before the base constructor, so this array is already filled if the
    /// base calls Selections during construction.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectMemLoadName(), 
                         new SelectMemLoadVisibility()};

    public override SelectBase[] Selections() {
      // Each call returns this same array instance, not a copy.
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
      this.cmbConfiguration.Size = new System.Drawing.Size(189, 21);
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
      this.cmbUnitSystem.Items.AddRange(new object[] {
                                                       "SI Units (KN, m)",
                                                       "English Units (Kip, Ft)",
                                                       "English Units (Kip, Inch)",
                                                       "English Units (lb, Inch)",
                                                       "SI Units (N, mm)",
                                                       "English Units (lb, Ft)"});
      this.cmbUnitSystem.Size = new System.Drawing.Size(154, 21);
      // 
      // FrmSelectMemLoad
      // 
      this.ClientSize = new System.Drawing.Size(336, 505);
      this.Name = "FrmSelectMemLoad";
      this.Text = "Member Load Select/Change";
      this.Load += new System.EventHandler(this.FrmSelectMemLoad_Load_1);
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectMemLoad_Load(object sender, System.EventArgs e) {
    
    }

    private void FrmSelectMemLoad_Load_1(object sender, System.EventArgs e) {
    
    }
	}
}
