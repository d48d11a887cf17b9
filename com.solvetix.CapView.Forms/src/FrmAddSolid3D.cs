/*
 * Provides a dialog that adds generic 3D solid elements in one of two modes kept in a static
 * configuration index. In single-member mode it takes the last four or eight picked nodes from the
 * screen selection, checks them, creates the group if needed and adds one element named from the
 * group and the typed name. In split mode it divides existing tetrahedral or hexahedral elements:
 * it creates midpoint, face and centre nodes, adds new elements for all pieces but one, and then
 * overwrites the original element with the remaining piece. Add runs validation, then creation
 * inside one undo list, and Undo rolls that list back and restores the name fields. Static fields
 * carry the chosen options, default names and the last element's node names from one instance of
 * the form to the next.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Forms
{
	public class FrmAddSolid3D : FrmAdd
	{
		#region Members
        /// <summary>
        /// The order of these names matches the CONFIGURATIONS enum, and on load they replace the
        /// designer's items, so a combo index can be cast straight to the enum.
        /// </summary>
        private static string[] CONFIGURATION_NAMES = new string[]
		{
			"Single Member","Split"
		};
		/// <summary>
		/// One instruction text per configuration, shown in lblInstruction when the configuration
		/// changes; entries are in the same order as CONFIGURATION_NAMES.
		/// </summary>
		private static string[] CONFIGURATION_INSTRUCTIONS = new string[]
		{
			"Instructions: <Shift> click Left Mouse Button to select four or eight nodes, then click <Shift> Right Mouse Button to add.  To review selected objects, click <Shift> Center Mouse Button.  To undo, click <Control> Right Mouse Button."
			, "Instructions: <Shift> click Left Mouse Button to select member or members to be split, then click <Shift> Right Mouse Button to split. To review selected objects, click <f11> key when the main screen is active."
		};
		private Label lblInstruction;
		private Button btnDone;
		private Label label2;
		private Button btnGroup;
		private Button btnMemberQuery;
		private Label label4;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// One shared instance is used for every add and replace: its Name and Solid3DElem are set
        /// just before each Add or Replace call, and its selected list drives the split-all mode.
        /// </summary>
        private DbSolid3DElem dbSolid3DElem = new DbSolid3DElem();
		private Button btnAdd;
		private Button btnUndo;
		private ComboBox cmbOutput;
        private ComboBox cmbMaterial;
        private ComboBox cmbGroup;
        /// <summary>
        /// Lists the groups for cmbGroup and creates a missing group when a single element is
        /// added.
        /// </summary>
        private DbGroup dbGroup = new DbGroup();
		private Button btnMaterial;
		private TextBox txtName;
		private Panel panel1;
		private ComboBox cmbConfiguration;
		private Label label3;
		/// <summary>
		/// These values are compared with combo indices, so SINGLE_MEMBER is 0 and SPLIT is 1.
		/// </summary>
		private enum CONFIGURATIONS
		{
			SINGLE_MEMBER, SPLIT
		}
        /// <summary>
        /// Holds the selected index of cmb4Nodes, and the field after it that of cmb8Nodes; both
        /// start at 0, the first split option, and are restored on load.
        /// </summary>
        private static int split3NodeType = 0;
        private static int split4NodeType = 0;
		/// <summary>
		/// An index into cmbOutput; the default 1 selects "Output Results at Out Point".
		/// </summary>
		private static int ouputCode = 1;
		/// <summary>
		/// These three defaults are pushed onto the screen by SetToScreen on load, so txtName shows
		/// "601" even though the designer sets "1001".
		/// </summary>
		private static string memName = "601";
		private static string groupName = "Solid3D";
		private static string matName = "Solid";
		/// <summary>
		/// The eight node names of the last single element added, used by the duplicate check in
		/// IsDataOKToAddSingleElement; they start empty, so the first element is never flagged.
		/// </summary>
		private static string node1Name="";
		private static string node2Name="";
		private static string node3Name="";
		private static string node4Name="";
		private static string node5Name="";
		private static string node6Name="";
		private static string node7Name="";
		private static string node8Name="";
		/// <summary>
		/// Written by cmbConfiguration_SelectedIndexChanged and read by Add; the default 0 opens
		/// the form in single-member mode.
		/// </summary>
		private static int configurationSelectedInex = 0;
		private GroupBox grpSingle;
		private GroupBox grpSplit;
		private TextBox txtNode;
		private Label label7;
        private GroupBox groupBox1;
		private Label label5;
		private Label label6;
		private Label label8;
		private ComboBox cmb4Nodes;
		private ComboBox cmb8Nodes;
		private ComboBox cmbApplicable;
		private Label label9;
        private ComboBox cmbNofN;
        /// <summary>
        /// Created in the Load handler, before populateCmbRecords reads it, so populateCmbRecords
        /// must not run before the form loads.
        /// </summary>
        private DbQuadMat dbQuadMat;
		/// <summary>
		/// The name the next split piece receives; AddSplit sets it for each element and
		/// Add3DSolidForSplit moves it forward after each piece.
		/// </summary>
		private string newMemberName;
		#endregion

		#region Constructor
		/// <summary>
		/// The parent is handed to FrmAdd; all data setup happens later in the Load handler.
		/// </summary>
		public FrmAddSolid3D(IAddAction parent):base(parent)
		{
			InitializeComponent();
		}
		#endregion

		#region Initialization
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// grpSingle and grpSplit sit at the same position inside panel1, so only the one made
		/// visible by the configuration handler shows. cmbNofN is editable rather than a drop-down
		/// list, so its text can be anything; the rest of the form treats only "4" as a 4-node
		/// element and any other text as 8-node.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddSolid3D));
			this.lblInstruction = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.grpSingle = new System.Windows.Forms.GroupBox();
			this.cmbNofN = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbOutput = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnGroup = new System.Windows.Forms.Button();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.btnMemberQuery = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grpSplit = new System.Windows.Forms.GroupBox();
			this.cmbApplicable = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb4Nodes = new System.Windows.Forms.ComboBox();
			this.cmb8Nodes = new System.Windows.Forms.ComboBox();
			this.txtNode = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbConfiguration = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.grpSingle.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpSplit.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInstruction
			// 
			this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblInstruction.Location = new System.Drawing.Point(8, 305);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(387, 64);
			this.lblInstruction.TabIndex = 1;
			this.lblInstruction.Text = ((string)(resources.GetObject("lblInstruction.Text")));
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(160, 376);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 2;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// grpSingle
			// 
			this.grpSingle.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSingle.Controls.Add(this.cmbNofN);
			this.grpSingle.Controls.Add(this.label9);
			this.grpSingle.Controls.Add(this.cmbOutput);
			this.grpSingle.Controls.Add(this.label2);
			this.grpSingle.Controls.Add(this.btnMaterial);
			this.grpSingle.Controls.Add(this.cmbMaterial);
			this.grpSingle.Controls.Add(this.btnGroup);
			this.grpSingle.Controls.Add(this.cmbGroup);
			this.grpSingle.Controls.Add(this.btnMemberQuery);
			this.grpSingle.Controls.Add(this.txtName);
			this.grpSingle.Controls.Add(this.label4);
			this.grpSingle.Location = new System.Drawing.Point(8, 8);
			this.grpSingle.Name = "grpSingle";
			this.grpSingle.Size = new System.Drawing.Size(371, 208);
			this.grpSingle.TabIndex = 3;
			this.grpSingle.TabStop = false;
			this.grpSingle.Text = "Generic 3D Solid Element Data";
			// 
			// cmbNofN
			// 
			this.cmbNofN.Items.AddRange(new object[] {
            "4",
            "8"});
			this.cmbNofN.Location = new System.Drawing.Point(302, 68);
			this.cmbNofN.Name = "cmbNofN";
			this.cmbNofN.Size = new System.Drawing.Size(43, 21);
			this.cmbNofN.Sorted = true;
			this.cmbNofN.TabIndex = 122;
			this.cmbNofN.Text = "8";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(200, 70);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 16);
			this.label9.TabIndex = 121;
			this.label9.Text = "Number of Nodes";
			// 
			// cmbOutput
			// 
			this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutput.Items.AddRange(new object[] {
			"No Output",
			"Output Results at Out Point",
			"Output Results at the Integraion Points"});
			this.cmbOutput.Location = new System.Drawing.Point(130, 148);
			this.cmbOutput.Name = "cmbOutput";
			this.cmbOutput.Size = new System.Drawing.Size(192, 21);
			this.cmbOutput.TabIndex = 114;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 149);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 113;
			this.label2.Text = "Result Output";
			// 
			// btnMaterial
			// 
			this.btnMaterial.Location = new System.Drawing.Point(16, 108);
			this.btnMaterial.Name = "btnMaterial";
			this.btnMaterial.Size = new System.Drawing.Size(88, 23);
			this.btnMaterial.TabIndex = 110;
			this.btnMaterial.Text = "Material";
			this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Location = new System.Drawing.Point(130, 109);
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(120, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 109;
			this.cmbMaterial.Text = "Solid3D";
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(16, 67);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(64, 23);
			this.btnGroup.TabIndex = 107;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// cmbGroup
			// 
			this.cmbGroup.Location = new System.Drawing.Point(96, 68);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(88, 21);
			this.cmbGroup.Sorted = true;
			this.cmbGroup.TabIndex = 106;
			this.cmbGroup.Text = "Solid3D";
			// 
			// btnMemberQuery
			// 
			this.btnMemberQuery.Location = new System.Drawing.Point(242, 31);
			this.btnMemberQuery.Name = "btnMemberQuery";
			this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
			this.btnMemberQuery.TabIndex = 103;
			this.btnMemberQuery.Text = "?";
			this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(122, 32);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(112, 20);
			this.txtName.TabIndex = 102;
			this.txtName.Text = "1001";
			this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 33);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(106, 16);
			this.label4.TabIndex = 101;
			this.label4.Text = "New Element Name";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAdd.Location = new System.Drawing.Point(24, 376);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "Add/Apply";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnUndo.Location = new System.Drawing.Point(288, 376);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(75, 23);
			this.btnUndo.TabIndex = 11;
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.grpSplit);
			this.panel1.Controls.Add(this.grpSingle);
			this.panel1.Location = new System.Drawing.Point(8, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(391, 232);
			this.panel1.TabIndex = 12;
			// 
			// grpSplit
			// 
			this.grpSplit.Controls.Add(this.cmbApplicable);
			this.grpSplit.Controls.Add(this.label8);
			this.grpSplit.Controls.Add(this.groupBox1);
			this.grpSplit.Controls.Add(this.txtNode);
			this.grpSplit.Controls.Add(this.label7);
			this.grpSplit.Location = new System.Drawing.Point(8, 8);
			this.grpSplit.Name = "grpSplit";
			this.grpSplit.Size = new System.Drawing.Size(360, 208);
			this.grpSplit.TabIndex = 4;
			this.grpSplit.TabStop = false;
			this.grpSplit.Text = "Split Parameters";
			// 
			// cmbApplicable
			// 
			this.cmbApplicable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbApplicable.ItemHeight = 13;
			this.cmbApplicable.Items.AddRange(new object[] {
			"Last selected Generic 3D Solid member",
			"All of the selected Generic 3D Solid members"});
			this.cmbApplicable.Location = new System.Drawing.Point(96, 176);
			this.cmbApplicable.Name = "cmbApplicable";
			this.cmbApplicable.Size = new System.Drawing.Size(256, 21);
			this.cmbApplicable.TabIndex = 62;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 175);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 23);
			this.label8.TabIndex = 61;
			this.label8.Text = "Applicable to";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmb4Nodes);
			this.groupBox1.Controls.Add(this.cmb8Nodes);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 112);
			this.groupBox1.TabIndex = 60;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Split Approaches for 4 and 8 Nodes Elements Respectively";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 75);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 60;
			this.label6.Text = "Hexahedral";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 59;
			this.label5.Text = "Tetrahedral";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmb4Nodes
			// 
			this.cmb4Nodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb4Nodes.Items.AddRange(new object[] {
			 "Split between Nodes 1 and 2 to create 2 Elements",
             "Split between Nodes 2 and 3 to create 2 Elements",
             "Split between Nodes 1 and 3 to create 2 Elements",
			 "Split between Surface 1-2-3 to create 4 Elements"
			 ,"Split between Surface 1-2-4 to create 4 Elements",
			 "Split between Surface 1-3-4 to create 4 Elements"
			 ,"Split between Surface 2-3-4 to create 4 Elements"
			});
			this.cmb4Nodes.Location = new System.Drawing.Point(88, 32);
			this.cmb4Nodes.Name = "cmb4Nodes";
			this.cmb4Nodes.Size = new System.Drawing.Size(256, 21);
			this.cmb4Nodes.TabIndex = 0;
			// 
			// cmb8Nodes
			// 
			this.cmb8Nodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb8Nodes.ItemHeight = 13;
			this.cmb8Nodes.Items.AddRange(new object[] {
             "Split all 12 edge lines to create 8 Elements ",
             "Split between Nodes 1 and 2 to create 2 Elements",
             "Split between Nodes 2 and 3 to create 2 Elements",
             "Split between Nodes 1 and 5 to create 2 Elements"});
			this.cmb8Nodes.Location = new System.Drawing.Point(88, 72);
			this.cmb8Nodes.Name = "cmb8Nodes";
			this.cmb8Nodes.Size = new System.Drawing.Size(256, 21);
			this.cmb8Nodes.TabIndex = 0;
			// 
			// txtNode
			// 
			this.txtNode.Location = new System.Drawing.Point(144, 24);
			this.txtNode.Name = "txtNode";
			this.txtNode.Size = new System.Drawing.Size(88, 20);
			this.txtNode.TabIndex = 59;
			this.txtNode.Text = "1001";
			this.txtNode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 58;
			this.label7.Text = "New Starting Node";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbConfiguration
			// 
			this.cmbConfiguration.Items.AddRange(new object[] {
            "Single Member",
            "Split"});
			this.cmbConfiguration.Location = new System.Drawing.Point(112, 16);
			this.cmbConfiguration.MaxDropDownItems = 20;
			this.cmbConfiguration.Name = "cmbConfiguration";
			this.cmbConfiguration.Size = new System.Drawing.Size(184, 21);
			this.cmbConfiguration.TabIndex = 14;
			this.cmbConfiguration.Text = "Single Member";
			this.cmbConfiguration.SelectedIndexChanged += new System.EventHandler(this.cmbConfiguration_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 13;
			this.label3.Text = "Configuration:";
			// 
			// FrmAddSolid3D
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(407, 406);
			this.Controls.Add(this.cmbConfiguration);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.lblInstruction);
			this.Name = "FrmAddSolid3D";
			this.Text = "Add Generic 3D Solid Element";
			this.Load += new System.EventHandler(this.FrmAddSolid3D_Load);
			this.grpSingle.ResumeLayout(false);
			this.grpSingle.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.grpSplit.ResumeLayout(false);
			this.grpSplit.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Closes through the inherited check; when that check returns false the form stays open
		/// and the split choices are not stored.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			if(!btnDone_Click())
			{
				return;
			}
            // The split choices are saved to static fields only when the form closes through Done,
            // so the next form opens with them.
            split3NodeType = cmb4Nodes.SelectedIndex;
            split4NodeType = cmb8Nodes.SelectedIndex;
			this.Close();
		}

        /// <summary>
        /// Reloads both lists from the databases; callers that want to keep the typed material
        /// restore cmbMaterial.Text afterwards, as btnMaterial_Click does.
        /// </summary>
        private void populateCmbRecords()
        {
            cmbMaterial.Items.Clear();
            cmbMaterial.Items.AddRange(dbQuadMat.GetAllRecordNameList().ToArray());
            cmbGroup.Items.Clear();
            // Only groups of element types 25 and 24, the 4-node and 8-node solids, are listed.
            cmbGroup.Items.AddRange(dbGroup.GetAllRecordNames(new int[] { 25, 24 }).ToArray());
        }

        private void btnControl_Click(object sender, System.EventArgs e)
        {
            string matNametmp = cmbMaterial.Text;
            FrmDbQuadMat fpe = new CapView.DB.Forms.FrmDbQuadMat(matNametmp);
            fpe.ShowDialog(this);
            populateCmbRecords();
            this.cmbMaterial.Text = matNametmp;
        }

        /// <summary>
        /// The setup order matters: the combos are filled and indexed first, the split node name is
        /// found, the saved values go to the screen, and the record lists are loaded last, once
        /// dbQuadMat exists.
        /// </summary>
        private void FrmAddSolid3D_Load(object sender, System.EventArgs e)
		{
            Unit.GetLengthUnit();
            dbQuadMat = new CapView.DB.Objects.DbQuadMat("");
			cmbConfiguration.Items.Clear();
			cmbConfiguration.Items.AddRange(CONFIGURATION_NAMES);
			// Items.Clear leaves no selection, so setting the index always raises
			// SelectedIndexChanged, which sets the instruction text and shows the matching group
			// box.
			cmbConfiguration.SelectedIndex = configurationSelectedInex;
			cmb4Nodes.SelectedIndex = split3NodeType;
			cmb8Nodes.SelectedIndex = split4NodeType;
			// The applicable choice is not saved between forms; each form starts with only the
			// last selected element.
			cmbApplicable.SelectedIndex = 0;
			SetNewSplitNodeName();
			SetToScreen();
            populateCmbRecords();
		}

		private void SetNewSplitNodeName()
		{
			if(txtNode.Text == null || txtNode.Text.Trim().Length == 0)
			{
				txtNode.Text = "1";
			}
			// An empty node-name field is seeded with "1" first, so there is always a name to go
			// to the next free one.
			txtNode.Text = dbNode.GetNewName(txtNode.Text);
		}

		/// <summary>
		/// Copies the static defaults into the controls; SetFromScreen is the reverse and runs only
		/// when a single member is added, so split mode never changes these defaults.
		/// </summary>
		private void SetToScreen()
		{
			cmbOutput.SelectedIndex = ouputCode;
			txtName.Text = memName;
			cmbGroup.Text = groupName;
			cmbMaterial.Text = matName;
		}

		private void SetFromScreen()
		{
			ouputCode = cmbOutput.SelectedIndex;
			memName = Trim(txtName.Text);
			groupName = Trim(cmbGroup.Text);
			matName = Trim(cmbMaterial.Text);
		}

		/// <summary>
		/// Checks the selection in a fixed order: node types, the confirmation for a repeated
		/// element, then the group name, then the member name. Any failure shows a message and
		/// returns false, and Add then stops before anything is created.
		/// </summary>
		private bool IsDataOKToAddSingleElement(int nofNodesRequired)
		{
			object obj1 = DbScreen.LatestSelected.Get(0);
			object obj2 = DbScreen.LatestSelected.Get(1);
			object obj3 = DbScreen.LatestSelected.Get(2);
			object obj4 = DbScreen.LatestSelected.Get(3);
			object obj5 = DbScreen.LatestSelected.Get(4);
			object obj6 = DbScreen.LatestSelected.Get(5);
			object obj7 = DbScreen.LatestSelected.Get(6);
			object obj8 = DbScreen.LatestSelected.Get(7);
			// Selection index 0 is the most recent pick; at least four nodes must be picked before
			// the count matters.
			if(!(obj1 is DrNode) || !(obj2 is DrNode) || !(obj3 is DrNode) || !(obj4 is DrNode))
			{
				MessageBox.Show("To add a Generic 3D Solid element, last four selected objects must be all nodes!", "Object Selection Error");
				return false;
			}
			if(nofNodesRequired == 4)
			{
				// A 4-node pick copies the four nodes into slots 5-8 so the duplicate check below
				// compares the same objects twice instead of reading unselected entries.
				obj8 = obj4;
				obj7 = obj3;
				obj6 = obj2;
				obj5 = obj1;
			}
			else
			{
				if(!(obj5 is DrNode) || !(obj6 is DrNode) || !(obj7 is DrNode) || !(obj8 is DrNode))
				{
					MessageBox.Show("To add a 8-node Hexahedral 3D Solid element, the last eight selected objects must be all nodes!", "Object Selection Error");
					return false;
				}
			}
			// The last pick (index 0) is stored as node 8, so this compares the newest picks
			// against the previous element's last four nodes; for a 4-node element nodes 5-8 were
			// blanked, so that case only matches when both elements are 8-node with matching
			// names.
			if(((DrNode) obj1).Name.Equals(node8Name) &&
				((DrNode) obj2).Name.Equals(node7Name) &&
				((DrNode) obj3).Name.Equals(node6Name) &&
				((DrNode) obj4).Name.Equals(node5Name))
			{
				string msg=null;
				if(nofNodesRequired == 4)
				{
					msg = "Do you really want to create a 4-node Tetrahedral element that has the same nodes as the previous one?";
				}
				else if(((DrNode) obj8).Name.Equals(node1Name) &&
					((DrNode) obj7).Name.Equals(node2Name) &&
					((DrNode) obj6).Name.Equals(node3Name) &&
					((DrNode) obj5).Name.Equals(node4Name))
				{
					msg = "Do you really want to create a 8-node Hexahedral element that has the same nodes as the previous one?";
				}
				if(msg != null)
				{
					DialogResult dr = MessageBox.Show(msg, "Confirmation", MessageBoxButtons.YesNo);
					if(dr.Equals(DialogResult.No))
					{
						return false;
					}
				}
			}
		
			// This local shadows the static groupName field, so checking it does not change the
			// saved default.
			string groupName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
			// AddDashIfNot adds a dash, so an empty name becomes one character long; a length of
			// one or less counts as no group name.
			if(groupName == null || groupName.Trim().Length <= 1)
			{
				MessageBox.Show("Please specify a new group name first.");
				return false;
			}
		    string memberName = txtName.Text;
            // This length check also rejects a one-character member name.
            if (memberName == null || memberName.Trim().Length <= 1)
            {
                MessageBox.Show("Please select or specify a member name first.");
                return false;
            }		
			return true;
 		}


		/// <summary>
		/// Mirrors the two branches of AddSplit: index 1 needs at least one selected solid element,
		/// index 0 needs the latest pick to be one.
		/// </summary>
		private bool IsDataOKToSplit()
		{
			if(cmbApplicable.SelectedIndex == 1)
			{
				if(dbSolid3DElem.GetSelectedList().Count == 0)
				{
					MessageBox.Show("No Generic 3D Solid members are selected. No action is applied.");
					return false;
				}
				return true;				
			}
			// Only the single latest pick is checked, since only that element is split in this
			// mode.
			object obj1 = DbScreen.LatestSelected.Get(0);
			if(!(obj1 is DrSolid3DElem))
			{
				MessageBox.Show("To spit, the last object must be a Generic 3D Solid element!", "Object Selection Error");
				return false;
			}			
			return true;
		}


		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		/// <summary>
		/// Validation and creation are two separate switches over the same configuration index.
		/// Only validation sits inside the try, and an exception there is reported through
		/// MessageUtil.NotAddBadData and stops the action, just as a false result does.
		/// </summary>
		public override void Add()
		{
			bool dataIsOK = true;
			
			try 
			{
				switch(configurationSelectedInex)
				{
					case (int) CONFIGURATIONS.SINGLE_MEMBER:
						// Validates for the node count chosen in cmbNofN, as AddSingleMember does.
						dataIsOK = IsDataOKToAddSingleElement(cmbNofN.Text.Trim().Equals("4") ? 4 : 8);
						break;
					case (int) CONFIGURATIONS.SPLIT:
						dataIsOK = IsDataOKToSplit();
						break;
					// Any index other than the two configurations, such as -1 with nothing
					// selected, stops Add without a message.
					default:
						dataIsOK = false;
						break;
				}

			}
			catch(System.Exception ex) 
			{
				MessageUtil.NotAddBadData(ex);
				dataIsOK = false;
			}
			if (!dataIsOK) 
			{
				return;
			}
			// The undo list is opened before the add or split runs, so every node and element
			// created inside is recorded against this one action; AddToUndoList runs even when
			// creation fails, so a partial split can still be undone.
			undo.InitializeCurrentList(txtName.Text);
			// The node name saved here is what Undo writes back into txtNode, restoring the naming
			// counter that AddNode moves forward.
			undo.AddOriginalName(txtNode.Text);			
			bool isAdded = true;			
			switch(configurationSelectedInex)
			{
				case (int) CONFIGURATIONS.SINGLE_MEMBER:
					isAdded = AddSingleMember();
					break;
				case (int) CONFIGURATIONS.SPLIT:
					isAdded = AddSplit();
					break;
			}			
			// The list is closed whether or not creation succeeded, so it holds whatever nodes and
			// elements were made before a failure.
			undo.AddToUndoList();
			if (!isAdded)
			{
				System.Windows.Forms.MessageBox.Show(
					"Fail to create members! Please check the data and reapply the action.", "Data Error");
			}
			// The screen is redrawn even after a failure, so pieces already created show up.
			DbScreen.NewDraw();			
		}

		/// <summary>
		/// Compares translational X, Y, Z and then rotational X, Y, Z, and decides at the first
		/// axis that differs: n1 wins if it is fixed there. If all six match, the result is false.
		/// </summary>
		private bool IsN1MoreRigidThanN2(DrNode n1, DrNode n2)
		{
			// Example: with n1 fixed in X and free in Y and n2 free in X and fixed in Y, X differs
			// first, so the result is true, even though n2 is the one fixed in Y.
			if(n1.DofT.X != n2.DofT.X)
			{
				return n1.DofT.X;
			}
			if(n1.DofT.Y != n2.DofT.Y)
			{
				return n1.DofT.Y;
			}
			if(n1.DofT.Z != n2.DofT.Z)
			{
				return n1.DofT.Z;
			}			
			if(n1.DofR.X != n2.DofR.X)
			{
				return n1.DofR.X;
			}
			if(n1.DofR.Y != n2.DofR.Y)
			{
				return n1.DofR.Y;
			}
			return n1.DofR.Z && !n2.DofR.Z;
		}


		/// <summary>
		/// Returns what AddNode returns: a node already at the midpoint, the newly stored node, or
		/// null when the database rejects the add.
		/// </summary>
		private DrNode GetMidNode(DrNode n1, DrNode n2)
		{
			DrNode mid = null;
		
			// The midpoint copies its properties from the less rigid end, so a new node between a
			// fixed node and a free node is not itself fixed.
			if(IsN1MoreRigidThanN2(n1, n2))
			{
				mid = new DrNode(n2);
			}
			else 
			{
				mid = new DrNode(n1);
			}
			// Only the position is averaged: with ends at (0,0,0) and (2,4,6) the midpoint is
			// (1,2,3).
			mid.PointT = n1.PointT + n2.PointT;
			mid.PointT.DividedBy(2);
			return AddNode(mid);
		}


		/// <summary>
		/// Callers use the returned node's name as an element corner, so the node stored by the
		/// database is returned rather than the argument.
		/// </summary>
		private DrNode AddNode(DrNode node)
		{
			// When a node already sits at this point it is reused and no name is used up, so two
			// elements sharing an edge share one midpoint node.
			DrNode existingN = dbNode.GetNode(node.PointT);
			if(existingN != null)
			{
				return existingN;
			}			
			// Takes the next free name from txtNode and moves txtNode forward before the add, so a
			// failed add still skips that name.
			node.Name = txtNode.Text;
			txtNode.Text = dbNode.GetNextName(node.Name);
			if(dbNode.Add(node))
			{
				// Undo records a delete of the new node, so undoing removes it.
				undo.Delete(new DrNode(dbNode.Node));
				// dbNode.Node is the stored record; the undo entry gets its own copy, so later
				// changes to the returned node do not change what undo keeps.
				return dbNode.Node;
			}
			return null;
		}


		private void incrementNode()
		{
			txtNode.Text = dbNode.GetNextName(txtNode.Text);
		}

		/// <summary>
		/// Returns false as soon as the user declines or one element fails to split; Add then
		/// reports the failure but still closes the undo list over whatever was created.
		/// </summary>
		private bool AddSplit()
		{
			// Index 1 of cmbApplicable means all selected elements; index 0 means only the element
			// picked last.
			if(cmbApplicable.SelectedIndex == 1)
			{
				System.Collections.ArrayList selectedList = dbSolid3DElem.GetSelectedList();
				// A single selected element skips the prompt; with three selected, for example,
				// the prompt asks about all 3 members.
				if(selectedList.Count != 1)
				{
					DialogResult dr = DialogResult.Yes;
					// dr is only a Yes constant to compare with, so any answer other than Yes
					// cancels the whole split.
					if(!dr.Equals(MessageUtil.Confirmation("Do you really split all of the " 
						+ selectedList.Count + " selected members?")))
					{
						return false;
					}
				}
				// The loop stops at the first failed element; elements already split stay in place
				// and are undone together with the rest.
				foreach(DrSolid3DElem solid3dElem in  selectedList)
				{
					if(!AddSplit(solid3dElem))
					{
						return false;
					}
				}
				return true;
			}
			// IsDataOKToSplit has already checked that this pick is a DrSolid3DElem, so the cast
			// holds when reached through Add.
			DrSolid3DElem originalSolid3dElem = (DrSolid3DElem) DbScreen.LatestSelected.Get(0);
			if(AddSplit(originalSolid3dElem))
			{
				// Only the single-element path removes the original from the latest selection, so
				// the same pick is not split again by another click.
				DbScreen.LatestSelected.Remove(originalSolid3dElem);
				return true;
			}			
			return false;
		}

		/// <summary>
		/// Splits one element according to the cmb4Nodes or cmb8Nodes choice. When the combo index
		/// matches no case, no nodes or elements are made and the result is still true.
		/// </summary>
		private bool AddSplit(DrSolid3DElem s3de)
		{
			// The group's element type chooses the scheme: 25 means 4-node tetrahedra, anything
			// else is treated as an 8-node hexahedron.
			DrGroup og = DbGroup.GetGroup(GroupBase.GetGroupName(s3de.Name));
			if(og == null)
			{
				return false;
			}
			string originalGroupName = GroupBase.GetGroupNameWithDash(s3de.Name);
			// Called again for each element, so when several elements are split the node counter
			// is checked against the database before every one.
			SetNewSplitNodeName();
			// New element names follow on from the original element's name; the original keeps its
			// name and is changed in place by Replace3DSolidElement.
			newMemberName = dbSolid3DElem.GetNextName(s3de.Name);
			// Each piece copies the original element, so group, material and output settings carry
			// over to every piece.
			DrSolid3DElem newS3de = new DrSolid3DElem(s3de);
			if(og.ElementType == 25)
			{
				// The element stores node names, so each corner is looked up by name to get its
				// coordinates and fixity for the midpoints.
				DrNode n1 = DbNode.GetNode(s3de.Nodes[0]);
				DrNode n2 = DbNode.GetNode(s3de.Nodes[1]);
				DrNode n3 = DbNode.GetNode(s3de.Nodes[2]);
				DrNode n4 = DbNode.GetNode(s3de.Nodes[3]);
				switch(cmb4Nodes.SelectedIndex)
				{
					// Example: cutting edge 1-2 at m gives a new element (m,2,3,4) and turns the
					// original into (1,m,3,4); the two halves share the face m-3-4.
					case ((int) NODES4_SPLIT.BETWEEN_1_2):
						DrNode midN = GetMidNode(n1, n2);
						if(!Add3DSolidForSplit(newS3de, midN.Name, n2.Name, n3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, midN.Name, n3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// Same pattern on edge 2-3: the new element takes (1,m,3,4) and the original
					// keeps (1,2,m,4).
					case ((int) NODES4_SPLIT.BETWEEN_2_3):
						DrNode midN2 = GetMidNode(n2, n3);
						if(!Add3DSolidForSplit(newS3de, n1.Name, midN2.Name, n3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, n2.Name, midN2.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// Same pattern on edge 1-3: the new element takes (m,2,3,4) and the original
					// keeps (1,2,m,4).
					case ((int) NODES4_SPLIT.BETWEEN_1_3):
						DrNode midN3 = GetMidNode(n1, n3);
						if(!Add3DSolidForSplit(newS3de, midN3.Name, n2.Name, n3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, n2.Name, midN3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// Midpoints of edges 1-2, 2-3 and 1-3 are corners shared by the pieces: three
					// new elements plus the original cut down at corner 1, all meeting at node 4.
					case ((int) NODES4_SPLIT.BETWEEN_S123):
						DrNode mid123_12  = GetMidNode(n1, n2);
						DrNode mid123_23  = GetMidNode(n2, n3);
						DrNode mid123_13  = GetMidNode(n1, n3);						
						if(!Add3DSolidForSplit(newS3de, mid123_12.Name, mid123_23.Name, mid123_13.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid123_12.Name, n2.Name, mid123_23.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid123_13.Name, mid123_23.Name, n3.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, mid123_12.Name, mid123_13.Name, n4.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// The same four-piece scheme on face 1-2-4: midpoints of edges 1-2, 2-4 and
					// 1-4 are made, and every piece keeps node 3 as its apex; the original becomes
					// the piece at corner 1.
					case ((int) NODES4_SPLIT.BETWEEN_S124):
						DrNode mid124_12  = GetMidNode(n1, n2);
						DrNode mid124_24  = GetMidNode(n2, n4);
						DrNode mid124_14  = GetMidNode(n1, n4);						
						if(!Add3DSolidForSplit(newS3de, mid124_12.Name, mid124_14.Name, mid124_24.Name, n3.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid124_12.Name, mid124_24.Name, n2.Name, n3.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid124_24.Name, mid124_14.Name, n4.Name, n3.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, mid124_14.Name, mid124_12.Name, n3.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// The same scheme on face 1-3-4, with node 2 as the shared apex and the
					// original cut down at corner 1.
					case ((int) NODES4_SPLIT.BETWEEN_S134):
						DrNode mid134_14  = GetMidNode(n1, n4);
						DrNode mid134_34  = GetMidNode(n3, n4);
						DrNode mid134_13  = GetMidNode(n1, n3);						
						if(!Add3DSolidForSplit(newS3de, mid134_13.Name, mid134_34.Name, mid134_14.Name, n2.Name , null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid134_13.Name, n3.Name, mid134_34.Name, n2.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid134_14.Name, mid134_34.Name, n4.Name, n2.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, mid134_13.Name, mid134_14.Name, n2.Name, null, null, null, null))
						{
							return false;
						}
						break;
					// The same scheme on face 2-3-4, with node 1 as the shared apex; here the
					// original becomes the piece at corner 2.
					case ((int) NODES4_SPLIT.BETWEEN_S234):
						DrNode mid234_24  = GetMidNode(n2, n4);
						DrNode mid234_23  = GetMidNode(n2, n3);
						DrNode mid234_34  = GetMidNode(n3, n4);
						if(!Add3DSolidForSplit(newS3de, mid234_24.Name, mid234_34.Name, mid234_23.Name, n1.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid234_24.Name, n4.Name, mid234_34.Name, n1.Name, null, null, null, null))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, n3.Name, mid234_23.Name, mid234_34.Name, n1.Name, null, null, null, null))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n2.Name, mid234_24.Name, mid234_23.Name, n1.Name, null, null, null, null))
						{
							return false;
						}
						break;
				}
			}
			else 
			{
				// In the hexahedral cases nodes 1-4 form one face and 5-8 the opposite face, with
				// edges 1-5, 2-6, 3-7 and 4-8 joining them, as the pairs chosen for the midpoints
				// show.
				DrNode n1 = DbNode.GetNode(s3de.Nodes[0]);
				DrNode n2 = DbNode.GetNode(s3de.Nodes[1]);
				DrNode n3 = DbNode.GetNode(s3de.Nodes[2]);
				DrNode n4 = DbNode.GetNode(s3de.Nodes[3]);
				DrNode n5 = DbNode.GetNode(s3de.Nodes[4]);
				DrNode n6 = DbNode.GetNode(s3de.Nodes[5]);
				DrNode n7 = DbNode.GetNode(s3de.Nodes[6]);
				DrNode n8 = DbNode.GetNode(s3de.Nodes[7]);			
				switch(cmb8Nodes.SelectedIndex)
				{
					// This case makes up to 12 edge midpoints, 6 face centres and 1 centre node,
					// 19 new nodes in all unless AddNode finds some already in place, then adds
					// seven new hexahedra and turns the original into the eighth.
					case ((int) NODES8_SPLIT.HEX_12_EDGE_LINES):
						DrNode mid12n = GetMidNode(n1, n2);
						DrNode mid23n = GetMidNode(n2, n3);
						DrNode mid34n = GetMidNode(n3, n4);
						DrNode mid14n = GetMidNode(n1, n4);
						DrNode mid56n = GetMidNode(n5, n6);
						DrNode mid67n = GetMidNode(n6, n7);
						DrNode mid78n = GetMidNode(n7, n8);
						DrNode mid58n = GetMidNode(n5, n8);
						DrNode mid15n = GetMidNode(n1, n5);
						DrNode mid26n = GetMidNode(n2, n6);
						DrNode mid37n = GetMidNode(n3, n7);
						DrNode mid48n = GetMidNode(n4, n8);
						// Face and centre nodes come from midpoints of edge midpoints. Since
						// AddNode reuses any node at the same point, the eight new hexahedra share
						// corners instead of making copies.
						DrNode ns678 = GetMidNode(mid23n, mid67n);
						DrNode ns1234 = GetMidNode(mid14n, mid58n);
						DrNode ns1256 = GetMidNode(mid12n, mid56n);
						DrNode ns3478 = GetMidNode(mid34n, mid78n);
						// Built from the midpoints of edges 1-2 and 3-4, this is the centre of
						// face 1-2-3-4; the next one, from the 5-6 and 7-8 midpoints, is the
						// centre of face 5-6-7-8.
						DrNode ns1234_3478 = GetMidNode(mid12n, mid34n);
						DrNode ns1556_3478 = GetMidNode(mid56n, mid78n);
						// The centre is the midpoint of two face-centre nodes, which is the
						// centroid when the element is a parallelepiped.
						DrNode ncenter = GetMidNode(ns1234_3478, ns1556_3478);
						// Each piece lists its corners in the same order as the original, first
						// the face nearer nodes 1-4 and then the face nearer 5-8; this one is the
						// piece at corner 2.
						if(!Add3DSolidForSplit(newS3de, mid12n.Name, n2.Name, mid23n.Name, ns1234_3478.Name, ns1256.Name, mid26n.Name, ns678.Name, ncenter.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid14n.Name, ns1234_3478.Name, mid34n.Name, n4.Name, ns1234.Name, ncenter.Name, ns3478.Name, mid48n.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, ns1234_3478.Name, mid23n.Name, n3.Name, mid34n.Name, ncenter.Name, ns678.Name, mid37n.Name, ns3478.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, mid15n.Name, ns1256.Name, ncenter.Name, ns1234.Name, n5.Name, mid56n.Name, ns1556_3478.Name, mid58n.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, ns1256.Name, mid26n.Name, ns678.Name, ncenter.Name, mid56n.Name, n6.Name, mid67n.Name, ns1556_3478.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, ns1234.Name, ncenter.Name, ns3478.Name , mid48n.Name, mid58n.Name, ns1556_3478.Name, mid78n.Name, n8.Name))
						{
							return false;
						}
						if(!Add3DSolidForSplit(newS3de, ncenter.Name, ns678.Name, mid37n.Name, ns3478.Name, ns1556_3478.Name, mid67n.Name, n7.Name, mid78n.Name))
						{
							return false;
						}
						// The original element is replaced last and becomes the piece at corner 1,
						// so if an earlier add fails it stays unchanged.
						if(!Replace3DSolidElement(newS3de, n1.Name, mid12n.Name, ns1234_3478.Name, mid14n.Name, mid15n.Name, ns1256.Name, ncenter.Name, ns1234.Name))
						{
							return false;
						}
						break;
					// Cuts the four parallel edges 1-2, 3-4, 5-6 and 7-8 in half; the new element
					// is the half holding nodes 2, 3, 6 and 7, and the original keeps the half at
					// nodes 1, 4, 5 and 8.
					case ((int) NODES8_SPLIT.BETWEEN_1_2):
						DrNode mid12 = GetMidNode(n1, n2); 
						DrNode mid34 = GetMidNode(n3, n4);
						DrNode mid56 = GetMidNode(n5, n6);
						DrNode mid78 = GetMidNode(n7, n8);						
						if(!Add3DSolidForSplit(newS3de, mid12.Name, n2.Name, n3.Name , mid34.Name, mid56.Name, n6.Name, n7.Name, mid78.Name))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, mid12.Name, mid34.Name, n4.Name, n5.Name, mid56.Name, mid78.Name, n8.Name))
						{
							return false;
						}
						break;
					// Cuts edges 2-3, 1-4, 5-8 and 6-7; the new element holds nodes 3, 4, 7 and 8,
					// and the original keeps the half at nodes 1, 2, 5 and 6.
					case ((int) NODES8_SPLIT.BETWEEN_2_3):
						DrNode mid23 = GetMidNode(n2, n3); 
						DrNode mid14 = GetMidNode(n1, n4);
						DrNode mid58 = GetMidNode(n5, n8);
						DrNode mid67 = GetMidNode(n6, n7);
						if(!Add3DSolidForSplit(newS3de, mid14.Name, mid23.Name, n3.Name, n4.Name, mid58.Name, mid67.Name, n7.Name, n8.Name))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, n2.Name, mid23.Name, mid14.Name, n5.Name, n6.Name, mid67.Name, mid58.Name))
						{
							return false;
						}
						break;
					// Cuts the joining edges 1-5, 2-6, 3-7 and 4-8; the new element is the half on
					// the 5-8 face and the original keeps the half on the 1-4 face.
					case ((int) NODES8_SPLIT.BETWEEN_1_5):
						DrNode mid15 = GetMidNode(n1, n5);
						DrNode mid26 = GetMidNode(n2, n6);
						DrNode mid37 = GetMidNode(n3, n7);
						DrNode mid48 = GetMidNode(n4, n8);						
						if(!Add3DSolidForSplit(newS3de, mid15.Name, mid26.Name, mid37.Name, mid48.Name, n5.Name, n6.Name, n7.Name, n8.Name))
						{
							return false;
						}
						if(!Replace3DSolidElement(newS3de, n1.Name, n2.Name, n3.Name, n4.Name, mid15.Name, mid26.Name, mid37.Name, mid48.Name))
						{
							return false;
						}
						break;
				}
			}
			return true;						
		}


		/// <summary>
		/// Every new split piece gets its name from newMemberName instead of the typed name, so
		/// split pieces follow on from the original element's name.
		/// </summary>
		private bool Add3DSolidForSplit(DrSolid3DElem pe, string node1Name, string node2Name, string node3Name, string node4Name,
			string node5Name, string node6Name, string node7Name, string node8Name)
		{
			bool toReturn = Add3DSolidElement(pe, newMemberName, node1Name, node2Name, node3Name, node4Name, node5Name,  node6Name,
				 node7Name,  node8Name);
			// The name moves forward even when the add fails, so later pieces never try to reuse a
			// name that was rejected.
			newMemberName = dbSolid3DElem.GetNextName(newMemberName);
			return toReturn;			
		}

		/// <summary>
		/// Builds the element from the saved node names and the screen fields. It relies on
		/// IsDataOKToAddSingleElement having already checked that the picks are nodes, since the
		/// casts here are not guarded.
		/// </summary>
		private bool AddSingleMember()
		{
			// Type 24 is the 8-node hexahedron group and 25 the 4-node tetrahedron group;
			// populateCmbRecords lists groups of both types.
			int nofSpecifiedNodes = 8;
			int elementType = 24;
			// Only the exact text "4", after trimming, gives a tetrahedron; "8" or any other text
			// gives the 8-node type 24.
			if(cmbNofN.Text.Trim().Equals("4"))
			{
				nofSpecifiedNodes = 4;
				elementType = 25;
			}
			if(nofSpecifiedNodes == 4)
				{
					// Names are filled in reverse pick order, so the first node picked becomes
					// node 1.
					node4Name = ((DrNode) DbScreen.LatestSelected.Get(0)).Name;
					node3Name = ((DrNode) DbScreen.LatestSelected.Get(1)).Name;
					node2Name = ((DrNode) DbScreen.LatestSelected.Get(2)).Name;
					node1Name = ((DrNode) DbScreen.LatestSelected.Get(3)).Name;
					// Blank nodes 5-8 make Add3DSolidElement leave those slots as copied, and stop
					// the next duplicate check from matching a 4-node element.
					node5Name = "";
					node6Name = "";
					node7Name = "";
					node8Name = "";
				}
				else 
				{				
					node8Name = ((DrNode) DbScreen.LatestSelected.Get(0)).Name;
					node7Name = ((DrNode) DbScreen.LatestSelected.Get(1)).Name;
					node6Name = ((DrNode) DbScreen.LatestSelected.Get(2)).Name;
					node5Name = ((DrNode) DbScreen.LatestSelected.Get(3)).Name;
					node4Name = ((DrNode) DbScreen.LatestSelected.Get(4)).Name;
					node3Name = ((DrNode) DbScreen.LatestSelected.Get(5)).Name;
					node2Name = ((DrNode) DbScreen.LatestSelected.Get(6)).Name;
					node1Name = ((DrNode) DbScreen.LatestSelected.Get(7)).Name;
				}
			// The static fields keep the last inputs so the next form opened starts with these
			// settings.
			SetFromScreen();
			string groupName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
			// The group is created with the element type chosen above; when it already exists no
			// new group is made, and a false result stops the add before the element is built.
			if(!dbGroup.CreateNewGroupIfNotExist(groupName, elementType, true))
			{
				return false;
			}
			// The full element name is the group name with a dash added, followed by the typed
			// name.
			string fullName = groupName + txtName.Text;
			DrSolid3DElem pe = new DrSolid3DElem();
			// MatName is read from the static field that SetFromScreen has just set, so it is the
			// trimmed combo text; SetFromScreen must stay before this.
			pe.OutputCode = cmbOutput.SelectedIndex;
			pe.MatName = matName;
			bool isOK = Add3DSolidElement(pe, fullName, node1Name, node2Name, node3Name, node4Name, node5Name, node6Name, node7Name, node8Name);
			if(isOK)
			{
				// The typed name is advanced only after a successful add, so a failed attempt can
				// be retried with the same name.
				incrementMember();
				return isOK;
			}			
			// Add shows its own general failure message afterwards, so a failed single add brings
			// up two messages.
			MessageBox.Show("Fail to create a new 3D Solid element named "
				+ fullName + ". Please check through the menu, 'Data>Structural Objects>3D Solid Element', if this element with the given element has existed already."
				, "Input Data Error!");			
			return isOK;
		}

		/// <summary>
		/// The template element is copied first, so in split mode the same newS3de, holding the
		/// original's group, material and output data, can be passed in for every piece without
		/// being changed.
		/// </summary>
		private bool Add3DSolidElement(DrSolid3DElem pe, string memberName, string n1Name, string n2Name, string n3Name, string n4Name,
			string n5Name, string n6Name, string n7Name, string n8Name)
		{
            DrSolid3DElem pe1 = new DrSolid3DElem(pe);
            pe1.Name = memberName;
            pe1.Nodes[0] = n1Name;
            pe1.Nodes[1] = n2Name;
            pe1.Nodes[2] = n3Name;
            pe1.Nodes[3] = n4Name;
            // Slots 5-8 are written only when node 5 has a name; otherwise they keep whatever the
            // copied element held.
            if (n5Name != null && n5Name.Trim().Length > 0)
            {
                pe1.Nodes[4] = n5Name;
                pe1.Nodes[5] = n6Name;
                pe1.Nodes[6] = n7Name;
                pe1.Nodes[7] = n8Name;
            }
			// The shared database object is loaded with the name and element right before Add, so
			// nothing else may use it between these steps.
			dbSolid3DElem.Name = memberName;
			dbSolid3DElem.Solid3DElem = pe1;
			if(dbSolid3DElem.Add())
			{
				// Undo records a delete of the added element; Replace3DSolidElement instead
				// records a replace for the changed original.
				undo.Delete(new DrSolid3DElem(dbSolid3DElem.Solid3DElem));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike Add3DSolidElement it takes no name, so the copy keeps the template's name, which
		/// in split mode is the original element's name.
		/// </summary>
		private bool Replace3DSolidElement(DrSolid3DElem pe, string n1Name, string n2Name, string n3Name, string n4Name,
			string n5Name, string n6Name, string n7Name, string n8Name)
		{
            DrSolid3DElem pe1 = new DrSolid3DElem(pe);
            pe1.Nodes[0] = n1Name;
            pe1.Nodes[1] = n2Name;
            pe1.Nodes[2] = n3Name;
            pe1.Nodes[3] = n4Name;
            if (n5Name != null && n5Name.Trim().Length > 0)
            {
                pe1.Nodes[4] = n5Name;
                pe1.Nodes[5] = n6Name;
                pe1.Nodes[6] = n7Name;
                pe1.Nodes[7] = n8Name;
            }

			// Replacement is matched by the copied element's name, so the original record is
			// overwritten rather than a new one added.
			dbSolid3DElem.Name = pe1.Name;
			dbSolid3DElem.Solid3DElem = pe1;
			if(dbSolid3DElem.Replace())
			{
				undo.Replace(new DrSolid3DElem(dbSolid3DElem.Solid3DElem));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Moves the short typed name forward with StringUtil.GetNextName, while split pieces are
		/// named through dbSolid3DElem.GetNextName on full names.
		/// </summary>
		private void incrementMember()
		{
			txtName.Text = StringUtil.GetNextName(txtName.Text);
		}



		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			Undo();
		}

		/// <summary>
		/// When Apply returns false nothing is restored and the screen is not redrawn.
		/// </summary>
		public override void Undo()
		{
			if(undo.Apply(false))
			{
				// GetOriginalName is read twice: the first value goes to txtNode and the second to
				// txtName.
				string oldNodeName = (string) undo.GetOriginalName();
				if(oldNodeName != null)
				{
					txtNode.Text = oldNodeName;
				}
				string oldGroup = (string) undo.GetOriginalName();
				if(oldGroup != null)
				{
					txtName.Text = oldGroup;
				}								
				DbScreen.NewDraw();
			}
		}

		/// <summary>
		/// Opens the record list of all solid elements so the user can see names already in use.
		/// </summary>
		private void btnMemberQuery_Click(object sender, System.EventArgs e)
		{
			dbSolid3DElem.ShowAllRecords();
		}

		/// <summary>
		/// Unlike btnMaterial_Click it does not reload the group list after the dialog closes, so a
		/// group made there appears in cmbGroup only after the lists are reloaded.
		/// </summary>
		private void btnGroup_Click(object sender, System.EventArgs e)
		{
			FrmDbGroup fpe = new FrmDbGroup(GroupBase.AddDashIfNot(cmbGroup.Text.Trim()));
			fpe.ShowDialog(this);
		}

		private void cmbConfiguration_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			configurationSelectedInex = cmbConfiguration.SelectedIndex;
			// The selected index indexes CONFIGURATION_INSTRUCTIONS, so the order of the two name
			// and instruction arrays must match the enum.
			lblInstruction.Text = CONFIGURATION_INSTRUCTIONS[configurationSelectedInex];
			switch(configurationSelectedInex)
			{
				case ((int) CONFIGURATIONS.SINGLE_MEMBER):
					grpSingle.Visible = true;
					grpSplit.Visible = false;
					break;
				case ((int) CONFIGURATIONS.SPLIT):
					grpSingle.Visible = false;
					grpSplit.Visible = true;
					break;
			}
		}

        /// <summary>
        /// The typed material is saved before the dialog and restored after the lists are reloaded,
        /// so a name the user typed stays in the box even if it is not among the records.
        /// </summary>
        private void btnMaterial_Click(object sender, System.EventArgs e)
        {
            string matNametmp = cmbMaterial.Text;
            FrmDbQuadMat fpe = new CapView.DB.Forms.FrmDbQuadMat(matNametmp);
            fpe.ShowDialog(this);
            populateCmbRecords();
            this.cmbMaterial.Text = matNametmp;
        }
		#endregion		
	}
}
