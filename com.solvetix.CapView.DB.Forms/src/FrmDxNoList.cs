/*
 * Provides a base window for viewing and editing records one at a time. A bottom panel holds
 * navigation, record, file, export and import buttons, and their handlers call virtual hooks that
 * the base leaves empty or returning false, so subclasses supply the real behaviour. Closing,
 * ReShow and Insert first check IsDataChanged and call Replace when the user agrees to save,
 * stopping if Replace fails. The form keeps a UnitSystem built from the global setting and
 * rebuilds it, relabelling the form, when the setting's name no longer matches. Activation calls
 * RefreshData, and Insert runs a text dialog whose lines are split into fields and passed one
 * record at a time to ImportRecord.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using System.Windows.Forms;
using System.ComponentModel;

namespace com.solvetix.CapView.DB.Forms
{
 public class FrmDxNoList : FrmCapBase
 {
  private System.Windows.Forms.Button btnReplace;
  private System.Windows.Forms.Button btnAdd;
  private System.Windows.Forms.Button btnDelete;
  private System.Windows.Forms.Button btnGet;
  private System.Windows.Forms.Button btnLast;
  private System.Windows.Forms.Button btnNext;
  private System.Windows.Forms.Button btnPrev;
  private System.Windows.Forms.Button btnFirst;
  private System.Windows.Forms.ToolTip ttp;
  private System.Windows.Forms.StatusBar stbDB;
  private System.Windows.Forms.StatusBarPanel stbPanel1;
  private System.Windows.Forms.StatusBarPanel stbPanel2;
  private System.Windows.Forms.StatusBarPanel statusBarPanel1;
  private System.Windows.Forms.Button btnCancel;
  private System.ComponentModel.IContainer components;
  protected System.Windows.Forms.Panel pnlDbButtons;
  private System.Windows.Forms.Button btnSave2File;
  private System.Windows.Forms.Button btnEditFile;
  private System.Windows.Forms.Button btnRpt;
  private System.Windows.Forms.Button btnImport;
  private System.Windows.Forms.Button btnInsert;
  virtual protected bool SaveGlobalData()
  {
   return false;
  }
  virtual protected void btnSave2File_Click(object sender, System.EventArgs e) {}
  virtual protected void btnEditFile_Click(object sender, System.EventArgs e) {}
  /// <summary>
  /// These navigation handlers are wired to the buttons in InitializeComponent but do nothing here,
  /// so the buttons stay inert until a subclass overrides them.
  /// </summary>
  virtual protected void btnFirst_Click(object sender, System.EventArgs e) {}
  virtual protected void btnNext_Click(object sender, System.EventArgs e) {}
  virtual protected void btnPrev_Click(object sender, System.EventArgs e) {}
  virtual protected void btnLast_Click(object sender, System.EventArgs e) {}

  /// <summary>
  /// The unit system is captured at construction and compared by name with the global setting.
  /// </summary>
  protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

  public FrmDxNoList()
  {
   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();
  }

  public bool IsUnitChanged(){
   // The setting is read fresh on each call. It is compared with string Equals, so any difference
   // in spelling or case counts as a change, and a null setting also reports a change.
   string un = GS.GetString(CapPropList.UNIT_SYSTEM);
   if(!Unit.GetName().Equals(un)) return true;
   else return false;
  }
  /// <summary>
  /// Returns true only when Unit was replaced, so callers know to relabel.
  /// </summary>
  public bool RenewUnit(){
   if(IsUnitChanged()){
    // The setting is read a second time, so the new Unit reflects the value at this moment.
    Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
    return true;
   }
   return false;
  }
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   // Components, which own the tooltip, are released only on an explicit dispose and not during
   // finalization.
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
   this.components = new System.ComponentModel.Container();
   this.ttp = new System.Windows.Forms.ToolTip(this.components);
   this.btnReplace = new System.Windows.Forms.Button();
   this.btnAdd = new System.Windows.Forms.Button();
   this.btnDelete = new System.Windows.Forms.Button();
   this.btnGet = new System.Windows.Forms.Button();
   this.btnLast = new System.Windows.Forms.Button();
   this.btnNext = new System.Windows.Forms.Button();
   this.btnPrev = new System.Windows.Forms.Button();
   this.btnFirst = new System.Windows.Forms.Button();
   this.btnCancel = new System.Windows.Forms.Button();
   this.btnSave2File = new System.Windows.Forms.Button();
   this.btnEditFile = new System.Windows.Forms.Button();
   this.btnRpt = new System.Windows.Forms.Button();
   this.btnImport = new System.Windows.Forms.Button();
   this.btnInsert = new System.Windows.Forms.Button();
   this.pnlDbButtons = new System.Windows.Forms.Panel();
   this.stbDB = new System.Windows.Forms.StatusBar();
   this.stbPanel1 = new System.Windows.Forms.StatusBarPanel();
   this.stbPanel2 = new System.Windows.Forms.StatusBarPanel();
   this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
   this.pnlDbButtons.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.stbPanel2)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
   this.SuspendLayout();
   // 
   // btnReplace
   // 
   this.btnReplace.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this.btnReplace.Location = new System.Drawing.Point(252, 6);
   this.btnReplace.Name = "btnReplace";
   this.btnReplace.Size = new System.Drawing.Size(38, 25);
   this.btnReplace.TabIndex = 17;
   this.btnReplace.Text = "&Rep";
   this.ttp.SetToolTip(this.btnReplace, "Replace the shown record");
   this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
   // 
   // btnAdd
   // 
   this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this.btnAdd.Location = new System.Drawing.Point(289, 6);
   this.btnAdd.Name = "btnAdd";
   this.btnAdd.Size = new System.Drawing.Size(38, 25);
   this.btnAdd.TabIndex = 16;
   this.btnAdd.Text = "&Add";
   this.ttp.SetToolTip(this.btnAdd, "Add this record into the database");
   this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
   // 
   // btnDelete
   // 
   this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this.btnDelete.Location = new System.Drawing.Point(326, 6);
   this.btnDelete.Name = "btnDelete";
   this.btnDelete.Size = new System.Drawing.Size(37, 25);
   this.btnDelete.TabIndex = 15;
   this.btnDelete.Text = "&Del";
   this.ttp.SetToolTip(this.btnDelete, "Delete this record");
   this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
   // 
   // btnGet
   // 
   this.btnGet.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this.btnGet.Location = new System.Drawing.Point(216, 6);
   this.btnGet.Name = "btnGet";
   this.btnGet.Size = new System.Drawing.Size(37, 25);
   this.btnGet.TabIndex = 14;
   this.btnGet.Text = "&Get";
   this.ttp.SetToolTip(this.btnGet, "Get the data record with the given name");
   this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
   // 
   // btnLast
   // 
   this.btnLast.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnLast.Location = new System.Drawing.Point(95, 6);
   this.btnLast.Name = "btnLast";
   this.btnLast.Size = new System.Drawing.Size(30, 25);
   this.btnLast.TabIndex = 13;
   this.btnLast.Text = ">>";
   this.ttp.SetToolTip(this.btnLast, "Show the last data record");
   this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
   // 
   // btnNext
   // 
   this.btnNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnNext.Location = new System.Drawing.Point(65, 6);
   this.btnNext.Name = "btnNext";
   this.btnNext.Size = new System.Drawing.Size(30, 25);
   this.btnNext.TabIndex = 12;
   this.btnNext.Text = "&>";
   this.ttp.SetToolTip(this.btnNext, "Show next record");
   this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
   // 
   // btnPrev
   // 
   this.btnPrev.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnPrev.Location = new System.Drawing.Point(35, 6);
   this.btnPrev.Name = "btnPrev";
   this.btnPrev.Size = new System.Drawing.Size(30, 25);
   this.btnPrev.TabIndex = 11;
   this.btnPrev.Text = "&<";
   this.ttp.SetToolTip(this.btnPrev, "Show previous record");
   this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
   // 
   // btnFirst
   // 
   this.btnFirst.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnFirst.Location = new System.Drawing.Point(5, 6);
   this.btnFirst.Name = "btnFirst";
   this.btnFirst.Size = new System.Drawing.Size(30, 25);
   this.btnFirst.TabIndex = 10;
   this.btnFirst.Text = "<<";
   this.ttp.SetToolTip(this.btnFirst, "Show the first data record");
   this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
   // 
   // btnCancel
   // 
   this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
   this.btnCancel.Location = new System.Drawing.Point(137, 6);
   this.btnCancel.Name = "btnCancel";
   this.btnCancel.Size = new System.Drawing.Size(68, 25);
   this.btnCancel.TabIndex = 20;
   this.btnCancel.Text = "&Close";
   this.ttp.SetToolTip(this.btnCancel, "Close");
   this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
   // 
   // btnSave2File
   // 
   this.btnSave2File.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnSave2File.Location = new System.Drawing.Point(84, 62);
   this.btnSave2File.Name = "btnSave2File";
   this.btnSave2File.Size = new System.Drawing.Size(74, 23);
   this.btnSave2File.TabIndex = 21;
   this.btnSave2File.Text = "Save to DB";
   this.ttp.SetToolTip(this.btnSave2File, "Save all data to file");
   this.btnSave2File.Click += new System.EventHandler(this.btnSave2File_Click);
   // 
   // btnEditFile
   // 
   this.btnEditFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnEditFile.Location = new System.Drawing.Point(5, 62);
   this.btnEditFile.Name = "btnEditFile";
   this.btnEditFile.Size = new System.Drawing.Size(75, 23);
   this.btnEditFile.TabIndex = 22;
   this.btnEditFile.Text = "Edit DB File";
   this.ttp.SetToolTip(this.btnEditFile, "All data records are saved into a file permanently.");
   this.btnEditFile.Click += new System.EventHandler(this.btnEditFile_Click);
   // 
   // btnRpt
   // 
   this.btnRpt.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnRpt.Location = new System.Drawing.Point(162, 62);
   this.btnRpt.Name = "btnRpt";
   this.btnRpt.Size = new System.Drawing.Size(62, 23);
   this.btnRpt.TabIndex = 24;
   this.btnRpt.Text = "Export";
   this.ttp.SetToolTip(this.btnRpt, "Export data to a text file");
   this.btnRpt.Click += new System.EventHandler(this.btnRpt_Click);
   // 
   // btnImport
   // 
   this.btnImport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnImport.Location = new System.Drawing.Point(227, 62);
   this.btnImport.Name = "btnImport";
   this.btnImport.Size = new System.Drawing.Size(63, 23);
   this.btnImport.TabIndex = 25;
   this.btnImport.Text = "Import";
   this.ttp.SetToolTip(this.btnImport, "Import data from a text file");
   this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
   // 
   // btnInsert
   // 
   this.btnInsert.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   this.btnInsert.Cursor = System.Windows.Forms.Cursors.Cross;
   this.btnInsert.Location = new System.Drawing.Point(296, 62);
   this.btnInsert.Name = "btnInsert";
   this.btnInsert.Size = new System.Drawing.Size(63, 23);
   this.btnInsert.TabIndex = 26;
   this.btnInsert.Text = "Insert";
   this.ttp.SetToolTip(this.btnInsert, "Import data from a text file");
   this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
   // 
   // pnlDbButtons
   // 
   this.pnlDbButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
    | System.Windows.Forms.AnchorStyles.Right)));
   this.pnlDbButtons.Controls.Add(this.btnInsert);
   this.pnlDbButtons.Controls.Add(this.btnImport);
   this.pnlDbButtons.Controls.Add(this.btnRpt);
   this.pnlDbButtons.Controls.Add(this.btnEditFile);
   this.pnlDbButtons.Controls.Add(this.btnSave2File);
   this.pnlDbButtons.Controls.Add(this.btnCancel);
   this.pnlDbButtons.Controls.Add(this.stbDB);
   this.pnlDbButtons.Controls.Add(this.btnReplace);
   this.pnlDbButtons.Controls.Add(this.btnAdd);
   this.pnlDbButtons.Controls.Add(this.btnDelete);
   this.pnlDbButtons.Controls.Add(this.btnGet);
   this.pnlDbButtons.Controls.Add(this.btnLast);
   this.pnlDbButtons.Controls.Add(this.btnNext);
   this.pnlDbButtons.Controls.Add(this.btnPrev);
   this.pnlDbButtons.Controls.Add(this.btnFirst);
   this.pnlDbButtons.Location = new System.Drawing.Point(0, 274);
   this.pnlDbButtons.Name = "pnlDbButtons";
   this.pnlDbButtons.Size = new System.Drawing.Size(367, 88);
   this.pnlDbButtons.TabIndex = 14;
   // 
   // stbDB
   // 
   this.stbDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
    | System.Windows.Forms.AnchorStyles.Right)));
   this.stbDB.Dock = System.Windows.Forms.DockStyle.None;
   this.stbDB.Location = new System.Drawing.Point(8, 35);
   this.stbDB.Name = "stbDB";
   this.stbDB.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
   this.stbPanel1,
   this.stbPanel2});
   this.stbDB.ShowPanels = true;
   this.stbDB.Size = new System.Drawing.Size(354, 24);
   this.stbDB.TabIndex = 19;
   this.stbDB.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.stbDB_PanelClick);
   // 
   // stbPanel1
   // 
   this.stbPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
   this.stbPanel1.Name = "stbPanel1";
   this.stbPanel1.Text = "Record #0 of 0";
   this.stbPanel1.Width = 327;
   // 
   // stbPanel2
   // 
   this.stbPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
   this.stbPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
   this.stbPanel2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
   this.stbPanel2.Name = "stbPanel2";
   this.stbPanel2.Width = 10;
   // 
   // statusBarPanel1
   // 
   this.statusBarPanel1.Name = "statusBarPanel1";
   // 
   // FrmDxNoList
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(367, 362);
   this.Controls.Add(this.pnlDbButtons);
   this.Name = "FrmDxNoList";
   this.Text = "Node Information";
   this.Activated += new System.EventHandler(this.FrmDxNoList_Activated);
   this.Load += new System.EventHandler(this.FrmDxNoList_Load);
   this.pnlDbButtons.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.stbPanel2)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
   this.ResumeLayout(false);

  }
  #endregion

  /// <summary>
  /// With this base returning false, the close, ReShow and Insert paths never prompt to save.
  /// </summary>
  virtual protected bool IsDataChanged(){ return false; }
  virtual protected bool IsGlobalDataChanged(){ return false; }
  /// <summary>
  /// If saving is chosen but Replace fails, the form stays open so the edits are kept.
  /// </summary>
  protected void btnCancel_Click(object sender, System.EventArgs e)
  {
   if(IsDataChanged()){
    if(MessageUtil.SaveChangesBeforeExist().Equals(System.Windows.Forms.DialogResult.Yes)){
     // Returning here skips Close, so the unsaved edits remain on screen.
     if(!Replace()) return;
    }
   }
   this.Close();
  }
  /// <summary>
  /// Returns false only when the user chose to save and Replace failed. Callers then abort.
  /// </summary>
  protected bool SaveChanges(){
   if(IsDataChanged()){
    // This path uses a plain Yes/No box, while the close path uses MessageUtil's prompt.
    DialogResult result = MessageBox.Show("Save changes before exiting the current record?",
     "Confirmation",MessageBoxButtons.YesNo);
    if(result.Equals(DialogResult.Yes)){
     if(!Replace()) return false;
    }
   }
   return true;
  }

  private void FrmDxNoList_Load(object sender, System.EventArgs e)
  {
  }
  /// <summary>
  /// The index is zero-based. With count 1, both Prev and Next are disabled, while First and Last
  /// stay enabled.
  /// </summary>
  protected void SetButtonsAttributes(int index,int count){
   // All four buttons are enabled first, so a state left from an earlier record is cleared. For
   // example, index 4 of 5 disables only Next, and index 2 of 5 leaves all enabled. With count 0
   // and index 0, only Prev is disabled, because count-1 is -1.
   btnFirst.Enabled = btnLast.Enabled =
    btnNext.Enabled = btnPrev.Enabled = true;
   if(index==0) btnPrev.Enabled = false;
   if(index==(count-1)) btnNext.Enabled = false;
  }
  virtual protected void btnGet_Click(object sender, System.EventArgs e)
  {
   Get();
  }
  protected void WriteStbPanel(String msg){
   // Writes to the spring-sized panel that starts out as "Record #0 of 0".
   this.stbPanel1.Text = msg;
  }
  virtual protected void Set(String recordName){}
  virtual protected void btnReplace_Click(object sender, System.EventArgs e)
  {
   Replace();
  }
  virtual protected void btnDelete_Click(object sender, System.EventArgs e)
  {
   Delete();
  }
  virtual protected void btnAdd_Click(object sender, System.EventArgs e)
  {
   Add();
  }
  virtual protected bool Add(){ return false; }
  /// <summary>
  /// Overrides return true on success. The base false keeps the form open after a confirmed save.
  /// </summary>
  virtual protected bool Replace(){ return false; }
  virtual protected void Delete(){}
  virtual protected void Get(){}

  /// <summary>
  /// This handler is public so other forms can attach it, and the base does nothing.
  /// </summary>
  virtual public void NameQuery_Click(object sender, System.EventArgs e){}

  /// <summary>
  /// Clicking the status bar closes the form without the save prompt that Close gives.
  /// </summary>
  private void stbDB_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
  {
   this.Close();
  }
  /// <summary>
  /// Pending edits are saved before Set replaces the shown record. The unit is renewed first so Set
  /// sees the current unit system.
  /// </summary>
  virtual public void ReShow(String memberName){
   if(!SaveChanges()) return;
   if(RenewUnit()) RenewUnitLabels();
   Set(memberName);
  }
  virtual public void RefreshData(){}
  virtual public void RenewUnitLabels(){}

  private bool ActivateAlready = false;
  /// <summary>
  /// While RefreshData runs, the flag makes any nested Activated event skip refreshing again.
  /// </summary>
  private void FrmDxNoList_Activated(object sender, System.EventArgs e)
  {
   if(!ActivateAlready){
    ActivateAlready = true;
    RefreshData();
    ActivateAlready = false;
   }
  }

  public static String ToDisplayString(Object data){
   // These static helpers only forward to ObjectUtil, so they can be used without a form instance.
   return ObjectUtil.ToDisplayString(data);
  }
  public static String ToDisplayStringShort(Object data){
   return ObjectUtil.ToDisplayStringShort(data);
  }

  private void btnRpt_Click(object sender, System.EventArgs e)
  {
   ExportData();
  }
  virtual public void ExportData(){}

  private void btnImport_Click(object sender, System.EventArgs e)
  {
   ImportData();
  }
  virtual public void ImportData(){}

  virtual protected void btnInsert_Click(object sender, System.EventArgs e)
  {
   // No insert happens if the user chose to save pending edits and Replace failed.
   if(!SaveChanges()) return;
   // One dialog instance is reused for every pass of the loop, so its text carries over between
   // passes.
   FrmGetTextDataWithTitle frm = new FrmGetTextDataWithTitle(GetInsertHeader());
   // The base supplies null here, which leaves the box empty.
   frm.txtTextData.Text = GetInsertInitialData();
   bool flag = true;
   while(flag){
    // The dialog is modal and owned by this form.
    frm.ShowDialog(this);
    if(frm.DialogResult.Equals(DialogResult.OK)){
     // A true result reopens the dialog with its text; false ends the loop.
     flag = ProcessTextBoxData(FrmGetTextDataWithTitle.TextData);
    }
    else flag = false;
   }

   // This runs whether the dialog was accepted or cancelled.
   ResetCurrentRecord();
  }
  virtual public void ResetCurrentRecord(){}
  /// <summary>
  /// This default header only shows column placeholders; subclasses give their own layout.
  /// </summary>
  virtual public String GetInsertHeader(){ return "Column1 Column2 Column3 ..."; }
  virtual public String GetInsertInitialData(){ return null; }
  virtual public bool ProcessTextBoxData(String textBoxData){
   // Splitting on both "\r\n" and "\n" accepts either line ending, and empty entries are kept; the
   // loop below skips them after trimming.
   String[] lines = textBoxData.Split(new String[]{"\r\n","\n"},StringSplitOptions.None);
   if(lines==null || lines.Length==0) return false;
   int nlines = lines.Length;
   String[] strs;
   String line = lines[0];
   int ln=0;
   // ln is advanced before the line is processed, so lines[ln] is always the next line. For
   // example, with lines "a", "", "b": a is imported with ln=1, the blank line is skipped with
   // ln=2, b is imported with ln=3, and since 3 is not less than 3 the loop ends.
   while((line!=null) && (ln<nlines)){
    ln++;
    line = line.Trim();
    // Blank lines and lines starting with "//", or "//" after a leading quote, are treated as
    // comments and not imported.
    if((line.Length>0) && !line.StartsWith("//") && !line.StartsWith("\"//")){
     // The line is split on blanks, and the resulting fields form one record for ImportRecord.
     strs = StringUtil.SplitBlank(line);
     // Processing stops at the first record ImportRecord rejects, so earlier lines stay imported.
     if(!ImportRecord(strs)){
      System.Windows.Forms.MessageBox.Show("Fail to process this data record:"+line);
      return false;
     }
    }
    if(ln<nlines) line = lines[ln];
   }
   // False is returned even when every line imports, so the Insert loop closes after one
   // successful pass; only an override can return true to reopen the dialog.
   return false;
  }
  /// <summary>
  /// The base rejects every record, so the first non-comment line stops the import with a message.
  /// </summary>
  virtual public bool ImportRecord(String[] strs){ return false; }
 }
}
