/*
 * Edits a quad group's parameters through a form built on FrmDb. Each constructor builds the
 * controls, stores the name in EntityName and creates a DbGroupQuad for it before calling FindDB.
 * ConvertFromDB copies DB.GroupQuad into the screenGroupQuad field and pushes it onto the combo
 * box and three spinners. ConvertToDB reads the controls back into that field and then Sets
 * DB.GroupQuad from it. IsDataChanged also reads the controls into screenGroupQuad and compares it
 * with DB.GroupQuad by EqualD, so that field is the state all three share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Form for editing quad specific group parameters.
	/// </summary>
	public class FrmDbGroupQuad : com.solvetix.CapView.DB.Forms.FrmDb
	{
    
    #region Variables and Objects

  private System.Windows.Forms.NumericUpDown nudRInteg;
  private System.Windows.Forms.Label label16;
  private System.Windows.Forms.NumericUpDown nudSInteg;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Label label5;
  private System.Windows.Forms.ComboBox cmbConstitutive;
  private System.Windows.Forms.Label label7;
  private System.Windows.Forms.NumericUpDown nudMaxNu;
  private System.Windows.Forms.TabControl tabControl;
  private System.Windows.Forms.TabPage Control;
  private System.ComponentModel.Container components = null;

  /// <summary>
  /// Holds the values last read from or written to the controls; ConvertFromDB replaces the object,
  /// and SetFromScreen overwrites its fields.
  /// </summary>
  DrGroupQuad     screenGroupQuad        = new DrGroupQuad     ();
  DbGroupQuad     dbGroupQuad            = new DbGroupQuad     ();

    #endregion
    #region Constructors

  public FrmDbGroupQuad()
  {
    Initialization(null); 
  }
  public FrmDbGroupQuad(string qtName)
  {
    Initialization(qtName); 
  }

	void Initialization(string qtName) 
	{
		InitializeComponent();     
    
    EntityName = qtName;
    DB = new DbGroupQuad(qtName);
    FindDB(qtName);
	}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.Control = new System.Windows.Forms.TabPage();
			this.nudMaxNu = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbConstitutive = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nudSInteg = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudRInteg = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.Control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxNu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSInteg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRInteg)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 276);
			this.pnlDbButtons.Size = new System.Drawing.Size(550, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(43, 11);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(6, 10);
			this.lblName.Size = new System.Drawing.Size(33, 19);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(200, 12);
			this.btnQuery.Size = new System.Drawing.Size(24, 24);
			this.btnQuery.TabIndex = 30;
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.Control);
			this.tabControl.Location = new System.Drawing.Point(8, 40);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(534, 229);
			this.tabControl.TabIndex = 31;
			// 
			// Control
			// 
			this.Control.Controls.Add(this.nudMaxNu);
			this.Control.Controls.Add(this.label7);
			this.Control.Controls.Add(this.cmbConstitutive);
			this.Control.Controls.Add(this.label5);
			this.Control.Controls.Add(this.nudSInteg);
			this.Control.Controls.Add(this.label1);
			this.Control.Controls.Add(this.nudRInteg);
			this.Control.Controls.Add(this.label16);
			this.Control.Location = new System.Drawing.Point(4, 22);
			this.Control.Name = "Control";
			this.Control.Size = new System.Drawing.Size(526, 203);
			this.Control.TabIndex = 1;
			this.Control.Text = "Control";
			// 
			// nudMaxNu
			// 
			this.nudMaxNu.Location = new System.Drawing.Point(280, 112);
			this.nudMaxNu.Maximum = new System.Decimal(new int[] {
																													 8,
																													 0,
																													 0,
																													 0});
			this.nudMaxNu.Minimum = new System.Decimal(new int[] {
																													 1,
																													 0,
																													 0,
																													 0});
			this.nudMaxNu.Name = "nudMaxNu";
			this.nudMaxNu.Size = new System.Drawing.Size(104, 20);
			this.nudMaxNu.TabIndex = 45;
			this.nudMaxNu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudMaxNu.Value = new System.Decimal(new int[] {
																														 2,
																														 0,
																														 0,
																														 0});
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 112);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(228, 24);
			this.label7.TabIndex = 44;
			this.label7.Text = "Max. # of Points on Material Curve";
			// 
			// cmbConstitutive
			// 
			this.cmbConstitutive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConstitutive.Items.AddRange(new object[] {
																												 "Plane Stress",
																												 "Plane Strain",
																												 "Axisymmetric Solid"});
			this.cmbConstitutive.Location = new System.Drawing.Point(232, 16);
			this.cmbConstitutive.Name = "cmbConstitutive";
			this.cmbConstitutive.Size = new System.Drawing.Size(168, 21);
			this.cmbConstitutive.TabIndex = 43;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(168, 24);
			this.label5.TabIndex = 42;
			this.label5.Text = "Constitutive Model";
			// 
			// nudSInteg
			// 
			this.nudSInteg.Location = new System.Drawing.Point(280, 80);
			this.nudSInteg.Maximum = new System.Decimal(new int[] {
																														7,
																														0,
																														0,
																														0});
			this.nudSInteg.Minimum = new System.Decimal(new int[] {
																														1,
																														0,
																														0,
																														0});
			this.nudSInteg.Name = "nudSInteg";
			this.nudSInteg.Size = new System.Drawing.Size(104, 20);
			this.nudSInteg.TabIndex = 41;
			this.nudSInteg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudSInteg.Value = new System.Decimal(new int[] {
																														 2,
																														 0,
																														 0,
																														 0});
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(228, 24);
			this.label1.TabIndex = 40;
			this.label1.Text = "S Integration Order";
			// 
			// nudRInteg
			// 
			this.nudRInteg.Location = new System.Drawing.Point(280, 48);
			this.nudRInteg.Maximum = new System.Decimal(new int[] {
																														7,
																														0,
																														0,
																														0});
			this.nudRInteg.Minimum = new System.Decimal(new int[] {
																														1,
																														0,
																														0,
																														0});
			this.nudRInteg.Name = "nudRInteg";
			this.nudRInteg.Size = new System.Drawing.Size(104, 20);
			this.nudRInteg.TabIndex = 39;
			this.nudRInteg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudRInteg.Value = new System.Decimal(new int[] {
																														 2,
																														 0,
																														 0,
																														 0});
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 48);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(228, 24);
			this.label16.TabIndex = 38;
			this.label16.Text = "R Integration Order";
			// 
			// FrmDbGroupQuad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(550, 340);
			this.Controls.Add(this.tabControl);
			this.Name = "FrmDbGroupQuad";
			this.Text = "Quad Specific Group Parameters";
			this.Load += new System.EventHandler(this.FrmDbGroupQuad_Load);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.tabControl, 0);
			this.tabControl.ResumeLayout(false);
			this.Control.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudMaxNu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSInteg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRInteg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		#region Properties

	public DbGroupQuad GroupQuadDB
	{
		// Null when DB is not a DbGroupQuad.
		get { return DB as DbGroupQuad; } 
	}

		#endregion
		#region Public Methods

  /// <summary>
  /// Writes screen data to database object
  /// </summary>
  /// <returns>True if data is valid</returns>
public override bool ConvertToDB()
{
  DbGroupQuad	DB		= this.DB			as DbGroupQuad;
	if (DB == null) return false;
  DB.Name = EntityName;

  bool isOk = SetFromScreen(screenGroupQuad);
  DB.GroupQuad.Set(screenGroupQuad);
  return isOk;   
}

  protected override bool SetFromScreen(object obj)
  {
    GroupQuad   g = (GroupQuad)obj;
    // The model is stored 1-based while the list is 0-based: picking "Plane Strain" (index 1)
    // stores 2, and no selection (index -1) stores 0.
    g.ConstitutiveModel   = cmbConstitutive.SelectedIndex+1;
    g.SIntegrationOrder   = (int)nudSInteg.Value;
    g.RIntegrationOrder   = (int)nudRInteg.Value;
    g.MaxNoOfPoints       = (int)nudMaxNu.Value;      
    return true;
  }
  
  /// <summary>
  /// Writes database data to screen
  /// </summary>
public override void  ConvertFromDB()
{  
  DbGroupQuad	DB		= this.DB			as DbGroupQuad;
  if (DB == null) return;

  EntityName = DB.Name; 
  DrGroupQuad qrGroupQuad = DB.GroupQuad;
  screenGroupQuad = new DrGroupQuad(qrGroupQuad);
  SetToScreen(screenGroupQuad);
}

  protected override void SetToScreen(object obj)
  {
    GroupQuad   g = (GroupQuad)obj;
    // Reverses the offset, so a stored 0 clears the selection. The spinners reject values outside
    // 1–7 for the orders or 1–8 for points with ArgumentOutOfRangeException.
    cmbConstitutive.SelectedIndex = g.ConstitutiveModel -1;
    nudSInteg.Value               = g.SIntegrationOrder;
    nudRInteg.Value               = g.RIntegrationOrder;
    nudMaxNu.Value                = g.MaxNoOfPoints;
  }

  /// <summary>
  /// Checks screen data with database info to see if it is changed
  /// </summary>
  /// <param name="showDifference">Flags the function to show messages</param>
  /// <returns>A Boolean value indicating any change</returns>
public override bool  IsDataChanged(bool showDifference)
{
  DbGroupQuad	DB		= this.DB			as DbGroupQuad;
  if (DB == null) return false;

  // Overwrites screenGroupQuad with the current control values, so after this call it no longer
  // matches what ConvertFromDB loaded.
  SetFromScreen(screenGroupQuad);
  return !screenGroupQuad.EqualD(DB.GroupQuad);
}

		#endregion
		#region Private Methods and Event Handlers
  #endregion

  private void FrmDbGroupQuad_Load(object sender, EventArgs e)
  {
  }
	}
}
