/*
 * Builds paths inside the current project folder, whose root comes from the PROJECT_LOCATION
 * setting, and creates some subfolders on first use. It wraps the WinForms open and save dialogs
 * and remembers the last folders and files chosen in the property stores. It also opens files in
 * external viewers, the help browser and a table viewer, with message boxes on failure. It runs
 * the SeaStar solver for a load case: it writes a SSModel.pre1 file, renames CAP result files to
 * solver names, filters comments out of the input and runs the solver. Afterwards it renames
 * results back and runs PostSeaStar.exe. That solver sequence uses relative file names, so the
 * current directory must be the load case folder.
 */
namespace com.solvetix.CapView.Util
{
    using com.solvetix.Objects;
    using com.solvetix.UtilG;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Static helpers only; the private constructor keeps the class from being instantiated.
    /// </summary>
    public sealed class ProjectUtil
    {
        /// <summary>
        /// One shared dialog instance is reused by GetSaveFileName; InitialDirectory and FileName
        /// are reset on every call.
        /// </summary>
        public static SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
        /// <summary>
        /// Frameset page template for help; CapHelp replaces the caprefer/intro.htm section with
        /// the requested page and writes the result to CapHelp.htm.
        /// </summary>
        public static string HELPFILE = "<HTML><HEAD> <TITLE>  CAP HELP </TITLE></HEAD>\r\n\r\n\r\n    <FRAMESET COLS='25%,75%'>\r\n       <FRAME SRC='tocindex.htm' NAME='index'>\r\n    <FRAME SRC='caprefer/intro.htm' NAME='section'>\r\n    </FRAMESET>\r\n\r\n    </P>\r\n    </HTML>";
        public const string GroundMotionExtensionName = ".gmr";
        public const string GroundMotionLibraryName = "capGMR";
        public const string AnalysisGroupFolderName = "capGroup";
        public const string ProjectSaveFolderName = "capSave";
        public const string ProjectTempFolderName = "capTemp";

        private ProjectUtil()
        {
        }

        /// <summary>
        /// Builds the path without creating the folder, unlike the time record and save folder
        /// getters below.
        /// </summary>
        public static string GetGroundMotionLibraryLocation()
        {
            return FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), GroundMotionLibraryName);
        }

        /// <summary>
        /// Creates the capTHR folder under the project location if it is missing, so callers can
        /// write into it at once.
        /// </summary>
        public static string GetTimeRecordLibraryLocationIfNotCreated()
        {
            string fullName = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), "capTHR");
            if (!Directory.Exists(fullName))
            {
                Directory.CreateDirectory(fullName);
            }
            return fullName;
        }

        public static string GetSaveFolderLocation()
        {
            string fullName = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), ProjectSaveFolderName);
            if (!Directory.Exists(fullName))
            {
                Directory.CreateDirectory(fullName);
            }
            return fullName;
        }

        /// <summary>
        /// Lets the user pick a file, starting in the save folder, and returns its last path
        /// portion, or null on cancel or when the user declines the copy. A file already under the
        /// save folder is returned without copying. The test is a plain substring match on the
        /// path.
        /// </summary>
        public static string GetFileNameAndCopy2SaveFolder()
        {
            string lastPortionName = null;
            OpenFileDialog dialog = new OpenFileDialog();
            string saveFolder = GetSaveFolderLocation();
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }
            dialog.InitialDirectory = saveFolder;
            string fileName = null;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
            if (fileName != null)
            {
                lastPortionName = FileUtil.GetLastPortionName(fileName);
                // The ordinal Contains is case-sensitive, so the same folder typed with different
                // letter case is treated as outside and leads to a copy prompt.
                if (!fileName.Contains(saveFolder))
                {
                    string destinationName = FileUtil.GetFullName(saveFolder, lastPortionName);
                    if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Is it OK to copy file from " + fileName + " to " + destinationName + "?")))
                    {
                        // File.Copy overwrites a file with the same name that already exists in
                        // the save folder, since the user has confirmed the copy.
                        File.Copy(fileName, FileUtil.GetFullName(saveFolder, lastPortionName), true);
                    }
                    else
                    {
                        // Declining the copy returns null, so callers never get a name that is
                        // absent from the save folder.
                        lastPortionName = null;
                    }
                }
            }
            return lastPortionName;
        }

        /// <summary>
        /// Opens the named save-folder file through EditFile. It returns true once the viewer call
        /// has been made, because the bool from EditFile is not passed on.
        /// </summary>
        public static bool ViewFileInSaveFolder(string fName)
        {
            string fullFileName = GetFullFileNameInSaveFolder(fName);
            if (fullFileName == null)
            {
                return false;
            }
            EditFile(fullFileName);
            return true;
        }

        /// <summary>
        /// Joins the save folder and the name with a backslash and does not create the folder or
        /// check that the file exists.
        /// </summary>
        public static string GetFullFileNameInSaveFolder(string fileName)
        {
            return (FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), ProjectSaveFolderName) + @"\" + fileName);
        }

        /// <summary>
        /// Returns the chosen full path, or null on cancel. A missing start folder is created only
        /// when createSrcFolder is true; otherwise the dialog picks its own start.
        /// </summary>
        public static string GetFullFileNameUsingOpenFileDialog(string srcFolderName, bool createSrcFolder)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (!Directory.Exists(srcFolderName))
            {
                if (createSrcFolder)
                {
                    Directory.CreateDirectory(srcFolderName);
                }
            }
            dialog.InitialDirectory = srcFolderName;
            string fileName = null;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
            return fileName;
        }

        public static string GetAnalysisGroupFolderName()
        {
            return FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), AnalysisGroupFolderName);
        }

        /// <summary>
        /// Joins the group short name onto the capGroup folder, which is written here as a literal
        /// equal to AnalysisGroupFolderName.
        /// </summary>
        public static string GetAnalysisGroupFullName(string groupShortName)
        {
            return FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION) + @"\capGroup", groupShortName);
        }

        /// <summary>
        /// Creates capTemp on first use. For example, a project at C:\P\Job1 gives
        /// C:\P\Job1\capTemp.
        /// </summary>
        public static string GetProjectTempFolderName()
        {
            string path = GS.GetString(CapPropList.PROJECT_LOCATION) + @"\capTemp";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string GetFullName(string fileName)
        {
            return FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), fileName);
        }

        public static string GetFolderFullName()
        {
            return GS.GetString(CapPropList.PROJECT_LOCATION);
        }

        /// <summary>
        /// The project name is the last segment of its folder path. For example, C:\P\Job1 gives
        /// Job1, and GetProjectTitle then gives "Project: Job1".
        /// </summary>
        public static string GetName()
        {
            return FileUtil.GetLastPortionName(GS.GetString(CapPropList.PROJECT_LOCATION));
        }

        public static string GetProjectTitle()
        {
            return ("Project: " + GetName());
        }

        /// <summary>
        /// Tries the .grp extension first, then .lcd, and returns the folder that StringUtil
        /// reports before the first match; null when neither gives a result.
        /// </summary>
        public static string GetProjectFullName(string loadCaseFullName)
        {
            string folderNameBeforeNameWithExtension = StringUtil.GetFolderNameBeforeNameWithExtension(loadCaseFullName, ".grp");
            if (folderNameBeforeNameWithExtension != null)
            {
                return folderNameBeforeNameWithExtension;
            }
            folderNameBeforeNameWithExtension = StringUtil.GetFolderNameBeforeNameWithExtension(loadCaseFullName, ".lcd");
            if (folderNameBeforeNameWithExtension != null)
            {
                return folderNameBeforeNameWithExtension;
            }
            return null;
        }

        public static bool FileExists(string fileName)
        {
            return File.Exists(GetFullName(fileName));
        }

        private static void FileNotExistMessage(string fileName)
        {
            MessageBox.Show(fileName + " doesn't exist.", "File Not Found");
        }

        /// <summary>
        /// Shows the "doesn't exist" message whenever the silent variant returns null. If the file
        /// exists but fails to open, both that method's error and this message appear. The caller
        /// owns the reader and must close it.
        /// </summary>
        public static StreamReader GetStreamReader(string fileName)
        {
            StreamReader streamReader = GetStreamReaderWithoutMessage(fileName);
            if (streamReader == null)
            {
                FileNotExistMessage(fileName);
            }
            return streamReader;
        }

        /// <summary>
        /// Resolves fileName against the project folder. It returns null silently for a missing
        /// file, and returns null after an error box if opening throws.
        /// </summary>
        public static StreamReader GetStreamReaderWithoutMessage(string fileName)
        {
            fileName = GetFullName(fileName);
            StreamReader reader = null;
            if (File.Exists(fileName))
            {
                try
                {
                    reader = new StreamReader(fileName);
                }
                catch
                {
                    MessageBox.Show(fileName + "cannot be open.", "File Processing Error!");
                }
            }
            return reader;
        }

        /// <summary>
        /// Load cases are subdirectories named *.lcd directly under the project folder.
        /// </summary>
        public static string[] GetLoadCaseFullNames()
        {
            return Directory.GetDirectories(GS.GetString(CapPropList.PROJECT_LOCATION), "*.lcd");
        }

        /// <summary>
        /// Guards against an unset project location, because Directory.GetDirectories throws
        /// ArgumentNullException on null.
        /// </summary>
        public static ArrayList GetLoadCaseShortNames()
        {
            string projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);
            if (projectLocation == null)
            {
                return new ArrayList();
            }
            return GetLoadCaseShortNames(projectLocation);
        }

        public static ArrayList GetLoadCaseShortNames(string projectLocation)
        {
            return FileUtil.GetLastPortionNames(Directory.GetDirectories(projectLocation, "*.lcd"), null);
        }

        /// <summary>
        /// Creates the capGroup folder first so that Directory.GetFiles does not throw
        /// DirectoryNotFoundException on a new project.
        /// </summary>
        public static string[] GetLoadCaseGroupNamesWithFullPath()
        {
            string analysisGroupFolderName = GetAnalysisGroupFolderName();
            if (!Directory.Exists(analysisGroupFolderName))
            {
                Directory.CreateDirectory(analysisGroupFolderName);
            }
            return Directory.GetFiles(GetAnalysisGroupFolderName(), "*.grp");
        }

        /// <summary>
        /// Maps each group file path to its last path portion, keeping the order that GetFiles
        /// returned.
        /// </summary>
        public static string[] GetLoadCaseGroupNamesOnly()
        {
            string[] names = null;
            string[] namesWithFullPath = GetLoadCaseGroupNamesWithFullPath();
            if (namesWithFullPath != null)
            {
                names = new string[namesWithFullPath.Length];
                for (int i = 0; i < namesWithFullPath.Length; i++)
                {
                    names[i] = FileUtil.GetLastPortionName(namesWithFullPath[i]);
                }
                return names;
            }
            return new string[0];
        }

        /// <summary>
        /// Fatigue groups are *.fat files in capGroup, returned without the extension. This method
        /// does not create the folder, so Directory.GetFiles throws if capGroup is absent.
        /// </summary>
        public static ArrayList GetFatigueGroupNames()
        {
            string[] files = Directory.GetFiles(GetAnalysisGroupFolderName(), "*.fat");
            ArrayList names = new ArrayList();
            foreach (string file in files)
            {
                names.Add(FileUtil.GetLastPortionNameWithoutExtension(file, ".fat"));
            }
            return names;
        }

        /// <summary>
        /// Cuts the executable name off at the last backslash and appends Examples\Blank. For
        /// example, C:\App\Cap.exe gives C:\App\Examples\Blank.
        /// </summary>
        public static string GetBlankModelLocation()
        {
            string executablePath = Application.ExecutablePath;
            return (executablePath.Substring(0, executablePath.LastIndexOf("\\")) + @"\Examples\Blank");
        }

        /// <summary>
        /// FileMode.Open with no access argument opens read-write, so a read-only or locked file
        /// lands in the catch and the message asks for a writable file.
        /// </summary>
        public static FileStream GetFileStreamWithoutMessage(string fileName)
        {
            fileName = GetFullName(fileName);
            FileStream stream = null;
            if (File.Exists(fileName))
            {
                try
                {
                    stream = new FileStream(fileName, System.IO.FileMode.Open);
                }
                catch
                {
                    MessageBox.Show("Fail to  open file " + fileName + ", that needs to be a writable file.");
                }
            }
            return stream;
        }

        public static FileStream GetFileStream(string fileName)
        {
            FileStream fileStreamWithoutMessage = GetFileStreamWithoutMessage(fileName);
            if (fileStreamWithoutMessage == null)
            {
                FileNotExistMessage(fileName);
            }
            return fileStreamWithoutMessage;
        }

        /// <summary>
        /// A cancelled dialog gives null; File.Exists(null) is false, so null passes straight
        /// through without a prompt.
        /// </summary>
        public static string GetSaveFileFullNameWithWarning()
        {
            string saveFileFullName = GetSaveFileFullName();
            if (File.Exists(saveFileFullName) && !DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to overwrite file " + saveFileFullName + "?")))
            {
                return null;
            }
            return saveFileFullName;
        }

        /// <summary>
        /// On OK, the chosen file's folder is stored as the output folder, so the next save dialog
        /// starts there.
        /// </summary>
        public static string GetSaveFileFullName()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = GetDefaultFolderNameForOutput();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(dialog.FileName));
                return dialog.FileName;
            }
            return null;
        }

        public static void WriteDataToFile(ArrayList dList)
        {
            FileUtil.WriteAndOpen(GetSaveFileFullName(), dList);
        }

        public static ArrayList ReadDataFromImportFile(int noOfColumns)
        {
            return FileUtil.Read(GetImportFileFullName(), noOfColumns);
        }

        /// <summary>
        /// Pre-fills the dialog with the last imported file, or with its folder when the file no
        /// longer exists. Only a confirmed choice is saved back to the user properties.
        /// </summary>
        public static string GetImportFileFullName()
        {
            string fileName = (string)GS.UserProp.Get(CapPropList.IMPORT_SEASTAR_FILE);
            OpenFileDialog dialog = new OpenFileDialog();
            if (File.Exists(fileName))
            {
                dialog.FileName = fileName;
            }
            else
            {
                dialog.FileName = FileUtil.GetValidFolder(fileName);
            }
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            GS.UserProp.Put(CapPropList.IMPORT_SEASTAR_FILE, dialog.FileName);
            return dialog.FileName;
        }

        /// <summary>
        /// Falls back to the project folder when the stored output folder is unset, empty or
        /// deleted.
        /// </summary>
        public static string GetDefaultFolderNameForOutput()
        {
            string folder = GS.GetString(CapPropList.IMAGE_SAVE_DIRECTORY);
            if ((folder == null) || (folder.Length == 0) || !Directory.Exists(folder))
            {
                folder = GS.GetString(CapPropList.PROJECT_LOCATION);
            }
            return folder;
        }

        public static void SaveDefaultFolderNameForOutput(string folderName)
        {
            GS.ProjProp.Put(CapPropList.IMAGE_SAVE_DIRECTORY, folderName);
        }

        public static ArrayList GetRecentProjects()
        {
            return GS.UserProp.GetRecents(CapPropList.RECENT_PROJECTS);
        }

        /// <summary>
        /// Returns null on cancel. On OK it records the chosen folder as the default output folder,
        /// the same as GetSaveFileFullName.
        /// </summary>
        public static string GetSaveFileName(string initialPath, string defaultFileName)
        {
            SaveFileDialog1.InitialDirectory = initialPath;
            SaveFileDialog1.FileName = defaultFileName;
            if (SaveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(SaveFileDialog1.FileName));
            return SaveFileDialog1.FileName;
        }

        public static string GetSaveFileName(string initialPath)
        {
            return GetSaveFileName(initialPath, null);
        }

        public static string GetSaveFileName()
        {
            return GetSaveFileName(GetDefaultFolderNameForOutput());
        }

        /// <summary>
        /// With userSelected, the dialog starts in the current load case folder; otherwise the next
        /// temporary file name is used without asking.
        /// </summary>
        public static WriteToTextFile GetFileToWrite(bool userSelected)
        {
            string fileName = null;
            if (userSelected)
            {
                fileName = GetSaveFileName(LoadCaseUtil.GetLoadCaseFullName());
            }
            else
            {
                fileName = TempFile.GetNextTempFileName();
            }
            return WriteToTextFile.GetFileToWrite(fileName, true);
        }

        /// <summary>
        /// An empty Table Viewer preference falls back to EXCEL.EXE, which Process.Start resolves
        /// like a command name. The file name is quoted so that paths with spaces arrive as one
        /// argument.
        /// </summary>
        public static bool ViewTable(string fileName)
        {
            if (!FileUtil.DoesFileExist(fileName))
            {
                return false;
            }
            string viewer = GS.GetString(PropList.TABLE_VIEWER);
            if ((viewer == null) || (viewer.Length == 0))
            {
                viewer = "EXCEL.EXE";
            }
            try
            {
                Process.Start(viewer, "\"" + fileName + "\"");
                return true;
            }
            catch
            {
                MessageBox.Show("Cannot run>" + viewer + " " + fileName + ". Check if your Table Viewer is set properly through the User Preferences Menu.", "Error!");
                return false;
            }
        }

        public static bool EditFile(string fileName)
        {
            return FileUtil.ViewFile(fileName);
        }

        public static bool ViewTableFile(string fileName)
        {
            return FileUtil.ViewTableFile(fileName);
        }

        /// <summary>
        /// Drops stored entries whose files are gone. The removal runs in a second loop because
        /// changing an ArrayList inside its own foreach throws.
        /// </summary>
        public static ArrayList GetRecentUsedSeaStars()
        {
            ArrayList recents = GS.GetRecents(CapPropList.SEASTAR);
            ArrayList missing = new ArrayList();
            foreach (string name in recents)
            {
                if (!File.Exists(name))
                {
                    missing.Add(name);
                }
            }
            foreach (string name in missing)
            {
                recents.Remove(name);
            }
            // Only with no valid recent entries, it searches the Program Files folder, then
            // Program Files (x86), and adds every SeaStar*.exe found.
            if (recents.Count == 0)
            {
                string path = @"C:\Program Files\SOLVETIX\SeaStar";
                if (!Directory.Exists(path))
                {
                    path = @"C:\Program Files (x86)\SOLVETIX\SeaStar";
                }
                if (Directory.Exists(path))
                {
                    string[] executables = Directory.GetFiles(path, "SeaStar*.exe");
                    if ((executables != null) && (executables.Length > 0))
                    {
                        recents.AddRange(executables);
                    }
                }
            }
            return recents;
        }

        /// <summary>
        /// Despite its name, it returns the full argument string from GetCapStarArguments. The
        /// first recent SeaStar that still exists is used, otherwise the default from ProgramUtil,
        /// and the folder is the directory of the running CAP executable.
        /// </summary>
        public static string GetSeaStarExecutableFileName()
        {
            ArrayList recentUsedSeaStars = GetRecentUsedSeaStars();
            string seastarFile = null;
            foreach (string candidate in recentUsedSeaStars)
            {
                if (File.Exists(candidate))
                {
                    seastarFile = candidate;
                    break;
                }
            }
            if (seastarFile == null)
            {
                seastarFile = ProgramUtil.GetDefaultSeaStarFullName();
            }
            string folder = FileUtil.GetParentDirectory(Application.ExecutablePath);
            return GetCapStarArguments(seastarFile, folder);
        }

        /// <summary>
        /// Quotes the SeaStar path and the folder, then appends the size setting unquoted if it is
        /// set. For example, C:\S\SeaStar.exe, C:\App and size 2 give "C:\S\SeaStar.exe" "C:\App"
        /// 2.
        /// </summary>
        public static string GetCapStarArguments(string seastarFile, string folder)
        {
            string arguments = "\"" + seastarFile + "\" \"" + folder + "\"";
            string size = GS.GetString(CapPropList.SEASTAR_SIZE);
            if ((size != null) && (size.Length > 0))
            {
                arguments = arguments + " " + size;
            }
            return arguments;
        }

        /// <summary>
        /// Writes a one-line SSModel.pre1 into the load case folder, then makes that folder the
        /// process current directory, which the relative file names downstream depend on. A program
        /// ending in CapStar.cmd is launched with the seastar string as its arguments. Any other
        /// program runs the built-in sequence, which always waits whatever waitForExit says.
        /// </summary>
        public static void RunSeaStar(string program, string seastar, string loadCaseFullName, bool waitForExit)
        {
            WriteToTextFile file = new WriteToTextFile(loadCaseFullName + @"\SSModel.pre1");
            file.OpenFileToWriteAlways();
            // With no user time key, timeLimit stays at the default DateTime and seqNumber at 0,
            // so those fields are written with their zero-based values.
            DateTime now = DateTime.Now;
            DateTime timeLimit = new DateTime();
            int seqNumber = 0;
            if (ProgramUtil.UserTimeKey != null)
            {
                timeLimit = ProgramUtil.UserTimeKey.GetExpirationDate();
                seqNumber = ProgramUtil.UserTimeKey.LevelOfSecurity;
            }
            int num3 = 0;
            // The line joins fixed-width, zero-padded fields of the current time and the key
            // values in this exact order. The reader of SSModel.pre1 depends on that field order.
            string str = "0001" + now.Year.ToString("0000") + seqNumber.ToString("0000") + num3.ToString("0000") + timeLimit.Year.ToString("0000") + now.Day.ToString("00") + timeLimit.Day.ToString("00") + now.Minute.ToString("00") + now.Hour.ToString("00") + now.Month.ToString("00") + timeLimit.Hour.ToString("00") + timeLimit.Month.ToString("00");
            file.WriteLine(str);
            file.CloseFileToWrite();
            Directory.SetCurrentDirectory(loadCaseFullName);
            if ((program != null) && program.EndsWith("CapStar.cmd"))
            {
                ProcessStartInfo start = new ProcessStartInfo(program, seastar)
                {
                    WorkingDirectory = loadCaseFullName
                };
                Process process = Process.Start(start);
                if (waitForExit)
                {
                    process.WaitForExit();
                }
            }
            else
            {
                RunSeaStar(seastar, loadCaseFullName);
            }
        }

        /// <summary>
        /// Expects the GetCapStarArguments layout when split on quotes: element 1 is the SeaStar
        /// executable, element 3 the CAP folder (used as programName, the place PostSeaStar.exe is
        /// run from) and element 4 the trailing size text. It returns 1 for a malformed string, 2
        /// when SSModel.inp is missing from the current directory, and 0 after the solver and
        /// post-processor have run.
        /// </summary>
        public static int RunSeaStar(string seastarAll, string loadCaseFullName)
        {
            string[] strArray = StringUtil.Split(seastarAll, '"');
            if ((strArray == null) || (strArray.Length < 2))
            {
                return 1;
            }
            string seastarFileName = strArray[1];
            string programName = null;
            if (strArray.Length > 3)
            {
                programName = strArray[3];
            }
            string arg = null;
            if (strArray.Length > 4)
            {
                arg = strArray[4];
            }
            if (!File.Exists("SSModel.inp"))
            {
                return 2;
            }
            // The raw input is parked as SSModel.tmp, and the CAP-named results from earlier runs
            // are given the names the solver uses. SeaStar2Cap later reverses these renames.
            FileUtil.Move("SSModel.inp", "SSModel.tmp");
            FileUtil.Move("SSModel.rst", "TAP11");
            FileUtil.Move("SSModel.rst2", "TAP52");
            FileUtil.Move("SSModel.pst", "TAP23");
            FileUtil.Move("SSModel.fat", "TAP25");
            FileUtil.Move("SSModel.chk", "TAP26");
            FileUtil.Move("SSModel.erg", "TAP46");
            FileUtil.Move("SSModel.ovr", "OVRLOAD");
            FileUtil.Move("SSModel.thf", "MEMBER.FRC");
            FileUtil.Move("SSModel.ldf", "TAP.CAPFAC");
            FileUtil.Move("SSModel.nct", "NodeControl");
            FileUtil.Move("SSModel.nds", "NodeDisp");
            FileUtil.Move("SSModel.nac", "NodeAcc");
            FileUtil.Move("SSModel.psas", "PsasCapacity");
            FileUtil.Move("SSModel.bcd", "BCDATA.TAP");
            FileUtil.Move("SSModel.bid", "TAP202");
            FileUtil.Move("SSModel.sno", "SEQUENCE");
            FileUtil.Move("SSModel.ovr", "OVRLOAD");
            FileUtil.Move("SSModel.ovr", "OVRLOAD");
            // Clears outputs that the solver or SeaStar2Cap produce, so files left from an earlier
            // run are not taken as new results.
            File.Delete("SSModel.out");
            File.Delete("SSModel.ele");
            File.Delete("SSModel.mod");
            File.Delete("SSModel.wav");
            File.Delete("SSModel.acc");
            File.Delete("SSModel.sno");
            File.Delete("SSModel.err");
            File.Delete("SSModel.unb");
            File.Delete("SSModel.ok");
            File.Delete("SSModel.gravity");
            File.Delete("SSModel.sts");
            File.Delete("WAVLOAD");
            File.Delete("ACCLOAD");
            File.Delete("SEQUENCE");
            File.Delete("TAP.err");
            File.Delete("TAP201");
            File.Delete("TAP1S");
            File.Delete("TAP2S");
            File.Delete("TAP.OK");
            File.Delete("TAP.SFORCE");
            File.Delete("SSModel.Freq");
            File.Delete("prfile");
            File.Delete("SSModel.out");
            // The solver reads a comment-free SSModel.inp produced from the parked copy. The run
            // blocks until the solver exits, so SeaStar2Cap only sees finished output.
            CommentFilter("SSModel.tmp", "SSModel.inp");
            ProcessStart(seastarFileName, arg, loadCaseFullName, true);
            SeaStar2Cap();
            CopyAndProcess("PostSeaStar.exe", programName, loadCaseFullName);
            return 0;
        }

        /// <summary>
        /// Renames solver outputs to their SSModel names and deletes scratch files. It then puts
        /// the original input, with its comments, back as SSModel.inp, replacing the filtered copy.
        /// </summary>
        public static void SeaStar2Cap()
        {
            RenameSeaStarFileNames2CapFileNames();
            DeleteSeaStarScratchFiles();
            FileUtil.Move("SSModel.tmp", "SSModel.inp");
            File.Delete("Resp.PFactors");
        }
        private static void DeleteSeaStarScratchFiles()
        {
            File.Delete("TAP201");
            File.Delete("TAP1S");
            File.Delete("TAP2S");
            File.Delete("WAVE.LOAD");
            File.Delete("TAP3");
            File.Delete("TAP4");
            File.Delete("TAP6");
            File.Delete("TAP7");
            File.Delete("TAP8");
            File.Delete("TAP9");
        }

        private static void RenameSeaStarFileNames2CapFileNames()
        {
            FileUtil.Move("TAP11", "SSModel.rst");
            FileUtil.Move("TAP52", "SSModel.rst2");
            FileUtil.Move("TAP23", "SSModel.pst");
            FileUtil.Move("TAP25", "SSModel.fat");
            FileUtil.Move("TAP26", "SSModel.chk");
            FileUtil.Move("TAP46", "SSModel.erg");
            FileUtil.Move("OVRLOAD", "SSModel.ovr");
            FileUtil.Move("MEMBER.FRC", "SSModel.thf");
            FileUtil.Move("TAP.CAPFAC", "SSModel.ldf");
            FileUtil.Move("NodeControl", "SSModel.nct");
            FileUtil.Move("NodeDisp", "SSModel.nds");
            FileUtil.Move("NodeAcc", "SSModel.nac");
            FileUtil.Move("PsasCapacity", "SSModel.psas");
            FileUtil.Move("BCDATA.TAP", "SSModel.bcd");
            FileUtil.Move("TAP202", "SSModel.bid");
            FileUtil.Move("TAP31", "SSModel.ele");
            FileUtil.Move("TAP24", "SSModel.mod");
            FileUtil.Move("TAP32", "SSModel.unb");
            FileUtil.Move("TAP53", "SSModel.sts");
            FileUtil.Move("WAVLOAD", "SSModel.wav");
            FileUtil.Move("ACCLOAD", "SSModel.acc");
            FileUtil.Move("SEQUENCE", "SSModel.sno");
            FileUtil.Move("TAP.err", "SSModel.err");
            FileUtil.Move("TAP.OK", "SSModel.ok");
            FileUtil.Move("TAP.SFORCE", "SSModel.gravity");
        }
 

        /// <summary>
        /// Runs programName from the sourceLocation folder with destinationLocation as the working
        /// directory and waits for it to exit.
        /// </summary>
        public static void CopyAndProcess(string programName, string sourceLocation, string destinationLocation)
        {
            ProcessStart(sourceLocation + "//" + programName, null, destinationLocation, true);
        }

        /// <summary>
        /// Sets the working directory so the started program finds its files in the load case
        /// folder; process.WaitForExit blocks the calling thread.
        /// </summary>
        private static void ProcessStart(string seastarFullName, string arg1, string loadCaseFullName, bool waitForExit)
        {
            ProcessStartInfo start = new ProcessStartInfo(seastarFullName, arg1)
            {
                WorkingDirectory = loadCaseFullName
            };
            Process process = Process.Start(start);
            if (waitForExit)
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Copies every line except those whose first non-blank character is #. For example, "  #
        /// note" is dropped while "A 1 # x" is kept. The reader and writer are created outside the
        /// try, so a failure to open them throws to the caller, while read errors are only logged
        /// to the console.
        /// </summary>
        public static void CommentFilter(string InputFileName, string OutputFileName)
        {
            if (!File.Exists(InputFileName))
            {
                Console.WriteLine("Input File, " + InputFileName + ", doesn't exist.");
                Console.WriteLine("Exit Application without process. ");
            }
            else
            {
                if (File.Exists(OutputFileName))
                {
                    Console.WriteLine("Overwrite an existing output File of " + OutputFileName);
                }
                StreamReader reader = new StreamReader(InputFileName);
                StreamWriter writer = new StreamWriter(OutputFileName);
                try
                {
                    string str;
                    while ((str = reader.ReadLine()) != null)
                    {
                        if (!str.Trim().StartsWith("#"))
                        {
                            writer.WriteLine(str);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine("File Processing Error!");
                    Console.WriteLine(exception.Message);
                    Console.WriteLine("Input File Name = " + InputFileName);
                    Console.WriteLine("Output File Name " + OutputFileName);
                }
                finally
                {
                    writer.Close();
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns Yes without asking when the name has no SEASTARV marker, matched
        /// case-insensitively through ToUpper.
        /// </summary>
        public static DialogResult RunSeaStarWarningDialogResult(string seastarName)
        {
            int version;
            int index = seastarName.ToUpper().IndexOf("SEASTARV");
            if (index < 0)
            {
                return DialogResult.Yes;
            }
            // The four characters right after "SEASTARV" are read as a version number. When they
            // do not parse, version stays 0 and no warning is shown. If fewer than four characters
            // follow, Substring throws.
            string s = seastarName.Substring(index + 8, 4);
            int.TryParse(s, out version);
            // 0x10a0 is 4256. For example, SeaStarV4200.exe gives 4200, which prompts the user,
            // while SeaStarV4300.exe gives 4300, which returns Yes.
            if ((version != 0) && (version < 0x10a0))
            {
                return MessageUtil.Confirmation("Warning! For running a SeaStar version earlier than V4.272, the self weight of plate elements will not be considered unless it is applied through an external load pattern.\r\nDo you want to continue to run SeaStar Analysis?");
            }
            return DialogResult.Yes;
        }

        /// <summary>
        /// Reads the file from the save folder after skipping nuOfLinesToSkip header lines. A null
        /// or blank name gives (0, 0) without touching the disk.
        /// </summary>
        public static Int2D GetWamitNuOfFrequenciesAndHeadings(string fName, int nuOfLinesToSkip)
        {
            if ((fName == null) || (fName.Trim().Length == 0))
            {
                return new Int2D(0, 0);
            }
            return GetNuOfFrequenciesAndHeadings(FileUtil.ReadLinesEachInStrings(FileUtil.GetFullName(GetSaveFolderLocation(), fName), nuOfLinesToSkip));
        }

        /// <summary>
        /// Counts distinct values in the first column as frequencies and in the second as headings,
        /// and skips rows with fewer than two fields. For example, rows (0.1, 0), (0.1, 90) and
        /// (0.2, 0) give (2, 2). Values are compared as strings, so 0.1 and 0.10 count as
        /// different.
        /// </summary>
        private static Int2D GetNuOfFrequenciesAndHeadings(ArrayList data)
        {
            if (data == null)
            {
                return new Int2D(0, 0);
            }
            ArrayList frequencies = new ArrayList();
            ArrayList headings = new ArrayList();
            foreach (string[] strArray in data)
            {
                if (strArray.Length >= 2)
                {
                    if (!frequencies.Contains(strArray[0]))
                    {
                        frequencies.Add(strArray[0]);
                    }
                    if (!headings.Contains(strArray[1]))
                    {
                        headings.Add(strArray[1]);
                    }
                }
            }
            return new Int2D(frequencies.Count, headings.Count);
        }

        /// <summary>
        /// A subfolder counts as a project only if it contains a capDB folder. A missing parent
        /// folder gives an empty list.
        /// </summary>
        public static ArrayList GetAllProjectFolderNamesFrom(string projectParentFolder)
        {
            ArrayList list = new ArrayList();
            if (Directory.Exists(projectParentFolder))
            {
                string[] directories = Directory.GetDirectories(projectParentFolder);
                for (int i = 0; i < directories.Length; i++)
                {
                    if (Directory.Exists(FileUtil.GetFullName(directories[i], "capDB")))
                    {
                        list.Add(directories[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Resets the browser setting to iexplore.exe when it is unset or is a path that no longer
        /// exists; a bare program name is kept and resolved by Process.Start. A missing help index
        /// is searched for in Program Files (x86), then Program Files, and is stored only if found.
        /// </summary>
        public static void CapHelp(string fileName)
        {
            string browser = GS.GetString(CapPropList.INTERNET_EXPLORER);
            if ((browser == null) || (browser.Contains(@"\") && !File.Exists(browser)))
            {
                browser = "iexplore.exe";
                GS.ProjProp.Put(CapPropList.INTERNET_EXPLORER, browser);
            }
            string indexFile = GS.GetString(CapPropList.HELP_INDEX_FILE);
            if ((indexFile == null) || !File.Exists(indexFile))
            {
                indexFile = @"C:\Program Files (x86)\SOLVETIX\CapHelp\index.htm";
                if (!File.Exists(indexFile))
                {
                    indexFile = @"C:\Program Files\SOLVETIX\CapHelp\index.htm";
                }
                if (File.Exists(indexFile))
                {
                    GS.ProjProp.Put(CapPropList.HELP_INDEX_FILE, indexFile);
                }
            }
            try
            {
                // With a page requested, it writes CapHelp.htm next to the index from the HELPFILE
                // template, pointing the section frame at that page, and opens it. Without a page,
                // it opens the index itself. Any failure to write or to start the browser falls to
                // the catch below.
                if ((fileName != null) && (indexFile != null))
                {
                    string helpFolder = FileUtil.GetParentDirectory(indexFile);
                    string s = HELPFILE.Replace("caprefer/intro.htm", fileName);
                    indexFile = helpFolder + @"/CapHelp.htm";
                    FileUtil.OverWriteToFile(indexFile, s);
                    Process.Start(browser, "\"" + indexFile + "\"");
                }
                else if (File.Exists(indexFile))
                {
                    Process.Start(browser, "\"" + indexFile + "\"");
                }
                else
                {
                    MessageBox.Show("Help index file, " + indexFile + ", does not exist. Please define the index file through the Options/Preferences menu.", "Error!");
                }
            }
            catch
            {
                MessageBox.Show("Cannot run>" + browser + " " + indexFile, "Error!");
            }
        }
    }
}
