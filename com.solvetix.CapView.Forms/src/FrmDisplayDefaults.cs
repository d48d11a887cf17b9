/*
 * Builds a tabbed dialog whose controls mirror static display values held on DbScreen, on
 * DrNodalForce and in the unit-system project property. Load copies each stored value into its
 * control and only then clears NoReset, so the guarded handlers ignore the change events that this
 * copying raises. After that, each change, Leave or Click handler writes its one value back and
 * asks DbScreen for NewDraw or ReDraw, so edits show while the dialog is still open. The colour
 * buttons act as swatches: SetColors paints them, and the colour handlers copy their BackColor
 * into DbScreen. The six reaction check boxes are packed into a Bool6D, and an all-clear state is
 * stored as null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

#endregion //Using Directives

namespace com.solvetix.CapView.Forms {
  /// <summary>
  /// Dialog that edits the shared DbScreen display settings in place. Each change is written and
  /// redrawn at once, and closing does not undo anything.
  /// </summary>
  public partial class FrmDisplayDefaults : FrmCapBase {
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Node sensitivity, member sensitivity and node size allow 0 to 20 in the designer. nudNFSize
    /// and nudEndReleaseDisplaySize keep the NumericUpDown default range of 0 to 100.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudNodeSensitivity;
    private System.Windows.Forms.NumericUpDown nudMemberSensitivity;
    private System.Windows.Forms.Button btnDisplayUnits;
    private System.Windows.Forms.GroupBox groupBox3;
    /// <summary>
    /// Load replaces these items with UnitSystem.Names, so the designer's two entries are not what
    /// the user picks from.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbUnitSystem;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    /// <summary>
    /// Each of these combos stores its SelectedIndex directly as a DbScreen code, so item order is
    /// the stored meaning, and reordering items changes what saved values show.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbNodeID;
    /// <summary>
    /// Load refills this list from DbGenericMember.DisplayIdMember, so the stored ShowMemberId
    /// indexes that array rather than the designer items.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbMemberID;
    private System.Windows.Forms.ComboBox cmbWaterSurface;
    private System.Windows.Forms.ComboBox cmbNodalLoad;
    /// <summary>
    /// Load refills this list from DbGenericMember.DisplayMembers, and ShowMember is an index into
    /// that array.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbMember;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox cmbApplicable;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox cmbPlotMode;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox cmbNode;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabObjectDisp;
    private System.Windows.Forms.TabPage tabID;
    private System.Windows.Forms.TabPage tabSensitivity;
    private System.Windows.Forms.TabPage tabUnit;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.ComboBox cmbMudline;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.NumericUpDown nudNodeSize;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TabPage tabEffects;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TabPage tabLabel;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox txtStaticTitle;
    private System.Windows.Forms.GroupBox grpDynamicTitle;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox txtTimeTitle;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox txtLodStepTitle;
    private System.Windows.Forms.TabPage tabColor;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Button btnColorDefault;
    /// <summary>
    /// Each colour button's BackColor is the current colour for its role, and the click handlers
    /// and the presets read it back from there.
    /// </summary>
    private System.Windows.Forms.Button btnColorSelected;
    private System.Windows.Forms.Button btnColorHighlighted;
    private System.Windows.Forms.Button btnColorBackground;
    private System.Windows.Forms.Label label22;
    /// <summary>
    /// The index picks a colour scheme in cmbColor_SelectedIndexChanged: 0 is Original, and 1 to 4
    /// are the fixed schemes in item order.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbColor;
    private System.Windows.Forms.ComboBox cmbColorsGradient;
    private System.Windows.Forms.ComboBox cmbNodalLoadID;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Button btnClose;
    /// <summary>
    /// The three legend boxes copy Checked straight into DbScreen.LabelMaxIR, LabelInelastic and
    /// LabelFatigue.
    /// </summary>
    private System.Windows.Forms.CheckBox chkMaxIRLabel;
    private System.Windows.Forms.CheckBox chkInelasticLabel;
    private System.Windows.Forms.CheckBox chkFatigueLabel;
    private System.Windows.Forms.TextBox txtCurrentPointerSize;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label26;
    /// <summary>
    /// The style is the editable DropDown, so typed text does not change SelectedIndex and is never
    /// stored.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbEndReleaseDisplay;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.NumericUpDown nudEndReleaseDisplaySize;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.NumericUpDown nudNFSize;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.ComboBox cmbBoundaryCond;
    private System.Windows.Forms.TabPage tabReaction;
    private System.Windows.Forms.GroupBox groupBox7;
    /// <summary>
    /// Each of the six reaction boxes fills one slot of the Bool6D built in
    /// GetBoundaryCondtionsFromScreen, and every box handler stores all six together.
    /// </summary>
    private System.Windows.Forms.CheckBox chkBcMy;
    private System.Windows.Forms.CheckBox chkBcMz;
    private System.Windows.Forms.CheckBox chkBcMx;
    private System.Windows.Forms.CheckBox chkBcFy;
    private System.Windows.Forms.CheckBox chkBcFz;
    private System.Windows.Forms.CheckBox chkBcFx;
    private System.Windows.Forms.Button btnBcCheck3Ms;
    private System.Windows.Forms.Button btnBcCheck3Fs;
    private System.Windows.Forms.Button btnBcCheckAll;
    private System.Windows.Forms.Button btnBcUncheckAll;
    private System.Windows.Forms.Label label30;
    /// <summary>
    /// Index 0, 1 or 2 (Small, Median, Large) is stored in DbScreen.DisplayTextSize.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbTextSize;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Stays true until Load has filled every control. Most handlers return early while it is set,
    /// so setting control values at startup does not write back to DbScreen or trigger redraws.
    /// </summary>
    private bool NoReset = true;
    /// <summary>
    /// Captured when the form is constructed, before any preset or picker runs. The "Original"
    /// preset restores these values.
    /// </summary>
    private Color OriginalQuerySelectColor = DbScreen.QuerySelectColor;
    /// <summary>
    /// Like OriginalQuerySelectColor, these are read in field initializers, which run before the
    /// constructor body and so before InitializeComponent or Load.
    /// </summary>
    private Color OriginalBackgroundColor = DbScreen.BackgroundColor;
    private Color OriginalHighlightedColor = DbScreen.HighlightedColor;
    private Color OriginalDefaultColor = DbScreen.DefaultColor;

    /// <summary>
    /// Only builds the controls. Values the designer sets on controls whose handlers are already
    /// attached raise events that return early, because NoReset is still true.
    /// </summary>
    public FrmDisplayDefaults() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Only the designer's component container is released here, and that happens only on an
      // explicit dispose. The controls on the form are left to base.Dispose.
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
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.nudMemberSensitivity = new System.Windows.Forms.NumericUpDown();
      this.nudNodeSensitivity = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnDisplayUnits = new System.Windows.Forms.Button();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.cmbUnitSystem = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.cmbApplicable = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.cmbNodeID = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.cmbMemberID = new System.Windows.Forms.ComboBox();
      this.label10 = new System.Windows.Forms.Label();
      this.cmbNode = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.cmbWaterSurface = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.cmbNodalLoad = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.cmbMember = new System.Windows.Forms.ComboBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label9 = new System.Windows.Forms.Label();
      this.cmbPlotMode = new System.Windows.Forms.ComboBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabObjectDisp = new System.Windows.Forms.TabPage();
      this.label29 = new System.Windows.Forms.Label();
      this.cmbBoundaryCond = new System.Windows.Forms.ComboBox();
      this.label11 = new System.Windows.Forms.Label();
      this.cmbMudline = new System.Windows.Forms.ComboBox();
      this.tabID = new System.Windows.Forms.TabPage();
      this.label30 = new System.Windows.Forms.Label();
      this.cmbTextSize = new System.Windows.Forms.ComboBox();
      this.cmbNodalLoadID = new System.Windows.Forms.ComboBox();
      this.label24 = new System.Windows.Forms.Label();
      this.tabSensitivity = new System.Windows.Forms.TabPage();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.nudNFSize = new System.Windows.Forms.NumericUpDown();
      this.label28 = new System.Windows.Forms.Label();
      this.nudNodeSize = new System.Windows.Forms.NumericUpDown();
      this.label12 = new System.Windows.Forms.Label();
      this.tabUnit = new System.Windows.Forms.TabPage();
      this.tabLabel = new System.Windows.Forms.TabPage();
      this.txtCurrentPointerSize = new System.Windows.Forms.TextBox();
      this.label25 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.txtStaticTitle = new System.Windows.Forms.TextBox();
      this.grpDynamicTitle = new System.Windows.Forms.GroupBox();
      this.label16 = new System.Windows.Forms.Label();
      this.txtTimeTitle = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.txtLodStepTitle = new System.Windows.Forms.TextBox();
      this.tabColor = new System.Windows.Forms.TabPage();
      this.label22 = new System.Windows.Forms.Label();
      this.cmbColor = new System.Windows.Forms.ComboBox();
      this.btnColorBackground = new System.Windows.Forms.Button();
      this.btnColorHighlighted = new System.Windows.Forms.Button();
      this.btnColorSelected = new System.Windows.Forms.Button();
      this.btnColorDefault = new System.Windows.Forms.Button();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.tabReaction = new System.Windows.Forms.TabPage();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.btnBcCheck3Ms = new System.Windows.Forms.Button();
      this.btnBcCheck3Fs = new System.Windows.Forms.Button();
      this.btnBcCheckAll = new System.Windows.Forms.Button();
      this.btnBcUncheckAll = new System.Windows.Forms.Button();
      this.chkBcMy = new System.Windows.Forms.CheckBox();
      this.chkBcMz = new System.Windows.Forms.CheckBox();
      this.chkBcMx = new System.Windows.Forms.CheckBox();
      this.chkBcFy = new System.Windows.Forms.CheckBox();
      this.chkBcFz = new System.Windows.Forms.CheckBox();
      this.chkBcFx = new System.Windows.Forms.CheckBox();
      this.tabEffects = new System.Windows.Forms.TabPage();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.nudEndReleaseDisplaySize = new System.Windows.Forms.NumericUpDown();
      this.label27 = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.cmbEndReleaseDisplay = new System.Windows.Forms.ComboBox();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.chkMaxIRLabel = new System.Windows.Forms.CheckBox();
      this.chkInelasticLabel = new System.Windows.Forms.CheckBox();
      this.chkFatigueLabel = new System.Windows.Forms.CheckBox();
      this.label23 = new System.Windows.Forms.Label();
      this.cmbColorsGradient = new System.Windows.Forms.ComboBox();
      this.btnClose = new System.Windows.Forms.Button();
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMemberSensitivity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNodeSensitivity)).BeginInit();
      this.groupBox3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabObjectDisp.SuspendLayout();
      this.tabID.SuspendLayout();
      this.tabSensitivity.SuspendLayout();
      this.groupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudNFSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNodeSize)).BeginInit();
      this.tabUnit.SuspendLayout();
      this.tabLabel.SuspendLayout();
      this.grpDynamicTitle.SuspendLayout();
      this.tabColor.SuspendLayout();
      this.tabReaction.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.tabEffects.SuspendLayout();
      this.groupBox6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudEndReleaseDisplaySize)).BeginInit();
      this.groupBox5.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.Controls.Add(this.nudMemberSensitivity);
      this.groupBox2.Controls.Add(this.nudNodeSensitivity);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Location = new System.Drawing.Point(12, 18);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(382, 77);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Select Sensitivity";
      // 
      // nudMemberSensitivity
      // 
      this.nudMemberSensitivity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.nudMemberSensitivity.Location = new System.Drawing.Point(176, 45);
      this.nudMemberSensitivity.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudMemberSensitivity.Name = "nudMemberSensitivity";
      this.nudMemberSensitivity.Size = new System.Drawing.Size(191, 20);
      this.nudMemberSensitivity.TabIndex = 3;
      this.nudMemberSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudMemberSensitivity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.nudMemberSensitivity.ValueChanged += new System.EventHandler(this.nudMemberSensitivity_ValueChanged);
      // 
      // nudNodeSensitivity
      // 
      this.nudNodeSensitivity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.nudNodeSensitivity.Location = new System.Drawing.Point(176, 16);
      this.nudNodeSensitivity.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudNodeSensitivity.Name = "nudNodeSensitivity";
      this.nudNodeSensitivity.Size = new System.Drawing.Size(191, 20);
      this.nudNodeSensitivity.TabIndex = 2;
      this.nudNodeSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudNodeSensitivity.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudNodeSensitivity.ValueChanged += new System.EventHandler(this.nudNodeSensitivity_ValueChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(16, 48);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(100, 16);
      this.label2.TabIndex = 1;
      this.label2.Text = "Member Sensitivity";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(100, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Node Sensitivity";
      // 
      // btnDisplayUnits
      // 
      this.btnDisplayUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDisplayUnits.Enabled = false;
      this.btnDisplayUnits.Location = new System.Drawing.Point(311, 24);
      this.btnDisplayUnits.Name = "btnDisplayUnits";
      this.btnDisplayUnits.Size = new System.Drawing.Size(72, 23);
      this.btnDisplayUnits.TabIndex = 4;
      this.btnDisplayUnits.Text = "Display";
      this.btnDisplayUnits.Click += new System.EventHandler(this.btnDisplayUnits_Click);
      // 
      // groupBox3
      // 
      this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox3.Controls.Add(this.cmbUnitSystem);
      this.groupBox3.Controls.Add(this.btnDisplayUnits);
      this.groupBox3.Location = new System.Drawing.Point(7, 22);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(391, 55);
      this.groupBox3.TabIndex = 3;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Select Unit System";
      // 
      // cmbUnitSystem
      // 
      this.cmbUnitSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbUnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbUnitSystem.Items.AddRange(new object[] {
            "SI Units",
            "English"});
      this.cmbUnitSystem.Location = new System.Drawing.Point(16, 24);
      this.cmbUnitSystem.Name = "cmbUnitSystem";
      this.cmbUnitSystem.Size = new System.Drawing.Size(287, 21);
      this.cmbUnitSystem.TabIndex = 5;
      this.cmbUnitSystem.SelectedIndexChanged += new System.EventHandler(this.cmbUnitSystem_SelectedIndexChanged);
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(14, 53);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(84, 16);
      this.label8.TabIndex = 12;
      this.label8.Text = "Applicable";
      // 
      // cmbApplicable
      // 
      this.cmbApplicable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbApplicable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbApplicable.Items.AddRange(new object[] {
            "Visible Objects",
            "Selected Objects",
            "Highlighted Object"});
      this.cmbApplicable.Location = new System.Drawing.Point(110, 53);
      this.cmbApplicable.Name = "cmbApplicable";
      this.cmbApplicable.Size = new System.Drawing.Size(264, 21);
      this.cmbApplicable.TabIndex = 11;
      this.cmbApplicable.SelectedIndexChanged += new System.EventHandler(this.cmbApplicable_SelectedIndexChanged);
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(13, 87);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(84, 16);
      this.label5.TabIndex = 10;
      this.label5.Text = "Node";
      // 
      // cmbNodeID
      // 
      this.cmbNodeID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNodeID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNodeID.Items.AddRange(new object[] {
            "None",
            "Name",
            "SeaStar ID",
            "Z Coordinate"});
      this.cmbNodeID.Location = new System.Drawing.Point(109, 87);
      this.cmbNodeID.Name = "cmbNodeID";
      this.cmbNodeID.Size = new System.Drawing.Size(264, 21);
      this.cmbNodeID.TabIndex = 9;
      this.cmbNodeID.SelectedIndexChanged += new System.EventHandler(this.cmbNodeID_SelectedIndexChanged);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(13, 120);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(84, 15);
      this.label4.TabIndex = 8;
      this.label4.Text = "Member";
      // 
      // cmbMemberID
      // 
      this.cmbMemberID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbMemberID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMemberID.Items.AddRange(new object[] {
            "None",
            "Full Name",
            "Group Name Only",
            "No Group Name",
            "SeaStar ID",
            "Section Properties",
            "Material Name",
            "Larger K (w/ Unbraced L)",
            "Larger Unbraced L/r",
            "Plate Orientation Pointer"});
      this.cmbMemberID.Location = new System.Drawing.Point(109, 120);
      this.cmbMemberID.Name = "cmbMemberID";
      this.cmbMemberID.Size = new System.Drawing.Size(264, 21);
      this.cmbMemberID.TabIndex = 7;
      this.cmbMemberID.SelectedIndexChanged += new System.EventHandler(this.cmbMemberID_SelectedIndexChanged);
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(13, 18);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(72, 16);
      this.label10.TabIndex = 12;
      this.label10.Text = "Node";
      // 
      // cmbNode
      // 
      this.cmbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNode.Items.AddRange(new object[] {
            "Hide All",
            "Shown"});
      this.cmbNode.Location = new System.Drawing.Point(117, 18);
      this.cmbNode.Name = "cmbNode";
      this.cmbNode.Size = new System.Drawing.Size(266, 21);
      this.cmbNode.TabIndex = 11;
      this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(13, 114);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(91, 16);
      this.label7.TabIndex = 10;
      this.label7.Text = "Water Surface";
      // 
      // cmbWaterSurface
      // 
      this.cmbWaterSurface.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbWaterSurface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbWaterSurface.Items.AddRange(new object[] {
            "Hide",
            "Shown",
            "Shown w/ Mean Water Line"});
      this.cmbWaterSurface.Location = new System.Drawing.Point(117, 114);
      this.cmbWaterSurface.Name = "cmbWaterSurface";
      this.cmbWaterSurface.Size = new System.Drawing.Size(266, 21);
      this.cmbWaterSurface.TabIndex = 9;
      this.cmbWaterSurface.SelectedIndexChanged += new System.EventHandler(this.cmbWaterSurface_SelectedIndexChanged);
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(13, 82);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(72, 16);
      this.label6.TabIndex = 8;
      this.label6.Text = "Load";
      // 
      // cmbNodalLoad
      // 
      this.cmbNodalLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNodalLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNodalLoad.Items.AddRange(new object[] {
            "Hide All",
            "Default",
            "Load Pattern Color"});
      this.cmbNodalLoad.Location = new System.Drawing.Point(117, 82);
      this.cmbNodalLoad.Name = "cmbNodalLoad";
      this.cmbNodalLoad.Size = new System.Drawing.Size(266, 21);
      this.cmbNodalLoad.TabIndex = 7;
      this.cmbNodalLoad.SelectedIndexChanged += new System.EventHandler(this.cmbNodalLoad_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(13, 50);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(72, 16);
      this.label3.TabIndex = 6;
      this.label3.Text = "Member";
      // 
      // cmbMember
      // 
      this.cmbMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMember.Items.AddRange(new object[] {
            "Hide All",
            "Default",
            "Member Direction",
            "Section Size",
            "Eccentricity",
            "Material Color",
            "Group Color",
            "Local Axes"});
      this.cmbMember.Location = new System.Drawing.Point(117, 50);
      this.cmbMember.Name = "cmbMember";
      this.cmbMember.Size = new System.Drawing.Size(266, 21);
      this.cmbMember.TabIndex = 3;
      this.cmbMember.SelectedIndexChanged += new System.EventHandler(this.cmbMember_SelectedIndexChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.cmbPlotMode);
      this.groupBox1.Location = new System.Drawing.Point(7, 96);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(391, 57);
      this.groupBox1.TabIndex = 15;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Plot Mode";
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(16, 24);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(84, 16);
      this.label9.TabIndex = 12;
      this.label9.Text = "Plot Mode";
      // 
      // cmbPlotMode
      // 
      this.cmbPlotMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbPlotMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbPlotMode.Items.AddRange(new object[] {
            "Default",
            "Inelastic Event",
            "Max UR",
            "Fatigue"});
      this.cmbPlotMode.Location = new System.Drawing.Point(112, 24);
      this.cmbPlotMode.Name = "cmbPlotMode";
      this.cmbPlotMode.Size = new System.Drawing.Size(271, 21);
      this.cmbPlotMode.TabIndex = 11;
      this.cmbPlotMode.SelectedIndexChanged += new System.EventHandler(this.cmbPlotMode_SelectedIndexChanged);
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.Controls.Add(this.tabObjectDisp);
      this.tabControl1.Controls.Add(this.tabID);
      this.tabControl1.Controls.Add(this.tabSensitivity);
      this.tabControl1.Controls.Add(this.tabUnit);
      this.tabControl1.Controls.Add(this.tabLabel);
      this.tabControl1.Controls.Add(this.tabColor);
      this.tabControl1.Controls.Add(this.tabReaction);
      this.tabControl1.Controls.Add(this.tabEffects);
      this.tabControl1.Location = new System.Drawing.Point(10, 10);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(414, 257);
      this.tabControl1.TabIndex = 16;
      // 
      // tabObjectDisp
      // 
      this.tabObjectDisp.Controls.Add(this.label29);
      this.tabObjectDisp.Controls.Add(this.cmbBoundaryCond);
      this.tabObjectDisp.Controls.Add(this.label11);
      this.tabObjectDisp.Controls.Add(this.cmbMudline);
      this.tabObjectDisp.Controls.Add(this.label10);
      this.tabObjectDisp.Controls.Add(this.cmbNodalLoad);
      this.tabObjectDisp.Controls.Add(this.cmbNode);
      this.tabObjectDisp.Controls.Add(this.cmbMember);
      this.tabObjectDisp.Controls.Add(this.label7);
      this.tabObjectDisp.Controls.Add(this.label3);
      this.tabObjectDisp.Controls.Add(this.cmbWaterSurface);
      this.tabObjectDisp.Controls.Add(this.label6);
      this.tabObjectDisp.Location = new System.Drawing.Point(4, 22);
      this.tabObjectDisp.Name = "tabObjectDisp";
      this.tabObjectDisp.Padding = new System.Windows.Forms.Padding(3);
      this.tabObjectDisp.Size = new System.Drawing.Size(406, 231);
      this.tabObjectDisp.TabIndex = 0;
      this.tabObjectDisp.Text = "Object";
      this.tabObjectDisp.UseVisualStyleBackColor = true;
      // 
      // label29
      // 
      this.label29.Location = new System.Drawing.Point(13, 181);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(99, 17);
      this.label29.TabIndex = 16;
      this.label29.Text = "Boundary Cond.";
      // 
      // cmbBoundaryCond
      // 
      this.cmbBoundaryCond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbBoundaryCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBoundaryCond.Items.AddRange(new object[] {
            "Hide",
            "Small Icon",
            "Medium Icon",
            "Large Icon"});
      this.cmbBoundaryCond.Location = new System.Drawing.Point(118, 179);
      this.cmbBoundaryCond.Name = "cmbBoundaryCond";
      this.cmbBoundaryCond.Size = new System.Drawing.Size(266, 21);
      this.cmbBoundaryCond.TabIndex = 15;
      this.cmbBoundaryCond.SelectedIndexChanged += new System.EventHandler(this.cmbBoundaryCond_SelectedIndexChanged);
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(13, 147);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(80, 17);
      this.label11.TabIndex = 14;
      this.label11.Text = "Mudline/Soil";
      // 
      // cmbMudline
      // 
      this.cmbMudline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbMudline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMudline.Items.AddRange(new object[] {
            "Hide",
            "Show Mudline only",
            "Show Soil Profile"});
      this.cmbMudline.Location = new System.Drawing.Point(118, 147);
      this.cmbMudline.Name = "cmbMudline";
      this.cmbMudline.Size = new System.Drawing.Size(266, 21);
      this.cmbMudline.TabIndex = 13;
      this.cmbMudline.SelectedIndexChanged += new System.EventHandler(this.cmbMudline_SelectedIndexChanged);
      // 
      // tabID
      // 
      this.tabID.Controls.Add(this.label30);
      this.tabID.Controls.Add(this.cmbTextSize);
      this.tabID.Controls.Add(this.cmbNodalLoadID);
      this.tabID.Controls.Add(this.label24);
      this.tabID.Controls.Add(this.label8);
      this.tabID.Controls.Add(this.cmbApplicable);
      this.tabID.Controls.Add(this.cmbMemberID);
      this.tabID.Controls.Add(this.label5);
      this.tabID.Controls.Add(this.label4);
      this.tabID.Controls.Add(this.cmbNodeID);
      this.tabID.Location = new System.Drawing.Point(4, 22);
      this.tabID.Name = "tabID";
      this.tabID.Padding = new System.Windows.Forms.Padding(3);
      this.tabID.Size = new System.Drawing.Size(406, 231);
      this.tabID.TabIndex = 1;
      this.tabID.Text = "ID";
      this.tabID.UseVisualStyleBackColor = true;
      // 
      // label30
      // 
      this.label30.Location = new System.Drawing.Point(15, 20);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(84, 16);
      this.label30.TabIndex = 16;
      this.label30.Text = "Text Size";
      // 
      // cmbTextSize
      // 
      this.cmbTextSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbTextSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTextSize.Items.AddRange(new object[] {
            "Small",
            "Median",
            "Large"});
      this.cmbTextSize.Location = new System.Drawing.Point(111, 18);
      this.cmbTextSize.Name = "cmbTextSize";
      this.cmbTextSize.Size = new System.Drawing.Size(264, 21);
      this.cmbTextSize.TabIndex = 15;
      this.cmbTextSize.SelectedIndexChanged += new System.EventHandler(this.cmbTextSize_SelectedIndexChanged);
      // 
      // cmbNodalLoadID
      // 
      this.cmbNodalLoadID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNodalLoadID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNodalLoadID.Items.AddRange(new object[] {
            "None",
            "Full Name",
            "Fx Magitude",
            "Fy Magitude",
            "Fz Magitude",
            "Mx Magitude",
            "My Magitude",
            "Mz Magitude",
            "Resulting Force",
            "Resulting Moment",
            "Fx/Fy/Fz Magitudes",
            "Mx/Fy/Fz Magitudes"});
      this.cmbNodalLoadID.Location = new System.Drawing.Point(110, 157);
      this.cmbNodalLoadID.Name = "cmbNodalLoadID";
      this.cmbNodalLoadID.Size = new System.Drawing.Size(266, 21);
      this.cmbNodalLoadID.TabIndex = 13;
      this.cmbNodalLoadID.SelectedIndexChanged += new System.EventHandler(this.cmbNodalLoadID_SelectedIndexChanged);
      // 
      // label24
      // 
      this.label24.Location = new System.Drawing.Point(14, 157);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(72, 15);
      this.label24.TabIndex = 14;
      this.label24.Text = "Load";
      // 
      // tabSensitivity
      // 
      this.tabSensitivity.Controls.Add(this.groupBox4);
      this.tabSensitivity.Controls.Add(this.groupBox2);
      this.tabSensitivity.Location = new System.Drawing.Point(4, 22);
      this.tabSensitivity.Name = "tabSensitivity";
      this.tabSensitivity.Size = new System.Drawing.Size(406, 231);
      this.tabSensitivity.TabIndex = 2;
      this.tabSensitivity.Text = "Sensitivity";
      this.tabSensitivity.UseVisualStyleBackColor = true;
      // 
      // groupBox4
      // 
      this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox4.Controls.Add(this.nudNFSize);
      this.groupBox4.Controls.Add(this.label28);
      this.groupBox4.Controls.Add(this.nudNodeSize);
      this.groupBox4.Controls.Add(this.label12);
      this.groupBox4.Location = new System.Drawing.Point(12, 101);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(383, 107);
      this.groupBox4.TabIndex = 3;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Object Size";
      // 
      // nudNFSize
      // 
      this.nudNFSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.nudNFSize.Location = new System.Drawing.Point(176, 52);
      this.nudNFSize.Name = "nudNFSize";
      this.nudNFSize.Size = new System.Drawing.Size(191, 20);
      this.nudNFSize.TabIndex = 4;
      this.nudNFSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudNFSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudNFSize.ValueChanged += new System.EventHandler(this.nudNFSize_ValueChanged);
      // 
      // label28
      // 
      this.label28.Location = new System.Drawing.Point(16, 53);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(154, 16);
      this.label28.TabIndex = 3;
      this.label28.Text = "Nodal Force Display Size";
      // 
      // nudNodeSize
      // 
      this.nudNodeSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.nudNodeSize.Location = new System.Drawing.Point(176, 23);
      this.nudNodeSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudNodeSize.Name = "nudNodeSize";
      this.nudNodeSize.Size = new System.Drawing.Size(191, 20);
      this.nudNodeSize.TabIndex = 2;
      this.nudNodeSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudNodeSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudNodeSize.ValueChanged += new System.EventHandler(this.nudNodeSize_ValueChanged);
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(16, 24);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(100, 16);
      this.label12.TabIndex = 0;
      this.label12.Text = "Node Size";
      // 
      // tabUnit
      // 
      this.tabUnit.Controls.Add(this.groupBox3);
      this.tabUnit.Controls.Add(this.groupBox1);
      this.tabUnit.Location = new System.Drawing.Point(4, 22);
      this.tabUnit.Name = "tabUnit";
      this.tabUnit.Size = new System.Drawing.Size(406, 231);
      this.tabUnit.TabIndex = 3;
      this.tabUnit.Text = "Unit";
      this.tabUnit.UseVisualStyleBackColor = true;
      // 
      // tabLabel
      // 
      this.tabLabel.Controls.Add(this.txtCurrentPointerSize);
      this.tabLabel.Controls.Add(this.label25);
      this.tabLabel.Controls.Add(this.label13);
      this.tabLabel.Controls.Add(this.label14);
      this.tabLabel.Controls.Add(this.label15);
      this.tabLabel.Controls.Add(this.txtStaticTitle);
      this.tabLabel.Controls.Add(this.grpDynamicTitle);
      this.tabLabel.Location = new System.Drawing.Point(4, 22);
      this.tabLabel.Name = "tabLabel";
      this.tabLabel.Size = new System.Drawing.Size(406, 231);
      this.tabLabel.TabIndex = 5;
      this.tabLabel.Text = "Label";
      this.tabLabel.UseVisualStyleBackColor = true;
      // 
      // txtCurrentPointerSize
      // 
      this.txtCurrentPointerSize.Location = new System.Drawing.Point(299, 198);
      this.txtCurrentPointerSize.Name = "txtCurrentPointerSize";
      this.txtCurrentPointerSize.Size = new System.Drawing.Size(66, 20);
      this.txtCurrentPointerSize.TabIndex = 53;
      this.txtCurrentPointerSize.Text = "0";
      this.txtCurrentPointerSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtCurrentPointerSize.Leave += new System.EventHandler(this.txtCurrentPointerSize_Leave);
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(12, 201);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(238, 13);
      this.label25.TabIndex = 52;
      this.label25.Text = "Current Direction Pointer Size in Pixels (Set to 50)";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(12, 84);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(82, 13);
      this.label13.TabIndex = 51;
      this.label13.Text = "Dynamic Labels";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(42, -21);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(104, 13);
      this.label14.TabIndex = 50;
      this.label14.Text = "Left Top Cornor Title";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(12, 5);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(155, 13);
      this.label15.TabIndex = 49;
      this.label15.Text = "Static Label (shown if provided)";
      // 
      // txtStaticTitle
      // 
      this.txtStaticTitle.Location = new System.Drawing.Point(8, 23);
      this.txtStaticTitle.Multiline = true;
      this.txtStaticTitle.Name = "txtStaticTitle";
      this.txtStaticTitle.Size = new System.Drawing.Size(372, 51);
      this.txtStaticTitle.TabIndex = 48;
      this.txtStaticTitle.Leave += new System.EventHandler(this.txtStaticTitle_Leave);
      // 
      // grpDynamicTitle
      // 
      this.grpDynamicTitle.Controls.Add(this.label16);
      this.grpDynamicTitle.Controls.Add(this.txtTimeTitle);
      this.grpDynamicTitle.Controls.Add(this.label17);
      this.grpDynamicTitle.Controls.Add(this.txtLodStepTitle);
      this.grpDynamicTitle.Location = new System.Drawing.Point(8, 101);
      this.grpDynamicTitle.Name = "grpDynamicTitle";
      this.grpDynamicTitle.Size = new System.Drawing.Size(372, 82);
      this.grpDynamicTitle.TabIndex = 47;
      this.grpDynamicTitle.TabStop = false;
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(13, 20);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(39, 13);
      this.label16.TabIndex = 34;
      this.label16.Text = "Time =";
      // 
      // txtTimeTitle
      // 
      this.txtTimeTitle.Location = new System.Drawing.Point(57, 18);
      this.txtTimeTitle.Name = "txtTimeTitle";
      this.txtTimeTitle.Size = new System.Drawing.Size(300, 20);
      this.txtTimeTitle.TabIndex = 33;
      this.txtTimeTitle.Leave += new System.EventHandler(this.txtTimeTitle_Leave);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(14, 53);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(29, 13);
      this.label17.TabIndex = 32;
      this.label17.Text = "LS =";
      // 
      // txtLodStepTitle
      // 
      this.txtLodStepTitle.Location = new System.Drawing.Point(57, 51);
      this.txtLodStepTitle.Name = "txtLodStepTitle";
      this.txtLodStepTitle.Size = new System.Drawing.Size(300, 20);
      this.txtLodStepTitle.TabIndex = 31;
      this.txtLodStepTitle.Text = "LS=";
      this.txtLodStepTitle.Leave += new System.EventHandler(this.txtLodStepTitle_Leave);
      // 
      // tabColor
      // 
      this.tabColor.Controls.Add(this.label22);
      this.tabColor.Controls.Add(this.cmbColor);
      this.tabColor.Controls.Add(this.btnColorBackground);
      this.tabColor.Controls.Add(this.btnColorHighlighted);
      this.tabColor.Controls.Add(this.btnColorSelected);
      this.tabColor.Controls.Add(this.btnColorDefault);
      this.tabColor.Controls.Add(this.label21);
      this.tabColor.Controls.Add(this.label20);
      this.tabColor.Controls.Add(this.label19);
      this.tabColor.Controls.Add(this.label18);
      this.tabColor.Location = new System.Drawing.Point(4, 22);
      this.tabColor.Name = "tabColor";
      this.tabColor.Size = new System.Drawing.Size(406, 231);
      this.tabColor.TabIndex = 6;
      this.tabColor.Text = "Color";
      this.tabColor.UseVisualStyleBackColor = true;
      this.tabColor.Click += new System.EventHandler(this.tabColor_Click);
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(20, 16);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(139, 13);
      this.label22.TabIndex = 61;
      this.label22.Text = "Preconfigured Combinations";
      // 
      // cmbColor
      // 
      this.cmbColor.AutoCompleteCustomSource.AddRange(new string[] {
            "Original",
            "White Background",
            "Black Background",
            "Dark Blue Background"});
      this.cmbColor.FormattingEnabled = true;
      this.cmbColor.Items.AddRange(new object[] {
            "Original",
            "White Background",
            "Black Background",
            "Darkblue Background",
            "Lightblue Background"});
      this.cmbColor.Location = new System.Drawing.Point(187, 14);
      this.cmbColor.Name = "cmbColor";
      this.cmbColor.Size = new System.Drawing.Size(130, 21);
      this.cmbColor.TabIndex = 60;
      this.cmbColor.Text = "Original";
      this.cmbColor.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
      // 
      // btnColorBackground
      // 
      this.btnColorBackground.BackColor = System.Drawing.Color.Transparent;
      this.btnColorBackground.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnColorBackground.Location = new System.Drawing.Point(226, 47);
      this.btnColorBackground.Name = "btnColorBackground";
      this.btnColorBackground.Size = new System.Drawing.Size(40, 20);
      this.btnColorBackground.TabIndex = 59;
      this.btnColorBackground.UseVisualStyleBackColor = false;
      this.btnColorBackground.Click += new System.EventHandler(this.btnColorBackground_Click);
      // 
      // btnColorHighlighted
      // 
      this.btnColorHighlighted.BackColor = System.Drawing.Color.ForestGreen;
      this.btnColorHighlighted.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnColorHighlighted.Location = new System.Drawing.Point(226, 156);
      this.btnColorHighlighted.Name = "btnColorHighlighted";
      this.btnColorHighlighted.Size = new System.Drawing.Size(40, 20);
      this.btnColorHighlighted.TabIndex = 58;
      this.btnColorHighlighted.UseVisualStyleBackColor = false;
      this.btnColorHighlighted.Click += new System.EventHandler(this.btnColorHighlighted_Click);
      // 
      // btnColorSelected
      // 
      this.btnColorSelected.BackColor = System.Drawing.Color.Red;
      this.btnColorSelected.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnColorSelected.Location = new System.Drawing.Point(226, 118);
      this.btnColorSelected.Name = "btnColorSelected";
      this.btnColorSelected.Size = new System.Drawing.Size(40, 20);
      this.btnColorSelected.TabIndex = 57;
      this.btnColorSelected.UseVisualStyleBackColor = false;
      this.btnColorSelected.Click += new System.EventHandler(this.btnColorSelected_Click);
      // 
      // btnColorDefault
      // 
      this.btnColorDefault.BackColor = System.Drawing.Color.Black;
      this.btnColorDefault.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnColorDefault.Location = new System.Drawing.Point(226, 81);
      this.btnColorDefault.Name = "btnColorDefault";
      this.btnColorDefault.Size = new System.Drawing.Size(40, 20);
      this.btnColorDefault.TabIndex = 56;
      this.btnColorDefault.UseVisualStyleBackColor = false;
      this.btnColorDefault.Click += new System.EventHandler(this.btnColorDefault_Click);
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(20, 159);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(136, 13);
      this.label21.TabIndex = 55;
      this.label21.Text = "Color for Highlighted Object";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(20, 120);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(130, 13);
      this.label20.TabIndex = 54;
      this.label20.Text = "Color for Selected Objects";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(20, 83);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(113, 13);
      this.label19.TabIndex = 53;
      this.label19.Text = "Skeleton Default Color";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(20, 47);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(92, 13);
      this.label18.TabIndex = 52;
      this.label18.Text = "Background Color";
      // 
      // tabReaction
      // 
      this.tabReaction.Controls.Add(this.groupBox7);
      this.tabReaction.Location = new System.Drawing.Point(4, 22);
      this.tabReaction.Name = "tabReaction";
      this.tabReaction.Size = new System.Drawing.Size(406, 231);
      this.tabReaction.TabIndex = 7;
      this.tabReaction.Text = "Reactions";
      this.tabReaction.UseVisualStyleBackColor = true;
      // 
      // groupBox7
      // 
      this.groupBox7.Controls.Add(this.btnBcCheck3Ms);
      this.groupBox7.Controls.Add(this.btnBcCheck3Fs);
      this.groupBox7.Controls.Add(this.btnBcCheckAll);
      this.groupBox7.Controls.Add(this.btnBcUncheckAll);
      this.groupBox7.Controls.Add(this.chkBcMy);
      this.groupBox7.Controls.Add(this.chkBcMz);
      this.groupBox7.Controls.Add(this.chkBcMx);
      this.groupBox7.Controls.Add(this.chkBcFy);
      this.groupBox7.Controls.Add(this.chkBcFz);
      this.groupBox7.Controls.Add(this.chkBcFx);
      this.groupBox7.Location = new System.Drawing.Point(12, 9);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(378, 83);
      this.groupBox7.TabIndex = 0;
      this.groupBox7.TabStop = false;
      this.groupBox7.Text = "Boundary Reactions";
      // 
      // btnBcCheck3Ms
      // 
      this.btnBcCheck3Ms.Location = new System.Drawing.Point(283, 51);
      this.btnBcCheck3Ms.Name = "btnBcCheck3Ms";
      this.btnBcCheck3Ms.Size = new System.Drawing.Size(75, 23);
      this.btnBcCheck3Ms.TabIndex = 9;
      this.btnBcCheck3Ms.Text = "Check 3 M\'s";
      this.btnBcCheck3Ms.UseVisualStyleBackColor = true;
      this.btnBcCheck3Ms.Click += new System.EventHandler(this.btnBcCheck3Ms_Click);
      // 
      // btnBcCheck3Fs
      // 
      this.btnBcCheck3Fs.Location = new System.Drawing.Point(194, 51);
      this.btnBcCheck3Fs.Name = "btnBcCheck3Fs";
      this.btnBcCheck3Fs.Size = new System.Drawing.Size(75, 23);
      this.btnBcCheck3Fs.TabIndex = 8;
      this.btnBcCheck3Fs.Text = "Check 3 F\'s";
      this.btnBcCheck3Fs.UseVisualStyleBackColor = true;
      this.btnBcCheck3Fs.Click += new System.EventHandler(this.btnBcCheck3Fs_Click);
      // 
      // btnBcCheckAll
      // 
      this.btnBcCheckAll.Location = new System.Drawing.Point(105, 51);
      this.btnBcCheckAll.Name = "btnBcCheckAll";
      this.btnBcCheckAll.Size = new System.Drawing.Size(75, 23);
      this.btnBcCheckAll.TabIndex = 7;
      this.btnBcCheckAll.Text = "Check All";
      this.btnBcCheckAll.UseVisualStyleBackColor = true;
      this.btnBcCheckAll.Click += new System.EventHandler(this.button1_Click);
      // 
      // btnBcUncheckAll
      // 
      this.btnBcUncheckAll.Location = new System.Drawing.Point(18, 52);
      this.btnBcUncheckAll.Name = "btnBcUncheckAll";
      this.btnBcUncheckAll.Size = new System.Drawing.Size(75, 23);
      this.btnBcUncheckAll.TabIndex = 6;
      this.btnBcUncheckAll.Text = "Uncheck All";
      this.btnBcUncheckAll.UseVisualStyleBackColor = true;
      this.btnBcUncheckAll.Click += new System.EventHandler(this.btnBcUncheckAll_Click);
      // 
      // chkBcMy
      // 
      this.chkBcMy.AutoSize = true;
      this.chkBcMy.Location = new System.Drawing.Point(257, 28);
      this.chkBcMy.Name = "chkBcMy";
      this.chkBcMy.Size = new System.Drawing.Size(40, 17);
      this.chkBcMy.TabIndex = 5;
      this.chkBcMy.Text = "My";
      this.chkBcMy.UseVisualStyleBackColor = true;
      this.chkBcMy.CheckedChanged += new System.EventHandler(this.chkBcMy_CheckedChanged);
      // 
      // chkBcMz
      // 
      this.chkBcMz.AutoSize = true;
      this.chkBcMz.Location = new System.Drawing.Point(318, 28);
      this.chkBcMz.Name = "chkBcMz";
      this.chkBcMz.Size = new System.Drawing.Size(40, 17);
      this.chkBcMz.TabIndex = 4;
      this.chkBcMz.Text = "Mz";
      this.chkBcMz.UseVisualStyleBackColor = true;
      this.chkBcMz.CheckedChanged += new System.EventHandler(this.chkBcMz_CheckedChanged);
      // 
      // chkBcMx
      // 
      this.chkBcMx.AutoSize = true;
      this.chkBcMx.Location = new System.Drawing.Point(196, 28);
      this.chkBcMx.Name = "chkBcMx";
      this.chkBcMx.Size = new System.Drawing.Size(40, 17);
      this.chkBcMx.TabIndex = 3;
      this.chkBcMx.Text = "Mx";
      this.chkBcMx.UseVisualStyleBackColor = true;
      this.chkBcMx.CheckedChanged += new System.EventHandler(this.chkBcMx_CheckedChanged);
      // 
      // chkBcFy
      // 
      this.chkBcFy.AutoSize = true;
      this.chkBcFy.Location = new System.Drawing.Point(81, 28);
      this.chkBcFy.Name = "chkBcFy";
      this.chkBcFy.Size = new System.Drawing.Size(37, 17);
      this.chkBcFy.TabIndex = 2;
      this.chkBcFy.Text = "Fy";
      this.chkBcFy.UseVisualStyleBackColor = true;
      this.chkBcFy.CheckedChanged += new System.EventHandler(this.chkBcFy_CheckedChanged);
      // 
      // chkBcFz
      // 
      this.chkBcFz.AutoSize = true;
      this.chkBcFz.Location = new System.Drawing.Point(138, 28);
      this.chkBcFz.Name = "chkBcFz";
      this.chkBcFz.Size = new System.Drawing.Size(37, 17);
      this.chkBcFz.TabIndex = 1;
      this.chkBcFz.Text = "Fz";
      this.chkBcFz.UseVisualStyleBackColor = true;
      this.chkBcFz.CheckedChanged += new System.EventHandler(this.chkBcFz_CheckedChanged);
      // 
      // chkBcFx
      // 
      this.chkBcFx.AutoSize = true;
      this.chkBcFx.Location = new System.Drawing.Point(18, 28);
      this.chkBcFx.Name = "chkBcFx";
      this.chkBcFx.Size = new System.Drawing.Size(37, 17);
      this.chkBcFx.TabIndex = 0;
      this.chkBcFx.Text = "Fx";
      this.chkBcFx.UseVisualStyleBackColor = true;
      this.chkBcFx.CheckedChanged += new System.EventHandler(this.chkBcFx_CheckedChanged);
      // 
      // tabEffects
      // 
      this.tabEffects.Controls.Add(this.groupBox6);
      this.tabEffects.Controls.Add(this.groupBox5);
      this.tabEffects.Controls.Add(this.label23);
      this.tabEffects.Controls.Add(this.cmbColorsGradient);
      this.tabEffects.Location = new System.Drawing.Point(4, 22);
      this.tabEffects.Name = "tabEffects";
      this.tabEffects.Size = new System.Drawing.Size(406, 231);
      this.tabEffects.TabIndex = 4;
      this.tabEffects.Text = "Misc";
      this.tabEffects.UseVisualStyleBackColor = true;
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.nudEndReleaseDisplaySize);
      this.groupBox6.Controls.Add(this.label27);
      this.groupBox6.Controls.Add(this.label26);
      this.groupBox6.Controls.Add(this.cmbEndReleaseDisplay);
      this.groupBox6.Location = new System.Drawing.Point(11, 116);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(380, 55);
      this.groupBox6.TabIndex = 32;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "Member End Release Condition Display";
      // 
      // nudEndReleaseDisplaySize
      // 
      this.nudEndReleaseDisplaySize.Location = new System.Drawing.Point(310, 23);
      this.nudEndReleaseDisplaySize.Name = "nudEndReleaseDisplaySize";
      this.nudEndReleaseDisplaySize.Size = new System.Drawing.Size(61, 20);
      this.nudEndReleaseDisplaySize.TabIndex = 33;
      this.nudEndReleaseDisplaySize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudEndReleaseDisplaySize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.nudEndReleaseDisplaySize.ValueChanged += new System.EventHandler(this.nudEndReleaseDisplaySize_ValueChanged);
      // 
      // label27
      // 
      this.label27.Location = new System.Drawing.Point(271, 22);
      this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(35, 21);
      this.label27.TabIndex = 32;
      this.label27.Text = "Size";
      this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label26
      // 
      this.label26.Location = new System.Drawing.Point(9, 23);
      this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(38, 21);
      this.label26.TabIndex = 31;
      this.label26.Text = "Type";
      this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cmbEndReleaseDisplay
      // 
      this.cmbEndReleaseDisplay.FormattingEnabled = true;
      this.cmbEndReleaseDisplay.Items.AddRange(new object[] {
            "None",
            "FE Analysis DOF Release Code",
            "ASCE 10 CC End Restraint Code"});
      this.cmbEndReleaseDisplay.Location = new System.Drawing.Point(48, 23);
      this.cmbEndReleaseDisplay.Name = "cmbEndReleaseDisplay";
      this.cmbEndReleaseDisplay.Size = new System.Drawing.Size(216, 21);
      this.cmbEndReleaseDisplay.TabIndex = 30;
      this.cmbEndReleaseDisplay.SelectedIndexChanged += new System.EventHandler(this.cmbEndReleaseDisplay_SelectedIndexChanged);
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.chkMaxIRLabel);
      this.groupBox5.Controls.Add(this.chkInelasticLabel);
      this.groupBox5.Controls.Add(this.chkFatigueLabel);
      this.groupBox5.Location = new System.Drawing.Point(11, 50);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(380, 54);
      this.groupBox5.TabIndex = 29;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Top Left Corner Legend";
      // 
      // chkMaxIRLabel
      // 
      this.chkMaxIRLabel.AutoSize = true;
      this.chkMaxIRLabel.Location = new System.Drawing.Point(18, 24);
      this.chkMaxIRLabel.Name = "chkMaxIRLabel";
      this.chkMaxIRLabel.Size = new System.Drawing.Size(65, 17);
      this.chkMaxIRLabel.TabIndex = 26;
      this.chkMaxIRLabel.Text = "Max UR";
      this.chkMaxIRLabel.UseVisualStyleBackColor = true;
      this.chkMaxIRLabel.CheckedChanged += new System.EventHandler(this.chkMaxIRLabel_CheckedChanged);
      // 
      // chkInelasticLabel
      // 
      this.chkInelasticLabel.AutoSize = true;
      this.chkInelasticLabel.Location = new System.Drawing.Point(249, 24);
      this.chkInelasticLabel.Name = "chkInelasticLabel";
      this.chkInelasticLabel.Size = new System.Drawing.Size(96, 17);
      this.chkInelasticLabel.TabIndex = 28;
      this.chkInelasticLabel.Text = "Inelastic Event";
      this.chkInelasticLabel.UseVisualStyleBackColor = true;
      this.chkInelasticLabel.CheckedChanged += new System.EventHandler(this.chkInelasticLabel_CheckedChanged);
      // 
      // chkFatigueLabel
      // 
      this.chkFatigueLabel.AutoSize = true;
      this.chkFatigueLabel.Location = new System.Drawing.Point(120, 24);
      this.chkFatigueLabel.Name = "chkFatigueLabel";
      this.chkFatigueLabel.Size = new System.Drawing.Size(90, 17);
      this.chkFatigueLabel.TabIndex = 27;
      this.chkFatigueLabel.Text = "Fatigue Label";
      this.chkFatigueLabel.UseVisualStyleBackColor = true;
      this.chkFatigueLabel.CheckedChanged += new System.EventHandler(this.chkFatigueLabel_CheckedChanged);
      // 
      // label23
      // 
      this.label23.Location = new System.Drawing.Point(8, 10);
      this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(148, 37);
      this.label23.TabIndex = 25;
      this.label23.Text = "Color Effect: Members with Two Colors";
      // 
      // cmbColorsGradient
      // 
      this.cmbColorsGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbColorsGradient.FormattingEnabled = true;
      this.cmbColorsGradient.Items.AddRange(new object[] {
            "Discrete",
            "Linear Gradient"});
      this.cmbColorsGradient.Location = new System.Drawing.Point(164, 10);
      this.cmbColorsGradient.Margin = new System.Windows.Forms.Padding(4);
      this.cmbColorsGradient.Name = "cmbColorsGradient";
      this.cmbColorsGradient.Size = new System.Drawing.Size(227, 21);
      this.cmbColorsGradient.TabIndex = 24;
      this.cmbColorsGradient.SelectedIndexChanged += new System.EventHandler(this.cmbColorsGradient_SelectedIndexChanged);
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(135, 276);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(140, 27);
      this.btnClose.TabIndex = 17;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // FrmDisplayDefaults
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(432, 311);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.tabControl1);
      this.Name = "FrmDisplayDefaults";
      this.Text = "Display Defaults";
      this.Load += new System.EventHandler(this.FrmDisplayDefaults_Load);
      this.groupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudMemberSensitivity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNodeSensitivity)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabObjectDisp.ResumeLayout(false);
      this.tabID.ResumeLayout(false);
      this.tabSensitivity.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudNFSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNodeSize)).EndInit();
      this.tabUnit.ResumeLayout(false);
      this.tabLabel.ResumeLayout(false);
      this.tabLabel.PerformLayout();
      this.grpDynamicTitle.ResumeLayout(false);
      this.grpDynamicTitle.PerformLayout();
      this.tabColor.ResumeLayout(false);
      this.tabColor.PerformLayout();
      this.tabReaction.ResumeLayout(false);
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.tabEffects.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudEndReleaseDisplaySize)).EndInit();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion //Windows Form Designer generated code

    /// <summary>
    /// Runs when the form is first shown. The three label boxes are filled before the try block, so
    /// they are set even if a later assignment throws. Assigning Text does not raise Leave, so
    /// nothing is written back.
    /// </summary>
    private void FrmDisplayDefaults_Load(object sender, System.EventArgs e) {
      this.txtStaticTitle.Text        = DbScreen.DisplayStaticLabel;
      this.txtTimeTitle.Text          = DbScreen.DisplayDynamicTimeLabel;
      this.txtLodStepTitle.Text       = DbScreen.DisplayDynamicLsLabel;

      // Load combo values
      this.cmbMember.Items.Clear();
      // AddRange keeps array order, so combo index n is entry n of DbGenericMember.DisplayMembers,
      // which is the value DbScreen.ShowMember holds.
      this.cmbMember.Items.AddRange(DbGenericMember.DisplayMembers);
      // Lets the list show every entry without a scroll bar. The designer item lists are replaced
      // above, so the count comes from DbGenericMember.
      this.cmbMember.MaxDropDownItems = this.cmbMember.Items.Count;

      // Same clear, refill and size-to-count steps as cmbMember, using the member ID list.
      this.cmbMemberID.Items.Clear();
      this.cmbMemberID.Items.AddRange(DbGenericMember.DisplayIdMember);
      this.cmbMemberID.MaxDropDownItems = this.cmbMemberID.Items.Count;

      this.cmbUnitSystem.Items.Clear();
      // Items now follow UnitSystem.Names order. Both Load and cmbUnitSystem_SelectedIndexChanged
      // map between index and name through that array.
      this.cmbUnitSystem.Items.AddRange(UnitSystem.Names);

      // A stored index outside a combo's item range, or a number outside a NumericUpDown's
      // Minimum..Maximum, throws here. That skips every later assignment, so those controls keep
      // their designer values. The sensitivity and node size boxes allow 0 to 20.
      try {
        // Numericals
        this.cmbEndReleaseDisplay.SelectedIndex   = DbScreen.EndReleaseDrawCode;
        // The end-release combo is set first, so a bad stored code there stops every later control
        // from loading. NumericUpDown.Value takes a decimal, and each int converts to it
        // implicitly.
        this.nudEndReleaseDisplaySize.Value       = DbScreen.EndReleaseDrawSize;
        this.nudNodeSensitivity.Value             = DbScreen.JointAperture;
        this.nudMemberSensitivity.Value           = DbScreen.MemberAperture;
        this.nudNodeSize.Value                    = DbScreen.NodeDisplaySize;
        // This box shows and edits DrNodalForce.LOADDIM, a value kept outside DbScreen.
        this.nudNFSize.Value                      = DrNodalForce.LOADDIM;

        // Combo boxes
        this.cmbApplicable.SelectedIndex          = DbScreen.ShowOnlySelectedObjectId;
        // A stored -1 only clears the selection. Values below -1, or equal to or above
        // Items.Count, throw, for example 4 in the four-item node ID list.
        this.cmbNodeID.SelectedIndex              = DbScreen.ShowNodeId;
        this.cmbMemberID.SelectedIndex            = DbScreen.ShowMemberId;
        this.cmbNodalLoadID.SelectedIndex         = DbScreen.ShowNodalLoadId;
        this.cmbTextSize.SelectedIndex            = DbScreen.DisplayTextSize;
        this.cmbWaterSurface.SelectedIndex        = DbScreen.ShowWaterSurface;
        this.cmbMudline.SelectedIndex             = DbScreen.ShowMudline;
        this.cmbBoundaryCond.SelectedIndex        = DbScreen.ShowBoundaryCondition;
        this.cmbNodalLoad.SelectedIndex           = DbScreen.ShowLoad;
        this.cmbMember.SelectedIndex              = DbScreen.ShowMember;
        this.cmbNode.SelectedIndex                = DbScreen.ShowNode;
        this.cmbPlotMode.SelectedIndex            = DbScreen.PlotMode;

        // The index is taken from the project property rather than DbScreen.Unit, matching what
        // cmbUnitSystem_SelectedIndexChanged stores.
        UnitSystem currentUnitSystem              = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        // For the combo to show the stored system, Current must equal that system's position in
        // UnitSystem.Names, the array Load put into the list.
        this.cmbUnitSystem.SelectedIndex          = currentUnitSystem.Current;

        this.cmbColorsGradient.SelectedIndex      = DbScreen.ColorsGraident;

        // The three legend check boxes have no NoReset guard. Checking one here writes the same
        // value back and calls ReDraw.
        this.chkMaxIRLabel.Checked                = DbScreen.LabelMaxIR;
        this.chkInelasticLabel.Checked            = DbScreen.LabelInelastic;
        this.chkFatigueLabel.Checked              = DbScreen.LabelFatigue;
        // This assignment raises no handler, because the box writes back only on Leave.
        this.txtCurrentPointerSize.Text           = DbScreen.DisplayCurrentDirectionSize.ToString();

        // The reaction check boxes fire CheckedChanged here, but NoReset still blocks the
        // write-back.
        SetBoundaryCondtionsToScreen();
        // Shows the live DbScreen colours, which can differ from the Original fields if DbScreen
        // changed between construction and Load.
        SetColors(DbScreen.BackgroundColor, DbScreen.DefaultColor, DbScreen.QuerySelectColor, DbScreen.HighlightedColor);

      } catch {
        // The dialog still opens with whatever was set before the failure.
        MessageBox.Show("Fail to set some of the initial parameters.");
      }
      // Cleared even after a failure, so every later change applies immediately.
      NoReset = false;
    }

    /// <summary>
    /// Called only from Load, while NoReset is still true, so the six CheckedChanged events it
    /// raises neither store nor redraw.
    /// </summary>
    private void SetBoundaryCondtionsToScreen() {
      Bool6D reactions      = DbScreen.DisplayBoundaryReactions;
      // A null stored value is treated as a fresh Bool6D.
      if (reactions == null) reactions = new Bool6D();
      // Data is ordered Fx, Fy, Fz, Mx, My, Mz, matching the Bool6D constructor used in
      // GetBoundaryCondtionsFromScreen.
      this.chkBcFx.Checked  = reactions.Data[0];
      this.chkBcFy.Checked  = reactions.Data[1];
      this.chkBcFz.Checked  = reactions.Data[2];
      this.chkBcMx.Checked  = reactions.Data[3];
      this.chkBcMy.Checked  = reactions.Data[4];
      this.chkBcMz.Checked  = reactions.Data[5];
    }
    /// <summary>
    /// Packs the boxes in Fx, Fy, Fz, Mx, My, Mz order. For example, with Fx and Mz ticked, Data is
    /// true, false, false, false, false, true.
    /// </summary>
    private Bool6D GetBoundaryCondtionsFromScreen() {
      Bool6D reactions = new Bool6D(this.chkBcFx.Checked, this.chkBcFy.Checked, this.chkBcFz.Checked, 
                                    this.chkBcMx.Checked, this.chkBcMy.Checked, this.chkBcMz.Checked);
      // No reaction ticked is stored as null, not as an all-false Bool6D.
      if (reactions.IsAllFalse()) return null;
      return reactions;
    }
      /// <summary>
      /// Opens FrmDisplayUnits modally with this form as owner, and returns when that dialog
      /// closes.
      /// </summary>
      private void btnDisplayUnits_Click(object sender, System.EventArgs e) {
      FrmDisplayUnits frm = new FrmDisplayUnits();
      frm.ShowDialog(this);
    }

    /// <summary>
    /// Delegates the comparison to ObjectUtil.Equal.
    /// </summary>
    private bool TextEquals(string str1, string str2) {
      return ObjectUtil.Equal(str1,str2);
    }

    #region Misc

    private void tabColor_Click(object sender, EventArgs e) { }
    #endregion //Misc

    // Setting Color ////////////////////////////////////////////////////////////////////////

    #region SetColors

    private void btnColorBackground_Click(object sender, System.EventArgs e) {
      // The chosen colour is read back from the button's BackColor after SetColor returns.
      SetColor(btnColorBackground);
      // The background change uses ReDraw, while the other three colour buttons call NewDraw.
      DbScreen.BackgroundColor = this.btnColorBackground.BackColor;
      DbScreen.ReDraw();
    }

    private void btnColorDefault_Click(object sender, EventArgs e) {
      SetColor(btnColorDefault);
      DbScreen.DefaultColor = this.btnColorDefault.BackColor;
      DbScreen.NewDraw();
    }

    private void btnColorSelected_Click(object sender, System.EventArgs e) {
      SetColor(btnColorSelected);
      DbScreen.QuerySelectColor = this.btnColorSelected.BackColor;
      DbScreen.NewDraw();
    }

    private void btnColorHighlighted_Click(object sender, EventArgs e) {
      SetColor(btnColorHighlighted);
      DbScreen.HighlightedColor = this.btnColorHighlighted.BackColor;
      DbScreen.NewDraw();
    }

    /// <summary>
    /// cmbColor is editable. Typed text does not change SelectedIndex, so only a list pick gets
    /// here. Load never sets this combo.
    /// </summary>
    private void cmbColor_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset) return;
      if (this.cmbColor.SelectedIndex == 1) {
        // Preset 1 gives a white background, a black skeleton, red selection and an opaque pure
        // green highlight (ARGB 255, 0, 255, 0).
        SetColors(Color.White, Color.Black, Color.Red, Color.FromArgb(255,0,255,0));
      } else if (this.cmbColor.SelectedIndex == 2) {
        SetColors(Color.Black, Color.Yellow, Color.Red, Color.Cyan);
      } else if (this.cmbColor.SelectedIndex == 3) {
        // FromArgb(255,0,0,64) is an opaque dark blue: red 0, green 0, blue 64.
        SetColors(Color.FromArgb(255,0,0,64), Color.Cyan, Color.Red, Color.Yellow);
      } else if (this.cmbColor.SelectedIndex == 4) {
        // The background is opaque RGB 78, 129, 178, paired with a yellow skeleton and a lime
        // highlight.
        SetColors(Color.FromArgb(255,78,129,178), Color.Yellow, Color.Red, Color.Lime);
      } else {
        // Index 0 ("Original") and -1 both restore the colours captured at construction.
        SetColors(OriginalBackgroundColor, OriginalDefaultColor, OriginalQuerySelectColor, OriginalHighlightedColor);
      }
      // The buttons hold the result of the preset, so DbScreen is updated from them in one place
      // for every branch.
      DbScreen.QuerySelectColor   = btnColorSelected.BackColor;
      DbScreen.BackgroundColor    = btnColorBackground.BackColor;
      DbScreen.HighlightedColor   = btnColorHighlighted.BackColor;
      DbScreen.DefaultColor       = btnColorDefault.BackColor;
      DbScreen.NewDraw();
    }

    /// <summary>
    /// Updates the buttons only. Callers copy the colours to DbScreen themselves; Load relies on
    /// this to show current colours without writing them.
    /// </summary>
    private void SetColors(Color background, Color defaultColor, Color select, Color highlight) {
      // Setting BackColor raises no handler in this form, so painting the swatches never writes to
      // DbScreen by itself.
      btnColorBackground.BackColor = background;
      btnColorDefault.BackColor = defaultColor;
      btnColorSelected.BackColor = select;
      btnColorHighlighted.BackColor = highlight;
    }

    #endregion SetColors

    // Setting Color ////////////////////////////////////////////////////////////////////////////

    private void cmbPlotMode_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // Stored codes follow item order: 0 Default, 1 Inelastic Event, 2 Max UR, 3 Fatigue.
      DbScreen.PlotMode = this.cmbPlotMode.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbColorsGradient_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // Index 0 is Discrete and 1 is Linear Gradient.
      DbScreen.ColorsGraident = this.cmbColorsGradient.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbUnitSystem_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // The property is written first and then read back, so DbScreen.Unit gets the same string
      // that was stored. No redraw follows.
      GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[this.cmbUnitSystem.SelectedIndex]);
      DbScreen.Unit.SetCurrent(GS.GetString(CapPropList.UNIT_SYSTEM));
    }

    private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // Index 0 is Hide All and 1 is Shown.
      DbScreen.ShowNode = this.cmbNode.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbMember_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      DbScreen.ShowMember = this.cmbMember.SelectedIndex;
      // Runs after ShowMember is stored, so it sees the new selection.
      DbScreen.SetDefaultShowMemberEccentricities();
      DbScreen.NewDraw();
    }

    private void cmbNodalLoad_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // Index 0 is Hide All, 1 Default, 2 Load Pattern Color.
      DbScreen.ShowLoad = this.cmbNodalLoad.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbWaterSurface_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // Index 0 is Hide, 1 Shown, 2 Shown with the mean water line.
      DbScreen.ShowWaterSurface = cmbWaterSurface.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbMudline_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // Index 0 is Hide, 1 mudline only, 2 the soil profile.
      DbScreen.ShowMudline = cmbMudline.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbApplicable_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // Stores 0 for visible objects, 1 for selected and 2 for the highlighted object.
      DbScreen.ShowOnlySelectedObjectId = this.cmbApplicable.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbNodeID_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // Index 0 is None, 1 Name, 2 SeaStar ID, 3 Z Coordinate.
      DbScreen.ShowNodeId = this.cmbNodeID.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbMemberID_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // This is an index into DbGenericMember.DisplayIdMember as loaded in Load.
      DbScreen.ShowMemberId = this.cmbMemberID.SelectedIndex;
      DbScreen.NewDraw();
    }

    private void cmbNodalLoadID_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (NoReset) return;
      // This is an index into the twelve designer items of cmbNodalLoadID, from 0 (None) to 11.
      DbScreen.ShowNodalLoadId = this.cmbNodalLoadID.SelectedIndex;
      DbScreen.NewDraw();
    }

    #region SelectSensitivity

    private void nudNodeSensitivity_ValueChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // Only the pick aperture changes here, so no redraw is requested.
      DbScreen.jointAperture    = (int)nudNodeSensitivity.Value;
    }

    private void nudMemberSensitivity_ValueChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // The decimal Value is cast to int, giving a whole number from 0 to 20. The value is written
      // to memberAperture, and no redraw is requested.
      DbScreen.memberAperture   = (int)nudMemberSensitivity.Value;
    }

    private void nudNodeSize_ValueChanged(object sender, System.EventArgs e) {
      if (NoReset)  return;
      // Node size changes what is drawn, so unlike the two apertures it is followed by NewDraw.
      DbScreen.NodeDisplaySize  = (int)this.nudNodeSize.Value;
      DbScreen.NewDraw();
    }
    #endregion //SelectSensitivity

    #region Label
    // Label
    private void txtStaticTitle_Leave(object sender, EventArgs e) {
      if (NoReset) return;
      // The label is saved only when focus leaves the box, so typing alone changes nothing on
      // screen. The static label uses NewDraw, while the two dynamic labels use ReDraw.
      DbScreen.DisplayStaticLabel   = this.txtStaticTitle.Text;
      DbScreen.NewDraw();
    }

    private void txtTimeTitle_Leave(object sender, EventArgs e) {
      if (NoReset) return;
      DbScreen.DisplayDynamicTimeLabel  = this.txtTimeTitle.Text;
      DbScreen.ReDraw();
    }
    private void txtLodStepTitle_Leave(object sender, System.EventArgs e) {
      if (NoReset) return;
      DbScreen.DisplayDynamicLsLabel    = this.txtLodStepTitle.Text;
      DbScreen.ReDraw();
    }
    #endregion //Label

    private void btnClose_Click(object sender, EventArgs e) {
      // As the form's CancelButton, this button also handles Escape. Values already written to
      // DbScreen stay as they are.
      Close();
    }

    #region LabelNotification
    private void chkMaxIRLabel_CheckedChanged(object sender, EventArgs e) {
      // Copies Checked into LabelMaxIR, and ReDraw follows in both branches.
      if (this.chkMaxIRLabel.Checked) {
        DbScreen.LabelMaxIR = true;
      } else {
        DbScreen.LabelMaxIR = false;
      }
      DbScreen.ReDraw();
    }

    private void chkFatigueLabel_CheckedChanged(object sender, EventArgs e) {
      // Same pattern as the Max UR box, for LabelFatigue.
      if (this.chkFatigueLabel.Checked) {
        DbScreen.LabelFatigue = true;
      } else {
        DbScreen.LabelFatigue = false;
      }
      DbScreen.ReDraw();
    }

    private void chkInelasticLabel_CheckedChanged(object sender, EventArgs e) {
      // Same pattern, for LabelInelastic.
      if (this.chkInelasticLabel.Checked) {
        DbScreen.LabelInelastic = true;
      } else {
        DbScreen.LabelInelastic = false;
      }
      DbScreen.ReDraw();
    }
    #endregion LabelNotification

    /// <summary>
    /// No NoReset guard and no redraw. The value is used on the next draw.
    /// </summary>
    private void txtCurrentPointerSize_Leave(object sender, EventArgs e) {
      // Writes straight into the DbScreen field. Text that does not parse as an int sets it to 0,
      // because TryParse zeroes its out value on failure.
      int.TryParse(this.txtCurrentPointerSize.Text, out DbScreen.DisplayCurrentDirectionSize);
    }

    private void cmbEndReleaseDisplay_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      // Index 0 is None, 1 the FE analysis DOF release code, 2 the ASCE 10 CC end restraint code.
      DbScreen.EndReleaseDrawCode = this.cmbEndReleaseDisplay.SelectedIndex;
      DbScreen.ReDraw();
    }

    private void nudEndReleaseDisplaySize_ValueChanged(object sender, EventArgs e) {
      if (NoReset) return;
      // The cast drops any fraction. With the default range, the value is 0 to 100.
      DbScreen.EndReleaseDrawSize = (int) (this.nudEndReleaseDisplaySize.Value);
      DbScreen.ReDraw();
    }

    private void nudNFSize_ValueChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      // LOADDIM is set on the DrNodalForce type, so the new size applies to nodal forces drawn
      // from this NewDraw on.
      DrNodalForce.LOADDIM = (int) this.nudNFSize.Value;
      DbScreen.NewDraw();
    }

    private void cmbBoundaryCond_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      DbScreen.ShowBoundaryCondition = cmbBoundaryCond.SelectedIndex;
      // End figures are cleared before NewDraw, so the redraw does not reuse figures made under
      // the previous setting.
      DrNode.ClearEndFigures();
      DbScreen.NewDraw();
    }

    #region BoundaryConditons

    /// <summary>
    /// Each box that was ticked fires its handler as it clears, and the last one stores null
    /// because none remain ticked.
    /// </summary>
    private void btnBcUncheckAll_Click(object sender, EventArgs e) {
      if (NoReset)  return;
      SetBoundaryConditions(false, false);
    }

    /// <summary>
    /// Reads all six boxes, so it stores the full state whichever box changed.
    /// </summary>
    private void ReDrawAfterSetBoundayConditions() {
      // When all six boxes are clear, this stores null, following GetBoundaryCondtionsFromScreen.
      DbScreen.DisplayBoundaryReactions = GetBoundaryCondtionsFromScreen();
      DbScreen.NewDraw();
    }

    /// <summary>
    /// With NoReset false, each Checked value that actually changes fires CheckedChanged. That
    /// stores the reactions and redraws once per change, up to six times, before the final NewDraw
    /// here.
    /// </summary>
    private void SetBoundaryConditions(bool flagF, bool flagM) {
      // Example: from all clear, flagF true and flagM false flip Fx, Fy and Fz. That gives three
      // stores and three NewDraw calls before the one below.
      this.chkBcFx.Checked = flagF;
      this.chkBcFy.Checked = flagF;
      this.chkBcFz.Checked = flagF;
      this.chkBcMx.Checked = flagM;
      this.chkBcMy.Checked = flagM;
      this.chkBcMz.Checked = flagM;
      DbScreen.NewDraw();
    }

    #endregion //BoundaryConditons

    /// <summary>
    /// Handler for the "Check All" button.
    /// </summary>
    private void button1_Click(object sender, EventArgs e) {
      if (NoReset)  return;
      // Ticks all six boxes, and each box that was unticked stores and redraws as it changes.
      SetBoundaryConditions(true, true);
    }

    private void chkBcFx_CheckedChanged(object sender, EventArgs e) {
      // All six box handlers are the same, because ReDrawAfterSetBoundayConditions rereads every
      // box rather than the one that changed.
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void chkBcFy_CheckedChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void chkBcFz_CheckedChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void chkBcMx_CheckedChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void chkBcMy_CheckedChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void chkBcMz_CheckedChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      ReDrawAfterSetBoundayConditions();
    }

    private void btnBcCheck3Fs_Click(object sender, EventArgs e) {
      if (NoReset)  return;
      SetBoundaryConditions(true, false);
      // Stores the reactions even when no box changed state, and so no CheckedChanged fired.
      ReDrawAfterSetBoundayConditions();
    }

    private void btnBcCheck3Ms_Click(object sender, EventArgs e) {
      if (NoReset)  return;
      // Mirror of the 3 F's button: forces are cleared and moments ticked, then the state is
      // stored once more.
      SetBoundaryConditions(false, true);
      ReDrawAfterSetBoundayConditions();
    }

    private void cmbTextSize_SelectedIndexChanged(object sender, EventArgs e) {
      if (NoReset)  return;
      // Stores the index (0 Small, 1 Median, 2 Large) and redraws with NewDraw.
      DbScreen.DisplayTextSize = cmbTextSize.SelectedIndex;
      DbScreen.NewDraw();
    }
  }
}
