/*
 * Writes chosen mode shape vectors of the current load case to a text file, one row per node DOF.
 * The Load handler restores the last choices from static fields, and btnApply_Click stores them
 * again before calling Process, so the settings carry over to later instances of the form.
 * RefreshData reloads the load case name and the count of mode shape periods, and that count
 * bounds the mode numbers Process accepts. Process checks the list and asks for a file name. It
 * then walks the nodes in node-code order, maps each node's six DOFs to equation numbers, and
 * writes each mode's value, either scaled to length or multiplied by nodal mass.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{

	public class FrmCreateModeShapes : FrmResultsBase
	{
		/// <summary>
		/// These statics hold the last dialog choices and output file name for the whole
		/// application session, not per form instance.
		/// </summary>
		static bool IsFileToOpen;
		static int OptionType;
		static string NumberTxt;
		static string FileNameToWrite;
		static bool MassIncluded;
		/// <summary>
		/// Set by RefreshData; maxModeShape is the upper bound Process checks input numbers
		/// against.
		/// </summary>
		ArrayList ModeShapePeriods;
		int maxModeShape;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblLcName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbOption;
		private System.Windows.Forms.CheckBox chkOpen;
		private System.Windows.Forms.TextBox txtMaximum;
		private System.Windows.Forms.CheckBox chkMass;
		protected System.Windows.Forms.TextBox txtList;
		private System.Windows.Forms.Label lblList;

		public FrmCreateModeShapes(Form parent) : base(parent)
		{
			InitializeComponent();
		}

		private void FrmCreateModeShapes_Load(object sender, System.EventArgs e)
		{
			// Runs before the saved choices are restored, so maxModeShape is already set. On first
			// use NumberTxt is null and the list defaults to mode 1.
			RefreshData(true);
			chkOpen.Checked = IsFileToOpen;
			cmbOption.SelectedIndex = OptionType;
			if (NumberTxt == null) {
				txtList.Text = "1";
			}
			else {
				txtList.Text = NumberTxt;
			}
			chkMass.Checked = MassIncluded;
		}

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
				NeedToReprocess();
			
				// One entry per available mode, so the count is the highest valid mode number.
				ModeShapePeriods = LoadCaseUtil.GetModeShapePeriods();
				maxModeShape = ModeShapePeriods.Count;
				txtMaximum.Text = maxModeShape.ToString();
			}
		}

		protected void btnApply_Click(object sender, EventArgs e)
		{
			IsFileToOpen = chkOpen.Checked;
			OptionType = cmbOption.SelectedIndex;
			NumberTxt = txtList.Text;
			MassIncluded = chkMass.Checked;
			Process();
		}

		void Process()
		{
			if(!IsDataGoodAfterReinitialize())  
				return;

			ArrayList numberList = StringUtil.GetNumbers(txtList.Text);
			// A null parse result is treated as an empty list and rejected below.
			int numberCount = (numberList == null) ? 0 : numberList.Count;

			if(numberCount <= 0) {
				MessageUtil.BadData("Input numbers are not all valid.");
				return;
			}

			foreach (int aNumber in numberList) {
				// Accepts 1 through maxModeShape inclusive; with 10 periods, 10 passes and 11 or 0
				// is rejected.
				if (aNumber > maxModeShape || aNumber <= 0) {
					MessageUtil.BadData("Input number " + aNumber + " must be positive and smaller than " + maxModeShape);
					return;
				}
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();
			if(FileNameToWrite == null) 
				saveFileDialog.FileName  = "ModeShapes.txt";
			else
				saveFileDialog.FileName  = FileNameToWrite;

			if(saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return;

			// Remembered as the default name for the next save.
			FileNameToWrite = saveFileDialog.FileName;
			ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(saveFileDialog.FileName));
			ArrayList vectors = new ArrayList();
			int[] eqs = ToSeaStar.Equations;
			WriteData wd = new WriteData(saveFileDialog.FileName, false);
			wd.OpenFileToWriteAlways();
			wd.WriteLine("//1 = version Number");
			if (MassIncluded)
				wd.WriteLine("//Mode Shapes muliplied by Mass in units of (" + Unit.GetCurrentUnits() + ")");
			else
				wd.WriteLine("//Mode Shapes in a unit of (" + Unit.GetLengthUnit() + ")");

			wd.Write("//Node_Name DOF Eq_No");
			foreach (int aNumber in numberList) {
				vectors.Add(ToSeaStar.GetModeShapeVector(aNumber));
				wd.Write(" " + aNumber.ToString());
			}
			wd.WriteLine(""); // New line now

			// Nodal mass if included
			SortedList masses = null;
			if (MassIncluded) {
				masses = new SeaStarNodalMasses(LoadCaseUtil.GetLoadCaseFullName()).Get();
			}

			// Selected Node if included
			ArrayList selectedNodeList = null;
			// Indexes 2 and 3 are the two "Selected Nodes" entries in cmbOption.
			if (OptionType > 1) {
				selectedNodeList = ((DbEntityListHasName)DbScreen.Node).GetSelectedNameList();
			}

			int nodeID=0;
			// Each factor converts one database unit to the current display unit.
			double ToLength = Unit.FromDbLength(1);
			double ToMass = Unit.FromDbMass(1);
			double ToRotMass = Unit.FromDbRotMass(1);
			double ToForce = Unit.ToDbForce(1);
			double ToMoment = Unit.ToDbMoment(1);

			int sizeNode = DbNode.List.Count;
			double[] vectUnit = new double[numberCount];

			// The equation table stores the three translational DOFs of all nodes first, then the
			// rotations from maxDOF on. With 100 nodes, node index 4 and j = 4, the entry read is
			// eqs[12 + 300 + 1] = eqs[313]. Entries are 1-based, hence the -1 to index the
			// vectors.
			int maxDOF = sizeNode * 3;
			int sea = 0;
			Double6D mass6D = null;
			for (int i=0; i<sizeNode; i++) {
				nodeID = i + 1;  // sea star node name is node code (index +1) not its id
				string nodeName = ((DbEntityListHasName)DbScreen.Node).GetName(nodeID);
				if (nodeName == null) {
					nodeName = "-1"; // Missed node
					// Answering Yes stops the node loop but still closes the file; any other
					// answer skips only this node.
					DialogResult result = MessageUtil.Confirmation("The node with SeaStar ID " + (i+1) + " is missing. You need to at least recreate a SeaStar input file (if not to run the analysis) to establish a new link between CapView and SeaStar. Do you want to abort the process?");
					if (!result.Equals(DialogResult.Yes))
						continue; // Exclude the node without appying to the DOFs
					else
						break;
				}
				if (selectedNodeList != null && !selectedNodeList.Contains(nodeName))
					continue;  // Exclude the node without appying to the DOFs

				// With mass included, nodes that have no mass entry are left out of the file.
				if (masses != null) {
					mass6D = (Double6D) masses[nodeID];
					if (mass6D == null)
						continue;
				}

				int nodeDOFStartNo = i * 3;
				for (int j=0; j<6; j++) {
					if (j < 3) {
						sea = eqs[nodeDOFStartNo + j]-1;
					}
					else {
						sea = eqs[nodeDOFStartNo + maxDOF + j - 3]-1;
					}
				
					bool nonZero = false;
					for (int k=0; k<numberCount; k++) {
						double[] anArray = (double[]) vectors[k];
						vectUnit[k] = anArray[sea];
						if (vectUnit[k] != 0.0)
							nonZero = true;
					}
					// Options 0 and 2 drop a DOF row when it is zero in every selected mode.
					if ((OptionType == 0 || OptionType == 2)&& !nonZero)
						continue; // Exclude the node without appying to the DOFs

					wd.Write(nodeName.ToString() + " " + (j+1) + " " + (sea+1)); // ID DOF Eq. No
					for (int k=0; k<numberCount; k++) {
						double vect = vectUnit[k];
						// Translations are multiplied by mass and rotations by rotational mass.
						// Without mass only translations are converted to length; rotations are
						// written as stored.
						if (MassIncluded) {
							if (j<3)
								vect *= mass6D.Data[j] * ToMass;
							else
								vect *= mass6D.Data[j] * ToRotMass;
						}
						else{
							if(j<3)
								vect *= ToLength;
						}
						wd.Write(" " + vect);
					}
					wd.WriteLine(""); // New line now
				}
			}
			// The file is closed before it is opened in the editor.
			wd.CloseFileToWrite();
			if(IsFileToOpen)
				ProjectUtil.EditFile(saveFileDialog.FileName);
		}

		private void btnClose_Click_1(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshData(true);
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
		/// The order of cmbOption items defines the OptionType values 0 to 3 that Process tests.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblLcName = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkMass = new System.Windows.Forms.CheckBox();
			this.cmbOption = new System.Windows.Forms.ComboBox();
			this.chkOpen = new System.Windows.Forms.CheckBox();
			this.txtMaximum = new System.Windows.Forms.TextBox();
			this.txtList = new System.Windows.Forms.TextBox();
			this.lblList = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			label4.Location = new System.Drawing.Point(10, 102);
			label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(167, 22);
			label4.TabIndex = 64;
			label4.Text = "Maximum Mode Shape Number";
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnApply.Location = new System.Drawing.Point(26, 251);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(130, 24);
			this.btnApply.TabIndex = 35;
			this.btnApply.Text = "&Write to File";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(202, 251);
			this.btnClose.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(123, 24);
			this.btnClose.TabIndex = 34;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(10, 6);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(114, 22);
			this.btnRefresh.TabIndex = 47;
			this.btnRefresh.Text = "Refresh LC Name:";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblLcName
			// 
			this.lblLcName.Location = new System.Drawing.Point(148, 6);
			this.lblLcName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLcName.Name = "lblLcName";
			this.lblLcName.Size = new System.Drawing.Size(227, 22);
			this.lblLcName.TabIndex = 46;
			this.lblLcName.Text = "LC Name";
			this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.chkMass);
			this.groupBox1.Controls.Add(this.cmbOption);
			this.groupBox1.Location = new System.Drawing.Point(9, 128);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Size = new System.Drawing.Size(338, 80);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Special Output Options";
			// 
			// chkMass
			// 
			this.chkMass.AutoSize = true;
			this.chkMass.Location = new System.Drawing.Point(10, 54);
			this.chkMass.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.chkMass.Name = "chkMass";
			this.chkMass.Size = new System.Drawing.Size(296, 17);
			this.chkMass.TabIndex = 55;
			this.chkMass.Text = "Mode shape multipled by mass at each DOF, respectively";
			this.chkMass.UseVisualStyleBackColor = true;
			// 
			// cmbOption
			// 
			this.cmbOption.FormattingEnabled = true;
			this.cmbOption.Items.AddRange(new object[] {
				"All Node excluding Fixed DOFs",
				"All Nodes including Fixed DOFs",
				"Selected Nodes excluding Fixed DOFs",
				"Selected Nodes including Fixed DOFs"});
			this.cmbOption.Location = new System.Drawing.Point(10, 21);
			this.cmbOption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbOption.Name = "cmbOption";
			this.cmbOption.Size = new System.Drawing.Size(309, 21);
			this.cmbOption.TabIndex = 54;
			// 
			// chkOpen
			// 
			this.chkOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkOpen.AutoSize = true;
			this.chkOpen.Location = new System.Drawing.Point(19, 221);
			this.chkOpen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.chkOpen.Name = "chkOpen";
			this.chkOpen.Size = new System.Drawing.Size(127, 17);
			this.chkOpen.TabIndex = 61;
			this.chkOpen.Text = "File open after written";
			this.chkOpen.UseVisualStyleBackColor = true;
			// 
			// txtMaximum
			// 
			this.txtMaximum.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtMaximum.Location = new System.Drawing.Point(202, 99);
			this.txtMaximum.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(90, 20);
			this.txtMaximum.TabIndex = 69;
			this.txtMaximum.Text = "0";
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtList
			// 
			this.txtList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtList.Location = new System.Drawing.Point(91, 33);
			this.txtList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtList.Multiline = true;
			this.txtList.Name = "txtList";
			this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtList.Size = new System.Drawing.Size(252, 50);
			this.txtList.TabIndex = 70;
			// 
			// lblList
			// 
			this.lblList.Location = new System.Drawing.Point(7, 36);
			this.lblList.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(80, 47);
			this.lblList.TabIndex = 71;
			this.lblList.Text = "Mode Number List: Input as    3-6 or 3 4 5 6";
			// 
			// FrmCreateModeShapes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(356, 284);
			this.Controls.Add(this.lblList);
			this.Controls.Add(this.txtList);
			this.Controls.Add(this.txtMaximum);
			this.Controls.Add(label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkOpen);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.lblLcName);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "FrmCreateModeShapes";
			this.Text = "Mode Shapes to Text File";
			this.Load += new System.EventHandler(this.FrmCreateModeShapes_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
