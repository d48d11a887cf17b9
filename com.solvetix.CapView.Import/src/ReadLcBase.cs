/*
 * Base for load case imports. Text is split into tab-separated rows, or read through a file dialog
 * when no text is given. After one overall confirmation, each row naming a ".lcd" load case is
 * applied to that load case's edit-macro data under the project location. Subclasses turn a row
 * into changes through SetFrom and report the outcome as a ReturnFlag value, and the Update
 * helpers set that flag when a field actually changes.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadLcBase.
	/// </summary>
	public abstract class ReadLcBase: Read
	{
		private OpenFileDialog Openfd = new OpenFileDialog();

		public ReadLcBase(string dataFileName): base(dataFileName)
		{ }

		/// <summary>
		/// Reads the whole file, closes it, and then processes the text; if opening fails, the file
		/// is still closed and false is returned.
		/// </summary>
		public override bool Process()
		{
			bool success = base.OpenFile();
			if (success)
			{		
				String txt =  inFile.ReadToEnd();
				base.CloseFile();
				return this.Process(txt);
			}

			base.CloseFile();
			return success;
		}
		/// <summary>
		/// Any exception escaping ImportNew is swallowed here and reported only as false.
		/// </summary>
		public override bool Process(string text)
		{
			bool success = true;

			try
			{
				this.ImportNew(text);
			}
			catch (Exception)
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Pre-fills the dialog with DataFileName and returns null on cancel or when FileUtil.Read
		/// yields no lines; the chosen file is remembered only on success.
		/// </summary>
		protected virtual ArrayList GetDataFromFile(int noOfColumns)
		{
			if (DataFileName != null)
				this.Openfd.FileName = DataFileName;

			if (this.Openfd.ShowDialog() != DialogResult.OK)
				return null;
			ArrayList lines = FileUtil.Read(Openfd.FileName, noOfColumns);
			if (lines == null || lines.Count == 0)
			{
				MessageBox.Show("No valid data are found.");
				return null;
			}
			DataFileName = Openfd.FileName;
			return lines;
		}

		/// <summary>
		/// Keeps the load case name intact, spaces included, up to the end of its first ".lcd", and
		/// turns the spaces after it into tabs so the row can be split on tabs. For example, "my
		/// case.lcd 3" keeps "my case.lcd" as one token. Null lines and lines with no space are
		/// returned unchanged.
		/// </summary>
		private string GetNoSpaceLine(String line)
		{
			if (line == null || !line.Contains(" "))
				return line;

			int iLc = line.IndexOf(".lcd");
			if (iLc < 0)
				return StringUtil.GetReplaceSpacesWithTabString(line);
			int ilc1 = iLc + 4;
			return line.Substring(0, ilc1) + StringUtil.GetReplaceSpacesWithTabString(line.Substring(ilc1));
		
		}
		private void ImportNew(String txt)
		{
	
			ArrayList dataList = null;
			if (txt != null && txt.Length > 0)
			{
				//clean out '\r'
				if (txt.Contains("\r"))
					txt = StringUtil.ToStringWithoutGivenChar(txt, '\r');
				
				String[] lines = txt.Split('\n');

				dataList = new ArrayList();
				foreach (String line in lines) 
				{
					if (line.StartsWith("//") || line.StartsWith("\"")) // comment lines are ignored
						continue;
					String modLine = GetNoSpaceLine(line);
					dataList.Add(modLine.Split('\t'));
				}
			}
			else
				dataList = this.GetDataFromFile(6);

			if(dataList == null || dataList.Count == 0)
				return;
			// Only Yes proceeds, and this one confirmation covers the whole batch.
			DialogResult dialogResult = MessageUtil.Confirmation("Do you want to import the data (this action will override the original data)?");
			if (!DialogResult.Yes.Equals(dialogResult))
				return;

			this.ImportNew(dataList);
			
		}

		protected virtual void ImportNew(ArrayList dataList)
		{
			BeforeProcessFile();

            // One object is reused for all rows and reloaded only when a row's folder differs from
            // its LoadCaseFoldername, so consecutive rows for the same load case accumulate their
            // changes on it.
            DfEditMacro dfEmObject = new DfEditMacro() ;

			String spath = GS.GetString(CapPropList.PROJECT_LOCATION);
			// These are locals, so they start false on every call and are separate from any
			// same-named fields on the reader.
			bool updateAll = false;
			bool confirmImport = false;
			int returnFlag = 0;
            
			foreach (string[] strs in dataList)
			{
				if (strs == null || strs.Length < 2)
					continue;
				// Rows whose trimmed first token does not end in ".lcd" are skipped silently. A
				// token with trailing blanks passes here but fails the untrimmed check below,
				// which asks the user what to do.
				if (!strs[0].Trim().EndsWith(".lcd"))
					continue;

				String lcName = strs[0];

				if (!lcName.EndsWith(".lcd"))
				{
					DialogResult dialog = MessageUtil.Confirmation(lcName + " is not a valid load case name. A load case name must end with '.lcd'.\r\nDo you want to skip this record of data and continue the rest of import?\r\nClick 'No' to abort the import process.");
					if (DialogResult.No.Equals(dialog))
						return;
					continue;
				}
				
				String aFolder = FileUtil.GetFullName(spath, lcName);
				try 
				{
					if (!(aFolder.Equals(dfEmObject.LoadCaseFoldername)))
					{
						dfEmObject.SetDefaults();
						if (System.IO.Directory.Exists(aFolder))
						{
							if (!dfEmObject.Read(aFolder))
							{
								DialogResult dialogResult = MessageUtil.Confirmation("Fail to read the data for Load Case " + lcName + ".\r\nDo you want to continue for the rest of data import? \r\nClick 'Yes' to skip the data import for this record only. \nClick 'No' to abort the import process.");
								if(DialogResult.No.Equals(dialogResult))
									return;
								continue;
							}
						}
						else 
						{
							DialogResult dialog = MessageUtil.Confirmation("Specified Load Case " + lcName +" does not exist.\r\nDo you want to create one and continue the import?\r\nClick 'No' to abort the import process.");
							if(DialogResult.No.Equals(dialog))
								return;
							// A missing load case folder is created and written with the object's
							// current data before the row is applied.
							Directory.CreateDirectory(aFolder);
							dfEmObject.LoadCaseFoldername = aFolder;
							dfEmObject.RespInput = new DfCapRespInputData(aFolder);
							this.EmWrite(dfEmObject);
						}
					}
					bool write = false;

					// DATA_UPDATED asks the user unless Yes to all was chosen, and APPEND_DATA
					// writes without asking. NO_UPDATE asks once per run whether to continue, and
					// a negative flag shows the row as invalid without writing it.
					returnFlag = this.SetFrom(strs, dfEmObject); 
					if(returnFlag == (int) ReturnFlag.DATA_UPDATED)	
					{
						write = true;
						if (!updateAll)
						{
							DialogResult dialogResult = new FrmMessageBoxYesToAll("Do you want to update the data for Load Case " + lcName + "?" +
								"\r\nTo exit the rest of import, click the 'Cancel' button.").ShowDialog();
							if(DialogResult.OK.Equals(dialogResult))
								updateAll = true;
							else if (DialogResult.Cancel.Equals(dialogResult))
								return;
							else if (DialogResult.No.Equals(dialogResult))
								write = false;
						}
					}
					else if (returnFlag == (int) ReturnFlag.APPEND_DATA)	
					{
						write = true;
						confirmImport = true;
					}
					else if (returnFlag == (int) ReturnFlag.NO_UPDATE)	
					{
						if (!confirmImport)
						{
							DialogResult dialogResult = MessageUtil.Confirmation("The new data are the same as those for Load Case " + lcName + ".\r\nDo you want to continue for the rest of data import? \r\nClick 'Yes' to continue to import the remaining data. \nClick 'No' to stop the import process.");
							if(DialogResult.No.Equals(dialogResult))
								return;
							else confirmImport = true;
						}
					}
					else if (returnFlag < 0)
						System.Windows.Forms.MessageBox.Show("No update for data:" + StringUtil.Merge(strs, " "), "Invalid Data");
					
					if(write)
						this.EmWrite(dfEmObject);
				}
				catch (Exception ex)
				{
					if (ex.Message != null)
						System.Windows.Forms.MessageBox.Show(ex.Message);
					else 
						System.Windows.Forms.MessageBox.Show("Your input data are not all correct: " + 
							StringUtil.Merge(strs, " ") + "\n\r" + ex.StackTrace);
					return;
				}
			}
		}

        protected virtual void EmWrite(DfEditMacro dfEm)
        {
            dfEm.Write();
        }

		/// <summary>
		/// Overridable; this default changes nothing and still reports DATA_UPDATED.
		/// </summary>
		protected virtual int SetFrom(string[] strs, DfEditMacro em)
		{
			return (int) ReturnFlag.DATA_UPDATED;
		}

        protected virtual int SetFrom(string[] strs, MacroStatSegment em)
        {
            return (int)ReturnFlag.DATA_UPDATED;
        }

		/// <summary>
		/// The range is inclusive: with min 1 and max 3, "3" is returned and "4" throws.
		/// </summary>
		public int GetInteger(string str, int min, int max)
		{
			int i = int.Parse(str);
			if (i > max || i < min)
				throw new Exception("Your input value " + str + " should be set between " + 
					min.ToString() + " and " + max.ToString() + ".");
			return i;
		}

		/// <summary>
		/// The text is treated as a character code, so "65" sets 'A'.
		/// </summary>
		protected static void UpdateChar(ref char emChar, string dataStr, ref int returnFlag)
        {
            UpdateChar(ref emChar, (char)int.Parse(dataStr), ref returnFlag);
        }

		/// <summary>
		/// Each Update helper assigns the value and sets returnFlag to DATA_UPDATED only when the
		/// value differs. Otherwise the flag stays as the caller set it, so several calls combine
		/// into one result.
		/// </summary>
		protected static void UpdateChar(ref char emChar, char dataChar, ref int returnFlag)
		{
			if(emChar != dataChar)
			{
				emChar = dataChar;
				returnFlag = (int) ReturnFlag.DATA_UPDATED;
			}
		}

		protected static void UpdateInt(ref int emInt, string dataStr, ref int returnFlag)
		{
			UpdateInt (ref emInt, int.Parse(dataStr), ref returnFlag);
		}

		protected static void UpdateInt(ref int emInt, int iData, ref int returnFlag)
		{
			if(emInt != iData)
			{
				emInt = iData;
				returnFlag = (int) ReturnFlag.DATA_UPDATED;
			}
		}

		protected void UpdateDouble(ref double emDouble, string dataStr, ref int returnFlag)
		{
			UpdateDouble (ref emDouble, double.Parse(dataStr), ref returnFlag);
		}

		/// <summary>
		/// The comparison is exact, so any difference in the parsed double counts as a change.
		/// </summary>
		protected void UpdateDouble(ref double emDouble, double dData, ref int returnFlag)
		{
			if(emDouble != dData)
			{
				emDouble = dData;
				returnFlag = (int) ReturnFlag.DATA_UPDATED;
			}
		}
	
		protected void UpdateString(ref string emStr, string dataStr, ref int returnFlag)
		{
			if(!ObjectUtil.Equal(emStr, dataStr))
			{
				emStr = dataStr;
				returnFlag = (int)ReturnFlag.DATA_UPDATED;
			}
		}
	}
}
