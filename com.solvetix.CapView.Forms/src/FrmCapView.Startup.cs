/*
 * Starts the program and prepares the main form before the user can work in it. Main passes the
 * first command-line argument to the form. The Load handler checks the user settings file's
 * timestamp against the clock and then runs InitializeOnce, which loads settings, extracts example
 * projects and repeats the license setup until it returns a nonzero mode. After that, Load
 * attaches speed and view context menus to the navigation buttons, prepares the section databases,
 * menus, culture, view and window placement, and opens the start project if one was given.
 * InitializeLicense must run before InitializeLicenseControl, because the second reads the
 * LicHolder that the first sets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.LicenseControl;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Reads and replaces picMain's bitmap directly; ResetMainImage swaps in a fresh bitmap
        /// whenever picMain has a positive size.
        /// </summary>
        public Image MainImage { get => picMain.Image; set => picMain.Image = value; }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and the
        /// clipboard, so the attribute must stay on Main.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is used; it stays null when the program starts without
            // arguments, and Load then opens no project.
            string args0 = null;
            if (args.Length > 0) args0 = args[0];
            Application.Run(new FrmCapView(args0));
        }

        void CloseProgram()
        {
            Close();
        }

        /// <summary>
        /// Returns the license mode produced by InitializeLicense; Load closes the form when this
        /// is -1 and continues for any other value.
        /// </summary>
        int InitializeOnce()
        {
             //initial instance attributes
            if (!Process.GetCurrentProcess().ProcessName.StartsWith("CapView"))
            {
                CloseProgram();
            }
            // The folder must exist before the user settings are initialized from it and before
            // later code writes capDB and the time stamp check reads CapViewUser.cfg there.
            string appData = ProgramUtil.ApplicationDataFolder;
            if (!Directory.Exists(appData)) Directory.CreateDirectory(appData);
            // User settings live in the per-user data folder and program settings sit beside the
            // executable; every GS read that follows depends on both being initialized first.
            GS.UserProp.Initialization(appData, "CapViewUser.cfg");
            GS.ProgProp.Initialization(ProgramUtil.ProgramPath, "CapViewProg.cfg");
            // Each setting falls back to the given default when the key is missing, so a fresh
            // install starts at the basic user level with options 0.
            DbScreen.UserLevel = GS.GetInt(CapPropList.USER_LEVEL, DbScreen.UserLevel_Basic);
            Db.DbOption = GS.GetInt(CapPropList.DB_OPTION, 0);
            DbScreen.GraphicOption = GS.GetInt(CapPropList.GRAPPHICS_OPTION, 0);
            // Example extraction failures are swallowed so that a bad or locked archive does not
            // stop the license setup that follows.
            try
            {
                UnzipExamples();
            }
            catch { }
            // A return of 0 repeats the whole license setup; each pass passes true, so a local
            // security file for a license type of 2 or -2 is removed again before validation.
            int returnMode = InitializeLicense(true);
            while (returnMode == 0)
            {
                returnMode = InitializeLicense(true);
            }
            return returnMode;
        }

        /// <summary>
        /// Keeps extracted example folders in step with the zip files in the example source folder.
        /// For "C:\Ex\Beam.zip" the folder is "C:\Ex\Beam", extraction goes into "C:\Ex" and the
        /// stamp is "C:\Ex\Beam\TimeStamp.txt", so entry names must begin with the folder name for
        /// the files and stamp to land together.
        /// </summary>
        void UnzipExamples()
        {
            string demoSourceFolder = ProgramUtil.GetExampleSourceDirectory();
            string[] unzipFiles = Directory.GetFiles(demoSourceFolder, "*.zip",SearchOption.TopDirectoryOnly);
            foreach (string filePath in unzipFiles)
            {
                //get destination folder and time stamp file full path
                string unzipFolder = filePath.Substring(0, filePath.LastIndexOf(".zip"));
                // The parent of the folder is the directory holding the zip itself, because
                // archive entries carry their own folder prefix.
                string unzipParentFolder = FileUtil.GetParentDirectory(unzipFolder);
                string timeStampFileName = unzipFolder + "\\TimeStamp.txt";

                // An existing folder is refreshed entry by entry, while a missing folder is
                // extracted whole in the else branch.
                if(Directory.Exists(unzipFolder))
                {
                    //get creation time of zip file and last access time of time stamp to see the need for unzip
                    DateTime zipFileCreationTime = File.GetCreationTime(filePath);
                    // Stays true when no stamp file exists yet, so a folder without a stamp is
                    // always refreshed once and the stamp is created for next time.
                    bool unzipIt = true;
                    if (File.Exists(timeStampFileName))
                    {
                        // The stamp's last access time records when the folder was last refreshed.
                        // If the zip was created at or before that moment nothing is extracted; a
                        // newer zip moves the stamp's access time to now and forces extraction.
                        DateTime timeStampRecentAccessTime = File.GetLastAccessTime(timeStampFileName);
                        if (zipFileCreationTime.CompareTo(timeStampRecentAccessTime) <= 0) unzipIt = false;
                        else File.SetLastAccessTime(timeStampFileName, DateTime.Now); //save current time as latest access time 
                    }
                    else File.Create(timeStampFileName).Close(); //create if not existing

                    if (unzipIt)
                    {
                        //unzip files
                        foreach (ZipArchiveEntry entry in ZipFile.OpenRead(filePath).Entries)
                        {
                            // Entry paths are resolved against the parent folder, matching how
                            // ExtractToDirectory lays out the archive in the else branch.
                            string fileToZip = Path.Combine(unzipParentFolder, entry.FullName);
                            // Entries that resolve to an existing directory are skipped; files are
                            // overwritten, so a newer zip replaces any edits made to example
                            // files.
                            if (!Directory.Exists(fileToZip)) ZipFileExtensions.ExtractToFile(entry, fileToZip, true);
                        }
                    }
                }
                else
                {
                    //unzip all
                    ZipFile.ExtractToDirectory(filePath, unzipParentFolder);
                    // The stamp can only be created after extraction has produced the folder;
                    // without it the next start would refresh every entry again.
                    File.Create(timeStampFileName).Close();
                }
            }
        }
        /// <summary>
        /// Builds LicHolder from either the domain check or the assigned license data, then hands
        /// over to InitializeLicenseControl, whose result it returns.
        /// </summary>
        int InitializeLicense(bool removeLocalLicense)
        {
            //initialize control attributes
            CapViewLicenseAccess.SetLicenseSite(GS.GetInt(CapPropList.LICENSE_SITE_CONTROL, 1));
            string assignedCode = GS.UserProp.GetString(CapPropList.ASSIGNED_LICENSE_ID);
            int licenseType = GS.GetInt(CapPropList.LICENSE_TYPE, 0);
            BaseLicenseControl.DebugOption = GS.GetInt(CapPropList.DEBUG_OPTION, 0);
            // MainParent must be set before any licensing or registration dialog, which may use it
            // as the owner window.
            MainParent = this;

            //attempt validation at company level license
            if (assignedCode == null && Environment.UserDomainName.Equals("GALROVIK"))
            {
                //prepare license control for an individual user
                BaseLicenseControl licControl = new BaseLicenseControl("GALROVIK", Environment.UserDomainName, Environment.MachineName, TimeAlarm.CpuInfo(),
                    Environment.UserName, null, null, null, 4);
                LicHolder = new LicenseHolders(licControl);
                //link to individual modes
                Text = "CapView for Galrovik";
                return 2;
            }

            //prepare license control for an individual user
            BaseLicenseControl individualLicControl = CapViewLicenseAccess.GetMyLicenseData(assignedCode, licenseType);
            if (individualLicControl != null)
                GS.UserProp.Put0(CapPropList.LICENSE_TYPE, individualLicControl.LicenseType);
            // LicHolder is created even around a null control, so InitializeLicenseControl skips
            // the license block and reaches the registration path through IsValid.
            LicHolder = new LicenseHolders(individualLicControl);
            if (removeLocalLicense)
            {
                // Math.Abs makes types 2 and -2 both drop the local security file, which the type
                // 2 branch of InitializeLicenseControl then rewrites.
                if (individualLicControl != null && Math.Abs(individualLicControl.LicenseType) == 2)
                {
                    LicHolder.RemoveUserSecurityFileOnly();
                }
            }

            return InitializeLicenseControl();
        }
        //initial control attributes
        int InitializeLicenseControl()
        {
            //proceed if it is a valid company attempt
            BaseLicenseControl licControl = LicHolder.LicControl;
            // Time key, current user and offline file work happen only for a control that
            // validates; otherwise control falls straight to the IsValid check.
            if (licControl != null && licControl.IsLicenseValid())
            {
                //create user time key
                string allowableOfflineExpirationDate = licControl.GetAllowableOfflineExpirationDate();
                // The time key combines company id, the allowed offline expiration, the security
                // file path, seat count, security level and process id, and it is the value later
                // written to the security file.
                ProgramUtil.UserTimeKey = new TimeKey(licControl.CompanyID, allowableOfflineExpirationDate, ProgramUtil.UserSecurityDataFile,
                    licControl.GetMaxNoOfUsers(), licControl.GetLevelOfSecuritry(), licControl.GetProcessId());

                //replace current user of the current license with the reset attribute
                LicHolder.UpdateMyLincenseToCompanyCurrentUsers();

                //test for individual license overlimits due near to expiration
                if (licControl.LicenseType == 2)
                {
                    // DateTime.Parse follows the current culture and throws on text it cannot
                    // read, so the license data must give the date in a form that culture accepts.
                    DateTime aAllowableOfflineExpireDateTime = DateTime.Parse(allowableOfflineExpirationDate);
                    bool updateOfflineAttributes = false;
                    // When Read returns a positive value the existing file is examined; any other
                    // result forces the file to be rewritten.
                    TimeAlarm userKeyObject = new TimeAlarm(ProgramUtil.UserSecurityDataFile);
                    if (userKeyObject.Read() > 0)
                    {
                        // Only key version 2 and above is compared. For example, an allowed
                        // expiration earlier than the stored one rewrites the file so it shrinks
                        // to the allowed date, while a version 1 file is kept as it is.
                        if (userKeyObject.timeKey.TimeKeyVersion > 1)
                        {
                            DateTime currentUserOfflineExpireDateTime = userKeyObject.timeKey.GetExpirationDate();
                            if (aAllowableOfflineExpireDateTime.CompareTo(currentUserOfflineExpireDateTime) < 0)
                                updateOfflineAttributes = true;
                        }
                    }
                    else updateOfflineAttributes = true;
                    if (updateOfflineAttributes)
                    {
                        // The old file is removed before CreateFile writes the new key from
                        // UserTimeKey.
                        LicHolder.RemoveUserSecurityFileOnly();
                        string newKey = ProgramUtil.UserTimeKey.GetKey();
                        userKeyObject.CreateFile(newKey);
                    }
                }
                // The Company menu is enabled only for license type 1.
                if (LicHolder.LicControl.LicenseType == 1) mniCompany.Enabled = true;
            }
            //link to all modes
            if (!LicHolder.IsValid(true))
            {
                return LicenseRegister(LicHolder);
            }
            else if (LicHolder.LicControl != null)
            {
                // Types other than 2 and -2 use the holder's general limit check; individual
                // licenses request one seat against MaxNoOfSeatsPerUser. Either way -1 makes Load
                // close the form.
                if (Math.Abs(LicHolder.LicControl.LicenseType) != 2)
                {
                    if (LicHolder.IsOverLimit()) return -1;
                }
                else
                {
                    int request = 1;
                    int max = LicHolder.LicControl.IndividualUser.License.MaxNoOfSeatsPerUser;
                    if (LicHolder.IsOverLimit(request, max)) return -1;
                }
            }
            //enable menit and base attributes
            if(licControl!=null)
            {
                // The title shows the company id only when one is present and non-empty; the
                // domain path in InitializeLicense sets its own title instead.
                if (licControl.CompanyID != null && licControl.CompanyID.Length > 0) this.Text = "CapView for " + licControl.CompanyID;
                // Offline use is switched on only when the license allows it, and
                // SetOfflineAttributes runs right after the menu is enabled.
                if (licControl.IsOfflineAllowed())
                {
                    mniOffline.Enabled = true;
                    SetOfflineAttributes();
                }
            }
            return 1;
        }
        /// <summary>
        /// Right-click menu of the orientation button; each item redraws DxDraw1 from one of six
        /// axis directions.
        /// </summary>
        ContextMenu NewContextMenuBtnO()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("X In View", X_View_Click));
            aContextMenu.MenuItems.Add(new MenuItem("X Out View", NX_View_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Y In View", Y_View_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Y Out View", NY_View_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Z In View", Z_View_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Z Out View", NZ_View_Click));
            return aContextMenu;
        }
        void X_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawXInView(DbScreen.DxDraw1);
        }
        void NX_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawXNegativeView(DbScreen.DxDraw1);
        }
        void Y_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawYView(DbScreen.DxDraw1);
        }
        void NY_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawYOutView(DbScreen.DxDraw1);
        }
        void Z_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZInView(DbScreen.DxDraw1);
        }
        void NZ_View_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZOutView(DbScreen.DxDraw1);
        }
        /// <summary>
        /// The speed menus pass 1 for "1/5 Speed" and 2 for "1/25 Speed" to the matching DbScreen
        /// draw call on DxDraw1.
        /// </summary>
        ContextMenu NewContextMenuBtnZoomIn()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Zoom_In_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Zoom_In_2_Click));
            return aContextMenu;
        }
        void Zoom_In_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZoomIn(1, DbScreen.DxDraw1);
        }
        void Zoom_In_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZoomIn(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnZoomOut()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Zoom_Out_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Zoom_Out_2_Click));
            return aContextMenu;
        }
        void Zoom_Out_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZoomOut(1, DbScreen.DxDraw1);
        }
        void Zoom_Out_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawZoomOut(2, DbScreen.DxDraw1);
        }
        /// <summary>
        /// Pan menus for the up, down, right and left buttons follow the same two-speed pattern.
        /// </summary>
        ContextMenu NewContextMenuBtnUp()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Move_Up_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Move_Up_2_Click));
            return aContextMenu;
        }
        void Move_Up_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawUp(1, DbScreen.DxDraw1);
        }
        void Move_Up_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawUp(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnDown()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Move_Down_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Move_Down_2_Click));
            return aContextMenu;
        }
        void Move_Down_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawDown(1, DbScreen.DxDraw1);
        }
        void Move_Down_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawDown(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnRight()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Move_Right_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Move_Right_2_Click));
            return aContextMenu;
        }
        void Move_Right_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRight(1, DbScreen.DxDraw1);
        }
        void Move_Right_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRight(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnLeft()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Move_Left_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Move_Left_2_Click));
            return aContextMenu;
        }
        void Move_Left_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawLeft(1, DbScreen.DxDraw1);
        }
        void Move_Left_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawLeft(2, DbScreen.DxDraw1);
        }
        /// <summary>
        /// The Xrp, Xrn, Zrp and Zrn menus call DrawRotateXP, DrawRotateXN, DrawRotateZP and
        /// DrawRotateZN with the same speed values 1 and 2.
        /// </summary>
        ContextMenu NewContextMenuBtnXrp()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Rotate_Xrp_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Rotate_Xrp_2_Click));
            return aContextMenu;
        }
        void Rotate_Xrp_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateXP(1, DbScreen.DxDraw1);
        }
        void Rotate_Xrp_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateXP(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnXrn()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Rotate_Xrn_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Rotate_Xrn_2_Click));
            return aContextMenu;
        }
        void Rotate_Xrn_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateXN(1, DbScreen.DxDraw1);
        }
        void Rotate_Xrn_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateXN(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnZrp()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Rotate_Zrp_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Rotate_Zrp_2_Click));
            return aContextMenu;
        }
        void Rotate_Zrp_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateZP(1, DbScreen.DxDraw1);
        }
        void Rotate_Zrp_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateZP(2, DbScreen.DxDraw1);
        }
        ContextMenu NewContextMenuBtnZrn()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("1/5 Speed", Rotate_Zrn_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("1/25 Speed", Rotate_Zrn_2_Click));
            return aContextMenu;
        }
        void Rotate_Zrn_1_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateZN(1, DbScreen.DxDraw1);
        }
        void Rotate_Zrn_2_Click(object sender, EventArgs ea)
        {
            DbScreen.DrawRotateZN(2, DbScreen.DxDraw1);
        }
        /// <summary>
        /// Items map by position to plot modes 0 to 3: Default 0, Inelastic Event 1, Max UR 2,
        /// Fatigue 3.
        /// </summary>
        ContextMenu NewContextMenuBtnView()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("Default", BtnView_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Inelastic Event", BtnView_2_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Max UR", BtnView_3_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Fatigue", BtnView_4_Click));
            return aContextMenu;
        }
        void BtnView_1_Click(object sender, EventArgs ea)
        {
            setPlotMode(0);
        }
        void BtnView_2_Click(object sender, EventArgs ea)
        {
            setPlotMode(1);
        }
        void BtnView_3_Click(object sender, EventArgs ea)
        {
            setPlotMode(2);
        }
        void BtnView_4_Click(object sender, EventArgs ea)
        {
            setPlotMode(3);
        }
        /// <summary>
        /// Each item empties one of DbScreen's selection lists without touching the others.
        /// </summary>
        ContextMenu NewContextMenuBtnClear()
        {
            ContextMenu aContextMenu = new ContextMenu();
            aContextMenu.MenuItems.Add(new MenuItem("Nodes", BtnClear_1_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Beams", BtnClear_2_Click));
            aContextMenu.MenuItems.Add(new MenuItem("Loads", BtnClear_3_Click));
            aContextMenu.MenuItems.Add(new MenuItem("PSAS Elements", BtnClear_4_Click));
            return aContextMenu;
        }
        void BtnClear_1_Click(object sender, EventArgs ea)
        {
            DbScreen.ClearSelectedNodeList();
        }
        void BtnClear_2_Click(object sender, EventArgs ea)
        {
            DbScreen.ClearSelectedMemberList();
        }
        void BtnClear_3_Click(object sender, EventArgs ea)
        {
            DbScreen.ClearSelectedLoadList();
        }
        void BtnClear_4_Click(object sender, EventArgs ea)
        {
            DbScreen.ClearSelectedPSASList();
        }

        /// <summary>
        /// Startup order matters: the clock check runs before any settings are touched, licensing
        /// before any UI setup, and the drawing surface is created only after the window size is
        /// restored.
        /// </summary>
        void FrmCapView_Load(object sender, EventArgs e)
        {
            //check for invalid user time
            if (FileUtil.IsFileLaterThanNow(ProgramUtil.ApplicationDataFolder + "\\CapViewUser.cfg"))
            {
                MessageBox.Show("The last run time of this program was detected to be later the current oclock time. Please contact SOLVETIX, Inc. for more information.");
                CloseProgram();
                return;
            }
            //dispose everything if
            if (InitializeOnce() == -1)
            {
                // closed once Load is over: a form closed inside its Load fails under Mono
                BeginInvoke((MethodInvoker)CloseProgram);
                return;
            }
            //add context menu to app buttons 
            btnView.ContextMenu = NewContextMenuBtnView();
            btnClear.ContextMenu = NewContextMenuBtnClear();
            btnO.ContextMenu = NewContextMenuBtnO();
            btnZoomIn.ContextMenu = NewContextMenuBtnZoomIn();
            btnZoomOut.ContextMenu = NewContextMenuBtnZoomOut();
            btnUp.ContextMenu = NewContextMenuBtnUp();
            btnDown.ContextMenu = NewContextMenuBtnDown();
            btnRight.ContextMenu = NewContextMenuBtnRight();
            btnLeft.ContextMenu = NewContextMenuBtnLeft();
            btnXrp.ContextMenu = NewContextMenuBtnXrp();
            btnXrn.ContextMenu = NewContextMenuBtnXrn();
            btnZrp.ContextMenu = NewContextMenuBtnZrp();
            btnZrn.ContextMenu = NewContextMenuBtnZrn();
            // Read once here; the setting defaults to false when missing.
            CapPropList.DirectUpdateDB = GS.GetBool(CapPropList.DIRECT_DB_UPDATE, false);
            SetSecureModeText();
            // The program copy of the section database is always loaded from the install folder.
            string programDbFolderName = ProgramUtil.ProgramPath + "\\capDB";
            DbScreen.AiscProgram = new DbSecAISC(null, programDbFolderName);
            string userDbFolderName = ProgramUtil.ApplicationDataFolder + "\\capDB";
            // A user copy is seeded only when SecAisc.csv is missing: an existing user database at
            // UserDbName is converted to CSV, otherwise the whole program capDB folder is copied.
            if (!File.Exists(userDbFolderName+"\\SecAisc.csv"))
            {
                if (File.Exists(ProgramUtil.UserDbName))
                {
                    DbSecAISC dbSecAISC = new DbSecAISC(null, ProgramUtil.UserDbName);
                    DbScreen.AiscUser = new DbSecAISC(null, userDbFolderName);
                    DbScreen.AiscUser.SaveToCsvFile(dbSecAISC.CashList.GetValueList(), false);
                }
                else FileUtil.CopyDirectory(programDbFolderName, userDbFolderName);
            }
            // Loaded again from the user folder in every case, so AiscUser reflects the CSV just
            // written or copied.
            DbScreen.AiscUser = new DbSecAISC(null, userDbFolderName);
            //recent projects
            AddRecentProjectsMenu();
            AddExamplesProjectsMenu();
            // With no language setting the current UI culture stays; an unknown culture name makes
            // the CultureInfo constructor throw.
            string language = (string)GS.Get(CapPropList.LANGUAGE);
            if (language != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)GS.Get(CapPropList.LANGUAGE));
            }

            setDefaults();
            SetPersepctiveView();

            // These three styles make the form paint through an off-screen buffer in its own paint
            // handling, drawing only during WM_PAINT.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The status label is handed over before the first DrawOriginal so drawing can report
            // into it.
            DbScreen.StatusLabel = lblStatus;
            DbScreen.DrawOriginal(DbScreen.DxDraw1);
            // Each size and position comes from settings, with the form's current value as
            // fallback, passed in height, width, x, y order.
            SetCapViewLocation(GS.GeIntZeroToProgram(CapPropList.CAPVIEW_HEIGHT, this.Height),
                GS.GeIntZeroToProgram(CapPropList.CAPVIEW_WIDTH, this.Width),
                GS.GeIntZeroToProgram(CapPropList.CAPVIEW_LOCATION_X, Location.X),
                GS.GeIntZeroToProgram(CapPropList.CAPVIEW_LOCATION_Y,Location.Y));
            //PUT MY IMAGE PICTURE BOX INTO THE DRAWING CLASS
            ResetMainImage();
            // A start path ending in ".lcd" splits into a load case name and its parent folder;
            // one ending in "CapViewProj.cfg" opens its parent folder; any other path is opened as
            // a folder.
            if (StartProjectFolder != null)
            {
                string startLoadCaseName = null;
                if (StartProjectFolder.EndsWith(".lcd"))
                {
                    startLoadCaseName = FileUtil.GetLastPortionName(StartProjectFolder);
                    StartProjectFolder = FileUtil.GetParentDirectory(StartProjectFolder);
                }
                else if (StartProjectFolder.EndsWith("CapViewProj.cfg"))
                {
                    StartProjectFolder = FileUtil.GetParentDirectory(StartProjectFolder);
                }
                OpenProjectAndCheck(StartProjectFolder);
                if (startLoadCaseName != null)
                {
                    // The saved load case name is read before switching so
                    // ResetLoadCaseAttributesWhenNeeded can compare the old case with the new one.
                    string savedLoadCaseName = GS.GetString(CapPropList.LOAD_CASE_NAME);
                    DbScreen.ChangeLoadCaseWhenDifferent(startLoadCaseName);
                    ResetLoadCaseAttributesWhenNeeded(savedLoadCaseName);
                }
            }
        }
        /// <summary>
        /// Sets the menu text and status label to match the current projection, writing only when
        /// the menu text differs so a repeated call leaves any newer status message alone.
        /// </summary>
        void SetPersepctiveView()
        {
            if (DbScreen.IsPerspectiveView())
            {
                string temp = "Perspective View";
                if (!mniPerspectiveVIew.Text.Equals(temp))
                {
                    mniPerspectiveVIew.Text = temp;
                    lblStatus.Text = "Perspective View";
                }
            }
            else
            {
                string temp = "Orthographic View";
                if (!mniPerspectiveVIew.Text.Equals(temp))
                {
                    mniPerspectiveVIew.Text = temp;
                    lblStatus.Text = "Orthographic View";
                }
            }
        }
        /// <summary>
        /// Skips a zero-sized picture box because the Bitmap constructor throws on zero width or
        /// height; otherwise it replaces the image with a transparent bitmap and gives picMain to
        /// DbScreen as its drawing surface.
        /// </summary>
        void ResetMainImage()
        {
            if (picMain != null && picMain.Width > 0 && picMain.Height > 0)
            {
                //USER TO CAPTURE READY FOR DRAWING PLACE
                //PICTURE BOX IS USED AS MAIN DRAWING SURFACE
                picMain.Image = new Bitmap(picMain.Width, picMain.Height);
                Graphics.FromImage(this.picMain.Image).Clear(Color.Transparent);
                DbScreen.MainPic = picMain;
            }
        }
       /// <summary>
       /// Rebuilds the examples menu in reverse name order: names A, B, C give items C, B, A. The
       /// menu is disabled when no names are returned.
       /// </summary>
       void AddExamplesProjectsMenu()
        {
            string[] theNames = FileUtil.GetExampleNames();
            int count = theNames == null ? 0 : theNames.Length;
            mniBuildDemoProject.MenuItems.Clear();
            if (count > 0)
            {
                this.mniExamples = new MenuItem[count];
                for (int i = 0; i < count; i++)
                {
                    mniExamples[i] = new MenuItem();
                    mniExamples[i].Index = i;
                    mniExamples[i].Text = theNames[count - i - 1];
                    mniExamples[i].Click += new System.EventHandler(this.mniExamples_Click);
                    this.mniBuildDemoProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { mniExamples[i] });
                }
                this.mniBuildDemoProject.Enabled = true;
            }
            else this.mniBuildDemoProject.Enabled = false;
        }
        /// <summary>
        /// The clicked item's text is the example folder name below the example source directory;
        /// the builder gets its last portion as the suggested project name.
        /// </summary>
        void mniExamples_Click(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                //CAPTURE THE ORIGINAL EXAMPLE FOLDER NAME
                string demoExampleFolderName = ((MenuItem)sender).Text;
                //pass example name to build form and suggest copy as the same name as that example folder name
                FrmBuildNewProject frmBuildNewProject = new FrmBuildNewProject(FileUtil.GetLastPortionName(demoExampleFolderName));
                //SET PROJECT AND  FILE RELATIONSHIP FOR BUILDER TO USE
                frmBuildNewProject.SourceDirectory = ProgramUtil.ExampleSourceDirectory + "\\" + demoExampleFolderName;
                frmBuildNewProject.Text = frmBuildNewProject.Text + "from Demo Example " + demoExampleFolderName;
                //ENTER BUILDER
                DialogResult dr = frmBuildNewProject.ShowDialog(this.MainParent);
                //IF USER DECIDE TO OPEN A MODEL
                if (DialogResult.OK.Equals(dr))
                {//UPDATE AND OPEN MODEL
                    // A refused schema upgrade returns before NewDraw; a cancelled dialog and a
                    // successful open both end in NewDraw.
                    if (!UpdateSchemaAndOpenModel(false, false, true)) return;
                }
                DbScreen.NewDraw();
            }
        }

        /// <summary>
        /// Returns false only when the schema upgrade fails, before any open attributes change.
        /// Once it passes, the model is drawn; when DataUpgrade also reports true the project is
        /// saved so the upgraded data persists.
        /// </summary>
        bool UpdateSchemaAndOpenModel(bool newProject, bool query, bool registered)
        {
            //enforce database schema upgrade
            UpdateDb schemaUpdater = new UpdateDb();
            if (!schemaUpdater.SchemaUpgrade(query, registered)) return false;
            //after schema upgrade, reset program attributes and open the project
            SetModelOpenAttributes(newProject);
            if (schemaUpdater.DataUpgrade())
            {
                DbScreen.NewDxDraw1(ProjectUtil.GetFolderFullName(), mainFrame);
                SaveProject(true);
            }
            else DbScreen.NewDxDraw1(ProjectUtil.GetFolderFullName(), mainFrame);
            return true;
        }

        /// <summary>
        /// Rebuilds the recent projects menu in list order, with each item's text holding the
        /// stored entry, and disables the menu when the list is empty.
        /// </summary>
        void AddRecentProjectsMenu()
        {
            object[] aList = ProjectUtil.GetRecentProjects().ToArray();
            int length = aList == null ? 0 : aList.Length;
            mniRecent.MenuItems.Clear();
            if (length > 0)
            {
                mniRecents = new MenuItem[length];
                for (int i = 0; i < length; i++)
                {
                    mniRecents[i] = new MenuItem();
                    mniRecents[i].Index = i;
                    mniRecents[i].Text = (string)aList[i];
                    mniRecents[i].Click += new System.EventHandler(this.mniRecents_Click);
                    this.mniRecent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { mniRecents[i] });
                }
                this.mniRecent.Enabled = true;
            }
            else this.mniRecent.Enabled = false;
        }
        /// <summary>
        /// The zoom speed comes from the modifier keys held at click time rather than from a fixed
        /// value.
        /// </summary>
        void mniOut_Click(object sender, EventArgs e)
        {
            DbScreen.DrawZoomOut(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }
        void mniIn_Click(object sender, EventArgs e)
        {
            DbScreen.DrawZoomIn(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }
        void mniRotation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the shiftKeyDown and controlKeyDown flags to a code: neither 0, Shift 1, Ctrl 2,
        /// both 3.
        /// </summary>
        public int GetSpecialKeyCode()
        {
            if (shiftKeyDown)
            {
                return controlKeyDown ? 3 : 1;
            }
            else
            {
                return  controlKeyDown ? 2 : 0;
            }
        }

        /// <summary>
        /// Moves to the geometric center first and then to the draw center, with the same key code
        /// for both steps.
        /// </summary>
        void mniCenter_Click(object sender, EventArgs e)
        {
            int specialKey = GetSpecialKeyCode();
            DbScreen.Move2GeometricCenter(DbScreen.DxDraw1, specialKey);
            DbScreen.Move2DrawCenter(DbScreen.DxDraw1, specialKey);
        }
        /// <summary>
        /// Keeps a single deflected shape window: a new one is created only when none exists or the
        /// last one was closed and disposed; otherwise the open one is shown again.
        /// </summary>
        public void mniDeflectedPlot_Click(object sender, EventArgs e)
        {
            if (frmDeflectedShapePlot == null || frmDeflectedShapePlot.IsDisposed)
            {
                frmDeflectedShapePlot = new FrmDeflectedShapePlot(MainParent);
                frmDeflectedShapePlot.ShowAt(MainParent);
            }
            else frmDeflectedShapePlot.Reshow();
        }
    }
}
