/*
 * Edits an embedded-wave record that pairs a selected irregular sea with a regular stream function
 * wave, and plots the combined result. ConvertFromDB passes the stored record to SetToScreen,
 * which fills the controls. When the named sea loads through DbScreen.IrregSea1, SetToScreen also
 * sets the plot window and the crest distance. ConvertToDB and IsDataChanged go the other way
 * through SetFromScreen. The Compute button blends regular and irregular surface profiles over one
 * time window, the Search button proposes height, period and peak time from the sea's crest and
 * troughs, and the velocity button sums component velocities over depth levels, all sharing load
 * case water data cached in WaterData.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>Summary description for FrmDbWaveNonlinear.
	/// 
	/// </summary>
	public class FrmDbWaveNonlinear : FrmDbEntity
	{ 
		#region Fields
		private System.Windows.Forms.TabControl tabWaveNon;
		private System.Windows.Forms.TabPage tabRegular;
		private System.Windows.Forms.TabPage tabIrreg;
		private System.Windows.Forms.TabPage tabSurface;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label34;
		/// <summary>
		/// Used here only to supply record names for cmbIrregularSea. The methods that compute
		/// profiles declare local variables of the same name, which hide this field.
		/// </summary>
		private DbIrregularSea irrSea = new DbIrregularSea();
		private System.Windows.Forms.Panel pnlName;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TextBox txtTroughElev;
		private System.Windows.Forms.Label lblCrestElev;
		private System.Windows.Forms.TextBox txtCrestElev;
		private System.Windows.Forms.TextBox txtTimeStep;
		private System.Windows.Forms.TextBox txtStopTime;
		private System.Windows.Forms.TextBox txtStartTime;
		private System.Windows.Forms.Button btnCompute;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPeriod;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox cmbWaveType;
		private System.Windows.Forms.Button btnEditIrregular;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbIrregularSea;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbGeneration;
		private System.Windows.Forms.Button btnExtreme;
		private System.Windows.Forms.NumericUpDown nudOrderSF;
		private System.Windows.Forms.TextBox txtDistance;
		private System.Windows.Forms.Label lblDistanceUnit;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtPeakTime;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtBegTime;
		private System.Windows.Forms.TextBox txtEndTime;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabPage tabVelocity;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtTVel;
		private System.Windows.Forms.TextBox txtYVel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtXVel;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Button btnVel;
		private System.Windows.Forms.Label lblOrder;
		/// <summary>
		/// Filled on first use by GetWaterData and kept for the life of the form, so later calls do
		/// not read the load case again.
		/// </summary>
		private DfWaterData WaterData;
		#endregion

		#region Constructors
		public FrmDbWaveNonlinear()
		{
			// SetComboIrregularSea also runs inside Initialization, so this constructor fills the
			// list twice.
			Initialization(null);
			SetComboIrregularSea();
		}
		/// <summary>
		/// Loads the named record through Initialization. Unlike the parameterless constructor, it
		/// fills the sea list only once.
		/// </summary>
		public FrmDbWaveNonlinear(string recordName)
		{
			Initialization(recordName);
		}

		/// <summary>
		/// InitializeComponent must run first, because SetComboIrregularSea reads and fills
		/// cmbIrregularSea, which does not exist until then. DB is then created for the given name,
		/// which is null from the parameterless constructor.
		/// </summary>
		private void Initialization(string recordName)
		{
			InitializeComponent();
			SetComboIrregularSea();
			EntityName = recordName;
			DB = new DbWaveNonlinear(recordName);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> Clean up any resources being used.
		/// 
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the components container is disposed here. The remaining cleanup is left to the
			// base class.
			if( disposing ) {
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDbWaveNonlinear));
			this.tabWaveNon = new System.Windows.Forms.TabControl();
			this.tabIrreg = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbGeneration = new System.Windows.Forms.ComboBox();
			this.btnEditIrregular = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbIrregularSea = new System.Windows.Forms.ComboBox();
			this.tabRegular = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtEndTime = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.txtBegTime = new System.Windows.Forms.TextBox();
			this.btnExtreme = new System.Windows.Forms.Button();
			this.txtPeakTime = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtDistance = new System.Windows.Forms.TextBox();
			this.lblDistanceUnit = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.nudOrderSF = new System.Windows.Forms.NumericUpDown();
			this.lblOrder = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.cmbWaveType = new System.Windows.Forms.ComboBox();
			this.txtPeriod = new System.Windows.Forms.TextBox();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabSurface = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTroughElev = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.lblCrestElev = new System.Windows.Forms.Label();
			this.txtCrestElev = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txtTimeStep = new System.Windows.Forms.TextBox();
			this.txtStopTime = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtStartTime = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.btnCompute = new System.Windows.Forms.Button();
			this.tabVelocity = new System.Windows.Forms.TabPage();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtTVel = new System.Windows.Forms.TextBox();
			this.txtYVel = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtXVel = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.btnVel = new System.Windows.Forms.Button();
			this.pnlName = new System.Windows.Forms.Panel();
			this.tabWaveNon.SuspendLayout();
			this.tabIrreg.SuspendLayout();
			this.tabRegular.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrderSF)).BeginInit();
			this.tabSurface.SuspendLayout();
			this.tabVelocity.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 321);
			this.pnlDbButtons.Size = new System.Drawing.Size(416, 68);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(36, 10);
			this.cmbNames.Size = new System.Drawing.Size(142, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(5, 9);
			this.lblName.Size = new System.Drawing.Size(27, 16);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(141, 10);
			this.btnQuery.Size = new System.Drawing.Size(14, 15);
			// 
			// tabWaveNon
			// 
			this.tabWaveNon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabWaveNon.Controls.Add(this.tabIrreg);
			this.tabWaveNon.Controls.Add(this.tabRegular);
			this.tabWaveNon.Controls.Add(this.tabSurface);
			this.tabWaveNon.Controls.Add(this.tabVelocity);
			this.tabWaveNon.Location = new System.Drawing.Point(0, 40);
			this.tabWaveNon.Name = "tabWaveNon";
			this.tabWaveNon.SelectedIndex = 0;
			this.tabWaveNon.Size = new System.Drawing.Size(416, 276);
			this.tabWaveNon.TabIndex = 0;
			this.tabWaveNon.Click += new System.EventHandler(this.tabWaveNon_Click);
			// 
			// tabIrreg
			// 
			this.tabIrreg.Controls.Add(this.label5);
			this.tabIrreg.Controls.Add(this.label6);
			this.tabIrreg.Controls.Add(this.cmbGeneration);
			this.tabIrreg.Controls.Add(this.btnEditIrregular);
			this.tabIrreg.Controls.Add(this.label3);
			this.tabIrreg.Controls.Add(this.cmbIrregularSea);
			this.tabIrreg.Location = new System.Drawing.Point(4, 22);
			this.tabIrreg.Name = "tabIrreg";
			this.tabIrreg.Size = new System.Drawing.Size(408, 305);
			this.tabIrreg.TabIndex = 3;
			this.tabIrreg.Text = "Irregular Wave";
			this.tabIrreg.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(9, 91);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(390, 143);
			this.label5.TabIndex = 35;
			this.label5.Text = "Wave Components indicate a train of periodic waves with non-random phase angles tha" +
				"t should be avoided to use in embedding a regular wave. Pierson-Moscowitz (PM) a" +
				"nd User-defined (US) Spectra are constrained to be unidirectional.";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(25, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 24);
			this.label6.TabIndex = 34;
			this.label6.Text = "Wave Component Type";
			// 
			// cmbGeneration
			// 
			this.cmbGeneration.Enabled = false;
			this.cmbGeneration.Items.AddRange(new object[] {
															"Wave Components",
															"Pierson-Moscowitz Spectra",
															"User-defined Spectra",
															"Multi-Directional Wave Components"});
			this.cmbGeneration.Location = new System.Drawing.Point(185, 56);
			this.cmbGeneration.Name = "cmbGeneration";
			this.cmbGeneration.Size = new System.Drawing.Size(192, 21);
			this.cmbGeneration.TabIndex = 33;
			this.cmbGeneration.Text = "Wave Components";
			// 
			// btnEditIrregular
			// 
			this.btnEditIrregular.Location = new System.Drawing.Point(342, 13);
			this.btnEditIrregular.Name = "btnEditIrregular";
			this.btnEditIrregular.Size = new System.Drawing.Size(57, 23);
			this.btnEditIrregular.TabIndex = 15;
			this.btnEditIrregular.Text = "Edit";
			this.btnEditIrregular.Click += new System.EventHandler(this.btnEditIrregular_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(135, 35);
			this.label3.TabIndex = 14;
			this.label3.Text = "Constrained Irregular Wave Record Name";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbIrregularSea
			// 
			this.cmbIrregularSea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIrregularSea.Location = new System.Drawing.Point(147, 15);
			this.cmbIrregularSea.Name = "cmbIrregularSea";
			this.cmbIrregularSea.Size = new System.Drawing.Size(190, 21);
			this.cmbIrregularSea.TabIndex = 13;
			this.cmbIrregularSea.SelectedIndexChanged += new System.EventHandler(this.cmbIrregularSea_SelectedIndexChanged);
			// 
			// tabRegular
			// 
			this.tabRegular.Controls.Add(this.groupBox1);
			this.tabRegular.Controls.Add(this.txtPeakTime);
			this.tabRegular.Controls.Add(this.label8);
			this.tabRegular.Controls.Add(this.txtDistance);
			this.tabRegular.Controls.Add(this.lblDistanceUnit);
			this.tabRegular.Controls.Add(this.label10);
			this.tabRegular.Controls.Add(this.nudOrderSF);
			this.tabRegular.Controls.Add(this.lblOrder);
			this.tabRegular.Controls.Add(this.label18);
			this.tabRegular.Controls.Add(this.cmbWaveType);
			this.tabRegular.Controls.Add(this.txtPeriod);
			this.tabRegular.Controls.Add(this.txtHeight);
			this.tabRegular.Controls.Add(this.label4);
			this.tabRegular.Controls.Add(this.lblHeight);
			this.tabRegular.Controls.Add(this.label1);
			this.tabRegular.Location = new System.Drawing.Point(4, 22);
			this.tabRegular.Name = "tabRegular";
			this.tabRegular.Size = new System.Drawing.Size(408, 250);
			this.tabRegular.TabIndex = 0;
			this.tabRegular.Text = "Embedded Regular Wave";
			this.tabRegular.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtEndTime);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.txtBegTime);
			this.groupBox1.Controls.Add(this.btnExtreme);
			this.groupBox1.Location = new System.Drawing.Point(7, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(395, 55);
			this.groupBox1.TabIndex = 47;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Find Embedeed Wave Properties from the Selected Irregular Wave";
			// 
			// txtEndTime
			// 
			this.txtEndTime.Location = new System.Drawing.Point(310, 23);
			this.txtEndTime.Name = "txtEndTime";
			this.txtEndTime.Size = new System.Drawing.Size(72, 20);
			this.txtEndTime.TabIndex = 50;
			this.txtEndTime.Text = "500.0";
			this.txtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(249, 21);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(59, 22);
			this.label12.TabIndex = 49;
			this.label12.Text = "End Time";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(84, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(79, 25);
			this.label11.TabIndex = 48;
			this.label11.Text = "Starting Time";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBegTime
			// 
			this.txtBegTime.Location = new System.Drawing.Point(170, 24);
			this.txtBegTime.Name = "txtBegTime";
			this.txtBegTime.Size = new System.Drawing.Size(72, 20);
			this.txtBegTime.TabIndex = 47;
			this.txtBegTime.Text = "0.0";
			this.txtBegTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnExtreme
			// 
			this.btnExtreme.Location = new System.Drawing.Point(5, 20);
			this.btnExtreme.Name = "btnExtreme";
			this.btnExtreme.Size = new System.Drawing.Size(63, 23);
			this.btnExtreme.TabIndex = 38;
			this.btnExtreme.Text = "Search";
			this.btnExtreme.Click += new System.EventHandler(this.btnExtreme_Click);
			// 
			// txtPeakTime
			// 
			this.txtPeakTime.Location = new System.Drawing.Point(266, 122);
			this.txtPeakTime.Name = "txtPeakTime";
			this.txtPeakTime.Size = new System.Drawing.Size(96, 20);
			this.txtPeakTime.TabIndex = 46;
			this.txtPeakTime.Text = "0.0";
			this.txtPeakTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(14, 122);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(216, 24);
			this.label8.TabIndex = 45;
			this.label8.Text = "Crest Occurring Time (t2) in second";
			// 
			// txtDistance
			// 
			this.txtDistance.Enabled = false;
			this.txtDistance.Location = new System.Drawing.Point(266, 153);
			this.txtDistance.Name = "txtDistance";
			this.txtDistance.Size = new System.Drawing.Size(96, 20);
			this.txtDistance.TabIndex = 43;
			this.txtDistance.Text = "0.0";
			this.txtDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDistanceUnit
			// 
			this.lblDistanceUnit.Location = new System.Drawing.Point(371, 153);
			this.lblDistanceUnit.Name = "lblDistanceUnit";
			this.lblDistanceUnit.Size = new System.Drawing.Size(31, 23);
			this.lblDistanceUnit.TabIndex = 44;
			this.lblDistanceUnit.Text = "Ft";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 146);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(246, 33);
			this.label10.TabIndex = 42;
			this.label10.Text = "Generated Distance between crest and origin for the above peak time to occur";
			// 
			// nudOrderSF
			// 
			this.nudOrderSF.Location = new System.Drawing.Point(266, 215);
			this.nudOrderSF.Maximum = new System.Decimal(new int[] {
																	   15,
																	   0,
																	   0,
																	   0});
			this.nudOrderSF.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nudOrderSF.Name = "nudOrderSF";
			this.nudOrderSF.Size = new System.Drawing.Size(96, 20);
			this.nudOrderSF.TabIndex = 41;
			this.nudOrderSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudOrderSF.Value = new System.Decimal(new int[] {
																	 9,
																	 0,
																	 0,
																	 0});
			// 
			// lblOrder
			// 
			this.lblOrder.Location = new System.Drawing.Point(14, 216);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(204, 25);
			this.lblOrder.TabIndex = 40;
			this.lblOrder.Text = "Order for Stream Function";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(14, 187);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(123, 24);
			this.label18.TabIndex = 36;
			this.label18.Text = "Wave Type";
			// 
			// cmbWaveType
			// 
			this.cmbWaveType.Enabled = false;
			this.cmbWaveType.Items.AddRange(new object[] {
															 "Airy",
															 "Stokes 5th Order",
															 "Stream Function"});
			this.cmbWaveType.Location = new System.Drawing.Point(187, 185);
			this.cmbWaveType.Name = "cmbWaveType";
			this.cmbWaveType.Size = new System.Drawing.Size(175, 21);
			this.cmbWaveType.TabIndex = 35;
			this.cmbWaveType.Text = "Stream Function";
			// 
			// txtPeriod
			// 
			this.txtPeriod.Location = new System.Drawing.Point(266, 94);
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.Size = new System.Drawing.Size(96, 20);
			this.txtPeriod.TabIndex = 4;
			this.txtPeriod.Text = "0.0";
			this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(266, 66);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(96, 20);
			this.txtHeight.TabIndex = 1;
			this.txtHeight.Text = "0.0";
			this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 94);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(216, 24);
			this.label4.TabIndex = 3;
			this.label4.Text = "Wave Period (T) in second";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(373, 66);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(32, 22);
			this.lblHeight.TabIndex = 2;
			this.lblHeight.Text = "Ft";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 22);
			this.label1.TabIndex = 0;
			this.label1.Text = "Wave Height (H)";
			// 
			// tabSurface
			// 
			this.tabSurface.Controls.Add(this.label9);
			this.tabSurface.Controls.Add(this.label7);
			this.tabSurface.Controls.Add(this.label2);
			this.tabSurface.Controls.Add(this.txtTroughElev);
			this.tabSurface.Controls.Add(this.label34);
			this.tabSurface.Controls.Add(this.lblCrestElev);
			this.tabSurface.Controls.Add(this.txtCrestElev);
			this.tabSurface.Controls.Add(this.label32);
			this.tabSurface.Controls.Add(this.txtTimeStep);
			this.tabSurface.Controls.Add(this.txtStopTime);
			this.tabSurface.Controls.Add(this.label28);
			this.tabSurface.Controls.Add(this.txtStartTime);
			this.tabSurface.Controls.Add(this.label26);
			this.tabSurface.Controls.Add(this.btnCompute);
			this.tabSurface.Location = new System.Drawing.Point(4, 22);
			this.tabSurface.Name = "tabSurface";
			this.tabSurface.Size = new System.Drawing.Size(497, 305);
			this.tabSurface.TabIndex = 4;
			this.tabSurface.Text = "Water Surface";
			this.tabSurface.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(317, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 18);
			this.label9.TabIndex = 80;
			this.label9.Text = "Time Step";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(213, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 18);
			this.label7.TabIndex = 79;
			this.label7.Text = "Stop Time";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 213);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(428, 24);
			this.label2.TabIndex = 78;
			this.label2.Text = "*Note: Storm surge (defined from the analysis load case) is included. ";
			// 
			// txtTroughElev
			// 
			this.txtTroughElev.Location = new System.Drawing.Point(126, 184);
			this.txtTroughElev.Name = "txtTroughElev";
			this.txtTroughElev.Size = new System.Drawing.Size(80, 20);
			this.txtTroughElev.TabIndex = 43;
			this.txtTroughElev.Text = "0.0";
			this.txtTroughElev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(12, 186);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(129, 24);
			this.label34.TabIndex = 42;
			this.label34.Text = "Wave Trough*";
			// 
			// lblCrestElev
			// 
			this.lblCrestElev.Location = new System.Drawing.Point(127, 109);
			this.lblCrestElev.Name = "lblCrestElev";
			this.lblCrestElev.Size = new System.Drawing.Size(79, 37);
			this.lblCrestElev.TabIndex = 41;
			this.lblCrestElev.Text = "Relative to MWL";
			this.lblCrestElev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCrestElev
			// 
			this.txtCrestElev.Location = new System.Drawing.Point(126, 153);
			this.txtCrestElev.Name = "txtCrestElev";
			this.txtCrestElev.Size = new System.Drawing.Size(80, 20);
			this.txtCrestElev.TabIndex = 40;
			this.txtCrestElev.Text = "0.0";
			this.txtCrestElev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(12, 154);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(129, 24);
			this.label32.TabIndex = 39;
			this.label32.Text = "Wave Crest*";
			// 
			// txtTimeStep
			// 
			this.txtTimeStep.Location = new System.Drawing.Point(317, 32);
			this.txtTimeStep.Name = "txtTimeStep";
			this.txtTimeStep.Size = new System.Drawing.Size(80, 20);
			this.txtTimeStep.TabIndex = 37;
			this.txtTimeStep.Text = "0.2";
			this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtStopTime
			// 
			this.txtStopTime.Location = new System.Drawing.Point(216, 32);
			this.txtStopTime.Name = "txtStopTime";
			this.txtStopTime.Size = new System.Drawing.Size(80, 20);
			this.txtStopTime.TabIndex = 34;
			this.txtStopTime.Text = "50.0";
			this.txtStopTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(12, 32);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(111, 23);
			this.label28.TabIndex = 33;
			this.label28.Text = "Wave Profile (sec)";
			// 
			// txtStartTime
			// 
			this.txtStartTime.Location = new System.Drawing.Point(128, 32);
			this.txtStartTime.Name = "txtStartTime";
			this.txtStartTime.Size = new System.Drawing.Size(80, 20);
			this.txtStartTime.TabIndex = 31;
			this.txtStartTime.Text = "0.0";
			this.txtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(128, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(80, 18);
			this.label26.TabIndex = 30;
			this.label26.Text = "Start Time";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCompute
			// 
			this.btnCompute.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.btnCompute.Location = new System.Drawing.Point(14, 72);
			this.btnCompute.Name = "btnCompute";
			this.btnCompute.Size = new System.Drawing.Size(465, 23);
			this.btnCompute.TabIndex = 28;
			this.btnCompute.Text = "Compute\\Plot Wave Profile at Origin*";
			this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
			// 
			// tabVelocity
			// 
			this.tabVelocity.Controls.Add(this.label15);
			this.tabVelocity.Controls.Add(this.label13);
			this.tabVelocity.Controls.Add(this.txtTVel);
			this.tabVelocity.Controls.Add(this.txtYVel);
			this.tabVelocity.Controls.Add(this.label14);
			this.tabVelocity.Controls.Add(this.txtXVel);
			this.tabVelocity.Controls.Add(this.label30);
			this.tabVelocity.Controls.Add(this.btnVel);
			this.tabVelocity.Location = new System.Drawing.Point(4, 22);
			this.tabVelocity.Name = "tabVelocity";
			this.tabVelocity.Size = new System.Drawing.Size(408, 305);
			this.tabVelocity.TabIndex = 5;
			this.tabVelocity.Text = "Water Velocity";
			this.tabVelocity.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(311, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 18);
			this.label15.TabIndex = 107;
			this.label15.Text = "Y Coordinate";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(196, 18);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 18);
			this.label13.TabIndex = 106;
			this.label13.Text = "X Coorindate";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtTVel
			// 
			this.txtTVel.Location = new System.Drawing.Point(196, 87);
			this.txtTVel.Name = "txtTVel";
			this.txtTVel.Size = new System.Drawing.Size(80, 20);
			this.txtTVel.TabIndex = 105;
			this.txtTVel.Text = "0.0";
			this.txtTVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYVel
			// 
			this.txtYVel.Location = new System.Drawing.Point(311, 48);
			this.txtYVel.Name = "txtYVel";
			this.txtYVel.Size = new System.Drawing.Size(80, 20);
			this.txtYVel.TabIndex = 104;
			this.txtYVel.Text = "0.0";
			this.txtYVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(33, 48);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 23);
			this.label14.TabIndex = 103;
			this.label14.Text = "Location of Interest";
			// 
			// txtXVel
			// 
			this.txtXVel.Location = new System.Drawing.Point(196, 48);
			this.txtXVel.Name = "txtXVel";
			this.txtXVel.Size = new System.Drawing.Size(80, 20);
			this.txtXVel.TabIndex = 102;
			this.txtXVel.Text = "0.0";
			this.txtXVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(33, 87);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(141, 18);
			this.label30.TabIndex = 101;
			this.label30.Text = "Time of Interest  (sec)";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnVel
			// 
			this.btnVel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.btnVel.Location = new System.Drawing.Point(32, 122);
			this.btnVel.Name = "btnVel";
			this.btnVel.Size = new System.Drawing.Size(355, 24);
			this.btnVel.TabIndex = 100;
			this.btnVel.Text = "Plot Velocity Profile";
			this.btnVel.Click += new System.EventHandler(this.btnVel_Click);
			// 
			// pnlName
			// 
			this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlName.Location = new System.Drawing.Point(0, 0);
			this.pnlName.Name = "pnlName";
			this.pnlName.Size = new System.Drawing.Size(418, 40);
			this.pnlName.TabIndex = 23;
			// 
			// FrmDbWaveNonlinear
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 392);
			this.Controls.Add(this.tabWaveNon);
			this.Controls.Add(this.pnlName);
			this.Name = "FrmDbWaveNonlinear";
			this.Text = "Embedded Wave Data";
			this.Load += new System.EventHandler(this.FrmDbWaveNonlinear_Load);
			this.Controls.SetChildIndex(this.pnlName, 0);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.tabWaveNon, 0);
			this.tabWaveNon.ResumeLayout(false);
			this.tabIrreg.ResumeLayout(false);
			this.tabRegular.ResumeLayout(false);
			this.tabRegular.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrderSF)).EndInit();
			this.tabSurface.ResumeLayout(false);
			this.tabSurface.PerformLayout();
			this.tabVelocity.ResumeLayout(false);
			this.tabVelocity.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Replaces the designer's fixed "Ft" labels with the current length unit once the form
		/// loads.
		/// </summary>
		private void FrmDbWaveNonlinear_Load(object sender, System.EventArgs e)
		{
            RenewUnitLabels();		
		}

		private void SetComboIrregularSea()
		{
			// Clearing Items can reset the text, so the current text is saved and put back after
			// the list is rebuilt.
			string value = cmbIrregularSea.Text;
			cmbIrregularSea.Items.Clear();
			// The list is rebuilt from every record name that irrSea reports, so records added or
			// renamed elsewhere show up after a refresh.
			cmbIrregularSea.Items.AddRange(irrSea.GetAllRecordNameList().ToArray());
			cmbIrregularSea.Text = value;
		}

		///<summary>Renews text labels for length unit. </summary>

		public override void RenewUnitLabels()
		{
			// Height and crest distance share one length unit. Period and times are in seconds and
			// have no unit label to update.
			string unitString = Unit.GetLengthUnit();
			lblHeight.Text = unitString;
			lblDistanceUnit.Text = unitString;
		}
		/// <summary>
		/// DB is cast to DbWaveNonlinear. The form's name is written onto it before the fields are
		/// read, and the result of SetFromScreen is passed back, so bad input makes this return
		/// false.
		/// </summary>
		public override bool ConvertToDB()
		{
			DbWaveNonlinear waveNonlin = (DbWaveNonlinear)DB;
			if(waveNonlin == null)
			{
				return false;
			}
			waveNonlin.Name = EntityName;
			return SetFromScreen(waveNonlin.WaveNonlin);
		}

		/// <summary>
		/// set to internal fields from user input data in the Db form panel
		/// </summary>
		/// <param name="obj">WaveNonlinear object</param>
		protected override bool SetFromScreen(object obj)
		{
			WaveNonlinear waveNonlin = (WaveNonlinear)obj;
			try
			{
                // A record that already has a name keeps it. Only a null name is filled from
                // EntityName.
                if (waveNonlin.Name == null)
                {
                    waveNonlin.Name = EntityName;
                }

                // These parses throw on text that is not a number. The catch below shows the error
                // and returns false without the record being fully set.
                waveNonlin.IrregularWaveName = cmbIrregularSea.Text;
                waveNonlin.PeakOccrringTime = double.Parse(txtPeakTime.Text);
                waveNonlin.RegularWavePeriod = double.Parse(txtPeriod.Text);
                // The height is converted from display units to database length. Period and peak
                // time are in seconds and are stored as parsed.
                waveNonlin.RegularWaveHeight = Unit.ToDbLength(txtHeight.Text);
                // The designer limits this control to 1 to 15 with a default of 9, so the stored
                // order stays in that range.
                waveNonlin.NOrderSF = (int)nudOrderSF.Value;

                // The name checks run only for a named record. A missing irregular sea throws, but
                // a non-positive period only warns and the method still returns true.
                if (waveNonlin.Name != null && waveNonlin.Name.Length > 0)
                {

                    if (waveNonlin.IrregularWaveName == null || waveNonlin.IrregularWaveName.Trim().Length == 0)
                    {
                        throw new Exception("Irregular wave name must be selected.");
                    }
                    if (waveNonlin.RegularWavePeriod <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Wave period must be a positive number.", "Warning!");
                    }

                }

				
				return true;
			}
			catch ( Exception ex )
			{
				// The full exception text, including the stack trace, goes into the message box.
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data" );
			}
            return false;
		}
		/// <summary>
		/// update user input data from the database
		/// </summary>
		public override void ConvertFromDB() 
		{
            // With no DB object there is nothing to show, and the controls keep their current
            // text.
            DbWaveNonlinear dbf = (DbWaveNonlinear)DB;
            if (dbf == null)
            {
                return ;
            }
            EntityName = dbf.Name;
            SetToScreen(dbf.WaveNonlin);
        }
		/// <summary>
		/// set to user input data from internal fields
		/// </summary>
		/// <param name="obj">DrWaveNonlinear object</param>
		protected override void SetToScreen(object obj)
		{
            // The record passed in is used as a DrWaveNonlinear, which gives access to
            // GetRegularWave below.
            DrWaveNonlinear waveNon = (DrWaveNonlinear)obj;
            // The record is restored before its fields are read for display.
            DbEntity.Restore(waveNon);
            cmbIrregularSea.Text = waveNon.IrregularWaveName;
            txtPeakTime.Text = ToDisplayString(waveNon.PeakOccrringTime);
            txtPeriod.Text = ToDisplayString(waveNon.RegularWavePeriod);
            txtHeight.Text = ToDisplayString(Unit.FromDbLength(waveNon.RegularWaveHeight));
            // NumericUpDown throws when the value lies outside its 1 to 15 range, so a stored
            // order outside that range ends this method here.
            nudOrderSF.Value = waveNon.NOrderSF;
            // The wave type is always shown as Stream Function, whatever the record holds.
            cmbWaveType.SelectedIndex = 2;
            // The sea named in the combo is looked up by text. Only when it is found are the
            // generation type, the plot window and the crest distance refreshed; otherwise those
            // controls keep their earlier values.
            if (DbScreen.IrregSea1.Get(cmbIrregularSea.Text))
            {
                DrIrregularSea irreg = DbScreen.IrregSea1.IrrSea;
                UpdateIrregularWaveProperties(irreg);
                // This caches the load case water data if it is not already held, and the gravity
                // from it is used to generate the components.
                WaterData = GetWaterData();
                var maxminperiods = IrregWaveComponent.GetMaxAndMinPeriods(irreg.GenerateAndGetWaveComponents(WaterData.Gravity));
                // The default plot step is one eighth of the shortest component period, which is
                // the Y value from GetMaxAndMinPeriods.
                double dt = maxminperiods.Y / 8;
                // The plot window is centred on the stored peak time with a span of one regular
                // period, and SetPlotTimes then widens it.
                SetPlotTimes( waveNon.PeakOccrringTime - waveNon.RegularWavePeriod/2,
                                waveNon.PeakOccrringTime + waveNon.RegularWavePeriod/2, 
                                 dt);
                // The stored record builds its regular wave, and the crest distance shown is that
                // wave's WaveStart.
                DrWaveData regwave = waveNon.GetRegularWave(false);
                txtDistance.Text = ToDisplayString(regwave.WaveStart);
            }

		}
		/// <summary>
		/// Checks if the user input data is different from the ones in the database
		/// </summary>
		/// <param name="showDifference">true=show the difference; false=no display</param>
		/// <returns> true = user input data is differenct from the ones in the database; false = the same </returns>
		public override bool IsDataChanged ( bool showDifference )
		{
			// Without a DB object this reports no change, so nothing prompts a save.
			DbWaveNonlinear dbf = (DbWaveNonlinear)DB;
			if(dbf == null)
			{
				return false;
			}

			WaveNonlinear attrActual = dbf.WaveNonlin;
			// The copy starts from the stored record, so fields the screen does not set compare
			// equal.
			WaveNonlinear newObj = new WaveNonlinear(attrActual);
			// The screen values are applied to a copy, so checking for changes does not alter the
			// stored record.
			SetFromScreen(newObj);

			// EqualD decides what counts as a difference, and the result is negated so that true
			// means changed.
			return (!newObj.EqualD(attrActual));
		}
		protected override bool Replace()
		{
			// The clear runs only when a current record exists, and base.Replace runs in either
			// case.
			if(DbScreen.WaveNonlinDb.WaveNonlin != null)
			{
				// The current record's name is cleared before the base Replace runs.
				DbScreen.WaveNonlinDb.WaveNonlin.Name = null;
			}
			return base.Replace ();
		}
		#endregion

		#region Handle Event Requests
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			NameQuery_Click(sender, e);
		}

		private void btnPlotCrestVE_Click(object sender, System.EventArgs e)
		{
			try
			{
				ComputeWaveProfParam(false, true, 1);
			}
			catch(Exception x)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data" );
			}
		}
		private void btnTroughVE_Click(object sender, System.EventArgs e)
		{
			try
			{
				ComputeWaveProfParam(false, true, 0);
			}
			catch(Exception x)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data" );
			}
		
		}
		#endregion

		#region Helper
		private static bool CheckParameters(double height, double period)
		{
			return true;
		}

		private bool ComputeWaveProfParam(bool plotWaveProfile, bool plotVelocityProfile, int crestType)
		{
			return true;
		}
		/// <summary>
		/// All work happens in ComputeWaveProfiles, which handles its own errors.
		/// </summary>
		private void btnCompute_Click(object sender, System.EventArgs e)
		{
			ComputeWaveProfiles();
		}

        /// <summary>
        /// Returns null for a null name or for a name that DbScreen.IrregSea1 cannot find. On
        /// success it returns the IrrSea that the Get call has just loaded.
        /// </summary>
        private DrIrregularSea GetIrregularWave(string irregularWaveName)
        {
            if (irregularWaveName == null)
            {
                return null;
            }
            if (DbScreen.IrregSea1.Get( irregularWaveName))
            {
                return DbScreen.IrregSea1.IrrSea;
            }
            return null;
        }

		/// <summary>
		/// Builds the regular wave from the screen, places its crest at the origin at the peak
		/// time, computes regular and irregular elevations over the window from the Water Surface
		/// tab, and blends them per time sample. It then plots the result and shows the extreme
		/// elevations.
		/// </summary>
		private void ComputeWaveProfiles()
		{
            // These start as sentinels so that the first computed profile replaces them.
            // ComputeIrregularWaveProf resets both to 0.0 before it scans.
            double cWaveProf = -1e10;
            double tWaveProf = 1e10;
            // The water data is cached before the try block, and fullLevel below reads from it.
            WaterData = GetWaterData();
            try
            {
                // A missing or unknown sea gives null here, which makes GetWaveProfiles return
                // null and ends the method without a message.
                DrIrregularSea irrSea = GetIrregularWave(cmbIrregularSea.Text);
			
				ArrayList dataList = GetWaveProfiles( irrSea );
				if(dataList == null)
				{ 			
					return;
				}
                

				// GetRegularWaveFromScreen shows its own message when parsing fails, so a null
				// result just stops here.
				DrWaveData waveData = GetRegularWaveFromScreen();
                if (waveData == null)
                {
                    return;
                }
                double peakTime = double.Parse(txtPeakTime.Text);
                // The regular wave is positioned so that its crest reaches the origin at the peak
                // time. The distance returned becomes its WaveStart.
                waveData.WaveStart = DrWaveNonlinear.GetDistanceToCrest(waveData, peakTime, false);
			
			
				double waveprofstart = double.Parse(txtStartTime.Text);
				double waveprofstop = double.Parse(txtStopTime.Text);
				double waveproftstep = double.Parse(txtTimeStep.Text);
				// The number of points includes both ends. For example, 0 to 50 with a step of 0.2
				// gives 250 intervals, so 251 points. A step of 0 or a stop before start gives an
				// unusable count.
				int nofpointsR = (int) ((waveprofstop - waveprofstart) / waveproftstep) + 1;
				double[] xDataR = new double[nofpointsR];
				double[,] yDataR = new double[nofpointsR, 1];
				// Fills xDataR and yDataR and updates both extremes through ref.
				bool bplotR = ComputeRegularWaveProfile(ref cWaveProf, ref tWaveProf, waveData, nofpointsR, waveprofstart, waveprofstop, waveproftstep, xDataR, yDataR);
				

				int nofpointsS = dataList.Count;
				double[] xDataS = new double[nofpointsS];
				double[,] yDataS = new double[nofpointsS,1];
				// This call resets both extremes to 0.0 and scans only the irregular samples. The
				// crest and trough shown at the end therefore come from the irregular profile,
				// read before fullLevel is added to it below.
				bool bplotS = ComputeIrregularWaveProf(ref cWaveProf, ref tWaveProf, dataList, xDataS, yDataS);
			

				if(!bplotR && !bplotS)
				{
					return;
				} // if
				
				// plot the profile
				string xDescription = "Time"; 
				string xDescriptionUnit = "Sec";
				string description = "Water Surface Elevation at Origin";
				string descriptionUnit = Unit.GetLengthUnit();
				string title = null;
				string[] names = null;
				
				// The period is parsed again from the screen and fed to the blend factor, so it
				// matches the period used for the regular wave.
				double period = double.Parse(txtPeriod.Text);
				double fullLevel = WaterData.GetWaterSurfaceFullElevation();
				double[,] yData = null;

				if ( bplotR && bplotS)
				{
					title = "Regular and Irrgular Wave Profiles";
					names = new string[3];
					names[0] = "Regular";
					names[1] = "Irregular";
                    names[2] = "Constrained";
				
					// Three columns hold the regular, irregular and blended series, all sampled at
					// the irregular profile's times.
					yData = new double[xDataS.Length,3];
					
					// This indexes the regular arrays with the irregular sample count. It relies
					// on both profiles being computed over the same start, stop and step.
					for(int i=0; i<xDataS.Length; i++)
					{
						// The irregular profile is lifted to full water level before it is
						// blended. The regular profile from GetWaveProfile is used as is, which
						// assumes it already includes that level.
						yDataS[i,0] += fullLevel;
						yData[i,0] = Unit.FromDbLength(yDataR[i,0]);
                        yData[i,1] = Unit.FromDbLength(yDataS[i,0]);
						// The blend weight depends on time, peak time and period. The combined
						// curve is scalef * regular + (1 - scalef) * irregular at each time
						// sample.
						double scalef = StreamFunction.GetScaleFactorForEmbeddedWave(xDataS[i], peakTime, period);

						// Example: with scalef 0.25, a regular value of 8 and an irregular value
						// of 4 give 0.25 * 8 + 0.75 * 4 = 5 before unit conversion.
						yData[i,2] = Unit.FromDbLength( scalef * yDataR[i,0]  + (1-scalef)*yDataS[i,0]);
                        
					}
				} // if
				else if(bplotR)
				{
					title = "Regular Wave Profile only";
					names = new string[1];
					names[0] = "Regular";
				} // if
				else if(bplotS)
				{
					title = "Irregular Sea Profile only";
					names = new string[1];
					names[0] = "Irregular";
				} // if
				
				
				string projTitle = com.solvetix.CapView.Util.ProjectUtil.GetProjectTitle();
				// The irregular sample times serve as the shared x axis for every series.
				FrmShowPlots frm = new FrmShowCapView2DPlots(xDataS, yData, names, title , xDescription, description, xDescriptionUnit, descriptionUnit, projTitle);
				frm.ShowFirst(this );

                // Both extremes are held in database length and are converted only for display.
                txtCrestElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(cWaveProf));
                txtTroughElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(tWaveProf));

			}
			catch(Exception x)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data" );
			}
        }

        private DfWaterData GetWaterData()
        {
            // The load case water data is read once and cached in WaterData. Later calls reuse it.
            if (WaterData == null)
            {
                WaterData = DbScreen.LoadCaseWaterData;
            }

            return WaterData;
        
        }

		/// <summary>
		/// Copies each Double2D sample into the plot arrays, with X as time and Y as elevation,
		/// while tracking the highest and lowest values. Both arrays must hold at least
		/// dataList.Count entries. A non-null list always gives true, including an empty list,
		/// which leaves both extremes at 0.0.
		/// </summary>
		public static bool ComputeIrregularWaveProf(ref double cWaveProf, ref double tWaveProf, ArrayList dataList, double[] xData, double[,] yData)
		{
			if(dataList == null)
			{
				return false;
			} // if
			
			// Both extremes start at 0.0, not at the first sample. A profile that stays entirely
			// above zero therefore reports a trough of 0, and one entirely below zero reports a
			// crest of 0.
			cWaveProf = 0.0;
			tWaveProf = 0.0;
			int n = dataList.Count;
			for(int i=0; i<n; i++)
			{
				Double2D d = (Double2D) dataList[i];
				xData[i] = d.X;
				yData[i, 0] = d.Y;

                if (yData[i, 0] > cWaveProf)
                {
                    cWaveProf = yData[i, 0];
                }
                if (yData[i, 0] < tWaveProf)
                {
                    tWaveProf = yData[i, 0];
                }
			} // for
			return true;
		}
	  /// <summary>
	  /// Reads the same start, stop and step text as ComputeWaveProfiles, which keeps the irregular
	  /// samples aligned with the regular ones.
	  /// </summary>
	  private ArrayList GetWaveProfiles(DrIrregularSea irrSea)
	  {
          if (irrSea == null)
          {
              return null;
          }
		  double waveprofstart = double.Parse(txtStartTime.Text );
		  double waveprofstop = double.Parse(txtStopTime.Text);
		  double waveproftstep = double.Parse(txtTimeStep.Text);
          WaterData = GetWaterData();

          // A scale factor of 0.0 is passed to GetWaveProfiles.
          double scaleFactor = 0.0;

          // Returns the sampled surface as a list of Double2D points that ComputeIrregularWaveProf
          // unpacks.
          return irrSea.GetWaveProfiles(WaterData, waveprofstart, waveprofstop, waveproftstep, scaleFactor);
      }
		/// <summary>
		/// Starts from the defaults of GetRegularWave0 and overrides period, height, depth and
		/// order from the screen. Any exception is reported through MessageUtil.BadData and gives
		/// null.
		/// </summary>
		private DrWaveData GetRegularWaveFromScreen()
		{
			DrWaveData waveData = DrWaveNonlinear.GetRegularWave0();
			try
			{
				waveData.Period = double.Parse(txtPeriod.Text);
				waveData.Height = Unit.ToDbLength(txtHeight.Text);
				
                
                DrIrregularSea irrSea = GetIrregularWave(cmbIrregularSea.Text);
                if (irrSea != null)
                {
                    // The depth comes from the selected sea's record when that sea can be found.
                    waveData.Depth = irrSea.Depth;
                }
                // When the selected sea gives no positive depth, the depth falls back to the full
                // water level minus the mud line elevation of the load case.
                if (waveData.Depth <= 0.0)
                {
                    waveData.Depth = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation() - DbScreen.LoadCaseWaterData.MudLineZElev;
                }
                // The order is taken straight from the control, so it lies between 1 and 15.
                waveData.Norder = (int)nudOrderSF.Value;
				return waveData;
			}
			catch(Exception x)
			{
				MessageUtil.BadData("Check input dat. Error Message: " + x.Message);
				return null;
			}
		
		}
		/// <summary>
		/// Uses the load case water data from DbScreen directly rather than the form's cached copy.
		/// A non-positive depth on the caller's waveData is overwritten in place, so the caller
		/// sees the filled-in value afterwards.
		/// </summary>
		public static bool ComputeRegularWaveProfile(ref double cWaveProf, ref double tWaveProf, DrWaveData waveData, int nofPoints,double waveprofstart, double waveprofstop, double waveproftstep, double[] xDataR, double[,]yDataR )
		{
			double period = waveData.Period;

			if(!CheckParameters(waveData.Height, period))
			{
				return false;
			}
            double waterLevel = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
            double gravity = DbScreen.LoadCaseWaterData.GetGravity();
			// These three locals receive output values by ref from GetWaveProfile. Only its return
			// value is passed on from here.
			double rms = 0.0;
			double tangentTheta = 0.0;
			double depth = 0.0;

			
            // The depth is filled in from the load case only when it is not positive. If it is
            // still not positive after that, no profile is computed.
            if (waveData.Depth <= 0)
            {
                waveData.Depth = waterLevel - DbScreen.LoadCaseWaterData.MudLineZElev;
            }

			if(waveData.Depth <= 0)
			{
				System.Windows.Forms.MessageBox.Show("Water depth cannot be negative.","Data Error");
				return false;
			} 
			
			double tolerance = waveData.Tolerance;
			int iterations = waveData.Iterations;
			int waveType = waveData.WaveType;
			double tstart = waveData.WaveStart;
			int norder = waveData.Norder;

			// Work arrays handed to GetWaveProfile. vor needs norder + 2 entries, so an order of 9
			// gives 11, and the velocity arrays are sized by the wave's Nthts value.
			double[] vor = new double[norder+2];
			double[] velox = new double[waveData.Nthts];
			double[] veloy = new double[waveData.Nthts];
			
			double[] prof = new  double[5];

			// The profile and its crest and trough are computed by
			// FrmDbWaveRegular.GetWaveProfile. cWaveProf and tWaveProf change only as that method
			// sets them.
			return FrmDbWaveRegular.GetWaveProfile(gravity, waterLevel, nofPoints, waveData, waveprofstart, waveprofstop, waveproftstep, ref tangentTheta, ref rms, ref depth, ref cWaveProf, ref tWaveProf, vor, velox, veloy, prof, xDataR, yDataR);

		}
        private void btnEditIrregular_Click(object sender, System.EventArgs e)
        {
            // The editor gets a null DfWaterData. The list of seas is reloaded afterwards so that
            // renamed or new records appear, and the typed text is restored.
            new FrmDbIrregularSea(cmbIrregularSea.Text, (DfWaterData)null ).ShowDialogAt();
            SetComboIrregularSea();
            // The generation type is refreshed for whichever sea the combo names after the list
            // has been rebuilt.
            UpdateIrregularWaveProperties();


        }

        /// <summary>
        /// Does nothing when the combo text names no known sea, so cmbGeneration keeps its previous
        /// choice.
        /// </summary>
        private void UpdateIrregularWaveProperties()
        {
            if (DbScreen.IrregSea1.Get(cmbIrregularSea.Text))
            {
                UpdateIrregularWaveProperties(DbScreen.IrregSea1.IrrSea);
            }
        }

        private void UpdateIrregularWaveProperties(DrIrregularSea irr)
        {
            // The sea's Type is used as an index into the four generation entries, so it must lie
            // within that list's range or the assignment throws.
            cmbGeneration.SelectedIndex = irr.Type;
            
        }

        /// <summary>
        /// A new selection updates the displayed generation type at once.
        /// </summary>
        private void cmbIrregularSea_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateIrregularWaveProperties();
        }

        /// <summary>
        /// Searches the irregular sea between the entered times for its largest crest and the
        /// troughs on either side. It shows the suggested regular wave and, on Yes, writes height,
        /// period, peak time, plot window and crest distance to the screen.
        /// </summary>
        private void btnExtreme_Click(object sender, System.EventArgs e)
        {
            DrIrregularSea irrSea = GetIrregularWave(cmbIrregularSea.Text);
            if (irrSea == null)
            {
                return;
            }
            try
            {
            double starttime = double.Parse(txtBegTime.Text);
            double endtime = double.Parse(txtEndTime.Text);
            // The step starts at 0.2 and is passed by ref, so the search can return a different
            // step, which is used below for the plot window.
            double dt = 0.2;
            WaterData = GetWaterData();
            // As GetMessage labels them, Data holds the crest elevation and time in 0 and 1, the
            // preceding trough in 2 and 3, and the following trough in 4 and 5.
            Double6D results = irrSea.GetCrest2TroughsProperties(WaterData, starttime, endtime, ref dt);
            // The message converts lengths with a UnitSystem built from the stored unit-system
            // setting. The text boxes below use Unit instead.
            UnitSystem unit = new UnitSystem(GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));
            FrmTextBoxMessage frm = new FrmTextBoxMessage(GetMessage(results, unit, starttime, endtime), "Suggested Embeded (Stream function) Wave Properties");
                frm.Size = new System.Drawing.Size(600, 200);
                frm.ShowDialog(this);
            // Any answer other than Yes leaves all fields unchanged.
            if (System.Windows.Forms.DialogResult.Yes.Equals(frm.DialogResult ))
            {
                
                // The suggested height is the crest minus the mean of the two troughs. For
                // example, a crest of 10 with troughs of -4 and -6 gives 10 - (-5) = 15. The
                // period is the time between the two troughs.
                txtHeight.Text = ToDisplayString(Unit.FromDbLength( results.Data[0] - (results.Data[2]+results.Data[4])/2));
                double per = results.Data[5] - results.Data[3];
                txtPeriod.Text = ToDisplayString(per);
                // The plot window is set from the trough times, and the step is a quarter of the
                // step that the search returned through dt.
                SetPlotTimes(results.Data[3], results.Data[5], dt/4);

                // The peak time is taken as the midpoint between the troughs, not the crest time
                // in Data[1].
                double t2 = (results.Data[3] + results.Data[5])/2;
                txtPeakTime.Text = ToDisplayString(t2);
                DrWaveData waveData = GetRegularWaveFromScreen();
                
                if (waveData == null)
                {
                    return;
                }
                // The regular wave is rebuilt from the height and period just written, so the
                // distance matches the suggested wave and the midpoint peak time.
                txtDistance.Text = ToDisplayString(DrWaveNonlinear.GetDistanceToCrest(waveData, t2, false));
            }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data");
            }
        }

        /// <summary>
        /// Builds the prompt text. Elevations are converted to the chosen length unit, while times
        /// and the period are left in seconds.
        /// </summary>
        private string GetMessage(Double6D results, UnitSystem unit, double waveprofstart, double waveprofstop)
        {
            return "Properties of irregular wave " + cmbIrregularSea.Text + " in units of sec and " + unit.GetLengthUnit() + 
                 "\r\nMaximum Crest search time range in sec = " + waveprofstart.ToString() + ", " + waveprofstop.ToString()
                 + ".\r\nMaximum Crest elevation w.r.t. MWL and occuring time (H2, t2) = " + ToDisplayString( unit.FromDbLength(results.Data[0])) + ",  " + ToDisplayString(results.Data[1])
                 + "\r\nPreceeding trough elevation w.r.t. MWL and occurring time (H1, t1) = " + ToDisplayString(unit.FromDbLength(results.Data[2])) + ",  " + ToDisplayString(results.Data[3])
                 + "\r\nSubsequent trough elevation w.r.t MWL and occurring time (H3, t3) = " + ToDisplayString(unit.FromDbLength(results.Data[4])) + ",  " + ToDisplayString(results.Data[5])
                 + "\r\nSuggested Wave Height and Period (H = (2*H2-H1-H3)/2, T) = " + ToDisplayString( unit.FromDbLength(results.Data[0] - (results.Data[2]+results.Data[4])/2)) + ",  " 
                 + ToDisplayString(results.Data[5] - results.Data[3]) + "\r\nDo you want to use the above properites for the embedded wave?";
        }

        private void SetPlotTimes(double t1, double t3, double dt)
        {
            double dur = t3 - t1;

            // The plot window is widened by twice the span on each side. For example, t1 = 100 and
            // t3 = 110 give a window from 80 to 130.
            txtStartTime.Text = ToDisplayString(t1 - dur * 2);
            txtStopTime.Text = ToDisplayString(t3 + dur * 2);
            // The step is written unchanged, so the plot window keeps the step the caller derived.
            txtTimeStep.Text = ToDisplayString(dt);
        }

        /// <summary>
        /// Each click on the tab control recomputes the crest distance from the current peak time
        /// and regular wave inputs. Parse errors are reported in a message box.
        /// </summary>
        private void tabWaveNon_Click(object sender, System.EventArgs e)
        {
            try
            {
            double peakTime = double.Parse(txtPeakTime.Text);
            DrWaveData waveData = GetRegularWaveFromScreen();
            if (waveData == null)
            {
                return;
            }
            txtDistance.Text = ToDisplayString(DrWaveNonlinear.GetDistanceToCrest(waveData, peakTime, false));
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data");
            }
        }

        /// <summary>
        /// Builds a fresh record from the screen, converts the point of interest to database
        /// length, and plots the velocity profile at the entered time in seconds.
        /// </summary>
        private void btnVel_Click(object sender, System.EventArgs e)
        {
            try
            {
                DrWaveNonlinear waveNon = new DrWaveNonlinear();
                SetFromScreen(waveNon);

                Double2D xyInterest = new Double2D();
                xyInterest.X = Unit.ToDbLength(txtXVel.Text);
                xyInterest.Y = Unit.ToDbLength(txtYVel.Text);

                ComputerWaveVelocity(waveNon, double.Parse(txtTVel.Text), xyInterest);
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Skip bad input data: " + x.ToString(), "Bad Data");
            } // try
        }   
        /// <summary>
        /// Finds the blend weight for the given time, builds the combined free surface, samples
        /// depth levels from that surface down to the mud line, sums the component velocities at
        /// each level, adds the weighted regular wave and plots Vx, Vy and Vz against elevation.
        /// </summary>
        private void ComputerWaveVelocity(DrWaveNonlinear waveNon, double time, Double2D location)
        {
            // The record decides the weight of the regular wave at this time, and the irregular
            // sea receives the remainder through infactor.
            double scaleFactor = waveNon.GetScaleFactorForEmbededWave(time);
            double infactor = 1 - scaleFactor;
            
            DrIrregularSea irrSea = waveNon.GetIrregularWave();
            DrWaveData waveData = waveNon.GetRegularWave(false);
            DfWaterData waterdata = GetWaterData();
            // Gravity is read from the cached field, which the GetWaterData call just above has
            // filled.
            double grav = this.WaterData.Gravity;
            ArrayList wavecom = irrSea.GenerateAndGetWaveComponents(grav);
            // The velocity profile cannot be built without components, because the depth spacing
            // below comes from their periods.
            if (wavecom == null || wavecom.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No wave component is specified.");
                return;
            }

            double waveSurf = WaterData.GetWaterSurfaceFullElevation();

            // The depth comes from the sea together with the water data, and the same depth is
            // used for every component below.
            double depth = irrSea.GetWaterDepth(waterdata);
            if (depth <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Water depth cannot be negative.", "Data Error");
                return;
            }
            // This projects the location of interest onto the sea direction. The result is passed
            // as the horizontal position along the wave to the free-surface sum.
            double cosdir = irrSea.Direction.X * location.X + irrSea.Direction.Y * location.Y;

            double tangentTheta = 0.0;
            double rms = 0;
            ArrayList waveparamsrms = new ArrayList();
            double freesurf = 0.0;

            // The irregular surface is built only when the irregular part has weight. tangentTheta
            // from each converged Airy solve is kept per component and is used again below to
            // place each component's start.
            if (infactor > 0)
            {
                for (int i = 0; i < wavecom.Count; i++)
                {
                    IrregWaveComponent iwc = (IrregWaveComponent)wavecom[i];

                    // Each component height is scaled by the sea's height factor, and the summed
                    // surface is scaled by the same factor afterwards.
                    double hei = iwc.Height * irrSea.WaveHeightScaleFactor;

                    if (!RegularWaveUtil.ComputeAiryWave(irrSea.Tolerance, irrSea.Iterations, hei,
                    iwc.Period, depth, grav, ref tangentTheta, ref rms))
                    {
                        System.Windows.Forms.MessageBox.Show("Calculation for wave properties does not converge..\r\nPlease verify these parameters:\r\n   Wave Period = " + iwc.Period.ToString()
                            + "\r\n   Wave Height = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(hei)) + Unit.GetLengthUnit() + "\r\n   Water Depth = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(depth)) + Unit.GetLengthUnit()
                            + "\r\n   Tolerance =" + irrSea.Tolerance.ToString()
                            + "\r\n   # of Iterations = " + irrSea.Iterations.ToString(),
                            "Data Error");
                        return;
                    } // if
                    waveparamsrms.Add(tangentTheta);
                }
                // The summed surface is relative to the still water level, so waveSurf is added to
                // it further down.
                freesurf = ScreenWaveSurface.GetFreeSurfaceHeight(wavecom, cosdir, waveparamsrms, time) * irrSea.WaveHeightScaleFactor;
            }
            if (scaleFactor > 0)
            {
                // The regular elevation is computed with waveSurf passed in, and the blend below
                // combines it with the irregular term.
                double regSurf = waveData.GetWaveSurfaceElevation(time, grav, waveSurf);
                
                // freesurf ends up as scaleFactor * regular + (1 - scaleFactor) * irregular. When
                // infactor is 0, the irregular term is still the initial 0.0.
                freesurf = scaleFactor * regSurf + infactor*freesurf;
            }

            ArrayList wsElevs = new ArrayList();
            double mdl = WaterData.MudLineZElev;
            double topSurf = waveSurf + freesurf;
            // Depth sampling starts at the combined free surface and steps down with a spacing
            // that grows by 1.2 each step. The first step is the shortest component period divided
            // by 20, so a 5 second minimum period gives steps of 0.25, 0.3, 0.36 and so on. The
            // loop ends by adding the mud line once the level reaches or passes it, so the mud
            // line is always the last entry.
            double dz = IrregWaveComponent.GetMaxAndMinPeriods(wavecom).Y / 20;
            bool bflag = true;
            while (bflag)
            {
                if (topSurf <= mdl)
                {
                    wsElevs.Add(mdl);
                    break;
                }
                wsElevs.Add(topSurf);
                topSurf -= dz;
                dz *= 1.2;
            }

            // The levels are keyed by elevation in a SortedList, so they come back in ascending
            // order. A duplicate elevation would throw on Add.
            SortedList vels = new SortedList();

            foreach (double d in wsElevs)
            {
                // Each level gets its own new Double6D, and component velocities are later added
                // into it.
                vels.Add(d, new Double6D());
            }
            
            // The count is taken before the two plot-only levels are added below, and it sets the
            // plot size.
            int numLevs = vels.Count;
            if (infactor > 0)
            {

                // One Airy wave template is reused for all components. Depth is set once, while
                // period, height and start are overwritten on each pass.
                DrWaveData awandata = irrSea.GetAirWave();
                awandata.Depth = depth;

                for (int i = 0; i < wavecom.Count; i++)
                {
                    IrregWaveComponent iwc = (IrregWaveComponent)wavecom[i];
                    awandata.Period = iwc.Period;
                    awandata.Height = iwc.Height * irrSea.WaveHeightScaleFactor;
                    // The phase angle is turned into a start distance by dividing by the value
                    // from ComputeAiryWave for the same component index. This relies on
                    // waveparamsrms holding exactly one entry per component, in wavecom order.
                    awandata.WaveStart = -iwc.GetPhaseAngleInRad() / (double)waveparamsrms[i];
                    // Each component profile is looked up by the same elevation keys as vels. The
                    // indexer cast assumes GetWaveVelocityProfile returns an entry for every level
                    // in wsElevs.
                    SortedList vel = FrmDbWaveRegular.GetWaveVelocityProfile(awandata, time, location, wsElevs, false, false, freesurf);

                    foreach (double z in vels.GetKeyList())
                    {
                        Double6D vel0 = (Double6D)vels[z];
                        Double6D vel1 = (Double6D)vel[z];
                        vel0.Add(vel1);
                    }

                }

            }
            // The velocities are blended the same way as the surface. The irregular sum is
            // weighted by (1 - scaleFactor) and the regular wave by scaleFactor. For example, a
            // factor of 0.25 gives 0.75 times irregular plus 0.25 times regular.
            if (scaleFactor > 0)
            {
                if (infactor > 0)
                {
                    foreach (double z in vels.GetKeyList())
                    {
                        Double6D v = (Double6D)vels[z];
                        // The irregular sum is scaled only when both parts contribute. When
                        // scaleFactor is 1, infactor is 0, the irregular loop above never ran, and
                        // vels still holds fresh Double6D values.
                        v.Multiply(infactor);
                    }
                }

                {
                    // The regular wave uses the same levels, with the two flags set to true and a
                    // surface offset of 0.0, unlike the false, false, freesurf call for
                    // components.
                    SortedList vel = FrmDbWaveRegular.GetWaveVelocityProfile(waveData, time, location, wsElevs, true, true, 0.0);

                    foreach (double z in vels.GetKeyList())
                    {
                        Double6D vel0 = (Double6D)vels[z];
                        Double6D vel1 = (Double6D)vel[z];
                        // The regular velocities are scaled in place and then added into the
                        // shared accumulators.
                        vel1.Multiply(scaleFactor);
                        vel0.Add(vel1);
                    }

                }
            }
            // plot the profile
            string description = "Velocity Profile of Embedded Wave " + waveNon.Name + " at Time = " + time.ToString() + " sec.";
            string xDescription = "Water Particle Velocity";
            string xDescriptionUnit = Unit.GetLengthUnit() + "/sec";
            string yDescription = "Z Elevation";
            string yDescriptionUnit = Unit.GetLengthUnit();
            string title = com.solvetix.CapView.Util.ProjectUtil.GetProjectTitle();

            // Example: eight sampled levels plus the two added below give ten plot rows.
            int nofpoints = 2 + numLevs;
            double[,] vels3DPlot = new double[nofpoints,3];
            double[] z3DPlot = new double[nofpoints];

            string[] names = new string[3];
            names[0] = "Vx";
            names[1] = "Vy";
            names[2] = "Vz";


            // Two extra levels with empty velocities are added above the surface, at twice the
            // surface offset and 0.001 above it. This is why nofpoints is numLevs + 2. They must
            // be added after numLevs is read and before the plot arrays are filled.
            vels.Add(waveSurf + 2 * Math.Abs(freesurf), new Double6D());
            vels.Add( waveSurf + freesurf+0.001, new Double6D());

            // Elevations go through FromDbLength, while velocities are scaled by this multiplier
            // because they are length per second.
            double multiplier = Unit.GetLengthMultiplier();
            int i0 = 0;
            foreach (double z in vels.GetKeyList())
            {
                Double6D vel = (Double6D)vels[z];
                z3DPlot[i0] = Unit.FromDbLength(z);
                // The velocity is converted to display units in place here, so the entries in vels
                // are in display units once this loop has run.
                vel.Multiply(multiplier);
                // Only the first three velocity values reach the plot columns.
                SetFirst3(vels3DPlot, i0, vel);
                
                i0++;
            }

            // Elevation is passed as the x data and velocities as the series, which is why the
            // description and unit arguments appear in y-before-x order.
            FrmShowPlots frm = new FrmShowCapView2DPlots(z3DPlot, vels3DPlot, names, description, yDescription, xDescription, yDescriptionUnit, xDescriptionUnit, title);
            frm.ShowFirst(this);

        } 

        /// <summary>
        /// Copies Data[0], Data[1] and Data[2] of a Double6D into row i, which fill the Vx, Vy and
        /// Vz columns. The other three values are not plotted.
        /// </summary>
        private void SetFirst3(double[,] vels, int i, Double6D d)
        {
            vels[i, 0] = d.Data[0];
            vels[i, 1] = d.Data[1];
            vels[i, 2] = d.Data[2];
        }

        #endregion
    }
}
