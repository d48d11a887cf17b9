/*
 * Collects an input path and an output path and checks them. It then streams the input line by
 * line into the output, skipping lines that are empty after trimming, and reports how many it
 * skipped. Picking an input proposes an output name beside it. RemoveBlankLines is public and
 * static, so the copy can also run without the dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Writes a copy of a text data file without its blank lines (lines of white space only).
	/// The dialog closes with OK after a conversion.
	/// </summary>
	public class FrmFileDataConversion : FrmCapBase
	{
		private TextBox txtInput, txtOutput;

		public FrmFileDataConversion()
		{
			Text = "Remove Blank Lines from a Data File";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			int y = 10;
			txtInput = FormRows.Add(this, "Input File", FormRows.Text(""), ref y);
			FormRows.Button(this, "Browse", 265, y, delegate { BrowseInput(); });
			y += FormRows.RowHeight + 3;
			txtOutput = FormRows.Add(this, "Output File", FormRows.Text(""), ref y);
			FormRows.Button(this, "Browse", 265, y, delegate { BrowseOutput(); });
			y += FormRows.RowHeight + 3;
			FormRows.Button(this, "Convert", 180, y, delegate { Convert(); });
			Button cancel = FormRows.Button(this, "Cancel", 265, y, null);
			cancel.DialogResult = DialogResult.Cancel;
			CancelButton = cancel;
			ClientSize = new Size(350, y + 33);
		}

		private void BrowseInput()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			if (dlg.ShowDialog(this) != DialogResult.OK) return;
			txtInput.Text = dlg.FileName;
			// The proposed output sits in the input's folder with "_NoBlank" before the extension.
			// Example: C:\data\run.txt gives C:\data\run_NoBlank.txt.
			txtOutput.Text = Path.Combine(Path.GetDirectoryName(dlg.FileName),
				Path.GetFileNameWithoutExtension(dlg.FileName) + "_NoBlank" + Path.GetExtension(dlg.FileName));
		}

		private void BrowseOutput()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = txtOutput.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK) txtOutput.Text = dlg.FileName;
		}

		private void Convert()
		{
			string input = txtInput.Text.Trim(), output = txtOutput.Text.Trim();
			// Full paths are compared, so the same file given once as a relative and once as an
			// absolute path is refused as its own output.
			if (!File.Exists(input) || output.Length == 0 || Path.GetFullPath(input) == Path.GetFullPath(output))
			{
				MessageBox.Show("Please give an existing input file and a different output file.", "Data Error");
				return;
			}
			int removed = RemoveBlankLines(input, output);
			MessageBox.Show(removed.ToString() + " blank lines removed; the data are in " + output + ".", Text);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Copies the lines that are not blank and returns how many were left out.
		/// </summary>
		public static int RemoveBlankLines(string input, string output)
		{
			int removed = 0;
			// The output file is created or overwritten, and both streams close at the end of the
			// using blocks even when a read or write throws.
			using (StreamReader reader = new StreamReader(input))
			using (StreamWriter writer = new StreamWriter(output))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// A line of only spaces or tabs counts as blank; every other line is written
					// with its text as read, leading and trailing spaces included.
					if (line.Trim().Length == 0) removed++;
					else writer.WriteLine(line);
				}
			}
			return removed;
		}
	}
}
