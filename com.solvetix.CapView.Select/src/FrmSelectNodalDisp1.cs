/*
 * Supplies the nodal displacement version of the shared select/change form. Selections exposes six
 * SelectBase criteria: name, translation, rotation, node, location and visibility. SaveSelection
 * and GetSelection keep the last index in a static field, so it carries over between windows of
 * this form. The designer code changes only inherited control sizes and the title.
 */
namespace com.solvetix.CapView.Select {
	using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using com.solvetix.CapView.DB.Objects;
	/// <summary>
	/// Summary description for FrmSelectNodalDisp1.
	/// </summary>
  public class FrmSelectNodalDisp1 : com.solvetix.CapView.Select.FrmSelectChange {
		private System.ComponentModel.Container components;
    /// <summary>
    /// This is shared by every instance of this class and is 0 until SaveSelection stores a value.
    /// </summary>
    private static int SelectionIndex = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
    public FrmSelectNodalDisp1() {
			InitializeComponent();
		}
    /// <summary>
    /// standard constructor.
    /// </summary>
    /// <param name="parent">parent form</param>
    public FrmSelectNodalDisp1(System.Windows.Forms.Form parent) : base(parent) {
			// The parent is passed to the base constructor, which runs before InitializeComponent
			// resizes the inherited controls.
			InitializeComponent();
    }
    protected override void SaveSelection(int selectionIndex) {
      // Replaces the shared value for all instances; there is no per-window copy.
      SelectionIndex = selectionIndex;
    }
    protected override int GetSelection() {
      return SelectionIndex;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The container is released only on explicit disposal and only when it is non-null.
			// The base form always disposes afterwards.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Six entries, name first and visibility last; the array is built before the base constructor
    /// runs.
    /// </summary>
    private SelectBase[] Selections0 =
      new SelectBase[] {new SelectNodalDispName(), 
                         new SelectNodalDispTranslation(),
                         new SelectNodalDispRotation(),
                         new SelectNodalDispNode(),
                         new SelectNodalDispLocation(),
                         new SelectNodalDispVisibility()};

    public override SelectBase[] Selections() {
      // Returns this instance's array itself, not a fresh copy.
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
      // FrmSelectNodalDisp1
      // 
      this.ClientSize = new System.Drawing.Size(335, 502);
      this.Name = "FrmSelectNodalDisp1";
      this.Text = "Nodal Displacement Select/Change";
      this.tabSelect.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.tabChange.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.grpChangeType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void FrmSelectNodalDisp1_Load(object sender, System.EventArgs e) {
    
    }
	}
}
