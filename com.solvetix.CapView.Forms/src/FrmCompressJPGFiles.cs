/*
 * Recompresses every .jpg and .jpeg file in a chosen folder, optionally including its subfolders,
 * at a chosen JPEG quality, then reports how many files shrank and by how much. The button handler
 * checks the folder and stores the inputs in static fields. It gathers the paths with GetJpgFiles
 * and passes each one to the static Compress, which writes a temporary copy and keeps whichever of
 * the two files is smaller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Saves again the JPEG files of a folder at the given quality; a file is replaced only when
	/// the new one is smaller.
	/// </summary>
	public class FrmCompressJPGFiles : FrmCapBase
	{
		/// <summary>
		/// These are static so the last folder and quality appear again the next time the form
		/// opens in the same process.
		/// </summary>
		private static string folder = "";
		private static decimal quality = 50;

		private TextBox txtFolder;
		private NumericUpDown nudQuality;
		private CheckBox chkSubfolders;

		public FrmCompressJPGFiles()
		{
			Text = "Compress JPG Files";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			// The layout passes y by reference to each row so later rows sit lower; after the
			// Browse button it is advanced by hand.
			int y = 10;
			txtFolder = FormRows.Add(this, "Folder", FormRows.Text(folder), ref y);
			FormRows.Button(this, "Browse", 265, y, delegate { Browse(); });
			y += FormRows.RowHeight + 3;
			nudQuality = new NumericUpDown();
			nudQuality.Minimum = 1;
			nudQuality.Maximum = 100;
			nudQuality.Value = quality;
			FormRows.Add(this, "JPEG Quality (1-100)", nudQuality, ref y);
			chkSubfolders = FormRows.Add(this, "Include Subfolders", new CheckBox(), ref y);
			FormRows.Button(this, "Compress", 180, y, delegate { Compress(); });
			CancelButton = FormRows.Button(this, "Close", 265, y, delegate { Close(); });
			ClientSize = new Size(350, y + 33);
		}

		private void Browse()
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.SelectedPath = txtFolder.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK) txtFolder.Text = dlg.SelectedPath;
		}

		private void Compress()
		{
			if (!Directory.Exists(txtFolder.Text))
			{
				MessageBox.Show("Folder " + txtFolder.Text + " does not exist.", "Data Error");
				return;
			}
			folder = txtFolder.Text;
			quality = nudQuality.Value;
			string[] files = GetJpgFiles(folder, chkSubfolders.Checked);
			long saved = 0;
			int done = 0;
			foreach (string file in files)
			{
				// Compress returns the original length when the new encoding is not smaller, so
				// only replaced files are counted; for example, 200000 bytes shrinking to 150000
				// adds 50000 to saved and 1 to done.
				long before = new FileInfo(file).Length;
				long after = Compress(file, (long)quality);
				if (after < before)
				{
					saved += before - after;
					done++;
				}
			}
			// Integer division truncates, so 1500 saved bytes are reported as 1 KB.
			MessageBox.Show(done.ToString() + " of " + files.Length.ToString() + " JPG files compressed, "
				+ (saved / 1024).ToString() + " KB saved.", Text);
		}

		public static string[] GetJpgFiles(string folder, bool subfolders)
		{
			SearchOption option = subfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			string[] jpg = Directory.GetFiles(folder, "*.jpg", option);
			string[] jpeg = Directory.GetFiles(folder, "*.jpeg", option);
			// The .jpg paths come first, followed by the .jpeg paths.
			string[] all = new string[jpg.Length + jpeg.Length];
			jpg.CopyTo(all, 0);
			jpeg.CopyTo(all, jpg.Length);
			return all;
		}

		/// <summary>
		/// Saves the image at the quality beside the file and puts it in the file's place when it
		/// is smaller; returns the size of the file afterwards.
		/// </summary>
		public static long Compress(string file, long jpegQuality)
		{
			// If several encoders report the JPEG MIME type, the last one found is used.
			ImageCodecInfo codec = null;
			foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
			{
				if (c.MimeType == "image/jpeg") codec = c;
			}
			string temp = file + ".tmp";
			// Image.FromFile keeps the source file locked until the image is disposed, so the
			// using block must end before the original is deleted or replaced.
			using (Image image = Image.FromFile(file))
			using (EncoderParameters parameters = new EncoderParameters(1))
			{
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, jpegQuality);
				image.Save(temp, codec, parameters);
			}
			if (new FileInfo(temp).Length < new FileInfo(file).Length)
			{
				File.Delete(file);
				File.Move(temp, file);
			}
			else
			{
				File.Delete(temp);
			}
			// This equals the original length when the temporary file was discarded.
			return new FileInfo(file).Length;
		}
	}
}
