/*
 * Turns saved wave forces into a new nodal force case and shows its force totals. Loading the form
 * or pressing Refresh runs RefreshData, which shows the current load case name and sets
 * MaxLoadStep. Apply first runs the base class check IsDataGoodAfterReinitialize, whose override
 * here requires wave force data and a non-empty SSModel.wav. It then calls ToSeaStar.CapSeaLoad,
 * looks up SSModel.load, and creates the named case. ProcessFile then reads the file's fixed-width
 * lines into one DrNodalForce per node and adds them to DbScreen.NodalForce.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;


namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Builds a new nodal force case from the wave kinematics load file and reports the force
	/// totals.
	/// </summary>
	public class FrmCreatePushoverLoad : FrmResultsBase
	{
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblLcName;

		private System.ComponentModel.Container components = null;

		public FrmCreatePushoverLoad()
		{
			InitializeComponent();
		}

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
		/// btnDone is also the CancelButton, so pressing Escape runs btnDone_Click and closes the
		/// form.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnQuery = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblLcName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(56, 149);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(112, 23);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(224, 149);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(104, 23);
			this.btnDone.TabIndex = 2;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(296, 45);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(24, 23);
			this.btnQuery.TabIndex = 21;
			this.btnQuery.Text = "?";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(184, 45);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(104, 20);
			this.txtName.TabIndex = 20;
			this.txtName.Text = "Push";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 45);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(168, 23);
			this.lblName.TabIndex = 19;
			this.lblName.Text = "New Pushove Load Case Name";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 47);
			this.label1.TabIndex = 22;
			this.label1.Text = "The new load pattern is to be created from a load step that can produce a maximum" +
				" total horizontal force from all wave kinematics forces at that load step.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(9, 10);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(127, 24);
			this.btnRefresh.TabIndex = 32;
			this.btnRefresh.Text = "Refresh LC Name:";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblLcName
			// 
			this.lblLcName.Location = new System.Drawing.Point(141, 10);
			this.lblLcName.Name = "lblLcName";
			this.lblLcName.Size = new System.Drawing.Size(218, 24);
			this.lblLcName.TabIndex = 31;
			this.lblLcName.Text = "LC Name";
			this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmCreatePushoverLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(384, 188);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.lblLcName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnQuery);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnApply);
			this.Name = "FrmCreatePushoverLoad";
			this.Text = "Create Pushover Load from Wave Kinematics";
			this.Load += new System.EventHandler(this.FrmCreatePushoverLoad_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Lists all nodal force case records, so the user can see which names are already taken
		/// before typing one into txtName.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			new DbNodalForceCase().ShowAllRecords();
		}

		/// <summary>
		/// Apply shows this when SSModel.load cannot be found after CapSeaLoad has run.
		/// </summary>
		void Message()
		{
			MessageBox.Show("Could not find pushover load pattern. You need to run a Generate Pushover Load Pattern Analysis first.", "Action Order Error");
		}

		bool CheckWaveKinematicsFile()
		{
			// The file must exist and hold at least one byte. PeekChar returns -1 on an empty
			// stream.
			if (LoadCaseUtil.GetValidFileFullName("SSModel.wav") == null) {
				MessageBox.Show("No wave kinematics data are found.", "Data Error");
				return false;
			}
			BinaryReader br = LoadCaseUtil.GetBinaryReader("SSModel.wav");
			if (br.PeekChar() == (-1)) {
				MessageBox.Show("No wave kinematics data are found.", "Data Error");
				br.Close();
				return false;
			}
			br.Close();
			return true;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Before process
			if(!IsDataGoodAfterReinitialize())  
				return;

			string loadCaseName = txtName.Text;
			// A null, empty or blank name stops Apply. The trimmed name is used for the case and
			// as the prefix of each force record name.
			if (loadCaseName == null || loadCaseName.Trim().Length == 0) {
				MessageBox.Show("Need to provide a new pushover load pattern name.", "Data Error");
				return;
			}
			loadCaseName = loadCaseName.Trim();

			string fileName = LoadCaseUtil.GetValidFileFullName("SSModel.wav");
			if (fileName == null) {
				MessageBox.Show("No wave kinematics data are found.", "Data Error");
				return;
			}
			// The path must contain ".lcd". Otherwise LastIndexOf gives -1 and Substring throws.
			string baseName = fileName.Substring(0, fileName.LastIndexOf(".lcd"));
			// The base path keeps everything before the last ".lcd", so a path such as
			// dir/job.lcd/SSModel.wav gives dir/job.
			ToSeaStar.CapSeaLoad(UtilG.GS.GetDouble(CapPropList.MUDLINE_ELEVATION, 0d), 1, baseName);
		
			// SSModel.load is looked up only after the CapSeaLoad call.
			fileName = LoadCaseUtil.GetValidFileFullName("SSModel.load");
			if (fileName == null) {
				Message();
				return;
			}
			// Nothing is read unless the new case can be created first.
			if (DbStatic.CreateNewNodalForceCase(loadCaseName))
				ProcessFile(fileName, loadCaseName);
		}

		/// <summary>
		/// A missing file is ignored without a message. Records are written to the database only
		/// after every line has parsed, so a bad line adds no records, although the case that Apply
		/// created remains.
		/// </summary>
		protected void ProcessFile(string DataFileName, string loadCaseName)
		{
			if (File.Exists(DataFileName)) {
				SortedList sl = new SortedList();

				string dataLine=null;
				StreamReader sr = new StreamReader (DataFileName);
				try {
					double fx, fy, fz;
					fx = fy = fz = 0.0;

					// The first line goes through the same loop, so it is treated as data unless
					// it is blank or a // comment.
					dataLine = sr.ReadLine();

					FrmStatusBox sb = new FrmStatusBox("Import " + DataFileName);

					// Fixed-width records: version 0-4, DOF 5-9, load 10-19, pressure 20-29, node
					// key 30-34. A line shorter than 35 characters throws and is reported with its
					// text.
					for (; dataLine != null; dataLine = sr.ReadLine()) {
						if (dataLine.Length == 0) continue;
						if (dataLine.StartsWith("//")) continue; // Skip the comment

						// Extract data
						int version = int.Parse(dataLine.Substring(0, 5));
						int seaDOF = int.Parse(dataLine.Substring(5, 5));
						double load =double. Parse(dataLine.Substring(10, 10));
						double pressure =double. Parse(dataLine.Substring(20, 10));
						// int.Parse and double.Parse accept the padding spaces in each field, so "
						// 12" gives node key 12. A field that fails to parse jumps to the catch.
						int NodeKey = int.Parse(dataLine.Substring(30, 5));

						// There is one force record per node key, named "<case>-<key>". Later
						// lines fill other components. A repeated DOF overwrites the component,
						// but the total adds both values.
						string loadName = loadCaseName + "-" + NodeKey;
						DrNodalForce nodalForce = (DrNodalForce) sl[loadName];
						if (nodalForce == null) {
							nodalForce = new DrNodalForce();
							nodalForce.Name = loadName;
							nodalForce.Node = DbScreen.Node.GetName(NodeKey);
							sl.Add(loadName, nodalForce);
						}

						// The load column is the value stored. Only DOFs 1-3 count toward the
						// totals. Other DOF numbers still create the node record.
						switch (seaDOF) {
							case 1:
								nodalForce.Force.X = load;
								fx += load;
								break;
							case 2:
								nodalForce.Force.Y = load;
								fy += load;
								break;
							case 3:
								nodalForce.Force.Z = load;
								fz += load;
								break;
							case 4:
								nodalForce.Moment.X = load;
								break;
							case 5:
								nodalForce.Moment.Y = load;
								break;
							case 6:
								nodalForce.Moment.Z = load;
								break;
						}// End of switch
					} // End of for

					DbNodalForce nodalForceDb = DbScreen.NodalForce;
					// SortedList orders by string key, so "Push-10" is added before "Push-2".
					foreach (DrNodalForce aNodalForce in sl.GetValueList()) {
						nodalForceDb.AddQuick(aNodalForce);
						sb.NextMessage(aNodalForce.Name);
					}
					sb.Exit();
					// Totals are summed in database units and converted for display with the unit
					// system named by the global setting.
					UnitSystem us = new UnitSystem(UtilG.GS.GetString(CapPropList.UNIT_SYSTEM));
					// Resultant magnitude: fx=3, fy=4, fz=0 gives 5.
					double sum = Math.Sqrt(fx*fx + fy*fy + fz*fz);
					MessageBox.Show(
						"Fx=" + us.FromDbForce(fx) + ", Fy=" + us.FromDbForce(fy) + 
						", Fz=" + us.FromDbForce(fz) + ", Sum=" + us.FromDbForce(sum) + " " + us.GetForceUnit(), "New Pushover Load Summary");
				} catch (Exception ex) {
					// dataLine holds the last line read, so the title shows the line that failed.
					MessageBox.Show(ex.Message, "File, " + DataFileName + ", Reading or Data Error with line data:  " + dataLine);
				}
				finally {
					// The reader is closed whether the import succeeded or failed.
					sr.Close();
				}		
			}
		}

		

		/// <summary>
		/// Sets the label and MaxLoadStep before Apply is first used.
		/// </summary>
		private void FrmCreatePushoverLoad_Load(object sender, System.EventArgs e)
		{
			RefreshData(true);
		}

		/// <summary>
		/// With always true, the label and MaxLoadStep are recomputed on every call. With always
		/// false, they are recomputed only after a load case change, because isChanged is reset to
		/// always after the unit check.
		/// </summary>
		override public void RefreshData(bool always)
		{
			bool isChanged = always;

			if (IsUnitChanged()) {
				RenewUnit();
				isChanged = true;
			}
			isChanged = always;
			if (IsLoadCaseChanged()) {
				RenewLoadCaseName();
				isChanged = true;
			}
			if (isChanged) {
				lblLcName.Text = CurrentLoadCaseName;
				
				// When there is no load step count, the count from GetWaveForceTotalNS is used.
				MaxLoadStep = LoadCaseUtil.GetMaxLoadStep();
				if (MaxLoadStep <=0)
					MaxLoadStep = ToSeaStar.GetWaveForceTotalNS();
			}
		}

		/// <summary>
		/// A MaxLoadStep of 0 passes. The check fails when MaxLoadStep is negative or
		/// GetWaveForceTotalNS returns 0 or less.
		/// </summary>
		protected override bool IsDataGood()
		{
			// Apply needs saved wave force data and a non-empty SSModel.wav.
			if (MaxLoadStep < 0 || (ToSeaStar.GetWaveForceTotalNS() <=0)) {
				MessageBox.Show("No wave force data are saved. Perform SeaStar analysis by saving wave forces.", "Information");
				return false;
			}
			if (!CheckWaveKinematicsFile())
				return false;
			return true;
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshData(true);
		}
	}
}
