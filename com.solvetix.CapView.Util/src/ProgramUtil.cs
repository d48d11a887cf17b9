/*
 * Static paths and helpers for program folders, databases, license text and file choosing.
 * Per-user paths sit in a CapView folder under the roaming application data, and program paths sit
 * beside the executable. GetLicenseUser reads the settable UserTimeKey.
 * GetFileNameFromPreviousFileDialog stores each chosen import file in GS.UserProp so the next
 * dialog starts from it. Failures show a message box and return early or return null instead of
 * throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using com.solvetix.LicenseControl;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{	
	/// <summary>
	/// A utility to handle program related stuff.
	/// </summary>
	public sealed class ProgramUtil
	{
		/// <summary>
		/// Static initializers run once in declaration order, so the user paths below rely on this
		/// field being declared first.
		/// </summary>
		public static string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + "CapView";
		public static string UserDbName = ApplicationDataFolder + "\\" + "capuser." + "mdb";
		public static string ProgramPath = FileUtil.GetParentDirectory(Application.ExecutablePath);
		public static string ProgramDbName = ProgramPath + "\\" + "Examples" + "\\" + "capuser." + "mdb";
		public static string UserSecurityDataFile = ApplicationDataFolder + "\\" + "CapView.dat";
		public static string ProgramSecurityDataFile = FileUtil.GetFullNameToExecutablePath("CapView." + "dat");
		private ProgramUtil()
		{}

		public static string ExampleSourceDirectory = "\\" + "Examples";
		public static string BlankDbDirectory = "\\" + "Blank";

		public static string GetVersionLabel()
		{
			string versionDate = LicenseInfo.CreatedDate.ToLongDateString();
			// The format "##.00#" turns 3.5 into "3.50" and 3.125 into "3.125". The date keeps the
			// text starting two characters past its first comma; with no comma, IndexOf gives -1
			// and the text starts at index 1.
			return LicenseInfo.VersionNumber.ToString("##.00#") + " (" + versionDate.Substring(versionDate.IndexOf(',') + 2) + ")";
		}

		public static string GetExampleSourceDirectory()
		{
			// The program folder as ProgramPath finds it: the path may be separated by "/" as well.
			return FileUtil.GetParentDirectory(Application.ExecutablePath) + ExampleSourceDirectory ;
		}

		public static TimeKey UserTimeKey = null;
		/// <summary>
		/// Null when no key is set, the key lacks a user name, or the name starts with the fixed
		/// prefix tested here (case-sensitive).
		/// </summary>
		public static string GetLicenseUser()
		{if(UserTimeKey == null || UserTimeKey.UserName == null ||
			UserTimeKey.UserName.StartsWith("SOLVETIX"))
				return null;

			return UserTimeKey.UserName;
		}
		public static string GetLicenseUserColon()
		{
			string temp = GetLicenseUser();
			if(temp == null)
				return null;
			return temp + ": ";
		}
		public static string GetBlankDbDirectory()
		{
			return GetExampleSourceDirectory() + BlankDbDirectory;
		}

		/// <summary>
		/// To get the subdirectories under a parent directory.
		/// </summary>
		/// <param name="parentDirectory">Parent directory where the subdirectories are</param>
		/// <param name="frmParent">Parent form</param>
		public static void GetSubDirectoryList(string parentDirectory, Form frmParent)
		{
			GetSubDirectoryList(parentDirectory, false, true, frmParent);
		}

        /// <summary>
        /// Lists direct subfolders one per line, and noParentName keeps only the last path portion
        /// of each. modalMode picks a modal message box over a MessageTextBox.
        /// </summary>
        public static void GetSubDirectoryList(string parentDirectory, bool modalMode,
			bool noParentName, Form frmParent)
		{
			if (!Directory.Exists(parentDirectory))
			{
				MessageBox.Show(frmParent, "Home folder, " + parentDirectory + ", doesn't exist.", "Data Error");
				return;
			}

			String[] directories = Directory.GetDirectories(parentDirectory);
			if (directories == null || directories.Length == 0)
			{
				MessageBox.Show("No subfolders exist.", "Aknowledge");
				return;
			}

			string line = "";
			foreach(string dir in directories)
			{
				
				if (noParentName)
				{
					string subDir = FileUtil.GetLastPortionName(dir);
					line += subDir + "\r\n";
				}
				else
				{
					line += dir + "\r\n";
				}
			}
			
			if (modalMode)
			{
				System.Windows.Forms.MessageBox.Show(frmParent, line, "Subdirectory List");
				
			}
			else
			{
				(new MessageTextBox(line, "Subdirectory List")).ShowAt(frmParent);
			}
		}

        public static string GetFileNameFromPreviousFileDialog()
		{
			String previousFileName = (string)GS.UserProp.Get(CapPropList.IMPORT_FILE);
			String destFile = GetFileNameFromOpenFileDialog(previousFileName);
			if (destFile != null)
				GS.UserProp.Put(CapPropList.IMPORT_FILE, destFile);

			return destFile;
		}

		/// <summary>
		/// The folder that GetValidFileOrFolderName derives from defaultFileName becomes the start
		/// folder; a cancelled dialog or a vanished file gives null.
		/// </summary>
		public static string GetFileNameFromOpenFileDialog(string defaultFileName)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			string aFile = FileUtil.GetValidFileOrFolderName(defaultFileName);
			
			openFileDialog.InitialDirectory  = aFile;
			openFileDialog.FileName = defaultFileName;
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return null;
			}
			
			if (!File.Exists(openFileDialog.FileName))
			{
				MessageBox.Show("Selected file, " + openFileDialog.FileName + ", doesn't exist.", "Data Error");
				return null;
			}
			
			return openFileDialog.FileName;
		}
		/// <summary>
		/// Searches a subfolder beside the program first, then the same-named folder two levels
		/// above the program folder; null if neither holds an executable.
		/// </summary>
		public static string GetDefaultSeaStarFullName()
		{
			string cvewInstallLocation = FileUtil.GetParentDirectory(Application.ExecutablePath);
			string exeName = FileUtil.GetNewestExeFileFullName(cvewInstallLocation + "\\SeaStar");
			if(exeName == null)
				exeName = FileUtil.GetNewestExeFileFullName(FileUtil.GetParentDirectory(cvewInstallLocation) + "\\..\\SeaStar");
			return exeName;
		}
	}
}
