/*
 * Resolves the paths of the current load case and its analysis subfolders, and copies, lists and
 * deletes their input and result files. Most methods build paths from two settings read through
 * GS: the project location and the load case name. A case path is therefore the project folder, a
 * backslash, and a .lcd folder, which may be followed by a .acd analysis folder. Several lookups
 * try up to three alternative solver file names in a fixed order and fall back to the first. The
 * force helpers add two load steps after the last time-history step, in which gravity forces are
 * combined with response forces, first added and then subtracted. The static file-name arrays at
 * the end drive the QA copy routines and the deletion of generated files.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// Summary description for LoadCaseUtil.
	/// </summary>
	public sealed class LoadCaseUtil
	{
		/// <summary>
		/// Both folder extensions are four characters long, and the substring code below depends on
		/// that: it cuts at index+4 to keep a name up to and including the extension.
		/// </summary>
		public const string LoadCaseFolderType = ".lcd";
		public const string AnalysisFolderType = ".acd";
		public const string InputFileName = "SSModel.inp";
		public const string OutputFileName = "SSModel.out";
		public const string StatusFileName = "SSModel.sts";
		public const string StatusTapeName = "TAP53";
		public const string FreqFileName = "SSModel.Freq";
		public const string PstFileName = "SSModel.p00";
		public const string CapRespInputName = "CapResp.inp";
		public const string RsmIndicatorFileName = "ResponseSpectrumMode";
		public const string CapCutForcesName = "CapCut.Forces";
		public const string UR_OVERRIDE_FILE_NAME = "UrOverrideFile.txt";
		public const string GhostFileName = "SSModel.ghost";
		/// <summary>
		/// EditMacro.CurrentProfileFlag of a load case that uses its own current profile.
		/// </summary>
		public const char CURRENT_CURRENT_PROFILE = (char)1;
		public const string NESC250LoadFileName = "NESC250Load.xml";
		public const string WindDirectionsFileName = "WindDirectionsForAnalysis.dat";
		public const string SeaStarAnalysisMessageFileName = "SeaStarAnalysisMessages.txt";
		public const string FileNameForAnalysisCaseResultCodes = "AnalysisResultCodes.txt";
		public const string FileNameForASCE10CodeCheckMemIrShort = "ASCE10CodeCheckMemIrShort.txt";

		/// <summary>
		/// The class holds only static members, so the private constructor stops instances from
		/// being created.
		/// </summary>
		private LoadCaseUtil()
		{
		}

		/// <summary>
		/// When the folder is an analysis folder, the input is first copied down from its parent
		/// load case, overwriting any local copy. If the parent has no such file, File.Copy throws
		/// before the existence check is reached. The run result comes from RunCapResp.Run, and
		/// false is returned after a message when no input exists.
		/// </summary>
		public static bool RunCapResp(String LoadCaseFolder, bool warning)
		{
			String fInp = LoadCaseFolder + @"\"+CapRespInputName;
			if( LoadCaseFolder.EndsWith(AnalysisFolderType) )
			{
				File.Copy(GetLoadCaseNameByRemovingAnalysisCaseName(LoadCaseFolder) + @"\" +CapRespInputName, fInp,true);
			}

			if( File.Exists(fInp) )
			{
				com.solvetix.SpecialFiles.RunCapResp runCapResp = new com.solvetix.SpecialFiles.RunCapResp(LoadCaseFolder);
				return runCapResp.Run();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Need to create or generate first " + fInp +"\r\n"+
					"To generate this CapResp input file, edit and apply a Response Spectrum Analysis mode selected.");
				return false;
			}
		}

		/// <summary>
		/// Shows a message and returns false when the folder is missing, so callers can stop
		/// without any further checks.
		/// </summary>
		public static bool doesLoadCaseFolderExist(String loadCaseFolder)
		{
			if(Directory.Exists(loadCaseFolder))
				return true;
			MessageBox.Show(loadCaseFolder + " is not a valid load case folder. Select a valid load case first.");
			return false;
		}

		/// <summary>
		/// The mode is signalled only by whether this marker file is present in the folder; its
		/// contents are never read here.
		/// </summary>
		public static bool RsmIndicatorFileExist(String LoadCaseFolder)
		{
			return File.Exists(LoadCaseFolder + @"\"+RsmIndicatorFileName);
		}
		public static bool RsmForceFileExist(String LoadCaseFolder)
		{
			return File.Exists(LoadCaseFolder + @"\Resp.Force");
		}

		/// <summary>
		/// FileUtil compares the cut input with its forces output to decide whether the output must
		/// be produced again.
		/// </summary>
		public static bool NeedToRegerateCapCutOutputFiles(String LoadCaseFolder)
		{
			return FileUtil.NeedToRegenerateOutfile(LoadCaseFolder + @"\CapCut.inp",LoadCaseFolder+ @"\" +CapCutForcesName);
		}

		/// <summary>
		/// Checks the current case folder only, because GetFullName resolves against the case name
		/// held in the settings.
		/// </summary>
		public static bool CanProcessPstFile()
		{
			String fn = null;
			fn = GetFullName(PstFileName);
			if( File.Exists(fn) )
				return true;
			System.Windows.Forms.MessageBox.Show(fn+
				" don't exist. SeaStar analysis has not completed yet or the analysis needs "+
				"to be performed again.", "Result File Not Found");
			return false;
		}

		/// <summary>
		/// Object.Equals treats two nulls as equal, so a null name matches when no load case is
		/// set.
		/// </summary>
		public static bool IsDefaultLoadCaseTheSameAs(String newLoadCaseName)
		{
			String defaultLC = GS.GetString(CapPropList.LOAD_CASE_NAME);
			return Object.Equals(newLoadCaseName, defaultLC);
		}

		/// <summary>
		/// Check if maximum loadstep is positive
		/// </summary>
		/// <returns></returns>
		public static bool HasValidLoadCaseData() 
		{
			return HasValidLoadCaseData(GetLoadCaseFullName());
		}

		/// <summary>
		/// A case counts as analysed only when GetMaxLoadStep1 reports a positive step count; zero
		/// or a negative value leads to the message and false.
		/// </summary>
		public static bool HasValidLoadCaseData(string lcFullName) 
		{
			if( ToSeaStar.GetMaxLoadStep1(lcFullName) > 0) 
				return true;
			else
			{
				MessageBox.Show("No analysis data for Load Case " + GetLoadCaseNameOnly() + 
								" are available for processing. Perform SeaStar analysis before executing this option", "Information");
				return false;
			}
		}

		/// <summary>
		/// Returns the inclusive range as floats, for example (3, 5) gives {3, 4, 5}. When endSn
		/// equals startSn-1 the array is empty, and any smaller endSn gives a negative length and
		/// throws OverflowException.
		/// </summary>
		public static float[] GenerateLoadStepArray(int startSn, int endSn) 
		{
			float[] loadSteps = new float[endSn-startSn+1];
			for(int i=startSn; i<=endSn; i++)
			{
				loadSteps[i-startSn] = (float)i;
			}
			return loadSteps;
		}

		public static String GetProjectDisplayName()
		{
			return GetProjectDisplayName(GetLoadCaseFullName());
		}

		public static String GetProjectDisplayName(int level)
		{
			return GetProjectDisplayName(GetLoadCaseFullName(), level);
		}

		/// <summary>
		/// A level of 0, the default when the setting is missing, leaves the name whole.
		/// </summary>
		public static String GetProjectDisplayName(String displayName)
		{
			int level = GS.GetInt(CapPropList.PROJECT_NAME_DISPLAY_LEVEL, 0);
			return GetProjectDisplayName(displayName, level);
		}

		/// <summary>
		/// Trims the front of a path so only its last folders remain. The level is raised by one
		/// for a trailing .acd and by one for a .lcd anywhere in the name. Example:
		/// "C:\P\Proj\A.lcd" at level 1 becomes level 2 and holds three backslashes (counting
		/// starts after index 0). That leaves 2 to step over, the third backslash (index 9) is
		/// found, and "A.lcd" is returned. When the folder count does not exceed the level, the
		/// name is returned unchanged.
		/// </summary>
		public static String GetProjectDisplayName(String displayName, int level)
		{
			if(level <= 0) return displayName;
			if(displayName.EndsWith(AnalysisFolderType)) level++;
			int indexLC = displayName.LastIndexOf(LoadCaseFolderType);
			if(indexLC > 0) level++;

			int index = 0;
			int numberOfFolders = 0;
			while(index >= 0)
			{
				index = displayName.IndexOf(@"\", index+1);
				if(index >0) numberOfFolders ++;
			}

			index = 0;
			if(numberOfFolders > level)
			{
				numberOfFolders = numberOfFolders - (level-1);
				while(index >= 0 && numberOfFolders >= 0)
				{
					index = displayName.IndexOf(@"\", index+1);
					if(index >0) numberOfFolders --;
				}

				if(index>0) return displayName.Substring(index+1);
			}

			return displayName;
		}

		/// <summary>
		/// The load case setting may itself contain an analysis subfolder, which is why several
		/// helpers below strip or split a trailing .acd part.
		/// </summary>
		public static String GetLoadCaseFullName()
		{
			return GS.GetString(CapPropList.PROJECT_LOCATION) + @"\" + GS.ProjProp.Get(CapPropList.LOAD_CASE_NAME);
		}
	
		public static String GetFullName(String fileName)
		{
			return GetLoadCaseFullName()+ @"\" +fileName;
		}

		/// <summary>
		/// Despite its name, this returns the combined load case and analysis short name when an
		/// analysis case is selected.
		/// </summary>
		public static String GetLoadCaseNameOnly()
		{
			return GetLoadCaseAndAnalysisShortName();
		}

		/// <summary>
		/// Cuts the path just after the last ".lcd", for example "C:\P\A.lcd\SSModel.out" gives
		/// "C:\P\A.lcd". It returns null when the path contains no load case folder.
		/// </summary>
		public static String GetLoadCaseFullName(String fullFileNameInLoadCase)
		{
			int index = fullFileNameInLoadCase.LastIndexOf(LoadCaseFolderType);
			if( index < 0) return null;
			return fullFileNameInLoadCase.Substring(0,index+4);
		}

		public static String GetLoadCaseShortNameWithoutAnalysisCase()
		{
			return GetLoadCaseNameOnly( GS.ProjProp.GetString(CapPropList.LOAD_CASE_NAME));
		}

		public static String GetLoadCaseNameOnly(String fullName)
		{
			return FileUtil.GetPortionNameWithGivenExtension(fullName, LoadCaseFolderType);
		}

		/// <summary>
		/// Prefers the deepest analysis folder and falls back to the load case folder; null input
		/// or a path with neither extension gives null.
		/// </summary>
		public static String GetAnalysisOrLoadCaseFullName(String fullName)
		{
			if( fullName == null) return null;
			int index = fullName.LastIndexOf(AnalysisFolderType);
			if( index < 0)
				index = fullName.LastIndexOf(LoadCaseFolderType);
			if( index < 0) return null;
			return fullName.Substring(0,index+4);
		}

		public static String GetAnalysisCaseShortName(String lcName)
		{
			return FileUtil.GetPortionNameWithGivenExtension(lcName, AnalysisFolderType);
		}

		public static String GetLoadCaseAndAnalysisShortName()
		{
			return GetLoadCaseAndAnalysisShortName( (string)GS.ProjProp.Get(CapPropList.LOAD_CASE_NAME));
		}

		/// <summary>
		/// Without an analysis part this returns the load case portion. Otherwise it cuts after
		/// ".acd" and uses FileUtil's last-folder index twice, once to step back over the analysis
		/// folder and once over the load case folder. It keeps what follows the second position, or
		/// the whole truncated path when that position is not positive.
		/// </summary>
		public static String GetLoadCaseAndAnalysisShortName(String fullName)
		{
			if( fullName == null) return null;
			int index = fullName.IndexOf(AnalysisFolderType);

			if(index < 0) return GetLoadCaseNameOnly(fullName);

			String caseShortName = fullName.Substring(0,index+4);
			index = FileUtil.GetLastFolderNameEndingIndex(caseShortName);
			int pindex= FileUtil.GetLastFolderNameEndingIndex(caseShortName.Substring(0,index));
			if( pindex <= 0) return caseShortName;
			return caseShortName.Substring(pindex+1);
		}

		public static Int2Double GetAnalysisResultCodes()
		{
			return GetAnalysisResultCodes(GetLoadCaseFullName());
		}

		/// <summary>
		/// Uses only the first row read from the file, and only when that row has exactly three
		/// fields. A missing file, an empty file or a differently shaped row gives null.
		/// </summary>
		private static Int2Double GetAnalysisResultCodes(String lcFullName)
		{
			String fileName = lcFullName+@"\"+FileNameForAnalysisCaseResultCodes;
			if( !File.Exists(fileName )) return null;
			Int2Double codes = null;
			ArrayList aList = FileUtil.Read(fileName, 3);
			if(aList != null && aList.Count>0)
			{
				String[] ss = (String[])aList[0];
				if( ss != null && ss.Length == 3)
					codes = new Int2Double(ss);
			}

			return codes;
		}

		public static String GetAnalysisGroupFullFileName()
		{
			return GetAnalysisGroupFullFileName(GS.GetString(CapPropList.ANALYSIS_GROUP_NAME));
		}

		public static String GetAnalysisGroupFullFileName(String groupName)
		{
			return GS.GetString(CapPropList.PROJECT_LOCATION) + @"\capGroup\" + groupName;
		}

		/// <summary>
		/// Parses the three characters just before ".acd" as a number, so "Dir045.acd" gives 45.
		/// Names where the extension starts at index 3 or earlier give 0, and non-numeric
		/// characters make Double.Parse throw a FormatException.
		/// </summary>
		public static double GetAngleInDegFromAcName(String acName)
		{
			int index = acName.IndexOf(AnalysisFolderType);
			if(index > 3) return Double.Parse( acName.Substring(index-3, 3));
			return 0;
		}

		public static String GetLoadCaseFirstName() 
		{
			return FileUtil.GetFirstName(FileUtil.GetLastPortionName(GS.GetString(CapPropList.LOAD_CASE_NAME)));
		}

		public static String GetLoadCaseNameForReport() 
		{
			return " (" + LoadCaseUtil.GetLoadCaseFirstName() + ")";
		}
		
		/// <summary>
		/// Prefers the tape file. If it is absent, the status file path is returned whether or not
		/// that file exists.
		/// </summary>
		public static String GetStatusFileName()
		{
			String name = GetFullName(StatusTapeName);
			if( ! File.Exists(name)) name = GetFullName(StatusFileName);
			return name;
		}

		/// <summary>
		/// The order is: the name from GetStatusFileName, then the alternative solver's status
		/// file, then the error file. When none exist, the first name is returned.
		/// </summary>
		public static String GetStatusFileNameAvailable()
		{
			String file = GetFullName("CapStar.sts");

			String name = GetStatusFileName(); 
			String name2 = GetFullName("MyStran.ERR");
			return GetFileNameAvailable( name,  file,  name2);
		}

		/// <summary>
		/// The same name is passed as the first and third candidate, so only two files are tried,
		/// and the first is the fallback.
		/// </summary>
		public static String GetLdfFileNameAvailable()
		{
			String file = GetFullName("CapStar.ldf");

			String name = GetFullName("SSModel.ldf");
			return GetFileNameAvailable( name, file, name);
		}

		
		/// <summary>
		/// Program id 1 selects the alternative solver input, and any other id selects the default
		/// model input. The id is set by SetFeProgramId.
		/// </summary>
		public static String GetInputFileName()
		{
			if( CapPropList.FeProgramId == 1 ) return GetFullName("CapStar.inp");	

			return GetFullName(InputFileName);

		}

		/// <summary>
		/// An input is chosen when its matching output exists, which ties the choice to the program
		/// that actually ran. The default pair is checked first, then the alternative and then the
		/// third. If no output exists, the first input that exists wins, or the default input when
		/// none do.
		/// </summary>
		public static String GetInputFileNameAvailable()
		{
			String fn1 = GetFullName(InputFileName);
			String fn2 = GetFullName("CapStar.inp");	
			String fn3 = GetFullName("MyStran.bdf");	
			String fout = GetFullName(OutputFileName);

			if(File.Exists(fout)) return fn1;

			fout = GetFullName("CapStar.out");

			if(File.Exists(fout)) return fn2;
			
			fout = GetFullName("MyStran.F06");

			if(File.Exists(fout)) return fn3;

			return GetFileNameAvailable( fn1, fn2, fn3); 
	
		}


		public static String GetOutputFileName()
		{
			return  GetFullName(OutputFileName);
		}

		public static String GetOutputFileNameAvailable()
		{
			return  GetFullFileNameAvailable(OutputFileName, "CapStar.out", "MyStran.F06");
		}

		public static String GetFileNameAvailable(String seaStar, String capStar, String mystran)
		{
			if( File.Exists(seaStar)) return seaStar;
			
			if( File.Exists(capStar)) return capStar;

			if( File.Exists(mystran)) return mystran;

			return seaStar; 
		}

		/// <summary>
		/// The first candidate checked is always the fixed model output file, resolved in the
		/// current case, and then the other two names. The fixed output path is returned when none
		/// exist.
		/// </summary>
		public static String GetFullFileNameAvailable(String seaStarName, String capStarName, String mystranName)
		{
			String sname = GetFullName(OutputFileName);
			if(File.Exists(sname)) return sname;
			String cname = GetFullName(capStarName);
			if(File.Exists(cname)) return cname;
			String mname = GetFullName(mystranName);
			if(File.Exists(mname)) return mname;

			return sname;
		}

		public static String GetFreqFileName()
		{
			return GetFullName(FreqFileName); 
		}

		/// <summary>
		/// Returns null instead of a path when the file is missing, so callers can test for
		/// presence and get the path in one call.
		/// </summary>
		public static String GetValidFileFullName(String fileName)
		{
			fileName = GetFullName(fileName);

			if( File.Exists(fileName))
				return fileName;

			return null;
		}

		/// <summary>
		/// Uses the last access time of the load definition file as the time of the results.
		/// </summary>
		public static DateTime GetResultsTime()
		{
			return File.GetLastAccessTime(GetFullName("SSModel.ldf"));
		}

		/// <summary>
		/// Only an exact "CapStar" setting gives id 1; any other value, or a missing setting (which
		/// defaults to the other program name), gives 0.
		/// </summary>
		public static void SetFeProgramId()
		{
			if( GS.GetString(CapPropList.FINITE_ELEMENT_PROGRAM, "SeaStar").Equals("CapStar") ) 
				CapPropList.FeProgramId = 1;
			else CapPropList.FeProgramId = 0;
		}

		public static int GetMaxLoadStep() 
		{
			return ToSeaStar.GetMaxLoadStep1(LoadCaseUtil.GetLoadCaseFullName());
		}

		public static int GetMaxLoadStep(String loadCaseShortName) 
		{
			return ToSeaStar.GetMaxLoadStep1(ProjectUtil.GetFullName( loadCaseShortName));
		}

		/// <summary>
		/// Takes the largest step count over the listed case names, each resolved under the project
		/// location. An empty list gives -1.
		/// </summary>
		public static int GetMaxLoadStep(ArrayList aList)
		{
			int maxStep = -1;
			int ms = 0;
			String parent = GS.GetString(CapPropList.PROJECT_LOCATION);
			foreach(String loadCase in aList)
			{
				ms = ToSeaStar.GetMaxLoadStep1(FileUtil.GetFullName(parent, loadCase));
				if(ms > maxStep)
					maxStep = ms;
			}

			return maxStep;
		}

		public static int GetMaxLoadStepForCodeCheck(ArrayList aList)
		{
			int maxStep = -1;
			int ms = 0;
			String parent = GS.GetString(CapPropList.PROJECT_LOCATION);
			foreach(String loadCase in aList)
			{
				ms = GetMaxLoadStepForCodeCheck(FileUtil.GetFullName(parent, loadCase));
				if(ms > maxStep)
					maxStep = ms;
			}

			return maxStep;
		}

		/// <summary>
		/// A response force file adds two steps, which CodeCheckForceType maps to gravity plus
		/// response and gravity minus response.
		/// </summary>
		public static int GetMaxLoadStepForCodeCheck(String loadCasePath)
		{
			int maxStep = ToSeaStar.GetMaxLoadStep1(loadCasePath);
			if(LoadCaseUtil.RsmForceFileExist(loadCasePath))
				maxStep +=2;
			return maxStep;
		}
		
		public static String GetProjectTitle() 
		{
			return "Project:"+FileUtil.GetLastPortionName(GS.GetString(CapPropList.PROJECT_LOCATION)) + "   Case:" + LoadCaseUtil.GetLoadCaseFirstName();
		}

		private static void FileNotExistMessage(String fileName)
		{
			MessageBox.Show(fileName + " don't exist.", "File Not Found");
		}

		public static FileStream GetFileStreamNoMessage(String fileName)
		{
			fileName = GetFullName(fileName);
			FileStream stream = null;
			if( File.Exists(fileName))
				stream = new FileStream(fileName, FileMode.Open);
			return stream;
		}

		public static FileStream GetFileStream(String fileName)
		{
			FileStream stream = GetFileStreamNoMessage(fileName);
			if(stream == null) FileNotExistMessage(GetFullName(fileName));
			return stream;
		}

		public static BinaryReader GetBinaryReader(String fileName)
		{
			return new BinaryReader(GetFileStream(fileName));
		}

		public static bool DoesFreqExist()
		{
			return File.Exists(GetFreqFileName());
		}

		public static int GetTotalNumbeOfModeShapes()
		{
			return GetModeShapePeriods().Count;
		}

		public static ArrayList GetModeShapePeriods()
		{
			ArrayList periods = new ArrayList();
			String fileName = GetFreqFileName();
			
			int lineNumber=0;
			if(File.Exists(fileName))
			{
				StreamReader streamReader = new StreamReader(fileName);
				try
				{
					String line = streamReader.ReadLine();
					while(line != null)
					{
						if(lineNumber>3)
						{
							String[] cs = StringUtil.SplitBlank(line);
							if(cs.Length == 4)
							{
								try
								{
									int modeNumber = int.Parse(cs[0]);
									double period = Double.Parse(cs[3]);
									periods.Add(period);
								}
								catch
								{
								}
							}
						}
						line = streamReader.ReadLine();
						lineNumber++;
					}
				}
				catch
				{
				}
				finally
				{
					streamReader.Close();
				}
			}
		
			return periods;
		}

		/// <summary>
		/// Maps a step to how its forces are formed. Steps up to maxLoadStep use time-history
		/// forces (0), the next step adds response forces to gravity (1), and the one after
		/// subtracts them (-1). For a maximum of 10, step 11 gives 1, step 12 gives -1, and step 13
		/// falls back to 0.
		/// </summary>
		public static int CodeCheckForceType(int  loadStep, int maxLoadStep)
		{
			if(loadStep <= maxLoadStep) return 0;
			if(loadStep == maxLoadStep + 1) return 1;
			if(loadStep == maxLoadStep + 2) return -1;
			return 0;
		}

		/// <summary>
		/// Reads steps up to the lesser of endStep and maxLoadStep. The post file reader is used
		/// when "SSModel.phd" exists, otherwise the time history file. When endStep goes past the
		/// maximum, it then adds a combined record for each member and extra step.
		/// </summary>
		public static SortedList GetForceRecordList(int startStep, int endStep, ArrayList imems, FileTimeHistory thf, FileSSModelGravity gravity,
			FileRespForce respForce, int maxLoadStep)
		{
			int step = endStep > maxLoadStep ? maxLoadStep : endStep;
			SortedList list = null;
			String lcName = GetLoadCaseFullName();
			String fileNamePhd = FileUtil.GetFullName(lcName, "SSModel.phd");
			if( File.Exists(fileNamePhd)) 
				list = SeaPostFiles.GetForceRecordList(lcName, startStep, step, imems);
			else
				list = thf.GetForceRecordList(startStep, step, imems);
			if(endStep <= maxLoadStep) return list;

			foreach(int im in imems)
			{
				Double12D grav = gravity.GetForces(im);
				Double12D rf = respForce.GetForces(im);
				for(int loadStep = maxLoadStep+1; loadStep<=endStep; loadStep++)
				{
					int signType = CodeCheckForceType(loadStep, maxLoadStep);
					Double12D forces = GetForcesCombined(grav, rf, signType);
					// Keys take the form "member-step", for example "7-11". SortedList.Add throws
					// ArgumentException if imems repeats a member.
					list.Add(im.ToString()+"-"+loadStep.ToString(), forces);
				}
			}

			return list;
		}

		/// <summary>
		/// Returns null for ordinary time-history steps, so GetForces falls back to the time
		/// history record.
		/// </summary>
		public static Double12D GetForcesFromRSA(int loadStep, int imem, FileTimeHistory thf, FileSSModelGravity gravity,
			FileRespForce respForce, int maxLoadStep, bool noGravity)
		{
			int signType = CodeCheckForceType(loadStep, maxLoadStep);
			if(signType == 0) return null; // no need to merge with RSA

			Double12D forces = new Double12D( respForce.GetForces(imem) );
			// Without gravity the response forces pass through ConvertForcesToSigns and are
			// negated for the subtracting step.
			if(noGravity)
			{
				FileRespForce.ConvertForcesToSigns(forces);
				if( signType == -1) forces.Multiply(-1);
				return forces;
			}

			return GetForcesCombined( gravity.GetForces(imem), forces, signType);
		}

		public static Double12D GetForces(int loadStep, int imem, FileTimeHistory thf, FileSSModelGravity gravity,
			FileRespForce respForce, int maxLoadStep, bool noGravity)
		{
			Double12D forces = GetForcesFromRSA(loadStep, imem, thf, gravity, respForce, maxLoadStep, noGravity);
			if(  forces == null ) forces = thf.GetRecord(loadStep, imem);
			return forces;
		}

		/// <summary>
		/// Uses the gravity and response combination for the two extra steps, and otherwise reads
		/// all members' records for the step from the time history.
		/// </summary>
		public static SortedList GetForces(int loadStep, ArrayList imems, FileTimeHistory thf, FileSSModelGravity gravity,
			FileRespForce respForce, int maxLoadStep)
		{
			SortedList list = GetForcesFromRSA(loadStep, imems, thf, gravity, respForce, maxLoadStep);

			if(list ==null) list = thf.GetRecords(loadStep, imems);

			return list;
		}

		/// <summary>
		/// The result is keyed by member number. Like the string-keyed list above, a member
		/// repeated in imems makes SortedList.Add throw.
		/// </summary>
		public static SortedList GetForcesFromRSA(int loadStep, ArrayList imems, FileTimeHistory thf, FileSSModelGravity gravity,
			FileRespForce respForce, int maxLoadStep)
		{
			int signType = CodeCheckForceType(loadStep, maxLoadStep);
			if(signType == 0) return null; 

			SortedList list = new SortedList();
			foreach(int im in imems)
			{
				Double12D grav = gravity.GetForces(im);
				Double12D rf = respForce.GetForces(im);
				Double12D forces = GetForcesCombined(grav, rf, signType);
				list.Add(im, forces);
			}
			return list;
		}

		/// <summary>
		/// Type 1 gives grav+rf and type -1 gives grav-rf. When only gravity is present it is
		/// returned as it is for any type. When only response forces are present they are returned,
		/// or negated for -1. Both missing, or type 0 with response forces present, gives null.
		/// </summary>
		private static Double12D GetForcesCombined(Double12D grav, Double12D rf, int type)
		{
			if( grav != null)
			{
				if( rf != null)
				{
					if( type == 1)
						return grav+rf;  

					if(type == -1) 
						return grav-rf;  
				}
				else
				{
					return grav;
				}
			}
			else
			{
				if( rf != null)
				{
					if( type == 1) return rf;

					if( type == -1) return rf *= -1;
				}
			}
			return null;
		}

		/// <summary>
		/// A progress form appears only for more than five cases. Each case is copied into a folder
		/// of the same last name under the new group, created when absent.
		/// </summary>
		public static void CopyLoadCaseBasicFiles(String[] loadCaseNames, String newGroupFolder)
		{
			int n = loadCaseNames.Length;
			FrmStatusReport status = null;
			if( n > 5) status = new FrmStatusReport("Copying basic files ...", n);
			foreach(String loadCaseSource in loadCaseNames)
			{
				if( status != null) status.Next();
				String target = newGroupFolder +@"\"+ FileUtil.GetLastPortionName(loadCaseSource);
				if ( !Directory.Exists(target))
					Directory.CreateDirectory(target);

				CopyBasicFiles(loadCaseSource, target);
			}
			if( status != null) status.Exit();
		}

		/// <summary>
		/// Copies each file by its last name from the source folder to the destination folder, with
		/// progress shown for more than five files.
		/// </summary>
		private static void CopyAll(String[] groupNames, String srcGroupFolder, String dstGroupFolder)
		{
			int n = groupNames.Length;
			FrmStatusReport frm = null;
			if( n > 5) frm = new FrmStatusReport("Copying files ...", n);
			foreach(String gName in groupNames)
			{
				if( frm != null ) frm.Next();
				String name = FileUtil.GetLastPortionName(gName);
				FileUtil.CopyFile(srcGroupFolder, dstGroupFolder, name);
			}
			if( frm != null) frm.Exit();
		}
				

		/// <summary>
		/// Copies the database, its folder, the fixed list of project files, every load case's
		/// basic files, four kinds of group files and four subfolders, in that order. File.Copy is
		/// called without overwrite, so it throws if the target database already exists.
		/// </summary>
		public static void CopyProjectBasicFiles(String SourceDirectory, String modelFolderName)
		{
			String refCopy = SourceDirectory+@"\cap.mdb";
			if ( File.Exists(refCopy) ) 
				File.Copy(refCopy, modelFolderName+@"\cap.mdb"); 

			String refDbCopy = SourceDirectory+@"\capDB";
			if( Directory.Exists(refDbCopy)) 
			{
				FileUtil.CopyDirectory(refDbCopy, modelFolderName+@"\capDB"); 
			}
			String[] basicfilenames = {"CapViewProj.cfg", "Fatigue.sn", "RainflowFatigueSCF.cfg", "SpectralFatigueSCF.cfg",
										  "Fatigue.scf", "Fatigue.sf", "Water.dat", "Soil.dat", "Notes.dat", "CurrentProfiles.dat",
										  "MemberMoments.txt", "MemberDeformations.txt", "WaveScatterDiagrams.txt",
										  "MembersGapSizes.txt", "AiscMemberCodeCheck.xml", "JointOverrides.xml"};
			FileUtil.CopyFiles(SourceDirectory, modelFolderName,  basicfilenames);

			CopyLoadCaseBasicFiles(Directory.GetDirectories(SourceDirectory, "*"+LoadCaseFolderType), modelFolderName);

			String source = SourceDirectory+@"\capGroup";
			String target = modelFolderName+@"\capGroup";
			if(Directory.Exists(source))
			{
				Directory.CreateDirectory(target);
				String[] s1 = Directory.GetFiles(source, "*.grp");
				CopyAll(s1, source, target);
				s1 = Directory.GetFiles(source, "*.grFat");
				CopyAll(s1, source, target);
				s1 = Directory.GetFiles(source, "*.gen");
				CopyAll(s1, source, target);
				s1 = Directory.GetFiles(source, "*.fat");
				CopyAll(s1, source, target);
			}
			FileUtil.CopySubdirectory(SourceDirectory, modelFolderName,  "/capGMR");
			FileUtil.CopySubdirectory(SourceDirectory, modelFolderName,  "/capTHR");
			FileUtil.CopySubdirectory(SourceDirectory, modelFolderName,  "/capTexture");
			FileUtil.CopySubdirectory(SourceDirectory, modelFolderName,  "/capSave");
		}

		/// <summary>
		/// The overwrite state starts at 0 here and the result of the warning copy is discarded, so
		/// a cancelled prompt does not stop the caller.
		/// </summary>
		public static void CopyLoadCaseEssentialFiles(String source, String newLoadCase)
		{
			FileUtil.CopyFile(source, newLoadCase,  "AMacro.dat");
			FileUtil.CopyFile(source, newLoadCase,  "GridLoad.dat");
			FileUtil.CopyFile(source, newLoadCase,  NESC250LoadFileName);
			FileUtil.CopyFile(source, newLoadCase,  WindDirectionsFileName);
			int overwrite = 0;
			CopyLoadCaseOtherInputFiles(source, newLoadCase, ref overwrite);
		}

		/// <summary>
		/// The overwrite value is passed by reference so the warning copy in FileUtil keeps one
		/// state across all files and calls that share it.
		/// </summary>
		public static bool CopyLoadCaseOtherInputFiles(String source, String newLoadCase, ref int overwrite) 
		{
			return FileUtil.CopyFilesWithWarning(source, newLoadCase,  OtherInputTextFiles, ref overwrite);
		}

		/// <summary>
		/// Stops at the first copy that returns false, which lets a declined overwrite prompt stop
		/// the rest of the QA copy.
		/// </summary>
		public static bool CopyQABasicTextFiles(String source, String newLoadCase, ref int overwrite)
		{
			if(!FileUtil.CopyFileWithWarning(source, newLoadCase, InputFileName, ref overwrite)) return false;
			if(!FileUtil.CopyFileWithWarning(source, newLoadCase, GhostFileName, ref overwrite)) return false;
			if(!CopyLoadCaseOtherInputFiles(source, newLoadCase, ref overwrite)) return false;
			if(!CopyLoadCaseEssentialResultTextFiles(source, newLoadCase, ref overwrite)) return false;
			return true;
		}

		public static bool CopyQAAllTextFiles(String source, String newLoadCase, ref int overwrite)
		{
			if(!CopyQABasicTextFiles(source, newLoadCase, ref overwrite)) return false;
			if(!CopyLoadCaseOtherResultTextFiles(source, newLoadCase, ref overwrite)) return false;
			return true;
		}

		/// <summary>
		/// Copies the model inputs of all three programs and then the load-definition and other
		/// input files; it does not copy result files.
		/// </summary>
		public static void CopyBasicFiles(String source, String newLoadCase)
		{
			FileUtil.CopyFile(source, newLoadCase,  InputFileName);
			FileUtil.CopyFile(source, newLoadCase,  GhostFileName);
			FileUtil.CopyFile(source, newLoadCase,  CapPropList.CAPSTAR + ".inp");
			FileUtil.CopyFile(source, newLoadCase,  CapPropList.MYSTRAN + ".bdf");
			CopyLoadCaseEssentialFiles( source,  newLoadCase);
		}

		/// <summary>
		/// Copies the fatigue inputs and outputs, then walks each load case folder, creating the
		/// target folder when missing. It copies basic or all QA text files and returns false as
		/// soon as any warning copy is declined.
		/// </summary>
		public static bool CopyProjectQATextFiles(String SourceDirectory, String modelFolderName, bool basicOnly)
		{
			int overwrite = 0;
			String[] basicfilenames = {"Fatigue.sn", "Fatigue.scf", "Fatigue.sf"};
			if(!FileUtil.CopyFilesWithWarning(SourceDirectory, modelFolderName,  basicfilenames, ref overwrite))
				return false;

			String[] fnames = Directory.GetFiles(SourceDirectory, "RainflowFatigueOutput_*.txt");
			CopyAll(fnames, SourceDirectory, modelFolderName);
			fnames = Directory.GetFiles(SourceDirectory, "SpectralFatigueOutput_*.txt");
			CopyAll(fnames, SourceDirectory, modelFolderName);

			String[] lcNames = Directory.GetDirectories(SourceDirectory, "*"+LoadCaseFolderType);
			int n = lcNames.Length;
			FrmStatusReport status = null;
			if( n > 5) status = new FrmStatusReport("Copying files ...", n);

			foreach(String loadCaseSource in lcNames)
			{
				if(status != null) status.Next();
				String newLoadCase = modelFolderName+@"\" + FileUtil.GetLastPortionName(loadCaseSource);
				if ( !Directory.Exists(newLoadCase))
					Directory.CreateDirectory(newLoadCase);

				if(basicOnly) 
				{
					if(!CopyQABasicTextFiles(loadCaseSource, newLoadCase, ref overwrite))
						return false;
				}
				else
				{
					if( !CopyQAAllTextFiles(loadCaseSource, newLoadCase, ref overwrite) )
						return false;
				}
			}

			if( status != null) status.Exit();
			return true;	
		}

		public static void DeleteLoadCaseGeneratedFiles()
		{
			DeleteLoadCaseGeneratedFiles(GetLoadCaseFullName(), false);
		}

		/// <summary>
		/// When includeSubfolders is false nothing is deleted. Otherwise the generated files of
		/// every load case folder found directly under the group are removed without confirmation.
		/// </summary>
		public static void DeleteLcGroupGeneratedFiles(String sourceGroupFolder, bool includeSubfolders)
		{
			if(includeSubfolders)
			{
				string[] lcNames = Directory.GetDirectories(sourceGroupFolder, "*"+LoadCaseFolderType);
				int n = lcNames.Length;
				FrmStatusReport status = null;
				if( n > 5) status = new FrmStatusReport("Deleting files ...", n);

				foreach(String loadCaseSource in lcNames)
				{
					if(status != null) status.Next();
					DeleteLoadCaseGeneratedFiles(loadCaseSource, false);
				}
				if( status != null) status.Exit();
			}
		}

		public static bool CopyLoadCaseEssentialResultTextFiles(String source, String newLoadCase, ref int overwrite)
		{
			return FileUtil.CopyFilesWithWarning(source, newLoadCase,  EssentialResultTextFiles, ref overwrite);
		}

		public static bool CopyLoadCaseOtherResultTextFiles(String source, String newLoadCase, ref int overwrite)
		{
			return FileUtil.CopyFilesWithWarning(source, newLoadCase, OtherResultTextFiles, ref overwrite);
		}	
		/// <summary>
		/// Joins several result lists into one; names that appear in more than one list appear more
		/// than once here.
		/// </summary>
		public static ArrayList ListOfLoadCaseGeneratedFilesToBeDeleted()
		{
			ArrayList aList = new  ArrayList();
			
			StringUtil.AddStringsToList(LoadCaseUtil.EssentialResultTextFiles, aList);
			StringUtil.AddStringsToList(LoadCaseUtil.OtherResultFiles,aList);
			StringUtil.AddStringsToList(LoadCaseUtil.RSAResultFiles,aList);
			StringUtil.AddStringsToList(LoadCaseUtil.FatigueResultFiles,aList);
			StringUtil.AddStringsToList(LoadCaseUtil.AiscResultFiles,aList);
			StringUtil.AddStringsToList(LoadCaseUtil.APIResultFiles,aList);
			StringUtil.AddStringsToList(LoadCaseUtil.CapStarOtherResultTextFiles,aList);
			return aList;
		}

		/// <summary>
		/// Deletes every generated file name from the folder given as the second argument.
		/// </summary>
		public static void CreateFileLinksForLoadCaseGeneratedFiles(String fromSubLoadCaseFullName,
		    String toParentLoadCaseFullName)
		{
			ArrayList aList = ListOfLoadCaseGeneratedFilesToBeDeleted();
			foreach(String fileName in aList)
			{
				String fileFrom = FileUtil.GetFullName(toParentLoadCaseFullName, fileName);
				File.Delete(fileFrom);
			}
		}

		public static void DeleteFiles(String[] fileNames, String loadCaseLocation, bool confirmation)
		{
			ArrayList aList = new ArrayList();
			StringUtil.AddStringsToList(fileNames, aList);
			DeleteFiles(aList, loadCaseLocation, confirmation);
		}

		public static void DeleteLoadCaseGeneratedFiles(String loadCaseLocation, bool confirmation)
		{
			DeleteFiles(ListOfLoadCaseGeneratedFilesToBeDeleted(), loadCaseLocation, confirmation);
		}
		
		/// <summary>
		/// Does nothing for a null or empty list. The prompt and the deletion run only when at
		/// least one listed file exists in the folder. Declining the Yes/No prompt leaves every
		/// file in place, and any exception is reported in a message box rather than thrown.
		/// </summary>
		public static void DeleteFiles(ArrayList aList, String loadCaseLocation, bool confirmation)
		{
			if( aList == null || aList.Count == 0) return;
			try
			{
				ToSeaStar.Initialize();
				String fnames = StringUtil.GetNameListString(aList, ", ");
				ArrayList list = StringUtil.PrefixToNames(loadCaseLocation+@"\", aList);
				if( FileUtil.GetIndexOfFirstFileThatExists(list) >=0)
				{
					bool confirmed = true;
					if(confirmation)
					{
					
						String lcNames = FileUtil.GetLastPortionName(loadCaseLocation);
						if( !MessageBox.Show("Remove from " + lcNames + " the following files: " + fnames +"?", "Confirmation",               
							MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
							confirmed = false;
					}

					if(confirmed) FileUtil.DeleteAll(list);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,  "Fail to delete all the files.");
			}
		}

		/// <summary>
		/// Rejects null, blank names and names containing "//" by returning null. It looks in the
		/// current load case first and then in the project folder, and returns the project path
		/// even when that file does not exist.
		/// </summary>
		public static String GetVIVFileName(String fileName)
		{
			String vivName = null;
			if( fileName != null && fileName.Trim().Length >0 && fileName.IndexOf("//") < 0)
			{
				vivName = GetFullName(fileName);
				if( File.Exists(vivName)) return vivName;
				
				vivName = ProjectUtil.GetFullName(fileName);
				if( File.Exists(vivName)) return vivName;
				
				return vivName;
			}

			return vivName;
		}

		/// <summary>
		/// Reads the load definition rows after one header line and stops at a row with fewer than
		/// six fields; any parse error also ends the scan quietly. X is the first step of the first
		/// row with the largest DYN step count and Y counts the rows with that count. dt is set
		/// from the first two such rows. Example: rows (1, 0.00, …, "DYN1", 100) and (2, 0.05, …,
		/// "DYN1", 100) give X=1, Y=2 and dt=0.05. A missing file gives (-1, 0) and leaves dt
		/// unchanged.
		/// </summary>
		public static Int2D GetInitialStepAndTotalNumberForDynMacro(ref double dt, String loadCasePath)
		{
			Int2D initLoadStepNbOfSteps = new Int2D(-1, 0);
			String fileName = FileUtil.GetFullName(loadCasePath, "SSModel.ldf");
			if( !File.Exists(fileName)) return initLoadStepNbOfSteps;
			int maxLoadSteps = -1;
			StreamReader imput = new StreamReader(fileName);
			double t1=-1, t2 = -1;
			try
			{
				imput.ReadLine();
				String[] ss;
				while((ss = FileUtil.ReadLineAndSplit(imput)) != null)
				{
					if(ss.Length<6) break;
					int firstLoadStep = int.Parse(ss[0]);
					double pseudoLoadStep = double.Parse(ss[1]);
					double totalStep = double.Parse(ss[2]);
					double initStep = double.Parse(ss[3]);
					String loadStepName = ss[4];
					int curLoadSteps = int.Parse(ss[5]);
					// A larger DYN count resets the result, so only rows with the largest count
					// are kept.
					if( curLoadSteps > maxLoadSteps && loadStepName.StartsWith("DYN"))
					{
						initLoadStepNbOfSteps = new Int2D(-1, 0);
						maxLoadSteps = curLoadSteps;
					}
					if(curLoadSteps == maxLoadSteps)
					{
						initLoadStepNbOfSteps.Y ++;
						if( initLoadStepNbOfSteps.X < 0)
						{
							initLoadStepNbOfSteps.X = firstLoadStep;
							t1 = pseudoLoadStep;
							t2 = -1;
						}
						else if( t2 <0)
						{
							t2 = pseudoLoadStep;
							dt = t2 - t1;
						}
						
					}
				}
			}
			catch
			{
				
			}
			finally
			{
				imput.Close();
			}

			return initLoadStepNbOfSteps;
		}

		/// <summary>
		/// Returns null when the project location is not set, which DoResultsExist and
		/// DeleteAllResultFiles treat as having no load cases.
		/// </summary>
		public static String[] GetAllLoadCaseNames()
		{
			String projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION );
			if( projectLocation == null) return null;
			return Directory.GetDirectories(projectLocation, "*"+LoadCaseFolderType);
		}

		/// <summary>
		/// A model input file in any load case folder counts as existing results.
		/// </summary>
		public static bool DoResultsExist()
		{
			String[] lcNames = GetAllLoadCaseNames();
			if( lcNames == null) return false;
			foreach( String lcName in lcNames)
			{
				if(File.Exists(lcName+ @"\" + InputFileName))
				return true;
			}
			return false;
		}

		public static void DeleteAllResultFiles()
		{
			String[] lcNames = GetAllLoadCaseNames();
			if( lcNames == null) return;
			foreach( String lcName in lcNames)
			{
				DeleteLcResultFiles(lcName);
			}
		}

		/// <summary>
		/// Works only on a case that has a model input file: it removes the generated files, the
		/// input itself and the verification file.
		/// </summary>
		public static void DeleteLcResultFiles(String lcName)
		{
			String testName = lcName +@"\"+ InputFileName;
			if(File.Exists(testName))
			{
				DeleteLoadCaseGeneratedFiles(lcName, false);
				File.Delete(testName);
				File.Delete(lcName +@"\Verfication.txt");
			}
		}

		/// <summary>
		/// Fails with a message for an empty name or an existing folder, so an existing case is
		/// never reused.
		/// </summary>
		public static bool CreateNewLoadCase(String newLcFulleName)
		{
			if(newLcFulleName != null && newLcFulleName.Length > 0 && !Directory.Exists(newLcFulleName)) 
			{
				try
				{
					Directory.CreateDirectory(newLcFulleName);
				}
				catch
				{
					MessageBox.Show("Failed to create the following folder " + newLcFulleName + ". No new load case is created.");
					return false;
				}
				return true;				
			}

			MessageBox.Show("Please use a valid new load case name.", "Data Error");
			return false;
		}

		public static bool CopyLoadCase(String lcShortName, String newLcShortName)
		{
			if(lcShortName == null) return false;
			String source = ProjectUtil.GetFullName(lcShortName);
			String newLoadCase = ProjectUtil.GetFullName(newLcShortName);
			if( CreateNewLoadCase(newLoadCase))
			{
				CopyBasicFiles(source, newLoadCase);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Suggests the source's first name followed by "New" and appends ".lcd" unless the name
		/// already ends with it in any letter case. Cancel or a blank entry gives null.
		/// </summary>
		public static String GetNewLoadCaseName(String sourceLcName)
		{
			String defaultName = FileUtil.GetFirstName(sourceLcName)+"New";
			FrmGetString frm = new FrmGetString("Provide a New Load Case Name", defaultName);
			if( frm.ShowDialog() == DialogResult.OK)
			{
				String newName = frm.TextBox.Text.Trim();
				if(newName.Length == 0) return null;
				
				if(!newName.ToLower().EndsWith(LoadCaseFolderType))
					newName += LoadCaseFolderType;
				return newName;
			}
			return null;
		}

		public static String[] GetSeparateLoadCaseAndAnalysisNames()
		{
			return GetSeparateLoadCaseAndAnalysisNames(GS.GetString(CapPropList.LOAD_CASE_NAME));
		}

		/// <summary>
		/// Splits at the first ".lcd"; for example "A.lcd\B.acd" gives {"A.lcd", "B.acd"}. A name
		/// that ends at the extension goes whole into the first entry and leaves the second null.
		/// </summary>
		public static String[] GetSeparateLoadCaseAndAnalysisNames(String loadCase)
		{
			if(loadCase == null) return null;

			int index = loadCase.IndexOf(LoadCaseFolderType);
			String[] aStr = new String[2];

			if(index+4>= loadCase.Length)
				aStr[0] = loadCase;
			else
			{
				aStr[0] = loadCase.Substring(0, index+4);
				aStr[1] = loadCase.Substring(index+5);
			}

			return aStr;
		}

		public static String[] GetLoadCaseFullNames(String projectLocation)
		{
			return Directory.GetDirectories(projectLocation, "*"+LoadCaseFolderType);
		}

		public static String[] GetAnalysisFolderFullNames(String lcFullName)
		{
			return Directory.GetDirectories(lcFullName,"*"+AnalysisFolderType);
		}

		/// <summary>
		/// Shortens the full names in place to their last folder names.
		/// </summary>
		public static String[] GetAnalysisFolderShortNames()
		{
			String[] acFullNames = GetAnalysisFolderFullNames();
			if( acFullNames != null && acFullNames.Length > 0) 
				for(int i=0; i<acFullNames.Length; i++)
				{
					acFullNames[i] = FileUtil.GetLastPortionName(acFullNames[i]);
				}

			return acFullNames;
		}

		/// <summary>
		/// Strips any selected analysis case first, so the list holds the analysis folders next to
		/// it under the same load case.
		/// </summary>
		public static String[] GetAnalysisFolderFullNames()
		{
			return Directory.GetDirectories(GetLoadCaseNameByRemovingAnalysisCaseName(GetLoadCaseFullName()),"*"+AnalysisFolderType);
		}

		/// <summary>
		/// An analysis node is shown under its load case node, so its parent's text is put in front
		/// to rebuild the "load case\analysis" name.
		/// </summary>
		public static String GetLoadAndAnalysisCaseCombinedName(TreeNode tn)
		{
			String caseName = tn.Text;
			if( caseName.EndsWith(AnalysisFolderType))
				caseName = tn.Parent.Text + @"\" + caseName;

			return caseName;
		}

		public static String GetLoadCaseNameByRemovingAnalysisCaseName(String loadAndAnalysisCaseCombinedName)
		{
			if( loadAndAnalysisCaseCombinedName.EndsWith(AnalysisFolderType))
				return FileUtil.GetParentDirectory(loadAndAnalysisCaseCombinedName);
			else return 	loadAndAnalysisCaseCombinedName;

		}

		/// <summary>
		/// Replaces the load case and project placeholders, and leaves labels without them
		/// unchanged.
		/// </summary>
		public static String GeneratedFeatureLabel(String generatedFeatureLabel)
		{
			if( generatedFeatureLabel.Contains("[LCName]"))
				generatedFeatureLabel = generatedFeatureLabel.Replace("[LCName]", LoadCaseUtil.GetLoadCaseFirstName());

			if( generatedFeatureLabel.Contains("[PRJName]"))
				generatedFeatureLabel = generatedFeatureLabel.Replace("[PRJName]", ProjectUtil.GetName());
			return generatedFeatureLabel;
		}

		/// <summary>
		/// Result files copied by the basic QA copy and also deleted as generated files.
		/// </summary>
		public static readonly String[] EssentialResultTextFiles = { "SSModel.Freq", "SSModel.sts", "Resp.PFactors", "JointMaxIRSummary.txt", "MaxIRSummary.txt", "MemberMaxIRSummary.txt",
															  "Rainflow.fat", "CapFatigue.fat", "CapFatigueStress.fat", "AiscCodeCheckMemIrShort.txt", "ASCE10CodeCheckMemIrShort.txt", 
															  "Aisc9CodeCheckMemIrShort.txt", "JointMinimumCapacityHistory.txt", "JointMinimumCapacitySummary.txt", "JointMinimumCapacityFail.txt"
														  };
		/// <summary>
		/// Result files copied only by the full QA copy. Several of these names also appear in the
		/// deletion lists below.
		/// </summary>
		public static readonly String[] OtherResultTextFiles = {"SSModel.out","Resp.CutForce", CapCutForcesName, "Resp.Force", "CapResp.out", "CapCut.out", "CodeCheck.jnt.ir",	"CodeCheck.mem.ir", 
														 "Rainflow.his",
														 "ASCE10CodeCheckMemIr.txt", "ASCE10CodeCheckMemIrFailed.txt", "ASCE10CodeCheckMemErrorNumbers.txt", 
														 "AiscCodeCheckMemIr.txt", "AiscCodeCheckMemIrFailed.txt", 
														 "Aisc9CodeCheckMemIr.txt", "Aisc9CodeCheckMemIrFailed.txt", 
														 UR_OVERRIDE_FILE_NAME, SeaStarAnalysisMessageFileName};
		public static readonly String[] CapStarOtherResultTextFiles = {"CapStar.out", "CapStar.mb", "CapStar.mf", "CapStar.nb", "CapStar.na","CapStar.nd","CapStar.sts","CapStar.ldf"};
		public static readonly String[] APIResultFiles = {"CodeCheck.jnt.ir",	"CodeCheck.mem.ir", "CodeCheck.jnt.irb","CodeCheck.jnt.irc",  "CodeCheck.mem.irc", "CodeCheck.mem.irb"};
		public static readonly String[] AiscResultFiles = {"AiscCodeCheck.mem.irb","AiscCodeCheck.mem.irc", "AiscCodeCheckMemIr.txt", 
													"AiscCodeCheckMemIrFailed.txt",	"AiscCodeCheckMemIrShort.txt", 
													"ASCE10CodeCheck.mem.irb", "ASCE10CodeCheck.mem.irc", "ASCE10CodeCheckMemErrorNumbers.txt",
													"ASCE10CodeCheckMemIr.txt", "ASCE10CodeCheckMemIrShort.txt", "ASCE10CodeCheckMemIrFailed.txt",
													"Aisc9CodeCheck.mem.irb", "Aisc9CodeCheck.mem.irc", 
													"Aisc9CodeCheckMemIr.txt", "Aisc9CodeCheckMemIrShort.txt", "Aisc9CodeCheckMemIrFailed.txt"
												};
		
		public static readonly String[] RSAResultFiles = {"Resp.CutForce", CapCutForcesName, "Resp.Force", "CapResp.out", "CapCut.out"};
		public static readonly String[] FatigueResultFiles = {"Rainflow.his",
														"Fatigue.ScfTvHeader", "Fatigue.ScfTvValue"
													};
		public static readonly String[] OtherResultFiles = {"SSModel.out","SSModel.acc","SSModel.bcd","SSModel.bcd1","SSModel.bid","SSModel.chk","SSModel.ele","SSModel.err","SSModel.evt","SSModel.fat","SSModel.gravity",
													 "SSModel.ldf","SSModel.mod","SSModel.od","SSModel.nac","SSModel.nct","SSModel.nds","SSModel.ok",
													 "SSModel.ovr","SSModel.p00","SSModel.p1","SSModel.p2","SSModel.p3","SSModel.p4","SSModel.p5",
													 "SSModel.p6","SSModel.p7","SSModel.p8","SSModel.p9","SSModel.p10","SSModel.p11",
													 "SSModel.p13","SSModel.p14","SSModel.p15","SSModel.p16","SSModel.p17","SSModel.p20","SSModel.p21",
													 "SSModel.p22","SSModel.p23","SSModel.p26","SSModel.p27","SSModel.p28","SSModel.phd","SSModel.psas",
													 "SSModel.pst","SSModel.pvt","SSModel.rlo","SSModel.rst","SSModel.rst2","SSModel.sac",
													 "SSModel.sno","SSModel.thf","SSModel.unb","SSModel.wav","SSModel.wavno","SRPROC.EDF","TAP23",
													 "TEMPDATA.TXT","prfile","CompForces.bc1","CompForces.bc2","MEMBER.FRC",
													 "UrOverrideFile.txt","SSModel.mon.txt","SSModel.non.txt","CapStar.MoideShape",
													 "MyStran.BUG","MyStran.ERR","MyStran.F06","MyStran.NEU","MyStran.OP2"};

		/// <summary>
		/// Input files copied with every load case; none of these are part of the deletion list.
		/// </summary>
		public static readonly String[] OtherInputTextFiles = {"CapCut.inp", CapRespInputName, "CodeCheck.cfg", "CodeCheck.mem", "CodeCheck.jnt", RsmIndicatorFileName, 
														 "CodeCheckISO.cfg", "ASCE10CodeCheck.cfg", "Fatigue.sn", "Fatigue.scf","Fatigue.sf",
														 "CapFatigue.inp","Rainflow.inp", "RainflowFatigueSCF.cfg", "SpectralFatigueSCF.cfg", "AiscCodeCheck.cfg", 
														 "Verfication.txt", "GridLoad.cfg"};

	}// end of LoadCaseUtil
}
