/*
 * Runs a single-member ASCE 10 check on this form and shows the results on screen. SetMember loads
 * a member's properties, and each load-step change recomputes forces and reruns the check through
 * ProcessCodeCheck. ProcessCodeCheckOnly builds the member check data from the stored record plus
 * the current screen values, takes the associated X-brace's axial force when a brace exists, and
 * hands everything to GetCodeCheckResults, which updates the connection areas and calls
 * ProcessChapter3. The static ProcessS3d* helpers all write into one SortedList: numeric entries
 * are DoubleString values under labels such as "KL/r" and "URmax", and messages are ArrayLists
 * under "Error", "Warning" and "Note". WriteDataToScreen then reads that same list back into the
 * text boxes.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.CodeCheck {
	public partial class FrmMemberCodeCheckASCE10I : FrmIndividualCodeCheck{

        /// <summary>
        /// A null member shows a prompt and returns before anything changes, so the form keeps the
        /// previous member. Otherwise this.member is assigned first, and then the member, section
        /// and ASCE fields and the gravity and dead-load steps are filled in that order.
        /// </summary>
        private void SetMember(DrGenericMember mem)
        {
            if (mem == null)
            {
                MessageBox.Show("Please select first a linear beam member for code check.");
                return;
            }
            this.member = mem;
            SetMemberPropertiesToScreen();
            SetSectionPropertiesToScreen();
            // This copy of the ASCE data is built from the stored record for the member's name and
            // is used only to fill the screen fields.
            ASCE10MemberCCData amcc = new ASCE10MemberCCData(DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(mem.Name));
            SetAscePropertiesToScreen(amcc);
            SetGravityLoadStep();
            SetDeadLoadStep();
        }
        #region =====Events=====
        /// <summary>
        /// Each change of the load step recomputes the section forces first, so the check that
        /// follows uses forces for the new step.
        /// </summary>
        private void nudLoadStep_ValueChanged(object sender, System.EventArgs e)
        {
            SetForces();
            ProcessCodeCheck();
        }
        #endregion
        /// <summary>
        /// Double.Parse throws on empty or non-numeric text in txtLocRatio2I, and this overload has
        /// no try block, so the exception goes to the caller.
        /// </summary>
        private void ProcessCodeCheckOnly(SecAISC sec, int loadStep, int lsGravity, int lsDeadLoad)
        {
            double ratio2I = Double.Parse(this.txtLocRatio2I.Text);
            this.ProcessCodeCheckOnly(sec, loadStep, lsGravity, lsDeadLoad, ratio2I);
        }
        /// <summary>
        /// Results is assigned only at the end of the try block or in the catch, so the early
        /// returns below leave Results as it was after the previous run.
        /// </summary>
        private void ProcessCodeCheckOnly(SecAISC sec, int loadStep, int lsGravity, int lsDeadLoad, double ratio2I)
        {
            // Warnings from the previous run are cleared, so each check starts with an empty list.
            WarningMessages.Clear();
            try
            {
                if (sec == null || sec.Name == null) return;
                if (this.member == null) return;
                Sec6Forces forces = GetModifiedForcesFromScreen();
                if (forces == null) return;

                // The data is rebuilt from the stored record, then bound to the member and
                // section, then overwritten with the screen values, so edits not yet saved still
                // take part in this check.
                ASCE10MemberCCData memCC = new ASCE10MemberCCData(DbScreen.DxMemberASCE10.GetxGenericMemberASCE10(member.Name));
                memCC.Set(member, sec);
                SetAscePropertiesFromScreen(memCC);
                // When the member has an associated X-brace, the brace's end forces at the same
                // load step are computed, so its axial force is available to CheckXBraceAdequacy.
                DrGenericMember xbrace = memCC.GetAssociatedXBrace();
                if (xbrace != null)
                {
                    ASCE10MemberCCData ascXBrace = new ASCE10MemberCCData(xbrace);
                    bool found = true;
                    ascXBrace.GravityForces = xbrace.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight == 1, ref found);
                    Double3D AmplificationFactors = GetAmplificationFactors();
                    SortedList loadSFs = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
                    double gravitySF = DfEditMacro.GetGravitySF(loadSFs);
                    SortedList memberLoadSFs = DfEditMacro.GetMemberLoadSFs(ascXBrace.MemberLoads, loadSFs);

                    // The brace's own length, end releases, rotation matrix and member loads are
                    // combined with this form's gravity and dead-load factors, so the brace and
                    // the checked member share the same load combination.
                    Double12D FEFs = GetUnModifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad
                        , AmplificationFactors, 0, gravitySF, xbrace.GetMemberTrueLength()
                        , xbrace.CanI.EndRelease, xbrace.CanJ.EndRelease, ascXBrace.RotMatrix
                        , memberLoadSFs, ascXBrace.GravityForces, ascXBrace.MemberLoads
                        , this.GravitySFAtGravityLS, this.GravitySFAtDeadLS
                        , this.MemberLoadSFsAtGravityLS, this.MemberLoadSFsAtDeadLS
                        , xbrace.AngleInDegMSR, ascXBrace, xbrace, base.loadCasePath);

                    // Element 6 of the 12-value end-force vector is stored as the associated
                    // member's axial force.
                    memCC.AssociatedMemberAxialForce = FEFs.Data[6];
                }
                // The axial-force box is updated even when there is no brace, and then it shows
                // whatever value memCC already holds.
                this.txtAssocAF.Text = ObjectUtil.ToDisplayString(this.Unit.FromDbForce(memCC.AssociatedMemberAxialForce));
                // No WriteData is passed, so this interactive path writes no report lines.
                Results = this.GetCodeCheckResults(forces, memCC, sec, null, this.Unit, loadStep, lsGravity, lsDeadLoad);
            }
            catch (Exception exc) 
			{
				// Any failure shows the message with its stack trace and sets Results to null, so
				// WriteDataToScreen then leaves the screen untouched.
				MessageUtil.BadData("Cannot process the member code check.\r\n"+exc.Message+exc.StackTrace);
                Results = null;
			}
        }

        /// <summary>
        /// The gravity and dead-load step numbers are taken from the spinners, and the cast to int
        /// drops any fractional part.
        /// </summary>
        private void ProcessCodeCheck(int loadStep, double ratio2I)
        {
            SecAISC sec = GetSection();
            int lsGravity = (int)this.nudLsGravity.Value;
            int lsDeadLoad = (int)this.nudLsDeadLoad.Value;
            this.ProcessCodeCheckOnly(sec, loadStep, lsGravity, lsDeadLoad, ratio2I);
        }

        /// <summary>
        /// This is the entry point that also displays the outcome. ProcessCodeCheckOnly only
        /// computes Results.
        /// </summary>
        private void ProcessCodeCheck()
        {
            int loadStep = this.getLoadStep();
            double ratio2I = Double.Parse(this.txtLocRatio2I.Text);
            this.ProcessCodeCheck(loadStep, ratio2I);
            WriteDataToScreen(Results);
        } 

        /// <summary>
        /// Fy and E are set from the screen before the connection areas are updated, because
        /// UpdateAnAvAt takes Fy as an argument. The J connection is updated only when JMirrorToI
        /// is 0. Any exception, including a bad number in txtASIF, shows a message and returns
        /// null.
        /// </summary>
        private SortedList GetCodeCheckResults(Sec6Forces mForces, ASCE10MemberCCData memCC, SecAISC sec
            , WriteData wd, UnitSystem unit, int loadStep, int lsGravity, int lsDeadLoad)
        {
            try
            {
                memCC.Fy = GetFyFromScreen();
                memCC.YoungsModulus = GetYoungsModulusFromScreen();
                bool autoCompute = (memCC.ConnectionI.AutoComputeCode == 1);
                memCC.ConnectionI.UpdateAnAvAt(memCC.Fy, memCC.GetFtI(), sec, memCC, autoCompute);
                if (memCC.JMirrorToI == 0)
                {
                    memCC.ConnectionJ.UpdateAnAvAt(memCC.Fy, memCC.GetFtJ(), sec, memCC, autoCompute);
                }

                Double3D AmplificationFactors = GetAmplificationFactors();

                // The forces along the member are computed with the same amplification factors as
                // the end forces, so every chapter 3 check works from one set of forces.
                ArrayList FEFs = this.GetUnModifiedAndModifiedForcesAlongMember(loadStep, lsGravity, lsDeadLoad, AmplificationFactors);

                double At = double.Parse(this.txtASIF.Text);
                return ProcessChapter3(memCC, mForces, loadStep, FEFs, sec, At, wd, unit);
            }
            catch (Exception exc)
            {
                MessageUtil.BadData("Cannot process the member code check.\r\n" + exc.Message + exc.StackTrace);
            }
            return null;
        }
        #region ==========Write Results==========
        #region -----Write ASCE Data to Screen-----
        /// <summary>
        /// The entry is cast straight to double, so a value under keyName must be a boxed double. A
        /// missing key shows "NA".
        /// </summary>
        private void SetDoubleToTextBox(SortedList results, TextBox tb, string keyName)
        {
            if (results.Contains(keyName))
            {
                tb.Text = ToDisplayString((double)results[keyName]);
            }
            else
            {
                tb.Text = "NA";
            }
        }

        /// <summary>
        /// Nothing changes on screen when results is null, which is what a failed check passes in.
        /// </summary>
        private void WriteDataToScreen(SortedList results)
        {
            if (results != null)
            {
                this.txtPrUr.Text = this.txtAxialL.Text;
                this.txtFyUR.Text = this.txtFy.Text;
                // Fu is shown as the Fu/Fy ratio times Fy. For example, a ratio of 1.3 with Fy of
                // 36 gives 46.8.
                this.txtFuUR.Text = ToDisplayString(double.Parse(this.txtFu2Fy.Text) * double.Parse(this.txtFyUR.Text));
                SetDataStringToScreen(results["KL/r"], this.txtKLr, this.LblKLrA);
                SetDataStringToScreen(results["w/t(S3.5)"], this.txtwot, null);
                SetDataStringToScreen(results["w/t(lim)"], this.txtwtlim, null);
                // Results are kept in database units. Converting 1.0 gives the scale factor to
                // display units, while KL/r and w/t are ratios and are shown unscaled.
                double cf = this.Unit.FromDbStress(1.0);
                SetDataStringToScreen(results["Fcr(S3.7.3)"], this.txtFcr, this.lblFcrA, cf);
                SetDataStringToScreen(results["Fa(S3.6)"], this.txtFa, this.lblFaA, cf);
                cf = this.Unit.FromDbForce(1.0);
                SetDataStringToScreen(results["Pc(S3.7)"], this.txtPc, this.lblPcA, cf);
                cf = this.Unit.FromDbArea(1.0);
                SetDataStringToScreen(results["An"], this.txtAn, this.lblAnA, cf);
                cf = this.Unit.FromDbStress(1.0);
                SetDataStringToScreen(results["Ft"], this.txtFt, this.lblFtA, cf);
                cf = this.Unit.FromDbForce(1.0);
                SetDataStringToScreen(results["Pt"], this.txtPt, this.lblPtA, cf);

                // The URmax label takes the controlling clause, and then the error and warning
                // counts are appended, for example "S3.7(2-Error)(1-Warning)".
                SetDataStringToScreen(results["URmax"], txtURmax, lblApplicableH);
                string erwarnings = GetErrorWarningIndicator(results);
                if (erwarnings.Length > 0)
                {
                    this.lblApplicableH.Text += erwarnings;
                }
                // Errors are listed before warnings, and each group is numbered from 1 on its own.
                ArrayList errors = GetErrorWarningMessages(results);
                StringBuilder sb = new StringBuilder("");
                foreach (string msg in errors)
                {
                    sb.Append(msg + "\r\n");
                }
                txtError.Text = sb.ToString();
            }
        }

        /// <summary>
        /// A missing result gives a null ds, so the box shows "NA" and the label is cleared.
        /// Otherwise the value is scaled by sf and the label takes the DoubleString's comment.
        /// </summary>
        private void SetDataStringToScreen(object ds, TextBox txtData, Label lblComment, double sf)
        {
            if (ds != null)
            {
                txtData.Text = ToDisplayString(((DoubleString)ds).Data * sf);
                if (lblComment != null)
                {
                    lblComment.Text = ((DoubleString)ds).Comment;
                }
            }
            else
            {
                txtData.Text = "NA";
                if (lblComment != null)
                {
                    lblComment.Text = "";
                }
            }
        }

        private void SetDataStringToScreen(object ds, TextBox txtData, Label lblComment)
        {
            this.SetDataStringToScreen(ds, txtData, lblComment, 1);
        }
        #endregion
        #endregion
        #region ==========Process Code Check==========
        /// <summary>
        /// The minimum thickness is compared with 3/16 or 1/8 divided by 12, and the message
        /// multiplies by 12 to show inches. For example, a thickness of 0.0104 is 0.125 inches,
        /// which fails the 3/16 limit for members exposed to soil but passes the 1/8 limit. This
        /// method always returns true and only adds error messages.
        /// </summary>
        private static bool ProcessS3d3(SortedList results, IASCE10 sec, bool isExposedToSoil, WriteData wd, UnitSystem unit)
        {
            double wtLim = sec.GetMinimumThickness();
            if (wd != null)
            {
                wd.WriteLineWithTab("C3.3 Minimum Thickness", unit.FromDbLength(wtLim).ToString());
            }
            if (isExposedToSoil)
            {
                if (wtLim < 3.0 / 12.0 / 16.0)
                {
                    AddErrorMessage(results, "S3.3/7.3 Minimum Thickness = " + (wtLim * 12).ToDisplayStringShort() + " < 3/16 inches (S3.3/S7.3)");
                }
            }
            else
            {
                if (wtLim < 1.0 / 12.0 / 8.0)
                {
                    AddErrorMessage(results, "S3.3 Minimum Thickness = " + (wtLim * 12).ToDisplayStringShort() + " < 1/8 inches (S3.3)");
                }
            }
            return true;

        }
        /// <summary>
        /// Check the Slenderness Ratio
        /// </summary>
        private static bool ProcessS3d4(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd, UnitSystem unit)
        {
            // KL/r is computed first, and a zero KL/r returns false before any slenderness
            // message.
            double Lrmax = memCC.GetLrmax();
            ComputeKLrS3d7d4(results, sec, secForces, memCC);
            double KoverLr = GetDoubleFromDoubleString(results, "KL/r");
            if (KoverLr == 0)
            {
                return false;
            }
            if (wd != null)
            {
                wd.WriteLineWithTab("S3.4 Slenderness Ratio L/r=", Lrmax.ToDisplayStringShort());
            }
            // Only a positive Pr counts as tension. A Pr of zero falls into the compression branch
            // below.
            if (secForces.Pr > 0)
            {
                if (Lrmax > 500)
                {
                    AddErrorMessage(results, "S3.4 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 500 for a Tension Member");
                }
            }
            else
            {
                // now it is compression
                if (memCC.MemberType == 1)
                {
                    if (Lrmax > 150)
                    {
                        AddErrorMessage(results, "S3.4 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 150 for a Leg Member");
                    }
                    
                }
                else if (memCC.MemberType == 2)
                {
                    if (KoverLr > 200)
                    {
                        AddErrorMessage(results, "S3.4 KL/r = " + KoverLr.ToDisplayStringInOneDecimal() + " > 200 for an Other member");
                    }
                }
                else if (memCC.MemberType == 3)
                {
                    if (KoverLr > 250)
                    {
                        AddErrorMessage(results, "S3.4 KL/r = " + KoverLr.ToDisplayStringInOneDecimal() + " > 250 for a Redundant member");
                    }
                }
                else if (memCC.MemberType == 0)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Only compression members, with negative Pr, are checked. Tension members return true
        /// with no entries added.
        /// </summary>
        private static bool ProcessS3d7(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd)
        {
            if (secForces.Pr < 0)// only check compression member
            {
                double wt = ((IASCE10)sec).GetWotMax();
                UpdateMaximumDoubleString(results, "w/t(S3.5)", new DoubleString(wt, "w/t(S3.5)"));
                if (wd != null)
                {
                    wd.WriteLineWithTab("S3.7.1 Maximum w/t Ratio = ", wt.ToDisplayStringShort());
                }
                double FyAnE3 = memCC.Fy;
                string Fy_FcrCalc = "=Fy";
                if (wt > 25)
                {
                    AddErrorMessage(results, "S3.7.1 Maximum w/t ratio = " + wt.ToDisplayStringInOneDecimal() + " > 25");
                }

                // Both w/t limits scale with 1/sqrt(Fy/144). For example, with Fy = 7200 the
                // square root is 7.071, so the first limit is 11.31 and the second is 20.36.
                double sqRtFyon144k = Math.Sqrt(memCC.Fy / 144);
                double WtonTkappa1 = 80 / sqRtFyon144k;

                UpdateMaximumDoubleString(results, "w/t(lim)", new DoubleString(WtonTkappa1, "w/t_lim(E3.7-1)"));
                if (wt > WtonTkappa1)
                {
                    double WtonTkappa2 = 144 / sqRtFyon144k;
                    // Continuing that example, w/t = 15 lies between the two limits, so Fcr =
                    // (1.677 - 0.677*15/11.31)*7200, about 0.779*7200 = 5609.
                    if (wt <= WtonTkappa2)//3.7-2: 80 < w/t <= 144/sqrt(Fy/144/k)
                    {
                        FyAnE3 = ((1.677 - 0.677 * wt / WtonTkappa1) * memCC.Fy);
                        Fy_FcrCalc = "Fcr(E3.7-2)";
                    }
                    else//3:7-3
                    {
                        FyAnE3 = (0.3276708661161667 * memCC.YoungsModulus / wt / wt);
                        Fy_FcrCalc = "Fcr(E3.7-3)";
                    }
                }
                UpdateMaximumDoubleString(results, "Fcr(S3.7.3)", new DoubleString(FyAnE3, Fy_FcrCalc));
                // KL/r is computed here only when S3.4 has not already stored it, so both checks
                // use the same value.
                if (!results.Contains("KL/r") && !ComputeKLrS3d7d4(results, sec, secForces, memCC))
                {
                    return false;
                }
                double KLr = GetDoubleFromDoubleString(results, "KL/r");

                double Cv = memCC.GeCcE3d6d3();
                double Fa = 0;
                // Cv decides which column equation applies: E3.6-1 for KL/r up to Cv, and E3.6-2
                // above it.
                if (KLr <= Cv)
                {
                    Fa = memCC.GetE3d6d1(FyAnE3, KLr, Cv);
                    UpdateMaximumDoubleString(results, "Fa(S3.6)", new DoubleString(Fa, "E3.6-1"));
                }
                else
                {
                    Fa = memCC.GetE3d6d2(KLr);
                    UpdateMaximumDoubleString(results, "Fa(S3.6)", new DoubleString(Fa, "E3.6-2"));
                }
                double Pc = Fa * memCC.Ag;
                UpdateMaximumDoubleString(results, "Pc(S3.7)", new DoubleString(Pc, "=Fa*Ag(S3.6/S3.7.2)"));
                // Pr is negative here, so negating it gives a positive ratio. For example, Pr =
                // -40 against Pc = 100 gives 0.40.
                double URmax = -secForces.Pr / Pc;
                UpdateMaximumDoubleString(results, "URmax", new DoubleString(URmax, "S3.7"));
            }
            return true;
        }

        /// <summary>
        /// Leg members (type 1) use KL/r = L/r. Other members with L/r up to 120 use the
        /// concentric-load code, and above 120 they use the restraint code, with separate warning
        /// limits for type 2 and for other types. Exceeding a limit adds a warning and tags the
        /// equation label rather than changing the value. The method always returns true.
        /// </summary>
        private static bool ComputeKLrS3d7d4(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC)
        {
            double Lrmax = memCC.GetLrmax();
            double KoverLr = Lrmax;
            UpdateMaximumDoubleString(results, "L/r", new DoubleString(Lrmax, "E3.7-4"));

            if (memCC.MemberType == 1)
            {
                KoverLr = Lrmax;
                if (Lrmax > 150)
                {
                    AddWarningMessage(results, "S.3.7.4.1 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 150 for Eq. 3.7-4");
                    UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-4:L/r>150"));
                }
                else
                {
                    UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-4"));
                }
            }
            else
            {
                if (Lrmax <= 120)
                {
                    // Code 1 gives KL/r = L/r, code 2 gives 30 + 0.75 L/r, and any other code
                    // gives 60 + 0.5 L/r. For example, L/r = 100 with code 3 gives 110.
                    int concentricLoadCode = memCC.GetConcentricLoadCode();
                    if (concentricLoadCode == 1)
                    {
                        KoverLr = Lrmax;
                        UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-5"));
                    }
                    else if (concentricLoadCode == 2)
                    {
                        KoverLr = 30 + 0.75 * Lrmax;
                        UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-6"));
                    }
                    else
                    {
                        KoverLr = 60 + 0.5 * Lrmax;
                        UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-7"));
                    }
                }
                else//(L/r)max > 120
                {
                    // Codes 1, 2 and other give L/r, 28.6 + 0.762 L/r and 46.2 + 0.615 L/r. For
                    // example, L/r = 150 with code 2 gives 142.9.
                    int condition = memCC.GetRestraintCode();
                    if (memCC.MemberType == 2)
                    {
                        if (condition == 1)//end pinned and lateral support
                        {
                            KoverLr = Lrmax;
                            if (Lrmax > 200)
                            {
                                AddWarningMessage(results, "S.3.7.4.2 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 200 for Eq. 3.7-8");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-8:L/r>200"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-8"));
                            }
                        }
                        else if (condition == 2)
                        {
                            KoverLr = 28.6 + 0.762 * Lrmax;
                            if (Lrmax > 225)
                            {
                                AddWarningMessage(results, "S.3.7.4.2 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 225 for Eq. 3.7-9");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-9:L>225"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-9"));
                            }
                        }
                        else
                        {
                            KoverLr = 46.2 + 0.615 * Lrmax;
                            if (Lrmax > 250)
                            {
                                AddWarningMessage(results, "S.3.7.4.2 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 250 for Eq. 3.7-10");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-10:L/r>250"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-10"));
                            }
                        }
                    }
                    else
                    {
                        if (condition == 1)//end pinned
                        {
                            KoverLr = Lrmax;
                            if (Lrmax > 250)
                            {
                                AddWarningMessage(results, "S.3.7.4.3 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 250 for Eq. 3.7-11");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-11:L/r>250"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-11"));
                            }
                        }
                        else if (condition == 2)//end fix, braced other end
                        {
                            KoverLr = 28.6 + 0.762 * Lrmax;
                            if (Lrmax > 290)
                            {
                                AddWarningMessage(results, "S.3.7.4.3 L/r = " + Lrmax.ToDisplayStringInOneDecimal() + " > 290 for Eq. 3.7-12");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-12:L/r>290"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-12"));
                            }
                        }
                        else
                        {
                            KoverLr = 46.2 + 0.615 * Lrmax;
                            if (Lrmax > 330)
                            {
                                AddWarningMessage(results, "S.3.7.4.3 L/r=" + Lrmax.ToDisplayStringInOneDecimal() + " > 330 for Eq. 3.7-12.");
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-13:L/r>330"));
                            }
                            else
                            {
                                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "E3.7-13"));
                            }
                        }
                    }
                }
            }// end else
            // A KL/r entry is written with a fallback label when none was stored above, so later
            // reads of "KL/r" find a value.
            if (!results.Contains("KL/r")) 
            {
                UpdateMaximumDoubleString(results, "KL/r", new DoubleString(KoverLr, "S3.7.4(No applicable equation can be used)"));
            }
            return true;
        }

        private static bool ProcessS3d10(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd, UnitSystem unit)
        {
            if (secForces.Pr < 0)//No rupture if < 0// only check tension member
                return true;

            IASCE10 ia10 = (IASCE10)sec;

            int connectionCode = memCC.GetConnectionSideI();
            double An = memCC.GetAnI(sec);
            double Ft = memCC.GetFtI();
            double PtCalc = Ft * An;
            string Fy_PtCalc = "Pt(Eq3.10-1) Rupture at I End";
            if (memCC.ConnectionI.AutoComputeCode == 0 || connectionCode != 4)
            {
                double ruptureForce = memCC.GetRuptureForce(memCC.ConnectionI);
                if (ruptureForce > 0 && ruptureForce < PtCalc)
                {
                    if (wd != null && unit != null)
                    {
                        wd.WriteLineWithTab("C3.10.2 Ruptuere force (control for I end) = ", unit.FromDbForceToDisplayString(ruptureForce));
                    }
                    PtCalc = ruptureForce;
                    Fy_PtCalc = "Pt(Eq3.10-1) Rupture at I End";
                }
            }
            double An_Control = An;
            double Ft_Control = Ft;
            double Pt_Control = PtCalc;
            if (memCC.JMirrorToI != 1)
            {
                int connectionCodeJ = memCC.GetConnectionSideJ();
                double AnJ = memCC.GetAnJ(sec);
                double FtJ = memCC.GetFtJ();
                double PtJ = FtJ * AnJ;
                if (memCC.ConnectionJ.AutoComputeCode == 0 || connectionCodeJ != 4)
                {
                    double ruptureForce = memCC.GetRuptureForce(memCC.ConnectionJ);
                    if (ruptureForce > 0 && ruptureForce < PtJ)
                    {
                        if (wd != null && unit != null)
                        {
                            wd.WriteLineWithTab("C3.10.2 Ruptuere force (control for J end) = ", unit.FromDbForceToDisplayString(ruptureForce));
                        }
                        PtJ = ruptureForce;
                    }
                    if (PtCalc > PtJ)
                    {
                        An_Control = AnJ;
                        Ft_Control = FtJ;
                        Pt_Control = PtJ;
                    }
                }
            }
            if (wd != null)
            {
                wd.WriteLineWithTab("C3.10.1 Net Area An/Ag = ", (An_Control / memCC.Ag).ToDisplayStringShort());
            }
            if (wd != null)
            {
                wd.WriteLine("C3.10.2 Ft/Fy = " + (Ft_Control / memCC.Fy).ToDisplayStringShort());
            }

            UpdateMaximumDoubleString(results, "An", new DoubleString(An_Control, "C3.10.1"));
            UpdateMaximumDoubleString(results, "Ft", new DoubleString(Ft_Control, "C3.10.2"));
            UpdateMaximumDoubleString(results, "Pt", new DoubleString(Pt_Control, Fy_PtCalc));
            // The ratio is stored only for a positive capacity, which avoids dividing by zero. For
            // example, Pr = 30 against Pt = 120 gives 0.25.
            if (Pt_Control > 0)
            {
                double URmax = secForces.Pr / Pt_Control;
                UpdateMaximumDoubleString(results, "URmax", new DoubleString(URmax, "C3.10"));
            }
            return true;
        }
        /// <summary>
        /// Returns true without adding any result.
        /// </summary>
        private static bool ProcessS3d14(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd)
        {
            return true;
        }

        private static bool ProcessS3d15(SortedList results, SecAISC sec, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd)
        {
            double bf_tw = 0;
            double Fb = 0.58 * memCC.Fy;
            double sqFtOn144 = Math.Sqrt(memCC.Fy / 144);
            if (bf_tw > 557 / sqFtOn144)
            {
                Fb = (4.934802200544679 * memCC.YoungsModulus / bf_tw / bf_tw);
            }
            else if (bf_tw > 440 / sqFtOn144)
            {
                Fb = (255 * sqFtOn144 / bf_tw);
            }
            else
            {
                Fb = (0.58 * memCC.Fy);
            }

            if (sec is ASCE10SecAngle)
            {
                ASCE10SecAngle ang = (ASCE10SecAngle)sec;
                double FMx = secForces.Force.Second;
                double FMy = secForces.Force.Third;

                double tf = ang.FlangeThickness;
                double A = 2 * tf;
                double b = 0;
                double d = ang.Depth - tf / 2d;
                double bf = ang.FlangeWidth - tf / 2d;
                double cx = (d + bf) * tf * tf * tf / 3d;
                double WComb = b * tf / cx;
                double URcb = 3d * FMx / A / d + FMy * WComb;
                DoubleString URb = new DoubleString(URcb / Fb, "Ur(3.15-4)");
            }
            return true;
        }

        #region======Add Messages======
        private static void AddNodeMessage(SortedList results, string msg)
        {
            AddMessage(results, "Note", msg);
        }
        private static void AddWarningMessage(SortedList results, string msg)
        {
            AddMessage(results, "Warning", msg);
        }

        private static void AddErrorMessage(SortedList results, string msg)
        {
            AddMessage(results, "Error", msg);
        }

        /// <summary>
        /// The results indexer returns null for a missing key, so each message list is created on
        /// its first message. Message lists share the results list with the numeric entries, so
        /// readers must cast by key.
        /// </summary>
        private static void AddMessage(SortedList results, string key, string msg)
        {
            ArrayList als = (ArrayList)results[key];
            if (als == null)
            {
                als = new ArrayList();
                results.Add(key, als);
            }
            als.Add(msg);
        }
        #endregion
        #region======Get Messages======
        /// <summary>
        /// Returns the number of entries under label, or 0 when the key is missing or its list is
        /// empty.
        /// </summary>
        public static int GetNumberOfArrayListFrom(SortedList results, string label)
        {
            ArrayList als = (ArrayList)results[label];
            if (als != null && als.Count > 0)
            {
                return als.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string when there are no errors or warnings, which is why
        /// WriteDataToScreen tests the length.
        /// </summary>
        public static string GetErrorWarningIndicator(SortedList results)
        {
            string errwarns = "";
            ArrayList als = (ArrayList)results["Error"];
            if (als != null && als.Count > 0)
            {
                errwarns += "(" + als.Count.ToString() + "-Error)";
            }
            als = (ArrayList)results["Warning"];
            if (als != null && als.Count > 0)
            {
                errwarns += "(" + als.Count.ToString() + "-Warning)";
            }
            return errwarns;
        }

        public static ArrayList GetErrorWarningMessages(SortedList results)
        {
            ArrayList errwarns = new ArrayList();
            ArrayList errs = GetMessageArrayList(results, "Error", "Error");
            errwarns.AddRange(errs);

            ArrayList warns = GetMessageArrayList(results, "Warning", "Warning");
            errwarns.AddRange(warns);
            return errwarns;
        }

        /// <summary>
        /// Each entry is cast to String and numbered from 1 under the given prefix, for example
        /// "Error 1: ...". A missing label returns an empty list.
        /// </summary>
        public static ArrayList GetMessageArrayList(SortedList results, string label, string prefix)
        {
            ArrayList newmsgs = new ArrayList();
            ArrayList als = (ArrayList)results[label];
            if (als != null && als.Count > 0)
            {
                int count = 0;
                foreach (String obj in als)
                {
                    count++;
                    newmsgs.Add(prefix + " " + count.ToString() + ": " + obj);
                }
            }
            return newmsgs;
        }
        #endregion

        /// <summary>
        /// Runs only for compression members with an associated X-brace. The ratio is the brace's
        /// axial force divided by -Pr. For example, Pr = -50 with a brace force of 15 gives 0.3,
        /// while a brace force of -10 gives -0.2, meaning both braces are in compression.
        /// </summary>
        private static void CheckXBraceAdequacy(SortedList results, Sec6Forces secForces, ASCE10MemberCCData memCC, WriteData wd)
        {
            if (memCC.AssociatedXBrace == null) { return; }
            if (secForces.Pr >= 0) { return; }
            double XForceRatio = -memCC.AssociatedMemberAxialForce / secForces.Pr;
            if (wd != null)
            {
                wd.WriteLineWithTab("C3.7.4 Tension/Compression System Member Force Ratio ", XForceRatio.ToDisplayStringShort());
            }
            UpdateMaximumDoubleString(results, "Pt/Pc(XBrace)", new DoubleString(XForceRatio, "Pt/Pc(XBrace)"));
            // A connected brace within the member length is warned when the ratio is below zero or
            // below 0.2. An unconnected brace with a ratio of at least 0.2 is warned only when the
            // unbraced length is shorter than the member length.
            if (memCC.IsXBraceConnected)
            {
                if (!memCC.IsUnbracedLengthLongerThanMemberLength())
                {
                    if (XForceRatio < 0)
                    {
                        AddWarningMessage(results, "Both X braces are in compression and cannot support a lateral restraint to each other. The ratio of the axial forces in the X braces is " + XForceRatio.ToDisplayStringShort() + ", less than zero. ");
                    }
                    else if (XForceRatio < 0.2)
                    {
                        AddWarningMessage(results, "The tension brace force is not big enough to support a proper lateral support for the compression member. The ratio of the axial forces in these X braces is " + XForceRatio.ToDisplayStringShort() + ", less than 20%. ");
                    }
                }
            }
            else
            {
                if (XForceRatio >= 0.2 && memCC.IsUnbracedLengthShorterThanMemberLength())
                {
                    AddWarningMessage(results, "The tension member force is big enough to support a proper lateral support for the compression member. The unbraced length may be reduced. The ratio of the axial forces in the X braces is " + XForceRatio.ToDisplayStringShort() + ", greater than 20%.  ");

                }
            }
        }
        /// <summary>
        /// Every numeric result goes through DoubleString.AddThisToResultsUnderKey, so how a
        /// repeated key is merged is decided there.
        /// </summary>
        private static void UpdateMaximumDoubleString(SortedList results, string key, DoubleString ds)
        {
            ds.AddThisToResultsUnderKey(results, key);
        }
        #endregion
    }// end of Class
}// end of namespace
