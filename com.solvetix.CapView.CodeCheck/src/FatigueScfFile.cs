using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	public class FatigueScfFile: FatigueFile
	{
		public FatigueScfFile(string folderName):base(folderName)
		{
		}

		/// <summary>
		/// Copy constructor: the base default constructor runs first, then Set copies base state,
		/// the flag, deep copies of the SCF records and the list of source paths.
		/// </summary>
		public FatigueScfFile(FatigueScfFile fatScfFile)
		{
			Set(fatScfFile);
		}

		public override string FileName()
		{
			return InputFileNameStatic;
		}

		/// <summary>
		/// Replaces this object's state with that of scfFile; ScfMem entries are rebuilt through
		/// SetScfList, so later edits to either object do not reach the other's records.
		/// </summary>
		public void Set(FatigueScfFile scfFile)
		{
			base.Set(scfFile);

			ExtendFlag = scfFile.ExtendFlag;

			SetScfList(scfFile.ScfList);

			DataFileList.Clear();
			foreach (string dataFile in scfFile.DataFileList)
			{
				DataFileList.Add(dataFile);
			}
		}
		/// <summary>
		/// Order-sensitive comparison: source paths must match position by position, and ScfMem
		/// values are compared by index, which follows the key order of both sorted lists; the keys
		/// themselves are not compared.
		/// </summary>
		public bool EqualD(FatigueScfFile scfFile)
		{
			if (!base.EqualD(scfFile))
			{
				return false;
			}
			else if (ScfList.Count != scfFile.ScfList.Count 
				|| ExtendFlag != scfFile.ExtendFlag  
				|| DataFileList.Count != scfFile.DataFileList.Count)
			{
				return false;
			}

			for (int i = 0; i < DataFileList.Count; i++)
			{
				if (!((string)DataFileList[i]).Equals((string)scfFile.DataFileList[i]))
				{
					return false;
				}
			}

			for (int i = 0; i < ScfList.Count; i++)
			{
				if (!((ScfMem)ScfList.GetByIndex(i)).EqualD((ScfMem)scfFile.ScfList.GetByIndex(i)))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads only this folder's file with fresh lists and never follows ExtendFlag to parent
		/// folders.
		/// </summary>
		public int ReadFirstFile(ArrayList validNodes)
		{
			ScfList.Clear();
			DataFileList.Clear();

			string fullName = FileUtil.GetFullName(FolderName, InputFileNameStatic);
			return Read(fullName, validNodes);
		}
		/// <summary>
		/// Read the file Fatigue.scf under the folder
		/// </summary>
		/// <param name="validNodes"></param>
		/// <returns></returns>
		public int ReadAndClose(ArrayList validNodes)
		{	
			ScfList.Clear();
			DataFileList.Clear();
			string fileName = FileUtil.GetFullName(FolderName, InputFileNameStatic);

			int rowNumber = ReadAndClose(FolderName, validNodes);
			if (rowNumber == 0)
			{
				return rowNumber;
			}
			string parentFolderName = FileUtil.GetParentDirectory(FolderName);
			rowNumber = ReadAndClose(parentFolderName, validNodes);

			if (rowNumber == 0)
			{
				return rowNumber;
			}
			if (parentFolderName.EndsWith(".grp"))
			{
				string parentFolderName2 = FileUtil.GetParentDirectory(parentFolderName);
				return ReadAndClose(parentFolderName2, validNodes);
			}
			else
			{
				return rowNumber;
			}
		}
		/// <summary>
		/// Read the file Fatigue.scf under the folder
		/// </summary>
		/// <param name="folderName"></param>
		/// <param name="validNodes"></param>
		/// <returns></returns>
		public int ReadAndClose(string folderName, ArrayList validNodes)
		{	
			string fileName = FileUtil.GetFullName(folderName, InputFileNameStatic);
			return Read(fileName, validNodes);
		}

		/// <summary>
		/// </summary>
		/// <param name="dataLocation"></param>
		/// <param name="validNodes"></param>
		/// <returns></returns>
		public int Read(int dataLocation, ArrayList validNodes)
		{
			ScfList.Clear();
			DataFileList.Clear();

			ResetInputfile(dataLocation);
			
			return Read(InputFileName, validNodes);
		}

		/// <summary>
		/// Returns -1 only when the file cannot be opened. Otherwise it returns ExtendFlag, which
		/// keeps its earlier value if the flag row is missing. Parse errors are shown in a dialog
		/// and not rethrown, so records added before the error stay in ScfList. The lists are not
		/// cleared here, which lets callers stack several files.
		/// </summary>
		public int Read(string inputFileName, ArrayList validNodes)
		{
			ReadAsciiFile readFile = new ReadAsciiFlexibleFormat(inputFileName);
			if(!readFile.OpenFile())
			{
				return -1;
			}

			// The path is recorded before parsing, so WriteComments lists every opened file,
			// including ones that failed to parse.
			DataFileList.Add(inputFileName);

			// Alternate end-node names that SetEndIndicator uses when a joint matches neither
			// NodeI nor NodeJ directly.
			SortedList nodeI2JList = DbGenericMember.GetFlexibilityElementNodeJ2IList();
			// Each warning asks once per file; answering Yes silences it for the rest of this
			// read.
			bool warning1 = true; 
			bool warning2 = true; 
			// endList holds element+end keys seen in this file only, so a repeated end is detected
			// within one file and never across parent files.
			SortedList endList = new SortedList();
			ArrayList repeatList = new ArrayList();
			try
			{
				//Skip the first row
				string[] words= readFile.GetNextLineDataInArray();
				words = readFile.GetNextLineDataInArray();
				if (words == null)
				{
					throw new Exception("An empty data file.");
				}

				ExtendFlag = int.Parse(words[0]);
				words= readFile.GetNextLineDataInArray();
				while (words != null)
				{
					// words[2] is the joint name; a null validNodes accepts every joint.
					if (validNodes == null || validNodes.Contains(words[2]))
					{
						ScfMem scfMem = new ScfMem();
						scfMem.ElemName = words[0] + "-" + words[1];
						scfMem.JointName = words[2];
						DrGenericMember drElem = DbGenericMember.GetGenericMember(scfMem.ElemName);
						if (drElem == null)
						{
							if (warning1)
							{
								if(MessageUtil.ConfirmationCancel("Cannot find member " + scfMem.ElemName + " and therefore skip this member. "
									+ "Do you want to ignore this kind of warning?").Equals(DialogResult.Yes))
								{
									warning1 = false;
								}
							}

							//Cannot find the member
							words= readFile.GetNextLineDataInArray();
							// Rows whose member is unknown are skipped without parsing their
							// numbers.
							continue;
						}

						//Check whether the joint is part of the member
						if (!SetEndIndicator(scfMem, drElem, nodeI2JList))
						{
							if (warning2)
							{
								if(MessageUtil.ConfirmationCancel("SCF Member " + scfMem.ElemName + " has an unreasonable node name of " 
									+ scfMem.JointName + ". Do you want to ignore this kind of warning?").Equals(DialogResult.Yes))
								{
									warning2 = false;
								}
							}

							words= readFile.GetNextLineDataInArray();
							continue;
						}

						string jointKey = scfMem.ElemName + "-" + scfMem.JointName;

						scfMem.SnCurve = int.Parse(words[3]);

						scfMem.Scf.ThetaSCF = float.Parse(words[4]);

						scfMem.Scf.saib = float.Parse(words[5]);
						scfMem.Scf.saob = float.Parse(words[6]);
						scfMem.Scf.sbib = float.Parse(words[7]);
						scfMem.Scf.sbob = float.Parse(words[8]);

						scfMem.Scf.saic = float.Parse(words[9]);
						scfMem.Scf.saoc = float.Parse(words[10]);
						scfMem.Scf.sbic = float.Parse(words[11]);
						scfMem.Scf.sboc = float.Parse(words[12]);
						// Notes is optional; a row with exactly 13 tokens leaves it unset.
						if (words.Length > 13)
						{
							scfMem.Notes = words[13];
						}
							
						// A key already present, from an earlier row or a nearer folder's file,
						// keeps its first record; this row still counts towards repeated-end
						// detection below.
						if (!ScfList.Contains(jointKey))
						{
							ScfList.Add(jointKey, scfMem);
						}
						// Example: joints "N1" and an alternate name of N1, on the same element,
						// both resolve to end I, so they give the same endKey and the second joint
						// key goes to repeatList.
						string endKey = scfMem.ElemName + scfMem.End;
						if (endList.Contains(endKey))
						{
							repeatList.Add(jointKey);
						}
						else
						{
							endList.Add(endKey, null);
						}
					}
					words= readFile.GetNextLineDataInArray();
				}

				if (repeatList.Count > 0)
				{
					throw new Exception("Repeated SCFs are defined for the same end of members from the following Member-Node data: "
						+ StringUtil.GetNameListString(repeatList, " ") );
				}
			}
			catch (Exception errorSolveTix)
			{
				FrmTextBoxMessageOnly frmMessage = new FrmTextBoxMessageOnly(errorSolveTix.Message, 
					"Data Error in Fle " + inputFileName);
				frmMessage.ShowDialog();
			}
			finally 
			{
				readFile.CloseFile();
			}
			return ExtendFlag;
		}

		/// <summary>
		/// Sets End to 'I' or 'J' by exact match with the member's NodeI or NodeJ. Failing that, it
		/// looks up the alternate name that nodeI2JList holds for each end node, trying NodeI
		/// before NodeJ. It returns false, leaving End blank, when neither matches.
		/// </summary>
		bool SetEndIndicator(ScfMem scfMem, DrGenericMember mem, SortedList nodeI2JList)
		{
			scfMem.End = ' ';
			if (scfMem.JointName.Equals(mem.NodeI))
			{
				scfMem.End = 'I';
			}
			else if (scfMem.JointName.Equals(mem.NodeJ))
			{
				scfMem.End = 'J';
			}
			else 
			{
				string knownNameJ = (string)nodeI2JList[mem.NodeI];
				if (knownNameJ != null)
				{
					//knownNameJ is known but joint end names are not the same
					if (scfMem.JointName.Equals(knownNameJ))
					{
						scfMem.End = 'I';
					}
				}
				if (scfMem.End == ' ')
				{
					knownNameJ = (string)nodeI2JList[mem.NodeJ];
					if (knownNameJ != null)
					{
						//knownNameJ is known but joint end names are not the same
						if (scfMem.JointName.Equals(knownNameJ))
						{
							scfMem.End = 'J';
						}
					}
				}
			}
			//If it's still not deterministic, let's skip adding it.
			return !(scfMem.End == ' ');
		}

		/// <summary>
		/// Resolves each record against DbScreen. It sets element and node ids, and fills zero od
		/// or th from the can tube at the matching end (used when that can has length and a
		/// non-zero tube), falling back to the member's nominal tube. Only zero fields are
		/// replaced. Records whose member or node is missing, or whose End is blank, are removed
		/// afterwards.
		/// </summary>
		public void SetId()
		{
			ArrayList toBeRemovedList = new ArrayList();

			//The following warning is true only when more than one member is not found.
			bool warning = true; 

			// Removal is deferred until after the loop because GetValueList is a live view of
			// ScfList, and changing the list while enumerating it would invalidate the enumerator.
			foreach  (ScfMem scfMem in  ScfList.GetValueList())
			{
				bool found = false;
				if (DbScreen.GenericMember.Get(scfMem.ElemName))
				{
					DrGenericMember drElem = DbScreen.GenericMember.GenMember;
					if (DbScreen.Node.Get(scfMem.JointName))
					{
						// Ids are assigned even for a record with a blank End, which is still
						// removed later.
						scfMem.nelemId = drElem.ObjectNumber;
						scfMem.nodeId = DbScreen.Node.Node.ObjectNumber;

						if (scfMem.End == ' ')
						{
							// Shown at most once per call, whatever the number of bad joints.
							if (warning)
							{
								MessageBox.Show("SCF Member " + scfMem.ElemName + " has an unreasonable joint name of " + scfMem.JointName + ".");
								warning = false;
							}
						}
						else
						{	
							//Fill the section if requested because sometimes the same SCF files 
							//will be shared by several fatigue simulations. Especially in seismic fatigue.
							SecTube tube = null;
							if (scfMem.od == 0 || scfMem.th == 0)
							{
								if (scfMem.End == 'I')
								{
									if (drElem.CanI.Length > 0 && !drElem.CanI.Tube.EqualZero())
									{
										tube = drElem.CanI.Tube;
									}
								}
								else if (scfMem.End == 'J')
								{
									if (drElem.CanJ.Length > 0 && !drElem.CanJ.Tube.EqualZero())
									{
										tube = drElem.CanJ.Tube;
									}
								}
								if (tube == null)
								{
									tube = drElem.GetNominalTube();
								}
								if (tube != null)
								{
									if (scfMem.od == 0)
									{
										scfMem.od = tube.OutsideDiameter;
									}
									if (scfMem.th == 0)
									{
										scfMem.th = tube.WallThickness;
									}
								}
							}
							found = true;
						}
					}
				}
				if (!found)
				{					
					//Later after the loop, we will remove those SCF members with incorrect joint names.
					toBeRemovedList.Add(scfMem.GetSectionName());
				}
			}
			foreach (string jointKey in toBeRemovedList)
			{
				if (ScfList.Contains(jointKey))
				{
					ScfList.Remove(jointKey);
				}
			}

		}
		/// <summary>
		/// The new list references the same ScfMem objects rather than copies, keyed again from
		/// ElemName and JointName; two records producing the same key make Add throw.
		/// </summary>
		public SortedList GetSortedNewScfList()
		{
			SortedList sortedList = new SortedList();
			foreach (ScfMem scfMem in ScfList.GetValueList())
			{
				sortedList.Add(scfMem.ElemName + "-" + scfMem.JointName, scfMem);
			}
			return sortedList;
		}

		/// <summary>
		/// Keeps the source keys but wraps each value in a new ScfMem built from the source, so
		/// later edits to either list do not affect the other.
		/// </summary>
		public void SetScfList(SortedList scfList)
		{
			ScfList.Clear();
			for (int itemI = 0 ; itemI < scfList.Count ; itemI++)
			{
				ScfList.Add(scfList.GetKey(itemI), new ScfMem((ScfMem)scfList.GetByIndex(itemI)));
			}
		}
		/// <summary>
		/// Returns without writing when the file cannot be opened. With a null scfConfg, a
		/// FileFatigueSCF for the current load case is read so that its comments can be embedded.
		/// </summary>
		public void WriteToFile(FileFatigueSCF scfConfg)
		{
			SetInputfile();
			WriteToTextFile writeSCF = new WriteToTextFile(InputFileName);
			if (writeSCF.OpenFileToWriteAlways() == null)
			{
				return;
			}
			writeSCF.WriteLine("//" + Header);
			writeSCF.WriteLine("//Stress Concentration Factor data");
			writeSCF.WriteLine("1 = version number");
			writeSCF.WriteLine(ExtendFlag + " = extend parent file (0 no, 1 to extend the data from those in the parent folder)");

			if (scfConfg == null)
			{
				scfConfg = new FileFatigueSCF(LoadCaseUtil.GetLoadCaseFullName());
				scfConfg.Read();
			}
			scfConfg.WriteComments(writeSCF);

			writeSCF.WriteLine("//First Load Step used = " + FirstLoadStep);
			writeSCF.WriteLine("//Last Load Step used = " + LastLoadStep);
			writeSCF.WriteLine("//Group Element Joint SnCurve Theta Saib Saob Sbib Sbob Saic Saoc Sbic Sboc Notes");
			foreach  (ScfMem scfMem in  ScfList.GetValueList())
			{
				// Column order matches the token indices Read parses: group and element (joined
				// with "-" into ElemName), joint, S-N curve, theta, eight factors, notes.
				writeSCF.Write(GroupBase.GetGroupName(scfMem.ElemName) + " " + GroupBase.GetFirstName(scfMem.ElemName) + " " );
				writeSCF.WriteLine(scfMem.JointName + " " 
					+ scfMem.SnCurve + " " + scfMem.Scf.ThetaSCF + " " 
					+ scfMem.Scf.saib + " " + scfMem.Scf.saob + " " + scfMem.Scf.sbib + " " + scfMem.Scf.sbob + " "
					+ scfMem.Scf.saic + " " + scfMem.Scf.saoc + " " + scfMem.Scf.sbic + " " + scfMem.Scf.sboc + " "
					+ scfMem.Notes);
			}
			writeSCF.CloseFileToWrite();
		}
		/// <summary>
		/// Writes a fully commented summary (every line starts with "//"), listing the source files
		/// numbered from 1. Notes are omitted.
		/// </summary>
		public void WriteComments(WriteToTextFile writeSCF)
		{
			writeSCF.WriteLine("//" + Header);
			for (int itemI = 0; itemI < DataFileList.Count; itemI++)
			{
				string dataFile = (string)DataFileList[itemI];
				writeSCF.WriteLine("// File " + (itemI+1) + ": " + dataFile);
			}
			writeSCF.WriteLine("// " + ExtendFlag + " = extend parent file (0 no, 1 to extend the data from those in the parent folder)");

			writeSCF.WriteLine("//Group, Element, Joint, SnCurve, Theta, Saib, Saob, Sbib, Sbob, Saic, Saoc, Sbic, Sboc");
			foreach  (ScfMem scfMem in  ScfList.GetValueList())
			{
				writeSCF.Write("// " + GroupBase.GetGroupName(scfMem.ElemName) + " " + GroupBase.GetFirstName(scfMem.ElemName) + " " );
				writeSCF.WriteLine(scfMem.JointName + " " 
					+ scfMem.SnCurve + " " + scfMem.Scf.ThetaSCF + " " 
					+ scfMem.Scf.saib + " " + scfMem.Scf.saob + " " + scfMem.Scf.sbib + " " + scfMem.Scf.sbob + " "
					+ scfMem.Scf.saic + " " + scfMem.Scf.saoc + " " + scfMem.Scf.sbic + " " + scfMem.Scf.sboc);
			}
		}

		/// <summary>
		/// Paths of every file opened by Read, in reading order.
		/// </summary>
		public ArrayList DataFileList = new ArrayList();
		public static string InputFileNameStatic = "Fatigue.scf";

		public int ExtendFlag;
		public string Header = "";
		/// <summary>
		/// Sorted by "element-joint" key, so writes and EqualD follow key order.
		/// </summary>
		public SortedList ScfList = new SortedList();
		/// <summary>
		/// -1 until set elsewhere; these values are only written as comments.
		/// </summary>
		public int FirstLoadStep = -1;
		public int LastLoadStep = -1;
	}
}
