/*
 * Provides the main form's handlers for an ASCE10 member code check and an overturning-moment
 * report. The report switches to each load case and reads each ground-line beam's force history.
 * For each member it keeps the load step with the largest resultant of My and Mz, then shows the
 * results as a table. The code-check paths read an ASCE10 configuration file and an edit macro for
 * a load case folder, settle the load-step range, build hydro parameters and pass everything to
 * FrmMemberCodeCheckASCE10.PerformASCE10Check. Selection helpers extend the current selection to
 * members that share a section name and a similar vertical direction component. Result windows are
 * kept in form fields and reused until they are null or disposed.
 */
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
	public partial class FrmCapView : Form, IAddAction, IRefresh
	{
        /// <summary>
        /// Builds one table row per pair of load case and ground-line beam. The arrays are sized
        /// for every pair up front, so when a load case is skipped its slots at the end stay null.
        /// </summary>
        private void ProcessCutplanesForOCPCases(ArrayList loadCases)
        {
            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            ArrayList memList = GetGroundLineBeamList();
            // With no ground-line beams there is nothing to report and no table is shown.
            if (memList.Count == 0) return;

            int ilcMax = loadCases.Count;
            // Example: 3 load cases and 4 beams give 12 rows, filled in load-case order and then
            // member order.
            int numCuts = ilcMax * memList.Count;
            string[] rowLabels = new string[numCuts];
            // The 11 columns line up one-to-one with leftMostLabels below.
            string[,] colLabels = new string[numCuts, 11];

            // Reused for every member: entries 0 to 5 hold F1, F2, F3, M11, M22 and M33 at the
            // chosen step, and entry 6 holds the overturning moment. Each member overwrites all
            // seven before they are read.
            double[] forces = new double[7];

            int iLocal = 0;

            for (int ilc = 0; ilc < ilcMax; ilc++)
            {
                string lcName = (string)loadCases[ilc];
                // Switches the screen's current load case first. GetLoadCaseFullName below takes
                // no argument, so this call has to come before it.
                DbScreen.ChangeLoadCaseWhenDifferent(lcName);
                int maxLS = LoadCaseUtil.GetMaxLoadStep(lcName);
                // A load case with no load steps adds no rows and leaves iLocal unchanged.
                if (maxLS <= 0) continue;

                // The history arrays are reallocated for each load case because their length is
                // that case's step count.
                int numCases = maxLS;
                float[] Fx = new float[numCases];
                float[] Fy = new float[numCases];
                float[] Fz = new float[numCases];
                float[] Mx = new float[numCases];
                float[] My = new float[numCases];
                float[] Mz = new float[numCases];
                float[] Msx = new float[numCases];
                float[] Msy = new float[numCases];
                float[] Msz = new float[numCases];
                float[] shearMax = new float[numCases];
                float[] shearMfy = new float[numCases];
                float[] shearMsy = new float[numCases];

                string fullName = LoadCaseUtil.GetLoadCaseFullName();

                foreach (DrGenericMember mem in memList)
                {
                    // The member's group sequence number, its object number and its name together
                    // identify the member for the history read.
                    int sn = DbGroup.GetGroup(mem.Name).SequenceNumber;
                    int ono = mem.ObjectNumber;
                    string name = mem.Name;
                    int ls = 1;
                    // Fills all twelve arrays for steps 1 to numCases. Array index i holds step i
                    // + 1, which is why ls is set to ils + 1 below.
                    ToSeaStar.GetMemForceHistory(fullName, Fx, Fy, Fz, Mx, My, Mz, Msx, Msy, Msz, shearMax, shearMfy, shearMsy, sn, ono, name, 1, numCases);
                    // The axial force is stored with its sign flipped; the other components are
                    // copied as read.
                    forces[0] = -Fx[0];
                    forces[1] = Fy[0];
                    forces[2] = Fz[0];
                    forces[3] = Mx[0];
                    forces[4] = My[0];
                    forces[5] = Mz[0];
                    // Seeds the search with step 1. The overturning moment is the resultant of My
                    // and Mz; for example, My = 3 and Mz = 4 give 5.
                    forces[6] = Math.Sqrt(My[0] * My[0] + Mz[0] * Mz[0]);

                    // Uses a strict greater-than, so when steps tie the earliest one is kept. The
                    // selected step number ls is one-based.
                    for (int ils = 1; ils < maxLS; ils++)
                    {
                        double otm = Math.Sqrt(My[ils] * My[ils] + Mz[ils] * Mz[ils]);
                        if (otm > forces[6])
                        {
                            forces[6] = otm;
                            ls = ils + 1;
                            forces[0] = -Fx[ils];
                            forces[1] = Fy[ils];
                            forces[2] = Fz[ils];
                            forces[3] = Mx[ils];
                            forces[4] = My[ils];
                            forces[5] = Mz[ils];
                        }
                    }

                    rowLabels[iLocal] = lcName;
                    // Gets the time of the selected step, which is then used to read the main
                    // direction angle at that moment.
                    double[] tv = ToFeProgram.GetTimeVector(ls, ls);
                    double curAng = DbScreen.LoadCaseEditMacro.CurrentHistory.GetMainDirectionAngleInDeg(tv[0]);
                    colLabels[iLocal, 0] = mem.Name;
                    colLabels[iLocal, 1] = ls.ToString();
                    colLabels[iLocal, 2] = tv[0].ToString();
                    // Turns the history angle into a compass angle and wraps negatives once. For
                    // example, 30 gives 60, and 120 gives -30, which becomes 330.
                    double angle = -curAng + 90;
                    if (angle < 0) angle += 360;
                    colLabels[iLocal, 3] = angle.ToString();
                    // Values are stored in database units and converted to the project's unit
                    // system only for display.
                    colLabels[iLocal, 4] = unitSystem.FromDbForce(forces[0]).ToString();
                    colLabels[iLocal, 5] = unitSystem.FromDbForce(forces[1]).ToString();
                    colLabels[iLocal, 6] = unitSystem.FromDbForce(forces[2]).ToString();
                    colLabels[iLocal, 7] = unitSystem.FromDbMoment(forces[3]).ToString();
                    colLabels[iLocal, 8] = unitSystem.FromDbMoment(forces[4]).ToString();
                    colLabels[iLocal, 9] = unitSystem.FromDbMoment(forces[5]).ToString();
                    colLabels[iLocal, 10] = unitSystem.FromDbMoment(forces[6]).ToString();
                    iLocal++;
                }
            }

            string topMostLabel = "//LC_Name";
            string[] leftMostLabels = new string[] { "Member_Name", "LS_max", "Time(sec)", "Compass_Angle(deg)", "F1", "F2", "F3", "M11", "M22", "M33", "OTM" };
            // The title lists every reported member name and the current units.
            string title = "//" + ProjectUtil.GetProjectTitle() + " - Overturning Moment Summary for Each of Members " + StringUtil.GetNameListString(HasName.GetNameList(memList), ", ") + "(" + unitSystem.GetCurrentUnits() + ")";
            FrmViewTable frmViewTable = new FrmViewTable(rowLabels, colLabels, topMostLabel, leftMostLabels, title);
            frmViewTable.ShowTable(this);

        }
        private void mniOCPRpt_Click(object sender, EventArgs e)
        {
            // Reports on the load cases returned by GetOCPLoadCases, in the order they are
            // returned.
            ArrayList loadCases = GetOCPLoadCases();
            ProcessCutplanesForOCPCases(loadCases);
        }
        private void mniSplitSpan_Click(object sender, EventArgs e)
        {
        }
        private void mniOCP2CAP_Click(object sender, EventArgs e)
        {
        }
        private void mniPPLX_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reads the configuration and edit macro for the current load case and opens the check
        /// form with them. It does not run the check itself.
        /// </summary>
        private void mniAsce10_Click(object sender, EventArgs e)
        {
            string fullName = LoadCaseUtil.GetLoadCaseFullName();
            FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(fullName);
            cf.Read();
            DfEditMacro dfEditMacro = new DfEditMacro();
            dfEditMacro.Read(fullName);
            new FrmMemberCodeCheckASCE10(this, cf, dfEditMacro).Show();
        }
        private void mniAsceCc_Click(object sender, EventArgs e)
        {
            // Creates the override window only when none exists or the old one was closed;
            // otherwise the existing window is shown again.
            if (frmSelectMemberOverrideAsce == null || frmSelectMemberOverrideAsce.IsDisposed)
            {
                frmSelectMemberOverrideAsce = new FrmSelectMemberOverrideASCE(this);
                frmSelectMemberOverrideAsce.ShowAt(this);
            }
            else
            {
                frmSelectMemberOverrideAsce.Reshow();
            }
        }
        /// <summary>
        /// Asks before changing anything and changes only the members that still need it. Selected
        /// members with no ASCE10 record are ignored.
        /// </summary>
        private void ChangeMembersNoRestraintsEndReleaseConditions()
        {
            if (!HasSelectedMembers())
            {
                return;
            }
            ArrayList selMembers = new ArrayList();
            foreach (DrGenericMember item in DbScreen.GenericMember.GetSelectedList())
            {
                xGenericMemberASCE10 xGenericMemberASCE = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(item.Name);
                if (xGenericMemberASCE == null)
                {
                    continue;
                }
                // Only redundant members whose ends are not yet free to rotate need the update.
                if (xGenericMemberASCE.MemberType == GenericMemberASCE10.MemberType_Redundant
                    && (!item.CanI.EndRelease.IsNoRestraintAgainstRotation() || !item.CanJ.EndRelease.IsNoRestraintAgainstRotation()))
                {
                    selMembers.Add(item.Name);
                }
            }
            // When no selected member qualifies, the user is told that no change is needed.
            if (selMembers.Count > 0)
            {
                string sel = StringUtil.ToStringNoReturn(selMembers, ',');
                if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to update the end release conditions of the following members to no restraint against rotation?\r\n" + sel)))
                {
                    Bool6D endRelease = new Bool6D(false, false, false, false, true, true);
                    foreach (string item2 in selMembers)
                    {
                        // Each name is looked up again in the member list, and the updated member
                        // is passed to Replace so that the screen's list holds the change.
                        DrGenericMember mem = (DrGenericMember)DbGenericMember.List[item2];
                        mem.CanI.EndRelease.Set(endRelease);
                        mem.CanJ.EndRelease.Set(endRelease);
                        DbScreen.GenericMember.Replace(mem);
                    }
                }
            }
            else
            {
                MessageBox.Show("End release condtions are set properly. No changes are needed.");
            }
        }
        /// <summary>
        /// A new window is shown and then Reset, while an existing one is refreshed in place. Both
        /// paths open the "tabUC" tab for the given member, step and location.
        /// </summary>
        private void ShowFrmASCE10I(string name, int ls, double checkLocation)
        {
            if (frmASCE10I1 == null || frmASCE10I1.IsDisposed)
            {
                frmASCE10I1 = new FrmMemberCodeCheckASCE10I(this, DbScreen.LoadCaseEditMacro);
                frmASCE10I1.ShowAt(this);
                frmASCE10I1.Reset(name, ls, checkLocation, "tabUC");
            }
            else
            {
                frmASCE10I1.Refresh(name, ls, checkLocation, "tabUC");
            }
        }
        /// <summary>
        /// When a main frame exists and the selected-items panel can take focus, the results go to
        /// a grid window registered with that panel. Otherwise it falls back to the detailed window
        /// at the current load step.
        /// </summary>
        private void ShowFrmASCE10I(string name, SortedList results)
        {
            if (mainFrame != null && SelectedItemsInfoCanFocus())
            {
                if (FrmASCE10I2 == null || FrmASCE10I2.IsDisposed)
                {
                    FrmASCE10I2 = new FrmDataGridViewOnly(mainFrame, 0, name, results);
                    SelectedItemsInfoToAdd(FrmASCE10I2);
                }
                else
                {
                    FrmASCE10I2.SetAfter(name, results);
                }
            }
            else
            {
                // Uses the "CheckLocation" entry when it is present, and 0.0 when the entry is
                // missing or results is null. The cast requires that entry to hold a boxed double.
                double loc = 0.0;
                if (results != null && results.Contains("CheckLocation"))
                {
                    loc = (double)results["CheckLocation"];
                }
                ShowFrmASCE10I(name, DbScreen.CurrentLoadStep, loc);
            }
        }
        private void mniSeaStarAsce_Click(object sender, EventArgs e)
        {
            // Runs the analysis using the short load case name. The check, with the advanced
            // options on, runs only if the analysis reports success, and it uses the full folder
            // name.
            string analysisFolderName = LoadCaseUtil.GetLoadCaseNameOnly();
            string analysisFolderFullName = LoadCaseUtil.GetLoadCaseFullName();
            if (RunSeaStarForOCPCases(analysisFolderName))
            {
                PerformASCE10Check(useAdvanceOptions: true, analysisFolderFullName);
            }
        }

        /// <summary>
        /// Runs the ASCE10 check for one load case folder, using the step range and member filter
        /// from its configuration file unless advanced options are off.
        /// </summary>
        public void PerformASCE10Check(bool useAdvanceOptions, string lcFullName)
        {
            int num = ToSeaStar.GetMaxLoadStep1(lcFullName);
            // A folder with no load steps returns without reading any configuration.
            if (num < 1)
            {
                return;
            }
            FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(lcFullName);
            cf.Read();
            DfEditMacro em = new DfEditMacro();
            em.Read(lcFullName);
            xSubModel subModel = em.GetSubModel();
            int grLS = cf.GetGravityLoadStep();
            int deadLS = cf.GetDeadLoadStep();
            // Clamps the configured range. A first step below 1 becomes 1, and a last step before
            // the first becomes the full count; for example, 0 and 0 with 40 steps give 1 and 40.
            int fLS = cf.GetFirstLoadStep();
            if (fLS < 1)
            {
                fLS = 1;
            }
            int lLS = cf.GetLastLoadStep();
            if (lLS < fLS)
            {
                lLS = num;
            }
            int memberType = cf.GetApplicableType();
            // With advanced options off, every step is checked and member type 0 is passed to the
            // member filter.
            if (!useAdvanceOptions)
            {
                fLS = 1;
                lLS = num;
                memberType = 0;
            }
            // Only members that take part in the macro's sub-model are passed to the filter.
            IList nList = ASCE10Util.GetMemberListForCodeCheck(memberType, subModel.GetParticipatedGenericMemberList().GetValueList());
            ArrayList checkLocations = cf.GetCheckLocationRatioss();
            Double3D lf = cf.GetLoadFactors();
            HydroParameters hydroParam = new HydroParameters();
            DfWaterData dfWaterData = new DfWaterData();
            dfWaterData.Read();
            // When wave load is applied, the macro's storm surge is written into this locally read
            // water data and combined with the screen's wave data; otherwise only the water data
            // is used.
            if (em.IsWaveLoadApplied())
            {
                dfWaterData.StormSurgeDepth = em.StormSurge;
                hydroParam.Set1(dfWaterData, DbScreen.LoadCaseWaveData);
            }
            else
            {
                hydroParam.Set(dfWaterData);
            }

            FrmMemberCodeCheckASCE10.PerformASCE10Check(nList, fLS, lLS, grLS, deadLS, em, lcFullName, lf, checkLocations, cf, hydroParam);
            // The post-analysis attributes are set and the plot is shown after the check has
            // finished.
            SetPostSeaStarAnalysisAttributes();
            DisplayMaxIRPlot();
        }
        /// <summary>
        /// Overload for callers that already hold the macro, configuration, member list and hydro
        /// parameters. It always checks every load step, does not use the configured range, and
        /// returns false when the folder has no steps.
        /// </summary>
        public bool PerformASCE10Check(DfEditMacro em, FileASCE10ConfigurationFile cf, string analysisFolderFullName, IList nList, HydroParameters hydroParam)
        {
            int num = ToSeaStar.GetMaxLoadStep1(analysisFolderFullName);
            if (num < 1)
            {
                return false;
            }
            int fLS = 1;
            int lLS = num;
            int grLS = cf.GetGravityLoadStep();
            int deadLS = cf.GetDeadLoadStep();
            ArrayList checkLocations = cf.GetCheckLocationRatioss();
            Double3D lf = cf.GetLoadFactors();
            return FrmMemberCodeCheckASCE10.PerformASCE10Check(nList, fLS, lLS, grLS, deadLS, em, analysisFolderFullName, lf, checkLocations, cf, hydroParam);
        }
        private void menuItem122_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each handler here passes every generic member to Select along with a group index and a
        /// value index. Group 0 uses values 0 to 5, groups 1 and 2 use 0 to 3, and groups 4 and 5
        /// use 0 to 3.
        /// </summary>
        private void mniSelASCEMemTypeNoCheck_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 0);
        }
        private void mniSelASCEMemTypeLeg_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 1);
        }
        private void mniSelASCEMemTypeOther_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 2);
        }
        private void mniSelASCEMemTypeRedundant_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 3);
        }
        private void mniSelASCEMemTypeGuy_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 4);
        }
        private void mniSelASCEMemTypeConductor_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                0, 5);
        }
        private void mniSelAsceConcLoadDefault_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                1, 0);
        }
        private void mniSelAsceConcLoad375_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                1, 1);
        }
        private void mniSelAsceConcLoad376_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                1, 2);
        }
        private void mniSelAsceConcLoad377_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                1, 3);
        }
        private void mniSelAsceRestraintDefault_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                2, 0);
        }
        private void mniSelAsceRestraint378_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                2, 1);
        }
        private void mniSelAsceRestraint379_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                2, 2);
        }
        private void mniSelAsceRestraint3710_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                2, 3);
        }
        private void mniSelItemlMemGeneral_Click(object sender, EventArgs e)
        {
            SetSelectItemMember();
        }

        /// <summary>
        /// Flips both menu checks. They stay mutually exclusive only if they start out opposite.
        /// </summary>
        private void SetSelectItemMember()
        {
            mniSelItemlMemGeneral.Checked = !mniSelItemlMemGeneral.Checked;
            mniSelItemMemASCE10.Checked = !mniSelItemMemASCE10.Checked;
        }

        /// <summary>
        /// Sets both checks explicitly, so this overload makes them opposite whatever state they
        /// were in before.
        /// </summary>
        public void SetSelectItemMember(bool asce10)
        {
            if (asce10)
            {
                mniSelItemMemASCE10.Checked = true;
                mniSelItemlMemGeneral.Checked = false;
            }
            else
            {
                mniSelItemMemASCE10.Checked = false;
                mniSelItemlMemGeneral.Checked = true;
            }
        }
        private void mniSelItemMemASCE10_Click(object sender, EventArgs e)
        {
            SetSelectItemMember();
        }
        private void mniSelAsceConSideIDefault_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                4, 0);
        }
        private void mniSelAsceConSideIShort_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                4, 1);
        }
        private void mniSelAsceConSideILong_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                4, 2);
        }
        private void mniSelAsceConSideIBoth_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                4, 3);
        }
        private void mniSelAsceConSideJDefault_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                5, 0);
        }
        private void mniSelAsceConSideJShort_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                5, 1);
        }
        private void mniSelAsceConSideJLong_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                5, 2);
        }
        private void mniSelAsceConSideJBoth_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.Select(
                DbScreen.GenericMember.GetList().GetValueList(),
                5, 3);
        }
        private void mniAssignAsceXBraces_Click(object sender, EventArgs e)
        {
            // Uses the two most recently selected elements and passes them in the order they are
            // returned. Fewer than two shows a message and assigns nothing.
            ArrayList lastSelectedMembers = DbScreen.GetLastSelectedElements(2);
            if (lastSelectedMembers.Count < 2)
            {
                MessageBox.Show("You need to select two crossover braces before to associate them as ASCE Associated X Braces.");
            }
            else
            {
                DbScreen.DxMemberASCE10.AssignXBracesToEachOther((DrGenericMember)lastSelectedMembers[0], (DrGenericMember)lastSelectedMembers[1]);
            }
        }
        private void mniAssignAsceMemberType_Click(object sender, EventArgs e)
        {
            ArrayList selMembers = ((DbEntityListHasName)DbScreen.GenericMember).GetSelectedList();
        }
        private void mniASCINoCheckLeg_Click(object sender, EventArgs e)
        {
            SelectLegMemberCandidates();
        }

        /// <summary>
        /// Collects the sections and directions of every member already recorded with type 1, then
        /// selects other members that match them.
        /// </summary>
        public void SelectLegMemberCandidates()
        {
            ArrayList legSecs = new ArrayList();
            ArrayList legDirs = new ArrayList();
            foreach (GenericMemberASCE10 dxMem in DbScreen.DxMemberASCE10.List.GetValueList())
            {
                if (dxMem.MemberType == 1 && dxMem.Name != null && dxMem.Name.Length != 0)
                {
                    // Members are looked up by the name stored in the ASCE10 record, so records
                    // with a null or empty name are skipped.
                    DrGenericMember mem = (DrGenericMember)DbGenericMember.List[dxMem.Name];
                    AddTo(mem, legSecs, legDirs);
                }
            }
            if (legDirs.Count == 0)
            {
                MessageBox.Show("You need first to assign at least one member to ASCE Leg Member. This option will then select other members that have the same section properties and member directions to one iof these selected members.");
            }
            else
            {
                // Type 1 is passed so that members already of that type are not selected again.
                Select(legSecs, legDirs, 1);
            }
        }
        /// <summary>
        /// Stores the absolute Z of the local 1 axis, so opposite directions count as the same; for
        /// example, -0.8 is stored as 0.8. A section is added only when SecType is 1, but the
        /// direction is always added.
        /// </summary>
        private void AddTo(DrGenericMember mem, ArrayList legSecs, ArrayList legDirs)
        {
            double dirz = Math.Abs(mem.GetLocal1Dir().Z);
            if (!legDirs.Contains(dirz))
            {
                legDirs.Add(dirz);
            }
            if (mem.SecType == 1 && !legSecs.Contains(mem.SecName))
            {
                legSecs.Add(mem.SecName);
            }
        }
        /// <summary>
        /// Selects members that have no record or a different type, whose section name is in the
        /// list, and whose direction is within 0.01 of a collected one. For example, 0.95 matches
        /// 0.955 but not 0.97.
        /// </summary>
        private void Select(ArrayList legSecs, ArrayList legDirs, int memberType)
        {
            foreach (DrGenericMember mem in DbGenericMember.List.GetValueList())
            {
                xGenericMemberASCE10 xmem = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(mem.Name);
                if (xmem == null || xmem.MemberType != memberType)
                {
                    if (legSecs.Contains(mem.SecName))
                    {
                        double dirz = Math.Abs(mem.GetLocal1Dir().Z);
                        foreach (double d in legDirs)
                        {
                            if (Math.Abs(d - dirz) < 0.01)
                            {
                                // Only sets flags and never clears them, so any earlier selection
                                // is kept; the screen is redrawn once at the end.
                                mem.QuerySelected = true;
                            }
                        }
                    }
                }
            }
            DbScreen.ReDraw();
        }
        private void mniSelectASCEMemberType_Click(object sender, EventArgs e)
        {
            SelectOtherMemberCandidates();
        }
        /// <summary>
        /// Uses the selected members, all of which must have type 2, as templates. The first member
        /// that fails this shows a message and stops before anything is selected.
        /// </summary>
        private void SelectOtherMemberCandidates()
        {
            ArrayList legSecs = new ArrayList();
            ArrayList legDirs = new ArrayList();
            int memberType = 2;
            foreach (DrGenericMember mem in ((DbEntityListHasName)DbScreen.GenericMember).GetSelectedList())
            {
                xGenericMemberASCE10 xmem = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(mem.Name);
                if (xmem == null || xmem.MemberType != memberType)
                {
                    MessageBox.Show("The selected members must be ASCE Other Member type only. This option will then select other members that have the same section sizes and similar member directions to one of these selected members.");
                    return;
                }
                else
                {
                    AddTo(mem, legSecs, legDirs);
                }
            }
            if (legDirs.Count == 0)
            {
                MessageBox.Show("No valid ASCE Other Member type members are selected. You need to select at least one ASCE Other Member type member. This option will then further select other members that have the same section sizes and similar member directions to one of these selected members.");
            }
            // Runs even after the empty-selection message. With empty lists it marks nothing and
            // only redraws the screen.
            Select(legSecs, legDirs, memberType);
        }
        private void mniASCENoCheckRedundant_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not yet implemented.");
        }
        /// <summary>
        /// Passes all selected members to UpdateOrAdd with the "Associated X Brace" key and the
        /// value 1.
        /// </summary>
        private void mniAssignAsceXBracesAll_Click(object sender, EventArgs e)
        {
            DbScreen.DxMemberASCE10.UpdateOrAdd(
                ((DbEntityListHasName)DbScreen.GenericMember).GetSelectedList(), 
                "Associated X Brace", 1);
        }
    }
}
