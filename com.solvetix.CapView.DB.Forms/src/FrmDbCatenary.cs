/*
 * Edits one catenary record: the constructors load node names and generation types into the combo
 * boxes, cut the given name at its first "-" and create the DbCatenary held in DB. ConvertFromDB
 * copies the stored DrCatenary into the controls, and SetFromScreen copies the controls back into
 * a DrCatenary. ConvertToDB runs SetFromScreen on the stored object, while IsDataChanged runs it
 * on a copy and compares. Changing the generation type relabels the option field and reloads its
 * value for that type.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms;

public class FrmDbCatenary : FrmDbEntity {
    public FrmDbCatenary() : base(){
        Initialization(null);
    }

    public FrmDbCatenary(string name): base(){
        Initialization(name);
    }

    private void Initialization(string cName) {
        InitializeComponent();
  
        var nodeNames = DbScreen.Node.GetNameArray();
        cmbBottomNode.Items.Clear();
        cmbBottomNode.Items.AddRange(nodeNames);
        cmbBottomNode.MaxDropDownItems = 20;
        cmbTopNode.Items.Clear();
        cmbTopNode.Items.AddRange(nodeNames);
        cmbTopNode.MaxDropDownItems = 20;

        // Generation Type combo box
        cmbGenerationType.Items.Clear();
        cmbGenerationType.Items.AddRange(CapView.Objects.Catenary.OPTION_NAMES);
        // Setting the index fires cmbGenerationType_SelectedIndexChanged, which sets lblOption.
        // This method assigns DB only afterwards, so the handler's null check decides whether
        // txtOption is filled.
        cmbGenerationType.SelectedIndex = 0;

        string name = cName;
        if (name != null) {
            // Only a "-" after the first character splits the name, so "CAT1-3" becomes "CAT1". A
            // name with no "-", or one starting with "-" such as "-X", is kept whole.
            int cNameIndex = cName.IndexOf("-");
            if (cNameIndex > 0) name = cName.Substring(0, cNameIndex);
        }
        DB = new DbCatenary(name);
        EntityName = DB.Name;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
        if( disposing && null != components ) {
            components.Dispose();
        }

        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private System.Windows.Forms.ComboBox cmbBottomNode;
    private System.Windows.Forms.Button btnBottomNode;
    private System.Windows.Forms.ComboBox cmbTopNode;
    private System.Windows.Forms.Button btnTopNode;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox cmbGenerationType;

    private System.Windows.Forms.TextBox txtWeightPerLength;
    private System.Windows.Forms.NumericUpDown nudNodeDiff;
    private System.Windows.Forms.NumericUpDown nudNoOfNodes;
    private System.Windows.Forms.TextBox txtOption;
    private System.Windows.Forms.Label lblOption;
    private System.Windows.Forms.RadioButton radStraight;
    private System.Windows.Forms.RadioButton radSagging;
    private System.Windows.Forms.Label lblWeight;
	private System.Windows.Forms.TextBox txtSeaStarId;
	private System.Windows.Forms.Label lblSeaStarId;
	private System.ComponentModel.Container components = null;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            cmbBottomNode = new System.Windows.Forms.ComboBox();
            btnBottomNode = new System.Windows.Forms.Button();
            cmbTopNode = new System.Windows.Forms.ComboBox();
            btnTopNode = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            radSagging = new System.Windows.Forms.RadioButton();
            radStraight = new System.Windows.Forms.RadioButton();
            txtWeightPerLength = new System.Windows.Forms.TextBox();
            lblWeight = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            nudNodeDiff = new System.Windows.Forms.NumericUpDown();
            nudNoOfNodes = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            txtOption = new System.Windows.Forms.TextBox();
            lblOption = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            cmbGenerationType = new System.Windows.Forms.ComboBox();
            txtSeaStarId = new System.Windows.Forms.TextBox();
            lblSeaStarId = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudNodeDiff).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudNoOfNodes).BeginInit();
            SuspendLayout();
            // 
            // pnlDbButtons
            // 
            pnlDbButtons.Location = new System.Drawing.Point(0, 357);
            pnlDbButtons.Size = new System.Drawing.Size(471, 73);
            // 
            // cmbNames
            // 
            cmbNames.Location = new System.Drawing.Point(36, 10);
            cmbNames.Size = new System.Drawing.Size(142, 21);
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(5, 9);
            lblName.Size = new System.Drawing.Size(27, 16);
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(201, 11);
            btnQuery.Size = new System.Drawing.Size(24, 24);
            btnQuery.TabIndex = 99;
            btnQuery.Click += new System.EventHandler(btnQuery_Click);
            // 
            // cmbBottomNode
            // 
            cmbBottomNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbBottomNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbBottomNode.Location = new System.Drawing.Point(144, 48);
            cmbBottomNode.Name = "cmbBottomNode";
            cmbBottomNode.Size = new System.Drawing.Size(152, 21);
            cmbBottomNode.Sorted = true;
            cmbBottomNode.TabIndex = 93;
            // 
            // btnBottomNode
            // 
            btnBottomNode.Location = new System.Drawing.Point(8, 48);
            btnBottomNode.Name = "btnBottomNode";
            btnBottomNode.Size = new System.Drawing.Size(120, 23);
            btnBottomNode.TabIndex = 94;
            btnBottomNode.Text = "Bottom Node";
            btnBottomNode.Click += new System.EventHandler(btnBottomNode_Click);
            // 
            // cmbTopNode
            // 
            cmbTopNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbTopNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbTopNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTopNode.Location = new System.Drawing.Point(144, 80);
            cmbTopNode.MaxDropDownItems = 20;
            cmbTopNode.Name = "cmbTopNode";
            cmbTopNode.Size = new System.Drawing.Size(152, 21);
            cmbTopNode.Sorted = true;
            cmbTopNode.TabIndex = 95;
            // 
            // btnTopNode
            // 
            btnTopNode.Location = new System.Drawing.Point(8, 80);
            btnTopNode.Name = "btnTopNode";
            btnTopNode.Size = new System.Drawing.Size(120, 23);
            btnTopNode.TabIndex = 96;
            btnTopNode.Text = "Top Node";
            btnTopNode.Click += new System.EventHandler(btnTopNode_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radSagging);
            groupBox1.Controls.Add(radStraight);
            groupBox1.Location = new System.Drawing.Point(16, 184);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(368, 48);
            groupBox1.TabIndex = 105;
            groupBox1.TabStop = false;
            groupBox1.Text = "Shape:";
            // 
            // radSagging
            // 
            radSagging.Location = new System.Drawing.Point(64, 16);
            radSagging.Name = "radSagging";
            radSagging.Size = new System.Drawing.Size(104, 24);
            radSagging.TabIndex = 108;
            radSagging.Text = "Sagging";
            // 
            // radStraight
            // 
            radStraight.Location = new System.Drawing.Point(192, 16);
            radStraight.Name = "radStraight";
            radStraight.Size = new System.Drawing.Size(104, 24);
            radStraight.TabIndex = 107;
            radStraight.Text = "Straight";
            // 
            // txtWeightPerLength
            // 
            txtWeightPerLength.Location = new System.Drawing.Point(288, 312);
            txtWeightPerLength.Name = "txtWeightPerLength";
            txtWeightPerLength.Size = new System.Drawing.Size(80, 20);
            txtWeightPerLength.TabIndex = 106;
            txtWeightPerLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWeight
            // 
            lblWeight.Location = new System.Drawing.Point(8, 312);
            lblWeight.Name = "lblWeight";
            lblWeight.Size = new System.Drawing.Size(264, 23);
            lblWeight.TabIndex = 107;
            lblWeight.Text = "Apparent Weight in Water / Unit Length (";
            lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 280);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(264, 23);
            label2.TabIndex = 108;
            label2.Text = "Node Number Difference";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNodeDiff
            // 
            nudNodeDiff.Location = new System.Drawing.Point(288, 280);
            nudNodeDiff.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudNodeDiff.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudNodeDiff.Name = "nudNodeDiff";
            nudNodeDiff.Size = new System.Drawing.Size(96, 20);
            nudNodeDiff.TabIndex = 109;
            nudNodeDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudNodeDiff.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudNoOfNodes
            // 
            nudNoOfNodes.Location = new System.Drawing.Point(288, 248);
            nudNoOfNodes.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudNoOfNodes.Name = "nudNoOfNodes";
            nudNoOfNodes.Size = new System.Drawing.Size(96, 20);
            nudNoOfNodes.TabIndex = 111;
            nudNoOfNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudNoOfNodes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(8, 248);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(264, 23);
            label3.TabIndex = 110;
            label3.Text = "No. of Nodes (Excluding End Nodes)";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOption
            // 
            txtOption.Location = new System.Drawing.Point(288, 152);
            txtOption.Name = "txtOption";
            txtOption.Size = new System.Drawing.Size(80, 20);
            txtOption.TabIndex = 112;
            txtOption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOption
            // 
            lblOption.Location = new System.Drawing.Point(8, 152);
            lblOption.Name = "lblOption";
            lblOption.Size = new System.Drawing.Size(264, 23);
            lblOption.TabIndex = 113;
            lblOption.Text = "Tension at Top Node (kip)";
            lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(8, 120);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(104, 23);
            label5.TabIndex = 114;
            label5.Text = "Generation Type";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbGenerationType
            // 
            cmbGenerationType.Location = new System.Drawing.Point(144, 120);
            cmbGenerationType.Name = "cmbGenerationType";
            cmbGenerationType.Size = new System.Drawing.Size(240, 21);
            cmbGenerationType.TabIndex = 115;
            cmbGenerationType.SelectedIndexChanged += new System.EventHandler(cmbGenerationType_SelectedIndexChanged);
            // 
            // txtSeaStarId
            // 
            txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
            txtSeaStarId.Location = new System.Drawing.Point(312, 14);
            txtSeaStarId.Name = "txtSeaStarId";
            txtSeaStarId.Size = new System.Drawing.Size(57, 20);
            txtSeaStarId.TabIndex = 117;
            txtSeaStarId.Text = "1";
            txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeaStarId
            // 
            lblSeaStarId.Location = new System.Drawing.Point(241, 11);
            lblSeaStarId.Name = "lblSeaStarId";
            lblSeaStarId.Size = new System.Drawing.Size(64, 24);
            lblSeaStarId.TabIndex = 116;
            lblSeaStarId.Text = "SeaStar Id";
            lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmDbCatenary
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(471, 430);
            Controls.Add(txtSeaStarId);
            Controls.Add(lblSeaStarId);
            Controls.Add(cmbGenerationType);
            Controls.Add(label5);
            Controls.Add(txtOption);
            Controls.Add(lblOption);
            Controls.Add(nudNoOfNodes);
            Controls.Add(label3);
            Controls.Add(nudNodeDiff);
            Controls.Add(label2);
            Controls.Add(txtWeightPerLength);
            Controls.Add(lblWeight);
            Controls.Add(groupBox1);
            Controls.Add(cmbBottomNode);
            Controls.Add(btnBottomNode);
            Controls.Add(cmbTopNode);
            Controls.Add(btnTopNode);
            Name = "FrmDbCatenary";
            Text = "Catenary Information";
            Load += new System.EventHandler(FrmDbCatenary_Load);
            Controls.SetChildIndex(cmbNames, 0);
            Controls.SetChildIndex(lblName, 0);
            Controls.SetChildIndex(pnlDbButtons, 0);
            Controls.SetChildIndex(btnTopNode, 0);
            Controls.SetChildIndex(cmbTopNode, 0);
            Controls.SetChildIndex(btnBottomNode, 0);
            Controls.SetChildIndex(cmbBottomNode, 0);
            Controls.SetChildIndex(btnQuery, 0);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(lblWeight, 0);
            Controls.SetChildIndex(txtWeightPerLength, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(nudNodeDiff, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(nudNoOfNodes, 0);
            Controls.SetChildIndex(lblOption, 0);
            Controls.SetChildIndex(txtOption, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(cmbGenerationType, 0);
            Controls.SetChildIndex(lblSeaStarId, 0);
            Controls.SetChildIndex(txtSeaStarId, 0);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudNodeDiff).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudNoOfNodes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    #endregion

    private void FrmDbCatenary_Load(object sender, System.EventArgs e) {
        // Finishes the designer text, which ends in "(", with the current force and length units
        // and ")", giving "... (force/length)".
        lblWeight.Text = lblWeight.Text + Unit.GetForceUnit() + "/" + Unit.GetLengthUnit() + ")";
    }

    private void btnQuery_Click(object sender, System.EventArgs e) { NameQuery_Click(sender, e); }

    public DbCatenary CatenaryDB => (DbCatenary)DB;

    /// <summary>
    /// Returns false when there is no record. Otherwise it renames the record and reports whether
    /// every screen value converted.
    /// </summary>
    public override bool ConvertToDB() {
        var dbCatenary = (DbCatenary)DB;
        if (dbCatenary == null) return false;
        dbCatenary.Name = EntityName;
        return SetFromScreen(dbCatenary.Catenary);
    }

    /// <summary>
    /// Fields are assigned in order, so a conversion that throws leaves the earlier fields already
    /// changed on obj. The method then shows a message and returns false.
    /// </summary>
    protected override bool SetFromScreen(object obj) {
        try {
            var catenary = (DrCatenary)obj;
            catenary.Node1Beg = cmbBottomNode.Text;
            catenary.Node2End = cmbTopNode.Text;
            catenary.NofNodes = (int)nudNoOfNodes.Value;
            catenary.NodeNumDiff = (int)nudNodeDiff.Value;
            // The combo index is stored as the type, so the order of OPTION_NAMES fixes the stored
            // numbers.
            catenary.GenerationType = cmbGenerationType.SelectedIndex;
            // Anything but Sagging, including neither button checked, stores 1.
            catenary.CatenaryShape = radSagging.Checked ? 0 : 1;
            catenary.WeightPerLen = Unit.ToDbForcePerLength(txtWeightPerLength.Text);
            catenary.SetParameterToDB(txtOption.Text, Unit);

            return true;
        } catch (Exception e) {
            MessageBox.Show("Skip bad input data: " + e,
                "Bad Data");
            return false;
        }
    }

    public override void ConvertFromDB() {
        var dbCatenary = (DbCatenary)DB;
        if (dbCatenary == null) return;
        EntityName = dbCatenary.Name;
        var catenary = dbCatenary.Catenary;
        DbEntity.Restore(catenary);
        cmbBottomNode.Text = catenary.Node1Beg;
        cmbTopNode.Text = catenary.Node2End;
        // NumericUpDown throws for values outside its range: 0–1000 for nudNoOfNodes and 1–1000
        // for nudNodeDiff.
        nudNoOfNodes.Value = catenary.NofNodes;
        nudNodeDiff.Value = catenary.NodeNumDiff;
        // This fires the SelectedIndexChanged handler, which fills txtOption. The last line here
        // then sets txtOption again.
        cmbGenerationType.SelectedIndex = catenary.GenerationType;
        // Both buttons are set explicitly, so a shape other than 0 or 1 leaves neither checked.
        radSagging.Checked = catenary.CatenaryShape == 0;
        radStraight.Checked = catenary.CatenaryShape == 1;
        txtWeightPerLength.Text = FrmDb.ToDisplayString(Unit.FromDbForcePerLength(catenary.WeightPerLen));
        txtSeaStarId.Text = FrmDb.ToDisplayString(catenary.ObjectNumber);
        txtOption.Text = catenary.GetParameterToScreen(Unit);
    }

    public override bool IsDataChanged(bool showDifference) {
        var dbCatenary = (DbCatenary)DB;
        if (dbCatenary == null) return false;
        var original = dbCatenary.Catenary;
        // The screen is applied to a copy so the stored record is untouched. A copy that fails
        // conversion is still compared as far as it was filled.
        var edited = new DrCatenary(original);
        SetFromScreen(edited);
        return !edited.EqualD(original);
    }

    private void cmbGenerationType_SelectedIndexChanged(object sender, System.EventArgs e) {
        lblOption.Text = DrCatenary.GetGenerationTypeLabel(cmbGenerationType.SelectedIndex, Unit);
        var dbCatenary = (DbCatenary)DB;
        if (dbCatenary == null) return;
        var catenary = dbCatenary.Catenary;
        // The value comes from the stored record under the newly chosen type, so switching types
        // replaces any unsaved text in txtOption.
        txtOption.Text = catenary.GetParameterToScreen(cmbGenerationType.SelectedIndex, Unit);
    }

    private void btnTopNode_Click(object sender, System.EventArgs e) {
        FrmDbNode.ShowDialog(cmbTopNode.Text, this);
    }

    private void btnBottomNode_Click(object sender, System.EventArgs e) {
        FrmDbNode.ShowDialog(cmbBottomNode.Text, this);
    }
}
