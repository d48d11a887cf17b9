/*
 * Menu and mouse handlers for the main form. They toggle load drawing and perspective view, run a
 * forward or inverse real FFT on numbers read from the file last chosen in a file dialog, delete
 * generated result files for one load case or for every load-case folder under a chosen root,
 * convert selected members between plain tube data and tube sections in the AiscProject table, set
 * code-check yield stresses, select short members, and open report, generation and selection
 * windows. Most handlers read the current selection from DbScreen and the load case from GS or
 * LoadCaseUtil, then pass the work to a utility or a new form. Windows held in fields are created
 * once and reshown while still open, and undoable edits are bracketed by UndoProj calls.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        #region *** Menu events

        private void mniShowLoadOnOff_Click(object sender, EventArgs e)
        {
            // The menu item's checked state is the only record of the setting. It is flipped first
            // and then copied into the drawer, so the check mark and what is drawn stay in step.
            mniShowLoadOnOff.Checked = !mniShowLoadOnOff.Checked;
            DbScreen.DxDraw1.IsDrawLoad = mniShowLoadOnOff.Checked;
            // Redraws at once, so the change shows without waiting for another repaint.
            DbScreen.Draw(DbScreen.DxDraw1);
        }

        #endregion

        private void picMain_MouseClick(object sender, MouseEventArgs e)
        {
            MouseMiddleButtonClick(e);
        }

        private void MouseMiddleButtonClick(MouseEventArgs e)
        {
        }

        #region FFT
        private void mniFFT_Click(object sender, EventArgs e)
        {
            FFT(true);
        }

        private void mmoIFFT_Click(object sender, EventArgs e)
        {
            FFT(false);
        }

        /// <summary>
        /// Reads one value per entry from the file last chosen in a file dialog and shows that
        /// input in a table. It then pads the data to a power-of-two length, transforms it in place
        /// with RealFFT, and shows the result in a second table. forward selects FFT (time to
        /// frequency) or IFFT (frequency to time), which sets both the direction and the table
        /// labels.
        /// </summary>
        private void FFT(bool forward)
        {
            ArrayList list = FileUtil.ReadStringsInOneArray(ProgramUtil.GetFileNameFromPreviousFileDialog());
            // A null list means no file was read, so nothing is shown and no transform is
            // attempted.
            if (list == null)
            {
                return;
            }

            String[] columns = new String[1];
            int inputLength = list.Count;
            String title = null;
            if (forward)
            {
                title = "//Input Data before FFT(Length=" + inputLength + ")";
                columns[0] = "//Time Domain data";
            }
            else
            {
                title = "//Input Data before IFFT(Length=" + inputLength + ")";
                columns[0] = "//Frequency Domain data";
            }
            // The input is shown before any parsing, so the user sees the raw entries even when
            // parsing later fails.
            FrmViewTable frmTable = new FrmViewTable(list, columns, title);
            frmTable.ShowTable(this);

            //
            //make it into a power of two length by padding with zeros
            //
            int powerOf2 = (int)Math.Ceiling(Math.Log10(inputLength) / Math.Log10(2));  // in .net, log10 is log to base 10
            // Worked example: 100 entries give log2(100) ≈ 6.64, which rounds up to 7, so
            // FFTLength is 128. Entries 100 to 127 keep the array's default value of 0.0, and that
            // is the zero padding.
            int FFTLength = MathUtil.PowIntegers(2, powerOf2);
            double[] dArr = new double[FFTLength];
            try
            {
                for (int i = 0; i < inputLength; i++)
                {
                    // Double.Parse uses the current culture's number format. Any entry it cannot
                    // parse aborts the whole transform, and the user gets a message.
                    dArr[i] = Double.Parse((String)list[i]);
                }
            }
            catch (Exception ex) // catch all exceptions
            {
                MessageUtil.BadData("No numberical data are encountered in the file. They are not valid for FFT. Exception Message = " + ex.Message);
                return;
            }
            LomontFFT objFFT = new LomontFFT();  // I need an object so I can call a non-shared method
            // RealFFT receives the padded array and is not assigned a return value. The result is
            // read back from dArr below, so the transform works in place.
            objFFT.RealFFT(dArr, forward);

            if (forward)
            {
                columns[0] = "//Frequency Domain data";
                title = "//Result after FFT(Length=" + FFTLength + ")";
            }
            else
            {
                title = "//Result after IFFT(Length=" + FFTLength + ")";
                columns[0] = "//Time Domain data";
            }
            // The input list is reused for the output. After this point it holds FFTLength doubles
            // instead of the original strings.
            list.Clear();
            for (int i = 0; i < dArr.Length; i++)
            {
                list.Add(dArr[i]);
            }
            FrmViewTable frmTable1 = new FrmViewTable(list, columns, title);
            frmTable1.ShowTable(this);

        }
        #endregion

        private void mniISOCC_Click(object sender, EventArgs e)
        {
            // When the load case has an indicator file, RunCapResp is run for it before the ISO
            // code-check form opens. The form opens in either case.
            String loadCaseName = LoadCaseUtil.GetLoadCaseFullName();
            if (LoadCaseUtil.RsmIndicatorFileExist(loadCaseName))
            {
                LoadCaseUtil.RunCapResp(loadCaseName, true);
            }
            new FrmCodeCheckISO(loadCaseName, this).ShowAt(MainParent);
        }

        #region Report Actions
        private void mniSOGapDisplacements_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData() == false)
            {
                return;
            }
            // A single instance is kept in a field. It is rebuilt only when it was never created
            // or has been closed (disposed); otherwise the open window is brought back with
            // Reshow. The other report and selection handlers below follow the same pattern.
            if ((FrmSingleGapReportDisp1 == null) || FrmSingleGapReportDisp1.IsDisposed)
            {
                FrmSingleGapReportDisp1 = new FrmSingleGapReportDisplacements();
                FrmSingleGapReportDisp1.ShowAt(MainParent);
            }
            else FrmSingleGapReportDisp1.Reshow();
        }
        #endregion
        #region Description Actions

        private void mniExportImportGroup_Click(object sender, EventArgs e)
        {
            // The form gets the bare load case name and the analysis group name stored in GS.
            String lcName = LoadCaseUtil.GetLoadCaseNameOnly();
            String groupName = GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);

            new FrmImportExportLcGroupData(lcName, groupName).Show();
        }

        #endregion

        #region Load Case Actions


        /// <summary>
        /// Returns the load case file joined to the project location. When GS has no load case
        /// name, it shows a message and returns null, and each cleanup handler below treats null as
        /// "do nothing".
        /// </summary>
        private String GetSelectedLoadCaseFullName()
        {
            String fileName = GS.GetString(CapPropList.LOAD_CASE_NAME);
            if (fileName == null)
            {
                MessageBox.Show("Need to select a load case.", "No Selection");
            }
            else
                return FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), fileName);

            return null;
        }
        private void mnuiCleanupAllResult_Click(object sender, EventArgs e)
        {
            String loadCaseName = GetSelectedLoadCaseFullName();
            if (loadCaseName != null)
            {
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles(loadCaseName, true);
            }
        }

        private void mniCleanupCC_Click(object sender, EventArgs e)
        {
            string loadCaseName = GetSelectedLoadCaseFullName();
            if (loadCaseName != null)
            {
                // The AISC and API result-file name lists are merged into one list so that both
                // kinds are deleted in a single pass.
                ArrayList cpOrCcFiles = new ArrayList();
                StringUtil.AddStringsToList(LoadCaseUtil.AiscResultFiles, cpOrCcFiles);
                StringUtil.AddStringsToList(LoadCaseUtil.APIResultFiles, cpOrCcFiles);
                LoadCaseUtil.DeleteFiles(cpOrCcFiles, loadCaseName, true);
                LoadCaseUtil.DeleteFiles(cpOrCcFiles, loadCaseName, true);
            }
        }
        private void mniCleanupAPI_Click(object sender, EventArgs e)
        {
            String loadCaseName = GetSelectedLoadCaseFullName();
            if (loadCaseName != null)
            {
                LoadCaseUtil.DeleteFiles(LoadCaseUtil.APIResultFiles, loadCaseName, true);
            }
        }

        private void mniCleanupAISC_Click(object sender, EventArgs e)
        {
            String loadCaseName = GetSelectedLoadCaseFullName();
            if (loadCaseName != null)
            {
                LoadCaseUtil.DeleteFiles(LoadCaseUtil.AiscResultFiles, loadCaseName, true);
            }
        }
        #endregion
        #region Report Actions

        private void mniGrpRptND_Click(object sender, EventArgs e)
        {
            if ((frmGroupRptNodalDisplacement == null) || (frmGroupRptNodalDisplacement.IsDisposed))
            {
                frmGroupRptNodalDisplacement = new FrmGroupRptNodalDisplacement(MainParent);
                frmGroupRptNodalDisplacement.ShowAt(MainParent);
            }
            else frmGroupRptNodalDisplacement.Reshow();
        }

        private void mniGrpRptMF_Click(object sender, EventArgs e)
        {
            if ((frmGroupRptMemberForces == null) || (frmGroupRptMemberForces.IsDisposed))
            {
                frmGroupRptMemberForces = new FrmGroupRptMemberForces(MainParent);
                frmGroupRptMemberForces.ShowAt(MainParent);
            }
            else frmGroupRptMemberForces.Reshow();
        }

        private void mniGrpRptCPF_Click(object sender, EventArgs e)
        {
            if ((frmGroupRptSelectedResultingForces == null) || (frmGroupRptSelectedResultingForces.IsDisposed))
            {
                frmGroupRptSelectedResultingForces = new FrmGroupRptSelectedResultingForces(MainParent);
                frmGroupRptSelectedResultingForces.ShowAt(MainParent);
            }
            else frmGroupRptSelectedResultingForces.Reshow();

        }

        #endregion
        #region Objects Menus
        #region Convert AISC tube/Tubular

        /// <summary>
        /// Converts selected members whose section is a tube entry in the AiscProject table into
        /// members described directly by Tube diameter and wall thickness. Only members with
        /// SecType 1 and a non-empty SecName that Get finds in the table are checked.
        /// </summary>
        private void mniConvAiscTube2Tubular_Click(object sender, EventArgs e)
        {
            bool doask = true;
            int changeCount = 0;
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            foreach (DrGenericMember m in members)
            {           
                // Get reports whether the name exists and loads the matching entry into SecAISC1,
                // which is read on the next line. The entry's own SecType of 0 is what marks it as
                // a tube.
                if ((1 == m.SecType) & (null != m.SecName) && (0 < m.SecName.Length) && DbScreen.AiscProject.Get(m.SecName))
                {
                    DrSecAISC s = DbScreen.AiscProject.SecAISC1;
                    if (0 == s.SecType)
                    {
                        // The user is asked only once, just before the first member that would
                        // change. Answering no returns before any member has been modified, and no
                        // count message is shown.
                        if (doask)
                        {
                            doask = false;
                            DialogResult ok = System.Windows.Forms.DialogResult.Yes;
                            if (!ok.Equals(MessageUtil.Confirmation("Do you want to convert those of " + members.Count
                                + " selected members with AISC tube(CHS) sections into regular tubular sections")))
                            {
                                return;
                            }
                        }
                        // Setting SecType to 0 switches the member to its Tube data. D and Tw from
                        // the table entry are copied in so the geometry is kept.
                        m.SecType = 0;
                        m.Tube.OutsideDiameter = s.D;
                        m.Tube.WallThickness = s.Tw;
                        changeCount++;
                    }
                }
            }
            MessageForMembersChanges(changeCount);
        }

        /// <summary>
        /// Reports the number of changed members in words: 0 gives "No section changes are
        /// required.", 1 gives "One member is changed.", and any other n gives "n members are
        /// changed."
        /// </summary>
        private void MessageForMembersChanges(int count)
        {
            if (count == 0)
            {
                MessageBox.Show("No section changes are required.");
            }
            else
            {
                if (count == 1)
                {
                    MessageBox.Show("One member is changed.");
                }
                else
                {
                    MessageBox.Show(count + " members are changed.");
                }
            }
        }

        /// <summary>
        /// Reverse of the conversion above. Each selected member with SecType 0 is pointed at a
        /// tube entry in the AiscProject table. A matching entry is reused when there is one;
        /// otherwise a new entry is created.
        /// </summary>
        private void mniConvTubular2AiscTube_Click(object sender, EventArgs e)
        {
            // The unit system converts stored lengths into display units, so generated section
            // names read in the user's units.
            UnitSystem fm = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            bool doask = true;
            int changeCount = 0;
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            foreach (DrGenericMember m in members)
            {
                if (0 == m.SecType)
                {
                    if (doask)
                    {
                        doask = false;
                        DialogResult ok = System.Windows.Forms.DialogResult.Yes;
                        if (!ok.Equals(MessageUtil.Confirmation("Do you want to convert those of " + members.Count
                            + " selected members with regular tubular sections into AISC Tube(CHS) sections")))
                        {
                            return;
                        }
                    }
                    SecTubeAisc ts = new SecTubeAisc(m.Tube);
                    // The format gives up to three decimals with no trailing zeros. For example, a
                    // display diameter of 24 and a wall of 0.5 give the name "Tube24x0.5".
                    ts.Name = "Tube" + fm.FromDbLength(m.Tube.OutsideDiameter).ToString("####0.###")
                        + "x" + fm.FromDbLength(m.Tube.WallThickness).ToString("####0.###");

                    int status = 0;
                    // This loop searches for a free or matching name. If the name exists, is a
                    // tube, and its D and Tw equal the member's at display precision, that entry
                    // is reused. Otherwise "T" is appended and the search repeats, for example
                    // "Tube24x0.5", then "Tube24x0.5T", then "Tube24x0.5TT". The loop ends with
                    // status 1 on a match, or with status -1 when the name is not in the table.
                    while (status == 0)
                    {
                        if (DbScreen.AiscProject.Get(ts.Name))
                        {
                            status = 0;
                            DrSecAISC s1 = DbScreen.AiscProject.SecAISC1;
                            if (0 == s1.SecType)
                            {
                                if (ObjectUtil.EqualUnderDisplay(ts.D, s1.D) && ObjectUtil.EqualUnderDisplay(ts.Tw, s1.Tw))
                                {
                                    m.SecName = s1.Name;
                                    m.SecType = 1;
                                    status = 1;//found
                                    changeCount++;
                                    break;
                                }
                            }
                            ts.Name += "T";
                        }
                        else
                        {
                            status = -1;
                        }
                    }

                    // The name reached here is unused, so a new table entry is built from the
                    // member's tube data and the member switches to it.
                    if (status == -1)
                    {//New AISC Name Add into Database
                        DbScreen.AiscProject.Add(new DrSecAISC(ts));
                        m.SecName = ts.Name;
                        m.SecType = 1;
                        changeCount++;
                    }
                }
            }
            MessageForMembersChanges(changeCount);
        }
        #endregion

        #region Report Actions

        private void mniRptPlateEcc_Click(object sender, EventArgs e)
        {
            // Each plate report first requires selected quad elements. The guard returns early so
            // that no report is opened with nothing to show.
            if (HasSelectedQuads() == false)
            {
                return;
            }
            new RptQuadEccentricities().ShowAt(MainParent);
        }

        private void mniRptMatGenPrp_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers() == false)
            {
                return;
            }
            new RptMaterialSelectedOnly().ShowAt(MainParent);
        }

        private void rptPlatesMass_Click(object sender, EventArgs e)
        {
            if (HasSelectedQuads() == false)
            {
                return;
            }
            new RptMassPlateMaterialWeight((IList)DbScreen.QuadElem.GetSelectedList()).ShowAt(MainParent);
        }

        private void rptPlateWeight_Click(object sender, EventArgs e)
        {
            if (HasSelectedQuads() == false)
            {
                return;
            }
            new RptPlatesWeight((IList)DbScreen.QuadElem.GetSelectedList()).ShowAt(MainParent);
        }
        #endregion
        #region Generate FK
        private void mniGenFK_Click(object sender, EventArgs e)
        {
            // CanThisMenuOpen acts as a gate before any add or generate window opens. When it
            // returns false, nothing is opened.
            if (FrmAdd.CanThisMenuOpen() == false) return;
            new FrmAddFKElementsFromPlates(this).ShowAt(MainParent);
        }

        #endregion
        #region Generate Piles
        private void mniGenerationPiles_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region Member Split/Remove Actions

        private void mniSelectMembersForRemoval_Click(object sender, EventArgs e)
        {
            // Asks for a ratio. Cancelling the dialog leaves the selection untouched.
            FrmGetDouble fd = new FrmGetDouble("Input maximum value of member length to diameter ratio", 0.001);
            if (fd.ShowDialog(MainParent) != DialogResult.OK)
            {
                return;
            }
            double ratio = fd.Data;
            // Every generic member in the database is checked, not only the selected ones.
            // Matching tubular members are added to the selection; members already selected are
            // never cleared. With double division, a zero outside diameter gives infinity or NaN,
            // and neither passes the <= test.
            foreach (DrGenericMember m in DbGenericMember.List.GetValueList())
            {
                if ((0 == m.SecType) && ((m.GetMemberTrueLength() / m.Tube.OutsideDiameter) <= ratio))
                {
                    m.QuerySelected = true;
                }
            }
            // The view is redrawn before the selected-member list is shown, so the highlighted
            // members match the list.
            DbScreen.NewDraw();
            new MessageTextBox(DbScreen.GenericMember.GetSelectedListName(), "Selected Generic Members (" + DbScreen.GenericMember.CountSelectedList() + ")");
        }

        private void mniChangeMembers2EndEcc_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #endregion

        #region View Filter Menus
        private void mniPerspectiveVIew_Click(object sender, EventArgs e)
        {
            // The handler flips the current mode. SetPerspectiveView does nothing when the
            // requested mode is already active.
            bool req = !DbScreen.IsPerspectiveView();
            SetPerspectiveView(req);
        }

        private void SetPerspectiveView(bool perspectiveView)
        {
            if (DbScreen.IsPerspectiveView() == perspectiveView)
            {
                return;
            }
            // The drawer's mode is changed first, then SetPersepctiveView runs and the scene is
            // redrawn.
            DbScreen.DxDraw1.SetPerspectiveViewModeTo(perspectiveView);
            SetPersepctiveView();
            DbScreen.NewDraw();
        }

        #endregion

        private void mniAddTemperature_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                // The new window is stored in frmAdd, the field that CanThisMenuOpen checks before
                // other add windows open.
                frmAdd = new FrmAddNodalTemperature(this);
                frmAdd.ShowAt(MainParent);
            }
        }

        private void mniShowSelectedTemp_Click(object sender, EventArgs e)
        {
            new MessageTextBox(DbScreen.NodalTemperat.GetSelectedListName(),
                "Selected Nodal Temperature Loads (" + DbScreen.NodalTemperat.CountSelectedList() + ")");
        }

        private void mniDeleteSelectedTemp_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodalTemperatures() == false) return;
            // The undo entry is opened with a label before the deletion and closed after it, so
            // the deleted temperatures are recorded under that label.
            DbScreen.UndoProj.InitializeCurrentList("Delete Selected Nodal Temperatures");
            DbScreen.DeleteSelectedNodalTemperatures();
            DbScreen.UndoProj.AddToUndoList();
        }

        private void mniReportSelectedTemp_Click(object sender, EventArgs e)
        {
            new RptNodalTemperatureLoads().ShowAt(MainParent);
        }

        #region Generate Catenary
        private void mniGenExplicitCat_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen() == false) return;
            frmAdd = new FrmAddCatenaryExplicit(this);
            frmAdd.ShowAt(MainParent);
        }
        #endregion

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void mniExplorerProgram_Click(object sender, EventArgs e)
        {
            // Opens Windows Explorer at the program's folder.
            Process.Start("explorer.exe", ProgramUtil.ProgramPath);
        }

        private void mniSelectChangeTemp_Click(object sender, EventArgs e)
        {
            if ((frmSelectNodalTemp1 == null) || (frmSelectNodalTemp1.IsDisposed))
            {
                frmSelectNodalTemp1 = new FrmSelectNodalTemperatures(MainParent);
                frmSelectNodalTemp1.ShowAt(MainParent);
            }
            else frmSelectNodalTemp1.Reshow();
        }

        private void mniTempLoadObj_Click(object sender, EventArgs e)
        {
            ShowFrmDbNodalTemperature(null);
        }

        private void mniRptDefForces_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData() == false)
            {
                return;
            }
            if ((frmRptMemberDef2Forces == null) || (frmRptMemberDef2Forces.IsDisposed))
            {
                frmRptMemberDef2Forces = new FrmRptMemberDeform2Forces(MainParent);
                frmRptMemberDef2Forces.ShowAt(MainParent);
            }
            else frmRptMemberDef2Forces.Reshow();
        }

        //a new tool to remove all capresponse temp files, which occupy a large amount of disk space
        private void mniRemCapT_Click(object sender, EventArgs e)
        {
            // The false argument is passed unchanged to RemoveAllTempFiles for the project's temp
            // folder.
            TempFile.RemoveAllTempFiles(ProjectUtil.GetProjectTempFolderName(), false);
        }

        # region Member Can yield Stress
        /// <summary>
        /// For every selected member, marks the code-check yield stress as a local value and sets
        /// it to the yield stress of the member's named material. Each changed member is then
        /// written back with Replace. No undo entry is recorded, which matches the warning in the
        /// prompt.
        /// </summary>
        private void mniSetCCFy_Click(object sender, EventArgs e)
        {
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            int mCount = members.Count;
            // With nothing selected, the handler returns silently without asking.
            if (0 == mCount)
            {
                return;
            }
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to set the code check yield stress to their material yield stress for each of the " + mCount +
                    " selected members? The action can not be reverted after you click Yes.")))
            {
                return;
            }
            foreach (DrGenericMember m in members)
            {
                DrGenericMaterial mat = DbScreen.GenMat.GetMaterial(m.MaterialName);
                m.IsLocalYieldStress = true;
                m.YieldStress = mat.YieldStress;
                DbScreen.GenericMember.Replace(m);
            }
        }

        /// <summary>
        /// Like the handler above, but the material yield stress is applied to the cans at both
        /// ends (CanI and CanJ) instead of to the member itself. Each end's local flag is set to
        /// true.
        /// </summary>
        private void mniSetMemCanCCFy_Click(object sender, EventArgs e)
        {
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            int mCount = members.Count;
            if (0 == mCount)
            {
                return;
            }
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to set the code check yield stresses to their material yield stresses for all can/stubs of the " + mCount +
                " selected members? The action can not be reverted after you click Yes.")))
            {
                return;
            }

            foreach (DrGenericMember m in members)
            {
                DrGenericMaterial mat = DbScreen.GenMat.GetMaterial(m.MaterialName);

                m.CanI.Fy4CC = mat.YieldStress;
                m.CanI.IsLocalFy4CC = true;
                m.CanJ.Fy4CC = mat.YieldStress;
                m.CanJ.IsLocalFy4CC = true;

                DbScreen.GenericMember.Replace(m);
            }
        }
        #endregion

        #region Members Splitted
        private void mniSplitTubes_Click(object sender, EventArgs e)
        {
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            // SplitTubes returns how many members it split. A count of 0 shows no message; 1 and
            // larger counts get their own wording.
            int num = DbScreen.GenericMember.SplitTubes(members);
            if (num > 1)
            {
                MessageBox.Show(num + " members with AISC Double Tubes have been splitted into tubular members.");
            }
            else if (num > 0)
            {
                MessageBox.Show(" One member with AISC Double Tubes has splitted into two tubular members.");
            }
        }
        #endregion

        #region Remove all sub-model results in one pile
        /// <summary>
        /// Searches a chosen root folder for load-case folders and deletes their generated result
        /// files after one or two confirmations. Progress is shown in a status window.
        /// </summary>
        private void mniCleanupAllSub_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.SelectedPath = FileUtil.GetValidFolder(ProjectUtil.GetFolderFullName());
            if (browser.ShowDialog(MainParent) != DialogResult.OK)
            {
                return;
            }
            ArrayList targets = new ArrayList();
            // The search is breadth-first, one level per pass. Each pass copies the current level,
            // empties q, and then fills it with the subfolders of every folder that was not itself
            // a target.
            ArrayList q = new ArrayList(); //Queue Just a stack
            q.Add(browser.SelectedPath);
            ArrayList parents = new ArrayList(); // The number of parent folders that have sub-models
            while (q.Count > 0)
            {
                Object[] dirs = q.ToArray();
                q.Clear();
                foreach (String dir in dirs)
                {
                    String mf = dir + "\\AMacro.dat";
                    //find sub folders ???.lcd with AMacro.dat in it
                    if ((dir.EndsWith(".lcd")) && File.Exists(mf))
                    {
                        targets.Add(dir);
                        String parent = FileUtil.GetParentDirectory(dir);
                        // parents collects distinct parent folders. Its count is reported to the
                        // user as the number of models.
                        if (!(parents.Contains(parent))) parents.Add(parent);
                    }
                    else
                    {
                        String[] links = System.IO.Directory.GetDirectories(dir);
                        foreach (String l in links)
                        {
                            q.Add(l);
                        }
                    }
                }
            }
            if (targets.Count == 0)
            {
                MessageBox.Show("No valid folders are found. No cleanup is required to remove CAP result files.");
                return;
            }
            String[] msg = new String[7] { "Do you want to cleanup all CAP generated result files for ", "" + targets.Count,
                    " Load Cases within ", "" + parents.Count, " Models found under the selected root folder, ",
                     browser.SelectedPath, "?" };
            DialogResult f = MessageUtil.Confirmation(String.Concat(msg));
            if (f != DialogResult.Yes)
            {
                return;
            }
            // Large cleanups ask a second time. For example, 3 models with 21 load cases are asked
            // twice, while 2 models with 100 load cases, or 5 models with 20 load cases, are asked
            // only once.
            if ((parents.Count > 2) && (targets.Count > 20))
            {
                msg = new String[5] { "Because the results files in ", "" + targets.Count,
                    " Load Cases within ",   "" + parents.Count,
                    " Models cannot be recovered after their removals, please confirm again to remove them all?" };
                f = MessageUtil.Confirmation(String.Concat(msg));
                if (f != DialogResult.Yes)
                {
                    return;
                }
            }
            FrmStatusReport reportStatus = new FrmStatusReport("Removing CAP Result files ...", targets.Count);
            foreach (String capFld in targets)
            {
                // Next advances the progress display before each load case. Exit closes it after
                // the last one.
                reportStatus.Next();
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles(capFld, false);
            }
            reportStatus.Exit();
        }
        #endregion


        #region SCF Calculation
        private void mniScfCalc_Click(object sender, EventArgs e)
        {
            // The SCF form opens on the current load case macro, with no result type and null as
            // its last argument.
            new FrmScfCalculation(MainParent, DbScreen.LoadCaseEditMacro, ResultType.NO_RESULT_TYPE, null).Show();
        }
        #endregion
        #region Delete gap material that are not being used
        private void mniDelGapMat_Click(object sender, System.EventArgs e)
        {
            // ClearAll must succeed before anything is deleted. If it returns false, both
            // deletions are skipped.
            if (!DbScreen.UndoProj.ClearAll(2)) return;
            // Names used by gap elements are collected first. Gap materials missing from that list
            // are deleted, and the same is then done for contact planes.
            SortedList oldNames = DbGapElement.GetAllMaterialNamesBeingUsed();
            DbScreen.GapMaterial1.DeleteNotInList(oldNames, true);
            oldNames = DbGapElement.GetAllContactPlaneNamesBeingUsed();
            DbScreen.GapContactPln.DeleteNotInList(oldNames, true);
        }
        #endregion

        private void minGridLoad_Click(object sender, EventArgs e)
        {
            // The grid load form gets the bare name of the current load case.
            new FrmGenerateGridLoad(LoadCaseUtil.GetLoadCaseNameOnly()).Show(MainParent);
        }

        private void mnuNLRptCombined_Click(object sender, EventArgs e)
        {
            new RptCombinedNodalLoads().ShowAt(MainParent);
        }

        private void mniDelNLC_Click(object sender, EventArgs e)
        {
            if (!DbScreen.UndoProj.ClearAll(2)) return;
            // The group names from nodal forces and member loads together form the list of names
            // to keep. NFC entries whose names are not in that list are deleted.
            SortedList nfcs = DbScreen.NodalForce.GetAllGroupNames();
            VectorUtil.Add(DbScreen.MemLoad.GetAllGroupNames(), nfcs);
            DbStatic.NFC.DeleteNotInList(nfcs, true);
        }
    }
}
