using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckASCE10I:FrmIndividualCodeCheck
    {
        /// <summary>
        /// Compares the axial force with the total shear capacity of the bolts at each end that has
        /// AutoComputeCode 1. The sign of the force is dropped, so tension and compression are
        /// treated alike.
        /// </summary>
        private static void ProcessS4d3d2(SortedList results, ASCE10MemberCCData memCC, double axialForce)
        {
            double ad = Math.Abs(axialForce);
            // A zero force needs no bolts, so the method returns before either end is looked at.
            if (ad <= 0.0)
            {
                return;
            }
            if (memCC.ConnectionI.AutoComputeCode == 1)
            {
                double strength = memCC.ConnectionI.GetBoltShearStrengthInKipForThroughThreadss();
                // A non-positive bolt strength skips the check for that end. This also keeps d2
                // and the bolt-count message from dividing by zero.
                if (strength > 0.0)
                {
                    int n = memCC.ConnectionI.NoOfBolts;
                    double avl = n * strength;
                    if (ad > avl)
                    {
                        // Ratio of demand to the shear capacity of the bolts present. For example,
                        // 30 kip on 4 bolts of 5 kip gives avl = 20 and d2 = 1.5. The message then
                        // reports 6 bolts, the force over one bolt's strength rounded up.
                        double d2 = ad/avl;
                        UpdateMaximumDoubleString(results, "MinNoOfBolts", new DoubleString(d2, "S4.3.2-i"));
                        AddWarningMessage(results, "S4.3.2-i: Minimun number of bolts " + ((int) Math.Ceiling(ad / strength)) + " > available number of the bolts " + n + ".");
                    }
                }
            }
            // The J end is checked on its own only when JMirrorToI is not 1. Its ratio goes to the
            // same MinNoOfBolts key, tagged "S4.3.2-j", so whichever end has the higher ratio can
            // take that key.
            if (memCC.JMirrorToI != 1 && memCC.ConnectionJ.AutoComputeCode == 1)
            {
                double strength = memCC.ConnectionJ.GetBoltShearStrengthInKipForThroughThreadss();
                if (strength > 0.0)
                {
                    int n = memCC.ConnectionJ.NoOfBolts;
                    double avl = n * strength;
                    if (ad > avl)
                    {
                        double d2 = ad / avl;
                        UpdateMaximumDoubleString(results, "MinNoOfBolts", new DoubleString(d2, "S4.3.2-j"));
                        AddWarningMessage(results, "S4.3.2-j: Minimun number of bolts " + ((int) Math.Ceiling(ad / strength)) + " > available number of the bolts " + n + ".");
                    }
                }
            }
        }
        /// <summary>
        /// Checks bearing stress at each qualifying end. The connection returns a pair: X is the
        /// bearing stress and Y is the limit that the message labels 1.5 * Fu.
        /// </summary>
        private static void ProcessS4d4(SortedList results, IASCE10 sec,ASCE10MemberCCData memCC, double axialForce)
        {
            if (Math.Abs(axialForce) <= 0.0)
            {
                return;
            }
            if (memCC.ConnectionI.AutoComputeCode != 1 && (memCC.JMirrorToI == 1 || memCC.ConnectionJ.AutoComputeCode!=1))
            {
                return;
            }
            double fu = memCC.GetFu();
            // The section's minimum thickness is worked out once and used for both ends.
            double minthickness = sec.GetMinimumThickness();
            if (memCC.ConnectionI.AutoComputeCode == 1)
            {
                Double2D forcePer2Bearing = memCC.ConnectionI.GetBearingStressesS4d4(fu, minthickness, axialForce);
                if (forcePer2Bearing != null)
                {
                    if (forcePer2Bearing.X > forcePer2Bearing.Y)
                    {
                        // The stored stresses are divided by 144 before they are shown in the
                        // units the message names.
                        AddWarningMessage(results, "S4.4-i: Bearing stress (" + ((forcePer2Bearing.X / 144)).ToDisplayStringShort() + " ksi) > 1.5 * Fu (" + ((forcePer2Bearing.Y / 144)).ToDisplayStringShort() + " ksi).");
                    }
                    // The ratio X / Y is recorded even when it is below 1, not only when a warning
                    // is raised. For example, X = 72 and Y = 60 add a warning and give a ratio of
                    // 1.2, while X = 30 and Y = 60 give 0.5 with no warning.
                    UpdateMaximumDoubleString(results, "URmax", new DoubleString(forcePer2Bearing.X / forcePer2Bearing.Y, "S4.4-I"));
                }
            }
            if (memCC.JMirrorToI != 1 && memCC.ConnectionJ.AutoComputeCode == 1)
            {
                Double2D forcePer2Bearing = memCC.ConnectionJ.GetBearingStressesS4d4(fu, minthickness, axialForce);
                if (forcePer2Bearing != null)
                {
                    if (forcePer2Bearing.X > forcePer2Bearing.Y)
                    {
                        AddWarningMessage(results, "S4.4-j: Bearing stress (" + ((forcePer2Bearing.X/144)).ToDisplayStringShort() + " ksi) > 1.5 * Fu (" + ((forcePer2Bearing.Y/144)).ToDisplayStringShort() + " ksi).");
                    }
                    UpdateMaximumDoubleString(results, "URmax", new DoubleString(forcePer2Bearing.X / forcePer2Bearing.Y, "S4.4-J"));
                }
            }
        }

        /// <summary>
        /// Runs the end- and edge-distance checks (S4.5.1/S4.5.3) and then the hole-spacing check
        /// (S4.5.2). It uses the same end gate as ProcessS4d4 but, unlike it, does not return early
        /// on a zero axial force.
        /// </summary>
        private static void ProcessS4d5(SortedList results, IASCE10 sec, ASCE10MemberCCData memCC, double axialForce)
        {
            if (memCC.ConnectionI.AutoComputeCode != 1 && (memCC.JMirrorToI == 1 || memCC.ConnectionJ.AutoComputeCode != 1))
            {
                return;
            }
            double fu = memCC.GetFu();
            double minthickness = sec.GetMinimumThickness();
            // Stressed members use the force-dependent minimum distances. Members with MemberType
            // 3 use the thickness-only minimum. Any other member skips the distance check but
            // still gets the spacing check below.
            if (memCC.IsAStressedMember())
            {
                ProcessS4d5d1ForStressedMember(results, sec, memCC, axialForce, fu, minthickness);
            }else if (memCC.MemberType == 3)
            {
                ProcessS4d5d1ForRedundantMember(results, sec, memCC);
            }
            ProcessS4d5d2(results, sec, memCC, axialForce, fu, minthickness);
        }

        /// <summary>
        /// Compares the minimum longitudinal hole spacing that the connection derives from force,
        /// Fu and thickness with the effective spacing it actually has, at each qualifying end.
        /// </summary>
        private static void ProcessS4d5d2(SortedList results, IASCE10 sec, ASCE10MemberCCData memCC, double axialForce, double fu, double t)
        {
            if (memCC.ConnectionI.AutoComputeCode == 1)
            {
                double smin = memCC.ConnectionI.GetS4d5d2smin(axialForce, fu, t);
                // A non-positive smin is taken to mean there is no requirement, and the spacing
                // comparison is skipped.
                if (smin > 0)
                {
                    double s = memCC.ConnectionI.GetEffective1LongitudinalHoleSpacing();
                    if (smin > s)
                    {
                        // Stored lengths are multiplied by 12 so that they match the inch label in
                        // the message.
                        AddWarningMessage(results, "S4.5.2-i: smin (=" + (smin*12).ToDisplayStringShort() + " in) > s (=" + (s*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
            if (memCC.JMirrorToI != 1 && memCC.ConnectionJ.AutoComputeCode == 1)
            {
                double smin = memCC.ConnectionJ.GetS4d5d2smin(axialForce, fu, t);
                if (smin > 0)
                {
                    double s = memCC.ConnectionJ.GetEffective1LongitudinalHoleSpacing();
                    if (smin > s)
                    {
                        AddWarningMessage(results, "S4.5.2-j: smin (=" + (smin * 12).ToDisplayStringShort() + " in) > s (=" + (s*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
        }

        /// <summary>
        /// X of the returned pair is the minimum end distance, compared with eDistanceToEnd. Y is
        /// the minimum edge distance, compared with fDistanceToToEdge. The two tests are
        /// independent, so one end can add zero, one or two warnings.
        /// </summary>
        private static void ProcessS4d5d1ForStressedMember(SortedList results, IASCE10 sec, ASCE10MemberCCData memCC, double axialForce, double fu, double t)
        {
            if (memCC.ConnectionI.AutoComputeCode == 1)
            {
                Double2D min4D1 = memCC.ConnectionI.GetS4d5d1ForStressedMember(axialForce, fu, t);
                // A null pair means the connection gave no minimums, and that end adds no
                // messages.
                if (min4D1 != null)
                {
                    if (min4D1.X > memCC.ConnectionI.eDistanceToEnd)
                    {
                        AddWarningMessage(results, "S4.5.1-i: emin (=" + (min4D1.X*12).ToDisplayStringShort() + " in) > e (=" + (memCC.ConnectionI.eDistanceToEnd*12).ToDisplayStringShort() + " in).");
                    }
                    if (min4D1.Y > memCC.ConnectionI.fDistanceToToEdge)
                    {
                        AddWarningMessage(results, "S4.5.3-i: fmin (=" + (min4D1.Y*12).ToDisplayStringShort() + " in) > f (=" + (memCC.ConnectionI.fDistanceToToEdge*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
            if (memCC.JMirrorToI != 1 && memCC.ConnectionJ.AutoComputeCode == 1)
            {
                Double2D min4D1 = memCC.ConnectionJ.GetS4d5d1ForStressedMember(axialForce, fu, t);
                if (min4D1 != null)
                {
                    if (min4D1.X > memCC.ConnectionJ.eDistanceToEnd)
                    {
                        AddWarningMessage(results, "S4.5.1-j: emin (=" + (min4D1.X*12).ToDisplayStringShort() + " in) > e (=" + (memCC.ConnectionJ.eDistanceToEnd*12).ToDisplayStringShort() + " in).");
                    }
                    if (min4D1.Y > memCC.ConnectionJ.fDistanceToToEdge)
                    {
                        AddWarningMessage(results, "S4.5.3-j: fmin (=" + (min4D1.Y*12).ToDisplayStringShort() + " in) > f (=" + (memCC.ConnectionJ.fDistanceToToEdge*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
        }
        /// <summary>
        /// Has the same X/Y comparisons as the stressed-member version, but the minimums depend
        /// only on the section's minimum thickness and not on force or Fu. For that reason the
        /// thickness is read here rather than passed in.
        /// </summary>
        private static void ProcessS4d5d1ForRedundantMember(SortedList results, IASCE10 sec, ASCE10MemberCCData memCC)
        {
            double minthickness = sec.GetMinimumThickness();
            if (memCC.ConnectionI.AutoComputeCode == 1)
            {
                Double2D min4D1 = memCC.ConnectionI.GetS4d5d1ForRedundantMember(minthickness);
                if (min4D1 != null)
                {
                    if (min4D1.X > memCC.ConnectionI.eDistanceToEnd)
                    {
                        AddWarningMessage(results, "S4.5.1-i: emin (=" + (min4D1.X*12).ToDisplayStringShort() + " in) > e (=" + (memCC.ConnectionI.eDistanceToEnd*12).ToDisplayStringShort() + " in).");
                    }
                    if (min4D1.Y > memCC.ConnectionI.fDistanceToToEdge)
                    {
                        AddWarningMessage(results, "S4.5.3-i: fmin (=" + (min4D1.Y*12).ToDisplayStringShort() + " in) > f (=" + (memCC.ConnectionI.fDistanceToToEdge*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
            if (memCC.JMirrorToI != 1 && memCC.ConnectionJ.AutoComputeCode == 1)
            {
                Double2D min4D1 = memCC.ConnectionJ.GetS4d5d1ForRedundantMember(minthickness);
                if (min4D1 != null)
                {
                    if (min4D1.X > memCC.ConnectionJ.eDistanceToEnd)
                    {
                        AddWarningMessage(results, "S4.5.1-j: emin (=" + (min4D1.X*12).ToDisplayStringShort() + " in) > e (=" + (memCC.ConnectionJ.eDistanceToEnd*12).ToDisplayStringShort() + " in).");
                    }
                    if (min4D1.Y > memCC.ConnectionJ.fDistanceToToEdge)
                    {
                        AddWarningMessage(results, "S4.5.3-j: fmin (=" + (min4D1.Y*12).ToDisplayStringShort() + " in) > f (=" + (memCC.ConnectionJ.fDistanceToToEdge*12).ToDisplayStringShort() + " in).");
                    }
                }
            }
        }

        /// <summary>
        /// Builds the result list for one load step. LoadStep, AxialForce and AxialStress are
        /// always present. After that, URmax is seeded and the checks run in a fixed order.
        /// </summary>
        public static SortedList ProcessChapter3(ASCE10MemberCCData memCC, Sec6Forces secForces, int loadStep, ArrayList forces5, SecAISC sec, double aSIF, WriteData wd, UnitSystem unit)
        {
            SortedList results = new SortedList();
            results.Add("LoadStep", loadStep);
            results.Add("AxialForce", secForces.Pr);
            // The axial stress is Pr divided by the gross area. An Ag of zero gives an infinite or
            // NaN value rather than an exception, because this is double division.
            results.Add("AxialStress", secForces.Pr/memCC.Ag);
            // SpecialCheckType 3 records "No Check" with a value of -0.02 and returns at once, so
            // no Section 4 or Section 3 check runs.
            if (memCC.SpecialCheckType == 3)
            {
                UpdateMaximumDoubleString(results, "URmax", new DoubleString(-0.02, "No Check"));
                return results;
            }
            // URmax starts negative, at -0.01 tagged "UR0". Any real non-negative ratio passed in
            // later is larger than this seed.
            UpdateMaximumDoubleString(results, "URmax", new DoubleString(-0.01, "UR0"));
            // The Section 4 connection checks run before any Section 3 check. Their warnings and
            // ratios therefore stay in the list even if a Section 3 routine ends the processing
            // early.
            ProcessS4d3d2(results, memCC, secForces.Pr);
            ProcessS4d4(results, (IASCE10) sec, memCC, secForces.Pr);
            ProcessS4d5(results, (IASCE10) sec, memCC, secForces.Pr);
            // Each Section 3 routine returns false to stop the chain. When that happens, the
            // results gathered so far are returned as they are.
            if (!ProcessS3d3(results, (IASCE10) sec, memCC.IsExposedToSoil, wd, unit))
            {
                return results;
            }
            if (!ProcessS3d4(results, sec, secForces, memCC, wd, unit))
            {
                return results;
            }
            // The S3.7 and S3.10 checks run only for section types 3 and 17. If S3.7 fails, both
            // S3.10 and the X-brace check are skipped.
            if (sec.SecType == 3 || sec.SecType == 17)
            {
                if (!ProcessS3d7(results, sec, secForces, memCC, wd))
                {
                    return results;
                }
                ProcessS3d10(results, sec, secForces, memCC, wd, unit);
            }
            CheckXBraceAdequacy(results, secForces, memCC, wd);
            return results;
        }

        /// <summary>
        /// WarningMessages is a static collection, so a given text is shown once for all instances
        /// of this form for as long as the collection keeps it. Repeated section selections
        /// therefore do not open the same dialog again.
        /// </summary>
        private static void ShowThisWarningMessageOnlyOnce(string warningMessage)
        {
            if (!WarningMessages.Contains(warningMessage))
            {
                MessageBox.Show(warningMessage);
                WarningMessages.Add(warningMessage);
            }
        }

        /// <summary>
        /// Returns 0 for a missing label, so "absent" cannot be told apart from a stored zero. The
        /// value must be a boxed double: unboxing another type, such as the int stored under
        /// LoadStep, throws InvalidCastException.
        /// </summary>
        private static double GetDouble(SortedList results, string label)
        {
            if (results.Contains(label))
            {
                return (double) results[label];
            }
            return 0;
        }
        /// <summary>
        /// Reads the Data part of a DoubleString entry, such as URmax or MinNoOfBolts, and returns
        /// 0 when the label is absent.
        /// </summary>
        private static double GetDoubleFromDoubleString(SortedList results, string label)
        {
            if (!results.Contains(label))
            {
                return 0;
            }
            return ((DoubleString) results[label]).Data;
        }

        /// <summary>
        /// Tab index 6 shows the maximum over the load steps. Any other tab first makes sure the
        /// forces are set and then reruns the code check with them.
        /// </summary>
        private void tabIR_Click(object sender, EventArgs e)
        {
            if (((TabControl) sender).SelectedIndex == 6)
            {
                ProcessMaximum();
                return;
            }
            SetForcesWhenNeeded();
            ProcessCodeCheck();
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            new FrmDbGenericMember(cmbMember.Text).Show();
        }

        private void chkUseStub_CheckedChanged(object sender, EventArgs e)
        {
            ProcessCodeCheck();
        }

        private void btnResetForces_Click(object sender, EventArgs e)
        {
            SetForces();
        }

        private void nudLsGravity_ValueChanged(object sender, EventArgs e)
        {
            SetGravityLoadStep();
        }

        private void nudLsDeadLoad_ValueChanged(object sender, EventArgs e)
        {
            SetDeadLoadStep();
        }

        /// <summary>
        /// If the typed AISC ID matches the member's name, or the box is empty, the section editor
        /// opens for the current section object. Otherwise the project section editor opens, and
        /// afterwards the combo list is reloaded so that it reflects any edits.
        /// </summary>
        private void btnAISCID_Click(object sender, EventArgs e)
        {
            string text = cmbAiscId.Text;
            if (text != null && text.Trim().Length > 0 )
            {
                if (text.Equals(member.Name))
                {
                    new FrmDbAisc(SecAISC1).ShowDialogAt(this);
                    return;
                }
                new FrmDbAiscProj(text).ShowDialogAt(this);
                DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
                // Puts the typed name back after the list is repopulated, so the selection still
                // points at the section that was edited.
                cmbAiscId.Text = text;
                return;
            }
            new FrmDbAisc(SecAISC1).ShowDialogAt(this);
        }

        private void cmbSecType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the second section-type entry loads the project AISC list and preselects the
            // member's section name. The member may still be null, so its name is used only when
            // the member exists.
            if (cmbSecType.SelectedIndex == 1)
            {
                DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
                if (member != null)
                {
                    cmbAiscId.Text = member.SecName;
                }
            }
        }

        private void cmbLoadtype_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnSaveFactors_Click(object sender, EventArgs e)
        {
            // Loads the configuration file, overwrites the factor entries with the screen values,
            // and writes it back.
            FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(ConfigFile);
            SetFactorParameters(cf);
            cf.Save();
        }

        /// <summary>
        /// Double.Parse throws FormatException on text that is not numeric, so one bad box stops
        /// the save before cf.Save runs.
        /// </summary>
        private void SetFactorParameters(FileASCE10ConfigurationFile cf)
        {
            cf.SetGravityLoadStep((int) nudLsGravity.Value);
            cf.SetDeadLoadStep((int)nudLsDeadLoad.Value);
            cf.SetGravityFactor(Double.Parse(txtGravityLfASD.Text));
            cf.SetDeadLoadFactor(Double.Parse(txtDeadLfASD.Text));
            cf.SetLiveLoadFactor(Double.Parse(txtLiveLfASD.Text));
            cf.SetAllowableStressIncreaseFactor(Double.Parse(txtASIF.Text));
        }

        private void SetFactorsToScreen(FileASCE10ConfigurationFile cf)
        {
            nudLsGravity.Value = cf.GetGravityLoadStep();
            nudLsDeadLoad.Value = cf.GetDeadLoadStep();
            nudNOPoints.Value = cf.GetNumberOfCheckPoints();
            txtGravityLfASD.Text = ToDisplayString(cf.GetGravityFactor());
            txtDeadLfASD.Text = ToDisplayString(cf.GetDeadLoadFactor());
            txtLiveLfASD.Text = ToDisplayString(cf.GetLiveLoadFactor());
            txtASIF.Text = ToDisplayString(cf.GetAllowableStressIncreaseFactor());
            // The first load step is capped at the control's Maximum, because a NumericUpDown
            // throws ArgumentOutOfRangeException for a value above it.
            nudLoadStep.Value = Math.Min(cf.GetFirstLoadStep(), nudLoadStep.Maximum);
        }

        /// <summary>
        /// After confirmation, only the gravity, dead and live factors go back to 1.0. The stress
        /// increase factor and the saved file stay as they are until Save is pressed.
        /// </summary>
        private void btnResetFactors_Click(object sender, EventArgs e)
        {
            if (!MessageUtil.Confirmation("Do you really want to reset the load amplication factors").Equals(DialogResult.Yes))
            {
                return;
            }
            txtGravityLfASD.Text = "1.0";
            txtDeadLfASD.Text = "1.0";
            txtLiveLfASD.Text = "1.0";
        }

        private void SetCodeCheckTypeAttributes()
        {
            lblForces.Text = "ASD";
            lblASDFactors.Text = "Load Ampliction Factors";
            grpSpecial.Visible = true;
        }

        private void cmbSecClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessCodeCheck();
        }

        /// <summary>
        /// Computes unmodified and modified forces together at each ratio along the member. Passing
        /// a start index of 0 to toTable shows the first six values, the unmodified set.
        /// </summary>
        private void btnForcesUM_Click(object sender, EventArgs e)
        {
            Double3D factors = GetAmplificationFactors();
            int loadStep = getLoadStep();
            int gravityLoadStep = (int)nudLsGravity.Value;
            int deadLoadStep = (int)nudLsDeadLoad.Value;
            IList positions = GetRatios();
            ArrayList forces = GetUnModifiedAndModifiedForcesAlongMember(loadStep, gravityLoadStep, deadLoadStep, factors, positions, member.CanI.EndRelease, member.CanJ.EndRelease);
            string title = "Unmodified Force Profile for Member " + member.Name + " at Load Step " + loadStep + " (" + Unit.GetMomentUnit() + ")";
            toTable(forces, positions, title, 0);
        }

        /// <summary>
        /// Builds the positions along the member as a sorted set: the quarter points plus the ratio
        /// typed in txtLocRatio2I. For example, 0.4 gives 0, 0.25, 0.4, 0.5, 0.75, 1.0, while 0.5
        /// is already present and is not added twice, since SortedList.Add would throw on a
        /// duplicate key.
        /// </summary>
        private IList GetRatios()
        {
            SortedList positions = new SortedList();
            positions.Add(0.0, null);
            positions.Add(0.25, null);
            positions.Add(0.5, null);
            positions.Add(0.75, null);
            positions.Add(1.0, null);
            // Double.Parse throws on text that is not numeric, so an invalid ratio stops both
            // force-profile buttons before anything is computed.
            double xRatio2 = Double.Parse(txtLocRatio2I.Text);
            if (!positions.Contains(xRatio2))
            {
                positions.Add(xRatio2, null);
            }
            return positions.GetKeyList();
        }

        /// <summary>
        /// Each forces5 entry holds twelve values. starti selects which block of six is shown:
        /// axial, two shears, torsion and two moments. Row i uses ratios[i] as its label, so the
        /// two lists must line up and ratios needs at least as many entries as forces5.
        /// </summary>
        private void toTable(ArrayList forces5, IList ratios, string title, int starti)
        {
            int colCount = 6;
            string rowLaebl = "Ratio";
            string[] columnLabels = new string[colCount];
            columnLabels[0] = "Axial";
            columnLabels[1] = "Shear2";
            columnLabels[2] = "Shear3";
            columnLabels[3] = "Torsion";
            columnLabels[4] = "Moment22";
            columnLabels[5] = "Moment33";
            int rowCount = forces5.Count;
            string[,] data = new string[rowCount, colCount];
            string[] rows = new string[rowCount];
            for (int i = 0; i < rowCount; i++)
            {
                Double12D values = (Double12D)forces5[i];
                rows[i] = ToDisplayString((Double)ratios[i]);
                // The first three columns are converted as forces and the last three as moments,
                // in line with the column labels.
                data[i, 0] = ToDisplayString(Unit.FromDbForce(values.Data[starti]));
                data[i, 1] = ToDisplayString(Unit.FromDbForce(values.Data[starti + 1]));
                data[i, 2] = ToDisplayString(Unit.FromDbForce(values.Data[starti + 2]));
                data[i, 3] = ToDisplayString(Unit.FromDbMoment(values.Data[starti + 3]));
                data[i, 4] = ToDisplayString(Unit.FromDbMoment(values.Data[starti + 4]));
                data[i, 5] = ToDisplayString(Unit.FromDbMoment(values.Data[starti + 5]));
            }
            new FrmViewTable(rows, data, rowLaebl, columnLabels, title).ShowTable(this);
        }

        /// <summary>
        /// Uses the same computation as the unmodified button but shows the values from index 6
        /// onward, the modified set.
        /// </summary>
        private void btnForcesMod_Click(object sender, EventArgs e)
        {
            Double3D factors = GetAmplificationFactors();
            int loadStep = getLoadStep();
            int gravityLoadStep = (int)nudLsGravity.Value;
            int deadLoadStep = (int)nudLsDeadLoad.Value;
            IList positions = GetRatios();
            ArrayList forces = GetUnModifiedAndModifiedForcesAlongMember(loadStep, gravityLoadStep, deadLoadStep, factors, positions, member.CanI.EndRelease, member.CanJ.EndRelease);
            string title =" Force Profile for Member " + member.Name + " at Load Step " + loadStep + " (" + Unit.GetMomentUnit() + ")";
            toTable(forces, positions, title, 6);
        }

        private double GetFyFromScreen()
        {
            return Unit.ToDbStress(txtFy.Text);
        }

        private double GetYoungsModulusFromScreen()
        {
            return Unit.ToDbStress(txtYoungsM.Text);
        }

        /// <summary>
        /// Refreshes the cached section from the combo text and shows its type in the group box
        /// title. Callers that need the title updated should use this overload and not the one that
        /// takes a name.
        /// </summary>
        private SecAISC GetSection()
        {
            SecAISC1 = GetSection(cmbAiscId.Text);
            grpSecProp.Text = "Section Properties (" + SecAISC1.GetTypeLabel()+")";
            return SecAISC1;
        }

        /// <summary>
        /// Lookup order: a name equal to the cached section returns the cache. Other names are
        /// searched in the three libraries and expanded for ASCE 10. A name that is not found shows
        /// a message and gives an empty SecAISC. With no name, a member whose SecType is 0 gets a
        /// tube section built from its own data.
        /// </summary>
        private SecAISC GetSection(string secName)
        {
            if ((secName != null) && (secName.Length > 0))
            {
                if (secName.Equals((SecAISC1).Name))
                {
                    return SecAISC1;
                }
                SecAISC sec = DbScreen.AiscProject.GetFrom3Libs(secName);
                if (sec == null)
                {
                    MessageBox.Show("Cannot find the AISC section, " + secName);
                    return new SecAISC();
                }
                return ASCE10Util.GetExpandedASCE10Secion(sec);
            }
            if ((member != null) && (member.SecType == 0))
            {
                return new SecTubeAisc(member.Name, member.Tube);
            }
            return new SecAISC();
        }

        private void SetSection(string secName)
        {
            SecAISC1 = GetSection(secName);
        }

        private void SetSectionPropertiesToScreen()
        {
            SecAISC1 = GetSection(cmbAiscId.Text);
            if(SecAISC1 == null)
            {
                return;
            }
            txtAg.Text = ToDisplayString(Unit.FromDbArea(SecAISC1.GetAxialArea()));
            // Sections that do not implement IASCE10 still show their area. The notice is shown
            // once, through ShowThisWarningMessageOnlyOnce.
            if (!(SecAISC1 is IASCE10))
            {
                ShowThisWarningMessageOnlyOnce("AISC 2010 Code Check for " + SecAISC.TypeLabels[SecAISC1.SecType] + " Sections is yet to be implemented.");
            }
            SetDependentParametersToScreen();
        }

        /// <summary>
        /// Shows the radii of gyration and the slenderness ratios L/r. Lengths and radii are both
        /// in database units, so each ratio has no unit. For example, an unbraced length of 120
        /// with r = 1.2 shows 100. A zero radius gives infinity or NaN rather than an exception.
        /// </summary>
        private void SetDependentParametersToScreen()
        {
            double l22 = Unit.ToDbLength(txtUnbraceL22.Text);
            double l33 = Unit.ToDbLength(txtUnbracedL33.Text);
            double lz = Unit.ToDbLength(txtLz.Text);
            double rx = SecAISC1.GetRadiusOfGyration22();
            double ry = SecAISC1.GetRadiusOfGyration33();
            double rz = SecAISC1.GetRadiusOfGyrationSmallest();
            txtRx.Text = ToDisplayString(Unit.FromDbLength(rx));
            txtRy.Text = ToDisplayString(Unit.FromDbLength(ry));
            txtRz.Text = ToDisplayString(Unit.FromDbLength(rz));
            txtLrx.Text = ToDisplayLong(l22 / rx);
            txtLry.Text = ToDisplayLong(l33 / ry);
            txtLrz.Text = ToDisplayLong(lz / rz);
        }
    }
}
