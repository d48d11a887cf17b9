using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the plain import dialogs: the data file (typed or browsed), a row for each option
	/// the import takes, OK and Cancel. OK runs RunImport on the file and closes the dialog with
	/// OK when it succeeds; the file is kept as the user's last import file.
	/// </summary>
	public class FrmImportFile : FrmCapBase
	{
		protected TextBox txtFile = new TextBox();
		protected string FileFilter = "All Files (*.*)|*.*";
		private Button btnOK = new Button();
		private Button btnCancel = new Button();
		private int NextTop = 45;

		public FrmImportFile(string title, string fileName)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			AddLabel("Data File:", 12, 15);
			txtFile.SetBounds(100, 12, 310, 21);
			txtFile.Text = fileName != null ? fileName : GS.UserProp.GetString(CapPropList.IMPORT_FILE);
			Controls.Add(txtFile);
			Button btnBrowse = new Button();
			btnBrowse.Text = "Browse...";
			btnBrowse.SetBounds(420, 11, 75, 23);
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			Controls.Add(btnBrowse);
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			LayoutButtons();
		}

		/// <summary>
		/// Imports the file with the options of the dialog; false keeps the dialog open.
		/// </summary>
		protected virtual bool RunImport(string fileName)
		{
			return false;
		}

		/// <summary>
		/// Adds an option row: the control after its label, or across the row without one.
		/// </summary>
		protected T AddOption<T>(string label, T control) where T : Control
		{
			if (label != null)
				AddLabel(label, 12, NextTop + 3);
			control.SetBounds(label != null ? 260 : 12, NextTop, label != null ? 235 : 483, 21);
			Controls.Add(control);
			NextTop += 27;
			LayoutButtons();
			return control;
		}

		protected TextBox AddText(string label, object value)
		{
			TextBox txt = AddOption(label, new TextBox());
			txt.Text = ObjectUtil.ToString(value);
			return txt;
		}

		protected CheckBox AddCheck(string text, bool value)
		{
			CheckBox chk = new CheckBox();
			chk.Text = text;
			chk.Checked = value;
			return AddOption(null, chk);
		}

		protected ComboBox AddCombo(string label, string[] items, int selectedIndex)
		{
			ComboBox cmb = new ComboBox();
			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.Items.AddRange(items);
			if (selectedIndex >= 0 && selectedIndex < items.Length)
				cmb.SelectedIndex = selectedIndex;
			return AddOption(label, cmb);
		}

		private void AddLabel(string text, int x, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(x, y, 245, 18);
			Controls.Add(label);
		}

		private void LayoutButtons()
		{
			btnOK.SetBounds(340, NextTop + 10, 75, 23);
			btnCancel.SetBounds(420, NextTop + 10, 75, 23);
			ClientSize = new Size(510, NextTop + 45);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = FileFilter;
			dlg.FileName = txtFile.Text.Trim();
			if (dlg.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = dlg.FileName;
		}

		/// <summary>
		/// A missing file or a bad option value is reported and keeps the dialog open.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string fileName = txtFile.Text.Trim();
			if (!File.Exists(fileName))
			{
				MessageBox.Show("Data file " + fileName + " does not exist.", "File Error");
				return;
			}
			GS.UserProp.Put(CapPropList.IMPORT_FILE, fileName);
			try
			{
				if (!RunImport(fileName))
					return;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Import Error");
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
