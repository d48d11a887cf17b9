using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the fixed-column card imports: Process hands every non-comment line (lines that
	/// start with one of the Delimitors are comments) to ProcessLineData, which reads its columns
	/// and imports the record.
	/// </summary>
	public abstract class ReadFixed : ReadAsciiFixedFormatFile
	{
		/// <summary>
		/// Answers "yes to all" given for updates, additions and unchanged records.
		/// </summary>
		protected bool updateAll = false;
		protected bool addAll = false;
		protected bool confirmImport = false;
		public bool IsImportCanceled = false;

		public ReadFixed(string dataFileName) : base(dataFileName)
		{
		}

		/// <summary>
		/// Reads the current line; false when it holds no record to import.
		/// </summary>
		protected abstract bool ProcessLineData();

		/// <summary>
		/// Imports the file; an error stops the import with a message naming the line.
		/// </summary>
		public virtual bool Process()
		{
			if (!OpenFile())
			{
				MessageBox.Show("Cannot open File, " + DataFileName + ".", "File Error");
				return false;
			}
			updateAll = addAll = confirmImport = IsImportCanceled = false;
			FrmStatusBox status = new FrmStatusBox("Import " + DataFileName);
			bool result = true;
			try
			{
				while (!IsImportCanceled && GetNextLine(true))
				{
					if (CurrentLine.Trim().Length == 0)
						continue;
					ProcessLineData();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "\r\n" + CurrentLine, "File, " + DataFileName + ", Reading Error");
				result = false;
			}
			finally
			{
				CloseFile();
			}
			DbScreen.NewDraw();
			status.Exit();
			return result && !IsImportCanceled;
		}

		public virtual string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}
	}
}
