/*
 * Edits the wave and water-level inputs of one load case's code check configuration and starts
 * joint brace strength updates for selected members. On load the form reads the edit macro, the
 * configuration file and the water data, adds the length unit to the labels, and fills the text
 * boxes. Values are converted by the unit system between database units and display units.
 * SaveFromScreen copies the boxes into ConfFile1 in memory, Save also writes the file, and Done
 * compares ConfFile1 with a fresh read before closing. Both update buttons push the screen values
 * into ConfFile1 first, and the individual update passes that same instance to a child form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Forms
{
	public class FrmMSLJointStrength : FrmCapBase
	{
		/// <summary>
		/// Built once from the unit-system property. FromDbLength converts stored values for
		/// display, and ToDbLength parses text back into database length units.
		/// </summary>
		public UtilG.UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private UtilG.IRefresh ParentRefresh;
		
		private Button btnDone;
		private DB.Objects.DbWaveData dbWaveData = new DB.Objects.DbWaveData("Default");
		private DB.Objects.DfWaterData WD = new DB.Objects.DfWaterData();
		private DB.Objects.DfEditMacro editMacro = new DB.Objects.DfEditMacro();
		private TextBox txtMWSEL;
		private TextBox txtWaveLength;
		private TextBox txtWaveHeight;
		private Label lblWaterDepth;
		private Label lblWaveLength;
		private Label lblWaveHeight;
		private Label lblMudline;
		private TextBox txtMudline;
		private Button btnResetHydro;
		/// <summary>
		/// Stays null until the Load handler creates and reads it. SaveFromScreen, Save and the
		/// Done comparison all use it, so they rely on Load having run.
		/// </summary>
		private SpecialFiles.FileCodeCheckConfiguration ConfFile1;
		private TabControl tabControl1;
		private TabPage tabHydrostatics;
		private Label label7;
		private TabPage tabUpdate;
		private GroupBox grpJtStrength;
		private Label lblLoadStep;
		private NumericUpDown nudStrLS;
		private Button btnStrUpdate;
		private TextBox txtStrASIF;
		private Label label15;
		private Button btnIndividual;
		private Label label1;
		/// <summary>
		/// Holds at most one brace window. The Individual button replaces it, and
		/// CloseAllChildrenWindows closes it on dispose.
		/// </summary>
		private CodeCheck.FrmMSLJointBraceStrength FrmMSLJointBraceStrength1;

		/// <summary>
		/// Set from the constructor argument. It locates the configuration file and the macro,
		/// supplies the title suffix and is used for the force file check.
		/// </summary>
		private string LoadCaseFolder;

        private System.ComponentModel.Container components = null;

		public FrmMSLJointStrength(string lcFolder, UtilG.IRefresh iRefresh) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadCaseFolder = lcFolder;

			this.ParentRefresh = iRefresh;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Child brace windows are closed before the parent is told to refresh, so none stays
			// open over a disposed owner.
			CloseAllChildrenWindows();

			if(this.ParentRefresh != null) {
				// The parent refresh runs on every dispose, whether or not anything was saved.
				this.ParentRefresh.RefreshAction(RefreshItem.CodeCheckProcessed);
			}

            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
		}

		/// <summary>
		/// Does nothing if no brace window was ever opened. Otherwise the window is closed while it
		/// is still visible or not yet disposed.
		/// </summary>
		private void CloseAllChildrenWindows() {
			if(this.FrmMSLJointBraceStrength1 != null) {
				if(this.FrmMSLJointBraceStrength1.Visible || 
					!this.FrmMSLJointBraceStrength1.IsDisposed) this.FrmMSLJointBraceStrength1.Close();
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnDone = new System.Windows.Forms.Button();
			this.btnResetHydro = new System.Windows.Forms.Button();
			this.lblMudline = new System.Windows.Forms.Label();
			this.txtMudline = new System.Windows.Forms.TextBox();
			this.lblWaterDepth = new System.Windows.Forms.Label();
			this.txtMWSEL = new System.Windows.Forms.TextBox();
			this.lblWaveLength = new System.Windows.Forms.Label();
			this.txtWaveLength = new System.Windows.Forms.TextBox();
			this.lblWaveHeight = new System.Windows.Forms.Label();
			this.txtWaveHeight = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabHydrostatics = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.tabUpdate = new System.Windows.Forms.TabPage();
			this.btnIndividual = new System.Windows.Forms.Button();
			this.txtStrASIF = new System.Windows.Forms.TextBox();
			this.grpJtStrength = new System.Windows.Forms.GroupBox();
			this.btnStrUpdate = new System.Windows.Forms.Button();
			this.lblLoadStep = new System.Windows.Forms.Label();
			this.nudStrLS = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabHydrostatics.SuspendLayout();
			this.tabUpdate.SuspendLayout();
			this.grpJtStrength.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStrLS)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(128, 316);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(168, 23);
			this.btnDone.TabIndex = 0;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnResetHydro
			// 
			this.btnResetHydro.Location = new System.Drawing.Point(312, 64);
			this.btnResetHydro.Name = "btnResetHydro";
			this.btnResetHydro.Size = new System.Drawing.Size(64, 136);
			this.btnResetHydro.TabIndex = 4;
			this.btnResetHydro.Text = "Reset to Load Case Default";
			this.btnResetHydro.Click += new System.EventHandler(this.btnResetHydro_Click);
			// 
			// lblMudline
			// 
			this.lblMudline.Location = new System.Drawing.Point(16, 192);
			this.lblMudline.Name = "lblMudline";
			this.lblMudline.Size = new System.Drawing.Size(168, 16);
			this.lblMudline.TabIndex = 9;
			this.lblMudline.Text = "Mudline Elevation (";
			// 
			// txtMudline
			// 
			this.txtMudline.Location = new System.Drawing.Point(200, 184);
			this.txtMudline.Name = "txtMudline";
			this.txtMudline.Size = new System.Drawing.Size(96, 20);
			this.txtMudline.TabIndex = 3;
			this.txtMudline.Text = "0.0";
			this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaterDepth
			// 
			this.lblWaterDepth.Location = new System.Drawing.Point(16, 136);
			this.lblWaterDepth.Name = "lblWaterDepth";
			this.lblWaterDepth.Size = new System.Drawing.Size(168, 37);
			this.lblWaterDepth.TabIndex = 5;
			this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
			// 
			// txtMWSEL
			// 
			this.txtMWSEL.Location = new System.Drawing.Point(200, 144);
			this.txtMWSEL.Name = "txtMWSEL";
			this.txtMWSEL.Size = new System.Drawing.Size(96, 20);
			this.txtMWSEL.TabIndex = 2;
			this.txtMWSEL.Text = "0.0";
			this.txtMWSEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaveLength
			// 
			this.lblWaveLength.Location = new System.Drawing.Point(16, 104);
			this.lblWaveLength.Name = "lblWaveLength";
			this.lblWaveLength.Size = new System.Drawing.Size(168, 23);
			this.lblWaveLength.TabIndex = 3;
			this.lblWaveLength.Text = "Wave Length (";
			// 
			// txtWaveLength
			// 
			this.txtWaveLength.Location = new System.Drawing.Point(200, 104);
			this.txtWaveLength.Name = "txtWaveLength";
			this.txtWaveLength.Size = new System.Drawing.Size(96, 20);
			this.txtWaveLength.TabIndex = 1;
			this.txtWaveLength.Text = "0.0";
			this.txtWaveLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaveHeight
			// 
			this.lblWaveHeight.Location = new System.Drawing.Point(16, 64);
			this.lblWaveHeight.Name = "lblWaveHeight";
			this.lblWaveHeight.Size = new System.Drawing.Size(168, 23);
			this.lblWaveHeight.TabIndex = 1;
			this.lblWaveHeight.Text = "Wave Height (";
			// 
			// txtWaveHeight
			// 
			this.txtWaveHeight.Location = new System.Drawing.Point(200, 64);
			this.txtWaveHeight.Name = "txtWaveHeight";
			this.txtWaveHeight.Size = new System.Drawing.Size(96, 20);
			this.txtWaveHeight.TabIndex = 0;
			this.txtWaveHeight.Text = "0.0";
			this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabHydrostatics);
			this.tabControl1.Controls.Add(this.tabUpdate);
			this.tabControl1.Location = new System.Drawing.Point(8, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(416, 302);
			this.tabControl1.TabIndex = 1;
			// 
			// tabHydrostatics
			// 
			this.tabHydrostatics.Controls.Add(this.label7);
			this.tabHydrostatics.Controls.Add(this.lblWaveHeight);
			this.tabHydrostatics.Controls.Add(this.txtWaveHeight);
			this.tabHydrostatics.Controls.Add(this.btnResetHydro);
			this.tabHydrostatics.Controls.Add(this.lblMudline);
			this.tabHydrostatics.Controls.Add(this.txtMudline);
			this.tabHydrostatics.Controls.Add(this.lblWaterDepth);
			this.tabHydrostatics.Controls.Add(this.txtMWSEL);
			this.tabHydrostatics.Controls.Add(this.lblWaveLength);
			this.tabHydrostatics.Controls.Add(this.txtWaveLength);
			this.tabHydrostatics.Location = new System.Drawing.Point(4, 22);
			this.tabHydrostatics.Name = "tabHydrostatics";
			this.tabHydrostatics.Size = new System.Drawing.Size(408, 276);
			this.tabHydrostatics.TabIndex = 1;
			this.tabHydrostatics.Text = "Hydrostatic";
			this.tabHydrostatics.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 14);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(360, 33);
			this.label7.TabIndex = 110;
			this.label7.Text = "Hydrostatic Data used to determine member interal forces for joint classification" +
    " only";
			// 
			// tabUpdate
			// 
			this.tabUpdate.Controls.Add(this.btnIndividual);
			this.tabUpdate.Controls.Add(this.txtStrASIF);
			this.tabUpdate.Controls.Add(this.grpJtStrength);
			this.tabUpdate.Controls.Add(this.lblLoadStep);
			this.tabUpdate.Controls.Add(this.nudStrLS);
			this.tabUpdate.Controls.Add(this.label15);
			this.tabUpdate.Location = new System.Drawing.Point(4, 22);
			this.tabUpdate.Name = "tabUpdate";
			this.tabUpdate.Size = new System.Drawing.Size(408, 276);
			this.tabUpdate.TabIndex = 4;
			this.tabUpdate.Text = "Update";
			this.tabUpdate.UseVisualStyleBackColor = true;
			// 
			// btnIndividual
			// 
			this.btnIndividual.Location = new System.Drawing.Point(22, 232);
			this.btnIndividual.Name = "btnIndividual";
			this.btnIndividual.Size = new System.Drawing.Size(360, 22);
			this.btnIndividual.TabIndex = 130;
			this.btnIndividual.Text = "Individual Joint Brace Update ";
			this.btnIndividual.Click += new System.EventHandler(this.btnIndividual_Click);
			// 
			// txtStrASIF
			// 
			this.txtStrASIF.Location = new System.Drawing.Point(303, 56);
			this.txtStrASIF.Name = "txtStrASIF";
			this.txtStrASIF.Size = new System.Drawing.Size(79, 20);
			this.txtStrASIF.TabIndex = 129;
			this.txtStrASIF.Text = "1.0";
			this.txtStrASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpJtStrength
			// 
			this.grpJtStrength.Controls.Add(this.label1);
			this.grpJtStrength.Controls.Add(this.btnStrUpdate);
			this.grpJtStrength.Location = new System.Drawing.Point(7, 90);
			this.grpJtStrength.Name = "grpJtStrength";
			this.grpJtStrength.Size = new System.Drawing.Size(390, 127);
			this.grpJtStrength.TabIndex = 108;
			this.grpJtStrength.TabStop = false;
			this.grpJtStrength.Text = "Member Strength Update for All Selected Members";
			// 
			// btnStrUpdate
			// 
			this.btnStrUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStrUpdate.Location = new System.Drawing.Point(15, 84);
			this.btnStrUpdate.Name = "btnStrUpdate";
			this.btnStrUpdate.Size = new System.Drawing.Size(360, 23);
			this.btnStrUpdate.TabIndex = 127;
			this.btnStrUpdate.Text = "Update All Applicable Now";
			this.btnStrUpdate.Click += new System.EventHandler(this.btnStrUpdate_Click);
			// 
			// lblLoadStep
			// 
			this.lblLoadStep.Location = new System.Drawing.Point(3, 20);
			this.lblLoadStep.Name = "lblLoadStep";
			this.lblLoadStep.Size = new System.Drawing.Size(238, 33);
			this.lblLoadStep.TabIndex = 47;
			this.lblLoadStep.Text = "Load Step in determining joint classification and chord force state";
			// 
			// nudStrLS
			// 
			this.nudStrLS.Location = new System.Drawing.Point(303, 25);
			this.nudStrLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nudStrLS.Name = "nudStrLS";
			this.nudStrLS.Size = new System.Drawing.Size(92, 20);
			this.nudStrLS.TabIndex = 125;
			this.nudStrLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(4, 56);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(280, 20);
			this.label15.TabIndex = 128;
			this.label15.Text = "Strength Scale Factor (1 Recommended)";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(15, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 47);
			this.label1.TabIndex = 128;
			this.label1.Text = "Selected members are updated only when they are associated nodes set for Joint Co" +
    "de Check and have a name starting with \"JntFlx\" and have a general cross section" +
    " type (not tubular or AISC).";
			// 
			// FrmMSLJointStrength
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(430, 347);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnDone);
			this.Name = "FrmMSLJointStrength";
			this.Text = "MS Joint Strength Generation";
			this.Load += new System.EventHandler(this.FrmMSLJointStrength_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabHydrostatics.ResumeLayout(false);
			this.tabHydrostatics.PerformLayout();
			this.tabUpdate.ResumeLayout(false);
			this.tabUpdate.PerformLayout();
			this.grpJtStrength.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudStrLS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmMSLJointStrength_Load(object sender, System.EventArgs e) {
			editMacro.Read(this.LoadCaseFolder);
			// The title gets the first name of the folder's last path portion in parentheses.
			this.Text += " (" + FileUtil.GetFirstName(FileUtil.GetLastPortionName(LoadCaseFolder)) + ")";

			// Each designer label text ends with an open parenthesis, so this closes it. For
			// example, "Wave Height (" with unit "ft" becomes "Wave Height (ft)".
			string UnitName = unit.GetLengthUnit() + ")";
			lblWaveLength.Text += UnitName;
			lblWaveHeight.Text += UnitName;
			lblWaterDepth.Text += UnitName;
			lblMudline.Text += UnitName;

			// The configuration must be read before SetDataToScreen uses it. The water data read
			// here supplies the defaults for the reset button.
			ConfFile1 = new FileCodeCheckConfiguration(LoadCaseFolder);
			ConfFile1.Read();
			WD.Read();	// Read Water Data

			SetDataToScreen();
		}

		private void SetDataToScreen() {
			// The file stores database length units, which are converted here for display.
			// SaveFromScreen reverses this with ToDbLength.
			txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveHeight()));
			txtWaveLength.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveLength()));
			txtMWSEL.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaterSurfaceElevation()));
			txtMudline.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetMudlineElevation()));
			// CaseNumber is read but not used here.
			string CaseNumber = ConfFile1.GetMemberCodeCheckCode();
			
			// A negative maximum only shows a warning, and the form still loads normally.
			int maxLS = LoadCaseUtil.GetMaxLoadStep();
			if(maxLS < 0) {
				MessageBox.Show("No code check analysis are found for the selected load case.");
			}

			// maxLS is only checked for the warning. The extra two steps for an existing force
			// file are never applied to nudStrLS, so its maximum stays at the designer value.
			if(LoadCaseUtil.RsmForceFileExist(LoadCaseFolder)) maxLS += 2;
		}

		private void SaveFromScreen() {
			// Each value is parsed from the raw text inside ToDbLength. A failure there throws to
			// the caller, which reports it.
			ConfFile1.SetWaveHeight(unit.ToDbLength(txtWaveHeight.Text));
			ConfFile1.SetWaveLength(unit.ToDbLength(txtWaveLength.Text));
			ConfFile1.SetWaterSurfaceElevation(unit.ToDbLength(txtMWSEL.Text));
			ConfFile1.SetMudlineElevation(unit.ToDbLength(txtMudline.Text));
		}

		/// <summary>
		/// Returns false after reporting the error. Because SaveFromScreen has already run, some
		/// setters may have applied before a later field failed to parse.
		/// </summary>
		private bool Save() {
			try {
				SaveFromScreen();
				ConfFile1.Save();
				return true;
			} catch(Exception exp) {
				MessageBox.Show("Bad Data :" + exp.Message);
				return false;
			}
		}

		private void CloseWindow() {
			FileSSModelGravity.CloseData();
			this.Close();
		}

		/// <summary>
		/// Done compares the edited values against a fresh read of the saved configuration. Yes
		/// saves, No closes without saving, and any other answer keeps the dialog open. Any
		/// exception, including bad unit text, is reported and the dialog stays open.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e) {
			try {
				SaveFromScreen();
				FileCodeCheckConfiguration ConfFile2 = new FileCodeCheckConfiguration(LoadCaseFolder);
				ConfFile2.Read();
				// If the in-memory edits match the saved file, the form closes without asking.
				if(!ConfFile1.EqualD(ConfFile2)) {
					DialogResult result = MessageUtil.ConfirmationCancel("Code Check Data have been Changed but not yet executed. Do you want to save the changes?");
					if(DialogResult.Yes.Equals(result)) {
                        // The result of Save is ignored, so a failed save shows its error and the
                        // window still closes.
                        Save();
                    } else if(!DialogResult.No.Equals(result)) {
						return;
					}
				}
			} catch(Exception exp) {
				MessageBox.Show("Bad Data :" + exp.Message);
				return;
			}
			CloseWindow();
		}

		private void btnPerform_Click(object sender, System.EventArgs e) {
			// Returns without a message when the load case data is invalid. The code check runs
			// only after a successful save.
			if(!LoadCaseUtil.HasValidLoadCaseData()) return;
			if(!Save()) return;
			CodeCheck.PerformCodeCheck pCodeCheck = new CodeCheck.PerformCodeCheck(this.LoadCaseFolder, ConfFile1);
			pCodeCheck.Process();
		}

		private void btnResetHydro_Click(object sender, System.EventArgs e) {
			// The reset adds storm surge to the mean water surface, so the default surface is the
			// still water level plus surge. For example, 30.0 plus 1.5 gives 31.5 in database
			// length units.
			txtMWSEL.Text = ToDisplayString(unit.FromDbLength(WD.WaterSurfaceZElevMean + editMacro.StormSurge));
			txtMudline.Text = ToDisplayString(unit.FromDbLength(WD.MudLineZElev));
			// Wave height and length keep their current text when the default wave record has no
			// data. Only the water surface and mudline are reset then.
			if(dbWaveData.WaveData != null) {
				double wHeight = dbWaveData.WaveData.Height;
				txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(wHeight));
				txtWaveLength.Text = ToDisplayString(unit.FromDbLength(dbWaveData.WaveData.GetWaveLength(WD.Gravity)));
			}
		}
		/// <summary>
		/// A double is formatted with ObjectUtil.Format. Any other value, including null, goes to
		/// ObjectUtil.ToString.
		/// </summary>
		public static string ToDisplayString(object data) {
			if(data is double) {
				return com.solvetix.Objects.ObjectUtil.Format((double)data); 
			}

			return com.solvetix.Objects.ObjectUtil.ToString(data);
		}

		private void btnStrUpdate_Click(object sender, System.EventArgs e) {
			// The whole update is skipped without a message when the load case data is not valid.
			if(LoadCaseUtil.HasValidLoadCaseData()) 
			{
				// double.TryParse uses the current culture. Bad text is reported and the update
				// is not run.
				double StrSF;
				if(!double.TryParse(txtStrASIF.Text, out StrSF)) {
					MessageBox.Show("Bad Data :" + txtStrASIF.Text);
					return;
				}
				// An exact comparison is used, so any value other than 1.0, such as 1.00001, asks
				// for confirmation.
				if(StrSF!=1.0) {
					DialogResult result = MessageUtil.Confirmation("Recomended Scale Factor is 1 because factors of satefy have been removed in the calculations. Are you sure to continue the update?","Warning");
					if(result!=DialogResult.Yes) return;
				}

				// Only names are collected. The member objects are not passed on.
				ArrayList GenericNames = new ArrayList();
				
				foreach(DrGenericMember obj in DbScreen.GenericMember.GetSelectedList()) {
					// Only selected members whose name starts with "JntFlx" (case-sensitive) are
					// sent on. The further node and cross-section filtering described on the form
					// happens in the update call.
					if(obj.Name.StartsWith("JntFlx")) {
						GenericNames.Add(obj.Name);
					}
				}

				// Nothing is saved in this case, because the early return comes before the Save
				// call.
				if(GenericNames.Count<=0) {
					MessageBox.Show("No applicable Joint Flexibilty Elements are selected?","Information");
					return;	// Not applicable
				}

				// The configuration is saved before the update so that PerformCodeCheck works from
				// the values on screen.
				if(Save()) {
					CodeCheck.PerformCodeCheck pCodeCheck = new CodeCheck.PerformCodeCheck(this.LoadCaseFolder, ConfFile1);
					// Du and Dd are fixed values, not user input, but they are still passed
					// through the same check as the joint code check form.
					double Du = 2.2;
					double Dd = 0.2;
					if(!CodeCheck.FrmJointCodeCheck.Check(Du,Dd)) 
						return;	// invalid input

					// The load step comes from nudStrLS, whose designer range is 0 to 999999. Its
					// decimal value is cast to int. The returned names are shown together, with
					// their count in the title.
					ArrayList strList = pCodeCheck.ProcessJntBraceStrengthUpdates((int)this.nudStrLS.Value, GenericNames, StrSF, Du,Dd);
					new MessageTextBox(UtilG.StringUtil.GetNameListString(strList, ", "), "Updated Brace Names (" + strList.Count.ToString() + ")", this);
				}

			}
		}

		private void btnIndividual_Click(object sender, System.EventArgs e) {
			if(LoadCaseUtil.HasValidLoadCaseData()) { 
				// The edits are applied to ConfFile1 in memory but not saved. The child form
				// receives that same instance, so it sees the unsaved values.
				SaveFromScreen();
				// Only one brace window is kept. A visible one is closed before a new one replaces
				// the field.
				if(this.FrmMSLJointBraceStrength1 != null && FrmMSLJointBraceStrength1.Visible) FrmMSLJointBraceStrength1.Close();
				// The child receives this form, the shared ConfFile1 and editMacro. Changes it
				// makes to those objects are seen by this form.
				this.FrmMSLJointBraceStrength1 = new CodeCheck.FrmMSLJointBraceStrength(this, this.ConfFile1, this.editMacro);
				FrmMSLJointBraceStrength1.Show();
			}
		}
	}
}
