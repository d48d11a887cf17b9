/*
 * Edits one soil group record in a Windows Forms dialog: the mud line elevation, three default
 * pile diameters, the API curve option, the soil response, the model type and the reference node.
 * Load fills the controls from the record, turning stored lengths into display units through one
 * UnitSystem. setSoilDataFromScreen parses them back into the same record. Apply, Cancel, Edit and
 * Generate all call it before they act. The two model radio buttons decide which of two
 * overlapping group boxes is shown. The soil material combo is filled from DbSoilPyMat names and
 * refilled after the material editor or generation runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmDataSoilControl.
	/// </summary>
	public class FrmDataSoilControl : com.solvetix.UtilG.FrmCapBase
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.RadioButton radVirgin;
		private System.Windows.Forms.RadioButton radSoilProfile;
		private System.Windows.Forms.TextBox txtMudline;
		private System.Windows.Forms.Label lblMudline;
		private System.Windows.Forms.Label lblLateralPile;
		private System.Windows.Forms.TextBox txtLateralPile;
		private System.Windows.Forms.Label lblTipPile;
		private System.Windows.Forms.TextBox txtTipPile;
		private System.Windows.Forms.Label lblAxialPile;
		private System.Windows.Forms.TextBox txtAxialPile;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnEditSoil;
		private System.Windows.Forms.ComboBox cmbSoilMat;
		private System.Windows.Forms.Button btnSoilMat;
		private System.Windows.Forms.Button btnNewSoil;
		private System.Windows.Forms.GroupBox grpSoilProfile;
		private System.Windows.Forms.GroupBox grpForceDispl;
		private System.Windows.Forms.RadioButton radDegraded;
		private System.Windows.Forms.RadioButton radForceDisp;
		private System.Windows.Forms.TextBox txtNumberOfSoil;
		private System.Windows.Forms.Button btnShowProfile;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnGenerate;
		/// <summary>
		/// Every conversion between screen text and stored lengths goes through this one instance,
		/// both in Load and in setSoilDataFromScreen. The unit labels also come from it, so the
		/// labels and the parsing always use the same unit.
		/// </summary>
		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// The dialog edits this object in place rather than a copy. Values written by
		/// setSoilDataFromScreen, Delete, Edit or Generate stay in it whatever DialogResult the
		/// form returns. That includes the write that Cancel performs before it compares.
		/// </summary>
		public DfSoilData data;
		private System.Windows.Forms.GroupBox grpAPIOpt;
		private System.Windows.Forms.ComboBox cmbAPIOpiton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblCurveOption;
		private System.Windows.Forms.Button btnPlot;

		private System.Windows.Forms.Button btnNodeI;
		private System.Windows.Forms.ComboBox cmbNodeI;
		private DfSoilData originalData = null;
		/// <summary>
		/// Provides the material names for cmbSoilMat. Its ODr record is reset and reused each time
		/// btnNewSoil_Click creates a material.
		/// </summary>
		private DbSoilPyMat DbSoilMat = new DbSoilPyMat();

		public FrmDataSoilControl(DfSoilData d)
		{
			InitializeComponent();

			data = d;
			this.Text = this.Text + "(" + d.Name + ")";
			// Snapshot of the incoming data. Cancel compares the edited data against it to decide
			// whether to offer saving.
			originalData = new DfSoilData(data);

			this.populateCmbSoilMat();
			// Setting SelectedIndex to 0 on an empty list would throw, so the first material is
			// selected only when at least one exists.
			if (cmbSoilMat.Items.Count > 0) cmbSoilMat.SelectedIndex = 0;
			cmbSoilMat.MaxDropDownItems = 20;
		}

		#region private void populateCmbSoilMat()
		/// <summary>
		/// Replaces every combo item with the material names as they are now. Clearing the items
		/// also drops the current selection, so EditSoilPyMat restores it afterwards.
		/// </summary>
		private void populateCmbSoilMat()
		{
			object[] nameItems;
			
			object[] names = DbSoilMat.GetNameArray();  // for combo box
			nameItems = new object[names.Length];
			// The names are copied into a new object array, which AddRange then takes in one call.
			Array.Copy(names, nameItems, names.Length);
			cmbSoilMat.Items.Clear();
			cmbSoilMat.Items.AddRange(nameItems);
		}
		#endregion

		#region protected override void Dispose( bool disposing )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region private void InitializeComponent()
		/// <summary>
		/// Builds the layout. grpForceDispl starts hidden and sits over grpSoilProfile. radVirgin
		/// and radSoilProfile start checked, which is what Load relies on. btnDone is the
		/// CancelButton, so Esc also runs btnDone_Click. With ControlBox off, the window has no
		/// close box and leaves only through Apply, Cancel or Esc.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radDegraded = new System.Windows.Forms.RadioButton();
			this.radVirgin = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.grpAPIOpt = new System.Windows.Forms.GroupBox();
			this.lblCurveOption = new System.Windows.Forms.Label();
			this.cmbAPIOpiton = new System.Windows.Forms.ComboBox();
			this.radForceDisp = new System.Windows.Forms.RadioButton();
			this.radSoilProfile = new System.Windows.Forms.RadioButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.txtMudline = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblMudline = new System.Windows.Forms.Label();
			this.lblLateralPile = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtLateralPile = new System.Windows.Forms.TextBox();
			this.lblTipPile = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtTipPile = new System.Windows.Forms.TextBox();
			this.lblAxialPile = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtAxialPile = new System.Windows.Forms.TextBox();
			this.grpSoilProfile = new System.Windows.Forms.GroupBox();
			this.btnPlot = new System.Windows.Forms.Button();
			this.txtNumberOfSoil = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnShowProfile = new System.Windows.Forms.Button();
			this.btnEditSoil = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.grpForceDispl = new System.Windows.Forms.GroupBox();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.btnNewSoil = new System.Windows.Forms.Button();
			this.cmbSoilMat = new System.Windows.Forms.ComboBox();
			this.btnSoilMat = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnNodeI = new System.Windows.Forms.Button();
			this.cmbNodeI = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpAPIOpt.SuspendLayout();
			this.grpSoilProfile.SuspendLayout();
			this.grpForceDispl.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radDegraded);
			this.groupBox1.Controls.Add(this.radVirgin);
			this.groupBox1.Location = new System.Drawing.Point(8, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 42);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Soil Response";
			// 
			// radDegraded
			// 
			this.radDegraded.Location = new System.Drawing.Point(162, 16);
			this.radDegraded.Name = "radDegraded";
			this.radDegraded.Size = new System.Drawing.Size(153, 20);
			this.radDegraded.TabIndex = 1;
			this.radDegraded.Text = "Degraded";
			// 
			// radVirgin
			// 
			this.radVirgin.Checked = true;
			this.radVirgin.Location = new System.Drawing.Point(37, 16);
			this.radVirgin.Name = "radVirgin";
			this.radVirgin.Size = new System.Drawing.Size(105, 20);
			this.radVirgin.TabIndex = 0;
			this.radVirgin.TabStop = true;
			this.radVirgin.Text = "Virgin";
			this.radVirgin.CheckedChanged += new System.EventHandler(this.radVirgin_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.grpAPIOpt);
			this.groupBox2.Controls.Add(this.radForceDisp);
			this.groupBox2.Controls.Add(this.radSoilProfile);
			this.groupBox2.Location = new System.Drawing.Point(8, 210);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(350, 169);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Soil Model";
			// 
			// grpAPIOpt
			// 
			this.grpAPIOpt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.grpAPIOpt.Controls.Add(this.lblCurveOption);
			this.grpAPIOpt.Controls.Add(this.cmbAPIOpiton);
			this.grpAPIOpt.Location = new System.Drawing.Point(5, 44);
			this.grpAPIOpt.Name = "grpAPIOpt";
			this.grpAPIOpt.Size = new System.Drawing.Size(340, 120);
			this.grpAPIOpt.TabIndex = 2;
			this.grpAPIOpt.TabStop = false;
			this.grpAPIOpt.Text = "Soil Curve Options";
			// 
			// lblCurveOption
			// 
			this.lblCurveOption.Location = new System.Drawing.Point(8, 47);
			this.lblCurveOption.Name = "lblCurveOption";
			this.lblCurveOption.Size = new System.Drawing.Size(324, 70);
			this.lblCurveOption.TabIndex = 1;
			this.lblCurveOption.Text = "Note: The default value for 2005 or 2011 API tz clay residual strength ratio is 0" +
				".8 and it can be changed through the Semi-Automatical generation parameters.";
			// 
			// cmbAPIOpiton
			// 
			this.cmbAPIOpiton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.cmbAPIOpiton.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAPIOpiton.FormattingEnabled = true;
			this.cmbAPIOpiton.Items.AddRange(new object[] {
															  "API RP 2A 1989 (0.01 D for Sand TZ;  No TZ Residual R)",
															  "API RP 2A 1989 (0.1\" for Sand TZ; No TZ Residual Red.)",
															  "API RP 2A 2000-2005 (0.1\" for Sand TZ; w/ Clay TZ Residual R.)",
															  "API RP 2GEO 2011 (0.01 D for Sand TZ; w/ Clay TZ RR)",
															  "API RP 2A 2007 (Stiffer Initial Stiffness for Soft Clay)"});
			this.cmbAPIOpiton.Location = new System.Drawing.Point(8, 19);
			this.cmbAPIOpiton.Name = "cmbAPIOpiton";
			this.cmbAPIOpiton.Size = new System.Drawing.Size(322, 21);
			this.cmbAPIOpiton.TabIndex = 0;
			this.cmbAPIOpiton.SelectedIndexChanged += new System.EventHandler(this.cmbAPIOpiton_SelectedIndexChanged);
			// 
			// radForceDisp
			// 
			this.radForceDisp.Location = new System.Drawing.Point(167, 16);
			this.radForceDisp.Name = "radForceDisp";
			this.radForceDisp.Size = new System.Drawing.Size(160, 24);
			this.radForceDisp.TabIndex = 1;
			this.radForceDisp.Text = "Force-Displacement Table";
			this.radForceDisp.CheckedChanged += new System.EventHandler(this.radForceDisp_CheckedChanged);
			// 
			// radSoilProfile
			// 
			this.radSoilProfile.Checked = true;
			this.radSoilProfile.Location = new System.Drawing.Point(24, 16);
			this.radSoilProfile.Name = "radSoilProfile";
			this.radSoilProfile.Size = new System.Drawing.Size(104, 24);
			this.radSoilProfile.TabIndex = 0;
			this.radSoilProfile.TabStop = true;
			this.radSoilProfile.Text = "Soil Profile";
			this.radSoilProfile.CheckedChanged += new System.EventHandler(this.radSoilProfile_CheckedChanged);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(79, 506);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 22);
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnDone.DialogResult = DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(209, 506);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(80, 22);
			this.btnDone.TabIndex = 5;
			this.btnDone.Text = "&Cancel";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// txtMudline
			// 
			this.txtMudline.Location = new System.Drawing.Point(192, 55);
			this.txtMudline.Name = "txtMudline";
			this.txtMudline.Size = new System.Drawing.Size(112, 20);
			this.txtMudline.TabIndex = 6;
			this.txtMudline.Text = "0.0";
			this.txtMudline.TextAlign = HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 23);
			this.label2.TabIndex = 7;
			this.label2.Text = "Mud Line Z-Elevation";
			// 
			// lblMudline
			// 
			this.lblMudline.Location = new System.Drawing.Point(312, 55);
			this.lblMudline.Name = "lblMudline";
			this.lblMudline.Size = new System.Drawing.Size(31, 23);
			this.lblMudline.TabIndex = 8;
			this.lblMudline.Text = "Ft";
			this.lblMudline.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblLateralPile
			// 
			this.lblLateralPile.Location = new System.Drawing.Point(301, 22);
			this.lblLateralPile.Name = "lblLateralPile";
			this.lblLateralPile.Size = new System.Drawing.Size(31, 22);
			this.lblLateralPile.TabIndex = 11;
			this.lblLateralPile.Text = "Ft";
			this.lblLateralPile.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(5, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(168, 22);
			this.label5.TabIndex = 10;
			this.label5.Text = "Effective Lateral Pile Diameter";
			// 
			// txtLateralPile
			// 
			this.txtLateralPile.Location = new System.Drawing.Point(181, 22);
			this.txtLateralPile.Name = "txtLateralPile";
			this.txtLateralPile.Size = new System.Drawing.Size(112, 20);
			this.txtLateralPile.TabIndex = 9;
			this.txtLateralPile.Text = "0.0";
			this.txtLateralPile.TextAlign = HorizontalAlignment.Center;
			// 
			// lblTipPile
			// 
			this.lblTipPile.Location = new System.Drawing.Point(301, 69);
			this.lblTipPile.Name = "lblTipPile";
			this.lblTipPile.Size = new System.Drawing.Size(31, 24);
			this.lblTipPile.TabIndex = 14;
			this.lblTipPile.Text = "Ft";
			this.lblTipPile.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(5, 69);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(168, 24);
			this.label7.TabIndex = 13;
			this.label7.Text = "Effective Tip Pile Diameter";
			// 
			// txtTipPile
			// 
			this.txtTipPile.Location = new System.Drawing.Point(181, 69);
			this.txtTipPile.Name = "txtTipPile";
			this.txtTipPile.Size = new System.Drawing.Size(112, 20);
			this.txtTipPile.TabIndex = 12;
			this.txtTipPile.Text = "0.0";
			this.txtTipPile.TextAlign = HorizontalAlignment.Center;
			// 
			// lblAxialPile
			// 
			this.lblAxialPile.Location = new System.Drawing.Point(301, 45);
			this.lblAxialPile.Name = "lblAxialPile";
			this.lblAxialPile.Size = new System.Drawing.Size(31, 23);
			this.lblAxialPile.TabIndex = 17;
			this.lblAxialPile.Text = "Ft";
			this.lblAxialPile.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(5, 45);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(168, 23);
			this.label9.TabIndex = 16;
			this.label9.Text = "Effective Axial Pile Diameter";
			// 
			// txtAxialPile
			// 
			this.txtAxialPile.Location = new System.Drawing.Point(181, 45);
			this.txtAxialPile.Name = "txtAxialPile";
			this.txtAxialPile.Size = new System.Drawing.Size(112, 20);
			this.txtAxialPile.TabIndex = 15;
			this.txtAxialPile.Text = "0.0";
			this.txtAxialPile.TextAlign = HorizontalAlignment.Center;
			// 
			// grpSoilProfile
			// 
			this.grpSoilProfile.Controls.Add(this.btnPlot);
			this.grpSoilProfile.Controls.Add(this.txtNumberOfSoil);
			this.grpSoilProfile.Controls.Add(this.label1);
			this.grpSoilProfile.Controls.Add(this.btnShowProfile);
			this.grpSoilProfile.Controls.Add(this.btnEditSoil);
			this.grpSoilProfile.Controls.Add(this.btnDelete);
			this.grpSoilProfile.Location = new System.Drawing.Point(8, 386);
			this.grpSoilProfile.Name = "grpSoilProfile";
			this.grpSoilProfile.Size = new System.Drawing.Size(348, 104);
			this.grpSoilProfile.TabIndex = 18;
			this.grpSoilProfile.TabStop = false;
			this.grpSoilProfile.Text = "Soil Profile";
			// 
			// btnPlot
			// 
			this.btnPlot.Location = new System.Drawing.Point(262, 63);
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(75, 23);
			this.btnPlot.TabIndex = 14;
			this.btnPlot.Text = "Plot";
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// txtNumberOfSoil
			// 
			this.txtNumberOfSoil.Location = new System.Drawing.Point(248, 26);
			this.txtNumberOfSoil.Name = "txtNumberOfSoil";
			this.txtNumberOfSoil.ReadOnly = true;
			this.txtNumberOfSoil.Size = new System.Drawing.Size(69, 20);
			this.txtNumberOfSoil.TabIndex = 13;
			this.txtNumberOfSoil.Text = "0";
			this.txtNumberOfSoil.TextAlign = HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(224, 23);
			this.label1.TabIndex = 9;
			this.label1.Text = "Current Number of Soil Profile Elevations";
			// 
			// btnShowProfile
			// 
			this.btnShowProfile.Location = new System.Drawing.Point(182, 63);
			this.btnShowProfile.Name = "btnShowProfile";
			this.btnShowProfile.Size = new System.Drawing.Size(75, 23);
			this.btnShowProfile.TabIndex = 7;
			this.btnShowProfile.Text = "Show";
			this.btnShowProfile.Click += new System.EventHandler(this.btnShowProfile_Click);
			// 
			// btnEditSoil
			// 
			this.btnEditSoil.Location = new System.Drawing.Point(16, 63);
			this.btnEditSoil.Name = "btnEditSoil";
			this.btnEditSoil.Size = new System.Drawing.Size(75, 23);
			this.btnEditSoil.TabIndex = 6;
			this.btnEditSoil.Text = "Edit";
			this.btnEditSoil.Click += new System.EventHandler(this.btnEditSoil_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(96, 63);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// grpForceDispl
			// 
			this.grpForceDispl.Controls.Add(this.btnGenerate);
			this.grpForceDispl.Controls.Add(this.btnNewSoil);
			this.grpForceDispl.Controls.Add(this.cmbSoilMat);
			this.grpForceDispl.Controls.Add(this.btnSoilMat);
			this.grpForceDispl.Location = new System.Drawing.Point(16, 397);
			this.grpForceDispl.Name = "grpForceDispl";
			this.grpForceDispl.Size = new System.Drawing.Size(304, 87);
			this.grpForceDispl.TabIndex = 19;
			this.grpForceDispl.TabStop = false;
			this.grpForceDispl.Text = "Force-Displacement Table";
			this.grpForceDispl.Visible = false;
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(8, 56);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(288, 24);
			this.btnGenerate.TabIndex = 87;
			this.btnGenerate.Text = "F-D Data Generation from Given Soil Profile";
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// btnNewSoil
			// 
			this.btnNewSoil.Location = new System.Drawing.Point(224, 24);
			this.btnNewSoil.Name = "btnNewSoil";
			this.btnNewSoil.Size = new System.Drawing.Size(72, 24);
			this.btnNewSoil.TabIndex = 86;
			this.btnNewSoil.Text = "Create New";
			this.btnNewSoil.Click += new System.EventHandler(this.btnNewSoil_Click);
			// 
			// cmbSoilMat
			// 
			this.cmbSoilMat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.cmbSoilMat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSoilMat.Location = new System.Drawing.Point(96, 24);
			this.cmbSoilMat.MaxDropDownItems = 20;
			this.cmbSoilMat.Name = "cmbSoilMat";
			this.cmbSoilMat.Size = new System.Drawing.Size(120, 21);
			this.cmbSoilMat.TabIndex = 85;
			// 
			// btnSoilMat
			// 
			this.btnSoilMat.Location = new System.Drawing.Point(8, 24);
			this.btnSoilMat.Name = "btnSoilMat";
			this.btnSoilMat.Size = new System.Drawing.Size(80, 24);
			this.btnSoilMat.TabIndex = 84;
			this.btnSoilMat.Text = "Soil Material";
			this.btnSoilMat.Click += new System.EventHandler(this.btnSoilMat_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.lblAxialPile);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.lblLateralPile);
			this.groupBox3.Controls.Add(this.txtAxialPile);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.txtTipPile);
			this.groupBox3.Controls.Add(this.lblTipPile);
			this.groupBox3.Controls.Add(this.txtLateralPile);
			this.groupBox3.Location = new System.Drawing.Point(12, 107);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(347, 98);
			this.groupBox3.TabIndex = 20;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Global Default for Pile Diameters";
			// 
			// btnNodeI
			// 
			this.btnNodeI.Location = new System.Drawing.Point(8, 79);
			this.btnNodeI.Name = "btnNodeI";
			this.btnNodeI.Size = new System.Drawing.Size(171, 22);
			this.btnNodeI.TabIndex = 87;
			this.btnNodeI.Text = "Display Reference Node";
			this.btnNodeI.Click += new System.EventHandler(this.btnNodeI_Click);
			// 
			// cmbNodeI
			// 
			this.cmbNodeI.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.cmbNodeI.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbNodeI.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbNodeI.Location = new System.Drawing.Point(192, 81);
			this.cmbNodeI.MaxDropDownItems = 20;
			this.cmbNodeI.Name = "cmbNodeI";
			this.cmbNodeI.Size = new System.Drawing.Size(115, 21);
			this.cmbNodeI.Sorted = true;
			this.cmbNodeI.TabIndex = 86;
			// 
			// FrmDataSoilControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(368, 536);
			this.ControlBox = false;
			this.Controls.Add(this.btnNodeI);
			this.Controls.Add(this.cmbNodeI);
			this.Controls.Add(this.grpSoilProfile);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.txtMudline);
			this.Controls.Add(this.lblMudline);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpForceDispl);
			this.Name = "FrmDataSoilControl";
			this.Text = "Soil Group Information";
			this.Load += new System.EventHandler(this.FrmDataSoilControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.grpAPIOpt.ResumeLayout(false);
			this.grpSoilProfile.ResumeLayout(false);
			this.grpSoilProfile.PerformLayout();
			this.grpForceDispl.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region private void btnDone_Click(object sender, System.EventArgs e)
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Starts as Cancel. It becomes OK only if the screen parses, the data differs from the
			// snapshot and the user answers Yes.
			DialogResult = DialogResult.Cancel;

			if (this.setSoilDataFromScreen(data))
			{
				if (!originalData.EqualD(data))
				{
					if (com.solvetix.UtilG.MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes))
					{
						DialogResult = DialogResult.OK;
					}
				}
			}
			// Unlike Apply, Cancel closes the form in every case, including after a parse error
			// message.
			this.Close();
		}


		#endregion

		#region private void btnApply_Click(object sender, System.EventArgs e)
		/// <summary>
		/// If conversion fails, the form stays open after the error message.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (this.setSoilDataFromScreen(data))
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		#endregion

		#region private bool setSoilDataFromScreen(DfSoilData sData)
		/// <summary>
		/// Returns false and shows the error if any length fails to convert. Lengths assigned
		/// before the failing one keep their new values.
		/// </summary>
		private bool setSoilDataFromScreen(DfSoilData sData)
		{
			try
			{
				// Each text is read in the display unit and converted to the stored unit. If any
				// conversion throws, the catch below handles it and the remaining fields are not
				// assigned.
				sData.MudLine = unit.ToDbLength(txtMudline.Text); ;
				sData.LatDiam = unit.ToDbLength(txtLateralPile.Text);
				sData.AxlDiam = unit.ToDbLength(txtAxialPile.Text);
				sData.TipDiam = unit.ToDbLength(txtTipPile.Text);
				// -1 is stored when no option is selected. Load accepts -1 again, because that
				// SelectedIndex value means no selection.
				sData.CodeType = cmbAPIOpiton.SelectedIndex;

			}
			catch (Exception ee)
			{
				// ee.ToString() includes the exception type and stack trace, not only its message.
				MessageBox.Show("Data Not Saved: " + ee.ToString(), "Bad Data");
				return false;
			}
			// Keeps Count in step with the profile list, which Delete and the properties editor
			// can change.
			sData.Count = sData.Props.Count;
			// Response and ModelType store 0 for the first radio button and 1 for the second. On
			// load, any nonzero value is read as the second.
			sData.Response = (char)(radVirgin.Checked ? 0 : 1);
			sData.ModelType = (char)(radSoilProfile.Checked ? 0 : 1);
			// Takes the typed text, so a node name not in the list is stored as entered.
			sData.MudLineNode = cmbNodeI.Text;
			return true;
		}
		#endregion

		#region private void FrmDataSoilControl_Load(object sender, System.EventArgs e)
		/// <summary>
		/// Runs once before the form is shown. By then the constructor has already set data,
		/// originalData and the material combo.
		/// </summary>
		private void FrmDataSoilControl_Load(object sender, System.EventArgs e)
		{
            // The node list is filled before cmbNodeI.Text is set below. A stored node name that
            // is not among the listed nodes is still shown as plain text.
            cmbNodeI.Items.Clear();
            object[] nameItems; // for combo box
            object[] names = DbScreen.Node.GetNameArray();
            nameItems = new object[names.Length];
            Array.Copy(names, nameItems, names.Length);
            cmbNodeI.Items.AddRange(nameItems);

			String strLength = unit.GetLengthUnit();

			lblMudline.Text = strLength;
			lblLateralPile.Text = strLength;
			lblAxialPile.Text = strLength;
			lblTipPile.Text = strLength;

			// Stored lengths are converted to display units, the reverse of the conversion in
			// setSoilDataFromScreen. For example, a stored mud line is shown in whatever unit
			// GetLengthUnit reports.
			txtMudline.Text =  ObjectUtil.Format(unit.FromDbLength(data.MudLine));
			txtLateralPile.Text = ObjectUtil.Format(unit.FromDbLength(data.LatDiam));
			txtAxialPile.Text = ObjectUtil.Format(unit.FromDbLength(data.AxlDiam));
			txtTipPile.Text = ObjectUtil.Format(unit.FromDbLength(data.TipDiam));
			// The count shown is taken from the profile list itself, not from data.Count.
			txtNumberOfSoil.Text = data.Props.Count.ToString();
            cmbNodeI.Text = data.MudLineNode;

			// CodeType must be between -1 and 4, or the setter throws. Because the list starts
			// with no selection, any value from 0 to 4 raises cmbAPIOpiton_SelectedIndexChanged
			// here, so the reset prompt can appear while the form is still loading.
			cmbAPIOpiton.SelectedIndex = data.CodeType;

			// Response is a char compared with the value 0, not with the digit '0'.
			if (data.Response == 0)
			{
				radVirgin.Checked = true;
				radDegraded.Checked = false;
			}
			else
			{
				radVirgin.Checked = false;
				radDegraded.Checked = true;
			}

			if (data.ModelType == 0)
			{
				radSoilProfile.Checked = true;
				radForceDisp.Checked = false;
			}
			else
			{
				radSoilProfile.Checked = false;
				radForceDisp.Checked = true;
			}
			// Needed because radSoilProfile is checked by default, so checking it again raises no
			// CheckedChanged and the group boxes would not be updated.
			SetOptionAttributes();

		}
		#endregion

		#region private void radSoilProfile_CheckedChanged(object sender, System.EventArgs e)
		/// <summary>
		/// Both model radio buttons share one group box, so toggling either one changes this
		/// button's Checked state. This single handler covers both.
		/// </summary>
		private void radSoilProfile_CheckedChanged(object sender, System.EventArgs e)
		{
			SetOptionAttributes();
		}

		

		#endregion

		#region private void SetOptionAttributes()
		/// <summary>
		/// grpSoilProfile and grpForceDispl occupy the same area, so exactly one of them is shown
		/// at a time.
		/// </summary>
		private void SetOptionAttributes()
		{
			if (radSoilProfile.Checked)
			{
				grpSoilProfile.Visible = true;
				grpForceDispl.Visible = false;
			}
			else
			{ 
				grpSoilProfile.Visible = false;
				grpForceDispl.Visible = true;
			}
		}
		#endregion

		#region private void btnDelete_Click(object sender, System.EventArgs e)
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Do you really want to delete soil profile data?", "Confirmation",
				MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
			{
				// Clears the live data straight away, so a later Cancel sees it as a change
				// against the snapshot.
				data.Props.Clear();
				txtNumberOfSoil.Text = data.Props.Count.ToString();
			}
		}
		#endregion

		#region private void btnEditSoil_Click(object sender, System.EventArgs e)
		/// <summary>
		/// A failed parse aborts the edit, and the error message has already been shown.
		/// </summary>
		private void btnEditSoil_Click(object sender, System.EventArgs e)
		{
			// Screen values are written first so the properties editor works on the current
			// mudline and diameters.
			if (!this.setSoilDataFromScreen(data)) return;

			// Sorting changes the live list, so the new order remains after the editor closes,
			// even if the dialog is later cancelled.
			data.SortProps();
			new FrmSoilProperties(data).ShowDialog(this);
			// The editor can add or remove rows, so the count is read again once it closes.
			txtNumberOfSoil.Text = data.Props.Count.ToString();
		}
		#endregion

		private void radVirgin_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void radForceDisp_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		#region private void btnNewSoil_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Picks the lowest free "Soil-N" name among the combo items. For example, with Soil-1 and
		/// Soil-3 present it picks Soil-2.
		/// </summary>
		private void btnNewSoil_Click(object sender, System.EventArgs e)
		{
			string name = "Soil-";
			int iname = 1;

			string newName = name + "1";
			while (cmbSoilMat.Items.Contains(newName))
			{
				iname++;
				newName = name + iname.ToString();
			}

			// The shared record is reset to defaults before naming, so the new material starts
			// from defaults. The editor opens only if Add succeeds.
			((DrSoilPyMat)DbSoilMat.ODr).SetDefaults();
			DbSoilMat.Name = newName;
			// If Add returns false, no editor opens and the combo is not refilled.
			if (DbSoilMat.Add())
			{
				this.EditSoilPyMat(newName);
			}
		}
		#endregion

		#region private void btnSoilMat_Click(object sender, System.EventArgs e)
		private void btnSoilMat_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is null when no material exists or nothing is selected. Passing it on
			// would fail at ToString.
			if (cmbSoilMat.SelectedItem == null)
			{
				System.Windows.Forms.MessageBox.Show("No Soil Material name selected.", "Data Error");
				return;
			}

			this.EditSoilPyMat(cmbSoilMat.SelectedItem.ToString()); 
		}
		#endregion

		#region private void EditSoilPyMat(string matName)
		/// <summary>
		/// The combo is refilled after the editor closes because the set of material names may have
		/// changed.
		/// </summary>
		private void EditSoilPyMat(string matName)
		{
			new FrmDbSoilPyMat(matName).ShowDialog(this);
			this.populateCmbSoilMat();
			// Restores the selection that populateCmbSoilMat cleared.
			cmbSoilMat.SelectedItem = matName;
		}
		#endregion

		#region private void btnShowProfile_Click(object sender, System.EventArgs e)
		private void btnShowProfile_Click(object sender, System.EventArgs e)
		{
			// The report reads data as it was last written. Values typed on screen since then are
			// not included, because this handler does not call setSoilDataFromScreen.
			new RptSoilProfile(data).ShowAt(this);
		}
		#endregion


		#region private static int GetInt(System.Collections.SortedList matNames, string name)
		static private int GetInt(SortedList matNames, string name)
		{
			// Passes both arguments straight to DbSoilPyMat.GetInt and returns its result
			// unchanged.
			return com.solvetix.CapView.DB.Objects.DbSoilPyMat.GetInt(matNames, name);
		}
		#endregion

		#region
		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// Generation uses the current screen values, so they are written first. The combo is
			// then refilled to list any generated materials.
			if (!this.setSoilDataFromScreen(data)) return;
			// Works on data, which at this point holds the values just parsed from the screen.
			DbSoilPyMat.GeneratePsasGenericMaterial(data,  true);
			
			// Rebuild UI
			this.populateCmbSoilMat();											
			// The material combo is refilled, but no item is selected afterwards.
			return; 		
			
		}
		#endregion

		/// <summary>
		/// This also runs when Load sets SelectedIndex, not only when the user picks an option.
		/// Each reset here changes data directly, so originalData no longer matches and Cancel will
		/// offer to save.
		/// </summary>
		private void cmbAPIOpiton_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Options 0 and 1 check against the original defaults, and options 2 and 3 against the
            // 2005 defaults. Option 4 triggers no reset check.
            if (cmbAPIOpiton.SelectedIndex == 0 || cmbAPIOpiton.SelectedIndex == 1)
            {
                if (data.NeedToResetToCAPOriginalDefault())
                {
                    if (System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation(
                        "Some soil parameters are not set to the values consistent to this selected option. \r\tDo you want to reset them all?")))
                    {
                        data.ResetToCAPOriginalDefault();
                    }
                }
            }
            else if (cmbAPIOpiton.SelectedIndex == 2 || cmbAPIOpiton.SelectedIndex == 3)
            {
                if (data.NeedToResetToAPI2005Default())
                {
                    if (System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation(
                        "Some soil parameters are not set to the values consistent to this selected option. \r\tDo you want to reset them all?")))
                    {
                        // If the ratio dialog is not confirmed, the reset still runs with 0.8.
                        double defaultResRatio = 0.8;
                        FrmGetDouble frmResidualTzRatio = new FrmGetDouble("Input Clay TZ Residual Ratio", defaultResRatio,
                            "The API recommended value is between 0.7 and 0.9.");
                        if (frmResidualTzRatio.ShowDialog(this) == DialogResult.OK)
                        {
                            // Data is read only when the dialog returns OK. Any other result keeps
                            // 0.8.
                            defaultResRatio = frmResidualTzRatio.Data;
                        }
                        data.ResetToAPI2005(defaultResRatio);
                    }
                }
            }
        }

		private void btnPlot_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("To be implemented");
		}

        private void btnNodeI_Click(object sender, System.EventArgs e)
        {
            // Passes the typed combo text, which may not be a listed node, together with this form
            // as owner.
            FrmDbNode.ShowDialog(cmbNodeI.Text, this);
        }
    }
}
