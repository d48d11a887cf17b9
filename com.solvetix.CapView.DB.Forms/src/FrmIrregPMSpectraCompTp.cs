/*
 * Windows Forms dialog that edits an irregular sea described by a Pierson-Moskowitz spectrum: peak
 * period, significant height, component count, random seed and an optional target-wave-height
 * qualification. A constructor given a sea keeps that object and edits a copy of it. Load fills
 * the controls from the original. The base-class hooks SetDataFromScreen, Save and IsDataModified
 * parse the controls into the copy, validate it, copy it back and compare the two. Both display
 * buttons use the same parse-and-validate step before plotting the spectrum or tabulating the
 * generated components.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Parameter dialog built on the Apply/Cancel base form, which supplies btnApply and btnCancel
	/// and calls the overridden hooks below.
	/// </summary>
	public class FrmIrregPMSpectraCompTp : FrmApplyCancel
    {
        //--------------------------------------------------------------------
        private System.ComponentModel.Container components;
        //*****************************************************************
        //control
        protected System.Windows.Forms.Button btnDisplay;
        public System.Windows.Forms.NumericUpDown nudSeed;
        protected System.Windows.Forms.Label label1;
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
        protected System.Windows.Forms.Button btnDisplayJONSWAP;
        private System.Windows.Forms.GroupBox grpQualification;
        private System.Windows.Forms.ComboBox cmbQualificaiton;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.TextBox txtC2HMin;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.TextBox txtC2HMax;
        public System.Windows.Forms.NumericUpDown nudNoWavComp;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.TextBox txtHs;
        protected System.Windows.Forms.Label lblHs;
        protected System.Windows.Forms.TextBox txtTp;
        protected System.Windows.Forms.Label label3;
        //*****************************************************************
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Sea owned by the caller; only Save writes edited values back into it, through
        /// SetIrregularSea.
        /// </summary>
        protected DrIrregularSea irrSea = new DrIrregularSea();
        //DBO data       - data owner
        protected DrIrregularSea newIrrSea = new DrIrregularSea();
        //-------------------------------------------------------------------
        public FrmIrregPMSpectraCompTp()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Holds a reference to the caller's sea and edits a copy made with the copy constructor,
        /// so parsed values reach the caller only through Save. The parameterless constructor
        /// leaves both fields as fresh default objects.
        /// </summary>
        public FrmIrregPMSpectraCompTp(DrIrregularSea sea)
        {
            //DBO data       - data owner
            this.irrSea = sea;
            newIrrSea = new DrIrregularSea(irrSea);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        //-------------------------------------------------------------------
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        #pragma warning disable 1591

		/// <summary>
		/// The literal values in the text boxes are overwritten by SetToScreen when the form loads.
		/// nudSeed allows up to int.MaxValue, so the int cast in SetDataFromScreen fits.
		/// nudNoWavComp allows 1 to 4000 and defaults to 100.
		/// </summary>
		private void InitializeComponent()
		{
            btnDisplay = new System.Windows.Forms.Button();
            nudSeed = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            txtWaveHeight = new System.Windows.Forms.TextBox();
            lblWaveHeight = new System.Windows.Forms.Label();
            txtWaveHeightTol = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtWaveDuration = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txtTimeMax = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            txtTimeInterval = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            btnDisplayJONSWAP = new System.Windows.Forms.Button();
            grpQualification = new System.Windows.Forms.GroupBox();
            label10 = new System.Windows.Forms.Label();
            txtC2HMin = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtC2HMax = new System.Windows.Forms.TextBox();
            cmbQualificaiton = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            nudNoWavComp = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            txtHs = new System.Windows.Forms.TextBox();
            lblHs = new System.Windows.Forms.Label();
            txtTp = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(nudSeed)).BeginInit();
            grpQualification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudNoWavComp)).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(347, 477);
            // 
            // btnApply
            // 
            btnApply.Location = new System.Drawing.Point(30, 477);
            // 
            // btnDisplay
            // 
            btnDisplay.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left|  System.Windows.Forms.AnchorStyles.Right;
            btnDisplay.Location = new System.Drawing.Point(30, 443);
            btnDisplay.Name = "btnDisplay";
            btnDisplay.Size = new System.Drawing.Size(412, 23);
            btnDisplay.TabIndex = 46;
            btnDisplay.Text = "Generate/Display Wave Components";
            btnDisplay.Click +=new System.EventHandler(btnDisplay_Click);
            // 
            // nudSeed
            // 
            nudSeed.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Right;
            nudSeed.Location = new System.Drawing.Point(319, 138);
            nudSeed.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            nudSeed.Name = "nudSeed";
            nudSeed.Size = new System.Drawing.Size(121, 22);
            nudSeed.TabIndex = 45;
            nudSeed.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(21, 143);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(288, 16);
            label1.TabIndex = 44;
            label1.Text = "Random Seed (Large Prime Integer)";
            // 
            // txtWaveHeight
            // 
            txtWaveHeight.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtWaveHeight.Location = new System.Drawing.Point(301, 18);
            txtWaveHeight.Name = "txtWaveHeight";
            txtWaveHeight.Size = new System.Drawing.Size(119, 22);
            txtWaveHeight.TabIndex = 54;
            txtWaveHeight.Text = "82.68";
            txtWaveHeight.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveHeight
            // 
            lblWaveHeight.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            lblWaveHeight.Location = new System.Drawing.Point(11, 18);
            lblWaveHeight.Name = "lblWaveHeight";
            lblWaveHeight.Size = new System.Drawing.Size(279, 23);
            lblWaveHeight.TabIndex = 53;
            lblWaveHeight.Text = "Target Wave Height, Hmax (";
            // 
            // txtWaveHeightTol
            // 
            txtWaveHeightTol.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtWaveHeightTol.Location = new System.Drawing.Point(302, 47);
            txtWaveHeightTol.Name = "txtWaveHeightTol";
            txtWaveHeightTol.Size = new System.Drawing.Size(119, 22);
            txtWaveHeightTol.TabIndex = 56;
            txtWaveHeightTol.Text = "0.01";
            txtWaveHeightTol.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            label4.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label4.Location = new System.Drawing.Point(12, 47);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(265, 23);
            label4.TabIndex = 55;
            label4.Text = "Wave Height Ratio Tolerance (Def=0.01)";
            // 
            // txtWaveDuration
            // 
            txtWaveDuration.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtWaveDuration.Location = new System.Drawing.Point(302, 132);
            txtWaveDuration.Name = "txtWaveDuration";
            txtWaveDuration.Size = new System.Drawing.Size(119, 22);
            txtWaveDuration.TabIndex = 58;
            txtWaveDuration.Text = "62.5";
            txtWaveDuration.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            label5.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label5.Location = new System.Drawing.Point(12, 132);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(265, 23);
            label5.TabIndex = 57;
            label5.Text = "Wave Duration Considered (sec)";
            // 
            // txtTimeMax
            // 
            txtTimeMax.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtTimeMax.Location = new System.Drawing.Point(301, 162);
            txtTimeMax.Name = "txtTimeMax";
            txtTimeMax.Size = new System.Drawing.Size(119, 22);
            txtTimeMax.TabIndex = 60;
            txtTimeMax.Text = "39.00";
            txtTimeMax.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            label6.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label6.Location = new System.Drawing.Point(11, 163);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(266, 23);
            label6.TabIndex = 59;
            label6.Text = "Time When Max Occurs  (sec)";
            // 
            // txtTimeInterval
            // 
            txtTimeInterval.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtTimeInterval.Location = new System.Drawing.Point(302, 193);
            txtTimeInterval.Name = "txtTimeInterval";
            txtTimeInterval.Size = new System.Drawing.Size(119, 22);
            txtTimeInterval.TabIndex = 62;
            txtTimeInterval.Text = "0.1";
            txtTimeInterval.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            label7.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label7.Location = new System.Drawing.Point(12, 195);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(265, 18);
            label7.TabIndex = 61;
            label7.Text = "Time Interval  (sec)";
            // 
            // btnDisplayJONSWAP
            // 
            btnDisplayJONSWAP.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Left|  System.Windows.Forms.AnchorStyles.Right;
            btnDisplayJONSWAP.Location = new System.Drawing.Point(22, 74);
            btnDisplayJONSWAP.Name = "btnDisplayJONSWAP";
            btnDisplayJONSWAP.Size = new System.Drawing.Size(417, 23);
            btnDisplayJONSWAP.TabIndex = 65;
            btnDisplayJONSWAP.Text = "Display Specified Pierson-Moscowitz Spectrum";
            btnDisplayJONSWAP.Click +=new System.EventHandler(btnDisplayPM_Click);
            // 
            // grpQualification
            // 
            grpQualification.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Left|  System.Windows.Forms.AnchorStyles.Right;
            grpQualification.Controls.Add(this.label10);
            grpQualification.Controls.Add(this.txtC2HMin);
            grpQualification.Controls.Add(this.label11);
            grpQualification.Controls.Add(this.txtC2HMax);
            grpQualification.Controls.Add(this.label5);
            grpQualification.Controls.Add(this.lblWaveHeight);
            grpQualification.Controls.Add(this.txtWaveHeight);
            grpQualification.Controls.Add(this.label4);
            grpQualification.Controls.Add(this.txtTimeInterval);
            grpQualification.Controls.Add(this.txtWaveHeightTol);
            grpQualification.Controls.Add(this.label7);
            grpQualification.Controls.Add(this.txtWaveDuration);
            grpQualification.Controls.Add(this.txtTimeMax);
            grpQualification.Controls.Add(this.label6);
            grpQualification.Location = new System.Drawing.Point(16, 199);
            grpQualification.Name = "grpQualification";
            grpQualification.Size = new System.Drawing.Size(445, 228);
            grpQualification.TabIndex = 66;
            grpQualification.TabStop = false;
            // 
            // label10
            // 
            label10.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label10.Location = new System.Drawing.Point(11, 76);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(279, 23);
            label10.TabIndex = 63;
            label10.Text = "Min Ratio of Crest to Hmax (Def=0.55)";
            // 
            // txtC2HMin
            // 
            txtC2HMin.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtC2HMin.Location = new System.Drawing.Point(301, 76);
            txtC2HMin.Name = "txtC2HMin";
            txtC2HMin.Size = new System.Drawing.Size(119, 22);
            txtC2HMin.TabIndex = 64;
            txtC2HMin.Text = "0.55";
            txtC2HMin.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            label11.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Left;
            label11.Location = new System.Drawing.Point(12, 105);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(278, 23);
            label11.TabIndex = 65;
            label11.Text = "Max Ratio of Crest to Hmax (Def=0.65)";
            // 
            // txtC2HMax
            // 
            txtC2HMax.Anchor =  System.Windows.Forms.AnchorStyles.Bottom|  System.Windows.Forms.AnchorStyles.Right;
            txtC2HMax.Location = new System.Drawing.Point(302, 105);
            txtC2HMax.Name = "txtC2HMax";
            txtC2HMax.Size = new System.Drawing.Size(119, 22);
            txtC2HMax.TabIndex = 66;
            txtC2HMax.Text = "0.65";
            txtC2HMax.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbQualificaiton
            // 
            cmbQualificaiton.FormattingEnabled = true;
            cmbQualificaiton.Items.AddRange(new object[] {
            "None",
            "Target Wave Height"});
            cmbQualificaiton.Location = new System.Drawing.Point(279, 173);
            cmbQualificaiton.Name = "cmbQualificaiton";
            cmbQualificaiton.Size = new System.Drawing.Size(160, 24);
            cmbQualificaiton.TabIndex = 67;
            cmbQualificaiton.Text = "Target Wavd Height";
            cmbQualificaiton.SelectedIndexChanged += new System.EventHandler(cmbQualificaiton_SelectedIndexChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(21, 176);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(216, 17);
            label9.TabIndex = 68;
            label9.Text = "Wave Profile Qualifcation Criteria";
            // 
            // nudNoWavComp
            // 
            nudNoWavComp.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Right;
            nudNoWavComp.Location = new System.Drawing.Point(319, 108);
            nudNoWavComp.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            nudNoWavComp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            nudNoWavComp.Name = "nudNoWavComp";
            nudNoWavComp.Size = new System.Drawing.Size(121, 22);
            nudNoWavComp.TabIndex = 71;
            nudNoWavComp.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            nudNoWavComp.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(21, 112);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(287, 16);
            label8.TabIndex = 70;
            label8.Text = "Number Wave Components Desired";
            // 
            // txtHs
            // 
            txtHs.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Right;
            txtHs.Location = new System.Drawing.Point(321, 38);
            txtHs.Name = "txtHs";
            txtHs.Size = new System.Drawing.Size(119, 22);
            txtHs.TabIndex = 75;
            txtHs.Text = "47.24";
            txtHs.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHs
            // 
            lblHs.Location = new System.Drawing.Point(20, 38);
            lblHs.Name = "lblHs";
            lblHs.Size = new System.Drawing.Size(279, 23);
            lblHs.TabIndex = 74;
            lblHs.Text = "Significant Wave Height (";
            // 
            // txtTp
            // 
            txtTp.Anchor =  System.Windows.Forms.AnchorStyles.Top|  System.Windows.Forms.AnchorStyles.Right;
            txtTp.Location = new System.Drawing.Point(322, 9);
            txtTp.Name = "txtTp";
            txtTp.Size = new System.Drawing.Size(119, 22);
            txtTp.TabIndex = 73;
            txtTp.Text = "14.6";
            txtTp.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(21, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(297, 23);
            label3.TabIndex = 72;
            label3.Text = "Peak Spectral Period (Tp=Tz/0.71037 in sec)";
            // 
            // FrmIrregPMSpectraCompTp
            // 
            ClientSize = new System.Drawing.Size(473, 511);
            Controls.Add(this.txtHs);
            Controls.Add(this.lblHs);
            Controls.Add(this.txtTp);
            Controls.Add(this.label3);
            Controls.Add(this.nudNoWavComp);
            Controls.Add(this.label8);
            Controls.Add(this.label9);
            Controls.Add(this.cmbQualificaiton);
            Controls.Add(this.grpQualification);
            Controls.Add(this.btnDisplayJONSWAP);
            Controls.Add(this.btnDisplay);
            Controls.Add(this.nudSeed);
            Controls.Add(this.label1);
            Name = "FrmIrregPMSpectraCompTp";
            Text = "Wave Generation from Pierson-Moscowitz Spectra";
            Load += new System.EventHandler(FrmIrregPMSpectraCompTp_Load);
            Controls.SetChildIndex(this.btnApply, 0);
            Controls.SetChildIndex(this.btnCancel, 0);
            Controls.SetChildIndex(this.label1, 0);
            Controls.SetChildIndex(this.nudSeed, 0);
            Controls.SetChildIndex(this.btnDisplay, 0);
            Controls.SetChildIndex(this.btnDisplayJONSWAP, 0);
            Controls.SetChildIndex(this.grpQualification, 0);
            Controls.SetChildIndex(this.cmbQualificaiton, 0);
            Controls.SetChildIndex(this.label9, 0);
            Controls.SetChildIndex(this.label8, 0);
            Controls.SetChildIndex(this.nudNoWavComp, 0);
            Controls.SetChildIndex(this.label3, 0);
            Controls.SetChildIndex(this.txtTp, 0);
            Controls.SetChildIndex(this.lblHs, 0);
            Controls.SetChildIndex(this.txtHs, 0);
            ((System.ComponentModel.ISupportInitialize)(nudSeed)).EndInit();
            grpQualification.ResumeLayout(false);
            grpQualification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nudNoWavComp)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

#pragma warning restore 1591
        #endregion

        //===================================================================
        #region INTERFACE
        //-------------------------------------------------------------------
        #region EVENT
        private void FrmIrregPMSpectraCompTp_Load(object sender, System.EventArgs e)
        {
            //set the unit first
            string strUnit = this.Unit.GetLengthUnit() + ")";

            // Both label texts end with an open parenthesis in the designer, so appending the
            // length unit and ")" closes them; this runs once, on Load.
            this.lblHs.Text += strUnit;
            this.lblWaveHeight.Text += strUnit;
            SetToScreen();
        }
        /// <summary>
        /// Doubles go through ObjectUtil.Format; any other value goes through ObjectUtil.ToString.
        /// </summary>
        public static string ToDisplayString(object data)
        {
            if (data is double)
                return ObjectUtil.Format((double)data);
            else
                return ObjectUtil.ToString(data);
        }
        public static double ToDouble(object data)
        {
            return ObjectUtil.ToDouble(data);
        }
        //-------------------------------------------------------------------
        private void SetToScreen()
		{
			// Tp is shown in seconds as stored, while Hs and the target height are converted from
			// database length units to the display unit system.
			this.txtTp.Text = ToDisplayString(this.irrSea.Tp);
            this.txtHs.Text = ToDisplayString(this.Unit.FromDbLength(this.irrSea.Hs));

            // A stored count below 1 shows as 100, the designer default. NumericUpDown throws if
            // Value is outside its 1 to 4000 range, so the stored count must not exceed 4000.
            this.nudNoWavComp.Value = this.irrSea.NoOfWaveComponents < 1 ? 100 : this.irrSea.NoOfWaveComponents;
			this.txtWaveHeight.Text = ToDisplayString(this.Unit.FromDbLength(this.irrSea.TargetWaveHeight));
			this.txtWaveHeightTol.Text = ToDisplayString(this.irrSea.WaveHeightTolRatio);
			this.txtWaveDuration.Text = ToDisplayString(this.irrSea.WaveDurtion);
			this.txtTimeInterval.Text = ToDisplayString(this.irrSea.TimeInterval);
			this.txtTimeMax.Text = ToDisplayString(this.irrSea.TimeMaxOccurs);
            this.nudSeed.Value = this.irrSea.ISeed;
            // The combo's index starts at -1 because its designer Text matches no item, so
            // assigning 0 or 1 here raises SelectedIndexChanged and enables or disables the
            // qualification group to match. Index 0 is "None" and 1 is "Target Wave Height".
            this.cmbQualificaiton.SelectedIndex = this.irrSea.QualificationType;
			this.txtC2HMin.Text = ToDisplayString(this.irrSea.CrestToHmaxMin);
			this.txtC2HMax.Text = ToDisplayString(this.irrSea.CrestToHmaxMax);
		}
        //-------------------------------------------------------------------
        protected override bool SetDataFromScreen()
        {
            // Apply path: writes the controls into the working copy, then validates it; false
            // means nothing is accepted.
            return SetDataFromScreenAndCheck();
        }
        /// <summary>
        /// Parses every control into the given sea, turning display lengths into database units
        /// with Unit.ToDbLength. On the first conversion exception it shows a not-saved message and
        /// returns false; fields assigned before that point keep their new values.
        /// </summary>
        private bool SetDataFromScreen(DrIrregularSea sea)
        {
            try
            {
                sea.Tp = ToDouble(txtTp.Text);
                sea.Hs = Unit.ToDbLength(txtHs.Text);
                sea.NoOfWaveComponents = (int)nudNoWavComp.Value;
                sea.TargetWaveHeight = Unit.ToDbLength(txtWaveHeight.Text);
                sea.WaveHeightTolRatio = ToDouble(this.txtWaveHeightTol.Text);
                sea.WaveDurtion = ToDouble(this.txtWaveDuration.Text);
                sea.TimeInterval = ToDouble(this.txtTimeInterval.Text);
                sea.TimeMaxOccurs = ToDouble(this.txtTimeMax.Text);
                sea.ISeed = (int)this.nudSeed.Value;
                sea.QualificationType = cmbQualificaiton.SelectedIndex;
                sea.CrestToHmaxMin = ToDouble(this.txtC2HMin.Text);
                sea.CrestToHmaxMax = ToDouble(this.txtC2HMax.Text);



            }
            catch (System.Exception E)
            {
                MessageUtil.NotSaveBadData(E);
                return false;
            }

            return true;
        }
        private bool SetDataFromScreenAndCheck()
        {
            bool ret = false;

            // Validation runs only when every field parsed.
            ret = SetDataFromScreen(newIrrSea);

            if (ret)
            {
                ret = IsDataValidWithWarning(newIrrSea);
            }

            return ret;
        }
        /// <summary>
        /// IsDataValid reports a problem by throwing. The message is shown and ret keeps its
        /// initial false, because the assignment never completes.
        /// </summary>
        private bool IsDataValidWithWarning(DrIrregularSea sea)
        {
            bool ret = false;

            //data valid
            try
            {
                ret = IsDataValid(newIrrSea);
            }
            catch (System.Exception e)
            {
                MessageUtil.BadData(e.Message);
                //do not set ret=false;
            }

            return ret;
        }
        /// <summary>
        /// Throws on the first broken rule: Tp and Hs above 0, at least one component, and a seed
        /// of at least 11. When a target-height qualification is chosen, it also needs a positive
        /// time interval, duration/interval of at most 20000, and a duration not shorter than the
        /// time of the maximum. With the designer values, 62.5/0.1 = 625 steps passes. The interval
        /// check comes first, so the division never uses zero.
        /// </summary>
        private bool IsDataValid(DrIrregularSea sea)
        {
            if (sea.Tp <= 0)
            {
                throw new System.Exception("The spectral peak period needs to be greater than 0.");
            }

            if (sea.Hs <= 0)
            {
                throw new System.Exception("The significant wave height needs to be be greater than 0.");
            }

            if (sea.NoOfWaveComponents <= 0)
            {
                throw new System.Exception("The number of wave components needs to be greater than 0.");
            }

            if(sea.ISeed < 11)
            {
                throw new System.Exception("The random seed needs to be a large prime number.");
            }

            // Any index above 0 means the "Target Wave Height" criterion.
            if(sea.QualificationType > 0) // Target Wave Height
            {
                if(sea.TimeInterval <= 0)
                {
                    throw new System.Exception("Time Interval must be greather than 0.");
                }
                if (sea.WaveDurtion / sea.TimeInterval> 20000)
                {
                    throw new System.Exception("Wave duration divided by Time Interval must equal to or smaller than 20000.");
                }
                if(sea.WaveDurtion < sea.TimeMaxOccurs)
                {
                    throw new System.Exception("Wave duration must be greater than the time when the maximum wave occurs.");
                }
            }

            return true;
        }
        //-------------------------------------------------------------------
        #region ApplicationBase
        protected override void Save()
        {
            // Checks again, throwing instead of warning, so invalid data never reaches the
            // caller's sea.
            IsDataValid(newIrrSea);
            this.irrSea.SetIrregularSea(newIrrSea);
        }
        protected override bool IsDataModified()
        {

            // The dialog counts as modified whenever the edited copy differs from the original
            // according to EqualD.
            if (!irrSea.EqualD(newIrrSea))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion ApplicationBase
        #endregion EVENT
        #endregion INTERFACE
        //-------------------------------------------------------------------
        //===================================================================

        #region WIND LOAD
        private ArrayList GetWaveComponents()
        {
            // Returns null when parsing or validation fails; btnDisplay_Click treats null the same
            // as an empty list.
            if (SetDataFromScreenAndCheck())
            {
                // The form's label defines Tp = Tz/0.71037, so Tp * 0.71037 recovers that period;
                // for example, Tp 14.6 s gives 10.371 s. Lengths are passed in database units.
                return ScreenWaveSurface.GetPiersonMoskowitzSpectrumHeightFromHs(newIrrSea.Name, newIrrSea.Hs, newIrrSea.Tp * .71037, newIrrSea.ISeed,
                    newIrrSea.NoOfWaveComponents, newIrrSea.QualificationType, newIrrSea.TargetWaveHeight, newIrrSea.WaveHeightTolRatio,
                    newIrrSea.TimeInterval, newIrrSea.WaveDurtion, newIrrSea.TimeMaxOccurs, newIrrSea.CrestToHmaxMin, newIrrSea.CrestToHmaxMax);
            }
            return null;
        }

        private void btnDisplayPM_Click(object sender, System.EventArgs e)
        {
            if (!SetDataFromScreenAndCheck()) return;

            int nData = 0;
            // Buffers hold at least 1000 points, or the requested component count if larger.
            // WaveUtil.PM reports through nData how many entries it filled.
            int nMax = 1000;
            if (this.nudNoWavComp.Value > nMax)
                nMax = (int)this.nudNoWavComp.Value;


            double[] omegas = new double[nMax];
            double[] magns = new double[nMax];

            // Same Tp-to-period conversion as GetWaveComponents.
            double TpK = newIrrSea.Tp * .71037;
            WaveUtil.PM(ref nData, newIrrSea.Hs, TpK, omegas, magns);

            // The title repeats the Tp text as typed, while Hs is shown converted back to the
            // display unit.
            string title = "PM Spectrum (Hs=" + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(newIrrSea.Hs)) + Unit.GetLengthUnit() + ", Tp=" + this.txtTp.Text + "sec)";

            string sAxisX = "Frequency";
            string sAxisXUnit = "Hz";

            string sAxisY = "Spectral Density";
            string sAxisYUnit = Unit.GetLengthUnit() + "*" + Unit.GetLengthUnit();

            // Plot arrays are sized to the nData points actually produced, with a single Y series.
            double[] Xs = new double[nData];
            double[,] Ys = new double[nData, 1];



            for (int i = 0; i < nData; i++)
            {
                Xs[i] = magns[i];
                Ys[i, 0] = omegas[i];
            }

            FrmShowCapView2DPlots frmData = new FrmShowCapView2DPlots(Xs, Ys, null, title, sAxisX, sAxisY, sAxisXUnit, sAxisYUnit, title);
            frmData.ShowFirst(this);


        }
        private void btnDisplay_Click(object sender, System.EventArgs e)
        {
            ArrayList comps = GetWaveComponents();
            // Covers both failed validation, which gives null, and a generator that returned no
            // components.
            if (comps == null || comps.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid parameters are specified. No components are generated.");
                return;
            }

            int i;
            int count = comps.Count;
            float[] xs = new float[count];
            // One row per component: the period is the X column, and the two Y columns are the
            // height in display units and the phase in degrees.
            float[,] ys = new float[count, 2];
            IrregWaveComponent comp;
            for (i = 0; i < count; i++)
            {
                comp = (IrregWaveComponent)comps[i];
                xs[i] = (float)comp.Period;
                ys[i, 0] = (float)this.Unit.FromDbLength(comp.Height);
                ys[i, 1] = (float)comp.PhaseAngleInDeg;
            }
            string title = "Wave Spectrum";
            string[] headers = new string[2];
            headers[0] = "Height(" + this.Unit.GetLengthUnit() + ")";
            headers[1] = "Phase Angle(deg)";
            string xHeader = "Period (sec)";
            FrmViewTable frmViewTable = new FrmViewTable(xs, ys, xHeader, headers, title, "");

            frmViewTable.ShowTable(this);
        }
        private void cmbQualificaiton_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetQualificationAttributes();
        }

        /// <summary>
        /// Index 0 ("None") disables the group of target-height fields. Any other index, including
        /// -1 with nothing selected, enables it.
        /// </summary>
        private void SetQualificationAttributes()
        {
            if (cmbQualificaiton.SelectedIndex == 0)       // None
            {
                grpQualification.Enabled = false;

                return;
            }

            grpQualification.Enabled = true;
        }

        #endregion WIND LOAD
    }
}
