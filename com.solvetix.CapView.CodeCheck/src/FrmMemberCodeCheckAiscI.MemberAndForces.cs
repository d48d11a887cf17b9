/*
 * Builds the AISC member code-check screen and keeps its force and result boxes in step with the
 * chosen member and load step. On load, the handler fills the combo boxes and unit labels, and
 * limits the load steps; it adds two extra steps when the RSA indicator file exists. Selecting a
 * member loads its properties into shared fields (member, MemberLoads, GravityForces) and caches
 * forces, load factors and scale factors at the gravity and dead load steps. SetForces combines
 * these caches with the current step into unfactored and factored forces and writes them to the
 * screen. ProcessCodeCheck then reads the factored boxes back, so SetForces must run first.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using System.Collections;
using com.solvetix.CapView.DB;

namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck
    {
        /// <summary>
        /// The numeric up-down is cast to int, dropping any fraction.
        /// </summary>
        public int getLoadStep() { return (int)nudLoadStep.Value; }

        private void FrmMemberCodeCheckAiscI_Load (object sender, System.EventArgs e)
        {
            WarningMessages.Clear();

            cmbCodeCheckType.Items.Clear();
            // GetAmplificationFactors treats index 0 of this list as the ASD factors and any other
            // index as LRFD, so the order of the configured types matters.
            cmbCodeCheckType.Items.AddRange(FileAisc14thEdConfiguration.CodeCheckTypes);

            InitializeData();

            // When the indicator file exists, two steps are added past the last analysis step;
            // SetForces labels them +RSA and -RSA. With maxLoadStep 10 the upper limit becomes 12
            // and the box shows "11 & 12 for RSA".
            int maxLoadStep1 = maxLoadStep;
            if (LoadCaseUtil.RsmIndicatorFileExist(loadCasePath))
            {
                maxLoadStep1 += 2;
                txtMaxLS.Text = maxLoadStep1 - 1 + " & " + maxLoadStep1 + " for RSA";
                
                // The response force file is loaded only when the indicator file also exists.
                if (LoadCaseUtil.RsmForceFileExist(loadCasePath))
                {
                    RespForceFile = new FileRespForce(loadCasePath);
                }
            }
            else
            {
                txtMaxLS.Text = maxLoadStep1.ToString();
            }

            nudLoadStep.Maximum = maxLoadStep1;
            // The gravity and dead load steps are limited to ordinary analysis steps; only
            // nudLoadStep can reach the two extra steps.
            nudLsGravity.Maximum = maxLoadStep;
            nudLsDeadLoad.Maximum = maxLoadStep;

            xSubModel groups = editMacro.GetSubModel();
            // Only generic members taking part in the submodel are offered, filtered by the
            // configured applicable type.
            System.Collections.IList genMembers = Aisc14Util.GetMemberListForCodeCheck(ConfigFile.GetApplicableType(), groups.GetParticipatedGenericMemberList().GetValueList());
 
            cmbMember.Items.Clear();
            cmbMember.SelectionLength=3;

            // Each unit string carries its closing parenthesis. Labels assigned with = get their
            // whole text here, while the += labels append to the text they already hold.
            string lengthUnit = Unit.GetLengthUnit() + ")";
            string stressUnit = Unit.GetStressUnit() + ")";
            lblFy.Text         = "Fy (" + stressUnit;
            lblYoungM.Text     = "Young's Modulus (" + stressUnit;
            lblLength.Text     = "Total Length (" + lengthUnit;

            string forceUnit = Unit.GetForceUnit() + ")";
            lblAxialF.Text += forceUnit;
            lblShearYF.Text += forceUnit;
            lblShearZF.Text += forceUnit;

            string momentUnit    = Unit.GetMomentUnit() + ")";
            lblTorsion.Text  += momentUnit;
            lblMomentY.Text += momentUnit;
            lblMomentZ.Text += momentUnit; 

            lblUnbracedL.Text += lengthUnit;
            lblPnE.Text = "Pn (" + forceUnit;
            lblF7be.Text += lengthUnit;
            lblF2.Text += lengthUnit + ":";
            lblF4.Text += lengthUnit + ":";

            SetCodeCheckTypeAttributes();
            cmbLoadType.SelectedIndex = 0;

            // These two calls return at once while no member is set; SetMember calls them again
            // once a member is chosen.
            SetGravityLoadStep();
            SetDeadLoadStep();

            // The AISC id list is filled before any member is selected, because SetSectionType
            // writes cmbAiscId.Text.
            DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
            if (genMembers != null && genMembers.Count > 0)
            {
                foreach (DrGenericMember genMember in genMembers)
                {
                    cmbMember.Items.Add(genMember.Name);
                }

                // A preset MemName takes precedence over the first entry. If the list is empty,
                // nothing is selected and member stays unset.
                if (MemName != null)
                {
                    cmbMember.Text = MemName;
                }
                else
                {
                    cmbMember.SelectedIndex = 0;
                }
            }

            SetFactorsToScreen(ConfigFile);
        }

        private void btnApply_Click1(object sender, EventArgs e)
        {
            btnApply_Click(sender, e);
        }


        /// <summary>
        /// Returns null for a blank name or a failed database lookup. On success, it also sets the
        /// member field and MemberLoads as side effects, and the load-step caches depend on both.
        /// </summary>
        private DrGenericMember GetMember ()
        {
            string memName = cmbMember.Text;
            if (memName == null || memName.Length == 0)
            {
                return null;
            }

            if (DbScreen.GenericMember.Get(memName) == false)
            {
                return null;
            }

            member = DbScreen.GenericMember.GenMember;
            MemberLoads = DbMemberLoad.GetMemberLoads(member.Name);
            return member;
        }

        private void SetMemberProperties()
        {
            if (member == null)
            {
                return;
            }

            DrGenericMaterial mat = DbScreen.GenMat.Get(member.MaterialName, null);
            // This value is used only when the member's material cannot be found; it is in
            // database stress units, like the material's own modulus.
            double youngsMod = 4.176E6;
            if (mat != null)
            {
                youngsMod = mat.YoungsModulus;
            }
            txtYoungsM.Text    = ToDisplayString(Unit.FromDbStress(youngsMod));

            txtFy.Text         = ToDisplayString(Unit.FromDbStress(member.GetCcYieldStress()));
            txtLengthM.Text    = ToDisplayString(Unit.FromDbLength(member.GetMemberTrueLength()));

            txtUnbraceL22.Text = ToDisplayString(Unit.FromDbLength(member.GetUnbracedLengthY()));
            txtUnbracedL33.Text = ToDisplayString(Unit.FromDbLength(member.GetUnbracedLengthZ()));

            SetKFactors();

            SetSectionType(member);

            bool isTrue = true;
            // The by-ref flag is passed but its value is not read afterwards. GravityForces later
            // feeds every combined-force calculation.
            GravityForces = member.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight == 1, ref isTrue);
        }

        private void SetKFactors()
        {
            // A checked global K overrides the member's own factors. Without a member, the global
            // value is also used.
            if (chkGlobalK.Checked || member == null)
            {
                txtKFactor22.Text =txtGlobalK.Text;
                txtKFactor33.Text = txtGlobalK.Text;
                return;
            }

            txtKFactor22.Text = ToDisplayString(member.GetKy());
            txtKFactor33.Text = ToDisplayString(member.GetKz());
        }

        private void SetSectionType (DrGenericMember mem)
        {
            if (mem == null)
            {
                return;
            }

            grpSecProp.Text = "Section Properties";

            // Section type 0 puts the member's Name, not its SecName, into the AISC id box. Type 2
            // clears the box, and every other type uses SecName.
            if (mem.SecType == 0)
            {
                cmbSecType.SelectedIndex = 0;
                cmbAiscId.Text = mem.Name;
            }
            else if (mem.SecType == 2)
            {
                cmbSecType.SelectedIndex = 2;
                cmbAiscId.Text = null;
            }
            else
            {
                cmbSecType.SelectedIndex = 1;
                cmbAiscId.Text = mem.SecName;
            }
        }

        /// <summary>
        /// Maps 0–3 to "A"–"D"; any other value pops a message box and returns "E".
        /// </summary>
        private string SetCmType(int type)
        {
            if (type == 0)
            {
                return "A";
            }
            else if (type == 1)
            {
                return "B";
            }
            else if (type == 2)
            {
                return "C";
            }
            else if (type == 3)
            {
                return "D";
            }

            MessageBox.Show("???");
            return "E";
        }

        /// <summary>
        /// Reverse of SetCmType: any string other than "A"–"D" gives 4, and a null argument throws.
        /// </summary>
        private int GetCmType (string type)
        {
            if (type.Equals("A"))
            {
                return 0;
            }
            else if (type.Equals("B"))
            {
                return 1;
            }
            else if (type.Equals("C"))
            {
                return 2;
            }
            else if (type.Equals("D"))
            {
                return 3;
            }

            return 4;
        }

        private void SetForcesWhenNeeded ()
        {
            int loadStep = getLoadStep();

            // previousLoadStep is updated only when SetForces succeeds, so a failed attempt is
            // retried on the next call.
            if (previousLoadStep != loadStep)
            {
                SetForces(loadStep);
            }

            return ;
        }

        /// <summary>
        /// Caches the load factors, PJF forces, member-load scale factors and gravity scale factor
        /// at the gravity load step. It must run again whenever the member or nudLsGravity changes,
        /// because SetForces reads these fields.
        /// </summary>
        private void SetGravityLoadStep ()
        {
            if (member == null )
            {
                return;
            }

            int loadStep = (int)nudLsGravity.Value;

            LoadFactorsAtGravityLS = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
            MemSeaStarForcesAtGravityLS = PJF.GetForces(loadStep, member.ObjectNumber, true);

            MemberLoadSFsAtGravityLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtGravityLS);
            GravitySFAtGravityLS = DfEditMacro.GetGravitySF(LoadFactorsAtGravityLS);
        }

        /// <summary>
        /// Same caching as SetGravityLoadStep, but for the dead load step. Its PJF forces are also
        /// added to the two extra steps.
        /// </summary>
        private void SetDeadLoadStep ()
        {
            if (member == null )
            {
                return;
            }

            int loadStep = (int)nudLsDeadLoad.Value;

            LoadFactorsAtDeadLS = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
            MemSeaStarForcesAtDeadLS = PJF.GetForces(loadStep, member.ObjectNumber, true);

            MemberLoadSFsAtDeadLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtDeadLS);
            GravitySFAtDeadLS = DfEditMacro.GetGravitySF(LoadFactorsAtDeadLS);
        }

    

        private void SetForces()
        {
            int loadStep = getLoadStep();
            SetForces(loadStep);
        }

        /// <summary>
        /// Leaves the screen unchanged for a negative step or a missing member. For step
        /// maxLoadStep+1 or +2 it shows the RSA sign in place of a time. Any other step indexes
        /// LoadStepTime directly.
        /// </summary>
        private void SetForces(int loadStep)
        {
            if (loadStep < 0)
            {
                return;
            }

            if (member == null)
            {
                return;
            }

            if (loadStep > maxLoadStep)
            {
                if (loadStep == (maxLoadStep + 1))
                {
                    txtTimeStep.Text = "+RSA"; 
                }
                else if (loadStep == (maxLoadStep + 2))
                {
                    txtTimeStep.Text = "-RSA";
                }
            }
            else
            {
                txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]);
            }

            int gravityLoadStep = (int)nudLsGravity.Value;
            int deadLoadStep = (int)nudLsDeadLoad.Value;

            // Stops without updating previousLoadStep, so the same step is recomputed on the next
            // request.
            if (deadLoadStep < gravityLoadStep)
            {
                MessageBox.Show("The load step number for the Dead Load cannot be smaller than that of the Gravity/Buoyancy load.");
                return;
            }

            // double.Parse throws FormatException on text it cannot read, and nothing here catches
            // it.
            double ratio2I = double.Parse(txtLocRatio2I.Text);
            Double3D factors = GetAmplificationFactors() ;

            Double12D sforce12 = GetUnmodifiedAndModifiedForces (loadStep, gravityLoadStep, deadLoadStep, factors, ratio2I, 
                member.CanI.EndRelease,member.CanJ.EndRelease, member.AngleInDegMSR) ;

            if (sforce12 == null)
            {
                return ;
            }

            previousLoadStep = loadStep;

            // The M boxes show the first six components, which are unfactored. The L boxes show
            // the last six, which are factored and are what GetModifiedForcesFromScreen reads back
            // for the check.
            txtAxialM      .Text   = ToDisplayString(Unit.FromDbForce (sforce12.Data[0]));
            txtShear2M     .Text  = ToDisplayString(Unit.FromDbForce (sforce12.Data[1]));
            txtShear3M     .Text  = ToDisplayString(Unit.FromDbForce (sforce12.Data[2]));
            txtTorsionM    .Text = ToDisplayString(Unit.FromDbMoment(sforce12.Data[3]));
            txtMoment22M   .Text = ToDisplayString(Unit.FromDbMoment (sforce12.Data[4]));
            txtMoment33M   .Text = ToDisplayString(Unit.FromDbMoment (sforce12.Data[5]));

            txtAxialL      .Text   = ToDisplayString(Unit.FromDbForce (sforce12.Data[6]));
            txtShear2L     .Text  = ToDisplayString(Unit.FromDbForce (sforce12.Data[7]));
            txtShear3L     .Text  = ToDisplayString(Unit.FromDbForce (sforce12.Data[8]));
            txtTorsionL    .Text = ToDisplayString(Unit.FromDbMoment(sforce12.Data[9]));
            txtMoment22L   .Text = ToDisplayString(Unit.FromDbMoment (sforce12.Data[10]));
            txtMoment33L   .Text = ToDisplayString(Unit.FromDbMoment (sforce12.Data[11]));

            txtSectionAngle.Text = ToDisplayLong(member.AngleInDegMSR);
        }

        /// <summary>
        /// Skipped when the step is 0 or less, when the scale factor is zero, when there is no
        /// water depth, or when the chosen point is at or above the water surface. Otherwise the
        /// net end-pressure force is scaled by the sign and added to the axial value of both
        /// halves; for example, a force of 5 with a factor of -1 lowers both axial values by 5.
        /// </summary>
        private void RemoveEndPressureForces (Double12D forces, int loadStep, double ratio2I, double buoyancySF) 
        {
            if (loadStep <= 0  || buoyancySF == 0)
            {
                return ;
            }

            if (HydroParam.WaterDepth <= 0)
            {
                return ;
            }

            double maxWaterSurElev = HydroParam.WaterSurfaceElev;

            double zP              = member.GetLocationToIEnd( ratio2I).Z;

            if (maxWaterSurElev <= zP)
            {
                return;
            }

            double force = member.GetCrossSectionNetWaterPressureForceAt(zP, HydroParam.WaterSurfaceElev, HydroParam.WeightDensity);
            if (force == 0)
            {
                return ;
            }

            force *= buoyancySF; //can be either -1 or 1;

            forces.Data[0] += force; //For member oriented normal to z, the pressure simply forms a translational load along z.
            forces.Data[6] += force; //No moment.
        }

        private Double12D GetUnmodifiedAndModifiedForces (int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I
            , Bool6D memIRelease, Bool6D memJRelease, double angleInDegMSR) 
        {
            System.Collections.SortedList loadFactors = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
            Double12D memSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
            // Steps past maxLoadStep carry only the RSA forces, so the cached dead-load-step
            // forces are added to place them on top of that state.
            if (loadStep > maxLoadStep)
            {
                memSeaStarForces.Add(MemSeaStarForcesAtDeadLS);
            }

            System.Collections.SortedList memberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, loadFactors);
            double memLength = GetMemberTotalLengthFromScreen();
            RotationMatrix rotMatrix = member.GetLocalAxes();
            double gravitySF = DfEditMacro.GetGravitySF(loadFactors);//-1, 0, or 1

            Double12D forces = GetUnModifiedAndModifiedForces (loadStep, lsGravity, lsDeadLoad, factors, ratio2I, gravitySF, memLength,
                memIRelease, memJRelease, rotMatrix, memSeaStarForces, memberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS,
                 GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, angleInDegMSR);
            if (forces == null)
            {
                return null;
            }

            // These two axial values are shown before RemoveEndPressureForces changes the result.
            txtAxialM0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
            txtAxialL0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));

            double gravitySF0 = DfEditMacro.GetGravitySF(loadFactors); /* 1 or -1: the negative value only
                                                                    occurs when buoyancy exists too.*/
            RemoveEndPressureForces(forces, loadStep, ratio2I, gravitySF0);

            return forces; 
        }

        /// <summary>
        /// Builds the combined section forces at ratio2I for three steps: the current one, the dead
        /// load step and the gravity load step. It then forms the increments dead minus gravity
        /// (D2G) and current minus dead (M2D) and factors them in GetCodeCheckForces. It returns
        /// unfactored forces in the first half and factored forces in the second, rotated by the
        /// section angle, or null if the current step gives no data.
        /// </summary>
        public static Double12D GetUnModifiedAndModifiedForces(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I,
            double GravitySF, double memLength, Bool6D memIRelease, Bool6D memJRelease, RotationMatrix memRotMatrix, Double12D MemSeaStarForces, System.Collections.SortedList MemberLoadSFs,
            Double12D GravityForces, System.Collections.ArrayList MemberLoads,
            Double12D MemSeaStarForcesAtGravityLS, Double12D MemSeaStarForcesAtDeadLS, double GravitySFAtGravityLS, double GravitySFAtDeadLS,
            System.Collections.SortedList MemberLoadSFsAtGravityLS, System.Collections.SortedList MemberLoadSFsAtDeadLS
            , double angleInDegMSR)
        {
            Double6D combinedForces = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForces, GravityForces, GravitySF,
                 MemberLoads, MemberLoadSFs, memLength, memRotMatrix, memIRelease, memJRelease);
            if (combinedForces == null)
            {
                MessageUtil.BadData("No data can be obtained. Make sure the selected element is a linear beam.");
                return null;
            }

            // Unlike the current-step result, these two are not null-checked before use.
            Double6D combinedForcesATDeadLS = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtDeadLS, GravityForces, GravitySFAtDeadLS,
                 MemberLoads, MemberLoadSFsAtDeadLS, memLength, memRotMatrix, memIRelease, memJRelease);
            Double6D combinedForcesATGravityLS = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtGravityLS, GravityForces, GravitySFAtGravityLS,
               MemberLoads, MemberLoadSFsAtGravityLS, memLength, memRotMatrix, memIRelease, memJRelease);

            Double6D combinedForcesD2G = new Double6D(combinedForcesATDeadLS);
            combinedForcesD2G.Substract(combinedForcesATGravityLS);

            Double6D combinedForcesM2D = new Double6D(combinedForces);
            combinedForcesM2D.Substract(combinedForcesATDeadLS);

            Double6D codeCheckForces = GetCodeCheckForces(factors.X, factors.Y, factors.Z, lsGravity, lsDeadLoad, loadStep, 
                combinedForcesATGravityLS, combinedForcesATDeadLS, combinedForces, combinedForcesD2G, combinedForcesM2D);

            Double12D codeCheckForces12 = new Double12D(combinedForces, codeCheckForces);
            codeCheckForces12.Rotate(angleInDegMSR);
            return codeCheckForces12;
        }

        private System.Collections.ArrayList GetUnModifiedAndModifiedForcesAlongMember (int loadStep, int lsGravity, int lsDeadLoad, Double3D factors)
        {
            System.Collections.SortedList ratios = new System.Collections.SortedList();
            ratios.Add(0d, null);
            ratios.Add(.25, null);
            ratios.Add(.5, null);
            ratios.Add(.75, null);
            ratios.Add(1d, null);

            return GetUnModifiedAndModifiedForcesAlongMember (loadStep, lsGravity, lsDeadLoad, factors, ratios.GetKeyList(), member.CanI.EndRelease, member.CanJ.EndRelease);
        }

        /// <summary>
        /// Shares one set of current-step inputs across all ratios. The list can hold null entries,
        /// and this path applies no end-pressure adjustment and writes nothing to the screen.
        /// </summary>
        private System.Collections.ArrayList GetUnModifiedAndModifiedForcesAlongMember (int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, 
            System.Collections.IList ratios, Bool6D memIRelease, Bool6D memJRelease)
        {

            System.Collections.SortedList loadFactors = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
            // As in the single-point path, RSA steps get the dead-load-step forces added.
            Double12D memSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
            if (loadStep > maxLoadStep)
            {
                memSeaStarForces.Add(MemSeaStarForcesAtDeadLS);
            }
            System.Collections.SortedList memberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, loadFactors);
            double memLength = GetMemberTotalLengthFromScreen();
            RotationMatrix rotMatrix = member.GetLocalAxes();
            double gravitySF = DfEditMacro.GetGravitySF(loadFactors);//-1, 0, or 1

            System.Collections.ArrayList forcesAlongMember = new System.Collections.ArrayList();
            foreach (double ratio2I in ratios)
            {
                Double12D forces = GetUnModifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad, factors, ratio2I, gravitySF, memLength,
                    memIRelease, memJRelease, rotMatrix, memSeaStarForces, memberLoadSFs, GravityForces, MemberLoads, 
                    MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, 
                    MemberLoadSFsAtDeadLS, member.AngleInDegMSR);

                forcesAlongMember.Add(forces);
            }

            return forcesAlongMember;
        }

        private Double3D GetAmplificationFactors()
        {
            // X, Y and Z hold the gravity, dead and live factors, which GetCodeCheckForces takes
            // in that order.
            if (cmbCodeCheckType.SelectedIndex == 0)
            {
                return new Double3D (txtGravityLfASD.Text, txtDeadLfASD.Text, txtLiveLfASD.Text);
            }
            else
            {
                return new Double3D (txtGravityLfLRFD.Text, txtDeadLfLRFD.Text, txtLiveLfLRFD.Text);
            }
        }

        /// <summary>
        /// Factors forces by stage. Up to lsGravity, the whole current force gets gravityLf. Up to
        /// lsDeadLoad, it is gravity×gravityLf plus (current−gravity)×deadLf. Past lsDeadLoad, live
        /// load is added on top. Example with axial G=10, D=30, M=50, factors 1.2/1.2/1.6 and a
        /// step past the dead step: 12 + 20×1.2 + 20×1.6 = 68. The two extra RSA steps exceed
        /// maxLoadStep and so fall in the last branch.
        /// </summary>
        private static Double6D GetCodeCheckForces (double gravityLf, double deadLf, double liveLf, int lsGravity, int lsDeadLoad, int loadStep, 
            Double6D forcesG, Double6D forcesD, Double6D forcesM,
            Double6D forcesD2G, Double6D forcesM2D)
        {
            Double6D codeCheckForces = null;
            if (loadStep <= lsGravity)
            {
                codeCheckForces = new Double6D(forcesM);
                codeCheckForces.Multiply (gravityLf);
            }
            else
            {
                codeCheckForces = new Double6D(forcesG);
                codeCheckForces.Multiply(gravityLf);

                if (loadStep <= lsDeadLoad) //For each load step control, the dead load factor is the same.
                {
                    //The difference of forces between deadLoad load step and the load step - the Dead Load.
                    Double6D temp = new Double6D(forcesM);
                    temp.Substract(forcesG);
                    temp.Multiply(deadLf);

                    codeCheckForces.Add(temp);
                }
                else
                {
                    Double6D temp = new Double6D(forcesD2G);
                   temp.Multiply(deadLf);
    
                    codeCheckForces.Add(temp);

                    temp = new Double6D(forcesM2D);
                    temp.Multiply(liveLf);

                    codeCheckForces.Add(temp);
                }
            }
            return codeCheckForces;
        }

        /// <summary>
        /// Reads the factored L boxes in database units, so user edits to those boxes feed the
        /// check directly.
        /// </summary>
        private Sec6Forces GetModifiedForcesFromScreen()
        {
            Sec6Forces forces = new Sec6Forces();
            forces.Data[0] = Unit.ToDbForce(txtAxialL.Text);
            forces.Data[1] = Unit.ToDbForce(txtShear2L.Text);
            forces.Data[2] = Unit.ToDbForce(txtShear3L.Text);
            forces.Data[3] = Unit.ToDbMoment(txtTorsionL.Text);
            forces.Data[4] = Unit.ToDbMoment(txtMoment22L.Text);
            forces.Data[5] = Unit.ToDbMoment(txtMoment33L.Text);

            return forces;
        }

        private void cmbMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            string memNameS = cmbMember.Text;
            if (memNameS == null || memNameS.Trim().Length == 0)
            {
                return;
            }

            // If SetMember fails, member is null; SetForces and ProcessCodeCheck then return
            // early.
            SetMember();
            SetForces();

            ProcessCodeCheck();
        }

        private void SetMember ()
        {
            member = GetMember();
            if (member == null)
            {
                MessageBox.Show("Please select first a linear beam member for code check.");
                return ;
            }


            // SetMemberProperties must follow GetMember, and the load-step caches come last
            // because they need member and MemberLoads.
            SetMemberProperties();

            AiscMemberCCData mccd = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 0);
            SetSectionProperties(member);

            SetGravityLoadStep();
            SetDeadLoadStep();
        }

        private void nudLoadStep_ValueChanged(object sender, EventArgs e)
        {
            // This always recomputes rather than using SetForcesWhenNeeded.
            SetForces();
            ProcessCodeCheck();
        }

        private void ProcessCodeCheck ()
        {
            WarningMessages.Clear();

            // Any exception in the check is reported with its message and stack trace instead of
            // escaping the event handler.
            try
            {
                SetGlobalKAttributes();

                SecAISC sec = GetSection();
                if (sec == null || sec.Name == null)
                {
                    return;
                }

                if (member == null)
                {
                    return;
                }

                Sec6Forces modifiedForces = GetModifiedForcesFromScreen();
                if (modifiedForces == null)
                {
                    return;
                }

                // Stored per-member check data is loaded first, then overwritten from the current
                // member.
                AiscMemberCCData mccd = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 0);
                mccd.Set(member);

                Results = GetCodeCheckResults (modifiedForces, mccd, sec, null, Unit);

                WriteDataToScreen(Results);
            }
            catch (Exception ex)
            {
                MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace);
                return;
            }
        }
    }
}
