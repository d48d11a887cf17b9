using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the table imports: reads a text file (or text, or a section of a shared stream up to
	/// a "//End" line in any case, as reports write "//END") row by row. Blank lines and lines
	/// starting with "//" are passed over; each other line is split by ProcessLine, checked by
	/// IsDataGood and stored by Import. Values are in the unit system Unit and converted to the
	/// database units by the readers.
	/// </summary>
	public abstract class Read
	{
		public string DataFileName;
		public string CurrentLine;
		protected StreamReader inFile;
		protected FrmStatusBox status;

		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		protected bool UnitCannotBeChanged = false;

		/// <summary>
		/// Answers "yes to all" given for updates, additions and unchanged records.
		/// </summary>
		protected bool updateAll = false;
		protected bool addAll = false;
		protected bool confirmImport = false;

		public bool IsImportCanceled = false;

		public Read(string dataFileName)
		{
			DataFileName = dataFileName;
		}

		public void SetDataFile(string dataFile)
		{
			DataFileName = dataFile;
		}

		public bool OpenFile()
		{
			CloseFile();
			if (DataFileName == null || !File.Exists(DataFileName))
				return false;
			try
			{
				inFile = new StreamReader(DataFileName);
			}
			catch
			{
				MessageBox.Show("Cannot open File, " + DataFileName + " which may be protected for access.", "File Error");
				return false;
			}
			return true;
		}

		public void CloseFile()
		{
			if (inFile != null)
			{
				inFile.Close();
				inFile = null;
			}
		}

		protected virtual string[] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

		protected virtual bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length > 0;
		}

		protected virtual bool Import(string[] rowDataStr)
		{
			return false;
		}

		/// <summary>
		/// A message when the first data row shows the data are not of this kind, else null.
		/// </summary>
		protected virtual string MessageIfFirstDataLineIsNotGood(string[] rowDataStr)
		{
			return null;
		}

		/// <summary>
		/// Called before the first row.
		/// </summary>
		public virtual bool BeforeProcessFile()
		{
			IsImportCanceled = false;
			return true;
		}

		/// <summary>
		/// Called after the last row.
		/// </summary>
		public virtual void ProcessFileCompleted()
		{
		}

		public virtual bool Process()
		{
			if (!OpenFile())
				return false;
			updateAll = addAll = confirmImport = false;
			return ProcessOpened("Import " + DataFileName, DataFileName);
		}

		public virtual bool Process(string txt)
		{
			CloseFile();
			inFile = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(txt == null ? "" : txt)));
			updateAll = addAll = confirmImport = false;
			return ProcessOpened("Import Data", "Text Data");
		}

		private bool ProcessOpened(string title, string source)
		{
			status = new FrmStatusBox(title);
			bool result = true;
			try
			{
				ProcessFileContinued(inFile, status);
				result = !IsImportCanceled;
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "File, " + source + ", Reading Error");
				result = false;
			}
			finally
			{
				CloseFile();
			}
			DbScreen.NewDraw();
			status.Exit();
			return result;
		}

		/// <summary>
		/// Imports the rows read from the stream up to a "//End" line or the end of the stream.
		/// A first row of another kind of data stops the reading with a message; a later row that
		/// fails IsDataGood is reported and skipped; a cancel stops the reading.
		/// </summary>
		public void ProcessFileContinued(StreamReader inFile, FrmStatusBox status)
		{
			this.inFile = inFile;
			this.status = status;
			BeforeProcessFile();
			bool first = true;
			while ((CurrentLine = inFile.ReadLine()) != null)
			{
				if (CurrentLine.StartsWith("//"))
				{
					if (CurrentLine.StartsWith("//End", StringComparison.OrdinalIgnoreCase))
						break;
					continue;
				}
				if (CurrentLine.Trim().Length == 0)
					continue;

				string[] rowDataStr = ProcessLine(CurrentLine);
				if (first)
				{
					first = false;
					string message = MessageIfFirstDataLineIsNotGood(rowDataStr);
					if (message != null)
					{
						MessageBox.Show(message + "\r\n" + CurrentLine, "Data Error");
						break;
					}
				}
				if (!IsDataGood(rowDataStr))
				{
					status.NextMessage("Skip bad data: " + CurrentLine);
					continue;
				}
				Import(rowDataStr);
				if (IsImportCanceled)
					break;
			}
			ProcessFileCompleted();
		}

		/// <summary>
		/// The first data line of the file, up to a "//End" line, that fails IsDataGood, or null
		/// when all pass.
		/// </summary>
		public virtual string GetFirstBadDataLine()
		{
			if (!OpenFile())
				return null;
			try
			{
				while ((CurrentLine = inFile.ReadLine()) != null && !CurrentLine.StartsWith("//End", StringComparison.OrdinalIgnoreCase))
				{
					if (CurrentLine.StartsWith("//") || CurrentLine.Trim().Length == 0)
						continue;
					if (!IsDataGood(ProcessLine(CurrentLine)))
						return CurrentLine;
				}
			}
			finally
			{
				CloseFile();
			}
			return null;
		}

		public virtual string GetUnitLabel()
		{
			return "Unit: " + Unit.GetName();
		}

		protected string GetNoUnitLabel()
		{
			return "No unit conversion applies to these data.";
		}

		/// <summary>
		/// True once "yes to all" is the answer for updates, additions and unchanged records.
		/// </summary>
		public virtual bool IsQuery()
		{
			return confirmImport && updateAll && addAll;
		}

		public virtual void SetNoQuery()
		{
			updateAll = true;
			addAll = true;
			confirmImport = true;
		}

		public void SetNewUnit(int unitType)
		{
			Unit.Current = unitType;
		}

		public bool IsUnitChangedAllow()
		{
			return !UnitCannotBeChanged;
		}

		public int GetUnitID()
		{
			return Unit.Current;
		}

		/// <summary>
		/// True when "yes to all" was given (all) or the answer is Yes; OK answers yes for the
		/// rest of the rows, Cancel stops the import.
		/// </summary>
		protected bool Confirm(ref bool all, string question)
		{
			if (all)
				return true;
			DialogResult result = new FrmMessageBoxYesToAll(question).ShowDialog();
			if (DialogResult.OK.Equals(result))
				all = true;
			else if (DialogResult.Cancel.Equals(result))
				IsImportCanceled = true;
			return all || DialogResult.Yes.Equals(result);
		}

		/// <summary>
		/// Tells once per import that a row leaves its record unchanged; No stops the import.
		/// </summary>
		protected void ConfirmSkipUnchanged(string kind, string name)
		{
			if (confirmImport)
				return;
			if (DialogResult.No.Equals(MessageUtil.Confirmation("Skip the data update to " + kind + " '" + name
				+ "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?")))
				IsImportCanceled = true;
			else
				confirmImport = true;
		}

		/// <summary>
		/// The element name of a row that starts with its group and member names: "p1 1001 ..."
		/// names element "p1-1001".
		/// </summary>
		protected string GetMemberName(string[] rowDataStr)
		{
			return GroupBase.GetGroupNameWithDash(rowDataStr[0]) + rowDataStr[1];
		}
	}
}
