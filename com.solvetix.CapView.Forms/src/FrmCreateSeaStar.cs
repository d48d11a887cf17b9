/*
 * Writes the SeaStar input file for the current load case without running the analysis, letting
 * the user change the output path and choose whether labels are printed. Creation is refused while
 * Stop.txt is present in the load case folder. The form closes with OK only after
 * DB2SeaStar.Process reports success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Writes the SeaStar input file of the current load case (SSModel.inp) without running the
	/// analysis. As for the analysis runs, a Stop.txt file in the load case folder keeps the
	/// existing input file.
	/// </summary>
	public class FrmCreateSeaStar : FrmCapBase
	{
		/// <summary>
		/// This is static so the label choice is kept for later openings of the form in the same
		/// process.
		/// </summary>
		private static bool printLabels = false;

		private TextBox txtFile;
		private CheckBox chkLabels;

		public FrmCreateSeaStar()
		{
			Text = "Create SeaStar Input File";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			int y = 10;
			FormRows.Note(this, "Load Case: " + LoadCaseUtil.GetLoadCaseAndAnalysisShortName(), 1, ref y);
			txtFile = FormRows.Add(this, "Input File", FormRows.Text(LoadCaseUtil.GetFullName("SSModel.inp")), ref y);
			chkLabels = FormRows.Add(this, "Print Labels in the File", new CheckBox(), ref y);
			chkLabels.Checked = printLabels;
			FormRows.Button(this, "Create", 180, y, delegate { Create(); });
			// The button has no click handler; its Cancel DialogResult closes the form when the
			// form is shown as a modal dialog.
			Button cancel = FormRows.Button(this, "Cancel", 265, y, null);
			cancel.DialogResult = DialogResult.Cancel;
			CancelButton = cancel;
			ClientSize = new Size(350, y + 33);
		}

		private void Create()
		{
			if (!LoadCaseUtil.doesLoadCaseFolderExist(LoadCaseUtil.GetLoadCaseFullName())) return;
			string stopFile = LoadCaseUtil.GetFullName("Stop.txt");
			if (File.Exists(stopFile))
			{
				MessageBox.Show("Cannot recreate the input file unless file 'Stop.txt' is removed from the load case folder, "
					+ LoadCaseUtil.GetLoadCaseFullName() + ".", "Information");
				return;
			}
			printLabels = chkLabels.Checked;
			bool ok = new DB2SeaStar(txtFile.Text.Trim()).Process(true, printLabels);
			// The screen is redrawn whether or not processing succeeded; on failure the form stays
			// open.
			DbScreen.ReDraw();
			if (!ok) return;
			MessageBox.Show("SeaStar input file " + txtFile.Text.Trim() + " is created.", Text);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
