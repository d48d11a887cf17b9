/*
 * A record browser over a list shared with the caller. Every move goes through ShowRecord.
 * ShowRecord picks the record and hands it to the subclass through SetCurrentRecord and
 * SetRecordDataToScreen, then calls SetAndShow, which finds the record's position again with
 * IndexOf and enables the buttons. Moving to another record or closing first calls SaveChanges,
 * which fills a copy of the current record from the screen, compares the two and asks whether to
 * keep the edits. Add, Replace and Delete change Records directly, so the caller's list shows
 * every change.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// Base of the dialogs that edit a list of records in place (Records): browse first,
	/// previous, next and last, add the screen as a new record, replace or delete the record
	/// shown. The subclass converts between a record and the screen.
	/// </summary>
	public abstract class FrmDataRecords : FrmCapBase
	{
		/// <summary>
		/// The records edited; the caller's own list.
		/// </summary>
		public IList Records;

		/// <summary>
		/// Position of the shown record in Records, recomputed by SetAndShow; -1 while the screen
		/// shows a record that is not in the list, such as a new blank one.
		/// </summary>
		private int currentIndex = -1;
		private Panel pnlButtons;
		private Button btnFirst;
		private Button btnPrev;
		private Button btnNext;
		private Button btnLast;
		private Button btnAdd;
		private Button btnReplace;
		private Button btnDelete;
		private Button btnClose;
		private Label lblRecord;

		protected FrmDataRecords()
		{
			InitializeComponent();
		}

		protected FrmDataRecords(IList records)
		{
			InitializeComponent();
			Records = records;
		}

		public abstract void SetCurrentRecord(object obj);
		public abstract object GetCurrentRecord();
		public abstract object NewRecord();
		/// <summary>
		/// A new record copied from obj.
		/// </summary>
		public abstract object NewRecord(object obj);
		public abstract void SetRecordDataToScreen(object record);
		public abstract void SetRecordDataFromScreen(object record);
		/// <summary>
		/// True when the current record differs from originRecord.
		/// </summary>
		public abstract bool NotEqual(object originRecord);

		/// <summary>
		/// Why rec cannot be added; null when it can.
		/// </summary>
		public virtual string GetMessageFromVerification(object rec)
		{
			return null;
		}

		/// <summary>
		/// Puts the records in their order after one is added.
		/// </summary>
		public virtual void SortRecords()
		{
			SetAndShow();
		}

		/// <summary>
		/// Shows the number of the record shown and enables the buttons that apply to it.
		/// </summary>
		public void SetAndShow()
		{
			int count = Records == null ? 0 : Records.Count;
			// With 3 records and the second one shown, currentIndex is 1: the label reads Record#
			// 2 of 3 and every button is enabled. A record not in the list gives -1, the label
			// reads Record# 0 of 3, and only Add and Done stay usable.
			currentIndex = Records == null ? -1 : Records.IndexOf(GetCurrentRecord());
			lblRecord.Text = "Record# " + (currentIndex + 1) + " of " + count;
			btnFirst.Enabled = btnPrev.Enabled = currentIndex > 0;
			btnNext.Enabled = btnLast.Enabled = currentIndex >= 0 && currentIndex < count - 1;
			btnReplace.Enabled = btnDelete.Enabled = currentIndex >= 0;
		}

		private void ShowRecord(int index)
		{
			// Any index outside the list, such as -1 for an empty list, shows a fresh NewRecord
			// instead of failing.
			object record = (index >= 0 && index < Records.Count) ? Records[index] : NewRecord();
			SetCurrentRecord(record);
			SetRecordDataToScreen(record);
			SetAndShow();
		}

		/// <summary>
		/// Offers to keep the edits of the record shown before another is shown; false when they
		/// cannot be kept.
		/// </summary>
		private bool SaveChanges()
		{
			// A record not yet in the list has nothing to save into, so its screen edits are
			// dropped without a question.
			if (currentIndex < 0)
				return true;
			// The copy takes the screen data, so NotEqual can compare it with the current record
			// without changing that record.
			object screen = NewRecord(GetCurrentRecord());
			SetRecordDataFromScreen(screen);
			if (!NotEqual(screen))
				return true;
			DialogResult dr = MessageBox.Show("Save changes before exiting the current record?",
				"Confirmation", MessageBoxButtons.YesNoCancel);
			if (dr == DialogResult.Cancel)
				return false;
			// Yes writes the screen into the current record in place; No leaves the record
			// unchanged and the move goes on.
			if (dr == DialogResult.Yes)
				SetRecordDataFromScreen(GetCurrentRecord());
			return true;
		}

		/// <summary>
		/// Adds the screen as a new record unless verification rejects it.
		/// </summary>
		protected void DoAdd()
		{
			// The new record starts as a copy of the one shown and then takes the screen data, so
			// the shown record itself stays unchanged.
			object record = NewRecord(GetCurrentRecord());
			SetRecordDataFromScreen(record);
			string msg = GetMessageFromVerification(record);
			if (msg != null)
			{
				MessageBox.Show(msg, "Data Error");
				return;
			}
			Records.Add(record);
			SetCurrentRecord(record);
			// Sorting may move the added record, so its index is looked up again afterwards.
			SortRecords();
			ShowRecord(Records.IndexOf(record));
		}

		private void FrmDataRecords_Load(object sender, EventArgs e)
		{
			// A null list shows nothing; an empty list shows a blank new record through index -1.
			if (Records != null)
				ShowRecord(Records.Count > 0 ? 0 : -1);
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			if (SaveChanges()) ShowRecord(0);
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			if (SaveChanges()) ShowRecord(currentIndex - 1);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (SaveChanges()) ShowRecord(currentIndex + 1);
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			if (SaveChanges()) ShowRecord(Records.Count - 1);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			DoAdd();
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			// Replace writes the screen into the shown record with no prompt and no verification,
			// then looks the record up again because sorting may move it.
			SetRecordDataFromScreen(GetCurrentRecord());
			SortRecords();
			ShowRecord(Records.IndexOf(GetCurrentRecord()));
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (currentIndex < 0)
				return;
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to delete this record?")))
				return;
			int index = currentIndex;
			Records.RemoveAt(index);
			// Deleting index 2 of 3 leaves 2 records and shows index 1; deleting the only record
			// gives -1 and a blank new record.
			ShowRecord(Math.Min(index, Records.Count - 1));
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (SaveChanges()) Close();
		}

		private void InitializeComponent()
		{
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnFirst = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnLast = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblRecord = new System.Windows.Forms.Label();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnFirst
			// 
			this.btnFirst.Location = new System.Drawing.Point(8, 8);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(30, 25);
			this.btnFirst.TabIndex = 0;
			this.btnFirst.Text = "<<";
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// btnPrev
			// 
			this.btnPrev.Location = new System.Drawing.Point(38, 8);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(30, 25);
			this.btnPrev.TabIndex = 1;
			this.btnPrev.Text = "<";
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(68, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(30, 25);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = ">";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnLast
			// 
			this.btnLast.Location = new System.Drawing.Point(98, 8);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(30, 25);
			this.btnLast.TabIndex = 3;
			this.btnLast.Text = ">>";
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(140, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(60, 25);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(200, 8);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(60, 25);
			this.btnReplace.TabIndex = 5;
			this.btnReplace.Text = "&Replace";
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(260, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 25);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(332, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 25);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblRecord
			// 
			this.lblRecord.Location = new System.Drawing.Point(8, 38);
			this.lblRecord.Name = "lblRecord";
			this.lblRecord.Size = new System.Drawing.Size(200, 18);
			this.lblRecord.TabIndex = 8;
			this.lblRecord.Text = "Record# 0 of 0";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnFirst);
			this.pnlButtons.Controls.Add(this.btnPrev);
			this.pnlButtons.Controls.Add(this.btnNext);
			this.pnlButtons.Controls.Add(this.btnLast);
			this.pnlButtons.Controls.Add(this.btnAdd);
			this.pnlButtons.Controls.Add(this.btnReplace);
			this.pnlButtons.Controls.Add(this.btnDelete);
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Controls.Add(this.lblRecord);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(450, 60);
			this.pnlButtons.TabIndex = 100;
			// 
			// FrmDataRecords
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 240);
			this.Controls.Add(this.pnlButtons);
			this.Name = "FrmDataRecords";
			this.Load += new System.EventHandler(this.FrmDataRecords_Load);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
