/*
 * Shows rows of text cells in a sorted details ListView and gives Add, Replace and Delete buttons
 * along the top and Done, Cancel, Excel, Export and Import along the bottom. Each button handler
 * calls a virtual hook that a subclass fills in, and most handlers report any exception through
 * MessageUtil. NoOfColumns, set by SetHeaders, controls how every reader copies cells out of the
 * list: into string arrays, double matrices, a flat DoubleArray, an export file or a temporary
 * table file. Import validates the file's tokens, may clear or replace existing rows and then
 * appends the new ones. The comparer installed at Load must exist before any sorter setter runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.UtilG
{
	public class FrmEditList : FrmListSorted
	{
		protected System.Windows.Forms.Panel pnlAdd;
		protected System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel pnlButtons;
		protected System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Panel pnlProfile;
		protected System.Windows.Forms.ListView lvwData;
		protected System.Windows.Forms.Button btnRemove;
		protected System.Windows.Forms.Button btnReplace;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Within this class only SetHeaders sets this. Every reader indexes SubItems up to this
        /// count, so each item needs at least this many subitems.
        /// </summary>
        protected int NoOfColumns;
        /// <summary>
        /// Each reader overwrites this with the current item count before it loops, so treat it as
        /// a scratch value rather than a source of truth.
        /// </summary>
        protected int NoOfRows;
		private System.Windows.Forms.Button btnExcel;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnImport;
        public int type;
		public System.Windows.Forms.SaveFileDialog SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
		private System.Windows.Forms.OpenFileDialog Openfd = new System.Windows.Forms.OpenFileDialog();
        /// <summary>
        /// Stays null until SetHeaders runs. SendToExcel passes it as the header row.
        /// </summary>
        string[] Headers = null;
        /// <summary>
        /// ImportFromFile receives this as orExitingOnes. When it is true, existing rows whose
        /// first cell matches an imported row are removed before the new rows are appended.
        /// </summary>
        protected bool NoRepeatedFirstColumnData;
        /// <summary>
        /// Holds the folder of the last successful export and is returned by
        /// ExportToFileAfterLocation; it is null until an export completes.
        /// </summary>
        string exportFileAfterLocation;

		public FrmEditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public FrmEditList(bool importBtnEnabled)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            btnImport.Enabled = importBtnEnabled;
        }
        
        /// <summary>
        /// SetHeaders must follow InitializeComponent because it fills lvwData, which is created
        /// there.
        /// </summary>
        public FrmEditList(string[] headers) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetHeaders(headers);
		}

        public void SetHeaders(string[] headers)
        {
            Headers = headers;
            //
            NoOfColumns = headers.Length;
            // The form width less 10 is split evenly, for example Width 410 with 4 headers gives
            // (410-10)/4 = 100 per column. An empty array throws DivideByZeroException.
            int colWidth = (this.Width-10) / NoOfColumns;
            // 
            lvwData.Columns.Clear();
            ColumnHeader[] vch = new ColumnHeader[NoOfColumns];
            for (int i = 0; i < NoOfColumns; i++)
            {
                vch[i] = new ColumnHeader();
                vch[i].Width = colWidth; vch[i].Text = headers[i];
                lvwData.Columns.Add(vch[i]);
            }
        }

        /// <summary>
        /// Gives the first NoOfColumns columns the same width, so lvwData must already have at
        /// least that many columns.
        /// </summary>
        protected void SetColumnWidth(int width)
        {
            for (int i = 0; i < NoOfColumns; i++)
            {
                lvwData.Columns[i].Width = width;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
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
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.pnlProfile = new System.Windows.Forms.Panel();
            this.lvwData = new System.Windows.Forms.ListView();
            this.pnlAdd.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlProfile.SuspendLayout();
            this.SuspendLayout();

            this.pnlAdd.Controls.Add(this.btnReplace);
            this.pnlAdd.Controls.Add(this.btnRemove);
            this.pnlAdd.Controls.Add(this.btnAdd);
            this.pnlAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdd.Location = new System.Drawing.Point(0, 0);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(367, 128);
            this.pnlAdd.TabIndex = 17;
            //
            // btnReplace
            //
            this.btnReplace.Location = new System.Drawing.Point(82, 96);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(72, 23);
            this.btnReplace.TabIndex = 13;
            this.btnReplace.Text = "Replace";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            //
            // btnRemove
            //
            this.btnRemove.Location = new System.Drawing.Point(159, 96);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(69, 23);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "Delete";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            //
            // btnAdd
            //
            this.btnAdd.Location = new System.Drawing.Point(7, 96);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnImport);
            this.pnlButtons.Controls.Add(this.btnExcel);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnDone);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 366);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(367, 40);
            this.pnlButtons.TabIndex = 20;
            //
            // btnExport
            //
            this.btnExport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnExport.Location = new System.Drawing.Point(255, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(54, 23);
            this.btnExport.TabIndex = 24;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            //
            // btnImport
            //
            this.btnImport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnImport.Location = new System.Drawing.Point(310, 8);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(54, 23);
            this.btnImport.TabIndex = 23;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            //
            // btnExcel
            //
            this.btnExcel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnExcel.Location = new System.Drawing.Point(201, 8);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(54, 23);
            this.btnExcel.TabIndex = 22;
            this.btnExcel.Text = "&Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCancel.Location = new System.Drawing.Point(62, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnDone
            //
            this.btnDone.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDone.Location = new System.Drawing.Point(6, 8);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(54, 23);
            this.btnDone.TabIndex = 20;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            //
            // pnlProfile
            //
            this.pnlProfile.AutoScroll = true;
            this.pnlProfile.Controls.Add(this.lvwData);
            this.pnlProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProfile.Location = new System.Drawing.Point(0, 128);
            this.pnlProfile.Name = "pnlProfile";
            this.pnlProfile.Size = new System.Drawing.Size(367, 238);
            this.pnlProfile.TabIndex = 21;
            //
            // lvwData
            //
            this.lvwData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwData.FullRowSelect = true;
            this.lvwData.GridLines = true;
            this.lvwData.HideSelection = false;
            this.lvwData.Location = new System.Drawing.Point(0, 0);
            this.lvwData.MultiSelect = false;
            this.lvwData.Name = "lvwData";
            this.lvwData.Size = new System.Drawing.Size(367, 238);
            this.lvwData.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwData.TabIndex = 17;
            this.lvwData.UseCompatibleStateImageBehavior = false;
            this.lvwData.View = System.Windows.Forms.View.Details;
            this.lvwData.SelectedIndexChanged += new System.EventHandler(this.lvwData_SelectedIndexChanged);
            //
            // FrmEditList
            //
            this.AcceptButton = this.btnDone;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(367, 406);
            this.Controls.Add(this.pnlProfile);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlAdd);
            this.Name = "FrmEditList";
            this.Text = "FrmEditList";
            this.Load += new System.EventHandler(this.FrmEditList_Load);
            this.pnlAdd.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlProfile.ResumeLayout(false);
            ResumeLayout(false);

		}
		#endregion
		// ********************** Button Click Sections ***************************
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// If Done throws, the message is shown and the form stays open; Cancel closes the form
			// even on failure.
			try
			{
				Done();  // virtual
			}
			catch (Exception ex)
			{
				MessageUtil.BadData("Exist without save data - " + ex.Message);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				Add();
			}
			catch (Exception ex)
			{
                MessageUtil.NotSaveBadData(ex);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cancel();
			}
			catch (Exception ex)
			{
                MessageUtil.BadData("Exist without save data - " + ex.Message);
				// Closing here means Cancel always dismisses the form, even when an override
				// throws.
				Close();
			}
		}

        protected virtual void Cancel()
        {
            Close();
        }

        protected virtual void Done()
        {
            // Setting DialogResult before Close lets a caller of ShowDialog tell Done apart from
            // Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
		protected virtual void Add()
		{

		}
		/// <summary>
		/// After the removal, the item that moved into the same index is selected, which raises
		/// SelectedIndexChanged and so calls Select. For example, removing index 0 of 3 selects the
		/// former second row, while removing index 2 of 3 leaves nothing selected because 2 &lt; 2
		/// fails.
		/// </summary>
		protected virtual void Remove(int index)
		{
			lvwData.Items.RemoveAt(index);
			if (index < lvwData.Items.Count)
				lvwData.Items[index].Selected = true;
		}
		protected virtual void Select(int index)
		{
		}
		protected virtual void Replace(int index)
		{
		}

		protected void lvwData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// MultiSelect is false, so the count is 0 or 1. It is 0 while the old item is being
			// deselected, and that transient event is skipped.
			if (lvwData.SelectedIndices.Count == 1)
			{
				try
				{
					Select(lvwData.SelectedIndices[0]);
				}
				catch(Exception ex)
				{
                    MessageUtil.NotSaveBadData(ex);
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// This handler has no try/catch, so an exception from a Remove override is not
			// reported through MessageUtil.
			if (lvwData.SelectedIndices.Count == 1)
				Remove(lvwData.SelectedIndices[0]);
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			if (lvwData.SelectedIndices.Count == 1)
			{
				try
				{
					Replace(lvwData.SelectedIndices[0]);
				}
                catch (Exception ex)
                {
                    MessageUtil.NotSaveBadData(ex);
                }
			}
		}
		// ************************ end of Button Click ******************************
		private void FrmEditList_Load(object sender, System.EventArgs e)
		{
			// The setters below cast ListViewItemSorter. Called before Load, they find it null and
			// throw NullReferenceException.
			if (lvwData != null)
				lvwData.ListViewItemSorter = new ListViewItemComparer();
		}

		protected void SetSorterAscending(bool ascending)
		{
			if (lvwData != null)
				((ListViewItemComparer) lvwData.ListViewItemSorter).Ascending = ascending;
		}
		protected void SetCompareType(int type)
		{
			if (lvwData != null)
				((ListViewItemComparer) lvwData.ListViewItemSorter).CompareType = type;
		}
		/// <summary>
		/// Returns -1 only when lvwData is null.
		/// </summary>
		protected int  GetCompareType()
		{
			if (lvwData != null)
				return ((ListViewItemComparer) lvwData.ListViewItemSorter).CompareType;
			else
				return -1;
		}

		// *** if ArrayList, first string is the first column
		protected ArrayList GetDataInStringsArray()
		{
			ArrayList arrayData = new ArrayList();
			for (int i = 0; i < lvwData.Items.Count; i++)
			{
				ListViewItem vi = lvwData.Items[i];
				string[] line = new string[NoOfColumns];
                line[0] = vi.Text;
				// SubItems[0] holds the item's own Text, so starting at 0 writes the same first
				// value again.
				for (int j = 0; j < NoOfColumns; j++)
				{
					line[j] = vi.SubItems[j].Text;
				}
				arrayData.Add(line);
			}  // end of i
			return arrayData;
		}  // end of GetDataInStringsArray

        /// <summary>
        /// Uses Double.Parse with the current culture. One bad cell reports the error and makes the
        /// whole result null.
        /// </summary>
        protected double[,] GetDataDouble()   // for all columns
        {
            NoOfRows = lvwData.Items.Count;
            double[,] data = null;
            try
            {
                data = new double[NoOfRows, NoOfColumns];
                for (int i = 0; i < NoOfRows; i++)
                {
                    ListViewItem vi = lvwData.Items[i];
                    for (int j = 0; j < NoOfColumns; j++)
                    {
                        data[i, j] = Double.Parse(vi.SubItems[j].Text);
                    }
                }  // end of i
            }
            catch (Exception ex)
            {
                MessageUtil.NotSaveBadData(ex);
                data = null;
            }
            return data;
        }  // end of GetDataDouble

        /// <summary>
        /// Fills a flat row-major array; for example, with 2 rows and 3 columns, row 1 column 0
        /// lands at index 3. On a parse failure it reports the error but still returns the object,
        /// with the cells not yet filled left at 0.
        /// </summary>
        protected DoubleArray GetDataDoubleArray()
        {
            DoubleArray returnData = null;
            try
            {
                NoOfRows = lvwData.Items.Count;
                int k = 0;
                returnData = new DoubleArray(new double[NoOfRows*NoOfColumns], NoOfColumns);
                for (int i = 0; i < NoOfRows; i++)
                {
                    ListViewItem vi = lvwData.Items[i];
                    for (int j = 0; j < NoOfColumns; j++)
                    {
                        returnData.Data[k++] = Double.Parse(vi.SubItems[j].Text);  // *** use k++, not i*Col+j to avoid error in last rows being 0
                    }
                }  // end of i
            }
            catch (Exception ex)
            {
                MessageUtil.NotSaveBadData(ex);
            }
            return returnData;
        }  // end of GetDataDoubleArray

        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            SendToExcel();
        }

        // *** returns the folder where the export dialog starts
        protected virtual string ExportToFileInitialLocation() { return null; }

        /// <summary>
        /// Returns null until an export has completed.
        /// </summary>
        protected virtual string ExportToFileAfterLocation() { return exportFileAfterLocation; }

        protected virtual void ExportToFile()
        {
            string initialDir = ExportToFileInitialLocation();
            if (initialDir != null) { SaveFileDialog.InitialDirectory = initialDir; } // set the intialdir instead of absorbing the last file from the list

            // A cancelled dialog returns before anything is written and before the stored folder
            // changes.
            if (SaveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            ExportToFile(SaveFileDialog.FileName);

            // Records the folder that FileUtil.GetValidFolder derives from the chosen path, for
            // ExportToFileAfterLocation.
            exportFileAfterLocation = FileUtil.GetValidFolder(SaveFileDialog.FileName);
        }

        /// <summary>
        /// Writes one string array per row, with NoOfColumns cells each, and no header row, since
        /// Headers is not passed.
        /// </summary>
        protected virtual void ExportToFile(string fileName)
        {
            ArrayList lines = new ArrayList();  // each element/line contains NoOfColumns
            NoOfRows = lvwData.Items.Count;
            for(int i = 0; i < NoOfRows; i++)
            {
                ListViewItem vi = lvwData.Items[i];
                string[] line = new string[NoOfColumns];
                for(int j = 0; j < NoOfColumns; j++)
                {
                    line[j] =   vi.SubItems[j].Text;
                }  // end of j
                lines.Add(line);
            }  // end of i
            FileUtil.WriteAndOpen(fileName, lines);
        }

        /// <summary>
        /// List positions match ListView item indices, which lets ImportFromFile map a match
        /// straight to RemoveAt.
        /// </summary>
        protected ArrayList GetFirstColumnData()
        {
            ArrayList firstColumn = new ArrayList();
            NoOfRows = lvwData.Items.Count;
            for (int i = 0; i < NoOfRows; i++)
            {
                ListViewItem vi = lvwData.Items[i];
                firstColumn.Add(vi.SubItems[0].Text);
            }
            return firstColumn;
        }

        protected virtual bool IsImportDataGood(ArrayList dataList) 
        {
            // By default every imported token must parse as a double.
            return IsImportDataGoodForDouble(dataList);
        }
        protected virtual bool IsImportDataGoodForDouble(ArrayList dataList)
        {
            // The first token that is not a double names itself in a message and aborts. An empty
            // list passes.
            double dummy = 0;
            foreach (string[] line in dataList)
            {
                foreach (string token in line)
                {
                    if (!Double.TryParse(token, out dummy))
                    {
                        MessageBox.Show(token + " is not a valid data type of double. Data import is aborted.");
                        return false;
                    }
                }
            }
            return true;
        }

        protected virtual void ImportFromFile(bool orExitingOnes) 
        {
            if (Openfd.ShowDialog(this) != DialogResult.OK) { return; }
            ArrayList lines = FileUtil.Read(Openfd.FileName, NoOfColumns);

            if (lines == null || lines.Count == 0)
            {
                MessageBox.Show("No valid data are found.");
                return;
            }
            if (!IsImportDataGood(lines)) { return; }

            DialogResult result = DialogResult.Yes;
            // Answering Yes clears every row, and then the duplicate check below finds nothing.
            // Any other answer keeps the rows and inserts after them.
            if (result.Equals(MessageUtil.Confirmation("Wipe out the existing ones? Click 'No' to insert.")))
                 lvwData.Items.Clear();

            if (orExitingOnes)
            {
                // check for duplication
                ArrayList column = GetFirstColumnData();
                // Keying by existing row index keeps the keys ascending and counts one row once,
                // even when several imported lines match it.
                SortedList duplicates = new SortedList();
                foreach (string[] line in lines)
                {
                     if (line == null || line.Length == 0) { continue; }
                     // IndexOf uses case-sensitive string equality and finds only the first
                     // matching row, so later rows with the same first cell stay.
                     int index = column.IndexOf(line[0]); 
                     // Two imported lines whose first column matches the same existing row are
                     // counted once.
                     if (index >= 0) { duplicates[index] = line[0]; }
                }
                // remove all the repeated rows
                if (duplicates.Count > 0)
                {
                    // Declining either prompt returns before anything is inserted, which abandons
                    // the whole import and not just the duplicates.
                    if (duplicates.Count > 1) {
                         result = DialogResult.Yes;
                         if (!result.Equals(MessageUtil.Confirmation(duplicates.Count.ToString() + " data records already exist. Do you want to update them with new data?"))) { return; }
                    }
                    else {
                         result = DialogResult.Yes;
                         if (!result.Equals(MessageUtil.Confirmation(duplicates.GetByIndex(0).ToString() + " data record already exists. Do you want to update this record with new data?"))) { return; }
                    }
                    // Removing from the highest index down keeps the lower indices valid. With
                    // keys 1 and 4, removing 1 first would shift the old row 4 to index 3 and
                    // delete the wrong row.
                    for (int i = duplicates.Count-1; i >= 0; i--)
                    {
                        int index = (int)duplicates.GetKey(i);
                        lvwData.Items.RemoveAt(index);
                    }
                }
            }

            // now just go ahead to insert the rows regardless of duplication
            foreach (string[] line in lines)
            {
                if (line == null || line.Length == 0) { continue; }
                // The first token becomes the item text and the rest become subitems. The
                // ascending sorter then decides each row's position.
                ListViewItem vi = new ListViewItem(line[0]);
                for (int i = 1; i < line.Length; i++)
                {
                    vi.SubItems.Add(line[i]);
                }
                lvwData.Items.Add(vi); 
            }
        }

        /// <summary>
        /// Copies every cell into a matrix and writes it with Headers and a "//" line holding the
        /// form title to a new temporary file, which FileUtil.ViewTableFile then opens. Any
        /// exception is shown in a message box.
        /// </summary>
        protected virtual void SendToExcel()
        {
            try
            {
                NoOfRows = lvwData.Items.Count;
                string[,] data = new string[NoOfRows, NoOfColumns];
                for (int i = 0; i < NoOfRows; i++)
                {
                    ListViewItem vi = lvwData.Items[i];
                    for (int j = 0; j < NoOfColumns; j++)
                    {
                        data[i, j] = vi.SubItems[j].Text;
                    }
                }  // end of i
                string fileName = TempFile.GetNextTempFileName();
                WriteData writeData = new WriteData(fileName, false);
                writeData.WriteNow(Headers, data, NoOfColumns, "//" + this.Text, null, null);
                FileUtil.ViewTableFile(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to process the result");
            }
        
        }  // end of SendToExcel()

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            ExportToFile();
        }

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            ImportFromFile(NoRepeatedFirstColumnData);
        }
	} // end of class
} // end of namespace
