using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Base class for managing screen for CapView DB entity.
    /// </summary>
    public class FrmDb : FrmCapBase
    {
        /// <summary>
        /// Specifies if QueryBeforeClose is performed.
        /// </summary>
        protected bool QueryBeforeClose = true;

        private DbHasName dB = null;
        /// <summary>
        /// Read once at construction. RenewUnit and RefreshData replace it when the global unit
        /// setting differs.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private Button btnReplace;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnGet;
        private Button btnLast;
        private Button btnNext;
        private Button btnPrev;
        private Button btnFirst;
        private ToolTip ttp;
        protected Panel pnlDbButtons;
        protected ComboBox cmbNames;
        protected Label lblName;
        protected Button btnQuery;
        private StatusBar stbDB;
        private StatusBarPanel stbPanel1;
        private StatusBarPanel stbPanel2;
        private StatusBarPanel statusBarPanel1;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;
        private bool ActivateAlready = false;
        private bool isDataChanged = false;
        private HasName oDr;

        /// <summary>
        /// Construction method.
        /// </summary>
        public FrmDb()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Query if unit is changed. This method is used to determine if
        /// data at the screen has to be refreshed.
        /// </summary>
        /// <returns>true if unit of measure changed.</returns>
        public bool IsUnitChanged()
        {
            string newUnit = GS.GetString(CapPropList.UNIT_SYSTEM);

            // Units are compared by name only. Any difference in the name counts as a change.
            if (Unit.GetName().Equals(newUnit))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renews Unit of measure attribute used by this form. Labels for
        /// various units are not renewed here. 
        /// </summary>
        /// <returns>true if unit of measure is changed.</returns>
        public bool RenewUnit()
        {
            if (this.IsUnitChanged())
            {
                this.Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

                return true;
            }
            return false;
        }

        /// <summary>
        /// If name is not given, find first record in a database. Then set and show the
        /// record at the screen. If name is given, set DB.Name to the name.
        /// </summary>
        /// <param name="name">Name of a DB record/entity.</param>
        protected void FindDB(string name)
        {
            // A null name loads and shows the first record. A given name is stored only when
            // DB.Name is empty, and nothing is shown.
            if (name == null)
            {
                ((Db)DB).First();
                SetAndShow();
            }
            else if (DB.Name == null || DB.Name.Length == 0)
            {
                DB.Name = name;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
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
            this.pnlDbButtons = new System.Windows.Forms.Panel();
            this.stbDB = new System.Windows.Forms.StatusBar();
            this.stbPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.stbPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.cmbNames = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.pnlDbButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReplace
            // 
            this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplace.Location = new System.Drawing.Point(463, 8);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(37, 25);
            this.btnReplace.TabIndex = 17;
            this.btnReplace.Text = "&Rep";
            this.ttp.SetToolTip(this.btnReplace, "Replace the shown record");
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(500, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(35, 25);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "&Add";
            this.ttp.SetToolTip(this.btnAdd, "Add this record into the database");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(535, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(35, 25);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "&Del";
            this.ttp.SetToolTip(this.btnDelete, "Delete this record");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnGet
            // 
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.Location = new System.Drawing.Point(428, 8);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(35, 25);
            this.btnGet.TabIndex = 14;
            this.btnGet.Text = "&Get";
            this.ttp.SetToolTip(this.btnGet, "Get the data record with the given name");
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLast.Location = new System.Drawing.Point(98, 8);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(30, 25);
            this.btnLast.TabIndex = 13;
            this.btnLast.Text = ">>";
            this.ttp.SetToolTip(this.btnLast, "Show the last data record");
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(68, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 25);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "&>";
            this.ttp.SetToolTip(this.btnNext, "Show next record");
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.Location = new System.Drawing.Point(38, 8);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(30, 25);
            this.btnPrev.TabIndex = 11;
            this.btnPrev.Text = "&<";
            this.ttp.SetToolTip(this.btnPrev, "Show previous record");
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirst.Location = new System.Drawing.Point(8, 8);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(30, 25);
            this.btnFirst.TabIndex = 10;
            this.btnFirst.Text = "<<";
            this.ttp.SetToolTip(this.btnFirst, "Show the first data record");
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 25);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "&Close";
            this.ttp.SetToolTip(this.btnCancel, "Close");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 258);
            this.pnlDbButtons.Name = "pnlDbButtons";
            this.pnlDbButtons.Size = new System.Drawing.Size(574, 64);
            this.pnlDbButtons.TabIndex = 14;
            // 
            // stbDB
            // 
            this.stbDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.stbDB.Dock = System.Windows.Forms.DockStyle.None;
            this.stbDB.Location = new System.Drawing.Point(0, 40);
            this.stbDB.Name = "stbDB";
            this.stbDB.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.stbPanel1,
            this.stbPanel2});
            this.stbDB.ShowPanels = true;
            this.stbDB.Size = new System.Drawing.Size(574, 24);
            this.stbDB.TabIndex = 19;
            this.stbDB.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.stbDB_PanelClick);
            // 
            // stbPanel1
            // 
            this.stbPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.stbPanel1.Name = "stbPanel1";
            this.stbPanel1.Text = "Record #0 of 0";
            this.stbPanel1.Width = 547;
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
            // cmbNames
            // 
            this.cmbNames.FormattingEnabled = true;
            this.cmbNames.Location = new System.Drawing.Point(52, 13);
            this.cmbNames.MaxDropDownItems = 20;
            this.cmbNames.Name = "cmbNames";
            this.cmbNames.Size = new System.Drawing.Size(143, 21);
            this.cmbNames.TabIndex = 82;
            this.cmbNames.SelectedIndexChanged += new System.EventHandler(this.cmbNames_SelectedIndexChanged);
            this.cmbNames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbNames_MouseClick);
            this.cmbNames.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbNames_MouseDown);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 21);
            this.lblName.TabIndex = 83;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(203, 13);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(20, 21);
            this.btnQuery.TabIndex = 84;
            this.btnQuery.Text = "?";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // FrmDb
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(574, 322);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbNames);
            this.Controls.Add(this.pnlDbButtons);
            this.KeyPreview = true;
            this.Name = "FrmDb";
            this.Text = "Node Information";
            this.Activated += new System.EventHandler(this.FrmDb_Activated);
            this.Load += new System.EventHandler(this.FrmDb_Load);
            this.pnlDbButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /*
         * Changes in data are not automatically carried to DB.
         */

        /// <summary>
        /// Gets or sets name/id of the subject DB record.
        /// </summary>
        public virtual string EntityName
        {
            get { return cmbNames.Text; }
            set { cmbNames.Text = value; }
        }

        /// <summary>
        /// Gets or sets subject DbHasName for this form. A dataset
        /// is associated with a database using a DbHasName object.
        /// </summary>
        public DbHasName DB
        {
            get { return dB; }
            set { dB = value; }
        }

        /// <summary>
        /// Query if something in this form has changed so the changes have
        /// to be replaced. This method is intended to be overridden by a
        /// sub class.
        /// </summary>
        /// <returns>true if something has changed.</returns>
        public virtual bool IsDataChanged(bool showDifference)
        {
            // The base form never reports changes, so no save question is asked unless a subclass
            // overrides this.
            return false;
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.PerformCancel();
        }

        protected void PerformCancel()
        {
            if (this.CheckDataChangeQueryToSave())
            {
                // Cleared before Close, since the save question has just been answered.
                this.QueryBeforeClose = false;

                this.Close();
            }
        }

        /// <summary>
        /// Returns false when the user cancels or the save fails. Answering No discards the changes
        /// and lets the caller proceed.
        /// </summary>
        protected bool CheckDataChangeQueryToSave()
        {
            if (this.IsDataChanged(true))
            {
                DialogResult dr = MessageUtil.SaveChangesBeforeExistWithCancel();
                if (dr.Equals(DialogResult.Cancel))
                {
                    return false;
                }
                else if (dr.Equals(DialogResult.Yes))
                {
                    if (!this.Replace())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This dialog has no Cancel. Only a failed Replace stops navigation; answering No moves on
        /// and loses the changes.
        /// </summary>
        protected bool SaveChanges()
        {
            if (this.IsDataChanged(true))
            {
                DialogResult dr = MessageBox.Show("Save changes before exiting the current record?",
                    "Confirmation", MessageBoxButtons.YesNo);

                if (dr.Equals(DialogResult.Yes))
                {
                    if (!this.Replace())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void FrmDb_Load(object sender, EventArgs e)
        {
            // Without an attached DB nothing is loaded and the name list stays empty.
            if (DB == null)
            {
                return;
            }
            IList list = DB.GetNameList();
            cmbNames.Items.Clear();
            cmbNames.Items.AddRange(DB.GetNameArray(list));

            // A name already in the combo takes priority over the first record. With no records at
            // all, the screen is shown empty.
            if (EntityName != null && EntityName.Length > 0)
            {
                this.Get(EntityName);
            }
            else if (list.Count > 0)
            {
                this.Get(list[0].ToString());
            }
            else
            {
                this.SetAndShow();
            }
        }

        protected void RepopulateCmbNames()
        {
            IList list = DB.GetNameList();
            cmbNames.Items.Clear();
            cmbNames.Items.AddRange(DB.GetNameArray(list));
        }

        public void RepositionButtons()
        {
            Point btnloc = this.btnCancel.Location;

            // Places Cancel's left edge midway between Last's right edge and Get's left edge. With
            // the designer values this gives (98 + 30 + 428) / 2 = 278.
            this.btnCancel.Location = new Point(
                (this.btnLast.Location.X + this.btnLast.Width + this.btnGet.Location.X)/2,
                btnloc.Y);
        }

        public void DataChangedButtonsEnabled(bool enabled)
        {
            btnAdd.Enabled = enabled;
            btnReplace.Enabled = enabled;
            btnDelete.Enabled = enabled;
        }

        /// <summary>
        /// Copy data from the screen into the subject DB record object
        /// which consists of a number of properties.
        /// </summary>
        /// <returns>true if data at the screen can be successfully converted to
        /// a DB data record object that is the subject of the screen.</returns>
        public virtual bool ConvertToDB()
        {
            // methods must be implemented in subs which returns false by default.
            return false;
        }

        /// <summary>
        /// Copy the data from the subject DB record object to the
        /// screen's constituent objects.
        /// </summary>
        public virtual void ConvertFromDB()
        {
            // to be implemented in subs.
        }

        /// <summary>
        /// Convert/copy the data from the DB and set the subject properties of the
        /// constituent objects. Then show the properties of the objects. Finally
        /// set the buttons at the bottom to different color and make them invisible
        /// if they are not for enabling leftward or rightward browsing.
        /// </summary>
        public void SetAndShow()
        {
            ConvertFromDB();

            SetButtonsAttributes();

            IList list = DB.GetNameList();
            int index = list.IndexOf(this.EntityName);

            // IndexOf returns -1 for a name not in the list, which shows "Record# 0 of N". A name
            // at index 2 of 5 shows "Record# 3 of 5".
            this.stbPanel1.Text = "Record# " + (index + 1) + " of " + list.Count;

            if (DB.ODr is Entity)
            {
                // for entities, draw them and highlight them.
                // do not use DbScreen.Draw() here.
                // it draws a selectable entity only.
                DbScreen.DrawDynamicOnly((Entity)DB.ODr, DbScreen.DxDraw1);
            }
        }

        /// <summary>
        /// Enable or disable first, last, prev or next button. 
        /// </summary>
        protected void SetButtonsAttributes()
        {
            btnFirst.Enabled = false;
            btnLast.Enabled = false;
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            // Next and Last are enabled only when a record follows, First and Prev only when one
            // precedes. A single record (index 0, count 1) leaves all four disabled.
            int index = DB.GetNameList().IndexOf(this.EntityName);
            if (index > -1)
            {
                if (index < DB.GetNameList().Count - 1)
                {
                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                }
                if (index > 0)
                {
                    btnFirst.Enabled = true;
                    btnPrev.Enabled = true;
                }
            }
            else if (DB.GetNameList().Count > 0)
            {
                //entity of current name is not found, but there are entities
                //in database
                btnFirst.Enabled = true;
                btnLast.Enabled = true;
            }
        }

        /// <summary>
        /// Returns string equivalent of the parameter.
        /// </summary>
        /// <param name="data">An object to convert to string.</param>
        /// <returns>String equivalent.</returns>
        public static string ToString(Object data)
        {
            return ObjectUtil.ToString(data);
        }

        public static string ToDisplayString(Object data)
        {
            if (data is Double)
            {
                return ObjectUtil.Format((Double)data);
            }
            return ObjectUtil.ToString(data);
        }

        public static double ToDouble(Object data)
        {
            return ObjectUtil.ToDouble(data);
        }

        public static int ToInt(Object value1)
        {
            return ObjectUtil.ToInt(value1);
        }

        /// <summary>
        /// Save changes in the existing record if any then gets new record from database.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Argument.</param>
        protected virtual void btnGet_Click(object sender, System.EventArgs e)
        {
            this.SaveAndGet(this.EntityName);
        }

        /// <summary>
        /// Get a data record with record name.
        /// </summary>
        /// <param name="recordName">Record name.</param>
        protected virtual void Get(string recordName)
        {
            if (this.DB.Get(recordName))
            {
                this.SetAndShow();
            }
            else
            {
                // The caption shows the name in the combo, which may differ from recordName.
                MessageBox.Show("Record Not Found", this.EntityName);
            }
        }

        #region DB interface

        /// <summary>
        /// Browse to the first data record.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected void btnFirst_Click(object sender, System.EventArgs e)
        {
            if (this.SaveChanges())
            {
                this.DB.First();
                this.SetAndShow();
            }
        }

        /// <summary>
        /// Browse to the next data record.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected void btnNext_Click(object sender, System.EventArgs e)
        {
            if (this.SaveChanges())
            {
                this.DB.Next();
                this.SetAndShow();
            }
        }

        /// <summary>
        /// Browse to the previous data record.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected void btnPrev_Click(object sender, System.EventArgs e)
        {
            if (this.SaveChanges())
            {
                this.DB.Previous();
                this.SetAndShow();
            }
        }

        /// <summary>
        /// Browse to the last data record.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected void btnLast_Click(object sender, System.EventArgs e)
        {
            if (this.SaveChanges())
            {
                this.DB.Last();
                this.SetAndShow();
            }
        }

        protected virtual void btnReplace_Click(object sender, System.EventArgs e)
        {
            // Replace is offered only when the combo text equals the loaded record's name.
            // Otherwise the user is told to add and delete instead.
            if (EntityName.Equals(DB.Name))
            {
                this.ReplaceWithQuery();
            }
            else
            {
                this.ChangeRecordNameWithWarning();
            }
        }

        /// <summary>
        /// Notify user that the record's name cannot be changed.
        /// </summary>
        protected virtual void ChangeRecordNameWithWarning()
        {
            MessageBox.Show("Cannot change record's name from " + DB.Name + " to " + EntityName + ".\r\n" +
                "Use Add and then Delete to achieve a record name change.");
        }

        protected void ReplaceWithQuery()
        {
            DialogResult dr = MessageBox.Show("Do you want to replace this record?",
                "Record " + this.EntityName, MessageBoxButtons.YesNo);
            if (dr.Equals(DialogResult.No))
            {
                return;
            }

            // Copy of the record as it is before the change, taken before Replace so the undo
            // entry holds the old values.
            HasName obj = (HasName)DB.NewObject(DB.ODr);

            DbScreen.UndoProj.InitializeCurrentList("Replace " + obj.Name +
                " object Properties");

            if (this.Replace())
            {
                DbScreen.UndoProj.Replace(obj);
            }

            // The undo list is closed whether or not Replace succeeded.
            DbScreen.UndoProj.AddToUndoList();
        }

        /// <summary>
        /// Replace data based on the data at the screen valid.
        /// </summary>
        /// <returns>true if replaced.</returns>
        protected virtual bool Replace()
        {
            string rName = this.EntityName;

            // A record is identified by its name, so a changed name cannot be saved over the
            // loaded record.
            if (!rName.Equals(DB.Name))
            {
                MessageBox.Show("Cannot change record's name. " +
                    "Use Add and then Delete to achieve a record name change.", rName);
                return false;
            }

            // Cleared before the conversion, so it is empty even when Replace then fails.
            DbScreen.LatestSelected.Clear();

            try
            {
                if (this.ConvertToDB())
                {
                    string message = DB.GetDataCheckMessage();
                    if (message != null)
                    {
                        MessageBox.Show(message, "Data Error! Cannot Replace.");
                        return false;
                    }

                    DB.Replace();

                    this.SetAndShow();

                    this.UpdateScreen(true);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Every failure returns false, so callers that save before moving or closing stay
                // on the current record.
                MessageBox.Show(e.Message + e.StackTrace.ToString(), "DB Access Error");
                return false;
            }
            return true;
        }

        private void UpdateScreen(bool createNew)
        {
            if (DB is IDbHasList)
            {
                IDrHasName odr = (IDrHasName)DB.ODr;
                if (createNew)
                {
                    odr = (IDrHasName)DB.NewObject(odr);
                }
                ((IDbHasList)DB).GetList().Remove(odr.GetName());
                ((IDbHasList)DB).GetList().Add(odr.GetName(), odr);
                DB.ODr = odr;

                if (odr is Entity)
                {
                    // update the existing entity.
                    // and select the entity.
                    DbScreen.Draw((Entity)odr);
                }
            }
        }

        /// <summary>
        /// Delete the shown record.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected virtual void btnDelete_Click(object sender, System.EventArgs e)
        {
            string oName = this.EntityName;
            int index = this.DB.GetNameList().IndexOf(oName);

            if (index < 0)
            {
                MessageBox.Show("This record does not exists", oName);
                return;
            }

            DialogResult dr = MessageBox.Show("Do you want to delete this record?",
                "Record " + oName, MessageBoxButtons.YesNo);

            if (dr.Equals(DialogResult.No))
            {
                return;
            }
            try
            {
                if (DB is IDbHasList)
                {
                    // For list-backed databases, the name comes from the record object. The same
                    // name is then used to remove it from the list and from the drawing.
                    oName = ((IDrHasName)DB.ODr).GetName();
                }

                // Copy of the record taken before Delete for the undo entry.
                HasName dr2 = (HasName)DB.NewObject(DB.ODr);

                DbScreen.UndoProj.InitializeCurrentList("Delete " + dr2.Name +
                    " object Properties");

                if (DB.Delete())
                {
                    if (DB is IDbHasList)
                    {
                        ((IDbHasList)DB).GetList().Remove(oName);

                        DbScreen.DeleteEntity(oName);
                    }
                    // index was taken from the name list before the delete, so the same position
                    // now holds the following record. For example, deleting record 3 of 5 (index
                    // 2) shows the record that was fourth.
                    this.DB.Get(index);
                    this.SetAndShow();
                }

                DbScreen.UndoProj.AddToUndoList();

                // The combo is refilled even when Delete returns false.
                this.RepopulateCmbNames();
            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message + ae.StackTrace.ToString(), "DB Access Error");
            }
        }

        /// <summary>
        /// Add entity data to database with the name given.
        /// </summary>
        /// <param name="sender">Requesting control.</param>
        /// <param name="e">Argument.</param>
        protected virtual void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (Add())
            {
                HasName dr2 = (HasName)DB.NewObject(DB.ODr);

                // An added record is undone by deleting it, so it is recorded as a delete action.
                DbScreen.UndoProj.SingleDeleteAction(dr2);
            }
        }

        /// <summary>
        /// Update database by adding a new record from the screen.
        /// </summary>
        /// <returns></returns>
        protected virtual bool Add()
        {
            string remoteDataId = this.EntityName;

            // Checked in order: blank name, existing name, space, comma. Trim is used only for the
            // blank test. A name with spaces around it is still refused by the space rule.
            if (remoteDataId == null || remoteDataId.Trim().Length == 0)
            {
                MessageBox.Show("The object name is missing.");
                return false;
            }
            if (DB.GetNameList().IndexOf(remoteDataId) > -1)
            {
                MessageBox.Show("This record exists. Use Replace to update the record.",
                    "Record " + remoteDataId);
                return false;
            }
            if (remoteDataId.Contains(" "))
            {
                MessageBox.Show("No space can be used in name. Use a different name.",
                    "Record " + remoteDataId);
                return false;
            }
            if (remoteDataId.Contains(","))
            {
                MessageBox.Show("No comma can be used in name. Use a different name.",
                    "Record " + remoteDataId);
                return false;
            }
            try
            {
                // DB.ODr is replaced with the object from NewObject before ConvertToDB fills it
                // from the screen.
                DB.ODr = DB.NewObject(DB.ODr);

                if (this.ConvertToDB())
                {
                    string message = DB.GetDataCheckMessage();
                    if (message != null)
                    {
                        MessageBox.Show(message, "Data Error! Cannot Add.");
                        return false;
                    }

                    // The entity id is assigned only after the data check passes, right before the
                    // record is stored.
                    if (DB.ODr is Entity)
                    {
                        ((Entity)DB.ODr).ED.Id = DbEntity.GetNextUnusedEntityId();
                    }
                    DB.Add();

                    SetAndShow();

                    UpdateScreen(true);

                    this.RepopulateCmbNames();

                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace.ToString(), "DB Access Error");
            }
            return false;
        }

        public void NameQuery_Click(object sender, System.EventArgs e)
        {
            DB.ShowAllRecords();
        }

        #endregion

        private void stbDB_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
            // Clicking any status bar panel closes the form without the save question.
            this.Close();
        }

        /// <summary>
        /// Lets the user pick the colour shown on btnColor; the button changes only on OK.
        /// </summary>
        protected void SetColor(Button btnColor)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
            }
        }

        protected void ResetColor(IList iList, string eName, Button btnColor)
        {
            DialogResult dialogResult = MessageUtil.Confirmation(
                "Do you want to reset the colors for all this type of objects?");
            if (!DialogResult.Yes.Equals(dialogResult))
            {
                return;
            }

            this.ResetColor0(iList, eName, btnColor);
        }

        protected void ResetColor0(IList iList, string eName, Button btnColor)
        {
            string name = eName;

            int index = 0;
            foreach (HasNameColor dc in iList)
            {
                // Colours are assigned by position in the list. The button shows the colour of the
                // item whose name equals eName, and stays unchanged if none matches.
                dc.ColorRep = DbScreen.GetColor(index);
                if (name != null && name.Equals(dc.Name))
                {
                    btnColor.BackColor = dc.ColorRep;
                }
                index++;
            }
        }

        public virtual void ReShow(string memberName)
        {
            if (!this.SaveChanges())
            {
                this.Focus();
                return;
            }

            // The unit is renewed before Set and SetAndShow so the values shown use the current
            // unit.
            if (this.RenewUnit())
            {
                this.RenewUnitLabels();
            }

            this.Set(memberName);

            if (this.DB != null)
            {
                SetAndShow();
            }

            this.Focus();
        }

        /// <summary>
        /// This method is called when FrmDb.Activated is called. FrmDb.Activated
        /// is called whenever a FrmDb instance is activated after the form instance
        /// has been shown. This method is intended for data refreshing.
        /// </summary>
        public virtual void RefreshData()
        {
            if (this.IsUnitChanged())
            {
                // Screen values are read while the old unit is still in place, then shown again
                // under the new unit. Swapping these steps would read the values in the wrong
                // unit.
                object obj = this.GetObjectFromScreen();

                this.Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

                this.RenewUnitLabels();

                this.SetToScreen(obj);
            }
        }

        /// <summary>
        /// Renew labels with current unit. This method is intended to be overriden
        /// in a sub class.
        /// </summary>
        public virtual void RenewUnitLabels()
        {
            //to be implemented in sub sclass
        }

        public virtual void Set(string memberName)
        {
            //intended to be implemented in a sub class.
        }

        /// <summary>
        /// Returns a new object with data converted from data at the screen.
        /// </summary>
        /// <returns>a new object with data converted from data at the screen or
        /// a new object with DbHasName.ODr's data if the conversion fails.</returns>
        protected virtual Object GetObjectFromScreen()
        {
            // The screen values go into an object from NewObject, not into DB.ODr.
            object obj = DB.NewObject(DB.ODr);
            if (this.SetFromScreen(obj))
            {
                return obj;
            }
            else
            {
                MessageBox.Show("Revert data changes to their original.");
            }

            // When conversion fails, a new object built from DB.ODr is returned, so the caller
            // shows the stored values instead of the edited ones.
            return DB.NewObject(DB.ODr);
        }

        /// <summary>
        /// Instruct a sub class to show the property values of "obj"
        /// at the screen.
        /// </summary>
        /// <param name="obj">Object whose properties are shown.</param>
        protected virtual void SetToScreen(object obj)
        {
        }

        /// <summary>
        /// Instruct a sub class to set/convert the properties of "obj" argument
        /// with property values displayed at the screen.
        /// </summary>
        /// <param name="obj">LDrMaterial to convert properties from screen values</param>
        /// <returns>true if conversion is successful.</returns>
        protected virtual bool SetFromScreen(object obj)
        {
            MessageBox.Show("The option to update data automatically has yet to implement.");

            return false;
        }

        private void FrmDb_Activated(object sender, System.EventArgs e)
        {
            // Re-entry guard. RefreshData can show message boxes, and a dialog closing reactivates
            // the form, which would run RefreshData again from inside itself.
            if (!this.ActivateAlready)
            {
                this.ActivateAlready = true;
                this.RefreshData();
                this.ActivateAlready = false;
            }
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            this.DB.ShowAllRecords();
        }

        private void cmbNames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // isDataChanged is only set by cmbNames_MouseClick, so a selection changed from the
            // keyboard loads the new record without asking to save.
            if (this.isDataChanged)
            {
                DialogResult dr = MessageBox.Show("Data in the previous record, " + this.DB.Name +
                    ", have been modified. Do you want to save the changes before getting the new record?",
                    "Confirmation", MessageBoxButtons.YesNo);

                if (dr.Equals(DialogResult.Yes))
                {
                    // Restores the snapshot and its name before Replace, because the combo text
                    // already shows the newly selected name.
                    this.DB.ODr = this.oDr;
                    this.DB.Name = this.oDr.Name;
                    DB.Replace();
                }
            }
            // Runs whatever the answer; the flag is then cleared so a later selection does not
            // reuse this snapshot.
            Get(EntityName);
            this.isDataChanged = false;
        }

        private void SaveAndGet(string recordName)
        {
            if (this.SaveChanges())
            {
                this.Get(recordName);
            }
        }

        private void cmbNames_MouseClick(object sender, MouseEventArgs e)
        {
            // IsDataChanged(false) is asked without showing the difference, since this runs on
            // every click.
            this.isDataChanged = this.IsDataChanged(false);
            if (this.isDataChanged)
            {
                // Snapshot taken on click, before the selection moves: at this point EntityName
                // still holds the previous record's name, so oDr keeps that name and the unsaved
                // screen values for the save offered in cmbNames_SelectedIndexChanged.
                this.oDr = (HasName)this.DB.NewObject(DB.ODr);

                this.oDr.Name = this.EntityName;

                this.SetFromScreen(this.oDr);
            }
        }

        private void cmbNames_MouseDown(object sender, MouseEventArgs e)
        {
        }

    }
}
