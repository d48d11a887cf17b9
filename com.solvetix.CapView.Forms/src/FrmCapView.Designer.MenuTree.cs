/*
 * Builds the main picture panel and the whole menu tree: each item gets its position, resources
 * and click handler, and parents receive children in display order.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.ToMyStran;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Select;
using com.solvetix.UtilG;
using System.Windows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static com.solvetix.CapView.Forms.FrmCapView;


namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : System.Windows.Forms.Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Each Index matches the item's slot in its parent's AddRange array; the SLS report item
        /// is a local, reachable only through the Results menu.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCapView));
            System.Windows.Forms.MenuItem mniSLSReport = new System.Windows.Forms.MenuItem();
            mniSLSReport.Index = 4;
            resources.ApplyResources(mniSLSReport, "mniSLSReport");
            mniSLSReport.Click += new System.EventHandler(this.mniRstRptLS_Click);
            resources.ApplyResources(pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.picMain);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlMain.Name = "pnlMain";
            resources.ApplyResources(picMain, "picMain");
            this.picMain.BackColor = System.Drawing.Color.White;
            this.picMain.Name = "picMain";
            this.picMain.TabStop = false;
            this.picMain.Click += new System.EventHandler(this.picMain_Click);
            this.picMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseClick);
            this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // mnuCapview
            // 
            this.mnuCapview.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniProject,
            this.mniView,
            this.mniData,
            this.mniModel,
            this.mniLoads,
            this.mniAnalysis,
            this.mniResults,
            this.mniOptions,
            this.mniTools,
            this.mniHelp,
            this.menuItem120});
            // 
            // mniProject
            // 
            this.mniProject.Index = 0;
            this.mniProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNewProject,
            this.mniOpenProject,
            this.mniRecent,
            this.mniDeleteProject,
            this.mniSecureDBMode,
            this.menuItem11,
            this.mniSaveProject,
            this.mniSaveAs,
            this.mniCloseProject,
            this.mniClose,
            this.menuItem12,
            this.mniProjectNote,
            this.mniRemCapT,
            this.menuItem9,
            this.mniExit,
            this.mnitSaveExit});
            resources.ApplyResources(this.mniProject, "mniProject");
            this.mniProject.Click += new System.EventHandler(this.mniProject_Click);
            // 
            // mniNewProject
            // 
            this.mniNewProject.Index = 0;
            this.mniNewProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniBuildNewProject,
            this.mniBuildDemoProject,
            this.mniImport});
            resources.ApplyResources(this.mniNewProject, "mniNewProject");
            // 
            // mniBuildNewProject
            // 
            this.mniBuildNewProject.Index = 0;
            resources.ApplyResources(this.mniBuildNewProject, "mniBuildNewProject");
            this.mniBuildNewProject.Click += new System.EventHandler(this.mniBuildNewProject_Click);
            // 
            // mniBuildDemoProject
            // 
            this.mniBuildDemoProject.Index = 1;
            this.mniBuildDemoProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniExample});
            resources.ApplyResources(this.mniBuildDemoProject, "mniBuildDemoProject");
            this.mniBuildDemoProject.Click += new System.EventHandler(this.mniBuildDemoProject_Click);
            // 
            // mniExample
            // 
            this.mniExample.Index = 0;
            resources.ApplyResources(this.mniExample, "mniExample");
            this.mniExample.Click += new System.EventHandler(this.mniExample_Click);
            // 
            // mniImport
            // 
            this.mniImport.Index = 2;
            this.mniImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniImpOcalc,
            this.mniRISA3D,
            this.mniSACSImport,
            this.mniSesam,
            this.mniImportSeaStar,
            this.mniDxfImport});
            resources.ApplyResources(this.mniImport, "mniImport");
            // 
            // mniImpOcalc
            // 
            this.mniImpOcalc.Index = 0;
            resources.ApplyResources(this.mniImpOcalc, "mniImpOcalc");
            this.mniImpOcalc.Click += new System.EventHandler(this.mniImpOcalc_Click);
            // 
            // mniRISA3D
            // 
            this.mniRISA3D.Index = 1;
            resources.ApplyResources(this.mniRISA3D, "mniRISA3D");
            this.mniRISA3D.Click += new System.EventHandler(this.mniRISA3D_Click);
            // 
            // mniSACSImport
            // 
            this.mniSACSImport.Index = 2;
            resources.ApplyResources(this.mniSACSImport, "mniSACSImport");
            this.mniSACSImport.Click += new System.EventHandler(this.mniSACSImport_Click);
            // 
            // mniSesam
            // 
            this.mniSesam.Index = 3;
            resources.ApplyResources(this.mniSesam, "mniSesam");
            this.mniSesam.Click += new System.EventHandler(this.mniSesam_Click);
            // 
            // mniImportSeaStar
            // 
            this.mniImportSeaStar.Index = 4;
            resources.ApplyResources(this.mniImportSeaStar, "mniImportSeaStar");
            this.mniImportSeaStar.Click += new System.EventHandler(this.mniImportSeaStar_Click);
            // 
            // mniDxfImport
            // 
            this.mniDxfImport.Index = 5;
            resources.ApplyResources(this.mniDxfImport, "mniDxfImport");
            this.mniDxfImport.Click += new System.EventHandler(this.mniDxfImport_Click);
            // 
            // mniOpenProject
            // 
            this.mniOpenProject.Index = 1;
            resources.ApplyResources(this.mniOpenProject, "mniOpenProject");
            this.mniOpenProject.Click += new System.EventHandler(this.mniOpenProject_Click);
            // 
            // mniRecent
            // 
            this.mniRecent.Index = 2;
            this.mniRecent.MdiList = true;
            resources.ApplyResources(this.mniRecent, "mniRecent");
            this.mniRecent.Click += new System.EventHandler(this.mniRecent_Click);
            // 
            // mniDeleteProject
            // 
            this.mniDeleteProject.Index = 3;
            resources.ApplyResources(this.mniDeleteProject, "mniDeleteProject");
            this.mniDeleteProject.Click += new System.EventHandler(this.mniDeleteProject_Click);
            // 
            // mniSecureDBMode
            // 
            this.mniSecureDBMode.Checked = true;
            this.mniSecureDBMode.Index = 4;
            resources.ApplyResources(this.mniSecureDBMode, "mniSecureDBMode");
            this.mniSecureDBMode.Click += new System.EventHandler(this.mniSecureDBMode_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 5;
            resources.ApplyResources(this.menuItem11, "menuItem11");
            // 
            // mniSaveProject
            // 
            resources.ApplyResources(this.mniSaveProject, "mniSaveProject");
            this.mniSaveProject.Index = 6;
            this.mniSaveProject.Click += new System.EventHandler(this.mniSaveProject_Click);
            // 
            // mniSaveAs
            // 
            resources.ApplyResources(this.mniSaveAs, "mniSaveAs");
            this.mniSaveAs.Index = 7;
            this.mniSaveAs.Click += new System.EventHandler(this.mniSaveAs_Click);
            // 
            // mniCloseProject
            // 
            resources.ApplyResources(this.mniCloseProject, "mniCloseProject");
            this.mniCloseProject.Index = 8;
            this.mniCloseProject.Click += new System.EventHandler(this.mniCloseProject_Click);
            // 
            // mniClose
            // 
            resources.ApplyResources(this.mniClose, "mniClose");
            this.mniClose.Index = 9;
            this.mniClose.Click += new System.EventHandler(this.mniClose_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 10;
            resources.ApplyResources(this.menuItem12, "menuItem12");
            // 
            // mniProjectNote
            // 
            resources.ApplyResources(this.mniProjectNote, "mniProjectNote");
            this.mniProjectNote.Index = 11;
            this.mniProjectNote.Click += new System.EventHandler(this.mniProjectNote_Click);
            // 
            // mniRemCapT
            // 
            this.mniRemCapT.Index = 12;
            resources.ApplyResources(this.mniRemCapT, "mniRemCapT");
            this.mniRemCapT.Click += new System.EventHandler(this.mniRemCapT_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 13;
            resources.ApplyResources(this.menuItem9, "menuItem9");
            // 
            // mniExit
            // 
            this.mniExit.Index = 14;
            resources.ApplyResources(this.mniExit, "mniExit");
            this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
            // 
            // mnitSaveExit
            // 
            resources.ApplyResources(this.mnitSaveExit, "mnitSaveExit");
            this.mnitSaveExit.Index = 15;
            this.mnitSaveExit.Click += new System.EventHandler(this.mnitSaveExit_Click);
            // 
            // mniView
            // 
            resources.ApplyResources(this.mniView, "mniView");
            this.mniView.Index = 1;
            this.mniView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniMode,
            this.mniModeP,
            this.mniViewDisplay,
            this.menuItem127,
            this.menuItem27,
            this.mniOriginal,
            this.mniCenter,
            this.menuItem81,
            this.menuItem28,
            this.mniZoom,
            this.mniRotation,
            this.mniTranslation,
            this.menuItem17,
            this.mniAssignView,
            this.mniClearUndo,
            this.menuItem63,
            this.menuItem62,
            this.mniViewDefaults,
            this.menuItem38,
            this.mniRender,
            this.mniViewPrint,
            this.mniPerspectiveVIew});
            // 
            // mniMode
            // 
            this.mniMode.Index = 0;
            this.mniMode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniModeDefault,
            this.mniModeEvent,
            this.mniModeMaxIR,
            this.mniFatigueMode});
            resources.ApplyResources(this.mniMode, "mniMode");
            this.mniMode.Click += new System.EventHandler(this.mniModeP_Click);
            this.mniMode.Select += new System.EventHandler(this.mniMode_Select);
            // 
            // mniModeDefault
            // 
            this.mniModeDefault.Checked = true;
            this.mniModeDefault.Index = 0;
            resources.ApplyResources(this.mniModeDefault, "mniModeDefault");
            this.mniModeDefault.Click += new System.EventHandler(this.mniModeDefault_Click);
            // 
            // mniModeEvent
            // 
            this.mniModeEvent.Index = 1;
            resources.ApplyResources(this.mniModeEvent, "mniModeEvent");
            this.mniModeEvent.Click += new System.EventHandler(this.mniModeEvent_Click);
            // 
            // mniModeMaxIR
            // 
            resources.ApplyResources(this.mniModeMaxIR, "mniModeMaxIR");
            this.mniModeMaxIR.Index = 2;
            this.mniModeMaxIR.Click += new System.EventHandler(this.mniModeMaxIR_Click);
            // 
            // mniFatigueMode
            // 
            this.mniFatigueMode.Index = 3;
            resources.ApplyResources(this.mniFatigueMode, "mniFatigueMode");
            this.mniFatigueMode.Click += new System.EventHandler(this.mnitFatigueMode_Click);
            // 
            // mniModeP
            // 
            this.mniModeP.Index = 1;
            resources.ApplyResources(this.mniModeP, "mniModeP");
            this.mniModeP.Click += new System.EventHandler(this.mniModeP_Click);
            // 
            // mniViewDisplay
            // 
            this.mniViewDisplay.Index = 2;
            resources.ApplyResources(this.mniViewDisplay, "mniViewDisplay");
            this.mniViewDisplay.Click += new System.EventHandler(this.mniViewDisplay_Click);
            // 
            // menuItem127
            // 
            this.menuItem127.Index = 3;
            this.menuItem127.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem128});
            resources.ApplyResources(this.menuItem127, "menuItem127");
            // 
            // menuItem128
            // 
            this.menuItem128.Index = 0;
            this.menuItem128.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelItemlMemGeneral,
            this.mniSelItemMemASCE10});
            resources.ApplyResources(this.menuItem128, "menuItem128");
            // 
            // mniSelItemlMemGeneral
            // 
            this.mniSelItemlMemGeneral.Checked = true;
            this.mniSelItemlMemGeneral.Index = 0;
            resources.ApplyResources(this.mniSelItemlMemGeneral, "mniSelItemlMemGeneral");
            this.mniSelItemlMemGeneral.Click += new System.EventHandler(this.mniSelItemlMemGeneral_Click);
            // 
            // mniSelItemMemASCE10
            // 
            this.mniSelItemMemASCE10.Index = 1;
            resources.ApplyResources(this.mniSelItemMemASCE10, "mniSelItemMemASCE10");
            this.mniSelItemMemASCE10.Click += new System.EventHandler(this.mniSelItemMemASCE10_Click);
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 4;
            resources.ApplyResources(this.menuItem27, "menuItem27");
            // 
            // mniOriginal
            // 
            resources.ApplyResources(this.mniOriginal, "mniOriginal");
            this.mniOriginal.Index = 5;
            this.mniOriginal.Click += new System.EventHandler(this.mniDefault3D_Click);
            // 
            // mniCenter
            // 
            this.mniCenter.Index = 6;
            resources.ApplyResources(this.mniCenter, "mniCenter");
            this.mniCenter.Click += new System.EventHandler(this.mniCenter_Click);
            // 
            // menuItem81
            // 
            this.menuItem81.Index = 7;
            this.menuItem81.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniViewXP,
            this.mniViewXN,
            this.mniViewYP,
            this.mniViewYN,
            this.mniViewZP,
            this.mniViewZN});
            resources.ApplyResources(this.menuItem81, "menuItem81");
            // 
            // mniViewXP
            // 
            resources.ApplyResources(this.mniViewXP, "mniViewXP");
            this.mniViewXP.Index = 0;
            this.mniViewXP.Click += new System.EventHandler(this.mniViewXP_Click);
            // 
            // mniViewXN
            // 
            resources.ApplyResources(this.mniViewXN, "mniViewXN");
            this.mniViewXN.Index = 1;
            this.mniViewXN.Click += new System.EventHandler(this.mniViewXN_Click);
            // 
            // mniViewYP
            // 
            resources.ApplyResources(this.mniViewYP, "mniViewYP");
            this.mniViewYP.Index = 2;
            this.mniViewYP.Click += new System.EventHandler(this.mniViewYP_Click);
            // 
            // mniViewYN
            // 
            resources.ApplyResources(this.mniViewYN, "mniViewYN");
            this.mniViewYN.Index = 3;
            this.mniViewYN.Click += new System.EventHandler(this.mniViewYN_Click);
            // 
            // mniViewZP
            // 
            resources.ApplyResources(this.mniViewZP, "mniViewZP");
            this.mniViewZP.Index = 4;
            this.mniViewZP.Click += new System.EventHandler(this.mniViewZP_Click);
            // 
            // mniViewZN
            // 
            resources.ApplyResources(this.mniViewZN, "mniViewZN");
            this.mniViewZN.Index = 5;
            this.mniViewZN.Click += new System.EventHandler(this.mniViewZN_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 8;
            resources.ApplyResources(this.menuItem28, "menuItem28");
            // 
            // mniZoom
            // 
            this.mniZoom.Index = 9;
            this.mniZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniOut,
            this.mniIn});
            resources.ApplyResources(this.mniZoom, "mniZoom");
            // 
            // mniOut
            // 
            this.mniOut.Index = 0;
            resources.ApplyResources(this.mniOut, "mniOut");
            this.mniOut.Click += new System.EventHandler(this.mniOut_Click);
            // 
            // mniIn
            // 
            this.mniIn.Index = 1;
            resources.ApplyResources(this.mniIn, "mniIn");
            this.mniIn.Click += new System.EventHandler(this.mniIn_Click);
            // 
            // mniRotation
            // 
            this.mniRotation.Index = 10;
            this.mniRotation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRotationXp,
            this.mniRotationXn,
            this.mniRotationZp,
            this.mniRotationZn});
            resources.ApplyResources(this.mniRotation, "mniRotation");
            this.mniRotation.Click += new System.EventHandler(this.mniRotation_Click);
            // 
            // mniRotationXp
            // 
            this.mniRotationXp.Index = 0;
            resources.ApplyResources(this.mniRotationXp, "mniRotationXp");
            this.mniRotationXp.Click += new System.EventHandler(this.mniRotationXp_Click);
            // 
            // mniRotationXn
            // 
            this.mniRotationXn.Index = 1;
            resources.ApplyResources(this.mniRotationXn, "mniRotationXn");
            this.mniRotationXn.Click += new System.EventHandler(this.mniRotationXn_Click);
            // 
            // mniRotationZp
            // 
            this.mniRotationZp.Index = 2;
            resources.ApplyResources(this.mniRotationZp, "mniRotationZp");
            this.mniRotationZp.Click += new System.EventHandler(this.mniRotationZp_Click);
            // 
            // mniRotationZn
            // 
            this.mniRotationZn.Index = 3;
            resources.ApplyResources(this.mniRotationZn, "mniRotationZn");
            this.mniRotationZn.Click += new System.EventHandler(this.mniRotationZn_Click);
            // 
            // mniTranslation
            // 
            this.mniTranslation.Index = 11;
            this.mniTranslation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniTranslationRight,
            this.mniTranslationLeft,
            this.mniTranslationUp,
            this.mniTranslationDown});
            resources.ApplyResources(this.mniTranslation, "mniTranslation");
            this.mniTranslation.Click += new System.EventHandler(this.mniTranslation_Click);
            // 
            // mniTranslationRight
            // 
            this.mniTranslationRight.Index = 0;
            resources.ApplyResources(this.mniTranslationRight, "mniTranslationRight");
            this.mniTranslationRight.Click += new System.EventHandler(this.mniTranslationLeft_Click);
            // 
            // mniTranslationLeft
            // 
            this.mniTranslationLeft.Index = 1;
            resources.ApplyResources(this.mniTranslationLeft, "mniTranslationLeft");
            this.mniTranslationLeft.Click += new System.EventHandler(this.mniTranslationRight_Click);
            // 
            // mniTranslationUp
            // 
            this.mniTranslationUp.Index = 2;
            resources.ApplyResources(this.mniTranslationUp, "mniTranslationUp");
            this.mniTranslationUp.Click += new System.EventHandler(this.mniTranslationDown_Click);
            // 
            // mniTranslationDown
            // 
            this.mniTranslationDown.Index = 3;
            resources.ApplyResources(this.mniTranslationDown, "mniTranslationDown");
            this.mniTranslationDown.Click += new System.EventHandler(this.mniTranslationUp_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 12;
            resources.ApplyResources(this.menuItem17, "menuItem17");
            // 
            // mniAssignView
            // 
            this.mniAssignView.Index = 13;
            this.mniAssignView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCreateViewCurrent,
            this.mniViewAssign,
            this.menuItem54});
            resources.ApplyResources(this.mniAssignView, "mniAssignView");
            // 
            // mniCreateViewCurrent
            // 
            this.mniCreateViewCurrent.Index = 0;
            resources.ApplyResources(this.mniCreateViewCurrent, "mniCreateViewCurrent");
            this.mniCreateViewCurrent.Click += new System.EventHandler(this.mniCreateViewCurrent_Click);
            // 
            // mniViewAssign
            // 
            this.mniViewAssign.Index = 1;
            resources.ApplyResources(this.mniViewAssign, "mniViewAssign");
            this.mniViewAssign.Click += new System.EventHandler(this.mniViewAssign_Click);
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 2;
            this.menuItem54.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCreateViewNodes,
            this.mniCreateViewMembers});
            resources.ApplyResources(this.menuItem54, "menuItem54");
            // 
            // mniCreateViewNodes
            // 
            this.mniCreateViewNodes.Index = 0;
            resources.ApplyResources(this.mniCreateViewNodes, "mniCreateViewNodes");
            this.mniCreateViewNodes.Click += new System.EventHandler(this.mniCreateViewNodes_Click);
            // 
            // mniCreateViewMembers
            // 
            this.mniCreateViewMembers.Index = 1;
            resources.ApplyResources(this.mniCreateViewMembers, "mniCreateViewMembers");
            this.mniCreateViewMembers.Click += new System.EventHandler(this.mniCreateViewMembers_Click);
            // 
            // mniClearUndo
            // 
            this.mniClearUndo.Index = 14;
            resources.ApplyResources(this.mniClearUndo, "mniClearUndo");
            this.mniClearUndo.Click += new System.EventHandler(this.mniClearUndo_Click);
            // 
            // menuItem63
            // 
            this.menuItem63.Index = 15;
            resources.ApplyResources(this.menuItem63, "menuItem63");
            // 
            // menuItem62
            // 
            this.menuItem62.Index = 16;
            this.menuItem62.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniViewXY,
            this.mniViewXZ,
            this.mniViewYZ,
            this.mniView3Nodes,
            this.mniView2Mem,
            this.mniViewXYdZ,
            this.mniViewXZdY,
            this.mniViewYZdx,
            this.mniview2MemsDt,
            this.mniView3NodesDt});
            resources.ApplyResources(this.menuItem62, "menuItem62");
            // 
            // mniViewXY
            // 
            this.mniViewXY.Index = 0;
            resources.ApplyResources(this.mniViewXY, "mniViewXY");
            this.mniViewXY.Click += new System.EventHandler(this.mniViewXY_Click);
            // 
            // mniViewXZ
            // 
            this.mniViewXZ.Index = 1;
            resources.ApplyResources(this.mniViewXZ, "mniViewXZ");
            this.mniViewXZ.Click += new System.EventHandler(this.mniViewXZ_Click);
            // 
            // mniViewYZ
            // 
            this.mniViewYZ.Index = 2;
            resources.ApplyResources(this.mniViewYZ, "mniViewYZ");
            this.mniViewYZ.Click += new System.EventHandler(this.mniViewYZ_Click);
            // 
            // mniView3Nodes
            // 
            this.mniView3Nodes.Index = 3;
            resources.ApplyResources(this.mniView3Nodes, "mniView3Nodes");
            this.mniView3Nodes.Click += new System.EventHandler(this.mniView3Nodes_Click);
            // 
            // mniView2Mem
            // 
            this.mniView2Mem.Index = 4;
            resources.ApplyResources(this.mniView2Mem, "mniView2Mem");
            this.mniView2Mem.Click += new System.EventHandler(this.mniView2Mem_Click);
            // 
            // mniViewXYdZ
            // 
            this.mniViewXYdZ.Index = 5;
            resources.ApplyResources(this.mniViewXYdZ, "mniViewXYdZ");
            this.mniViewXYdZ.Click += new System.EventHandler(this.mniViewXYdZ_Click);
            // 
            // mniViewXZdY
            // 
            this.mniViewXZdY.Index = 6;
            resources.ApplyResources(this.mniViewXZdY, "mniViewXZdY");
            this.mniViewXZdY.Click += new System.EventHandler(this.mniViewXZdY_Click);
            // 
            // mniViewYZdx
            // 
            this.mniViewYZdx.Index = 7;
            resources.ApplyResources(this.mniViewYZdx, "mniViewYZdx");
            this.mniViewYZdx.Click += new System.EventHandler(this.mniViewYZdx_Click);
            // 
            // mniview2MemsDt
            // 
            this.mniview2MemsDt.Index = 8;
            resources.ApplyResources(this.mniview2MemsDt, "mniview2MemsDt");
            this.mniview2MemsDt.Click += new System.EventHandler(this.mniview2MemsDt_Click);
            // 
            // mniView3NodesDt
            // 
            this.mniView3NodesDt.Index = 9;
            resources.ApplyResources(this.mniView3NodesDt, "mniView3NodesDt");
            this.mniView3NodesDt.Click += new System.EventHandler(this.mniView3NodesDt_Click);
            // 
            // mniViewDefaults
            // 
            resources.ApplyResources(this.mniViewDefaults, "mniViewDefaults");
            this.mniViewDefaults.Index = 17;
            this.mniViewDefaults.Click += new System.EventHandler(this.mniViewDefaults_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 18;
            resources.ApplyResources(this.menuItem38, "menuItem38");
            // 
            // mniRender
            // 
            this.mniRender.Index = 19;
            this.mniRender.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRenderSame,
            this.mniRenderSeparate,
            this.mniWPF3D});
            resources.ApplyResources(this.mniRender, "mniRender");
            this.mniRender.Click += new System.EventHandler(this.mniRender_Click);
            // 
            // mniRenderSame
            // 
            this.mniRenderSame.Index = 0;
            this.mniRenderSame.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mni3DOnOff,
            this.mni3DHelp,
            this.mni3DControl,
            this.mniShowNodesNoOff,
            this.mniShowLoadOnOff});
            resources.ApplyResources(this.mniRenderSame, "mniRenderSame");
            // 
            // mni3DOnOff
            // 
            this.mni3DOnOff.Index = 0;
            resources.ApplyResources(this.mni3DOnOff, "mni3DOnOff");
            this.mni3DOnOff.Click += new System.EventHandler(this.mni3DOnOff_Click);
            // 
            // mni3DHelp
            // 
            this.mni3DHelp.Index = 1;
            resources.ApplyResources(this.mni3DHelp, "mni3DHelp");
            this.mni3DHelp.Click += new System.EventHandler(this.mni3DHelp_Click);
            // 
            // mni3DControl
            // 
            this.mni3DControl.Index = 2;
            resources.ApplyResources(this.mni3DControl, "mni3DControl");
            this.mni3DControl.Click += new System.EventHandler(this.mni3DControl_Click);
            // 
            // mniShowNodesNoOff
            // 
            this.mniShowNodesNoOff.Index = 3;
            resources.ApplyResources(this.mniShowNodesNoOff, "mniShowNodesNoOff");
            this.mniShowNodesNoOff.Click += new System.EventHandler(this.mniShowNodesNoOff_Click);
            // 
            // mniShowLoadOnOff
            // 
            this.mniShowLoadOnOff.Index = 4;
            resources.ApplyResources(this.mniShowLoadOnOff, "mniShowLoadOnOff");
            this.mniShowLoadOnOff.Click += new System.EventHandler(this.mniShowLoadOnOff_Click);
            // 
            // mniRenderSeparate
            // 
            this.mniRenderSeparate.Index = 1;
            resources.ApplyResources(this.mniRenderSeparate, "mniRenderSeparate");
            this.mniRenderSeparate.Click += new System.EventHandler(this.mniRenderSeparate_Click);
            // 
            // mniWPF3D
            // 
            this.mniWPF3D.Index = 2;
            resources.ApplyResources(this.mniWPF3D, "mniWPF3D");
            this.mniWPF3D.Click += new System.EventHandler(this.mniWPF3D_Click);
            // 
            // mniViewPrint
            // 
            this.mniViewPrint.Index = 20;
            this.mniViewPrint.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniPrintCurrent,
            this.mniPrintHPlanView,
            this.mniLegViews2});
            resources.ApplyResources(this.mniViewPrint, "mniViewPrint");
            // 
            // mniPrintCurrent
            // 
            this.mniPrintCurrent.Index = 0;
            resources.ApplyResources(this.mniPrintCurrent, "mniPrintCurrent");
            this.mniPrintCurrent.Click += new System.EventHandler(this.mniPrintCurrent_Click);
            // 
            // mniPrintHPlanView
            // 
            this.mniPrintHPlanView.Index = 1;
            resources.ApplyResources(this.mniPrintHPlanView, "mniPrintHPlanView");
            this.mniPrintHPlanView.Click += new System.EventHandler(this.mniPrintHPlanView_Click);
            // 
            // mniLegViews2
            // 
            this.mniLegViews2.Index = 2;
            this.mniLegViews2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLegViewsAll,
            this.mniLegViewsX,
            this.mniLegViewsY});
            resources.ApplyResources(this.mniLegViews2, "mniLegViews2");
            // 
            // mniLegViewsAll
            // 
            this.mniLegViewsAll.Index = 0;
            resources.ApplyResources(this.mniLegViewsAll, "mniLegViewsAll");
            this.mniLegViewsAll.Click += new System.EventHandler(this.mniLegViewsAll_Click);
            // 
            // mniLegViewsX
            // 
            this.mniLegViewsX.Index = 1;
            resources.ApplyResources(this.mniLegViewsX, "mniLegViewsX");
            this.mniLegViewsX.Click += new System.EventHandler(this.mniLegViewsX_Click);
            // 
            // mniLegViewsY
            // 
            this.mniLegViewsY.Index = 2;
            resources.ApplyResources(this.mniLegViewsY, "mniLegViewsY");
            this.mniLegViewsY.Click += new System.EventHandler(this.mniLegViewsY_Click);
            // 
            // mniPerspectiveVIew
            // 
            this.mniPerspectiveVIew.Checked = true;
            this.mniPerspectiveVIew.Index = 21;
            resources.ApplyResources(this.mniPerspectiveVIew, "mniPerspectiveVIew");
            this.mniPerspectiveVIew.Click += new System.EventHandler(this.mniPerspectiveVIew_Click);
            // 
            // mniData
            // 
            resources.ApplyResources(this.mniData, "mniData");
            this.mniData.Index = 2;
            this.mniData.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniParamAnalysis,
            this.mniDataWater,
            this.mniDataSoil,
            this.mniDamping,
            this.mniMarinGrowth,
            this.mniParamCodeCheck,
            this.mniWaveLoadCoeff,
            this.menuItem33,
            this.menuItem34,
            this.menuItem22,
            this.menuItem39,
            this.menuItem26,
            this.menuItem117});
            // 
            // mniParamAnalysis
            // 
            this.mniParamAnalysis.Index = 0;
            resources.ApplyResources(this.mniParamAnalysis, "mniParamAnalysis");
            this.mniParamAnalysis.Click += new System.EventHandler(this.mniParamAnalysis_Click);
            // 
            // mniDataWater
            // 
            this.mniDataWater.Index = 1;
            resources.ApplyResources(this.mniDataWater, "mniDataWater");
            this.mniDataWater.Click += new System.EventHandler(this.mniDataWater_Click);
            // 
            // mniDataSoil
            // 
            this.mniDataSoil.Index = 2;
            resources.ApplyResources(this.mniDataSoil, "mniDataSoil");
            this.mniDataSoil.Click += new System.EventHandler(this.mniDataSoil_Click);
            // 
            // mniDamping
            // 
            this.mniDamping.Index = 3;
            resources.ApplyResources(this.mniDamping, "mniDamping");
            this.mniDamping.Click += new System.EventHandler(this.mniDamping_Click);
            // 
            // mniMarinGrowth
            // 
            this.mniMarinGrowth.Index = 4;
            resources.ApplyResources(this.mniMarinGrowth, "mniMarinGrowth");
            this.mniMarinGrowth.Click += new System.EventHandler(this.mniMarinGrowth_Click);
            // 
            // mniParamCodeCheck
            // 
            this.mniParamCodeCheck.Index = 5;
            resources.ApplyResources(this.mniParamCodeCheck, "mniParamCodeCheck");
            this.mniParamCodeCheck.Click += new System.EventHandler(this.mniParamCodeCheck_Click);
            // 
            // mniWaveLoadCoeff
            // 
            this.mniWaveLoadCoeff.Index = 6;
            resources.ApplyResources(this.mniWaveLoadCoeff, "mniWaveLoadCoeff");
            this.mniWaveLoadCoeff.Click += new System.EventHandler(this.mniWaveLoadCoeff_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 7;
            resources.ApplyResources(this.menuItem33, "menuItem33");
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 8;
            this.menuItem34.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReportMaterials,
            this.menuItem7,
            this.menuItem41});
            resources.ApplyResources(this.menuItem34, "menuItem34");
            // 
            // mniReportMaterials
            // 
            this.mniReportMaterials.Index = 0;
            resources.ApplyResources(this.mniReportMaterials, "mniReportMaterials");
            this.mniReportMaterials.Click += new System.EventHandler(this.mniReportMaterials_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptSoilMat,
            this.mniRptSoilMatPy,
            this.mniRptSoilMatTz});
            resources.ApplyResources(this.menuItem7, "menuItem7");
            // 
            // mniRptSoilMat
            // 
            this.mniRptSoilMat.Index = 0;
            resources.ApplyResources(this.mniRptSoilMat, "mniRptSoilMat");
            this.mniRptSoilMat.Click += new System.EventHandler(this.mniRptSoilMat_Click);
            // 
            // mniRptSoilMatPy
            // 
            this.mniRptSoilMatPy.Index = 1;
            resources.ApplyResources(this.mniRptSoilMatPy, "mniRptSoilMatPy");
            this.mniRptSoilMatPy.Click += new System.EventHandler(this.mniRptSoilMatPy_Click);
            // 
            // mniRptSoilMatTz
            // 
            this.mniRptSoilMatTz.Index = 2;
            resources.ApplyResources(this.mniRptSoilMatTz, "mniRptSoilMatTz");
            this.mniRptSoilMatTz.Click += new System.EventHandler(this.mniRptSoilMatTz_Click);
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 2;
            this.menuItem41.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptAllGapMat,
            this.mniAllGapContact});
            resources.ApplyResources(this.menuItem41, "menuItem41");
            // 
            // mniRptAllGapMat
            // 
            this.mniRptAllGapMat.Index = 0;
            resources.ApplyResources(this.mniRptAllGapMat, "mniRptAllGapMat");
            this.mniRptAllGapMat.Click += new System.EventHandler(this.mniRptAllGapMat_Click);
            // 
            // mniAllGapContact
            // 
            this.mniAllGapContact.Index = 1;
            resources.ApplyResources(this.mniAllGapContact, "mniAllGapContact");
            this.mniAllGapContact.Click += new System.EventHandler(this.mniAllGapContact_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 9;
            resources.ApplyResources(this.menuItem22, "menuItem22");
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 10;
            this.menuItem39.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNode,
            this.mniGroup,
            this.mniMember,
            this.menuItem110,
            this.menuItem108,
            this.menuItem87});
            resources.ApplyResources(this.menuItem39, "menuItem39");
            // 
            // mniNode
            // 
            this.mniNode.Index = 0;
            this.mniNode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNodeBasic,
            this.mniNodeOverride});
            resources.ApplyResources(this.mniNode, "mniNode");
            this.mniNode.Click += new System.EventHandler(this.mniNode_Click);
            // 
            // mniNodeBasic
            // 
            this.mniNodeBasic.Index = 0;
            resources.ApplyResources(this.mniNodeBasic, "mniNodeBasic");
            this.mniNodeBasic.Click += new System.EventHandler(this.mniNode_Click);
            // 
            // mniNodeOverride
            // 
            this.mniNodeOverride.Index = 1;
            resources.ApplyResources(this.mniNodeOverride, "mniNodeOverride");
            this.mniNodeOverride.Click += new System.EventHandler(this.mniNodeOverride_Click);
            // 
            // mniGroup
            // 
            this.mniGroup.Index = 1;
            resources.ApplyResources(this.mniGroup, "mniGroup");
            this.mniGroup.Click += new System.EventHandler(this.mniGroup_Click);
            // 
            // mniMember
            // 
            this.mniMember.Index = 2;
            this.mniMember.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniMemberBasic,
            this.mniMaterial,
            this.mniSecAisc,
            this.mniSecGen,
            this.mniBeamOverride,
            this.mniASCC10Data});
            resources.ApplyResources(this.mniMember, "mniMember");
            // 
            // mniMemberBasic
            // 
            this.mniMemberBasic.Index = 0;
            resources.ApplyResources(this.mniMemberBasic, "mniMemberBasic");
            this.mniMemberBasic.Click += new System.EventHandler(this.mniMemberBasic_Click);
            // 
            // mniMaterial
            // 
            this.mniMaterial.Index = 1;
            resources.ApplyResources(this.mniMaterial, "mniMaterial");
            this.mniMaterial.Click += new System.EventHandler(this.mniMaterial_Click);
            // 
            // mniSecAisc
            // 
            this.mniSecAisc.Index = 2;
            resources.ApplyResources(this.mniSecAisc, "mniSecAisc");
            this.mniSecAisc.Click += new System.EventHandler(this.mniSecAisc_Click);
            // 
            // mniSecGen
            // 
            this.mniSecGen.Index = 3;
            resources.ApplyResources(this.mniSecGen, "mniSecGen");
            this.mniSecGen.Click += new System.EventHandler(this.mniSecGen_Click);
            // 
            // mniBeamOverride
            // 
            this.mniBeamOverride.Index = 4;
            resources.ApplyResources(this.mniBeamOverride, "mniBeamOverride");
            this.mniBeamOverride.Click += new System.EventHandler(this.mniBeamOverride_Click);
            // 
            // mniASCC10Data
            // 
            this.mniASCC10Data.Index = 5;
            resources.ApplyResources(this.mniASCC10Data, "mniASCC10Data");
            this.mniASCC10Data.Click += new System.EventHandler(this.mniASCC10Data_Click);
            // 
            // menuItem110
            // 
            this.menuItem110.Index = 3;
            this.menuItem110.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCableElement,
            this.mniCableDouble,
            this.mniCatenary,
            this.mniDiffraction,
            this.mniFroude,
            this.mniGap,
            this.mniLumpedNode,
            this.mniQuadElem,
            this.mniPsas,
            this.mniSlipSlideLE,
            this.mniWaveInDeck,
            this.mniSolid3D});
            resources.ApplyResources(this.menuItem110, "menuItem110");
            // 
            // mniCableElement
            // 
            this.mniCableElement.Index = 0;
            resources.ApplyResources(this.mniCableElement, "mniCableElement");
            this.mniCableElement.Click += new System.EventHandler(this.mniCableElement_Click);
            // 
            // mniCableDouble
            // 
            this.mniCableDouble.Index = 1;
            resources.ApplyResources(this.mniCableDouble, "mniCableDouble");
            this.mniCableDouble.Click += new System.EventHandler(this.mniCableDouble_Click);
            // 
            // mniCatenary
            // 
            this.mniCatenary.Index = 2;
            resources.ApplyResources(this.mniCatenary, "mniCatenary");
            this.mniCatenary.Click += new System.EventHandler(this.mniCatenary_Click);
            // 
            // mniDiffraction
            // 
            this.mniDiffraction.Index = 3;
            resources.ApplyResources(this.mniDiffraction, "mniDiffraction");
            this.mniDiffraction.Click += new System.EventHandler(this.mniDiffraction_Click);
            // 
            // mniFroude
            // 
            this.mniFroude.Index = 4;
            resources.ApplyResources(this.mniFroude, "mniFroude");
            this.mniFroude.Click += new System.EventHandler(this.mniFroude_Click);
            // 
            // mniGap
            // 
            this.mniGap.Index = 5;
            resources.ApplyResources(this.mniGap, "mniGap");
            this.mniGap.Click += new System.EventHandler(this.mniGap_Click);
            // 
            // mniLumpedNode
            // 
            this.mniLumpedNode.Index = 6;
            resources.ApplyResources(this.mniLumpedNode, "mniLumpedNode");
            this.mniLumpedNode.Click += new System.EventHandler(this.mniLumpedNode_Click);
            // 
            // mniQuadElem
            // 
            this.mniQuadElem.Index = 7;
            resources.ApplyResources(this.mniQuadElem, "mniQuadElem");
            this.mniQuadElem.Click += new System.EventHandler(this.mniQuadElem_Click);
            // 
            // mniPsas
            // 
            this.mniPsas.Index = 8;
            resources.ApplyResources(this.mniPsas, "mniPsas");
            this.mniPsas.Click += new System.EventHandler(this.mniPsas_Click);
            // 
            // mniSlipSlideLE
            // 
            this.mniSlipSlideLE.Index = 9;
            resources.ApplyResources(this.mniSlipSlideLE, "mniSlipSlideLE");
            this.mniSlipSlideLE.Click += new System.EventHandler(this.mniSlipSlideLE_Click);
            // 
            // mniWaveInDeck
            // 
            this.mniWaveInDeck.Index = 10;
            resources.ApplyResources(this.mniWaveInDeck, "mniWaveInDeck");
            this.mniWaveInDeck.Click += new System.EventHandler(this.mniWaveInDeck_Click);
            // 
            // mniSolid3D
            // 
            this.mniSolid3D.Index = 11;
            resources.ApplyResources(this.mniSolid3D, "mniSolid3D");
            this.mniSolid3D.Click += new System.EventHandler(this.mniSolid3D_Click);
            // 
            // menuItem108
            // 
            this.menuItem108.Index = 4;
            this.menuItem108.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNodalForce,
            this.mniNodalDisp,
            this.mniMemberLoad,
            this.mniTempLoadObj,
            this.mniWindLE});
            resources.ApplyResources(this.menuItem108, "menuItem108");
            // 
            // mniNodalForce
            // 
            this.mniNodalForce.Index = 0;
            resources.ApplyResources(this.mniNodalForce, "mniNodalForce");
            this.mniNodalForce.Click += new System.EventHandler(this.mniNodalForce_Click);
            // 
            // mniNodalDisp
            // 
            this.mniNodalDisp.Index = 1;
            resources.ApplyResources(this.mniNodalDisp, "mniNodalDisp");
            this.mniNodalDisp.Click += new System.EventHandler(this.mniNodalDisp_Click);
            // 
            // mniMemberLoad
            // 
            this.mniMemberLoad.Index = 2;
            resources.ApplyResources(this.mniMemberLoad, "mniMemberLoad");
            this.mniMemberLoad.Click += new System.EventHandler(this.mniMemberLoad_Click);
            // 
            // mniTempLoadObj
            // 
            this.mniTempLoadObj.Index = 3;
            resources.ApplyResources(this.mniTempLoadObj, "mniTempLoadObj");
            this.mniTempLoadObj.Click += new System.EventHandler(this.mniTempLoadObj_Click);
            // 
            // mniWindLE
            // 
            this.mniWindLE.Index = 4;
            resources.ApplyResources(this.mniWindLE, "mniWindLE");
            this.mniWindLE.Click += new System.EventHandler(this.mniWindLE_Click);
            // 
            // menuItem87
            // 
            this.menuItem87.Index = 5;
            resources.ApplyResources(this.menuItem87, "menuItem87");
            this.menuItem87.Click += new System.EventHandler(this.mniCatenary_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 11;
            this.menuItem26.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDelAllUnused,
            this.mniDelMemGroup,
            this.mniDelMemMat,
            this.mniDelGeneralSec,
            this.mniDelAisc,
            this.mniPsasSoilMat,
            this.mniDelGapMat,
            this.mniDelNLC,
            this.mniDelNDC,
            this.mniDelTLC});
            resources.ApplyResources(this.menuItem26, "menuItem26");
            // 
            // mniDelAllUnused
            // 
            this.mniDelAllUnused.Index = 0;
            resources.ApplyResources(this.mniDelAllUnused, "mniDelAllUnused");
            this.mniDelAllUnused.Click += new System.EventHandler(this.mniDelAllUnused_Click);
            // 
            // mniDelMemGroup
            // 
            this.mniDelMemGroup.Index = 1;
            resources.ApplyResources(this.mniDelMemGroup, "mniDelMemGroup");
            this.mniDelMemGroup.Click += new System.EventHandler(this.mniDelMemGroup_Click);
            // 
            // mniDelMemMat
            // 
            this.mniDelMemMat.Index = 2;
            resources.ApplyResources(this.mniDelMemMat, "mniDelMemMat");
            this.mniDelMemMat.Click += new System.EventHandler(this.mniDelMemMat_Click);
            // 
            // mniDelGeneralSec
            // 
            this.mniDelGeneralSec.Index = 3;
            resources.ApplyResources(this.mniDelGeneralSec, "mniDelGeneralSec");
            this.mniDelGeneralSec.Click += new System.EventHandler(this.mniDelGeneralSec_Click);
            // 
            // mniDelAisc
            // 
            this.mniDelAisc.Index = 4;
            resources.ApplyResources(this.mniDelAisc, "mniDelAisc");
            this.mniDelAisc.Click += new System.EventHandler(this.mniDelAisc_Click);
            // 
            // mniPsasSoilMat
            // 
            this.mniPsasSoilMat.Index = 5;
            resources.ApplyResources(this.mniPsasSoilMat, "mniPsasSoilMat");
            this.mniPsasSoilMat.Click += new System.EventHandler(this.mniPsasSoilMat_Click);
            // 
            // mniDelGapMat
            // 
            this.mniDelGapMat.Index = 6;
            resources.ApplyResources(this.mniDelGapMat, "mniDelGapMat");
            this.mniDelGapMat.Click += new System.EventHandler(this.mniDelGapMat_Click);
            // 
            // mniDelNLC
            // 
            this.mniDelNLC.Index = 7;
            resources.ApplyResources(this.mniDelNLC, "mniDelNLC");
            this.mniDelNLC.Click += new System.EventHandler(this.mniDelNLC_Click);
            // 
            // mniDelNDC
            // 
            this.mniDelNDC.Index = 8;
            resources.ApplyResources(this.mniDelNDC, "mniDelNDC");
            this.mniDelNDC.Click += new System.EventHandler(this.mniDelNDC_Click);
            // 
            // mniDelTLC
            // 
            this.mniDelTLC.Index = 9;
            resources.ApplyResources(this.mniDelTLC, "mniDelTLC");
            this.mniDelTLC.Click += new System.EventHandler(this.mniDelTLC_Click);
            // 
            // menuItem117
            // 
            this.menuItem117.Index = 12;
            this.menuItem117.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDataMGS});
            resources.ApplyResources(this.menuItem117, "menuItem117");
            // 
            // mniDataMGS
            // 
            this.mniDataMGS.Index = 0;
            resources.ApplyResources(this.mniDataMGS, "mniDataMGS");
            this.mniDataMGS.Click += new System.EventHandler(this.mniDataMGS_Click);
            // 
            // mniModel
            // 
            resources.ApplyResources(this.mniModel, "mniModel");
            this.mniModel.Index = 3;
            this.mniModel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniGeneration,
            this.mniImportFile,
            this.mniImportFrom,
            this.menuItem68,
            this.mniModelAdd,
            this.mniModelSelect,
            this.menuItem45,
            this.mniShowNodes,
            this.menuItem36,
            this.mniReports,
            this.mniDeleteSelected,
            this.menuItem24,
            this.mniChangeSelected,
            this.menuItem131});
            this.mniModel.Click += new System.EventHandler(this.mniModel_Click);
            // 
            // mniGeneration
            // 
            this.mniGeneration.Index = 0;
            this.mniGeneration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniGenerationPlatform,
            this.mniGenExplicitCat,
            this.mniGenerationCatenary,
            this.mniGenerationPiles,
            this.mniGenFK});
            resources.ApplyResources(this.mniGeneration, "mniGeneration");
            // 
            // mniGenerationPlatform
            // 
            this.mniGenerationPlatform.Index = 0;
            resources.ApplyResources(this.mniGenerationPlatform, "mniGenerationPlatform");
            this.mniGenerationPlatform.Click += new System.EventHandler(this.mniGenerationPlatform_Click);
            // 
            // mniGenExplicitCat
            // 
            this.mniGenExplicitCat.Index = 1;
            resources.ApplyResources(this.mniGenExplicitCat, "mniGenExplicitCat");
            this.mniGenExplicitCat.Click += new System.EventHandler(this.mniGenExplicitCat_Click);
            // 
            // mniGenerationCatenary
            // 
            this.mniGenerationCatenary.Index = 2;
            resources.ApplyResources(this.mniGenerationCatenary, "mniGenerationCatenary");
            this.mniGenerationCatenary.Click += new System.EventHandler(this.mniGenerationCatenary_Click);
            // 
            // mniGenerationPiles
            // 
            this.mniGenerationPiles.Index = 3;
            resources.ApplyResources(this.mniGenerationPiles, "mniGenerationPiles");
            this.mniGenerationPiles.Click += new System.EventHandler(this.mniGenerationPiles_Click);
            // 
            // mniGenFK
            // 
            this.mniGenFK.Index = 4;
            resources.ApplyResources(this.mniGenFK, "mniGenFK");
            this.mniGenFK.Click += new System.EventHandler(this.mniGenFK_Click);
            // 
            // mniImportFile
            // 
            this.mniImportFile.Index = 1;
            resources.ApplyResources(this.mniImportFile, "mniImportFile");
            this.mniImportFile.Click += new System.EventHandler(this.mniImportFile_Click);
            // 
            // mniImportFrom
            // 
            this.mniImportFrom.Index = 2;
            this.mniImportFrom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniModelImportSeaStar,
            this.menuItem53,
            this.mniSESASFiles});
            resources.ApplyResources(this.mniImportFrom, "mniImportFrom");
            // 
            // mniModelImportSeaStar
            // 
            this.mniModelImportSeaStar.Index = 0;
            resources.ApplyResources(this.mniModelImportSeaStar, "mniModelImportSeaStar");
            this.mniModelImportSeaStar.Click += new System.EventHandler(this.mniModelImportSeaStar_Click);
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 1;
            this.menuItem53.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSacsStructure,
            this.mniSacsPsi,
            this.mniSacsAISC,
            this.mniSacsSpecial,
            this.mniSacsArea,
            this.mniImportSACSLoads,
            this.mniSacsDelete});
            resources.ApplyResources(this.menuItem53, "menuItem53");
            // 
            // mniSacsStructure
            // 
            this.mniSacsStructure.Index = 0;
            resources.ApplyResources(this.mniSacsStructure, "mniSacsStructure");
            this.mniSacsStructure.Click += new System.EventHandler(this.mniSacsStructure_Click);
            // 
            // mniSacsPsi
            // 
            this.mniSacsPsi.Index = 1;
            resources.ApplyResources(this.mniSacsPsi, "mniSacsPsi");
            this.mniSacsPsi.Click += new System.EventHandler(this.mniSacsPsi_Click);
            // 
            // mniSacsAISC
            // 
            this.mniSacsAISC.Index = 2;
            resources.ApplyResources(this.mniSacsAISC, "mniSacsAISC");
            this.mniSacsAISC.Click += new System.EventHandler(this.mniSacsAISC_Click);
            // 
            // mniSacsSpecial
            // 
            this.mniSacsSpecial.Index = 3;
            resources.ApplyResources(this.mniSacsSpecial, "mniSacsSpecial");
            this.mniSacsSpecial.Click += new System.EventHandler(this.mniSacsSpecial_Click);
            // 
            // mniSacsArea
            // 
            this.mniSacsArea.Index = 4;
            resources.ApplyResources(this.mniSacsArea, "mniSacsArea");
            this.mniSacsArea.Click += new System.EventHandler(this.mniSacsArea_Click);
            // 
            // mniImportSACSLoads
            // 
            this.mniImportSACSLoads.Index = 5;
            this.mniImportSACSLoads.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniImportSACSLoad2NL,
            this.mniImportSacsLCOMB});
            resources.ApplyResources(this.mniImportSACSLoads, "mniImportSACSLoads");
            // 
            // mniImportSACSLoad2NL
            // 
            this.mniImportSACSLoad2NL.Index = 0;
            resources.ApplyResources(this.mniImportSACSLoad2NL, "mniImportSACSLoad2NL");
            this.mniImportSACSLoad2NL.Click += new System.EventHandler(this.mniImportSACSLoad2NL_Click);
            // 
            // mniImportSacsLCOMB
            // 
            this.mniImportSacsLCOMB.Index = 1;
            resources.ApplyResources(this.mniImportSacsLCOMB, "mniImportSacsLCOMB");
            this.mniImportSacsLCOMB.Click += new System.EventHandler(this.mniImportSacsLCOMB_Click);
            // 
            // mniSacsDelete
            // 
            this.mniSacsDelete.Index = 6;
            resources.ApplyResources(this.mniSacsDelete, "mniSacsDelete");
            this.mniSacsDelete.Click += new System.EventHandler(this.mniSacsDelete_Click);
            // 
            // mniSESASFiles
            // 
            this.mniSESASFiles.Index = 2;
            resources.ApplyResources(this.mniSESASFiles, "mniSESASFiles");
            this.mniSESASFiles.Click += new System.EventHandler(this.mniSESASFiles_Click);
            // 
            // menuItem68
            // 
            this.menuItem68.Index = 3;
            resources.ApplyResources(this.menuItem68, "menuItem68");
            // 
            // mniModelAdd
            // 
            this.mniModelAdd.Index = 4;
            this.mniModelAdd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAddNode,
            this.mniAddMember,
            this.mniAddPSAS,
            this.mniAddGap,
            this.mniAddQuad,
            this.mniAddSolid,
            this.mniAddCable,
            this.mniAddWID,
            this.mniAddLN,
            this.mniAddFKW,
            this.mniAddDBW,
            this.menuItem14,
            this.mniDuplicateSelected,
            this.menuItem88});
            resources.ApplyResources(this.mniModelAdd, "mniModelAdd");
            // 
            // mniAddNode
            // 
            this.mniAddNode.Index = 0;
            resources.ApplyResources(this.mniAddNode, "mniAddNode");
            this.mniAddNode.Click += new System.EventHandler(this.mniAddNode_Click);
            // 
            // mniAddMember
            // 
            this.mniAddMember.Index = 1;
            resources.ApplyResources(this.mniAddMember, "mniAddMember");
            this.mniAddMember.Click += new System.EventHandler(this.mniAddMember_Click);
            // 
            // mniAddPSAS
            // 
            this.mniAddPSAS.Index = 2;
            resources.ApplyResources(this.mniAddPSAS, "mniAddPSAS");
            this.mniAddPSAS.Click += new System.EventHandler(this.mniAddPSAS_Click);
            // 
            // mniAddGap
            // 
            this.mniAddGap.Index = 3;
            resources.ApplyResources(this.mniAddGap, "mniAddGap");
            this.mniAddGap.Click += new System.EventHandler(this.mniAddGap_Click);
            // 
            // mniAddQuad
            // 
            this.mniAddQuad.Index = 4;
            resources.ApplyResources(this.mniAddQuad, "mniAddQuad");
            this.mniAddQuad.Click += new System.EventHandler(this.mniAddQuad_Click);
            // 
            // mniAddSolid
            // 
            this.mniAddSolid.Index = 5;
            resources.ApplyResources(this.mniAddSolid, "mniAddSolid");
            this.mniAddSolid.Click += new System.EventHandler(this.mniAddSolid_Click);
            // 
            // mniAddCable
            // 
            this.mniAddCable.Index = 6;
            resources.ApplyResources(this.mniAddCable, "mniAddCable");
            this.mniAddCable.Click += new System.EventHandler(this.mniAddCable_Click);
            // 
            // mniAddWID
            // 
            this.mniAddWID.Index = 7;
            resources.ApplyResources(this.mniAddWID, "mniAddWID");
            this.mniAddWID.Click += new System.EventHandler(this.mniAddWID_Click);
            // 
            // mniAddLN
            // 
            this.mniAddLN.Index = 8;
            resources.ApplyResources(this.mniAddLN, "mniAddLN");
            this.mniAddLN.Click += new System.EventHandler(this.mniAddLN_Click);
            // 
            // mniAddFKW
            // 
            this.mniAddFKW.Index = 9;
            resources.ApplyResources(this.mniAddFKW, "mniAddFKW");
            this.mniAddFKW.Click += new System.EventHandler(this.mniAddFKW_Click);
            // 
            // mniAddDBW
            // 
            this.mniAddDBW.Index = 10;
            resources.ApplyResources(this.mniAddDBW, "mniAddDBW");
            this.mniAddDBW.Click += new System.EventHandler(this.mniAddDBW_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 11;
            resources.ApplyResources(this.menuItem14, "menuItem14");
            // 
            // mniDuplicateSelected
            // 
            this.mniDuplicateSelected.Index = 12;
            resources.ApplyResources(this.mniDuplicateSelected, "mniDuplicateSelected");
            this.mniDuplicateSelected.Click += new System.EventHandler(this.mniDuplicateSelected_Click);
            // 
            // menuItem88
            // 
            this.menuItem88.Index = 13;
            this.menuItem88.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSplitToJoint,
            this.mniSplitTubes,
            this.mniSplitMNodes,
            this.mniSplitXBraces,
            this.mniSplitSpan});
            resources.ApplyResources(this.menuItem88, "menuItem88");
            // 
            // mniSplitToJoint
            // 
            this.mniSplitToJoint.Index = 0;
            resources.ApplyResources(this.mniSplitToJoint, "mniSplitToJoint");
            this.mniSplitToJoint.Click += new System.EventHandler(this.mniSplitToJoint_Click);
            // 
            // mniSplitTubes
            // 
            this.mniSplitTubes.Index = 1;
            resources.ApplyResources(this.mniSplitTubes, "mniSplitTubes");
            this.mniSplitTubes.Click += new System.EventHandler(this.mniSplitTubes_Click);
            // 
            // mniSplitMNodes
            // 
            this.mniSplitMNodes.Index = 2;
            this.mniSplitMNodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSpiltMidNodesWOExtra,
            this.mniSplitMidNodesWithExtra});
            resources.ApplyResources(this.mniSplitMNodes, "mniSplitMNodes");
            this.mniSplitMNodes.Click += new System.EventHandler(this.mniSplitMNodes_Click);
            // 
            // mniSpiltMidNodesWOExtra
            // 
            this.mniSpiltMidNodesWOExtra.Index = 0;
            resources.ApplyResources(this.mniSpiltMidNodesWOExtra, "mniSpiltMidNodesWOExtra");
            this.mniSpiltMidNodesWOExtra.Click += new System.EventHandler(this.mniSpiltMidNodesWOExtra_Click);
            // 
            // mniSplitMidNodesWithExtra
            // 
            this.mniSplitMidNodesWithExtra.Index = 1;
            resources.ApplyResources(this.mniSplitMidNodesWithExtra, "mniSplitMidNodesWithExtra");
            this.mniSplitMidNodesWithExtra.Click += new System.EventHandler(this.mniSplitMidNodesWithExtra_Click);
            // 
            // mniSplitXBraces
            // 
            this.mniSplitXBraces.Index = 3;
            this.mniSplitXBraces.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSplitXWOExtra,
            this.mniSplitXWExtra});
            resources.ApplyResources(this.mniSplitXBraces, "mniSplitXBraces");
            this.mniSplitXBraces.Click += new System.EventHandler(this.mniSplitXBraces_Click);
            // 
            // mniSplitXWOExtra
            // 
            this.mniSplitXWOExtra.Index = 0;
            resources.ApplyResources(this.mniSplitXWOExtra, "mniSplitXWOExtra");
            this.mniSplitXWOExtra.Click += new System.EventHandler(this.mniSplitXWOExtra_Click);
            // 
            // mniSplitXWExtra
            // 
            this.mniSplitXWExtra.Index = 1;
            resources.ApplyResources(this.mniSplitXWExtra, "mniSplitXWExtra");
            this.mniSplitXWExtra.Click += new System.EventHandler(this.mniSplitXWExtra_Click);
            // 
            // mniSplitSpan
            // 
            this.mniSplitSpan.Index = 4;
            resources.ApplyResources(this.mniSplitSpan, "mniSplitSpan");
            this.mniSplitSpan.Click += new System.EventHandler(this.mniSplitSpan_Click);
            // 
            // mniModelSelect
            // 
            this.mniModelSelect.Index = 5;
            this.mniModelSelect.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectNodes,
            this.mniSelectGroups,
            this.mniSelectMembers,
            this.mniSelectPSAS,
            this.mniSelectGap,
            this.mniSelectQuad,
            this.mniSelectCable,
            this.menuItem15,
            this.mniSelectAllShown,
            this.mniUnhideNodes,
            this.mniUnhideMembers,
            this.menuItem42,
            this.mniHideSelected,
            this.mniHideUnselected,
            this.menuItem43,
            this.mniUnhideSelected,
            this.mniUnhideAll});
            resources.ApplyResources(this.mniModelSelect, "mniModelSelect");
            // 
            // mniSelectNodes
            // 
            this.mniSelectNodes.Index = 0;
            this.mniSelectNodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectNodeBasic,
            this.mniSelectNodeOverride});
            resources.ApplyResources(this.mniSelectNodes, "mniSelectNodes");
            // 
            // mniSelectNodeBasic
            // 
            resources.ApplyResources(this.mniSelectNodeBasic, "mniSelectNodeBasic");
            this.mniSelectNodeBasic.Index = 0;
            this.mniSelectNodeBasic.Click += new System.EventHandler(this.mniSelectNodes_Click);
            // 
            // mniSelectNodeOverride
            // 
            this.mniSelectNodeOverride.Index = 1;
            resources.ApplyResources(this.mniSelectNodeOverride, "mniSelectNodeOverride");
            this.mniSelectNodeOverride.Click += new System.EventHandler(this.mniSelectNodeOverride_Click);
            // 
            // mniSelectGroups
            // 
            resources.ApplyResources(this.mniSelectGroups, "mniSelectGroups");
            this.mniSelectGroups.Index = 1;
            this.mniSelectGroups.Click += new System.EventHandler(this.mniSelectGroups_Click);
            // 
            // mniSelectMembers
            // 
            this.mniSelectMembers.Index = 2;
            this.mniSelectMembers.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectMembersBasic,
            this.mniSelectMembersMaterial,
            this.mniSelectMembersCodeCheck,
            this.mniMemberOverride,
            this.mniAsceCc});
            resources.ApplyResources(this.mniSelectMembers, "mniSelectMembers");
            // 
            // mniSelectMembersBasic
            // 
            this.mniSelectMembersBasic.Index = 0;
            resources.ApplyResources(this.mniSelectMembersBasic, "mniSelectMembersBasic");
            this.mniSelectMembersBasic.Click += new System.EventHandler(this.mniSelectMembersBasic_Click);
            // 
            // mniSelectMembersMaterial
            // 
            this.mniSelectMembersMaterial.Index = 1;
            resources.ApplyResources(this.mniSelectMembersMaterial, "mniSelectMembersMaterial");
            this.mniSelectMembersMaterial.Click += new System.EventHandler(this.mniSelectMembersMaterial_Click);
            // 
            // mniSelectMembersCodeCheck
            // 
            this.mniSelectMembersCodeCheck.Index = 2;
            resources.ApplyResources(this.mniSelectMembersCodeCheck, "mniSelectMembersCodeCheck");
            this.mniSelectMembersCodeCheck.Click += new System.EventHandler(this.mniSelectMembersCodeCheck_Click);
            // 
            // mniMemberOverride
            // 
            this.mniMemberOverride.Index = 3;
            resources.ApplyResources(this.mniMemberOverride, "mniMemberOverride");
            this.mniMemberOverride.Click += new System.EventHandler(this.mniMemberOverride_Click);
            // 
            // mniAsceCc
            // 
            this.mniAsceCc.Index = 4;
            resources.ApplyResources(this.mniAsceCc, "mniAsceCc");
            this.mniAsceCc.Click += new System.EventHandler(this.mniAsceCc_Click);
            // 
            // mniSelectPSAS
            // 
            this.mniSelectPSAS.Index = 3;
            this.mniSelectPSAS.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectPsasBasic,
            this.mniSelectPsasFD,
            this.mniSelectPsasMaterial});
            resources.ApplyResources(this.mniSelectPSAS, "mniSelectPSAS");
            // 
            // mniSelectPsasBasic
            // 
            this.mniSelectPsasBasic.Index = 0;
            resources.ApplyResources(this.mniSelectPsasBasic, "mniSelectPsasBasic");
            this.mniSelectPsasBasic.Click += new System.EventHandler(this.mniSelectPsasBasic_Click);
            // 
            // mniSelectPsasFD
            // 
            this.mniSelectPsasFD.Index = 1;
            resources.ApplyResources(this.mniSelectPsasFD, "mniSelectPsasFD");
            this.mniSelectPsasFD.Click += new System.EventHandler(this.mniSelectPsasFD_Click);
            // 
            // mniSelectPsasMaterial
            // 
            this.mniSelectPsasMaterial.Index = 2;
            resources.ApplyResources(this.mniSelectPsasMaterial, "mniSelectPsasMaterial");
            this.mniSelectPsasMaterial.Click += new System.EventHandler(this.mniSelectPsasMaterial_Click);
            // 
            // mniSelectGap
            // 
            this.mniSelectGap.Index = 4;
            resources.ApplyResources(this.mniSelectGap, "mniSelectGap");
            this.mniSelectGap.Click += new System.EventHandler(this.mniSelectGap_Click);
            // 
            // mniSelectQuad
            // 
            this.mniSelectQuad.Index = 5;
            resources.ApplyResources(this.mniSelectQuad, "mniSelectQuad");
            this.mniSelectQuad.Click += new System.EventHandler(this.mniSelectQuad_Click);
            // 
            // mniSelectCable
            // 
            this.mniSelectCable.Index = 6;
            resources.ApplyResources(this.mniSelectCable, "mniSelectCable");
            this.mniSelectCable.Click += new System.EventHandler(this.mniSelectCable_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 7;
            resources.ApplyResources(this.menuItem15, "menuItem15");
            // 
            // mniSelectAllShown
            // 
            this.mniSelectAllShown.Index = 8;
            resources.ApplyResources(this.mniSelectAllShown, "mniSelectAllShown");
            this.mniSelectAllShown.Click += new System.EventHandler(this.mniSelectAllShown_Click);
            // 
            // mniUnhideNodes
            // 
            this.mniUnhideNodes.Index = 9;
            resources.ApplyResources(this.mniUnhideNodes, "mniUnhideNodes");
            this.mniUnhideNodes.Click += new System.EventHandler(this.mniUnhideNodes_Click);
            // 
            // mniUnhideMembers
            // 
            this.mniUnhideMembers.Index = 10;
            resources.ApplyResources(this.mniUnhideMembers, "mniUnhideMembers");
            this.mniUnhideMembers.Click += new System.EventHandler(this.mniUnhideMembers_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 11;
            resources.ApplyResources(this.menuItem42, "menuItem42");
            // 
            // mniHideSelected
            // 
            this.mniHideSelected.Index = 12;
            resources.ApplyResources(this.mniHideSelected, "mniHideSelected");
            this.mniHideSelected.Click += new System.EventHandler(this.mniHideSelected_Click);
            // 
            // mniHideUnselected
            // 
            this.mniHideUnselected.Index = 13;
            resources.ApplyResources(this.mniHideUnselected, "mniHideUnselected");
            this.mniHideUnselected.Click += new System.EventHandler(this.mniHideUnselected_Click);
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 14;
            resources.ApplyResources(this.menuItem43, "menuItem43");
            // 
            // mniUnhideSelected
            // 
            this.mniUnhideSelected.Index = 15;
            resources.ApplyResources(this.mniUnhideSelected, "mniUnhideSelected");
            this.mniUnhideSelected.Click += new System.EventHandler(this.mniUnhideSelected_Click);
            // 
            // mniUnhideAll
            // 
            this.mniUnhideAll.Index = 16;
            resources.ApplyResources(this.mniUnhideAll, "mniUnhideAll");
            this.mniUnhideAll.Click += new System.EventHandler(this.mniUnhideAll_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 6;
            this.menuItem45.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectAllShown1,
            this.menuItem73,
            this.menuItem100,
            this.menuItem74,
            this.menuItem98,
            this.menuItem92,
            this.menuItem61,
            this.menuItem125});
            resources.ApplyResources(this.menuItem45, "menuItem45");
            // 
            // mniSelectAllShown1
            // 
            this.mniSelectAllShown1.Index = 0;
            resources.ApplyResources(this.mniSelectAllShown1, "mniSelectAllShown1");
            this.mniSelectAllShown1.Click += new System.EventHandler(this.mniSelectAllShown1_Click);
            // 
            // menuItem73
            // 
            this.menuItem73.Index = 1;
            this.menuItem73.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectNameNodes,
            this.mniNodeSelectNameList,
            this.mniSelectNodesFile,
            this.mniSelectNodesLinked,
            this.mniSelectNodesLinked2Members,
            this.mniSelectNodeWithMass,
            this.mniSelectNodeNoFatigue,
            this.mniSelectNodeFatigue});
            resources.ApplyResources(this.menuItem73, "menuItem73");
            // 
            // mniSelectNameNodes
            // 
            this.mniSelectNameNodes.Index = 0;
            resources.ApplyResources(this.mniSelectNameNodes, "mniSelectNameNodes");
            this.mniSelectNameNodes.Click += new System.EventHandler(this.mniSelectNameNodes_Click);
            // 
            // mniNodeSelectNameList
            // 
            this.mniNodeSelectNameList.Index = 1;
            resources.ApplyResources(this.mniNodeSelectNameList, "mniNodeSelectNameList");
            this.mniNodeSelectNameList.Click += new System.EventHandler(this.mniNodeSelectNameList_Click);
            // 
            // mniSelectNodesFile
            // 
            this.mniSelectNodesFile.Index = 2;
            resources.ApplyResources(this.mniSelectNodesFile, "mniSelectNodesFile");
            this.mniSelectNodesFile.Click += new System.EventHandler(this.mniSelectNodesFile_Click);
            // 
            // mniSelectNodesLinked
            // 
            this.mniSelectNodesLinked.Index = 3;
            resources.ApplyResources(this.mniSelectNodesLinked, "mniSelectNodesLinked");
            this.mniSelectNodesLinked.Click += new System.EventHandler(this.mniSelectNodesLinked_Click);
            // 
            // mniSelectNodesLinked2Members
            // 
            this.mniSelectNodesLinked2Members.Index = 4;
            resources.ApplyResources(this.mniSelectNodesLinked2Members, "mniSelectNodesLinked2Members");
            this.mniSelectNodesLinked2Members.Click += new System.EventHandler(this.mniSelectNodesLinked2Members_Click);
            // 
            // mniSelectNodeWithMass
            // 
            this.mniSelectNodeWithMass.Index = 5;
            resources.ApplyResources(this.mniSelectNodeWithMass, "mniSelectNodeWithMass");
            this.mniSelectNodeWithMass.Click += new System.EventHandler(this.mniSelectNodeWithMass_Click);
            // 
            // mniSelectNodeNoFatigue
            // 
            this.mniSelectNodeNoFatigue.Index = 6;
            resources.ApplyResources(this.mniSelectNodeNoFatigue, "mniSelectNodeNoFatigue");
            this.mniSelectNodeNoFatigue.Click += new System.EventHandler(this.mniSelectNodeNoFatigue_Click);
            // 
            // mniSelectNodeFatigue
            // 
            this.mniSelectNodeFatigue.Index = 7;
            resources.ApplyResources(this.mniSelectNodeFatigue, "mniSelectNodeFatigue");
            this.mniSelectNodeFatigue.Click += new System.EventHandler(this.mniSelectNodeFatigue_Click);
            // 
            // menuItem100
            // 
            this.menuItem100.Index = 2;
            this.menuItem100.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectNameMembers,
            this.mniSelectElemNameList,
            this.mniSelectMembersFile,
            this.mniSelectObectsLinkedToNodes});
            resources.ApplyResources(this.menuItem100, "menuItem100");
            // 
            // mniSelectNameMembers
            // 
            this.mniSelectNameMembers.Index = 0;
            resources.ApplyResources(this.mniSelectNameMembers, "mniSelectNameMembers");
            this.mniSelectNameMembers.Click += new System.EventHandler(this.mniSelectNameMembers_Click);
            // 
            // mniSelectElemNameList
            // 
            this.mniSelectElemNameList.Index = 1;
            resources.ApplyResources(this.mniSelectElemNameList, "mniSelectElemNameList");
            this.mniSelectElemNameList.Click += new System.EventHandler(this.mniSelectElemNameList_Click);
            // 
            // mniSelectMembersFile
            // 
            this.mniSelectMembersFile.Index = 2;
            resources.ApplyResources(this.mniSelectMembersFile, "mniSelectMembersFile");
            this.mniSelectMembersFile.Click += new System.EventHandler(this.mniSelectMembersFile_Click);
            // 
            // mniSelectObectsLinkedToNodes
            // 
            this.mniSelectObectsLinkedToNodes.Index = 3;
            resources.ApplyResources(this.mniSelectObectsLinkedToNodes, "mniSelectObectsLinkedToNodes");
            this.mniSelectObectsLinkedToNodes.Click += new System.EventHandler(this.mniSelectObectsLinkedToNodes_Click);
            // 
            // menuItem74
            // 
            this.menuItem74.Index = 3;
            this.menuItem74.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectMembersLinked,
            this.mniSelectRequireMS,
            this.mniSelectCutPlane,
            this.mniSelectDummy1,
            this.mniSelectDummySameNode,
            this.mniSelectMembersForRemoval,
            this.mniSelLengthToRemove,
            this.mniWithDummyMaterial,
            this.mniSelectCompression,
            this.mniSelectTension});
            resources.ApplyResources(this.menuItem74, "menuItem74");
            // 
            // mniSelectMembersLinked
            // 
            this.mniSelectMembersLinked.Index = 0;
            resources.ApplyResources(this.mniSelectMembersLinked, "mniSelectMembersLinked");
            this.mniSelectMembersLinked.Click += new System.EventHandler(this.mniSelectMembersLinked_Click);
            // 
            // mniSelectRequireMS
            // 
            this.mniSelectRequireMS.Index = 1;
            resources.ApplyResources(this.mniSelectRequireMS, "mniSelectRequireMS");
            this.mniSelectRequireMS.Click += new System.EventHandler(this.mniSelectRequireMS_Click);
            // 
            // mniSelectCutPlane
            // 
            this.mniSelectCutPlane.Index = 2;
            resources.ApplyResources(this.mniSelectCutPlane, "mniSelectCutPlane");
            this.mniSelectCutPlane.Click += new System.EventHandler(this.mniSelectCutPlane_Click);
            // 
            // mniSelectDummy1
            // 
            this.mniSelectDummy1.Index = 3;
            resources.ApplyResources(this.mniSelectDummy1, "mniSelectDummy1");
            this.mniSelectDummy1.Click += new System.EventHandler(this.mniSelectDummy_Click);
            // 
            // mniSelectDummySameNode
            // 
            this.mniSelectDummySameNode.Index = 4;
            resources.ApplyResources(this.mniSelectDummySameNode, "mniSelectDummySameNode");
            this.mniSelectDummySameNode.Click += new System.EventHandler(this.mniSelectDummySameNode_Click);
            // 
            // mniSelectMembersForRemoval
            // 
            this.mniSelectMembersForRemoval.Index = 5;
            resources.ApplyResources(this.mniSelectMembersForRemoval, "mniSelectMembersForRemoval");
            this.mniSelectMembersForRemoval.Click += new System.EventHandler(this.mniSelectMembersForRemoval_Click);
            // 
            // mniSelLengthToRemove
            // 
            this.mniSelLengthToRemove.Index = 6;
            resources.ApplyResources(this.mniSelLengthToRemove, "mniSelLengthToRemove");
            this.mniSelLengthToRemove.Click += new System.EventHandler(this.mniSelLengthToRemove_Click);
            // 
            // mniWithDummyMaterial
            // 
            this.mniWithDummyMaterial.Index = 7;
            resources.ApplyResources(this.mniWithDummyMaterial, "mniWithDummyMaterial");
            this.mniWithDummyMaterial.Click += new System.EventHandler(this.mniWithDummyMaterial_Click);
            // 
            // mniSelectCompression
            // 
            this.mniSelectCompression.Index = 8;
            resources.ApplyResources(this.mniSelectCompression, "mniSelectCompression");
            this.mniSelectCompression.Click += new System.EventHandler(this.mniSelectCompression_Click);
            // 
            // mniSelectTension
            // 
            this.mniSelectTension.Index = 9;
            resources.ApplyResources(this.mniSelectTension, "mniSelectTension");
            this.mniSelectTension.Click += new System.EventHandler(this.mniSelectTension_Click);
            // 
            // menuItem98
            // 
            this.menuItem98.Index = 4;
            this.menuItem98.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectPSASThrough});
            resources.ApplyResources(this.menuItem98, "menuItem98");
            // 
            // mniSelectPSASThrough
            // 
            this.mniSelectPSASThrough.Index = 0;
            resources.ApplyResources(this.mniSelectPSASThrough, "mniSelectPSASThrough");
            this.mniSelectPSASThrough.Click += new System.EventHandler(this.mniSelectPSASThrough_Click);
            // 
            // menuItem92
            // 
            this.menuItem92.Index = 5;
            this.menuItem92.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectGroupFromMembers});
            resources.ApplyResources(this.menuItem92, "menuItem92");
            // 
            // mniSelectGroupFromMembers
            // 
            this.mniSelectGroupFromMembers.Index = 0;
            resources.ApplyResources(this.mniSelectGroupFromMembers, "mniSelectGroupFromMembers");
            this.mniSelectGroupFromMembers.Click += new System.EventHandler(this.mniSelectGroupFromMembers_Click);
            // 
            // menuItem61
            // 
            this.menuItem61.Index = 6;
            this.menuItem61.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelectXY,
            this.mniSelectXZ,
            this.mniSelectYZ,
            this.mniSelect3Nodes,
            this.mniSelect2Mems,
            this.mniSelectXYdZ,
            this.mniXZdY,
            this.mniSelectYZdx,
            this.mniSelect3NodesDt,
            this.mniSelect2MemsDt});
            resources.ApplyResources(this.menuItem61, "menuItem61");
            // 
            // mniSelectXY
            // 
            this.mniSelectXY.Index = 0;
            resources.ApplyResources(this.mniSelectXY, "mniSelectXY");
            this.mniSelectXY.Click += new System.EventHandler(this.mniSelectXY_Click);
            // 
            // mniSelectXZ
            // 
            this.mniSelectXZ.Index = 1;
            resources.ApplyResources(this.mniSelectXZ, "mniSelectXZ");
            this.mniSelectXZ.Click += new System.EventHandler(this.mniSelectXZ_Click);
            // 
            // mniSelectYZ
            // 
            this.mniSelectYZ.Index = 2;
            resources.ApplyResources(this.mniSelectYZ, "mniSelectYZ");
            this.mniSelectYZ.Click += new System.EventHandler(this.mniSelectYZ_Click);
            // 
            // mniSelect3Nodes
            // 
            this.mniSelect3Nodes.Index = 3;
            resources.ApplyResources(this.mniSelect3Nodes, "mniSelect3Nodes");
            this.mniSelect3Nodes.Click += new System.EventHandler(this.mniSelect3Nodes_Click);
            // 
            // mniSelect2Mems
            // 
            this.mniSelect2Mems.Index = 4;
            resources.ApplyResources(this.mniSelect2Mems, "mniSelect2Mems");
            this.mniSelect2Mems.Click += new System.EventHandler(this.mniSelect2Mems_Click);
            // 
            // mniSelectXYdZ
            // 
            this.mniSelectXYdZ.Index = 5;
            resources.ApplyResources(this.mniSelectXYdZ, "mniSelectXYdZ");
            this.mniSelectXYdZ.Click += new System.EventHandler(this.mniSelectXYdZ_Click);
            // 
            // mniXZdY
            // 
            this.mniXZdY.Index = 6;
            resources.ApplyResources(this.mniXZdY, "mniXZdY");
            this.mniXZdY.Click += new System.EventHandler(this.mniXZdY_Click);
            // 
            // mniSelectYZdx
            // 
            this.mniSelectYZdx.Index = 7;
            resources.ApplyResources(this.mniSelectYZdx, "mniSelectYZdx");
            this.mniSelectYZdx.Click += new System.EventHandler(this.mniSelectYZdx_Click);
            // 
            // mniSelect3NodesDt
            // 
            this.mniSelect3NodesDt.Index = 8;
            resources.ApplyResources(this.mniSelect3NodesDt, "mniSelect3NodesDt");
            this.mniSelect3NodesDt.Click += new System.EventHandler(this.mniSelect3NodesDt_Click);
            // 
            // mniSelect2MemsDt
            // 
            this.mniSelect2MemsDt.Index = 9;
            resources.ApplyResources(this.mniSelect2MemsDt, "mniSelect2MemsDt");
            this.mniSelect2MemsDt.Click += new System.EventHandler(this.mniSelect2MemsDt_Click);
            // 
            // menuItem125
            // 
            this.menuItem125.Index = 7;
            this.menuItem125.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem126,
            this.menuItem132,
            this.mniSelAsceRestraint,
            this.menuItem129,
            this.menuItem130});
            resources.ApplyResources(this.menuItem125, "menuItem125");
            // 
            // menuItem126
            // 
            this.menuItem126.Index = 0;
            this.menuItem126.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem135,
            this.mniSelASCEMemTypeLeg,
            this.mniSelASCEMemTypeOther,
            this.mniSelASCEMemTypeRedundant,
            this.mniSelASCEMemTypeGuy,
            this.mniSelASCEMemTypeConductor});
            resources.ApplyResources(this.menuItem126, "menuItem126");
            // 
            // menuItem135
            // 
            this.menuItem135.Index = 0;
            this.menuItem135.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelASCEMemTypeNoCheck,
            this.mniASCINoCheckLeg,
            this.mniSelectASCEMemberType,
            this.mniASCENoCheckRedundant});
            resources.ApplyResources(this.menuItem135, "menuItem135");
            // 
            // mniSelASCEMemTypeNoCheck
            // 
            this.mniSelASCEMemTypeNoCheck.Index = 0;
            resources.ApplyResources(this.mniSelASCEMemTypeNoCheck, "mniSelASCEMemTypeNoCheck");
            this.mniSelASCEMemTypeNoCheck.Click += new System.EventHandler(this.mniSelASCEMemTypeNoCheck_Click);
            // 
            // mniASCINoCheckLeg
            // 
            this.mniASCINoCheckLeg.Index = 1;
            resources.ApplyResources(this.mniASCINoCheckLeg, "mniASCINoCheckLeg");
            this.mniASCINoCheckLeg.Click += new System.EventHandler(this.mniASCINoCheckLeg_Click);
            // 
            // mniSelectASCEMemberType
            // 
            this.mniSelectASCEMemberType.Index = 2;
            resources.ApplyResources(this.mniSelectASCEMemberType, "mniSelectASCEMemberType");
            this.mniSelectASCEMemberType.Click += new System.EventHandler(this.mniSelectASCEMemberType_Click);
            // 
            // mniASCENoCheckRedundant
            // 
            this.mniASCENoCheckRedundant.Index = 3;
            resources.ApplyResources(this.mniASCENoCheckRedundant, "mniASCENoCheckRedundant");
            this.mniASCENoCheckRedundant.Click += new System.EventHandler(this.mniASCENoCheckRedundant_Click);
            // 
            // mniSelASCEMemTypeLeg
            // 
            this.mniSelASCEMemTypeLeg.Index = 1;
            resources.ApplyResources(this.mniSelASCEMemTypeLeg, "mniSelASCEMemTypeLeg");
            this.mniSelASCEMemTypeLeg.Click += new System.EventHandler(this.mniSelASCEMemTypeLeg_Click);
            // 
            // mniSelASCEMemTypeOther
            // 
            this.mniSelASCEMemTypeOther.Index = 2;
            resources.ApplyResources(this.mniSelASCEMemTypeOther, "mniSelASCEMemTypeOther");
            this.mniSelASCEMemTypeOther.Click += new System.EventHandler(this.mniSelASCEMemTypeOther_Click);
            // 
            // mniSelASCEMemTypeRedundant
            // 
            this.mniSelASCEMemTypeRedundant.Index = 3;
            resources.ApplyResources(this.mniSelASCEMemTypeRedundant, "mniSelASCEMemTypeRedundant");
            this.mniSelASCEMemTypeRedundant.Click += new System.EventHandler(this.mniSelASCEMemTypeRedundant_Click);
            // 
            // mniSelASCEMemTypeGuy
            // 
            this.mniSelASCEMemTypeGuy.Index = 4;
            resources.ApplyResources(this.mniSelASCEMemTypeGuy, "mniSelASCEMemTypeGuy");
            this.mniSelASCEMemTypeGuy.Click += new System.EventHandler(this.mniSelASCEMemTypeGuy_Click);
            // 
            // mniSelASCEMemTypeConductor
            // 
            this.mniSelASCEMemTypeConductor.Index = 5;
            resources.ApplyResources(this.mniSelASCEMemTypeConductor, "mniSelASCEMemTypeConductor");
            this.mniSelASCEMemTypeConductor.Click += new System.EventHandler(this.mniSelASCEMemTypeConductor_Click);
            // 
            // menuItem132
            // 
            this.menuItem132.Index = 1;
            this.menuItem132.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelAsceConcLoadDefault,
            this.mniSelAsceConcLoad375,
            this.mniSelAsceConcLoad376,
            this.mniSelAsceConcLoad377});
            resources.ApplyResources(this.menuItem132, "menuItem132");
            // 
            // mniSelAsceConcLoadDefault
            // 
            this.mniSelAsceConcLoadDefault.Index = 0;
            resources.ApplyResources(this.mniSelAsceConcLoadDefault, "mniSelAsceConcLoadDefault");
            this.mniSelAsceConcLoadDefault.Click += new System.EventHandler(this.mniSelAsceConcLoadDefault_Click);
            // 
            // mniSelAsceConcLoad375
            // 
            this.mniSelAsceConcLoad375.Index = 1;
            resources.ApplyResources(this.mniSelAsceConcLoad375, "mniSelAsceConcLoad375");
            this.mniSelAsceConcLoad375.Click += new System.EventHandler(this.mniSelAsceConcLoad375_Click);
            // 
            // mniSelAsceConcLoad376
            // 
            this.mniSelAsceConcLoad376.Index = 2;
            resources.ApplyResources(this.mniSelAsceConcLoad376, "mniSelAsceConcLoad376");
            this.mniSelAsceConcLoad376.Click += new System.EventHandler(this.mniSelAsceConcLoad376_Click);
            // 
            // mniSelAsceConcLoad377
            // 
            this.mniSelAsceConcLoad377.Index = 3;
            resources.ApplyResources(this.mniSelAsceConcLoad377, "mniSelAsceConcLoad377");
            this.mniSelAsceConcLoad377.Click += new System.EventHandler(this.mniSelAsceConcLoad377_Click);
            // 
            // mniSelAsceRestraint
            // 
            this.mniSelAsceRestraint.Index = 2;
            this.mniSelAsceRestraint.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelAsceRestraintDefault,
            this.mniSelAsceRestraint378,
            this.mniSelAsceRestraint379,
            this.mniSelAsceRestraint3710});
            resources.ApplyResources(this.mniSelAsceRestraint, "mniSelAsceRestraint");
            // 
            // mniSelAsceRestraintDefault
            // 
            this.mniSelAsceRestraintDefault.Index = 0;
            resources.ApplyResources(this.mniSelAsceRestraintDefault, "mniSelAsceRestraintDefault");
            this.mniSelAsceRestraintDefault.Click += new System.EventHandler(this.mniSelAsceRestraintDefault_Click);
            // 
            // mniSelAsceRestraint378
            // 
            this.mniSelAsceRestraint378.Index = 1;
            resources.ApplyResources(this.mniSelAsceRestraint378, "mniSelAsceRestraint378");
            this.mniSelAsceRestraint378.Click += new System.EventHandler(this.mniSelAsceRestraint378_Click);
            // 
            // mniSelAsceRestraint379
            // 
            this.mniSelAsceRestraint379.Index = 2;
            resources.ApplyResources(this.mniSelAsceRestraint379, "mniSelAsceRestraint379");
            this.mniSelAsceRestraint379.Click += new System.EventHandler(this.mniSelAsceRestraint379_Click);
            // 
            // mniSelAsceRestraint3710
            // 
            this.mniSelAsceRestraint3710.Index = 3;
            resources.ApplyResources(this.mniSelAsceRestraint3710, "mniSelAsceRestraint3710");
            this.mniSelAsceRestraint3710.Click += new System.EventHandler(this.mniSelAsceRestraint3710_Click);
            // 
            // menuItem129
            // 
            this.menuItem129.Index = 3;
            this.menuItem129.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelAsceConSideIDefault,
            this.mniSelAsceConSideIShort,
            this.mniSelAsceConSideILong,
            this.mniSelAsceConSideIBoth});
            resources.ApplyResources(this.menuItem129, "menuItem129");
            // 
            // mniSelAsceConSideIDefault
            // 
            this.mniSelAsceConSideIDefault.Index = 0;
            resources.ApplyResources(this.mniSelAsceConSideIDefault, "mniSelAsceConSideIDefault");
            this.mniSelAsceConSideIDefault.Click += new System.EventHandler(this.mniSelAsceConSideIDefault_Click);
            // 
            // mniSelAsceConSideIShort
            // 
            this.mniSelAsceConSideIShort.Index = 1;
            resources.ApplyResources(this.mniSelAsceConSideIShort, "mniSelAsceConSideIShort");
            this.mniSelAsceConSideIShort.Click += new System.EventHandler(this.mniSelAsceConSideIShort_Click);
            // 
            // mniSelAsceConSideILong
            // 
            this.mniSelAsceConSideILong.Index = 2;
            resources.ApplyResources(this.mniSelAsceConSideILong, "mniSelAsceConSideILong");
            this.mniSelAsceConSideILong.Click += new System.EventHandler(this.mniSelAsceConSideILong_Click);
            // 
            // mniSelAsceConSideIBoth
            // 
            this.mniSelAsceConSideIBoth.Index = 3;
            resources.ApplyResources(this.mniSelAsceConSideIBoth, "mniSelAsceConSideIBoth");
            this.mniSelAsceConSideIBoth.Click += new System.EventHandler(this.mniSelAsceConSideIBoth_Click);
            // 
            // menuItem130
            // 
            this.menuItem130.Index = 4;
            this.menuItem130.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSelAsceConSideJDefault,
            this.mniSelAsceConSideJShort,
            this.mniSelAsceConSideJLong,
            this.mniSelAsceConSideJBoth});
            resources.ApplyResources(this.menuItem130, "menuItem130");
            // 
            // mniSelAsceConSideJDefault
            // 
            this.mniSelAsceConSideJDefault.Index = 0;
            resources.ApplyResources(this.mniSelAsceConSideJDefault, "mniSelAsceConSideJDefault");
            this.mniSelAsceConSideJDefault.Click += new System.EventHandler(this.mniSelAsceConSideJDefault_Click);
            // 
            // mniSelAsceConSideJShort
            // 
            this.mniSelAsceConSideJShort.Index = 1;
            resources.ApplyResources(this.mniSelAsceConSideJShort, "mniSelAsceConSideJShort");
            this.mniSelAsceConSideJShort.Click += new System.EventHandler(this.mniSelAsceConSideJShort_Click);
            // 
            // mniSelAsceConSideJLong
            // 
            this.mniSelAsceConSideJLong.Index = 2;
            resources.ApplyResources(this.mniSelAsceConSideJLong, "mniSelAsceConSideJLong");
            this.mniSelAsceConSideJLong.Click += new System.EventHandler(this.mniSelAsceConSideJLong_Click);
            // 
            // mniSelAsceConSideJBoth
            // 
            this.mniSelAsceConSideJBoth.Index = 3;
            resources.ApplyResources(this.mniSelAsceConSideJBoth, "mniSelAsceConSideJBoth");
            this.mniSelAsceConSideJBoth.Click += new System.EventHandler(this.mniSelAsceConSideJBoth_Click);
            // 
            // mniShowNodes
            // 
            this.mniShowNodes.Index = 7;
            this.mniShowNodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniShowNode,
            this.mniShowGroups,
            this.mniShowMembers,
            this.mniShowPSAS,
            this.mniShowGap,
            this.mniShowQuad,
            this.mniShowCable,
            this.mniShowWID,
            this.mniShowLN,
            this.mniShowFK,
            this.mniShowDB,
            this.mniShowWL,
            this.mniShowSS});
            resources.ApplyResources(this.mniShowNodes, "mniShowNodes");
            // 
            // mniShowNode
            // 
            this.mniShowNode.Index = 0;
            resources.ApplyResources(this.mniShowNode, "mniShowNode");
            this.mniShowNode.Click += new System.EventHandler(this.mniShowNode_Click);
            // 
            // mniShowGroups
            // 
            this.mniShowGroups.Index = 1;
            resources.ApplyResources(this.mniShowGroups, "mniShowGroups");
            this.mniShowGroups.Click += new System.EventHandler(this.mniShowGroups_Click);
            // 
            // mniShowMembers
            // 
            this.mniShowMembers.Index = 2;
            resources.ApplyResources(this.mniShowMembers, "mniShowMembers");
            this.mniShowMembers.Click += new System.EventHandler(this.mniShowMember_Click);
            // 
            // mniShowPSAS
            // 
            this.mniShowPSAS.Index = 3;
            resources.ApplyResources(this.mniShowPSAS, "mniShowPSAS");
            this.mniShowPSAS.Click += new System.EventHandler(this.mniShowPSAS_Click);
            // 
            // mniShowGap
            // 
            this.mniShowGap.Index = 4;
            resources.ApplyResources(this.mniShowGap, "mniShowGap");
            this.mniShowGap.Click += new System.EventHandler(this.mniShowGap_Click);
            // 
            // mniShowQuad
            // 
            this.mniShowQuad.Index = 5;
            resources.ApplyResources(this.mniShowQuad, "mniShowQuad");
            this.mniShowQuad.Click += new System.EventHandler(this.mniShowQuad_Click);
            // 
            // mniShowCable
            // 
            this.mniShowCable.Index = 6;
            resources.ApplyResources(this.mniShowCable, "mniShowCable");
            this.mniShowCable.Click += new System.EventHandler(this.mniShowCable_Click);
            // 
            // mniShowWID
            // 
            this.mniShowWID.Index = 7;
            resources.ApplyResources(this.mniShowWID, "mniShowWID");
            this.mniShowWID.Click += new System.EventHandler(this.mniShowWID_Click);
            // 
            // mniShowLN
            // 
            this.mniShowLN.Index = 8;
            resources.ApplyResources(this.mniShowLN, "mniShowLN");
            this.mniShowLN.Click += new System.EventHandler(this.mniShowLN_Click);
            // 
            // mniShowFK
            // 
            this.mniShowFK.Index = 9;
            resources.ApplyResources(this.mniShowFK, "mniShowFK");
            this.mniShowFK.Click += new System.EventHandler(this.mniShowFK_Click);
            // 
            // mniShowDB
            // 
            this.mniShowDB.Index = 10;
            resources.ApplyResources(this.mniShowDB, "mniShowDB");
            this.mniShowDB.Click += new System.EventHandler(this.mniShowDB_Click);
            // 
            // mniShowWL
            // 
            this.mniShowWL.Index = 11;
            resources.ApplyResources(this.mniShowWL, "mniShowWL");
            this.mniShowWL.Click += new System.EventHandler(this.mniShowWL_Click);
            // 
            // mniShowSS
            // 
            this.mniShowSS.Index = 12;
            resources.ApplyResources(this.mniShowSS, "mniShowSS");
            this.mniShowSS.Click += new System.EventHandler(this.mniShowSS_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 8;
            this.menuItem36.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniClearSelectedAll,
            this.mniClearNodes,
            this.mniClearMembers,
            this.mniClearPSAS,
            this.mniClearGap,
            this.mniClearQuad,
            this.menuItem139,
            this.mniClearCable,
            this.mniClearWID,
            this.mniClearLN,
            this.mniClearFKW,
            this.mniClearDBW,
            this.mniClearWL,
            this.mniClearSS});
            resources.ApplyResources(this.menuItem36, "menuItem36");
            // 
            // mniClearSelectedAll
            // 
            this.mniClearSelectedAll.Index = 0;
            resources.ApplyResources(this.mniClearSelectedAll, "mniClearSelectedAll");
            this.mniClearSelectedAll.Click += new System.EventHandler(this.mniClearQuery_Click);
            // 
            // mniClearNodes
            // 
            this.mniClearNodes.Index = 1;
            resources.ApplyResources(this.mniClearNodes, "mniClearNodes");
            this.mniClearNodes.Click += new System.EventHandler(this.mniClearNodes_Click);
            // 
            // mniClearMembers
            // 
            this.mniClearMembers.Index = 2;
            resources.ApplyResources(this.mniClearMembers, "mniClearMembers");
            this.mniClearMembers.Click += new System.EventHandler(this.mniClearMembers_Click);
            // 
            // mniClearPSAS
            // 
            this.mniClearPSAS.Index = 3;
            resources.ApplyResources(this.mniClearPSAS, "mniClearPSAS");
            this.mniClearPSAS.Click += new System.EventHandler(this.mniClearPSAS_Click);
            // 
            // mniClearGap
            // 
            this.mniClearGap.Index = 4;
            resources.ApplyResources(this.mniClearGap, "mniClearGap");
            this.mniClearGap.Click += new System.EventHandler(this.mniClearGap_Click);
            // 
            // mniClearQuad
            // 
            this.mniClearQuad.Index = 5;
            resources.ApplyResources(this.mniClearQuad, "mniClearQuad");
            this.mniClearQuad.Click += new System.EventHandler(this.mniClearQuad_Click);
            // 
            // menuItem139
            // 
            this.menuItem139.Index = 6;
            resources.ApplyResources(this.menuItem139, "menuItem139");
            this.menuItem139.Click += new System.EventHandler(this.menuItem139_Click);
            // 
            // mniClearCable
            // 
            this.mniClearCable.Index = 7;
            resources.ApplyResources(this.mniClearCable, "mniClearCable");
            this.mniClearCable.Click += new System.EventHandler(this.mniClearCable_Click);
            // 
            // mniClearWID
            // 
            this.mniClearWID.Index = 8;
            resources.ApplyResources(this.mniClearWID, "mniClearWID");
            this.mniClearWID.Click += new System.EventHandler(this.mniClearWID_Click);
            // 
            // mniClearLN
            // 
            this.mniClearLN.Index = 9;
            resources.ApplyResources(this.mniClearLN, "mniClearLN");
            this.mniClearLN.Click += new System.EventHandler(this.mniClearLN_Click);
            // 
            // mniClearFKW
            // 
            this.mniClearFKW.Index = 10;
            resources.ApplyResources(this.mniClearFKW, "mniClearFKW");
            this.mniClearFKW.Click += new System.EventHandler(this.mniClearFKW_Click);
            // 
            // mniClearDBW
            // 
            this.mniClearDBW.Index = 11;
            resources.ApplyResources(this.mniClearDBW, "mniClearDBW");
            this.mniClearDBW.Click += new System.EventHandler(this.mniClearDBW_Click);
            // 
            // mniClearWL
            // 
            this.mniClearWL.Index = 12;
            resources.ApplyResources(this.mniClearWL, "mniClearWL");
            this.mniClearWL.Click += new System.EventHandler(this.mniClearWL_Click);
            // 
            // mniClearSS
            // 
            this.mniClearSS.Index = 13;
            resources.ApplyResources(this.mniClearSS, "mniClearSS");
            this.mniClearSS.Click += new System.EventHandler(this.mniClearSS_Click);
            // 
            // mniReports
            // 
            this.mniReports.Index = 9;
            this.mniReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReportsNode,
            this.mniReportsMember,
            this.menuItem55,
            this.menuItem91,
            this.menuItem105,
            this.menuItem5,
            this.menuItem40,
            this.mniReportQuad,
            this.menuItem138,
            this.menuItem47,
            this.menuItem82,
            this.menuItem99,
            this.mniRptSlipSLide,
            this.mniReportAll});
            resources.ApplyResources(this.mniReports, "mniReports");
            // 
            // mniReportsNode
            // 
            this.mniReportsNode.Index = 0;
            this.mniReportsNode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReportNodeCoordinates,
            this.mniImportCoordindates,
            this.mniImportFixity,
            this.mniReportNodeInertia,
            this.mniReportNodeSlaving,
            this.mniReportNodeCodeCheck,
            this.mniReportNodesForce,
            this.mniRptNodesInDist,
            this.mniNodesDistanceRep,
            this.mniRptNodeOv,
            this.mniRptNodeOvNonDefault,
            this.mniRptNodeChordLength});
            resources.ApplyResources(this.mniReportsNode, "mniReportsNode");
            // 
            // mniReportNodeCoordinates
            // 
            this.mniReportNodeCoordinates.Index = 0;
            resources.ApplyResources(this.mniReportNodeCoordinates, "mniReportNodeCoordinates");
            this.mniReportNodeCoordinates.Click += new System.EventHandler(this.mniReportNodeCoordinates_Click);
            // 
            // mniImportCoordindates
            // 
            this.mniImportCoordindates.Index = 1;
            resources.ApplyResources(this.mniImportCoordindates, "mniImportCoordindates");
            this.mniImportCoordindates.Click += new System.EventHandler(this.mniImportCoordindates_Click);
            // 
            // mniImportFixity
            // 
            this.mniImportFixity.Index = 2;
            resources.ApplyResources(this.mniImportFixity, "mniImportFixity");
            this.mniImportFixity.Click += new System.EventHandler(this.mniImportFixity_Click);
            // 
            // mniReportNodeInertia
            // 
            this.mniReportNodeInertia.Index = 3;
            resources.ApplyResources(this.mniReportNodeInertia, "mniReportNodeInertia");
            this.mniReportNodeInertia.Click += new System.EventHandler(this.mniReportNodeInertia_Click);
            // 
            // mniReportNodeSlaving
            // 
            this.mniReportNodeSlaving.Index = 4;
            resources.ApplyResources(this.mniReportNodeSlaving, "mniReportNodeSlaving");
            this.mniReportNodeSlaving.Click += new System.EventHandler(this.mniReportNodeSlaving_Click);
            // 
            // mniReportNodeCodeCheck
            // 
            this.mniReportNodeCodeCheck.Index = 5;
            resources.ApplyResources(this.mniReportNodeCodeCheck, "mniReportNodeCodeCheck");
            this.mniReportNodeCodeCheck.Click += new System.EventHandler(this.mniReportNodeCodeCheck_Click);
            // 
            // mniReportNodesForce
            // 
            this.mniReportNodesForce.Index = 6;
            resources.ApplyResources(this.mniReportNodesForce, "mniReportNodesForce");
            this.mniReportNodesForce.Click += new System.EventHandler(this.mniReportNodesForce_Click);
            // 
            // mniRptNodesInDist
            // 
            this.mniRptNodesInDist.Index = 7;
            resources.ApplyResources(this.mniRptNodesInDist, "mniRptNodesInDist");
            this.mniRptNodesInDist.Click += new System.EventHandler(this.mniRptNodesInDist_Click);
            // 
            // mniNodesDistanceRep
            // 
            this.mniNodesDistanceRep.Index = 8;
            resources.ApplyResources(this.mniNodesDistanceRep, "mniNodesDistanceRep");
            this.mniNodesDistanceRep.Click += new System.EventHandler(this.mniNodesDistanceRep_Click);
            // 
            // mniRptNodeOv
            // 
            this.mniRptNodeOv.Index = 9;
            resources.ApplyResources(this.mniRptNodeOv, "mniRptNodeOv");
            this.mniRptNodeOv.Click += new System.EventHandler(this.mniRptNodeOv_Click);
            // 
            // mniRptNodeOvNonDefault
            //
            this.mniRptNodeOvNonDefault.Index = 10;
            resources.ApplyResources(this.mniRptNodeOvNonDefault, "mniRptNodeOvNonDefault");
            this.mniRptNodeOvNonDefault.Click += new System.EventHandler(this.mniRptNodeOvNonDefault_Click);
            // 
            // mniRptNodeChordLength
            //
            this.mniRptNodeChordLength.Index = 11;
            resources.ApplyResources(this.mniRptNodeChordLength, "mniRptNodeChordLength");
            this.mniRptNodeChordLength.Click += new System.EventHandler(this.mniRptNodeChordLength_Click);
            // 
            // mniReportsMember
            // 
            this.mniReportsMember.Index = 1;
            this.mniReportsMember.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptGroup,
            this.mniReportMemberConnectivity,
            this.mniRptConnectivity,
            this.mniReportMemberStructural,
            this.mniRptMemberCAP,
            this.mniMemberHydrodynamic,
            this.mniReportMemberOther,
            this.mniRptMemberLocal,
            this.mniReportMemberCanStub,
            this.mnReportMemberEccentricity,
            this.mniRptEndRelase,
            this.mni3Dirs,
            this.mniRptMemberInitilAxial,
            this.mniRptMemberInitialMoments,
            this.mniReportMemberCodeCheck,
            this.mniRptCcCm,
            this.mniRptCcUnbraced,
            this.mniRptCcK,
            this.mniUnbracedRatio,
            this.mniRptPileCapacity});
            resources.ApplyResources(this.mniReportsMember, "mniReportsMember");
            // 
            // mniRptGroup
            // 
            this.mniRptGroup.Index = 0;
            resources.ApplyResources(this.mniRptGroup, "mniRptGroup");
            this.mniRptGroup.Click += new System.EventHandler(this.mniRptGroup_Click);
            // 
            // mniReportMemberConnectivity
            // 
            this.mniReportMemberConnectivity.Index = 1;
            resources.ApplyResources(this.mniReportMemberConnectivity, "mniReportMemberConnectivity");
            this.mniReportMemberConnectivity.Click += new System.EventHandler(this.mniReportMemberConnectivity_Click);
            // 
            // mniRptConnectivity
            // 
            this.mniRptConnectivity.Index = 2;
            resources.ApplyResources(this.mniRptConnectivity, "mniRptConnectivity");
            this.mniRptConnectivity.Click += new System.EventHandler(this.mniRptConnectivity_Click);

            // 
            // mniReportMemberStructural
            // 
            this.mniReportMemberStructural.Index = 3;
            resources.ApplyResources(this.mniReportMemberStructural, "mniReportMemberStructural");
            this.mniReportMemberStructural.Click += new System.EventHandler(this.mniReportMemberStructural_Click);
            // 
            // mniRptMemberCAP
            // 
            this.mniRptMemberCAP.Index = 4;
            resources.ApplyResources(this.mniRptMemberCAP, "mniRptMemberCAP");
            this.mniRptMemberCAP.Click += new System.EventHandler(this.mniRptMemberCAP_Click);
            // 
            // mniMemberHydrodynamic
            // 
            this.mniMemberHydrodynamic.Index = 5;
            resources.ApplyResources(this.mniMemberHydrodynamic, "mniMemberHydrodynamic");
            this.mniMemberHydrodynamic.Click += new System.EventHandler(this.mniMemberHydrodynamic_Click);
            // 
            // mniReportMemberOther
            // 
            this.mniReportMemberOther.Index = 6;
            resources.ApplyResources(this.mniReportMemberOther, "mniReportMemberOther");
            this.mniReportMemberOther.Click += new System.EventHandler(this.mniReportMemberOther_Click);
            // 
            // mniRptMemberLocal
            // 
            this.mniRptMemberLocal.Index = 7;
            resources.ApplyResources(this.mniRptMemberLocal, "mniRptMemberLocal");
            this.mniRptMemberLocal.Click += new System.EventHandler(this.mniRptMemberLocal_Click);
            // 
            // mniReportMemberCanStub
            // 
            this.mniReportMemberCanStub.Index = 8;
            resources.ApplyResources(this.mniReportMemberCanStub, "mniReportMemberCanStub");
            this.mniReportMemberCanStub.Click += new System.EventHandler(this.mniReportMemberCanStub_Click);
            // 
            // mnReportMemberEccentricity
            // 
            this.mnReportMemberEccentricity.Index = 9;
            resources.ApplyResources(this.mnReportMemberEccentricity, "mnReportMemberEccentricity");
            this.mnReportMemberEccentricity.Click += new System.EventHandler(this.mnReportMemberEccentricity_Click);
            // 
            // mniRptEndRelase
            // 
            this.mniRptEndRelase.Index = 10;
            resources.ApplyResources(this.mniRptEndRelase, "mniRptEndRelase");
            this.mniRptEndRelase.Click += new System.EventHandler(this.mniRptEndRelase_Click);
            // 
            // mni3Dirs
            // 
            this.mni3Dirs.Index = 11;
            resources.ApplyResources(this.mni3Dirs, "mni3Dirs");
            this.mni3Dirs.Click += new System.EventHandler(this.mni3Dirs_Click);
            // 
            // mniRptMemberInitilAxial
            // 
            this.mniRptMemberInitilAxial.Index = 12;
            resources.ApplyResources(this.mniRptMemberInitilAxial, "mniRptMemberInitilAxial");
            this.mniRptMemberInitilAxial.Click += new System.EventHandler(this.mniRptMemberInitilAxial_Click);
            // 
            // mniRptMemberInitialMoments
            // 
            this.mniRptMemberInitialMoments.Index = 13;
            resources.ApplyResources(this.mniRptMemberInitialMoments, "mniRptMemberInitialMoments");
            this.mniRptMemberInitialMoments.Click += new System.EventHandler(this.mniRptMemberInitialMoments_Click);
            // 
            // mniReportMemberCodeCheck
            // 
            this.mniReportMemberCodeCheck.Index = 14;
            resources.ApplyResources(this.mniReportMemberCodeCheck, "mniReportMemberCodeCheck");
            this.mniReportMemberCodeCheck.Click += new System.EventHandler(this.mniReportMemberCodeCheck_Click);
            // 
            // mniRptCcCm
            // 
            this.mniRptCcCm.Index = 15;
            resources.ApplyResources(this.mniRptCcCm, "mniRptCcCm");
            this.mniRptCcCm.Click += new System.EventHandler(this.mniRptCcCm_Click);
            // 
            // mniRptCcUnbraced
            // 
            this.mniRptCcUnbraced.Index = 16;
            resources.ApplyResources(this.mniRptCcUnbraced, "mniRptCcUnbraced");
            this.mniRptCcUnbraced.Click += new System.EventHandler(this.mniRptCcUnbraced_Click);
            // 
            // mniRptCcK
            // 
            this.mniRptCcK.Index = 17;
            resources.ApplyResources(this.mniRptCcK, "mniRptCcK");
            this.mniRptCcK.Click += new System.EventHandler(this.mniRptCcK_Click);
            // 
            // mniUnbracedRatio
            // 
            this.mniUnbracedRatio.Index = 18;
            resources.ApplyResources(this.mniUnbracedRatio, "mniUnbracedRatio");
            this.mniUnbracedRatio.Click += new System.EventHandler(this.mniUnbracedRatio_Click);
            // 
            // mniRptPileCapacity
            // 
            this.mniRptPileCapacity.Index = 19;
            resources.ApplyResources(this.mniRptPileCapacity, "mniRptPileCapacity");
            this.mniRptPileCapacity.Click += new System.EventHandler(this.mniRptPileCapacity_Click);
            // 
            // menuItem55
            // 
            this.menuItem55.Index = 2;
            this.menuItem55.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptSecGen,
            this.mniRptSecAisc,
            this.mniRptSecAiscBasic});
            resources.ApplyResources(this.menuItem55, "menuItem55");
            // 
            // mniRptSecGen
            // 
            this.mniRptSecGen.Index = 0;
            resources.ApplyResources(this.mniRptSecGen, "mniRptSecGen");
            this.mniRptSecGen.Click += new System.EventHandler(this.mniRptSecGen_Click);
            // 
            // mniRptSecAisc
            // 
            this.mniRptSecAisc.Index = 1;
            resources.ApplyResources(this.mniRptSecAisc, "mniRptSecAisc");
            this.mniRptSecAisc.Click += new System.EventHandler(this.mniRptSecAisc_Click);
            // 
            // mniRptSecAiscBasic
            // 
            this.mniRptSecAiscBasic.Index = 2;
            resources.ApplyResources(this.mniRptSecAiscBasic, "mniRptSecAiscBasic");
            this.mniRptSecAiscBasic.Click += new System.EventHandler(this.mniRptSecAiscBasic_Click);
            // 
            // menuItem91
            // 
            this.menuItem91.Index = 3;
            this.menuItem91.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptMatGenPrp,
            this.mniRptBcProperties,
            this.mniRptBcStrength});
            resources.ApplyResources(this.menuItem91, "menuItem91");
            // 
            // mniRptMatGenPrp
            // 
            this.mniRptMatGenPrp.Index = 0;
            resources.ApplyResources(this.mniRptMatGenPrp, "mniRptMatGenPrp");
            this.mniRptMatGenPrp.Click += new System.EventHandler(this.mniRptMatGenPrp_Click);
            // 
            // mniRptBcProperties
            // 
            this.mniRptBcProperties.Index = 1;
            resources.ApplyResources(this.mniRptBcProperties, "mniRptBcProperties");
            this.mniRptBcProperties.Click += new System.EventHandler(this.mniRptBcProperties_Click);
            // 
            // mniRptBcStrength
            // 
            this.mniRptBcStrength.Index = 2;
            resources.ApplyResources(this.mniRptBcStrength, "mniRptBcStrength");
            this.mniRptBcStrength.Click += new System.EventHandler(this.mniRptBcStrength_Click);
            // 
            // menuItem105
            // 
            this.menuItem105.Index = 4;
            this.menuItem105.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniMemOverrideAll,
            this.mniMemOverrideNonDef});
            resources.ApplyResources(this.menuItem105, "menuItem105");
            // 
            // mniMemOverrideAll
            // 
            this.mniMemOverrideAll.Index = 0;
            resources.ApplyResources(this.mniMemOverrideAll, "mniMemOverrideAll");
            this.mniMemOverrideAll.Click += new System.EventHandler(this.mniMemOverrideAll_Click);
            // 
            // mniMemOverrideNonDef
            // 
            this.mniMemOverrideNonDef.Index = 1;
            resources.ApplyResources(this.mniMemOverrideNonDef, "mniMemOverrideNonDef");
            this.mniMemOverrideNonDef.Click += new System.EventHandler(this.mniMemOverrideNonDef_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 5;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptPsasGeneral,
            this.mniRptPsasFD,
            this.mniRptPsasFDTip,
            this.menuItem93,
            this.mniPsasForceDisp,
            this.menuItem97});
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // mniRptPsasGeneral
            // 
            this.mniRptPsasGeneral.Index = 0;
            resources.ApplyResources(this.mniRptPsasGeneral, "mniRptPsasGeneral");
            this.mniRptPsasGeneral.Click += new System.EventHandler(this.mniRptPsasGeneral_Click);
            // 
            // mniRptPsasFD
            // 
            this.mniRptPsasFD.Index = 1;
            resources.ApplyResources(this.mniRptPsasFD, "mniRptPsasFD");
            this.mniRptPsasFD.Click += new System.EventHandler(this.mniRptPsasFD_Click);
            // 
            // mniRptPsasFDTip
            // 
            this.mniRptPsasFDTip.Index = 2;
            resources.ApplyResources(this.mniRptPsasFDTip, "mniRptPsasFDTip");
            this.mniRptPsasFDTip.Click += new System.EventHandler(this.mniRptPsasFDTip_Click);
            // 
            // menuItem93
            // 
            this.menuItem93.Index = 3;
            this.menuItem93.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptSoilMatGen1,
            this.mniRepSoilMatPY1,
            this.mniSoilMatTz1});
            resources.ApplyResources(this.menuItem93, "menuItem93");
            // 
            // mniRptSoilMatGen1
            // 
            this.mniRptSoilMatGen1.Index = 0;
            resources.ApplyResources(this.mniRptSoilMatGen1, "mniRptSoilMatGen1");
            this.mniRptSoilMatGen1.Click += new System.EventHandler(this.mniRptSoilMatGen1_Click);
            // 
            // mniRepSoilMatPY1
            // 
            this.mniRepSoilMatPY1.Index = 1;
            resources.ApplyResources(this.mniRepSoilMatPY1, "mniRepSoilMatPY1");
            this.mniRepSoilMatPY1.Click += new System.EventHandler(this.mniRepSoilMatPY1_Click);
            // 
            // mniSoilMatTz1
            // 
            this.mniSoilMatTz1.Index = 2;
            resources.ApplyResources(this.mniSoilMatTz1, "mniSoilMatTz1");
            this.mniSoilMatTz1.Click += new System.EventHandler(this.mniSoilMatTz1_Click);
            // 
            // mniPsasForceDisp
            // 
            this.mniPsasForceDisp.Index = 4;
            resources.ApplyResources(this.mniPsasForceDisp, "mniPsasForceDisp");
            this.mniPsasForceDisp.Click += new System.EventHandler(this.mniPsasForceDisp_Click);
            // 
            // menuItem97
            // 
            this.menuItem97.Index = 5;
            this.menuItem97.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniPsasCapacitySummary,
            this.mniPsasPyVC,
            this.mniPsasPyDC,
            this.mniPsasTzVC,
            this.mniPsasTzDC,
            this.mniPsasEbVC,
            this.mniPsasEBDC});
            resources.ApplyResources(this.menuItem97, "menuItem97");
            // 
            // mniPsasCapacitySummary
            // 
            this.mniPsasCapacitySummary.Index = 0;
            resources.ApplyResources(this.mniPsasCapacitySummary, "mniPsasCapacitySummary");
            this.mniPsasCapacitySummary.Click += new System.EventHandler(this.mniPsasCapacitySummary_Click);
            // 
            // mniPsasPyVC
            // 
            this.mniPsasPyVC.Index = 1;
            resources.ApplyResources(this.mniPsasPyVC, "mniPsasPyVC");
            this.mniPsasPyVC.Click += new System.EventHandler(this.mniPsasPyVC_Click);
            // 
            // mniPsasPyDC
            // 
            this.mniPsasPyDC.Index = 2;
            resources.ApplyResources(this.mniPsasPyDC, "mniPsasPyDC");
            this.mniPsasPyDC.Click += new System.EventHandler(this.mniPsasPyDC_Click);
            // 
            // mniPsasTzVC
            // 
            this.mniPsasTzVC.Index = 3;
            resources.ApplyResources(this.mniPsasTzVC, "mniPsasTzVC");
            this.mniPsasTzVC.Click += new System.EventHandler(this.mniPsasTzVC_Click);
            // 
            // mniPsasTzDC
            // 
            this.mniPsasTzDC.Index = 4;
            resources.ApplyResources(this.mniPsasTzDC, "mniPsasTzDC");
            this.mniPsasTzDC.Click += new System.EventHandler(this.mniPsasTzDC_Click);
            // 
            // mniPsasEbVC
            // 
            this.mniPsasEbVC.Index = 5;
            resources.ApplyResources(this.mniPsasEbVC, "mniPsasEbVC");
            this.mniPsasEbVC.Click += new System.EventHandler(this.mniPsasEbVC_Click);
            // 
            // mniPsasEBDC
            // 
            this.mniPsasEBDC.Index = 6;
            resources.ApplyResources(this.mniPsasEBDC, "mniPsasEBDC");
            this.mniPsasEBDC.Click += new System.EventHandler(this.mniPsasEBDC_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 6;
            this.menuItem40.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptGapElem,
            this.mniRptGapMat,
            this.mniRptGapContact});
            resources.ApplyResources(this.menuItem40, "menuItem40");
            // 
            // mniRptGapElem
            // 
            this.mniRptGapElem.Index = 0;
            resources.ApplyResources(this.mniRptGapElem, "mniRptGapElem");
            this.mniRptGapElem.Click += new System.EventHandler(this.mniRptGapElem_Click);
            // 
            // mniRptGapMat
            // 
            this.mniRptGapMat.Index = 1;
            resources.ApplyResources(this.mniRptGapMat, "mniRptGapMat");
            this.mniRptGapMat.Click += new System.EventHandler(this.mniRptGapMat_Click);
            // 
            // mniRptGapContact
            // 
            this.mniRptGapContact.Index = 2;
            resources.ApplyResources(this.mniRptGapContact, "mniRptGapContact");
            this.mniRptGapContact.Click += new System.EventHandler(this.mniRptGapContact_Click);
            // 
            // mniReportQuad
            // 
            this.mniReportQuad.Index = 7;
            this.mniReportQuad.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReportQuadConnect,
            this.mniRptQuadGeneral,
            this.mnitPlateMaterial,
            this.mniRptPlateEcc});
            resources.ApplyResources(this.mniReportQuad, "mniReportQuad");
            // 
            // mniReportQuadConnect
            // 
            this.mniReportQuadConnect.Index = 0;
            resources.ApplyResources(this.mniReportQuadConnect, "mniReportQuadConnect");
            this.mniReportQuadConnect.Click += new System.EventHandler(this.mniReportQuadConnect_Click);
            // 
            // mniRptQuadGeneral
            // 
            this.mniRptQuadGeneral.Index = 1;
            resources.ApplyResources(this.mniRptQuadGeneral, "mniRptQuadGeneral");
            this.mniRptQuadGeneral.Click += new System.EventHandler(this.mniRptQuadGeneral_Click);
            // 
            // mnitPlateMaterial
            // 
            this.mnitPlateMaterial.Index = 2;
            resources.ApplyResources(this.mnitPlateMaterial, "mnitPlateMaterial");
            this.mnitPlateMaterial.Click += new System.EventHandler(this.mnitPlateMaterial_Click);
            // 
            // mniRptPlateEcc
            // 
            this.mniRptPlateEcc.Index = 3;
            resources.ApplyResources(this.mniRptPlateEcc, "mniRptPlateEcc");
            this.mniRptPlateEcc.Click += new System.EventHandler(this.mniRptPlateEcc_Click);
            // 
            // menuItem138
            // 
            this.menuItem138.Index = 8;
            this.menuItem138.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRtpHexa,
            this.mniRptTetra});
            resources.ApplyResources(this.menuItem138, "menuItem138");
            // 
            // mniRtpHexa
            // 
            this.mniRtpHexa.Index = 0;
            resources.ApplyResources(this.mniRtpHexa, "mniRtpHexa");
            this.mniRtpHexa.Click += new System.EventHandler(this.mniRtpHexa_Click);
            // 
            // mniRptTetra
            // 
            this.mniRptTetra.Index = 1;
            resources.ApplyResources(this.mniRptTetra, "mniRptTetra");
            this.mniRptTetra.Click += new System.EventHandler(this.mniRptTetra_Click);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 9;
            this.menuItem47.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptCableElem});
            resources.ApplyResources(this.menuItem47, "menuItem47");
            // 
            // mniRptCableElem
            // 
            this.mniRptCableElem.Index = 0;
            resources.ApplyResources(this.mniRptCableElem, "mniRptCableElem");
            this.mniRptCableElem.Click += new System.EventHandler(this.mniRptCableElem_Click);
            // 
            // menuItem82
            // 
            this.menuItem82.Index = 10;
            this.menuItem82.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptLnGeneral});
            resources.ApplyResources(this.menuItem82, "menuItem82");
            // 
            // mniRptLnGeneral
            // 
            this.mniRptLnGeneral.Index = 0;
            resources.ApplyResources(this.mniRptLnGeneral, "mniRptLnGeneral");
            this.mniRptLnGeneral.Click += new System.EventHandler(this.mniRptLnGeneral_Click);
            // 
            // menuItem99
            // 
            this.menuItem99.Index = 11;
            this.menuItem99.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptWleAreas,
            this.mniRptWleNodes,
            this.mniRptWleLocation});
            resources.ApplyResources(this.menuItem99, "menuItem99");
            // 
            // mniRptWleAreas
            // 
            this.mniRptWleAreas.Index = 0;
            resources.ApplyResources(this.mniRptWleAreas, "mniRptWleAreas");
            this.mniRptWleAreas.Click += new System.EventHandler(this.mniRptWleAreas_Click);
            // 
            // mniRptWleNodes
            // 
            this.mniRptWleNodes.Index = 1;
            resources.ApplyResources(this.mniRptWleNodes, "mniRptWleNodes");
            this.mniRptWleNodes.Click += new System.EventHandler(this.mniRptWleNodes_Click);
            // 
            // mniRptWleLocation
            // 
            this.mniRptWleLocation.Index = 2;
            resources.ApplyResources(this.mniRptWleLocation, "mniRptWleLocation");
            this.mniRptWleLocation.Click += new System.EventHandler(this.mniRptWleLocation_Click);
            // 
            // mniRptSlipSLide
            // 
            this.mniRptSlipSLide.Index = 12;
            this.mniRptSlipSLide.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptSsGroup,
            this.mniRptSsBasic});
            resources.ApplyResources(this.mniRptSlipSLide, "mniRptSlipSLide");
            // 
            // mniRptSsGroup
            // 
            this.mniRptSsGroup.Index = 0;
            resources.ApplyResources(this.mniRptSsGroup, "mniRptSsGroup");
            this.mniRptSsGroup.Click += new System.EventHandler(this.mniRptSsGroup_Click);
            // 
            // mniRptSsBasic
            // 
            this.mniRptSsBasic.Index = 1;
            resources.ApplyResources(this.mniRptSsBasic, "mniRptSsBasic");
            this.mniRptSsBasic.Click += new System.EventHandler(this.mniRptSsBasic_Click);
            // 
            // mniReportAll
            // 
            this.mniReportAll.Index = 13;
            resources.ApplyResources(this.mniReportAll, "mniReportAll");
            this.mniReportAll.Click += new System.EventHandler(this.mniReportAll_Click);
            // 
            // mniDeleteSelected
            // 
            this.mniDeleteSelected.Index = 10;
            this.mniDeleteSelected.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDeleteAll,
            this.mniDeleteNodes,
            this.mniDeleteMembers,
            this.mniDeletePSAS,
            this.mniDeleteGap,
            this.mniDeleteQuad,
            this.mniDel3DSolid,
            this.mniDeleteCable,
            this.mniDeleteWID,
            this.mniDeleteLN,
            this.mniDeleteFKW,
            this.mniDeleteDBW,
            this.mniDeleteWL,
            this.mniDeleteSS});
            resources.ApplyResources(this.mniDeleteSelected, "mniDeleteSelected");
            // 
            // mniDeleteAll
            // 
            this.mniDeleteAll.Index = 0;
            resources.ApplyResources(this.mniDeleteAll, "mniDeleteAll");
            this.mniDeleteAll.Click += new System.EventHandler(this.mniDeleteAll_Click);
            // 
            // mniDeleteNodes
            // 
            this.mniDeleteNodes.Index = 1;
            this.mniDeleteNodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDeleteNodes1,
            this.mniDeleteNodesSlaving,
            this.mniDelNodeAndSlav});
            resources.ApplyResources(this.mniDeleteNodes, "mniDeleteNodes");
            this.mniDeleteNodes.Click += new System.EventHandler(this.mniDeleteNodes_Click);
            // 
            // mniDeleteNodes1
            // 
            this.mniDeleteNodes1.Index = 0;
            resources.ApplyResources(this.mniDeleteNodes1, "mniDeleteNodes1");
            this.mniDeleteNodes1.Click += new System.EventHandler(this.mniDeleteNodes1_Click);
            // 
            // mniDeleteNodesSlaving
            // 
            this.mniDeleteNodesSlaving.Index = 1;
            resources.ApplyResources(this.mniDeleteNodesSlaving, "mniDeleteNodesSlaving");
            this.mniDeleteNodesSlaving.Click += new System.EventHandler(this.mniDeleteNodesSlaving_Click);
            // 
            // mniDelNodeAndSlav
            // 
            this.mniDelNodeAndSlav.Index = 2;
            resources.ApplyResources(this.mniDelNodeAndSlav, "mniDelNodeAndSlav");
            this.mniDelNodeAndSlav.Click += new System.EventHandler(this.mniDelNodeAndSlav_Click);
            // 
            // mniDeleteMembers
            // 
            this.mniDeleteMembers.Index = 2;
            resources.ApplyResources(this.mniDeleteMembers, "mniDeleteMembers");
            this.mniDeleteMembers.Click += new System.EventHandler(this.mniDeleteMembers_Click);
            // 
            // mniDeletePSAS
            // 
            this.mniDeletePSAS.Index = 3;
            resources.ApplyResources(this.mniDeletePSAS, "mniDeletePSAS");
            this.mniDeletePSAS.Click += new System.EventHandler(this.mniDeletePSAS_Click);
            // 
            // mniDeleteGap
            // 
            this.mniDeleteGap.Index = 4;
            resources.ApplyResources(this.mniDeleteGap, "mniDeleteGap");
            this.mniDeleteGap.Click += new System.EventHandler(this.mniDeleteGap_Click);
            // 
            // mniDeleteQuad
            // 
            this.mniDeleteQuad.Index = 5;
            resources.ApplyResources(this.mniDeleteQuad, "mniDeleteQuad");
            this.mniDeleteQuad.Click += new System.EventHandler(this.mniDeleteQuad_Click);
            // 
            // mniDel3DSolid
            // 
            this.mniDel3DSolid.Index = 6;
            resources.ApplyResources(this.mniDel3DSolid, "mniDel3DSolid");
            this.mniDel3DSolid.Click += new System.EventHandler(this.mniDel3DSolid_Click);
            // 
            // mniDeleteCable
            // 
            this.mniDeleteCable.Index = 7;
            resources.ApplyResources(this.mniDeleteCable, "mniDeleteCable");
            this.mniDeleteCable.Click += new System.EventHandler(this.mniDeleteCable_Click);
            // 
            // mniDeleteWID
            // 
            this.mniDeleteWID.Index = 8;
            resources.ApplyResources(this.mniDeleteWID, "mniDeleteWID");
            this.mniDeleteWID.Click += new System.EventHandler(this.mniDeleteWID_Click);
            // 
            // mniDeleteLN
            // 
            this.mniDeleteLN.Index = 9;
            resources.ApplyResources(this.mniDeleteLN, "mniDeleteLN");
            this.mniDeleteLN.Click += new System.EventHandler(this.mniDeleteLN_Click);
            // 
            // mniDeleteFKW
            // 
            this.mniDeleteFKW.Index = 10;
            resources.ApplyResources(this.mniDeleteFKW, "mniDeleteFKW");
            this.mniDeleteFKW.Click += new System.EventHandler(this.mniDeleteFKW_Click);
            // 
            // mniDeleteDBW
            // 
            this.mniDeleteDBW.Index = 11;
            resources.ApplyResources(this.mniDeleteDBW, "mniDeleteDBW");
            this.mniDeleteDBW.Click += new System.EventHandler(this.mniDeleteDBW_Click);
            // 
            // mniDeleteWL
            // 
            this.mniDeleteWL.Index = 12;
            resources.ApplyResources(this.mniDeleteWL, "mniDeleteWL");
            this.mniDeleteWL.Click += new System.EventHandler(this.mniDeleteWL_Click);
            // 
            // mniDeleteSS
            // 
            this.mniDeleteSS.Index = 13;
            resources.ApplyResources(this.mniDeleteSS, "mniDeleteSS");
            this.mniDeleteSS.Click += new System.EventHandler(this.mniDeleteSS_Click);
            // 
            // menuItem24
            // 
            this.menuItem24.Index = 11;
            this.menuItem24.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem46,
            this.menuItem103});
            resources.ApplyResources(this.menuItem24, "menuItem24");
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 0;
            this.menuItem46.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniUpdateUnbraced,
            this.menuItem106,
            this.mniRptGapSizes});
            resources.ApplyResources(this.menuItem46, "menuItem46");
            // 
            // mniUpdateUnbraced
            // 
            this.mniUpdateUnbraced.Index = 0;
            resources.ApplyResources(this.mniUpdateUnbraced, "mniUpdateUnbraced");
            this.mniUpdateUnbraced.Click += new System.EventHandler(this.mniUpdateUnbraced_Click);
            // 
            // menuItem106
            // 
            this.menuItem106.Index = 1;
            this.menuItem106.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCompMemOvrChordLength});
            resources.ApplyResources(this.menuItem106, "menuItem106");
            // 
            // mniCompMemOvrChordLength
            // 
            this.mniCompMemOvrChordLength.Index = 0;
            resources.ApplyResources(this.mniCompMemOvrChordLength, "mniCompMemOvrChordLength");
            this.mniCompMemOvrChordLength.Click += new System.EventHandler(this.mniCompMemOvrChordLength_Click);
            // 
            // mniRptGapSizes
            // 
            this.mniRptGapSizes.Index = 2;
            resources.ApplyResources(this.mniRptGapSizes, "mniRptGapSizes");
            this.mniRptGapSizes.Click += new System.EventHandler(this.mniRptGapSizes_Click);
            // 
            // menuItem103
            // 
            this.menuItem103.Index = 1;
            this.menuItem103.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
            {
            this.mniComputePlateArea});
            resources.ApplyResources(this.menuItem103, "menuItem103");
            // 
            // mniComputePlateArea
            // 
            this.mniComputePlateArea.Index = 0;
            resources.ApplyResources(this.mniComputePlateArea, "mniComputePlateArea");
            this.mniComputePlateArea.Click += new System.EventHandler(this.mniComputePlateArea_Click);
            // 
            // mniChangeSelected
            // 
            this.mniChangeSelected.Index = 12;
            this.mniChangeSelected.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem69,
            this.menuItem70,
            this.menuItem71,
            this.mniRenderOptions,
            this.menuItem140});
            resources.ApplyResources(this.mniChangeSelected, "mniChangeSelected");
            // 
            // menuItem69
            // 
            this.menuItem69.Index = 0;
            this.menuItem69.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDeleteSlaving,
            this.mniAlignNodes,
            this.mniChangeDOFsFixed});
            resources.ApplyResources(this.menuItem69, "menuItem69");
            // 
            // mniDeleteSlaving
            // 
            this.mniDeleteSlaving.Index = 0;
            resources.ApplyResources(this.mniDeleteSlaving, "mniDeleteSlaving");
            this.mniDeleteSlaving.Click += new System.EventHandler(this.mniDeleteSlaving_Click);
            // 
            // mniAlignNodes
            // 
            this.mniAlignNodes.Index = 1;
            resources.ApplyResources(this.mniAlignNodes, "mniAlignNodes");
            this.mniAlignNodes.Click += new System.EventHandler(this.mniAlignNodes_Click);
            // 
            // mniChangeDOFsFixed
            // 
            this.mniChangeDOFsFixed.Index = 2;
            resources.ApplyResources(this.mniChangeDOFsFixed, "mniChangeDOFsFixed");
            this.mniChangeDOFsFixed.Click += new System.EventHandler(this.mniChangeDOFsFixed_Click);
            // 
            // menuItem70
            // 
            this.menuItem70.Index = 1;
            this.menuItem70.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSetWaveDiam,
            this.mniSetWaveDSmallest,
            this.mniSet2MSAisc,
            this.mniConvAiscTube2Tubular,
            this.mniConvTubular2AiscTube,
            this.mniSetCCFy,
            this.mniSetMemCanCCFy,
            this.mnSetInitialF,
            this.mnSetInitialD,
            this.menuItem119,
            this.mniRestE,
            this.mniSecReduction});
            resources.ApplyResources(this.menuItem70, "menuItem70");
            // 
            // mniSetWaveDiam
            // 
            this.mniSetWaveDiam.Index = 0;
            resources.ApplyResources(this.mniSetWaveDiam, "mniSetWaveDiam");
            this.mniSetWaveDiam.Click += new System.EventHandler(this.mniSetWaveDiam_Click);
            // 
            // mniSetWaveDSmallest
            // 
            this.mniSetWaveDSmallest.Index = 1;
            resources.ApplyResources(this.mniSetWaveDSmallest, "mniSetWaveDSmallest");
            this.mniSetWaveDSmallest.Click += new System.EventHandler(this.mniSetWaveDSmallest_Click);
            // 
            // mniSet2MSAisc
            // 
            this.mniSet2MSAisc.Index = 2;
            resources.ApplyResources(this.mniSet2MSAisc, "mniSet2MSAisc");
            this.mniSet2MSAisc.Click += new System.EventHandler(this.mniSet2MSAisc_Click);
            // 
            // mniConvAiscTube2Tubular
            // 
            this.mniConvAiscTube2Tubular.Index = 3;
            resources.ApplyResources(this.mniConvAiscTube2Tubular, "mniConvAiscTube2Tubular");
            this.mniConvAiscTube2Tubular.Click += new System.EventHandler(this.mniConvAiscTube2Tubular_Click);
            // 
            // mniConvTubular2AiscTube
            // 
            this.mniConvTubular2AiscTube.Index = 4;
            resources.ApplyResources(this.mniConvTubular2AiscTube, "mniConvTubular2AiscTube");
            this.mniConvTubular2AiscTube.Click += new System.EventHandler(this.mniConvTubular2AiscTube_Click);
            // 
            // mniSetCCFy
            // 
            this.mniSetCCFy.Index = 5;
            resources.ApplyResources(this.mniSetCCFy, "mniSetCCFy");
            this.mniSetCCFy.Click += new System.EventHandler(this.mniSetCCFy_Click);
            // 
            // mniSetMemCanCCFy
            // 
            this.mniSetMemCanCCFy.Index = 6;
            resources.ApplyResources(this.mniSetMemCanCCFy, "mniSetMemCanCCFy");
            this.mniSetMemCanCCFy.Click += new System.EventHandler(this.mniSetMemCanCCFy_Click);
            // 
            // mnSetInitialF
            // 
            this.mnSetInitialF.Index = 7;
            resources.ApplyResources(this.mnSetInitialF, "mnSetInitialF");
            this.mnSetInitialF.Click += new System.EventHandler(this.mnSetInitialF_Click);
            // 
            // mnSetInitialD
            // 
            this.mnSetInitialD.Index = 8;
            resources.ApplyResources(this.mnSetInitialD, "mnSetInitialD");
            this.mnSetInitialD.Click += new System.EventHandler(this.mnSetInitialD_Click);
            // 
            // menuItem119
            // 
            this.menuItem119.Index = 9;
            this.menuItem119.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mni0Pin,
            this.mni0Fix});
            resources.ApplyResources(this.menuItem119, "menuItem119");
            // 
            // mni0Pin
            // 
            this.mni0Pin.Index = 0;
            resources.ApplyResources(this.mni0Pin, "mni0Pin");
            this.mni0Pin.Click += new System.EventHandler(this.mni0Pin_Click);
            // 
            // mni0Fix
            // 
            this.mni0Fix.Index = 1;
            resources.ApplyResources(this.mni0Fix, "mni0Fix");
            this.mni0Fix.Click += new System.EventHandler(this.mni0Fix_Click);
            // 
            // mniRestE
            // 
            this.mniRestE.Index = 10;
            this.mniRestE.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniToDummyMat,
            this.mniFromDummyMaterial});
            resources.ApplyResources(this.mniRestE, "mniRestE");
            this.mniRestE.Click += new System.EventHandler(this.mniRestE_Click);
            // 
            // mniToDummyMat
            // 
            this.mniToDummyMat.Index = 0;
            resources.ApplyResources(this.mniToDummyMat, "mniToDummyMat");
            this.mniToDummyMat.Click += new System.EventHandler(this.mniToDummyMat_Click);
            // 
            // mniFromDummyMaterial
            // 
            this.mniFromDummyMaterial.Index = 1;
            resources.ApplyResources(this.mniFromDummyMaterial, "mniFromDummyMaterial");
            this.mniFromDummyMaterial.Click += new System.EventHandler(this.mniFromDummyMaterial_Click);
            // 
            // mniSecReduction
            // 
            this.mniSecReduction.Index = 11;
            resources.ApplyResources(this.mniSecReduction, "mniSecReduction");
            this.mniSecReduction.Click += new System.EventHandler(this.mniSecReduction_Click);
            // 
            // menuItem71
            // 
            this.menuItem71.Index = 2;
            this.menuItem71.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReversePlates,
            this.mniRemovePlateBeyond4,
            this.mniConvertPlate4to3});
            resources.ApplyResources(this.menuItem71, "menuItem71");
            // 
            // mniReversePlates
            // 
            this.mniReversePlates.Index = 0;
            resources.ApplyResources(this.mniReversePlates, "mniReversePlates");
            this.mniReversePlates.Click += new System.EventHandler(this.mniReversePlates_Click);
            // 
            // mniRemovePlateBeyond4
            // 
            this.mniRemovePlateBeyond4.Index = 1;
            resources.ApplyResources(this.mniRemovePlateBeyond4, "mniRemovePlateBeyond4");
            this.mniRemovePlateBeyond4.Click += new System.EventHandler(this.mniRemovePlateBeyond4_Click);
            // 
            // mniConvertPlate4to3
            // 
            this.mniConvertPlate4to3.Index = 2;
            resources.ApplyResources(this.mniConvertPlate4to3, "mniConvertPlate4to3");
            this.mniConvertPlate4to3.Click += new System.EventHandler(this.mniConvertPlate4to3_Click);
            // 
            // mniRenderOptions
            // 
            this.mniRenderOptions.Index = 3;
            this.mniRenderOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniBestRender});
            resources.ApplyResources(this.mniRenderOptions, "mniRenderOptions");
            this.mniRenderOptions.Click += new System.EventHandler(this.mniRenderOptions_Click);
            // 
            // mniBestRender
            // 
            this.mniBestRender.Index = 0;
            resources.ApplyResources(this.mniBestRender, "mniBestRender");
            this.mniBestRender.Click += new System.EventHandler(this.mniBestRender_Click);
            // 
            // menuItem140
            // 
            this.menuItem140.Index = 4;
            this.menuItem140.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniConvertHexa2Tetra,
            this.mniConvertHexa12Tetra});
            resources.ApplyResources(this.menuItem140, "menuItem140");
            // 
            // mniConvertHexa2Tetra
            // 
            this.mniConvertHexa2Tetra.Index = 0;
            resources.ApplyResources(this.mniConvertHexa2Tetra, "mniConvertHexa2Tetra");
            this.mniConvertHexa2Tetra.Click += new System.EventHandler(this.mniConvertHexa2Tetra_Click);
            // 
            // mniConvertHexa12Tetra
            // 
            this.mniConvertHexa12Tetra.Index = 1;
            resources.ApplyResources(this.mniConvertHexa12Tetra, "mniConvertHexa12Tetra");
            this.mniConvertHexa12Tetra.Click += new System.EventHandler(this.mniConvertHexa12Tetra_Click);
            // 
            // menuItem131
            // 
            this.menuItem131.Index = 13;
            this.menuItem131.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem133});
            resources.ApplyResources(this.menuItem131, "menuItem131");
            // 
            // menuItem133
            // 
            this.menuItem133.Index = 0;
            this.menuItem133.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAssignAsceXBraces,
            this.mniAssignAsceXBracesAll});
            resources.ApplyResources(this.menuItem133, "menuItem133");
            // 
            // mniAssignAsceXBraces
            // 
            this.mniAssignAsceXBraces.Index = 0;
            resources.ApplyResources(this.mniAssignAsceXBraces, "mniAssignAsceXBraces");
            this.mniAssignAsceXBraces.Click += new System.EventHandler(this.mniAssignAsceXBraces_Click);
            // 
            // mniAssignAsceXBracesAll
            // 
            this.mniAssignAsceXBracesAll.Index = 1;
            resources.ApplyResources(this.mniAssignAsceXBracesAll, "mniAssignAsceXBracesAll");
            this.mniAssignAsceXBracesAll.Click += new System.EventHandler(this.mniAssignAsceXBracesAll_Click);
            // 
            // mniLoads
            // 
            resources.ApplyResources(this.mniLoads, "mniLoads");
            this.mniLoads.Index = 4;
            this.mniLoads.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNodalLoad,
            this.mniMemerLoad,
            this.mniNodalDisplacement,
            this.menuItem107,
            this.menuItem50,
            this.menuItem1,
            this.mniWaveLoad,
            this.mniCurrentLoad,
            this.mniWindLoad,
            this.mniWaveScatterDiag,
            this.menuItem4,
            this.mniTimeRecords,
            this.mniGroundMotion,
            this.mniTRGeneration});
            // 
            // mniNodalLoad
            // 
            this.mniNodalLoad.Index = 0;
            this.mniNodalLoad.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNodalLoadAdd,
            this.mniNodalLoadSelect,
            this.mniNodalLoadShow,
            this.mniNodalLoadReports,
            this.mniLoadForceDelete,
            this.mniLoadProfile,
            this.mniLoadGeneration});
            resources.ApplyResources(this.mniNodalLoad, "mniNodalLoad");
            // 
            // mniNodalLoadAdd
            // 
            this.mniNodalLoadAdd.Index = 0;
            resources.ApplyResources(this.mniNodalLoadAdd, "mniNodalLoadAdd");
            this.mniNodalLoadAdd.Click += new System.EventHandler(this.mniNodalLoadAdd_Click);
            // 
            // mniNodalLoadSelect
            // 
            this.mniNodalLoadSelect.Index = 1;
            resources.ApplyResources(this.mniNodalLoadSelect, "mniNodalLoadSelect");
            this.mniNodalLoadSelect.Click += new System.EventHandler(this.mniNodalLoadSelect_Click);
            // 
            // mniNodalLoadShow
            // 
            this.mniNodalLoadShow.Index = 2;
            resources.ApplyResources(this.mniNodalLoadShow, "mniNodalLoadShow");
            this.mniNodalLoadShow.Click += new System.EventHandler(this.mniNodalLoadShow_Click);
            // 
            // mniNodalLoadReports
            // 
            this.mniNodalLoadReports.Index = 3;
            this.mniNodalLoadReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSumOfForces,
            this.mniRptNodalForces,
            this.mniRptNodalForceImport,
            this.mniLoadOnNodes,
            this.mniLoadToFile,
            this.mniNLResulting,
            this.mniNodalLoadCentroid,
            this.mnuNLRptCombined});
            resources.ApplyResources(this.mniNodalLoadReports, "mniNodalLoadReports");
            this.mniNodalLoadReports.Click += new System.EventHandler(this.mniNodalLoadReports_Click);
            // 
            // mniSumOfForces
            // 
            this.mniSumOfForces.Index = 0;
            resources.ApplyResources(this.mniSumOfForces, "mniSumOfForces");
            this.mniSumOfForces.Click += new System.EventHandler(this.mniSumOfForces_Click);
            // 
            // mniRptNodalForces
            // 
            this.mniRptNodalForces.Index = 1;
            resources.ApplyResources(this.mniRptNodalForces, "mniRptNodalForces");
            this.mniRptNodalForces.Click += new System.EventHandler(this.mniRptNodalForces_Click);
            // 
            // mniRptNodalForceImport
            // 
            this.mniRptNodalForceImport.Index = 2;
            resources.ApplyResources(this.mniRptNodalForceImport, "mniRptNodalForceImport");
            this.mniRptNodalForceImport.Click += new System.EventHandler(this.mniRptNodalForceImport_Click);
            // 
            // mniLoadOnNodes
            // 
            this.mniLoadOnNodes.Index = 3;
            resources.ApplyResources(this.mniLoadOnNodes, "mniLoadOnNodes");
            this.mniLoadOnNodes.Click += new System.EventHandler(this.mniLoadOnNodes_Click);
            // 
            // mniLoadToFile
            // 
            this.mniLoadToFile.Index = 4;
            this.mniLoadToFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLoadinSacs});
            resources.ApplyResources(this.mniLoadToFile, "mniLoadToFile");
            // 
            // mniLoadinSacs
            // 
            this.mniLoadinSacs.Index = 0;
            resources.ApplyResources(this.mniLoadinSacs, "mniLoadinSacs");
            this.mniLoadinSacs.Click += new System.EventHandler(this.mniLoadinSacs_Click);
            // 
            // mniNLResulting
            // 
            this.mniNLResulting.Index = 5;
            resources.ApplyResources(this.mniNLResulting, "mniNLResulting");
            this.mniNLResulting.Click += new System.EventHandler(this.mniNLResulting_Click);
            // 
            // mniNodalLoadCentroid
            // 
            this.mniNodalLoadCentroid.Index = 6;
            this.mniNodalLoadCentroid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRptCentroldZ0,
            this.mniRptCentroldZ,
            this.mniRptCentroidOther});
            resources.ApplyResources(this.mniNodalLoadCentroid, "mniNodalLoadCentroid");
            // 
            // mniRptCentroldZ0
            // 
            this.mniRptCentroldZ0.Index = 0;
            resources.ApplyResources(this.mniRptCentroldZ0, "mniRptCentroldZ0");
            this.mniRptCentroldZ0.Click += new System.EventHandler(this.mniRptCentroldZ0_Click);
            // 
            // mniRptCentroldZ
            // 
            this.mniRptCentroldZ.Index = 1;
            resources.ApplyResources(this.mniRptCentroldZ, "mniRptCentroldZ");
            this.mniRptCentroldZ.Click += new System.EventHandler(this.mniRptCentroldZ_Click);
            // 
            // mniRptCentroidOther
            // 
            this.mniRptCentroidOther.Index = 2;
            resources.ApplyResources(this.mniRptCentroidOther, "mniRptCentroidOther");
            this.mniRptCentroidOther.Click += new System.EventHandler(this.mniRptCentroidOther_Click);
            // 
            // mnuNLRptCombined
            // 
            this.mnuNLRptCombined.Index = 7;
            resources.ApplyResources(this.mnuNLRptCombined, "mnuNLRptCombined");
            this.mnuNLRptCombined.Click += new System.EventHandler(this.mnuNLRptCombined_Click);
            // 
            // mniLoadForceDelete
            // 
            this.mniLoadForceDelete.Index = 4;
            resources.ApplyResources(this.mniLoadForceDelete, "mniLoadForceDelete");
            this.mniLoadForceDelete.Click += new System.EventHandler(this.mniLoadForceDelete_Click);
            // 
            // mniLoadProfile
            // 
            this.mniLoadProfile.Index = 5;
            resources.ApplyResources(this.mniLoadProfile, "mniLoadProfile");
            this.mniLoadProfile.Click += new System.EventHandler(this.mniLoadProfile_Click_1);
            // 
            // mniLoadGeneration
            // 
            this.mniLoadGeneration.Index = 6;
            this.mniLoadGeneration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem19,
            this.menuItem18,
            this.menuItem20,
            this.menuItem65});
            resources.ApplyResources(this.mniLoadGeneration, "mniLoadGeneration");
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 0;
            resources.ApplyResources(this.menuItem19, "menuItem19");
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 1;
            this.menuItem18.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLoadConversion});
            resources.ApplyResources(this.menuItem18, "menuItem18");
            // 
            // mniLoadConversion
            // 
            this.mniLoadConversion.Index = 0;
            resources.ApplyResources(this.mniLoadConversion, "mniLoadConversion");
            this.mniLoadConversion.Click += new System.EventHandler(this.mniLoadConversion_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 2;
            this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniMembersWeight,
            this.mniMemberBuoyancy,
            this.mniMarineGrowth,
            this.mniBuoyWeight,
            this.mniNodalLoadCan,
            this.mniGenerateWindLoad});
            resources.ApplyResources(this.menuItem20, "menuItem20");
            // 
            // mniMembersWeight
            // 
            this.mniMembersWeight.Index = 0;
            resources.ApplyResources(this.mniMembersWeight, "mniMembersWeight");
            this.mniMembersWeight.Click += new System.EventHandler(this.mniMembersWeight_Click);
            // 
            // mniMemberBuoyancy
            // 
            this.mniMemberBuoyancy.Index = 1;
            resources.ApplyResources(this.mniMemberBuoyancy, "mniMemberBuoyancy");
            this.mniMemberBuoyancy.Click += new System.EventHandler(this.mniMemberBuoyancy_Click);
            // 
            // mniMarineGrowth
            // 
            this.mniMarineGrowth.Index = 2;
            resources.ApplyResources(this.mniMarineGrowth, "mniMarineGrowth");
            this.mniMarineGrowth.Click += new System.EventHandler(this.mniMarineGrowth_Click);
            // 
            // mniBuoyWeight
            // 
            this.mniBuoyWeight.Index = 3;
            resources.ApplyResources(this.mniBuoyWeight, "mniBuoyWeight");
            this.mniBuoyWeight.Click += new System.EventHandler(this.mniBuoyWeight_Click);
            // 
            // mniNodalLoadCan
            // 
            this.mniNodalLoadCan.Index = 4;
            resources.ApplyResources(this.mniNodalLoadCan, "mniNodalLoadCan");
            this.mniNodalLoadCan.Click += new System.EventHandler(this.mniNodalLoadCan_Click);
            // 
            // mniGenerateWindLoad
            // 
            this.mniGenerateWindLoad.Index = 5;
            resources.ApplyResources(this.mniGenerateWindLoad, "mniGenerateWindLoad");
            this.mniGenerateWindLoad.Click += new System.EventHandler(this.mniGenerateWindLoad_Click);
            // 
            // menuItem65
            // 
            this.menuItem65.Index = 3;
            this.menuItem65.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniPlateWeight});
            resources.ApplyResources(this.menuItem65, "menuItem65");
            // 
            // mniPlateWeight
            // 
            this.mniPlateWeight.Index = 0;
            resources.ApplyResources(this.mniPlateWeight, "mniPlateWeight");
            this.mniPlateWeight.Click += new System.EventHandler(this.mniPlateWeight_Click);
            // 
            // mniMemerLoad
            // 
            this.mniMemerLoad.Index = 1;
            this.mniMemerLoad.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniMemLoadAdd,
            this.mniMemLoadSelect,
            this.mniMemLoadShow,
            this.mniMemLoadReport,
            this.mniMemLoadDelete});
            resources.ApplyResources(this.mniMemerLoad, "mniMemerLoad");
            // 
            // mniMemLoadAdd
            // 
            this.mniMemLoadAdd.Index = 0;
            resources.ApplyResources(this.mniMemLoadAdd, "mniMemLoadAdd");
            this.mniMemLoadAdd.Click += new System.EventHandler(this.mniMemLoadAdd_Click);
            // 
            // mniMemLoadSelect
            // 
            this.mniMemLoadSelect.Index = 1;
            resources.ApplyResources(this.mniMemLoadSelect, "mniMemLoadSelect");
            this.mniMemLoadSelect.Click += new System.EventHandler(this.mniMemLoadSelect_Click);
            // 
            // mniMemLoadShow
            // 
            this.mniMemLoadShow.Index = 2;
            resources.ApplyResources(this.mniMemLoadShow, "mniMemLoadShow");
            this.mniMemLoadShow.Click += new System.EventHandler(this.mniMemLoadShow_Click);
            // 
            // mniMemLoadReport
            // 
            this.mniMemLoadReport.Index = 3;
            this.mniMemLoadReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReportMLBP,
            this.mniReportMLNF,
            this.mniMLSumOfLoads});
            resources.ApplyResources(this.mniMemLoadReport, "mniMemLoadReport");
            // 
            // mniReportMLBP
            // 
            this.mniReportMLBP.Index = 0;
            resources.ApplyResources(this.mniReportMLBP, "mniReportMLBP");
            this.mniReportMLBP.Click += new System.EventHandler(this.mniReportMLBP_Click);
            // 
            // mniReportMLNF
            // 
            this.mniReportMLNF.Index = 1;
            resources.ApplyResources(this.mniReportMLNF, "mniReportMLNF");
            this.mniReportMLNF.Click += new System.EventHandler(this.mniReportMLNF_Click);
            // 
            // mniMLSumOfLoads
            // 
            this.mniMLSumOfLoads.Index = 2;
            resources.ApplyResources(this.mniMLSumOfLoads, "mniMLSumOfLoads");
            this.mniMLSumOfLoads.Click += new System.EventHandler(this.mniMLSumOfLoads_Click);
            // 
            // mniMemLoadDelete
            // 
            this.mniMemLoadDelete.Index = 4;
            resources.ApplyResources(this.mniMemLoadDelete, "mniMemLoadDelete");
            this.mniMemLoadDelete.Click += new System.EventHandler(this.mniMemLoadDelete_Click);
            // 
            // mniNodalDisplacement
            // 
            this.mniNodalDisplacement.Index = 2;
            this.mniNodalDisplacement.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNodalDispAdd,
            this.mniNodalDispSelect,
            this.mniNodalDispShow,
            this.mniNodalDispReports,
            this.mniLoadDispDelete});
            resources.ApplyResources(this.mniNodalDisplacement, "mniNodalDisplacement");
            // 
            // mniNodalDispAdd
            // 
            this.mniNodalDispAdd.Index = 0;
            resources.ApplyResources(this.mniNodalDispAdd, "mniNodalDispAdd");
            this.mniNodalDispAdd.Click += new System.EventHandler(this.mniNodalDispAdd_Click);
            // 
            // mniNodalDispSelect
            // 
            this.mniNodalDispSelect.Index = 1;
            resources.ApplyResources(this.mniNodalDispSelect, "mniNodalDispSelect");
            this.mniNodalDispSelect.Click += new System.EventHandler(this.mniNodalDispSelect_Click);
            // 
            // mniNodalDispShow
            // 
            this.mniNodalDispShow.Index = 2;
            resources.ApplyResources(this.mniNodalDispShow, "mniNodalDispShow");
            this.mniNodalDispShow.Click += new System.EventHandler(this.mniNodalDispShow_Click);
            // 
            // mniNodalDispReports
            // 
            this.mniNodalDispReports.Index = 3;
            resources.ApplyResources(this.mniNodalDispReports, "mniNodalDispReports");
            this.mniNodalDispReports.Click += new System.EventHandler(this.mniNodalDispReports_Click);
            // 
            // mniLoadDispDelete
            // 
            this.mniLoadDispDelete.Index = 4;
            resources.ApplyResources(this.mniLoadDispDelete, "mniLoadDispDelete");
            this.mniLoadDispDelete.Click += new System.EventHandler(this.mniLoadDispDelete_Click);
            // 
            // menuItem107
            // 
            this.menuItem107.Index = 3;
            this.menuItem107.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAddTemperature,
            this.mniSelectChangeTemp,
            this.mniShowSelectedTemp,
            this.mniReportSelectedTemp,
            this.mniDeleteSelectedTemp});
            resources.ApplyResources(this.menuItem107, "menuItem107");
            // 
            // mniAddTemperature
            // 
            this.mniAddTemperature.Index = 0;
            resources.ApplyResources(this.mniAddTemperature, "mniAddTemperature");
            this.mniAddTemperature.Click += new System.EventHandler(this.mniAddTemperature_Click);
            // 
            // mniSelectChangeTemp
            // 
            this.mniSelectChangeTemp.Index = 1;
            resources.ApplyResources(this.mniSelectChangeTemp, "mniSelectChangeTemp");
            this.mniSelectChangeTemp.Click += new System.EventHandler(this.mniSelectChangeTemp_Click);
            // 
            // mniShowSelectedTemp
            // 
            this.mniShowSelectedTemp.Index = 2;
            resources.ApplyResources(this.mniShowSelectedTemp, "mniShowSelectedTemp");
            this.mniShowSelectedTemp.Click += new System.EventHandler(this.mniShowSelectedTemp_Click);
            // 
            // mniReportSelectedTemp
            // 
            this.mniReportSelectedTemp.Index = 3;
            resources.ApplyResources(this.mniReportSelectedTemp, "mniReportSelectedTemp");
            this.mniReportSelectedTemp.Click += new System.EventHandler(this.mniReportSelectedTemp_Click);
            // 
            // mniDeleteSelectedTemp
            // 
            this.mniDeleteSelectedTemp.Index = 4;
            resources.ApplyResources(this.mniDeleteSelectedTemp, "mniDeleteSelectedTemp");
            this.mniDeleteSelectedTemp.Click += new System.EventHandler(this.mniDeleteSelectedTemp_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 4;
            this.menuItem50.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSLLinkedtoSN});
            resources.ApplyResources(this.menuItem50, "menuItem50");
            // 
            // mniSLLinkedtoSN
            // 
            this.mniSLLinkedtoSN.Index = 0;
            resources.ApplyResources(this.mniSLLinkedtoSN, "mniSLLinkedtoSN");
            this.mniSLLinkedtoSN.Click += new System.EventHandler(this.mniSLLinkedtoSN_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // mniWaveLoad
            // 
            this.mniWaveLoad.Index = 6;
            this.mniWaveLoad.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniWaveLoadControl,
            this.mniRegularWave,
            this.mniWaveIrregular,
            this.mniNonlinearWave});
            resources.ApplyResources(this.mniWaveLoad, "mniWaveLoad");
            // 
            // mniWaveLoadControl
            // 
            this.mniWaveLoadControl.Index = 0;
            resources.ApplyResources(this.mniWaveLoadControl, "mniWaveLoadControl");
            this.mniWaveLoadControl.Click += new System.EventHandler(this.mniWaveLoadControl_Click);
            // 
            // mniRegularWave
            // 
            this.mniRegularWave.Index = 1;
            resources.ApplyResources(this.mniRegularWave, "mniRegularWave");
            this.mniRegularWave.Click += new System.EventHandler(this.mniRegularWave_Click);
            // 
            // mniWaveIrregular
            // 
            this.mniWaveIrregular.Index = 2;
            resources.ApplyResources(this.mniWaveIrregular, "mniWaveIrregular");
            this.mniWaveIrregular.Click += new System.EventHandler(this.mniWaveIrregular_Click);
            // 
            // mniNonlinearWave
            // 
            this.mniNonlinearWave.Index = 3;
            resources.ApplyResources(this.mniNonlinearWave, "mniNonlinearWave");
            this.mniNonlinearWave.Click += new System.EventHandler(this.mniNonlinearWave_Click);
            // 
            // mniCurrentLoad
            // 
            this.mniCurrentLoad.Index = 7;
            resources.ApplyResources(this.mniCurrentLoad, "mniCurrentLoad");
            this.mniCurrentLoad.Click += new System.EventHandler(this.mniCurrentLoad_Click);
            // 
            // mniWindLoad
            // 
            this.mniWindLoad.Index = 8;
            resources.ApplyResources(this.mniWindLoad, "mniWindLoad");
            this.mniWindLoad.Click += new System.EventHandler(this.mniWindLoad_Click);
            // 
            // mniWaveScatterDiag
            // 
            this.mniWaveScatterDiag.Index = 9;
            resources.ApplyResources(this.mniWaveScatterDiag, "mniWaveScatterDiag");
            this.mniWaveScatterDiag.Click += new System.EventHandler(this.mniWaveScatterDiag_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 10;
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // mniTimeRecords
            // 
            this.mniTimeRecords.Index = 11;
            resources.ApplyResources(this.mniTimeRecords, "mniTimeRecords");
            this.mniTimeRecords.Click += new System.EventHandler(this.mniTimeRecords_Click);
            // 
            // mniGroundMotion
            // 
            this.mniGroundMotion.Index = 12;
            resources.ApplyResources(this.mniGroundMotion, "mniGroundMotion");
            this.mniGroundMotion.Click += new System.EventHandler(this.mniGroundMotion_Click);
            // 
            // mniTRGeneration
            // 
            this.mniTRGeneration.Index = 13;
            resources.ApplyResources(this.mniTRGeneration, "mniTRGeneration");
            this.mniTRGeneration.Click += new System.EventHandler(this.mniTRGeneration_Click);
            // 
            // mniAnalysis
            // 
            resources.ApplyResources(this.mniAnalysis, "mniAnalysis");
            this.mniAnalysis.Index = 5;
            this.mniAnalysis.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mmiResultsSLC,
            this.menuItem134,
            this.menuItem80,
            this.mniPerformDataCheck,
            this.menuItem116,
            this.mniSeaStar,
            this.mniPostSeaStar,
            this.menuItem52,
            this.menuItem10,
            this.mniExportImportGroup,
            this.menuItem115,
            this.mniCreateAnalysisGroup,
            this.mniAnalysisInGroup,
            this.mniGroupData,
            this.mniEditAOG,
            this.mniSpecialForGroup,
            this.menuItem122,
            this.menuItem57,
            this.mniMultipleRuns,
            this.menuItem58,
            this.mniGenerationLC,
            this.mniDeleteLCs});
            // 
            // mmiResultsSLC
            // 
            this.mmiResultsSLC.Index = 0;
            resources.ApplyResources(this.mmiResultsSLC, "mmiResultsSLC");
            this.mmiResultsSLC.Click += new System.EventHandler(this.mmiResultsSLC_Click);
            // 
            // menuItem134
            // 
            this.menuItem134.Index = 1;
            this.menuItem134.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniEditAnalysisMacro,
            this.mniEditAnalysisOptions,
            this.mniEditLcStatLoads});
            resources.ApplyResources(this.menuItem134, "menuItem134");
            // 
            // mniEditAnalysisMacro
            // 
            this.mniEditAnalysisMacro.Index = 0;
            resources.ApplyResources(this.mniEditAnalysisMacro, "mniEditAnalysisMacro");
            this.mniEditAnalysisMacro.Click += new System.EventHandler(this.mniEditAnalysisMacro_Click);
            // 
            // mniEditAnalysisOptions
            // 
            this.mniEditAnalysisOptions.Index = 1;
            resources.ApplyResources(this.mniEditAnalysisOptions, "mniEditAnalysisOptions");
            this.mniEditAnalysisOptions.Click += new System.EventHandler(this.mniEditAnalysisOptions_Click);
            // 
            // mniEditLcStatLoads
            // 
            this.mniEditLcStatLoads.Index = 2;
            resources.ApplyResources(this.mniEditLcStatLoads, "mniEditLcStatLoads");
            this.mniEditLcStatLoads.Click += new System.EventHandler(this.mniEditLcStatLoads_Click);
            // 
            // menuItem80
            // 
            this.menuItem80.Index = 2;
            this.menuItem80.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLcRptSummary,
            this.mniSummaryLoad});
            resources.ApplyResources(this.menuItem80, "menuItem80");
            // 
            // mniLcRptSummary
            // 
            this.mniLcRptSummary.Index = 0;
            resources.ApplyResources(this.mniLcRptSummary, "mniLcRptSummary");
            this.mniLcRptSummary.Click += new System.EventHandler(this.mniLcRptSummary_Click);
            // 
            // mniSummaryLoad
            // 
            this.mniSummaryLoad.Index = 1;
            resources.ApplyResources(this.mniSummaryLoad, "mniSummaryLoad");
            this.mniSummaryLoad.Click += new System.EventHandler(this.mniSummaryLoad_Click);
            // 
            // mniPerformDataCheck
            // 
            this.mniPerformDataCheck.Index = 3;
            this.mniPerformDataCheck.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniDataCheckGeneral,
            this.mniDataCheckDynamic});
            resources.ApplyResources(this.mniPerformDataCheck, "mniPerformDataCheck");
            // 
            // mniDataCheckGeneral
            // 
            this.mniDataCheckGeneral.Index = 0;
            resources.ApplyResources(this.mniDataCheckGeneral, "mniDataCheckGeneral");
            this.mniDataCheckGeneral.Click += new System.EventHandler(this.mniDataCheckGeneral_Click);
            // 
            // mniDataCheckDynamic
            // 
            this.mniDataCheckDynamic.Index = 1;
            resources.ApplyResources(this.mniDataCheckDynamic, "mniDataCheckDynamic");
            this.mniDataCheckDynamic.Click += new System.EventHandler(this.mniDataCheckDynamic_Click);
            // 
            // menuItem116
            // 
            this.menuItem116.Index = 4;
            this.menuItem116.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem137});
            resources.ApplyResources(this.menuItem116, "menuItem116");
            // 
            // menuItem137
            // 
            this.menuItem137.Index = 0;
            this.menuItem137.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniGLReport,
            this.mniGLFromTextFile,
            this.mniGLImportSimple,
            this.minGridLoad,
            this.mniGLFromWindSpectrum});
            resources.ApplyResources(this.menuItem137, "menuItem137");
            // 
            // mniGLReport
            // 
            this.mniGLReport.Index = 0;
            resources.ApplyResources(this.mniGLReport, "mniGLReport");
            this.mniGLReport.Click += new System.EventHandler(this.mniGLReport_Click);
            // 
            // mniGLFromTextFile
            // 
            this.mniGLFromTextFile.Index = 1;
            resources.ApplyResources(this.mniGLFromTextFile, "mniGLFromTextFile");
            this.mniGLFromTextFile.Click += new System.EventHandler(this.mniGLFromTextFile_Click);
            // 
            // mniGLImportSimple
            // 
            this.mniGLImportSimple.Index = 2;
            resources.ApplyResources(this.mniGLImportSimple, "mniGLImportSimple");
            this.mniGLImportSimple.Click += new System.EventHandler(this.mniGLImportSimple_Click);
            // 
            // minGridLoad
            // 
            this.minGridLoad.Index = 3;
            resources.ApplyResources(this.minGridLoad, "minGridLoad");
            this.minGridLoad.Click += new System.EventHandler(this.minGridLoad_Click);
            // 
            // mniGLFromWindSpectrum
            // 
            this.mniGLFromWindSpectrum.Index = 4;
            resources.ApplyResources(this.mniGLFromWindSpectrum, "mniGLFromWindSpectrum");
            this.mniGLFromWindSpectrum.Click += new System.EventHandler(this.mniGLFromWindSpectrum_Click);
            // 
            // mniSeaStar
            // 
            this.mniSeaStar.Index = 5;
            this.mniSeaStar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSeaStarCreate,
            this.mniSeaStarRun,
            this.mniSeaStarAsce});
            resources.ApplyResources(this.mniSeaStar, "mniSeaStar");
            // 
            // mniSeaStarCreate
            // 
            this.mniSeaStarCreate.Index = 0;
            resources.ApplyResources(this.mniSeaStarCreate, "mniSeaStarCreate");
            this.mniSeaStarCreate.Click += new System.EventHandler(this.mniSeaStarCreate_Click);
            // 
            // mniSeaStarRun
            // 
            this.mniSeaStarRun.Index = 1;
            resources.ApplyResources(this.mniSeaStarRun, "mniSeaStarRun");
            this.mniSeaStarRun.Click += new System.EventHandler(this.mniSeaStarRun_Click);
            // 
            // mniSeaStarAsce
            // 
            this.mniSeaStarAsce.Index = 2;
            resources.ApplyResources(this.mniSeaStarAsce, "mniSeaStarAsce");
            this.mniSeaStarAsce.Click += new System.EventHandler(this.mniSeaStarAsce_Click);
            // 
            // mniPostSeaStar
            // 
            this.mniPostSeaStar.Index = 6;
            this.mniPostSeaStar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCodeCheckA,
            this.mniAiscCC,
            this.mniISOCC,
            this.menuItem124,
            this.mniFatigueSpect,
            this.mniRainflow,
            this.mniMslJointStrength,
            this.mniScfCalc});
            resources.ApplyResources(this.mniPostSeaStar, "mniPostSeaStar");
            this.mniPostSeaStar.Click += new System.EventHandler(this.mniCodeCheckAnalysis_Click);
            // 
            // mniCodeCheckA
            // 
            this.mniCodeCheckA.Index = 0;
            resources.ApplyResources(this.mniCodeCheckA, "mniCodeCheckA");
            this.mniCodeCheckA.Click += new System.EventHandler(this.mniCodeCheckA_Click);
            // 
            // mniAiscCC
            // 
            this.mniAiscCC.Index = 1;
            this.mniAiscCC.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAisc1989,
            this.menuItem90});
            resources.ApplyResources(this.mniAiscCC, "mniAiscCC");
            this.mniAiscCC.Click += new System.EventHandler(this.mniAiscCC_Click);
            // 
            // mniAisc1989
            // 
            this.mniAisc1989.Index = 0;
            resources.ApplyResources(this.mniAisc1989, "mniAisc1989");
            this.mniAisc1989.Click += new System.EventHandler(this.mniAisc1989_Click);
            // 
            // menuItem90
            // 
            this.menuItem90.Index = 1;
            resources.ApplyResources(this.menuItem90, "menuItem90");
            this.menuItem90.Click += new System.EventHandler(this.mniAiscCC_Click);
            // 
            // mniISOCC
            // 
            this.mniISOCC.Index = 2;
            resources.ApplyResources(this.mniISOCC, "mniISOCC");
            this.mniISOCC.Click += new System.EventHandler(this.mniISOCC_Click);
            // 
            // menuItem124
            // 
            this.menuItem124.Index = 3;
            this.menuItem124.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniASCE10Direct,
            this.mniAsce10});
            resources.ApplyResources(this.menuItem124, "menuItem124");
            // 
            // mniASCE10Direct
            // 
            this.mniASCE10Direct.Index = 0;
            resources.ApplyResources(this.mniASCE10Direct, "mniASCE10Direct");
            this.mniASCE10Direct.Click += new System.EventHandler(this.mniASCE10Direct_Click);
            // 
            // mniAsce10
            // 
            this.mniAsce10.Index = 1;
            resources.ApplyResources(this.mniAsce10, "mniAsce10");
            this.mniAsce10.Click += new System.EventHandler(this.mniAsce10_Click);
            // 
            // mniFatigueSpect
            // 
            this.mniFatigueSpect.Index = 4;
            resources.ApplyResources(this.mniFatigueSpect, "mniFatigueSpect");
            this.mniFatigueSpect.Click += new System.EventHandler(this.mniFatigueSpect_Click);
            // 
            // mniRainflow
            // 
            this.mniRainflow.Index = 5;
            resources.ApplyResources(this.mniRainflow, "mniRainflow");
            this.mniRainflow.Click += new System.EventHandler(this.mniRainflow_Click);
            // 
            // mniMslJointStrength
            // 
            this.mniMslJointStrength.Index = 6;
            resources.ApplyResources(this.mniMslJointStrength, "mniMslJointStrength");
            this.mniMslJointStrength.Click += new System.EventHandler(this.mniMslJointStrength_Click);
            // 
            // mniScfCalc
            // 
            this.mniScfCalc.Index = 7;
            resources.ApplyResources(this.mniScfCalc, "mniScfCalc");
            this.mniScfCalc.Click += new System.EventHandler(this.mniScfCalc_Click);
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 7;
            this.menuItem52.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuiCleanupAllResult,
            this.mniCleanupCC,
            this.mniCleanupAPI,
            this.mniCleanupAISC});
            resources.ApplyResources(this.menuItem52, "menuItem52");
            // 
            // mnuiCleanupAllResult
            // 
            this.mnuiCleanupAllResult.Index = 0;
            resources.ApplyResources(this.mnuiCleanupAllResult, "mnuiCleanupAllResult");
            this.mnuiCleanupAllResult.Click += new System.EventHandler(this.mnuiCleanupAllResult_Click);
            // 
            // mniCleanupCC
            // 
            this.mniCleanupCC.Index = 1;
            resources.ApplyResources(this.mniCleanupCC, "mniCleanupCC");
            this.mniCleanupCC.Click += new System.EventHandler(this.mniCleanupCC_Click);
            // 
            // mniCleanupAPI
            // 
            this.mniCleanupAPI.Index = 2;
            resources.ApplyResources(this.mniCleanupAPI, "mniCleanupAPI");
            this.mniCleanupAPI.Click += new System.EventHandler(this.mniCleanupAPI_Click);
            // 
            // mniCleanupAISC
            // 
            this.mniCleanupAISC.Index = 3;
            resources.ApplyResources(this.mniCleanupAISC, "mniCleanupAISC");
            this.mniCleanupAISC.Click += new System.EventHandler(this.mniCleanupAISC_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 8;
            resources.ApplyResources(this.menuItem10, "menuItem10");
            // 
            // mniExportImportGroup
            // 
            this.mniExportImportGroup.Index = 9;
            resources.ApplyResources(this.mniExportImportGroup, "mniExportImportGroup");
            this.mniExportImportGroup.Click += new System.EventHandler(this.mniExportImportGroup_Click);
            // 
            // menuItem115
            // 
            this.menuItem115.Index = 10;
            resources.ApplyResources(this.menuItem115, "menuItem115");
            // 
            // mniCreateAnalysisGroup
            // 
            this.mniCreateAnalysisGroup.Index = 11;
            resources.ApplyResources(this.mniCreateAnalysisGroup, "mniCreateAnalysisGroup");
            this.mniCreateAnalysisGroup.Click += new System.EventHandler(this.mniCreateAnalysisGroup_Click);
            // 
            // mniAnalysisInGroup
            // 
            this.mniAnalysisInGroup.Index = 12;
            this.mniAnalysisInGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAnalysisGroupSeaStar,
            this.mniAnalysisGroupScf});
            resources.ApplyResources(this.mniAnalysisInGroup, "mniAnalysisInGroup");
            this.mniAnalysisInGroup.Click += new System.EventHandler(this.mniAnalysisInGroup_Click);
            // 
            // mniAnalysisGroupSeaStar
            // 
            this.mniAnalysisGroupSeaStar.Index = 0;
            resources.ApplyResources(this.mniAnalysisGroupSeaStar, "mniAnalysisGroupSeaStar");
            this.mniAnalysisGroupSeaStar.Click += new System.EventHandler(this.mniAnalysisGroupSeaStar_Click);
            // 
            // mniAnalysisGroupScf
            // 
            this.mniAnalysisGroupScf.Index = 1;
            this.mniAnalysisGroupScf.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSCFRainflow,
            this.mniSCFSpecrtral});
            resources.ApplyResources(this.mniAnalysisGroupScf, "mniAnalysisGroupScf");
            this.mniAnalysisGroupScf.Click += new System.EventHandler(this.mniAnalysisGroupScf_Click);
            // 
            // mniSCFRainflow
            // 
            this.mniSCFRainflow.Index = 0;
            resources.ApplyResources(this.mniSCFRainflow, "mniSCFRainflow");
            this.mniSCFRainflow.Click += new System.EventHandler(this.mniSCFRainflow_Click);
            // 
            // mniSCFSpecrtral
            // 
            this.mniSCFSpecrtral.Index = 1;
            resources.ApplyResources(this.mniSCFSpecrtral, "mniSCFSpecrtral");
            this.mniSCFSpecrtral.Click += new System.EventHandler(this.mniSCFSpecrtral_Click);
            // 
            // mniGroupData
            // 
            this.mniGroupData.Index = 13;
            this.mniGroupData.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLcgRptSummary});
            resources.ApplyResources(this.mniGroupData, "mniGroupData");
            // 
            // mniLcgRptSummary
            // 
            this.mniLcgRptSummary.Index = 0;
            resources.ApplyResources(this.mniLcgRptSummary, "mniLcgRptSummary");
            this.mniLcgRptSummary.Click += new System.EventHandler(this.mniLcgRptSummary_Click);
            // 
            // mniEditAOG
            // 
            this.mniEditAOG.Index = 14;
            resources.ApplyResources(this.mniEditAOG, "mniEditAOG");
            this.mniEditAOG.Click += new System.EventHandler(this.mniEditAOG_Click);
            // 
            // mniSpecialForGroup
            // 
            this.mniSpecialForGroup.Index = 15;
            this.mniSpecialForGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCopyFileForGroup,
            this.menuItem118});
            resources.ApplyResources(this.mniSpecialForGroup, "mniSpecialForGroup");
            // 
            // mniCopyFileForGroup
            // 
            this.mniCopyFileForGroup.Index = 0;
            resources.ApplyResources(this.mniCopyFileForGroup, "mniCopyFileForGroup");
            this.mniCopyFileForGroup.Click += new System.EventHandler(this.mniCopyFileForGroup_Click);
            // 
            // menuItem118
            // 
            this.menuItem118.Index = 1;
            this.menuItem118.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniRemoveFatigueScf});
            resources.ApplyResources(this.menuItem118, "menuItem118");
            // 
            // mniRemoveFatigueScf
            // 
            this.mniRemoveFatigueScf.Index = 0;
            resources.ApplyResources(this.mniRemoveFatigueScf, "mniRemoveFatigueScf");
            this.mniRemoveFatigueScf.Click += new System.EventHandler(this.mniRemoveFatigueScf_Click);
            // 
            // menuItem122
            // 
            this.menuItem122.Index = 16;
            this.menuItem122.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniPoleGLA});
            resources.ApplyResources(this.menuItem122, "menuItem122");
            this.menuItem122.Click += new System.EventHandler(this.menuItem122_Click);
            // 
            // mniPoleGLA
            // 
            this.mniPoleGLA.Index = 0;
            resources.ApplyResources(this.mniPoleGLA, "mniPoleGLA");
            this.mniPoleGLA.Click += new System.EventHandler(this.mniPoleGLA_Click);
            // 
            // menuItem57
            // 
            this.menuItem57.Index = 17;
            resources.ApplyResources(this.menuItem57, "menuItem57");
            // 
            // mniMultipleRuns
            // 
            this.mniMultipleRuns.Index = 18;
            resources.ApplyResources(this.mniMultipleRuns, "mniMultipleRuns");
            this.mniMultipleRuns.Click += new System.EventHandler(this.mniMultipleRuns_Click);
            // 
            // menuItem58
            // 
            this.menuItem58.Index = 19;
            resources.ApplyResources(this.menuItem58, "menuItem58");
            // 
            // mniGenerationLC
            // 
            this.mniGenerationLC.Index = 20;
            resources.ApplyResources(this.mniGenerationLC, "mniGenerationLC");
            this.mniGenerationLC.Click += new System.EventHandler(this.mniGenerationLC_Click);
            // 
            // mniDeleteLCs
            // 
            this.mniDeleteLCs.Index = 21;
            resources.ApplyResources(this.mniDeleteLCs, "mniDeleteLCs");
            this.mniDeleteLCs.Click += new System.EventHandler(this.mniDeleteLCs_Click);
            // 
            // mniResults
            // 
            resources.ApplyResources(this.mniResults, "mniResults");
            this.mniResults.Index = 6;
            this.mniResults.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniReview,
            this.menuItem29,
            this.mniDeflected,
            this.mniLoadStep,
            mniSLSReport,
            this.menuItem78,
            this.menuItem31,
            this.mniInelasticPlot,
            this.menuItem44,
            this.menuItem32,
            this.menuItem72,
            this.mniFatigueAnalysis,
            this.menuItem21,
            this.mniPushoveLoad,
            this.menuItem56,
            this.menuItem60,
            this.mniGrprResults,
            this.menuItem101,
            this.menuItem102});
        }
    }
}
