/*
 * Drives the joint code-check screen, from loading saved joint edits and unit labels through to
 * showing chord and brace forces for a chosen load step. Selecting a node picks the joint and
 * fills the chord list. Selecting a chord shows its section and refreshes the brace list.
 * Selecting a brace shows its geometry, loads forces for the current step and runs Process. The
 * handlers share the fields Joint, Chord, Brace, JntUpdates and lastLoadStep, and must run in that
 * order, because SetLoadData does nothing while Chord or Brace is still null.
 * GetBraceFromScreenData and GetChordFromScreenData read edited text back into copies of the
 * joint's members.
 */
using System;
using com.solvetix.CapView.Objects;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Forms;
using System.Collections;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Summary description for FrmJointCodeCheck.
    /// </summary>
    public partial class FrmJointCodeCheck : FrmJointCodeCheckFatigue
    {
        /// <summary>
        /// Order matters here: assigning SelectedIndex on a combo raises its SelectedIndexChanged
        /// event, so choosing the first node starts the whole node, chord and brace chain of
        /// handlers before this method returns.
        /// </summary>
        private void FrmJointCodeCheck_Load(object sender, System.EventArgs e)
        {
            // JntUpdates holds the saved edits for the load case, keyed by chord and brace name;
            // SetBraceToScreenData applies them when a brace is shown.
            FileCodeCheckJoint file = new FileCodeCheckJoint(LoadCaseUtil.GetLoadCaseFullName());
            JntUpdates = file.ReadAllData();

            // Each label's text gets the unit name plus a closing parenthesis appended, so every
            // unit label is finished once, here.
            string lengthUnit = Unit.GetLengthUnit() + ")";
            lblWaveHeight.Text += lengthUnit;
            lblWaveLength.Text += lengthUnit;
            lblWaterDepth.Text += lengthUnit;
            lblMudline.Text += lengthUnit;
            lblChordOD.Text += lengthUnit;
            lblChordThick.Text += lengthUnit;

            String stressUnit = Unit.GetStressUnit() + ")";
            lblChordFy.Text += stressUnit;

            String forceUnit = Unit.GetForceUnit() + ")";
            lblChordCapAF.Text += forceUnit;

            String momentUnit = Unit.GetMomentUnit() + ")";
            lblMomentY.Text += momentUnit;
            lblMomentZ.Text += momentUnit;

            lblVpA.Text += stressUnit;
            lblVpIPB.Text += stressUnit;
            lblVpOPB.Text += stressUnit;

            lblMIPB.Text += momentUnit;
            lblMOPB.Text += momentUnit;

            lblBraceOD.Text += lengthUnit;
            lblBraceThick.Text += lengthUnit;

            lblBraceCapAF.Text += forceUnit;

            lblGap2.Text += lengthUnit;

            lblVpaA.Text += stressUnit;

            lblPa.Text += forceUnit;
            lblPa2005.Text += forceUnit;
            lblMaIP2007.Text += momentUnit;
            lblMaOP2007.Text += momentUnit;
            lblLc.Text += lengthUnit;
            lblCanLength.Text += lengthUnit;
            lblTn.Text += lengthUnit;
            lblODp.Text += lengthUnit;

            lblBraceAF.Text += forceUnit;
            lblAxial.Text += forceUnit;
            lblIpMoment.Text += momentUnit;
            lblOopMoment.Text += momentUnit;

            InitializeData();

            // An RSM force file for the load case adds two steps past maxLoadStep; with
            // maxLoadStep 10 the spinner goes to 12, where 11 is Gravity+RSA and 12 is
            // Gravity-RSA, matching the text chosen in SetLoadData.
            int maxLoadStepNumber = maxLoadStep;
            if (LoadCaseUtil.RsmForceFileExist(editMacro.LoadCaseFoldername))
            {
                maxLoadStepNumber += 2;
                lblLoadDescription.Text = (maxLoadStep + 1).ToString() + "=Gravity+RSA" + ", " + (maxLoadStep + 2).ToString() + "=Gravity-RSA";
            }
            else
            {
                lblLoadDescription.Text = "Max=" + maxLoadStep.ToString();
            }
            nudLoadStep.Maximum = maxLoadStepNumber;

            cmbClassificationType.SelectedIndex = 0;

            cmbCase.Items.Clear();
            // A case is selected only when the config supplied at least one name, so an empty list
            // leaves cmbCase unselected and grpCase shows just "Case ".
            cmbCase.Items.AddRange(ConfigFile.GetCodeCheckCaseNames().ToArray());
            if (cmbCase.Items.Count > 0)
            {
                cmbCase.SelectedIndex = 0;
            }

            cmbGrouted.SelectedIndex = 0;

            // Hydro values go on screen before the node selection loads forces with them.
            HydroParam.Set(ConfigFile);
            ResetHydroParametersToScreen();

            // Only nodes whose IsCodeCheck is nonzero are offered; with none, cmbNode stays empty
            // and no joint is loaded.
            ArrayList nodeList = new ArrayList();
            foreach (DrNode node in DbNode.List.GetValueList())
            {
                if (node.IsCodeCheck != 0) nodeList.Add(node.Name);
            }

            cmbNode.Items.Clear();
            if (nodeList.Count > 0)
            {
                cmbNode.Items.AddRange(nodeList.ToArray());
                cmbNode.SelectedIndex = 0;
            }

            cmbCode.SelectedIndex = 0;
            grpCase.Text = "Case " + cmbCase.Text;

            // The stored code is applied by setting Text, which selects a matching item; if no
            // item matches, the index can end up -1, and the next check falls back to the first
            // code before SetCode runs.
            cmbCode.Items.Clear();
            cmbCode.Items.AddRange(CodeCheckUtil.JointCodeCheckNames());
            String code = ConfigFile.GetJointCodeCheckCode();

            cmbCode.SelectedIndex = 0;

            if (code != null && code.Length > 0)
            {
                cmbCode.Text = code;
            }
            if (cmbCode.SelectedIndex < 0 ) cmbCode.SelectedIndex = 0;

            SetCode();

            // Set last so that its change event reloads forces with the chord, brace and hydro
            // values already on screen; the value must lie within the spinner's Minimum and
            // Maximum or the assignment throws.
            nudLoadStep.Value = (decimal)ConfigFile.GetFirstLoadStep();
        }

        /// <summary>
        /// The current load step as an int, read by every force refresh in this class.
        /// </summary>
        public int getLoadStep()
        {
            return (int)nudLoadStep.Value;
        }

        /// <summary>
        /// Blank node text is ignored; otherwise the node and its joint replace the current ones,
        /// the grouted type comes from the joint, and the chord list is rebuilt before SetChord
        /// reselects the joint's current chord.
        /// </summary>
        private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbNode.Text != null && cmbNode.Text.Length > 0 )
            {
                node = DbScreen.Node.GetNodeWithError(cmbNode.Text);

                Joint = JointCodeCheckUtil.GetJoint(node);
                txtNodeNumber.Text = node.ObjectNumber.ToString();
                cmbGrouted.SelectedIndex = Joint.GroutedType;

                cmbChord.Items.Clear();
                cmbChord.Items.AddRange(Joint.GetPotentialChordNames());
           
                SetChord();
            }
        }

        /// <summary>
        /// Forwards the click unchanged to btnApply_Click.
        /// </summary>
        private void btnApply_Click1(object sender, System.EventArgs e)
        {
            btnApply_Click(sender, e);
        }

        /// <summary>
        /// Reselects the joint's current chord by name only when the joint has one; without a chord
        /// the chord and brace fields keep their old values.
        /// </summary>
        private void SetChord()
        {
            cmbGrouted.SelectedIndex = Joint.GroutedType;

            if (Joint.ChordNotNull())
            {
               SetChord(Joint.GetChord().Name);   
            }

        }

        /// <summary>
        /// Setting cmbChord.Text selects the matching item, which can raise
        /// cmbChord_SelectedIndexChanged, so the brace list may be rebuilt twice on one call.
        /// </summary>
        private void SetChord(String chordName)
        {
            Joint.SetChord(chordName);
            if (Joint.ChordNotNull())
            {
                cmbChord.Text = Joint.GetChord().Name;

                SetBrace();
            }
        }

        /// <summary>
        /// Selecting index 0 raises cmbBrace_SelectedIndexChanged, which shows the first brace and
        /// runs the check; with no braces nothing is selected and no check runs.
        /// </summary>
        private void SetBrace()
        {
            cmbBrace.Items.Clear();
            cmbBrace.Items.AddRange(Joint.GetBraceOnlyNames());
            if (cmbBrace.Items.Count > 0)
            {
                cmbBrace.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The joint is told the chord first, so that SetChordToScreenData and the rebuilt brace
        /// list work from the new chord.
        /// </summary>
        private void cmbChord_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Joint.SetChord(cmbChord.Text);
            SetChordToScreenData(cmbChord.Text);

            SetBrace();
        }

        /// <summary>
        /// Brace fields and the Brace field come first, because SetLoadData returns early while
        /// Brace is null; only then is the check run.
        /// </summary>
        private void cmbBrace_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetBraceToScreenData();
            SetLoadData();
            Process();
        }

        /// <summary>
        /// Reloads forces only when the step has changed since the last successful load, then runs
        /// the check again.
        /// </summary>
        private void tabIR_Click(object sender, System.EventArgs e)
        {
            SetLoadDataWhenNeeded();
            Process();
        }

        private void tabIR_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the tab click, a step change always reloads forces and load data before the
        /// check.
        /// </summary>
        private void nudLoadStep_ValueChanged(object sender, System.EventArgs e)
        {
            SetForces(getLoadStep(), -2);  // get x = -2
            SetLoadData();
            Process();
        }

        /// <summary>
        /// Returns null for a blank name or a failed lookup; on success the lookup leaves the
        /// member in DbScreen.GenericMember.GenMember, which is returned.
        /// </summary>
        private DrGenericMember GetMember(String braceName)
        {
            if (braceName == null || braceName.Length == 0)
            {
                return null;
            }
            if (!DbScreen.GenericMember.Get(braceName))
            {
                return null;
            }
            return DbScreen.GenericMember.GenMember;
        }



        private void SetChordToScreenData(String cmbChordText)
        {
            Chord = Joint.GetBrace(cmbChordText);

            if (Chord == null)
            {
                return;
            }

            txtChordOD.Text = ToDisplayString(Unit.FromDbLength(Chord.Tube.OutsideDiameter));
            txtChordThick.Text = ToDisplayString(Unit.FromDbLength(Chord.Tube.WallThickness));

            txtChordFy.Text = ToDisplayString(Unit.FromDbStress(Chord.Fy));
            txtTn.Text = ToDisplayString(Unit.FromDbLength(Chord.GetTn()));
            txtODp.Text = ToDisplayString(Unit.FromDbLength(Chord.TubeInner.OutsideDiameter));
            txtTp.Text = ToDisplayString(Unit.FromDbLength(Chord.TubeInner.WallThickness));
            memChord = DbGenericMember.GetGenericMember(cmbChordText);

            MemberCan can = null;
            if (memChord.NodeI.Equals(cmbNode.Text))
            {
                can = memChord.CanI;
            }
            else if (memChord.NodeJ.Equals(cmbNode.Text))
            {
                can = memChord.CanJ;
            }

            txtCanLength.Text = ToDisplayString(Unit.FromDbLength(can.Length));

            txtChordNumber.Text = Chord.SeaStarNumber.ToString();

            SetForces(getLoadStep(), -2);  // get x = -2
        }

        /// <summary>
        /// BraceToJntFlexElements maps a brace name to at most one member, so the list holds zero
        /// or one name, selected when present.
        /// </summary>
        private void SetJointBraceCmb(CodeCheckBrace brace)
        {
            cmbJtBrace.Items.Clear();
            DrGenericMember member = (DrGenericMember)Joint.BraceToJntFlexElements[brace.Name];
            if (member != null )
            {
                cmbJtBrace.Items.Add(member.Name);
            }
            if (cmbJtBrace.Items.Count > 0)
            {
                cmbJtBrace.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Saved edits are looked up by chord and brace name joined with "+", e.g. chord "C1" and
        /// brace "B2" give "C1+B2". When found, they update the joint and brace before anything is
        /// displayed, and the chord size fields are refreshed to match.
        /// </summary>
        private void SetBraceToScreenData()
        {
            Brace = Joint.GetBrace(cmbBrace.Text);

            if (Brace == null)
            {
                return;
            }

            SetJointBraceCmb(Brace);

            cmbClassificationType.SelectedIndex = Joint.JointClassificationType;

            CodeCheckBrace chord = Joint.GetChord();
            CodeCheckJointData jd = (CodeCheckJointData) JntUpdates[chord.Name + "+" + Brace.Name];

            if (jd != null)
            {
                Joint.Update(jd);
                txtChordOD.Text = ToDisplayString(Unit.FromDbLength(chord.Tube.OutsideDiameter));
                txtChordThick.Text = ToDisplayString(Unit.FromDbLength(chord.Tube.WallThickness));
                txtTn.Text = ToDisplayString(Unit.FromDbLength(Chord.Tn));
                
                Brace.Update(jd);
           }

            txtBraceOD.Text = ToDisplayString(Unit.FromDbLength(Brace.Tube.OutsideDiameter));
            txtBraceThick.Text = ToDisplayString(Unit.FromDbLength(Brace.Tube.WallThickness));
            txtBraceNumber.Text = Brace.SeaStarNumber.ToString();

            SetClassificationDataToScreen(Brace);

            txtGap2.Text = ToDisplayString(Unit.FromDbLength(Brace.GetGapTo2ndBrace()));
            txtGap3.Text = ToDisplayString(Unit.FromDbLength(Brace.GetGapTo3rdBrace()));
            txtAngle.Text = ToDisplayString(Brace.Angle);
            txtLc.Text = ToDisplayString(Unit.FromDbLength(Brace.LcECL));

            // Tau, beta and gamma are filled only when a chord is already set, since they are
            // computed from the chord and brace together.
            GetSFAllowables();

            if (Chord != null)
            {
                ChordAndBrace chordBrace = new ChordAndBrace(Chord, Brace);
                SetReadOnlyFields(chordBrace);
            }
        }

        /// <summary>
        /// Shows the ratios that ChordAndBrace derives from the pair; these boxes are outputs, not
        /// inputs.
        /// </summary>
        private void SetReadOnlyFields(ChordAndBrace chordBrace)
        {
            txtTau.Text = ToDisplayString(chordBrace.TAU);
            txtBeta.Text = ToDisplayString(chordBrace.BETA);
            txtGamma.Text = ToDisplayString(chordBrace.GAMMA);
        }

        /// <summary>
        /// Shows the brace's four joint-type percentages from JTP1, then the type text the brace
        /// derives.
        /// </summary>
        private void SetClassificationDataToScreen(CodeCheckBrace brace)
        {
            SetClassificationDataToScreen(brace.JTP1);
            txtBraceType.Text = brace.GetBraceType();
        }

        private void SetClassificationDataToScreen(JointTypeInPercentage jtp)
        {
            txtPercentK2.Text = ToDisplayString(jtp.PercentKBrace2);
            txtPercentK3.Text = ToDisplayString(jtp.PercentKBrace3);
            txtPercentX.Text = ToDisplayString(jtp.PercentXBrace);
            txtPercentT.Text = ToDisplayString(jtp.PercentTBrace);
        }

        /// <summary>
        /// lastLoadStep only changes once SetLoadData(int) passes its guards, so while Chord or
        /// Brace is null every call retries the load.
        /// </summary>
        private void SetLoadDataWhenNeeded()
        {
            int lstep = getLoadStep();
            if (lastLoadStep != lstep)
            {
                SetForces(lstep, -2);  // get x = -2 
                SetLoadData(lstep);

                SetJointClassification(cmbClassificationType.SelectedIndex);
            }
        }

        private void SetLoadData()
        {
            int lstep = getLoadStep();
            SetLoadData(lstep);
            SetJointClassification(cmbClassificationType.SelectedIndex);
        }

        /// <summary>
        /// Steps up to maxLoadStep show their time from LoadStepTime. With maxLoadStep 10, step 11
        /// shows Gravity+RSA and step 12 shows Gravity-RSA. A higher step leaves the text
        /// unchanged. Negative steps and a missing chord or brace return before anything changes.
        /// </summary>
        private void SetLoadData(int loadStep)
        {
            if (loadStep < 0)
            {
                return;
            }

            if (Chord == null || Brace == null)
            {
                return;
            }

            if (loadStep > maxLoadStep)
            {
                if (loadStep == maxLoadStep + 1)
                {
                    txtTimeStep.Text = "Gravity+RSA";
                }
                else if (loadStep == maxLoadStep + 2)
                {
                    txtTimeStep.Text = "Gravity-RSA";
                }
            }
            else
            {
                txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]);
            }

            // Recorded before the force work, so SetLoadDataWhenNeeded treats this step as loaded
            // even when no forces are found for it.
            lastLoadStep = loadStep;

            HydroParameters hp = GetHydroParametersFromScreen();
            // The buoyancy factor comes from the total load factors at this step and is used for
            // both the chord and brace forces below.
            double waterSF = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));

            CodeCheckChordBracePair ccBracePair = new CodeCheckChordBracePair(Chord, Brace);

            double allChordAxialForceInPipeOri = 0;
            Double3D chordForces = null;

#region       =========  Chord forces
            // The other-chord boxes are cleared first, so they stay blank when there are no chord
            // forces or no other chord.
            Double12D chordFrc12 = PJF.GetForces(loadStep, Chord.SeaStarNumber, false);

            txtOCAxialF.Text = "";
            txtOCMoment1.Text = "";
            txtOCMoment2.Text = "";
            if (chordFrc12 != null)
            {
                              
                chordForces = Chord.GetChordCodeCheckForces(hp, chordFrc12, waterSF, true);

                // Moments are resolved into the plane of this chord and brace pair; X fills the
                // first moment box and Y the second.
                Double2D chordIOPMomentsInPipeOri = ccBracePair.GetPlaneMomentsInChord(chordForces.Second, chordForces.Third);
                // ==============   Compare to other chord force
                if (Joint.OtherChord != null)
                {
                    Double12D OtherChordFrc12 = PJF.GetForces(loadStep, Joint.OtherChord.SeaStarNumber, false);

                    Double3D OtherChordForces = Joint.OtherChord.GetChordCodeCheckForces(hp, OtherChordFrc12, waterSF, true);

                    CodeCheckChordBracePair ccBracePair2 = new CodeCheckChordBracePair(Joint.OtherChord, Brace);

                    Double2D OtherChordIOPMomentsInPipeOri = ccBracePair2.GetPlaneMomentsInOtherChord(OtherChordForces.Second, OtherChordForces.Third);

                    txtOCAxialF.Text = ToDisplayString(Unit.FromDbForce(OtherChordForces.First));
                    txtOCMoment1.Text = ToDisplayString(Unit.FromDbMoment(OtherChordIOPMomentsInPipeOri.X));
                    txtOCMoment2.Text = ToDisplayString(Unit.FromDbMoment(OtherChordIOPMomentsInPipeOri.Y));

                    // With averaging on, the axial force and both moments become the mean of the
                    // two chords; e.g. axial 100 and 60 gives 80. The other chord's own values are
                    // still shown unaveraged.
                    if (chkAverage.Checked)
                    {
                        chordForces.First = (chordForces.First + OtherChordForces.First) / 2.0;
                        chordIOPMomentsInPipeOri.X = (chordIOPMomentsInPipeOri.X + OtherChordIOPMomentsInPipeOri.X) / 2.0;
                        chordIOPMomentsInPipeOri.Y = (chordIOPMomentsInPipeOri.Y + OtherChordIOPMomentsInPipeOri.Y) / 2.0;
                    }

                }

                // Axial force is scaled by the chord's net-to-total area ratio and moments by its
                // inertia ratio; e.g. a 0.8 area ratio turns 500 into 400.
                double chordCrossAreaRatio = Chord.GetNetAreaOfChordToTotal();
                double chordIRatio = Chord.GetMomentInertiaOfChordToTotal();
                allChordAxialForceInPipeOri = chordForces.First * chordCrossAreaRatio;

                txtChordAxialF.Text = ToDisplayString(Unit.FromDbForce(allChordAxialForceInPipeOri));

                txtMoment1.Text = ToDisplayString(Unit.FromDbMoment(chordIOPMomentsInPipeOri.X * chordIRatio));
                txtMoment2.Text = ToDisplayString(Unit.FromDbMoment(chordIOPMomentsInPipeOri.Y * chordIRatio));

                if (Chord.IEndToJoint)
                {
                    txtCapAxialF.Text = ToDisplayString(Unit.FromDbForce(-chordFrc12.Data[0] * chordCrossAreaRatio));
                }
                else
                {
                    txtCapAxialF.Text = ToDisplayString(Unit.FromDbForce(chordFrc12.Data[6] * chordCrossAreaRatio));
                }
            }

#endregion

#region         ==========  Brace forces
            // Brace forces follow the chord path but take no area or inertia scaling. Its boxes
            // are not cleared, so earlier values stay when no forces are found.
            Double12D braceFrc12 = PJF.GetForces(loadStep, Brace.SeaStarNumber, false);

            if (braceFrc12 != null)
            {
                Double3D braceForces = Brace.GetBraceCodeCheckForces(hp, braceFrc12, waterSF, true);

                Double2D braceIOPMomentsInPipeOri = ccBracePair.GetPlaneMomentsInBrace(braceForces.Second, braceForces.Third);
                txtBraceAxialF.Text = ToDisplayString(Unit.FromDbForce(braceForces.First));
                txtMIPB.Text = ToDisplayString(Unit.FromDbMoment(braceIOPMomentsInPipeOri.X));
                txtMOPB.Text = ToDisplayString(Unit.FromDbMoment(braceIOPMomentsInPipeOri.Y));

                if (Brace.IEndToJoint)
                {
                    txtBraceCapAF.Text = ToDisplayString(Unit.FromDbForce(-braceFrc12.Data[0]));
                }
                else
                {
                    txtBraceCapAF.Text = ToDisplayString(Unit.FromDbForce(braceFrc12.Data[6]));
                }
                
            }

#endregion
        }

        /// <summary>
        /// Returns null for a blank brace name; otherwise copies the joint's brace through the
        /// constructor and overwrites it with the edited text. Double.Parse uses the current
        /// culture and throws on text that is not a number. It also refreshes txtBraceType from the
        /// edited percentages as a side effect.
        /// </summary>
        private CodeCheckBrace GetBraceFromScreenData()
        {
            if (cmbBrace.Text == null || cmbBrace.Text.Trim().Length == 0)
            {
                return null;
            }

            CodeCheckBrace brace = new CodeCheckBrace(Joint.GetBrace(cmbBrace.Text));

            brace.Tube.OutsideDiameter = Unit.ToDbLength(txtBraceOD.Text);
            brace.Tube.WallThickness = Unit.ToDbLength(txtBraceThick.Text);

            brace.JTP1.PercentKBrace2 = Double.Parse(txtPercentK2.Text);
            brace.JTP1.PercentKBrace3 = Double.Parse(txtPercentK3.Text);
            brace.JTP1.PercentXBrace = Double.Parse(txtPercentX.Text);
            brace.JTP1.PercentTBrace = Double.Parse(txtPercentT.Text);

            brace.SetGapTo2ndBrace(Unit.ToDbLength(txtGap2.Text));
            brace.SetGapTo3rdBrace(Unit.ToDbLength(txtGap3.Text));

            brace.Angle = Double.Parse(txtAngle.Text);

            brace.LcECL = Unit.ToDbLength(txtLc.Text);

            txtBraceType.Text = brace.GetBraceType();

            return brace;
        }

        /// <summary>
        /// Copies the joint's member for the chord name and overwrites outer and inner tube sizes
        /// and Fy from the text boxes. Tn and can length are left as copied.
        /// </summary>
        private CodeCheckBrace GetChordFromScreenData()
        {
            if (cmbChord.Text == null || cmbChord.Text.Trim().Length == 0)
            {
                return null;
            }

            CodeCheckBrace chord = new CodeCheckBrace(Joint.GetBrace(cmbChord.Text));

            chord.Tube.OutsideDiameter = Unit.ToDbLength(txtChordOD.Text);
            chord.Tube.WallThickness = Unit.ToDbLength(txtChordThick.Text);

            chord.TubeInner.OutsideDiameter = Unit.ToDbLength(txtODp.Text);
            chord.TubeInner.WallThickness = Unit.ToDbLength(txtTp.Text);
            chord.Fy = Unit.ToDbStress(txtChordFy.Text);

            return chord;
        }

        /// <summary>
        /// Code 4 selects one set of equation and table references and any other code the other
        /// set; the group title always shows the selected code's name.
        /// </summary>
        private void SetLabels(int ccCode)
        {
            grpAll2007.Text = cmbCode.Text;

            if (ccCode == 4)
            {
                lblUR1.Text = "UR1 (Eq. 7.6)";
                grpQf.Text = "Qf Values(Sec 7.3.4) for Controlling Cases";
                grpQuV.Text = "Qu Values (Table 7.2) for Controlling Cases";
                grpQuR.Text = "Qu Reference Values (Table 7.4)";

                LblAA.Text = "A*A (Eq. 7.4)";
                lblPaN.Text = "Pa / (Pa)c of Eq. 7.5 (Applied to Pa(T/Y) and Pa(X)";
            }
            else
            {
                lblUR1.Text = "UR1 (Eq. 4.3.5)";
                grpQf.Text = "Qf Values(Sec 4.3.4) for Controlling Cases";
                grpQuV.Text = "Qu Values (Table 4.3-1) for Controlling Cases";
                grpQuR.Text = "Qu Reference Values (Table 4.5.1)";

                LblAA.Text = "A*A (Eq. 4.3.3)";
                lblPaN.Text = "Pa / (Pa)c of Eq. 4.3.4 (Applied to Pa(T/Y) and Pa(X)";
            }
        }
    }




}
