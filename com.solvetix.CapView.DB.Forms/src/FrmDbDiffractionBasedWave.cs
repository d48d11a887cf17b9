/*
 * Edits one diffraction-based wave element. Set binds the form to a DbDiffractionBasedWave for a
 * member name, and ConvertFromDB restores its DiffractionBasedWave and lets SetToScreen fill the
 * three tabs. ConvertToDB and SetFromScreen parse the controls back into that same object, while
 * IsDataChanged fills a copy so the stored object stays untouched. Before Add and Replace, the
 * coefficient file must exist in the save folder and the six force multipliers are checked against
 * values derived from water unit weight and ULEN. The force type combo switches captions,
 * multiplier exponents and the plot routine between wave-frequency and mean-drift data.
 */
namespace com.solvetix.CapView.DB.Forms
{
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.Util;
	using com.solvetix.Objects;
	using com.solvetix.UtilG;

	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.IO;
 

	/// <summary> 
	/// Summary description for FrmDbDiffractionBasedWave. 
	/// </summary>
	public class FrmDbDiffractionBasedWave : FrmDbEntityInGroup
	{
		#region Controls
		/// <summary>
		/// SetToScreen writes the stored object number here, but SetFromScreen never reads it back,
		/// so typing in it saves nothing.
		/// </summary>
		private TextBox txtSeaStarId;
		private Button btnGroup;
		private Label lblSeaStarId;
		#endregion

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabConn;
		private TabPage tabCoef;
		private ComboBox cmbNodeN;
		private Button btnNodeN;
		private Label label1;
		private Button btnFNameWave;
		private TextBox txtFNameWF;
		private Label label3;
		private Label label4;
		private GroupBox grpRef;
		private TextBox txtRefZ;
		private Label label10;
		private TextBox txtRefY;
		private Label label9;
		private TextBox txtRefX;
		private Label label8;
		/// <summary>
		/// Item 0 is "No" and item 1 is "Yes". The selected index is stored as LDIS and set back
		/// from it, so a stored value other than -1, 0 or 1 makes SetToScreen throw.
		/// </summary>
		private ComboBox cmbLargeDis;
		private Label label6;
		/// <summary>
		/// Same No/Yes index mapping as cmbLargeDis, stored as KTHO.
		/// </summary>
		private ComboBox cmbOutput;
		private Label label7;
		private TextBox txtXBodyDir;
		private Label label5;
		private GroupBox groupBox1;
		/// <summary>
		/// The six multiplier boxes txtf1 to txtf6 map to FFAC.Data[0] to [5]. Reset and
		/// AreMultipliersCompatible treat boxes 1 to 3 as one group and 4 to 6 as another.
		/// </summary>
		private TextBox txtf6;
		private TextBox txtf3;
		private Label label22;
		private TextBox txtf5;
		private TextBox txtf2;
		private Label label19;
		private TextBox txtf4;
		private TextBox txtf1;
		private Label label13;
		private Label label11;
		private Label label12;
		private Label label14;
		private TabPage tabFactors;
		private GroupBox grpWFC;
		private Button btnView;
		/// <summary>
		/// Read-only. SetFrequenciesAndHeadings writes a count read from the coefficient file into
		/// its Text.
		/// </summary>
		private NumericUpDown nudFreq;
		private NumericUpDown nudHeading;
		private Button btnPlotWF;
		/// <summary>
		/// Limited to 1 to 6 and used only by btnPlot1. "Plot All" passes 0 instead, meaning every
		/// DOF.
		/// </summary>
		private NumericUpDown nudWFDof;
		private Button btnPlot1;
		private Label label17;
		/// <summary>
		/// Index 0 is wave-frequency and any other index is drift. The index is stored as ForceType
		/// and picks the caption, the factor exponents in CalculateFactors and the plot routine.
		/// </summary>
		private ComboBox cmbForceType;
		private Button btnReset;
		private TextBox txtULen;
		private Label lblULen;
		/// <summary>
		/// Read-only. PopulateWaterData fills it from the stored water data, and it changes only
		/// after the water dialog behind btnWaterW.
		/// </summary>
		private Button btnWaterW;
		private TextBox txtWaterUW;
		private Label lblWaterW;
		private Label label2;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructors and Destructor
		/// <summary>
		/// Passes a null member name to the shared setup.
		/// </summary>
		public FrmDbDiffractionBasedWave()
		{
			Initialization(null);
		}

		public FrmDbDiffractionBasedWave( string memberName)
		{
			Initialization(memberName);
		}

		/// <summary>
		/// InitializeComponent must run before Set, because Set fills cmbNodeN and needs the
		/// control to exist.
		/// </summary>
		private void Initialization(string memberName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Set(memberName);
		}

		/// <summary>
		/// Refreshes the node list, then builds a new DbDiffractionBasedWave for memberName and
		/// assigns it to DB.
		/// </summary>
		public override void Set(string memberName)
		{
			PopulateCmbNodes();
			cmbNodeN.MaxDropDownItems = 20;
			EntityName = memberName; // must be here before SetDB
			DB = new DbDiffractionBasedWave(memberName);
		}

		/// <summary>
		/// Saves the current text, refills the list from the node table and restores the text, so a
		/// selection survives a reload after node editing.
		/// </summary>
		private void PopulateCmbNodes()
		{
			string oldName = cmbNodeN.Text;
			cmbNodeN.Items.Clear();
			object [] memberNames = DbScreen.Node.GetNameArray();
			object[] objs = memberNames;
			this.cmbNodeN.Items.AddRange(objs);
			cmbNodeN.Text = oldName;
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


		/// <summary>
		/// Designer layout for the three tabs. It also wires the Click handlers, cmbForceType's
		/// SelectedIndexChanged and the Load event, so renaming a handler means updating its wiring
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDbDiffractionBasedWave));
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.btnGroup = new System.Windows.Forms.Button();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabConn = new System.Windows.Forms.TabPage();
			this.cmbOutput = new System.Windows.Forms.ComboBox();
			this.txtXBodyDir = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.cmbLargeDis = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.grpRef = new System.Windows.Forms.GroupBox();
			this.txtRefZ = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtRefY = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtRefX = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbNodeN = new System.Windows.Forms.ComboBox();
			this.cmbForceType = new System.Windows.Forms.ComboBox();
			this.btnNodeN = new System.Windows.Forms.Button();
			this.tabCoef = new System.Windows.Forms.TabPage();
			this.grpWFC = new System.Windows.Forms.GroupBox();
			this.nudWFDof = new System.Windows.Forms.NumericUpDown();
			this.btnPlot1 = new System.Windows.Forms.Button();
			this.btnPlotWF = new System.Windows.Forms.Button();
			this.nudFreq = new System.Windows.Forms.NumericUpDown();
			this.nudHeading = new System.Windows.Forms.NumericUpDown();
			this.btnView = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFNameWF = new System.Windows.Forms.TextBox();
			this.btnFNameWave = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.tabFactors = new System.Windows.Forms.TabPage();
			this.btnReset = new System.Windows.Forms.Button();
			this.txtULen = new System.Windows.Forms.TextBox();
			this.lblULen = new System.Windows.Forms.Label();
			this.btnWaterW = new System.Windows.Forms.Button();
			this.txtWaterUW = new System.Windows.Forms.TextBox();
			this.lblWaterW = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtf6 = new System.Windows.Forms.TextBox();
			this.txtf3 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtf5 = new System.Windows.Forms.TextBox();
			this.txtf2 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtf4 = new System.Windows.Forms.TextBox();
			this.txtf1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabConn.SuspendLayout();
			this.grpRef.SuspendLayout();
			this.tabCoef.SuspendLayout();
			this.grpWFC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudWFDof)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFreq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeading)).BeginInit();
			this.tabFactors.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 350);
			this.pnlDbButtons.Size = new System.Drawing.Size(456, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(52, 10);
			this.cmbNames.Size = new System.Drawing.Size(143, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 7);
			this.lblName.Size = new System.Drawing.Size(28, 16);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(200, 7);
			this.btnQuery.Size = new System.Drawing.Size(24, 23);
			this.btnQuery.TabIndex = 51;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(380, 8);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(60, 20);
			this.txtSeaStarId.TabIndex = 46;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(229, 6);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(48, 23);
			this.btnGroup.TabIndex = 47;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Location = new System.Drawing.Point(308, 5);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(64, 24);
			this.lblSeaStarId.TabIndex = 45;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabConn);
			this.tabControl1.Controls.Add(this.tabCoef);
			this.tabControl1.Controls.Add(this.tabFactors);
			this.tabControl1.Location = new System.Drawing.Point(8, 40);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(439, 309);
			this.tabControl1.TabIndex = 52;
			// 
			// tabConn
			// 
			this.tabConn.Controls.Add(this.cmbOutput);
			this.tabConn.Controls.Add(this.txtXBodyDir);
			this.tabConn.Controls.Add(this.label7);
			this.tabConn.Controls.Add(this.label5);
			this.tabConn.Controls.Add(this.label17);
			this.tabConn.Controls.Add(this.cmbLargeDis);
			this.tabConn.Controls.Add(this.label6);
			this.tabConn.Controls.Add(this.grpRef);
			this.tabConn.Controls.Add(this.cmbNodeN);
			this.tabConn.Controls.Add(this.cmbForceType);
			this.tabConn.Controls.Add(this.btnNodeN);
			this.tabConn.Location = new System.Drawing.Point(4, 22);
			this.tabConn.Name = "tabConn";
			this.tabConn.Size = new System.Drawing.Size(431, 283);
			this.tabConn.TabIndex = 0;
			this.tabConn.Text = "Connectivity";
			this.tabConn.UseVisualStyleBackColor = true;
			// 
			// cmbOutput
			// 
			this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutput.Items.AddRange(new object[] {
            "No",
            "Yes"});
			this.cmbOutput.Location = new System.Drawing.Point(232, 81);
			this.cmbOutput.Name = "cmbOutput";
			this.cmbOutput.Size = new System.Drawing.Size(177, 21);
			this.cmbOutput.TabIndex = 147;
			// 
			// txtXBodyDir
			// 
			this.txtXBodyDir.Location = new System.Drawing.Point(317, 234);
			this.txtXBodyDir.Name = "txtXBodyDir";
			this.txtXBodyDir.Size = new System.Drawing.Size(90, 20);
			this.txtXBodyDir.TabIndex = 178;
			this.txtXBodyDir.Text = "0.0";
			this.txtXBodyDir.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 84);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(205, 16);
			this.label7.TabIndex = 146;
			this.label7.Text = "Output 6 DOF Nodal Wave Forces";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 220);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(288, 54);
			this.label5.TabIndex = 177;
			this.label5.Text = "Angle (deg) of Direction of the x axis of the body coordinate system, relative to " +
    "the global X axis, measured positive about the Z axis.";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(16, 117);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(93, 13);
			this.label17.TabIndex = 180;
			this.label17.Text = "Wave Force Type";
			// 
			// cmbLargeDis
			// 
			this.cmbLargeDis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLargeDis.Items.AddRange(new object[] {
            "No",
            "Yes"});
			this.cmbLargeDis.Location = new System.Drawing.Point(232, 46);
			this.cmbLargeDis.Name = "cmbLargeDis";
			this.cmbLargeDis.Size = new System.Drawing.Size(177, 21);
			this.cmbLargeDis.TabIndex = 145;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(171, 16);
			this.label6.TabIndex = 144;
			this.label6.Text = "Large Displacement Code";
			// 
			// grpRef
			// 
			this.grpRef.Controls.Add(this.txtRefZ);
			this.grpRef.Controls.Add(this.label10);
			this.grpRef.Controls.Add(this.txtRefY);
			this.grpRef.Controls.Add(this.label9);
			this.grpRef.Controls.Add(this.txtRefX);
			this.grpRef.Controls.Add(this.label8);
			this.grpRef.Location = new System.Drawing.Point(11, 150);
			this.grpRef.Name = "grpRef";
			this.grpRef.Size = new System.Drawing.Size(408, 61);
			this.grpRef.TabIndex = 172;
			this.grpRef.TabStop = false;
			this.grpRef.Text = "Coordinates of Vessel Origin (m)";
			// 
			// txtRefZ
			// 
			this.txtRefZ.Location = new System.Drawing.Point(307, 28);
			this.txtRefZ.Name = "txtRefZ";
			this.txtRefZ.Size = new System.Drawing.Size(90, 20);
			this.txtRefZ.TabIndex = 5;
			this.txtRefZ.Text = "0.0";
			this.txtRefZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(282, 32);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(14, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "Z";
			// 
			// txtRefY
			// 
			this.txtRefY.Location = new System.Drawing.Point(172, 28);
			this.txtRefY.Name = "txtRefY";
			this.txtRefY.Size = new System.Drawing.Size(90, 20);
			this.txtRefY.TabIndex = 3;
			this.txtRefY.Text = "0.0";
			this.txtRefY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(147, 32);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(14, 13);
			this.label9.TabIndex = 2;
			this.label9.Text = "Y";
			// 
			// txtRefX
			// 
			this.txtRefX.Location = new System.Drawing.Point(33, 28);
			this.txtRefX.Name = "txtRefX";
			this.txtRefX.Size = new System.Drawing.Size(91, 20);
			this.txtRefX.TabIndex = 1;
			this.txtRefX.Text = "0.0";
			this.txtRefX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(14, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "X";
			// 
			// cmbNodeN
			// 
			this.cmbNodeN.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeN.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeN.Location = new System.Drawing.Point(232, 14);
			this.cmbNodeN.MaxDropDownItems = 20;
			this.cmbNodeN.Name = "cmbNodeN";
			this.cmbNodeN.Size = new System.Drawing.Size(177, 21);
			this.cmbNodeN.Sorted = true;
			this.cmbNodeN.TabIndex = 109;
			// 
			// cmbForceType
			// 
			this.cmbForceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbForceType.FormattingEnabled = true;
			this.cmbForceType.Items.AddRange(new object[] {
            "Wave-Frequency Force",
            "Drift Force"});
			this.cmbForceType.Location = new System.Drawing.Point(232, 114);
			this.cmbForceType.Name = "cmbForceType";
			this.cmbForceType.Size = new System.Drawing.Size(177, 21);
			this.cmbForceType.TabIndex = 179;
			this.cmbForceType.SelectedIndexChanged += new System.EventHandler(this.cmbForceType_SelectedIndexChanged);
			// 
			// btnNodeN
			// 
			this.btnNodeN.Location = new System.Drawing.Point(18, 11);
			this.btnNodeN.Name = "btnNodeN";
			this.btnNodeN.Size = new System.Drawing.Size(179, 24);
			this.btnNodeN.TabIndex = 108;
			this.btnNodeN.Text = "Attached Node ";
			this.btnNodeN.Click += new System.EventHandler(this.btnNodeN_Click);
			// 
			// tabCoef
			// 
			this.tabCoef.Controls.Add(this.grpWFC);
			this.tabCoef.Location = new System.Drawing.Point(4, 22);
			this.tabCoef.Name = "tabCoef";
			this.tabCoef.Size = new System.Drawing.Size(431, 283);
			this.tabCoef.TabIndex = 1;
			this.tabCoef.Text = "Wave Force Coefficients";
			this.tabCoef.UseVisualStyleBackColor = true;
			// 
			// grpWFC
			// 
			this.grpWFC.Controls.Add(this.nudWFDof);
			this.grpWFC.Controls.Add(this.btnPlot1);
			this.grpWFC.Controls.Add(this.btnPlotWF);
			this.grpWFC.Controls.Add(this.nudFreq);
			this.grpWFC.Controls.Add(this.nudHeading);
			this.grpWFC.Controls.Add(this.btnView);
			this.grpWFC.Controls.Add(this.label1);
			this.grpWFC.Controls.Add(this.label3);
			this.grpWFC.Controls.Add(this.txtFNameWF);
			this.grpWFC.Controls.Add(this.btnFNameWave);
			this.grpWFC.Controls.Add(this.label4);
			this.grpWFC.Location = new System.Drawing.Point(12, 20);
			this.grpWFC.Name = "grpWFC";
			this.grpWFC.Size = new System.Drawing.Size(407, 172);
			this.grpWFC.TabIndex = 173;
			this.grpWFC.TabStop = false;
			this.grpWFC.Text = "WAMIT Wave-Frequency Force Coefficients Output File (*.3)";
			// 
			// nudWFDof
			// 
			this.nudWFDof.Location = new System.Drawing.Point(341, 134);
			this.nudWFDof.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.nudWFDof.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudWFDof.Name = "nudWFDof";
			this.nudWFDof.Size = new System.Drawing.Size(55, 20);
			this.nudWFDof.TabIndex = 178;
			this.nudWFDof.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudWFDof.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// btnPlot1
			// 
			this.btnPlot1.Location = new System.Drawing.Point(235, 130);
			this.btnPlot1.Name = "btnPlot1";
			this.btnPlot1.Size = new System.Drawing.Size(88, 23);
			this.btnPlot1.TabIndex = 177;
			this.btnPlot1.Text = "Plot  DOF =";
			this.btnPlot1.Click += new System.EventHandler(this.btnPlot1_Click);
			// 
			// btnPlotWF
			// 
			this.btnPlotWF.Location = new System.Drawing.Point(127, 130);
			this.btnPlotWF.Name = "btnPlotWF";
			this.btnPlotWF.Size = new System.Drawing.Size(89, 23);
			this.btnPlotWF.TabIndex = 176;
			this.btnPlotWF.Text = "Plot All";
			this.btnPlotWF.Click += new System.EventHandler(this.btnPlotWF_Click);
			// 
			// nudFreq
			// 
			this.nudFreq.Location = new System.Drawing.Point(236, 62);
			this.nudFreq.Name = "nudFreq";
			this.nudFreq.ReadOnly = true;
			this.nudFreq.Size = new System.Drawing.Size(92, 20);
			this.nudFreq.TabIndex = 174;
			this.nudFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nudHeading
			// 
			this.nudHeading.Location = new System.Drawing.Point(236, 95);
			this.nudHeading.Name = "nudHeading";
			this.nudHeading.ReadOnly = true;
			this.nudHeading.Size = new System.Drawing.Size(92, 20);
			this.nudHeading.TabIndex = 175;
			this.nudHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(16, 130);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(96, 23);
			this.btnView.TabIndex = 172;
			this.btnView.Text = "View File";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(186, 21);
			this.label1.TabIndex = 164;
			this.label1.Text = "File Name (20 letters maximum)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(198, 23);
			this.label3.TabIndex = 168;
			this.label3.Text = "Number of Frequencies or Periods";
			// 
			// txtFNameWF
			// 
			this.txtFNameWF.Location = new System.Drawing.Point(200, 29);
			this.txtFNameWF.Name = "txtFNameWF";
			this.txtFNameWF.Size = new System.Drawing.Size(128, 20);
			this.txtFNameWF.TabIndex = 162;
			this.txtFNameWF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnFNameWave
			// 
			this.btnFNameWave.Location = new System.Drawing.Point(341, 27);
			this.btnFNameWave.Name = "btnFNameWave";
			this.btnFNameWave.Size = new System.Drawing.Size(55, 23);
			this.btnFNameWave.TabIndex = 163;
			this.btnFNameWave.Text = "Browse";
			this.btnFNameWave.Click += new System.EventHandler(this.btnFNameWave_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(198, 23);
			this.label4.TabIndex = 169;
			this.label4.Text = "Number of wave headings";
			// 
			// tabFactors
			// 
			this.tabFactors.Controls.Add(this.btnReset);
			this.tabFactors.Controls.Add(this.txtULen);
			this.tabFactors.Controls.Add(this.lblULen);
			this.tabFactors.Controls.Add(this.btnWaterW);
			this.tabFactors.Controls.Add(this.txtWaterUW);
			this.tabFactors.Controls.Add(this.lblWaterW);
			this.tabFactors.Controls.Add(this.groupBox1);
			this.tabFactors.Location = new System.Drawing.Point(4, 22);
			this.tabFactors.Name = "tabFactors";
			this.tabFactors.Size = new System.Drawing.Size(431, 283);
			this.tabFactors.TabIndex = 2;
			this.tabFactors.Text = "Force Multipliers";
			this.tabFactors.UseVisualStyleBackColor = true;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(301, 53);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(119, 23);
			this.btnReset.TabIndex = 176;
			this.btnReset.Text = "Reset Multipliers";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// txtULen
			// 
			this.txtULen.Location = new System.Drawing.Point(193, 55);
			this.txtULen.Name = "txtULen";
			this.txtULen.Size = new System.Drawing.Size(91, 20);
			this.txtULen.TabIndex = 175;
			this.txtULen.Text = "1.0";
			this.txtULen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblULen
			// 
			this.lblULen.AutoSize = true;
			this.lblULen.Location = new System.Drawing.Point(24, 57);
			this.lblULen.Name = "lblULen";
			this.lblULen.Size = new System.Drawing.Size(119, 13);
			this.lblULen.TabIndex = 174;
			this.lblULen.Text = "Length Scale (ULEN) in";
			// 
			// btnWaterW
			// 
			this.btnWaterW.Location = new System.Drawing.Point(300, 17);
			this.btnWaterW.Name = "btnWaterW";
			this.btnWaterW.Size = new System.Drawing.Size(120, 24);
			this.btnWaterW.TabIndex = 173;
			this.btnWaterW.Text = "Edit Water Data";
			this.btnWaterW.Click += new System.EventHandler(this.btnWaterW_Click);
			// 
			// txtWaterUW
			// 
			this.txtWaterUW.Location = new System.Drawing.Point(193, 20);
			this.txtWaterUW.Name = "txtWaterUW";
			this.txtWaterUW.ReadOnly = true;
			this.txtWaterUW.Size = new System.Drawing.Size(91, 20);
			this.txtWaterUW.TabIndex = 152;
			this.txtWaterUW.Text = "1.0";
			this.txtWaterUW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaterW
			// 
			this.lblWaterW.AutoSize = true;
			this.lblWaterW.Location = new System.Drawing.Point(24, 23);
			this.lblWaterW.Name = "lblWaterW";
			this.lblWaterW.Size = new System.Drawing.Size(106, 13);
			this.lblWaterW.TabIndex = 151;
			this.lblWaterW.Text = "Water Unit Weight in";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.txtf6);
			this.groupBox1.Controls.Add(this.txtf3);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.txtf5);
			this.groupBox1.Controls.Add(this.txtf2);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.txtf4);
			this.groupBox1.Controls.Add(this.txtf1);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Location = new System.Drawing.Point(12, 81);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 201);
			this.groupBox1.TabIndex = 150;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Multipliers for Forces w.r.t Local Body Axis";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 125);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(382, 62);
			this.label2.TabIndex = 24;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(232, 97);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(38, 13);
			this.label11.TabIndex = 23;
			this.label11.Text = "DOF 6";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(232, 67);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(38, 13);
			this.label12.TabIndex = 22;
			this.label12.Text = "DOF 5";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(232, 36);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(38, 13);
			this.label14.TabIndex = 21;
			this.label14.Text = "DOF 4";
			// 
			// txtf6
			// 
			this.txtf6.Location = new System.Drawing.Point(288, 94);
			this.txtf6.Name = "txtf6";
			this.txtf6.Size = new System.Drawing.Size(91, 20);
			this.txtf6.TabIndex = 20;
			this.txtf6.Text = "1.0";
			this.txtf6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtf3
			// 
			this.txtf3.Location = new System.Drawing.Point(88, 96);
			this.txtf3.Name = "txtf3";
			this.txtf3.Size = new System.Drawing.Size(91, 20);
			this.txtf3.TabIndex = 16;
			this.txtf3.Text = "1.0";
			this.txtf3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(28, 101);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(38, 13);
			this.label22.TabIndex = 15;
			this.label22.Text = "DOF 3";
			// 
			// txtf5
			// 
			this.txtf5.Location = new System.Drawing.Point(288, 62);
			this.txtf5.Name = "txtf5";
			this.txtf5.Size = new System.Drawing.Size(91, 20);
			this.txtf5.TabIndex = 14;
			this.txtf5.Text = "1.0";
			this.txtf5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtf2
			// 
			this.txtf2.Location = new System.Drawing.Point(88, 66);
			this.txtf2.Name = "txtf2";
			this.txtf2.Size = new System.Drawing.Size(91, 20);
			this.txtf2.TabIndex = 10;
			this.txtf2.Text = "1.0";
			this.txtf2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(28, 70);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(38, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "DOF 2";
			// 
			// txtf4
			// 
			this.txtf4.Location = new System.Drawing.Point(287, 31);
			this.txtf4.Name = "txtf4";
			this.txtf4.Size = new System.Drawing.Size(91, 20);
			this.txtf4.TabIndex = 5;
			this.txtf4.Text = "1.0";
			this.txtf4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtf1
			// 
			this.txtf1.Location = new System.Drawing.Point(87, 35);
			this.txtf1.Name = "txtf1";
			this.txtf1.Size = new System.Drawing.Size(91, 20);
			this.txtf1.TabIndex = 1;
			this.txtf1.Text = "1.0";
			this.txtf1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(27, 39);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(38, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "DOF 1";
			// 
			// FrmDbDiffractionBasedWave
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 414);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.btnGroup);
			this.Controls.Add(this.lblSeaStarId);
			this.Name = "FrmDbDiffractionBasedWave";
			this.Text = "Diffraction-Based Wave Element Information";
			this.Load += new System.EventHandler(this.FrmDbDiffractionBasedWave_Load);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.lblSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnGroup, 0);
			this.Controls.SetChildIndex(this.txtSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.tabControl1.ResumeLayout(false);
			this.tabConn.ResumeLayout(false);
			this.tabConn.PerformLayout();
			this.grpRef.ResumeLayout(false);
			this.grpRef.PerformLayout();
			this.tabCoef.ResumeLayout(false);
			this.grpWFC.ResumeLayout(false);
			this.grpWFC.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudWFDof)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeading)).EndInit();
			this.tabFactors.ResumeLayout(false);
			this.tabFactors.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties and Methods
		/// <summary>
		/// A cast view of DB. It returns null when DB is null.
		/// </summary>
		public DbDiffractionBasedWave DiffractionBasedWaveDB { get{ return (DbDiffractionBasedWave)this.DB; }}

		/// <summary>
		/// Copies the entity name and the screen values into the wrapped DiffractionBasedWave in
		/// place. It returns false when there is no DB or when parsing fails.
		/// </summary>
		public override bool ConvertToDB()
		{
			DbDiffractionBasedWave db = (DbDiffractionBasedWave )this.DB;
			if (db == null) return false;
			db.Name = EntityName;
			return SetFromScreen(db.DiffractionBasedWave1);
		
		}

		/// <summary>
		/// Writes directly into obj, so fields assigned before a parse failure stay changed. The
		/// catch shows the exception text and returns false. Only the file-name length check runs
		/// before any field is written, so a trimmed name over 20 characters leaves obj untouched.
		/// </summary>
		protected override bool SetFromScreen(object obj)
		{
			try
			{
				if(txtFNameWF.Text.Trim().Length > 20)
				{
					throw new Exception("File Name " + txtFNameWF.Text + " must be shorter than 11 letters.");
				}
				DiffractionBasedWave dbw = (DiffractionBasedWave)obj;

				// Node
				dbw.NodeN = cmbNodeN.Text;
				dbw.FName = txtFNameWF.Text.Trim();

				// Node Coordinates
				dbw.XBODY.X = Unit.ToDbLength(txtRefX.Text);
				dbw.XBODY.Y = Unit.ToDbLength(txtRefY.Text);
				dbw.XBODY.Z = Unit.ToDbLength(txtRefZ.Text);
				// The angle is parsed as a plain double with no unit conversion, unlike the three
				// coordinates above.
				dbw.XBODYDir = double.Parse(txtXBodyDir.Text);

				// Large Disp Code
				dbw.LDIS = cmbLargeDis.SelectedIndex;

				// Set Both THETA1 to 0
				dbw.THETA1 = 0;
				// SelectedIndex is -1 when nothing is chosen, and that value is stored as is.
				dbw.KTHO = cmbOutput.SelectedIndex;
				// Multipliers are parsed with the current culture and stored without unit
				// conversion, filling FFAC.Data indexes 0 to 5.
				dbw.FFAC.Data[0] = double.Parse(txtf1.Text);
				dbw.FFAC.Data[1] = double.Parse(txtf2.Text);
				dbw.FFAC.Data[2] = double.Parse(txtf3.Text);
				dbw.FFAC.Data[3] = double.Parse(txtf4.Text);
				dbw.FFAC.Data[4] = double.Parse(txtf5.Text);
				dbw.FFAC.Data[5] = double.Parse(txtf6.Text);

				// Converted from display length to database length. SetToScreen applies the
				// reverse conversion.
				dbw.ULEN = Unit.ToDbLength(txtULen.Text);

				dbw.ForceType = cmbForceType.SelectedIndex;

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show("Skip bad input data: " + e.ToString(), "Bad Data");
				return false;
			}
		}
		
		/// <summary>
		/// Reads the count pair for the file named in txtFNameWF. X goes into the frequency spinner
		/// and Y into the heading spinner, both as text.
		/// </summary>
		private void SetFrequenciesAndHeadings()
		{
			Int2D val = ProjectUtil.GetWamitNuOfFrequenciesAndHeadings(txtFNameWF.Text, 1);
			nudFreq.Text = val.X.ToString();
			nudHeading.Text = val.Y.ToString();
		}

		/// <summary>
		/// Makes the same call with the same arguments as SetFrequenciesAndHeadings, so both force
		/// types get identical counts.
		/// </summary>
		private void SetFrequenciesAndHeadingsDrift()
		{
			Int2D val = ProjectUtil.GetWamitNuOfFrequenciesAndHeadings(txtFNameWF.Text, 1);
			nudFreq.Text = val.X.ToString();
			nudHeading.Text = val.Y.ToString();
		}

		/// <summary>
		/// Restore runs on the stored object before SetToScreen reads it.
		/// </summary>
		public override void ConvertFromDB()
		{
			DbDiffractionBasedWave db = (DbDiffractionBasedWave )this.DB;
			if (db == null) return;
			EntityName = db.Name;
			DiffractionBasedWave dbw = db.DiffractionBasedWave1;
			DbEntity.Restore(dbw);
			SetToScreen(dbw);
		}

		/// <summary>
		/// Each unit-bearing length goes through FromDbLength and then FrmDb.ToDisplayString. The
		/// angle and the multipliers use plain ToString.
		/// </summary>
		protected override void SetToScreen(object obj)
		{
			DiffractionBasedWave dbw = (DiffractionBasedWave)obj;

			txtSeaStarId.Text = dbw.ED.ObjectNumber.ToString();
			cmbNodeN.Text = dbw.NodeN;
			txtFNameWF.Text = dbw.FName;

			// Nodal Coordinate
			txtRefX.Text = FrmDb.ToDisplayString(Unit.FromDbLength(dbw.XBODY.X));
			txtRefY.Text = FrmDb.ToDisplayString(Unit.FromDbLength(dbw.XBODY.Y));
			txtRefZ.Text = FrmDb.ToDisplayString(Unit.FromDbLength(dbw.XBODY.Z));
			txtXBodyDir.Text = dbw.XBODYDir.ToString();

			// Large Disp Code
			cmbLargeDis.SelectedIndex = dbw.LDIS;

			// Output Nodal Forces
			cmbOutput.SelectedIndex = dbw.KTHO;

			// Multipliers
			txtf1.Text = dbw.FFAC.Data[0].ToString();
			txtf2.Text = dbw.FFAC.Data[1].ToString();
			txtf3.Text = dbw.FFAC.Data[2].ToString();
			txtf4.Text = dbw.FFAC.Data[3].ToString();
			txtf5.Text = dbw.FFAC.Data[4].ToString();
			txtf6.Text = dbw.FFAC.Data[5].ToString();

			// Length Scaling
			txtULen.Text = FrmDb.ToDisplayString(Unit.FromDbLength(dbw.ULEN));

			// Wave Force Type
			cmbForceType.SelectedIndex = dbw.ForceType;

			string loc = ProjectUtil.GetSaveFolderLocation();
			bool fileExists = FileUtil.DoesFileExist(loc, dbw.FName);
			// Both count routines run whatever the force type is, and the second one writes the
			// spinners last.
			SetFrequenciesAndHeadings();
			SetFrequenciesAndHeadingsDrift();
		}

		/// <summary>
		/// Builds a copy with the copy constructor, fills it from the screen and compares it with
		/// EqualD. If a field fails to parse, SetFromScreen shows its message and the copy keeps
		/// only the fields written before the failure.
		/// </summary>
		public override bool IsDataChanged(bool showDifference)
		{
			DbDiffractionBasedWave db = (DbDiffractionBasedWave )this.DB;
			if (db == null)return false;
			// Fill in with the converted db data.


			DiffractionBasedWave dbOld = db.DiffractionBasedWave1;
			DiffractionBasedWave dbwNew = new DiffractionBasedWave(dbOld);
			SetFromScreen(dbwNew);

			return !dbwNew.EqualD(dbOld);

		}
		#endregion

		/// <summary>
		/// Sets the coefficient caption for the current force type. It then refreshes the unit
		/// labels, which also reloads the water unit weight.
		/// </summary>
		private void FrmDbDiffractionBasedWave_Load(object sender, System.EventArgs e)
		{
			SetForceTypeAttributes();
			RenewUnitLabels();
		}

		/// <summary>
		/// Reads a fresh DfWaterData on every call and shows its weight density converted to
		/// display units.
		/// </summary>
		private void PopulateWaterData()
		{
			DfWaterData wd = new DfWaterData();
			wd.Read();
			txtWaterUW.Text = ObjectUtil.ToDisplayString(Unit.FromDbWeightDensity(wd.WeightDensity));
		}

		/// <summary>
		/// Rebuilds the captions that include the active length and weight-density units, then
		/// reloads the water weight so it matches the unit.
		/// </summary>
		public override void RenewUnitLabels()
		{
			string length = Unit.GetLengthUnit();
			grpRef.Text = "Coordinates of Vessel Origin (" + length + ")";
			lblULen.Text = "Length Scale (ULEN) in " + length;
			lblWaterW.Text = "Water Unit Weight in " + Unit.GetWeightDensityUnit();
			PopulateWaterData();
   
		}

		/// <summary>
		/// Opens the group dialog for the group part of the name in cmbNames.
		/// </summary>
		private void btnGroup_Click(object sender, System.EventArgs e)
		{
			FrmDbGroup frmG = new FrmDbGroup(GroupBase.GetGroupNameWithDash(cmbNames.Text));
			frmG.ShowDialog(this);
		} //end of method btnGroup_Click

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			this.NameQuery_Click(sender, e);
		}

		/// <summary>
		/// After the node dialog closes, the node list is reloaded so added or renamed nodes
		/// appear, keeping the typed selection.
		/// </summary>
		private void btnNodeN_Click(object sender, System.EventArgs e)
		{
			FrmDbNode frmN = new FrmDbNode(cmbNodeN.Text);
			frmN.ShowDialog(this);
			PopulateCmbNodes();
		}
		/// <summary>
		/// Compares each multiplier, at display precision, with the value from CalculateFactors.
		/// Example: w = 10, L = 2, type 0 gives X = 40 and Y = 80, so boxes "40,40,40,80,80,80"
		/// pass, while "40,40,40,1.0,80,80" triggers the prompt. Yes accepts the boxes as they are,
		/// and No returns false.
		/// </summary>
		private bool AreMultipliersCompatible()
		{
			// Calculate vals using ULEN
			Double2D val = CalculateFactors();
			// X is 0 when the water weight or ULEN is 0. That is treated as no derived value, so
			// the check is skipped.
			if (val.X == 0) return true; // Default value
			bool isCompatible = true;
			if(!ObjectUtil.EqualUnderDisplay(val.X, double.Parse(txtf1.Text))) isCompatible = false;
			if(!ObjectUtil.EqualUnderDisplay(val.X, double.Parse(txtf2.Text))) isCompatible = false;
			if(!ObjectUtil.EqualUnderDisplay(val.X, double.Parse(txtf3.Text))) isCompatible = false;
			if(!ObjectUtil.EqualUnderDisplay(val.Y, double.Parse(txtf4.Text))) isCompatible = false;
			if(!ObjectUtil.EqualUnderDisplay(val.Y, double.Parse(txtf5.Text))) isCompatible = false;
			if(!ObjectUtil.EqualUnderDisplay(val.Y, double.Parse(txtf6.Text))) isCompatible = false;
				
			if(!isCompatible)
			{
				return DialogResult.Yes.Equals(MessageUtil.Confirmation("The calculated force multipliers from ULEN are not compatible to those specified. The first 3 calculated values are " + ObjectUtil.ToDisplayString(val.X) + " and the last 3 values are " + ObjectUtil.ToDisplayString(val.Y) + ". Are the specified values correct?"));
			}
			return true;
		}

		/// <summary>
		/// The file check and then the multiplier check must both pass before the base Replace
		/// saves anything.
		/// </summary>
		protected override bool Replace()
		{
			if(!FileUtil.CheckFileExistAndIfNotQuery(ProjectUtil.GetSaveFolderLocation(),
				txtFNameWF.Text)) return false;
			if(!AreMultipliersCompatible()) return false;
			return base.Replace();
		} //end of method Replace

		/// <summary>
		/// Checks run in order: name validity, then file existence, then group creation with the
		/// WaveDfi member type, then multipliers. Because the group is created before the
		/// multiplier prompt, answering No returns false after the group already exists.
		/// </summary>
		protected override bool Add()
		{
			// Member Name
			if(!MemberUtil.CheckMemberFirstNameValidity(GroupBase.GetFirstName(cmbNames.Text))) return false;

			// Check File Name Existence
			if(!FileUtil.CheckFileExistAndIfNotQuery(ProjectUtil.GetSaveFolderLocation(), txtFNameWF.Text)) return false;

			// Check Group Name Existence
			string groupName = GroupBase.GetGroupNameWithDash(cmbNames.Text);
			if(!DbStatic.Group.CreateNewGroupIfNotExist(groupName, (int)GroupBase.eMembers.WaveDfi, true)) return false; 

			// Check Force Multipler Existence
			if(!AreMultipliersCompatible()) return false;
			return base.Add();
		} //end of method Add

		/// <summary>
		/// A cancelled dialog returns null and keeps the old name. The counts are refreshed either
		/// way, using the routine for the current force type.
		/// </summary>
		private void btnFNameWave_Click(object sender, System.EventArgs e)
		{
			string fileName = ProjectUtil.GetFileNameAndCopy2SaveFolder();

			if(fileName != null)
			{
				txtFNameWF.Text = fileName;
			}
			if(cmbForceType.SelectedIndex == 0)SetFrequenciesAndHeadings();
			else SetFrequenciesAndHeadingsDrift();
		}

		/// <summary>
		/// Opens a file dialog at the save folder and returns only the last part of the chosen
		/// name. A file outside the folder is copied through ConvertDriftData, keeping only DOF 1,
		/// 2 and 6 rows. It returns null on cancel, on refusal or when the conversion fails.
		/// </summary>
		public string GetFileNameAndCopy3DofsOnly2SaveFolder()
		{
			string saveFolderLoc = ProjectUtil.GetSaveFolderLocation();
			string userFileFullName = ProjectUtil.GetFullFileNameUsingOpenFileDialog(saveFolderLoc, true);
			string resultFileName = null;
			if(userFileFullName != null)
			{
				resultFileName = FileUtil.GetLastPortionName(userFileFullName);
				// A plain substring test on the full path decides whether the file is already in
				// the save folder; if it is, nothing is copied.
				if(!userFileFullName.Contains(saveFolderLoc))
				{
					string toFileName = FileUtil.GetFullName(saveFolderLoc, resultFileName);
					if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Is it OK to copy only the Surge, Sway, and Yaw slow drift data from " + userFileFullName + " to " + toFileName + "?")))
					{
						if(!ConvertDriftData(userFileFullName, FileUtil.GetFullName(saveFolderLoc, resultFileName)))
							resultFileName = null;

					}
					else
					{
						resultFileName = null;
					}
				}
			}
			return resultFileName;
		}

		/// <summary>
		/// A missing source returns false before the destination is created. After that, any
		/// exception returns false, and the destination may already hold part of the output. Both
		/// streams are closed in finally.
		/// </summary>
		public bool ConvertDriftData(string srcFileName, string dstName)
		{
			// Check srcFileName existence
			if(!File.Exists(srcFileName)) return false;
			// Creates or overwrites dstName.
			StreamReader srcReader = new StreamReader(srcFileName);
			StreamWriter dstWriter = new StreamWriter(dstName);

			bool isOK;
			try
			{
				string lineValue;
				// Read the 1st intro line
				lineValue = FileUtil.ReadNextLineDataWithoutComment(srcReader);
				// The first non-comment line is copied unchanged, before any filtering.
				dstWriter.WriteLine(lineValue);
				lineValue = FileUtil.ReadNextLineDataWithoutComment(srcReader);
				string [] splits = null;
				while(lineValue != null)
				{
					splits = StringUtil.SplitBlank(lineValue);
					// Only rows with at least five fields are considered, and field 3 is the DOF.
					// Example: a row whose field 3 is "3" is dropped, and one with "6" is kept.
					if(splits.Length > 4)
					{
						int dof = int.Parse(splits[3]);
						if(dof == 1 || dof == 2 || dof == 6)
						{
							dstWriter.WriteLine(lineValue);
						}
					}
					lineValue = FileUtil.ReadNextLineDataWithoutComment(srcReader);
				}

				// If we get here, no exception and all are converted fine
				isOK = true;
			}
			catch
			{
				isOK = false;
			}
			finally
			{
				srcReader.Close();
				dstWriter.Close();
			}

			return isOK;
		}

		/// <summary>
		/// Opens the file named in txtFNameWF from the save folder.
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			ProjectUtil.ViewFileInSaveFolder(txtFNameWF.Text);
		}

		/// <summary>
		/// DOF 0 means every DOF found in the file.
		/// </summary>
		private void btnPlotWF_Click(object sender, System.EventArgs e)
		{
			if(cmbForceType.SelectedIndex == 0)PlotWF(0);
			else PlotMD(0);
		}

		private void btnPlot1_Click(object sender, System.EventArgs e)
		{
			if(cmbForceType.SelectedIndex == 0)PlotWF((int)nudWFDof.Value);
			else
			{
				int dof = (int)nudWFDof.Value;
				// Drift data covers only DOFs 1, 2 and 6, matching ConvertDriftData and PlotMD.
				if(dof >= 3 && dof <= 5)
				{
					MessageBox.Show("Dofs 3, 4, 5 are invalid selections. Please select a valid dof.");
					return;
				}
				PlotMD(dof);
			}
		}

		/// <summary>
		/// Groups rows into DOF (field 2), then heading (field 1), then (period, amplitude) pairs
		/// from fields 0 and 3, kept in file order. Both SortedLists keep DOFs and headings in
		/// ascending order. Example: DOF 1 with headings 0 and 45 and three periods each gives a
		/// 3×2 amps array with two labels.
		/// </summary>
		private void PlotWF(int plotDof)
		{
			string fileNameFull = ProjectUtil.GetFullFileNameInSaveFolder(txtFNameWF.Text);
			if(fileNameFull == null) return;
			ArrayList arr = FileUtil.ReadLinesEachInStrings(fileNameFull, 1);
			if(arr == null) return;

			// Read the file and populate the hash. DOF is key and plot data (period and amplitudes) are value
			SortedList slDof = new SortedList();
			foreach(string[] splits in arr)
			{
				if(splits != null && splits.Length >= 4)
				{
					// Part 1: Store the Dof data.
					int dof = int.Parse(splits[2]);
					
					// slHeading: In here, the key is the heading and value is the data
					SortedList slHeading = (SortedList)slDof[dof];
					if(slHeading == null)
					{
						slHeading = new SortedList();
						slDof.Add(dof, slHeading);
					}
					// Part 2: Store the Heading data.
					double heading = double.Parse(splits[1]);
					
					// Data in here will be X is period and Y is amplitude
					ArrayList arrData = (ArrayList)slHeading[heading];
					if(arrData == null)
					{
						arrData = new ArrayList();
						slHeading.Add(heading, arrData);
					}
					// Store the Period and Amplitudes of the Heading
					arrData.Add(new Double2D(splits[0], splits[3]));

				}
			}
			// Check if there are 6 degrees
			if(slDof.Count != 6)
			{
				// The message only informs. Plotting continues with whichever DOFs were found.
				MessageBox.Show("Data in " + txtFNameWF.Text + " must have 6 dofs (1 to 6).");
			}

			FrmShowPlots frmWfAll = null;
			// Plot if all degrees are being drawn
			if(plotDof == 0)
			{
				frmWfAll = new FrmShowPlots();
				// One image slot per DOF found. ind advances only when a DOF has headings, so the
				// slots fill in key order.
				frmWfAll.Images = new Image[slDof.Count];
			}
			int ind = 0;
			foreach(int dof in slDof.GetKeyList())
			{
				if(plotDof == 0 || plotDof == dof)
				{
					SortedList slHeading = (SortedList)slDof[dof];
					int numHeadings = slHeading.Count;
					if(numHeadings >= 1)
					{
						ArrayList zeroHeading = (ArrayList)slHeading.GetByIndex(0);
						// The first heading sets the row count. Every later heading must have at
						// least that many pairs, or the inner loop indexes past its list.
						int countPair = zeroHeading.Count;
						float [] periods = new float[countPair];
						float [,] amps = new float[countPair, numHeadings];
						string [] labels = new string[numHeadings];

						// For the heading 0
						labels[0] = ObjectUtil.ToDisplayStringShort(((double)slHeading.GetKey(0)));
						for(int j = 0;j<countPair;j++)
						{
							periods[j] = (float)((Double2D)zeroHeading[j]).X;
							amps[j, 0] = (float)((Double2D)zeroHeading[j]).Y;
						}
						// Starts from 1 th heading
						for(int j = 1;j<numHeadings;j++)
						{
							labels[j] = ObjectUtil.ToDisplayStringShort(((double)slHeading.GetKey(j)));
							ArrayList arrHeading = (ArrayList)slHeading.GetByIndex(j);
							for(int jj = 0;jj<countPair;jj++)
							{
								// Periods are overwritten by each heading in turn, so the plotted
								// periods come from the last heading.
								periods[jj] = (float)((Double2D)arrHeading[jj]).X;
								amps[jj, j] = (float)((Double2D)arrHeading[jj]).Y;
							}
						}
						// Title
						string wfcTitle = "WAMIT Wave-Frequency Force Coefficients for DOF " + dof.ToString();
						FrmShowCapView2DPlots frmp = new FrmShowCapView2DPlots(periods, amps, labels, "Data for DOF " + dof.ToString() + " and All Headings(deg)", "Period", "Amplitude", "Sec", "", wfcTitle);
						if(plotDof == 0)
						{
							// Collects the plot form's first image for the combined view instead
							// of showing the form itself.
							frmWfAll.Images[ind] = frmp.Images[0];
						}
						else
						{
							frmp.ShowFirst(this);
						}
						ind ++;
					}
				}
			}
			if(plotDof == 0)
			{
				frmWfAll.ShowFirst(this);
			}
		}

		/// <summary>
		/// Rejects DOFs 3 to 5 before drawing a single drift plot.
		/// </summary>
		private void btnPlotMD1_Click(object sender, System.EventArgs e)
		{
			int plotDof = (int)nudWFDof.Value;
			if(plotDof >= 3 && plotDof <= 5)
			{
				MessageBox.Show("Dofs 3, 4, 5 are invalid selections. Please select a valid dof.");
				return;
			}
			PlotMD(plotDof);
		}

		/// <summary>
		/// Uses the same grouping as PlotWF, but takes the DOF from field 3 and the amplitude from
		/// field 6. It expects exactly the three DOFs kept by ConvertDriftData.
		/// </summary>
		private void PlotMD(int plotDof)
		{
			string fileNameFull = ProjectUtil.GetFullFileNameInSaveFolder(txtFNameWF.Text);
			if(fileNameFull == null) return;
			ArrayList arr = FileUtil.ReadLinesEachInStrings(fileNameFull, 1);
			if(arr == null) return;

			// Read the file and populate the hash. DOF is key and plot data (period and amplitudes) are value
			SortedList slDof = new SortedList();
			foreach(string[] splits in arr)
			{
				if(splits != null && splits.Length >= 4)
				{
					// Part 1: Store the Dof data.
					int dof = int.Parse(splits[3]);
					
					// slHeading: In here, the key is the heading and value is the data
					SortedList slHeading = (SortedList)slDof[dof];
					if(slHeading == null)
					{
						slHeading = new SortedList();
						slDof.Add(dof, slHeading);
					}
					// Part 2: Store the Heading data.
					double heading = double.Parse(splits[1]);
					
					// Data in here will be X is period and Y is amplitude
					ArrayList arrData = (ArrayList)slHeading[heading];
					if(arrData == null)
					{
						arrData = new ArrayList();
						slHeading.Add(heading, arrData);
					}
					// Store the Period and Amplitudes of the Heading
					arrData.Add(new Double2D(splits[0], splits[6]));

				}
			}
			// Check if there are 3 degrees
			if(slDof.Count != 3)
			{
				MessageBox.Show("Data in " + txtFNameWF.Text + " must only have 3 dofs (1, 2, and 6).");
			}

			FrmShowPlots frmWfAll = null;
			// Plot if all degrees are being drawn
			if(plotDof == 0)
			{
				frmWfAll = new FrmShowPlots();
				frmWfAll.Images = new Image[slDof.Count];
			}
			int ind = 0;
			foreach(int dof in slDof.GetKeyList())
			{
				if(plotDof == 0 || plotDof == dof)
				{
					SortedList slHeading = (SortedList)slDof[dof];
					int numHeadings = slHeading.Count;
					if(numHeadings >= 1)
					{
						ArrayList zeroHeading = (ArrayList)slHeading.GetByIndex(0);
						int countPair = zeroHeading.Count;
						float [] periods = new float[countPair];
						float [,] amps = new float[countPair, numHeadings];
						string [] labels = new string[numHeadings];

						// For the heading 0
						labels[0] = ObjectUtil.ToDisplayStringShort(((double)slHeading.GetKey(0)));
						for(int j = 0;j<countPair;j++)
						{
							periods[j] = (float)((Double2D)zeroHeading[j]).X;
							amps[j, 0] = (float)((Double2D)zeroHeading[j]).Y;
						}
						// Starts from 1 th heading
						for(int j = 1;j<numHeadings;j++)
						{
							labels[j] = ObjectUtil.ToDisplayStringShort(((double)slHeading.GetKey(j)));
							ArrayList arrHeading = (ArrayList)slHeading.GetByIndex(j);
							for(int jj = 0;jj<countPair;jj++)
							{
								periods[jj] = (float)((Double2D)arrHeading[jj]).X;
								amps[jj, j] = (float)((Double2D)arrHeading[jj]).Y;
							}
						}
						// Title
						string wfcTitle = "WAMIT Mean Drift Force Coefficients for DOF " + dof.ToString();
						FrmShowCapView2DPlots frmp = new FrmShowCapView2DPlots(periods, amps, labels, "Data for DOF " + dof.ToString() + " and All Headings(deg)", "Period", "Amplitude", "Sec", "", wfcTitle);
						if(plotDof == 0)
						{
							frmWfAll.Images[ind] = frmp.Images[0];
						}
						else
						{
							frmp.ShowFirst(this);
						}
						ind ++;
					}
				}
			}
			if(plotDof == 0)
			{
				frmWfAll.ShowFirst(this);
			}
		}

		/// <summary>
		/// Reloads the water weight after the dialog so CalculateFactors uses the edited value.
		/// </summary>
		private void btnWaterW_Click(object sender, System.EventArgs e)
		{
			new FrmDataWater().ShowDialogAt(this);
			PopulateWaterData();
		}

		/// <summary>
		/// Asks first, because Reset overwrites all six multipliers.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to reset the force multipliers?")))
            {
                Reset();
			}
		}

		/// <summary>
		/// Derives the default force multipliers from the water unit weight (w) and the length
		/// scale (ULEN, L). X is for DOF 1 to 3, Y is for DOF 4 to 6. For force type 0
		/// (wave-frequency, WAMIT *.3), X = w*L^2 and Y = w*L^3. For the other force type (mean
		/// drift, WAMIT *.9), X = w*L and Y = w*L^2. Example: w = 10, L = 2, type 0 gives X = 40
		/// and Y = 80, and the other type gives X = 20 and Y = 40.
		/// </summary>
		private Double2D CalculateFactors()
		{
			double mult = 0;
			double mult2 = 0;

			// ULen
			double waterUW = Unit.ToDbWeightDensity(txtWaterUW.Text);
			double len = Unit.ToDbLength(txtULen.Text);
			mult = waterUW*len;
			mult2 = mult*len;
			if(cmbForceType.SelectedIndex == 0)
			{
				mult = mult*len;
				mult2 = mult2*len;
			}
			return new Double2D(mult, mult2);
		}

		/// <summary>
		/// Writes the X factor into boxes 1 to 3 and the Y factor into boxes 4 to 6, as display
		/// strings. This makes AreMultipliersCompatible pass afterwards.
		/// </summary>
		private void Reset()
		{
			Double2D val = CalculateFactors();
			txtf1.Text = ObjectUtil.ToDisplayString(val.X);
			txtf2.Text = txtf1.Text;
			txtf3.Text = txtf1.Text;
			txtf4.Text = ObjectUtil.ToDisplayString(val.Y);
			txtf5.Text = txtf4.Text;
			txtf6.Text = txtf4.Text;
		}

		/// <summary>
		/// Changing the type only updates the caption. The multipliers are not recalculated until
		/// Reset.
		/// </summary>
		private void cmbForceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetForceTypeAttributes();
		}

		/// <summary>
		/// Any index other than 0, including -1 when nothing is selected, shows the mean-drift
		/// caption.
		/// </summary>
		private void SetForceTypeAttributes()
		{
			if(cmbForceType.SelectedIndex == 0)
			{
				grpWFC.Text = "WAMIT Wave-Frequency Force Coefficients Output File (*.3)";
			}
			else
			{
				grpWFC.Text = "WAMIT Mean Drift Force Coefficients Output File (*.9)";
			}
		}
	}
}
