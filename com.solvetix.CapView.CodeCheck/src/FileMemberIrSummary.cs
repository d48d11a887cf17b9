/*
 * Writes and reads the per-load-case member summary file of maximum unity ratios: header lines
 * start with //, each member gets one tab-separated row, and the reader keys the rows by member
 * name. WriteHeader has one overload for the ISO configuration and one for the API configuration,
 * which differ in the title and the ratio label, and both record the code, the hydrostatic check
 * type and the stub-size option. Static helpers find load-case folders that lack the file and
 * merge all cases into the highest ratio per member. ShowFailedList displays members with a ratio
 * at or above 1.0.
 */
using System;
using System.Collections;
using System.IO;

using com.solvetix.UtilG;

using com.solvetix.SpecialFiles;

using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FileMemberIrSummary.
	/// </summary>
	public class FileMemberIrSummary : WriteToTextFile
	{
		private const string VersionNo = "2";
		public const string IrFileName = "MemberMaxIRSummary.txt";

		public FileMemberIrSummary (string path)
			: base (path, IrFileName)
		{
		}

		public static SortedList GetMaxIRSortedList (ArrayList loadCases, string projectFolder)
		{
			SortedList ret = new SortedList();

			foreach (string loadCase in loadCases)
			{
				// Each case's file is read from projectFolder\loadCase; a case without the file
				// contributes nothing, because GetAllData returns an empty list for it.
				string folderName = projectFolder + "\\" + loadCase;
				SortedList sL1 = GetAllData(folderName + "\\" + IrFileName);
				for (int ii = 0; ii < sL1.Count; ii ++)
				{
					string endName = (string)sL1.GetKey(ii);
					MaxIR maxIR1 = (MaxIR)sL1.GetByIndex(ii);
					// The source case is recorded on each record so the merged entry shows which
					// case controls.
					maxIR1.LoadCase = loadCase;

					MaxIR maxIR2 = (MaxIR)ret[endName];
					if (maxIR2 == null)
					{
						ret.Add (endName, maxIR1);
					}
					else
					{
						// Strict comparison, so on equal ratios the case that comes first in
						// loadCases keeps the member.
						if (maxIR1.IR > maxIR2.IR)
						{
							ret.Remove(endName);
							ret.Add (endName, maxIR1);
						}
					}
				}
			}

			return ret;
		}

		public SortedList GetAllData()
		{
			return GetAllData(FileName);
		}

		public static ArrayList LoadCasesWithoutIrFiles (ArrayList loadCases, string projectFolder)
		{
			ArrayList ret = new ArrayList();

			foreach (string loadCase in loadCases)
			{
				string folderName = projectFolder + "\\" + loadCase;
				string fileName = folderName + "\\" + IrFileName;
				if (!File.Exists (fileName))
				{
					ret.Add (loadCase);	
				}
			}
			return ret;
		}

		public static SortedList GetAllData(string fileName)
		{
			SortedList ret = new SortedList();

			// A missing file yields an empty list instead of an error.
			if (!File.Exists(fileName))
				return ret;

			StreamReader inFile = new StreamReader(fileName);
			
			try
			{
				string str;
				while ((str = inFile.ReadLine()) != null)
				{

					str = str.Trim();
					if (str.StartsWith("//"))
						continue;
					if (str.Length <= 0)
						continue;

					string[] dataString	= StringUtil.SplitBlank(str);

					// At least five tokens are needed; the sixth token, the equation type, is
					// optional and defaults to an empty string.
					if (dataString.Length >= 5)
					{
						try
						{
							string memberName	= dataString[0];
							// Columns are read in the order Write emits them: name, ratio, the
							// step column passed as the third MaxIR constructor argument, end id,
							// case, equation type.
							int memberNo		= int.Parse(dataString[2]);
							string EndId		= dataString[3];
							MaxIR memberResult	= new MaxIR(memberName, EndId, memberNo);

							memberResult.IR				= double.Parse(dataString[1]);
							memberResult.CaseName		= dataString[4];
							memberResult.EquationType	= dataString.Length > 5 ? dataString[5] : "";

							// A duplicate member name makes Add throw, and the empty catch drops
							// that row just as it drops unparsable numbers, so the first row for
							// each name wins.
							ret.Add(memberName, memberResult);
						}
						catch
						{}
					}
				} /* end while */
			}
			catch (Exception ex)
			{
				// Only read errors outside the handling of a single row reach this message box.
				MessageBox.Show(ex.Message, "File Reading Error");
			}
			finally
			{ 
				inFile.Close();
			}
			return ret;
		}

		public void WriteHeader(FileCodeCheckIsoConfiguration confFile1)
		{
			char tabc = Convert.ToChar(9);
			string tab = tabc.ToString();

			//Initial values
			this.FileToWrite.WriteLine ("//CAP Member ISO Code Check UR Summary Report (" + confFile1.GetMemberCodeCheckCode() + ")");
			// The hydrostatic check type line is written by FileMaxIr into this writer's stream.
			FileMaxIr.WriteHydrostaticCheckType (this.FileToWrite, confFile1.GetHydrostaticCheckType());
			this.FileToWrite.WriteLine ("//Option to use stub/can size rather member nominal size for member check = " + confFile1.UseStubForMemberCheck().ToString());
			if (confFile1.UseStubForMemberCheck() == true)
				this.FileToWrite.WriteLine("//     Warning! For member check the results from Response Spectrum Analysis may not be conversative enough since the forces at the nominal section ends interpolated from the end forces are only approximate.");

			this.FileToWrite.WriteLine ("//Name" + tab +
										"Max" + tab +
										"--" + tab +
										"---" + tab +
										"Controlling" + tab +
										"-----" + tab);
			this.FileToWrite.WriteLine ("//Member" + tab + "Um" + tab + "Step_N" + tab + "End" + tab + "Eqn_Type" + tab + "Case" + tab + "Flag");
		}

		public void WriteHeader (FileCodeCheckConfiguration confFile1)
		{
			char tabc = Convert.ToChar(9);
			string tab = tabc.ToString();

			//Initial values
			this.FileToWrite.WriteLine ("//CAP Member API Code Check UR Summary Report (" + confFile1.GetMemberCodeCheckCode() + ")");
			FileMaxIr.WriteHydrostaticCheckType (this.FileToWrite, confFile1.GetHydrostaticCheckType());
			this.FileToWrite.WriteLine ("//Option to use stub/can size rather member nominal size for member check = " + confFile1.UseStubForMemberCheck().ToString());
			if (confFile1.UseStubForMemberCheck() == true)
				this.FileToWrite.WriteLine("//     Warning! For member check the results from Response Spectrum Analysis may not be conversative enough since the forces at the nominal section ends interpolated from the end forces are only approximate.");

			this.FileToWrite.WriteLine ("//Name" + tab +  
				"Max" + tab +
				"--" + tab +
				"---" + tab +
				"Controlling" + tab +
				"-----" + tab);
			// Same columns as the ISO header, but the ratio is labelled UR instead of Um.
			this.FileToWrite.WriteLine ("//Member" + tab + "UR" + tab + "Step_N" + tab + "End" + tab + "Eqn_Type" + tab + "Case" + tab + "Flag");
		}

		public void Write(MaxIR maxIR)
		{
			char tabc = Convert.ToChar(9);
			string tab = tabc.ToString();
			string endId = maxIR.EndId;
			// A nominal end adds a suffix; e.g. end A with nominal end B is written as A-B, a
			// single token that GetAllData reads back whole as the end id.
			if (maxIR.NominalEnd != null)
				endId = endId + "-" + maxIR.NominalEnd;
			
			this.FileToWrite.Write (maxIR.MemberName + tab +
				maxIR.IR.ToString("#0.000") + tab +
				maxIR.LoadStep.ToString("####0") + tab +
				endId + tab +
				maxIR.CaseName + tab +
				maxIR.EquationType);

			// A ratio of 1.0 or more adds the Fail column, the same threshold GetFailedList uses.
			if (maxIR.IR >= 1.0)
				this.FileToWrite.WriteLine(tab + "Fail");
			else
			{
				this.FileToWrite.WriteLine();
			}
		}
	
		/// <summary>
		/// Get list that has UR >= 1.0
		/// </summary>
		/// <returns></returns>
		public static ArrayList GetFailedList (SortedList sList)
		{
			ArrayList list = new ArrayList();
			
			IList tempList = sList.GetValueList();

			foreach(MaxIR maxIR in tempList)
			{
				// Keeps records with IR at or above 1.0, in member-name order because the values
				// come from the sorted list.
				if (maxIR.IR < 1.0)continue;

				list.Add(maxIR);			
			}
			return list;
		}

		public void ShowFailedList(string initialDirectory)
		{
			SortedList data = this.GetAllData();
			// Nothing is shown when the file is missing or has no data rows.
			if (data.Count == 0)
				return;
			ArrayList list = GetFailedList(data);
			if (list.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("No members are found to have UR >= 1.0",
					"Information");
				return;
			}
			// Each record is flattened through its ToArray, so FrmViewTable gets one list of
			// values for the five column headers.
			ArrayList list2 = FileMemberIrSummary.GetMemberIRSummaryList(list);
			string title = "CAP Member Code Check Short Report for UR >= 1.0";
			string[] columnHeaders = { "Member_End", "Max_UR", "Step", "Case", "Eqn_Type" };
			Util.FrmViewTable f = new CapView.Util.FrmViewTable(list2, columnHeaders, title);
			f.ShowTable();
		}

		public static ArrayList GetMemberIRSummaryList (ArrayList data)
		{
			ArrayList list = new ArrayList();
			foreach (MaxIR maxIR in data)
			{
				list.AddRange(maxIR.ToArray());	
			}
			return list;
		}
	}
}
