/*
 * Edits one soil-layer record of a soil data set inside a record-list base form, which reaches it
 * through overrides that get, set, create, copy, verify, compare and sort records. Values move
 * between the record and the controls in SetRecordDataToScreen and SetRecordDataFromScreen, with
 * lengths, stresses and weight densities converted between database units and the unit system read
 * from the global settings. A second record, ScreenSoilProp, is the working copy that the lateral,
 * axial and tip dialogs receive. Its semi-automatic parameters reach the saved record only when
 * the screen is read back. The settingScreen flag stops the check-box and radio handlers from
 * prompting or resetting defaults while a record is being shown.
 */
namespace com.solvetix.CapView.DB.Forms
{
	using System;
	using System.Windows.Forms;
	using com.solvetix.CapView.Util;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.Objects;
	using com.solvetix.UtilG;

	/// <summary>
	/// Soil properties.
	/// </summary>
	public class FrmSoilProperties : FrmDataRecords
	{
		/// <summary>
		/// The record the base form treats as current. SetCurrentRecord replaces it, and the
		/// controls never write to it directly.
		/// </summary>
		private DfSoilProperties soilProp = new DfSoilProperties();
		/// <summary>
		/// Working copy. It is loaded in SetRecordDataToScreen and changed by the sub-dialogs and
		/// handlers, and its semi-automatic fields are copied into the saved record in
		/// SetRecordDataFromScreen.
		/// </summary>
		private DfSoilProperties ScreenSoilProp = new DfSoilProperties();
		/// <summary>
		/// True only while SetRecordDataToScreen sets radios and check boxes, so the events this
		/// raises don't prompt the user or overwrite axial defaults.
		/// </summary>
		private bool settingScreen = false;
		/// <summary>
		/// The unit system is read once, when the form is created, and every conversion on this
		/// form goes through it.
		/// </summary>
		public UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// The base form receives the record list, and SoilData is kept for duplicate checks,
		/// sorting and code-type tests.
		/// </summary>
		public FrmSoilProperties(DfSoilData soilData) : base(soilData.Props)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SoilData = soilData;

		}

		// implements abstract
		public override void SetCurrentRecord(Object obj)
		{   soilProp = (DfSoilProperties) obj; }

		public override Object GetCurrentRecord()
		{   return soilProp; }

		public override Object NewRecord() 
		{   return new DfSoilProperties(); }

		/// <summary>
		///  This is used wehn copying existing record
		/// </summary>
		public override Object NewRecord(Object obj) 
		{   return new DfSoilProperties((DfSoilProperties) obj); }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtMudline = new System.Windows.Forms.TextBox();
			this.lblMudline = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radSand = new System.Windows.Forms.RadioButton();
			this.radClay = new System.Windows.Forms.RadioButton();
			this.lblSubmergedWeight = new System.Windows.Forms.Label();
			this.txtSubmergedWeight = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.grpClay = new System.Windows.Forms.GroupBox();
			this.txtShearStrength = new System.Windows.Forms.TextBox();
			this.lblShearStrength = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.radStiff = new System.Windows.Forms.RadioButton();
			this.radSoft = new System.Windows.Forms.RadioButton();
			this.grpSand = new System.Windows.Forms.GroupBox();
			this.lblAngle = new System.Windows.Forms.Label();
			this.txtAngle = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.chkLateral = new System.Windows.Forms.CheckBox();
			this.btnLateral = new System.Windows.Forms.Button();
			this.chkAxial = new System.Windows.Forms.CheckBox();
			this.btnTip = new System.Windows.Forms.Button();
			this.chkTip = new System.Windows.Forms.CheckBox();
			this.btnAxial = new System.Windows.Forms.Button();
			this.txtShearModulus = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblShearModulus = new System.Windows.Forms.Label();
			this.grpSemi = new System.Windows.Forms.GroupBox();
			this.cmbNodeI = new System.Windows.Forms.ComboBox();
			this.btnNodeI = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.grpClay.SuspendLayout();
			this.grpSand.SuspendLayout();
			this.grpSemi.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Vertical Distance Below Mud  Line (+ve Number)";
			// 
			// txtMudline
			// 
			this.txtMudline.Location = new System.Drawing.Point(264, 9);
			this.txtMudline.Name = "txtMudline";
			this.txtMudline.Size = new System.Drawing.Size(100, 20);
			this.txtMudline.TabIndex = 1;
			this.txtMudline.Text = "0.000";
			this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMudline
			// 
			this.lblMudline.Location = new System.Drawing.Point(376, 9);
			this.lblMudline.Name = "lblMudline";
			this.lblMudline.Size = new System.Drawing.Size(56, 23);
			this.lblMudline.TabIndex = 2;
			this.lblMudline.Text = "Ft";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radSand);
			this.groupBox1.Controls.Add(this.radClay);
			this.groupBox1.Location = new System.Drawing.Point(16, 100);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 48);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Soil Type";
			// 
			// radSand
			// 
			this.radSand.Location = new System.Drawing.Point(226, 16);
			this.radSand.Name = "radSand";
			this.radSand.Size = new System.Drawing.Size(87, 24);
			this.radSand.TabIndex = 1;
			this.radSand.Text = "Sand";
			this.radSand.CheckedChanged += new System.EventHandler(this.radSand_CheckedChanged);
			// 
			// radClay
			// 
			this.radClay.Checked = true;
			this.radClay.Location = new System.Drawing.Point(88, 16);
			this.radClay.Name = "radClay";
			this.radClay.Size = new System.Drawing.Size(104, 24);
			this.radClay.TabIndex = 0;
			this.radClay.TabStop = true;
			this.radClay.Text = "Clay";
			this.radClay.CheckedChanged += new System.EventHandler(this.radClay_CheckedChanged);
			// 
			// lblSubmergedWeight
			// 
			this.lblSubmergedWeight.Location = new System.Drawing.Point(376, 36);
			this.lblSubmergedWeight.Name = "lblSubmergedWeight";
			this.lblSubmergedWeight.Size = new System.Drawing.Size(56, 24);
			this.lblSubmergedWeight.TabIndex = 6;
			this.lblSubmergedWeight.Text = "Kip/Ft^3";
			// 
			// txtSubmergedWeight
			// 
			this.txtSubmergedWeight.Location = new System.Drawing.Point(264, 36);
			this.txtSubmergedWeight.Name = "txtSubmergedWeight";
			this.txtSubmergedWeight.Size = new System.Drawing.Size(100, 20);
			this.txtSubmergedWeight.TabIndex = 5;
			this.txtSubmergedWeight.Text = "0.090";
			this.txtSubmergedWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 24);
			this.label4.TabIndex = 4;
			this.label4.Text = "Submerged Unit Weight";
			// 
			// grpClay
			// 
			this.grpClay.Controls.Add(this.txtShearStrength);
			this.grpClay.Controls.Add(this.lblShearStrength);
			this.grpClay.Controls.Add(this.label5);
			this.grpClay.Controls.Add(this.radStiff);
			this.grpClay.Controls.Add(this.radSoft);
			this.grpClay.Location = new System.Drawing.Point(16, 202);
			this.grpClay.Name = "grpClay";
			this.grpClay.Size = new System.Drawing.Size(400, 112);
			this.grpClay.TabIndex = 7;
			this.grpClay.TabStop = false;
			this.grpClay.Text = "Clay Properties";
			// 
			// txtShearStrength
			// 
			this.txtShearStrength.Location = new System.Drawing.Point(280, 70);
			this.txtShearStrength.Name = "txtShearStrength";
			this.txtShearStrength.Size = new System.Drawing.Size(100, 20);
			this.txtShearStrength.TabIndex = 8;
			this.txtShearStrength.Text = "0.2";
			this.txtShearStrength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblShearStrength
			// 
			this.lblShearStrength.Location = new System.Drawing.Point(23, 71);
			this.lblShearStrength.Name = "lblShearStrength";
			this.lblShearStrength.Size = new System.Drawing.Size(232, 23);
			this.lblShearStrength.TabIndex = 7;
			this.lblShearStrength.Text = "Undrained Shear Strength (";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 22);
			this.label5.TabIndex = 2;
			this.label5.Text = "Clay Type:";
			// 
			// radStiff
			// 
			this.radStiff.Location = new System.Drawing.Point(224, 33);
			this.radStiff.Name = "radStiff";
			this.radStiff.Size = new System.Drawing.Size(88, 24);
			this.radStiff.TabIndex = 1;
			this.radStiff.Text = "Stiff";
			// 
			// radSoft
			// 
			this.radSoft.Checked = true;
			this.radSoft.Location = new System.Drawing.Point(128, 33);
			this.radSoft.Name = "radSoft";
			this.radSoft.Size = new System.Drawing.Size(72, 24);
			this.radSoft.TabIndex = 0;
			this.radSoft.TabStop = true;
			this.radSoft.Text = "Soft";
			// 
			// grpSand
			// 
			this.grpSand.Controls.Add(this.lblAngle);
			this.grpSand.Controls.Add(this.txtAngle);
			this.grpSand.Controls.Add(this.label9);
			this.grpSand.Location = new System.Drawing.Point(16, 202);
			this.grpSand.Name = "grpSand";
			this.grpSand.Size = new System.Drawing.Size(400, 80);
			this.grpSand.TabIndex = 8;
			this.grpSand.TabStop = false;
			this.grpSand.Text = "Sand Properties";
			this.grpSand.Visible = false;
			// 
			// lblAngle
			// 
			this.lblAngle.Location = new System.Drawing.Point(320, 32);
			this.lblAngle.Name = "lblAngle";
			this.lblAngle.Size = new System.Drawing.Size(56, 23);
			this.lblAngle.TabIndex = 9;
			this.lblAngle.Text = "Degrees";
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(213, 32);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(100, 20);
			this.txtAngle.TabIndex = 8;
			this.txtAngle.Text = "25";
			this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(21, 26);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(179, 39);
			this.label9.TabIndex = 7;
			this.label9.Text = "Internal Angle of Friction (= Soil-Pile Friction Angle + 5 deg)";
			// 
			// chkLateral
			// 
			this.chkLateral.Location = new System.Drawing.Point(8, 24);
			this.chkLateral.Name = "chkLateral";
			this.chkLateral.Size = new System.Drawing.Size(232, 24);
			this.chkLateral.TabIndex = 18;
			this.chkLateral.Text = "Input non-default data for lateral behavior";
			this.chkLateral.CheckedChanged += new System.EventHandler(this.chkLateral_CheckedChanged);
			// 
			// btnLateral
			// 
			this.btnLateral.Location = new System.Drawing.Point(256, 24);
			this.btnLateral.Name = "btnLateral";
			this.btnLateral.Size = new System.Drawing.Size(152, 23);
			this.btnLateral.TabIndex = 19;
			this.btnLateral.Text = "Edit Lateral Behavior Data";
			this.btnLateral.Click += new System.EventHandler(this.btnLateral_Click);
			// 
			// chkAxial
			// 
			this.chkAxial.Location = new System.Drawing.Point(8, 64);
			this.chkAxial.Name = "chkAxial";
			this.chkAxial.Size = new System.Drawing.Size(232, 24);
			this.chkAxial.TabIndex = 20;
			this.chkAxial.Text = "Input non-default data for axial behavior";
			this.chkAxial.CheckedChanged += new System.EventHandler(this.chkAxial_CheckedChanged);
			// 
			// btnTip
			// 
			this.btnTip.Location = new System.Drawing.Point(256, 104);
			this.btnTip.Name = "btnTip";
			this.btnTip.Size = new System.Drawing.Size(152, 23);
			this.btnTip.TabIndex = 23;
			this.btnTip.Text = "Edit Tip Behavior Data";
			this.btnTip.Click += new System.EventHandler(this.btnTip_Click);
			// 
			// chkTip
			// 
			this.chkTip.Location = new System.Drawing.Point(8, 104);
			this.chkTip.Name = "chkTip";
			this.chkTip.Size = new System.Drawing.Size(232, 24);
			this.chkTip.TabIndex = 22;
			this.chkTip.Text = "Input non-default for tip behavior";
			this.chkTip.CheckedChanged += new System.EventHandler(this.chkTip_CheckedChanged);
			// 
			// btnAxial
			// 
			this.btnAxial.Location = new System.Drawing.Point(256, 64);
			this.btnAxial.Name = "btnAxial";
			this.btnAxial.Size = new System.Drawing.Size(152, 23);
			this.btnAxial.TabIndex = 25;
			this.btnAxial.Text = "Edit Axial Behavior Data";
			this.btnAxial.Click += new System.EventHandler(this.btnAxial_Click);
			// 
			// txtShearModulus
			// 
			this.txtShearModulus.Location = new System.Drawing.Point(264, 161);
			this.txtShearModulus.Name = "txtShearModulus";
			this.txtShearModulus.Size = new System.Drawing.Size(100, 20);
			this.txtShearModulus.TabIndex = 27;
			this.txtShearModulus.Text = "0.0";
			this.txtShearModulus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 161);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 32);
			this.label3.TabIndex = 26;
			this.label3.Text = "Shear modulus of soil (set 0.0 to neglect the radiation damping coefficient)";
			// 
			// lblShearModulus
			// 
			this.lblShearModulus.Location = new System.Drawing.Point(376, 169);
			this.lblShearModulus.Name = "lblShearModulus";
			this.lblShearModulus.Size = new System.Drawing.Size(56, 16);
			this.lblShearModulus.TabIndex = 28;
			this.lblShearModulus.Text = "Ksf";
			// 
			// grpSemi
			// 
			this.grpSemi.Controls.Add(this.btnAxial);
			this.grpSemi.Controls.Add(this.btnLateral);
			this.grpSemi.Controls.Add(this.chkAxial);
			this.grpSemi.Controls.Add(this.btnTip);
			this.grpSemi.Controls.Add(this.chkLateral);
			this.grpSemi.Controls.Add(this.chkTip);
			this.grpSemi.Location = new System.Drawing.Point(8, 317);
			this.grpSemi.Name = "grpSemi";
			this.grpSemi.Size = new System.Drawing.Size(416, 152);
			this.grpSemi.TabIndex = 29;
			this.grpSemi.TabStop = false;
			this.grpSemi.Text = "Parameters for Semi-automatic Generation";
			// 
			// cmbNodeI
			// 
			this.cmbNodeI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmbNodeI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeI.Location = new System.Drawing.Point(264, 68);
			this.cmbNodeI.MaxDropDownItems = 20;
			this.cmbNodeI.Name = "cmbNodeI";
			this.cmbNodeI.Size = new System.Drawing.Size(86, 21);
			this.cmbNodeI.Sorted = true;
			this.cmbNodeI.TabIndex = 84;
			// 
			// btnNodeI
			// 
			this.btnNodeI.Location = new System.Drawing.Point(8, 67);
			this.btnNodeI.Name = "btnNodeI";
			this.btnNodeI.Size = new System.Drawing.Size(226, 22);
			this.btnNodeI.TabIndex = 85;
			this.btnNodeI.Text = "Display Reference Node";
			this.btnNodeI.Click += new System.EventHandler(this.btnNodeI_Click);
			// 
			// FrmSoilProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(428, 548);
			this.Controls.Add(this.btnNodeI);
			this.Controls.Add(this.cmbNodeI);
			this.Controls.Add(this.grpSemi);
			this.Controls.Add(this.lblShearModulus);
			this.Controls.Add(this.txtShearModulus);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtSubmergedWeight);
			this.Controls.Add(this.txtMudline);
			this.Controls.Add(this.lblSubmergedWeight);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblMudline);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpSand);
			this.Controls.Add(this.grpClay);
			this.Name = "FrmSoilProperties";
			this.Text = "Soil Profile Properties";
			this.Load += new System.EventHandler(this.FrmSoilProperties_Load);
			this.Controls.SetChildIndex(this.grpClay, 0);
			this.Controls.SetChildIndex(this.grpSand, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lblMudline, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.lblSubmergedWeight, 0);
			this.Controls.SetChildIndex(this.txtMudline, 0);
			this.Controls.SetChildIndex(this.txtSubmergedWeight, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtShearModulus, 0);
			this.Controls.SetChildIndex(this.lblShearModulus, 0);
			this.Controls.SetChildIndex(this.grpSemi, 0);
			this.Controls.SetChildIndex(this.cmbNodeI, 0);
			this.Controls.SetChildIndex(this.btnNodeI, 0);
			this.groupBox1.ResumeLayout(false);
			this.grpClay.ResumeLayout(false);
			this.grpClay.PerformLayout();
			this.grpSand.ResumeLayout(false);
			this.grpSand.PerformLayout();
			this.grpSemi.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private Label label1;
        private GroupBox groupBox1;
        private Label label4;
        private GroupBox grpClay;
        private GroupBox grpSand;
        private Label label5;
        private Label label9;
        private System.ComponentModel.Container components = null;
        private TextBox txtMudline;
        private Label lblMudline;
        private RadioButton radSand;
        private Label lblSubmergedWeight;
        private TextBox txtSubmergedWeight;
        private TextBox txtShearStrength;
        private RadioButton radStiff;
        private RadioButton radSoft;
        private Label lblAngle;
        private TextBox txtAngle;
        private RadioButton radClay;
        private CheckBox chkLateral;
        private Button btnLateral;
        private CheckBox chkAxial;
        private Button btnTip;
        private CheckBox chkTip;
        private Button btnAxial;
        private Label label3;
        private Label lblShearStrength;
        private Label lblShearModulus;
        private DfSoilData SoilData;
        private GroupBox grpSemi;
        private TextBox txtShearModulus;
        private ComboBox cmbNodeI;
        private Button btnNodeI;
        #region Screen Handling

		private void FrmSoilProperties_Load(object sender, System.EventArgs e)
		{
			// init & set
			cmbNodeI.Items.Clear();
			// Fills the reference-node list with node names; because Sorted is set, the list shows
			// them in sorted order.
			object[] array = ((DbListHasName)DbScreen.Node).GetNameArray();
			cmbNodeI.Items.AddRange(array);

			string lengthUnit = this.unit.GetLengthUnit();
			lblMudline.Text = lengthUnit;
			// Appends to the designer text ending in "(", so the label reads the stress unit and a
			// closing bracket.
			lblShearStrength.Text += unit.GetStressUnit() + ")";
			lblShearModulus.Text = unit.GetStressUnit();
			lblSubmergedWeight.Text = unit.GetWeightDensityUnit();

			// Shows the clay or sand group for the designer default before the record's own type
			// is applied.
			SetClayTypeAttributes();
			SetRecordDataToScreen(soilProp);
		}

		// implements abstract
		// Called from DoAdd to check whether data entered is against verification logic.
		public override string GetMessageFromVerification(Object rec)
		{
			// A new record is rejected if EqualD matches it with any existing record; returning
			// null means it passes.
			DfSoilProperties prop = (DfSoilProperties) rec;

			foreach(DfSoilProperties p in SoilData.Props)
			{
				if ( p.EqualD(prop) )
					return "Cannot create a record that has the same properties as one of the existing ones.";
			}

			return null;
		}

		// implements abstract
		override public void SetRecordDataToScreen(Object record)
		{
			// The working copy takes the record's values, so dialog edits leave prop unchanged
			// until the screen is read back.
			DfSoilProperties prop = (DfSoilProperties) record;

			// Copy
			ScreenSoilProp.SetSoilProperties(prop);

			txtMudline.Text = ObjectUtil.ToDisplayString(unit.FromDbLength(prop.Depth));
			// The angle is shown in degrees without unit conversion, unlike the other numbers.
			txtAngle.Text = ObjectUtil.ToDisplayString(prop.Angle);
			this.txtShearStrength.Text = ObjectUtil.ToDisplayString(unit.FromDbStress(prop.Cu));
			this.txtSubmergedWeight.Text = ObjectUtil.ToDisplayString(unit.FromDbWeightDensity(prop.Density));
			this.txtShearModulus.Text = ObjectUtil.ToDisplayString(unit.FromDbStress(prop.GMOD));
			// The node text is set directly and need not be one of the listed names.
			this.cmbNodeI.Text = prop.RefNode;

			// To screen
			settingScreen = true;
			// Type 0 means clay and any other value means sand; ClayType 0 means soft and any
			// other value means stiff.
			if(prop.Type == 0)
			{
				this.radClay.Checked = true;
				this.radSand.Checked = false;
			}
			else
			{
				this.radClay.Checked = false;
				this.radSand.Checked = true;
			}
			if(prop.ClayType == 0)
			{
				this.radSoft.Checked = true;
				this.radStiff.Checked = false;
			}
			else
			{
				this.radSoft.Checked = false;
				this.radStiff.Checked = true;
			}
			// Only a stored value of exactly 1 checks a box; any other value shows unchecked and
			// is saved back as 0.
			chkLateral.Checked = prop.SEMILAT == 1;
			chkAxial.Checked   = prop.SEMIAXL == 1;
			chkTip.Checked     = prop.SEMITIP == 1;

			// Called explicitly because the CheckedChanged events fire only when a value actually
			// changes, so the buttons would otherwise keep stale enabled states.
			SetLateralAttribute();
			SetAxialAttribute();
			SetTipAttribute();
			settingScreen = false;

			SetAndShow();
		}

		public override bool NotEqual(Object originRecord)
		{
			// True when the current record no longer matches the original by EqualD, which the
			// base form can use to detect unsaved edits.
			return !((DfSoilProperties)GetCurrentRecord()).EqualD((DfSoilProperties)originRecord);
		}

		// implements abstract
		override public void SetRecordDataFromScreen(Object record)
		{
			// The numbers are parsed before any field is set. A parse failure is reported and
			// thrown again, so the record is left as it was and the caller stores nothing.
			DfSoilProperties prop = (DfSoilProperties) record;
			double depth, angle, cu, density, gmod;

			try
			{
				depth = unit.ToDbLength(txtMudline.Text);
				angle = Double.Parse(txtAngle.Text);
				cu = unit.ToDbStress(txtShearStrength.Text);
				density = unit.ToDbWeightDensity(txtSubmergedWeight.Text);
				gmod = unit.ToDbStress(txtShearModulus.Text);
			}
			catch(Exception e)
			{
				// The message includes the exception text and stack trace; rethrowing lets the
				// caller stop the save.
				MessageUtil.BadData("Please check data.\r\n" + e.Message + e.StackTrace);
				throw;
			}
			prop.Depth = depth;
			prop.Angle = angle;
			prop.Cu = cu;
			prop.Density = density;
			prop.GMOD = gmod;
			if(radClay.Checked)
			{
				// Type is stored as a char, 0 for clay and 1 for sand, matching the == 0 test used
				// when showing the record.
				prop.Type = '\0';
			}
			else
			{
				prop.Type = '\u0001';
			}
			if(radSoft.Checked)
			{
				prop.ClayType = '\0';
			}
			else
			{
				prop.ClayType = '\u0001';
			}

			prop.SEMILAT = chkLateral.Checked ? 1 : 0;
			prop.SEMIAXL = chkAxial.Checked ? 1 : 0;
			prop.SEMITIP = chkTip.Checked ? 1 : 0;

			// These come from the working copy whether or not the matching check box is checked,
			// so values edited earlier are kept even after unchecking.
			prop.EFIF = ScreenSoilProp.EFIF;
			prop.EMPA = ScreenSoilProp.EMPA;
			prop.GAP = ScreenSoilProp.GAP;
			prop.RL = ScreenSoilProp.RL;
			prop.DL = ScreenSoilProp.DL;
			prop.SCK = ScreenSoilProp.SCK;
			prop.ZCRIT = ScreenSoilProp.ZCRIT;
			prop.EMPKL = ScreenSoilProp.EMPKL;
			prop.RR = ScreenSoilProp.RR;
			prop.TR = ScreenSoilProp.TR;
			prop.FKONE = ScreenSoilProp.FKONE;
			prop.FKTWO = ScreenSoilProp.FKTWO;
			prop.FKTHERE = ScreenSoilProp.FKTHERE;
			prop.BA = ScreenSoilProp.BA;
			prop.DA = ScreenSoilProp.DA;
			prop.SENS = ScreenSoilProp.SENS;
			prop.STRA = ScreenSoilProp.STRA;
			prop.GMODA = ScreenSoilProp.GMODA;
			prop.EK0 = ScreenSoilProp.EK0;
			prop.DELTA = ScreenSoilProp.DELTA;
			prop.SFVLIM = ScreenSoilProp.SFVLIM;
			prop.BCF = ScreenSoilProp.BCF;
			prop.RRT = ScreenSoilProp.RRT;
			prop.TRT = ScreenSoilProp.TRT;
			prop.AONE = ScreenSoilProp.AONE;
			prop.ATWO = ScreenSoilProp.ATWO;
			prop.ATHREE = ScreenSoilProp.ATHREE;
			prop.EBVLIM = ScreenSoilProp.EBVLIM;
			prop.RT = ScreenSoilProp.RT;
			prop.DT = ScreenSoilProp.DT;
			prop.SENST = ScreenSoilProp.SENST;
			prop.STRT = ScreenSoilProp.STRT;
			prop.GMODT = ScreenSoilProp.GMODT;

			// The reference node is saved as typed, without checking it against the list.
			prop.RefNode = this.cmbNodeI.Text;

			return;
		}

		// implements abstract
		override public void SortRecords()
		{
			// Sorts the data set's records and then refreshes the base form's display.
			SoilData.SortProps();
			SetAndShow();
		}

		#endregion 

		#region UI event handling
        /// <summary>
        /// When the soil type changes, show the matching property group and,
		/// if axial data is edited, check the clay TZ residual ratio.
        /// </summary>
        private void radClay_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetClayTypeAttributes();

			// The change of radClay fires this handler when either soil-type radio is clicked. It
			// prompts only for a user change made while axial data is being edited.
			if(this.chkAxial.Checked && !settingScreen)
			{
				// For code types 0 and 1, a ratio other than 1.0 is offered for review. For
				// example, RR 0.8 opens the dialog showing 0.8, with the hint that the default is
				// 1.0.
				if (this.SoilData.CodeType == 0 ||
					this.SoilData.CodeType == 1)
				{
					if (this.ScreenSoilProp.RR != 1.0)
					{
						FrmGetDouble pane = new FrmGetDouble
							("Input Clay TZ Residual Ratio", this.ScreenSoilProp.RR, 
							"The default value for this option is 1.0");
						if (pane.ShowDialog() == DialogResult.OK)
						{
							this.ScreenSoilProp.RR = pane.Data;
						}
					}
				}
				if (this.SoilData.CodeType == 2 ||
					this.SoilData.CodeType == 3)
				{
					// For code types 2 and 3, a ratio outside 0.7 to 0.9 is replaced by a proposed
					// 0.8. If RR is 1.0 and the user cancels, RR stays 1.0 and the FK values below
					// are left as they are.
					if (this.ScreenSoilProp.RR > 0.9 || this.ScreenSoilProp.RR < 0.7)
					{
						FrmGetDouble pane = new FrmGetDouble
							("Input Clay TZ Residual Ratio", 0.8, 
							"The API recommended value is between 0.7 and 0.9");
						if (pane.ShowDialog() == DialogResult.OK)
						{
							this.ScreenSoilProp.RR = pane.Data;
						}
					}
					// Any ratio other than exactly 1.0 sets the three FK values to 0.01, 0.0 and
					// 0.02.
					if (this.ScreenSoilProp.RR != 1.0)
					{
						this.ScreenSoilProp.FKONE = 0.01;
						this.ScreenSoilProp.FKTWO = 0.0;
						this.ScreenSoilProp.FKTHERE = 0.02;
					}

				}
			}

		}

		/// <summary>
		/// Both groups sit at the same location, so exactly one of them is visible at a time.
		/// </summary>
		private void SetClayTypeAttributes()
		{
			if(radClay.Checked)
			{
				grpClay.Visible = true;
				grpSand.Visible = false;
			}
			else
			{
				grpClay.Visible = false;
				grpSand.Visible = true;
			}
		}
        /// <summary>
        /// When Lateral check box is toggled, reset the buttons accordingly.
        /// </summary>
        private void chkLateral_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetLateralAttribute();
		}

		private void SetLateralAttribute()
		{
			// Each edit button is enabled only while its check box is checked.
			if(chkLateral.Checked)
			{
				this.btnLateral.Enabled = true;
			}
			else
			{
				this.btnLateral.Enabled = false;
			}
		}

        /// <summary>
        /// When Axial check box is toggled, reset the buttons accordingly.
        /// When checked, the axial parameters are reset to the defaults of the design code.
        /// </summary>
        private void chkAxial_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetAxialAttribute();
			// Checking the box by hand resets the working copy's axial parameters to the code's
			// defaults. Unchecking keeps the edited values.
			if (this.chkAxial.Checked && !settingScreen)
			{
				if (this.SoilData.CodeType == 2 ||
					this.SoilData.CodeType == 3)
				{
					// Code types 2 and 3 use the API 2005 defaults with 0.80; all other code types
					// use the original defaults.
					this.ScreenSoilProp.ResetToAPI2005(0.80);
				}
				else
				{
					this.ScreenSoilProp.ResetToCAPOriginalDefault();
				}
			}
		}

		private void SetAxialAttribute()
		{
			if(chkAxial.Checked)
			{
				this.btnAxial.Enabled = true;
			}
			else
			{
				this.btnAxial.Enabled = false;
			}
		}

        /// <summary>
        /// When Tip check box is toggled, reset the buttons accordingly.
        /// </summary>
        private void chkTip_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetTipAttribute();
		}

		private void SetTipAttribute()
		{
			if(chkTip.Checked)
			{
				this.btnTip.Enabled = true;
			}
			else
			{
				this.btnTip.Enabled = false;
			}
		}

        /// <summary>
        /// Option buttons are invoked to edit corresponding inputs.
        /// </summary>
        private void btnLateral_Click(object sender, System.EventArgs e)
		{
			if(radClay.Checked)
			{
				// The clay lateral dialog also receives whether soft clay is selected.
				FrmSoilClayLateral pane = new FrmSoilClayLateral(this.ScreenSoilProp, this.radSoft.Checked);
				pane.ShowDialog();
			}
			else
			{
				FrmSoilSandLateral pane = new FrmSoilSandLateral(this.ScreenSoilProp);
				pane.ShowDialog();
			}
		}

		private void btnTip_Click(object sender, System.EventArgs e)
		{
			// The tip dialog receives whether the soil is clay, because one dialog serves both
			// soil types.
			FrmSoilTip pane = new FrmSoilTip(this.ScreenSoilProp, radClay.Checked);
			pane.ShowDialog();
		}

		private void btnAxial_Click(object sender, System.EventArgs e)
		{
			if(radClay.Checked)
			{
				// Only the clay axial dialog also receives the whole data set.
				FrmSoilClayAxial pane = new FrmSoilClayAxial(this.ScreenSoilProp, this.SoilData);
				pane.ShowDialog();
			}
			else
			{
				FrmSoilSandAxial pane = new FrmSoilSandAxial(this.ScreenSoilProp);
				pane.ShowDialog();
			}
		}

        private void radSand_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Open Node input table and switch to reference Node.
        /// </summary>
		private void btnNodeI_Click(object sender, EventArgs e)
		{
			// Opens the node table at the node named in the combo box, which may be text not found
			// in the list.
			FrmDbNode.ShowDialog(cmbNodeI.Text, this);
		}
		#endregion
	}
}
