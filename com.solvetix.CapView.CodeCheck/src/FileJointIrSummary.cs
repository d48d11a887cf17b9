/*
 * Writes and reads the per-load-case joint summary file of maximum unity ratios. Write emits
 * tab-separated rows of node, chord, ratio, brace, step, case and equation type after the header
 * lines from WriteHeader, and GetAllData parses those rows back keyed by node name. Static helpers
 * work over a project folder with one subfolder per load case: they find cases that lack the file
 * and merge every case into the highest ratio per joint. ShowFailedList reads the file, keeps
 * ratios of at least 1.0 and shows them in a table.
 */
using System;
using System.Collections;
using System.IO;

using com.solvetix.UtilG;


namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FileJointIrSummary.
	/// </summary>
	public class FileJointIrSummary : WriteToTextFile
	{
		private const string VersionNo = "2";

		public const string IrFileName = "JointMaxIRSummary.txt";

		public FileJointIrSummary (string path) : base (path, IrFileName)
		{
		}

		public static ArrayList LoadCasesWithoutIrFiles (ArrayList loadCases, string projectFolder)
		{
			ArrayList ret = new ArrayList();

			foreach (string loadCase in loadCases)
			{
				// Paths take the form projectFolder\loadCase\JointMaxIRSummary.txt, and cases
				// whose file is absent are returned in input order.
				string folderName = projectFolder + "\\" + loadCase;
				string fileName = folderName + "\\" + IrFileName;
				if (!File.Exists (fileName))
				{
					ret.Add (loadCase);	
				}
			}
			return ret;
		}

		public static SortedList GetMaxIRSortedList (ArrayList loadCases, string projectFolder)
		{
			SortedList ret = new SortedList();

			foreach (string loadCase in loadCases)
			{
				string folderName = projectFolder + "\\" + loadCase;
				SortedList sL1 = GetAllData(folderName + "\\" + IrFileName);
				for (int ii = 0; ii < sL1.Count; ii ++)
				{
					string jointName = (string)sL1.GetKey(ii);
					MaxIrJoint maxIR1 = (MaxIrJoint)sL1.GetByIndex(ii);
					// Each record is stamped with the case it came from, so the merged result
					// shows which case controls.
					maxIR1.LoadCase = loadCase;

					MaxIrJoint maxIR2 = (MaxIrJoint)ret[jointName];
					if (maxIR2 == null)
					{
						ret.Add (jointName, maxIR1);
					}
					else
					{
						// The comparison is strict, so on a tie the case met first in loadCases
						// keeps the joint; e.g. 0.8 then 0.8 keeps the first, while 0.8 then 0.9
						// switches to the second.
						if (maxIR1.IrMax > maxIR2.IrMax)
						{
							ret.Remove(jointName);
							ret.Add (jointName, maxIR1);
						}
					}
				}
			}
			return ret;
		}
		
		public SortedList GetAllData()
		{
			return GetAllData (base.FileName);
		}

		public static SortedList GetAllData(string fileName)
		{
			SortedList ret = new SortedList();
			
			// A missing file gives an empty list rather than an error, and callers treat a count
			// of 0 as nothing to show.
			if (!File.Exists(fileName))
				return ret;

			StreamReader inFile = new StreamReader(fileName);
			
			try
			{
				string str;
				while ((str = inFile.ReadLine()) != null)
				{
					str = str.Trim();
					// Header lines start with // as WriteHeader writes them, and they are skipped
					// along with blank lines.
					if (str.StartsWith("//"))
						continue;
					if (str.Length <= 0)
						continue;

					string[] dataString	= StringUtil.SplitBlank(str);
					// Lines with fewer than seven tokens are ignored, and extra tokens such as the
					// Fail flag that Write appends are not read.
					if (dataString.Length >= 7)
					{
						try
						{
							string nodeName	= dataString[0];
							string chordName = dataString[1];
							MaxIrJoint maxIRJoint = new MaxIrJoint(nodeName, chordName);
							maxIRJoint.IrMax		= Double.Parse(dataString[2]);

							maxIRJoint.BraceName	= dataString[3];

							maxIRJoint.LoadStep		= Int32.Parse(dataString[4]);
							maxIRJoint.CaseName		= dataString[5];
							maxIRJoint.EquationType	= dataString[6];
							// A row that fails to parse, or a repeated node name that makes
							// SortedList.Add throw, is dropped by the empty catch, so the first
							// row for each node wins.
							ret.Add(nodeName, maxIRJoint);
						}
						catch
						{}
					}

				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "Property File Reading Error");
			}
			finally
			{ 
				inFile.Close();
			}
			return ret;
		}

		public void WriteHeader (string code)
		{
			// Character 9 is the tab that separates the columns.
			char tabc = Convert.ToChar(9);
			string tab = tabc.ToString();

			//Initial values
			this.FileToWrite.WriteLine ("//CAP Joint Code Check Um/UR Summary Report (" + code + ")");
			this.FileToWrite.WriteLine ("//Name" + tab +
										"Name" + tab +
										"Max" + tab +
										"------" + tab +
										tab + "Controlling" + tab +
										tab + "-------");

			this.FileToWrite.WriteLine ("//Node"	+ tab +
										"Chord"		+ tab +
										"UR"		+ tab +
										"Brace"		+ tab +
										"Step_Num"	+ tab +
										"Case"		+ tab +
										"Eqn_Type"	+ tab +
										"Flag");
		}

		public void Write(MaxIrJoint maxIR)
		{
			char tabc = Convert.ToChar(9);
			string tab = tabc.ToString();

			this.FileToWrite.Write (maxIR.NodeName + tab + 
				maxIR.ChordName + tab + 
				maxIR.IrMax.ToString("#0.000") + tab +
				maxIR.BraceName + tab + 
				maxIR.LoadStep.ToString("####0") + tab +
				maxIR.CaseName + tab + 
				maxIR.EquationType);
			// A ratio of 1.0 or more gets a trailing Fail column; e.g. 1.0 is flagged and 0.95 is
			// not.
			if (maxIR.IrMax >= 1.0)
				this.FileToWrite.WriteLine(tab + "Fail");
			else
			{
				this.FileToWrite.WriteLine();
			}
		}

		public static ArrayList GetJointIRSummaryList (ArrayList data)
		{
			ArrayList list = new ArrayList();
			foreach(MaxIrJoint maxIR in data)
			{
				// Each record's ToArray values are appended in turn, giving one flat list for
				// FrmViewTable to lay out under the column headers.
				list.AddRange(maxIR.ToArray());			
			}
			return list;
		}

		/// <summary>
		/// Get list that has UR >= 1.0
		/// </summary>
		/// <returns></returns>
		public static ArrayList GetFailedList (SortedList sList)
		{
			ArrayList list = new ArrayList();
			
			IList tempList =sList.GetValueList();
			foreach(MaxIrJoint maxIR in tempList)
			{
				if (maxIR.IrMax < 1.0)continue;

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
				System.Windows.Forms.MessageBox.Show("No joint are found to have UR >= 1.0",
					"Information");
				return;
			}
			ArrayList list2 = FileJointIrSummary.GetJointIRSummaryList(list);
			string title = "CAP Joint Code Check Short Report for UR >= 1.0";
			string[] columnHeaders = { "Joint", "Chord", "Max_UR", "Step", "Brace", "Case", "Eqn_Type" };
			Util.FrmViewTable f = new CapView.Util.FrmViewTable(list2, columnHeaders, title);
			f.ShowTable();
		}
	}
}
