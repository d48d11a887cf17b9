/*
 * Drives the interactive single-member code check screen. On load it fills the case, member and
 * code lists, adds unit suffixes to labels, and sets the load-step range, including two extra
 * Gravity±RSA steps when an RSM force file exists. Picking a member runs Reprocess: member
 * properties go to the text boxes, then end pressures, then forces (and node displacements when
 * the deformed option is on), and finally Process. Process reads everything back from the text
 * boxes, builds end and nominal stresses, and sends them to the interaction checks for the
 * selected code. The text boxes hold the shared state between steps, together with MCCP,
 * MemUpdates and previousLoadStep, so the order of these calls matters.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck {
    
    
    public partial class FrmMemberCodeCheck : FrmIndividualCodeCheck {
        
        /// <summary>
        /// Turns the decimal NumericUpDown value into an int. SetForces, SetForcesAndDisplacements
        /// and Process all take the current load step from here.
        /// </summary>
        public int getLoadStep() {
            return (int) (this.nudLoadStep.Value);
        }
        
        
        /// <summary>
        /// Runs once when the form opens. InitializeData is called before any read of ConfigFile,
        /// loadCasePath or maxLoadStep below.
        /// </summary>
        private void FrmMemberCodeCheck_Load(object sender, System.EventArgs e) {
            this.InitializeData();
            this.chkDeformed.Checked = this.ConfigFile.UseDisplacedPosition();
            FileCodeCheckMember member_fmc = 
                new FileCodeCheckMember(this.loadCasePath);
            // MemUpdates is read from the load case's member code-check file and kept on the form.
            // SetMemberProperties later passes it to every new MemberCodeCheckProperties.
            this.MemUpdates = member_fmc.ReadAllData();
            int maxMemLoadStep = this.maxLoadStep;
            // When RSM forces exist, two steps are added past the last analysis step. For example,
            // with maxLoadStep 10, step 11 is Gravity+RSA and step 12 is Gravity-RSA, and the
            // spinner maximum becomes 12. SetForces maps the same two numbers to its time-step
            // label.
            if(LoadCaseUtil.RsmForceFileExist(this.loadCasePath)) {
                maxMemLoadStep += 2;
                this.lblLoadDescription.Text =
                    string.Concat(
                        (this.maxLoadStep + 1).ToString(), "=Gravity+RSA, ",
                        (this.maxLoadStep + 2).ToString(), "=Gravity-RSA"
                    );
            }
            // The maximum is set here so that the load-step assignment at the end of this handler
            // can be clamped to it.
            this.nudLoadStep.Maximum = maxMemLoadStep;
            this.cmbCase.Items.Clear();
            this.cmbCase.Items.AddRange(this.ConfigFile.GetCodeCheckCaseNames().ToArray());
            // Selecting index 0 only when the list has items avoids an out-of-range index when the
            // configuration lists no cases.
            if(this.cmbCase.Items.Count > 0) {
                this.cmbCase.SelectedIndex = 0;
            }
            // Mirrors the configured stub option into the checkbox. SetMemberProperties, SetForces
            // and Process read the checkbox, not the configuration.
            if(this.ConfigFile.UseStubForMemberCheck()) {
                this.chkUseStub.Checked = true;
            } else {
                this.chkUseStub.Checked = false;
            }
            // Member names come from the keys of the sorted member list. If that list is null or
            // empty, the combo stays empty, GetMember returns null, and Reprocess shows the
            // select-a-member message.
            System.Collections.IList keyList =
                DbGenericMember.GetMemberSortedListForAPI(false).GetKeyList();
            this.cmbMember.Items.Clear();
            if((null != keyList) && (0 < keyList.Count)) {
                this.cmbMember.Items.AddRange(StringUtil.ToStringArrayInList(keyList));
                // With no preset MemName the first member is chosen. Otherwise the combo text is
                // set to that name, which selects the matching item when one exists.
                if(null == this.MemName) {
                    this.cmbMember.SelectedIndex = 0;
                } else {
                    this.cmbMember.Text = this.MemName;
                }
            }
            this.cmbMember.SelectionLength = 3;
            
            
            // Each unit name plus a closing bracket is appended to the existing label text.
            // Running this a second time would append the unit again, so it is done only here in
            // the load handler.
            string lengthUnitBracket = Unit.GetLengthUnit() + ")";
            this.lblWaveHeight.Text += lengthUnitBracket;
            this.lblWaveLength.Text += lengthUnitBracket;
            this.lblWaterDepth.Text += lengthUnitBracket;
            this.lblUnbracedL.Text += lengthUnitBracket;
            this.lblMudline.Text += lengthUnitBracket;
            this.lblOD.Text += lengthUnitBracket;
            this.lblThick.Text += lengthUnitBracket;
            this.lblRing.Text += lengthUnitBracket;
            string stressUnitBracket = Unit.GetStressUnit() + ")";
            this.lblFy.Text += stressUnitBracket;
            this.lblYoungM.Text += stressUnitBracket;
            this.lblElev.Text += lengthUnitBracket;
            this.lblLength.Text += lengthUnitBracket;
            string forceUnitBracket = Unit.GetForceUnit() + ")";
            this.lblEndP.Text += forceUnitBracket;
            this.lblAxialF.Text += forceUnitBracket;
            this.lblShearYF.Text += forceUnitBracket;
            this.lblShearZF.Text += forceUnitBracket;
            string momentUnitBracket = Unit.GetMomentUnit() + ")";
            this.lblTorsion.Text += momentUnitBracket;
            this.lblMomentY.Text += momentUnitBracket;
            this.lblMomentZ.Text += momentUnitBracket;
            this.lblHoopS.Text += stressUnitBracket;
            this.lblAxialS.Text += stressUnitBracket;
            this.lblShearS.Text += stressUnitBracket;
            this.lblTorsionS.Text += stressUnitBracket;
            this.lblMomentYS.Text += stressUnitBracket;
            this.lblMomentZS.Text += stressUnitBracket;
            this.lblBendingS.Text += stressUnitBracket;
            this.lblFXE.Text += stressUnitBracket;
            this.lblFHE.Text += stressUnitBracket;
            this.lblFXC.Text += stressUnitBracket;
            this.lblFAC.Text += stressUnitBracket;
            this.lblFB.Text += stressUnitBracket;
            this.lblFHC.Text += stressUnitBracket;
            this.lblFAT.Text += stressUnitBracket;
            this.lblFV.Text += stressUnitBracket;
            //end: fixing the unit for lables
            //begin: check the code and case combo box
            this.cmbCode.SelectedIndex = 0;
            
            // Puts the configured water surface, mudline and wave values on screen. Process later
            // reads them back through GetHydroParametersFromScreen, so user edits to them take
            // effect.
            this.ResetHydroParametersToScreen();
            this.grpCase.Text = "Case " + this.cmbCase.Text;
            //begin: enable another code besides api rp2a 2007
            this.cmbCode.Items.Clear();
            this.cmbCode.Items.Add("API RP2A 21st-3 (2007)");
            this.cmbCode.Items.Add("API RP2A 22nd (2014)");
            string targetCode =
                this.ConfigFile.GetMemberCodeCheckCode();
            this.cmbCode.SelectedIndex = 0;
            // Setting Text to the configured code selects the matching item. If the stored text
            // matches no item, the index can end up negative, and the check below falls back to
            // the first code.
            if((null != targetCode) && (0 < targetCode.Length)) {
                this.cmbCode.Text = targetCode;
            }
            //end: enable another code besides api rp2a 2007
            if(this.cmbCode.SelectedIndex < 0) {
                this.cmbCode.SelectedIndex = 0;
            }
            //set load step to the check configuration set in first toolbar.
            this.nudLoadStep.Value = Math.Min(this.ConfigFile.GetFirstLoadStep(), this.nudLoadStep.Maximum);
        }

        /// <summary>
        /// Forwards the click to btnApply_Click with the same sender and event arguments.
        /// </summary>
        private void btnApply_Click1(object sender, System.EventArgs e) {
        	this.btnApply_Click(sender, e);
        }
        /// <summary>
        /// Gets the selected member from the database
        /// </summary>
        /// <returns>Returns null if no member is selected or cannot be found in the database.</returns>
        private DrGenericMember GetMember() {
            string memName = this.cmbMember.Text;
            if((null == memName) || (0 == memName.Length)) {
                return null;
            }
            // The member is looked up by the name typed or selected in the combo. On success the
            // result is read from DbScreen.GenericMember.GenMember, so this relies on Get having
            // loaded that property.
            if(!DbScreen.GenericMember.Get(memName)) {
                return null;
            }
            return DbScreen.GenericMember.GenMember;
        }
        /// <summary>
        /// this will set the hydro parameters from the configuration to the screen
        /// </summary>
        private void ResetHydroParametersToScreen() {
            // The mudline is shown as water surface elevation minus water depth. For example, a
            // surface at 10 and a depth of 50 show a mudline of -40. All values are converted from
            // database to display units.
            HydroParameters hp = new HydroParameters(this.ConfigFile, this.WD.WeightDensity);
            this.txtWaterSurface.Text = ToDisplayString(Unit.FromDbLength(hp.WaterSurfaceElev));
            this.txtMudline.Text = ToDisplayString(
                Unit.FromDbLength(hp.WaterSurfaceElev - hp.WaterDepth)
            );
            this.txtWaveHeight.Text = ToDisplayString(Unit.FromDbLength(hp.WaveHeight));
            this.txtWaveLength.Text = ToDisplayString(Unit.FromDbLength(hp.WaveLength));
        }
        /// <summary>
        /// Reverses ResetHydroParametersToScreen. Depth is surface minus mudline, so a surface of
        /// 10 and a mudline of -40 give a depth of 50. Fields not read from the screen keep what
        /// the constructor took from ConfigFile and the weight density.
        /// </summary>
        protected override HydroParameters GetHydroParametersFromScreen() {
            HydroParameters result = new HydroParameters(
                this.ConfigFile,
                this.WD.WeightDensity
            );
            result.WaterSurfaceElev = Unit.ToDbLength(this.txtWaterSurface.Text);
            double mudlineElev = Unit.ToDbLength(this.txtMudline.Text);
            result.WaterDepth = result.WaterSurfaceElev - mudlineElev;
            result.WaveHeight = Unit.ToDbLength(this.txtWaveHeight.Text);
            result.WaveLength = Unit.ToDbLength(this.txtWaveLength.Text);
            return result;
        }
        /// <summary>
        /// Replaces MCCP with properties freshly built for the member, using the stub checkbox and
        /// MemUpdates. Every value is then written to the text boxes in display units. Because
        /// later steps read from the boxes, this must run before SetForces and Process.
        /// </summary>
        private void SetMemberProperties(DrGenericMember member) {
            this.MCCP =
                new MemberCodeCheckProperties(
                    member,
                    this.WD,
                    this.chkUseStub.Checked,
                    false,
                    this.MemUpdates
                );
            this.txtODM.Text = ToDisplayString(
                Unit.FromDbLength(this.MCCP.MainTube.OutsideDiameter)
            );
            this.txtODI.Text =
                ToDisplayString(
                    Unit.FromDbLength(this.MCCP.EndI.StubTube.OutsideDiameter)
                );
            this.txtODJ.Text =
                ToDisplayString(
                    Unit.FromDbLength(this.MCCP.EndJ.StubTube.OutsideDiameter)
                );
            this.txtThickM.Text =
                ToDisplayString(
                    Unit.FromDbLength(this.MCCP.MainTube.WallThickness)
                );
            this.txtThickI.Text =
                ToDisplayString(Unit.FromDbLength(this.MCCP.EndI.StubTube.WallThickness));
            this.txtThickJ.Text =
                ToDisplayString(Unit.FromDbLength(this.MCCP.EndJ.StubTube.WallThickness));
            this.txtFy.Text =
                ToDisplayString(Unit.FromDbStress(this.MCCP.Allowables.FY));
            this.txtFyI.Text =
                ToDisplayString(Unit.FromDbStress(this.MCCP.EndI.Allowables.FY));
            this.txtFyJ.Text =
                ToDisplayString(Unit.FromDbStress(this.MCCP.EndJ.Allowables.FY));
            this.txtYoungM.Text = ToDisplayString(Unit.FromDbStress(this.MCCP.MainE));
            this.txtZI.Text =
                ToDisplayString(Unit.FromDbLength(this.MCCP.EndI.EndLocation.Z));
            this.txtZJ.Text =
                ToDisplayString(Unit.FromDbLength(this.MCCP.EndJ.EndLocation.Z));
            double canILength = this.MCCP.EndI.CanLength;
            double canJLength = this.MCCP.EndJ.CanLength;
            // The main-length box shows total length minus both can lengths. For example, a total
            // of 20 with cans of 1.5 and 2 shows 16.5. GetMemberProperties adds the cans back.
            this.txtLengthM.Text = ToDisplayString(
                Unit.FromDbLength(this.MCCP.TotalLength - canILength - canJLength)
            );
            this.txtLengthI.Text =
                ToDisplayString(
                    Unit.FromDbLength(canILength)
                );
            this.txtLengthJ.Text =
                ToDisplayString(Unit.FromDbLength(canJLength));
            
            this.txtUnbraceLY.Text =
                ToDisplayString(Unit.FromDbLength(this.MCCP.UnbracedLengthY));
            this.txtUnbracedLZ.Text =
                ToDisplayString(
                    Unit.FromDbLength(this.MCCP.UnbracedLengthZ)
                );
            this.txtKFactorY.Text = ToDisplayString(this.MCCP.KFactorY);
            this.txtKFactorZ.Text = ToDisplayString(this.MCCP.KFactorZ);
            this.txtLoadFactor.Text = ToDisplayString(this.MCCP.LoadFactor);
            // Cm types A to D map to indices 0 to 3, and the numeric box then shows 0.0. Any other
            // stored string maps to index 4, is parsed as a number, and is shown as its absolute
            // value. For example, "-0.85" shows 0.85.
            this.cmbCmY.SelectedIndex = this.GetCmType(this.MCCP.CMYTYP);
            if(4 > this.cmbCmY.SelectedIndex) {
                this.txtCmy.Text = "0.0";
            } else {
                this.txtCmy.Text = Math.Abs(double.Parse(this.MCCP.CMYTYP)).ToString();
            }
            this.cmbCmZ.SelectedIndex = this.GetCmType(this.MCCP.CMZTYP);
            if(4 > this.cmbCmZ.SelectedIndex) {
                this.txtCmz.Text = "0.0";
            } else {
                this.txtCmz.Text = Math.Abs(double.Parse(this.MCCP.CMZTYP)).ToString();
            }
            this.chkPile.Checked = this.MCCP.UnderMudLine;
            this.txtRing.Text = ToDisplayString(Unit.FromDbLength(this.MCCP.RingSpacing));
        }
        /// <summary>
        /// Rebuilds MCCP from the text boxes, creating a blank instance if none exists yet, and
        /// returns that same object. Any box that is not a valid number throws from the parse or
        /// unit conversion; Process catches and reports it.
        /// </summary>
        private MemberCodeCheckProperties GetMemberProperties() {
            if(null == this.MCCP) {
                this.MCCP = new MemberCodeCheckProperties();
            }
            this.MCCP.MainTube =
                new TubeProp(
                    Unit.ToDbLength(this.txtODM.Text),
                    Unit.ToDbLength(
                        this.txtThickM.Text
                    )
                );
            this.MCCP.EndI.CanLength = Unit.ToDbLength(Unit.ToDbLength(txtLengthI.Text));
            this.MCCP.EndI.StubTube.OutsideDiameter =
                Unit.ToDbLength(
                    this.txtODI.Text
                );
            this.MCCP.EndI.StubTube.WallThickness =
                Unit.ToDbLength(
                    this.txtThickI.Text
                );
            this.MCCP.EndJ.CanLength = Unit.ToDbLength(Unit.ToDbLength(txtLengthJ.Text));
            this.MCCP.EndJ.StubTube.OutsideDiameter =
                Unit.ToDbLength(
                    this.txtODJ.Text
                );
            this.MCCP.EndJ.StubTube.WallThickness =
                Unit.ToDbLength(
                    this.txtThickJ.Text
                );
            this.MCCP.Allowables.FY = Unit.ToDbStress(this.txtFy.Text);
            this.MCCP.EndI.Allowables.FY = Unit.ToDbStress(this.txtFyI.Text);
            this.MCCP.EndJ.Allowables.FY = Unit.ToDbStress(this.txtFyJ.Text);
            this.MCCP.MainE = Unit.ToDbStress(this.txtYoungM.Text);
            this.MCCP.EndI.EndLocation.Z =
                Unit.ToDbLength(
                    this.txtZI.Text
                );
            this.MCCP.EndJ.EndLocation.Z =
                Unit.ToDbLength(
                    this.txtZJ.Text
                );
            this.MCCP.EndI.CanLength =
                Unit.ToDbLength(
                    this.txtLengthI.Text
                );
            this.MCCP.EndJ.CanLength =
                Unit.ToDbLength(
                    this.txtLengthJ.Text
                );
            // Total length is both can lengths plus the main-length box, the inverse of the
            // subtraction in SetMemberProperties. For example, 1.5 + 2 + 16.5 gives 20.
            this.MCCP.TotalLength = this.MCCP.EndI.CanLength + this.MCCP.EndJ.CanLength +
                Unit.ToDbLength(
                    this.txtLengthM.Text
            );
            this.MCCP.UnbracedLengthY =
                Unit.ToDbLength(
                    this.txtUnbraceLY.Text
                );
            this.MCCP.UnbracedLengthZ =
                Unit.ToDbLength(
                    this.txtUnbracedLZ.Text
                );
            this.MCCP.KFactorY = double.Parse(txtKFactorY.Text);
            this.MCCP.KFactorZ = double.Parse(txtKFactorZ.Text);
            this.MCCP.LoadFactor = double.Parse(txtLoadFactor.Text);
            // For indices 0 to 3 the letter code is stored. For the custom entry the box value is
            // stored with a leading minus. For example, 0.85 is stored as "-0.85", which
            // SetMemberProperties turns back into 0.85.
            if(4 > cmbCmY.SelectedIndex) {
                this.MCCP.CMYTYP = this.SetCmType(this.cmbCmY.SelectedIndex);
            } else {
                this.MCCP.CMYTYP = "-" + this.txtCmy.Text;
            }
            if(4 > cmbCmZ.SelectedIndex) {
                this.MCCP.CMZTYP = this.SetCmType(this.cmbCmZ.SelectedIndex);
            } else {
                this.MCCP.CMZTYP = "-" + this.txtCmz.Text;
            }
            this.MCCP.UnderMudLine = this.chkPile.Checked;
            // Calculate is called with the stub flag so derived values such as MainFPEY and
            // MainKLORY, which Process uses, match the edited sizes and lengths.
            this.MCCP.Calculate(chkUseStub.Checked);
            this.MCCP.RingSpacing =
                Unit.ToDbLength(
                    this.txtRing.Text
                );
            return this.MCCP;
        }
        /// <summary>
        /// Indices 0 to 3 give A to D, and every other index gives E.
        /// </summary>
        private string SetCmType(int type) {
            if(0 == type) {
                return "A";
            } else if(1 == type) {
                return "B";
            } else if(2 == type) {
                return "C";
            } else if(3 == type) {
                return "D";
            } else {
                return "E";
            }
        }
        /// <summary>
        /// Exact matches A to D give 0 to 3. Any other string, including a numeric Cm value, gives
        /// 4. A null string throws, because Equals is called on it.
        /// </summary>
        private int GetCmType(string type) {
            if(type.Equals("A")) {
                return 0;
            } else if(type.Equals("B")) {
                return 1;
            } else if(type.Equals("C")) {
                return 2;
            } else if(type.Equals("D")) {
                return 3;
            } else {
                return 4;
            }
        }
        /// <summary>
        /// Reloads forces only when the spinner differs from previousLoadStep. SetForces updates
        /// previousLoadStep only after it finds forces, so a failed step is retried on the next
        /// call.
        /// </summary>
        private void SetForcesWhenNeeded() {
            int loadStep = this.getLoadStep();
            if(this.previousLoadStep != loadStep) {
                SetForces(loadStep);
            }
        }
        /// <summary>
        /// Forces are always reloaded. With the deformed option on, nodes are also set to their
        /// deformed positions for the step, MCCP is updated from the member, and the end Z boxes
        /// are refreshed with the new end elevations. A null member is looked up from the combo; if
        /// none is found, a message is shown.
        /// </summary>
        private void SetForcesAndDisplacements(DrGenericMember member) {
            int loadStep = this.getLoadStep();
            this.SetForces(loadStep);
            if(true == this.chkDeformed.Checked) {
                this.SetDisplacements(loadStep);
                if(null == member) {
                    member = this.GetMember();
                }
                if(null == member) {
                    DialogResult wrongMemberDr =
                        MessageBox.Show(
                            "Please select first a linear beam member for code check."
                        );
                    return;
                }
                this.MCCP.Update(member);
                this.txtZI.Text = ToDisplayString(
                    Unit.FromDbLength(this.MCCP.EndI.EndLocation.Z)
                );
                this.txtZJ.Text = ToDisplayString(
                    Unit.FromDbLength(this.MCCP.EndJ.EndLocation.Z)
                );
            }
        }
        private void SetDisplacements(int loadStep) {
            // A negative load step does nothing.
            if(0 > loadStep) {
                return;
            }
            DbScreen.Node.SetDeformed(loadStep);
        }
        /// <summary>
        /// Gets the member forces and sets the forces for code check.
        /// Be sure to set the member properties before calling this function because
        /// it relies on length values.
        /// </summary>
        private void SetForces(int loadStep) {
            if(0 > loadStep) {
                return;
            }
            // Without a selected member the boxes are left unchanged.
            DrGenericMember member = this.GetMember();
            if(null == member) {
                return;
            }
            this.txtLoadStep.Text = loadStep.ToString();
            // Steps past maxLoadStep are the two RSA combinations added in the load handler and
            // are labelled by name. Steps up to maxLoadStep index LoadStepTime directly.
            if(loadStep > this.maxLoadStep) {
                if(this.maxLoadStep + 1 == loadStep) {
                    this.txtTimeStep.Text = "Gravity+RSA";
                } else if(this.maxLoadStep + 2 == loadStep) {

                    this.txtTimeStep.Text = "Gravity-RSA";
                }
            } else {
                this.txtTimeStep.Text = ToDisplayString(this.LoadStepTime[loadStep]);
            }
            // The twelve entries are, for end I, axial, shear 1, shear 2, torsion, moment 1 and
            // moment 2 at indices 0 to 5, and the same six for end J at indices 6 to 11. A null
            // result leaves the boxes as they were and shows the message in the else branch.
            Double12D forces = this.PJF.GetForces(loadStep, member.ObjectNumber, false);
            Double12D forcesNominal = null;
            if(null != forces) {
                this.previousLoadStep = loadStep;
                // Lengths are read from the boxes, not from MCCP, which is why the member
                // properties must already be on screen.
                double canILength = Unit.ToDbLength(this.txtLengthI.Text);
                double canJLength = Unit.ToDbLength(this.txtLengthJ.Text);
                double memLength =
                    Unit.ToDbLength(this.txtLengthM.Text)
                        + canILength + canJLength;
                this.txtAxialI.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
                this.txtShear1I.Text = ToDisplayString(Unit.FromDbForce(forces.Data[1]));
                this.txtShear2I.Text = ToDisplayString(Unit.FromDbForce(forces.Data[2]));
                this.txtTorsionI.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[3])
                );
                this.txtMoment1I.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[4])
                );
                this.txtMoment2I.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[5])
                );

                this.txtAxialJ.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
                this.txtShear1J.Text = ToDisplayString(Unit.FromDbForce(forces.Data[7]));
                this.txtShear2J.Text = ToDisplayString(Unit.FromDbForce(forces.Data[8]));
                this.txtTorsionJ.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[9])
                );
                this.txtMoment1J.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[10])
                );
                this.txtMoment2J.Text = ToDisplayString(
                    Unit.FromDbMoment(forces.Data[11])
                );
                // With stub checking on, moments are carried from the ends to the nominal ends
                // over the can lengths, and only the four moment entries are displayed. Without
                // stubs the nominal moment boxes copy the end moments.
                if(this.chkUseStub.Checked) {
                    forcesNominal = CodeCheckUtil.GetForcesAtNominalEnds(
                        forces,
                        canILength,
                        canJLength,
                        memLength
                    );
                    this.txtMoment1IN.Text =
                        ToDisplayString(
                            Unit.FromDbMoment(
                                forcesNominal.Data[4]
                            )
                        );
                    this.txtMoment1JN.Text =
                        ToDisplayString(
                            Unit.FromDbMoment(
                                forcesNominal.Data[10]
                            )
                        );
                    this.txtMoment2IN.Text =
                        ToDisplayString(
                            Unit.FromDbMoment(
                                forcesNominal.Data[5]
                            )
                        );
                    this.txtMoment2JN.Text =
                        ToDisplayString(
                            Unit.FromDbMoment(
                                forcesNominal.Data[11]
                            )
                        );
                } else {
                    this.txtMoment1IN.Text = this.txtMoment1I.Text;
                    this.txtMoment1JN.Text = this.txtMoment1J.Text;
                    this.txtMoment2IN.Text = this.txtMoment2I.Text;
                    this.txtMoment2JN.Text = this.txtMoment2J.Text;
                }
                Double2D pressure = this.GetEndPressureFromScreen();
                double sf = DfEditMacro.GetBuoyancySF(
                        editMacro.GetLoadTotalFactorsAtLoadStep(loadStep)
                    );
                this.txtAxialFwoPI.Text =
                    ToDisplayString(
                        Unit.FromDbForce(
                            forces.Data[0] - sf * pressure.First
                        )
                    );
                this.txtAxialFwoPJ.Text =
                    ToDisplayString(
                        Unit.FromDbForce(
                            forces.Data[6] + sf * pressure.Second
                        )
                    );
            } else {
                MessageUtil.BadData("No data can be obtained for member " + 
                    member.Name + " at LS=" + loadStep.ToString() + 
                    ". Make sure the selected element is a linear beam and its member force are saved.");
            }
        }
        private Double2D GetEndPressureFromScreen() {
            return
                new Double2D() {
                    First = Unit.ToDbForce(this.txtEndPI.Text),
                    Second = Unit.ToDbForce(this.txtEndPJ.Text)
                };
        }
        /// <summary>
        /// A negative load factor is replaced by 1, while zero is kept. For example, -2 gives 1, 0
        /// gives 0 and 1.3 gives 1.3. Text that is not a number throws.
        /// </summary>
        private double GetLoadFactor() {
            double loadFactor = double.Parse(this.txtLoadFactor.Text);
            if(loadFactor < 0) {
                loadFactor = 1;
            }
            return loadFactor;
        }
        /// <summary>
        /// Rebuilds the twelve forces from the boxes, using the pressure-free axial values rather
        /// than the raw axial boxes. All entries are scaled by the load factor unless it is exactly
        /// 1.
        /// </summary>
        private Double12D GetModifiedForcesFromScreen() {
            Double12D forces = new Double12D();
            forces.Data[0] = Unit.ToDbForce(txtAxialFwoPI.Text);
            forces.Data[1] = Unit.ToDbForce(txtShear1I.Text);
            forces.Data[2] = Unit.ToDbForce(txtShear2I.Text);
            forces.Data[3] = Unit.ToDbMoment(txtTorsionI.Text);
            forces.Data[4] = Unit.ToDbMoment(txtMoment1I.Text);
            forces.Data[5] = Unit.ToDbMoment(txtMoment2I.Text);

            forces.Data[6] = Unit.ToDbForce(txtAxialFwoPJ.Text);
            forces.Data[7] = Unit.ToDbForce(txtShear1J.Text);
            forces.Data[8] = Unit.ToDbForce(txtShear2J.Text);
            forces.Data[9] = Unit.ToDbMoment(txtTorsionJ.Text);
            forces.Data[10] = Unit.ToDbMoment(txtMoment1J.Text);
            forces.Data[11] = Unit.ToDbMoment(txtMoment2J.Text);
            double loadFactor = this.GetLoadFactor();
            if(1 != loadFactor) {
                forces.Multiply(loadFactor);
            }
            return forces;
        }
        /// <summary>
        /// Starts from a copy of the factored forces and replaces only the four moment entries with
        /// the nominal-end boxes times the load factor. Axial, shear and torsion keep the factored
        /// values.
        /// </summary>
        private Double12D GetModifiedForcesNominalFromScreen(Double12D forces) {
            Double12D result = new Double12D(forces);
            double loadFactor = this.GetLoadFactor();
            result.Data[4] = Unit.ToDbMoment(txtMoment1IN.Text) * loadFactor;
            result.Data[5] = Unit.ToDbMoment(txtMoment2IN.Text) * loadFactor;

            result.Data[10] = Unit.ToDbMoment(txtMoment1JN.Text) * loadFactor;
            result.Data[11] = Unit.ToDbMoment(txtMoment2JN.Text) * loadFactor;
            return result;
        }



        private void SetPressureForce() {
            // Does nothing until a member has been loaded into MCCP.
            if(null == MCCP) {
                return;
            }
            // First and Second fill the end pressure boxes that SetForces uses. Third and Fourth
            // fill the H boxes. The buoyancy combo index comes straight from MCCP.FloodedType.
            Double4D pressures = this.GetPressureForce();
            this.txtEndPI.Text = ToDisplayString(Unit.FromDbForce(pressures.First));
            this.txtEndPJ.Text =
                ToDisplayString(Unit.FromDbForce(pressures.Second));
            this.txtEndPIH.Text =
                ToDisplayString(Unit.FromDbForce(pressures.Third));
            this.txtEndPJH.Text =
                ToDisplayString(Unit.FromDbForce(pressures.Fourth));
            this.cmbBuoy.SelectedIndex = this.MCCP.FloodedType;
        }
        private Double4D GetPressureForce() {
            // The hydro values come from the screen, so edited water levels and wave data change
            // the pressures.
            HydroParameters hydro = this.GetHydroParametersFromScreen();
            return
                MCCP.GetEndPressureForces(hydro);
        }

        private void cmbMember_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.Reprocess();
        }
        /// <summary>
        /// Order matters. Properties fill the length boxes and pressures fill the end pressure
        /// boxes, and SetForces reads both before Process reads everything back.
        /// </summary>
        private void Reprocess() {
            DrGenericMember member = this.GetMember();
            if(null == member) {
                DialogResult wrongMemberDr =
                    MessageBox.Show(
                        "Please select first a linear beam member for code check."
                    );
                return;
            }
            this.SetMemberProperties(member);
            this.SetPressureForce();
            this.SetForcesAndDisplacements(member);
            this.Process();
        }

        /// <summary>
        /// A new load step keeps the current property boxes, reloads forces (and displacements when
        /// the deformed option is on), then reruns the check.
        /// </summary>
        private void nudLoadStep_ValueChanged(object sender, System.EventArgs e) {
            this.SetForcesAndDisplacements(null);
            this.Process();
        }
        /// <summary>
        /// Loads the safety factors for the chosen case into the boxes. A non-null consistency
        /// message from the factors read back is shown to the user.
        /// </summary>
        private void cmbCase_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.grpCase.Text = "Case " + this.cmbCase.Text;
            this.SetSFAllowables();
            string sfMessage = this.GetSFAllowables().GetValuesConsistentMessage();
            if(null != sfMessage) {
                MessageBox.Show(sfMessage);
            }
        }
        /// <summary>
        /// Copies the four configured factors for the current case text into their boxes.
        /// </summary>
        private void SetSFAllowables() {
            CodeCheckFactors factors = this.ConfigFile.GetCodeCheckFactors(
                this.cmbCase.Text
            );
            this.txtAllowable.Text = factors.AllowableStressIF.ToString();
            this.txtSFAxialC.Text = factors.AxialCompressionSF.ToString();
            this.txtSFAxialT.Text = factors.AxialTensionSF.ToString();
            this.txtSFHoop.Text = factors.HoopCompressionSF.ToString();
        }
        /// <summary>
        /// Parses the four boxes into a new CodeCheckFactors, so edits there affect Process. Text
        /// that is not a number throws.
        /// </summary>
        private CodeCheckFactors GetSFAllowables() {
            return
                new CodeCheckFactors() {
                    AllowableStressIF = double.Parse(this.txtAllowable.Text),
                    AxialCompressionSF = double.Parse(this.txtSFAxialC.Text),
                    AxialTensionSF = double.Parse(this.txtSFAxialT.Text),
                    HoopCompressionSF = double.Parse(this.txtSFHoop.Text)
                };
        }
        private void Process() {
            try {
                if(null == GetMember()) {
                    return;
                }
                // Properties are rebuilt from the screen first, so user edits to sizes, lengths, K
                // factors and Cm are what the end pressures and the check use. This also reruns
                // Calculate for the derived values.
                MemberCodeCheckProperties props = this.GetMemberProperties();
                // Refreshes the pressure boxes from the rebuilt properties and current hydro
                // values before the pressures are used below.
                this.SetPressureForce();
                Double12D forces = this.GetModifiedForcesFromScreen();
                Double12D forcesNominal = this.GetModifiedForcesNominalFromScreen(
                    forces
                );
                Double4D endP = this.GetPressureForce();
                int loadStep = this.getLoadStep();
                // The rebuilt properties are handed to SetCalculated before any stresses are
                // computed.
                this.SetCalculated(props);
                CodeCheckFactors safetyFactors = this.GetSFAllowables();
                // The boolean marks which end each EndForce describes: true for I, false for J.
                EndForce endForceI = new EndForce(forces.EndI, 0.0, true);
                EndForce endForceJ = new EndForce(forces.EndJ, 0.0, false);
                EndForce endForceInominal =
                    new EndForce(forcesNominal.EndI, 0, true);
                EndForce endForceJnominal =
                    new EndForce(forcesNominal.EndJ, 0, false);
                EndStress endStressI = null;
                EndStress endStressJ = null;
                EndStress endStressINominal = null;
                EndStress endStressJNominal = null;
                int ls = this.getLoadStep();
                double sf = DfEditMacro.GetBuoyancySF(
                        editMacro.GetLoadTotalFactorsAtLoadStep(ls)
                    );
                // A scaled copy of the end pressures is used only for moving moments to the
                // nominal ends. The stub and main tube end stresses receive the unscaled Third and
                // Fourth values.
                Double4D endPex = new Double4D(endP);
                endPex.Multiply(sf);
                int hydrostaticType = this.ConfigFile.GetHydrostaticCheckType();
                // With stubs, end stresses use each end's stub tube and nominal stresses use the
                // main tube. The nominal moments come from GetMomentAtNominal, with the J end
                // value negated going in and Second negated coming out. Without stubs, the nominal
                // stresses are the same objects as the end stresses.
                if(this.chkUseStub.Checked) {
                    endStressI = new EndStress(
                        endForceI,
                        props.EndI.StubTube,
                        endP.Third,
                        hydrostaticType
                    );
                    endStressJ = new EndStress(
                        endForceJ,
                        props.EndJ.StubTube,
                        endP.Fourth,
                        hydrostaticType
                    );
                    double canILength = Unit.ToDbLength(txtLengthI.Text);
                    double canJLength = Unit.ToDbLength(txtLengthJ.Text);
                    double memLength =
                        Unit.ToDbLength(txtLengthM.Text) +
                        canILength + canJLength;
                    Double2D moment = CodeCheckUtil.GetMomentAtNominal(
                        endPex.Third,
                        canILength,
                        -endPex.Fourth,
                        canJLength,
                        memLength
                    );
                    endStressINominal = new EndStress(
                        endForceInominal,
                        props.MainTube,
                        moment.First,
                        hydrostaticType
                    );
                    endStressJNominal =
                        new EndStress(
                            endForceJnominal,
                            props.MainTube,
                            -moment.Second,
                            hydrostaticType
                        );
                } else {
                    endStressI = new EndStress(
                        endForceI,
                        props.MainTube,
                        endP.Third,
                        hydrostaticType
                    );
                    endStressJ = new EndStress(
                        endForceJ,
                        props.MainTube,
                        endP.Fourth,
                        hydrostaticType
                    );
                    endStressINominal = endStressI;
                    endStressJNominal = endStressJ;
                }
                this.SetStress(endStressI, endStressJ);
                this.SetStressNominal(endStressINominal, endStressJNominal);
                // Code 0 uses IrApi and code 1 uses IrApiRP2A22nd. Both take the same arguments,
                // with the other end's force last.
                int memberCodeCheckCode = CodeCheckUtil.MemberCodeCheckCode(this.cmbCode.Text);
                SetIRLabel(memberCodeCheckCode);
                IrApiBase ir = null;
                // An end with a can length above zero is checked against that end's allowables.
                // Otherwise a newly constructed IR is passed, so no stub-end check runs for that
                // end.
                if(props.EndI.CanLength > 0) {
                    if(memberCodeCheckCode == 0) {
                        ir = new IrApi(endStressI, props.EndI.Allowables, endForceI, safetyFactors, hydrostaticType, props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ, props.CMYTYP, props.CMZTYP, props.UnderMudLine, props.FloodedType,  true, endForceJ);
                    } else if(memberCodeCheckCode == 1) {
                        ir = new IrApiRP2A22nd(
                            endStressI, props.EndI.Allowables,
                            endForceI, safetyFactors, hydrostaticType,
                            props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ,
                            props.CMYTYP, props.CMZTYP,
                            props.UnderMudLine, props.FloodedType,  true, endForceJ
                        );
                    }
                    SetIRI(ir.IRS);
                } else {
                    SetIRI(new IR());
                }
                if(props.EndJ.CanLength > 0) {
                    if(memberCodeCheckCode == 0) {
                        ir = new IrApi(endStressJ, props.EndJ.Allowables, endForceJ, safetyFactors, hydrostaticType, props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ, props.CMYTYP, props.CMZTYP, props.UnderMudLine, props.FloodedType, false, endForceI);
                    } else if(memberCodeCheckCode == 1) {
                        ir = new IrApiRP2A22nd(
                            endStressJ, props.EndJ.Allowables,
                            endForceJ, safetyFactors, hydrostaticType,
                            props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ,
                             props.CMYTYP, props.CMZTYP,
                            props.UnderMudLine, props.FloodedType, false, endForceI
                        );
                    }
                    SetIRJ(ir.IRS);
                } else {
                    SetIRJ(new IR());
                }
                // Nominal ends are always checked, using the main Allowables and the nominal
                // forces and stresses.
                if(memberCodeCheckCode == 0) {
                    ir = new IrApi(endStressINominal, props.Allowables, endForceInominal, safetyFactors, hydrostaticType, props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ, props.CMYTYP, props.CMZTYP, props.UnderMudLine, props.FloodedType, true, endForceJnominal);
                } else if(memberCodeCheckCode == 1) {
                    ir = new IrApiRP2A22nd(
                        endStressINominal, props.Allowables,
                        endForceInominal, safetyFactors, hydrostaticType,
                        props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ,
                        props.CMYTYP, props.CMZTYP,
                        props.UnderMudLine, props.FloodedType, true, endForceJnominal
                    );
                }
                SetIRNominalI(ir.IRS);
                if(memberCodeCheckCode == 0) {
                    ir = new IrApi(endStressJNominal, props.Allowables, endForceJnominal, safetyFactors, hydrostaticType, props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ, props.CMYTYP, props.CMZTYP, props.UnderMudLine, props.FloodedType, false, endForceInominal);
                } else if(memberCodeCheckCode == 1) {
                    ir = new IrApiRP2A22nd(
                        endStressJNominal, props.Allowables,
                        endForceJnominal, safetyFactors, hydrostaticType,
                        props.MainFPEY, props.MainFPEZ, props.MainKLORY, props.MainKLORZ,
                         props.CMYTYP, props.CMZTYP,
                        props.UnderMudLine, props.FloodedType, false, endForceInominal
                    );
                }
                SetIRNominalJ(ir.IRS);
            } catch(Exception ex) {
                MessageUtil.BadData(
                    "Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace
                );
            }
        }
    }
}
#pragma warning restore 1591
