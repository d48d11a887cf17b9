/*
 * Computes chapter E compression checks and drives the member code-check form. ProcessE4 derives
 * torsional or flexural-torsional critical stresses by section type, lowers the running nominal
 * strengths Pn and Pn22 and the tracked minimum critical stresses, and ProcessE7ForQaQs derives
 * the slender-element factors Qs and Qa. Both record labelled values into a shared SortedList and
 * append clause labels to a ref string, so the caller owns the results list and the starting
 * values. The remaining methods read K factors, lengths and stresses from text boxes, tabulate or
 * plot forces and unity ratios along the member, export results to a temp file, and fill the
 * section-property controls.
 */
namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck
    {
        /// <summary>
        /// Branches on SecType and then lowers the nominal strengths and minimum critical stresses.
        /// Pn, Pn22, FcrEMin and Fcr22EMin are only ever reduced here, never raised, so the caller
        /// must seed them with the results of earlier checks.
        /// </summary>
        private static void ProcessE4(System.Collections.SortedList results, double Lb, double Ag, double fy,
                    ref double Pn, ref double Pn22, double klr22, double klr33, double klrMax, ref string applicable,
                    double E, com.solvetix.CapView.Objects.SecAISC sec, ref double FeT,
                    com.solvetix.Objects.DoubleString FcrEMin, com.solvetix.Objects.DoubleString Fcr22EMin,
                    com.solvetix.UtilG.WriteData wd, com.solvetix.UtilG.UnitSystem unit)
        {
            // Lcz starts equal to Lb and is the length passed to the GetFeE4d4, GetFeE4d5 and
            // GetFeE4d6 calls below.
            double Lcz = Lb;
            // A zero here means no E4 stress was found; the checks after the branches skip every
            // update in that case.
            double E4Fcr = 0.0;
            double E4Fcr22 = 0.0;

            // Type 6 is cast to Aisc14SecTee, and the cast throws InvalidCastException if the
            // object is another class. GetFcrFeE4d2 returns Fcr in X and Fe in Y.
            if (sec.SecType == 6)
            {
                com.solvetix.CapView.CodeCheck.Aisc14SecTee tee = (com.solvetix.CapView.CodeCheck.Aisc14SecTee)sec;
                com.solvetix.Objects.Double2D d2 = tee.GetFcrFeE4d2(E, fy, klr33, Ag);
                E4Fcr = d2.X;
                FeT = d2.Y;
                // SortedList.Add throws ArgumentException on a key that is already present, so
                // each key can be added only once per results list.
                results.Add("Fe(E4)", new com.solvetix.Objects.DoubleString(FeT, "E4-2"));
                applicable += ", E4(a)";
                results.Add("Fcr(E4)", new com.solvetix.Objects.DoubleString(E4Fcr, "E4a"));

                // The second call uses klr22 and keeps only X. FeT stays at the value computed
                // from klr33.
                E4Fcr22 = tee.GetFcrFeE4d2(E, fy, klr22, Ag).X;
                results.Add("Fcr22(E4)", new com.solvetix.Objects.DoubleString(E4Fcr22, "E4a"));
            }
            else if (sec.SecType == 17)
            {
                // Double angles (type 17) follow the same pattern as tees, using the
                // Aisc14SecDAngles version of GetFcrFeE4d2.
                com.solvetix.CapView.CodeCheck.Aisc14SecDAngles da = (com.solvetix.CapView.CodeCheck.Aisc14SecDAngles)sec;
                com.solvetix.Objects.Double2D d2 = da.GetFcrFeE4d2(E, fy, klr33, Ag);
                E4Fcr = d2.X;
                FeT = d2.Y;
                results.Add("Fe(E4)", new com.solvetix.Objects.DoubleString(FeT, "E4-2"));
                applicable += ", E4(a)";
                results.Add("Fcr(E4)", new com.solvetix.Objects.DoubleString(E4Fcr, "E4a"));

                E4Fcr22 = da.GetFcrFeE4d2(E, fy, klr22, Ag).X;
                results.Add("Fcr22(E4)", new com.solvetix.Objects.DoubleString(E4Fcr22, "E4a"));
            }
            else
            {
                // Types 1, 16 and 11 are cast to SecAiscDoubleSymmetry, and Fe depends only on E
                // and Lcz through GetFeE4d4.
                if (sec.SecType == 1 || sec.SecType == 16 || sec.SecType == 11)
                {
                    if (Lcz > Lb)
                    {
                        com.solvetix.CapView.Objects.SecAiscDoubleSymmetry s1 = (com.solvetix.CapView.Objects.SecAiscDoubleSymmetry)sec;
                        FeT = s1.GetFeE4d4(E, Lcz);
                        results.Add("Fe(E4)", new com.solvetix.Objects.DoubleString(FeT, "E4-4"));
                        applicable += ", E4(b)(i)";
                    }
                }
                else if (sec.SecType == 13 || sec.SecType == 5)
                {
                    // Types 13 and 5 use both slenderness ratios plus Lcz to get Fe.
                    FeT = sec.GetFeE4d5(E, klr22, klr33, Lcz);
                    results.Add("Fe(E4)", new com.solvetix.Objects.DoubleString(FeT, "E4-5"));
                    applicable += ", E4(b)(ii)";
                }
                else if (sec.SecType == 3)
                {
                    // Type 3 uses the E4-6 form of Fe, also taking both slenderness ratios and
                    // Lcz.
                    FeT = sec.GetFeE4d6(E, klr22, klr33, Lcz);
                    results.Add("Fe(E4)", new com.solvetix.Objects.DoubleString(FeT, "E4-6"));
                    applicable += ", E4(b)(iii)";
                }
                else
                {
                    // FeT is a ref parameter, so on this path it keeps the value the caller passed
                    // in, and the test below uses that incoming value. TypeLabels is indexed by
                    // SecType.
                    ShowThisWarningMessageOnlyOnce("AISC 2010 Code Check (E4b) for "
                                + com.solvetix.CapView.Objects.SecAISC.TypeLabels[sec.SecType] + " Sections is yet to be implemented.");
                }

                // Both critical stresses share the same FeT. Fcr uses klrMax and Fcr22 uses klr22
                // in E3Fcr.
                if (FeT > 0)
                {
                    E4Fcr = Aisc14P16E_Compression.E3Fcr(E, klrMax, fy, FeT);
                    results.Add("Fcr(E4)", new com.solvetix.Objects.DoubleString(E4Fcr, "E4b"));
                    E4Fcr22 = Aisc14P16E_Compression.E3Fcr(E, klr22, fy, FeT);
                    results.Add("Fcr22(E4)", new com.solvetix.Objects.DoubleString(E4Fcr22, "E4b"));
                }
            }

            // The minimum is updated together with its label. For example, with FcrEMin at 30 and
            // E4Fcr at 25, it becomes 25 tagged "Fcr(E4)".
            if (E4Fcr > 0)
            {
                if (E4Fcr < FcrEMin.Data)
                {
                    FcrEMin.Set(E4Fcr, "Fcr(E4)");
                }

                // Strength is stress times gross area, for example 25 × 10 = 250. Pn drops to 250
                // only if it was larger.
                double Pn3 = E4Fcr * Ag;

                if (Pn > Pn3)
                {
                    Pn = Pn3;
                }
            }

            // This is the same minimum-and-strength update for the 22-axis values, kept separate
            // from Pn.
            if (E4Fcr22 > 0)
            {
                if (E4Fcr22 < Fcr22EMin.Data)
                {
                    Fcr22EMin.Set(E4Fcr22, "Fcr22(E4)");
                }

                double Pn22E4 = E4Fcr22 * Ag;

                if (Pn22 > Pn22E4)
                {
                    Pn22 = Pn22E4;
                }
            }
        }

        /// <summary>
        /// Derives Qs (E7.1) and then Qa (E7.2) by SecType. Any branch that assigns nothing leaves
        /// the caller's incoming Qs or Qa in place. In the stress-based branches, negative entries
        /// of stresses are treated as compression and trigger the reductions. When wd is not null,
        /// the intermediate Q values are written to it.
        /// </summary>
        private static void ProcessE7ForQaQs(System.Collections.SortedList results,
              ref double Qa, ref double Qs, double fcr0, double fy, ref string applicable,
              double E, com.solvetix.CapView.Objects.SecAISC sec, double Pn, double Ae, double Ag,
              double[] stresses, ref double fe, double klrMax, com.solvetix.CapView.Objects.Sec6Forces secForces,
              com.solvetix.UtilG.WriteData wd, com.solvetix.UtilG.UnitSystem unit)
        {
            #region Qs    (E7.1)

            // For these types, Qs comes from the flange b/t ratio, the web h/tw ratio and the
            // built-up type, all read through the IAisc14CC interface.
            if (sec.SecType == 1 || sec.SecType == 16 ||
              sec.SecType == 5 || sec.SecType == 11)
            {
                com.solvetix.CapView.CodeCheck.IAisc14CC prop = (com.solvetix.CapView.CodeCheck.IAisc14CC)sec;
                double tableB4d1a_bot = prop.GetTableB4d1a_bot();
                double tableB4d1a_hotw = prop.GetTableB4d1a_hotw();
                int type = sec.GetBuiltUpTypeUnambious();

                Qs = Aisc14P16E_Compression.E7D1Qs(E, fy, tableB4d1a_bot, tableB4d1a_hotw, type);
            }
            else if (sec.SecType == 13)
            {
                com.solvetix.CapView.CodeCheck.IAisc14CC prop = (com.solvetix.CapView.CodeCheck.IAisc14CC)sec;
                // For type 13, the flange ratio is taken from the Aisc14SecPGU overload that
                // depends on the stress array. The web ratio still comes from the interface.
                double tableB4d1a_bot = ((com.solvetix.CapView.CodeCheck.Aisc14SecPGU)sec).GetTableB4d1a_bot(stresses);
                double tableB4d1a_hotw = prop.GetTableB4d1a_hotw();
                int type = sec.GetBuiltUpTypeUnambious();

                Qs = Aisc14P16E_Compression.E7D1Qs(E, fy, tableB4d1a_bot, tableB4d1a_hotw, type);
            }
            else if (sec.SecType == 6)
            {
                // For tees, nothing happens unless stresses[1] is negative. The flange result is
                // computed first, and then the stem result replaces it only when it is smaller.
                com.solvetix.CapView.CodeCheck.Aisc14SecTee tee = (com.solvetix.CapView.CodeCheck.Aisc14SecTee)sec;
                //Tee Flange Compression
                if (stresses[1] < 0) //flange
                {
                    // For example, E = 29000 and fy = 50 give sqrt(580), about 24.08. That number
                    // is passed to both Qs formulas.
                    double fromE3_3 = System.Math.Sqrt(E / fy);
                    if (stresses[3] < 0 || stresses[4] < 0)
                    {
                        double tableB4d1a_bot = tee.GetTableB4d1a_bot();
                        Qs = Aisc14P16E_Compression.E7D1aQsForSlenderUnstiffenedRolled(fromE3_3, tableB4d1a_bot);
                    }
                    if (stresses[2] < 0) //stress
                    {
                        // The stem ratio uses section depth over the web thickness Tw.
                        double webb = tee.Depth / sec.Tw;
                        double q = Aisc14P16E_Compression.E7D1QsForTee(fromE3_3, webb);
                        // If the flange test above was skipped, q is compared against the Qs the
                        // caller passed in.
                        if (q < Qs)
                        {
                            Qs = q;
                        }
                    }
                }
            }
            else if (sec.SecType == 17)
            {
                // Double angles mirror the tee logic, but their stem ratio divides Depth by
                // WebThicknessDouble.
                com.solvetix.CapView.CodeCheck.Aisc14SecDAngles dangle = (com.solvetix.CapView.CodeCheck.Aisc14SecDAngles)sec;
                if (stresses[1] < 0) //flange
                {
                    double fromE3_3 = System.Math.Sqrt(E / fy);
                    if (stresses[3] < 0 || stresses[4] < 0)
                    {
                        double tableB4d1a_bot = dangle.GetTableB4d1a_bot();
                        Qs = Aisc14P16E_Compression.E7D1aQsForSlenderUnstiffenedRolled(fromE3_3, tableB4d1a_bot);
                    }
                    if (stresses[2] < 0) //stress
                    {
                        double webb = dangle.Depth / dangle.WebThicknessDouble;
                        double q = Aisc14P16E_Compression.E7D1QsForTee(fromE3_3, webb);
                        if (q < Qs)
                        {
                            Qs = q;
                        }
                    }
                }
            }
            else if (sec.SecType == 4 || sec.SecType == 0
                        || sec.SecType == 7)
            {
                //do nothing
            }
            else if (sec.SecType == 3)
            {
                // For single angles, everything depends on stresses[2] being negative. The leg
                // ratio from GetTableB4d1a_bot is checked first, then GetTableB4d1a_hotw, and the
                // smaller Qs is kept.
                com.solvetix.CapView.CodeCheck.Aisc14SecAngle ang = (com.solvetix.CapView.CodeCheck.Aisc14SecAngle)sec;
                if (stresses[2] < 0) //stress based on L
                {
                    double fromE3_3 = System.Math.Sqrt(E / fy);
                    if (stresses[3] < 0)
                    {
                        double tableB4d1a_bot = ang.GetTableB4d1a_bot();
                        Qs = Aisc14P16E_Compression.E7D1aQsForSlenderUnstiffenedRolled(fromE3_3, tableB4d1a_bot); //if bot controls
                        if (wd != null) { wd.WriteLineWithTab("Qs(from flange)", Qs.ToString()); }
                    }
                    if (stresses[1] < 0) //stress due to weak axis
                    {
                        double tableB4d1a_hotw = ang.GetTableB4d1a_hotw();
                        double q = Aisc14P16E_Compression.E7D1aQsForSlenderUnstiffenedRolled(fromE3_3, tableB4d1a_hotw); //if weak axis controls
                        if (wd != null) { wd.WriteLineWithTab("Qs(from depth)", q.ToString()); }
                        if (q < Qs)
                        {
                            Qs = q;
                        }
                    }
                }
            }
            else
            {
                // Unlike ShowThisWarningMessageOnlyOnce, this message box appears on every call,
                // and Qs stays unchanged.
                System.Windows.Forms.MessageBox.Show("Implementation is required for E7.1");
            }
            if (wd != null) { wd.WriteLineWithTab("Qs(final)", Qs.ToString()); }
            // Records f/Fy with f taken as fcr0. For example, 35 / 50 = 0.7.
            results.Add("f/Fy(E7.2)", new com.solvetix.Objects.DoubleString(fcr0 / fy, "f=Fcr"));
            #endregion

            #region Qa     (sec E7.2)
            // For these types, Qa reduces the web only, and only when the web is both uniformly
            // compressed and slender.
            if (sec.SecType == 1 || sec.SecType == 16
                || sec.SecType == 5 || sec.SecType == 11
                || sec.SecType == 13)
            {
                com.solvetix.CapView.CodeCheck.IAisc14CC cc = (com.solvetix.CapView.CodeCheck.IAisc14CC)sec;
                double tableB4d1a_hotw = cc.GetTableB4d1a_hotw();
                // Slenderness limit. For example, E = 29000 and fcr0 = 29 give 1.49 × sqrt(1000),
                // about 47.1.
                double k = 1.49 * System.Math.Sqrt(E / fcr0);

                if (sec.IsWebUniformlyCompressed(secForces))
                {
                    if (tableB4d1a_hotw >= k)
                    {
                        double tw = sec.Tw;

                        // Fcr is recomputed with Q = 1.0 from fe. fe is a ref parameter but is
                        // only read in this method.
                        double Fcr = Aisc14P16E_Compression.E7Fcr(1.0, E, klrMax, fy, fe);

                        double kct = System.Math.Sqrt(E / Fcr);
                        double hi = sec.GetWebInnerDepth();

                        // Effective web width from E7-17, using kct = sqrt(E/Fcr), the inner depth
                        // and the web thickness.
                        double b = Aisc14P16E_Compression.E7D2a_beForSlenderStiffenedNotRectangularE7d17(kct, hi, tw);


                        // The lost web strip is removed from the gross area. For example, Ag = 20,
                        // hi = 30, b = 25 and tw = 0.4 give (20 − 2) / 20 = 0.9. When b is at
                        // least hi, Qa is left unchanged.
                        if (b < hi)
                        {
                            double Ag2efd = Ag - (hi - b) * tw;
                            Qa = Ag2efd / Ag;
                        }

                        // The reported ratio is b / hi exactly as computed, with no cap.
                        results.Add("be/b(E7.2)", new com.solvetix.Objects.DoubleString(b / hi, "E7-17"));
                        applicable += ", E7.2(a)";
                    }
                    else
                    {
                        results.Add("be/b(E7.2)", new com.solvetix.Objects.DoubleString(1.0, "b/t<1.49*sqrt(E/f)"));
                    }
                }
                else
                {
                    results.Add("be/b(E7.2)", new com.solvetix.Objects.DoubleString(1.0, "No Comp"));
                }
            }
            else if (sec.SecType == 6 || sec.SecType == 3)
            {
                //do nothing
            }
            else if (sec.SecType == 4)
            {
                // For boxes, f is taken as fy rather than fcr0. Both flanges and both webs are
                // reduced using E7-18.
                com.solvetix.CapView.CodeCheck.Aisc14SecBox box = (com.solvetix.CapView.CodeCheck.Aisc14SecBox)sec;
                double tableB4d1a_bot = box.GetTableB4d1a_bot();
                double Fcr = fy;
                double fibf = System.Math.Sqrt(E / Fcr);
                double Ag2efd = Ag;
                double Qa1 = 1.0;
                // The slenderness threshold is 1.4 × sqrt(E/fy). For example, E/fy = 580 gives
                // about 33.7.
                if (tableB4d1a_bot >= 1.4 * fibf)
                {
                    double fb = box.GetFlangeInnerWidth();
                    double be = Aisc14P16E_Compression.E7D2b_beForSlenderStiffenedRectangularE7d18(fibf, fb, box.FlangeThickness);
                    if (be < fb)
                    {
                        // The factor 2 removes the ineffective width from both flanges, and the
                        // same is done for both webs below.
                        Ag2efd -= 2.0 * (fb - be) * box.FlangeThickness;
                        // Qa1 tracks the smallest be/b ratio for reporting only. Qa itself comes
                        // from the reduced area.
                        Qa1 = be / fb;
                    }
                }

                if (box.GetTableB4d1a_hotw() >= 1.4 * fibf)
                {
                    double hI = sec.GetWebInnerDepth();
                    double be = Aisc14P16E_Compression.E7D2b_beForSlenderStiffenedRectangularE7d18(fibf, hI, box.WebThickness);
                    if (be < hI)
                    {
                        Ag2efd -= 2.0 * (hI - be) * box.WebThickness;
                        double qa1 = be / hI;
                        if (qa1 < Qa1)
                        {
                            Qa1 = qa1;
                        }
                    }
                }
                // Qa is always assigned for boxes, and it is 1.0 when neither element is slender.
                Qa = Ag2efd / Ag;
                results.Add("be/b(E7.2)", new com.solvetix.Objects.DoubleString(Qa1, "E7-18"));
                applicable += ", E7.2(b)";
            }
            else
                if (sec.SecType == 0)
                {
                    com.solvetix.CapView.CodeCheck.Aisc14SecTube tube = (com.solvetix.CapView.CodeCheck.Aisc14SecTube)sec;
                    // For tubes, Qa depends only on E/fy, through the section's own E7-19 method.
                    Qa = tube.GetQaE7d19(E / fy);
                    applicable += ", E7.2(c)";
                }
                else
                {
                    // For other types, only a warning is shown and Qa stays at its incoming value.
                    ShowThisWarningMessageOnlyOnce("AISC 2010 Code Check of E7.2 for "
                                + com.solvetix.CapView.Objects.SecAISC.TypeLabels[sec.SecType] + " Sections is yet to be implemented.");
                }
            #endregion

            if (wd != null) { wd.WriteLineWithTab("Qa(final)", Qa.ToString()); }

        }

        /// <summary>
        /// Computes K × L / r about the 22 axis. The length is converted from display to database
        /// units before dividing. For example, K = 1, L = 120 and r = 2 give 60. double.Parse
        /// throws FormatException on text that is not a number, and the result is also written back
        /// to txtKLrx.
        /// </summary>
        private double GetKLr22FromScreen()
        {
            double ky33 = double.Parse(txtKFactor22.Text);
            double ly33 = Unit.ToDbLength(txtUnbraceL22.Text);
            double klr22 = ky33 * ly33 / SecAISC1.GetRadiusOfGyration22();
            txtKLrx.Text = com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(klr22);
            return klr22;
        }

        /// <summary>
        /// Same computation about the 33 axis, using the 33 radius of gyration, with the result
        /// shown in txtKLry.
        /// </summary>
        private double GetKLr33FromScreen()
        {
            double ky33 = double.Parse(txtKFactor33.Text);
            double ly33 = Unit.ToDbLength(txtUnbracedL33.Text);
            double klr33 = ky33 * ly33 / SecAISC1.GetRadiusOfGyration33();
            txtKLry.Text = com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(klr33);
            return klr33;
        }

        /// <summary>
        /// Returns klry when klry is larger than klrx, and klrx otherwise.
        /// </summary>
        private static double GetKLrLargestFromScreen(double klrx, double klry)
        {
            if (klry > klrx)
            {
                return klry;
            }
            return klrx;
        }

        #region event_handling

        #region Action buttons
        /// <summary>
        /// Tabulates the first six force values (offset 0) at each location ratio for the chosen
        /// load step and gravity/dead-load steps.
        /// </summary>
        private void btnForcesUM_Click(object sender, System.EventArgs e)
        {
            com.solvetix.Objects.Double3D amplificationFactors = GetAmplificationFactors();
            int loadStep = getLoadStep();
            int lsGx =   (int)nudLsGravity.Value;
            int lsDL = (int)nudLsDeadLoad.Value;

            System.Collections.IList ratios = GetRatios();

            // Returns one Double12D per ratio, in the same order as ratios. toTable pairs them by
            // index.
            System.Collections.ArrayList forces = GetUnModifiedAndModifiedForcesAlongMember(loadStep, lsGx, lsDL, amplificationFactors,
                ratios, member.CanI.EndRelease, member.CanJ.EndRelease);

            string subtitle = "Unmodified Force Profile for Member " + this.member.Name + " at Load Step " + loadStep + " (" + Unit.GetMomentUnit() + ")";
            toTable(forces, ratios, subtitle, 0);
        }

        /// <summary>
        /// The keys of a SortedList come back in ascending order. The five fixed ratios are always
        /// present, and the user's ratio is added only when new, which avoids the duplicate-key
        /// exception from Add. For example, 0.4 gives 0, 0.25, 0.4, 0.5, 0.75, 1.
        /// </summary>
        private System.Collections.IList GetRatios()
        {
            System.Collections.SortedList ratios = new System.Collections.SortedList();
            ratios.Add(0.0, null);
            ratios.Add(0.25, null);
            ratios.Add(0.5, null);
            ratios.Add(0.75, null);
            ratios.Add(1.0, null);

            // The user ratio is parsed without a range check. Invalid text throws FormatException.
            double loc = double.Parse(this.txtLocRatio2I.Text);
            if (!ratios.Contains(loc))
            {
                ratios.Add(loc, null);
            }

            return ratios.GetKeyList();
        }

        /// <summary>
        /// starti selects which block of six values in each Double12D is shown. The first three are
        /// converted as forces and the last three as moments. ratios must have at least as many
        /// entries as forces5, because row i reads ratios[i].
        /// </summary>
        private void toTable(System.Collections.ArrayList forces5,
            System.Collections.IList ratios, string title, int starti)
        {
            int NUM_COLS = 6;
            string label = "Ratio";
            string[] column_label = new string[NUM_COLS];
            column_label[0] = "Axial";
            column_label[1] = "Shear2";
            column_label[2] = "Shear3";
            column_label[3] = "Torsion";
            column_label[4] = "Moment22";
            column_label[5] = "Moment33";

            int size = forces5.Count;
            string[,] values = new string[size, NUM_COLS];

            string[] rows = new string[size];

            for (int i = 0; i < size; i++)
            {
                com.solvetix.Objects.Double12D d12d = (com.solvetix.Objects.Double12D)forces5[i];
                rows[i] = (ToDisplayString((double)ratios[i]));
                values[i, 0] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(d12d.Data[starti + 0]));
                values[i, 1] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(d12d.Data[starti + 1]));
                values[i, 2] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(d12d.Data[starti + 2]));
                values[i, 3] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(d12d.Data[starti + 3]));
                values[i, 4] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(d12d.Data[starti + 4]));
                values[i, 5] = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(d12d.Data[starti + 5]));
            }

            com.solvetix.CapView.Util.FrmViewTable viewer = new com.solvetix.CapView.Util.FrmViewTable(rows, values, label, column_label, title);
            viewer.ShowTable(this);
        }

        private void btnForcesMod_Click(object sender, System.EventArgs e)
        {
            com.solvetix.Objects.Double3D amplificationFactors = GetAmplificationFactors();
            int loadStep = getLoadStep();
            int lsGx = (int)nudLsGravity.Value;
            int lsDL = (int)nudLsDeadLoad.Value;
            System.Collections.IList ratios = GetRatios();

            System.Collections.ArrayList forces = GetUnModifiedAndModifiedForcesAlongMember(loadStep, lsGx, lsDL, amplificationFactors,
                ratios, member.CanI.EndRelease, member.CanJ.EndRelease);

            string subtitle = " Force Profile for Member " + this.member.Name + " at Load Step " + loadStep + " (" + Unit.GetMomentUnit() + ")";


            // Selected index 0 labels the table ASD, and any other index labels it LRFD.
            if (cmbCodeCheckType.SelectedIndex == 0)
            {
                subtitle = "ASD " + subtitle;
            }
            else
            {
                subtitle = "LRFD " + subtitle;
            }
            // Offset 6 shows the second block of six values, as opposed to offset 0 in the
            // unmodified table.
            toTable(forces, ratios, subtitle, 6);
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
        /// Replaces the cached SecAISC1 with the section named in the combo box and puts its type
        /// label in the group box title.
        /// </summary>
        private com.solvetix.CapView.Objects.SecAISC GetSection()
        {
            this.SecAISC1 = GetSection(cmbAiscId.Text);
            grpSecProp.Text = "Section Properties (" + SecAISC1.GetTypeLabel() + ")";
            return SecAISC1;
        }

        /// <summary>
        /// Lookup order: a name matching the cached section returns the cache; another name is
        /// looked up in the project database and expanded; a missing name shows a message and
        /// returns a blank section. An empty name yields a tube built from the member when
        /// member.SecType is 0, and a blank SecAISC otherwise.
        /// </summary>
        private com.solvetix.CapView.Objects.SecAISC GetSection(string secName)
        {
            if (secName != null && secName.Length > 0)
            {
                if (secName.Equals(this.SecAISC1.Name))
                {
                    return SecAISC1;
                }
                else
                {
                    // When Get returns true, the found section is read from
                    // DbScreen.AiscProject.SecAISC1 on the next line.
                    if (com.solvetix.CapView.DB.Objects.DbScreen.AiscProject.Get(secName))
                    {
                        return AiscUtil.GetExpandedAiscSecion2010(com.solvetix.CapView.DB.Objects.DbScreen.AiscProject.SecAISC1);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot find the AISC section, " + secName);
                        return new com.solvetix.CapView.Objects.SecAISC();
                    }
                }
            }
            else if (member != null)
            {
                if (member.SecType == 0)
                {
                    return new com.solvetix.CapView.Objects.SecTubeAisc(member.Name, member.Tube);
                }
            }
            return new com.solvetix.CapView.Objects.SecAISC();
        }

        private void SetSection(string secName)
        {
            this.SecAISC1 = GetSection(secName);
        }


        /// <summary>
        /// Rebuilds SecAISC1 and fills the width-to-thickness, limit-ratio and classification
        /// controls. A combo-box text equal to the member's name means the section is a tube built
        /// from the member.
        /// </summary>
        private void SetSectionProperties(com.solvetix.CapView.DB.Objects.DrGenericMember mem)
        {
            if (mem.Name.Equals(cmbAiscId.Text))
            {
                SecAISC1 = new com.solvetix.CapView.CodeCheck.Aisc14SecTube(mem.Name, mem.Tube);
            }
            else
            {
                SecAISC1 = GetSection(cmbAiscId.Text);
            }
            if (SecAISC1 == null)
            {
                return;
            }
            double E = Unit.FromDbStress(double.Parse(this.txtYoungsM.Text));
            double fy = Unit.FromDbStress(double.Parse(this.txtFy.Text));
            // Ek depends only on the ratio of the two converted values. For example, 29000 / 50
            // gives sqrt(580), about 24.08.
            double Ek = System.Math.Sqrt(E / fy);

            // The labels are reset first, so any section not implementing IAisc14CC is left
            // showing "Not Avail.".
            lblWebFlexure.Text = "Not Avail.";
            lblFlangeFlexure.Text = "Not Avail.";
            lblWebCompr.Text = "Not Avail.";
            lblFlangeCompr.Text = "Not Avail.";
            this.txtEFy.Text = FrmIndividualCodeCheck.ToDisplayString(Ek);

            if (SecAISC1 is com.solvetix.CapView.CodeCheck.IAisc14CC)
            {
                com.solvetix.CapView.CodeCheck.IAisc14CC prop = (com.solvetix.CapView.CodeCheck.IAisc14CC)SecAISC1;
                txtBbt.Text = FrmIndividualCodeCheck.ToDisplayString(prop.GetTableB4d1a_bot());
                txtBhtw.Text = FrmIndividualCodeCheck.ToDisplayString(prop.GetTableB4d1a_hotw());

                com.solvetix.Objects.Int2D i2d;
                com.solvetix.Objects.Int2D i2dWeb;
                // In each Int2D, X is the combo-box index and Y is the case number shown in the
                // label. These classifications are for compression; the flexure ones are set
                // further down.
                i2d = prop.GetClassificationTable4d1aFlangeCompress(Ek);
                i2dWeb = prop.GetClassificationTable4d1aWebCompress(Ek);

                cmbFlangeCompr.SelectedIndex = i2d.X;
                lblFlangeCompr.Text = "Flange Case " + i2d.Y;
                cmbWebCompr.SelectedIndex = i2dWeb.X;
                lblWebCompr.Text = "Web Case " + i2dWeb.Y;


                double kc = prop.GetKc();
                this.txtLrFlang.Text = FrmIndividualCodeCheck.ToDisplayString(prop.GetTableB4d1a_LrFlange(Ek));
                this.txtLrWeb.Text = FrmIndividualCodeCheck.ToDisplayString(prop.GetTableB4d1a_LrWeb(Ek));

                // First fills the Lp box and Second fills the Lr box. The flange version also
                // takes kc.
                com.solvetix.Objects.Double2D LrfLpf = prop.GetTableB4d1bW2TRatiosFlange(Ek, kc);
                this.txtLpf.Text = FrmIndividualCodeCheck.ToDisplayString(LrfLpf.First);
                this.txtLrf.Text = FrmIndividualCodeCheck.ToDisplayString(LrfLpf.Second);

                com.solvetix.Objects.Double2D LrwLpw = prop.GetTableB4d1bW2TRatiosWeb(Ek);
                this.txtLpw.Text = FrmIndividualCodeCheck.ToDisplayString(LrwLpw.First);
                this.txtLrw.Text = FrmIndividualCodeCheck.ToDisplayString(LrwLpw.Second);

                i2d = prop.GetClassificationTable4d1bFlangeFlexure(Ek);
                i2dWeb = prop.GetClassificationTable4d1bWebFlexure(Ek);

                cmbFlangeFlexure.SelectedIndex = i2d.X;
                lblFlangeFlexure.Text = "Flange Case " + i2d.Y;
                cmbWebFlexure.SelectedIndex = i2dWeb.X;
                lblWebFlexure.Text = "Web Case " + i2dWeb.Y;
            }
            else
            {
                ShowThisWarningMessageOnlyOnce("AISC 2010 Code Check for "
                            + com.solvetix.CapView.Objects.SecAISC.TypeLabels[SecAISC1.SecType] + " Sections is yet to be implemented.");
            }
        }

        /// <summary>
        /// Empty or blank text returns at once. Otherwise the member's override data is loaded, the
        /// section properties are refreshed, and the check is rerun.
        /// </summary>
        private void cmbAiscId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbAiscId.Text == null || cmbAiscId.Text.Trim().Length == 0)
            {
                return;
            }
            AiscMemberCCData data = new AiscMemberCCData(com.solvetix.CapView.DB.Objects.DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 0);
            data.Set(member);
            SetSectionProperties(member);
            ProcessCodeCheck();
        }

        /// <summary>
        /// Any type of zero or below becomes 1. For example, 0 → 1, −2 → 1, 3 → 3.
        /// </summary>
        private int GetClassificationUnambiguous(int type)
        {
            if (type > 0)
            {
                return type;
            }
            return 1;
        }

        /// <summary>
        /// The length is parsed and converted from display to database units. A zero falls back to
        /// the member's true length, but only when a member is loaded.
        /// </summary>
        private double GetMemberTotalLengthFromScreen()
        {
            double len = Unit.ToDbLength((double.Parse(this.txtLengthM.Text)));
            if (len == 0.0 && member != null)
            {
                len = member.GetMemberTrueLength();

            }
            return len;
        }
        #endregion

        private void tabF_Click(object sender, System.EventArgs e)
        {

        }

      
        #endregion

        /// <summary>
        /// Toggling this option reruns the whole code check.
        /// </summary>
        private void chkTauC2d2_CheckedChanged(object sender, System.EventArgs e)
        {
            ProcessCodeCheck();
        }

        /// <summary>
        /// The visibility of the global K box is updated before the K factors are reapplied.
        /// </summary>
        private void chkGlobalK_CheckedChanged(object sender, System.EventArgs e)
        {
            SetGlobalKAttributes();
            SetKFactors();
        }


        private void SetGlobalKAttributes()
        {
            if (this.chkGlobalK.Checked)
            {
                this.txtGlobalK.Visible = true;
            }
            else
            {
                this.txtGlobalK.Visible = false;
            }
        }

        /// <summary>
        /// Samples the member at evenly spaced location ratios from 0 to 1, runs the full code
        /// check at each one, and plots the "HURmax" ratio against location.
        /// </summary>
        private void btnURMember_Click(object sender, System.EventArgs e)
        {
            SetGlobalKAttributes();
            com.solvetix.CapView.Objects.SecAISC sec = GetSection();
            if (sec == null || sec.Name == null)
            {
                return;
            }

            if (member == null)
            {
                return;
            }

            AiscMemberCCData data = new AiscMemberCCData(
                com.solvetix.CapView.DB.Objects.DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 0);
            data.Set(member);
            int lcStep = (int)nudLoadStep.Value;
            int lcGx = (int)nudLsGravity.Value;
            int lcDL = (int)nudLsDeadLoad.Value;
            double loc = 0.0;
            // With more than one point, the step is 1 / (points − 1). For example, 5 points give
            // 0, 0.25, 0.5, 0.75 and 1. With one point or fewer, a step of 0.1 gives 11 samples.
            double inc = 0.1;
            if (this.nudNOPoints.Value > 1)
            {
                inc = 1.0 / ((int)nudNOPoints.Value - 1.0);
            }

            com.solvetix.Objects.Double3D amps = GetAmplificationFactors();

            System.Collections.SortedList xvalsandyvals = new System.Collections.SortedList();
            // The 1.001 bound lets the last sample through even when repeated addition leaves loc
            // slightly below or above 1.0. For example, adding 0.1 ten times gives
            // 0.9999999999999999.
            while (loc < 1.001)
            {
                com.solvetix.Objects.Double12D unmodormod =
                    GetUnmodifiedAndModifiedForces(lcStep, lcGx, lcDL, amps, loc,
                    member.CanI.EndRelease, member.CanJ.EndRelease, member.AngleInDegMSR);


                // A null force result ends the method before anything is plotted.
                if (unmodormod == null)
                {
                    return;
                }
                // Only the EndJ part of the returned Double12D is used to build the section
                // forces.
                com.solvetix.CapView.Objects.Sec6Forces sec6 = new com.solvetix.CapView.Objects.Sec6Forces(unmodormod.EndJ);

                // The results must contain "HURmax" as a DoubleString. A missing key returns null
                // from the SortedList indexer, and reading Data then throws.
                com.solvetix.Objects.DoubleString URmax =
                    (com.solvetix.Objects.DoubleString)GetCodeCheckResults(sec6, data, sec, null, Unit)["HURmax"];

                // Each loc is strictly larger than the previous one, so Add never sees a duplicate
                // key.
                xvalsandyvals.Add(loc, URmax.Data);
                loc += inc;
            }

            int num = 1;
            string label_ll = "Location Ratio to I End (" + member.NodeI + ")";
            string[] label_vt = new string[num];
            label_vt[0] = "UR";

            int size = xvalsandyvals.Count;

            double[,] vals = new double[size, num];
            double[] results = new double[size];

            int i = 0;
            foreach (double loca in xvalsandyvals.GetKeyList())
            {
                results[i] = loca;
                vals[i, 0] = (double)xvalsandyvals[loca];
                i++;
            }

            string subsubtitle = "UR (H1-1a) for Member " + this.member.Name;
            string label_v = null;
            string title_v = "UR";
            string subtitle_v = null;

            com.solvetix.CapView.Util.FrmShowCapView2DPlots plotter =
                new com.solvetix.CapView.Util.FrmShowCapView2DPlots(results, vals, label_vt,
                subsubtitle, label_ll, title_v, label_v, subtitle_v,
                com.solvetix.CapView.Util.LoadCaseUtil.GetProjectTitle());
            plotter.ShowFirst(this);
        }

        private void btnOverride_Click(object sender, System.EventArgs e)
        {
            if (member != null)
            {
                com.solvetix.CapView.DB.Forms.FrmDxGenericMemberCC frm
                            = new com.solvetix.CapView.DB.Forms.FrmDxGenericMemberCC(com.solvetix.CapView.DB.Objects.DbScreen.DxMemberCC, member.Name);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the current units, then the code-check output, to a new temp file, and opens it
        /// for viewing. Any exception is caught and shown with its message and stack trace.
        /// </summary>
        private void btnDataExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                string fileName = com.solvetix.UtilG.TempFile.GetNextTempFileName();
                com.solvetix.UtilG.WriteData wd = new com.solvetix.UtilG.WriteData(fileName, false);
                wd.OpenFileToWriteAlways();
                wd.WriteLine("Units=" + Unit.GetCurrentUnits());
                SetGlobalKAttributes();
                com.solvetix.CapView.Objects.SecAISC sec = GetSection();
                if (sec == null || sec.Name == null)
                {
                    return;
                }

                if (member == null)
                {
                    return;
                }

                com.solvetix.CapView.Objects.Sec6Forces sec6 = GetModifiedForcesFromScreen();
                if (sec6 == null)
                {
                    return;
                }

                AiscMemberCCData data = new AiscMemberCCData(
                    com.solvetix.CapView.DB.Objects.DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 0);
                data.Set(member);

                // Passing wd makes the check write its intermediate values, such as the Qs and Qa
                // lines above, into the same file. The results are also kept in the Results field.
                this.Results = GetCodeCheckResults(sec6, data, sec, wd, Unit);

                WriteData(Results, sec, data, sec6, wd); //writes to wd and drgm

                wd.CloseFileToWrite();
                // The file is opened for viewing only after it has been closed.
                com.solvetix.UtilG.FileUtil.ViewTableFile(fileName);
            }
            catch (System.Exception exp)
            {
                com.solvetix.UtilG.MessageUtil.BadData("Cannot process the member code check.\r\n" + exp.Message + exp.StackTrace);
            }
        }

        #region Write Data to file
        /// <summary>
        /// Writes nothing when the label is missing. The stored value must be a boxed double, or
        /// the cast throws InvalidCastException.
        /// </summary>
        private void WriteResultsInDouble(com.solvetix.UtilG.WriteData wd, System.Collections.SortedList results, string label)
        {
            if (results.Contains(label))
            {
                wd.WriteLine(label + "\t" + FrmIndividualCodeCheck.ToDisplayString((double)results[label]));
            }
        }
        /// <summary>
        /// Same as WriteResultsInDouble, but uses Write with a trailing tab, so the next value
        /// continues on the same line.
        /// </summary>
        private void WriteResultsInDouble0(com.solvetix.UtilG.WriteData wd, System.Collections.SortedList results, string label)
        {
            if (results.Contains(label))
            {
                wd.Write(label + "\t" + FrmIndividualCodeCheck.ToDisplayString((double)results[label]) + "\t");
            }
        }

        /// <summary>
        /// The stored value must be a string. A missing label writes nothing.
        /// </summary>
        private void WriteResultsInString(com.solvetix.UtilG.WriteData wd, System.Collections.SortedList results, string label)
        {
            if (results.Contains(label))
            {
                wd.WriteLine(label + "\t" + (string)results[label]);
            }
        }

        /// <summary>
        /// String version with a trailing tab and no line break, for building one row from several
        /// labels.
        /// </summary>
        private void WriteResultsInString0(com.solvetix.UtilG.WriteData wd, System.Collections.SortedList results, string label)
        {
            if (results.Contains(label))
            {
                wd.Write(label + "\t" + (string)results[label] + "\t");
            }
        }
        #endregion
    }
}
