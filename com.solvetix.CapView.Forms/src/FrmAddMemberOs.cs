/*
 * Drives a Windows Forms dialog that splits or joins structural members picked on the main screen.
 * cmbConfiguration selects one of three modes: split one member by ratio, length, segment count or
 * coordinate plane; join a chain of selected members pair by pair; or split every selected member
 * by one rule. The Apply/Add button runs Add, which calls Add1. Add1 first validates input for the
 * current mode, then records undo state, runs the join or split path and redraws. Splits end in
 * AddSplitDirect, which creates nodes named from txtNode (advanced after each use), can push them
 * sideways by an out-of-straightness offset, adds the pieces and deletes the original member.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Members used below such as undo, dbMember, dbNode, dbMemLoad, DeleteMember, DeleteNode,
	/// AddNode2 and AddSingleMemberDirect are inherited from FrmAddMemberBase.
	/// </summary>
	public class FrmAddMemberOs : FrmAddMemberBase
	{
        /// <summary>
        /// The values are the indices of cmbConfiguration and of both string arrays below, so all
        /// three must stay in the same order.
        /// </summary>
        private enum CONFIGURATIONS
        {
            SPLIT = 0,
            JOIN = 1,
            MULTIPLE_SPLITS = 2
        };

        /// <summary>
        /// Loaded into cmbConfiguration by the constructor, replacing the designer's single
        /// placeholder item, so item index and enum value coincide.
        /// </summary>
        private static String [] CONFIGURATION_NAMES = new String []
                            { "Split",
                              "Join",
                              "Multiple Splits"
                            };

        /// <summary>
        /// Indexed by configurationSelectedInex in SetConfiguration and shown in lblInstruction;
        /// there must be one entry per enum value.
        /// </summary>
        private static String [] CONFIGURATION_INSTRUCTIONS = new String []
                            { "Instructions: <Cntl> click Left Mouse Button to select member to be split "
                            + "followed by the node relative to which member end the first node is generated, "
                            + "then click Add/Appy button to split."
                            + " To review selected objects, click <f11> key when the main screen is active.", 
                              "Instructions: <Cntl> click Left Mouse Button to select the 2 or more members to be joined, "
                            + "then click Add/Apply button to join them pair-by-pair. "
                            + " To review selected objects, press <f11> key when the main screen is active.",
                              "Instructions: <Cntl> click Left Mouse Button to select member to be split one by one, "
                            + "then click Add/Apply button to split all selected members in one click. "
                            + " To review selected objects, click <f11> key when the main screen is active."
                            };

        /// <summary>
        /// Static, so the last chosen mode is shared by all instances of the form. Add1 switches on
        /// this field rather than on the combo box, and SetConfiguration is the only place that
        /// writes it.
        /// </summary>
        private static int configurationSelectedInex = (int) CONFIGURATIONS.SPLIT;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ComboBox cmbConfiguration;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblInstruction;
        private Button btnUndo;
        private Button btnAdd;
        private Panel pnlNodeName;
        private TextBox txtNode;
        private Label label7;
        private Label lblSplitUnit;
        private TextBox txtSplitValue;
        private Label lblSplitValue;
        private Label lblType;
        private ComboBox cmbSplitType;
        private GroupBox grpOFS;
        private TextBox txtOFS;
        private Label label1;
        private CheckBox chkOFS;
	    private Label label3;
	    private ComboBox cmbOSF;
	    private Label label10;
        private CheckBox chkSplitWarning;
	    private ComboBox cmbUnit1;
	    private Label label13;
        private Panel pnlSplit;
        /// <summary>
        /// The form's own unit system, seeded from Unit.Current in the constructor. Changing
        /// cmbUnit1 alters only this object, which GetSplitValue, GetMultipleSplitValue and the
        /// error messages use to convert between display and database lengths.
        /// </summary>
        private UnitSystem LocalUnit = new UnitSystem(0);
		/// <summary>
		/// The two indices preselect the mode and the split type. Controls exist only after
		/// InitializeComponent. The mode is set before the split type because SetConfiguration
		/// clears and refills cmbSplitType, which would discard an earlier choice.
		/// </summary>
		public FrmAddMemberOs(IAddAction parent, int cmbConfigurationIdx, int cmbSplitTypeIdx) : base(parent) 
		{
			LocalUnit.Current = Unit.Current;
			InitializeComponent();

			// Setting SelectedIndex raises cmbUnit_SelectedIndexChanged, which calls
			// SetConfiguration while cmbConfiguration still has no selected index; the guard there
			// returns early.
			cmbUnit1.Items.AddRange(UnitSystem.Names);
			cmbUnit1.SelectedIndex = LocalUnit.Current;

			cmbOSF.SelectedIndex = 0;
			chkSplitWarning.Checked = true;

			// Clearing removes the designer's "Single Member" item so that positions match
			// CONFIGURATIONS.
			cmbConfiguration.Items.Clear();
			cmbConfiguration.Items.AddRange(CONFIGURATION_NAMES);
			// Changing the index from -1 raises cbmConfiguration_SelectedIndexChanged, and
			// SetConfiguration is then called again explicitly, so panels, instructions and the
			// split-type list match the mode either way.
			cmbConfiguration.SelectedIndex = cmbConfigurationIdx;
			SetConfiguration();
			
			// Interpreted against the list SetConfiguration just loaded, whose order differs
			// between SPLIT and MULTIPLE_SPLITS; an index outside that list throws.
			cmbSplitType.SelectedIndex = cmbSplitTypeIdx;
			if (cmbConfigurationIdx == 6) 
			{
				chkOFS.Checked = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only when disposing from code are the designer components released; the base class
			// handles the rest in both cases.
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
            this.pnlNodeName = new System.Windows.Forms.Panel();
            this.txtNode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbUnit1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlSplit.SuspendLayout();
            this.grpOFS.SuspendLayout();
            this.pnlNodeName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(5, 379);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(346, 86);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "Instructions: Fill the Member Data form then <Shift> click Right Mouse Button to add a single node. ";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.Location = new System.Drawing.Point(19, 472);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(87, 23);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 7);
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
            this.cmbConfiguration.Location = new System.Drawing.Point(87, 3);
            this.cmbConfiguration.MaxDropDownItems = 20;
            this.cmbConfiguration.Name = "cmbConfiguration";
            this.cmbConfiguration.Size = new System.Drawing.Size(160, 21);
            this.cmbConfiguration.TabIndex = 3;
            this.cmbConfiguration.SelectedIndexChanged += new System.EventHandler(this.cbmConfiguration_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pnlSplit);
            this.panel1.Location = new System.Drawing.Point(4, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(343, 276);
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
            this.pnlSplit.Location = new System.Drawing.Point(4, 4);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(332, 259);
            this.pnlSplit.TabIndex = 76;
            // 
            // chkSplitWarning
            // 
            this.chkSplitWarning.AutoSize = true;
            this.chkSplitWarning.Location = new System.Drawing.Point(17, 89);
            this.chkSplitWarning.Name = "chkSplitWarning";
            this.chkSplitWarning.Size = new System.Drawing.Size(136, 17);
            this.chkSplitWarning.TabIndex = 79;
            this.chkSplitWarning.Text = "Data check before split";
            this.chkSplitWarning.UseVisualStyleBackColor = true;
            // 
            // chkOFS
            // 
            this.chkOFS.AutoSize = true;
            this.chkOFS.Location = new System.Drawing.Point(18, 121);
            this.chkOFS.Name = "chkOFS";
            this.chkOFS.Size = new System.Drawing.Size(193, 17);
            this.chkOFS.TabIndex = 77;
            this.chkOFS.Text = "Consider Out Of Straightness Effect";
            this.chkOFS.UseVisualStyleBackColor = true;
            this.chkOFS.CheckedChanged += new System.EventHandler(this.chkOFS_CheckedChanged);
            // 
            // lblSplitUnit
            // 
            this.lblSplitUnit.Location = new System.Drawing.Point(265, 51);
            this.lblSplitUnit.Name = "lblSplitUnit";
            this.lblSplitUnit.Size = new System.Drawing.Size(48, 22);
            this.lblSplitUnit.TabIndex = 76;
            this.lblSplitUnit.Text = "Unit";
            this.lblSplitUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSplitValue
            // 
            this.txtSplitValue.Location = new System.Drawing.Point(150, 51);
            this.txtSplitValue.Name = "txtSplitValue";
            this.txtSplitValue.Size = new System.Drawing.Size(96, 20);
            this.txtSplitValue.TabIndex = 75;
            this.txtSplitValue.Text = "0.5";
            this.txtSplitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSplitValue
            // 
            this.lblSplitValue.AutoSize = true;
            this.lblSplitValue.Location = new System.Drawing.Point(16, 60);
            this.lblSplitValue.Name = "lblSplitValue";
            this.lblSplitValue.Size = new System.Drawing.Size(57, 13);
            this.lblSplitValue.TabIndex = 74;
            this.lblSplitValue.Text = "Split Value";
            this.lblSplitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(16, 23);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(54, 13);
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
            this.cmbSplitType.Location = new System.Drawing.Point(150, 15);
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
            this.grpOFS.Location = new System.Drawing.Point(5, 148);
            this.grpOFS.Name = "grpOFS";
            this.grpOFS.Size = new System.Drawing.Size(317, 102);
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
            this.cmbOSF.Location = new System.Drawing.Point(187, 69);
            this.cmbOSF.Name = "cmbOSF";
            this.cmbOSF.Size = new System.Drawing.Size(117, 21);
            this.cmbOSF.TabIndex = 80;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 26);
            this.label10.TabIndex = 79;
            this.label10.Text = "Direction in Selected Member\'s";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(277, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "%";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOFS
            // 
            this.txtOFS.Location = new System.Drawing.Point(191, 33);
            this.txtOFS.Name = "txtOFS";
            this.txtOFS.Size = new System.Drawing.Size(73, 20);
            this.txtOFS.TabIndex = 76;
            this.txtOFS.Text = "0.2";
            this.txtOFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Max Value in percentage of total member length";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNodeName
            // 
            this.pnlNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNodeName.Controls.Add(this.txtNode);
            this.pnlNodeName.Controls.Add(this.label7);
            this.pnlNodeName.Location = new System.Drawing.Point(1, 61);
            this.pnlNodeName.Name = "pnlNodeName";
            this.pnlNodeName.Size = new System.Drawing.Size(246, 32);
            this.pnlNodeName.TabIndex = 72;
            this.pnlNodeName.Visible = false;
            // 
            // txtNode
            // 
            this.txtNode.Location = new System.Drawing.Point(84, 7);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new System.Drawing.Size(151, 20);
            this.txtNode.TabIndex = 59;
            this.txtNode.Text = "1001";
            this.txtNode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(250, 472);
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
            this.btnAdd.Location = new System.Drawing.Point(127, 472);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Apply/Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbUnit1
            // 
            this.cmbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit1.FormattingEnabled = true;
            this.cmbUnit1.Location = new System.Drawing.Point(86, 35);
            this.cmbUnit1.Name = "cmbUnit1";
            this.cmbUnit1.Size = new System.Drawing.Size(161, 21);
            this.cmbUnit1.TabIndex = 73;
            this.cmbUnit1.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 74;
            this.label13.Text = "Unit:";
            // 
            // FrmAddMemberOs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(352, 503);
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
            this.Name = "FrmAddMemberOs";
            this.Text = "Add Member(s)";
            this.Load += new System.EventHandler(this.FrmAddMember_Load);
            this.panel1.ResumeLayout(false);
            this.pnlSplit.ResumeLayout(false);
            this.pnlSplit.PerformLayout();
            this.grpOFS.ResumeLayout(false);
            this.grpOFS.PerformLayout();
            this.pnlNodeName.ResumeLayout(false);
            this.pnlNodeName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The parameterless btnDone_Click overload decides whether the form may close; the form
		/// closes only when it returns true.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
            if (this.btnDone_Click())
            {
                Close();
            }
		}

        private void cbmConfiguration_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			SetConfiguration();
        }

        /// <summary>
        /// Resets the mode-dependent controls to a default state, then turns on what the selected
        /// mode needs and reloads the split-type list for the split modes.
        /// </summary>
        private void SetConfiguration()
        {
            // An extra protection.
            if (this.cmbConfiguration.SelectedIndex < 0)
            {
                // SelectedIndex is -1 while the combo box has no selection, for example when
                // cmbUnit1's event fires during construction. Returning here avoids indexing the
                // instruction array with -1.
                return;
            }

            FrmAddMemberOs.configurationSelectedInex = this.cmbConfiguration.SelectedIndex;
            this.lblInstruction.Text = FrmAddMemberOs.CONFIGURATION_INSTRUCTIONS[FrmAddMemberOs.configurationSelectedInex];

			// Defaults for every mode: new-node name visible, split panel and data-check box
			// hidden. Join reuses existing end nodes, so it is the only mode that hides the
			// node-name panel.
			pnlNodeName.Visible = true;
            pnlSplit.Visible = false;
            this.chkSplitWarning.Visible = false;

            switch (FrmAddMemberOs.configurationSelectedInex)
            {
                case (int) FrmAddMemberOs.CONFIGURATIONS.JOIN:
					pnlNodeName.Visible = false;
					break;
				case (int) FrmAddMemberOs.CONFIGURATIONS.SPLIT:
					pnlSplit.Visible = true;
					// Order is relied on by IsDataOKForSplit, AddSplit, GetSplitValue and
					// SetSplitType: 0 Ratio, 1 Length, 2 Equal Segments, 3 to 5 the planes.
					cmbSplitType.Items.Clear();
					cmbSplitType.Items.AddRange(new string[] { "Ratio", "Length", "Equal Segments", "YZ Plane", "XZ Plane", "XY Plane" });
					// After Clear the index is -1, so setting 0 raises
					// cmbSplitType_SelectedIndexChanged. That handler reaches SetSplitType because
					// the configuration index is not 2, and SetSplitType is also called directly
					// here.
					cmbSplitType.SelectedIndex = 0; // THis will call the following method.
					SetSplitType();
                    break;
                case (int)CONFIGURATIONS.MULTIPLE_SPLITS:
                    pnlSplit.Visible = true;
                    this.chkSplitWarning.Visible = true;
                    cmbSplitType.Items.Clear();
                    // A different order from the single split: planes are 0 to 2, ratio 3, equal
                    // segments 4, middle nodes 5. IsDataOKForMultipleSplits,
                    // AddSplitForAllSelectedMembers, GetMultipleSplitValue, SetMultipleSplitsType
                    // and Add1's index-5 test all rely on it.
                    cmbSplitType.Items.AddRange(new string[] { "YZ Plane", "XZ Plane", "XY Plane", "Ratio", "Equal Segments", "through Middle Nodes"});
					cmbSplitType.SelectedIndex = 0; // THis will call the following method.
					SetMultipleSplitsType();
					break;
			}
		}

        /// <summary>
        /// Replaces the designer's node name with dbNode.GetNextName of it, then sets the offset
        /// group's visibility and enabled state from chkOFS.
        /// </summary>
        private void FrmAddMember_Load(object sender, System.EventArgs e)
        {
			this.incrementNode();
			OFSAttributes();
		}

		// Changing Distance Unit.
		private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// After updating LocalUnit, SetConfiguration is rerun so lblSplitUnit shows the new
			// length unit. This also reloads cmbSplitType and resets it to its first entry.
			CoordianteUnitChanged(cmbUnit1.SelectedIndex);
			SetConfiguration();
		}

		/// <summary>
		/// Does nothing when the unit is unchanged; otherwise only LocalUnit's current unit is
		/// switched, and values already typed are not converted.
		/// </summary>
		private void CoordianteUnitChanged(int newUnit)
		{
			if ( LocalUnit.Current == newUnit )
			{
				return;
			}
			LocalUnit.Current = newUnit;
		}

        /// <summary>
        /// Goes through Add so that any exception from the add path is caught and reported.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        /// <summary>
        /// Checks the first two LatestSelected items: both must be members, they must share an end
        /// node, no other member may use that node, and mem0's cans must match its own section.
        /// </summary>
        private bool IsDataOKForJoin2()
        {
            if (DbScreen.LatestSelected.Size() < 2 ||
                !(DbScreen.LatestSelected.Get(0) is DrGenericMember) ||
                !(DbScreen.LatestSelected.Get(1) is DrGenericMember))
            {
                MessageBox.Show("The Join action requires to select two members first.", "Selection Error");
                return false;
            }
            DrGenericMember mem0 = (DrGenericMember)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            String sharedNodeName = null;
            if (mem0.NodeI.Equals(mem1.NodeI) || mem0.NodeI.Equals(mem1.NodeJ))
            {
                sharedNodeName = mem0.NodeI;
            }
            else if (mem0.NodeJ.Equals(mem1.NodeI) || mem0.NodeJ.Equals(mem1.NodeJ))
            {
                sharedNodeName = mem0.NodeJ;
            }
            if (sharedNodeName == null)
            {
                MessageBox.Show("Two selected members must share one common end node.", "Selection Error");
                return false;
            }
            // A shared node still used by other members would leave a branch after the join, so
            // such a node blocks it.
            if (!this.IsOKToDelete(sharedNodeName, mem0, mem1))
            {
                return false;
            }
            return this.IsMemberGoodForJoint(mem0);
        }

        /// <summary>
        /// GetMembersLinkedToNode returns a SortedList keyed by member name, so the two joining
        /// members are removed by name. Example: node N used by M1, M2 and M3; after removing M1
        /// and M2, M3 remains, the message lists M3 and the result is false.
        /// </summary>
        private bool IsOKToDelete(String sharedNodeName, DrGenericMember mem0, DrGenericMember mem1)
        {
            SortedList branchMembers = DbGenericMember.GetMembersLinkedToNode(sharedNodeName);
            branchMembers.Remove(mem0.Name);
            branchMembers.Remove(mem1.Name);
            if (branchMembers.Count > 0)
            {
                String tempN = StringUtil.GetNameListString(branchMembers.GetKeyList(), ", ");
                MessageBox.Show("Members " + mem0.Name + " and " + mem1.Name + " cannot be joint. Because their shared node " + sharedNodeName + " is also used by " + tempN + ".", "Error!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects LatestSelected index 0 to be the reference node and index 1 the member. Also
        /// checks the member's length, that the node is one of its ends, the split value for the
        /// current split type, and finally the new node name.
        /// </summary>
        private bool IsDataOKForSplit()
        {
            if (DbScreen.LatestSelected.Size() < 2 ||
                !(DbScreen.LatestSelected.Get(1) is DrGenericMember) ||
                !(DbScreen.LatestSelected.Get(0) is DrNode))
            {
                MessageBox.Show("The Split requires to select a member first and then select a reference node.", "Selection Error");
                return false;
            }
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            // A zero length is rejected before the value checks, because AddSplit divides by the
            // true length for Length splits.
            if ( mem.GetMemberTrueLength() <= 0.0 )
            {
            	MessageBox.Show("The selected member has a zero length.", "Data Error");
                return false;
            }
            DrNode nodeS = (DrNode)DbScreen.LatestSelected.Get(0);
            if (!nodeS.Name.Equals(mem.NodeI) && !nodeS.Name.Equals(mem.NodeJ))
            {
                MessageBox.Show("The selected node is not one of the member end nodes. Please reselect member and node again", "Selection Error");
                return false;
            }
            Double3D memEnd_I = mem.EndILocation();
            Double3D memEnd_J = mem.EndJLocation();
            // Length and plane values come back in database length units, while ratio and segment
            // count are parsed as plain numbers. Text that does not parse throws, and Add1's catch
            // reports it through NotAddBadData.
            double value1 = this.GetSplitValue();
            int valueIdx = this.cmbSplitType.SelectedIndex;
            switch (valueIdx)
            {
                case 0: // Ratio
                    if (this.IsSplitRatioGood(value1) == false)
                    {
                        return false;
                    }
                    break;
                case 1: // Length
                    // Both sides are in database units, so the length must lie strictly inside the
                    // member; the message converts the limit back to the display unit.
                    if (value1 <= 0.0 || value1 >= mem.GetMemberTrueLength())
                    {
                        MessageBox.Show("The length value ratio must be greater than 0.0 and less than " +
                                LocalUnit.FromDbLength(mem.GetMemberTrueLength()) + " (" + LocalUnit.GetLengthUnit() + ").", "Data Error");
                        return false;
                    }
                    break;
                case 2: // Number of Segments
                    // int.Parse throws for text such as "2.5", and values below 2 throw
                    // explicitly. The catch sends both to the same message, so 2 is the smallest
                    // count accepted.
                    try
                    {
                        if (int.Parse(this.txtSplitValue.Text) < 2)
                        {
                            throw new Exception("must be an integer number greater than 2.");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Number of segments must be an integer and greater than 2.", "Data Error");
                        return false;
                    }
                    break;
                // The plane coordinate must lie strictly between the two end coordinates on that
                // axis; IsSplitValueGood shows its own message on failure.
                case 3: // YZ Plane
                    if (this.IsSplitValueGood(value1, memEnd_I.X, memEnd_J.X) == false)
                    {
                        return false;
                    }
                    break;
                case 4: // ZX Plane
                    if (this.IsSplitValueGood(value1, memEnd_I.Y, memEnd_J.Y) == false)
                    {
                        return false;
                    }
                    break;
                case 5: // XY Plane
                    if (this.IsSplitValueGood(value1, memEnd_I.Z, memEnd_J.Z) == false)
                    {
                        return false;
                    }
                    break;
            }
            // Common checks.
            return this.IsNewNodeNameValid(this.Trim(this.txtNode.Text));
        }

        /// <summary>
        /// Checks the new node name first, then that some members are selected, asks for
        /// confirmation when more than one is selected, and runs per-member checks only when
        /// chkSplitWarning is ticked.
        /// </summary>
        private bool IsDataOKForMultipleSplits()
        {
            if (!this.IsNewNodeNameValid(this.Trim(this.txtNode.Text)))
            {
                return false;
            }
            ArrayList selections = DbScreen.GenericMember.GetSelectedList();
            int selected = selections.Count;
            if (selected == 0)
            {
                MessageBox.Show("No member is selected.", "Selection Error");
                return false;
            }
            if (selected > 1)
            {
                // Only a Yes answer lets the split continue; any other result returns false.
                DialogResult ans = System.Windows.Forms.DialogResult.Yes;
                if (!ans.Equals(MessageUtil.Confirmation(selected + " members are selected for split. Do you really want to split them?")))
                {
                    return false;
                }
            }
            // With the box unticked the per-member checks are skipped.
            // AddSplitForAllSelectedMembers still skips and lists members whose computed ratio
            // falls outside 0 to 1.
            if (!chkSplitWarning.Checked)
            {
                return true;
            }
            foreach (DrGenericMember mem in selections)
            {
                if (mem.GetMemberTrueLength() <= 0.0)
                {
                    MessageBox.Show("Member " + mem.Name + "has a zero length. Unselected this member and then process this option again.", "Data Error");
                    return false;
                }
                Double3D memEnd_I = mem.EndILocation();
                Double3D memEnd_J = mem.EndJLocation();
                // Plane values are converted to database length; ratio and segment count are read
                // raw. Index 5, middle nodes, has no case below and passes the loop unchecked.
                double value1 = this.GetMultipleSplitValue(this.cmbSplitType.SelectedIndex);
                switch (this.cmbSplitType.SelectedIndex)
                {
                    case 0: // YZ plane - X coordinate.
                        if (this.IsSplitValueGood(value1, memEnd_I.X, memEnd_J.X) == false)
                        {
                            MessageBox.Show("The spcified YZ plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");
                            return false;
                        }
                        break;
                    case 1: // ZX plane - Y coordinate.
                        if (this.IsSplitValueGood(value1, memEnd_I.Y, memEnd_J.Y) == false)
                        {
                            MessageBox.Show("The spcified XZ plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");
                            return false;
                        }
                        break;
                    case 2: // XY plane - Z coordinate.
                        if (this.IsSplitValueGood(value1, memEnd_I.Z, memEnd_J.Z) == false)
                        {
                            MessageBox.Show("The spcified XY plane value is not valid for member " + mem.Name + ". Unselected this member and then process this option again.", "Data Error");
                            return false;
                        }
                        break;
                    case 3: // Ratio.
                        // Passing 0 and 1 as the ends makes the computed ratio equal the entered
                        // value, so only values strictly between 0 and 1 pass.
                        if (this.IsSplitValueGood(value1, 0.0, 1.0) == false)
                        {
                            MessageBox.Show("The spcified ratio value must be between 0 and 1.", "Data Error");
                            return false;
                        }
                        break;
                    case 4: // Equal Segments.
                        // value1 is a double, so 2.5 passes here; AddSplitForAllSelectedMembers
                        // then truncates it to 2 segments.
                        if (value1 < 2)
                        {
                            MessageBox.Show("The specified integer number must be greater than 1.", "Data Error");
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Open interval: 0.0 and 1.0 themselves are rejected, since either would place the new
        /// node on an existing end.
        /// </summary>
        private bool IsSplitRatioGood(double value1)
        {
            if (value1 <= 0.0 || value1 >= 1.0)
            {
                MessageBox.Show("The split ratio must be greater than 0.0 and less than 1.0.", "Data Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps value1 onto the span from start to end and accepts it only strictly inside,
        /// whichever end is larger. Example: start 10, end 4, value 6 gives (6 - 10) / (4 - 10) =
        /// 0.667, accepted. A zero span is always rejected.
        /// </summary>
        private bool IsSplitValueGood(double value1, double start, double end)
        {
            double valueT = end - start;
            if (valueT != 0.0)
            {
                double ratio = (value1 - start) / valueT;
                if (ratio > 0.0 && ratio < 1.0)
                {
                    return true;
                }
            }
            MessageBox.Show("The split value must be between " +
                ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbLength(start)) + " and " +
                ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbLength(end)) + " (" + LocalUnit.GetLengthUnit() + ").", "Data Error");
            return false;
        }

        /// <summary>
        /// Any exception from Add1, including ones from the execution phase, is caught here and
        /// shown with its stack trace.
        /// </summary>
        public override void Add()
        {
            try
            {
                Add1();
            }
            catch (System.Exception e)
            {
                MessageUtil.BadData(e.StackTrace + "\r\n" + " Please check your input data.");
            }
        }

        /// <summary>
        /// Runs in two phases: the validation for the current mode sets b, and only if it stays
        /// true is undo prepared and the action executed, after which the screen is redrawn.
        /// </summary>
        private void Add1()
        {
            // Holds the validation result first and is then reused for the execution result.
            bool b = true;
            try
            {
                switch (configurationSelectedInex)
                {
                    // For Join the only up-front check is the count and a confirmation;
                    // pair-by-pair checks happen inside JoinAllSelected.
                    case (int) CONFIGURATIONS.JOIN:
                        int selections = DbScreen.GenericMember.GetSelectedList().Count;
                        // Join runs only after confirmation, and only when two or more members
                        // are selected. With fewer, b is set to false and nothing is
                        // joined.
                        if (selections >= 2)
                        {
                            b = System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to join " + selections + " selected members when applicable?"));
                        }
                        else
                        {
                            b = false;
                        }
                        break;
					case (int) CONFIGURATIONS.SPLIT:
                        b = IsDataOKForSplit();
                        break;
                    case (int)CONFIGURATIONS.MULTIPLE_SPLITS:
                        b = IsDataOKForMultipleSplits();
                        break;
                    default:
                        b = false;
                        break;
                }
            }
            catch (Exception exp)
            {
                // A parse error or other exception during validation is reported, and nothing is
                // changed.
                MessageUtil.NotAddBadData(exp);
                b = false;
            }
            if (b == false)
            {
                return;
            }

            // Called before any change to the model and given the current new-node name; Undo
            // later puts undo.GetOriginalName back into txtNode.
            undo.InitializeCurrentList(this.txtNode.Text);
            b = true;
            switch (configurationSelectedInex)
            {
                case (int) CONFIGURATIONS.JOIN:
                    b = JoinAllSelected();
                    break;
                case (int)CONFIGURATIONS.SPLIT:
                    b = AddSplit();
                    break;
                case (int) CONFIGURATIONS.MULTIPLE_SPLITS:
                    // Index 5 is "through Middle Nodes" in the multiple-split list; its result is
                    // not read, so b stays true for it.
                    if (this.cmbSplitType.SelectedIndex == 5)
                    {
                        DbScreen.GenericMember.SplitSelectedMembersIntoSegmentsByMiddleNodes(this.undo, false);
                    }
                    else
                    {
                        b = AddSplitForAllSelectedMembers();
                    }
                    break;
            }

            // Recorded even when the action reports failure, so steps completed before the failure
            // can still be undone.
            undo.AddToUndoList();

            if (b == false)
            {
                MessageBox.Show("Fail to complete the action! Please check the data and reapply the uncompleted action.", "Data Error");
            }
            // Redraws after every executed action, whether or not it succeeded.
            DbScreen.NewDraw();
        }
        
        #region 3 New sub-elements
        
        /// <summary>
        /// Builds a node legDepth below nodeOne and shifts it sideways by the depth's magnitude
        /// times each batter. Example: nodeOne at (0, 0, 10), depth 2, xBatter 0.1, yBatter 0 gives
        /// (0.2, 0, 8). The node is returned and not stored.
        /// </summary>
        public DrNode legEnds(DrNode nodeOne, double legDepth, double xBatter, double yBatter)
        {
            DrNode nodeLeg = new DrNode();
            nodeLeg.PointT.X = nodeOne.PointT.X + Math.Abs(legDepth) * xBatter;
            nodeLeg.PointT.Y = nodeOne.PointT.Y + Math.Abs(legDepth) * yBatter;
            nodeLeg.PointT.Z = nodeOne.PointT.Z - legDepth;

            return nodeLeg;
        }
        #endregion
        #region Join action methods
        /// <summary>
        /// Keeps the selected members in a name-keyed list and scans it from last to first. A
        /// successful join removes both members, adds the merged one back and restarts the scan. A
        /// member that joins at neither end is dropped. Each step shrinks the list by one until at
        /// most one member is left. Returns true when at least one join happened.
        /// </summary>
        private bool JoinAllSelected()
        {
            SortedList memList = new SortedList();
            foreach (DrGenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                memList.Add(mem.Name, mem);
            }
            int noOfMembersJoinedIn = 0;
            while (memList.Count > 1)
            {
                for (int i = memList.Count - 1; i >= 0; i--)
                {
                    DrGenericMember mem0 = (DrGenericMember)memList.GetByIndex(i);
                    if (this.Join(mem0, true, memList))
                    {
                        noOfMembersJoinedIn++;
                        break;
                    }
                    if (this.Join(mem0, false, memList))
                    {
                        noOfMembersJoinedIn++;
                        break;
                    }
                    // Belong to more than one branches if get selected.
                    memList.RemoveAt(i);
                }
            }
            return noOfMembersJoinedIn > 0;
        }

        /// <summary>
        /// Joins at the chosen end only when exactly two members meet at that node, mem0 and one
        /// other, and the other is currently selected.
        /// </summary>
        private bool Join(DrGenericMember mem0, bool iEnd, SortedList memList)
        {
            ArrayList branchMembers = null;
            if (iEnd)
            {
                branchMembers = DbGenericMember.GetConnectedMembers(mem0.NodeI);
            }
            else
            {
                branchMembers = DbGenericMember.GetConnectedMembers(mem0.NodeJ);
            }
            if (branchMembers.Count == 2)
            {
                // One of the two connected members is mem0 itself; the other one is taken.
                DrGenericMember mem1 = (DrGenericMember)branchMembers[0];
                if ( mem1.Name.Equals(mem0.Name) )
                {
                    mem1 = (DrGenericMember)branchMembers[1];
                }
                if (mem1.QuerySelected && this.AddJoin2(mem0, mem1, memList))
                {
                    if (iEnd)
                    {
                        DeleteNode(mem0.NodeI);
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
        /// The merged member keeps mem1's name, so it is read back by that name, marked selected
        /// and put back into memList so it can take part in further joins.
        /// </summary>
        private bool AddJoin2(DrGenericMember mem0, DrGenericMember mem1, SortedList memList)
        {
            if (this.AddJoin2(mem0, mem1))
            {
                memList.Remove(mem0.Name);
                memList.Remove(mem1.Name);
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

        /// <summary>
        /// Joins the first two LatestSelected items, cast to members without a type check.
        /// </summary>
        private bool AddJoin2()
        {
            DrGenericMember mem0 =(DrGenericMember) DbScreen.LatestSelected.Get(0);
            DrGenericMember mem1 = (DrGenericMember) DbScreen.LatestSelected.Get(1);

            return AddJoin2(mem0, mem1);
        }

        // The section properties and can properties of member0 must be all the same in order to join in
        // member1 or vice verse.
        private bool IsMemberGoodForJoint(DrGenericMember mem0, MemberCan can0, MemberCan can1, DrGenericMember mem1)
        {
            if (can0.Length > 0)
            {
                if (!this.IsMemberGoodForJoint(mem1))
                {
                    return false;
                }
                if (!can0.Tube.EqualD(mem1.Tube))
                {
                    MessageBox.Show("Member " + mem0.Name + " has different can properties from the section properties of member " + mem1.Name + ".");
                    return false;
                }
            }
            else if (can1.Length > 0)
            {
                if (!can1.Tube.EqualD(mem0.Tube))
                {
                    MessageBox.Show("Member " + mem0.Name + " has different section properties from the can properties of member " + mem1.Name + ".");
                    return false;
                }
                if (!this.IsMemberGoodForJoint(mem0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every can with a positive length must have the same section as the member itself; a can
        /// of zero length is ignored.
        /// </summary>
        private bool IsMemberGoodForJoint(DrGenericMember mem0)
        {
            if (mem0.CanI.Length > 0 && !mem0.Tube.EqualD(mem0.CanI.Tube))
            {
                MessageBox.Show("Member " + mem0.Name + " has different section properties in its i-end Can and thus cannot merge into the other member.");
                return false;
            }
            if (mem0.CanJ.Length > 0 && !mem0.Tube.EqualD(mem0.CanJ.Tube))
            {
                MessageBox.Show("Member " + mem0.Name + " has different section properties for its j-end can and thus can merge into the other member.");
                return false;
            }
            return true;
        }

		/// <summary>
		/// Starts the merged member as a copy of mem1. node1 and node2 begin as mem0's ends, and
		/// the matching case replaces the shared one with mem1's far end and sets the cans.
		/// Example: mem0 A to B and mem1 B to C hit the last case: node1 A, node2 C, CanI from
		/// mem0, CanJ kept from mem1.
		/// </summary>
		private bool AddJoin2(DrGenericMember mem0, DrGenericMember mem1)
		{
            DrNode node1 = DbScreen.Node.GetNodeWithError(mem0.NodeI);
            DrNode node2 = DbScreen.Node.GetNodeWithError(mem0.NodeJ);
			DrGenericMember member = new DrGenericMember(mem1);
            String nodeCommon = null;
			if (mem0.NodeI.Equals(mem1.NodeI))
			{
				nodeCommon = mem0.NodeI;
				node1 = DbScreen.Node.GetNodeWithError(mem1.NodeJ);
				member.CanI.Set(mem1.CanJ);
				member.CanJ.Set(mem0.CanJ);
				if (!this.IsMemberGoodForJoint(mem0, mem0.CanI, mem1.CanI, mem1))
                {
					return false;
                }
			}
			else if (mem0.NodeI.Equals(mem1.NodeJ))
			{
				nodeCommon = mem0.NodeI;
				node1 = DbScreen.Node.GetNodeWithError(mem1.NodeI);
				member.CanJ.Set(mem0.CanJ);
				if (!this.IsMemberGoodForJoint(mem0, mem0.CanI, mem1.CanJ, mem1))
                {
					return false;
                }
			}
			else if (mem0.NodeJ.Equals(mem1.NodeJ))
			{
				nodeCommon = mem0.NodeJ;
				node2 = DbScreen.Node.GetNodeWithError(mem1.NodeI);
				member.CanI.Set(mem0.CanI);
				member.CanJ.Set(mem1.CanI);
				if (!this.IsMemberGoodForJoint(mem0, mem0.CanJ, mem1.CanJ, mem1))
				{
					return false;
				}
			}
			else if (mem0.NodeJ.Equals(mem1.NodeI))
			{
				nodeCommon = mem0.NodeJ;
				node2 = DbScreen.Node.GetNodeWithError(mem1.NodeJ);
				member.CanI.Set(mem0.CanI);
				if (!this.IsMemberGoodForJoint(mem0, mem0.CanJ, mem1.CanI, mem1))
				{
					return false;
				}
			}

            // Both old members are deleted before their shared node, and the node before the
            // merged member is added under mem1's name, which must be free by then.
            if (!DeleteMember(mem0.Name))
            {
                return false;
            }

            if (!this.DeleteMember(mem1.Name))
			{
				return false;
			}

			if (!this.DeleteNode(nodeCommon))
			{
				return false;
			}

            if (!AddSingleMemberOnly(member, mem1.Name, node1.Name, node2.Name, this.undo))
			{
				return false;
			}

			return true;
		}
#endregion
        #region Split action methods
        private bool AddSplit()
        {
            DrNode nodeIJ = (DrNode)DbScreen.LatestSelected.Get(0);
            DrGenericMember mem = (DrGenericMember)DbScreen.LatestSelected.Get(1);
            DrNode nodeJ = DbScreen.Node.GetNodeWithError(mem.NodeJ);
            DrNode nodeI = DbScreen.Node.GetNodeWithError(mem.NodeI);
            Double3D memEnd_I = mem.EndILocation();
            Double3D memEnd_J = mem.EndJLocation();
            double value1 = this.GetSplitValue();
            int noOfSegments = 1;
            if (this.cmbSplitType.SelectedIndex == 2)
            { // Number of Segments.
              noOfSegments = (int) value1;
              value1 = 1.0/noOfSegments;
            }
            else if ( this.cmbSplitType.SelectedIndex == 1 )
            { // Length.
              value1 /= mem.GetMemberTrueLength();
              if (nodeIJ.Name.Equals(nodeJ.Name))
              {
                  // The length was measured from the J end, so it is flipped to measure from I.
                  value1 = 1.0 - value1;
              }
            }
            else if ( this.cmbSplitType.SelectedIndex == 3 )
            { // X YZ Plane Value.
              value1 = (value1 - memEnd_I.X) / (memEnd_J.X - memEnd_I.X);
            }
            else if ( this.cmbSplitType.SelectedIndex == 4 )
            { // Y ZX Plane Value.
              value1 = (value1 - memEnd_I.Y) / (memEnd_J.Y - memEnd_I.Y);
            }
            else if ( this.cmbSplitType.SelectedIndex == 5 )
            { // Z XY Plane Value.
              value1 = (value1 - memEnd_I.Z) / (memEnd_J.Z - memEnd_I.Z);
            }
            else if ( nodeIJ.Name.Equals(nodeJ.Name) )
            {
                // Only the Ratio type reaches this branch; a ratio taken from the J reference node
                // is flipped the same way.
                value1 = 1.0 - value1;
            }
            return AddSplitDirect(mem, nodeI, nodeJ, value1, noOfSegments, memEnd_I, memEnd_J);
        }

        /// <summary>
        /// Splits each selected member with one rule, computing the ratio per member from its node
        /// coordinates. Members whose ratio falls outside the open interval 0 to 1, or whose split
        /// fails, are collected and named in one message while the others are still split. Example:
        /// X = 5 splits a member from X 0 to 10 at 0.5 and skips one from 6 to 10 at -0.25.
        /// </summary>
        private bool AddSplitForAllSelectedMembers()
        {
            int noOfSegments = 1;
            double value1 = this.GetMultipleSplitValue(this.cmbSplitType.SelectedIndex);
            // Equal segments is index 4 in the multiple-split list; a text of "4" gives 4 segments
            // of ratio 0.25.
            if (this.cmbSplitType.SelectedIndex == 4)
            { // Number of Segments.
                noOfSegments = (int)value1;
                value1 = 1.0 / noOfSegments;
            }
            ArrayList unSplited = new ArrayList();
            foreach (DrGenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                DrNode nodeJ = DbScreen.Node.GetNodeWithError(mem.NodeJ);
                DrNode nodeI = DbScreen.Node.GetNodeWithError(mem.NodeI);
                Double3D memEnd_I = mem.EndILocation();
                Double3D memEnd_J = mem.EndJLocation();
                double ratio = value1;
                if (this.cmbSplitType.SelectedIndex == 0)
                { // YZ Plane.
                    ratio = (value1 - nodeI.PointT.X) / (nodeJ.PointT.X - nodeI.PointT.X);
                }
                else if (this.cmbSplitType.SelectedIndex == 1)
                { // ZX Plane.
                    ratio = (value1 - nodeI.PointT.Y) / (nodeJ.PointT.Y - nodeI.PointT.Y);
                }
                else if (this.cmbSplitType.SelectedIndex == 2)
                { // XY Plane.
                    ratio = (value1 - nodeI.PointT.Z) / (nodeJ.PointT.Z - nodeI.PointT.Z);
                }
                else if (this.cmbSplitType.SelectedIndex != 3 && cmbSplitType.SelectedIndex != 4)
                {
                    // Only indices 0 to 4 reach this method; index 5 is handled in Add1.
                    throw new Exception("Wrong implementation. Contact SOLVETIX for this error.");
                }
                if (ratio <= 0.0 || ratio >= 1.0 ||
                   !AddSplitDirect(mem, nodeI, nodeJ, ratio, noOfSegments, memEnd_I, memEnd_J))
                {
                    unSplited.Add(mem.Name);
                }
            }
            if (unSplited.Count > 0)
            {
                MessageBox.Show("Faile to split the following members: " + StringUtil.GetNameListString(unSplited, ", "));
            }
            return unSplited.Count == 0;
        }

        /// <summary>
        /// Scales the maximum offset by a node's distance in segments from the nearer member end,
        /// peaking at the middle. Example: 4 segments, half 2; nodes 1, 2 and 3 get 0.5, 1.0 and
        /// 0.5. With 5 segments nodes 2 and 3 both get 1.0. With one segment the full offset is
        /// used.
        /// </summary>
        private Double3D GetOffset(Double3D maxOffset, int noOfSegments, int nodeSequence)
        {
            Double3D offsetI = new Double3D(maxOffset);
            if (noOfSegments > 1)
            {
                int noOfSegmentsHalf = noOfSegments / 2; // The rounded-down value on the upper half if noOfSegments is odd.
                if (nodeSequence > noOfSegmentsHalf)
                {
                    // Symetric offsets on the lower half.
                    nodeSequence = noOfSegments - nodeSequence;
                }
                double multipliedValue = ((double)nodeSequence) / noOfSegmentsHalf;
                offsetI.MultipliedBy(multipliedValue);
            }
            return offsetI;
        }

        /// <summary>
        /// Chooses the local axis for the offset from which bending property is larger and the
        /// member's rotation angle, matched only at exactly 0, 90, 180 and -90 degrees; other
        /// angles use the default axis. A final sign flip applies at 180 and -90. Example: false at
        /// -90 gives local 2 negated twice, so +local 2.
        /// </summary>
        private Double3D GetWeakerOffset(DrGenericMember mem, bool IyyGreaterThanIzz)
        {
            Double3D maxOffsetDir = null;
            if (IyyGreaterThanIzz)
            {
                if (mem.AngleInDegMSR == 0.0 || mem.AngleInDegMSR == 180.0)
                {
                    maxOffsetDir = mem.GetLocal2Dir();
                }
                else if (mem.AngleInDegMSR == 90.0 || mem.AngleInDegMSR == -90.0)
                {
                    maxOffsetDir = mem.GetLocal3Dir();
                }
                else if (mem.AngleInDegMSR == -90.0)
                {
                    maxOffsetDir = mem.GetLocal3Dir();
                }
                else
                {
                    maxOffsetDir = mem.GetLocal2Dir();
                }
            }
            else
            {
                if (mem.AngleInDegMSR == 0.0 || mem.AngleInDegMSR == 180.0)
                {
                    maxOffsetDir = mem.GetLocal3Dir();
                }
                else if (mem.AngleInDegMSR == 90.0 || mem.AngleInDegMSR == -90.0)
                {
                    maxOffsetDir = mem.GetLocal2Dir();
                    maxOffsetDir.MultipliedBy(-1.0);
                }
                else
                {
                    maxOffsetDir = mem.GetLocal3Dir();
                }
            }
            if (mem.AngleInDegMSR == 180.0 || mem.AngleInDegMSR == -90.0)
            {
                maxOffsetDir.MultipliedBy(-1.0);
            }
            if (maxOffsetDir == null)
            {
                throw new Exception("Cannot handle section cases with rotation of " + mem.AngleInDegMSR.ToString() + " deg angle.");
            }
            return maxOffsetDir;
        }

        /// <summary>
        /// Returns null when the out-of-straightness box is unticked. Otherwise returns the chosen
        /// direction scaled by true length times txtOFS percent over 100. Example: length 12 and
        /// 0.2 percent scale the direction by 0.024.
        /// </summary>
        private Double3D GetMaxOffset(DrGenericMember mem)
        {
            Double3D maxOffsetDir = null;
            if (this.chkOFS.Checked)
            {
                double totalLength = mem.GetMemberTrueLength();
                double maxOffset = double.Parse(this.txtOFS.Text);
                if (this.cmbOSF.SelectedIndex == 0)
                {
                    maxOffsetDir = mem.GetLocal2Dir();
                }
                else if (this.cmbOSF.SelectedIndex == 1)
                {
                    maxOffsetDir = mem.GetLocal3Dir();
                }
                else if (this.cmbOSF.SelectedIndex == 4)
                { // Direct toward gravity.
                    // By the identity (a×g)×a = g(a·a) − a(a·g), crossing twice gives the part of
                    // -Z perpendicular to the member, so the offset points downward. A
                    // near-vertical member gives a cross product under 0.01 in size and falls back
                    // to local 2.
                    Double3D local1Dir = mem.GetLocal1Dir();
                    Double3D negativeZ = new Double3D();
                    negativeZ.Z = -1.0;
                    Double3D localDir3 = local1Dir.CrossProduct(negativeZ);
                    if (localDir3.Magnitude() > 0.01)
                    {
                        // It is not parallel to negative Z (gravity direction).
                        maxOffsetDir = localDir3.CrossProduct(local1Dir);
                    }
                    else
                    {
                        maxOffsetDir = mem.GetLocal2Dir();
                    }
                }
                else // Weaker axis, in this case, we need to find element section properties. 
                {
                    // Looks the section up by SecType, 1 for AISC and 2 for general. AISC sections
                    // compare moments of inertia, general sections compare approximate section
                    // moduli. Equal values leave the axis to the combo choice, unequal ones go to
                    // GetWeakerOffset.
                    if (mem.SecName != null && mem.SecName.Length > 0)
                    {
                        if (mem.SecType == 1) // AISC section.
                        {
                            if (DbScreen.AiscProject.Get(mem.SecName))
                            {
                                DrSecAISC aiscSec = DbScreen.AiscProject.SecAISC1;
                                if ( aiscSec.GetMomentOfInertia22() == aiscSec.GetMomentOfInertia33() )
                                {
                                    if (cmbOSF.SelectedIndex == 2)
                                    {
                                        maxOffsetDir = mem.GetLocal2Dir();
                                    }
                                    else if (cmbOSF.SelectedIndex == 3)
                                    {
                                        maxOffsetDir = mem.GetLocal3Dir();
                                    }
                                }
                                else
                                {
                                    maxOffsetDir = this.GetWeakerOffset(mem, aiscSec.GetMomentOfInertia22() >= aiscSec.GetMomentOfInertia33());
                                }
                            }
                        }
                        else if (mem.SecType == 2) // General section.
                        {
                            if (DbScreen.SecGen.Get(mem.SecName))
                            {
                                DrSecGeneral secGal = DbScreen.SecGen.SecGen;
                                if (secGal.GetApproximateSectionModulus22() == secGal.GetApproximateSectionModulus33())
                                {
                                    if (cmbOSF.SelectedIndex == 2)
                                    {
                                        maxOffsetDir = mem.GetLocal2Dir();
                                    }
                                    else if (cmbOSF.SelectedIndex == 3)
                                    {
                                        maxOffsetDir = mem.GetLocal3Dir();
                                    }
                                }
                                else
                                {
                                    maxOffsetDir = this.GetWeakerOffset(mem, secGal.GetApproximateSectionModulus22() >= secGal.GetApproximateSectionModulus33());
                                }
                            }
                        }
                    }
                    // Used when there is no section name, the lookup fails, or equal properties
                    // met a combo index with no branch: index 3 gives local 3, everything else
                    // local 2.
                    if (maxOffsetDir == null) 
                    {
                        if (this.cmbOSF.SelectedIndex == 2)
                        {
                            maxOffsetDir = mem.GetLocal2Dir();
                        }
                        else if (this.cmbOSF.SelectedIndex == 3)
                        {
                            maxOffsetDir = mem.GetLocal3Dir();
                        }
                        else
                        {
                            maxOffsetDir = mem.GetLocal2Dir();
                        }
                    }
                }
                // Percent of the member's full true length, applied to the direction vector in
                // place.
                maxOffsetDir.MultipliedBy(totalLength * maxOffset / 100);
            }
            return maxOffsetDir;
        }

        /// <summary>
        /// ratio is measured from nodei. Creates the first new node, handles a cone section, adds
        /// the piece or pieces from the new node to nodej, then the piece from nodei to the new
        /// node, and finally deletes the original member.
        /// </summary>
        private bool AddSplitDirect(DrGenericMember mem, DrNode nodei, DrNode nodej, double ratio, int noOfSegments, Double3D pointI, Double3D pointJ)
        {
            bool ijEqual = mem.NodeI.Equals(nodei.Name);
            ArrayList memLoads = DbMemberLoad.GetMemberLoads(mem.Name);
            if (memLoads.Count > 0)
            {
                MessageBox.Show("Cannot split member " + mem.Name + " that has associated member loads.");
                return false;
            }
            // Null when offsets are off; the first node is node 1 of noOfSegments for GetOffset.
            Double3D maxOffsetDir = this.GetMaxOffset(mem);
            Double3D maxOffset = null;
            if (maxOffsetDir != null)
            {
                maxOffset = this.GetOffset(maxOffsetDir, noOfSegments, 1);
            }
            // Places the node at ratio along the line between the two end nodes, shifted by
            // maxOffset; a null result ends the split before any member has changed.
            DrNode midNode = this.AddNode2(nodei.PointT, nodej.PointT, ratio, this.txtNode.Text.Trim(), maxOffset);
            if (midNode == null)
            {
                return false;
            }
            double totalLength = mem.GetMemberTrueLength();
            DrSecAISC newSecAISC = null;
            // A cone member gets a cone section sized to its full length, with Distance2SecBase
            // reset to 0. The old member copy is recorded in undo only when the replace succeeds.
            if (mem.SecType == 1 && DbScreen.AiscProject.Get(mem.SecName))
            {
                newSecAISC = DbScreen.AiscProject.SecAISC1;
                if (newSecAISC.SecType == 9 && newSecAISC.D != newSecAISC.Bf && newSecAISC.Tw == 0) // Cone section.
                {
                    // We have a tapered/cone member, but we need to find the AISC attribute that has the same size as the split part.
                    newSecAISC = this.FindSecConeOrNew(newSecAISC, totalLength);
                    DrGenericMember oldMem = new DrGenericMember(mem);
                    mem.Distance2SecBase = 0.0;
                    mem.SecName = newSecAISC.Name;
                    if (DbScreen.GenericMember.Replace((HasName)mem))
                    {
                        undo.Replace(oldMem);
                    }
                }
            }
            // Consumes the name just used so the next AddNode2 gets a fresh one.
            this.incrementNode();

            ArrayList memList = new ArrayList();
            int memAddIndex = 0;
            String lastMemName = mem.Name;
            // Each pass adds one piece from the previous node forward by ratio. Example, 4
            // segments of 0.25: the pieces run 0.25 to 0.5 and 0.5 to 0.75 with new nodes, and the
            // last pass ends on nodej at 1.0. The piece from 0 to 0.25 is added after the loop.
            // Intermediate nodes use node sequence i + 1 for their offset.
            if (noOfSegments > 1)
            {
                double ratioI = 0.0;
                double ratioJ = ratio;
                String nodeName = midNode.Name;
                DrNode nodeJT = nodej;
                int noOfSegments1 = noOfSegments - 1;
                for (int i = 1; i < noOfSegments; i++)
                {
                    memAddIndex = 0;
                    ratioI = ratioJ;
                    ratioJ += ratio;
                    if (i == noOfSegments1)
                    {
                        nodeJT = nodej;
                    }
                    else
                    {
                        if (maxOffsetDir != null)
                        {
                            maxOffset = this.GetOffset(maxOffsetDir, noOfSegments, i + 1);
                        }
                        nodeJT = this.AddNode2(nodei.PointT, nodej.PointT, ratioJ, this.txtNode.Text.Trim(), maxOffset);
                        memAddIndex = 2;
                    }
                    if (nodeJT == null)
                    {
                        return false;
                    }
                    this.incrementNode();
                    // Piece names are chained from the original name through GetNextName, so each
                    // new name follows the previous one.
                    lastMemName = dbMember.GetNextName(lastMemName);
                    if (!nodeName.Equals(nodej.Name))
                    {
                        memAddIndex++;
                    }

                    // Passes the piece's start and end ratios along the original member together
                    // with the replacement cone section, if any.
                    if (!this.AddSingleMemberDirect(mem, lastMemName, nodeName, nodeJT.Name, ratioI, ratioJ, newSecAISC))
                    {
                        return false;
                    }
                    memList.Add(lastMemName);
                    nodeName = nodeJT.Name;
                }
            }
            else
            {
                // Single split: the J-side piece is added here and the I-side piece below.
                lastMemName = dbMember.GetNextName(lastMemName);
                if (!AddSingleMemberDirect(mem, lastMemName, midNode.Name, nodej.Name, ratio, 1.0, newSecAISC))
                {
                    return false;
                }
                memList.Add(lastMemName);
            }
            lastMemName = dbMember.GetNextName(lastMemName);
            if (!AddSingleMemberDirect(mem, lastMemName, nodei.Name, midNode.Name, 0.0, ratio, newSecAISC))
            {
                return false;
            }
            memList.Add(lastMemName);
            if (memLoads.Count > 0)
            {
                if (ijEqual)
                {
                    memList = VectorUtil.Reverse(memList);
                }
                foreach (DrMemberLoad loadOnly in memLoads)
                {
                    String nameMemL = loadOnly.Name;
                    double memLoadIDis = 0.0;
                    double memLoadLength = loadOnly.Distance2I;
                    double memLoadFLength = loadOnly.GetForceLength(totalLength);
                    double memLoadSlope = (loadOnly.ForceValueJ - loadOnly.ForceValueI) / memLoadFLength;
                    double memLoadFLengthLeft = memLoadFLength;
                    foreach (String memName in memList)
                    {
                        if (!dbMember.Get(memName))
                        {
                            MessageBox.Show("New member " + memName + " is missing. Something is not right in split members.");
                            break;
                        }
                        DrGenericMember member = dbMember.GenMember;
                        double memLength = member.GetMemberTrueLength();
                        if (loadOnly.LoadType == 1 && memLoadFLengthLeft < 0)
                        {
                            break; 
                        }
                        if (memLoadLength < memLength)
                        {
                            DrMemberLoad loadMem = new DrMemberLoad(loadOnly);
                            nameMemL = dbMemLoad.GetNextName(nameMemL);
                            loadMem.Name = nameMemL;
                            loadMem.MemberName = member.Name;
                            if (memLoadLength > 0)
                            {
                                loadMem.Distance2I = memLoadLength;
                            }
                            else
                            {
                                loadMem.Distance2I = 0;
                            }

                            if (loadOnly.LoadType == 1)
                            {
                                loadMem.ForceLength = memLength - loadMem.Distance2I;
                                if (loadMem.ForceLength > memLoadFLengthLeft) 
                                {
                                    loadMem.ForceLength = memLoadFLengthLeft;
                                }
                                memLoadFLengthLeft -= loadMem.ForceLength;

                                double fromI2F = memLoadIDis + loadMem.Distance2I - loadOnly.Distance2I;
                                double fromI2J = fromI2F + loadMem.ForceLength;
                                loadMem.ForceValueI = loadOnly.ForceValueI + fromI2F * memLoadSlope;
                                loadMem.ForceValueJ = loadOnly.ForceValueI + fromI2J * memLoadSlope;
                            }
                            if (dbMemLoad.Add(loadMem))
                            {
                                undo.Delete(new DrMemberLoad(dbMemLoad.MemberLoad));
                            }
                        }
                        memLoadIDis += memLength;
                        memLoadLength -= memLength;
                    }
                    if (!DeleteMemberLoad(loadOnly.Name))
                    {
                        return false;
                    }
                }
            }

            // The original is deleted only after every piece exists; if deletion fails the pieces
            // remain and false is returned.
            if (!this.DeleteMember(mem.Name))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a cone with the member length as its height. An existing AISC entry of the same
        /// size is reused; otherwise a new one is named from the original name and added, and undo
        /// records how to delete it.
        /// </summary>
        private DrSecAISC FindSecConeOrNew(DrSecAISC secCone0, double memLength)
        {
            // A cone section with the member length as its height.
            SecCone secCone = new SecCone(secCone0);
            secCone.Height = memLength;

            // Need to find if a new Cone size needs to be added.
            DrSecAISC newAISC = DbScreen.AiscProject.GetSameSize(secCone);
            if (newAISC != null)
            {
                return newAISC;
            }
            secCone.Name = DbScreen.AiscProject.GetNextName(secCone0.Name);
            newAISC = new DrSecAISC(secCone);
            if (DbScreen.AiscProject.Add(newAISC))
            {
                undo.Delete(new DrSecAISC(newAISC));
            }
            return newAISC;
		}

        /// <summary>
        /// Returns null for a null input. Otherwise it returns the name of an existing same-size
        /// section, or of a new one named from the original name plus "0", whose addition undo can
        /// reverse.
        /// </summary>
        private String GetNewSecET(SecET secET0, double distance)
        {
            if (secET0 == null)
            {
                return null;
            }
            SecET secET = new SecET(secET0, distance);

            // Need to find if a new section size needs to be added.
            SecET ssecET1 = (SecET)DbScreen.AiscProject.GetSameSize(secET);
            if (ssecET1 != null)
            {
                return ssecET1.Name;
            }
            secET.Name = DbScreen.AiscProject.GetNextName(secET0.Name + "0");
            DrSecAISC newSecAISC = new DrSecAISC(secET);
            if (DbScreen.AiscProject.Add(newSecAISC))
            {
                undo.Delete(new DrSecAISC(newSecAISC));
            }
            return secET.Name;
        }

        private DrNode addAndGetNode(DrGenericMember mem0)
        {
            Double3D pos1 = mem0.EndILocation();
            Double3D pos2 = mem0.EndJLocation();
            DrNode node = this.AddNode1(pos1, pos2, 0.5, this.txtNode.Text.Trim());
            if (node == null)
            {
                return null;
            }
            incrementNode();
            if (!AddSingleMemberOnly1(mem0, dbMember.GetNextName(mem0.Name), node.Name, mem0.NodeJ, 1, this.undo))
            {
                return null;
            }
            // Delete members and add main member back.
            if (!DeleteMember(mem0.Name))
			{
				return null;
			}
            if (!AddSingleMemberOnly1(mem0, mem0.Name, mem0.NodeI, node.Name, 2, this.undo))
            {
                return null;
            }
            return node;
        }

        /// <summary>
        /// Replaces txtNode with dbNode.GetNextName of its text; called on Load and after each node
        /// creation.
        /// </summary>
        private void incrementNode()
        {
			this.txtNode.Text = dbNode.GetNextName(this.txtNode.Text);
		}

        /// <summary>
        /// Only when undo.Apply reports success is txtNode restored and the screen redrawn.
        /// </summary>
        public override void Undo()
        {
            if (this.undo.Apply(true))
            {
				String originName = (String) this.undo.GetOriginalName();
            	if (originName != null) {
					txtNode.Text = originName;
            	}
                DbScreen.NewDraw();
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            Undo();
        }


        /// <summary>
        /// Index 2 is MULTIPLE_SPLITS. Every other mode, including Join whose split panel is
        /// hidden, uses the single-split labels.
        /// </summary>
        private void cmbSplitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbConfiguration.SelectedIndex == 2)
            {
                this.SetMultipleSplitsType();
                return;
            }
            this.SetSplitType();
        }

        /// <summary>
        /// Shows the split value, its unit (the length unit) and the offset controls, which
        /// every split type needs unless its case hides them again.
        /// </summary>
        private void ShowSplitValueControls()
        {
            // Starts from the length unit and all value and offset controls shown. OFSAttributes
            // then makes grpOFS visible again after the middle-nodes case hid it.
            this.lblSplitUnit.Text = LocalUnit.GetLengthUnit();
            this.lblSplitValue.Visible = true;
            this.txtSplitValue.Visible = true;
            this.lblSplitUnit.Visible = true;
            this.chkOFS.Visible = true;
            this.OFSAttributes();
        }

        /// <summary>
        /// Plane cases keep the length unit set by ShowSplitValueControls; Ratio and segment count
        /// clear it.
        /// </summary>
        private void SetSplitType()
        {
            this.ShowSplitValueControls();
            switch (this.cmbSplitType.SelectedIndex)
            {
                case 0: // Ratio
                    this.lblSplitUnit.Text = "";
                    this.lblSplitValue.Text = "Ratio";
                    break;
                case 1: // Length
                    this.lblSplitUnit.Text = LocalUnit.GetLengthUnit();
                    this.lblSplitValue.Text = "Length";
                    break;
                case 2: // Number of equal segments
                    this.lblSplitUnit.Text = "";
                    this.lblSplitValue.Text = "No. of Equal Segments";
                    break;
                case 3: // YZ Plane
                    this.lblSplitValue.Text = "X Coordinate";
                    break;
                case 4: // ZX Plane
                    this.lblSplitValue.Text = "Y Coordinate";
                    break;
                case 5: // XY Plane
                    this.lblSplitValue.Text = "Z Coordinate";
                    break;
            }
        }

        /// <summary>
        /// Case 5 splits through existing middle nodes and takes no value, so the value and offset
        /// controls are hidden.
        /// </summary>
        private void SetMultipleSplitsType()
        {
            this.ShowSplitValueControls();
            switch (this.cmbSplitType.SelectedIndex)
            {
                case 0: // YZ Plane
                    this.lblSplitValue.Text = "X Coordinate";
                    break;
                case 1: // ZX Plane
                    this.lblSplitValue.Text = "Y Coordinate";
                    break;
                case 2: // XY Plane
                    this.lblSplitValue.Text = "Z Coordinate";
                    break;
                case 3: // Ratio
                    this.lblSplitUnit.Text = "";
                    this.lblSplitValue.Text = "Ratio from I End";
                    break;
                case 4: // Equal Segments.
                    this.lblSplitUnit.Text = "> 1";
                    this.lblSplitValue.Text = "Number of Segments";
                    break;
                case 5: // Any
                    this.lblSplitValue.Visible = false;
                    this.txtSplitValue.Visible = false;
                    this.chkOFS.Visible = false;
                    this.grpOFS.Visible = false;
                    this.lblSplitUnit.Visible = false;
                    break;
            }
        }

		/// <summary>
		/// Types 3 and 4, ratio and segment count, are plain numbers; the plane coordinates are
		/// converted to database length through LocalUnit.
		/// </summary>
		private double GetMultipleSplitValue(int type)
		{
			if ( type == 3 || type == 4 )
			{
				return double.Parse(this.txtSplitValue.Text);
			}
	        return LocalUnit.ToDbLength(this.txtSplitValue.Text);
		}

		private double GetSplitValue()
		{
	        // The default is always overwritten by one of the branches below; non-numeric text
	        // throws.
	        double value1 = 0.5;
	        if (this.cmbSplitType.SelectedIndex == 0)
	        { // Ratio
	            value1 = double.Parse(this.txtSplitValue.Text);
	        }
	        else if (this.cmbSplitType.SelectedIndex == 2)
	        { // Equal segments
	            value1 = double.Parse(this.txtSplitValue.Text);
	        }
	        else
	        { // Length, Plane Value: X, Y or Z
	            value1 = LocalUnit.ToDbLength(this.txtSplitValue.Text);
	        }
			return value1;
		}

		private void chkOFS_CheckedChanged(object sender, EventArgs e)
		{
			this.OFSAttributes();
		}

		/// <summary>
		/// Visibility follows whether chkOFS is enabled, and enabling follows whether it is ticked.
		/// An enabled but unticked box therefore leaves the group visible and greyed out.
		/// </summary>
		private void OFSAttributes()
		{
			if (this.chkOFS.Enabled) {
				this.grpOFS.Visible = true;
			}
			else {
				this.grpOFS.Visible = false;
			}
			if (this.chkOFS.Checked)
			{ 
				this.grpOFS.Enabled = true;
			}
			else
			{
				this.grpOFS.Enabled = false;
			}
			
		}
        #endregion
    }
}
