/*
 * Supplies the plate element version of the shared select/change form. Selections gives the base
 * form ten SelectBase criteria, such as name, material, output, thickness, eccentricities and
 * number of nodes. SaveSelection and GetSelection keep the last index in a static field, so it
 * persists between windows. The designer code sizes inherited controls, adds six unit-system
 * entries and sets the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
  /// <summary>
  /// Summary description for FrmSelectPlate.
  /// </summary>
  public class FrmSelectPlate : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is static, so every instance of this form shares one value. It starts at 0 until a
    /// save.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectPlate() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectPlate(System.Windows.Forms.Form parent) : base(parent) {
			// The parent goes to the base form, whose constructor runs before InitializeComponent
			// resizes the inherited controls.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // Replaces the shared index; a later window reads back whatever the last window saved.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The container is released only when disposing is true and it is not null. The base
			// Dispose follows in both cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Ten entries in this order, name first and number of nodes last, so Selections().Length is
    /// 10.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectPlateName(), 
                          new SelectPlateMaterialName(), 
                          new SelectPlateOutput(), 
                          new SelectPlateRenderOption(), 
                          new SelectPlateShearFactor(), 
                          new SelectPlateThickness(), 
                          new SelectPlateVisibility(), 
                          new SelectPlateLocation(), 
                          new SelectPlateEccentricities(), 
                          new SelectPlateNuOfNodes()};

    public override SelectBase[] Selections() {
      // This instance's array is returned directly, the same object on every call.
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
      this.cmbUnitSystem.Items.AddRange(new object[] {
                                                       "SI Units (KN, m)",
                                                       "English Units (Kip, Ft)",
                                                       "English Units (Kip, Inch)",
                                                       "English Units (lb, Inch)",
                                                       "SI Units (N, mm)",
                                                       "English Units (lb, Ft)"});
      this.cmbUnitSystem.Size = new System.Drawing.Size(216, 21);
      // 
      // FrmSelectPlate
      // 
      this.ClientSize = new System.Drawing.Size(336, 502);
      this.Name = "FrmSelectPlate";
      this.Text = "Plate Element Select/Change";
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectPlate_Load(object sender, System.EventArgs e) {
    
    }
	}
}
