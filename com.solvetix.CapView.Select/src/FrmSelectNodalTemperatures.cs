/*
 * Supplies the nodal temperature load version of the shared select/change form. Selections offers
 * five SelectBase criteria: name, temperature, node, location and visibility. SaveSelection and
 * GetSelection store the chosen index in a static field shared across instances. The designer code
 * resizes inherited controls, adds six unit-system entries and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectNodalTemperatures.
	/// </summary>
  public class FrmSelectNodalTemperatures : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is class-wide, so all windows of this form share it. It starts at 0.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectNodalTemperatures() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectNodalTemperatures(System.Windows.Forms.Form parent) : base(parent) {
			// The base constructor receives the parent and runs first, so InitializeComponent can
			// resize the controls it inherits.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // Overwrites the value every instance reads, so the last save wins.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only an explicit Dispose with a non-null container releases it. base.Dispose is
			// called either way.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Five entries, name first and visibility last; built as a field initializer, before the base
    /// constructor.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectNodalTempName(), 
                         new SelectNodalTempTemperature(),
                         new SelectNodalTempNode(),
                         new SelectNodalTempLocation(),
                         new SelectNodalTempVisibility()};

    public override SelectBase[] Selections() {
      // Returns the stored array rather than a copy.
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
      this.cmbConfiguration.Size = new System.Drawing.Size(210, 21);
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
      this.pnlGroup.Size = new System.Drawing.Size(314, 192);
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
      this.cmbUnitSystem.Size = new System.Drawing.Size(210, 21);
      // 
      // FrmSelectNodalTemperatures
      // 
      this.ClientSize = new System.Drawing.Size(334, 497);
      this.Name = "FrmSelectNodalTemperatures";
      this.Text = "Temperature Load Select/Change";
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectNodalTemperatures_Load(object sender, System.EventArgs e) {
    
    }
	}
}
