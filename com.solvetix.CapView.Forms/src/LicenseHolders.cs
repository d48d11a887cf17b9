/*
 * Decides whether the application may run under its license and manages the files and state behind
 * that decision. A validity check first asks the wrapped license control, then falls back to a
 * local security data file read through TimeAlarm, and as a last step runs an external helper
 * executable whose output file is read and time-checked. The security file is chosen at
 * construction. Reading it replaces TimeAlarmG and ProgramUtil.UserTimeKey, and IsOverLimit later
 * reads TimeAlarmG. The static MayHasKey caches whether the helper check applies to this user. The
 * removal methods reset MayHasKey to -1 after they delete security files or release the web
 * license.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.Forms
{
	public class LicenseHolders
	{
		public static string ApplicationDataFolder = ProgramUtil.ApplicationDataFolder;
		/// <summary>
		/// Shared by all instances: -1 means not yet decided, 1 means the helper check is allowed,
		/// 0 means it is not. The removal methods reset it to -1 so the next check decides again.
		/// </summary>
		public static int MayHasKey = -1;
		
		/// <summary>
		/// Offset added to each value read in IsFileValid1 before it is compared with the current
		/// time.
		/// </summary>
		const long TIME_SEED = 1136024135;
		/// <summary>
		/// Serves both as the sleep in milliseconds in doesSecurityFileExist and as the largest
		/// allowed age in seconds in IsFileValid1.
		/// </summary>
		const int TIME_WINDOW = 100;

		/// <summary>
		/// Replaced on every local file check; stays null until one runs, and IsOverLimit reads its
		/// user count only when it is set.
		/// </summary>
		public TimeAlarm TimeAlarmG;

		public com.solvetix.LicenseControl.BaseLicenseControl LicControl;
		public string SecurityDataFile;

		
		public LicenseHolders(com.solvetix.LicenseControl.BaseLicenseControl lc)
		{
			this.LicControl = lc;
			SetSecurityDataFile();
		}

		/// <summary>
		/// Checks out a seat only for a company web license with no user checked out yet; any other
		/// state returns false without contacting the control.
		/// </summary>
		public bool UpdateMyLincenseToCompanyCurrentUsers()
		{
			if ( LicControl == null       ||
				 LicControl.LicenseType != BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE )
				return false;

			if (LicControl.CurrentUser != null)
				return false;

			return LicControl.CheckOutMyLicense();
		}

		/// <summary>
		/// Releases only when a user is checked out and online; an offline user keeps the seat, and
		/// individual web licenses are never released here.
		/// </summary>
		public bool ReleaseMyLicense()
		{
			if ( LicControl == null || LicControl.LicenseType == BaseLicenseControl.INDIVIDUAL_WEB_LICENSE_TYPE
				 || LicControl.CurrentUser == null )
				return false;

			if ( LicControl.CurrentUser.IsOffline() )
				return false;

			return LicControl.ReleaseCompanyWebLicense();
		}
		/// <summary>
		/// Prefers the per-user file; if it is missing the program file is chosen, whether or not
		/// that file exists.
		/// </summary>
		public void SetSecurityDataFile()
		{
			SecurityDataFile = ProgramUtil.UserSecurityDataFile;
			if (File.Exists(SecurityDataFile))
				return;

			SecurityDataFile = ProgramUtil.ProgramSecurityDataFile;
		}

		public void RemoveBothSecurityFiles()
		{
			File.Delete(ProgramUtil.ProgramSecurityDataFile);
			File.Delete(ProgramUtil.UserSecurityDataFile);
		}
		public void RemoveUserSecurityFileOnly()
		{
			File.Delete(ProgramUtil.UserSecurityDataFile);
		}

		public bool IsValid()
		{
			return IsValid(false);
		}

		/// <summary>
		/// A trial license passes without calling IsLicenseValid. A company web license with no
		/// checked-out user fails here, so IsValid falls back to the local file.
		/// </summary>
		public bool IsLicControlValid()
		{  
			 if (LicControl != null){
				if (LicControl.LicenseType == BaseLicenseControl.TRIAL_WEB_LICENSE_TYPE)
					return true;
				if ( LicControl.LicenseType == BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE && LicControl.CurrentUser == null)
					return false;
				if (LicControl.IsLicenseValid())
					return true;
			}
			return false;
		}
        public bool CreateUserSecurityFile()
        {
            if (LicControl == null)
                return false;

            // A null result means activation failed and nothing on disk changes.
            String Expiration = LicControl.ActivateOfflineLicense();
            if (Expiration != null)
            {
                RemoveUserSecurityFileOnly();

                // The user file is rewritten with the company ID, expiration, user limit, security
                // level and process ID, and the checked-out user is stamped with the same
                // expiration.
                TimeAlarm.CreateUserSecurityFile(LicControl.CompanyID, Expiration, ProgramUtil.UserSecurityDataFile, LicControl.GetMaxNoOfUsers(),
                    LicControl.GetLevelOfSecuritry(), LicControl.GetProcessId());

                if (LicControl.CurrentUser != null)
                    LicControl.CurrentUser.OfflineExpiration = Expiration;

                return true;
            }

            return false;

        }

        /// <summary>
        /// The license control is tried first and the local file second; noWarning only suppresses
        /// the message box.
        /// </summary>
        public bool IsValid(bool noWarning)
		{
			if (IsLicControlValid())
				return true;

			return IsValidForLocalLicense(SecurityDataFile, noWarning);
		}

		public bool IsOverLimit()
		{
			int nousers = 0;
			int noruns  = 0;
	
			// A valid company web license supplies both limits, and any other valid license leaves
			// both at 0, which means no limit. Without a valid license only the user count comes
			// from the time key, and the run count stays 0.
			if (LicControl != null && LicControl.IsLicenseValid())
			{
			   if (LicControl.LicenseType == BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE)
			   { nousers = LicControl.CompanyLicense.MaxNoOfUsers;
				 noruns  = LicControl.CompanyLicense.License.MaxNoOfSeatsPerUser;
			   }
			}
			else if (TimeAlarmG != null)
				nousers = TimeAlarmG.timeKey.NumberOfUsersAllowed;

			return IsOverLimit(nousers, noruns);
		}

        /// <summary>
        /// Zero means unlimited for either value. With maxNoOfUsers 3 and four users listed, the
        /// names are shown and true is returned. Runs are counted only for the current login name
        /// and must exceed the limit strictly.
        /// </summary>
        public bool IsOverLimit(int maxNoOfUsers, int maxNoOfRuns)
		{
			if ((maxNoOfUsers == 0) && (maxNoOfRuns == 0))
				return false;
			
			ArrayList capviewprocessnamelist = ProcessUtil.GetCapViewProcessNames();

			if (maxNoOfUsers > 0)
			{
				ArrayList currentuserlist = ProcessUtil.GetCurrentUsers(capviewprocessnamelist);
				if ( currentuserlist.Count > maxNoOfUsers)
				{
					String currentusers = "Maximum number of allowable users: ";
					
					foreach (string user in currentuserlist)
						currentusers += user + ", ";

					MessageBox.Show(currentusers, LicControl.CompanyID);
					return true;
				}
			}
		
			if ( maxNoOfRuns > 0 &&
				 ProcessUtil.GetNumberOfCurrentRuns(capviewprocessnamelist, LicControl.GetloginName()) > maxNoOfRuns)
			{
				string warning = "Maximum number of runs per user is reached.\r\nYour CAP license only allows to have ";
				// For example, maxNoOfRuns 1 with two runs open gives the "one run per user" text.
				if (maxNoOfRuns == 1)
					warning += "one run per user.";
				else
					warning += maxNoOfRuns.ToString() + " runs per user.";

				MessageBox.Show(warning, LicControl.CompanyID);
				return true;
			}

			return false;
		}

		/// <summary>
		/// A null warning means the file is valid. Otherwise the helper check gets a chance, and an
		/// empty warning fails without showing any message.
		/// </summary>
		public bool IsValidForLocalLicense(string securityDataFile, bool noWarning)
        {
            string warning = ReadLocalControlFile(securityDataFile);
			if (warning == null)
				return true;

			if (IsDongleKeyValid())
				return true;

			if (!noWarning && warning.Trim().Length > 0)
				MessageBox.Show(warning);

			return false;
		}

		/// <summary>
		/// Returns null when valid, an empty string when the file gave nothing readable or has a
		/// key version of 1 or lower, and otherwise a message. If the check fails and the key is
		/// expired past the given margin, the file is deleted.
		/// </summary>
		private string ReadLocalControlFile(string securityDataFile)
		{
			string warning = "";

			TimeAlarmG = new TimeAlarm(securityDataFile);

			// Cleared first, so a failed read never leaves an earlier key in place.
			ProgramUtil.UserTimeKey = null;

			if (TimeAlarmG.Read() > 0 &&
				TimeAlarmG.timeKey.TimeKeyVersion > TimeKey.TIME_KEY_VERSION_1)
			{
				warning = TimeAlarmG.IsValidForLocalLicense(0, 4);

				if (warning == null)
				{
					// Set before the clock and node checks, so it stays set even when those checks
					// produce a warning.
					ProgramUtil.UserTimeKey = TimeAlarmG.timeKey;				
					// A config file written later than now points to a clock set back. Without
					// that, level below 2 has no node limit, and levels 2 to 9 cap the node count.
					// For example, level 3 with 250 nodes warns and level 3 with 150 returns null.
					// Levels above 9 reach the final else and return null.
					if ( FileUtil.IsFileLaterThanNow(ProgramUtil.ApplicationDataFolder + "\\CapViewUser.cfg") ||
						 FileUtil.IsFileLaterThanNow(ProjectUtil.GetFullName("CapViewProj.cfg")) )
					{
						warning = "There is a clock time issue. Please contact SOLVETIX, Inc. for more information. (6)";
					}
					else if (TimeAlarmG.timeKey.LevelOfSecurity < 2)
						return null;
					
					else if (TimeAlarmG.timeKey.LevelOfSecurity == 2 &&
				             DbNode.List.Count > 100)
						warning = "CapView exceeds its limit of 100 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
					else if (TimeAlarmG.timeKey.LevelOfSecurity == 3 &&
                            DbNode.List.Count > 200)
                        warning = "CapView exceeds its limit of 200 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 4 &&
                            DbNode.List.Count > 500)
                        warning = "CapView exceeds its limit of 500 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 5 &&
                             DbNode.List.Count > 1000)
                        warning = "CapView exceeds its limit of 1000 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 6 &&
                            DbNode.List.Count > 2000)
                        warning = "CapView exceeds its limit of 2000 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 7 &&
                            DbNode.List.Count > 5000)
                        warning = "CapView exceeds its limit of 5000 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 8 &&
                           DbNode.List.Count > 10000)
                        warning = "CapView exceeds its limit of 10000 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else if (TimeAlarmG.timeKey.LevelOfSecurity == 9 &&
                            DbNode.List.Count > 20000)
                        warning = "CapView exceeds its limit of 20000 nodes. Please contact SOLVETIX, Inc. for more information. (7)";
                    else
                        return null;
				}
            
				else if (TimeAlarmG.IsExpiredForLocalLicense(4))
					File.Delete(securityDataFile);
			}

			return warning;
		}  

		/**
		* User must install a key to get the dongle key to be valid 
		*/ 
		private bool IsDongleKeyValid()
		{
			// Decided once per reset, either from a matching domain name or from an email
			// containing one of the listed fragments.
			if (MayHasKey == -1)
			{
				if (Environment.UserDomainName != null)
				{
					string userDomainName = Environment.UserDomainName.ToUpper();
					if (userDomainName.Equals("CUSTOMERDOMAIN") ||
						userDomainName.Equals("CT"))
						MayHasKey = 1;
				}
				string email = GS.GetString(CapPropList.USER_EMAIL_ADDRESS);
				if (email != null)
				{
					email = email.ToLower();
					if (email.Contains("support@vendor.example") ||
						email.Contains("@customer-a.example") ||
						email.Contains("@customer-b.example") ||
						email.Contains("@customer-c.example") ||
						email.Contains("customer-d.example") ||
						email.Contains("@customer-e.example")
						)
					    MayHasKey = 1;
				}
			}

			// Without a match the cache becomes 0, so the lookups are not repeated.
			if (MayHasKey == -1)
				MayHasKey = 0;
			
			if (MayHasKey != 1)
				return false;

			bool isValid = false;
			
			try
			{
				string appFolder = ApplicationDataFolder;
				if (!Directory.Exists(appFolder))
					return false;
				
				// The helper must sit next to the running executable; a copy of it is run from the
				// application data folder.
				string originalExeFile = FileUtil.GetFullName(FileUtil.GetValidFolder(Application.ExecutablePath), "PreSeaStar.exe");
				if (!File.Exists(originalExeFile))
					return false;

				string currentFolder = System.Environment.CurrentDirectory;
				// The working directory changes to the data folder and is restored at the end of
				// the normal path.
				Directory.SetCurrentDirectory(appFolder);
                
				string securityExeFile = FileUtil.GetFullName(appFolder, "PreSeaStar.exe");
				// Check each time.........
				if (File.Exists(securityExeFile))
				{
					DateTime orgTime = File.GetLastWriteTime(securityExeFile);
					DateTime newTime = File.GetLastWriteTime(originalExeFile);
					// The copy is replaced whenever its write time differs from the installed
					// helper's.
					if (!orgTime.Equals(newTime))
						File.Delete(securityExeFile);
				}
				
				if (!File.Exists(securityExeFile))
					File.Copy(originalExeFile, securityExeFile);

				string fileName = FileUtil.GetFullName(appFolder, "SSModel.pre"); 

				// Any old output is removed, trying up to three times with 100 ms pauses, so a
				// stale file is not read as fresh output.
				for (int i = 0; File.Exists(fileName) && i < 3; i++)
				{
					File.Delete(fileName);
					System.Threading.Thread.Sleep(100);
				}

				ProcessStartInfo psi = new ProcessStartInfo(securityExeFile, "1215");
				psi.WorkingDirectory = appFolder;
				psi.CreateNoWindow = true;
						
				// With 0 cycles, doesSecurityFileExist checks exactly once after the helper exits,
				// without waiting.
				int noOfCycles = 0;
				isValid = DongleCheck(psi, fileName, noOfCycles);

				if (isValid)
					isValid = IsFileValid1(fileName);

				// The output is deleted after reading so it cannot be reused by a later check.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}

				if (File.Exists(fileName))
				{
					DateTime orgTime = File.GetLastWriteTime(fileName);
					MessageBox.Show("Fail to delete file 1:" + orgTime.ToLongDateString() + " " + orgTime.ToLongTimeString()); 
				}

				
				Directory.SetCurrentDirectory(currentFolder);
			}
			catch ( Exception ex )
			{
				MessageBox.Show(ex.StackTrace, ex.Message);
			}
			return isValid;		
		}

		private bool DongleCheck(ProcessStartInfo psi, string fileName, int nuOfTimes)
		{
			Process p = Process.Start(psi);
			// Blocks until the helper exits, so the output file is complete before it is checked.
			p.WaitForExit();	
			return doesSecurityFileExist(fileName, nuOfTimes);
		}

		/// <summary>
		///   Waiting until the file exists for a given time
		/// </summary>

		private bool doesSecurityFileExist(string fileName, int noOfCylces)
		{
			// With noOfCylces 3 and no file ever appearing, there are four checks and 300 ms of
			// sleep in total.
			bool found = File.Exists(fileName);
			for (int i = 0; !found && i < noOfCylces; i++)
			{
				System.Threading.Thread.Sleep(TIME_WINDOW);
				found = File.Exists(fileName);
			}
			return found;	
		}

		/// <summary>
		///  This method helps to verify the program is external started 
		///  rather then copy a fake file from other computer
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private bool IsFileValid1(string fileName)
		{
			bool isValid = false;
			FileStream fs = new FileStream(fileName, FileMode.Open);
			BinaryReader br = new BinaryReader(fs);
			try
			{
				long difference = 11644473600;
				br.ReadInt32();
				br.ReadChar();
				br.ReadChar();
				br.ReadChar();

				long t = DateTime.Now.ToFileTime();
				// ToFileTime counts 100 ns ticks, so dividing by 10,000,000 gives whole seconds.
				t = t/10000000;

				long diff = br.ReadInt32() + TIME_SEED + difference;
				int sign  = br.ReadInt32();
				long sec  = br.ReadInt32() + TIME_SEED + difference;
				
				if (sign == 0 ||  (sign == 1 && sec > t))
				{
				   long diff1 = t-diff; 
				   if (diff1 < TIME_WINDOW)
					   isValid = true;
				   else
					   MessageBox.Show("Security number too long " + diff1.ToString());
				}
			}
			catch ( Exception ex )
			{
				// A short or malformed file throws, is reported, and leaves the result false; the
				// finally block still closes both readers.
				MessageBox.Show(ex.StackTrace + ex.Message);
			}
			finally
			{
				br.Close();
				fs.Close();
			}
			
			return isValid;
		}
		/// <summary>
		/// Refuses while SeaStar runs, while another CapView runs (the count includes this one), or
		/// while the license is offline, and only then asks for confirmation.
		/// </summary>
		public bool RemoveLicense()
		{
			if (ProcessUtil.GetProcessNamesLike("SeaStar").Count > 0)
			{
				MessageBox.Show("You cannot remove License only when SeaStar is running.");
				return false;
			}
			else if (ProcessUtil.GetProcessNamesLike("CapView").Count > 1)
			{
				MessageBox.Show("You can remove License only when no other CapView is running.");
				return false;
			}
			else if (LicControl != null && IsLincenseOfflined())
			{
				MessageBox.Show("Release your offline license before removing your license");
				return false;
			}

            string cmsg = "If a project is opened now, you will not be able to save this openning project data after the " +
                    "License is removed. Do you really want to remove your license?";
            DialogResult dr = MessageUtil.Confirmation(cmsg);
            if (!DialogResult.Yes.Equals(dr))
                return false;

			return RemoveLicenseWithoutWarning();
		}

		/// <summary>
		/// Offline means a company license with no connection and an existing security file.
		/// </summary>
		public bool IsLincenseOfflined()
		{
			return LicControl.CompanyLicenseButNoConnection() &&
				   File.Exists(SecurityDataFile);
		}

		public bool RemoveLicenseWithoutWarning()
		{
			// Local, individual or missing controls just delete both files. Every other type goes
			// through RemoveMyWebLicense, which returns false for a trial type because it matches
			// neither branch there.
			if (LicControl == null || LicControl.LicenseType == BaseLicenseControl.LOCAL_LICENSE_TYPE
				|| LicControl.LicenseType == BaseLicenseControl.INDIVIDUAL_WEB_LICENSE_TYPE)
			{
				RemoveBothSecurityFiles();
				MayHasKey = -1;
				return true;
			}
			else
				return RemoveMyWebLicense();
		}

		public bool RemoveMyWebLicense()
		{
			bool isRemoved = false;
			if (LicControl != null)
			{
				// An individual license counts as removed when a user object is present. A company
				// license counts as removed only if the server release succeeds.
				if (LicControl.LicenseType == BaseLicenseControl.INDIVIDUAL_WEB_LICENSE_TYPE)
				{
					if (LicControl.IndividualUser != null)
						isRemoved = true;
				}
				else if (LicControl.LicenseType == BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE)
				{
					if ( LicControl.ReleaseCompanyWebLicense() )
						isRemoved = true;
				}
			}
			if (isRemoved)
			{
				// Only the per-user file is deleted here; the program-wide file is kept.
				RemoveUserSecurityFileOnly();
				ResetToLocalControl();
				MayHasKey = -1;
			}

			return isRemoved;
		}

		/// <summary>
		/// The change is saved to user properties, so the local license type persists after this
		/// session.
		/// </summary>
		public void ResetToLocalControl()
		{
			if (LicControl != null)
			{
				LicControl.CompanyID = null;
				LicControl.LicenseType = BaseLicenseControl.LOCAL_LICENSE_TYPE;
			}

			GS.UserProp.Put(CapPropList.ASSIGNED_LICENSE_ID, null);
			GS.UserProp.Put(CapPropList.LICENSE_TYPE, BaseLicenseControl.LOCAL_LICENSE_TYPE);
			DbStatic.SaveUserProperties();
		}
	}
}
