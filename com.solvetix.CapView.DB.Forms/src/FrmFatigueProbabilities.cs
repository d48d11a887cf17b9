/*
 * A Windows Forms dialog edits one fatigue-probability record: its wave scatter diagram, load case
 * group, default gamma, cut-off probability, directions of interest and cache option. On load it
 * regenerates the record's data, keeps it as the loaded copy, and shows an editable second copy.
 * The handlers for Add, Compare, Apply and a diagram change push the screen into the editable copy
 * through SetFromScreen. Apply regenerates the data and writes it only when it differs from the
 * loaded copy. Compare regenerates the data and lists each new wave height beside the current one.
 */
using System;
using System.Collections;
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
  public class FrmFatigueProbabilities : Form
  {
    /// <summary>
    /// FatProbabilities0 holds the data as loaded and FatProbabilities1 is the copy the screen
    /// edits. Apply, Compare and Cancel all decide what to do by comparing the two with EqualD.
    /// </summary>
    private DfFatigueProbabilities FatProbabilities0,FatProbabilities1;

    private System.ComponentModel.IContainer components;
    private ComboBox cmbWSD;
    private Label label1;
    private GroupBox groupBox1;
    private Label label2;
    private ComboBox cmbLCG;
    private Button btnDone;
    private Button btnEdit;
    private Button btnCompare;
    private Button btnCancel;
    private Button btnViewWsd;
    private TextBox txtTotalProb;
    private Label label6;
    private TextBox txtReGamma;
    private Label label8;
    private TextBox txtCutoffP;
    private Label label9;
    private Label label10;
    private ComboBox cmbDir;
    private Button btnAdd;
    private GroupBox groupBox2;
    private Label label3;
    private TextBox txtDirs;
    private ComboBox cmbCache;
    private Label label4;

    /// <summary>
    /// Built from the stored unit-system setting. Compare uses it to convert stored lengths for
    /// display and to name the length unit in two column headings.
    /// </summary>
    protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
    /// <summary>
    /// Replaced by the constructor argument. It supplies the diagram names, the lookup of a diagram
    /// by the name in cmbWSD, and the input to GenerateData.
    /// </summary>
    private DfWaveScatterDiagrams DfWSD = new DfWaveScatterDiagrams();

    /// <summary>
    /// This constructor leaves FatProbabilities0 null, and Load calls GenerateData on it.
    /// </summary>
    public FrmFatigueProbabilities()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only references are stored here. The editable copy is made in Load, after the data has been
    /// regenerated.
    /// </summary>
    public FrmFatigueProbabilities(DfFatigueProbabilities fatProbabilities,DfWaveScatterDiagrams dfWSD)
    {
      InitializeComponent();
      this.FatProbabilities0 = fatProbabilities;
      DfWSD = dfWSD;
    }

    private void FrmFatigueProbabilities_Load(object sender, EventArgs e)
    {
      // The data is regenerated before the copy is made, so both objects start out equal. That way
      // Cancel with no edits closes without asking.
      FatProbabilities0.GenerateData(DfWSD);
      FatProbabilities1 = new DfFatigueProbabilities(FatProbabilities0);
      // Appends the record's name in parentheses to the title "Spectral Fatigue Analysis Case".
      this.Text += "("+FatProbabilities1.GetLastPortionFirstName()+")";
      cmbWSD.Items.Clear();
      cmbWSD.Items.AddRange(DfWSD.GetNames());
      cmbLCG.Items.Clear();
      cmbLCG.Items.AddRange(ProjectUtil.GetLoadCaseGroupNamesOnly());
      Set2Screen(FatProbabilities1);
    }

    private void Set2Screen(DfFatigueProbabilities fp)
    {
      cmbLCG.Text = fp.LoadCaseGroupName;
      txtReGamma.Text = fp.GammaDefault.ToString();
      txtCutoffP.Text = fp.CutoffProbability.ToString();
      txtDirs.Text = fp.DirectionsLabel;
      // RunOnCache is used as an index into the item order "No Cache", "Run on Cache", "More No
      // Cache". A value outside 0..2 makes the SelectedIndex setter throw.
      cmbCache.SelectedIndex = fp.RunOnCache;
      // If this selects a diagram, cmbWSD_SelectedIndexChanged runs and reads the whole screen
      // back through SetFromScreen. So this line comes after the other fields are shown; otherwise
      // the designer defaults such as "2.4" would overwrite the copy.
      cmbWSD.Text =fp.WaveScatterDiagramName;
    }

    private void SetFromScreen(DfFatigueProbabilities fp)
    {
      fp.WaveScatterDiagramName = cmbWSD.Text;
      fp.LoadCaseGroupName = cmbLCG.Text;
      // double.TryParse uses the current culture, and non-numeric text keeps the stored value. The
      // Add, Compare, Apply and WSD-change handlers all reach this line.
      double d;
      if (double.TryParse(txtReGamma.Text, out d)) fp.GammaDefault = d;
      if (double.TryParse(txtCutoffP.Text, out d)) fp.CutoffProbability = d;
      fp.DirectionsLabel = txtDirs.Text;
      // When no item is selected, the index is -1.
      fp.RunOnCache = cmbCache.SelectedIndex;
    }

    private void btnDone_Click(object sender, EventArgs e)
    {
      SetFromScreen(FatProbabilities1);
      // The data is regenerated from the screen values before the comparison. It is written only
      // if it differs from the loaded data, and a No at either prompt returns with the dialog
      // still open and nothing written.
      FatProbabilities1.GenerateData(DfWSD);
      if (!FatProbabilities1.EqualD(FatProbabilities0))
      {
        // Only codes 1 and 2 ask for confirmation. Any other code writes without a prompt.
        int cache =FatProbabilities1.CacheWarningCode();
        if (cache == 1)
        {
          // Only a Yes continues to the write. Any other answer returns before Write and Close.
          if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("The amount of data for calculations are large. Do you really want to Run on Cache?"))) return;
        }
        else if (cache == 2)
        {
          if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("The amount of data for calculations are small. Do you really want to not Run on Cache becaus this may stop you from processing individual component data after the analysis?"))) return;
        }
        FatProbabilities1.Write();
      }
      // Reached both after a write and when nothing differed.
      Close();
    }

    /// <summary>
    /// Shows a message and returns null if the diagram's period type is 2, if two load cases share
    /// a period in one direction, or if a direction has fewer than two load cases.
    /// </summary>
    private SortedList GetLoadCaseData(WaveScatterDiagrams wsd,SortedList lcWaveData)
    {
      SortedList scatter = new SortedList();
      // Directions are visited in key order. The period-type check on the first direction of type
      // 2 ends the method, even if earlier directions passed.
      foreach (double dir in wsd.WaveOccurrenceList.GetKeyList())
      {
        if (((WaveOccurrences)wsd.WaveOccurrenceList[dir]).TypeOfPeriod == 2)
        {
          MessageBox.Show("Wave scatter data " + wsd.Name + " cannot be for a regular data. Fail to generate data.");
          return null;
        }
        SortedList forThisDir = new SortedList();
        foreach (string lcn in lcWaveData.GetKeyList())
        {
          DrWaveData data = (DrWaveData)lcWaveData[lcn];
          // A load case counts for this direction when its angle in degrees matches within the
          // tolerance 5 passed to IsAnglesEqual.
          if (MathUtil.IsAnglesEqual(data.GetAngleInDeg(), dir, 5))
          {
            // Entries are keyed by period, so a second load case with the same period in the same
            // direction is rejected.
            if (forThisDir.Contains(data.Period))
            {
              MessageBox.Show("Load Cases " + lcn + " and " + forThisDir[data.Period] +
                              "have the same wave period for the same direciton. Please deselect one of them for the analysis.");
              return null;
            }
            forThisDir.Add(data.Period, lcn);
          }
        }
        // For example, direction 90 with a single matching load case gets the message naming that
        // load case, and the method returns null.
        if (forThisDir.Count < 2)
        {
          string msg="For the wave direction, " + dir.ToString() + " deg, at least two load cases are required for a valide analysis. Currently ";
          if (forThisDir.Count == 0)
            msg+="no valid load case is included.";
          else if (forThisDir.Count == 1)
            msg+="only Load Case "+forThisDir.GetByIndex(0)+" is included.";
          MessageBox.Show(msg);
          return null;
        }
      }
      return scatter;
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      // The group file path is the analysis group folder joined with the selected group name. The
      // edit form opens only if that file exists.
      string name = FileUtil.GetFullName(ProjectUtil.GetAnalysisGroupFolderName(), cmbLCG.Text);
      if (File.Exists(name))
        new FrmAnalysisGroupEdit(name).ShowAt(this);
      else
        MessageBox.Show("Group " + cmbLCG.Text + " does not exist.");
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // The screen is not read here, so only values already copied into FatProbabilities1 by other
      // handlers count as changes.
      if (FatProbabilities1.EqualD(FatProbabilities0))
      {
        Close();
        return;
      }
      if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Data has been changed. Do you want to cancel the changes and exit?")))
        Close();
    }

    private void btnViewWsd_Click(object sender, EventArgs e)
    {
      // A name with no record gives null here, and the user sees a message instead of the viewer.
      WaveScatterDiagrams wsd = (WaveScatterDiagrams) DfWSD.Records[cmbWSD.Text];
      if (wsd != null)
        new FrmWaveOccurrences(wsd).DisplayOnly();
      else
        MessageBox.Show("Record " + cmbWSD.Text + " cannot be found.");
    }

    private void cmbWSD_SelectedIndexChanged(object sender, EventArgs e)
    {
      WaveScatterDiagrams wsd = (WaveScatterDiagrams)DfWSD.Records[cmbWSD.Text];
      // The direction list is rebuilt for each diagram. An unknown name leaves it empty and skips
      // the steps below, including SetFromScreen.
      cmbDir.Items.Clear();
      if (wsd == null) return;
      cmbDir.Items.Add("All");
      cmbDir.Items.AddRange(wsd.GetDirsInString());
      // "All" is always the first item and is selected after the rebuild.
      cmbDir.SelectedIndex = 0;
      // The screen values are pushed into the copy, and then the cut-off is shown back as the copy
      // stores it.
      SetFromScreen(FatProbabilities1);
      txtCutoffP.Text = FatProbabilities1.CutoffProbability.ToString();
    }

    private void btnCompare_Click(object sender, EventArgs e)
    {

      SetFromScreen(FatProbabilities1);
      // GenerateData returns false when the data cannot be produced. Nothing is shown in that
      // case.
      if (FatProbabilities1.GenerateData(DfWSD))
      {
        WaveScatterDiagrams wsdIn = FatProbabilities1.GetWaveScatterDiagramRecord(DfWSD);
        string title="Same";
        string fromText = "Comparision between the data to be generated and those in this current context";

        int nold=FatProbabilities0.GetNumberOfRecords();
        int nnew =FatProbabilities1.GetNumberOfRecords();
        
        int nn;
        // The arrays take the larger record count. Rows are filled once per load case of the new
        // data, so that count must not exceed nnew.
        if (nnew > nold) nn = nnew; else nn = nold;
        string[] headings = { "New LC Name", "New Wave Height(" + Unit.GetLengthUnit() + ")",
            "Probability", "WSD Location Index", "D-Tp-H (deg-sec-" + Unit.GetLengthUnit() + ")","Current Wave Height"};
        string[] foundInOld=new string[nn];
        string[,] data = new string[nn, 6];
        
        int count = 0;
        foreach (double dir in FatProbabilities1.ComponentList.GetKeyList())
        {
          SortedList forDir = (SortedList) FatProbabilities1.ComponentList[dir];
          // This may be null when the direction is not in the current data. The current-height
          // column then stays empty.
          SortedList forDirOld = (SortedList)FatProbabilities0.ComponentList[dir];
          WaveOccurrences wo = (WaveOccurrences) wsdIn.WaveOccurrenceList[dir];
          // The label prefix comes from the direction in the format "##0.#". For example, 45.0
          // gives "D45" and 22.5 gives "D22.5".
          string Tpheader="D"+dir.ToString("##0.#");
          foreach (string loc in forDir.GetKeyList())
          {
            foundInOld[count] = "No";
            SortedList forLoc = (SortedList) forDir[loc];
            SortedList forLocOld = forDirOld == null ? null : (SortedList)forDirOld[loc];
            double prob = wo.GetProbability(loc);
            string tpH =Tpheader +wo.GetLabel(loc, Unit);
            foreach (string lcn in forLoc.GetKeyList())
            {
              double v = (double) forLoc[lcn];
              data[count, 0] = lcn;
              // Stored heights are in database length units and are converted to the display unit
              // here. Column 5 is converted the same way.
              data[count, 1] = ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(v));
              data[count, 2] = ObjectUtil.ToDisplayStringShort(wo.GetProbability(loc));
              data[count, 3] = loc;
              data[count, 4] = tpH;
              // A load case that is new for this location, or a location missing from the current
              // data, leaves column 5 empty and the row marked "No".
              if (forLocOld != null && forLocOld.Contains(lcn))
              {
                double old = (double) forLocOld[lcn];
                data[count, 5] = ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(old));
                // The row reads "Yes" only when an old value exists and equals the new one.
                if (ObjectUtil.EqualDObjects(old, v))
                  foundInOld[count] = "Yes";
              }
              
              count++;
            }
          }
        }
        ((FrmListViewer)new FrmViewTable(foundInOld, data, title, headings, fromText)).ToTable();
      }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    { 
      // Choosing "All" replaces any list of single directions.
      if (cmbDir.Text.Contains("All"))
      {
        txtDirs.Text = "All";
        return;
      }
      // Each entry is followed by a space, and a new list also begins with one.
      string currentV = cmbDir.Text + " ";
      // An empty list or one showing "All" starts over with this direction.
      if (txtDirs.Text == null || txtDirs.Text.Length == 0 || txtDirs.Text.Contains("All"))
        txtDirs.Text = " "+currentV;
      else if (!(" " + txtDirs.Text).Contains(" " + currentV))
        txtDirs.Text += currentV;
      SetFromScreen(FatProbabilities1);
      // The cut-off text is shown as the copy stores it. Text that does not parse is replaced by
      // the stored value.
      txtCutoffP.Text = FatProbabilities1.CutoffProbability.ToString();
    }


    /// <summary>
    /// The designer components are disposed only when disposing is true. The base class then
    /// releases the form itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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
    /// Builds the layout and wires the handlers. The defaults "All", "2.4" and "1.0e-7" are
    /// replaced by Set2Screen during Load. The cmbCache item order is the order that RunOnCache
    /// indexes. CancelButton makes Esc run the Cancel handler.
    /// </summary>
    private void InitializeComponent()
    {
      cmbWSD = new ComboBox();
      label1 = new Label();
      groupBox1 = new GroupBox();
      groupBox2 = new GroupBox();
      txtDirs = new TextBox();
      label3 = new Label();
      btnAdd = new Button();
      cmbDir = new ComboBox();
      label10 = new Label();
      txtTotalProb = new TextBox();
      label6 = new Label();
      txtCutoffP = new TextBox();
      label9 = new Label();
      txtReGamma = new TextBox();
      label8 = new Label();
      btnViewWsd = new Button();
      btnEdit = new Button();
      btnCompare = new Button();
      label2 = new Label();
      cmbLCG = new ComboBox();
      btnDone = new Button();
      btnCancel = new Button();
      cmbCache = new ComboBox();
      label4 = new Label();
      groupBox1.SuspendLayout();
      groupBox2.SuspendLayout();
      SuspendLayout();
      // 
      // cmbWSD
      // 
      cmbWSD.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbWSD.FormattingEnabled = true;
      cmbWSD.Location = new Point(156, 23);
      cmbWSD.Margin = new Padding(2);
      cmbWSD.Name = "cmbWSD";
      cmbWSD.Size = new Size(197, 21);
      cmbWSD.TabIndex = 0;
      cmbWSD.SelectedIndexChanged += cmbWSD_SelectedIndexChanged;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new Point(4, 25);
      label1.Margin = new Padding(2, 0, 2, 0);
      label1.Name = "label1";
      label1.Size = new Size(146, 13);
      label1.TabIndex = 1;
      label1.Text = "Wave Scatter Diagram Name";
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(groupBox2);
      groupBox1.Controls.Add(txtTotalProb);
      groupBox1.Controls.Add(label6);
      groupBox1.Controls.Add(txtCutoffP);
      groupBox1.Controls.Add(label9);
      groupBox1.Controls.Add(txtReGamma);
      groupBox1.Controls.Add(label8);
      groupBox1.Controls.Add(btnViewWsd);
      groupBox1.Controls.Add(label1);
      groupBox1.Controls.Add(cmbWSD);
      groupBox1.Location = new Point(12, 37);
      groupBox1.Margin = new Padding(2);
      groupBox1.Name = "groupBox1";
      groupBox1.Padding = new Padding(2);
      groupBox1.Size = new Size(420, 204);
      groupBox1.TabIndex = 3;
      groupBox1.TabStop = false;
      groupBox1.Text = "Wave Scatter Diagram Data";
      // 
      // groupBox2
      // 
      groupBox2.Controls.Add(txtDirs);
      groupBox2.Controls.Add(label3);
      groupBox2.Controls.Add(btnAdd);
      groupBox2.Controls.Add(cmbDir);
      groupBox2.Controls.Add(label10);
      groupBox2.Location = new Point(4, 50);
      groupBox2.Margin = new Padding(2);
      groupBox2.Name = "groupBox2";
      groupBox2.Padding = new Padding(2);
      groupBox2.Size = new Size(402, 70);
      groupBox2.TabIndex = 23;
      groupBox2.TabStop = false;
      groupBox2.Text = "Directions";
      // 
      // txtDirs
      // 
      txtDirs.Location = new Point(70, 20);
      txtDirs.Margin = new Padding(2);
      txtDirs.Name = "txtDirs";
      txtDirs.Size = new Size(313, 20);
      txtDirs.TabIndex = 24;
      txtDirs.Text = "All";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new Point(8, 48);
      label3.Margin = new Padding(2, 0, 2, 0);
      label3.Name = "label3";
      label3.Size = new Size(80, 13);
      label3.TabIndex = 23;
      label3.Text = "Change Action:";
      // 
      // btnAdd
      // 
      btnAdd.Location = new Point(96, 43);
      btnAdd.Margin = new Padding(2);
      btnAdd.Name = "btnAdd";
      btnAdd.Size = new Size(74, 20);
      btnAdd.TabIndex = 19;
      btnAdd.Text = "Add";
      btnAdd.UseVisualStyleBackColor = true;
      btnAdd.Click += btnAdd_Click;
      // 
      // cmbDir
      // 
      cmbDir.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbDir.FormattingEnabled = true;
      cmbDir.Location = new Point(174, 43);
      cmbDir.Margin = new Padding(2);
      cmbDir.Name = "cmbDir";
      cmbDir.Size = new Size(77, 21);
      cmbDir.TabIndex = 20;
      // 
      // label10
      // 
      label10.AutoSize = true;
      label10.Location = new Point(8, 20);
      label10.Margin = new Padding(2, 0, 2, 0);
      label10.Name = "label10";
      label10.Size = new Size(58, 13);
      label10.TabIndex = 21;
      label10.Text = "Of interest:";
      // 
      // txtTotalProb
      // 
      txtTotalProb.Location = new Point(307, 127);
      txtTotalProb.Margin = new Padding(2);
      txtTotalProb.Name = "txtTotalProb";
      txtTotalProb.ReadOnly = true;
      txtTotalProb.Size = new Size(90, 20);
      txtTotalProb.TabIndex = 14;
      txtTotalProb.TextAlign = HorizontalAlignment.Center;
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new Point(4, 127);
      label6.Margin = new Padding(2, 0, 2, 0);
      label6.Name = "label6";
      label6.Size = new Size(184, 13);
      label6.TabIndex = 13;
      label6.Text = "Total Probability of Data before Cutoff";
      // 
      // txtCutoffP
      // 
      txtCutoffP.Location = new Point(307, 175);
      txtCutoffP.Margin = new Padding(2);
      txtCutoffP.Name = "txtCutoffP";
      txtCutoffP.Size = new Size(90, 20);
      txtCutoffP.TabIndex = 18;
      txtCutoffP.Text = "1.0e-7";
      txtCutoffP.TextAlign = HorizontalAlignment.Center;
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new Point(4, 177);
      label9.Margin = new Padding(2, 0, 2, 0);
      label9.Name = "label9";
      label9.Size = new Size(150, 13);
      label9.TabIndex = 17;
      label9.Text = "Cut-off Probability of Data Cell ";
      // 
      // txtReGamma
      // 
      txtReGamma.Location = new Point(307, 151);
      txtReGamma.Margin = new Padding(2);
      txtReGamma.Name = "txtReGamma";
      txtReGamma.Size = new Size(90, 20);
      txtReGamma.TabIndex = 16;
      txtReGamma.Text = "2.4";
      txtReGamma.TextAlign = HorizontalAlignment.Center;
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new Point(4, 151);
      label8.Margin = new Padding(2, 0, 2, 0);
      label8.Name = "label8";
      label8.Size = new Size(252, 13);
      label8.TabIndex = 15;
      label8.Text = "Jonswap Spectrum Shape Param - Gamma (Default)";
      // 
      // btnViewWsd
      // 
      btnViewWsd.Location = new Point(366, 21);
      btnViewWsd.Margin = new Padding(2);
      btnViewWsd.Name = "btnViewWsd";
      btnViewWsd.Size = new Size(40, 20);
      btnViewWsd.TabIndex = 14;
      btnViewWsd.Text = "View";
      btnViewWsd.UseVisualStyleBackColor = true;
      btnViewWsd.Click += btnViewWsd_Click;
      // 
      // btnEdit
      // 
      btnEdit.Location = new Point(378, 10);
      btnEdit.Margin = new Padding(2);
      btnEdit.Name = "btnEdit";
      btnEdit.Size = new Size(40, 20);
      btnEdit.TabIndex = 13;
      btnEdit.Text = "Edit";
      btnEdit.UseVisualStyleBackColor = true;
      btnEdit.Click += btnEdit_Click;
      // 
      // btnCompare
      // 
      btnCompare.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      btnCompare.Location = new Point(319, 282);
      btnCompare.Margin = new Padding(2);
      btnCompare.Name = "btnCompare";
      btnCompare.Size = new Size(112, 25);
      btnCompare.TabIndex = 5;
      btnCompare.Text = "Compare Data";
      btnCompare.UseVisualStyleBackColor = true;
      btnCompare.Click += btnCompare_Click;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new Point(17, 12);
      label2.Margin = new Padding(2, 0, 2, 0);
      label2.Name = "label2";
      label2.Size = new Size(121, 13);
      label2.TabIndex = 3;
      label2.Text = "Load Case Group Name";
      // 
      // cmbLCG
      // 
      cmbLCG.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbLCG.FormattingEnabled = true;
      cmbLCG.Location = new Point(212, 11);
      cmbLCG.Margin = new Padding(2);
      cmbLCG.Name = "cmbLCG";
      cmbLCG.Size = new Size(153, 21);
      cmbLCG.TabIndex = 2;
      // 
      // btnDone
      // 
      btnDone.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      btnDone.Location = new Point(16, 282);
      btnDone.Margin = new Padding(2);
      btnDone.Name = "btnDone";
      btnDone.Size = new Size(112, 25);
      btnDone.TabIndex = 6;
      btnDone.Text = "Apply";
      btnDone.UseVisualStyleBackColor = true;
      btnDone.Click += btnDone_Click;
      // 
      // btnCancel
      // 
      btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(168, 282);
      btnCancel.Margin = new Padding(2);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(112, 25);
      btnCancel.TabIndex = 12;
      btnCancel.Text = "Cancel";
      btnCancel.UseVisualStyleBackColor = true;
      btnCancel.Click += btnCancel_Click;
      // 
      // cmbCache
      // 
      cmbCache.FormattingEnabled = true;
      cmbCache.Items.AddRange(new object[] { "No Cache", "Run on Cache", "More No Cache" });
      cmbCache.Location = new Point(104, 249);
      cmbCache.Name = "cmbCache";
      cmbCache.Size = new Size(327, 21);
      cmbCache.TabIndex = 14;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new Point(16, 254);
      label4.Margin = new Padding(2, 0, 2, 0);
      label4.Name = "label4";
      label4.Size = new Size(72, 13);
      label4.TabIndex = 18;
      label4.Text = "Cache Option";
      // 
      // FrmFatigueProbabilities
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(443, 311);
      Controls.Add(label4);
      Controls.Add(cmbCache);
      Controls.Add(btnCancel);
      Controls.Add(btnDone);
      Controls.Add(groupBox1);
      Controls.Add(cmbLCG);
      Controls.Add(label2);
      Controls.Add(btnCompare);
      Controls.Add(btnEdit);
      Margin = new Padding(2);
      Name = "FrmFatigueProbabilities";
      Text = "Spectral Fatigue Analysis Case";
      Load += FrmFatigueProbabilities_Load;
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
