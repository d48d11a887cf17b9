/*
 * Adds structural members and nodes to the model on the main screen, and also splits and joins
 * existing members, depending on the configuration picked in the form. The user Shift-clicks nodes
 * or members, which arrive in DbScreen.LatestSelected or in the screen's selected member list, and
 * SetConfiguration shows the panels and instruction text for the chosen configuration. Add
 * validates the selection and input for that configuration, fills a template member with group,
 * material, section and K node unless splitting or joining, opens one undo entry, runs the
 * matching builder, closes the entry and redraws. Builders create nodes and members through
 * helpers that take the shared undo object, and they advance the node and member name boxes so
 * consecutive additions get consecutive names. The chosen configuration and the next group number
 * are static, so every instance of the form shares them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Add and Undo override FrmAddMemberBase members, and the Apply/Add and Undo buttons call them
    /// directly. Everything the builders change goes through the inherited undo object, dbMember
    /// and dbNode tables, so one Add can be undone as a single step.
    /// </summary>
    public class FrmAddMember : FrmAddMemberBase
    {
        /// <summary>
        /// The combo index is stored and compared with these values, and the same index selects an
        /// entry in CONFIGURATION_NAMES and CONFIGURATION_INSTRUCTIONS, so all three must keep the
        /// same order. There are ten entries, numbered 0 to 9, and adding one means adding a name,
        /// an instruction, a SetConfiguration case and cases in both switches of Add1.
        /// </summary>
        enum CONFIGURATIONS { SINGLE_MEMBER, X_BRACE, K_BRACE, DIAMOND_BRACE, TRIANGULAR_BRACE, T_BRACE, SPLIT, JOIN, MULTIPLE_SPLITS, LEG };
        /// <summary>
        /// FrmAddMember_Load puts these into cmbConfiguration in this order, so a list position
        /// equals the enum value of the same configuration.
        /// </summary>
        private static string[] CONFIGURATION_NAMES = new string[] { "Single Member", 
            "X-Brace", "K-Brace", "Diamond Brace", "Triangular Brace", "T-Brace", "Split", "Join", "Multiple Splits","Leg"};

        /// <summary>
        /// SetConfiguration shows the entry for the selected configuration in lblInstruction. The
        /// clicks each entry describes are the ones the matching IsDataOKFor method then checks by
        /// type and position in LatestSelected, so changing a selection rule means changing both
        /// the text and the check.
        /// </summary>
        private static string[] CONFIGURATION_INSTRUCTIONS = new string[] {"Instructions: <Shift> click Left Mouse Button to select single element's end nodes, then click Add button or <Shift> Right Mouse Button to add.  " +
                                                                          "To review selected nodes, press <f11> key when the main screen is active." ,
			                                                              "Instructions: <Shift> click Left Mouse Button to select 4 nodes to be bounding the rectangle to be braced in clockwise order starting from the lower left corner," +
   				                                                          " then click Add button or <Shift> Right Mouse Button to add. To review selected members and nodes, press <f11> key when the main screen is active."           ,
                                                                          "Instructions: <Shift> click Left Mouse Button to select the member to be split (or its center node), then 2 nodes defining the K-Brace, then click Add button or " +
                                                                          "<Shift> Right Mouse Button to add. Press <f11> key when the main screen is active.",
                                                                          "Instructions: <Shift> click Left Mouse Button to select 4 members to be bounding the rectangle (or their center nodes) to be braced in clockwise order starting from the lower left corner," +
			                                                              " then click <Shift> Right Mouse Button to add. To review selected members and nodes, press <f11> key when the main screen is active.",
			                                                              "Instructions: <Shift> click Left Mouse Button to select 3 members to be bounding the triangle to be braced" +
                                                                          " in clockwise order starting from the lower left corner, then click Add button or <Shift> Right Mouse Button to add." +
			                                                              " To review selected members and nodes, press <f11> key when the main screen is active.",
			                                                              "Instructions: <Shift> click Left Mouse Button to select the member to be split, then the node defining the orthogoal intersected point of the brace, then" +
			                                                              " click Add button or <Shift> Right Mouse Button to add. To review selected members and nodes, press <f11> key when the main screen is active.",
                                                                          "Instructions: <Shift> click Left Mouse Button to select member to be split followed by the node relative to which member end the first node is generated, then click Add " + 
                                                                          "button or <Shift> Right Mouse Button to split. To review selected objects, click <f11> key when the main screen is active." ,
                                                                          "Instructions: <Shift> click Left Mouse Button to select the 2 or more members to be joined and made one, then click Add button " +
                                                                          "<Shift> Right Mouse Button to connect.  To review selected objects, press <f11> key when the main screen is active." ,
                                                                          "Instructions: <Shift> click Left Mouse Button to select member to be split one by one, then click Add button or <Shift> Right Mouse Button to split all selected " +
                                                                          "members in one click.  To review selected objects, click <f11> key when the main screen is active." ,
                                                                          "Instructions: <Shift> click Left Mouse Button to select node, then <Shift> click Right Mouse Button to add.  "  };
        /// <summary>
        /// Static, so a reopened form starts in the configuration used last.
        /// </summary>
        static int configurationSelectedInex = (int)CONFIGURATIONS.SINGLE_MEMBER;

        /// <summary>
        /// Static, so group numbering continues across form instances. btnNewGroup_Click skips
        /// numbers that are already used.
        /// </summary>
        private static int nextGroup = 1;


        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDone;
        /// <summary>
        /// Its SelectedIndexChanged handler calls SetConfiguration, which copies the index into the
        /// static configurationSelectedInex that Add1 reads.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbConfiguration;
        private System.Windows.Forms.Button btnAISCID;
        private System.Windows.Forms.Label lblTubeWT;
        private System.Windows.Forms.Label lblTubeOD;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Panel pnlAISC;
        private System.Windows.Forms.Panel pnlTubular;
        /// <summary>
        /// Stays null unless designer components need disposal, and Dispose releases it only in
        /// that case.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.TextBox txtThickness;
        private System.Windows.Forms.TextBox txtOutsideDiameter;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cmbASIC;
        private System.Windows.Forms.Label lblSecUnit;
        private System.Windows.Forms.ComboBox cmbSecType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbMaterial;
        private System.Windows.Forms.Panel pnlKNode;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Left empty after Load, and Add1 sets NodeK on the template member only when this box
        /// holds text after trimming.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbKNode;
        private System.Windows.Forms.Button btnMaterial;
        private System.Windows.Forms.Button btnNewGroup;
        private System.Windows.Forms.ComboBox cmbMemberType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnMemberQuery;
        private System.Windows.Forms.Button btnGroup;
        /// <summary>
        /// Holds the number part of the next member name. GetMemberName puts the group prefix in
        /// front of it, and incrementMember advances it after each member is added, so a brace with
        /// four members uses four consecutive numbers.
        /// </summary>
        private System.Windows.Forms.TextBox txtMemberName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlNodeName;
        /// <summary>
        /// Name for the next node a builder creates. incrementNode advances it after each new node,
        /// and Undo can put back the name saved when the action started.
        /// </summary>
        private System.Windows.Forms.TextBox txtNode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grpMember;
        private System.Windows.Forms.GroupBox grpSection;
        private System.Windows.Forms.Label lblSplitUnit;
        private System.Windows.Forms.TextBox txtSplitValue;
        private System.Windows.Forms.Label lblSplitValue;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Its items are replaced when Split or Multiple Splits is selected. The two lists order
        /// the split types differently, so the same index means a different type in each
        /// configuration, and every reader of SelectedIndex must know which list is loaded.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSplitType;
        private System.Windows.Forms.ComboBox cmbSecGen;
        private System.Windows.Forms.Button btnSecGen;
        private System.Windows.Forms.GroupBox grpOFS;
        /// <summary>
        /// Percentage of the member's true length, parsed by GetMaxOffset as a plain number without
        /// any unit conversion.
        /// </summary>
        private System.Windows.Forms.TextBox txtOFS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkOFS;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read by GetMaxOffset: 0 local 2 axis, 1 local 3 axis, 2 weaker or local 2, 3 weaker or
        /// local 3, 4 toward gravity.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOSF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlJoin;
        /// <summary>
        /// Index 0 joins the two latest selected members through AddJoin2(); index 1 joins all
        /// selected members in chains through JoinAllSelected.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbJoin;
        private System.Windows.Forms.Label lblJoin;
        /// <summary>
        /// When checked, IsDataOKForMultipleSplits checks every selected member before any split
        /// starts. When unchecked, bad members are skipped during the split and listed afterwards.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSplitWarning;
        private System.Windows.Forms.GroupBox grpLegInfor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtYBatter;
        private System.Windows.Forms.TextBox txtXBatter;
        private System.Windows.Forms.TextBox txtDepth;
        /// <summary>
        /// Its index is a UnitSystem value, assigned to LocalUnit.Current when the user picks a
        /// different unit.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUnit1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlSplit;

        /// <summary>
        /// Form-local unit system. ToDbLength turns typed text into a database length and
        /// FromDbLength turns database lengths back into the form's unit for messages, both using
        /// LocalUnit.Current at the moment of the call.
        /// </summary>
        UtilG.UnitSystem LocalUnit = new UtilG.UnitSystem(0);

        public FrmAddMember(UtilG.IAddAction parent)
            : base(parent)
        {
            // The form works in its own unit system, which starts from the global current unit.
            // Changing the unit here does not affect the global one.
            LocalUnit.Current = Unit.Current;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called with disposing true; the base
            // class handles everything else.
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLegInfor = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtYBatter = new System.Windows.Forms.TextBox();
            this.txtXBatter = new System.Windows.Forms.TextBox();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbConfiguration = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.chkSplitWarning = new System.Windows.Forms.CheckBox();
            this.chkOFS = new System.Windows.Forms.CheckBox();
            this.lblSplitUnit = new System.Windows.Forms.Label();
            this.txtSplitValue = new System.Windows.Forms.TextBox();
            this.lblSplitValue = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbSplitType = new System.Windows.Forms.ComboBox();
            this.grpOFS = new System.Windows.Forms.GroupBox();
            this.cmbOSF = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOFS = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpMember = new System.Windows.Forms.GroupBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.pnlJoin = new System.Windows.Forms.Panel();
            this.cmbJoin = new System.Windows.Forms.ComboBox();
            this.lblJoin = new System.Windows.Forms.Label();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.pnlKNode = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbKNode = new System.Windows.Forms.ComboBox();
            this.btnMaterial = new System.Windows.Forms.Button();
            this.btnNewGroup = new System.Windows.Forms.Button();
            this.cmbMemberType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnMemberQuery = new System.Windows.Forms.Button();
            this.btnGroup = new System.Windows.Forms.Button();
            this.txtMemberName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSection = new System.Windows.Forms.GroupBox();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.cmbSecGen = new System.Windows.Forms.ComboBox();
            this.btnSecGen = new System.Windows.Forms.Button();
            this.pnlAISC = new System.Windows.Forms.Panel();
            this.cmbASIC = new System.Windows.Forms.ComboBox();
            this.btnAISCID = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSecType = new System.Windows.Forms.ComboBox();
            this.lblSecUnit = new System.Windows.Forms.Label();
            this.pnlTubular = new System.Windows.Forms.Panel();
            this.lblTubeWT = new System.Windows.Forms.Label();
            this.txtThickness = new System.Windows.Forms.TextBox();
            this.lblTubeOD = new System.Windows.Forms.Label();
            this.txtOutsideDiameter = new System.Windows.Forms.TextBox();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlNodeName = new System.Windows.Forms.Panel();
            this.txtNode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbUnit1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpLegInfor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSplit.SuspendLayout();
            this.grpOFS.SuspendLayout();
            this.grpMember.SuspendLayout();
            this.pnlJoin.SuspendLayout();
            this.pnlKNode.SuspendLayout();
            this.grpSection.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.pnlAISC.SuspendLayout();
            this.pnlTubular.SuspendLayout();
            this.pnlNodeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLegInfor
            // 
            this.grpLegInfor.Controls.Add(this.label12);
            this.grpLegInfor.Controls.Add(this.label11);
            this.grpLegInfor.Controls.Add(this.label9);
            this.grpLegInfor.Controls.Add(this.txtYBatter);
            this.grpLegInfor.Controls.Add(this.txtXBatter);
            this.grpLegInfor.Controls.Add(this.txtDepth);
            this.grpLegInfor.Location = new System.Drawing.Point(19, 271);
            this.grpLegInfor.Name = "grpLegInfor";
            this.grpLegInfor.Size = new System.Drawing.Size(421, 76);
            this.grpLegInfor.TabIndex = 63;
            this.grpLegInfor.TabStop = false;
            this.grpLegInfor.Text = "Batter Leg Information";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(57, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Depth Down(-Up)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(188, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "X Batter (X/D)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(301, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Y Batter(Y/D)";
            // 
            // txtYBatter
            // 
            this.txtYBatter.Location = new System.Drawing.Point(301, 47);
            this.txtYBatter.Name = "txtYBatter";
            this.txtYBatter.Size = new System.Drawing.Size(72, 20);
            this.txtYBatter.TabIndex = 2;
            this.txtYBatter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtXBatter
            // 
            this.txtXBatter.Location = new System.Drawing.Point(188, 47);
            this.txtXBatter.Name = "txtXBatter";
            this.txtXBatter.Size = new System.Drawing.Size(73, 20);
            this.txtXBatter.TabIndex = 1;
            this.txtXBatter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(47, 47);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new System.Drawing.Size(106, 20);
            this.txtDepth.TabIndex = 0;
            this.txtDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(16, 477);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(445, 99);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "Instructions: Fill the Member Data form then <Shift> click Right Mouse Button to a" +
                "dd a single node. ";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.Location = new System.Drawing.Point(75, 584);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(87, 23);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Configuration:";
            // 
            // cmbConfiguration
            // 
            this.cmbConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfiguration.Items.AddRange(new object[] {
            "Single Member"});
            this.cmbConfiguration.Location = new System.Drawing.Point(90, 16);
            this.cmbConfiguration.MaxDropDownItems = 20;
            this.cmbConfiguration.Name = "cmbConfiguration";
            this.cmbConfiguration.Size = new System.Drawing.Size(147, 21);
            this.cmbConfiguration.TabIndex = 3;
            this.cmbConfiguration.SelectedIndexChanged += new System.EventHandler(this.cbmConfiguration_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pnlSplit);
            this.panel1.Controls.Add(this.grpLegInfor);
            this.panel1.Controls.Add(this.grpMember);
            this.panel1.Controls.Add(this.grpSection);
            this.panel1.Location = new System.Drawing.Point(8, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 392);
            this.panel1.TabIndex = 4;
            // 
            // pnlSplit
            // 
            this.pnlSplit.Controls.Add(this.chkSplitWarning);
            this.pnlSplit.Controls.Add(this.chkOFS);
            this.pnlSplit.Controls.Add(this.lblSplitUnit);
            this.pnlSplit.Controls.Add(this.txtSplitValue);
            this.pnlSplit.Controls.Add(this.lblSplitValue);
            this.pnlSplit.Controls.Add(this.lblType);
            this.pnlSplit.Controls.Add(this.cmbSplitType);
            this.pnlSplit.Controls.Add(this.grpOFS);
            this.pnlSplit.Location = new System.Drawing.Point(16, 16);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(384, 331);
            this.pnlSplit.TabIndex = 76;
            // 
            // chkSplitWarning
            // 
            this.chkSplitWarning.AutoSize = true;
            this.chkSplitWarning.Location = new System.Drawing.Point(17, 106);
            this.chkSplitWarning.Name = "chkSplitWarning";
            this.chkSplitWarning.Size = new System.Drawing.Size(136, 17);
            this.chkSplitWarning.TabIndex = 79;
            this.chkSplitWarning.Text = "Data check before split";
            this.chkSplitWarning.UseVisualStyleBackColor = true;
            // 
            // chkOFS
            // 
            this.chkOFS.AutoSize = true;
            this.chkOFS.Location = new System.Drawing.Point(18, 141);
            this.chkOFS.Name = "chkOFS";
            this.chkOFS.Size = new System.Drawing.Size(193, 17);
            this.chkOFS.TabIndex = 77;
            this.chkOFS.Text = "Consider Out Of Straightness Effect";
            this.chkOFS.UseVisualStyleBackColor = true;
            this.chkOFS.CheckedChanged += new System.EventHandler(this.chkOFS_CheckedChanged);
            // 
            // lblSplitUnit
            // 
            this.lblSplitUnit.Location = new System.Drawing.Point(304, 60);
            this.lblSplitUnit.Name = "lblSplitUnit";
            this.lblSplitUnit.Size = new System.Drawing.Size(48, 22);
            this.lblSplitUnit.TabIndex = 76;
            this.lblSplitUnit.Text = "Unit";
            this.lblSplitUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSplitValue
            // 
            this.txtSplitValue.Location = new System.Drawing.Point(144, 60);
            this.txtSplitValue.Name = "txtSplitValue";
            this.txtSplitValue.Size = new System.Drawing.Size(136, 20);
            this.txtSplitValue.TabIndex = 75;
            this.txtSplitValue.Text = "0.5";
            this.txtSplitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSplitValue
            // 
            this.lblSplitValue.Location = new System.Drawing.Point(16, 60);
            this.lblSplitValue.Name = "lblSplitValue";
            this.lblSplitValue.Size = new System.Drawing.Size(120, 22);
            this.lblSplitValue.TabIndex = 74;
            this.lblSplitValue.Text = "Split Value";
            this.lblSplitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(16, 23);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(112, 23);
            this.lblType.TabIndex = 73;
            this.lblType.Text = "Split Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSplitType
            // 
            this.cmbSplitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplitType.Items.AddRange(new object[] {
            "Ratio",
            "Length",
            "Equal Segments",
            "YZ Plane",
            "XZ Plane",
            "XY Plane"});
            this.cmbSplitType.Location = new System.Drawing.Point(144, 23);
            this.cmbSplitType.Name = "cmbSplitType";
            this.cmbSplitType.Size = new System.Drawing.Size(152, 21);
            this.cmbSplitType.TabIndex = 72;
            this.cmbSplitType.SelectedIndexChanged += new System.EventHandler(this.cmbSplitType_SelectedIndexChanged);
            // 
            // grpOFS
            // 
            this.grpOFS.Controls.Add(this.cmbOSF);
            this.grpOFS.Controls.Add(this.label10);
            this.grpOFS.Controls.Add(this.label3);
            this.grpOFS.Controls.Add(this.txtOFS);
            this.grpOFS.Controls.Add(this.label1);
            this.grpOFS.Location = new System.Drawing.Point(18, 168);
            this.grpOFS.Name = "grpOFS";
            this.grpOFS.Size = new System.Drawing.Size(348, 126);
            this.grpOFS.TabIndex = 78;
            this.grpOFS.TabStop = false;
            this.grpOFS.Text = "Out Of Straightness";
            // 
            // cmbOSF
            // 
            this.cmbOSF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOSF.Items.AddRange(new object[] {
            "Local 2 Axis",
            "Local 3 Axis",
            "Weaker or Local 2 Axis",
            "Weaker or Local 3 Axis",
            "Toward Gravity Direction"});
            this.cmbOSF.Location = new System.Drawing.Point(192, 87);
            this.cmbOSF.Name = "cmbOSF";
            this.cmbOSF.Size = new System.Drawing.Size(141, 21);
            this.cmbOSF.TabIndex = 80;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 26);
            this.label10.TabIndex = 79;
            this.label10.Text = "Direction in Selected Member\'s";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(292, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 23);
            this.label3.TabIndex = 77;
            this.label3.Text = "%";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOFS
            // 
            this.txtOFS.Location = new System.Drawing.Point(197, 39);
            this.txtOFS.Name = "txtOFS";
            this.txtOFS.Size = new System.Drawing.Size(80, 20);
            this.txtOFS.TabIndex = 76;
            this.txtOFS.Text = "0.2";
            this.txtOFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Max Value in percentage of total member length";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpMember
            // 
            this.grpMember.Controls.Add(this.cmbGroup);
            this.grpMember.Controls.Add(this.pnlJoin);
            this.grpMember.Controls.Add(this.cmbMaterial);
            this.grpMember.Controls.Add(this.pnlKNode);
            this.grpMember.Controls.Add(this.btnMaterial);
            this.grpMember.Controls.Add(this.btnNewGroup);
            this.grpMember.Controls.Add(this.cmbMemberType);
            this.grpMember.Controls.Add(this.label5);
            this.grpMember.Controls.Add(this.btnMemberQuery);
            this.grpMember.Controls.Add(this.btnGroup);
            this.grpMember.Controls.Add(this.txtMemberName);
            this.grpMember.Controls.Add(this.label4);
            this.grpMember.Location = new System.Drawing.Point(8, 3);
            this.grpMember.Name = "grpMember";
            this.grpMember.Size = new System.Drawing.Size(440, 160);
            this.grpMember.TabIndex = 62;
            this.grpMember.TabStop = false;
            this.grpMember.Text = "New Member Data";
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.Location = new System.Drawing.Point(96, 52);
            this.cmbGroup.MaxDropDownItems = 20;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(128, 21);
            this.cmbGroup.Sorted = true;
            this.cmbGroup.TabIndex = 73;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // pnlJoin
            // 
            this.pnlJoin.Controls.Add(this.cmbJoin);
            this.pnlJoin.Controls.Add(this.lblJoin);
            this.pnlJoin.Location = new System.Drawing.Point(7, 23);
            this.pnlJoin.Name = "pnlJoin";
            this.pnlJoin.Size = new System.Drawing.Size(423, 88);
            this.pnlJoin.TabIndex = 79;
            // 
            // cmbJoin
            // 
            this.cmbJoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoin.FormattingEnabled = true;
            this.cmbJoin.Items.AddRange(new object[] {
            "Only the last two selected Members",
            "All the selected Generic Members if applicable"});
            this.cmbJoin.Location = new System.Drawing.Point(53, 25);
            this.cmbJoin.Name = "cmbJoin";
            this.cmbJoin.Size = new System.Drawing.Size(360, 21);
            this.cmbJoin.TabIndex = 1;
            // 
            // lblJoin
            // 
            this.lblJoin.AutoSize = true;
            this.lblJoin.Location = new System.Drawing.Point(12, 25);
            this.lblJoin.Name = "lblJoin";
            this.lblJoin.Size = new System.Drawing.Size(26, 13);
            this.lblJoin.TabIndex = 1;
            this.lblJoin.Text = "Join";
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.Items.AddRange(new object[] {
            "A36",
            "A50"});
            this.cmbMaterial.Location = new System.Drawing.Point(96, 116);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(128, 21);
            this.cmbMaterial.Sorted = true;
            this.cmbMaterial.TabIndex = 72;
            this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
            // 
            // pnlKNode
            // 
            this.pnlKNode.Controls.Add(this.label6);
            this.pnlKNode.Controls.Add(this.cmbKNode);
            this.pnlKNode.Location = new System.Drawing.Point(240, 116);
            this.pnlKNode.Name = "pnlKNode";
            this.pnlKNode.Size = new System.Drawing.Size(192, 32);
            this.pnlKNode.TabIndex = 70;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 58;
            this.label6.Text = "K Node";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbKNode
            // 
            this.cmbKNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKNode.Location = new System.Drawing.Point(88, 6);
            this.cmbKNode.MaxDropDownItems = 20;
            this.cmbKNode.Name = "cmbKNode";
            this.cmbKNode.Size = new System.Drawing.Size(96, 21);
            this.cmbKNode.Sorted = true;
            this.cmbKNode.TabIndex = 84;
            // 
            // btnMaterial
            // 
            this.btnMaterial.Location = new System.Drawing.Point(8, 116);
            this.btnMaterial.Name = "btnMaterial";
            this.btnMaterial.Size = new System.Drawing.Size(80, 23);
            this.btnMaterial.TabIndex = 69;
            this.btnMaterial.Text = "Material";
            this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Location = new System.Drawing.Point(240, 52);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new System.Drawing.Size(112, 23);
            this.btnNewGroup.TabIndex = 68;
            this.btnNewGroup.Text = "Create New Group";
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // cmbMemberType
            // 
            this.cmbMemberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemberType.Location = new System.Drawing.Point(120, 20);
            this.cmbMemberType.Name = "cmbMemberType";
            this.cmbMemberType.Size = new System.Drawing.Size(232, 21);
            this.cmbMemberType.TabIndex = 67;
            this.cmbMemberType.SelectedIndexChanged += new System.EventHandler(this.cmbMemberType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 66;
            this.label5.Text = "Member Type";
            // 
            // btnMemberQuery
            // 
            this.btnMemberQuery.Location = new System.Drawing.Point(200, 84);
            this.btnMemberQuery.Name = "btnMemberQuery";
            this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
            this.btnMemberQuery.TabIndex = 65;
            this.btnMemberQuery.Text = "?";
            this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(8, 52);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(80, 23);
            this.btnGroup.TabIndex = 64;
            this.btnGroup.Text = "Group";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(96, 84);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(96, 20);
            this.txtMemberName.TabIndex = 63;
            this.txtMemberName.Text = "1001";
            this.txtMemberName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 62;
            this.label4.Text = "Member Name:";
            // 
            // grpSection
            // 
            this.grpSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSection.Controls.Add(this.pnlGeneral);
            this.grpSection.Controls.Add(this.pnlAISC);
            this.grpSection.Controls.Add(this.label8);
            this.grpSection.Controls.Add(this.cmbSecType);
            this.grpSection.Controls.Add(this.lblSecUnit);
            this.grpSection.Controls.Add(this.pnlTubular);
            this.grpSection.Location = new System.Drawing.Point(8, 169);
            this.grpSection.Name = "grpSection";
            this.grpSection.Size = new System.Drawing.Size(445, 215);
            this.grpSection.TabIndex = 21;
            this.grpSection.TabStop = false;
            this.grpSection.Text = "Section Properties";
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Controls.Add(this.cmbSecGen);
            this.pnlGeneral.Controls.Add(this.btnSecGen);
            this.pnlGeneral.Location = new System.Drawing.Point(8, 48);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(320, 92);
            this.pnlGeneral.TabIndex = 4;
            this.pnlGeneral.Visible = false;
            // 
            // cmbSecGen
            // 
            this.cmbSecGen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSecGen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSecGen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecGen.Location = new System.Drawing.Point(181, 33);
            this.cmbSecGen.Name = "cmbSecGen";
            this.cmbSecGen.Size = new System.Drawing.Size(131, 21);
            this.cmbSecGen.TabIndex = 62;
            // 
            // btnSecGen
            // 
            this.btnSecGen.Location = new System.Drawing.Point(17, 33);
            this.btnSecGen.Name = "btnSecGen";
            this.btnSecGen.Size = new System.Drawing.Size(150, 22);
            this.btnSecGen.TabIndex = 61;
            this.btnSecGen.Text = "General Section ID";
            this.btnSecGen.Click += new System.EventHandler(this.btnSecGen_Click);
            // 
            // pnlAISC
            // 
            this.pnlAISC.Controls.Add(this.cmbASIC);
            this.pnlAISC.Controls.Add(this.btnAISCID);
            this.pnlAISC.Location = new System.Drawing.Point(48, 80);
            this.pnlAISC.Name = "pnlAISC";
            this.pnlAISC.Size = new System.Drawing.Size(296, 72);
            this.pnlAISC.TabIndex = 5;
            this.pnlAISC.Visible = false;
            // 
            // cmbASIC
            // 
            this.cmbASIC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbASIC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbASIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbASIC.Location = new System.Drawing.Point(128, 24);
            this.cmbASIC.Name = "cmbASIC";
            this.cmbASIC.Size = new System.Drawing.Size(121, 21);
            this.cmbASIC.TabIndex = 60;
            // 
            // btnAISCID
            // 
            this.btnAISCID.Location = new System.Drawing.Point(16, 24);
            this.btnAISCID.Name = "btnAISCID";
            this.btnAISCID.Size = new System.Drawing.Size(96, 23);
            this.btnAISCID.TabIndex = 59;
            this.btnAISCID.Text = "Section ID";
            this.btnAISCID.Click += new System.EventHandler(this.btnAISCID_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 62;
            this.label8.Text = "Section Type";
            // 
            // cmbSecType
            // 
            this.cmbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecType.Items.AddRange(new object[] {
            "Tubular",
            "Special (AISC)",
            "Specify A & I"});
            this.cmbSecType.Location = new System.Drawing.Point(104, 20);
            this.cmbSecType.Name = "cmbSecType";
            this.cmbSecType.Size = new System.Drawing.Size(176, 21);
            this.cmbSecType.TabIndex = 61;
            this.cmbSecType.SelectedIndexChanged += new System.EventHandler(this.cmbSecType_SelectedIndexChanged);
            // 
            // lblSecUnit
            // 
            this.lblSecUnit.Location = new System.Drawing.Point(296, 24);
            this.lblSecUnit.Name = "lblSecUnit";
            this.lblSecUnit.Size = new System.Drawing.Size(96, 16);
            this.lblSecUnit.TabIndex = 47;
            this.lblSecUnit.Text = "Unit = ";
            // 
            // pnlTubular
            // 
            this.pnlTubular.Controls.Add(this.lblTubeWT);
            this.pnlTubular.Controls.Add(this.txtThickness);
            this.pnlTubular.Controls.Add(this.lblTubeOD);
            this.pnlTubular.Controls.Add(this.txtOutsideDiameter);
            this.pnlTubular.Location = new System.Drawing.Point(40, 56);
            this.pnlTubular.Name = "pnlTubular";
            this.pnlTubular.Size = new System.Drawing.Size(288, 117);
            this.pnlTubular.TabIndex = 6;
            // 
            // lblTubeWT
            // 
            this.lblTubeWT.Location = new System.Drawing.Point(16, 56);
            this.lblTubeWT.Name = "lblTubeWT";
            this.lblTubeWT.Size = new System.Drawing.Size(120, 16);
            this.lblTubeWT.TabIndex = 46;
            this.lblTubeWT.Text = "Wall thickness";
            // 
            // txtThickness
            // 
            this.txtThickness.Location = new System.Drawing.Point(152, 56);
            this.txtThickness.Name = "txtThickness";
            this.txtThickness.Size = new System.Drawing.Size(88, 20);
            this.txtThickness.TabIndex = 45;
            this.txtThickness.Text = "0.1667";
            // 
            // lblTubeOD
            // 
            this.lblTubeOD.Location = new System.Drawing.Point(16, 16);
            this.lblTubeOD.Name = "lblTubeOD";
            this.lblTubeOD.Size = new System.Drawing.Size(128, 16);
            this.lblTubeOD.TabIndex = 43;
            this.lblTubeOD.Text = "Outside Diameter";
            // 
            // txtOutsideDiameter
            // 
            this.txtOutsideDiameter.Location = new System.Drawing.Point(152, 16);
            this.txtOutsideDiameter.Name = "txtOutsideDiameter";
            this.txtOutsideDiameter.Size = new System.Drawing.Size(88, 20);
            this.txtOutsideDiameter.TabIndex = 44;
            this.txtOutsideDiameter.Text = "2.0";
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(306, 584);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(87, 23);
            this.btnUndo.TabIndex = 7;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(183, 584);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Apply/Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlNodeName
            // 
            this.pnlNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNodeName.Controls.Add(this.txtNode);
            this.pnlNodeName.Controls.Add(this.label7);
            this.pnlNodeName.Location = new System.Drawing.Point(317, 8);
            this.pnlNodeName.Name = "pnlNodeName";
            this.pnlNodeName.Size = new System.Drawing.Size(155, 32);
            this.pnlNodeName.TabIndex = 72;
            this.pnlNodeName.Visible = false;
            // 
            // txtNode
            // 
            this.txtNode.Location = new System.Drawing.Point(69, 8);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new System.Drawing.Size(67, 20);
            this.txtNode.TabIndex = 59;
            this.txtNode.Text = "1001";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 58;
            this.label7.Text = "New Node";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbUnit1
            // 
            this.cmbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit1.FormattingEnabled = true;
            this.cmbUnit1.Location = new System.Drawing.Point(89, 48);
            this.cmbUnit1.Name = "cmbUnit1";
            this.cmbUnit1.Size = new System.Drawing.Size(148, 21);
            this.cmbUnit1.TabIndex = 73;
            this.cmbUnit1.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 74;
            this.label13.Text = "Unit:";
            // 
            // FrmAddMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(477, 614);
            this.ControlBox = false;
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbUnit1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlNodeName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.cmbConfiguration);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblInstruction);
            this.Name = "FrmAddMember";
            this.Text = "Add Member(s)";
            this.Load += new System.EventHandler(this.FrmAddMember_Load);
            this.grpLegInfor.ResumeLayout(false);
            this.grpLegInfor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlSplit.ResumeLayout(false);
            this.pnlSplit.PerformLayout();
            this.grpOFS.ResumeLayout(false);
            this.grpOFS.PerformLayout();
            this.grpMember.ResumeLayout(false);
            this.grpMember.PerformLayout();
            this.pnlJoin.ResumeLayout(false);
            this.pnlJoin.PerformLayout();
            this.pnlKNode.ResumeLayout(false);
            this.grpSection.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlAISC.ResumeLayout(false);
            this.pnlTubular.ResumeLayout(false);
            this.pnlTubular.PerformLayout();
            this.pnlNodeName.ResumeLayout(false);
            this.pnlNodeName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region custom functions for special actions


        /// <summary>
        /// Closes the form only when the parameterless btnDone_Click returns true; otherwise the
        /// form stays open.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            if (btnDone_Click())
            {
                Close();
            }
        }







        /// <summary>
        /// Also runs when FrmAddMember_Load or Show(int, int) sets SelectedIndex, because setting
        /// the index in code raises the same event.
        /// </summary>
        private void cbmConfiguration_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetConfiguration();
        }

        /// <summary>
        /// All panels are reset first, then the cases switch on only what they need. Any new case
        /// must rely on this reset order.
        /// </summary>
        private void SetConfiguration()
        {
            // An index of -1 means nothing is selected, for example while Load has not yet filled
            // the list. The stored configuration and the panels are then left as they are.
            if (cmbConfiguration.SelectedIndex < 0)
            {
                return;
            }

            // Add1 reads this static copy rather than the combo box, and the next instance opened
            // starts on the same configuration.
            configurationSelectedInex = cmbConfiguration.SelectedIndex;
            lblInstruction.Text = CONFIGURATION_INSTRUCTIONS[configurationSelectedInex];
            // Default layout that every case below starts from: the node name, member and section
            // inputs are shown; split, join, split check and leg inputs are hidden.
            pnlNodeName.Visible = true;
            grpMember.Visible = true;
            grpSection.Visible = true;
            pnlSplit.Visible = false;
            pnlJoin.Visible = false;
            chkSplitWarning.Visible = false;
            grpLegInfor.Visible = false;

            switch (configurationSelectedInex)
            {
                // A single member joins two existing nodes, so no new node name is needed and its
                // box is hidden.
                case (int)CONFIGURATIONS.SINGLE_MEMBER:
                    pnlNodeName.Visible = false;
                    break;
                // Joining reuses the joined members' own section and material, so the member and
                // section inputs are hidden and only the join mode is shown.
                case (int)CONFIGURATIONS.JOIN:
                    grpMember.Visible = false;
                    grpSection.Visible = false;
                    pnlNodeName.Visible = false;
                    pnlJoin.Visible = true;
                    break;
                // A split copies the split member's properties to the pieces, so only the split
                // panel and the new node name stay visible.
                case (int)CONFIGURATIONS.SPLIT:
                    grpMember.Visible = false;
                    grpSection.Visible = false;
                    pnlSplit.Visible = true;
                    // The Split and Multiple Splits lists differ, so the same index means
                    // different split types. Every handler checks the configuration before reading
                    // SelectedIndex.
                    cmbSplitType.Items.Clear();
                    cmbSplitType.Items.AddRange(new string[] { "Ratio", "Length", "Equal Segments", "YZ Plane", "XZ Plane", "XY Plane" });
                    // Index 0 in this list is Ratio, so the value box starts as a plain ratio with
                    // no unit.
                    cmbSplitType.SelectedIndex = 0;
                    SetSplitType();
                    break;
                case (int)CONFIGURATIONS.MULTIPLE_SPLITS:
                    grpMember.Visible = false;
                    grpSection.Visible = false;
                    pnlSplit.Visible = true;
                    // Only Multiple Splits offers the pre-split data check, and Load checks it by
                    // default.
                    chkSplitWarning.Visible = true;
                    cmbSplitType.Items.Clear();
                    // Index 0 here is YZ Plane, so the value box starts as an X coordinate. Index
                    // 5 splits through existing middle nodes and takes no value at all.
                    cmbSplitType.Items.AddRange(new string[] { "YZ Plane", "XZ Plane", "XY Plane", "Ratio", "Equal Segments", "through Middle Nodes" });
                    cmbSplitType.SelectedIndex = 0;
                    SetMultipleSplitsType();
                    break;
                // Leg adds a member from a selected node to a new node, so it keeps the member and
                // section inputs and adds the depth and batter boxes.
                case (int)CONFIGURATIONS.LEG:
                    grpLegInfor.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SetSectionPanels calls this first and then shows the single panel that matches the
        /// current section type.
        /// </summary>
        private void SetSectionPanelsInvisible()
        {
            pnlTubular.Visible = false;
            pnlGeneral.Visible = false;
            pnlAISC.Visible = false;
        }

        /// <summary>
        /// Units are set before the configuration because SetConfiguration reads LocalUnit for its
        /// labels. Groups are filled after the member type, because the group list depends on it.
        /// </summary>
        private void FrmAddMember_Load(object sender, System.EventArgs e)
        {
            // Setting the index raises cmbUnit_SelectedIndexChanged. The unit is unchanged there,
            // and SetConfiguration returns at once because cmbConfiguration has no selection yet.
            cmbUnit1.Items.AddRange(UtilG.UnitSystem.Names);
            cmbUnit1.SelectedIndex = LocalUnit.Current;

            PopulateKNode(this.cmbKNode);
            // Clears the text so no K node is preset. Add1 assigns NodeK only from non-empty text.
            cmbKNode.Text = null;

            PopulateMaterial(this.cmbMaterial);

            // Defaults: offset along local 2, join only the last two members, and data check on
            // before multiple splits.
            cmbOSF.SelectedIndex = 0;
            cmbJoin.SelectedIndex = 0;
            chkSplitWarning.Checked = true;

            // Replaces the single designer item with all names and reselects the configuration
            // used last. The change handler already runs SetConfiguration when the index moves
            // from -1; the explicit call repeats it.
            cmbConfiguration.Items.Clear();
            cmbConfiguration.Items.AddRange(CONFIGURATION_NAMES);
            cmbConfiguration.SelectedIndex = configurationSelectedInex;
            SetConfiguration();

            cmbMemberType.Items.Clear();
            // Setting the index below also raises cmbMemberType_SelectedIndexChanged, which fills
            // the groups for that member type.
            cmbMemberType.Items.AddRange(GetElementTypes());
            // Index 2 is the default entry of the list returned by GetElementTypes.
            cmbMemberType.SelectedIndex = 2;

            // Fills the AISC list without choosing a name, then the general section list from its
            // own table.
            PopulateAiscCombo(null);
            DbScreen.SecGen.PopulateCombo(cmbSecGen);

            // Starts on tubular, and SetSectionPanels shows the tubular panel.
            cmbSecType.SelectedIndex = 0;
            SetSectionPanels();

            // Groups depend on the member type text, so they are filled after the type is chosen.
            PopulateGroups(cmbGroup, cmbMemberType.Text);
            // Replaces the designer defaults in both name boxes with the next names from the
            // member and node tables.
            incrementMember();
            incrementNode();
            // Index 0 means Ratio or YZ Plane, depending on which list SetConfiguration loaded.
            // OFSAttributes then matches the offset group box to the check box.
            cmbSplitType.SelectedIndex = 0;
            OFSAttributes();
        }

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LocalUnit is updated first, so the labels SetConfiguration writes show the new unit.
            CoordianteUnitChanged(cmbUnit1.SelectedIndex);
            // Called again so that unit labels on the split panel show the new unit.
            SetConfiguration();
        }

        /// <summary>
        /// Values already typed are not converted. ToDbLength reads them in the new unit when Add
        /// runs, so a diameter of 2.0 typed under one unit is stored as 2.0 of the newly chosen
        /// unit. Only the section unit label changes here.
        /// </summary>
        private void CoordianteUnitChanged(int newUnit)
        {
            if (LocalUnit.Current == newUnit)
            {
                return;
            }

            LocalUnit.Current = newUnit;
            lblSecUnit.Text = "Unit:" + LocalUnit.GetLengthUnit();
        }

        /// <summary>
        /// Refills the AISC list from the project table, then puts back the given name, so a
        /// selection survives editing sections in the AISC dialog.
        /// </summary>
        private void PopulateAiscCombo(String aiscName)
        {
            DbScreen.AiscProject.PopulateCombo(cmbASIC);
            if (aiscName != null)
            {
                cmbASIC.Text = aiscName;
            }
        }

        /// <summary>
        /// Same entry point as the Shift right click described in the instructions: Add, which
        /// never lets an exception escape.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Add();
        }

        /// <summary>
        /// The member name is the group prefix followed by the number in the name box, for example
        /// "grp1-" and "1001".
        /// </summary>
        private String GetMemberName(System.String groupName)
        {
            return groupName + Trim(txtMemberName.Text) ;
        }

        /// <summary>
        /// Leg needs one selected node plus depth and batter values.
        /// </summary>
        private bool IsDataOKForLeg()
        {
            // Index 0 must be the node the leg starts from; AddLeg reads it from the same
            // position.
            if (DbScreen.LatestSelected.Size() < 1 || !(DbScreen.LatestSelected.Get(0) is DrNode))
            {
                System.Windows.Forms.MessageBox.Show("The Single Element Addtion requires to select one Node objects!", "Selection Error");
                return false;
            }
            if (txtXBatter.Text == null || txtYBatter.Text == null || txtDepth.Text == null)
            {
                MessageBox.Show("Please input the data!", "Need Input");
                return false;
            }

            // The member name and K node must pass the same checks as any other new member.
            return IsNewMemberDataValid();
        }

        private bool IsDataOKForSingleElement()
        {
            // Index 0 and index 1 must both be nodes. The member is added from index 1 to index 0.
            if (DbScreen.LatestSelected.Size() < 2 || !(DbScreen.LatestSelected.Get(0) is DrNode) || !(DbScreen.LatestSelected.Get(1) is DrNode))
            {
                System.Windows.Forms.MessageBox.Show("The Single Element Addtion requires to select first two Node objects!", "Selection Error");
                return false;
            }
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0);
            DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1);

            // Warns when the new end nodes are the previous member's end nodes in reverse order.
            if (dbMember.GenMember.NodeI != null && dbMember.GenMember.NodeI.Equals(node1.Name) && dbMember.GenMember.NodeJ != null && dbMember.GenMember.NodeJ.Equals(node0.Name))
            {
                if (System.Windows.Forms.MessageBox.Show("Do you really want to create a member that has the same end nodes as the previous member?",
                                                        "Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.No))
                {
                    return false;
                }

            }
            return IsNewMemberDataValid();
        }

        /// <summary>
        /// The four corner nodes must be at indices 0 to 3. AddXBraces pairs 0 with 2 and 1 with 3
        /// as diagonals, so the corners must be picked in order around the rectangle. A new node
        /// name is also needed for the centre node.
        /// </summary>
        private bool IsDataOKForXBraces()
        {
            if (DbScreen.LatestSelected.Size() < 4 || !(DbScreen.LatestSelected.Get(0) is DrNode) || !(DbScreen.LatestSelected.Get(1) is DrNode) || !(DbScreen.LatestSelected.Get(2) is DrNode) || !(DbScreen.LatestSelected.Get(3) is DrNode))
            {
                System.Windows.Forms.MessageBox.Show("The X Brace Addtion requires to select four Node objects first!", "Selection Error");
                return false;
            }
            return IsNewMemberAndNodeDataValid();
        }

        /// <summary>
        /// The instruction text asks for the member first; here the nodes sit at indices 0 and 1
        /// and the member at index 2. A new node name is needed for the node placed at the member's
        /// middle.
        /// </summary>
        private bool IsDataOKForKBraces()
        {
            if (DbScreen.LatestSelected.Size() < 3 || !(DbScreen.LatestSelected.Get(0) is DrNode) || !(DbScreen.LatestSelected.Get(1) is DrNode) || !(DbScreen.LatestSelected.Get(2) is DrGenericMember))
            {
                System.Windows.Forms.MessageBox.Show("The X Brace Addtion requires to select first one member and then two nodes!", "Selection Error");
                return false;
            }
            return IsNewMemberAndNodeDataValid();
        }

        /// <summary>
        /// Group and number are trimmed and checked together, because the member name is built from
        /// both.
        /// </summary>
        private bool IsNewMemberNameValid()
        {
            return IsNewMemberNameValid(cmbGroup.Text.Trim(),txtMemberName.Text.Trim());
        }

        /// <summary>
        /// Chain used by the builders: member data alone for configurations that only connect
        /// existing nodes, plus a new node name for those that create a node.
        /// </summary>
        private bool IsNewMemberDataValid()
        {
            return IsNewMemberNameValid() && IsKNodeNameValid (Trim( cmbKNode.Text));
        }

        private bool IsNewMemberAndNodeDataValid()
        {
            return IsNewMemberDataValid() && IsNewNodeNameValid(Trim(txtNode.Text));
        }

        /// <summary>
        /// Four members at indices 0 to 3. Each one gets a new node at its middle, so the node name
        /// box is checked as well.
        /// </summary>
        private bool IsDataOKForDiamondBraces()
        {
            if (DbScreen.LatestSelected.Size() < 4 || !(DbScreen.LatestSelected.Get(0) is DrGenericMember) || !(DbScreen.LatestSelected.Get(1) is DrGenericMember) || !(DbScreen.LatestSelected.Get(2) is DrGenericMember) || !(DbScreen.LatestSelected.Get(3) is DrGenericMember))
            {
                System.Windows.Forms.MessageBox.Show("The Diamond Brace Addtion requires to select four members first!", "Selection Error");
                return false;
            }
            return IsNewMemberAndNodeDataValid();
        }

        /// <summary>
        /// Three members, each split at its middle by AddTriangularBraces, which then links the
        /// three middle nodes.
        /// </summary>
        private bool IsDataOKForTriangularBraces()
        {
            if (DbScreen.LatestSelected.Size() < 3 || !(DbScreen.LatestSelected.Get(0) is DrGenericMember) || !(DbScreen.LatestSelected.Get(1) is DrGenericMember) || !(DbScreen.LatestSelected.Get(2) is DrGenericMember))
            {
                System.Windows.Forms.MessageBox.Show("The Triagular Brace Addtion requires to select three members first.", "Selection Error");
                return false;
            }
            return IsNewMemberAndNodeDataValid();
        }

        /// <summary>
        /// Node at index 0 and member at index 1. AddTBraces places the new node where a
        /// perpendicular from the selected node meets the member line.
        /// </summary>
        private bool IsDataOKForTBraces()
        {
            if (DbScreen.LatestSelected.Size() < 2 || !(DbScreen.LatestSelected.Get(0) is DrNode) || !(DbScreen.LatestSelected.Get(1) is DrGenericMember))
            {
                System.Windows.Forms.MessageBox.Show("The X Brace Addtion requires to select first one member and then one node.", "Selection Error");
                return false;
            }
            return IsNewMemberAndNodeDataValid();

        }

        /// <summary>
        /// Checks what AddJoin2() needs before anything is deleted: two members, a shared end, no
        /// third member on that end, and cans on the first member that match its own tube.
        /// </summary>
        private bool IsDataOKForJoin2()
        {
            if (DbScreen.LatestSelected.Size() < 2 || !(DbScreen.LatestSelected.Get(0) is DrGenericMember) || !(DbScreen.LatestSelected.Get(1) is DrGenericMember))
            {
                MessageBox.Show("The Join action requires to select two members first.", "Selection Error");
                return false;
            }
            DrGenericMember mem0 = (DrGenericMember)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember)DbScreen.LatestSelected.Get(1);

            String connectNodeName = null;
            if (mem0.NodeI.Equals(mem1.NodeI) || mem0.NodeI.Equals(mem1.NodeJ))
            {
                connectNodeName = mem0.NodeI;
            }
            else if (mem0.NodeJ.Equals(mem1.NodeI) || mem0.NodeJ.Equals(mem1.NodeJ))
            {
                connectNodeName = mem0.NodeJ;
            }
            if (connectNodeName == null)
            {
                MessageBox.Show("Two selected members must share one common end node.", "Selection Error");
                return false;
            }

            // Runs before the can checks, so a node used by other members is reported first.
            if (!IsOKToDelete(connectNodeName, mem0, mem1))
            {
                return false;
            }

            if (!IsMemberGoodForJoint(mem0))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// The shared node is removed by the join, so no member other than the two being joined may
        /// use it.
        /// </summary>
        private bool IsOKToDelete(String sharedNodeName, DrGenericMember mem0, DrGenericMember mem1)
        {
            // The list is keyed by member name, so removing both names leaves only the other
            // users. For a node shared by members A, B and C, joining A and B leaves C in the list
            // and the join is refused with C named in the message.
            SortedList memberList = DbGenericMember.GetMembersLinkedToNode(sharedNodeName);
            memberList.Remove(mem0.Name);
            memberList.Remove(mem1.Name);
            if (memberList.Count > 0)
            {
                String otherMemName = UtilG.StringUtil.GetNameListString(memberList.GetKeyList(), ", ");
                MessageBox.Show("Members " + mem0.Name + " and " + mem1.Name + " cannot be joint. " +
                    "Because their shared node " + sharedNodeName + " is also used by " + otherMemName + ".", "Error!");
                return false;

            }
            return true;
        }

        /// <summary>
        /// LatestSelected holds the reference node at index 0 and the member at index 1. The node
        /// must be one of the member's ends, because ratios and lengths are measured from it.
        /// </summary>
        private bool IsDataOKForSplit()
        {
            if (DbScreen.LatestSelected.Size() < 2 || !(DbScreen.LatestSelected.Get(1) is DrGenericMember) || !(DbScreen.LatestSelected.Get(0) is DrNode))
            {
                MessageBox.Show("The Split requires to select a member first and then select a reference node.", "Selection Error");
                return false;
            }
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            // A zero length would make the length and plane ratios in AddSplit divide by zero.
            if (mem.GetMemberTrueLength() <= 0.0)
            {
                MessageBox.Show("The selected member has a zero length.", "Data Error");
                return false;
            }
            DrNode node = (DrNode)DbScreen.LatestSelected.Get(0);
            // The reference node decides which end a ratio or length is measured from in AddSplit.
            if (!node.Name.Equals(mem.NodeI) && !node.Name.Equals(mem.NodeJ))
            {
                MessageBox.Show("The selected node is not one of the member end nodes. Please reselect member and node again", "Selection Error");
                return false;
            }

            Double3D endILocation = mem.EndILocation();
            Double3D endJLocation = mem.EndJLocation();
            // Length and plane coordinates come back in database units; ratio and segment count
            // come back as plain numbers.
            double value1 = GetSplitValue();

            // Indices follow the Split list: 0 ratio, 1 length, 2 equal segments, 3 YZ plane given
            // by X, 4 XZ plane given by Y, 5 XY plane given by Z.
            int idx = cmbSplitType.SelectedIndex;
            switch (idx)
            {
                case 0:
                    if (!IsSplitRatioGood(value1))
                    {
                        return false;
                    }
                    break;
                case 1:
                    // Both limits are excluded: for a member 10 long, 0 and 10 are rejected and
                    // 9.99 is accepted. The upper limit is shown in the form's unit.
                    if (value1 <= 0.0 || value1 >= mem.GetMemberTrueLength())
                    {
                        MessageBox.Show("The length value ratio must be greater than 0.0 and less than " + LocalUnit.FromDbLength(mem.GetMemberTrueLength()).ToString()
                            + " (" + LocalUnit.GetLengthUnit() + ").", "Data Error");
                        return false;
                    }
                    break;
                case 2:
                    try
                    {
                        // Equal segments needs at least 2. Parse failures are caught and reported
                        // with the same message.
                        if (Int32.Parse(txtSplitValue.Text) < 2)
                        {
                            throw (new System.Exception("must be an integer number greater than 2."));
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Number of segments must be an integer and greater than 2.", "Data Error");
                        return false;

                    }
                    break;
                case 3:
                    // A YZ plane is fixed by an X value, so the member's two end X coordinates
                    // bound it.
                    if (!IsSplitValueGood(value1, endILocation.X, endJLocation.X))
                    {
                        return false;
                    }
                    break;
                case 4:
                    if (!IsSplitValueGood(value1, endILocation.Y, endJLocation.Y))
                    {
                        return false;
                    }
                    break;
                case 5:
                    if (!IsSplitValueGood(value1, endILocation.Z, endJLocation.Z))
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            // The first new node takes this name, so it is checked after the value checks pass.
            return IsNewNodeNameValid(Trim(txtNode.Text));
        }

        /// <summary>
        /// The data checks below are skipped when the check box is unchecked.
        /// AddSplitForAllSelectedMembers then skips bad members and reports them instead.
        /// </summary>
        private bool IsDataOKForMultipleSplits()
        {
            // Checked before the confirmation, because every split creates nodes from this name
            // box.
            if (!IsNewNodeNameValid(Trim(txtNode.Text)))
            {
                return false;
            }

            // Uses the screen's selected members rather than LatestSelected, so the order of the
            // clicks does not matter here.
            ArrayList mems = DbScreen.GenericMember.GetSelectedList();
            int size = mems.Count;
            if (size == 0)
            {
                System.Windows.Forms.MessageBox.Show("No member is selected.", "Selection Error");
                return false;
            }
            if (size > 1)
            {
                DialogResult result = DialogResult.Yes;
                // Confirmation is asked only when more than one member is selected, and any answer
                // other than Yes cancels the whole action.
                if (!result.Equals(MessageUtil.Confirmation(size.ToString() + " members are selected for split. Do you really want to split them?")))
                {
                    return false;
                }
            }
            if (!chkSplitWarning.Checked)
            {
                return true;
            }
            // Stops at the first member that fails and names it, so the user can unselect it and
            // try again.
            foreach (DrGenericMember mem in mems)
            {

                if (mem.GetMemberTrueLength() <= 0.0)
                {
                    MessageBox.Show("Member " + mem.Name + "has a zero length. Unselected this member and then process this option again.", "Data Error");
                    return false;
                }
                Double3D endILocation = mem.EndILocation();
                Double3D endJLocation = mem.EndJLocation();
                double value1 = GetMultipleSplitValue(cmbSplitType.SelectedIndex);
                // Indices follow the Multiple Splits list: 0 YZ plane by X, 1 XZ plane by Y, 2 XY
                // plane by Z, 3 ratio, 4 equal segments, 5 middle nodes, which needs no value and
                // falls to default. On a failure the user sees the range message from
                // IsSplitValueGood before the message here.
                switch (cmbSplitType.SelectedIndex)
                {
                    case 0:
                        if (!IsSplitValueGood(value1, endILocation.X, endJLocation.X))
                        {
                            MessageBox.Show("The spcified YZ plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");

                            return false;
                        }
                        break;
                    case 1:
                        if (!IsSplitValueGood(value1, endILocation.Y, endJLocation.Y))
                        {
                            MessageBox.Show("The spcified XZ plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");
                            return false;
                        }
                        break;
                    case 2:
                        if (!IsSplitValueGood(value1, endILocation.Z, endJLocation.Z))
                        {
                            MessageBox.Show("The spcified XY plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");
                            return false;
                        }
                        break;
                    case 3:
                        // With start 0 and end 1 the position computed by IsSplitValueGood equals
                        // the value itself, so this tests that the ratio lies strictly between 0
                        // and 1.
                        if (!IsSplitValueGood(value1, 0, 1))
                        {
                            MessageBox.Show("The spcified ratio value must be between 0 and 1.", "Data Error");
                            return false;
                        }
                        break;
                    case 4:
                        // The segment count here arrives as a double from GetMultipleSplitValue
                        // and must be at least 2.
                        if (value1 < 2.0)
                        {
                            MessageBox.Show("The specified integer number must be greater than 1.", "Data Error");
                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Both limits are excluded, because 0.0 or 1.0 would put the new node on an existing end
        /// node.
        /// </summary>
        private bool IsSplitRatioGood(double value1)
        {
            if (value1 <= 0.0 || value1 >= 1.0)
            {
                System.Windows.Forms.MessageBox.Show("The split ratio must be greater than 0.0 and less than 1.0.", "Data Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts an absolute coordinate into a position along the start-to-end span and accepts
        /// it only when it lies strictly inside. For start 2, end 6 and value 3 the position is
        /// 0.25. The span may also run downwards: start 6, end 2 and value 3 gives (3 - 6) / (-4) =
        /// 0.75. A zero span, meaning the member does not cross the axis, is always rejected.
        /// </summary>
        private bool IsSplitValueGood(double value1, double start, double end)
        {
            double total = end - start;
            // A member with equal end coordinates on this axis never crosses the plane, so it
            // falls through to the error message.
            if (total != 0)
            {
                double tmp = (value1 - start) / total;
                if (tmp > 0 && tmp < 1)
                {
                    return true;
                }
            }
            // The limits shown are the two end coordinates in the form's unit, in start-then-end
            // order whichever is larger.
            System.Windows.Forms.MessageBox.Show("The split value must be between " + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbLength(start)) + " and "
                + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbLength(end)) + " (" + LocalUnit.GetLengthUnit() + ").", "Data Error");
            return false;
        }

        // the main engine of adding member(s)
        public override void Add()
        {
            // Any exception during adding ends with a bad-data message, and partial changes stay
            // in the undo list.
            try
            {
                // Add1 handles its own validation errors; anything thrown later, while building,
                // is caught here.
                Add1();
            }
            catch (System.Exception e)
            {
                // The message shows the exception's stack trace followed by a request to check the
                // input.
                com.solvetix.UtilG.MessageUtil.BadData(e.StackTrace + "\r\n Please check your input data.");
            }
        }

        /// <summary>
        /// Validation runs before anything is changed, and any exception during validation cancels
        /// the action. Property setup is skipped for split and join, because those reuse the
        /// existing members' data.
        /// </summary>
        private void Add1()
        {
            bool aOK = true;

            try
            {
                // Reads the static copy set by SetConfiguration, which matches the combo while
                // this form is open.
                switch (FrmAddMember.configurationSelectedInex)
                {
                    case (int)CONFIGURATIONS.SINGLE_MEMBER:
                        aOK = IsDataOKForSingleElement();
                        break;
                    case (int)CONFIGURATIONS.X_BRACE:
                        aOK = IsDataOKForXBraces();
                        break;
                    case (int)CONFIGURATIONS.K_BRACE:
                        aOK = IsDataOKForKBraces(); ;
                        break;

                    case (int)CONFIGURATIONS.DIAMOND_BRACE:
                        aOK = IsDataOKForDiamondBraces();
                        break;
                    case (int)CONFIGURATIONS.TRIANGULAR_BRACE:
                        aOK = IsDataOKForTriangularBraces();
                        break;
                    case (int)CONFIGURATIONS.T_BRACE:
                        aOK = IsDataOKForTBraces();
                        break;
                    case (int)CONFIGURATIONS.JOIN:
                        // Joining all selected members needs more than two of them. For two
                        // members, the last-two option is used.
                        if (cmbJoin.SelectedIndex == 0)
                        {
                            aOK = IsDataOKForJoin2();
                        }
                        else
                        {
                            // Counts the screen's selected members. With two or fewer, aOK becomes
                            // false and the action ends without a message.
                            int count = DbScreen.GenericMember.GetSelectedList().Count;
                            if (count > 2)
                            {
                                aOK = DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to join " + count + " selected members when applicable?"));
                            }
                            else
                            {
                                aOK = false;
                            }
                        }
                        break;
                    case (int)CONFIGURATIONS.SPLIT:
                        aOK = IsDataOKForSplit();
                        break;
                    case (int)CONFIGURATIONS.MULTIPLE_SPLITS:
                        aOK = IsDataOKForMultipleSplits();
                        break;
                    case (int)CONFIGURATIONS.LEG:
                        aOK = IsDataOKForLeg();
                        break;
                    default:
                        aOK = false;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Validation errors such as unparsable numbers end here, and Add1 returns before
                // the undo entry is opened.
                MessageUtil.NotAddBadData(ex);
                aOK = false;
            }
            if (!aOK)
            {
                return;
            }


            // The dashed group name serves both for creating the group and as the prefix of every
            // member name.
            String groupName = cmbGroup.Text.Trim();
            groupName = GroupBase.GetGroupNameWithDash(groupName);

            // Template for every member the builders add. It stays unfilled for split and join,
            // whose builders copy data from existing members.
            DrGenericMember gMember = new DrGenericMember();
            if (FrmAddMember.configurationSelectedInex != (int)CONFIGURATIONS.SPLIT && FrmAddMember.configurationSelectedInex != (int)CONFIGURATIONS.MULTIPLE_SPLITS && FrmAddMember.configurationSelectedInex != (int)CONFIGURATIONS.JOIN)
            {
                // Creates the group for the current member type if it is new. This happens before
                // the section checks below, which can still end the action.
                AddGroupIfNew(groupName, this.cmbMemberType.Text);
                gMember.MaterialName = Trim(cmbMaterial.Text);
                gMember.SecType = GetSecType();

                // SecType follows the section type combo index: 0 tubular, 1 AISC, 2 general.
                if (gMember.SecType == 0)
                {
                    // Tube sizes are read in the form's unit and stored as database lengths.
                    gMember.Tube.OutsideDiameter = LocalUnit.ToDbLength(txtOutsideDiameter.Text);
                    gMember.Tube.WallThickness = LocalUnit.ToDbLength(txtThickness.Text);
                }
                else if (gMember.SecType == 1)
                {
                    gMember.SecName = (cmbASIC.Text);
                    if (gMember.SecName == null || gMember.SecName.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Need to provide AISC section data!", "Data Error");
                        // Returns before the undo entry is opened and before any node or member is
                        // built.
                        return;
                    }
                }
                else if (gMember.SecType == 2)
                {
                    gMember.SecName = (cmbSecGen.Text);
                    if (gMember.SecName == null || gMember.SecName.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Need to provide General section data!", "Data Error");
                        return;
                    }
                }
                String nameOfKNode = Trim(this.cmbKNode.Text);
                if (nameOfKNode != null && nameOfKNode.Length > 0)
                {
                    gMember.NodeK = nameOfKNode;
                }
            }
            // The undo entry is opened before any change and closed even when an action fails
            // part-way. Partial changes can then still be undone as one step.
            undo.InitializeCurrentList(txtMemberName.Text);
            undo.AddOriginalName(txtNode.Text);

            // Stays true for the middle-node split, whose outcome is not checked here.
            bool done = true;
            switch (FrmAddMember.configurationSelectedInex)
            {
                case (int)CONFIGURATIONS.SINGLE_MEMBER:
                    done = AddSingleMember(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.X_BRACE:
                    done = AddXBraces(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.K_BRACE:
                    done = AddKBraces(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.DIAMOND_BRACE:
                    done = AddDiamondBraces(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.TRIANGULAR_BRACE:
                    done = AddTriangularBraces(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.T_BRACE:
                    done = AddTBraces(gMember, groupName);
                    break;
                case (int)CONFIGURATIONS.JOIN:
                    if (cmbJoin.SelectedIndex == 0)
                    {
                        done = AddJoin2();
                    }
                    else
                    {
                        done = JoinAllSelected();
                    }
                    break;
                case (int)CONFIGURATIONS.SPLIT:
                    done = AddSplit();
                    break;
                case (int)CONFIGURATIONS.MULTIPLE_SPLITS:
                    // Splitting through middle nodes is handled entirely by the member table,
                    // which uses the same undo object.
                    if (cmbSplitType.SelectedIndex == 5)
                    {
                        DbScreen.GenericMember.SplitSelectedMembersIntoSegmentsByMiddleNodes(undo, false);
                    }
                    else
                    {
                        done = AddSplitForAllSelectedMembers();
                    }
                    break;
                case (int)CONFIGURATIONS.LEG:
                    done = AddLeg(gMember, groupName);
                    break;
                default:

                    break;
            }
            // Closes the undo entry whether or not the builder succeeded, so one Undo removes
            // whatever the builder managed to add.
            undo.AddToUndoList();

            if (!done)
            {
                MessageBox.Show("Fail to complete the action! Please check the data and reapply the uncompleted action.", "Data Error");
            }
            // Redraws after every action that reached the building stage, successful or not.
            DbScreen.NewDraw();
        }

        private bool AddLeg(DrGenericMember gMember, System.String groupName)
        {

            // Depth is a length in the form's unit; the batters are plain ratios of horizontal
            // offset to depth.
            double depth = LocalUnit.ToDbLength(txtDepth.Text);
            double xBatter = Double.Parse(txtXBatter.Text);
            double yBatter = Double.Parse(txtYBatter.Text);
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0);
            DrNode node1 = new DrNode();
            node1.SetDefaults();
            // The node returned by legEnds replaces the defaulted one. The new node's name is
            // derived from the selected node's name.
            node1 = legEnds(node0, depth, xBatter, yBatter);
            // The name comes from dbNode based on the selected node's name, and the Id from the
            // next entity id.
            node1.Name = dbNode.GetNewName(node0.Name.ToString());
            node1.Id = DbEntity.GetNextEntityId();
            DbEntity.UpdateQuery(node1, false);
            // The new node is registered for undo only when it was actually added.
            if (dbNode.Add(node1))
            {
                undo.Delete(node1);
            }

            if (!AddSingleMemberInc(gMember, groupName, node1, node0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Depth is positive downwards. Its absolute value scales the batters, so the horizontal
        /// direction follows the sign of the batter, not of the depth. For example, depth 10 with X
        /// batter 0.1 moves X by +1 and Z by -10.
        /// </summary>
        public DrNode legEnds(DrNode nodeOne, double legDepth, double xBatter, double yBatter)
        {
            // Only the coordinates are set here; AddLeg assigns the name and Id afterwards.
            DrNode nodeTwo = new DrNode();
            nodeTwo.PointT.X = nodeOne.PointT.X + Math.Abs(legDepth) * xBatter;
            nodeTwo.PointT.Y = nodeOne.PointT.Y + Math.Abs(legDepth) * yBatter;
            nodeTwo.PointT.Z = nodeOne.PointT.Z - legDepth;
            return nodeTwo;
        }

        private bool AddSingleMember(DrGenericMember gMember, System.String groupName)
        {
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0);
            DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1);
            if (!AddSingleMemberInc(gMember, groupName, node1, node0))
            {
                return false;
            }
            return true;
        }

        private bool AddXBraces(DrGenericMember gMember, System.String groupName)
        {
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0); // end i
            DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1); // end j
            DrNode node2 = (DrNode)DbScreen.LatestSelected.Get(2); // end i
            DrNode node3 = (DrNode)DbScreen.LatestSelected.Get(3); // end j

            gMember.NodeI = node1.Name;
            gMember.NodeJ = node0.Name;

            // The centre node is first created at the midpoint of node3-node1 so that it gets its
            // name and database entry. It is moved to the computed intersection further down.
            DrNode node = AddNode(node3, node1, 0.5, this.txtNode.Text.Trim());
            if (node == null)
            {
                return false;
            }

            // find the intersection point of the two diagonals
            Double3D rst = node3.PointT - node2.PointT;
            // Diagonal A is node2 + a·mn toward node0 and diagonal B is node3 + b·mnp toward
            // node1. Setting them equal gives a·mn − b·mnp = rst, and two of its three component
            // equations are solved by Cramer's rule, with sc as the determinant.
            Double3D mn = node0.PointT - node2.PointT;
            Double3D mnp = node1.PointT - node3.PointT;
            // XY components first. Example: node2 (0,0,0), node0 (10,10,0), node3 (10,0,0) and
            // node1 (0,10,0) give mn (10,10,0), mnp (−10,10,0), rst (10,0,0), sc −200 and a = −100
            // / −200 = 0.5.
            double sc = -mnp.Y * mn.X + mnp.X * mn.Y;
            double a = 0;
            if (sc != 0)
            {
                a = (-mnp.Y * rst.X + mnp.X * rst.Y) / sc;
            }
            // A zero determinant or a zero result moves on to the XZ pair and then the YZ pair. A
            // frame whose nodes all share one Y value has zero Y components, so sc is 0 and the XZ
            // pair is used.
            if (a == 0)
            {
                sc = -mnp.Z * mn.X + mnp.X * mn.Z;
                if (sc != 0)
                {
                    a = (-mnp.Z * rst.X + mnp.X * rst.Z) / sc;
                }
                if (a == 0)
                {
                    sc = -mnp.Y * mn.Z + mnp.Z * mn.Y;
                    if (sc != 0)
                    {
                        a = (-mnp.Y * rst.Z + mnp.Z * rst.Y) / sc;
                    }
                }
            }
            // Same for b, with the determinant's sign reversed. The example gives sc 200 and b =
            // 100 / 200 = 0.5, so both diagonals give the point (5,5,0).
            sc = -mnp.X * mn.Y + mnp.Y * mn.X;
            double b = 0;
            if (sc != 0)
            {
                b = (mn.Y * rst.X - mn.X * rst.Y) / sc;
            }
            if (b == 0)
            {
                sc = -mnp.X * mn.Z + mnp.Z * mn.X;
                if (sc != 0)
                {
                    b = (mn.Z * rst.X - mn.X * rst.Z) / sc;
                }
                if (b == 0)
                {
                    sc = -mnp.Z * mn.Y + mnp.Y * mn.Z;
                    if (sc != 0)
                    {
                        b = (mn.Y * rst.Z - mn.Z * rst.Y) / sc;
                    }
                }
            }

            // The point on each diagonal is computed separately and the two are averaged. When the
            // diagonals are slightly skew in 3D, this places the centre node midway between them.
            Double3D le = node0.PointT - node2.PointT;
            // Point on diagonal A: node2 + a·(node0 − node2).
            le.MultipliedBy(a);
            le.Add(node2.PointT);

            // Point on diagonal B: node3 + b·(node1 − node3).
            Double3D ijk = node1.PointT - node3.PointT;
            ijk.MultipliedBy(b);
            ijk.Add(node3.PointT);
            le.Add(ijk);
            le.DividedBy(2);
            // Moves the centre node created above from its first position to the averaged point.
            node.PointT.Set(le);
            incrementNode();
            // Four half-diagonals are built, each running from a corner to the shared centre node.
            // Each call advances the member name, so the four members get consecutive names.
            if (!AddSingleMemberInc(gMember, groupName, node3, node))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, node2, node))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, node1, node))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, node0, node))
            {
                return false;
            }
            return true;
        }

        private bool AddKBraces(DrGenericMember gMember, System.String groupName)
        {
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0); // end i
            DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1); // end j
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(2); // member reference member to be split to extend nodes
            Double3D endILocation = mem.EndILocation();
            Double3D endJLocation = mem.EndJLocation();

            // New node at the middle of the selected member, between its end locations.
            DrNode node = AddNode1(endILocation, endJLocation, 0.5, this.txtNode.Text.Trim());
            if (node == null)
            {
                return false;
            }
            incrementNode();
            // Two brace members, one from each selected node to the middle node, with consecutive
            // member names.
            if (!AddSingleMemberInc(gMember, groupName, node0, node))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, node1, node))
            {
                return false;
            }
            //split member
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, dbMember.GetNextName(mem.Name), node.Name, mem.NodeJ, 1, undo))
            {
                return false;
            }
            if (!DeleteMember(mem.Name))
            {
                return false;
            }
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, mem.Name, mem.NodeI, node.Name, 2, undo))
            {
                return false;
            }
            return true;
        }

        private bool AddTBraces(DrGenericMember gMember, System.String groupName)
        {
            DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0); // end node
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(1); // member reference member to be split to extend nodes
            Double3D endILocation = mem.EndILocation();
            Double3D endJLocation = mem.EndJLocation();

            Double3D mn = node0.PointT - endILocation;
            Double3D ijk = endJLocation - endILocation;
            double magnitude = ijk.Magnitude();
            double ratio = mn.DotProduct(ijk) / magnitude / magnitude;

            // In that example the new node lands at (3,0,0), so the brace meets the member at a
            // right angle.
            DrNode node = AddNode1(endILocation, endJLocation, ratio, this.txtNode.Text.Trim());
            if (node == null)
            {
                return false;
            }
            incrementNode();
            // One brace from the selected node to the new node, then the member is split at that
            // node in the same way as in AddKBraces.
            if (!AddSingleMemberInc(gMember, groupName, node0, node))
            {
                return false;
            }
            //split member
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, dbMember.GetNextName(mem.Name), node.Name, mem.NodeJ, 1, undo))
            {
                return false;
            }
            if (!DeleteMember(mem.Name))
            {
                return false;
            }
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, mem.Name, mem.NodeI, node.Name, 2, undo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Joins selected members in chains without assuming any selection order. Each pass
        /// restarts from the end of the list because a join changes the list. A member that cannot
        /// join at either end is dropped, so every pass shrinks the list and the loop always ends.
        /// Returns true if at least one join happened.
        /// </summary>
        private bool JoinAllSelected()
        {
            //collect all selected members
            SortedList memList = new SortedList();
            foreach (DrGenericMember gMember in DbScreen.GenericMember.GetSelectedList())
            {
                // Keyed by member name, so a SortedList orders the entries by name rather than by
                // the order of selection.
                memList.Add(gMember.Name, gMember);
            }

            int joinCount = 0;
            //never assume generic members are connected sequentially. Find one and go through its ends
            while (memList.Count > 1)
            {
                //start from the last one
                for (int listIdx = memList.Count - 1; listIdx >= 0; listIdx--)
                {
                    DrGenericMember sMem = (DrGenericMember)memList.GetByIndex(listIdx);

                    //try to join it at its I end first
                    if (Join(sMem, true, memList))
                    {
                        joinCount++;
                        break;
                    }
                    else if (Join(sMem, false, memList))
                    {
                        joinCount++;
                        break;
                    }
                    else
                    {
                        //cannot join this member, remove it from the list after trying both ends
                        memList.RemoveAt(listIdx);
                    }
                }
            }
            return joinCount > 0;
        }

        /// <summary>
        /// Joins only when exactly two members meet at the chosen end and the other one is also
        /// selected. A node shared by three or more members is never removed.
        /// </summary>
        private bool Join(DrGenericMember mem0, bool iEnd, SortedList memList)
        {
            ArrayList oConnecteds = null;
            if (iEnd)
            {
                // Members attached to the node at the chosen end, mem0 included.
                oConnecteds = DbGenericMember.GetConnectedMembers(mem0.NodeI);
            }
            else
            {
                oConnecteds = DbGenericMember.GetConnectedMembers(mem0.NodeJ);
            }
            // Exactly two means mem0 and a single partner, so the shared node has no other user.
            if (oConnecteds.Count == 2)
            {
                DrGenericMember mem1 = (DrGenericMember)oConnecteds[0];
                // Picks whichever of the two entries is not mem0.
                if (mem1.Name.Equals(mem0.Name))
                {

                    mem1 = (DrGenericMember)oConnecteds[1];
                }

                // The partner must be selected, which keeps the joins inside the selection.
                // AddJoin2 marks the merged member selected so that it can serve as a partner in
                // the next pass.
                if (mem1.QuerySelected && AddJoin2(mem0, mem1, memList))
                {
                    if (iEnd)
                    {
                        DeleteNode(mem0.NodeI);//delete shared node
                    }
                    else
                    {
                        DeleteNode(mem0.NodeJ);
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both entries are replaced by the merged member, reloaded from the database and marked
        /// selected. This lets the next pass keep extending the same chain.
        /// </summary>
        private bool AddJoin2(DrGenericMember mem0, DrGenericMember mem1, SortedList memList)
        {

            if (AddJoin2(mem0, mem1))
            {
                // Both old entries go, because neither member exists any more after the join.
                memList.Remove(mem0.Name);
                memList.Remove(mem1.Name);
                //get the updated mem1 from DB for next loop
                if (DbScreen.GenericMember.Get(mem1.Name))
                {
                    mem1 = DbScreen.GenericMember.GenMember;
                    mem1.QuerySelected = true;
                    memList.Add(mem1.Name, mem1);
                }
                return true;
            }
            return false;

        }

        private bool AddJoin2()
        {
            // The two members already checked by IsDataOKForJoin2.
            DrGenericMember mem0 = (DrGenericMember)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            return AddJoin2(mem0, mem1);
        }

        /// <summary>
        /// Checks the can that sits at the shared end of either member against the other member's
        /// tube. It also requires the remaining member's own cans to match its tube.
        /// </summary>
        private bool IsMemberGoodForJoint(DrGenericMember mem0, MemberCan can0, MemberCan can1, DrGenericMember mem1)
        {
            // A Length above zero means a can is present. can0 belongs to mem0 and can1 to mem1,
            // both at the shared end.
            if (can0.Length > 0)
            {
                if (!IsMemberGoodForJoint(mem1))
                {
                    return false;
                }
                if (!can0.Tube.EqualD(mem1.Tube))
                {
                    System.Windows.Forms.MessageBox.Show("Member " + mem0.Name + " has different can properties from the section properties of member " + mem1.Name  + ".");
                    return false;
                }
            }
            else if (can1.Length > 0)
            {
                if (!can1.Tube.EqualD(mem0.Tube))
                {
                    System.Windows.Forms.MessageBox.Show("Member " + mem0.Name + " has different section properties from the can properties of member " + mem1.Name + ".");
                    return false;
                }
                if (!IsMemberGoodForJoint(mem0))
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsMemberGoodForJoint(DrGenericMember mem0)
        {
            // Each can that is present must have the same tube as the member itself.
            if (mem0.CanI.Length > 0 && !mem0.Tube.EqualD(mem0.CanI.Tube))
            {
                System.Windows.Forms.MessageBox.Show("Member " + mem0.Name + " has different section properties in its i-end Can and thus cannot merge into the other member.");
                return false;
            }
            if (mem0.CanJ.Length > 0 && !mem0.Tube.EqualD(mem0.CanJ.Tube))
            {
                System.Windows.Forms.MessageBox.Show("Member " + mem0.Name + " has different section properties for its j-end can and thus can merge into the other member.");
                return false;
            }
            return true;
        }

        private bool AddJoin2(DrGenericMember mem0, DrGenericMember mem1)
        {
            // Start from mem0's two ends; the case below that matches the shared end replaces that
            // end with mem1's far end.
            DrNode end0I = DbScreen.Node.GetNodeWithError(mem0.NodeI);
            DrNode end0J = DbScreen.Node.GetNodeWithError(mem0.NodeJ);


            // The merged member starts as a copy of mem1, so its section, material and name come
            // from mem1.
            DrGenericMember mem2 = new DrGenericMember(mem1);
            String nameOfConnectingNode = null;
            // Example: mem0 runs B to A and mem1 runs B to C, both starting at the shared node B.
            // The merged member runs C to A; its I-end can is mem1's can at C and its J-end can is
            // mem0's can at A.
            if (mem0.NodeI.Equals(mem1.NodeI))
            {
                nameOfConnectingNode = mem0.NodeI;
                end0I = DbScreen.Node.GetNodeWithError(mem1.NodeJ);
                mem2.CanI.Set(mem1.CanJ);
                mem2.CanJ.Set(mem0.CanJ);
                // A can at the shared end is accepted only when its tube matches the other
                // member's section. Otherwise that can would vanish from the merged member with a
                // different section.
                if (!IsMemberGoodForJoint(mem0, mem0.CanI, mem1.CanI, mem1))
                {
                    return false;
                }
            }
            else if (mem0.NodeI.Equals(mem1.NodeJ))
            {
                // Example: mem1 runs C to B and mem0 runs B to A. The merged member runs C to A;
                // mem1's I-end can already sits at C, so only the J-end can is taken from mem0.
                nameOfConnectingNode = mem0.NodeI;
                end0I = DbScreen.Node.GetNodeWithError(mem1.NodeI);
                mem2.CanJ.Set(mem0.CanJ);
                if (!IsMemberGoodForJoint(mem0, mem0.CanI, mem1.CanJ, mem1))
                {
                    return false;
                }
            }
            else if (mem0.NodeJ.Equals(mem1.NodeJ))
            {
                // Example: mem0 runs A to B and mem1 runs C to B. The merged member runs A to C,
                // with mem0's I-end can at A and mem1's I-end can, which sits at C, as its J-end
                // can.
                nameOfConnectingNode = mem0.NodeJ;
                end0J = DbScreen.Node.GetNodeWithError(mem1.NodeI);
                mem2.CanI.Set(mem0.CanI);
                mem2.CanJ.Set(mem1.CanI);
                if (!IsMemberGoodForJoint(mem0, mem0.CanJ, mem1.CanJ, mem1))
                {
                    return false;
                }
            }
            else if (mem0.NodeJ.Equals(mem1.NodeI))
            {
                // Example: mem0 runs A to B and mem1 runs B to C. The merged member runs A to C,
                // with mem0's I-end can at A and mem1's own J-end can at C.
                nameOfConnectingNode = mem0.NodeJ;
                end0J = DbScreen.Node.GetNodeWithError(mem1.NodeJ);
                mem2.CanI.Set(mem0.CanI);
                if (!IsMemberGoodForJoint(mem0, mem0.CanJ, mem1.CanI, mem1))
                {
                    return false;
                }
            }

            // Both members are deleted before the shared node, because the node cannot be removed
            // while members still reference it.
            if (!DeleteMember(mem0.Name))
            {
                return false;
            }
            if (!DeleteMember(mem1.Name))
            {
                return false;
            }
            if (!DeleteNode(nameOfConnectingNode))
            {
                return false;
            }
            // mem1's name is free after its deletion and goes to the merged member, which runs
            // between the two remaining end nodes.
            if (!FrmAddMemberBase.AddSingleMemberOnly(mem2, mem1.Name, end0I.Name, end0J.Name, undo))
            {
                return false;
            }
            return true;
        }

        private bool AddSplit()
        {
            DrNode oNode = (DrNode)DbScreen.LatestSelected.Get(0); // split node
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(1); // splitted member
            DrNode otherNode = DbScreen.Node.GetNodeWithError(mem.NodeJ);
            DrNode thisNode = DbScreen.Node.GetNodeWithError(mem.NodeI);
            Double3D p0 = mem.EndILocation();
            Double3D p1 = mem.EndJLocation();
            double value = GetSplitValue();
            int noOfSegments = 1;

            //selected split type and combo index
            if (cmbSplitType.SelectedIndex == 2)
            {
                // For equal segments the ratio becomes the step between nodes. For example, 4
                // segments gives 0.25, and AddSplitDirect adds that step repeatedly.
                noOfSegments = (int)value;
                value = 1.0 / noOfSegments;
            }
            else if (cmbSplitType.SelectedIndex == 1)
            {
                value = value / mem.GetMemberTrueLength();
                if (oNode.Name.Equals(otherNode.Name))
                {
                    value = 1 - value;
                }
            }
            else if (cmbSplitType.SelectedIndex == 3)
            {
                // A plane coordinate becomes a ratio along I->J. For example, X = 3 with I.X = 0
                // and J.X = 10 gives 0.3. IsDataOKForSplit has already rejected members that do
                // not cross the plane.
                value = (value - p0.X) / (p1.X - p0.X);
            }
            else if (cmbSplitType.SelectedIndex == 4)
            {
                value = (value - p0.Y) / (p1.Y - p0.Y);
            }
            else if (cmbSplitType.SelectedIndex == 5)
            {
                value = (value - p0.Z) / (p1.Z - p0.Z);
            }
            else if (oNode.Name.Equals(otherNode.Name))
            {
                value = 1 - value;
            }

            return AddSplitDirect(mem, thisNode, otherNode, value, noOfSegments, p0, p1);
        }

        private bool AddSplitForAllSelectedMembers()
        {
            int noOfSegments = 1;
            // One value serves all members; for plane splits it is a coordinate in database units.
            double value = GetMultipleSplitValue(cmbSplitType.SelectedIndex);

            // In this list index 4 means equal segments. In the single Split list, equal segments
            // is index 2. Both lists share the same combo box.
            if (cmbSplitType.SelectedIndex == 4)
            {
                noOfSegments = (int)value;
                value = 1.0 / noOfSegments;
            }

            ArrayList notSplit = new ArrayList();
            foreach (DrGenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                DrNode otherNode = DbScreen.Node.GetNodeWithError(mem.NodeJ);
                DrNode thisNode = DbScreen.Node.GetNodeWithError(mem.NodeI);
                Double3D p0 = mem.EndILocation();
                Double3D p1 = mem.EndJLocation();
                double ratio = value;
                // Plane ratios here use the stored node coordinates, not
                // EndILocation/EndJLocation. Members that do not reach the plane produce a ratio
                // outside (0, 1) and are collected in notSplit instead of stopping the loop.
                if (cmbSplitType.SelectedIndex == 0)
                {
                    ratio = (value - thisNode.PointT.X) / (otherNode.PointT.X - thisNode.PointT.X);
                }
                else if (cmbSplitType.SelectedIndex == 1)
                {
                    ratio = (value - thisNode.PointT.Y) / (otherNode.PointT.Y - thisNode.PointT.Y);
                }
                else if (cmbSplitType.SelectedIndex == 2)
                {
                    ratio = (value - thisNode.PointT.Z) / (otherNode.PointT.Z - thisNode.PointT.Z);
                }
                else if (cmbSplitType.SelectedIndex == 3 || cmbSplitType.SelectedIndex == 4)
                {

                }
                else
                {
                    // Index 5 is sent to the middle-node split by Add1 and does not come here. Any
                    // other index ends here, and Add reports the exception.
                    throw new System.Exception("Wrong implementation. Contact SOLVETIX for this error.");
                }
                // The range test runs before AddSplitDirect because of short-circuit evaluation,
                // so an out-of-range member is never touched.
                if (ratio <= 0.0 || ratio >= 1.0 || !AddSplitDirect(mem, thisNode, otherNode, ratio, noOfSegments, p0, p1))
                {
                    notSplit.Add(mem.Name);
                }
            }
            // The members that were not split are named together after the loop, and the others
            // stay split.
            if (notSplit.Count > 0)
            {
                MessageBox.Show("Faile to split the following members: " + UtilG.StringUtil.GetNameListString(notSplit, ", "));
            }
            // True only when every selected member was split.
            return notSplit.Count == 0;
        }




        /// <summary>
        /// Scales the full out-of-straightness offset by a triangular profile along the member,
        /// largest at the middle and smaller towards both ends. With 4 segments midSequence is 2,
        /// so nodes 1, 2, 3 get factors 0.5, 1.0 and 0.5, because node 3 is mirrored to 4 - 3 = 1.
        /// With 3 segments midSequence is 1, so nodes 1 and 2 both get 1.0. With a single segment
        /// the full offset is returned unscaled.
        /// </summary>
        private Double3D GetOffset(Double3D maxOffset, int noOfSegments, int nodeSequence)
        {
            Double3D result = new Double3D(maxOffset);

            // midSequence is zero only when noOfSegments is 1, so this guard also keeps the
            // division below away from zero.
            if (noOfSegments > 1)
            {
                int midSequence = noOfSegments / 2;

                // calculate new sequenced
                if (nodeSequence > midSequence)
                {
                    nodeSequence = noOfSegments - nodeSequence;
                }
                double ratio = ((double)nodeSequence) / ((double)midSequence);
                result.MultipliedBy(ratio);
            }
            return result;
        }

        /// <summary>
        /// Picks the local axis of lower stiffness, taking the member's section rotation into
        /// account. The sign is flipped for 180 and -90 so the offset keeps a consistent side.
        /// </summary>
        private Double3D GetWeakerOffset(DrGenericMember mem, bool IyyGreaterThanIzz)
        {
            Double3D result = null;
            if (IyyGreaterThanIzz)
            {
                if (mem.AngleInDegMSR == 0 || mem.AngleInDegMSR == 180)
                {
                    result = mem.GetLocal2Dir();
                }
                else if (mem.AngleInDegMSR == 90 || mem.AngleInDegMSR == -90)
                {
                    result = mem.GetLocal3Dir();
                }
                else if (mem.AngleInDegMSR == -90)
                {
                    result = mem.GetLocal3Dir();
                }
                else
                {
                    result = mem.GetLocal2Dir();
                }
            }
            else
            {
                if (mem.AngleInDegMSR == 0 || mem.AngleInDegMSR == 180)
                {
                    result = mem.GetLocal3Dir();
                }
                else if (mem.AngleInDegMSR == 90 || mem.AngleInDegMSR == -90)
                {
                    result = mem.GetLocal2Dir();
                    result.MultipliedBy(-1.0);
                }
                else
                {
                    result = mem.GetLocal3Dir();
                }
            }
            if (mem.AngleInDegMSR == 180 || mem.AngleInDegMSR == -90)
            {
                result.MultipliedBy(-1.0);
            }
            if (result == null)
            {
                throw (new Exception("Cannot handle section cases with rotation of " + mem.AngleInDegMSR.ToString() + " deg angle."));
            }
            return result;
        }

        /// <summary>
        /// Returns the offset at mid-member, scaled to the given percentage of the true length. For
        /// example, 0.2 % of a 50-long member gives 0.1 along the chosen direction. Returns null
        /// when the option is unchecked.
        /// </summary>
        private Double3D GetMaxOffset(DrGenericMember mem)
        {
            Double3D maxOffset = null;
            if (chkOFS.Checked)
            {
                double length = mem.GetMemberTrueLength();
                // A plain number, not converted by the form's unit.
                double percentage = double.Parse(txtOFS.Text);
                if (cmbOSF.SelectedIndex == 0)
                {
                    maxOffset = mem.GetLocal2Dir();
                }
                else if (cmbOSF.SelectedIndex == 1)
                {
                    maxOffset = mem.GetLocal3Dir();
                }
                else if (cmbOSF.SelectedIndex == 4)
                {
                    // Toward gravity: local1 x (-Z) x local1 gives the direction that lies in the
                    // vertical plane through the member and is perpendicular to it. For a member
                    // that is almost parallel to Z this cross product nearly vanishes, so local 2
                    // is used instead.
                    Double3D local1 = mem.GetLocal1Dir();
                    Double3D neg1Z = local1.CrossProduct(new Double3D(0, 0, -1));
                    if (neg1Z.Magnitude() > 0.01)
                    {
                        maxOffset = neg1Z.CrossProduct(local1);
                    }
                    else
                    {
                        maxOffset = mem.GetLocal2Dir();
                    }
                }
                else
                {
                    if (mem.SecName != null && mem.SecName.Length > 0)
                    {
                        // Get loads the section into SecAISC1 when found. A missing section leaves
                        // maxOffset null, and the fallback below picks an axis.
                        if (mem.SecType == 1 && DbScreen.AiscProject.Get(mem.SecName))
                        {
                            DrSecAISC secAiscTemp = DbScreen.AiscProject.SecAISC1;
                            // For sections with equal stiffness about both axes, the user's choice
                            // of local 2 or local 3 is kept. Otherwise the direction comes from
                            // GetWeakerOffset.
                            if (secAiscTemp.GetMomentOfInertia22() == secAiscTemp.GetMomentOfInertia33())
                            {
                                if (cmbOSF.SelectedIndex == 2)
                                {
                                    maxOffset = mem.GetLocal2Dir();
                                }
                                else if (cmbOSF.SelectedIndex == 3)
                                {
                                    maxOffset = mem.GetLocal3Dir();
                                }
                            }
                            else
                            {
                                // Passes true when the local 2 value is at least the local 3
                                // value.
                                maxOffset = GetWeakerOffset(mem, secAiscTemp.GetMomentOfInertia22() >= secAiscTemp.GetMomentOfInertia33());
                            }
                        }
                        else if (mem.SecType == 2 && DbScreen.SecGen.Get(mem.SecName))
                        {
                            DrSecGeneral secGenTemp = DbScreen.SecGen.SecGen;
                            // General sections compare approximate section moduli instead of
                            // moments of inertia.
                            if (secGenTemp.GetApproximateSectionModulus22() == secGenTemp.GetApproximateSectionModulus33())
                            {
                                if (cmbOSF.SelectedIndex == 2)
                                {
                                    maxOffset = mem.GetLocal2Dir();
                                }
                                else if (cmbOSF.SelectedIndex == 3)
                                {
                                    maxOffset = mem.GetLocal3Dir();
                                }
                            }
                            else
                            {
                                maxOffset = GetWeakerOffset(mem, secGenTemp.GetApproximateSectionModulus22() >= secGenTemp.GetApproximateSectionModulus33());
                            }
                        }
                    }
                    // This is the fallback when the section is not found or has no name: the
                    // chosen local axis is used, and local 2 for any other index.
                    if (maxOffset == null)
                    {
                        if (cmbOSF.SelectedIndex == 2)
                        {
                            maxOffset = mem.GetLocal2Dir();
                        }
                        else if (cmbOSF.SelectedIndex == 3)
                        {
                            maxOffset = mem.GetLocal3Dir();
                        }
                        else
                        {
                            maxOffset = mem.GetLocal2Dir();
                        }
                    }
                }

                // Turns the chosen direction into the offset at mid-member: direction times length
                // times percentage over 100.
                maxOffset.MultipliedBy(length * percentage / 100.0);

            }


            return maxOffset;
        }

        private bool AddSplit1Deprecated(DrGenericMember mem, DrNode nodei, DrNode nodej, double ratio, int noOfSegments, Double3D pointI, Double3D pointJ)
        {
            Double3D maxOffset = GetMaxOffset(mem);
            Double3D offset = null;
            if (maxOffset != null)
            {
                offset = GetOffset(maxOffset, noOfSegments, 1);
            }
            DrNode node = AddNode2(pointI, pointJ, ratio, this.txtNode.Text.Trim(), offset);

            if (node == null)
            {
                return false;
            }
            incrementNode();
            int nodeRequired = 0;
            String otherName = mem.Name;
            if (noOfSegments > 1)
            {

                double aRatio = ratio;
                String prevNode = node.Name;
                DrNode thatNode = nodej;

                for (int count = 1; count < noOfSegments; count++)
                {
                    nodeRequired = 0;
                    aRatio += ratio;
                    if (count == noOfSegments - 1)
                    {
                        thatNode = nodej;
                    }
                    else
                    {
                        if (maxOffset != null)
                        {
                            offset = GetOffset(maxOffset, noOfSegments, count + 1);
                        }
                        thatNode = AddNode2(pointI, pointJ, aRatio, this.txtNode.Text.Trim(), offset);
                        nodeRequired = 2;
                    }
                    if (thatNode == null)
                    {
                        return false;
                    }
                    incrementNode();

                    otherName = dbMember.GetNextName(otherName);
                    if (!prevNode.Equals(nodej.Name))
                    {
                        nodeRequired++;
                    }
                    if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, otherName, prevNode, thatNode.Name, nodeRequired, undo))
                    {
                        return false;
                    }
                    incrementMember();
                    prevNode = thatNode.Name;
                }
            }
            else
            {
                otherName = dbMember.GetNextName(otherName);
                if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, otherName, node.Name, nodej.Name, 1, undo))
                {
                    return false;
                }
            }

            if (!DeleteMember(mem.Name))
            {
                return false;
            }
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem, mem.Name, nodei.Name, node.Name, 2, undo))
            {
                return false;
            }

            return true;
        }

        private bool AddSplitDirect(DrGenericMember mem, DrNode nodei, DrNode nodej, double ratio, int noOfSegments, Double3D pointI, Double3D pointJ)
        {
            // The loads check that follows makes this method return false for any member that
            // carries member loads. That happens before any node or member is created.
            bool isReverse = mem.NodeI.Equals(nodei.Name);
            ArrayList memLoads = DbMemberLoad.GetMemberLoads(mem.Name);
            if (memLoads.Count > 0)
            {
                MessageBox.Show("Cannot split member " + mem.Name + " that has associated member loads.");
                return false;
            }

            // maxOffset is null when the out-of-straightness option is unchecked. In that case
            // every new node lies exactly on the member line.
            Double3D maxOffset = GetMaxOffset(mem);
            Double3D offset = null;
            if (maxOffset != null)
            {
                offset = GetOffset(maxOffset, noOfSegments, 1);
            }
            // The first split node goes at the given ratio between the stored coordinates of nodei
            // and nodej, shifted by the offset for node 1.
            DrNode node = AddNode2(nodei.PointT, nodej.PointT, ratio, this.txtNode.Text.Trim(), offset);

            // Nothing has been created by this method when this fails.
            if (node == null)
            {
                return false;
            }
            // True length taken before the member's section may be replaced below.
            double mTrueLength = mem.GetMemberTrueLength();
            DrSecAISC secAiscTemp = null;
            // secAiscTemp stays null for other section kinds, and that null is passed to every
            // AddSingleMemberDirect call.
            if (mem.SecType == 1 && DbScreen.AiscProject.Get(mem.SecName))
            {
                secAiscTemp = DbScreen.AiscProject.SecAISC1;
                // A cone-type AISC section with unequal end sizes is fitted to this member's true
                // length before splitting. AddSingleMemberDirect is then given each piece's start
                // and end ratios together with this section.
                if (secAiscTemp.SecType == 9 && secAiscTemp.D != secAiscTemp.Bf && secAiscTemp.Tw == 0)
                {
                    secAiscTemp = FindSecConeOrNew(secAiscTemp, mTrueLength);
                    DrGenericMember memOld = new DrGenericMember(mem);
                    // Distance2SecBase is reset and the replacement is registered for undo with a
                    // copy of the old member. Undo can then restore the original section.
                    mem.Distance2SecBase = 0;
                    mem.SecName = secAiscTemp.Name;
                    if (DbScreen.GenericMember.Replace(mem))
                    {
                        undo.Replace(memOld);
                    }
                }
            }
            // Advances the node box past the node just created.
            incrementNode();
            // Names of the new pieces in the order they are made: J-side pieces first, the I-side
            // piece last.
            ArrayList newMems = new ArrayList();
            int nodeRequired = 0;
            String otherName = mem.Name;
            if (noOfSegments > 1)
            {
                // Each pass creates the piece from prevNode to the next node, covering ratios
                // ratioi to aRatio. With ratio 0.25 and 4 segments, the pieces cover 0.25-0.5 and
                // 0.5-0.75, and the last one covers 0.75 to nodej. The piece from 0 to the first
                // split node is added after the loop.
                double ratioi = 0.0;
                double aRatio = ratio;
                String prevNode = node.Name;
                DrNode thatNode = nodej;
                int remains = noOfSegments - 1;
                for (int count = 1; count < noOfSegments; count++)
                {
                    nodeRequired = 0;
                    ratioi = aRatio;
                    aRatio += ratio;
                    // The last pass ends on the existing J node instead of creating a node at
                    // ratio 1.0.
                    if (count == remains)
                    {
                        thatNode = nodej;
                    }
                    else
                    {
                        if (maxOffset != null)
                        {
                            offset = GetOffset(maxOffset, noOfSegments, count + 1);
                        }
                        // Intermediate nodes go at aRatio, each shifted by the offset for its
                        // sequence number.
                        thatNode = AddNode2(nodei.PointT, nodej.PointT, aRatio, this.txtNode.Text.Trim(), offset);
                        nodeRequired = 2;
                    }
                    if (thatNode == null)
                    {
                        return false;
                    }
                    incrementNode();

                    otherName = dbMember.GetNextName(otherName);
                    if (!prevNode.Equals(nodej.Name))
                    {
                        nodeRequired++;
                    }

                    // Each piece receives the ratio range it covers on the original member,
                    // together with the section looked up above.
                    if (!AddSingleMemberDirect(mem, otherName, prevNode, thatNode.Name, ratioi, aRatio, secAiscTemp))
                    {
                        return false;
                    }
                    newMems.Add(otherName);
                    incrementMember();
                    prevNode = thatNode.Name;
                }
            }
            else
            {
                // One split gives a single J-side piece from the new node to nodej covering the
                // ratio up to 1. With ratio 0.3 it covers 0.3 to 1, and the I-side piece below
                // covers 0 to 0.3.
                otherName = dbMember.GetNextName(otherName);
                if (!AddSingleMemberDirect(mem, otherName, node.Name, nodej.Name, ratio, 1, secAiscTemp))
                {
                    return false;
                }
                newMems.Add(otherName);
            }
            // The I-side piece also gets a new name. The original member is deleted only after all
            // pieces exist, because each piece copies its properties from mem.
            otherName = dbMember.GetNextName(otherName);
            if (!AddSingleMemberDirect(mem, otherName, nodei.Name, node.Name, 0, ratio, secAiscTemp))
            {
                return false;
            }
            newMems.Add(otherName);
            if (memLoads.Count > 0)
            {
                if (isReverse)
                {
                    newMems = UtilG.VectorUtil.Reverse(newMems);
                }
                foreach (DrMemberLoad sLoad in memLoads)
                {
                    String newLoadName = sLoad.Name;
                    double loadStart = 0;
                    double oldMemDistance = sLoad.Distance2I;
                    double remainingForceLength = sLoad.GetForceLength(mTrueLength);
                    double deltaForce = (sLoad.ForceValueJ - sLoad.ForceValueI) / remainingForceLength;
                    double savedLength = remainingForceLength;
                    foreach (String memName in newMems)
                    {
                        if (dbMember.Get(memName))
                        {
                            DrGenericMember newMem = dbMember.GenMember;
                            double newMemLength = newMem.GetMemberTrueLength();
                            if (sLoad.LoadType == 1 && savedLength < 0)
                            {
                                break;
                            }

                            if (oldMemDistance < newMemLength)
                            {
                                DrMemberLoad newLoad = new DrMemberLoad(sLoad);
                                newLoadName = dbMemLoad.GetNextName(newLoadName);
                                newLoad.Name = newLoadName;
                                newLoad.MemberName = newMem.Name;

                                if (oldMemDistance > 0)
                                {
                                    newLoad.Distance2I = oldMemDistance;
                                }
                                else
                                {
                                    newLoad.Distance2I = 0;
                                }
                                if (sLoad.LoadType == 1)
                                {
                                    newLoad.ForceLength = newMemLength - newLoad.Distance2I;
                                    if (newLoad.ForceLength > savedLength)
                                    {
                                        newLoad.ForceLength = savedLength;
                                    }
                                    savedLength -= newLoad.ForceLength;

                                    double startLength = loadStart + newLoad.Distance2I - sLoad.Distance2I;
                                    double endLength = startLength + newLoad.ForceLength;
                                    newLoad.ForceValueI = sLoad.ForceValueI + startLength * deltaForce;
                                    newLoad.ForceValueJ = sLoad.ForceValueI + endLength * deltaForce;
                                }
                                if (dbMemLoad.Add(newLoad))
                                {
                                    undo.Delete(new DrMemberLoad(dbMemLoad.MemberLoad));
                                }
                            }
                            loadStart += newMemLength;
                            oldMemDistance -= newMemLength;
                        }
                        else
                        {
                            MessageBox.Show("New member " + memName + " is missing. Something is not right in split members.");
                            break;
                        }
                    }

                    if (!DeleteMemberLoad(sLoad.Name))
                    {
                        return false;
                    }
                }
            }

            // The original member is deleted last. If any earlier step fails, the original stays
            // in place together with whatever was already added to the undo list.
            if (!DeleteMember(mem.Name))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reuses an existing AISC section of the same size, or adds a new one under the next free
        /// name. A new section is registered for undo.
        /// </summary>
        private DrSecAISC FindSecConeOrNew(DrSecAISC secCone0, double memLength)
        {
            SecCone secCone = new SecCone(secCone0);
            // The section height is set to the member's true length before looking for a match.
            secCone.Height = memLength;

            // A matching section already in the project is reused; GetSameSize gives null when
            // there is none.
            DrSecAISC secCone1 = DbScreen.AiscProject.GetSameSize(secCone);
            if (secCone1 != null)
            {
                return secCone1;
            }
            else
            {
                secCone.Name = DbScreen.AiscProject.GetNextName(secCone0.Name);
                secCone1 = new DrSecAISC(secCone);
                if (DbScreen.AiscProject.Add(secCone1))
                {
                    undo.Delete(new DrSecAISC(secCone1));
                }
                return secCone1;
            }
        }

        /// <summary>
        /// Same reuse-or-add rule for the given section. The new name is based on the old name plus
        /// "0". Returns null when there is no source section.
        /// </summary>
        private String GetNewSecET(SecET secET0, double distance)
        {
            if(secET0 == null)
            {
                return null;
            }
            SecET secET = new SecET(secET0, distance);
            SecET newSecET = DbScreen.AiscProject.GetSameSize(secET);
            if (newSecET != null)
            {
                return newSecET.Name;
            }
            else
            {
                secET.Name = DbScreen.AiscProject.GetNextName(secET0.Name + "0");
                DrSecAISC secET1 = new DrSecAISC(secET);
                if (DbScreen.AiscProject.Add(secET1))
                {
                    undo.Delete(new DrSecAISC(secET1));
                }
                return secET.Name;
            }
        }

        /// <summary>
        /// Splits mem0 at its middle and returns the new node, or null as soon as a step fails;
        /// steps already done stay in the undo entry. The diamond and triangular braces use it for
        /// each selected member.
        /// </summary>
        private DrNode addAndGetNode(DrGenericMember mem0)
        {
            Double3D endILocation = mem0.EndILocation();
            Double3D endJLocation = mem0.EndJLocation();

            DrNode node = AddNode1(endILocation, endJLocation, 0.5, this.txtNode.Text.Trim());
            if (node == null)
            {
                return null;
            }
            incrementNode();
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem0, dbMember.GetNextName(mem0.Name), node.Name, mem0.NodeJ, 1, undo))
            {
                return null;
            }
            if (!DeleteMember(mem0.Name))
            {
                return null;
            }
            if (!FrmAddMemberBase.AddSingleMemberOnly1(mem0, mem0.Name, mem0.NodeI, node.Name, 2, undo))
            {
                return null;
            }
            return node;
        }

        private bool AddDiamondBraces(DrGenericMember gMember, System.String groupName)
        {
            DrGenericMember mem0 = (DrGenericMember)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            DrGenericMember mem2 = (DrGenericMember)DbScreen.LatestSelected.Get(2);
            DrGenericMember mem3 = (DrGenericMember)DbScreen.LatestSelected.Get(3);

            // Each selected member is split at its middle first.
            DrNode newNode = addAndGetNode(mem0);
            if (newNode == null)
            {
                return false;
            }
            DrNode newNode2 = addAndGetNode(mem1);
            if (newNode2 == null)
            {
                return false;
            }
            DrNode newNode3 = addAndGetNode(mem2);
            if (newNode3 == null)
            {
                return false;
            }
            DrNode newNode4 = addAndGetNode(mem3);
            if (newNode4 == null)
            {
                return false;
            }
            // The middle nodes are then linked in selection order and closed back to the first:
            // 1-2, 2-3, 3-4 and 4-1.
            if (!AddSingleMemberInc(gMember, groupName, newNode, newNode2))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, newNode2, newNode3))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, newNode3, newNode4))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, newNode4, newNode))
            {
                return false;
            }
            return true;
        }

        private bool AddTriangularBraces(DrGenericMember gMember, System.String groupName)
        {
            DrGenericMember mem0 = (DrGenericMember)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            DrGenericMember mem2 = (DrGenericMember)DbScreen.LatestSelected.Get(2);

            DrNode newNode = addAndGetNode(mem0);
            if (newNode == null)
            {
                return false;
            }
            DrNode newNode2 = addAndGetNode(mem1);
            if (newNode2 == null)
            {
                return false;
            }
            DrNode newNode3 = addAndGetNode(mem2);
            if (newNode3 == null)
            {
                return false;
            }
            // Three members close the triangle: 1-2, 2-3 and 3-1.
            if (!AddSingleMemberInc(gMember, groupName, newNode, newNode2))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, newNode2, newNode3))
            {
                return false;
            }
            if (!AddSingleMemberInc(gMember, groupName, newNode3, newNode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every member added here takes the name currently in the member name box, then the box
        /// advances. Consecutive calls therefore give consecutive names.
        /// </summary>
        private bool AddSingleMemberInc(DrGenericMember gMember, System.String groupName, DrNode nodei, DrNode nodej)
        {
            System.String name1 = GetMemberName(groupName);
            // The name is built from the group and the number currently in the member name box.
            if (!FrmAddMemberBase.AddSingleMemberOnly(gMember, name1, nodei.Name, nodej.Name, undo))
            {
                return false;
            }
            incrementMember();
            return true;
        }

        private int GetSecType()
        {
            // 0 tubular, 1 AISC, 2 general, and -1 when nothing is selected.
            return this.cmbSecType.SelectedIndex;
        }

        private void incrementMember()
        {
            // Next name within the current group, based on the number in the box.
            txtMemberName.Text = dbMember.GetNextMemberName(cmbGroup.Text.Trim(), txtMemberName.Text.Trim());
        }

        private void incrementNode()
        {
            // Next name after the one in the box, taken from the node table.
            txtNode.Text = dbNode.GetNextName(txtNode.Text);
        }

        private void cmbMemberType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Groups depend on the member type, so the list is rebuilt for the new type.
            PopulateGroups(cmbGroup, cmbMemberType.Text);
        }

        /// <summary>
        /// Undo restores the node and member name boxes from names saved when the action was
        /// recorded. The first read goes to the node box and the second to the member box.
        /// </summary>
        public override void Undo()
        {
            // The name boxes are restored only when Apply reports success.
            if (undo.Apply(true))
            {
                String txt = (String)undo.GetOriginalName();
                if (txt != null)
                {
                    txtNode.Text = txt;
                }
                txt = (String)undo.GetOriginalName();
                if (txt != null)
                {
                    txtMemberName.Text = txt;
                }
                DbScreen.NewDraw();
            }
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            Undo();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void btnGroup_Click(object sender, System.EventArgs e)
        {
            // Opens the group view for the typed group, then rebuilds the list, since groups may
            // have changed there.
            ShowGroup(cmbGroup.Text.Trim());
            PopulateGroups(cmbGroup, cmbMemberType.Text);
        }

        /// <summary>
        /// Finds the first "grpN-" name that is not used yet. The trailing dash matches
        /// GetGroupNameWithDash.
        /// </summary>
        private void btnNewGroup_Click(object sender, System.EventArgs e)
        {
            String groupName0 = "grp" + nextGroup.ToString() + "-";
            // Example: with grp1- and grp2- taken and nextGroup at 1, the loop ends on grp3-, and
            // nextGroup keeps 3 for the next click.
            while (dbGroup.GetNameList().Contains(groupName0))
            {
                nextGroup++;
                groupName0 = "grp" + nextGroup.ToString() + "-";
            }
            this.cmbGroup.Text = groupName0;
        }

        private void btnMemberQuery_Click(object sender, System.EventArgs e)
        {
            // Shows every record of the member table.
            dbMember.ShowAllRecords();
        }

        private void btnAISCID_Click(object sender, System.EventArgs e)
        {
            // The name is saved before the dialog opens and restored after the list is refilled.
            String aiscName = cmbASIC.Text;
            FrmDbAiscProj displayProject = new FrmDbAiscProj(cmbASIC.Text);
            displayProject.ShowDialog(this);
            PopulateAiscCombo(aiscName);
        }



        private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetSectionPanels();
        }

        private void SetSectionPanels()
        {
            SetSectionPanelsInvisible();
            switch (GetSecType())
            {
                case 0:
                    this.pnlTubular.Visible = true;
                    break;
                case 1:
                    pnlAISC.Visible = true;
                    break;
                case 2:
                    pnlGeneral.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void btnMaterial_Click(object sender, System.EventArgs e)
        {
            // Same save, refill and restore pattern as the AISC button.
            String selectedMaterial = this.cmbMaterial.Text;
            ShowMaterial(selectedMaterial);
            PopulateMaterial(this.cmbMaterial);
            cmbMaterial.Text = selectedMaterial;
        }

        private void cmbSplitType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Dispatches on the configuration because the two lists order split types differently.
            if (cmbConfiguration.SelectedIndex == (int)CONFIGURATIONS.MULTIPLE_SPLITS)
            {
                SetMultipleSplitsType();
            }
            else
            {
                SetSplitType();
            }
        }

        /// <summary>
        /// Shows the split value, its unit (the length unit) and the offset controls, which
        /// every split type needs unless its case hides them again.
        /// </summary>
        private void ShowSplitValueControls()
        {
            lblSplitUnit.Text = LocalUnit.GetLengthUnit();
            lblSplitValue.Visible = true;
            txtSplitValue.Visible = true;
            lblSplitUnit.Visible = true;
            chkOFS.Visible = true;
            OFSAttributes();
        }

        private void SetSplitType()
        {
            ShowSplitValueControls();
            switch (cmbSplitType.SelectedIndex)
            {
                case 0:
                    lblSplitUnit.Text = "";
                    lblSplitValue.Text = "Ratio";
                    break;
                case 1:
                    lblSplitUnit.Text = LocalUnit.GetLengthUnit();
                    lblSplitValue.Text = "Length";
                    break;
                case 2:
                    lblSplitUnit.Text = "";
                    lblSplitValue.Text = "No. of Equal Segments";
                    break;
                // Plane cases keep the length unit set by ShowSplitValueControls.
                case 3:
                    lblSplitValue.Text = "X Coordinate";
                    break;
                case 4:
                    lblSplitValue.Text = "Y Coordinate";
                    break;
                case 5:
                    lblSplitValue.Text = "Z Coordinate";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Option 5 (middle nodes) takes no value and no offset, so all value controls are hidden.
        /// </summary>
        private void SetMultipleSplitsType()
        {
            ShowSplitValueControls();
            switch (cmbSplitType.SelectedIndex)
            {
                case 0:
                    lblSplitValue.Text = "X Coordinate";
                    break;
                case 1:
                    lblSplitValue.Text = "Y Coordinate";
                    break;
                case 2:
                    lblSplitValue.Text = "Z Coordinate";
                    break;
                case 3:
                    lblSplitUnit.Text = "";
                    lblSplitValue.Text = "Ratio from I End";
                    break;
                case 4:
                    // The unit label shows "> 1" as a hint for the segment count.
                    lblSplitUnit.Text = "> 1";
                    lblSplitValue.Text = "Number of Segments";
                    break;
                case 5:
                    chkOFS.Visible = false;
                    grpOFS.Visible = false;
                    lblSplitValue.Visible = false;
                    txtSplitValue.Visible = false;
                    lblSplitUnit.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ratio and segment count are plain numbers. Every other value is a coordinate converted
        /// to database length units.
        /// </summary>
        private double GetMultipleSplitValue(int type)
        {
            // In the Multiple Splits list, 3 is the ratio and 4 the segment count.
            if (type == 3 || type == 4)
            {
                return Double.Parse(txtSplitValue.Text);
            }
            else
            {
                return LocalUnit.ToDbLength(txtSplitValue.Text);
            }

        }

        /// <summary>
        /// Ratio and segment count are plain numbers. Every other value is a length or coordinate
        /// converted to database units.
        /// </summary>
        private double GetSplitValue()
        {
            double value1 = 0.5;
            // Ratio and equal segments in the Split list; all other indices, length included, go
            // through ToDbLength.
            if (cmbSplitType.SelectedIndex == 0)
            {
                value1 = Double.Parse(txtSplitValue.Text);
            }
            else if (cmbSplitType.SelectedIndex == 2)
            {
                value1 = Double.Parse(txtSplitValue.Text);
            }
            else
            {
                value1 = LocalUnit.ToDbLength(txtSplitValue.Text);
            }
            return value1;
        }

        private void btnSecGen_Click(object sender, System.EventArgs e)
        {
            // Opens the general section dialog on the current name.
            FrmDbSecGeneral displayProject = new FrmDbSecGeneral(cmbSecGen.Text);
            displayProject.ShowDialog(this);
        }

        private void chkOFS_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows or enables the offset group to match the check box.
            OFSAttributes();
        }

        /// <summary>
        /// The group box follows the check box: it is shown when the check box is enabled, and
        /// editable only when it is checked.
        /// </summary>
        private void OFSAttributes()
        {
            if (chkOFS.Enabled)
            {
                grpOFS.Visible = true;
            }
            else
            {
                grpOFS.Visible = false;
            }
            if (chkOFS.Checked)
            {
                grpOFS.Enabled = true;
            }
            else
            {
                grpOFS.Enabled = false;
            }
        }

        /// <summary>
        /// Show() runs Load first, so the combo boxes are filled before the indices are set. Index
        /// changes fire the handlers that rebuild the panels.
        /// </summary>
        public void Show(int cmbConfigurationIdx, int cmbSplitTypeIdx)
        {
            Show();
            cmbConfiguration.SelectedIndex = cmbConfigurationIdx;
            // The index must be valid for the list loaded by the configuration just set; the
            // handler then relabels the split panel.
            cmbSplitType.SelectedIndex = cmbSplitTypeIdx;

            // A split opened this way starts with the out-of-straightness option checked.
            if (cmbConfigurationIdx == (int)CONFIGURATIONS.SPLIT)
            {
                chkOFS.Checked = true;
            }
        }


        #endregion
    }
}
