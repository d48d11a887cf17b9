/*
 * Provides a dialog that adds generic plate elements to a structural model in one of two modes:
 * building one 3- or 4-node plate from the newest node picks on the drawing screen, or splitting
 * existing plates into smaller plates with new mid-edge nodes. Add checks the picks for the chosen
 * mode, opens one undo step, then runs AddSingleMember or AddSplit, and both paths end in
 * AddPlate, which stores each element and registers it for undo. Split paths create nodes through
 * GetMidNode and AddNode, which take names from the txtNode box and advance it. Many settings sit
 * in static fields, so each new instance of the dialog reopens with the last mode, split choices,
 * name, group, material, thickness and output choice.
 */
namespace com.solvetix.CapView.Forms {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    using com.solvetix.UtilG;

    using com.solvetix.CapView.DB;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.DB.Forms;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Util;

    /// <summary>
    /// Add and Undo override the base form's actions and are also reached through the Add/Apply and
    /// Undo buttons; the undo, dbNode and Trim members used below are inherited, as none is
    /// declared in this class.
    /// </summary>
    public class FrmAddQuad : FrmAdd {
        /// <summary>
        /// Each value's number is an index into CONFIGURATION_NAMES, CONFIGURATION_INSTRUCTIONS and
        /// the items of cmbConfiguration, so all three must keep the same order.
        /// </summary>
        private enum CONFIGURATIONS {
            SINGLE_MEMBER, SPLIT
        }

        /// <summary>
        /// Serves both as the source of selected plates for "all selected" splitting and as the
        /// store that AddPlate writes into and that a split deletes the original plate from.
        /// </summary>
        private DbQuadElem dbQuadElem = new DbQuadElem();
        /// <summary>
        /// It stays null until the Load handler creates it, so populateCmbRecords can only run
        /// after that point.
        /// </summary>
        private DbQuadMat dbQuadMat;
        /// <summary>
        /// Holds the next name for a sub-plate during a split; AddSplit(plate) seeds it from the
        /// original plate's name and AddPlateForSplit moves it on after each sub-plate.
        /// </summary>
        private string newMemberName;
        private DbGroup dbGroup = new DbGroup();

        static private string[] CONFIGURATION_NAMES =
            new string[]
        {
             "Single Member",
             "Split"
        };

        static private string[] CONFIGURATION_INSTRUCTIONS =
            new string[]
        {
             "Instructions: <Shift> click Left Mouse Button to select three or four nodes, then click <Shift> Right Mouse Button to add.  To review selected objects, click <Shift> Center Mouse Button.  To undo, click <Control> Right Mouse Button.",
             "Instructions: <Shift> click Left Mouse Button to select member or members to be split, then click <Shift> Right Mouse Button to split. To review selected objects, click <f11> key when the main screen is active."
        };

        /// <summary>
        /// These hold the chosen split approach for three- and four-node plates; Load puts them
        /// into cmb3Nodes and cmb4Nodes, and they are saved back only when Done closes the dialog.
        /// </summary>
        static int split3NodeType = 0;
        static int split4NodeType = 0;

        private System.Windows.Forms.Label lblInstruction;

        /// <summary>
        /// Defaults to index 1 of cmbOutput, "Output Results at Out Point", until a single add
        /// saves the user's choice through SetFromScreen.
        /// </summary>
        static int ouputCode = 1;
        private System.Windows.Forms.Button btnDone;
        /// <summary>
        /// Kept in database length units; SetToScreen converts it with Unit.FromDbLength and
        /// SetFromScreen converts it back, so the box shows it in the current length unit.
        /// </summary>
        static double thickness = 1.0;
        static string memName = "601";
        static string groupName = "quad";
        static string matName = "quad";
        /// <summary>
        /// Node names of the latest single add, written by AddSingleMember before the plate is
        /// stored and read by the repeat check in IsDataOKForSingleElement; node4Name is null after
        /// a three-node add.
        /// </summary>
        static string node1Name = "";
        static string node2Name = "";
        static string node3Name = "";
        static string node4Name = "";

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMemberQuery;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Chooses both the visible group box and which check and add path Add takes; being static,
        /// it outlives the dialog.
        /// </summary>
        static private int configurationSelectedInex = 0;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.ComboBox cmbOutput;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.TextBox txtThickness;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Button btnMaterial;
        private System.Windows.Forms.Label lblThicknessUnit;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbConfiguration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpSingle;
        private System.Windows.Forms.GroupBox grpSplit;
        private System.Windows.Forms.TextBox txtNode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb3Nodes;
        private System.Windows.Forms.ComboBox cmb4Nodes;
        private System.Windows.Forms.ComboBox cmbApplicable;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudNodes;

        /// <summary>
        /// Only the designer layout is built here; lists, units and saved settings are filled in by
        /// the Load handler.
        /// </summary>
        public FrmAddQuad(IAddAction parent) : base(parent) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddQuad));
            this.lblInstruction = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.grpSingle = new System.Windows.Forms.GroupBox();
            this.nudNodes = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lblThicknessUnit = new System.Windows.Forms.Label();
            this.cmbOutput = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMaterial = new System.Windows.Forms.Button();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.btnGroup = new System.Windows.Forms.Button();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.txtThickness = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.cmb3Nodes = new System.Windows.Forms.ComboBox();
            this.cmb4Nodes = new System.Windows.Forms.ComboBox();
            this.txtNode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbConfiguration = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNodes)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpSplit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(8, 305);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(387, 64);
            this.lblInstruction.TabIndex = 1;
            this.lblInstruction.Text = resources.GetString("lblInstruction.Text");
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.grpSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSingle.Controls.Add(this.nudNodes);
            this.grpSingle.Controls.Add(this.label9);
            this.grpSingle.Controls.Add(this.lblThicknessUnit);
            this.grpSingle.Controls.Add(this.cmbOutput);
            this.grpSingle.Controls.Add(this.label2);
            this.grpSingle.Controls.Add(this.btnMaterial);
            this.grpSingle.Controls.Add(this.cmbMaterial);
            this.grpSingle.Controls.Add(this.btnGroup);
            this.grpSingle.Controls.Add(this.cmbGroup);
            this.grpSingle.Controls.Add(this.txtThickness);
            this.grpSingle.Controls.Add(this.label1);
            this.grpSingle.Controls.Add(this.btnMemberQuery);
            this.grpSingle.Controls.Add(this.txtName);
            this.grpSingle.Controls.Add(this.label4);
            this.grpSingle.Location = new System.Drawing.Point(8, 8);
            this.grpSingle.Name = "grpSingle";
            this.grpSingle.Size = new System.Drawing.Size(371, 208);
            this.grpSingle.TabIndex = 3;
            this.grpSingle.TabStop = false;
            this.grpSingle.Text = "Generic Plate Element Data";
            // 
            // nudNodes
            // 
            this.nudNodes.Location = new System.Drawing.Point(296, 72);
            this.nudNodes.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudNodes.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNodes.Name = "nudNodes";
            this.nudNodes.Size = new System.Drawing.Size(48, 20);
            this.nudNodes.TabIndex = 122;
            this.nudNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNodes.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(200, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 16);
            this.label9.TabIndex = 121;
            this.label9.Text = "Number of Nodes";
            // 
            // lblThicknessUnit
            // 
            this.lblThicknessUnit.Location = new System.Drawing.Point(248, 136);
            this.lblThicknessUnit.Name = "lblThicknessUnit";
            this.lblThicknessUnit.Size = new System.Drawing.Size(40, 16);
            this.lblThicknessUnit.TabIndex = 120;
            this.lblThicknessUnit.Text = "Ft";
            // 
            // cmbOutput
            // 
            this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutput.Items.AddRange(new object[] {
            "No Output",
            "Output Results at Out Point",
            "Output Results at the Integraion Points"});
            this.cmbOutput.Location = new System.Drawing.Point(112, 168);
            this.cmbOutput.Name = "cmbOutput";
            this.cmbOutput.Size = new System.Drawing.Size(192, 21);
            this.cmbOutput.TabIndex = 114;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 113;
            this.label2.Text = "Result Output";
            // 
            // btnMaterial
            // 
            this.btnMaterial.Location = new System.Drawing.Point(16, 104);
            this.btnMaterial.Name = "btnMaterial";
            this.btnMaterial.Size = new System.Drawing.Size(88, 23);
            this.btnMaterial.TabIndex = 110;
            this.btnMaterial.Text = "Material";
            this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.Location = new System.Drawing.Point(112, 104);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(120, 21);
            this.cmbMaterial.Sorted = true;
            this.cmbMaterial.TabIndex = 109;
            this.cmbMaterial.Text = "quad";
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(16, 64);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(64, 23);
            this.btnGroup.TabIndex = 107;
            this.btnGroup.Text = "Group";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new System.Drawing.Point(96, 64);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(88, 21);
            this.cmbGroup.Sorted = true;
            this.cmbGroup.TabIndex = 106;
            this.cmbGroup.Text = "quad";
            // 
            // txtThickness
            // 
            this.txtThickness.Location = new System.Drawing.Point(120, 136);
            this.txtThickness.Name = "txtThickness";
            this.txtThickness.Size = new System.Drawing.Size(112, 20);
            this.txtThickness.TabIndex = 105;
            this.txtThickness.Text = "0.0";
            this.txtThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 104;
            this.label1.Text = "Element Thickness";
            // 
            // btnMemberQuery
            // 
            this.btnMemberQuery.Location = new System.Drawing.Point(242, 32);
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
            this.label4.Location = new System.Drawing.Point(16, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 16);
            this.label4.TabIndex = 101;
            this.label4.Text = "New Element Name";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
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
            "Last selected plate member",
            "All of the selected plate members"});
            this.cmbApplicable.Location = new System.Drawing.Point(96, 176);
            this.cmbApplicable.Name = "cmbApplicable";
            this.cmbApplicable.Size = new System.Drawing.Size(256, 21);
            this.cmbApplicable.TabIndex = 62;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 23);
            this.label8.TabIndex = 61;
            this.label8.Text = "Applicable to";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmb3Nodes);
            this.groupBox1.Controls.Add(this.cmb4Nodes);
            this.groupBox1.Location = new System.Drawing.Point(8, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 112);
            this.groupBox1.TabIndex = 60;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Split Approaches for 3 and 4 Nodes Elements Respectively";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 60;
            this.label6.Text = "For 4 Nodes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 59;
            this.label5.Text = "For 3 Nodes";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb3Nodes
            // 
            this.cmb3Nodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb3Nodes.Items.AddRange(new object[] {
            "Splitting along all 3 sides to create 4 plates ",
            "Splitting between Nodes 1 and 2 to create 2 plates",
            "Splitting between Nodes 2 and 3 to create 2 plates",
            "Splitting between Nodes 1 and 3 to create 2 plates",
            "Splitting the longest side to create 2 okates"});
            this.cmb3Nodes.Location = new System.Drawing.Point(88, 32);
            this.cmb3Nodes.Name = "cmb3Nodes";
            this.cmb3Nodes.Size = new System.Drawing.Size(256, 21);
            this.cmb3Nodes.TabIndex = 0;
            // 
            // cmb4Nodes
            // 
            this.cmb4Nodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb4Nodes.ItemHeight = 13;
            this.cmb4Nodes.Items.AddRange(new object[] {
            "Splitting all 4 sides to create 4 plates",
            "Splitting between nodes 1 and 2 to create 2 plates",
            "Splitting between nodes 2 and 3 to create 2 plates",
            "Splitting through nodes 1 and 3 to create 2 plates",
            "Splitting through nodes 1 and 3 to create 2 3-N plates",
            "Splitting through nodes 2 and 4 to create 2 3-N plates"});
            this.cmb4Nodes.Location = new System.Drawing.Point(88, 72);
            this.cmb4Nodes.Name = "cmb4Nodes";
            this.cmb4Nodes.Size = new System.Drawing.Size(256, 21);
            this.cmb4Nodes.TabIndex = 0;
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
            // FrmAddQuad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(407, 406);
            this.Controls.Add(this.cmbConfiguration);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblInstruction);
            this.Name = "FrmAddQuad";
            this.Text = "Add Generic Plate Element";
            this.Load += new System.EventHandler(this.FrmAddQuad_Load);
            this.grpSingle.ResumeLayout(false);
            this.grpSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNodes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpSplit.ResumeLayout(false);
            this.grpSplit.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A false result from the parameterless btnDone_Click keeps the form open and leaves the
        /// saved split choices unchanged. Because btnDone is the form's CancelButton, pressing
        /// Escape also runs this handler.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e) {
            if (!btnDone_Click()) return;
            split3NodeType = this.cmb3Nodes.SelectedIndex;
            split4NodeType = this.cmb4Nodes.SelectedIndex;
            this.Close();
        }

        /// <summary>
        /// Both lists are emptied and refilled from the database, the group list only with the
        /// group type codes 14, 13 and 26; both combo boxes are sorted, so entries appear in
        /// alphabetical order.
        /// </summary>
        private void populateCmbRecords() {
            cmbMaterial.Items.Clear();
		    cmbMaterial.Items.AddRange(dbQuadMat.GetAllRecordNameList().ToArray());

            cmbGroup.Items.Clear();
		    cmbGroup.Items.AddRange(dbGroup.GetAllRecordNames(
			    new int[] { 14, 13, 26 }).ToArray());
	    }

        /// <summary>
        /// Opens the material editor for the typed material, then refills the lists and puts the
        /// typed name back into the box.
        /// </summary>
        private void btnControl_Click(object sender, System.EventArgs e) {
            string name = cmbMaterial.Text;
		    new FrmDbQuadMat(name).ShowDialog(this);
		    populateCmbRecords();
		    cmbMaterial.Text = name;
	    }

        /// <summary>
        /// The order matters: dbQuadMat must exist before populateCmbRecords, and setting
        /// cmbConfiguration.SelectedIndex after the items are reloaded raises SelectedIndexChanged,
        /// which shows the matching group box and replaces the instruction text loaded from
        /// resources.
        /// </summary>
        private void FrmAddQuad_Load(object sender, System.EventArgs e) {
            string strLengthUnit = Unit.GetLengthUnit();
            lblThicknessUnit.Text = strLengthUnit;
            
            dbQuadMat = new DbQuadMat("");

            cmbConfiguration.Items.Clear();
            cmbConfiguration.Items.AddRange(FrmAddQuad.CONFIGURATION_NAMES);
            cmbConfiguration.SelectedIndex = configurationSelectedInex;

            // The indices saved by btnDone_Click restore the split choices, while cmbApplicable
            // always starts at "Last selected plate member".
            this.cmb3Nodes.SelectedIndex = split3NodeType;
            this.cmb4Nodes.SelectedIndex = split4NodeType;
            this.cmbApplicable.SelectedIndex = 0;

            SetNewSplitNodeName();
            SetToScreen();
            populateCmbRecords();
        }

        /// <summary>
        /// An empty box is seeded with "1", so dbNode.GetNewName always gets a non-empty name to
        /// work from.
        /// </summary>
        private void SetNewSplitNodeName() {
            if (this.txtNode.Text == null || this.txtNode.Text.Trim().Length == 0) {
                this.txtNode.Text = "1";
            }
            this.txtNode.Text = dbNode.GetNewName(this.txtNode.Text);
        }

        /// <summary>
        /// Copies the static settings into the controls; SetFromScreen is its mirror and must stay
        /// in step with it field by field.
        /// </summary>
        private void SetToScreen() {
    	    cmbOutput.SelectedIndex = ouputCode;
            this.txtThickness.Text = Unit.FromDbLength(thickness).ToString();
            this.txtName.Text = FrmAddQuad.memName;
            this.cmbGroup.Text = groupName;
            this.cmbMaterial.Text = matName;
        }

        private void SetFromScreen() {
    	    ouputCode = cmbOutput.SelectedIndex;
            thickness = Unit.ToDbLength(this.txtThickness.Text);
            memName = Trim(this.txtName.Text);
            groupName = Trim(this.cmbGroup.Text);
            matName = Trim(this.cmbMaterial.Text);
        }
	
	    /// <summary>
	    /// Reads the four newest selections, index 0 being the newest, and decides whether a single
	    /// plate can be made from them, asking the user before repeating the previous node set. A
	    /// false result stops Add before any undo step is opened.
	    /// </summary>
	    private  bool IsDataOKForSingleElement() {
		    object obj3 = DbScreen.LatestSelected.Get(0);
		    object obj2 = DbScreen.LatestSelected.Get(1);
		    object obj1 = DbScreen.LatestSelected.Get(2);
		    object para4 = DbScreen.LatestSelected.Get(3);

		    object obj4 = null;

		    // A fourth node is used only when the spinner is at 4 and the fourth-newest selection
		    // is a node. The four picks then shift one place, so obj1 becomes the earliest pick
		    // and node order follows selection order.
		    if ((para4 is DrNode) && (this.nudNodes.Value == 4)) {
			    obj4 = obj1;
			    obj1 = obj2;
			    obj2 = obj3;
			    obj3 = para4;
		    }
            else { obj4 = null;}

		    // The error is shown when obj3 is not a node and obj1 and obj2 are not both nodes, or
		    // when four nodes were requested but no fourth node was found.
		    if (!((obj1 is DrNode) && (obj2 is DrNode))
			    && !(obj3 is DrNode) || ((obj4 == null) && (this.nudNodes.Value == 4))) {
			    MessageBox.Show("To add a Generic Plate element, at least last" +
                                " three selected object must be node objects!", 
                                "Object Selection Error");
			    return false;
		    }

		    // This check compares against the node names saved by the last successful single add,
		    // to catch an accidental repeat. With three nodes, a match on the first three is
		    // enough to ask for confirmation.
		    if (((DrNode)obj1).Name.Equals(FrmAddQuad.node1Name) &&
			    ((DrNode)obj2).Name.Equals(FrmAddQuad.node2Name) &&
			    ((DrNode)obj3).Name.Equals(FrmAddQuad.node3Name)) {
			    if (obj4 == null || ((DrNode)obj4).Name.Equals(FrmAddQuad.node4Name)) {
                    if (MessageBox.Show("Do you really want to create a generic plate element that has" +
                                            " the same nodes as the previous ones?", "Confirmation",
                                            MessageBoxButtons.YesNo).Equals(DialogResult.No)) {
					    return false;
				    }
			    }
		    }
		
		    // AddDashIfNot may append a dash, so a length of one or less is taken to mean that no
		    // real group name was typed.
		    String strGrp = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
		    if (strGrp == null || strGrp.Trim().Length <= 1) {
			    MessageBox.Show("Please specify a new group name first.");
			    return false;
		    }

		    String name = this.txtName.Text;
		    // A name must be at least two characters long after trimming. A single-character name
		    // such as "7" is rejected.
		    if (name == null || name.Trim().Length <= 1) {
                MessageBox.Show("Please select or specify a member name first.");
			    return false;
		    }
		    return true;
	    }

	    /// <summary>
	    /// With "All of the selected plate members" this only needs at least one selected plate;
	    /// otherwise the newest selection must itself be a plate element.
	    /// </summary>
	    private  bool IsDataOKForSplit() {
		    if (this.cmbApplicable.SelectedIndex == 1) {
                ArrayList aList = dbQuadElem.GetSelectedList();
			    if (aList.Count == 0) {
				    MessageBox.Show("No Generic Plate members are selected. No action is applied.");
				    return false;
			    }
			    return true;
		    }

		    // Only the newest selection is looked at in this mode; older plate picks play no part.
		    object obj = DbScreen.LatestSelected.Get(0);
		    if (obj is DrQuadElem) {
			    return true;
		    }

		    MessageBox.Show("To spit, the last object must be a Generic Plate element!","Object Selection Error");
		    return false;
	    }

	    private void btnAdd_Click(object sender, System.EventArgs e) { Add(); }

        /// <summary>
        /// Checking and creation are both chosen by configurationSelectedInex. A failed check
        /// returns before the undo step is opened, so nothing is created or recorded then.
        /// </summary>
        public override void Add() {
            bool dataOK = true;
		    try {
			    switch (configurationSelectedInex) {
			    case (int)(CONFIGURATIONS.SINGLE_MEMBER) :
				    dataOK = IsDataOKForSingleElement();
				    break;
			    case (int)(CONFIGURATIONS.SPLIT) :
				    dataOK = IsDataOKForSplit();
				    break;
			    default :
				    dataOK = false;
				    break;
			    }
		    }
		    catch(Exception exc) {
			    // Any exception thrown while checking, such as a failed cast of a selection, is
			    // reported through MessageUtil.NotAddBadData and counts as bad data.
			    MessageUtil.NotAddBadData(exc);
			    dataOK = false;
		    }

		    if (!dataOK) return;
		    // The undo entry is opened before any element or node is created, so that every Delete
		    // registered during the add belongs to this one step. It also records the next-node
		    // name, so Undo can restore the counter.
		    undo.InitializeCurrentList(this.txtName.Text);
		    undo.AddOriginalName(this.txtNode.Text);
		    bool pass = true;
            // No default case is needed here: any other index already failed the check above and
            // never reaches this point.
            switch (configurationSelectedInex) {
            case (int)(CONFIGURATIONS.SINGLE_MEMBER):
                pass = AddSingleMember();
                break;
            case (int)(CONFIGURATIONS.SPLIT):
                pass = AddSplit();
                break;
            }
		    // The undo step is committed even when the add fails part way, so any nodes or plates
		    // already created can still be undone.
		    undo.AddToUndoList();
		    // A failed add still keeps its undo step and the redraw below; the message only asks
		    // the user to reapply.
		    if (!pass) {
                MessageBox.Show("Fail to create members! Please check the data and reapply the action.", 
                                "Data Error");
		    }
		    // The screen is redrawn whether or not the add passed, so partly created objects show
		    // up.
		    DbScreen.NewDraw();
	    }
	
	    /// <summary>
	    /// This compares translational freedoms X, Y, Z, then rotational X, Y, Z, and the first one
	    /// that differs decides. If all six are equal it returns false, and GetMidNode then copies
	    /// n1.
	    /// </summary>
	    private  bool IsN1MoreRigidThanN2(DrNode n1, DrNode n2) {
		    // The checks run in a fixed order, so a difference in translation always outweighs one
		    // in rotation. For example, if only DofT.Y and DofR.X differ, DofT.Y alone decides.
		    if (n1.DofT.X != n2.DofT.X) {return n1.DofT.X;}
		    if (n1.DofT.Y != n2.DofT.Y) {return n1.DofT.Y;}
		    if (n1.DofT.Z != n2.DofT.Z) {return n1.DofT.Z;}

		    if (n1.DofR.X != n2.DofR.X) {return n1.DofR.X;}
		    if (n1.DofR.Y != n2.DofR.Y) {return n1.DofR.Y;}
		    if (n1.DofR.Z != n2.DofR.Z) {return n1.DofR.Z;}
		    return false;
	    }

        /// <summary>
        /// The new mid node copies the properties of whichever end node is less rigid, then moves
        /// to the average position. For example, (0,0,0) and (4,2,0) give (2,1,0). If a node
        /// already sits there, AddNode reuses it, so neighbouring plates that share an edge also
        /// share its mid node.
        /// </summary>
        private DrNode GetMidNode(DrNode n1, DrNode n2) {
    	    DrNode tmpN = null;
		    if (IsN1MoreRigidThanN2(n1, n2)) {
			    tmpN = new DrNode(n2);
		    } else {
			    tmpN = new DrNode(n1);
		    }
		    tmpN.PointT = n1.PointT + n2.PointT;
		    tmpN.PointT.DividedBy(2);
		    // Going through AddNode means the result can be null if storing fails, and every
		    // caller checks for that before using the node.
		    return AddNode(tmpN);
	    }

	    /// <summary>
	    /// An existing node at the same point is returned as is, and the name counter is not
	    /// advanced. A new node takes the current txtNode name, and the counter moves on before
	    /// Add, even if Add fails.
	    /// </summary>
	    private DrNode AddNode(DrNode node) {
            // The lookup is by position only, so a node found there is returned with its own
            // properties, not the ones copied in GetMidNode.
            DrNode aNode = dbNode.GetNode(node.PointT);
            if (aNode != null) { return aNode;}

		    node.Name = this.txtNode.Text;
		    this.txtNode.Text = dbNode.GetNextName(node.Name);
            
            if (dbNode.Add(node)) {
			    // A copy of the new node is registered for deletion, so undoing the step removes
			    // it.
			    undo.Delete(new DrNode(dbNode.Node));
			    // After a successful Add, dbNode.Node is taken as the stored node and handed back
			    // to the caller.
			    return dbNode.Node;
		    }
		    return null;
	    }
	
	    /// <summary>
	    /// Advances the name in txtNode without creating a node.
	    /// </summary>
	    private  void incrementNode() {
            this.txtNode.Text = this.dbNode.GetNextName(this.txtNode.Text);
	    }
	
	    private  bool AddSplit() {
		    // With "all selected", a list of more than one plate needs confirmation first. The
		    // first plate that fails stops the loop, and plates already split stay split.
		    if (this.cmbApplicable.SelectedIndex == 1) {
			    ArrayList lstPlate = dbQuadElem.GetSelectedList();
			    if (lstPlate.Count != 1) {
                    // Only a Yes answer from MessageUtil.Confirmation goes on; any other answer
                    // cancels before a plate is touched, while a list of exactly one plate is
                    // split without asking.
                    DialogResult dlgRst = DialogResult.Yes;
				    if (!dlgRst.Equals(MessageUtil.Confirmation(
					    "Do you really split all of the " + lstPlate.Count + " selected members?"))) {
					    return false;
				    }
			    }
			    foreach (DrQuadElem plate in lstPlate) {
				    if (!AddSplit(plate)) { return false;}
			    }
			    return true;
		    }
		    // This is the "last selected" mode. IsDataOKForSplit has already checked that the
		    // newest selection is a plate element. It is removed from the selection once split, so
		    // a second click does not split a deleted element.
		    DrQuadElem pe = (DrQuadElem)DbScreen.LatestSelected.Get(0);
		    if (AddSplit(pe)) { 
                DbScreen.LatestSelected.Remove(pe); 
                return true;}
		    return false;
	    }

	    /// <summary>
	    /// Splits one plate into two to four new plates with the approach picked in cmb4Nodes or
	    /// cmb3Nodes, adding mid nodes where needed, and then deletes the original. It returns
	    /// false at the first step that fails, leaving earlier nodes and plates in place for the
	    /// undo step.
	    /// </summary>
	    private bool AddSplit(DrQuadElem plate) {
		    // The plate must belong to an existing group, found from the dash-prefixed part of its
		    // name. Otherwise no split is done.
		    String grpName = GroupBase.GetGroupNameWithDash(plate.Name);
		    if (!dbGroup.Get(grpName)) { return false;}

		    // The starting node name is renewed through GetNewName for each plate, and the new
		    // plates are named starting after the original plate's name.
		    SetNewSplitNodeName();
		    this.newMemberName = dbQuadElem.GetNextName(plate.Name);

		    // The copy is the template: AddPlate copies it again for each sub-plate and replaces
		    // only the name and the four node names.
		    DrQuadElem tmpPlate = new DrQuadElem(plate);
		    // Nodes holds node names, so each corner is looked up by name to get its position and
		    // freedoms.
		    DrNode tmpNode1 = DbNode.GetNode(plate.Nodes[0]);
		    DrNode tmpNode2 = DbNode.GetNode(plate.Nodes[1]);
		    DrNode tmpNode3 = DbNode.GetNode(plate.Nodes[2]);

		    DrNode midNode1 = null;
		    DrNode midNode2 = null;

            DrQuadElem pe;
		    // For four-node plates, index 0 needs all four edge mids. Index 1 uses the edges 1-2
		    // and 3-4, and index 2 uses the edges 2-3 and 4-1. The diagonal splits, indexes 3 to
		    // 5, create no new nodes.
		    if (plate.NoOfValidNodes() == 4) {
			    DrNode tmpNode4 = DbNode.GetNode(plate.Nodes[3]);

			    DrNode midNode3 = null;
			    DrNode midNode4 = null;
			    // Index 0 passes both tests, which is how it gets all four edge mids.
			    if ((this.cmb4Nodes.SelectedIndex == 1) || (this.cmb4Nodes.SelectedIndex == 0)) {
				    midNode1 = GetMidNode(tmpNode1, tmpNode2);
				    if (midNode1 == null) { return false;}
				    midNode3 = GetMidNode(tmpNode3, tmpNode4);
				    if (midNode3 == null) { return false;}
			    }
			    if ((this.cmb4Nodes.SelectedIndex == 2) || (this.cmb4Nodes.SelectedIndex == 0)) {
				    midNode2 = GetMidNode(tmpNode2, tmpNode3);
				    if (midNode2 == null) { return false;}
				    midNode4 = GetMidNode(tmpNode4, tmpNode1);
				    if (midNode4 == null) { return false;}
			    }

			    switch (this.cmb4Nodes.SelectedIndex) {
			    case 0 : {
                    // The centre node is the midpoint of the 2-3 and 4-1 mid nodes. Every
                    // sub-plate keeps the corner order of the original plate.
                    DrNode midNodeC = GetMidNode(midNode2, midNode4);
				    if (midNodeC == null) { return false;}

				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, midNode1.Name, midNodeC.Name, midNode4.Name)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode1.Name, tmpNode2.Name, midNode2.Name, midNodeC.Name)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode4.Name, midNodeC.Name, midNode3.Name, tmpNode4.Name)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNodeC.Name, midNode2.Name, tmpNode3.Name, midNode3.Name)) { return false;}
			    }
				    break;
			    // Index 1 cuts across edges 1-2 and 3-4, giving the plates 1, m12, m34, 4 and m12,
			    // 2, 3, m34, where m12 and m34 are the mid nodes of those edges.
			    case 1 : {
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, midNode1.Name, midNode3.Name, tmpNode4.Name)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode1.Name, tmpNode2.Name, tmpNode3.Name, midNode3.Name)) { return false;}
			    }
				    break;
			    // Index 2 cuts across edges 2-3 and 4-1, giving the plates 1, 2, m23, m41 and m41,
			    // m23, 3, 4.
			    case 2 : {
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, midNode2.Name, midNode4.Name)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode4.Name, midNode2.Name, tmpNode3.Name, tmpNode4.Name)) { return false;}
			    }
				    break;
			    // Indexes 3 and 4 produce the same two triangles, both across diagonal 1-3.
			    case 3 : {
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, tmpNode3.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode3.Name, tmpNode4.Name, null)) { return false;}
			    }
				    break;
			    case 4 : {
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, tmpNode3.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode3.Name, tmpNode4.Name, null)) { return false;}
			    }
				    break;
			    // Index 5 cuts across diagonal 2-4 into the triangles 1, 2, 4 and 2, 3, 4; the
			    // null fourth name marks each as a three-node plate.
			    case 5 : {
				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, tmpNode4.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode2.Name, tmpNode3.Name, tmpNode4.Name, null)) { return false;}
			    }
				    break;
			    default :
				    break;
			    }
		    }

		    // The original plate is not changed above, so a four-node plate skips this block and
		    // at most one of the two blocks runs.
		    if (plate.NoOfValidNodes() == 3) {
                int splitType = this.cmb3Nodes.SelectedIndex;
			    // "Longest side" maps onto one of the fixed split types. If sides 1-2 and 2-3 are
			    // equal, the 1-2 side is never chosen. For example, lengths 5, 5, 3 for sides 1-2,
			    // 2-3, 1-3 give type 2, which splits side 2-3.
			    if (splitType == 4) {
				    double dist12 = tmpNode1.PointT.GetDistanceTo(tmpNode2.PointT);
				    double dist23 = tmpNode2.PointT.GetDistanceTo(tmpNode3.PointT);
				    double dist13 = tmpNode1.PointT.GetDistanceTo(tmpNode3.PointT);

				    if (dist12 > dist23) {
					    if (dist12 > dist13) { splitType = 1;}
					    else { splitType = 3;}}
				    else {
					    if (dist12 > dist13) { splitType = 2;}
					    else {
						    if (dist23 > dist13) { splitType = 2;}
						    else { splitType = 3;}}}
			    }
                DrNode midNode3;
			    switch (splitType) {
			    case 0 : {
				    midNode1 = GetMidNode(tmpNode1, tmpNode2);
				    if (midNode1 == null) { return false;}
				    midNode2 = GetMidNode(tmpNode2, tmpNode3);
				    if (midNode2 == null) { return false;}
				    midNode3 = GetMidNode(tmpNode3, tmpNode1);
				    if (midNode3 == null) { return false;}

				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, midNode1.Name, midNode3.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode1.Name, tmpNode2.Name, midNode2.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, midNode3.Name, midNode2.Name, tmpNode3.Name, null)) { return false;}
				    // The fourth triangle is the centre piece, formed by the three mid nodes.
				    if (!AddPlateForSplit(tmpPlate, midNode2.Name, midNode3.Name, midNode1.Name, null)) { return false;}
			    }
				    break;
			    // Type 1 cuts side 1-2 at its mid node, giving the triangles 3, 1, m12 and 2, 3,
			    // m12.
			    case 1 : {
				    midNode1 = GetMidNode(tmpNode1, tmpNode2);
				    if (midNode1 == null) { return false;}

				    if (!AddPlateForSplit(tmpPlate, tmpNode3.Name, tmpNode1.Name, midNode1.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode2.Name, tmpNode3.Name, midNode1.Name, null)) { return false;}
			    }
				    break;
			    // Type 2 cuts side 2-3, giving the triangles 1, 2, m23 and 3, 1, m23.
			    case 2 : {
				    midNode2 = GetMidNode(tmpNode2, tmpNode3);
				    if (midNode2 == null) { return false;}

				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, midNode2.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode3.Name, tmpNode1.Name, midNode2.Name, null)) { return false;}
			    }
				    break;
			    // Type 3 cuts side 1-3, giving the triangles 1, 2, m13 and 2, 3, m13.
			    case 3 : {
				    midNode3 = GetMidNode(tmpNode3, tmpNode1);
				    if (midNode3 == null) { return false;}

				    if (!AddPlateForSplit(tmpPlate, tmpNode1.Name, tmpNode2.Name, midNode3.Name, null)) { return false;}
				    if (!AddPlateForSplit(tmpPlate, tmpNode2.Name, tmpNode3.Name, midNode3.Name, null)) { return false;}
			    }
				    break;
			    default :
				    break;
			    }
		    }

            // The original plate is deleted only after all sub-plates succeed, and a copy of it is
            // kept so that undo can restore it. If a sub-plate fails, the original stays, along
            // with any pieces already added.
            pe = new DrQuadElem(plate);
		    if (!dbQuadElem.Delete(plate)) { return false; }

		    undo.Add(pe);
		    return true;
	    }

        /// <summary>
        /// The member name advances even when the add fails, so a failed name is not tried again.
        /// </summary>
        private bool AddPlateForSplit(DrQuadElem pe, String node1Name, String node2Name, String node3Name, String node4Name) {
            bool added = AddPlate(pe, this.newMemberName, node1Name, node2Name, node3Name, node4Name);
            newMemberName = dbQuadElem.GetNextName(newMemberName);
            return added;
        }

	    /// <summary>
	    /// Builds one plate from the newest node picks with the current form settings, saves those
	    /// settings for later instances, and on success moves the name box on to the next member
	    /// name.
	    /// </summary>
	    private  bool AddSingleMember() {
		    // These casts rely on IsDataOKForSingleElement having run just before in Add on the
		    // same selection.
		    DrNode n3 = (DrNode)DbScreen.LatestSelected.Get(0);
		    DrNode n2 = (DrNode)DbScreen.LatestSelected.Get(1);
		    DrNode n1 = (DrNode)DbScreen.LatestSelected.Get(2);
		    object para4 = DbScreen.LatestSelected.Get(3);

		    DrNode n4 = null;

		    // These lines must shift the nodes in the same way as IsDataOKForSingleElement, or the
		    // validated nodes and the created nodes would differ.
		    if ((para4 is DrNode) && (this.nudNodes.Value == 4)) {
			    n4 = n3;
                n3 = n2;
                n2 = n1;
			    n1 = (DrNode)para4;
		    }

		    // Screen values are saved to statics here, so they survive into the next instance of
		    // the dialog. The node names saved below feed the duplicate check.
		    SetFromScreen();
            
            // These names are recorded before the plate is stored, so they are set even when
            // AddPlate then fails.
            node1Name = n1.Name;
            node2Name = n2.Name;
            node3Name = n3.Name;
            if (n4 != null) { node4Name = n4.Name; }
            else { node4Name = null;}

            // The dash-prefixed group name is formed the same way as in the check step, so the
            // name accepted there is the one used here.
            String grpName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
            // A missing group is created here. The code 14 is one of the group types listed in
            // populateCmbRecords.
            if (!dbGroup.CreateNewGroupIfNotExist(grpName, 14, true)) {return false;}
            // The full element name is the dash-prefixed group name followed by the typed name.
            String name = grpName + this.txtName.Text;
		    DrQuadElem drQuadElem = new DrQuadElem();
		    // Thickness and output code come straight from the controls and the material from the
		    // static just set by SetFromScreen, so all three match the saved settings.
		    drQuadElem.Thickness = Unit.ToDbLength(this.txtThickness.Text);
		    drQuadElem.OutputCode = cmbOutput.SelectedIndex;
            drQuadElem.MatName = FrmAddQuad.matName;
            bool added = AddPlate(drQuadElem, name, node1Name, node2Name, node3Name, node4Name);

		    // Only a success advances the name; after a failure the same name stays in the box for
		    // the user to correct.
		    if (added) { 
                incrementMember(); 
                return added;
            }
		    MessageBox.Show("Fail to create a new plate element named " + name + 
			    ". Please check through the menu, 'Data>Structural Objects>Plate Element', if this element with the given element has existed already.", 
                "Input Data Error!");
		    return added;
    	}
	
	    /// <summary>
	    /// Stores a copy of pe under memberName with the given corner node names; a null node4Name
	    /// gives a three-node plate. The template pe itself is never stored, so callers can reuse
	    /// it for several plates.
	    /// </summary>
	    private  bool AddPlate(DrQuadElem pe, String memberName, String node1Name, 
                                   String node2Name, String node3Name, String node4Name) {
    	    DrQuadElem pplate = new DrQuadElem(pe);
		    pplate.Name = memberName;
		    pplate.Nodes[0] = node1Name;
		    pplate.Nodes[1] = node2Name;
		    pplate.Nodes[2] = node3Name;
		    pplate.Nodes[3] = node4Name;
            // The element is passed to dbQuadElem through its properties before Add, and a copy of
            // what was stored is registered for deletion on undo.
            dbQuadElem.Name = memberName;
            dbQuadElem.QuadElem = pplate;
		    if (dbQuadElem.Add()) {
			    undo.Delete(new DrQuadElem(dbQuadElem.QuadElem));
			    return true;
		    }
		    return false;
	    }
	
	    /// <summary>
	    /// The next name comes from StringUtil.GetNextName alone; no database lookup is made here.
	    /// </summary>
	    private void incrementMember() {
		    txtName.Text = StringUtil.GetNextName(this.txtName.Text);
	    }

        private void btnUndo_Click(object sender, System.EventArgs e) { Undo(); }

        /// <summary>
        /// GetOriginalName is read twice. This relies on it returning the stored names in the order
        /// they were added, node name first, then member name, as Add recorded them.
        /// </summary>
        public override void Undo() {
            // When undo.Apply returns false, both boxes keep their values and no redraw happens.
            if (undo.Apply(false)) {
                String aName = (String)undo.GetOriginalName();
                // A null name leaves the box as it is.
                if (aName != null) { this.txtNode.Text = aName; }

                aName = (String)undo.GetOriginalName();
                if (aName != null) { this.txtName.Text = aName; }

                DbScreen.NewDraw();
            }
	    }

        /// <summary>
        /// Shows all plate element records held by dbQuadElem.
        /// </summary>
        private void btnMemberQuery_Click(object sender, System.EventArgs e) {
            dbQuadElem.ShowAllRecords();
        }

        /// <summary>
        /// The group editor opens on the dash-prefixed form of the typed group; unlike the material
        /// button, the lists are not refilled afterwards.
        /// </summary>
        private void btnGroup_Click(object sender, System.EventArgs e) {
	        FrmDbGroup frmDbGroup = 
                new FrmDbGroup(GroupBase.AddDashIfNot(cmbGroup.Text.Trim()));
		    frmDbGroup.ShowDialog(this);
	    }

	    private void cmbConfiguration_SelectedIndexChanged(object sender, System.EventArgs e) {
		    // This index is static, so the next instance of the dialog opens in the same mode. It
		    // also chooses the validation path and the add path in Add.
		    configurationSelectedInex = cmbConfiguration.SelectedIndex;
		    // The instruction array is indexed by the new selection, which relies on its order
		    // matching the combo items.
		    lblInstruction.Text = CONFIGURATION_INSTRUCTIONS[configurationSelectedInex];

		    switch (configurationSelectedInex) {
		    case (int)(CONFIGURATIONS.SINGLE_MEMBER):
                grpSingle.Visible = true;
                grpSplit.Visible = false;
			    break;
		    case (int)(CONFIGURATIONS.SPLIT):
                grpSingle.Visible = false;
                grpSplit.Visible = true;
			    break;
		    }
	    }

	    /// <summary>
	    /// The typed name is saved before the editor opens and put back after populateCmbRecords
	    /// clears and refills the list.
	    /// </summary>
	    private void btnMaterial_Click(object sender, System.EventArgs e) {
		    string name = cmbMaterial.Text;
		    new FrmDbQuadMat(name).ShowDialog(this);
		    populateCmbRecords();
		    cmbMaterial.Text = name;
	    }

    }
}
