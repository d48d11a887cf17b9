using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    public class FrmDxScorecardMember : FrmDxBase
    {
        /// <summary>
        /// Filled by InitializeData with one new xScorecardMember per entry in the dx list, so its
        /// entries are separate objects from the list's own.
        /// </summary>
        ArrayList OriginalList = new ArrayList();

        DxScorecardMember DxSCM;

        /// <summary>
        /// The single working record shared by SetToScreen and GetxScorecardMember.
        /// GetRecordFromScreen returns this same instance, so each later read from the screen
        /// overwrites what an earlier caller received.
        /// </summary>
        xScorecardMember XSM = new xScorecardMember();

        public FrmDxScorecardMember()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combos must be filled before Set runs, because SetToScreenCC picks items by index
        /// and GetCmbIndex clamps against each combo's Items.Count.
        /// </summary>
        public FrmDxScorecardMember(DxScorecardMember dxSCM, string name)
            : base(dxSCM, name)
        {
            DxSCM = dxSCM;
            InitializeComponent();

            cmbLineWeight.Items.Clear();
            cmbLineWeight.Items.AddRange(dxSCM.SD.GetLineWeightNameThicknesses("Default").ToArray());

            cmbLineColor.Items.Clear();
            cmbLineColor.Items.AddRange(dxSCM.SD.GetLineColorNameTitles("Default").ToArray());

            cmbEndI.Items.Clear();
            // One array backs both end combos, so the same index selects the same end color in
            // cmbEndI and cmbEndJ.
            Object[] aObj = dxSCM.SD.GetEndColorNames().ToArray();
            cmbEndI.Items.AddRange(aObj);

            cmbEndJ.Items.Clear();
            cmbEndJ.Items.AddRange(aObj);
            Set(name);
        }

        /// <summary>
        /// A null or empty name loads nothing and calls ShowStatus(null). Any other name is shown
        /// in the name box and its record is fetched from DxSCM.
        /// </summary>
        protected override void Set(string name)
        {
            if ((name != null) && (name.Length > 0))
            {
                EntityName = name;
                xScorecardMember xsm = DxSCM.GetxScorecardMember(name);
                SetAndShow(xsm);
            }
            else
            {
                ShowStatus(null);
            }
        }

        /// <summary>
        /// Rebuilds OriginalList from scratch on each call.
        /// </summary>
        private void InitializeData()
        {

            OriginalList.Clear();

            foreach (xScorecardMember e in dx.GetList().GetValueList())
            {
                OriginalList.Add(new xScorecardMember(e));
            }

        }

        public override string EntityName
        {
            set
            {
                txtMemberName.Text = value;
            }
            get
            {
                return txtMemberName.Text;
            }
        }

        //See if the name exists in the list
        protected override HasName GetDuplicated(string name)
        {
            // Looks the name up through the list's indexer and returns a new copy of the match, or
            // null when there is no match. The caller therefore cannot change the stored entry
            // through the returned object.
            xScorecardMember xsm = ((xScorecardMember)dx.GetList()[name]);
            if (xsm != null)
            {
                xsm = new xScorecardMember(xsm);
            }
            return xsm;
        }

        private void FrmDxScorecardMember_Load(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Returns true only when DbScreen.GenericMember.Get accepts the current name. Otherwise it
        /// shows a bad-data message and returns false.
        /// </summary>
        private bool ValidateName()
        {
            if (DbScreen.GenericMember.Get(EntityName))
            {
                return true;
            }
            else
            {
                MessageUtil.BadData(
                    "Cannot add because Generic Member " + EntityName +
                    " is not defined.");
                return false;
            }
        }
        /// <summary>
        /// The name check runs before base.Add, so a member with an unknown generic name is never
        /// added.
        /// </summary>
        protected override bool Add()
        {
            if (!ValidateName()) return false;

            return base.Add();
        }

        /// <summary>
        /// XSM.Set copies the incoming record into the working buffer, so later edits through XSM
        /// do not act on the caller's object.
        /// </summary>
        protected override void SetToScreen(IXmlRecord xSM)
        {
            XSM.Set(((xScorecardMember)xSM));
            txtMemberName.Text = XSM.Name;
            SetToScreenCC(XSM);
        }
        private void SetToScreenCC(xScorecardMember xSM)
        {
            txtNotation.Text = xSM.Notation;
            // Each refresh method is called directly after its index is assigned, rather than
            // relying on the SelectedIndexChanged handler to update the swatches and labels.
            cmbLineColor.SelectedIndex = GetCmbIndex(xSM.LineColorIndex, cmbLineColor);
                SetLineColorOthers();
            cmbLineWeight.SelectedIndex = GetCmbIndex(xSM.LineWeightIndex, cmbLineWeight);
                SetLineWeightOthers();
            // Only a display code of 1 checks the box. Because SetFromScreenWithoutName writes
            // back 1 or 0, any other stored code becomes 0 once the record is saved from the
            // screen.
            chkEndIDotDisplay.Checked = (xSM.EndIDotDisplayCode == 1);
                SetEndIDotAttributes(chkEndIDotDisplay.Checked);
            chkEndJDotDisplay.Checked = (xSM.EndJDotDisplayCode == 1);
                SetEndJDotAttributes(chkEndJDotDisplay.Checked);

            cmbEndI.SelectedIndex = GetCmbIndex(xSM.EndIDotIndex, cmbEndI);
                SetEndIOthers();

            cmbEndJ.SelectedIndex = GetCmbIndex(xSM.EndJDotIndex, cmbEndJ);
            ScorecardDefault.EndColor eColorJ = DxSCM.SD.GetEndColor(cmbEndJ.SelectedIndex);
                SetEndJOthers();
        }
        /// <summary>
        /// Maps a stored index onto a combo, falling back to the first item when it is out of
        /// range. For example, with 3 items, 2 stays 2, while 5 and -1 both become 0.
        /// </summary>
        private int GetCmbIndex(int dataIdx, ComboBox cb)
        {
            if ((dataIdx < 0) || (dataIdx >= cb.Items.Count))
            {
                return 0;
            }
            else
            {
                return dataIdx;
            }
        }
        protected override IXmlRecord GetRecordFromScreen()
        {
            return GetxScorecardMember();
        }
        protected xScorecardMember GetxScorecardMember()
        {
            XSM.Name = txtMemberName.Text;
            SetFromScreenWithoutName(XSM);
            return XSM;
        }
        private void SetFromScreenWithoutName(xScorecardMember xSM)
        {

            xSM.Notation = txtNotation.Text;

            // SelectedIndex is stored as is, so it can be -1 if a combo has no selection, for
            // example when its lookup list was empty.
            xSM.LineColorIndex = cmbLineColor.SelectedIndex;
            xSM.LineWeightIndex = cmbLineWeight.SelectedIndex;

            xSM.EndIDotDisplayCode = chkEndIDotDisplay.Checked ? 1 : 0;
            xSM.EndJDotDisplayCode = chkEndJDotDisplay.Checked ? 1 : 0;

            xSM.EndIDotIndex = cmbEndI.SelectedIndex;

            xSM.EndJDotIndex = cmbEndJ.SelectedIndex;

        }



        private void chkEndDotDisplay_CheckedChanged(object sender, EventArgs e)
        {
            SetEndIDotAttributes(chkEndIDotDisplay.Checked);
        }
        private void SetEndIDotAttributes(bool isEndIDotDisplayChecked)
        {
            cmbEndI.Enabled = isEndIDotDisplayChecked;
        }
        private void SetEndJDotAttributes(bool isEndJDotDisplayChecked)
        {
            cmbEndJ.Enabled = isEndJDotDisplayChecked;
        }

        private void cmbLineColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLineColorOthers();
        }
        /// <summary>
        /// When no line color matches the index, the title is cleared but the swatch keeps its
        /// previous color.
        /// </summary>
        private void SetLineColorOthers()
        {
            ScorecardDefault.LineColor lc = DxSCM.SD.GetLineColor(cmbLineColor.SelectedIndex);
            if (lc != null)
            {
                btnLinColor.BackColor = lc.LColor;
                lblLineColorTitle.Text = lc.Title;
            }
            else
            {
                lblLineColorTitle.Text = "";
            }
        }
        private void cmbLineWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLineWeightOthers();
        }
        private void SetLineWeightOthers()
        {
            ScorecardDefault.LineWeight lw = DxSCM.SD.GetLineWeight(cmbLineWeight.SelectedIndex);
            // The weight label is filled only when the first entry is selected. It shows "to "
            // followed by that entry's name and thickness, and is blank for every other entry.
            if ((lw != null) && (cmbLineWeight.SelectedIndex == 0))
            {
                lblDefault2.Text = "to " + lw.GetNameThickness();
            }
            else
            {
                lblDefault2.Text = "";
            }
        }

        private void cmbEndI_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEndIOthers();
        }
        private void SetEndIOthers()
        {
            // A null end color leaves the swatch unchanged.
            ScorecardDefault.EndColor ec = DxSCM.SD.GetEndColor(cmbEndI.SelectedIndex);
            if (ec != null)
            {
                btnEndIC.BackColor = ec.EColor;
            }
        }
        private void cmbEndJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEndJOthers();
        }
        private void SetEndJOthers()
        {
            ScorecardDefault.EndColor ec = DxSCM.SD.GetEndColor(cmbEndJ.SelectedIndex);
            if (ec != null)
            {
                btnEndJC.BackColor = ec.EColor;
            }
        }

        private void chkEndJDotDisplay_CheckedChanged(object sender, EventArgs e)
        {
            SetEndJDotAttributes(chkEndJDotDisplay.Checked);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When QueryBeforeClose is set and CheckDataChangeQueryToSave returns false, the
            // method returns early. In that case neither components nor the base form is disposed.
            if (QueryBeforeClose)
                if (!CheckDataChangeQueryToSave()) return;

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.Button btnMember;
        private System.Windows.Forms.TextBox txtMemberName;
        private System.Windows.Forms.ComboBox cmbLineColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbLineWeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEndI;
        private System.Windows.Forms.Label lblEndi;
        private GroupBox groupBox1;
        private GroupBox grpEndDisplay;
        private TextBox txtNotation;
        private Button btnLinColor;
        private Button btnEndJC;
        private ComboBox cmbEndJ;
        private Label lblEbdj;
        private Button btnEndIC;
        private Label label6;
        private CheckBox chkEndIDotDisplay;
        private Label label3;
        private Label lblDefault2;
        private Label lblLineColorTitle;
        private CheckBox chkEndJDotDisplay;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMember = new System.Windows.Forms.Button();
            this.txtMemberName = new System.Windows.Forms.TextBox();
            this.cmbLineColor = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbLineWeight = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEndI = new System.Windows.Forms.ComboBox();
            this.lblEndi = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLineColorTitle = new System.Windows.Forms.Label();
            this.lblDefault2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLinColor = new System.Windows.Forms.Button();
            this.grpEndDisplay = new System.Windows.Forms.GroupBox();
            this.btnEndJC = new System.Windows.Forms.Button();
            this.cmbEndJ = new System.Windows.Forms.ComboBox();
            this.lblEbdj = new System.Windows.Forms.Label();
            this.btnEndIC = new System.Windows.Forms.Button();
            this.txtNotation = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkEndIDotDisplay = new System.Windows.Forms.CheckBox();
            this.chkEndJDotDisplay = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.grpEndDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 363);
            this.pnlDbButtons.Size = new System.Drawing.Size(446, 88);
            // 
            // btnMember
            // 
            this.btnMember.Location = new System.Drawing.Point(8, 10);
            this.btnMember.Margin = new System.Windows.Forms.Padding(2);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(138, 22);
            this.btnMember.TabIndex = 72;
            this.btnMember.Text = "Member Name";
            this.btnMember.UseVisualStyleBackColor = true;
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(156, 12);
            this.txtMemberName.Margin = new System.Windows.Forms.Padding(2);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(144, 20);
            this.txtMemberName.TabIndex = 71;
            this.txtMemberName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbLineColor
            // 
            this.cmbLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineColor.FormattingEnabled = true;
            this.cmbLineColor.Location = new System.Drawing.Point(107, 32);
            this.cmbLineColor.Name = "cmbLineColor";
            this.cmbLineColor.Size = new System.Drawing.Size(111, 21);
            this.cmbLineColor.TabIndex = 74;
            this.cmbLineColor.SelectedIndexChanged += new System.EventHandler(this.cmbLineColor_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 35);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 73;
            this.label7.Text = "Line Color";
            // 
            // cmbLineWeight
            // 
            this.cmbLineWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLineWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWeight.FormattingEnabled = true;
            this.cmbLineWeight.Location = new System.Drawing.Point(107, 68);
            this.cmbLineWeight.Name = "cmbLineWeight";
            this.cmbLineWeight.Size = new System.Drawing.Size(111, 21);
            this.cmbLineWeight.TabIndex = 76;
            this.cmbLineWeight.SelectedIndexChanged += new System.EventHandler(this.cmbLineWeight_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "Line Weight";
            // 
            // cmbEndI
            // 
            this.cmbEndI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEndI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndI.FormattingEnabled = true;
            this.cmbEndI.Location = new System.Drawing.Point(222, 28);
            this.cmbEndI.Name = "cmbEndI";
            this.cmbEndI.Size = new System.Drawing.Size(111, 21);
            this.cmbEndI.TabIndex = 78;
            this.cmbEndI.SelectedIndexChanged += new System.EventHandler(this.cmbEndI_SelectedIndexChanged);
            // 
            // lblEndi
            // 
            this.lblEndi.AutoSize = true;
            this.lblEndi.Location = new System.Drawing.Point(171, 32);
            this.lblEndi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndi.Name = "lblEndi";
            this.lblEndi.Size = new System.Drawing.Size(31, 13);
            this.lblEndi.TabIndex = 77;
            this.lblEndi.Text = "Color";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblLineColorTitle);
            this.groupBox1.Controls.Add(this.lblDefault2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnLinColor);
            this.groupBox1.Controls.Add(this.cmbLineColor);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbLineWeight);
            this.groupBox1.Location = new System.Drawing.Point(16, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 113);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Memer Display";
            // 
            // lblLineColorTitle
            // 
            this.lblLineColorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLineColorTitle.AutoSize = true;
            this.lblLineColorTitle.Location = new System.Drawing.Point(269, 37);
            this.lblLineColorTitle.Name = "lblLineColorTitle";
            this.lblLineColorTitle.Size = new System.Drawing.Size(61, 13);
            this.lblLineColorTitle.TabIndex = 82;
            this.lblLineColorTitle.Text = "Color\'s Title";
            // 
            // lblDefault2
            // 
            this.lblDefault2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDefault2.AutoSize = true;
            this.lblDefault2.Location = new System.Drawing.Point(232, 71);
            this.lblDefault2.Name = "lblDefault2";
            this.lblDefault2.Size = new System.Drawing.Size(42, 13);
            this.lblDefault2.TabIndex = 81;
            this.lblDefault2.Text = "to Light";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(226, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 80;
            // 
            // btnLinColor
            // 
            this.btnLinColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLinColor.BackColor = System.Drawing.Color.Black;
            this.btnLinColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLinColor.Location = new System.Drawing.Point(228, 33);
            this.btnLinColor.Name = "btnLinColor";
            this.btnLinColor.Size = new System.Drawing.Size(35, 20);
            this.btnLinColor.TabIndex = 77;
            this.btnLinColor.UseVisualStyleBackColor = false;
            // 
            // grpEndDisplay
            // 
            this.grpEndDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEndDisplay.Controls.Add(this.chkEndJDotDisplay);
            this.grpEndDisplay.Controls.Add(this.chkEndIDotDisplay);
            this.grpEndDisplay.Controls.Add(this.btnEndJC);
            this.grpEndDisplay.Controls.Add(this.cmbEndJ);
            this.grpEndDisplay.Controls.Add(this.lblEbdj);
            this.grpEndDisplay.Controls.Add(this.btnEndIC);
            this.grpEndDisplay.Controls.Add(this.cmbEndI);
            this.grpEndDisplay.Controls.Add(this.lblEndi);
            this.grpEndDisplay.Location = new System.Drawing.Point(16, 245);
            this.grpEndDisplay.Name = "grpEndDisplay";
            this.grpEndDisplay.Size = new System.Drawing.Size(426, 94);
            this.grpEndDisplay.TabIndex = 80;
            this.grpEndDisplay.TabStop = false;
            this.grpEndDisplay.Text = "Member End Dot Display";
            // 
            // btnEndJC
            // 
            this.btnEndJC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEndJC.BackColor = System.Drawing.Color.Black;
            this.btnEndJC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEndJC.Location = new System.Drawing.Point(343, 63);
            this.btnEndJC.Name = "btnEndJC";
            this.btnEndJC.Size = new System.Drawing.Size(35, 20);
            this.btnEndJC.TabIndex = 84;
            this.btnEndJC.UseVisualStyleBackColor = false;
            // 
            // cmbEndJ
            // 
            this.cmbEndJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEndJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndJ.FormattingEnabled = true;
            this.cmbEndJ.Location = new System.Drawing.Point(221, 63);
            this.cmbEndJ.Name = "cmbEndJ";
            this.cmbEndJ.Size = new System.Drawing.Size(111, 21);
            this.cmbEndJ.TabIndex = 82;
            this.cmbEndJ.SelectedIndexChanged += new System.EventHandler(this.cmbEndJ_SelectedIndexChanged);
            // 
            // lblEbdj
            // 
            this.lblEbdj.AutoSize = true;
            this.lblEbdj.Location = new System.Drawing.Point(170, 67);
            this.lblEbdj.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEbdj.Name = "lblEbdj";
            this.lblEbdj.Size = new System.Drawing.Size(31, 13);
            this.lblEbdj.TabIndex = 81;
            this.lblEbdj.Text = "Color";
            // 
            // btnEndIC
            // 
            this.btnEndIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEndIC.BackColor = System.Drawing.Color.Black;
            this.btnEndIC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEndIC.Location = new System.Drawing.Point(344, 28);
            this.btnEndIC.Name = "btnEndIC";
            this.btnEndIC.Size = new System.Drawing.Size(34, 20);
            this.btnEndIC.TabIndex = 80;
            this.btnEndIC.UseVisualStyleBackColor = false;
            // 
            // txtNotation
            // 
            this.txtNotation.Location = new System.Drawing.Point(156, 49);
            this.txtNotation.Name = "txtNotation";
            this.txtNotation.Size = new System.Drawing.Size(237, 20);
            this.txtNotation.TabIndex = 79;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 52);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 81;
            this.label6.Text = "Notation";
            // 
            // chkEndIDotDisplay
            // 
            this.chkEndIDotDisplay.AutoSize = true;
            this.chkEndIDotDisplay.Location = new System.Drawing.Point(19, 30);
            this.chkEndIDotDisplay.Name = "chkEndIDotDisplay";
            this.chkEndIDotDisplay.Size = new System.Drawing.Size(108, 17);
            this.chkEndIDotDisplay.TabIndex = 82;
            this.chkEndIDotDisplay.Text = "End I Dot Display";
            this.chkEndIDotDisplay.UseVisualStyleBackColor = true;
            this.chkEndIDotDisplay.CheckedChanged += new System.EventHandler(this.chkEndDotDisplay_CheckedChanged);
            // 
            // chkEndJDotDisplay
            // 
            this.chkEndJDotDisplay.AutoSize = true;
            this.chkEndJDotDisplay.Location = new System.Drawing.Point(19, 65);
            this.chkEndJDotDisplay.Name = "chkEndJDotDisplay";
            this.chkEndJDotDisplay.Size = new System.Drawing.Size(110, 17);
            this.chkEndJDotDisplay.TabIndex = 85;
            this.chkEndJDotDisplay.Text = "End J Dot Display";
            this.chkEndJDotDisplay.UseVisualStyleBackColor = true;
            this.chkEndJDotDisplay.CheckedChanged += new System.EventHandler(this.chkEndJDotDisplay_CheckedChanged);
            // 
            // FrmDxScorecardMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 452);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNotation);
            this.Controls.Add(this.grpEndDisplay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnMember);
            this.Controls.Add(this.txtMemberName);
            this.Name = "FrmDxScorecardMember";
            this.Text = "Scorecard Member Notation";
            this.Load += new System.EventHandler(this.FrmDxScorecardMember_Load);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.txtMemberName, 0);
            this.Controls.SetChildIndex(this.btnMember, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grpEndDisplay, 0);
            this.Controls.SetChildIndex(this.txtNotation, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpEndDisplay.ResumeLayout(false);
            this.grpEndDisplay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

    }
}
