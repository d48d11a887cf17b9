/*
 * Loads the ISO member-check settings and the model's data into this form, fills the member,
 * section, force and hydrodynamic fields, and runs the ISO tubular code check for the selected
 * member. On load, the per-member overrides are read from the load-case file, the configuration
 * and load-step range are shown, and the member list is filled. Selecting a member or a load step
 * pushes values from the model onto the screen. Process then reads everything back from the
 * screen, so manual edits drive the check. MCCP, previousLoadStep and previousPaf are shared form
 * state: SetMemberProperties and GetMemberProperties fill MCCP, and SetForces records the last
 * load step and action factors it used.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck {
    /// <summary>
    /// FrmMemberCodeCheck is a form to allow users to select a tubular member to do code check.
    /// </summary>
    public partial class FrmMemberCodeCheckISO : FrmIndividualCodeCheck {

        /// <summary>
        /// Casting the up-down's decimal Value to int drops any fractional part, so every caller
        /// works with a whole load step.
        /// </summary>
        public int getLoadStep() { return (int)nudLoadStep.Value; }

        private void FrmMemberCodeCheckISO_Load(object sender, EventArgs e) {

            // MemUpdates has to be loaded here because SetMemberProperties passes it to each new
            // MemberCodeCheckProperties it builds.
            FileCodeCheckMember fileCCM = new FileCodeCheckMember(loadCasePath);
            MemUpdates = fileCCM.ReadAllData();

            InitializeData();

            // This only warns: neither elevation is changed. The comparison uses display
            // precision, so differences too small to show on screen raise no message.
            if (!ObjectUtil.EqualUnderDisplay(WD.GetWaterSurfaceFullElevation(), ConfigFile.GetWaterSurfaceElevation())) {
                MessageBox.Show("Warning! Water surface elevation " + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(WD.GetWaterSurfaceFullElevation())) + Unit.GetLengthUnit() +
                    " used here is not consistent to what have been set in the model, " + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(ConfigFile.GetWaterSurfaceElevation())));
            }

            // Set Units
            cmbStressUnit.Items.Clear();
            cmbStressUnit.Items.AddRange(UnitSystem.StressUnits);
            cmbStressUnit.SelectedIndex = StressUnit.Current;

            // With an RSM force file present, two extra steps are allowed past maxLoadStep. For
            // example, maxLoadStep 10 gives a maximum of 12, where 11 is Gravity+RSA and 12 is
            // Gravity-RSA, matching the labels set in SetForces.
            int nLS = maxLoadStep;
            if (LoadCaseUtil.RsmForceFileExist(this.loadCasePath)) {
                nLS += 2;
                lblLoadDescription.Text = (maxLoadStep + 1).ToString() + "=Gravity+RSA, " + (maxLoadStep + 2).ToString() + "=Gravity-RSA";
            } else {
                lblLoadDescription.Text = "Max. LS = " + maxLoadStep.ToString();
            }
            nudLoadStep.Maximum = nLS;

            // Seeds previousPaf with the configured factors, so SetForcesWhenNeeded has something
            // to compare against before SetForces has ever succeeded.
            previousPaf = ConfigFile.GetPartialActionFactors();
            SetDataToScreen(ConfigFile);

            System.Collections.ArrayList list = DbScreen.GenericMember.GetNameArrayList(0);
            cmbMember.Items.Clear();
            if (list != null && list.Count > 0) {
                cmbMember.Items.AddRange(list.ToArray());
                if (MemName == null) {
                    // Changing the selection here raises cmbMember_SelectedIndexChanged, which
                    // sets forces and runs Process. That happens before the unit labels and the
                    // hydro fields below are written.
                    cmbMember.SelectedIndex = 0;
                } else {
                    cmbMember.Text = MemName;
                }
            }
            cmbMember.SelectionLength = 3; // Enable editing on cmbMembers

            // The unit text is appended to each label's existing caption with a closing
            // parenthesis. The stress labels from lblHoopS onward get the bare unit only.
            String lengthUnitD = Unit.GetLengthUnit() + ")";
            lblWaveHeight.Text += lengthUnitD;
            lblWaveLength.Text += lengthUnitD;
            lblWaterDepth.Text += lengthUnitD;
            lblUnbracedL.Text += lengthUnitD;
            lblMudline.Text += lengthUnitD;

            lblOD.Text += lengthUnitD;
            lblThick.Text += lengthUnitD;
            lblRingSpacing.Text += lengthUnitD;
            lblElev.Text += lengthUnitD;
            lblLength.Text += lengthUnitD;

            String stressUnit = Unit.GetStressUnit();
            String stressUnitD = stressUnit + ")";
            lblFy.Text += stressUnitD;
            lblYoungM.Text += stressUnitD;
            lblHoopS.Text += stressUnit;
            lblAxialS.Text += stressUnit;
            lblShearS.Text += stressUnit;
            lblTorsionS.Text += stressUnit;
            lblMomentYS.Text += stressUnit;
            lblMomentZS.Text += stressUnit;
            lblBendingS.Text += stressUnit;
            lblFXE.Text += stressUnit;
            lblFB.Text += stressUnit;

            String forceUnit = Unit.GetForceUnit() + ")";
            lblEndP.Text += forceUnit;
            lblAxialF.Text += forceUnit;
            lblShearYF.Text += forceUnit;
            lblShearZF.Text += forceUnit;

            String moment = Unit.GetMomentUnit() + ")";
            lblTorsion.Text += moment;
            lblMomentY.Text += moment;
            lblMomentZ.Text += moment;
            ResetHydroParametersToScreen();
        }

        /// <summary>
        /// Copies the configured stub flag, load steps for permanent and variable actions, partial
        /// action factors and partial resistance factors into their controls.
        /// GetPartialActionFactors and GetPartialResistanceFactors later parse these same controls
        /// back.
        /// </summary>
        private void SetDataToScreen(FileCodeCheckIsoConfiguration configFile) {
            if (configFile.UseStubForMemberCheck()) {
                chkUseStub.Checked = true;
            } else {
                chkUseStub.Checked = false;
            }

            // A NumericUpDown throws ArgumentOutOfRangeException if the configured step lies
            // outside the control's Minimum..Maximum.
            nudLsPermanent.Value = configFile.GetLoadStepForPermanentActions();
            nudLsVariable.Value = configFile.GetLoadStepForVariableActions();
            txtGammafGT.Text = ToDisplayString(configFile.GetPAFactorForPermanent());
            txtGammafQT.Text = ToDisplayString(configFile.GetPAFactorForVariable());
            txtGammafT.Text = ToDisplayString(configFile.GetPAFactorForTransient());

            txtGammaRt.Text = ToDisplayString(configFile.GetPRFactorForAxialTension());
            txtGammaRc.Text = ToDisplayString(configFile.GetPRFactorForAxialCompression());
            txtGammaRb.Text = ToDisplayString(configFile.GetPRFactorForBending());
            txtGammaRv.Text = ToDisplayString(configFile.GetPRFactorForShear());
            txtGammaRh.Text = ToDisplayString(configFile.GetPRFactorForHoopBuckling());
        }

        /// <summary>
        /// Handle the button event.
        /// </summary>
        private void btnApply_Click1(object sender, System.EventArgs e) {
            btnApply_Click(sender, e);
        }

        /// <summary>
        /// Returns null for an empty name or for a name the lookup rejects. Otherwise it returns
        /// the GenMember that the successful Get call left on DbScreen.GenericMember, so the two
        /// calls must stay in this order.
        /// </summary>
        private DrGenericMember GetMember() {
            String memberName = cmbMember.Text;
            if (memberName == null || memberName.Length == 0) return null;
            if (!DbScreen.GenericMember.Get(memberName)) return null;
            return DbScreen.GenericMember.GenMember;
        }

        /// <summary>
        /// The screen shows the mudline elevation rather than the water depth. For example, a
        /// surface at 10 with a depth of 60 shows a mudline of -50. GetHydroParametersFromScreen
        /// reverses this as 10 - (-50) = 60.
        /// </summary>
        private void ResetHydroParametersToScreen() {
            HydroParameters hydro = new HydroParameters(ConfigFile, WD.WeightDensity);
            txtWaterSurface.Text = ToDisplayString(Unit.FromDbLength(hydro.WaterSurfaceElev));
            txtMudline.Text = ToDisplayString(Unit.FromDbLength(hydro.WaterSurfaceElev - hydro.WaterDepth));
            txtWaveHeight.Text = ToDisplayString(Unit.FromDbLength(hydro.WaveHeight));
            txtWaveLength.Text = ToDisplayString(Unit.FromDbLength(hydro.WaveLength));
        }

        protected override HydroParameters GetHydroParametersFromScreen() {
            HydroParameters hydro = new HydroParameters(ConfigFile, WD.WeightDensity);
            hydro.WaterSurfaceElev = Unit.ToDbLength(txtWaterSurface.Text);
            double mudline = Unit.ToDbLength(txtMudline.Text);
            // The depth is derived from the two elevations as typed, so an edit to either text box
            // changes the depth used by the check.
            hydro.WaterDepth = hydro.WaterSurfaceElev - mudline;
            hydro.WaveHeight = Unit.ToDbLength(txtWaveHeight.Text);
            hydro.WaveLength = Unit.ToDbLength(txtWaveLength.Text);
            return hydro;
        }

        /// <summary>
        /// Replaces MCCP with a fresh set of properties built from the model member, the current
        /// stub choice and MemUpdates, then writes them to the text boxes in display units.
        /// </summary>
        private void SetMemberProperties(DrGenericMember member) {
            MCCP = new MemberCodeCheckProperties(member, WD, chkUseStub.Checked, false, MemUpdates);
            txtODM.Text = ToDisplayString(Unit.FromDbLength(MCCP.MainTube.OutsideDiameter));
            txtODI.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndI.StubTube.OutsideDiameter));
            txtODJ.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndJ.StubTube.OutsideDiameter));

            txtThickM.Text = ToDisplayString(Unit.FromDbLength(MCCP.MainTube.WallThickness));
            txtThickI.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndI.StubTube.WallThickness));
            txtThickJ.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndJ.StubTube.WallThickness));

            txtFy.Text = ToDisplayString(Unit.FromDbStress(MCCP.Allowables.FY));
            txtFyI.Text = ToDisplayString(Unit.FromDbStress(MCCP.EndI.Allowables.FY));
            txtFyJ.Text = ToDisplayString(Unit.FromDbStress(MCCP.EndJ.Allowables.FY));

            txtYoungM.Text = ToDisplayString(Unit.FromDbStress(MCCP.MainE));

            txtRingSpacing.Text = ToDisplayString(Unit.FromDbLength(MCCP.RingSpacing));
            txtZI.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndI.EndLocation.Z));
            txtZJ.Text = ToDisplayString(Unit.FromDbLength(MCCP.EndJ.EndLocation.Z));

            double canI = MCCP.EndI.CanLength;
            double canJ = MCCP.EndJ.CanLength;

            // The main-tube length shown excludes both cans. For example, a total of 20 with cans
            // of 1.5 and 2 shows 16.5, and GetMemberProperties adds the cans back to rebuild the
            // total.
            txtLengthM.Text = ToDisplayString(Unit.FromDbLength(MCCP.TotalLength - canI - canJ));
            txtLengthI.Text = ToDisplayString(Unit.FromDbLength(canI));
            txtLengthJ.Text = ToDisplayString(Unit.FromDbLength(canJ));

            txtUnbraceLY.Text = ToDisplayString(Unit.FromDbLength(MCCP.UnbracedLengthY));
            txtUnbracedLZ.Text = ToDisplayString(Unit.FromDbLength(MCCP.UnbracedLengthZ));

            txtKFactorY.Text = ToDisplayString(MCCP.KFactorY);
            txtKFactorZ.Text = ToDisplayString(MCCP.KFactorZ);

            // Indices 0 to 3 are the lettered Cm types A to D, for which the factor box shows 0.0.
            // Index 4 means CMYTYP holds a number stored with a leading minus, shown as its
            // absolute value: "-0.85" displays as 0.85. A non-numeric value makes Double.Parse
            // throw.
            cmbCmY.SelectedIndex = GetCmType(MCCP.CMYTYP);
            if(cmbCmY.SelectedIndex < 4) {
                txtCmy.Text = "0.0";
            } else {
                txtCmy.Text = Math.Abs(Double.Parse(MCCP.CMYTYP)).ToString();
            }
            cmbCmZ.SelectedIndex = GetCmType(MCCP.CMZTYP);
            if(cmbCmZ.SelectedIndex < 4) {
                txtCmz.Text = "0.0";
            } else {
                txtCmz.Text = Math.Abs(Double.Parse(MCCP.CMZTYP)).ToString();
            }
            chkPile.Checked = MCCP.UnderMudLine;
        }

        /// <summary>
        /// Writes the screen values back into MCCP, creating an empty instance first if no member
        /// has been set, and recalculates it with the current stub choice. It returns MCCP itself,
        /// so callers share and change the form's instance.
        /// </summary>
        private MemberCodeCheckProperties GetMemberProperties() {
            if (MCCP == null) MCCP = new MemberCodeCheckProperties();
            MCCP.MainTube = new TubeProp(Unit.ToDbLength(txtODM.Text), Unit.ToDbLength(txtThickM.Text));
            MCCP.EndI.CanLength = Unit.ToDbLength(Unit.ToDbLength(txtLengthI.Text));
            MCCP.EndI.StubTube.OutsideDiameter = Unit.ToDbLength(txtODI.Text);
            MCCP.EndI.StubTube.WallThickness = Unit.ToDbLength(txtThickI.Text);
            MCCP.EndJ.CanLength = Unit.ToDbLength(Unit.ToDbLength(txtLengthJ.Text));
            MCCP.EndJ.StubTube.OutsideDiameter = Unit.ToDbLength(txtODJ.Text);
            MCCP.EndJ.StubTube.WallThickness = Unit.ToDbLength(txtThickJ.Text);
            MCCP.Allowables.FY = Unit.ToDbStress(txtFy.Text);
            MCCP.EndI.Allowables.FY =  Unit.ToDbStress(txtFyI.Text);
            MCCP.EndJ.Allowables.FY =  Unit.ToDbStress(txtFyJ.Text);
            MCCP.MainE = Unit.ToDbStress(txtYoungM.Text);

            MCCP.RingSpacing = Unit.ToDbLength(txtRingSpacing.Text);
            MCCP.EndI.EndLocation.Z = Unit.ToDbLength(txtZI.Text);
            MCCP.EndJ.EndLocation.Z = Unit.ToDbLength(txtZJ.Text);

            // These can lengths are the ones TotalLength is built from on the next line, so they
            // must be set first.
            MCCP.EndI.CanLength = Unit.ToDbLength(txtLengthI.Text);
            MCCP.EndJ.CanLength = Unit.ToDbLength(txtLengthJ.Text);
            MCCP.TotalLength = MCCP.EndI.CanLength + MCCP.EndJ.CanLength + Unit.ToDbLength(txtLengthM.Text);
            MCCP.UnbracedLengthY = Unit.ToDbLength(txtUnbraceLY.Text);
            MCCP.UnbracedLengthZ = Unit.ToDbLength(txtUnbracedLZ.Text);
            MCCP.KFactorY = Double.Parse(txtKFactorY.Text);
            MCCP.KFactorZ = Double.Parse(txtKFactorZ.Text);

            // A user-entered Cm is stored as its text with a "-" prefix. GetCmType then maps it to
            // index 4, and SetMemberProperties strips the sign with Math.Abs.
            if (cmbCmY.SelectedIndex < 4) MCCP.CMYTYP = SetCmType(cmbCmY.SelectedIndex);
            else MCCP.CMYTYP = "-" + txtCmy.Text;

            if (cmbCmZ.SelectedIndex < 4) MCCP.CMZTYP = SetCmType(cmbCmZ.SelectedIndex);
            else MCCP.CMZTYP = "-" + txtCmz.Text;
            MCCP.UnderMudLine = chkPile. Checked;
            MCCP.Calculate(chkUseStub.Checked);
            return MCCP;
        }

        /// <summary>
        /// Maps combo indices 0 to 3 to the letters A to D. Any other index shows a message box and
        /// returns "E".
        /// </summary>
        private String SetCmType(int type) {
            if (type == 0) return "A";
            if (type == 1) return "B";
            if (type == 2) return "C";
            if (type == 3) return "D";
            MessageBox.Show("???");
            return "E";
        }

        /// <summary>
        /// Any string other than "A" to "D", including the signed numeric Cm values, maps to index
        /// 4. A null type throws on the Equals call.
        /// </summary>
        private int GetCmType(String type) {
            if (type.Equals("A")) return 0;
            if (type.Equals("B")) return 1;
            if (type.Equals("C")) return 2;
            if (type.Equals("D")) return 3;
            return 4;
        }

        // Set forces if load step changes or factors change
        private void SetForcesWhenNeeded() {
            // Reloads forces only when the load step or the action factors differ from those
            // recorded by the last successful SetForces call.
            int ls = getLoadStep();
            IsoPartialActionFactors paf = GetPartialActionFactors();
            if(previousLoadStep != ls || !paf.EqualD(previousPaf)) {
                SetForces(ls, paf);
            }
        }

        // Set forces based on load step and factors in the configuration file
        private void SetForces() {
            // Unlike SetForcesWhenNeeded, this always reloads the forces, even when nothing has
            // changed.
            int ls = getLoadStep();
            IsoPartialActionFactors paf = GetPartialActionFactors();
            SetForces(ls, paf);
        }
        
        // Set forces based and factors at a specified load step
        private void SetForces(int loadStep, IsoPartialActionFactors paf) {
            // A negative step or an unresolvable member returns with every force field left as it
            // was.
            if(loadStep < 0) return;
            DrGenericMember drMem = GetMember();
            if(drMem == null) return;

            txtLoadStep.Text = loadStep.ToString();
            // Steps beyond maxLoadStep are the RSA combinations. Only +1 and +2 get a label, and
            // any higher step leaves the time text unchanged.
            if (loadStep > maxLoadStep) {
                if(loadStep == maxLoadStep + 1) txtTimeStep.Text = "Gravity+RSA";
                else if (loadStep == maxLoadStep + 2) txtTimeStep.Text = "Gravity-RSA";
            } else {
                txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]);
            }

            // The permanent and variable reference forces are fetched only when their step is set
            // (zero or more) and lies before the current step; otherwise null is passed. For
            // example, LsPermanent 1 with load step 5 fetches step 1, but load step 1 does not.
            Double12D forces = PJF.GetForces(loadStep, drMem.ObjectNumber, false);
            Double12D gravityForce = null;
            if (paf.LsPermanent >= 0 && loadStep > paf.LsPermanent) {
                gravityForce = PJF.GetForces(paf.LsPermanent, drMem.ObjectNumber, false);
            }
            Double12D variableForce = null;
            if (paf.LsVariable >= 0 && loadStep > paf.LsVariable) {
                variableForce = PJF.GetForces(paf.LsVariable, drMem.ObjectNumber, false);
            }
            forces = paf.UpdateForces(loadStep, forces, gravityForce, variableForce);
            
            Double12D forcesNominal = null;
            // previousLoadStep and previousPaf are updated only when forces were obtained, so a
            // failed lookup is retried by SetForcesWhenNeeded.
            if(forces != null) {
                previousLoadStep = loadStep;
                previousPaf = paf;
                // The can and main lengths come from the text boxes rather than MCCP, so they
                // reflect any edits the user has made on screen.
                double lenI = Unit.ToDbLength(txtLengthI.Text);
                double lenJ = Unit.ToDbLength(txtLengthJ.Text);
                double full = Unit.ToDbLength(txtLengthM.Text) + lenI + lenJ;

                txtAxialI.Text  = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
                txtShear1I.Text = ToDisplayString(Unit.FromDbForce(forces.Data[1]));
                txtShear2I.Text = ToDisplayString(Unit.FromDbForce(forces.Data[2]));
                txtTorsionI.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[3]));
                txtMoment1I.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[4]));
                txtMoment2I.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[5]));

                txtAxialJ.Text  = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
                txtShear1J.Text = ToDisplayString(Unit.FromDbForce(forces.Data[7]));
                txtShear2J.Text = ToDisplayString(Unit.FromDbForce(forces.Data[8]));
                txtTorsionJ.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[9]));
                txtMoment1J.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[10]));
                txtMoment2J.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[11]));

                // With stubs in use, the nominal-end moments are computed from the end forces and
                // can lengths. Otherwise the nominal moments are the end moments, copied as their
                // displayed text.
                if (chkUseStub.Checked) {
                    forcesNominal = CodeCheckUtil.GetForcesAtNominalEnds(forces, lenI, lenJ, full);
                    txtMoment1IN.Text = ToDisplayString(Unit.FromDbMoment(forcesNominal.Data[4]));
                    txtMoment1JN.Text = ToDisplayString(Unit.FromDbMoment(forcesNominal.Data[10]));
                    txtMoment2IN.Text = ToDisplayString(Unit.FromDbMoment(forcesNominal.Data[5]));
                    txtMoment2JN.Text = ToDisplayString(Unit.FromDbMoment(forcesNominal.Data[11]));
                } else {
                    txtMoment1IN.Text = txtMoment1I.Text;
                    txtMoment1JN.Text = txtMoment1J.Text;
                    txtMoment2IN.Text = txtMoment2I.Text;
                    txtMoment2JN.Text = txtMoment2J.Text;
                }
            } else {
                MessageUtil.BadData("No data can be obtained. Make sure the selected element is a linear beam.");
            }
        }

        private Double2D GetEndPressureFromScreen() {
            Double2D endpressure = new Double2D();
            endpressure.First = Unit.ToDbForce(txtEndPI.Text);
            endpressure.Second = Unit.ToDbForce(txtEndPJ.Text);
            return endpressure;
        }

        /// <summary>
        /// Rebuilds the 12 end forces from the text boxes, so forces the user has typed over
        /// replace those loaded by SetForces.
        /// </summary>
        private Double12D GetModifiedForcesFromScreen() {
            Double12D d = new Double12D();
            d.Data[0] = Unit.ToDbForce(txtAxialI.Text);
            d.Data[1] = Unit.ToDbForce(txtShear1I.Text);
            d.Data[2] = Unit.ToDbForce(txtShear2I.Text);
            d.Data[3] = Unit.ToDbMoment(txtTorsionI.Text);
            d.Data[4] = Unit.ToDbMoment(txtMoment1I.Text);
            d.Data[5] = Unit.ToDbMoment(txtMoment2I.Text);

            d.Data[6] = Unit.ToDbForce(txtAxialJ.Text);
            d.Data[7] = Unit.ToDbForce(txtShear1J.Text);
            d.Data[8] = Unit.ToDbForce(txtShear2J.Text);
            d.Data[9] = Unit.ToDbMoment(txtTorsionJ.Text);
            d.Data[10] = Unit.ToDbMoment(txtMoment1J.Text);
            d.Data[11] = Unit.ToDbMoment(txtMoment2J.Text);

            return d;
        }

        private Double12D GetModifiedForcesNominalFromScreen(Double12D forces) {
            // Starts from a copy of the end forces and replaces only moment entries 4, 5, 10 and
            // 11. The nominal axial, shear and torsion values are therefore always the end values.
            Double12D d = new Double12D(forces);
            d.Data[4] = Unit.ToDbMoment(txtMoment1IN.Text);
            d.Data[5] = Unit.ToDbMoment(txtMoment2IN.Text);

            d.Data[10] = Unit.ToDbMoment(txtMoment1JN.Text);
            d.Data[11] = Unit.ToDbMoment(txtMoment2JN.Text);

            return d;
        }

        private void SetPressureForce() {
            // Does nothing until a member has set MCCP. The end pressures are computed from the
            // hydro values currently on screen.
            if (MCCP == null) return;

            Double4D p = GetPressureForce();
            txtEndPI.Text = ToDisplayString(Unit.FromDbForce(p.First));
            txtEndPJ.Text = ToDisplayString(Unit.FromDbForce(p.Second));
            // The buoyancy combo's index is taken directly from the member's FloodedType, so its
            // item order must match those type numbers.
            cmbBuoy.SelectedIndex = MCCP.FloodedType;
        }

        private Double4D GetPressureForce() {
            HydroParameters hydroParameter = GetHydroParametersFromScreen();
            return MCCP.GetEndPressureForces(hydroParameter);
        }

        #region Event Handlers

        /// <summary>
        /// The order matters: SetMemberProperties creates MCCP, SetPressureForce needs it, and
        /// SetForces reads the can lengths just written to the screen. Process then runs on all of
        /// these values.
        /// </summary>
        private void cmbMember_SelectedIndexChanged(object sender, EventArgs e) {
            DrGenericMember drMem = GetMember();
            if (drMem == null) {
                MessageBox.Show("Please select first a linear beam member for code check.");
                return;
            }
            SetMemberProperties(drMem);
            SetPressureForce();
            SetForces();

            Process();
        }

        private void nudLoadStep_ValueChanged(object sender, EventArgs e) {
            // Reloads forces for the new step, which overwrites any forces typed by hand, and then
            // reruns the check.
            SetForces();
            Process();
        }

        private IsoPartialResistanceFactors GetPartialResistanceFactors() {
            // Double.Parse throws on text that is empty or not numeric. When this is called from
            // Process, the exception is caught and reported there.
            return new IsoPartialResistanceFactors(Double.Parse(txtGammaRt.Text), Double.Parse(txtGammaRc.Text),
                Double.Parse(txtGammaRb.Text), Double.Parse(txtGammaRv.Text), Double.Parse(txtGammaRh.Text));
        }

        private IsoPartialActionFactors GetPartialActionFactors() {
            return new IsoPartialActionFactors((int) nudLsPermanent.Value, (int)nudLsVariable.Value, Double.Parse(txtGammafGT.Text), Double.Parse(txtGammafQT.Text), Double.Parse(txtGammafT.Text));
        }

        /// <summary>
        /// Process will select the correct option and command and calculated the code check.
        /// </summary>
        private void Process() {
            // Any parse or calculation failure below shows the message and stack trace. Fields
            // already updated keep their new values and the rest keep their old ones.
            try {
                DrGenericMember drMem = GetMember();
                if (drMem == null) return;

                // This recalculates MCCP from the screen. memberCodeCheckProp is the same object
                // as MCCP, so the MCCP calls below see the recalculated values.
                MemberCodeCheckProperties memberCodeCheckProp = GetMemberProperties();
                SetPressureForce();
                Double12D forces = GetModifiedForcesFromScreen();
                Double12D forcesNominal = GetModifiedForcesNominalFromScreen(forces);
                HydroParameters hydroParameter = GetHydroParametersFromScreen();
                Double4D endPressureForceData = MCCP.GetEndPressureForces(hydroParameter);
                
                int loadStep = getLoadStep();
                IsoPartialResistanceFactors prf = GetPartialResistanceFactors();
                IsoPartialActionFactors paf = GetPartialActionFactors();

                EndForce forceI = new EndForce(forces.EndI, 0d, true);
                EndForce forceJ = new EndForce(forces.EndJ, 0d, false);
                EndForce forceIN = new EndForce(forcesNominal.EndI, 0d, true);
                EndForce forceJN = new EndForce(forcesNominal.EndJ, 0d, false);

                double buoyancyFactor = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));

                int floodingPressureType = ConfigFile.GetHydrostaticCheckType();
                bool useStubForCheck = chkUseStub.Checked;

                SetIRLabel();
                // A member is treated as flooded only when its FloodedType is 2 and the configured
                // hydrostatic check type is above 0.
                bool floodedMember = memberCodeCheckProp.FloodedType == 2 && floodingPressureType > 0;

                double gammaft = paf.GetGammafGT();
                // The permanent-action factor is scaled by the buoyancy factor only for check type
                // 1. For example, 1.1 with a factor of 0.9 gives 0.99. It multiplies the end
                // pressure stress passed to each check.
                if (floodingPressureType == 1) gammaft *= buoyancyFactor;

                Double4D endPressureStress = MCCP.GetEndPressureStress(hydroParameter);

                if(memberCodeCheckProp.EndI.CanLength > 0) {
                    IsoTubularMemberCodeCheck isoCcMem = new IsoTubularMemberCodeCheck(prf, true, memberCodeCheckProp, floodedMember, useStubForCheck, endPressureStress.Third * gammaft);
                    SetCalculatedI(isoCcMem);
                    SetCalculatedHydroI(isoCcMem);

                    // GetIsoUm receives the force at the end being checked together with both end
                    // forces.
                    IsoUm isoUm = isoCcMem.GetIsoUm(forceI, forceI, forceJ, floodingPressureType);
                    SetStressI(isoCcMem);
                    SetIRI(isoUm);
                } else {
                    SetIRI(new IsoUm());
                }

                if (memberCodeCheckProp.EndJ.CanLength > 0) {
                    IsoTubularMemberCodeCheck isoCcMem = new IsoTubularMemberCodeCheck(prf, false, memberCodeCheckProp, floodedMember, useStubForCheck, endPressureStress.Fourth * gammaft);
                    SetCalculatedJ(isoCcMem);
                    SetCalculatedHydroJ(isoCcMem);

                    IsoUm isoUm = isoCcMem.GetIsoUm(forceJ, forceI, forceJ, floodingPressureType);
                    SetStressJ(isoCcMem);
                    SetIRJ(isoUm);
                } else {
                    SetIRJ(new IsoUm());
                }

                // The nominal-end checks always run without stubs and with the nominal-end forces,
                // whether or not chkUseStub is checked.
                IsoTubularMemberCodeCheck isoCcMemNI = new IsoTubularMemberCodeCheck(prf, true, memberCodeCheckProp, floodedMember, false, endPressureStress.Third * gammaft);
                SetCalculatedN(isoCcMemNI);
                SetCalculatedHydroNI(isoCcMemNI);
                IsoUm isoUmI = isoCcMemNI.GetIsoUm(forceIN, forceI, forceJ, floodingPressureType);
                SetStressNI(isoCcMemNI);
                SetIRNominalI(isoUmI);

                IsoTubularMemberCodeCheck isoCcMemNJ = new IsoTubularMemberCodeCheck(prf, false, memberCodeCheckProp, floodedMember, false, endPressureStress.Fourth * gammaft);
                SetCalculatedHydroNJ(isoCcMemNJ);
                IsoUm isoUmJ = isoCcMemNJ.GetIsoUm(forceJN, forceI, forceJ, floodingPressureType);
                SetStressNJ(isoCcMemNJ);
                SetIRNominalJ(isoUmJ);

                // These Cm values come from the nominal end J check. When a custom Cm type is
                // selected, GetMemberProperties reads them back on the next run.
                txtCmy.Text = ToDisplayString(isoCcMemNJ.Cmy);
                txtCmz.Text = ToDisplayString(isoCcMemNJ.Cmz);
            } catch (Exception ex) {
                MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace);
                return;
            }
        }
        #endregion  // Event Handlers
        private void SetStressI(IsoTubularMemberCodeCheck isoCcMem) {
            // Stresses are converted through StressUnit, whose current unit is selected in
            // cmbStressUnit on load, rather than through Unit.
            txtStI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmat));
            txtScI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmac));
            txtSbyI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmaby));
            txtSbzI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmabz));
            txtSbI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmab));
            txtTbI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taub));
            txtTtI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taut));
            txtSh2I.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.SigmaH));

            txtSccI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmacc));
            txtStcI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmatc));
            txtSxI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmax));
        }
    }
}
