/*
 * A dialog collects a load case name, a wind angle and a member scope, plus either a uniform speed
 * or NESC 250 parameters, and builds a member load from them with MemberCurrentLoad or
 * MemberNESC250Load. cmbApproach chooses the path: index 0 uses the typed speed converted to
 * database units, and index 1 uses the form's Nesc250BCD object, which the parameters dialog
 * edits. Display and Apply both call SetDataFromScreen first to fill LcName, VelocityInFt and
 * AngleInDeg. Display only shows the generated data, while Apply processes it and closes the
 * dialog on success. On load, the speed units are listed and the speed and angle are prefilled
 * from the stored current history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	public class FrmMemberCurrentLoad : FrmApplyCancel
	{
		private TextBox txtLcName;
		private Label label1;
		private Label label2;
		private ComboBox cmbApproach;
		private Label label3;
		private Button btnDisplay;
		private GroupBox grpUniformWind;
		private TextBox txtAngle;
		private Label label4;
		private Label lblSpeed;
		private TextBox txtSpeed;
		private ComboBox cmbSpeed;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label label6;
		private ComboBox cmbApplicable;
		
		/// <summary>
		/// SetDataFromScreen fills these before either load is built. VelocityInFt is in database
		/// speed units, converted from the unit chosen in cmbSpeed.
		/// </summary>
		double VelocityInFt, AngleInDeg;
		/// <summary>
		/// Holds the unit index selected in cmbSpeed. ToDbSpeed and FromDbSpeed convert through it,
		/// so Current must match the unit the typed text is in.
		/// </summary>
		protected UnitSystemWindSpeed SpeedUnit = new UnitSystemWindSpeed();
		protected DfWaterData WaterData0 = new DfWaterData();

		/// <summary>
		/// applicableType is used directly as the cmbApplicable index, so it must be 0 or 1, one of
		/// the two listed scopes. Any other value makes setting SelectedIndex throw.
		/// </summary>
		public FrmMemberCurrentLoad(DfWaterData wd, int applicableType )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			WaterData0 = wd;
            // The form's speed unit uses the air density of this water data.
            SpeedUnit.AirMassDensity = WaterData0.GetAirMassDensity();
			cmbApplicable.SelectedIndex = applicableType;
            // Setting the index fires cmbApproach_SelectedIndexChanged, which sets which data
            // group is visible.
            cmbApproach.SelectedIndex = 0;


		}

        /// <summary>
        /// Opens with the first member scope. A non-null nesc250BCD becomes the parameter set used
        /// by Display, Apply and the parameters dialog.
        /// </summary>
        public FrmMemberCurrentLoad(DfWaterData wd, xNESC250BCD nesc250BCD )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			WaterData0 = wd;
            SpeedUnit.AirMassDensity = WaterData0.GetAirMassDensity();
			cmbApplicable.SelectedIndex = 0;
            // Index 1 opens the form in NESC 250 mode. Without supplied parameters, the default
            // "250B" object is kept.
            cmbApproach.SelectedIndex = 1;
            if (nesc250BCD != null)
            {
                Nesc250BCD = nesc250BCD;
            }
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberCurrentLoad));
			this.txtLcName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbApproach = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnDisplay = new System.Windows.Forms.Button();
			this.grpUniformWind = new System.Windows.Forms.GroupBox();
			this.cmbSpeed = new System.Windows.Forms.ComboBox();
			this.txtSpeed = new System.Windows.Forms.TextBox();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.grp250 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnEditNESCData = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtAngle = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbApplicable = new System.Windows.Forms.ComboBox();
			this.chkDebug = new System.Windows.Forms.CheckBox();
			this.grpUniformWind.SuspendLayout();
			this.grp250.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(234, 359);
			this.btnCancel.Size = new System.Drawing.Size(96, 23);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(18, 359);
			this.btnApply.Size = new System.Drawing.Size(81, 23);
			// 
			// txtLcName
			// 
			this.txtLcName.Location = new System.Drawing.Point(150, 16);
			this.txtLcName.Name = "txtLcName";
			this.txtLcName.Size = new System.Drawing.Size(180, 20);
			this.txtLcName.TabIndex = 24;
			this.txtLcName.Text = "WindLoad";
			this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 236);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(305, 77);
			this.label1.TabIndex = 25;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(114, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "New Load Case Name";
			// 
			// cmbApproach
			// 
			this.cmbApproach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbApproach.Items.AddRange(new object[] {
            "Uniform Constant Wind ",
            "NESC 250 Load"});
			this.cmbApproach.Location = new System.Drawing.Point(150, 48);
			this.cmbApproach.Name = "cmbApproach";
			this.cmbApproach.Size = new System.Drawing.Size(180, 21);
			this.cmbApproach.TabIndex = 26;
			this.cmbApproach.SelectedIndexChanged += new System.EventHandler(this.cmbApproach_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(109, 13);
			this.label3.TabIndex = 27;
			this.label3.Text = "Wind Profile Defintion";
			// 
			// btnDisplay
			// 
			this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDisplay.Location = new System.Drawing.Point(110, 359);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(100, 23);
			this.btnDisplay.TabIndex = 28;
			this.btnDisplay.Text = "Display Only";
			this.btnDisplay.UseVisualStyleBackColor = true;
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// grpUniformWind
			// 
			this.grpUniformWind.Controls.Add(this.cmbSpeed);
			this.grpUniformWind.Controls.Add(this.txtSpeed);
			this.grpUniformWind.Controls.Add(this.lblSpeed);
			this.grpUniformWind.Location = new System.Drawing.Point(17, 163);
			this.grpUniformWind.Name = "grpUniformWind";
			this.grpUniformWind.Size = new System.Drawing.Size(313, 61);
			this.grpUniformWind.TabIndex = 31;
			this.grpUniformWind.TabStop = false;
			this.grpUniformWind.Text = "Uniform Constant Wind Data";
			// 
			// cmbSpeed
			// 
			this.cmbSpeed.FormattingEnabled = true;
			this.cmbSpeed.Location = new System.Drawing.Point(203, 24);
			this.cmbSpeed.Name = "cmbSpeed";
			this.cmbSpeed.Size = new System.Drawing.Size(101, 21);
			this.cmbSpeed.TabIndex = 31;
			this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
			// 
			// txtSpeed
			// 
			this.txtSpeed.Location = new System.Drawing.Point(102, 25);
			this.txtSpeed.Name = "txtSpeed";
			this.txtSpeed.Size = new System.Drawing.Size(90, 20);
			this.txtSpeed.TabIndex = 29;
			this.txtSpeed.Text = "0.0";
			this.txtSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSpeed
			// 
			this.lblSpeed.AutoSize = true;
			this.lblSpeed.Location = new System.Drawing.Point(16, 27);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(38, 13);
			this.lblSpeed.TabIndex = 28;
			this.lblSpeed.Text = "Speed";
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grp250
			// 
			this.grp250.Controls.Add(this.label7);
			this.grp250.Controls.Add(this.btnEditNESCData);
			this.grp250.Location = new System.Drawing.Point(23, 150);
			this.grp250.Name = "grp250";
			this.grp250.Size = new System.Drawing.Size(286, 58);
			this.grp250.TabIndex = 34;
			this.grp250.TabStop = false;
			this.grp250.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(84, 13);
			this.label7.TabIndex = 30;
			this.label7.Text = "NESC 250 Load";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnEditNESCData
			// 
			this.btnEditNESCData.Location = new System.Drawing.Point(126, 17);
			this.btnEditNESCData.Name = "btnEditNESCData";
			this.btnEditNESCData.Size = new System.Drawing.Size(142, 23);
			this.btnEditNESCData.TabIndex = 29;
			this.btnEditNESCData.Text = "Edit Load Parameters";
			this.btnEditNESCData.UseVisualStyleBackColor = true;
			this.btnEditNESCData.Click += new System.EventHandler(this.btnEditNESCData_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 122);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(149, 13);
			this.label4.TabIndex = 27;
			this.label4.Text = "Angle of Wind Direction  (deg)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(221, 119);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(109, 20);
			this.txtAngle.TabIndex = 26;
			this.txtAngle.Text = "0.0";
			this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(108, 13);
			this.label6.TabIndex = 33;
			this.label6.Text = "Applicaable Members";
			// 
			// cmbApplicable
			// 
			this.cmbApplicable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbApplicable.Items.AddRange(new object[] {
            "Selected Members Only",
            "Load Case Applicable Members"});
			this.cmbApplicable.Location = new System.Drawing.Point(150, 84);
			this.cmbApplicable.Name = "cmbApplicable";
			this.cmbApplicable.Size = new System.Drawing.Size(180, 21);
			this.cmbApplicable.TabIndex = 32;
			// 
			// chkDebug
			// 
			this.chkDebug.AutoSize = true;
			this.chkDebug.Location = new System.Drawing.Point(17, 326);
			this.chkDebug.Name = "chkDebug";
			this.chkDebug.Size = new System.Drawing.Size(157, 17);
			this.chkDebug.TabIndex = 35;
			this.chkDebug.Text = "Output Intermediate Reuslts";
			this.chkDebug.UseVisualStyleBackColor = true;
			// 
			// FrmMemberCurrentLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(342, 397);
			this.Controls.Add(this.chkDebug);
			this.Controls.Add(this.grpUniformWind);
			this.Controls.Add(this.grp250);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmbApplicable);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtAngle);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbApproach);
			this.Controls.Add(this.txtLcName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Name = "FrmMemberCurrentLoad";
			this.Text = "Member Wind Load Generation";
			this.Load += new System.EventHandler(this.FrmMemberCurrentLoad_Load);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtLcName, 0);
			this.Controls.SetChildIndex(this.cmbApproach, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.txtAngle, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.cmbApplicable, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.grp250, 0);
			this.Controls.SetChildIndex(this.grpUniformWind, 0);
			this.Controls.SetChildIndex(this.chkDebug, 0);
			this.grpUniformWind.ResumeLayout(false);
			this.grpUniformWind.PerformLayout();
			this.grp250.ResumeLayout(false);
			this.grp250.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Runs only when SetDataFromScreen succeeds. If building or processing the load throws,
        /// the error is shown and the dialog stays open.
        /// </summary>
        protected override void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (SetDataFromScreen())
				{
					bool ok = false;
					if (cmbApproach.SelectedIndex == 0)
					{
                        ok = (new MemberCurrentLoad(DbScreen.LoadCaseEditMacro, LcName, WaterData0, AngleInDeg, VelocityInFt, cmbApplicable.SelectedIndex)).Process(); 
					}
					else
					{
                        // The angle from the form overrides the one in the NESC parameters. The
                        // same object is edited in place by the parameters dialog, so edits
                        // persist between Display and Apply.
                        Nesc250BCD.WindAgnleInDeg = AngleInDeg;
                        // Apply passes null for the intermediate list, so it never collects
                        // intermediate results, whatever chkDebug shows.
                        ok = (new MemberNESC250Load(DbScreen.LoadCaseEditMacro, LcName, WaterData0, Nesc250BCD, cmbApplicable.SelectedIndex, null)).Process();
					}
					if (ok)
					{
						// The dialog closes with OK only when processing reports success.
						// Otherwise it stays open for correction.
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
			catch (Exception exc)
			{
				// exc.ToString includes the exception type and stack trace, not just the message.
				MessageBox.Show("Bad Data: " + exc.ToString(),
					"Bad Input Data");
				return;
			}
		}

		/// <summary>
		/// Speed and angle are parsed in both approaches, so a bad speed entry blocks an NESC 250
		/// load too. Returns false, after reporting, on any parse failure.
		/// </summary>
		protected override bool SetDataFromScreen()
		{
			try
			{
				LcName = txtLcName.Text;
				// The unit must be taken from the combo before parsing, because ToDbSpeed reads
				// txtSpeed in SpeedUnit's current unit.
				SpeedUnit.Current = cmbSpeed.SelectedIndex;
				VelocityInFt = SpeedUnit.ToDbSpeed(txtSpeed.Text);
				// Double.Parse uses the current culture, so a blank or non-numeric angle throws
				// and is reported below.
				AngleInDeg = Double.Parse(txtAngle.Text);
			}
			catch (Exception exc)
			{
				MessageUtil.NotSaveBadData(exc);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always false, so closing never prompts about unsaved changes.
		/// </summary>
		protected override bool IsDataModified()
		{
			return false;
		}

        /// <summary>
        /// This is static, so the last name entered persists across instances of the dialog for the
        /// session and is restored on load.
        /// </summary>
        private static string LcName = "WindLoad";
        private CheckBox chkDebug;
        private Label label7;
        private GroupBox grp250;
        private Button btnEditNESCData;
        /// <summary>
        /// Each form instance starts with a "250B" parameter set unless the second constructor
        /// replaces it.
        /// </summary>
        xNESC250BCD Nesc250BCD = new xNESC250BCD("250B");

        /// <summary>
        /// Setting cmbSpeed.SelectedIndex here fires cmbSpeed_SelectedIndexChanged, which converts
        /// the designer's "0.0" and sets the speed label. The history values then overwrite the
        /// text.
        /// </summary>
        private void FrmMemberCurrentLoad_Load(object sender, EventArgs e)
        {
            cmbSpeed.Items.AddRange(UnitSystemWindSpeed.Names);
            cmbSpeed.SelectedIndex = SpeedUnit.Current; 
			
			txtLcName.Text = LcName;
            if (LcName != null && LcName.Trim().Length > 0)
            {
                txtLcName.Text = LcName;
            }

            // Speed and angle are prefilled from the maximum velocity and its direction in the
            // stored current history. X is in database speed units and converted for display; Y is
            // shown as degrees unchanged.
            DfCurrentHistory ch = new DfCurrentHistory();
            ch.Read();
            Double2D vd = ch.GetMaximumVelocityAndDireciton();
            txtSpeed.Text = ObjectUtil.ToDisplayStringShort(SpeedUnit.FromDbSpeed(vd.X));
            txtAngle.Text = ObjectUtil.ToDisplayStringShort(vd.Y);
        }

		/// <summary>
		/// Follows the same input path as Apply, but the dialog stays open. The
		/// intermediate-results option affects only the NESC 250 path.
		/// </summary>
		private void btnDisplay_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (SetDataFromScreen())
				{
					if (cmbApproach.SelectedIndex == 0)
					{
                        (new MemberCurrentLoad(DbScreen.LoadCaseEditMacro, LcName, WaterData0, AngleInDeg, VelocityInFt, cmbApplicable.SelectedIndex)).DisplayDataOnly(); 
					}
					else
					{
                        Nesc250BCD.WindAgnleInDeg = AngleInDeg;
						// A null list means no intermediate results are collected. A list is
						// created only when the option is checked.
						ArrayList aryStrings = null; 
						if (chkDebug.Checked)
						{
							aryStrings = new ArrayList();
						}

						(new MemberNESC250Load(DbScreen.LoadCaseEditMacro, LcName, WaterData0, Nesc250BCD, cmbApplicable.SelectedIndex, aryStrings)).DisplayDataOnly();
						// The table is written only if the calculation added lines.
						if (aryStrings != null && aryStrings.Count > 0)
						{
                            // The list is passed with a header line that starts with "//" and
                            // names the case through GetDisplayName.
                            com.solvetix.UtilG.WriteData.ToTable(aryStrings, "//Intermediate results for NESC Load 250 Calculations for the case of " + Nesc250BCD.GetDisplayName());
						}
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Bad Data: " + exc.ToString(),
					"Bad Input Data");
				return;
			}
		}

		private void cmbApproach_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetApproachAttributes(cmbApproach.SelectedIndex);
		}

		/// <summary>
		/// dataType 0 shows the uniform speed group, and any other value shows the NESC 250 group.
		/// The two groups overlap on the form, so only one is visible at a time.
		/// </summary>
		private void SetApproachAttributes(int dataType)
		{
			if (dataType == 0)
			{
				grpUniformWind.Visible = true;
                grp250.Visible = false; 
			}
			else
			{
				grpUniformWind.Visible = false;
                grp250.Visible = true; 
			}
		}

		/// <summary>
		/// The typed value is read in the unit still held by SpeedUnit.Current, which is the
		/// previous selection, and only then is the unit switched and the value redisplayed in the
		/// new unit. Reordering these lines would reinterpret the number instead of converting it.
		/// </summary>
		private void cmbSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				double v = SpeedUnit.ToDbSpeed(txtSpeed.Text);
				SetSpeedLabel(cmbSpeed.SelectedIndex);
				txtSpeed.Text = ObjectUtil.ToDisplayStringShort(SpeedUnit.FromDbSpeed(v));			
			}
			catch (Exception exc)
			{
				// On a parse failure the unit still switches and the label updates, but the text
				// stays as typed. It is then read in the new unit, for example "abc" fails and the
				// next read also fails until it is corrected.
				SetSpeedLabel(cmbSpeed.SelectedIndex);
				MessageBox.Show("Bad Data: " + exc.Message,
					"Bad Input Data");
			}
		}

		/// <summary>
		/// Also stores the unit index, so this call is what changes the unit that later ToDbSpeed
		/// calls use.
		/// </summary>
		private void SetSpeedLabel(int speedType)
		{
			SpeedUnit.Current = speedType;
			// Unit indexes 5 and above are treated as pressure units, so the label switches to
			// pressure.
			if (speedType >= 5)
			{
				lblSpeed.Text = "Wind Pressure";
			}
			else
			{
				lblSpeed.Text = "Wind Speed";
			}
		}

        /// <summary>
        /// The dialog's result is not checked. The next Display or Apply uses Nesc250BCD in
        /// whatever state the dialog leaves it.
        /// </summary>
        private void btnEditNESCData_Click(object sender, EventArgs e)
        {
            FrmNESC250BCD f250 = new FrmNESC250BCD(Nesc250BCD );
            f250.ShowDialog(); 
        }
	}
}
