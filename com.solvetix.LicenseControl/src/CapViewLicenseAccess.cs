/*
 * Chooses a web license host, reads the license records for a company ID or for the local user
 * from it, and manages seats and offline checkouts for a company license. The static access class
 * holds host state for the whole process: SetLicenseSite orders the two hosts, setServer probes
 * them once and caches the winner, and GetMyLicenseData builds a BaseLicenseControl bound to that
 * host and runs its ReadData. BaseLicenseControl keeps the resolved LicenseType, and that value
 * decides which record later queries consult: IndividualUser, CompanyLicense with CurrentUsers, or
 * UnregisteredUser. CompanyLicenseFileData and CompanyPasscodeFile parse the line lists that
 * server scripts return, and CompanyUserID matches user entries by their assigned license ID.
 */
using System;
using System.Windows.Forms;

namespace com.solvetix.LicenseControl
{
    /// <summary>
    /// Static entry point. All of its state is static, so every caller in the process shares one
    /// host choice.
    /// </summary>
    public class CapViewLicenseAccess
    {
        // Username and passcode for acccessig web and FTP servers
        //
        private static string LicenseControlHttpUserName1 = "<license-user>";
        private static string LicenseControlHttpPasscode1 = "<license-passcode>";
        private static string LicenseControlHttpUserName2 = "<license-user>";
        private static string LicenseControlHttpPasscode2 = "<license-passcode>";

        // just to access and not to be changeable
        //
        private const string HttpFolder1 = "https://license1.example/ssl/CapView/LicenseControl/";
        /// <summary>
        /// Base folders of site 1 and site 2. The primary and backup fields below copy these, and
        /// script paths are appended to them directly, which is why each ends with a slash.
        /// </summary>
        private const string HttpFolder2 = "https://www.license2.example/CapView/LicenseControl/";

        // To use site in priority, set LicenseSiteControl to 1 (default) or 2.
        // To use site 2 in priority, set LicenseSiteControl to 0.
        //
        private static string priHttpFolder = HttpFolder1;
        /// <summary>
        /// Primary and backup hosts, each with its credential pair. SetLicenseSite swaps the two
        /// sets as a whole, so the fields of one role always come from the same site.
        /// </summary>
        private static string bacHttpFolder = HttpFolder2;
        private static string LicenseControlHttpUserName = LicenseControlHttpUserName1;
        private static string LicenseControlHttpPasscode = LicenseControlHttpPasscode1;
        private static string bacLicenseControlHttpUserName = LicenseControlHttpUserName2;
        private static string bacLicenseControlHttpPasscode = LicenseControlHttpPasscode2;
        /// <summary>
        /// Folder that requests actually go to. It starts as the primary chosen by the field
        /// initializers and only setServer changes it, so calling SetLicenseSite alone does not
        /// move it.
        /// </summary>
        private static string LicenseControlHttpFolder = priHttpFolder;

        /// <summary>
        /// Besides choosing the order, values above 1 let setServer fall back to the backup. 1
        /// tries only site 1, 2 tries site 1 then site 2, 3 or more tries site 2 then site 1, and 0
        /// or below tries only site 2.
        /// </summary>
        private static int LicenseSiteControl = 1;
        /// <summary>
        /// Set once a host answers. After that, setServer returns at once and never probes again
        /// for the life of the process.
        /// </summary>
        private static bool serverIsSet = false;

        public static void SetLicense(string companyID)
        {
            FrmLicenseControl form;
            // Opens the license form modally with whatever folder and credentials the static
            // fields hold at that moment. It does not call setServer itself.
            form = new FrmLicenseControl(companyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode);
            form.ShowDialog();
        }

        // For license site control
        //  licenseSiteControl = 1 or 2: more priority goes to the 1st site
        //  otherwise: more priority goes to the 2nd site
        //
        public static void SetLicenseSite(int licenseSiteControl)
        {

            // The raw value is kept because setServer reads it again to decide whether a fallback
            // host may be tried.
            LicenseSiteControl = licenseSiteControl;
            if (licenseSiteControl == 1 || licenseSiteControl == 2)
            {
                priHttpFolder = HttpFolder1;
                LicenseControlHttpUserName = LicenseControlHttpUserName1;
                LicenseControlHttpPasscode = LicenseControlHttpPasscode1;
                bacHttpFolder = HttpFolder2;
                bacLicenseControlHttpUserName = LicenseControlHttpUserName2;
                bacLicenseControlHttpPasscode = LicenseControlHttpPasscode2;
            }
            else
            {
                priHttpFolder = HttpFolder2;
                LicenseControlHttpUserName = LicenseControlHttpUserName2;
                LicenseControlHttpPasscode = LicenseControlHttpPasscode2;
                bacHttpFolder = HttpFolder1;
                bacLicenseControlHttpUserName = LicenseControlHttpUserName1;
                bacLicenseControlHttpPasscode = LicenseControlHttpPasscode1;
            }
        }

        /// <summary>
        /// Returns null when no host answered or when building or reading throws. Otherwise the
        /// object is returned even if ReadData found no license; in that case its LicenseType is
        /// the negated assumed type.
        /// </summary>
        public static BaseLicenseControl GetMyLicenseData(string companyID, int licenseType)
        {
            if (!setServer()) return null;
            try
            {
                // The server-side individual and current-user lookups match against this identity:
                // domain, machine, CPU info and login.
                BaseLicenseControl myLC = new BaseLicenseControl(companyID, Environment.UserDomainName, Environment.MachineName,
                    TimeAlarm.CpuInfo(), Environment.UserName, LicenseControlHttpFolder,
                    LicenseControlHttpUserName, LicenseControlHttpPasscode, licenseType);
                myLC.ReadData();
                return myLC;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Probes the primary host by reading its configuration. If that fails and
        /// LicenseSiteControl exceeds 1, it probes the backup; on backup success it switches the
        /// active folder and credentials to the backup pair and tells the user. Failures show a
        /// message only when DebugOption is 1. A false result is not cached, so the next call
        /// probes again.
        /// </summary>
        private static bool setServer()
        {
            if (serverIsSet)
            {
                return true;
            }
            if (com.solvetix.UtilG.WebUtil.ReadConfiguration(priHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode))
            {
                LicenseControlHttpFolder = priHttpFolder;
                serverIsSet = true;
            }
            else
            {
                if (BaseLicenseControl.DebugOption == 1)
                {
                    com.solvetix.UtilG.MessageUtil.BadData("Failed to read a configugration file from web license 1st host.");
                }
                if (LicenseSiteControl > 1)
                {
                    if (com.solvetix.UtilG.WebUtil.ReadConfiguration(bacHttpFolder, bacLicenseControlHttpUserName, bacLicenseControlHttpPasscode))
                    {
                        // The folder and both credentials move together, so later requests
                        // authenticate against the host they are sent to.
                        LicenseControlHttpFolder = bacHttpFolder;
                        LicenseControlHttpUserName = bacLicenseControlHttpUserName;
                        LicenseControlHttpPasscode = bacLicenseControlHttpPasscode;
                        serverIsSet = true;
                        com.solvetix.UtilG.MessageUtil.Confirmation("Use web license 2nd host.");
                    }
                    else
                    {
                        if (BaseLicenseControl.DebugOption == 1)
                        {
                            com.solvetix.UtilG.MessageUtil.BadData("Failed to read a configugration file from web license 2nd host.");
                        }
                    }
                }
                else
                {
                    if (BaseLicenseControl.DebugOption == 1)
                    {
                        com.solvetix.UtilG.MessageUtil.BadData("Failed to read a configugration file from web license 1st host. 2nd host is not set to use.");
                    }
                }
            }
            return serverIsSet;
        }
    }

    /// <summary>
    /// Holds the license state for one company ID and one machine identity, and most methods below
    /// branch on LicenseType. After ReadData, 1 means company, 2 individual and 3 unregistered. A
    /// negative value is an assumed type that could not be read.
    /// </summary>
    public class BaseLicenseControl
    {
        // Debug Option
        public static int DebugOption = 0;      // 0: debug off, 1: debug on
        /// <summary>
        /// Static switches shared by every instance. When DebugOption is 1, read failures and extra
        /// progress lines appear in message boxes and the status box.
        /// </summary>
        public static int WebLicenseOption = 0; // 0: web license on, 1: web license off

        // License types (values of LicenseType; a negative value is a type whose data could not be read)
        public const int LOCAL_LICENSE_TYPE = 0;
        public const int COMPANY_WEB_LICENSE_TYPE = 1;
        public const int INDIVIDUAL_WEB_LICENSE_TYPE = 2;
        public const int TRIAL_WEB_LICENSE_TYPE = 3;

        // Base license control object
        //
        // Host name and file name of a website
        //
        private string LicenseControlHttpFolder;

        // Username and passcode for acccessig web and FTP servers
        //
        private string LicenseControlHttpUserName;
        private string LicenseControlHttpPasscode;

        // Company license data
        //
        public string CompanyID;

        // Basic individual data
        //
        private string DomainName = null;
        /// <summary>
        /// Identity of the checking machine, captured once in the constructor. Later lookups in
        /// CurrentUsers and in the individual file use these values. The release methods and
        /// CheckOutMyLicense are the exception: they read the environment again.
        /// </summary>
        private string MachineName = null;
        private string CPUID = null;
        private string LoginName = null;

        // User types
        //
        public IndividualUserLicenseFile UnregisteredUser;
        /// <summary>
        /// CompanyLicense is replaced on every company read attempt, even one that then fails.
        /// CompanyPassCode and CurrentUser are set only after the company record has been read and
        /// found valid.
        /// </summary>
        public CompanyLicenseFileData CompanyLicense;
        public CompanyPasscodeFile CompanyPassCode;
        public UserLicense CurrentUser;
        // Current users
        //
        public IndividualUserLicenseFile IndividualUser;
        /// <summary>
        /// Created up front so that UpdateCurrentUsers and the release methods can use it even when
        /// no company read has happened.
        /// </summary>
        public CurrentUsersFileData CurrentUsers = new CurrentUsersFileData();

        // License Type
        public int LicenseType = 3;

        // Function members

        // Initialize
        //
        public BaseLicenseControl(string companyID, string domainName, string machineName, string cpuID, string loginName,
            string lcHttpFolder, string lclHttpUserName, string lcHttpPasscode, int assumedLicenseType)
        {
            // Only stores values; nothing is read from the network until ReadData or another read
            // method runs. Until then, LicenseType holds the type the caller assumed.
            LicenseControlHttpFolder = lcHttpFolder;
            LicenseControlHttpUserName = lclHttpUserName;
            LicenseControlHttpPasscode = lcHttpPasscode;

            CompanyID = companyID;
            DomainName = domainName;
            MachineName = machineName;
            CPUID = cpuID;
            LoginName = loginName;
            LicenseType = assumedLicenseType;

        }

        // Read license data from the web license site
        //
        public bool ReadData()
        {
            // A null ID returns false without touching LicenseType, unlike the failure path at the
            // end.
            if (CompanyID == null)
            {
                return false;
            }
            // The status box stays open during the reads, and each return path after this point
            // closes it.
            com.solvetix.UtilG.FrmStatusBox statusBox = new com.solvetix.UtilG.FrmStatusBox("License Control");
            statusBox.NextMessage("Reading License Information ...");
            // With an assumed type of 2 or 3 the order is individual, then company. With an
            // assumed type of 1 it is company, then individual through the block further down.
            if (LicenseType != 1)  // Unless a company license is assumed, priority goes to an individual license.
            {
                if (DebugOption == 1)
                    statusBox.NextMessage("1 Reading individual license data for ID = " + CompanyID);
                if (ReadIndividual(CompanyID))
                {
                    statusBox.Exit();
                    LicenseType = 2;
                    return true;
                }
            }
            if (ReadCompanyUser())
            {
                statusBox.Exit();
                LicenseType = 1;
                return true;
            }
            // Reached only after the company read failed. For assumed types other than 1, the
            // individual file was already tried above, so it is not read twice.
            if (LicenseType == 1) // If priority goes to company license
            {
                if (DebugOption == 1)
                    statusBox.NextMessage("2 Reading company license data for ID = " + CompanyID);
                if (ReadIndividual(CompanyID))
                {
                    statusBox.Exit();
                    LicenseType = 2;
                    return true;
                }
            }

            // Negation records which assumed type failed. For example, 1 becomes -1, which
            // CompanyLicenseButNoConnection reports, and 3 becomes -3. An assumed 0 stays 0.
            LicenseType = -Math.Abs(LicenseType);
            statusBox.Exit();
            return false;
        }

        // Read data of unregistered user from FTP, if no such file exists then craete it in the license site
        //
        public bool ReadUnregisteredData()
        {
            // Separate path from ReadData. It tries this machine's existing unregistered record
            // first and uploads a new one only when none can be read. Either success sets
            // LicenseType to 3.
            if (ReadUnregisteredUser())
            {
                return true;
            }
            return CreateAnUnregisteredUser();
        }

        public bool ReadConfiguration()
        {
            // Uses this instance's folder and credentials, so it checks the host that was chosen
            // when the instance was built.
            return com.solvetix.UtilG.WebUtil.ReadConfiguration(LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode);
        }

        private bool ReadIndividual(string companyID)
        {

            // Builds a new record object on every call, so IndividualUser holds the last attempt
            // even when that attempt failed.
            IndividualUser = new IndividualUserLicenseFile(companyID, DomainName, MachineName, CPUID, LoginName);
            if (IndividualUser.ReadRegisteredData(LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode))
            {
                LicenseType = 2;
                return true;
            }
            return false;
        }

        // Read data from the web license site
        //
        private bool ReadCompanyUser()
        {
            // Rejects an empty ID as well as null, whereas ReadData checks only for null.
            if (CompanyID == null || CompanyID.Length == 0)
            {
                return false;
            }
            CompanyLicense = new CompanyLicenseFileData();
            // Fails both when the server returns no usable data and when the company license has
            // expired, because CompanyLicenseFileData.ReadData ends with its validity check.
            if (!CompanyLicense.ReadData(CompanyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode))
            {
                return false;
            }
            // The results of the passcode read and the user-list read are not checked, so the
            // company path succeeds once the license itself is valid.
            ReadCompanyPassCode();
            UpdateCurrentUsers();
            // CurrentUser is null when this machine and login have no entry in the list yet.
            CurrentUser = CurrentUsers.GetUser(CompanyID, DomainName, MachineName, LoginName);
            LicenseType = 1;
            return true;
        }

        private void ReadCompanyPassCode()
        {
            CompanyPassCode = new CompanyPasscodeFile();
            CompanyPassCode.ReadData(CompanyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode);
        }

        // Update current user ids
        //
        public bool UpdateCurrentUsers()
        {
            // Replaces the list with what the server returns. Callers that add or remove entries
            // re-read first so that they work on the latest list.
            return CurrentUsers.ReadData(CompanyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode);
        }

        private bool ReadUnregisteredUser()
        {
            // The empty company ID marks this record as not tied to any company.
            UnregisteredUser = new IndividualUserLicenseFile("", DomainName, MachineName, CPUID, LoginName);
            if (UnregisteredUser.ReadUnregisteredData(LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode))
            {
                LicenseType = 3;
                return true;
            }
            return false;
        }

        private bool CreateAnUnregisteredUser()
        {
            UnregisteredUser = new IndividualUserLicenseFile("", DomainName, MachineName, CPUID, LoginName);
            if (UnregisteredUser.FtpToUnregisteredFile(LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode))
            {
                LicenseType = 3;
                return true;
            }
            return false;
        }

        public UserLicense CreateCompanyUserLicense()
        {
            return new UserLicense(CompanyID, CPUID, DomainName, MachineName, LoginName, null, null);
        }

        public bool IsOfflineAllowed()
        {
            // A valid license is required first. After that, a company license needs a positive
            // offline-day allowance and an individual license needs some days left before
            // expiration. Unregistered and negative types are never allowed.
            if (!IsLicenseValid())
            {
                return false;
            }
            if (LicenseType == 1)
            {
                return CompanyLicense.IsOfflineAllowed();
            }
            else if (LicenseType == 2)
            {
                return IndividualUser.License.GetNoOfDaysToExpiration() > 0;
            }
            return false;
        }

        public bool CompanyLicenseButNoConnection()
        {
            // True only for a non-empty company ID whose assumed company read failed, which
            // ReadData marks as -1.
            if (CompanyID == null || CompanyID.Length == 0)
            {
                return false;
            }
            if (LicenseType == -1) return true;
            return false;
        }

        public bool IsValidWebLicense()
        {
            // Unlike IsLicenseValid, this requires a company ID for every type and never accepts
            // an unregistered license of type 3.
            if (CompanyID == null || CompanyID.Length == 0) return false;
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.IsLicenseValid(7);
                }
            }
            else if (LicenseType == 1)
            {
                if (CompanyLicense != null && CompanyLicense.IsLicenseValid()) return true;
            }
            return false;
        }

        public bool IsLicenseValid()
        {
            // Dispatches on the type ReadData settled on. A type whose record object is null
            // counts as invalid, and so does a zero or negative type.
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.IsLicenseValid(7);
                }
            }
            else
            {
                if (LicenseType == 1)
                {
                    if (CompanyID == null || CompanyID.Length == 0)
                    {
                        return false;
                    }
                    if (CompanyLicense == null || !CompanyLicense.IsLicenseValid())
                    {
                        return false;
                    }
                    return true;
                }
                else if (LicenseType == 3)
                {
                    if (UnregisteredUser != null)
                    {
                        return UnregisteredUser.IsLicenseValid(7);
                    }
                }
            }
            return false;
        }

        // Obtain the number of offline days
        //
        public int GetMaxNoOfOfflineDays()
        {
            // Starts at 0, so unregistered, failed and unknown types report no offline days.
            int maxNoOfOfflineDays = 0;
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    maxNoOfOfflineDays = IndividualUser.GetMaxNoOfOfflineDays();
                }
            }
            else if (LicenseType == 1)
            {
                // Any negative count from the license records is clamped to 0 just below.
                maxNoOfOfflineDays = CompanyLicense.GetMaxNoOfOfflineDays();
            }
            if (maxNoOfOfflineDays < 0)
            {
                maxNoOfOfflineDays = 0; // The license control scemetics is expired!
            }
            return maxNoOfOfflineDays;
        }

        // Obtain the number of computers allowed for each user
        //
        public int GetMaxNoOfRunsPerUser()
        {
            // Returns the per-user seat count from whichever license record the type selects, or 0
            // when no record applies.
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.License.MaxNoOfSeatsPerUser;
                }
            }
            else if (LicenseType == 1)
            {
                return CompanyLicense.License.MaxNoOfSeatsPerUser;
            }
            return 0;
        }

        // Print current user information
        //
        public bool PrintCompanyCurrentUsers()
        {
            // Re-reads the list first so the window shows the server's current entries. The form
            // opens without blocking. If the read fails, nothing is shown and the method returns
            // false.
            if (UpdateCurrentUsers())
            {
                com.solvetix.UtilG.FrmTextBoxMessageOnly form =
                    new com.solvetix.UtilG.FrmTextBoxMessageOnly("N: Compnay ID, Domain Name, Machine Name, Login Name, User Name, Offline Expiration\r\n"
                    + CurrentUsers.PrintCurrentUsersInfo(), "List of Current Users Information");
                form.Show();
                return true;
            }
            return false;
        }
        public bool IsValidOfflineToRelease(UserLicense user)
        {
            // A missing user cannot be released. An offline checkout can be released only by the
            // login that holds it, while an online entry of any login passes.
            if (user == null) return false;
            if (user.IsOffline() && !user.LoginName.Equals(Environment.UserName))
            {
                MessageBox.Show("You cannot release an offline license for others.");
                return false;
            }
            return true;
        }
        public bool ReleaseCompanyWebLicense()
        {
            // Releases by the current environment identity, not by the identity captured in the
            // constructor.
            return ReleaseCompanyWebLicense(CompanyID);
        }

        public bool ReleaseCompanyWebLicense(string companyId)
        {
            return ReleaseCompanyLicense(companyId, Environment.UserDomainName, Environment.MachineName, Environment.UserName);
        }

        public UserLicense GetValidUserForRelease(string companyId, string domainName, string machineName, string userName)
        {
            // Only company licenses have a shared user list to release from.
            if (LicenseType != 1)
            {
                return null;
            }
            UserLicense user = CurrentUsers.GetUser(companyId, domainName, machineName, userName);
            if (IsValidOfflineToRelease(user))
            {
                return user;
            }
            return null;
        }

        public bool ReleaseCompanyLicense(string companyId, string domainName, string machineName, string userName)
        {
            // The result is true unless writing the users file fails. A failed re-read, an empty
            // list or no matching entry all return true.
            if (!UpdateCurrentUsers())
            {
                return true;
            }
            if (CurrentUsers != null && (CurrentUsers.UserLicenses.Count > 0))
            {
                // The file is written only when an entry was actually removed, and no current user
                // is passed with it.
                if (CurrentUsers.Remove(companyId, domainName, machineName, userName) != null)
                {
                    return CurrentUsers.UpdateUsersFile(companyId, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode, null);
                }
            }
            return true;
        }

        public bool ReleaseLicense(UserLicense user)
        {
            // The user's assigned license ID serves as the company ID when matching the entry to
            // remove.
            return ReleaseCompanyLicense(user.AssignedLicenseID, user.DomainName, user.MachineName, user.LoginName);
        }

        #region Functions for offline use
        public static bool GetAndVerifyPasscode(string passCode, string companyID)
        {
            string dialogMessage = null;
            // The dialog is titled for the company only when an ID is given; with a null ID the
            // dialog receives a null message.
            if (companyID != null)
            {
                dialogMessage = "Password Dialgoue for " + companyID;
            }
            com.solvetix.UtilG.FrmGetPassword passwordForm = new com.solvetix.UtilG.FrmGetPassword(dialogMessage);
            return passwordForm.GetAndVerifyPasscode(passCode, 4);
        }

        // This functioin is used to check out a company license for application desktop.
        // So it uses all environmental configuration for the current desktop.
        //
        public bool CheckOutLicense(string yourName, string offlineExpiration)
        {
            // Checkout works only on a company license and requires the company passcode. The
            // identity captured in the constructor is then checked out.
            if (LicenseType != 1)
            {
                return false;
            }
            if (CompanyPassCode == null || !GetAndVerifyPasscode(CompanyPassCode.Passcode, CompanyID))
            {
                return false;
            }
            return CheckOutLicenseWithoutPasscode(CompanyID, CPUID, DomainName, MachineName, LoginName, yourName, offlineExpiration);
        }

        public string GetAllowableOfflineExpirationDate()
        {
            // For example, an allowance of 10 days gives now plus 10 days, formatted as a short
            // date in the current culture. With no allowance, the result is today's date.
            int maxNoOfOfflineDays = GetMaxNoOfOfflineDays();
            System.DateTime dt = System.DateTime.Now;
            dt = dt.AddDays(maxNoOfOfflineDays);
            return dt.ToShortDateString();
        }
        public bool CheckOutMyLicense()
        {
            // Skips the passcode and uses the environment identity with no name and no offline
            // expiration. CurrentUser is refreshed from the list only when the checkout succeeds.
            if (CheckOutLicenseWithoutPasscode(CompanyID, CPUID, Environment.UserDomainName, Environment.MachineName, Environment.UserName, null, null))
            {
                this.CurrentUser = CurrentUsers.GetUser(CompanyID, Environment.UserDomainName, Environment.MachineName, Environment.UserName);
                return true;
            }
            return false;
        }
        // This function is used to check out a licence for offline use on another machine.
        //
        public bool CheckOutLicense(string companyID, string cpu, string domain, string machine, string login, string yourName
            , string offlineExpiration)
        {
            // Same passcode gate as the desktop overload, but for an identity supplied by the
            // caller, so a seat can be recorded for another machine.
            if (LicenseType != 1)
            {
                return false;
            }
            if (CompanyPassCode == null || !GetAndVerifyPasscode(CompanyPassCode.Passcode, companyID))
            {
                return false;
            }
            return CheckOutLicenseWithoutPasscode(companyID, cpu, domain, machine, login, yourName, offlineExpiration);
        }

        private bool CheckOutLicenseWithoutPasscode(string companyID, string cpu, string domain, string machine,
            string login, string yourName, string offlineExpiration)
        {
            if (LicenseType != 1)
            {
                return false;
            }

            // An expired company license refuses checkout with a message before the user list is
            // touched.
            if (!CompanyLicense.IsLicenseValid())
            {
                MessageBox.Show("Company license " + companyID + " expires already. Contact SOLVETIX, Inc. to extend your license.");
                return false;
            }

            // Drops any existing entry for this domain, machine and login first, so checking out
            // again replaces that seat instead of counting it twice. The list is the one last read
            // from the server.
            CurrentUsers.Remove(companyID, domain, machine, login);
            // For example, with MaxNoOfUsers 5 and five other entries, 5 <= 5 refuses; with four,
            // the new entry makes five. On refusal, the removal above stays only in memory and is
            // not written back.
            if (CompanyLicense.MaxNoOfUsers <= CurrentUsers.UserLicenses.Count)
            {
                MessageBox.Show("To use this program, please ask one of the following users to release a license*:\r\n\r\n"
                    + CurrentUsers.PrintCurrentUsersShortInfo() + ".\r\n\r\n*Note: To release the license, ask the target user to stop any SeaStar runs and then exit CapView program. If no SeaStar or CapvVew is running, the user needs to start CapView again and then exit it to release the previous retained license.", "License Information");
                return false;
            }

            // Adding and writing happen only after the seat count check passes, and the result of
            // the write is the checkout result.
            CurrentUsers.Add(companyID, cpu, domain, machine, login, yourName, offlineExpiration);
            return CurrentUsers.UpdateUsersFile(companyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode, CurrentUser);
        }

        // This function obtains expiration date for an offline user with a web license valid
        //
        public string ActivateOfflineLicense()
        {
            // Returns null whenever offline use is not allowed, which also covers invalid,
            // unregistered and failed types.
            if (!IsOfflineAllowed())
            {
                return null;
            }
            int maxNoOfOfflineDays = GetMaxNoOfOfflineDays();
            // An individual license needs no checkout, so the full allowance applies at once
            // without asking the user anything.
            if (LicenseType == 2)
            {
                System.DateTime dt = System.DateTime.Now;
                dt = dt.AddDays(maxNoOfOfflineDays);
                return dt.ToShortDateString();
            }

            // Company path. The entered name becomes the YourName that other users see in the seat
            // list. Cancelling either dialog returns null without checking anything out.
            com.solvetix.UtilG.FrmGetString formName = new com.solvetix.UtilG.FrmGetString("Input Your Name for others to know who you are");
            if (!DialogResult.OK.Equals(formName.ShowDialog()))
            {
                return null;
            }
            string yourName = formName.TextBox.Text;

            // Input is bounded between 0 and the allowance. For example, entering 3 gives now plus
            // 3 days as a short date, and entering 0 gives today.
            com.solvetix.UtilG.FrmGetInteger form = new com.solvetix.UtilG.FrmGetInteger("Input the number of days for your offline usage:", 0, maxNoOfOfflineDays);
            if (!DialogResult.OK.Equals(form.ShowDialog()))
            {
                return null;
            }
            double inputNoOfOfflineDays = Decimal.ToDouble(form.nudData.Value);
            System.DateTime dt2 = System.DateTime.Now;
            dt2 = dt2.AddDays(inputNoOfOfflineDays);
            string offlineExpiration = dt2.ToShortDateString();
            // This overload asks for the company passcode, and the date string is returned only if
            // the checkout was written.
            if (CheckOutLicense(yourName, offlineExpiration))
            {
                return offlineExpiration;
            }
            else
            {
                return null;
            }
        }
        public bool IsOfflineButWithOnlineAccessNow()
        {
            if (LicenseType == 1)
            {
                // Uses the list as last read. A non-empty offline expiration on this machine's own
                // entry means the seat was checked out for offline use.
                UserLicense user = CurrentUsers.GetUser(CompanyID, DomainName, MachineName, LoginName);
                if (user != null && user.OfflineExpiration != null && user.OfflineExpiration.Length > 0) return true;
            }
            return false;
        }
        // Remove offine licenses for a company license.
        //
        public bool RemoveOfflineLicense()
        {
            if (LicenseType == 1)
            {
                // Changes only an entry that currently carries an offline expiration. It re-reads
                // the list, adds the entry again with a null expiration and the same name, then
                // writes it back with the refreshed CurrentUser.
                UserLicense user = CurrentUsers.GetUser(CompanyID, DomainName, MachineName, LoginName);
                if (user != null && user.OfflineExpiration != null && user.OfflineExpiration.Length > 0)
                {
                    if (UpdateCurrentUsers())
                    {
                        CurrentUsers.Add(CompanyID, CPUID, DomainName, MachineName, LoginName, user.YourName, null);
                        CurrentUser = CurrentUsers.GetUser(CompanyID, DomainName, MachineName, LoginName);
                        return CurrentUsers.UpdateUsersFile(CompanyID, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode, CurrentUser);
                    }
                }
            }
            return false;
        }

        public string GetProcessId()
        {
            // Reads the processor ID from the individual record or from the company user entry.
            // Unregistered and failed types give null.
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.UserLc.ProcessorID;
                }
            }
            else if (LicenseType == 1)
            {
                if (CurrentUser != null)
                {
                    return CurrentUser.ProcessorID;
                }
            }
            return null;
        }

        public string GetloginName()
        {
            // Any type other than 1 or 2, including negative ones, uses the unregistered record.
            // The environment login is the last fallback.
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.UserLc.LoginName;
                }
            }
            else if (LicenseType == 1)
            {
                if (CurrentUser != null)
                {
                    return CurrentUser.LoginName;
                }
            }
            else
            {
                if (UnregisteredUser != null)
                {
                    return UnregisteredUser.UserLc.LoginName;
                }
            }
            return Environment.UserName;
        }
        #endregion

        #region For Company License Only
        public int GetLevelOfSecuritry()
        {
            // Types without a license record report 3.
            if (LicenseType == 2)
            {
                if (IndividualUser != null)
                {
                    return IndividualUser.License.LevelOfSecurity;
                }
            }
            else if (LicenseType == 1)
            {
                return CompanyLicense.License.LevelOfSecurity;
            }
            return 3;
        }

        public int GetMaxNoOfUsers()
        {
            // Non-company types count as a single user.
            if (LicenseType == 1)
            {
                return CompanyLicense.MaxNoOfUsers;
            }
            return 1;
        }
        #endregion
        public bool ResetCompanyPasscode()
        {
            // The old passcode must be verified in the new-password dialog before the second
            // new-password entry is sent to the server. The in-memory passcode changes only if the
            // server answers.
            if (LicenseType != 1)
            {
                return false;
            }
            com.solvetix.UtilG.FrmGetNewPassword form = new com.solvetix.UtilG.FrmGetNewPassword();
            if (!form.GetAndVerifyPasscode(CompanyPassCode.Passcode, 4))
            {
                return false;
            }
            return CompanyPassCode.HttpToFile(CompanyID, form.txtNew2.Text, LicenseControlHttpFolder, LicenseControlHttpUserName, LicenseControlHttpPasscode);
        }

        public static string GetHostDomainAddress()
        {
            string ip_Adress = null;
            string domainName = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string hostName = System.Net.Dns.GetHostName();
            // Returns null when no network is available. Otherwise it returns the text of the
            // local host's first IPv4 address, or null if the host has none.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }
            System.Net.IPHostEntry localhost = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            foreach (System.Net.IPAddress local in localhost.AddressList)
            {
                // Takes only IPv4 entries and stops at the first one, in the order DNS returns
                // them.
                if (local.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ip_Adress = local.ToString();
                    break;
                }
            }
            return ip_Adress;
        }
    }

    /// <summary>
    /// Company license record parsed from the server's line list. DataVersionNumber is stored, but
    /// Set accepts any value it finds.
    /// </summary>
    public class CompanyLicenseFileData
    {
        public const int CurrentVersionNumber = 0;

        public string CompanyLicenseID = "";
        public int DataVersionNumber;
        public LicenseInfo License = new LicenseInfo();
        public int MaxNoOfUsers;
        public int MaxNoOfOfflineDays;

        public CompanyLicenseFileData(){}
        public CompanyLicenseFileData(System.Collections.ArrayList lList)
        {
            Set(lList);
        }

        public void Initialize()
        {
            // Resets to an empty record before each read, so a failed read leaves zero users and
            // zero offline days.
            DataVersionNumber = CurrentVersionNumber;
            CompanyLicenseID = "";
            License = new LicenseInfo();
            MaxNoOfUsers = 0;
            MaxNoOfOfflineDays = 0;
        }

        public bool Set(System.Collections.ArrayList lList)
        {
            // Needs at least eight lines in a fixed order: version, company ID, control type,
            // level of security, user count, seats per user, offline days and expiration. An entry
            // that is not a string throws on the cast.
            if (lList == null)
            {
                return false;
            }
            if (lList.Count < 8)
            {
                return false;
            }

            DataVersionNumber = com.solvetix.UtilG.StringUtil.GetInt((string)lList[0]);
            License = new LicenseInfo();
            CompanyLicenseID = com.solvetix.UtilG.StringUtil.GetFirstValidSubString((string)lList[1]);
            License.ControlType = com.solvetix.UtilG.StringUtil.GetInt((string)lList[2]);
            License.LevelOfSecurity = com.solvetix.UtilG.StringUtil.GetInt((string)lList[3]);
            MaxNoOfUsers = com.solvetix.UtilG.StringUtil.GetInt((string)lList[4]);
            License.MaxNoOfSeatsPerUser = com.solvetix.UtilG.StringUtil.GetInt((string)lList[5]);
            MaxNoOfOfflineDays = com.solvetix.UtilG.StringUtil.GetInt((string)lList[6]);
            License.Expiration = com.solvetix.UtilG.StringUtil.GetFirstValidSubString((string)lList[7]);
            // Both version bounds default to 0 and are replaced only by an optional ninth or tenth
            // line that parses as a number. A line that fails to parse leaves 0, because TryParse
            // writes 0 on failure.
            License.LastVersion = License.FirstVersion = 0;
            if (lList.Count > 8)
            {
                double.TryParse(com.solvetix.UtilG.StringUtil.GetFirstValidSubString((string)lList[8]), out License.LastVersion);
            }
            if (lList.Count > 9)
            {
                double.TryParse(com.solvetix.UtilG.StringUtil.GetFirstValidSubString((string)lList[9]), out License.FirstVersion);
            }
            return true;
        }

        public bool DoesLicenseDataExist()
        {
            return License != null;
        }

        public bool IsLicenseValid()
        {
            return !IsLicenseExpired();
        }

        public bool IsOfflineAllowed()
        {
            return MaxNoOfOfflineDays > 0;
        }

        public bool IsLicenseExpired()
        {
            if (License == null)
            {
                return true;
            }
            return License.IsLicenseExpired(7);
        }

        public bool ReadData(string companyID, string licenseControlHttpFolder, string licenseControlHttpUserName, string licenseControlHttpPasscode)
        {
            Initialize();
            // The company ID is trimmed and all of its spaces are removed before it goes into the
            // query, so "AB 12 " is sent as "AB12".
            System.Collections.ArrayList list = com.solvetix.UtilG.WebUtil.ReadInStringArrayList(
                 licenseControlHttpFolder + "Companies//companyuser.php?userid=" + companyID.Trim().Replace(" ", "") + "&fileupdate="
                 , licenseControlHttpUserName, licenseControlHttpPasscode);
            if (list == null)
            {
                if (BaseLicenseControl.DebugOption == 1)
                {
                    com.solvetix.UtilG.MessageUtil.BadData("Fail to retrieve company data with ID " + companyID + ".");
                }
                return false;
            }
            // A cast failure inside Set lands in the catch, which always shows a message with the
            // first line received, whatever DebugOption is.
            try
            {
                if (!Set(list))
                {
                    if (BaseLicenseControl.DebugOption == 1)
                    {
                        string message = "No valid data can be retrieved for company ID " + companyID + ".";
                        if (list.Count == 1)
                        {
                            message = message + " Received Message = " + list[0].ToString();
                        }
                        com.solvetix.UtilG.MessageUtil.BadData(message);
                    }
                    return false;
                }
            }
            catch
            {
                com.solvetix.UtilG.MessageUtil.BadData("Not a valid license. Please send SOLVETIX, Inc. the following information: " + companyID + "-" + list[0].ToString());
                return false;
            }
            if (BaseLicenseControl.DebugOption == 1)
            {
                com.solvetix.UtilG.MessageUtil.Confirmation("Read company license data successfully for " + companyID + " from the web license server.");
            }
            // A record that parsed but has expired still returns false, which makes the company
            // path in ReadCompanyUser fail.
            return IsLicenseValid();
        }

        public int GetMaxNoOfOfflineDays()
        {
            return License.GetNoOfDaysToExpiration(MaxNoOfOfflineDays);
        }
    }

    /// <summary>
    /// Holds the company passcode read from, and written through, the server's passcode script.
    /// </summary>
    public class CompanyPasscodeFile
    {
        public const int CurrentVersionNumber = 0;

        public int DataVersionNumber;
        public string Passcode;

        public void Set(System.Collections.ArrayList lList)
        {
            // Fewer than two lines leaves the fields as Initialize set them, so Passcode stays
            // null.
            if (lList == null)
            {
                return;
            }
            if (lList.Count < 2)
            {
                return;
            }

            DataVersionNumber = com.solvetix.UtilG.StringUtil.GetInt((string)lList[0]);
            // Everything from the first '<' on is dropped before the first valid substring is
            // taken.
            string convertedList = ConvertToRemoveAfterLeftArrow((string)lList[1]);
            Passcode = com.solvetix.UtilG.StringUtil.GetFirstValidSubString(convertedList);
        }

        public static string ConvertToRemoveAfterLeftArrow(string list2)
        {
            // For example, "abc<br>" becomes "abc", and text without '<' is returned unchanged.
            int idx = list2.IndexOf("<");
            if (idx >= 0)
            {
                return list2.Substring(0, idx);
            }
            else
            {
                return list2;
            }
        }

        public void Initialize()
        {
            DataVersionNumber = CurrentVersionNumber;
            Passcode = null;
        }

        // Convert everything to bytes to write
        //
        public byte[] ToBytes()
        {
            // Always writes CurrentVersionNumber, not the version that was read, followed by the
            // passcode. Each line ends in CRLF, and the text is encoded as ASCII.
            string allText = CurrentVersionNumber.ToString() + "\r\n"
                           + Passcode + "\r\n";

            return System.Text.Encoding.ASCII.GetBytes(allText);
        }

        public string ToHTTPStrings(string pd)
        {
            return CurrentVersionNumber.ToString() + "\r\n"
                 + pd + "\r\n";
        }

        public bool ReadData(string companyId, string licenseControlHttpFolder, string licenseControlHttpUserName, string licenseControlHttpPasscode)
        {
            Initialize();
            System.Collections.ArrayList list = com.solvetix.UtilG.WebUtil.ReadInStringArrayList(
                licenseControlHttpFolder + "Companies//companypasscode.php?userid=" + companyId.Trim().Replace(" ", ""),
                licenseControlHttpUserName, licenseControlHttpPasscode);
            if (list == null)
            {
                return false;
            }
            // Returns true whenever the server answered, even if Set found too few lines and
            // Passcode stayed null.
            Set(list);
            return true;
        }

        public bool HttpToFile(string companyId, string passCode, string licenseControlHttpFolder,
            string licenseControlHttpUserName, string licenseControlHttpPasscode)
        {
            // The new passcode travels inside the fileupdate query value, followed by an end
            // marker line. Any non-null reply counts as success, and only then is the in-memory
            // Passcode replaced.
            if (com.solvetix.UtilG.WebUtil.ReadInStringArrayList(
                licenseControlHttpFolder + "Companies//companypasscode.php?userid=" + companyId.Trim().Replace(" ", "")
                + "&fileupdate="
                + ToHTTPStrings(passCode) + "end\r\n"
                , licenseControlHttpUserName, licenseControlHttpPasscode) != null)
            {
                Passcode = passCode;
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// User identity extended with the license ID its seat was assigned under. It is used to match
    /// and print entries of the company user list.
    /// </summary>
    public class CompanyUserID : UserID
    {
        public string AssignedLicenseID = "";

        public CompanyUserID() { }
        public CompanyUserID(string assignedCompanyId, string domainName, string machineName,
            string processorId, string userName)
            : base(domainName, machineName, processorId, userName)
        {
            AssignedLicenseID = assignedCompanyId;
        }

        public bool Equals(string assignedId, string processorId,
            string domainName, string machineName, string userName)
        {
            if (!CheckCompanyId(assignedId)) return false;
            return Equals(processorId, domainName, machineName, userName);
        }

        private bool CheckCompanyId(string assignedId)
        {
            // A null or empty AssignedLicenseID matches any requested ID. Otherwise the comparison
            // is exact and case-sensitive, so "ab" does not match "AB".
            if (AssignedLicenseID != null && AssignedLicenseID.Length > 0
                && !String.Equals(assignedId, AssignedLicenseID))
            {
                return false;
            }
            return true;
        }

        public bool EqualsNoProcessorId(string assignedId,
            string domainName, string machineName, string userName)
        {
            if (!CheckCompanyId(assignedId)) return false;
            return EqualsNoProcessorId(domainName, machineName, userName);
        }

        public override string ToString()
        {
            return ToLicenseIDString();
        }

        public string ToLicenseIDString()
        {
            // The format is the assigned ID, a semicolon, then the base user ID string. An empty
            // ID still leaves the leading semicolon.
            return AssignedLicenseID + ";" + ToUserIDString();
        }

        public override string ToCondensedName()
        {
            // Falls back to the base condensed name when no license ID was assigned.
            if (AssignedLicenseID == null || AssignedLicenseID.Length == 0) return base.ToCondensedName();
            return AssignedLicenseID;
        }
        public override string PrintUserInfo()
        {
            return AssignedLicenseID + ", " + base.PrintUserInfo();
        }
    }
}
