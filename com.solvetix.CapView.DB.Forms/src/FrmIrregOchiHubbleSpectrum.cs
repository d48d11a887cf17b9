/*
 * A dialog edits the parameters of an irregular sea with two spectral peaks, each given by a
 * period, a height and a shape value. It can plot the resulting spectral density, and it can list
 * the generated wave components in a table. On Load, the length unit is appended to two labels and
 * every field is filled from irrSea. Each later action first parses the fields into the working
 * object newIrrSea and then validates it. Save validates again and only then pushes newIrrSea into
 * irrSea. IsDataModified compares the two objects to decide whether anything changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.DB;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.DB.Forms
{
	public class FrmIrregOchiHubbleSpectrum : FrmApplyCancel
	{
		private System.ComponentModel.Container components;
		protected System.Windows.Forms.Button btnDisplay;
		public System.Windows.Forms.NumericUpDown nudSeed;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.TextBox txtTp;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.TextBox txtHs;
		protected System.Windows.Forms.Label lblHs;
		protected System.Windows.Forms.TextBox txtGamma;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.TextBox txtWaveHeight;
		protected System.Windows.Forms.Label lblWaveHeight;
		protected System.Windows.Forms.TextBox txtWaveHeightTol;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.TextBox txtWaveDuration;
		protected System.Windows.Forms.Label label5;
		protected System.Windows.Forms.TextBox txtTimeMax;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.TextBox txtTimeInterval;
		protected System.Windows.Forms.Label label7;
		public System.Windows.Forms.NumericUpDown nudNoWavComp;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Button btnDisplayOchiHubble;
		private System.Windows.Forms.GroupBox grpQualification;
		private System.Windows.Forms.ComboBox cmbQualificaiton;
		private System.Windows.Forms.Label label9;
		protected System.Windows.Forms.Label label10;
		protected System.Windows.Forms.TextBox txtC2HMin;
		protected System.Windows.Forms.Label label11;
		protected System.Windows.Forms.TextBox txtC2HMax;
		protected System.Windows.Forms.Label label12;
		protected System.Windows.Forms.Label label13;
		protected System.Windows.Forms.TextBox txtLambda2;
		protected System.Windows.Forms.TextBox txtHs2;
		protected System.Windows.Forms.TextBox txtTp2;
		private System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.Label label15;
		protected System.Windows.Forms.TextBox txtTMax;
		protected System.Windows.Forms.Label label14;
		protected System.Windows.Forms.TextBox txtTMin;

		/// <summary>
		/// Converts lengths between the stored length unit and the unit chosen by the global
		/// unit-system property, in both directions.
		/// </summary>
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Updated only in Save; with the parameterless constructor this stays a default object
		/// unrelated to any caller.
		/// </summary>
		protected DrIrregularSea irrSea = new DrIrregularSea();//for old
		/// <summary>
		/// Working object; every screen read writes here, so irrSea is untouched until Save.
		/// </summary>
		protected DrIrregularSea newIrrSea = new DrIrregularSea();//for new

		public FrmIrregOchiHubbleSpectrum()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Set stores the caller's object and builds newIrrSea from it before the controls are
		/// created.
		/// </summary>
		public FrmIrregOchiHubbleSpectrum(DrIrregularSea sea)
		{
			Set(sea);
		}

		private void Set(DrIrregularSea sea)
		{
			this.irrSea = sea;
			this.newIrrSea = new DrIrregularSea(irrSea);
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnDisplay = new System.Windows.Forms.Button();
			this.nudSeed = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.txtTp = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtHs = new System.Windows.Forms.TextBox();
			this.lblHs = new System.Windows.Forms.Label();
			this.txtGamma = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtWaveHeight = new System.Windows.Forms.TextBox();
			this.lblWaveHeight = new System.Windows.Forms.Label();
			this.txtWaveHeightTol = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWaveDuration = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTimeMax = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtTimeInterval = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.nudNoWavComp = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.btnDisplayOchiHubble = new System.Windows.Forms.Button();
			this.grpQualification = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtC2HMin = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtC2HMax = new System.Windows.Forms.TextBox();
			this.cmbQualificaiton = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtLambda2 = new System.Windows.Forms.TextBox();
			this.txtHs2 = new System.Windows.Forms.TextBox();
			this.txtTp2 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtTMin = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtTMax = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNoWavComp)).BeginInit();
			this.grpQualification.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(347, 581);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(30, 581);
			// 
			// btnDisplay
			// 
			this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDisplay.Location = new System.Drawing.Point(30, 550);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(412, 25);
			this.btnDisplay.TabIndex = 46;
			this.btnDisplay.Text = "Generate/Display Wave Components";
			this.btnDisplay.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// nudSeed
			// 
			this.nudSeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSeed.Location = new System.Drawing.Point(321, 252);
			this.nudSeed.Maximum = new System.Decimal(new int[] {
																	2147483647,
																	0,
																	0,
																	0});
			this.nudSeed.Name = "nudSeed";
			this.nudSeed.Size = new System.Drawing.Size(121, 22);
			this.nudSeed.TabIndex = 45;
			this.nudSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(30, 257);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 16);
			this.label1.TabIndex = 44;
			this.label1.Text = "Random Seed (Large Prime Integer)";
			// 
			// txtTp
			// 
			this.txtTp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTp.Location = new System.Drawing.Point(69, 40);
			this.txtTp.Name = "txtTp";
			this.txtTp.Size = new System.Drawing.Size(119, 22);
			this.txtTp.TabIndex = 48;
			this.txtTp.Text = "14.6";
			this.txtTp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(89, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 26);
			this.label3.TabIndex = 47;
			this.label3.Text = "Tp (sec)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtHs
			// 
			this.txtHs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHs.Location = new System.Drawing.Point(197, 40);
			this.txtHs.Name = "txtHs";
			this.txtHs.Size = new System.Drawing.Size(119, 22);
			this.txtHs.TabIndex = 50;
			this.txtHs.Text = "47.24";
			this.txtHs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHs
			// 
			this.lblHs.Location = new System.Drawing.Point(206, 6);
			this.lblHs.Name = "lblHs";
			this.lblHs.Size = new System.Drawing.Size(101, 23);
			this.lblHs.TabIndex = 49;
			this.lblHs.Text = "Hs (";
			this.lblHs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtGamma
			// 
			this.txtGamma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGamma.Location = new System.Drawing.Point(324, 40);
			this.txtGamma.Name = "txtGamma";
			this.txtGamma.Size = new System.Drawing.Size(119, 22);
			this.txtGamma.TabIndex = 52;
			this.txtGamma.Text = "3.0";
			this.txtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(313, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(148, 23);
			this.label2.TabIndex = 51;
			this.label2.Text = "Lambda (Shape)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtWaveHeight
			// 
			this.txtWaveHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtWaveHeight.Location = new System.Drawing.Point(301, 18);
			this.txtWaveHeight.Name = "txtWaveHeight";
			this.txtWaveHeight.Size = new System.Drawing.Size(119, 22);
			this.txtWaveHeight.TabIndex = 54;
			this.txtWaveHeight.Text = "82.68";
			this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaveHeight
			// 
			this.lblWaveHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblWaveHeight.Location = new System.Drawing.Point(11, 18);
			this.lblWaveHeight.Name = "lblWaveHeight";
			this.lblWaveHeight.Size = new System.Drawing.Size(279, 23);
			this.lblWaveHeight.TabIndex = 53;
			this.lblWaveHeight.Text = "Target Wave Height, Hmax (";
			// 
			// txtWaveHeightTol
			// 
			this.txtWaveHeightTol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtWaveHeightTol.Location = new System.Drawing.Point(302, 47);
			this.txtWaveHeightTol.Name = "txtWaveHeightTol";
			this.txtWaveHeightTol.Size = new System.Drawing.Size(119, 22);
			this.txtWaveHeightTol.TabIndex = 56;
			this.txtWaveHeightTol.Text = "0.01";
			this.txtWaveHeightTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(12, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(265, 23);
			this.label4.TabIndex = 55;
			this.label4.Text = "Wave Height Ratio Tolerance (Def=0.01)";
			// 
			// txtWaveDuration
			// 
			this.txtWaveDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtWaveDuration.Location = new System.Drawing.Point(302, 132);
			this.txtWaveDuration.Name = "txtWaveDuration";
			this.txtWaveDuration.Size = new System.Drawing.Size(119, 22);
			this.txtWaveDuration.TabIndex = 58;
			this.txtWaveDuration.Text = "62.5";
			this.txtWaveDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.Location = new System.Drawing.Point(12, 132);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(265, 23);
			this.label5.TabIndex = 57;
			this.label5.Text = "Wave Duration Considered (sec)";
			// 
			// txtTimeMax
			// 
			this.txtTimeMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTimeMax.Location = new System.Drawing.Point(301, 162);
			this.txtTimeMax.Name = "txtTimeMax";
			this.txtTimeMax.Size = new System.Drawing.Size(119, 22);
			this.txtTimeMax.TabIndex = 60;
			this.txtTimeMax.Text = "39.00";
			this.txtTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.Location = new System.Drawing.Point(11, 163);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(266, 23);
			this.label6.TabIndex = 59;
			this.label6.Text = "Time When Max Occurs  (sec)";
			// 
			// txtTimeInterval
			// 
			this.txtTimeInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTimeInterval.Location = new System.Drawing.Point(302, 193);
			this.txtTimeInterval.Name = "txtTimeInterval";
			this.txtTimeInterval.Size = new System.Drawing.Size(119, 22);
			this.txtTimeInterval.TabIndex = 62;
			this.txtTimeInterval.Text = "0.1";
			this.txtTimeInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.Location = new System.Drawing.Point(12, 195);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(265, 18);
			this.label7.TabIndex = 61;
			this.label7.Text = "Time Interval  (sec)";
			// 
			// nudNoWavComp
			// 
			this.nudNoWavComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudNoWavComp.Location = new System.Drawing.Point(322, 220);
			this.nudNoWavComp.Maximum = new System.Decimal(new int[] {
																		 4000,
																		 0,
																		 0,
																		 0});
			this.nudNoWavComp.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.nudNoWavComp.Name = "nudNoWavComp";
			this.nudNoWavComp.Size = new System.Drawing.Size(121, 22);
			this.nudNoWavComp.TabIndex = 64;
			this.nudNoWavComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNoWavComp.Value = new System.Decimal(new int[] {
																	   100,
																	   0,
																	   0,
																	   0});
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(31, 224);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(287, 16);
			this.label8.TabIndex = 63;
			this.label8.Text = "Number Wave Components Desired";
			// 
			// btnDisplayOchiHubble
			// 
			this.btnDisplayOchiHubble.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDisplayOchiHubble.Location = new System.Drawing.Point(31, 181);
			this.btnDisplayOchiHubble.Name = "btnDisplayOchiHubble";
			this.btnDisplayOchiHubble.Size = new System.Drawing.Size(412, 25);
			this.btnDisplayOchiHubble.TabIndex = 65;
			this.btnDisplayOchiHubble.Text = "Display Specified Spectrum";
			this.btnDisplayOchiHubble.Click += new System.EventHandler(this.btnDisplay1_Click);
			// 
			// grpQualification
			// 
			this.grpQualification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpQualification.Controls.Add(this.label10);
			this.grpQualification.Controls.Add(this.txtC2HMin);
			this.grpQualification.Controls.Add(this.label11);
			this.grpQualification.Controls.Add(this.txtC2HMax);
			this.grpQualification.Controls.Add(this.label5);
			this.grpQualification.Controls.Add(this.lblWaveHeight);
			this.grpQualification.Controls.Add(this.txtWaveHeight);
			this.grpQualification.Controls.Add(this.label4);
			this.grpQualification.Controls.Add(this.txtTimeInterval);
			this.grpQualification.Controls.Add(this.txtWaveHeightTol);
			this.grpQualification.Controls.Add(this.label7);
			this.grpQualification.Controls.Add(this.txtWaveDuration);
			this.grpQualification.Controls.Add(this.txtTimeMax);
			this.grpQualification.Controls.Add(this.label6);
			this.grpQualification.Location = new System.Drawing.Point(16, 317);
			this.grpQualification.Name = "grpQualification";
			this.grpQualification.Size = new System.Drawing.Size(445, 228);
			this.grpQualification.TabIndex = 66;
			this.grpQualification.TabStop = false;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.Location = new System.Drawing.Point(11, 76);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(279, 23);
			this.label10.TabIndex = 63;
			this.label10.Text = "Min Ratio of Crest to Hmax (Def=0.55)";
			// 
			// txtC2HMin
			// 
			this.txtC2HMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtC2HMin.Location = new System.Drawing.Point(301, 76);
			this.txtC2HMin.Name = "txtC2HMin";
			this.txtC2HMin.Size = new System.Drawing.Size(119, 22);
			this.txtC2HMin.TabIndex = 64;
			this.txtC2HMin.Text = "0.55";
			this.txtC2HMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label11.Location = new System.Drawing.Point(12, 105);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(278, 23);
			this.label11.TabIndex = 65;
			this.label11.Text = "Max Ratio of Crest to Hmax (Def=0.65)";
			// 
			// txtC2HMax
			// 
			this.txtC2HMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtC2HMax.Location = new System.Drawing.Point(302, 105);
			this.txtC2HMax.Name = "txtC2HMax";
			this.txtC2HMax.Size = new System.Drawing.Size(119, 22);
			this.txtC2HMax.TabIndex = 66;
			this.txtC2HMax.Text = "0.65";
			this.txtC2HMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbQualificaiton
			// 
			this.cmbQualificaiton.FormattingEnabled = true;
			this.cmbQualificaiton.Items.AddRange(new object[] {
																  "None",
																  "Target Wave Height"});
			this.cmbQualificaiton.Location = new System.Drawing.Point(281, 291);
			this.cmbQualificaiton.Name = "cmbQualificaiton";
			this.cmbQualificaiton.Size = new System.Drawing.Size(160, 24);
			this.cmbQualificaiton.TabIndex = 67;
			this.cmbQualificaiton.Text = "Target Wavd Height";
			this.cmbQualificaiton.SelectedIndexChanged += new System.EventHandler(this.cmbQualificaiton_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(30, 294);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(216, 17);
			this.label9.TabIndex = 68;
			this.label9.Text = "Wave Profile Qualifcation Criteria";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(11, 37);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(50, 26);
			this.label12.TabIndex = 69;
			this.label12.Text = "1";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(11, 68);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(50, 26);
			this.label13.TabIndex = 73;
			this.label13.Text = "2";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLambda2
			// 
			this.txtLambda2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLambda2.Location = new System.Drawing.Point(324, 71);
			this.txtLambda2.Name = "txtLambda2";
			this.txtLambda2.Size = new System.Drawing.Size(119, 22);
			this.txtLambda2.TabIndex = 72;
			this.txtLambda2.Text = "1.0";
			this.txtLambda2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtHs2
			// 
			this.txtHs2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHs2.Location = new System.Drawing.Point(197, 71);
			this.txtHs2.Name = "txtHs2";
			this.txtHs2.Size = new System.Drawing.Size(119, 22);
			this.txtHs2.TabIndex = 71;
			this.txtHs2.Text = "30.0";
			this.txtHs2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTp2
			// 
			this.txtTp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTp2.Location = new System.Drawing.Point(69, 71);
			this.txtTp2.Name = "txtTp2";
			this.txtTp2.Size = new System.Drawing.Size(119, 22);
			this.txtTp2.TabIndex = 70;
			this.txtTp2.Text = "10.0";
			this.txtTp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.txtTMax);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.txtTMin);
			this.groupBox1.Location = new System.Drawing.Point(16, 99);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(438, 66);
			this.groupBox1.TabIndex = 74;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Cut-off Periods in second (Set 0.0 for default)";
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label14.Location = new System.Drawing.Point(11, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(78, 23);
			this.label14.TabIndex = 57;
			this.label14.Text = "Minimum";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTMin
			// 
			this.txtTMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTMin.Location = new System.Drawing.Point(95, 31);
			this.txtTMin.Name = "txtTMin";
			this.txtTMin.Size = new System.Drawing.Size(100, 22);
			this.txtTMin.TabIndex = 58;
			this.txtTMin.Text = "1.0";
			this.txtTMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label15.Location = new System.Drawing.Point(233, 29);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(78, 23);
			this.label15.TabIndex = 59;
			this.label15.Text = "Maximum";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTMax
			// 
			this.txtTMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTMax.Location = new System.Drawing.Point(317, 30);
			this.txtTMax.Name = "txtTMax";
			this.txtTMax.Size = new System.Drawing.Size(100, 22);
			this.txtTMax.TabIndex = 60;
			this.txtTMax.Text = "50.0";
			this.txtTMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FrmIrregOchiHubbleSpectrum
			// 
			this.ClientSize = new System.Drawing.Size(473, 615);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtLambda2);
			this.Controls.Add(this.txtHs2);
			this.Controls.Add(this.txtTp2);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbQualificaiton);
			this.Controls.Add(this.grpQualification);
			this.Controls.Add(this.btnDisplayOchiHubble);
			this.Controls.Add(this.nudNoWavComp);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtGamma);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtHs);
			this.Controls.Add(this.lblHs);
			this.Controls.Add(this.txtTp);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.nudSeed);
			this.Controls.Add(this.label1);
			this.Name = "FrmIrregOchiHubbleSpectrum";
			this.Text = "Wave Generation from Ochi-Hubble Spectrum";
			this.Load += new System.EventHandler(this.FrmIrregOchiHubbleSpectrum_Load);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.nudSeed, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtTp, 0);
			this.Controls.SetChildIndex(this.lblHs, 0);
			this.Controls.SetChildIndex(this.txtHs, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.txtGamma, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.nudNoWavComp, 0);
			this.Controls.SetChildIndex(this.btnDisplayOchiHubble, 0);
			this.Controls.SetChildIndex(this.grpQualification, 0);
			this.Controls.SetChildIndex(this.cmbQualificaiton, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.txtTp2, 0);
			this.Controls.SetChildIndex(this.txtHs2, 0);
			this.Controls.SetChildIndex(this.txtLambda2, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNoWavComp)).EndInit();
			this.grpQualification.ResumeLayout(false);
			this.grpQualification.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FrmIrregOchiHubbleSpectrum_Load(object sender, System.EventArgs e)
		{ 
			// LENGTH INFO
			string unit = Unit.GetLengthUnit() + ")";
			// The designer texts end in "(", so appending the unit and ")" completes each label.
			this.lblHs.Text += unit;
			this.lblWaveHeight.Text += unit;

			// Overwrites the designer's sample values with those held by irrSea.
			SetToScreen();
		}


		public static string ToDisplayString(Object data)
		{
			if(data is double)
				return ObjectUtil.Format((double) data);
			return ObjectUtil.ToString(data);
		}
		public static double ToDouble(Object data)
		{
			return ObjectUtil.ToDouble(data);
		}

		//(1) Object ==> Screen
		private void SetToScreen()
		{
			txtTp.Text = ToDisplayString(irrSea.Tp);
			txtHs.Text = ToDisplayString(Unit.FromDbLength(irrSea.Hs)); 
			txtGamma.Text =  ToDisplayString(irrSea.Gamma);

			txtTp2.Text = ToDisplayString(irrSea.Tp2);
			txtHs2.Text = ToDisplayString(Unit.FromDbLength(irrSea.Hs2)); 
			txtLambda2.Text =  ToDisplayString(irrSea.Lambda2);

			txtWaveHeight.Text = ToDisplayString(Unit.FromDbLength(irrSea.TargetWaveHeight));
			txtWaveHeightTol.Text = ToDisplayString(irrSea.WaveHeightTolRatio);
			txtWaveDuration.Text = ToDisplayString(irrSea.WaveDurtion);
			txtTimeInterval.Text = ToDisplayString(irrSea.TimeInterval);
			txtTimeMax.Text = ToDisplayString(irrSea.TimeMaxOccurs);
			// A stored count below 1 is shown as 100, because nudNoWavComp's Minimum is 1 and
			// setting Value out of range throws ArgumentOutOfRangeException.
			this.nudNoWavComp.Value = (irrSea.NoOfWaveComponents<1 ? 100 : irrSea.NoOfWaveComponents);
			// The stored seed must lie in the designer range 0 to 2147483647, or setting Value
			// throws.
			this.nudSeed.Value = irrSea.ISeed;
			// With two items, the index must be -1, 0 or 1; setting it raises
			// SelectedIndexChanged, which enables or disables grpQualification.
			this.cmbQualificaiton.SelectedIndex = irrSea.QualificationType;
			this.txtC2HMin.Text = ToDisplayString(irrSea.CrestToHmaxMin);
			this.txtC2HMax.Text = ToDisplayString(irrSea.CrestToHmaxMax);

			// Frequencies and periods swap ends: the highest cut-off frequency is the shortest
			// period. For example, MaxFrequency 1.0 Hz shows as Minimum 1.0 s, and MinFrequency
			// 0.02 Hz shows as Maximum 50 s.
			this.txtTMin.Text = ToPeriodInString(irrSea.MaxFrequency);
			this.txtTMax.Text = ToPeriodInString(irrSea.MinFrequency);
		}

		private string ToPeriodInString(double freqHz)
		{
			return ToDisplayString(ToPeriod(freqHz));
		}
		private double ToPeriod(double freqHz)
		{
			// A zero or negative frequency means no cut-off and is shown as period 0, matching the
			// "Set 0.0 for default" caption.
			if(freqHz<= 0.0) return 0.0;
			return (1.0/freqHz);
		}

		private double ToFrequencyInHz(string period)
		{
			// Double.Parse throws on empty or non-numeric text, and SetDataFromScreen catches it;
			// for example, "50.0" gives 0.02 Hz and "0" gives 0, meaning default.
			double tmp = Double.Parse(period);
			if(tmp!=0.0)
				return (1.0/tmp);

			return 0.0;
		}

		//(2) Screen ===> Object
		protected override bool SetDataFromScreen()
		{
			// Returns false if any field fails to parse or any rule fails; a message has already
			// been shown in either case.
			return SetDataFromScreenAndCheck();
		}
		/// <summary>
		/// Assignments run in order, so a parse failure part-way leaves the earlier fields of sea
		/// already updated.
		/// </summary>
		private bool SetDataFromScreen(DrIrregularSea sea)
		{
			// GET FROM SCREEN & SET TO OBJECT
			try
			{
				sea.Tp = ToDouble(txtTp.Text);
				// Height fields are converted from display units to stored units.
				sea.Hs = Unit.ToDbLength(txtHs.Text);

				sea.Gamma = ToDouble(txtGamma.Text);

				sea.Tp2 = ToDouble(txtTp2.Text);
				sea.Hs2 = Unit.ToDbLength(txtHs2.Text);

				sea.Lambda2 = ToDouble(txtLambda2.Text);

				sea.TargetWaveHeight = Unit.ToDbLength(txtWaveHeight.Text);
				sea.WaveHeightTolRatio = ToDouble(txtWaveHeightTol.Text);
				sea.WaveDurtion = ToDouble(txtWaveDuration.Text);
				sea.TimeInterval = ToDouble(txtTimeInterval.Text);
				sea.TimeMaxOccurs = ToDouble(txtTimeMax.Text);
				// The NumericUpDown ranges (1 to 4000, and 0 to int maximum) keep these
				// decimal-to-int casts in range.
				sea.NoOfWaveComponents = (int) this.nudNoWavComp.Value;
				sea.ISeed = (int) this.nudSeed.Value;
				sea.QualificationType = cmbQualificaiton.SelectedIndex;
				sea.CrestToHmaxMin = ToDouble(txtC2HMin.Text);
				sea.CrestToHmaxMax = ToDouble(txtC2HMax.Text);
				// Crossed on purpose: the Maximum period box sets MinFrequency and the Minimum
				// period box sets MaxFrequency, mirroring SetToScreen.
				sea.MinFrequency = ToFrequencyInHz(txtTMax.Text);
				sea.MaxFrequency = ToFrequencyInHz(txtTMin.Text);
			}
			catch(Exception e) 
			{
				MessageUtil.NotSaveBadData(e);
				return false;
			}
			return true;
		}

		private bool SetDataFromScreenAndCheck()
		{
			bool ok = false;
			ok = SetDataFromScreen(this.newIrrSea);
			if(ok) ok = IsDataValidWithWarning(this.newIrrSea);
			return ok;
		}

		/// <summary>
		/// Turns the first rule broken in IsDataValid into a message box and a false result.
		/// </summary>
		private bool IsDataValidWithWarning(DrIrregularSea sea)
		{
			bool ok = false;
			try{
				ok = IsDataValid(this.newIrrSea);
			}
			catch(Exception e) 
			{
				MessageUtil.BadData(e.Message);
			}
			return ok;
		}
		/// <summary>
		/// Throws on the first broken rule; its message is what the user sees.
		/// </summary>
		private bool IsDataValid(DrIrregularSea sea)
		{
			if(sea.Tp<=0) throw new Exception("The spectral peak period needs to be greather 0.");
			if(sea.Gamma<= 0) throw new Exception("The peakedness parameter (gammag) needs to be be greather 0.");
			if(sea.Hs<=0) throw new Exception("The significant wave height needs to be be greather 0.");
			// Only the lower bound of 11 is enforced here.
			if(sea.ISeed< 11) throw new Exception("The random seed needs to be a large prime number.");

			// Time checks apply only when a qualification criterion is chosen (index 1). For
			// example, a duration of 62.5 with an interval of 0.1 gives 625 steps, well under
			// 20000.
			if(sea.QualificationType > 0)
			{
				if(sea.TimeInterval <= 0.0) throw new Exception("Time Interval must be greather than 0.");
				if((sea.WaveDurtion/sea.TimeInterval) > 20000) throw new Exception("Wave duration divided by Time Interval must equal to or smaller than 20000.");
				if(sea.WaveDurtion < sea.TimeMaxOccurs) throw new Exception("Wave duration must be greater than the time when the maximum wave occurs.");
			}			
			// A set cut-off period must bracket both peak periods. For example, a Minimum of 1.0 s
			// and a Maximum of 50 s pass for Tp 14.6 and Tp2 10.0.
			if(sea.MaxFrequency!=0.0)
			{
				double minPeriod = 1.0/sea.MaxFrequency;
				if(minPeriod > sea.Tp ||  minPeriod > sea.Tp2)
					throw new Exception("The minimum cut-off period should not be greater than any of the peak periods.");
			}
			if(sea.MinFrequency!=0.0)
			{
				double maxPeriod = 1.0/sea.MinFrequency;
				if(maxPeriod < sea.Tp ||  maxPeriod < sea.Tp2)
					throw new Exception("The maximum cut-off period should not be smaller than any of the peak periods.");
			}

			return true;
		}

		//(3) Save()
		protected override void Save()
		{
			// If this throws, the exception leaves Save before SetIrregularSea, so irrSea keeps
			// its old values.
			IsDataValid(this.newIrrSea);  // additional check
            irrSea.SetIrregularSea(newIrrSea);// apply
		}

		//(4) check if modified
		protected override bool IsDataModified()
		{
			// Any difference found by EqualD counts as a modification.
			if(!irrSea.EqualD(newIrrSea)) return true;
			return false;
		}

		private ArrayList GetWaveComponents()
		{

				// Re-reads and validates the screen first, then passes every setting and both
				// cut-off periods to the generator; null signals that parsing or validation
				// failed.
				if(SetDataFromScreenAndCheck())
					return ScreenWaveSurface.GetOchiHubbleSpectrumHeightFromHs(newIrrSea.Name, newIrrSea.Hs, newIrrSea.Tp, newIrrSea.Gamma, newIrrSea.Hs2, newIrrSea.Tp2, newIrrSea.Lambda2, newIrrSea.ISeed, newIrrSea.NoOfWaveComponents,
					newIrrSea.QualificationType, newIrrSea.TargetWaveHeight, newIrrSea.WaveHeightTolRatio, newIrrSea.TimeInterval, newIrrSea.WaveDurtion, newIrrSea.TimeMaxOccurs,
						newIrrSea.CrestToHmaxMin, newIrrSea.CrestToHmaxMax, this.newIrrSea.GetMinCutOffPeriod(), this.newIrrSea.GetMaxCutOffPeriod());
				return null;
		}

		private void btnDisplay1_Click(object sender, System.EventArgs e)
		{
			if(!SetDataFromScreenAndCheck())
				return;

			int NoSamp=199;
			// Uses at least 199 samples, raised to the component count when that is larger: 100
			// components give 199 samples, 400 give 400.
			if(nudNoWavComp.Value > NoSamp) NoSamp = (int) this.nudNoWavComp.Value; 

			double[] frequency = new double[NoSamp];
			double[] ochiPdf = new double[NoSamp];

			WaveUtil.SetOchiHubble(frequency,ochiPdf, 
				this.newIrrSea.Hs, this.newIrrSea.Tp, this.newIrrSea.Gamma,  
				this.newIrrSea.Hs2, this.newIrrSea.Tp2, this.newIrrSea.Lambda2, 
				this.newIrrSea.GetMinCutOffPeriod(), this.newIrrSea.GetMaxCutOffPeriod());

			// Heights are converted to display units, while periods are taken straight from the
			// text boxes.
			string title = "Ochi-Hubble Spectrum (Hs1=" + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(this.newIrrSea.Hs))
				+ this.Unit.GetLengthUnit() + ", Tp1=" + this.txtTp.Text + "sec";
			// The second peak appears in the title only when both Tp2 and Hs2 are positive.
			if(this.newIrrSea.Tp2 > 0.0 && this.newIrrSea.Hs2 > 0.0)
				title += ", Hs2=" + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(this.newIrrSea.Hs2)) 
					+ ", Tp2=" + txtTp2.Text;
			title += ")";

			string xLabel="Frequency";
			string xUnit="Hz";
			string yLabel="Spectral Density";
			string yUnit=Unit.GetLengthUnit() + "*" + Unit.GetLengthUnit();

			// The plot takes its x values as a single-column two-dimensional array.
			double[,] data=new double[NoSamp,1];
			for(int i=0; i< NoSamp; i++)
			{ data[i,0] = frequency[i]; }

			FrmShowPlots frm=new FrmShowCapView2DPlots(ochiPdf, data, null, title, 
				xLabel, yLabel, xUnit, yUnit, title);

			frm.ShowFirst(this);
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			ArrayList arr = this.GetWaveComponents();
			// Both a validation failure, already reported, and an empty result end here with this
			// message.
			if(arr==null || arr.Count==0)
			{
				MessageBox.Show("Invalid parameters are specified. No components are generated.");
				return;
			}
			int noComp = arr.Count;
			float[]		period = new float[noComp];
			// Column 0 holds the height in display units; column 1 holds the phase angle in
			// degrees.
			float[,]	data = new float[noComp,2];
			for(int i=0; i< noComp; i++) 
			{ 
				IrregWaveComponent comp = (IrregWaveComponent) arr[i];
				period[i] = (float) comp.Period; 
				data[i,0] = (float) Unit.FromDbLength(comp.Height);
				data[i,1] = (float) comp.PhaseAngleInDeg;
			}
			string title = "Wave Spectrum";
			string[] dataLabels = new string[2];
			dataLabels[0] = "Height(" + Unit.GetLengthUnit() + ")";
			dataLabels[1] = "Phase Angle(deg)";
			string xLabel = "Period (sec)";
			FrmViewTable viewer = new FrmViewTable(period, data, xLabel, dataLabels,  title, "");

			viewer.ShowTable(this);
		}

		private void cmbQualificaiton_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetQualificationAttributes();
		}

		private void SetQualificationAttributes()
		{
			// Index 0 ("None") disables the criteria group; any other index, including -1, enables
			// it.
			if(this.cmbQualificaiton.SelectedIndex==0)
			{
				this.grpQualification.Enabled = false;
				return;
			}
			this.grpQualification.Enabled = true;
		}

	}
}
