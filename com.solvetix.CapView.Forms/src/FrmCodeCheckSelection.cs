/*
 * Lets the user pick a design code check for the current load case, shows how many members or
 * nodes that check applies to, and opens an individual or group check form. On Load the form gets
 * the load case folder and calls LoadCaseUtil.RunCapResp when an indicator file is present. It
 * then reads the macro and builds the hydrodynamic parameters from the water data, adding the load
 * case wave data when wave load is applied. Choosing a code rebuilds the member type list, which
 * holds a single item. Selecting that item rebuilds ApplicableObjects and the count in txtNumber.
 * The Individual and Group buttons refuse to open anything while that list is empty. Otherwise
 * they give the chosen form the folder, a configuration read from it and the macro.
 */
#pragma warning disable CA2213
#pragma warning disable CA1707
#pragma warning restore CA1707 // Identifiers should not contain underscores
#pragma warning disable CA1305 // Specify IFormatProvider
#pragma warning disable CA1310
#pragma warning disable CA1307
#pragma warning disable CS0219
#pragma warning disable IDE0060
#pragma warning disable IDE1006

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms;

/// <summary>
/// Picks a design code, counts the members or nodes it applies to and opens an individual or group
/// check for the current load case.
/// </summary>
public class FrmCodeCheckSelection : Form
{
    /// <summary>
    /// Filled in by the Load handler; of the forms opened here, only the AISC individual check
    /// receives it.
    /// </summary>
    protected HydroParameters HydroParam = new();
    /// <summary>
    /// Read from the load case folder on Load and handed to every check form built with it here.
    /// When the AISC code is selected, AfterSelected also asks it for the sub-model.
    /// </summary>
    private DfEditMacro EditMacro1;
    /// <summary>
    /// Full load case path set once on Load; every configuration file read here and both API group
    /// analysis forms use it.
    /// </summary>
    private string LoadCaseFolder;
    /// <summary>
    /// Null until AfterSelected finds a branch for the current code and type. Its keys are what
    /// Show List joins into the names text.
    /// </summary>
    private System.Collections.SortedList ApplicableObjects;
    private IContainer components;
    private Button btnShowList;
    private Label label26;
    private TextBox txtNumber;
    private ComboBox cmbCode;
    private Label label14;
    private Label lblType;
    private ComboBox cmbMemberType;
    private Button btnEnter;
    private Button btnDone;
    private Button btnGroupCheck;

    public FrmCodeCheckSelection()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here, because the base Form disposes the
        // controls in its Controls collection.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// CancelButton is set to btnDone, so pressing Esc runs btnDone's click handler and closes the
    /// form.
    /// </summary>
    private void InitializeComponent()
    {
        btnShowList = new Button();
        label26 = new Label();
        txtNumber = new TextBox();
        cmbCode = new ComboBox();
        label14 = new Label();
        lblType = new Label();
        cmbMemberType = new ComboBox();
        btnEnter = new Button();
        btnDone = new Button();
        btnGroupCheck = new Button();
        SuspendLayout();
        //
        // btnShowList
        //
        btnShowList.Location = new Point(366, 78);
        btnShowList.Margin = new Padding(2, 2, 2, 2);
        btnShowList.Name = "btnShowList";
        btnShowList.Size = new Size(91, 23);
        btnShowList.TabIndex = 86;
        btnShowList.Text = "Show List";
        btnShowList.Click += new EventHandler(btnShowList_Click);
        //
        // label26
        //
        label26.Location = new Point(17, 84);
        label26.Margin = new Padding(2, 0, 2, 0);
        label26.Name = "label26";
        label26.Size = new Size(188, 21);
        label26.TabIndex = 117;
        label26.Text = "Number of Applicable Objects =";
        //
        // txtNumber
        //
        txtNumber.Location = new Point(214, 81);
        txtNumber.Margin = new Padding(2, 2, 2, 2);
        txtNumber.Name = "txtNumber";
        txtNumber.Size = new Size(122, 20);
        txtNumber.TabIndex = 118;
        txtNumber.Text = "0";
        txtNumber.TextAlign = HorizontalAlignment.Center;
        //
        // cmbCode
        //
        cmbCode.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbCode.Items.AddRange(new object[] { "API Member Code Check", "API Joint Code Check Check", "ANSI/AISC 360-10 (2010)" });
        cmbCode.Location = new Point(162, 10);
        cmbCode.Margin = new Padding(2, 2, 2, 2);
        cmbCode.MaxDropDownItems = 20;
        cmbCode.Name = "cmbCode";
        cmbCode.Size = new Size(296, 21);
        cmbCode.TabIndex = 122;
        cmbCode.SelectedIndexChanged += new EventHandler(cmbCode_SelectedIndexChanged);
        //
        // label14
        //
        label14.Location = new Point(17, 12);
        label14.Margin = new Padding(2, 0, 2, 0);
        label14.Name = "label14";
        label14.Size = new Size(86, 15);
        label14.TabIndex = 123;
        label14.Text = "Code";
        //
        // lblType
        //
        lblType.Location = new Point(17, 48);
        lblType.Margin = new Padding(2, 0, 2, 0);
        lblType.Name = "lblType";
        lblType.Size = new Size(140, 15);
        lblType.TabIndex = 125;
        lblType.Text = "Applicable Member Type";
        //
        // cmbMemberType
        //
        cmbMemberType.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbMemberType.Items.AddRange(new object[] { "API" });
        cmbMemberType.Location = new Point(162, 46);
        cmbMemberType.Margin = new Padding(2, 2, 2, 2);
        cmbMemberType.MaxDropDownItems = 20;
        cmbMemberType.Name = "cmbMemberType";
        cmbMemberType.Size = new Size(296, 21);
        cmbMemberType.TabIndex = 124;
        cmbMemberType.SelectedIndexChanged += new EventHandler(cmbMemberType_SelectedIndexChanged);
        //
        // btnEnter
        //
        btnEnter.Location = new Point(17, 157);
        btnEnter.Margin = new Padding(2, 2, 2, 2);
        btnEnter.Name = "btnEnter";
        btnEnter.Size = new Size(440, 26);
        btnEnter.TabIndex = 126;
        btnEnter.Text = "Individual Code Check";
        btnEnter.UseVisualStyleBackColor = true;
        btnEnter.Click += new EventHandler(btnEnter_Click);
        //
        // btnDone
        //
        btnDone.DialogResult = DialogResult.Cancel;
        btnDone.Location = new Point(17, 196);
        btnDone.Margin = new Padding(2, 2, 2, 2);
        btnDone.Name = "btnDone";
        btnDone.Size = new Size(440, 26);
        btnDone.TabIndex = 127;
        btnDone.Text = "Done";
        btnDone.UseVisualStyleBackColor = true;
        btnDone.Click += new EventHandler(btnDone_Click);
        //
        // btnGroupCheck
        //
        btnGroupCheck.Location = new Point(17, 116);
        btnGroupCheck.Margin = new Padding(2, 2, 2, 2);
        btnGroupCheck.Name = "btnGroupCheck";
        btnGroupCheck.Size = new Size(440, 26);
        btnGroupCheck.TabIndex = 128;
        btnGroupCheck.Text = "Group Code Check";
        btnGroupCheck.UseVisualStyleBackColor = true;
        btnGroupCheck.Click += new EventHandler(btnGroupCheck_Click);
        //
        // FrmCodeCheckSelection
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnDone;
        ClientSize = new Size(475, 230);
        Controls.Add(btnGroupCheck);
        Controls.Add(btnDone);
        Controls.Add(btnEnter);
        Controls.Add(lblType);
        Controls.Add(cmbMemberType);
        Controls.Add(txtNumber);
        Controls.Add(label14);
        Controls.Add(btnShowList);
        Controls.Add(label26);
        Controls.Add(cmbCode);
        Margin = new Padding(2, 2, 2, 2);
        Name = "FrmCodeCheckSelection";
        Text = "Code Check Selection";
        Load += new EventHandler(FrmCodeCheckSelection_Load);
        ResumeLayout(false);
        PerformLayout();
    }

    private void btnDone_Click(object sender, EventArgs e)
    {
        Close();
    }


    private void FrmCodeCheckSelection_Load(object sender, EventArgs e)
    {
        LoadCaseFolder = LoadCaseUtil.GetLoadCaseFullName();
        // RunCapResp is called with true before the macro and water data are read from this
        // folder.
        if (LoadCaseUtil.RsmIndicatorFileExist(LoadCaseFolder))
            LoadCaseUtil.RunCapResp(LoadCaseFolder, true);

        EditMacro1 = new DfEditMacro();
        _ = EditMacro1.Read(LoadCaseFolder);

        // Must follow the macro read: this selection cascades through CodeSelection into
        // AfterSelected, which asks EditMacro1 for the sub-model when the index is 2.
        cmbCode.SelectedIndex = 2;

        // Unlike the macro, the water data is read without the load case folder.
        DfWaterData WaterData = new();
        _ = WaterData.Read();

        // With wave load applied, the macro's storm surge replaces the surge read from the water
        // data, and the load case's wave data joins in. Otherwise only water data is used.
        if (EditMacro1.IsWaveLoadApplied())
        {
            // Set before Set1 so HydroParam picks up the surge.
            WaterData.StormSurgeDepth = EditMacro1.StormSurge;

            // The wave data is taken from DbScreen rather than read from LoadCaseFolder.
            DrWaveData WaveData = DbScreen.LoadCaseWaveData;
            HydroParam.Set1(WaterData, WaveData);
        }
        else
        {
            HydroParam.Set(WaterData);
        }
    }

    private void cmbCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        CodeSelection(cmbCode.SelectedIndex);
    }

    /// <summary>
    /// Index 0 is the API member check, 1 the API joint check and 2 the AISC check. Any other index
    /// leaves the list empty.
    /// </summary>
    private void CodeSelection(int type)
    {
        // Setting SelectedIndex on the new single item fires cmbMemberType_SelectedIndexChanged,
        // which rebuilds ApplicableObjects and the count.
        cmbMemberType.Items.Clear();
        // Reset for each code; only the joint check at index 1 switches this label to nodes.
        lblType.Text = "Applicable Members";

        if (type == 0)
        {
            _ = cmbMemberType.Items.Add("Tubular");
            cmbMemberType.SelectedIndex = 0;

        }
        else if (type == 1)
        {
            _ = cmbMemberType.Items.Add("With Joint Check");
            cmbMemberType.SelectedIndex = 0;
            lblType.Text = "Applicable Nodes";

        }
        else if (type == 2)
        {
            _ = cmbMemberType.Items.Add("I-Shaped & Box Sections");
            cmbMemberType.SelectedIndex = 0;

        }
    }


    private void btnEnter_Click(object sender, EventArgs e)
    {
        // Nothing opens while no list was built or it is empty.
        if (ApplicableObjects == null || ApplicableObjects.Count == 0)
        {
            _ = MessageBox.Show("No members applicable for the selected code check are found in the model.");
            return;
        }

        // Both API individual checks read the same configuration file type from the load case
        // folder; they differ only in the form they open.
        if (cmbCode.SelectedIndex == 0)
        {
            FileCodeCheckConfiguration Config = new(LoadCaseFolder);
            _ = Config.Read();

            FrmMemberCodeCheck frm = new(this, Config, EditMacro1, null);

            frm.Show();
        }
        else if (cmbCode.SelectedIndex == 1)
        {
            FileCodeCheckConfiguration Config = new(LoadCaseFolder);
            _ = Config.Read();

            FrmJointCodeCheck frm = new(this, Config, EditMacro1);

            frm.Show();
        }
        else if (cmbCode.SelectedIndex == 2)
        {
            // Only the first member type opens a form. CodeSelection adds just one item for this
            // code.
            if (cmbMemberType.SelectedIndex == 0)
            {
                FileAisc14thEdConfiguration Config = new(LoadCaseFolder);
                _ = Config.Read();

                FrmMemberCodeCheckAiscI frm = new(this, Config, EditMacro1, null, HydroParam);

                frm.Show();
            }
        }
    }

    private void btnGroupCheck_Click(object sender, EventArgs e)
    {
        if (ApplicableObjects == null || ApplicableObjects.Count == 0)
        {
            _ = MessageBox.Show("No members applicable for the selected code check are found in the model.");
            return;
        }

        // Both API codes share the same group analysis form.
        if (cmbCode.SelectedIndex == 0)
        {
            FrmCodeCheckAnalysis frm = new(LoadCaseFolder, null);

            frm.Show();
        }
        else if (cmbCode.SelectedIndex == 1)
        {
            FrmCodeCheckAnalysis frm = new(LoadCaseFolder, null);

            frm.Show();
        }
        else if (cmbCode.SelectedIndex == 2)
        {
            FileAisc14thEdConfiguration Config = new(LoadCaseFolder);
            _ = Config.Read();

            // Unlike the other forms opened here, this one gets null instead of this form in its
            // constructor and is shown with ShowAt(this) instead.
            FrmMemberCodeCheckAiscG frm = new(null, Config, EditMacro1);

            frm.ShowAt(this);
        }
    }

    private void cmbMemberType_SelectedIndexChanged(object sender, EventArgs e)
    {
        AfterSelected();
    }

    private void AfterSelected()
    {
        // Cleared first, so a code and type pair with no branch shows a count of 0.
        ApplicableObjects = null;

        if (cmbCode.SelectedIndex == 0)
        {
            if (cmbMemberType.SelectedIndex == 0)
            {
                // Section type 0 is requested in the branch that matches the Tubular item.
                ApplicableObjects = DbGenericMember.GetMemberListWithSectionType(0);
            }
        }
        else if (cmbCode.SelectedIndex == 1)
        {
            // The member type selection is not checked here, so the joint check builds its node
            // list for whichever item is selected.
            ApplicableObjects = DbNode.GetNodeListForCodeCheck();
        }
        else if (cmbCode.SelectedIndex == 2)
        {
            if (cmbMemberType.SelectedIndex == 0)
            {
                xSubModel SubModel = EditMacro1.GetSubModel();

                // Only members that take part in the macro's sub-model are counted.
                ApplicableObjects = DbGenericMember.GetMemberSortedList(new int[] { 1, 1 },
                    false, false, SubModel.GetParticipatedGenericMemberList().GetValueList());
            }
        }

        // For example, a list of 12 nodes shows "12", while a code and type pair with no branch
        // shows "0".
        if (ApplicableObjects == null)
        {
            txtNumber.Text = "0";
        }
        else
        {
            txtNumber.Text = ApplicableObjects.Count.ToString();
        }
    }

    private void btnShowList_Click(object sender, EventArgs e)
    {
        // The list keys are joined with ", " into the text shown in a message box owned by this
        // form.
        MessageTextBox frm = new(StringUtil.GetNameListString(ApplicableObjects.GetKeyList(), ", "), "Applicable Object Names", this);
        frm.ShowAt(this);
    }
}
