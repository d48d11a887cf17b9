/*
 * Edits the wind velocity generation input for the current load case, kept as a text file in the
 * load case folder named from FileFirstName plus ".inp". On load, ReadDataToScreen fills in
 * defaults and then overwrites them from that file. Save and Generate both go through
 * SaveDataFromScreen, which checks each value and writes the lines in the order the reader
 * expects. Generate then runs WindVelocityGeneration.Run51 on the load case folder and opens the
 * ".whis" result. The coherence curve lives in a static list shared by all instances of the form;
 * it is replaced by the edit dialog or by reading the file, and saved as a count followed by
 * pairs.
 */
#region Using directives



using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;

using com.solvetix.UtilG;

using com.solvetix.CapView.Util;

using com.solvetix.CapView.Objects;

using com.solvetix.SpecialFiles;


#endregion

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Input form for the wind velocity generation of the current load case.
	/// </summary>
	public class FrmWindVelocityGeneration: FrmCapBase
	{
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVt1min;
		private System.Windows.Forms.TextBox txtTolwo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTolw;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtDt;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbNoOfTimePoints;
		private System.Windows.Forms.TextBox txtTimeMax;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtRandomSeed;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtLu;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtZr;
		private System.Windows.Forms.TextBox txtVmean;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtIntensityFactor;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtGravity;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtAirW;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown nudMPAS;
		private System.Windows.Forms.NumericUpDown nudNATT;
		private System.Windows.Forms.NumericUpDown nudCoherence;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCiherence;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblDtUnit;
		private System.Windows.Forms.Label lblVt1minUnit;
		private System.Windows.Forms.Label lblVmeanUnit;
		private System.Windows.Forms.Label lblZrUnit;
		private System.Windows.Forms.Label lblLuUnit;
		private System.Windows.Forms.Label lblAirWUnit;
		private System.Windows.Forms.Label lblGravityUnit;
		private System.Windows.Forms.Label label19;
		
		/// <summary>
		/// Base name of the input file, also written into the file as a line of its own. The
		/// ".whis" path opened in btnGenerate_Click is written out literally, so changing this
		/// value does not change that path.
		/// </summary>
		private string FileFirstName = "WindLoadGeneration";
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label label1;

		public FrmWindVelocityGeneration()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent, so this title replaces the designer's plain "Wind
            // Velocity Generation".
            this.Text = "Wind Velocity Generation(" + LoadCaseUtil.GetLoadCaseNameOnly() + ")";
		}
		#region Component Designer generated code

		/// <summary>
		/// The text box values set here are mostly replaced by ReadDataToScreen on Load.
		/// txtIntensityFactor is not reset there, so "0.095" stays when no input file exists.
		/// nudMPAS starts at 40000 here and is then set to 1000.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVt1min = new System.Windows.Forms.TextBox();
            this.txtTolwo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTolw = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbNoOfTimePoints = new System.Windows.Forms.ComboBox();
            this.txtTimeMax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRandomSeed = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLu = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtZr = new System.Windows.Forms.TextBox();
            this.txtVmean = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIntensityFactor = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGravity = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAirW = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nudMPAS = new System.Windows.Forms.NumericUpDown();
            this.nudNATT = new System.Windows.Forms.NumericUpDown();
            this.nudCoherence = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCiherence = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDtUnit = new System.Windows.Forms.Label();
            this.lblVt1minUnit = new System.Windows.Forms.Label();
            this.lblVmeanUnit = new System.Windows.Forms.Label();
            this.lblZrUnit = new System.Windows.Forms.Label();
            this.lblLuUnit = new System.Windows.Forms.Label();
            this.lblAirWUnit = new System.Windows.Forms.Label();
            this.lblGravityUnit = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMPAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNATT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoherence)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "von Karman Spectrum"});
            this.cmbType.Location = new System.Drawing.Point(196, 13);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(171, 21);
            this.cmbType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Generation Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Maximum 1 min. ave Velocity";
            // 
            // txtVt1min
            // 
            this.txtVt1min.Location = new System.Drawing.Point(196, 49);
            this.txtVt1min.Name = "txtVt1min";
            this.txtVt1min.Size = new System.Drawing.Size(121, 20);
            this.txtVt1min.TabIndex = 3;
            this.txtVt1min.Text = "88.6";
            this.txtVt1min.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTolwo
            // 
            this.txtTolwo.Location = new System.Drawing.Point(196, 88);
            this.txtTolwo.Name = "txtTolwo";
            this.txtTolwo.Size = new System.Drawing.Size(121, 20);
            this.txtTolwo.TabIndex = 5;
            this.txtTolwo.Text = "1.0";
            this.txtTolwo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(151, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tolerance (%) w/o coherence ";
            // 
            // txtTolw
            // 
            this.txtTolw.Location = new System.Drawing.Point(196, 124);
            this.txtTolw.Name = "txtTolw";
            this.txtTolw.Size = new System.Drawing.Size(121, 20);
            this.txtTolw.TabIndex = 7;
            this.txtTolw.Text = "2.5";
            this.txtTolw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tolerance (%) w/ coherence ";
            // 
            // txtDt
            // 
            this.txtDt.Location = new System.Drawing.Point(196, 163);
            this.txtDt.Name = "txtDt";
            this.txtDt.Size = new System.Drawing.Size(121, 20);
            this.txtDt.TabIndex = 9;
            this.txtDt.Text = "0.5";
            this.txtDt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Time Step Size";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Number of Time Points";
            // 
            // cmbNoOfTimePoints
            // 
            this.cmbNoOfTimePoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoOfTimePoints.FormattingEnabled = true;
            this.cmbNoOfTimePoints.Items.AddRange(new object[] {
            "16",
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024",
            "2048",
            "4096",
            "8192",
            "16384",
            "32768",
            "65536",
            "131072"});
            this.cmbNoOfTimePoints.Location = new System.Drawing.Point(196, 204);
            this.cmbNoOfTimePoints.Name = "cmbNoOfTimePoints";
            this.cmbNoOfTimePoints.Size = new System.Drawing.Size(135, 21);
            this.cmbNoOfTimePoints.TabIndex = 11;
            // 
            // txtTimeMax
            // 
            this.txtTimeMax.Location = new System.Drawing.Point(196, 240);
            this.txtTimeMax.Name = "txtTimeMax";
            this.txtTimeMax.Size = new System.Drawing.Size(121, 20);
            this.txtTimeMax.TabIndex = 13;
            this.txtTimeMax.Text = "700.0";
            this.txtTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Time for Maximum Wind (sec)";
            // 
            // txtRandomSeed
            // 
            this.txtRandomSeed.Location = new System.Drawing.Point(196, 278);
            this.txtRandomSeed.Name = "txtRandomSeed";
            this.txtRandomSeed.Size = new System.Drawing.Size(121, 20);
            this.txtRandomSeed.TabIndex = 15;
            this.txtRandomSeed.Text = "3256144";
            this.txtRandomSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRandomSeed.TextChanged += new System.EventHandler(this.txtRandomSeed_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 277);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Random Seed (0 = 946728)";
            // 
            // txtLu
            // 
            this.txtLu.Location = new System.Drawing.Point(600, 128);
            this.txtLu.Name = "txtLu";
            this.txtLu.Size = new System.Drawing.Size(121, 20);
            this.txtLu.TabIndex = 21;
            this.txtLu.Text = "400.0";
            this.txtLu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(169, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Length Scale Shifts Spectral Peak";
            // 
            // txtZr
            // 
            this.txtZr.Location = new System.Drawing.Point(600, 92);
            this.txtZr.Name = "txtZr";
            this.txtZr.Size = new System.Drawing.Size(121, 20);
            this.txtZr.TabIndex = 19;
            this.txtZr.Text = "131.23";
            this.txtZr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVmean
            // 
            this.txtVmean.Location = new System.Drawing.Point(600, 48);
            this.txtVmean.Name = "txtVmean";
            this.txtVmean.Size = new System.Drawing.Size(121, 20);
            this.txtVmean.TabIndex = 17;
            this.txtVmean.Text = "74.1";
            this.txtVmean.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(400, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(149, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Reference Mean Wind Speed";
            // 
            // txtIntensityFactor
            // 
            this.txtIntensityFactor.Location = new System.Drawing.Point(600, 169);
            this.txtIntensityFactor.Name = "txtIntensityFactor";
            this.txtIntensityFactor.Size = new System.Drawing.Size(121, 20);
            this.txtIntensityFactor.TabIndex = 29;
            this.txtIntensityFactor.Text = "0.095";
            this.txtIntensityFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(400, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Turbulence Intensity Factor";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(400, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Solution Control NATT";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(400, 204);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Solution Control MPAS";
            // 
            // txtGravity
            // 
            this.txtGravity.Location = new System.Drawing.Point(196, 353);
            this.txtGravity.Name = "txtGravity";
            this.txtGravity.Size = new System.Drawing.Size(121, 20);
            this.txtGravity.TabIndex = 33;
            this.txtGravity.Text = "32.2";
            this.txtGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 352);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(114, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "Acceleration of Gravity";
            // 
            // txtAirW
            // 
            this.txtAirW.Location = new System.Drawing.Point(196, 317);
            this.txtAirW.Name = "txtAirW";
            this.txtAirW.Size = new System.Drawing.Size(121, 20);
            this.txtAirW.TabIndex = 31;
            this.txtAirW.Text = "0.0000756";
            this.txtAirW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 316);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(129, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Air Weight Density (k/ft^3";
            // 
            // nudMPAS
            // 
            this.nudMPAS.Location = new System.Drawing.Point(600, 203);
            this.nudMPAS.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudMPAS.Name = "nudMPAS";
            this.nudMPAS.Size = new System.Drawing.Size(120, 20);
            this.nudMPAS.TabIndex = 34;
            this.nudMPAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMPAS.Value = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            // 
            // nudNATT
            // 
            this.nudNATT.Location = new System.Drawing.Point(600, 240);
            this.nudNATT.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNATT.Name = "nudNATT";
            this.nudNATT.Size = new System.Drawing.Size(120, 20);
            this.nudNATT.TabIndex = 35;
            this.nudNATT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNATT.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudCoherence
            // 
            this.nudCoherence.Location = new System.Drawing.Point(600, 316);
            this.nudCoherence.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCoherence.Name = "nudCoherence";
            this.nudCoherence.ReadOnly = true;
            this.nudCoherence.Size = new System.Drawing.Size(120, 20);
            this.nudCoherence.TabIndex = 37;
            this.nudCoherence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(400, 320);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(177, 13);
            this.label18.TabIndex = 36;
            this.label18.Text = "Number of Coherence Curve Points ";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(37, 408);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(161, 23);
            this.btnGenerate.TabIndex = 38;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(234, 408);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 23);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = "Save Screen Data";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCiherence
            // 
            this.btnCiherence.Location = new System.Drawing.Point(403, 278);
            this.btnCiherence.Name = "btnCiherence";
            this.btnCiherence.Size = new System.Drawing.Size(323, 23);
            this.btnCiherence.TabIndex = 40;
            this.btnCiherence.Text = "Edit Coherence Curve Points";
            this.btnCiherence.UseVisualStyleBackColor = true;
            this.btnCiherence.Click += new System.EventHandler(this.btnCiherence_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(600, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(144, 23);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "Done";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDtUnit
            // 
            this.lblDtUnit.AutoSize = true;
            this.lblDtUnit.Location = new System.Drawing.Point(334, 166);
            this.lblDtUnit.Name = "lblDtUnit";
            this.lblDtUnit.Size = new System.Drawing.Size(24, 13);
            this.lblDtUnit.TabIndex = 42;
            this.lblDtUnit.Text = "sec";
            // 
            // lblVt1minUnit
            // 
            this.lblVt1minUnit.AutoSize = true;
            this.lblVt1minUnit.Location = new System.Drawing.Point(323, 52);
            this.lblVt1minUnit.Name = "lblVt1minUnit";
            this.lblVt1minUnit.Size = new System.Drawing.Size(35, 13);
            this.lblVt1minUnit.TabIndex = 43;
            this.lblVt1minUnit.Text = "ft/sec";
            // 
            // lblVmeanUnit
            // 
            this.lblVmeanUnit.AutoSize = true;
            this.lblVmeanUnit.Location = new System.Drawing.Point(732, 51);
            this.lblVmeanUnit.Name = "lblVmeanUnit";
            this.lblVmeanUnit.Size = new System.Drawing.Size(35, 13);
            this.lblVmeanUnit.TabIndex = 44;
            this.lblVmeanUnit.Text = "ft/sec";
            // 
            // lblZrUnit
            // 
            this.lblZrUnit.AutoSize = true;
            this.lblZrUnit.Location = new System.Drawing.Point(731, 99);
            this.lblZrUnit.Name = "lblZrUnit";
            this.lblZrUnit.Size = new System.Drawing.Size(13, 13);
            this.lblZrUnit.TabIndex = 45;
            this.lblZrUnit.Text = "ft";
            // 
            // lblLuUnit
            // 
            this.lblLuUnit.AutoSize = true;
            this.lblLuUnit.Location = new System.Drawing.Point(731, 135);
            this.lblLuUnit.Name = "lblLuUnit";
            this.lblLuUnit.Size = new System.Drawing.Size(13, 13);
            this.lblLuUnit.TabIndex = 46;
            this.lblLuUnit.Text = "ft";
            // 
            // lblAirWUnit
            // 
            this.lblAirWUnit.AutoSize = true;
            this.lblAirWUnit.Location = new System.Drawing.Point(323, 320);
            this.lblAirWUnit.Name = "lblAirWUnit";
            this.lblAirWUnit.Size = new System.Drawing.Size(44, 13);
            this.lblAirWUnit.TabIndex = 47;
            this.lblAirWUnit.Text = "kip/ft^3";
            // 
            // lblGravityUnit
            // 
            this.lblGravityUnit.AutoSize = true;
            this.lblGravityUnit.Location = new System.Drawing.Point(323, 356);
            this.lblGravityUnit.Name = "lblGravityUnit";
            this.lblGravityUnit.Size = new System.Drawing.Size(47, 13);
            this.lblGravityUnit.TabIndex = 48;
            this.lblGravityUnit.Text = "ft/sec^2";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(400, 95);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(145, 13);
            this.label19.TabIndex = 49;
            this.label19.Text = "Reference Elevation (0=40m)";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(425, 409);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(144, 23);
            this.btnView.TabIndex = 50;
            this.btnView.Text = "View Data File";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // FrmWindVelocityGeneration
            // 
            this.ClientSize = new System.Drawing.Size(783, 444);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblGravityUnit);
            this.Controls.Add(this.lblAirWUnit);
            this.Controls.Add(this.lblLuUnit);
            this.Controls.Add(this.lblZrUnit);
            this.Controls.Add(this.lblVmeanUnit);
            this.Controls.Add(this.lblVt1minUnit);
            this.Controls.Add(this.lblDtUnit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCiherence);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.nudCoherence);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.nudNATT);
            this.Controls.Add(this.nudMPAS);
            this.Controls.Add(this.txtGravity);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtAirW);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtIntensityFactor);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtLu);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtZr);
            this.Controls.Add(this.txtVmean);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtRandomSeed);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTimeMax);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbNoOfTimePoints);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTolw);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTolwo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVt1min);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbType);
            this.Name = "FrmWindVelocityGeneration";
            this.Text = "Wind Velocity Generation";
            this.Load += new System.EventHandler(this.FrmWindVelocityGeneration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMPAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNATT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoherence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region handler members


		private void FrmWindVelocityGeneration_Load(object sender, System.EventArgs e)
		{
			cmbType.SelectedIndex = 0;// only 1 choice for now 

			cmbNoOfTimePoints.SelectedIndex = 5;

			// Reading comes last, so the file values overwrite both the designer values and the
			// selections just made.
			ReadDataToScreen();
		}

		
	
		/// <summary>
		/// Writes the text as typed, not reformatted, once it parses as a double under the current
		/// culture. Otherwise it throws, and the caller turns that into a message.
		/// </summary>
		private void CheckAndWriteLine( String str, WriteToTextFile outFile )
		{
			double val = 0;

			// The parsed value is discarded; it only decides whether the text is accepted.
			if ( double.TryParse( str, out val ) )
			{			
				outFile.WriteLine( str );

			}
			else
				throw new Exception("Input Error from " + str );

		}


		/// <summary>
		/// The line order written here must match the order ReadDataToScreen reads: a header, 14
		/// values, the point count, the point pairs, then "MPAS NATT". Returns false if the file
		/// cannot be opened or any value fails the check. After a failure the file may be partly
		/// written.
		/// </summary>
		private bool SaveDataFromScreen()
		{
			// save to FileFirstName.inp			
			String fileName = LoadCaseUtil.GetFullName(FileFirstName+ ".inp" );

			WriteToTextFile outFile = new WriteToTextFile( fileName );
			// A failed open returns before the try block, so the finally that closes the file is
			// not reached.
			if ( outFile.OpenFileToWriteAlways() == null )
				return false;
			
			bool result = false;
			try
			{
				outFile.WriteLine( "PCWindLoadvk V5.1" );

				CheckAndWriteLine( txtVt1min.Text, outFile  );

				CheckAndWriteLine( txtTolwo.Text, outFile  );
				
				CheckAndWriteLine( txtTolw.Text, outFile  );

				CheckAndWriteLine( txtDt.Text, outFile  );

				// No numeric check is needed here because the drop-down list holds only fixed
				// integers. A null SelectedItem would throw, and the catch below reports it.
				outFile.WriteLine( cmbNoOfTimePoints.SelectedItem.ToString());

				CheckAndWriteLine( txtTimeMax.Text, outFile  );

				// Written so the generator gets the base name. ReadDataToScreen skips this line.
				outFile.WriteLine( FileFirstName );

				int seed = 0;
				// The seed must parse as an int, matching the int.Parse in ReadDataToScreen. For
				// example, "1.5" is rejected here although CheckAndWriteLine would accept it.
				if ( !int.TryParse( txtRandomSeed.Text, out seed ) )
					throw new Exception("Input Error from " + txtRandomSeed.Text );
				outFile.WriteLine( txtRandomSeed.Text );
			
				CheckAndWriteLine( txtVmean.Text, outFile  );

				CheckAndWriteLine( txtZr.Text, outFile  );

				CheckAndWriteLine( txtLu.Text, outFile  );

				CheckAndWriteLine( txtIntensityFactor.Text, outFile  );

				CheckAndWriteLine( txtAirW.Text, outFile  );
				
				CheckAndWriteLine( txtGravity.Text, outFile  );
				
				// Both the writer and the reader rely on this count to know how many pair lines
				// follow.
				int coh_size = CoherenceList.Count;
				outFile.WriteLine(coh_size.ToString()); // line 15

				for ( int i = 0; i < coh_size; i ++)
				{
					// A null entry or one with fewer than two tokens aborts the save. Tokens after
					// the second are dropped.
					String[] str = (String[])CoherenceList[i];
					// write lines like 0.4000000 .995001
					if ( str != null && str.Length > 1 )
					{
						outFile.WriteLine(str[0].Trim() + " " + str[1].Trim() );
					}
					else
						throw new Exception();
				}

				// The casts truncate, but both controls hold whole numbers.
				outFile.WriteLine( ((int)nudMPAS.Value).ToString() + " " + ((int)nudNATT.Value).ToString() );

				// Set only after every line has been written without an exception.
				result = true;
			}	
			catch (Exception e) 
			{
				// The bare throw in the coherence loop carries the default exception message,
				// which is what appears here.
				MessageBox.Show(e.Message,"Fail to write data to file, " + fileName );
			}
			finally
			{
				// Closes the file on both success and failure.
				outFile.CloseFileToWrite();
			}
			return result;
		}
		/// <summary>
		/// Defaults are set first, so they remain when the file is missing or cannot be opened.
		/// </summary>
		private void  ReadDataToScreen()
		{

			
			// default value
			txtVt1min.Text = "230.0";

			txtTolwo.Text = "0.1";

			txtTolw.Text = "0.0";

			txtDt.Text = "0.5";

			// Index 0 is "16". It stays selected unless the file supplies a count.
			cmbNoOfTimePoints.SelectedIndex = 0;

			txtTimeMax.Text = "100.0";

			txtRandomSeed.Text = "946728";
			
			txtVmean.Text = "120.0";

			txtZr.Text = "131.23";

			txtLu.Text = "400.0";

			txtAirW.Text = "0.0000756";
			
			txtGravity.Text = "32.2";
						
			// The count comes from the static list, which an earlier instance or the edit dialog
			// may already have filled.
			nudCoherence.Value = CoherenceList.Count;
			// A zero MPAS in the file becomes 10000 below, not this 1000.
			nudMPAS.Value	   = 1000;
			nudNATT.Value	   = 3;


			String fileName = LoadCaseUtil.GetFullName(FileFirstName+ ".inp" );

			if (!File.Exists( fileName ) )
				return;

			ReadAsciiFlexibleFormat iFile = new ReadAsciiFlexibleFormat( fileName );

			if ( !iFile.OpenFile() )
				return;
				
			// Any parse or range failure ends reading at that point. Fields already read keep
			// their file values, and the rest keep the defaults.
			try
			{				
				WriteToTextFile outFile = null;

				// The header line is read but not checked, so any first line is accepted.
				iFile.ReadLine();
				// Parsing and then formatting normalises the text. For example, "88.60" in the
				// file is shown as "88.6".
				txtVt1min.Text = double.Parse(iFile.ReadLine0(outFile)).ToString();

				double d2 = double.Parse(iFile.ReadLine0(outFile));
				txtTolwo.Text = d2.ToString();				
				
				double d3 = double.Parse(iFile.ReadLine0(outFile));
				txtTolw.Text = d3.ToString();

				txtDt.Text = double.Parse(iFile.ReadLine0(outFile)).ToString();

				int d5 = int.Parse (iFile.ReadLine0(outFile));
				// The match is against the combo's string items, such as "512".
				cmbNoOfTimePoints.SelectedItem = d5.ToString();

				txtTimeMax.Text = double.Parse(iFile.ReadLine0(outFile)).ToString();

				// FileFirstName 
				iFile.ReadLine0(outFile); // just skip it 

				txtRandomSeed.Text = int.Parse(iFile.ReadLine0(outFile)).ToString();
			
				txtVmean.Text = double.Parse(iFile.ReadLine0(outFile)).ToString();

				double d9 = double.Parse(iFile.ReadLine0(outFile));
				// A zero in the file means "use the default", so 0 becomes 131.23. The same rule
				// applies to Lu, air weight, gravity, MPAS and NATT below.
				if ( d9 == 0 )
					d9 = 131.23;
				txtZr.Text = d9.ToString();

				double d10 = double.Parse(iFile.ReadLine0(outFile));
				if ( d10 == 0 )
					d10 = 400;
				txtLu.Text = d10.ToString();

				// Unlike its neighbours, a zero intensity factor is kept as zero.
				txtIntensityFactor.Text = double.Parse(iFile.ReadLine0(outFile)).ToString();

				double d12 = double.Parse(iFile.ReadLine0(outFile));
				if ( d12 == 0 )
					d12 = 0.0000756;
				txtAirW.Text = d12.ToString();
				
				double d13 = double.Parse(iFile.ReadLine0(outFile));
				if ( d13 == 0 )
					d13 = 32.2;
				txtGravity.Text = d13.ToString();
				
				int coh_size = int.Parse(iFile.ReadLine0(outFile)); // line 15

				// The shared list is cleared only once the file has been read up to the count. An
				// earlier failure keeps the previous curve.
				CoherenceList.Clear();
				String[] lineData = null;

				for ( int i = 0; i < coh_size; i ++)
				{
					// A row with fewer than two tokens throws here. Reading then ends with the
					// list holding only the earlier rows, and nudCoherence keeps its old count.
					// The pairs are stored as strings and are not parsed.
					lineData = iFile.GetNextLineDataInArray(outFile);
					
					// read lines like 0.4000000 .995001
					
					String[] str = {lineData[0],lineData[1]};
					
					CoherenceList.Add(str);
				}
				nudCoherence.Value  = CoherenceList.Count;

				lineData = iFile.GetNextLineDataInArray(outFile);

				// The last line holds MPAS as its first token and NATT as its second.
				int mpas = int.Parse(lineData[0]);
				if ( mpas == 0 )
					mpas = 10000;
				// Assigning outside the control's Minimum/Maximum throws, and the catch below ends
				// reading.
				nudMPAS.Value = mpas;

				
				int natt = int.Parse(lineData[1]);
				if ( natt == 0 )
					natt = 3;
				// nudNATT has a Minimum of 1, so a zero is replaced by 3 before this assignment. A
				// negative value throws.
				nudNATT.Value = natt;

			}
			catch (Exception)
			{
			}
			finally
			{
				iFile.CloseFile();

			}
		}
	
		/// <summary>
		/// Static, so every instance of this form shares one coherence list. It outlives the dialog
		/// and is replaced whenever an input file is read or the curve is edited.
		/// </summary>
		static ArrayList CoherenceList = new ArrayList();

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// The generator runs only on a successfully saved input file, so it reads what is on
			// screen.
			if ( SaveDataFromScreen() )
			{
				WindVelocityGeneration wvg = new WindVelocityGeneration();
				
				String dir = LoadCaseUtil.GetLoadCaseFullName();
				// Run51 receives the load case folder, not the input file path. A false result
				// skips opening the output.
				if ( wvg.Run51(dir ) )
				{
      // The result name is the base name with ".whis", inside the load case folder.
      ProjectUtil.EditFile(dir + "\\WindLoadGeneration.whis");
				}
			}
			else
			{
				// Shown in addition to any message SaveDataFromScreen already gave for a bad
				// value.
				MessageBox.Show("Can not save data successfully. Please check the input data");

			}

		}

		private void btnCiherence_Click(object sender, System.EventArgs e)
		{
			ArrayList freqCohList = CallEIForData();
			if ( freqCohList != null )
			{
				// Replaces the static reference, so every open instance of this form now uses the
				// new curve.
				CoherenceList = freqCohList;
				nudCoherence.Value = CoherenceList.Count;
			}
		}
		private ArrayList CallEIForData()
		{
			String strTitle = "Input values of Freq and Coh";
			
			// The current curve becomes the editor's starting text.
			String str = StringUtil.ToString(CoherenceList);
   
			ArrayList result = new ArrayList();

			ArrayList dValue = null;

			// Reopens the editor with the last entered text until every token parses as a double.
			// Cancel returns null and leaves CoherenceList unchanged.
			while ( dValue == null )
			{
				// A new dialog is created on each pass, seeded with the text from the previous
				// attempt.
				FrmGetTextDataWithTitle frm = new FrmGetTextDataWithTitle(strTitle, "Freq Coh", str );
				if ( frm.ShowDialog().Equals( DialogResult.OK) )
				{
					str = frm.txtTextData.Text;

					result = StringUtil.ToTextDataList( str );

					// The doubles only validate the input. The method returns the string rows in
					// result, and these become CoherenceList.
					dValue = ToDoublesList(result );
				}
				else 
					return null;
			}
			return result;
		}
	
		/// <summary>
		/// Returns null on the first token that fails to parse, after showing a message. Rows of
		/// any length are accepted here.
		/// </summary>
		private ArrayList ToDoublesList(ArrayList aList )
		{
			ArrayList result = new ArrayList();

			foreach ( string [] dTokens in aList )
			{
				// Rows of any length are accepted here. A row with fewer than two values later
				// makes SaveDataFromScreen fail.
				double [] doubles = new double[dTokens.Length];
				for ( int i = 0; i < dTokens.Length; i ++ )
				{
					if ( !double.TryParse( dTokens[i], out doubles[i] ) )
					{
						MessageBox.Show(dTokens[i] + " contains invalid data for a floating point value.");
						// A null return makes CallEIForData reopen the editor.
						return null;
					}
				}
				result.Add(doubles) ;
         	}
			return result;
		}




		#endregion


		private void txtRandomSeed_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// When the exception path already showed a message, this adds a second one. When the
			// file fails to open, this is the only message.
			if ( ! SaveDataFromScreen() )
				MessageBox.Show("Can not save data successfully. Please check the input data");
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closing writes nothing. Unsaved screen values are lost, but CoherenceList keeps any
			// edited curve.
			this.Close();
		}

		private void btnView_Click(object sender, System.EventArgs e)
		{
			// Opens the saved input file as it is on disk, not the unsaved screen values.
			ProjectUtil.EditFile(LoadCaseUtil.GetFullName(FileFirstName+ ".inp" ));

		}
	}
}
