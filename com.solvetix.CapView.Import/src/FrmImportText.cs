/*
 * Base of the text-import dialogs: it builds a fixed layout, then lets the subclass fill it
 * through InitialLoad. Each control forwards to a virtual hook with the selected data type index:
 * the combo box to DataTypeSelected, Check and Import to their methods, the help button to Help,
 * and closing the form to CloseImportDialogue. Browse and Edit work on the file name from
 * GetDataFileName, and Copy, Paste and Clear work on the pasted data box through the clipboard.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the text data import dialogs: a data type list, a data file (browse, edit in the
	/// text editor, check for bad lines, import), a text box for pasted data, the instructions of
	/// the selected data type and the unit the data is read in. The subclass says what each data
	/// type imports.
	/// </summary>
	public class FrmImportText : FrmCapBase
	{
		/// <summary>
		/// Program used by Edit to open the data file; the default editor when not set.
		/// </summary>
		protected string EditorName;

		protected Label label1;
		protected ComboBox cmbDataType;
		protected Label lblFileLocation;
		protected Button btnBrowse;
		protected Button btnEdit;
		protected Button btnCheck;
		protected Button btnImport;
		protected TextBox txtDataFile;
		protected Label lblData;
		protected Button btnCopy;
		protected Button btnPaste;
		protected Button btnClear;
		protected TextBox txtData;
		protected TextBox txtInstruction;
		protected Label lblUnitSystem;
		protected Button btnClose;

		public FrmImportText()
		{
			// InitialLoad runs from this constructor, before the subclass constructor body, so an
			// override sees the controls but not fields the subclass sets in its own constructor.
			InitializeComponent();
			InitialLoad();
		}

		/// <summary>
		/// Called when the dialog is closed.
		/// </summary>
		protected virtual void CloseImportDialogue()
		{
		}

		/// <summary>
		/// Called once the controls are created.
		/// </summary>
		protected virtual void InitialLoad()
		{
		}

		/// <summary>
		/// Called only with an index of 0 or more.
		/// </summary>
		protected virtual void DataTypeSelected(int indx)
		{
		}

		/// <summary>
		/// Import and Check get the raw SelectedIndex, which is -1 when no data type is selected.
		/// </summary>
		protected virtual void Import(int selectedIndex)
		{
		}

		protected virtual void Check(int selectedIndex)
		{
		}

		protected virtual void Help()
		{
		}

		/// <summary>
		/// Browse and Edit both go through this, so an override changes the file they use.
		/// </summary>
		protected virtual string GetDataFileName()
		{
			return txtDataFile.Text.Trim();
		}

		/// <summary>
		/// In this layout, MaxLength 0 on the data box means no practical length limit, and the
		/// help button raises HelpRequested.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDataType = new System.Windows.Forms.ComboBox();
			this.lblFileLocation = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnCheck = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.txtDataFile = new System.Windows.Forms.TextBox();
			this.lblData = new System.Windows.Forms.Label();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.txtData = new System.Windows.Forms.TextBox();
			this.txtInstruction = new System.Windows.Forms.TextBox();
			this.lblUnitSystem = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Data Type:";
			// 
			// cmbDataType
			// 
			this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataType.Location = new System.Drawing.Point(96, 14);
			this.cmbDataType.MaxDropDownItems = 30;
			this.cmbDataType.Name = "cmbDataType";
			this.cmbDataType.Size = new System.Drawing.Size(268, 21);
			this.cmbDataType.TabIndex = 1;
			this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
			// 
			// lblFileLocation
			// 
			this.lblFileLocation.Location = new System.Drawing.Point(16, 51);
			this.lblFileLocation.Name = "lblFileLocation";
			this.lblFileLocation.Size = new System.Drawing.Size(72, 18);
			this.lblFileLocation.TabIndex = 2;
			this.lblFileLocation.Text = "Data File:";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(96, 49);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(73, 22);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(180, 49);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(73, 22);
			this.btnEdit.TabIndex = 4;
			this.btnEdit.Text = "&Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(264, 49);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(73, 22);
			this.btnCheck.TabIndex = 5;
			this.btnCheck.Text = "&Check";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(348, 49);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(73, 22);
			this.btnImport.TabIndex = 6;
			this.btnImport.Text = "&Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// txtDataFile
			// 
			this.txtDataFile.Location = new System.Drawing.Point(8, 83);
			this.txtDataFile.Name = "txtDataFile";
			this.txtDataFile.Size = new System.Drawing.Size(727, 20);
			this.txtDataFile.TabIndex = 7;
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(8, 112);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(440, 18);
			this.lblData.TabIndex = 8;
			this.lblData.Text = "Use the text data below or empty the text data to use the file above for import.";
			// 
			// btnCopy
			// 
			this.btnCopy.Location = new System.Drawing.Point(590, 110);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(47, 22);
			this.btnCopy.TabIndex = 9;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.Location = new System.Drawing.Point(640, 110);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(47, 22);
			this.btnPaste.TabIndex = 10;
			this.btnPaste.Text = "Paste";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(690, 110);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(47, 22);
			this.btnClear.TabIndex = 11;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// txtData
			// 
			this.txtData.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtData.Location = new System.Drawing.Point(8, 138);
			this.txtData.MaxLength = 0;
			this.txtData.Multiline = true;
			this.txtData.Name = "txtData";
			this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtData.Size = new System.Drawing.Size(727, 130);
			this.txtData.TabIndex = 12;
			this.txtData.WordWrap = false;
			// 
			// txtInstruction
			// 
			this.txtInstruction.Location = new System.Drawing.Point(8, 277);
			this.txtInstruction.Multiline = true;
			this.txtInstruction.Name = "txtInstruction";
			this.txtInstruction.ReadOnly = true;
			this.txtInstruction.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtInstruction.Size = new System.Drawing.Size(727, 250);
			this.txtInstruction.TabIndex = 13;
			// 
			// lblUnitSystem
			// 
			this.lblUnitSystem.Location = new System.Drawing.Point(8, 537);
			this.lblUnitSystem.Name = "lblUnitSystem";
			this.lblUnitSystem.Size = new System.Drawing.Size(250, 21);
			this.lblUnitSystem.TabIndex = 14;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(316, 537);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 23);
			this.btnClose.TabIndex = 15;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmImportText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(747, 570);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbDataType);
			this.Controls.Add(this.lblFileLocation);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCheck);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.txtDataFile);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.txtInstruction);
			this.Controls.Add(this.lblUnitSystem);
			this.Controls.Add(this.btnClose);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmImportText";
			this.Text = "Import";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmImportText_HelpRequested);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmImportText_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the -1 index the combo box reports when its selection is cleared.
			if (cmbDataType.SelectedIndex >= 0)
				DataTypeSelected(cmbDataType.SelectedIndex);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = GetDataFileName();
			if (dlg.ShowDialog(this) == DialogResult.OK)
				txtDataFile.Text = dlg.FileName;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// A null or empty EditorName falls back to PropList.DefaultEditor.
			string program = (EditorName == null || EditorName.Length == 0) ? PropList.DefaultEditor : EditorName;
			try
			{
				// Quoted so a path with spaces reaches the editor as one argument; a failure to
				// start is shown with the exception text.
				Process.Start(program, "\"" + GetDataFileName() + "\"");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Unable to open " + GetDataFileName());
			}
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			Check(cmbDataType.SelectedIndex);
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			Import(cmbDataType.SelectedIndex);
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			// Clipboard.SetText throws on empty text, hence the check.
			if (txtData.Text.Length > 0)
				Clipboard.SetText(txtData.Text);
		}

		private void btnPaste_Click(object sender, EventArgs e)
		{
			// The pasted text replaces the whole data box.
			if (Clipboard.ContainsText())
				txtData.Text = Clipboard.GetText();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			txtData.Clear();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FrmImportText_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs however the form is closed, including the Close button, Escape and the title
			// bar.
			CloseImportDialogue();
		}

		private void FrmImportText_HelpRequested(object sender, HelpEventArgs e)
		{
			Help();
			// Marked handled so the request goes no further after Help runs.
			e.Handled = true;
		}
	}
}
