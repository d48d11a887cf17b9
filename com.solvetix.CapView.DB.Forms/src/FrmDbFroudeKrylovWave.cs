/*
 * Edits one Froude-Krylov wave record through the FrmDbEntityInGroup base form. Set fills the
 * attached-node list and creates the DbFroudeKrylovWave that the base form holds in DB.
 * ConvertFromDB copies the stored FroudeKrylovWave into the controls, and ConvertToDB and
 * SetFromScreen copy them back. IsDataChanged compares a filled copy with the stored object. Add
 * and Replace check the panel geometry file in the project save folder before the base save runs.
 * Browse either validates the chosen panel file or copies it into the save folder with a rebuilt
 * header, and the symmetry combo and the relative-origin check box decide which transposition
 * controls are visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;



namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmDbFroudeKrylovWave.
	/// </summary>
	public class FrmDbFroudeKrylovWave : FrmDbEntityInGroup
	{
		private System.Windows.Forms.TextBox txtSeaStarId;
		private System.Windows.Forms.Button btnGroup;
		private System.Windows.Forms.Label lblSeaStarId;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabConn;
		private System.Windows.Forms.TabPage tabSymmetry;
		private System.Windows.Forms.ComboBox cmbNodeN;
		private System.Windows.Forms.Button btnNodeN;
		private System.Windows.Forms.ComboBox cmbWaveFreq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbSlowDrift;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbSymm;
		private System.Windows.Forms.GroupBox grpRef;
		private System.Windows.Forms.ComboBox cmbNGauss;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPresFac;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbPanelFormat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpAxisDir;
		private System.Windows.Forms.TextBox txt3x;
		private System.Windows.Forms.TextBox txt2x;
		private System.Windows.Forms.TextBox txt1x;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtRefZ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtRefY;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtRefX;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt3z;
		private System.Windows.Forms.TextBox txt2z;
		private System.Windows.Forms.TextBox txt1z;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txt3y;
		private System.Windows.Forms.TextBox txt2y;
		private System.Windows.Forms.TextBox txt1y;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cmbDisplay;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnBrowsePGName;
		private System.Windows.Forms.TextBox txtPGName;
		private System.Windows.Forms.ComboBox cmbOut;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tabVesselType;
		private System.Windows.Forms.GroupBox grpSymm;
		private System.Windows.Forms.Label lblSymm;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnViewFile;
		private System.Windows.Forms.CheckBox chkRelative;
		/// <summary>
		/// Dispose releases this container only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;
		#region Special Constructor

		/// <summary>
		/// Constructor that lets us view the data
		/// </summary>
		public FrmDbFroudeKrylovWave()
		{
			// A null member name means EntityName starts as null and the DbFroudeKrylovWave is
			// built with null.
			Initialization( null );
		}

		/// <summary>
		/// Constructor that lets us set and view the data
		/// </summary>
		/// <param name="memberName"></param>
		public FrmDbFroudeKrylovWave(string memberName)
		{
			Initialization( memberName );
		}

		/// <summary>
		/// InitializeComponent has to run before Set, because Set reads and fills cmbNodeN, and
		/// that control is only created in InitializeComponent.
		/// </summary>
		private void Initialization(string memberName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Set( memberName );
		}

		#endregion

		/// <summary>
		/// Set the tables and starts the search to see if we have a name.
		/// </summary>
		/// <param name="memberName"></param>
		public override void Set( string memberName )
		{
			// The node list is filled before DB is created, so the combo already holds node names
			// when the entity is loaded.
			PopulateCmbNodes();
			this.cmbNodeN.MaxDropDownItems = 20;
			EntityName = memberName;

			// The base form works through DB. FroudeKrylovWaveDB casts it back, so DB must hold a
			// DbFroudeKrylovWave for the conversion methods to work.
			this.DB = (DbHasName) new DbFroudeKrylovWave( memberName );
		}

		private void PopulateCmbNodes()
		{
			// The text is saved before Clear, because clearing the items of a DropDownList also
			// clears its selection.
			string currentEntry = cmbNodeN.Text;

			this.cmbNodeN.Items.Clear();

			object[] items;

			// The items are the node names from DbScreen.Node. Because Sorted is true, the combo
			// orders them alphabetically whatever order the array has.
			object[] objArr = DbScreen.Node.GetNameArray();
			items = objArr;

			cmbNodeN.Items.AddRange( items );

			// The node list is a DropDownList, so restoring the text only works if the previous
			// name is still in the new item list.
			cmbNodeN.Text = currentEntry;
		}



		/// <summary>
		/// Clean up resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not when the finalizer
			// calls with false.
			if( disposing )
			{
				if(components != null)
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
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.btnGroup = new System.Windows.Forms.Button();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabConn = new System.Windows.Forms.TabPage();
			this.cmbOut = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbNGauss = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPresFac = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbWaveFreq = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbSlowDrift = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbNodeN = new System.Windows.Forms.ComboBox();
			this.btnNodeN = new System.Windows.Forms.Button();
			this.tabVesselType = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnViewFile = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPGName = new System.Windows.Forms.TextBox();
			this.btnBrowsePGName = new System.Windows.Forms.Button();
			this.grpSymm = new System.Windows.Forms.GroupBox();
			this.lblSymm = new System.Windows.Forms.Label();
			this.cmbSymm = new System.Windows.Forms.ComboBox();
			this.cmbDisplay = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbPanelFormat = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabSymmetry = new System.Windows.Forms.TabPage();
			this.chkRelative = new System.Windows.Forms.CheckBox();
			this.grpAxisDir = new System.Windows.Forms.GroupBox();
			this.txt3z = new System.Windows.Forms.TextBox();
			this.txt2z = new System.Windows.Forms.TextBox();
			this.txt1z = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txt3y = new System.Windows.Forms.TextBox();
			this.txt2y = new System.Windows.Forms.TextBox();
			this.txt1y = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txt3x = new System.Windows.Forms.TextBox();
			this.txt2x = new System.Windows.Forms.TextBox();
			this.txt1x = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.grpRef = new System.Windows.Forms.GroupBox();
			this.txtRefZ = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtRefY = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtRefX = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabConn.SuspendLayout();
			this.tabVesselType.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpSymm.SuspendLayout();
			this.tabSymmetry.SuspendLayout();
			this.grpAxisDir.SuspendLayout();
			this.grpRef.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 320);
			this.pnlDbButtons.Size = new System.Drawing.Size(462, 64);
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
			this.btnQuery.Location = new System.Drawing.Point(200, 10);
			this.btnQuery.Size = new System.Drawing.Size(24, 24);
			this.btnQuery.TabIndex = 51;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(364, 12);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(60, 20);
			this.txtSeaStarId.TabIndex = 46;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(229, 10);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(48, 24);
			this.btnGroup.TabIndex = 47;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Location = new System.Drawing.Point(292, 10);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(65, 23);
			this.lblSeaStarId.TabIndex = 45;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabConn);
			this.tabControl1.Controls.Add(this.tabVesselType);
			this.tabControl1.Controls.Add(this.tabSymmetry);
			this.tabControl1.Location = new System.Drawing.Point(8, 40);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(450, 274);
			this.tabControl1.TabIndex = 52;
			// 
			// tabConn
			// 
			this.tabConn.Controls.Add(this.cmbOut);
			this.tabConn.Controls.Add(this.label12);
			this.tabConn.Controls.Add(this.cmbNGauss);
			this.tabConn.Controls.Add(this.label4);
			this.tabConn.Controls.Add(this.txtPresFac);
			this.tabConn.Controls.Add(this.label3);
			this.tabConn.Controls.Add(this.cmbWaveFreq);
			this.tabConn.Controls.Add(this.label2);
			this.tabConn.Controls.Add(this.cmbSlowDrift);
			this.tabConn.Controls.Add(this.label5);
			this.tabConn.Controls.Add(this.cmbNodeN);
			this.tabConn.Controls.Add(this.btnNodeN);
			this.tabConn.Location = new System.Drawing.Point(4, 22);
			this.tabConn.Name = "tabConn";
			this.tabConn.Size = new System.Drawing.Size(511, 303);
			this.tabConn.TabIndex = 0;
			this.tabConn.Text = "Connectivity";
			this.tabConn.UseVisualStyleBackColor = true;
			// 
			// cmbOut
			// 
			this.cmbOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOut.Items.AddRange(new object[] {
            "No",
            "Yes"});
			this.cmbOut.Location = new System.Drawing.Point(231, 207);
			this.cmbOut.Name = "cmbOut";
			this.cmbOut.Size = new System.Drawing.Size(176, 21);
			this.cmbOut.TabIndex = 155;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(14, 212);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(134, 16);
			this.label12.TabIndex = 154;
			this.label12.Text = "Output to SSModel.out";
			// 
			// cmbNGauss
			// 
			this.cmbNGauss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNGauss.Items.AddRange(new object[] {
            "1x1 Quadrature",
            "2x2 Quadrature"});
			this.cmbNGauss.Location = new System.Drawing.Point(231, 169);
			this.cmbNGauss.Name = "cmbNGauss";
			this.cmbNGauss.Size = new System.Drawing.Size(176, 21);
			this.cmbNGauss.TabIndex = 149;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 157);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(191, 48);
			this.label4.TabIndex = 148;
			this.label4.Text = "# of Gaussian Intergration Points for Wave and Buoyancy force Calculations";
			// 
			// txtPresFac
			// 
			this.txtPresFac.Location = new System.Drawing.Point(231, 123);
			this.txtPresFac.Name = "txtPresFac";
			this.txtPresFac.Size = new System.Drawing.Size(176, 20);
			this.txtPresFac.TabIndex = 147;
			this.txtPresFac.Text = "1.0";
			this.txtPresFac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 118);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(161, 39);
			this.label3.TabIndex = 146;
			this.label3.Text = "Computed Dynamic Pressure Force Multiplier";
			// 
			// cmbWaveFreq
			// 
			this.cmbWaveFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWaveFreq.Items.AddRange(new object[] {
            "No (Excluded)",
            "Yes (Included)"});
			this.cmbWaveFreq.Location = new System.Drawing.Point(231, 86);
			this.cmbWaveFreq.Name = "cmbWaveFreq";
			this.cmbWaveFreq.Size = new System.Drawing.Size(176, 21);
			this.cmbWaveFreq.TabIndex = 145;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(148, 16);
			this.label2.TabIndex = 144;
			this.label2.Text = "Wave-Frequency Terms";
			// 
			// cmbSlowDrift
			// 
			this.cmbSlowDrift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSlowDrift.Items.AddRange(new object[] {
            "No (Excluded)",
            "Yes (Included)"});
			this.cmbSlowDrift.Location = new System.Drawing.Point(231, 53);
			this.cmbSlowDrift.Name = "cmbSlowDrift";
			this.cmbSlowDrift.Size = new System.Drawing.Size(176, 21);
			this.cmbSlowDrift.TabIndex = 143;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(14, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(193, 16);
			this.label5.TabIndex = 142;
			this.label5.Text = "Slow Drift Term";
			// 
			// cmbNodeN
			// 
			this.cmbNodeN.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeN.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeN.Location = new System.Drawing.Point(231, 18);
			this.cmbNodeN.MaxDropDownItems = 20;
			this.cmbNodeN.Name = "cmbNodeN";
			this.cmbNodeN.Size = new System.Drawing.Size(176, 21);
			this.cmbNodeN.Sorted = true;
			this.cmbNodeN.TabIndex = 109;
			this.cmbNodeN.SelectedIndexChanged += new System.EventHandler(this.cmbNodeN_SelectedIndexChanged);
			// 
			// btnNodeN
			// 
			this.btnNodeN.Location = new System.Drawing.Point(19, 18);
			this.btnNodeN.Name = "btnNodeN";
			this.btnNodeN.Size = new System.Drawing.Size(145, 24);
			this.btnNodeN.TabIndex = 108;
			this.btnNodeN.Text = "Attached Node ";
			this.btnNodeN.Click += new System.EventHandler(this.btnNodeN_Click);
			// 
			// tabVesselType
			// 
			this.tabVesselType.Controls.Add(this.groupBox1);
			this.tabVesselType.Controls.Add(this.grpSymm);
			this.tabVesselType.Controls.Add(this.cmbDisplay);
			this.tabVesselType.Controls.Add(this.label11);
			this.tabVesselType.Controls.Add(this.cmbPanelFormat);
			this.tabVesselType.Controls.Add(this.label1);
			this.tabVesselType.Location = new System.Drawing.Point(4, 22);
			this.tabVesselType.Name = "tabVesselType";
			this.tabVesselType.Size = new System.Drawing.Size(511, 303);
			this.tabVesselType.TabIndex = 2;
			this.tabVesselType.Text = "Vessel Panel";
			this.tabVesselType.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnViewFile);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtPGName);
			this.groupBox1.Controls.Add(this.btnBrowsePGName);
			this.groupBox1.Location = new System.Drawing.Point(2, 79);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(419, 79);
			this.groupBox1.TabIndex = 160;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Panel Geometry File";
			// 
			// btnViewFile
			// 
			this.btnViewFile.Location = new System.Drawing.Point(212, 45);
			this.btnViewFile.Name = "btnViewFile";
			this.btnViewFile.Size = new System.Drawing.Size(176, 23);
			this.btnViewFile.TabIndex = 159;
			this.btnViewFile.Text = "View File";
			this.btnViewFile.Click += new System.EventHandler(this.btnViewFile_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(44, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 13);
			this.label6.TabIndex = 158;
			this.label6.Text = "File Name";
			// 
			// txtPGName
			// 
			this.txtPGName.Location = new System.Drawing.Point(127, 19);
			this.txtPGName.Name = "txtPGName";
			this.txtPGName.Size = new System.Drawing.Size(261, 20);
			this.txtPGName.TabIndex = 156;
			this.txtPGName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnBrowsePGName
			// 
			this.btnBrowsePGName.Location = new System.Drawing.Point(22, 45);
			this.btnBrowsePGName.Name = "btnBrowsePGName";
			this.btnBrowsePGName.Size = new System.Drawing.Size(164, 23);
			this.btnBrowsePGName.TabIndex = 157;
			this.btnBrowsePGName.Text = "Browse";
			this.btnBrowsePGName.Click += new System.EventHandler(this.btnBrowsePGName_Click);
			// 
			// grpSymm
			// 
			this.grpSymm.Controls.Add(this.lblSymm);
			this.grpSymm.Controls.Add(this.cmbSymm);
			this.grpSymm.Location = new System.Drawing.Point(2, 163);
			this.grpSymm.Name = "grpSymm";
			this.grpSymm.Size = new System.Drawing.Size(418, 80);
			this.grpSymm.TabIndex = 159;
			this.grpSymm.TabStop = false;
			this.grpSymm.Text = "Transposition of Vessel Geometry ";
			// 
			// lblSymm
			// 
			this.lblSymm.AutoSize = true;
			this.lblSymm.Location = new System.Drawing.Point(21, 55);
			this.lblSymm.Name = "lblSymm";
			this.lblSymm.Size = new System.Drawing.Size(285, 13);
			this.lblSymm.TabIndex = 148;
			this.lblSymm.Text = "Note: More input data are required in the Transposition tab.";
			// 
			// cmbSymm
			// 
			this.cmbSymm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSymm.Items.AddRange(new object[] {
            "User Specified",
            "X: Symmetrical Transposition about YZ plane",
            "Y: Symmetrical Transposition about XZ plane",
            "Z: Symmetrical Transposition about XY plane",
            "N: Same as SeaStar definition"});
			this.cmbSymm.Location = new System.Drawing.Point(21, 26);
			this.cmbSymm.Name = "cmbSymm";
			this.cmbSymm.Size = new System.Drawing.Size(366, 21);
			this.cmbSymm.TabIndex = 147;
			this.cmbSymm.SelectedIndexChanged += new System.EventHandler(this.cmbSymm_SelectedIndexChanged);
			// 
			// cmbDisplay
			// 
			this.cmbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDisplay.Items.AddRange(new object[] {
            "No",
            "Yes"});
			this.cmbDisplay.Location = new System.Drawing.Point(225, 48);
			this.cmbDisplay.Name = "cmbDisplay";
			this.cmbDisplay.Size = new System.Drawing.Size(177, 21);
			this.cmbDisplay.TabIndex = 153;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 50);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(195, 16);
			this.label11.TabIndex = 152;
			this.label11.Text = "Vessel Elaborate Display";
			// 
			// cmbPanelFormat
			// 
			this.cmbPanelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPanelFormat.Items.AddRange(new object[] {
            "WAMIT Panel File (in Meter)",
            "MORA Panel File (in Feet)",
            "WAMIT Panel File (in Feet)"});
			this.cmbPanelFormat.Location = new System.Drawing.Point(225, 10);
			this.cmbPanelFormat.Name = "cmbPanelFormat";
			this.cmbPanelFormat.Size = new System.Drawing.Size(177, 21);
			this.cmbPanelFormat.TabIndex = 151;
			this.cmbPanelFormat.SelectedIndexChanged += new System.EventHandler(this.cmbPanelFormat_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 150;
			this.label1.Text = "Format of Panel Geometry";
			// 
			// tabSymmetry
			// 
			this.tabSymmetry.Controls.Add(this.chkRelative);
			this.tabSymmetry.Controls.Add(this.grpAxisDir);
			this.tabSymmetry.Controls.Add(this.grpRef);
			this.tabSymmetry.Location = new System.Drawing.Point(4, 22);
			this.tabSymmetry.Name = "tabSymmetry";
			this.tabSymmetry.Size = new System.Drawing.Size(442, 248);
			this.tabSymmetry.TabIndex = 1;
			this.tabSymmetry.Text = "Transposition";
			this.tabSymmetry.UseVisualStyleBackColor = true;
			// 
			// chkRelative
			// 
			this.chkRelative.AutoSize = true;
			this.chkRelative.Location = new System.Drawing.Point(15, 12);
			this.chkRelative.Name = "chkRelative";
			this.chkRelative.Size = new System.Drawing.Size(240, 17);
			this.chkRelative.TabIndex = 150;
			this.chkRelative.Text = "Vessel Geometry Origin at the Attached Node";
			this.chkRelative.UseVisualStyleBackColor = true;
			this.chkRelative.CheckedChanged += new System.EventHandler(this.chkRelative_CheckedChanged);
			// 
			// grpAxisDir
			// 
			this.grpAxisDir.Controls.Add(this.txt3z);
			this.grpAxisDir.Controls.Add(this.txt2z);
			this.grpAxisDir.Controls.Add(this.txt1z);
			this.grpAxisDir.Controls.Add(this.label22);
			this.grpAxisDir.Controls.Add(this.txt3y);
			this.grpAxisDir.Controls.Add(this.txt2y);
			this.grpAxisDir.Controls.Add(this.txt1y);
			this.grpAxisDir.Controls.Add(this.label19);
			this.grpAxisDir.Controls.Add(this.label16);
			this.grpAxisDir.Controls.Add(this.label15);
			this.grpAxisDir.Controls.Add(this.label14);
			this.grpAxisDir.Controls.Add(this.txt3x);
			this.grpAxisDir.Controls.Add(this.txt2x);
			this.grpAxisDir.Controls.Add(this.txt1x);
			this.grpAxisDir.Controls.Add(this.label13);
			this.grpAxisDir.Location = new System.Drawing.Point(10, 100);
			this.grpAxisDir.Name = "grpAxisDir";
			this.grpAxisDir.Size = new System.Drawing.Size(408, 131);
			this.grpAxisDir.TabIndex = 149;
			this.grpAxisDir.TabStop = false;
			this.grpAxisDir.Text = "Vector Components of Panel Local Axes (No Unit)";
			// 
			// txt3z
			// 
			this.txt3z.Location = new System.Drawing.Point(307, 104);
			this.txt3z.Name = "txt3z";
			this.txt3z.Size = new System.Drawing.Size(91, 20);
			this.txt3z.TabIndex = 20;
			this.txt3z.Text = "1.0";
			this.txt3z.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt2z
			// 
			this.txt2z.Location = new System.Drawing.Point(204, 103);
			this.txt2z.Name = "txt2z";
			this.txt2z.Size = new System.Drawing.Size(91, 20);
			this.txt2z.TabIndex = 18;
			this.txt2z.Text = "0.0";
			this.txt2z.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt1z
			// 
			this.txt1z.Location = new System.Drawing.Point(100, 103);
			this.txt1z.Name = "txt1z";
			this.txt1z.Size = new System.Drawing.Size(91, 20);
			this.txt1z.TabIndex = 16;
			this.txt1z.Text = "0.0";
			this.txt1z.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(9, 107);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(71, 13);
			this.label22.TabIndex = 15;
			this.label22.Text = "Z Component";
			// 
			// txt3y
			// 
			this.txt3y.Location = new System.Drawing.Point(307, 73);
			this.txt3y.Name = "txt3y";
			this.txt3y.Size = new System.Drawing.Size(91, 20);
			this.txt3y.TabIndex = 14;
			this.txt3y.Text = "0.0";
			this.txt3y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt2y
			// 
			this.txt2y.Location = new System.Drawing.Point(204, 73);
			this.txt2y.Name = "txt2y";
			this.txt2y.Size = new System.Drawing.Size(91, 20);
			this.txt2y.TabIndex = 12;
			this.txt2y.Text = "1.0";
			this.txt2y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt1y
			// 
			this.txt1y.Location = new System.Drawing.Point(100, 73);
			this.txt1y.Name = "txt1y";
			this.txt1y.Size = new System.Drawing.Size(91, 20);
			this.txt1y.TabIndex = 10;
			this.txt1y.Text = "0.0";
			this.txt1y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(9, 77);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(71, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "Y Component";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(320, 20);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 13);
			this.label16.TabIndex = 8;
			this.label16.Text = "Local 3 Axis";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(213, 20);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 13);
			this.label15.TabIndex = 7;
			this.label15.Text = "Local 2 Axis";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(109, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(64, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Local 1 Axis";
			// 
			// txt3x
			// 
			this.txt3x.Location = new System.Drawing.Point(307, 42);
			this.txt3x.Name = "txt3x";
			this.txt3x.Size = new System.Drawing.Size(90, 20);
			this.txt3x.TabIndex = 5;
			this.txt3x.Text = "0.0";
			this.txt3x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt2x
			// 
			this.txt2x.Location = new System.Drawing.Point(203, 42);
			this.txt2x.Name = "txt2x";
			this.txt2x.Size = new System.Drawing.Size(91, 20);
			this.txt2x.TabIndex = 3;
			this.txt2x.Text = "0.0";
			this.txt2x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt1x
			// 
			this.txt1x.Location = new System.Drawing.Point(99, 42);
			this.txt1x.Name = "txt1x";
			this.txt1x.Size = new System.Drawing.Size(91, 20);
			this.txt1x.TabIndex = 1;
			this.txt1x.Text = "1.0";
			this.txt1x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 46);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(71, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "X Component";
			// 
			// grpRef
			// 
			this.grpRef.Controls.Add(this.txtRefZ);
			this.grpRef.Controls.Add(this.label10);
			this.grpRef.Controls.Add(this.txtRefY);
			this.grpRef.Controls.Add(this.label9);
			this.grpRef.Controls.Add(this.txtRefX);
			this.grpRef.Controls.Add(this.label8);
			this.grpRef.Location = new System.Drawing.Point(12, 36);
			this.grpRef.Name = "grpRef";
			this.grpRef.Size = new System.Drawing.Size(408, 57);
			this.grpRef.TabIndex = 148;
			this.grpRef.TabStop = false;
			this.grpRef.Text = "Coordinates of Vessel Geometry Origin";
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
			// FrmDbFroudeKrylovWave
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(462, 384);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.btnGroup);
			this.Controls.Add(this.lblSeaStarId);
			this.Name = "FrmDbFroudeKrylovWave";
			this.Text = "Froude-Krylov Wave Element Information";
			this.Load += new System.EventHandler(this.FrmDbFroudeKrylovWave_Load);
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
			this.tabVesselType.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpSymm.ResumeLayout(false);
			this.grpSymm.PerformLayout();
			this.tabSymmetry.ResumeLayout(false);
			this.tabSymmetry.PerformLayout();
			this.grpAxisDir.ResumeLayout(false);
			this.grpAxisDir.PerformLayout();
			this.grpRef.ResumeLayout(false);
			this.grpRef.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion
        #region methods

        #region standard
        /// <summary>
        /// Get cast version of the class obj
        /// </summary>
        public DbFroudeKrylovWave FroudeKrylovWaveDB
        {
            // A null DB gives null here, and every caller checks for that. A DB of another type
            // throws InvalidCastException.
            get { return (DbFroudeKrylovWave)DB; }
        }

        /// <summary>
        /// The panel geometry is reinitialised before the screen values are applied. The screen
        /// values are written into the existing FroudeKrylovWave1 instance.
        /// </summary>
        public override bool ConvertToDB()
        {
            DbFroudeKrylovWave dbPull = FroudeKrylovWaveDB;
            // Without a record there is nothing to write to, so the save reports failure.
            if (dbPull == null) return false;

            dbPull.Name = EntityName;


            dbPull.FroudeKrylovWave1.InitializePanelGeometry();

            // By the time a parse fails here, the name has already been set and the geometry
            // already reinitialised. Only the return value tells the caller that the save is
            // incomplete.
            return SetFromScreen( dbPull.FroudeKrylovWave1 );
        }

        /// <summary>
		/// Insert the screen data into the class object
		/// </summary>
		protected override bool SetFromScreen( object obj  )
        {
            try
            {
                // A non-FroudeKrylovWave argument throws here and is reported through the same
                // bad-data message.
                FroudeKrylovWave jt = (FroudeKrylovWave)obj;
                // The node is stored by name, and it is empty when nothing is selected in the
                // list.
                jt.NodeN = this.cmbNodeN.Text;
                jt.PgName = this.txtPGName.Text;
                // Combo indices are stored directly as codes, so the item order in
                // InitializeComponent is part of the stored format. Reordering the items changes
                // the meaning of saved data.
                jt.Morit = this.cmbPanelFormat.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, and -1 is stored as is. For both
                // include/exclude combos, "No (Excluded)" stores 0 and "Yes (Included)" stores 1.
                jt.NDRIFT = this.cmbSlowDrift.SelectedIndex;
                jt.LIN = this.cmbWaveFreq.SelectedIndex;
                // double.Parse uses the current culture, so a comma-decimal locale reads "1.0"
                // differently. Any failure here aborts the remaining fields, which keep their
                // previous values, and the method returns false.
                jt.PresFac = double.Parse( this.txtPresFac.Text );

                // The index is stored, not the point count. "1x1 Quadrature" gives 0 and "2x2
                // Quadrature" gives 1.
                jt.NGauss = this.cmbNGauss.SelectedIndex;
                jt.IOUT = cmbOut.SelectedIndex;
                jt.ElaborateDisplay = cmbDisplay.SelectedIndex;

                // The codes run from 0 ("User Specified") to 4 ("N: Same as SeaStar definition"),
                // in the item order of cmbSymm.
                jt.SYMM = this.cmbSymm.SelectedIndex;
                // 1 means the geometry origin is the attached node. Any other stored value reads
                // back as unchecked in ConvertFromDB.
                jt.XYZRefCode = chkRelative.Checked ? 1 : 0;

                // The origin is converted from display units to database units. The axis
                // components below are unitless and parsed raw.
                jt.XYZRefO.X = Unit.ToDbLength( this.txtRefX.Text );
                jt.XYZRefO.Y = Unit.ToDbLength( this.txtRefY.Text );
                jt.XYZRefO.Z = Unit.ToDbLength( this.txtRefZ.Text );

                // The nine axis boxes are parsed in the order local 1, 2, 3 and then X, Y, Z. A
                // bad entry in a later box leaves the earlier components already written.
                jt.DcRef1.X = double.Parse( this.txt1x.Text );
                jt.DcRef1.Y = double.Parse( this.txt1y.Text );
                jt.DcRef1.Z = double.Parse( this.txt1z.Text );
                
                jt.DcRef2.X = double.Parse( this.txt2x.Text );
                jt.DcRef2.Y = double.Parse( this.txt2y.Text );
                jt.DcRef2.Z = double.Parse( this.txt2z.Text );

                jt.DcRef3.X = double.Parse( this.txt3x.Text );
                jt.DcRef3.Y = double.Parse( this.txt3y.Text );
                jt.DcRef3.Z = double.Parse( this.txt3z.Text );

                // True is returned only after every parse has succeeded.
                return true;
            }
            catch( Exception ex )
            {				
				// ex.ToString includes the exception type and stack trace, not only the message.
				MessageBox.Show( "Skip bad input data: " + ex.ToString(), "Bad Data" );
            }
		  return false;
        }

        public override void ConvertFromDB()
        {
            DbFroudeKrylovWave dbPull = FroudeKrylovWaveDB;
            // A missing record leaves every control as it was.
            if (dbPull == null) return;

            this.EntityName = dbPull.Name;

            FroudeKrylovWave FKW = dbPull.FroudeKrylovWave1;
            // Runs on the stored object before any of its fields are copied to the controls.
            DbEntity.Restore( FKW );

            // Shows the stored object number in the read-only SeaStar Id box.
            this.txtSeaStarId.Text = (FKW.ED.ObjectNumber).ToString();

            // As in PopulateCmbNodes, the name shows only if it is in the current node list.
            this.cmbNodeN.Text = FKW.NodeN;
            this.txtPGName.Text = FKW.PgName;
            // Setting the index raises cmbPanelFormat_SelectedIndexChanged when the index changes,
            // so loading a record stored with 1 shows the MORA warning. A stored value outside
            // 0..2 throws ArgumentOutOfRangeException, which is not caught here.
            this.cmbPanelFormat.SelectedIndex = FKW.Morit;
            this.cmbSlowDrift.SelectedIndex = FKW.NDRIFT;
            this.cmbWaveFreq.SelectedIndex = FKW.LIN;
            // ToString uses the current culture, the same one double.Parse uses in SetFromScreen,
            // so the value reads back the same way on one machine.
            this.txtPresFac.Text = FKW.PresFac.ToString();

            this.cmbNGauss.SelectedIndex = FKW.NGauss;
            this.cmbOut.SelectedIndex = FKW.IOUT;
            this.cmbDisplay.SelectedIndex = FKW.ElaborateDisplay;


            this.cmbSymm.SelectedIndex = FKW.SYMM;
            // The SelectedIndexChanged handler only fires when the index actually changes. This
            // explicit call covers a record whose SYMM equals the index already shown.
            SetSymmAttributes();
            // Only 1 checks the box. For example, a stored 2 loads as unchecked and is saved back
            // as 0.
            this.chkRelative.Checked = FKW.XYZRefCode == 1;

            Double3D dL = FKW.XYZRefO;
			// The origin is converted to display units and formatted by FrmDb.ToDisplayString. The
			// unitless axis components below use plain ToString.
			this.txtRefX.Text = FrmDb.ToDisplayString( Unit.FromDbLength( dL.X ) );
			this.txtRefY.Text = FrmDb.ToDisplayString( Unit.FromDbLength( dL.Y ) );
			this.txtRefZ.Text = FrmDb.ToDisplayString( Unit.FromDbLength( dL.Z ) );

            this.txt1x.Text = FKW.DcRef1.X.ToString();
            this.txt1y.Text = FKW.DcRef1.Y.ToString();
            this.txt1z.Text = FKW.DcRef1.Z.ToString();

            this.txt2x.Text = FKW.DcRef2.X.ToString();
            this.txt2y.Text = FKW.DcRef2.Y.ToString();
            this.txt2z.Text = FKW.DcRef2.Z.ToString();

            this.txt3x.Text = FKW.DcRef3.X.ToString();
            this.txt3y.Text = FKW.DcRef3.Y.ToString();
            this.txt3z.Text = FKW.DcRef3.Z.ToString();

            // The return value is ignored, so a missing geometry file does not stop loading.
            FileUtil.DoesFileExist( ProjectUtil.GetSaveFolderLocation(), FKW.PgName );
            // Runs last so it overrides the grpRef visibility set by SetSymmAttributes, including
            // when Checked did not change and no event fired.
            this.SetVesselGeometryOriginAttribute();
        }

        /// <summary>
        /// Compares by filling a copy with the screen values, so the stored object is never
        /// touched. A parse failure in SetFromScreen still shows its message box here.
        /// </summary>
        public override bool IsDataChanged( bool showDifference )
        {
            DbFroudeKrylovWave dbFlag = FroudeKrylovWaveDB;
            if (dbFlag == null) return false;

            FroudeKrylovWave FKW = dbFlag.FroudeKrylovWave1;
            // The copy is built from the stored object, so any field SetFromScreen fails to reach
            // keeps the stored value and does not count as a difference.
            FroudeKrylovWave FKWTemp = new FroudeKrylovWave( FKW );

            // The success flag is ignored. A failed parse therefore compares only the fields
            // written before the failure.
            SetFromScreen( FKWTemp );

            // EqualD reports equality, so the result is negated: true means the screen differs
            // from the record.
            return !FKWTemp.EqualD( FKW );
        }
        #endregion standard
        #region processing
        #endregion processing
        #region Events coded in the Designer

        private void btnGroup_Click(object sender, System.EventArgs e)
        {
            // The group dialog opens on the dashed group name derived from the current entity
            // name.
            FrmDbGroup frm = new FrmDbGroup( GroupBase.GetGroupNameWithDash( cmbNames.Text ) );
            frm.ShowDialog( this );
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // The query itself is handled by the base form's NameQuery_Click.
            NameQuery_Click(sender, e);
        }
        #endregion Events coded in the Designer

        #region modeless references

        private void btnNode1_Click(object sender, System.EventArgs e)
        {
            FrmDbNode.ShowDialog( cmbNodeN.Text, this, (Entity)DB.ODr );
        }

        #endregion modeless references

        #region internal references
        #endregion internal references

        #endregion methods

        private void FrmDbFroudeKrylovWave_Load( object sender, EventArgs e )
        {
            // The unit label is set on load because the designer text carries no unit.
            RenewUnitLabels();

        }
        public override void RenewUnitLabels()
        {
            
            // The group title is reset with the active length unit, which replaces the designer
            // text.
            grpRef.Text = "Coordinates of Panel Geometry Origin(" + Unit.GetLengthUnit() + ")";

        }

        #region cmbNodeN_SelectedIndexChanged
        private void cmbNodeN_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        #endregion cmbNodeN_SelectedIndexChanged
        #region btnNodeN_Click
        private void btnNodeN_Click(object sender, EventArgs e)
        {
            // The node dialog opens on the currently selected node name, which is empty if none is
            // selected.
            FrmDbNode frm = new FrmDbNode( cmbNodeN.Text );
            frm.ShowDialog( this );
            // Refreshes the node list after the node dialog closes, because nodes may have been
            // added there. PopulateCmbNodes keeps the current text.
            this.PopulateCmbNodes();
        }
        #endregion btnNodeN_Click
        #region Replace
        protected override bool Replace()
        {
            // The geometry file must exist in the save folder, or the user must accept a missing
            // one, before the base save runs.
            if(!FileUtil.CheckFileExistAndIfNotQuery( ProjectUtil.GetSaveFolderLocation(), txtPGName.Text ))
            {
                // False stops the replace, so the stored record stays unchanged.
                return false;
            }
            return base.Replace();
        }
        #endregion Replace
        #region Add
        protected override bool Add()
        {
            // Checks run in this order: member name, then geometry file, then group creation. Each
            // check happens before anything is added.
            if ( MemberUtil.CheckMemberFirstNameValidity( GroupBase.GetFirstName( cmbNames.Text ) ) == false )
            {
                return false;
            }
            if(!FileUtil.CheckFileExistAndIfNotQuery( ProjectUtil.GetSaveFolderLocation(), txtPGName.Text ))
            {
                return false;
            }

            // This is the same dashed name btnGroup_Click opens, so the group dialog can find the
            // group created here.
            string groupName = GroupBase.GetGroupNameWithDash( cmbNames.Text );
            // Creates the dashed group of this entity if it is missing. 18 is passed through
            // unchanged to CreateNewGroupIfNotExist.
            if ( !DbStatic.Group.CreateNewGroupIfNotExist( groupName, 18, true ) )
            {
                // If the group cannot be created, base.Add never runs and nothing is stored.
                return false;
            }
            return base.Add();
        }
        #endregion Add

        #region After COG Determination

        private void btnBrowsePGName_Click(object sender, EventArgs e)
        {
            string saveFolderName = ProjectUtil.GetSaveFolderLocation();
            // The dialog starts in the save folder. A null result means the user cancelled, and
            // the text box is left unchanged.
            string fullFileName = ProjectUtil.GetFullFileNameUsingOpenFileDialog( saveFolderName, true );
            if(fullFileName == null)
            {
                return;
            }
            txtPGName.Text = GetPGName( fullFileName, saveFolderName );
            
        }
        /// <summary>
        /// Returns just the file name to store. A file already inside the save folder is only
        /// validated, not copied. A file from elsewhere is copied into the save folder with a clean
        /// header. Returns null when validation fails, which leaves the text box empty.
        /// </summary>
        private string GetPGName(string fullFileName, string saveFolderName)
        {
            // Only the last portion of the path is kept. That name is stored in PgName and used as
            // the target name in the save folder.
            string pgName = FileUtil.GetLastPortionName( fullFileName );
            // This is a substring test on the full path, not a folder comparison, so any path that
            // contains the save folder text counts as already inside it.
            if(fullFileName.Contains(saveFolderName))
            {
                if ( CheckPanelGeometryData( fullFileName ) )
                {
                    return pgName;
                }
                return null;
            }

            // Both start as null so the finally block closes only the streams that were actually
            // opened.
            StreamReader inpFile = null;
            StreamWriter outFile = null;

            try
            {
                // Any exception from here on is swallowed by the empty catch without a message,
                // and pgName keeps the last portion name.
                inpFile = new StreamReader( fullFileName );
                int noOfPanels = 0;
                string line =  TryPanelGeometryDataUntilEnd(inpFile, ref noOfPanels);
                // Null means no panel count followed by a valid vertex line was found anywhere in
                // the file.
                if(line == null )
                {
                    MessageUtil.BadData( "Invalid Data Format! The first data line must be the number of panels and the lines that follow must be the coordinates of all panel vertices." );
                    pgName = null;
                }
                else
                {
                    // Written under the same last-portion name, so an existing file of that name
                    // in the save folder is overwritten.
                    outFile = new StreamWriter( FileUtil.GetFullName(saveFolderName, pgName) );
                    // The output starts with the bare count and the first vertex line found,
                    // dropping any comments or junk lines before them.
                    outFile.WriteLine( noOfPanels.ToString() );

                    // Example: the input lines "Panels", "4", "0.0 0.0 0.0", "1.0 0.0 0.0" are
                    // written out as "4", "0.0 0.0 0.0", "1.0 0.0 0.0". The "Panels" line is
                    // skipped because it is not an integer.
                    outFile.WriteLine( line );

                    line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
                    while (line != null)
                    {
                        //no blank
                        if(StringUtil.SplitBlank( line ).Length > 2)
                        {
                            outFile.WriteLine( line );
                        }
                        line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if ( outFile != null )
                {
                    outFile.Close();
                }
                if ( inpFile != null )
                {
                    inpFile.Close();
                }
            }
            return pgName;
        }
        /// <summary>
        /// Skips lines until one whose first column parses as an integer, takes that as the panel
        /// count, and then requires the next line to have at least three numeric columns. It
        /// returns that vertex line, or null if the file ends first. A failed vertex line is parsed
        /// again as a count candidate on the next loop pass, not read past.
        /// </summary>
        private string TryPanelGeometryDataUntilEnd(StreamReader inpFile, ref int noOfPanels)
        {

            string line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
            // p1 is used only to check that the vertex columns parse. The values themselves are
            // thrown away.
            Double3D p1 = new Double3D();
            string[] columns = null;

            bool okFlag = false;
            while (line != null)
            {
                columns = StringUtil.SplitBlank( line );
                // A line that splits into no columns is skipped without being treated as a count.
                if ( columns.Length < 1 )
                {
                    line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
                    continue;
                }
                // A first column that is not an integer, such as "4.0" or a word, skips the line.
                // On success, noOfPanels holds the value even if a later check fails.
                if ( !int.TryParse( columns[0], out noOfPanels ) )
                {
                    line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
                    continue;
                }
                // Can return null at end of file. SplitBlank then receives null, and any exception
                // from that is swallowed by the caller's catch.
                line = FileUtil.ReadNextLineDataWithoutComment( inpFile );
                columns = StringUtil.SplitBlank( line );
                if ( columns.Length < 3 )
                {
                    // Example: the lines "4", "5", "0 0 0" first take 4 as the count. "5" has one
                    // column, so it becomes the next count candidate, and "0 0 0" is returned with
                    // noOfPanels set to 5.
                    continue;
                }
                // double.TryParse uses the current culture, so the vertex decimal separator must
                // match the local setting.
                if ( !double.TryParse( columns[0], out p1.X ) )
                {
                    continue;
                }
                if ( !double.TryParse( columns[1], out p1.Y ) )
                {
                    continue;
                }
                if ( !double.TryParse( columns[2], out p1.Z ) )
                {
                    continue;
                }
                okFlag = true;
                break;

            }

            if ( okFlag )
            {
                return line;
            }
            // Reaching the end of the file without a match returns null, and noOfPanels may still
            // hold the last integer found.
            return null;
        }
        /// <summary>
        /// Stricter than TryPanelGeometryDataUntilEnd. Only the first line may hold the count and
        /// only the second line the first vertex, with no skipping.
        /// </summary>
        private Double3D TryPanelGeometryData(StreamReader inpFile, ref int noOfPanels)
        {
            // No line is skipped here: the very first line read must start with the integer count.
            string[] columns = FileUtil.ReadNextLineInStrings( inpFile );

            if ( columns.Length < 1 )
            {
                return null;
            }
            // For example, a first line of "4.0" fails int.TryParse, so the file is rejected.
            if ( !int.TryParse( columns[0], out noOfPanels ) )
            {
                return null;
            }
            Double3D p1 = new Double3D();
            columns = FileUtil.ReadNextLineInStrings( inpFile );
            
            // The second line needs three numeric columns. Extra columns are ignored.
            if ( columns.Length < 3 )
            {
                return null;
            }
            if ( !double.TryParse( columns[0], out p1.X ) )
            {
                return null;
            }
            if ( !double.TryParse( columns[1], out p1.Y ) )
            {
                return null;
            }
            if ( !double.TryParse( columns[2], out p1.Z ) )
            {
                return null;
            }
            // The caller only checks this vertex for null. Its coordinates are not used.
            return p1;
            
        }

        public bool CheckPanelGeometryData(string srcFileName)
        {
            // The reader is opened outside the try, so a missing or unreadable file throws to the
            // caller instead of showing the bad-data message.
            StreamReader inpFile = new StreamReader( srcFileName );
            bool okFlag = true;

            try
            {
                int noOfPanels = 0;

                // Only the first two lines are checked. The rest of the vertices are never read.
                Double3D p1 = TryPanelGeometryData( inpFile, ref noOfPanels );
                // A zero or negative panel count is rejected even when the first vertex line
                // parses.
                if ( p1 == null || noOfPanels <= 0 )
                {
                    okFlag = false;

                }
            }
            catch
            {
                // A read exception is treated the same as a bad format.
                okFlag = false;
            }
            finally
            {
                // The file is closed before the message box is shown.
                inpFile.Close();
            }
            if ( !okFlag )
            {
                MessageUtil.BadData( "The first data line in the panel Geometry file must be the number of panels and the lines that follow must be the coordinates of all panel vertices." );
            }
            return okFlag;
        }

        private void cmbSymm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when ConvertFromDB changes the index in code.
            SetSymmAttributes();
        }
        /// <summary>
        /// Index 0 ("User Specified") is the only transposition that needs the origin, the local
        /// axes and the relative-origin option. Every other index hides them, but their values are
        /// still written by SetFromScreen.
        /// </summary>
        private void SetSymmAttributes()
        {
            // -1 (nothing selected) is treated like every index other than 0 and hides the
            // controls.
            if(cmbSymm.SelectedIndex == 0)
            {
                this.grpAxisDir.Visible = true;
                this.grpRef.Visible = true;
                this.lblSymm.Visible = true;
                this.grpRef.Visible = true;
                this.chkRelative.Visible = true;
            }
            else
            {
                this.grpAxisDir.Visible = false;
                this.grpRef.Visible = false;
                this.lblSymm.Visible = false;
                this.grpRef.Visible = false;
                this.chkRelative.Visible = false;
            }
        }

        private void cmbPanelFormat_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Index 1 is the MORA format. Picking it only shows a warning and is not blocked.
            if(this.cmbPanelFormat.SelectedIndex == 1)
            {
                MessageBox.Show( "Only the WAMIT option is fully implemented. To use the MORA option, you need to update SSModel.inp manually." );
            }
        }

        private void btnViewFile_Click( object sender, EventArgs e )
        {
            ProjectUtil.ViewFileInSaveFolder( this.txtPGName.Text );
        }

        private void chkRelative_CheckedChanged( object sender, EventArgs e )
        {
            // Fires both on a user click and when ConvertFromDB changes Checked.
            SetVesselGeometryOriginAttribute();
        }

        /// <summary>
        /// Shows the origin coordinates only when the geometry is not placed at the attached node.
        /// ConvertFromDB calls this after SetSymmAttributes, so a checked box hides grpRef even in
        /// the "User Specified" mode that had just made it visible.
        /// </summary>
        private void SetVesselGeometryOriginAttribute()
        {
            // Choosing index 0 in cmbSymm later calls only SetSymmAttributes. That makes grpRef
            // visible even while this box is checked.
            this.grpRef.Visible = !this.chkRelative.Checked;
        }

        #endregion  After COG Determination
    }
}
