/*
 * Supplies the member-override version of the shared select/change form. Selections offers the
 * base form a single SelectBase criterion. SaveSelection and GetSelection remember the chosen
 * index in a static field shared by all instances. The designer code sizes inherited controls,
 * adds six unit-system choices and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
  public class FrmSelectMemberOverride : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// One value serves every instance of this form. It starts at 0 and changes only through
    /// SaveSelection.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectMemberOverride() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectMemberOverride(System.Windows.Forms.Form parent) : base(parent) {
			// The parent is forwarded to the base, then the designer code resizes the controls the
			// base created.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // Overwrites the shared index, so a later window reads back what the last one saved.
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
    /// This holds one entry, so Selections().Length is 1.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectMemberOverrideLbOverL()};

    public override SelectBase[] Selections() {
      // Returns the stored array directly, the same instance on every call.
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
      // FrmSelectMemberOverride
      // 
      this.ClientSize = new System.Drawing.Size(335, 501);
      this.Name = "FrmSelectMemberOverride";
      this.Text = "Member Override Select/Change";
      this.Load += new System.EventHandler(this.FrmSelectMemberOverrideFixityC_Load_1);
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectMemberOverrideFixityC_Load(object sender, System.EventArgs e) {
    
    }

    private void FrmSelectMemberOverrideFixityC_Load_1(object sender, System.EventArgs e) {
    
    }
	}
}
