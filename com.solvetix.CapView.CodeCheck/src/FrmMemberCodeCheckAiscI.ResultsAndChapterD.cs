/*
 * Runs the AISC member code check for the member shown on the form and displays the results.
 * GetCodeCheckResults reads material, length, slenderness and classification inputs from the form.
 * For single-angle sections it raises the slenderness per E5, then collects member forces and
 * hands everything to processCDEFGH. processCDEFGH fills one SortedList by running the chapter C,
 * D, E, F, G and H checks in that order. WriteDataToScreen then copies that list into the form's
 * text boxes and labels, so the key names written by the processing steps and read back there must
 * match. When a WriteData is supplied, each step also writes its inputs and intermediate values as
 * a tabbed report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck
    {
         /// <summary>
         /// Returns the filled results list, or null after showing an error message if any step
         /// throws. One such case is the Kvy, Kvx or ASIF box holding text that double.Parse cannot
         /// read. As a side effect it rewrites txtLb with the Lb taken from memCC. ccType is the
         /// combo box index and selects between the two factor forms used further on.
         /// </summary>
         SortedList GetCodeCheckResults(Sec6Forces mForces, AiscMemberCCData memCC, SecAISC sec, WriteData wd, UnitSystem unit)
        {
            try
            {
                int ccType = cmbCodeCheckType.SelectedIndex;

                double Fy = GetFyFromScreen();
                double Ag = member.GetAxialArea();
                double Fu = memCC.GetFu();
                double Ae = memCC.GetAe();
                // An Ae of zero is treated as unset and replaced by 75% of the gross area. For Ag
                // = 10 this gives Ae = 7.5, which then feeds the D2-2 rupture strength.
                if (Ae == 0) Ae = member.GetAxialArea() * 0.75;   // if Ae is not specified
                double E = GetYoungsModulusFromScreen();

                // Report lines are written only when wd is given; none of the values computed in
                // this method depend on wd.
                if (wd != null)
                {
                    wd.WriteLineWithTab("Yield Stress(Fy)", Unit.FromDbStress(Fy).ToString(), "Tensile Stress(Fu)", Unit.FromDbStress(
                        Fu).ToString());
                    wd.WriteLineWithTab("Gross Area(Ag)", Unit.FromDbArea(Ag).ToString(), "Effective Area(Ae)", Unit.FromDbArea(
                        Ae).ToString());
                    wd.WriteLineWithTab("Young Modulus(E)", Unit.FromDbStress(E).ToString());
                }

                //length member will not be null, it is checked in other place
                double klr22 = GetKLr22FromScreen();
                double klr33 = GetKLr33FromScreen();
                double MemberLen = GetMemberTotalLengthFromScreen();

                if (wd != null)
                {
                    wd.WriteLineWithTab("Member Name", member.Name, "Member Length", Unit.FromDbLength(MemberLen).ToString());
                    wd.WriteLineWithTab("Kx or K22", txtKFactor22.Text, "Ky", txtKFactor33.Text);
                    wd.WriteLineWithTab("Unbraced Length(Lx)", txtUnbraceL22.Text, "Ly", txtUnbracedL33.Text);
                    wd.WriteLineWithTab("rx", Unit.FromDbLength(SecAISC1.GetRadiusOfGyration22()).ToString(), "ry", Unit.FromDbLength(SecAISC1.GetRadiusOfGyration33()).ToString());
                    wd.WriteLineWithTab("KLrx", klr22.ToString(), "kLry", klr33.ToString());
                }

                // single angle: effective slenderness per E5
                if (sec.SecType == 3)
                {
                    // The cast assumes every section of type 3 is an Aisc14SecAngle; any other
                    // class with that type would throw InvalidCastException, which the catch below
                    // turns into an error message.
                    Aisc14SecAngle angle = (Aisc14SecAngle)sec;
                    double rz = angle.GetRadiusOfGyrationMinorPrincipal();
                    if (wd != null)
                        wd.WriteLineWithTab("Angle Section Properties", sec.Name, "rz", Unit.FromDbLength(rz).ToString());

                    // legRatio compares the two legs. Below 1 the depth leg is longer and only the
                    // x-axis block below can increase; above 1 the flange leg is longer and only
                    // the y-axis block can. With equal legs (ratio 1) neither increase applies.
                    double legRatio = angle.FlangeWidth / angle.Depth;

                    // Lx is parsed from the unbraced-length text box and converted to database
                    // units. Both L/r values here therefore use the raw unbraced lengths, not the
                    // K-factored klr22 read above.
                    double Lx = Unit.ToDbLength(txtUnbraceL22.Text);
                    double rx = ((SecAISC)angle).GetRadiusOfGyration22();
                    double Lrx = Lx / rx;
                    // klrA and klrB are the two E5 slenderness candidates for this axis, both
                    // computed from the same Lx/rx.
                    double klrA = angle.GetAisc14E5a(Lrx);
                    double klrB = angle.GetAisc14E5b(Lrx);
                    if (legRatio < 1)
                    {
                        // Example: with Depth 6 and FlangeWidth 4, legRatio is 0.667 and
                        // inverseRatio 1.5. ratioSquared is then 2.25, so klrA grows by 5 and klrB
                        // by 7.5. An inverse ratio of 1.7 or more skips the increase entirely.
                        double inverseRatio = 1 / legRatio;
                        if (inverseRatio < 1.7)
                        {
                            double ratioSquared = inverseRatio * inverseRatio;
                            klrA += 4 * ratioSquared - 4;
                            double Lrz = Lx / rz;
                            // Each increased candidate is capped against the minor principal
                            // slenderness L/rz: 0.95 times it for klrA and 0.82 times it for klrB.
                            // The caps apply only inside the branch where the increase was made.
                            double limitA = 0.95 * Lrz;
                            if (klrA > limitA)
                            {
                                klrA = limitA;
                                if (wd != null)
                                    wd.WriteLineWithTab("KLrx(E5)", klrA.ToString(), "0.95L/rz controls");
                            }
                            klrB += 6 * ratioSquared - 6;
                            double limitB = 0.82 * Lrz;
                            if (klrB > limitB)
                            {
                                klrB = limitB;
                                if (wd != null)
                                    wd.WriteLineWithTab("KLrx(E5)", klrB.ToString(), "0.82L/rz controls");
                            }
                            if (wd != null)
                                wd.WriteLineWithTab("KLrx(E5)", klrA.ToString(), "Increased per E5.(3)");
                        }
                    }
                    // The larger candidate governs. It can only raise the on-screen klr22; a
                    // smaller E5 value leaves the KL/r read from the form unchanged.
                    if (klrA < klrB) klrA = klrB;
                    if (klr22 < klrA)
                    {
                        klr22 = klrA;
                        if (wd != null)
                            wd.WriteLineWithTab("KLrx(Updated from E5)", klr22.ToString());
                    }

                    // The y-axis repeats the same steps with Ly and ry. It uses legRatio directly,
                    // because here the increase applies when the flange leg is the longer one.
                    double Ly = Unit.ToDbLength(txtUnbracedL33.Text);
                    double ry = ((SecAISC)angle).GetRadiusOfGyration33();
                    double Lry = Ly / ry;
                    klrA = angle.GetAisc14E5a(Lry);
                    klrB = angle.GetAisc14E5b(Lry);
                    if (legRatio > 1)
                    {
                        double ratio = legRatio;
                        if (ratio < 1.7)
                        {
                            klrA += 4 * ratio * ratio - 4;
                            double Lrz = Ly / rz;
                            double limitA = 0.95 * Lrz;
                            if (klrA > limitA)
                            {
                                klrA = limitA;
                                if (wd != null)
                                    wd.WriteLineWithTab("KLry(E)", klrA.ToString(), "0.95L/rz controls");
                            }
                            klrB += 6 * ratio * ratio - 6;
                            double limitB = 0.82 * Lrz;
                            if (klrB > limitB)
                            {
                                klrB = limitB;
                                if (wd != null)
                                    wd.WriteLineWithTab("KLry(E)", klrB.ToString(), "0.82L/rz controls");
                            }
                            if (wd != null)
                                wd.WriteLineWithTab("KLy(E5)", klrA.ToString(), "Increased per E5.(3)");
                        }
                    }
                    // As for the x-axis, the larger candidate replaces klr33 only when it exceeds
                    // the value read from the form.
                    if (klrA < klrB) klrA = klrB;
                    if (klr33 < klrA)
                    {
                        klr33 = klrA;
                        if (wd != null)
                            wd.WriteLineWithTab("KLry(Updated from E5)", klr33.ToString());
                    }
                }

                //AISC Table B4 classification
                int ts_fc = GetClassificationUnambiguous(cmbFlangeFlexure.SelectedIndex);
                // Each classification comes from one combo box's index. The larger of the web and
                // flange compression values is passed on as the single compression class ts, while
                // the two flexure values go on separately.
                int ts_fw = GetClassificationUnambiguous(cmbWebFlexure.SelectedIndex);
                int ts_cc = GetClassificationUnambiguous(cmbFlangeCompr.SelectedIndex);
                int ts_wc = GetClassificationUnambiguous(cmbWebCompr.SelectedIndex);
                int ts = (ts_wc > ts_cc) ? ts_wc : ts_cc;

                // Calculate Cr from the Pr. F1-1.  Gather the Pr from the entire model.
                com.solvetix.Objects.Double3D AmpFactors = GetAmplificationFactors();
                // The load step, the gravity and dead-load case numbers and the amplification
                // factors select the forces along the member. Those forces are later handed to the
                // chapter F check.
                int Combination1 = getLoadStep();
                int nGravity = (int)nudLsGravity.Value;
                int NoDeadLoadCase = (int)nudLsDeadLoad.Value;
                ArrayList forces5 = GetUnModifiedAndModifiedForcesAlongMember(Combination1, nGravity, NoDeadLoadCase, AmpFactors);

                double Lb = memCC.GetLb(); 
                double Lv = memCC.GetLv(); 
                double L2RMax = memCC.GetL2rMax();

                //shear stiffener spacing
                double kvy = double.Parse(txtKvy.Text);
                // double.Parse throws FormatException on empty or non-numeric text. That ends the
                // check through the catch below, with no results.
                double kvx = double.Parse(txtKvx.Text);

                double ASIF = double.Parse(txtASIF.Text);

                // Lb comes from memCC rather than from the screen. It is written into txtLb so the
                // displayed value matches the one passed to the E, F and H checks.
                txtLb.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Lb));

                // cb is passed by ref to processCDEFGH, so a Cb produced by the chapter F step
                // comes back in this local.
                double cb = memCC.CbF1d1;

                SortedList results = processCDEFGH(ccType, mForces, Combination1, forces5, E, Fy, Fu, Lb, Lv, SecAISC1, ts_fw, ts_fc, ts, Ag, Ae,
                     klr22, klr33, kvy, kvx, chkTauC2d2.Checked, ASIF, ref cb, L2RMax, wd, unit);

                return results;
            }
            catch (Exception ex)
            {
                // The message includes the exception text and stack trace. Execution then falls
                // through to return null, which WriteDataToScreen treats as nothing to show.
                MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace);
            }
            return null;
        }

         /// <summary>
         /// Values read with a direct cast to double or with ToString, such as C2-2, D2-1, EPn,
         /// FApplicable or GApplicable, must be present, or the read throws. FMnx, FMny, HURmax and
         /// H1UR are dereferenced without a null check, so they are required too. Keys tested with
         /// Contains or checked for null are optional.
         /// </summary>
         void WriteDataToScreen(SortedList results)
        {
            // A null list, as returned after a failed check, leaves every control as it was.
            if (results == null) return;
            
            //D
            txtC2d2.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["C2-2"]);
            txtD2d1.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["D2-1"]));
            txtD2d2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["D2-2"]));

            //E
            lblEPnApplicable.Text = (string)results["EApplicable"];

            txtFcrE3.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["Fcr(E3)"]));
            txtE3d4.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["E3-4"]));
            txtFcr22.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["Fcr22(E3)"]));
            txtFe22.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["Fe22(E3-4)"]));

            // An optional DoubleString carries a value and a comment. The comment goes into the
            // label so the user sees which clause produced the value; a missing entry blanks the
            // box.
            DoubleString ds = (DoubleString)results["Fe(E4)"];
            if (ds != null)
            {
                txtFeE4.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(ds.Data));
                lblFeE4.Text = "Fe (" + ds.Comment + ")";
            }
            else txtFeE4.Text = "";


            DoubleString ds2 = (DoubleString)results["Fcr(E4)"];
            if (ds2 != null)
            {
                txtFcrE4.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(ds2.Data));
                lblFcrE4.Text = "Fcr (" + ds2.Comment + ")";
            }
            else txtFcrE4.Text = "";

            // txtFcr22 was already set from Fcr22(E3) above. This step writes it again, so the E4
            // value, or an empty box, is what stays visible.
            DoubleString ds3 = (DoubleString)results["Fcr22(E4)"];
            if (ds3 != null)
            {
                txtFcr22.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(ds3.Data));
            }
            else txtFcr22.Text = "";
            lblFcr22.Text = "Fcr22(" + Unit.GetStressUnit() + ")";

            // When no E7.2 entry exists, the boxes show be/b = 1 and f/Fy = 0 with plain labels
            // instead of a blank.
            DoubleString ds4 = (DoubleString)results["be/b(E7.2)"];
            if (ds4 != null)
            {
                txtbeE7D2.Text = FrmIndividualCodeCheck.ToDisplayString(ds4.Data);
                lblBeE7D2.Text = "be/b (" + ds4.Comment + ")";
            }
            else
            {
                lblBeE7D2.Text = "be/b";
                txtbeE7D2.Text = "1";
            }

            DoubleString ds5 = (DoubleString)results["f/Fy(E7.2)"];
            if (ds5 != null)
            {
                txtfE7D2.Text = FrmIndividualCodeCheck.ToDisplayString(ds5.Data);
                lblfE7D2.Text = "f/Fy (" + ds5.Comment + ")";
            }
            else
            {
                lblfE7D2.Text = "f/Fy";
                txtfE7D2.Text = "0";
            }

            txtE7d4Qs.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["Qs(E7.1)"]);
            txtE7d16Qa.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["Qa(E7.2)"]);
            txtE7d2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["Fcr(E7)"]));
            txtE7d222.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress((double)results["Fcr22(E7)"]));

            // write back even if there are issues in accoridance with the user preference fot EPn
            txtPnE.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["EPn"]));
            txtPn22E.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["EPn22"]));

            //F
            DoubleString ds6 = (DoubleString)results["FMnx"];
            // FMnx and FMny are read without a null check, so the chapter F step has to add both
            // for this method to succeed.
            DoubleString ds7 = (DoubleString)results["FMny"];
            txtCbF1.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["Cb(F1-1)"]);
            lblApplicables.Text = results["FApplicable"].ToString();
            txtMnF2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(ds6.Data));
            txtMpx.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment((double)results["Mpx"]));
            txtMpy.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment((double)results["Mpy"]));
            lblMnF2d2.Text = ds6.GetComment() + " (" + Unit.GetMomentUnit() + ")";
            txtMnF6.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(ds7.Data));
            lblMnF6.Text = ds7.GetComment() + " (" + Unit.GetMomentUnit() + ")";
            txtPrPc.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["FURPr"]);

            if (results.Contains("TrTc"))
                txtTTc.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["TrTc"]);
            else txtTTc.Text = "NA";

            txtMrxMcx.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["FURMrx"]);
            txtMryMcy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["FURMry"]);

            //lateral torsional
            if (results.Contains("Lr(F2)"))
            {
                // Each F group box is enabled only when its section-specific key exists. The text
                // boxes inside are filled through GetDouble whether or not the group is enabled.
                grpF2.Enabled = true;
            }
            else
            {
                grpF2.Enabled = false;
            }

            txtF2Lp.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "Lp(F2)")));
            txtF2Lr.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "Lr(F2)")));

            //square or rectangular hss
            if (results.Contains("F4Rpc"))
            {
                grpF4.Enabled = true;
            }
            else
            {
                grpF4.Enabled = false;
            }
            txtF4Rpc.Text = FrmIndividualCodeCheck.ToDisplayString(GetDouble(results, "F4Rpc"));
            txtF4aw.Text = FrmIndividualCodeCheck.ToDisplayString(GetDouble(results, "F4aw"));
            txtF4rt.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4rt")));
            txtF4FL.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(GetDouble(results, "F4FL")));
            txtF4Fcr.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(GetDouble(results, "F4Fcr")));
            txtF4Lp.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4Lp")));
            txtF4Lr.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4Lr")));

            //tee
            if (results.Contains("F7bex"))
            {
                grpF7.Enabled = true;
            }
            else grpF7.Enabled = false;

            txtF7bex.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "F7bex")));
            txtF7bey.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(GetDouble(results, "F7bey")));


            //G
            DoubleString ds8 = (DoubleString)results["G6Vn"];
            // When a G6 result exists, its single value and ratio are shown for both axes and the
            // factor and area boxes are cleared. Cvy and Cvx keep whatever they already held.
            if (ds8 != null)
            {
                DoubleString ds9 = (DoubleString)results["G6Fcr"];
                lblVny.Text = ds8.Comment;
                txtVny.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(ds8.Data));
                txtPhivy.Text = "";
                txtGvy.Text = "";
                txtAwy.Text = "";
                txtVrVcy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GVrVc"]);

                lblVnx.Text = ds8.Comment + " (" + Unit.GetForceUnit() + ")";
                txtVnx.Text = txtVny.Text;
                txtPhivx.Text = "";
                txtGvx.Text = "";
                txtAwx.Text = "";
                txtVrVcx.Text = txtVrVcy.Text;
            }
            else
            {
                // In the per-axis branch each box is updated only if its key exists. A missing key
                // leaves the text from the previous run in place.
                if (results.Contains("G2VnLabely"))
                {
                    lblVny.Text = results["G2VnLabely"].ToString() + " (" + Unit.GetForceUnit() + ")";
                }

                if (results.Contains("G2Vny"))
                {
                    txtVny.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["G2Vny"]));
                }

                if (results.Contains("GPhivy"))
                {
                    txtPhivy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GPhivy"]);
                }

                if (results.Contains("GOmegavy"))
                {
                    txtGvy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GOmegavy"]);
                }

                if (results.Contains("GAwy"))
                {
                    txtAwy.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbArea((double)results["GAwy"]));
                }

                if (results.Contains("GVrVcy"))
                {
                    txtVrVcy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GVrVcy"]);
                }

                if (results.Contains("Cvy"))
                {
                    txtCvy.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["Cvy"]);
                }

                // write back even if there are issues

                if (results.Contains("G2VnLabelx"))
                {
                    lblVnx.Text = results["G2VnLabelx"].ToString() + " (" + Unit.GetForceUnit() + ")";
                }

                if (results.Contains("G2Vnx"))
                {
                    txtVnx.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce((double)results["G2Vnx"]));
                }

                if (results.Contains("GPhivx"))
                {
                    txtPhivx.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GPhivx"]);
                }

                if (results.Contains("GOmegavx"))
                {
                    txtGvx.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GOmegavx"]);
                }

                if (results.Contains("GAwx"))
                {
                    txtAwx.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbArea((double)results["GAwx"]));
                }

                if (results.Contains("GVrVcx"))
                {
                    txtVrVcx.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["GVrVcx"]);
                }

                if (results.Contains("Cvx"))
                {
                    txtCvx.Text = FrmIndividualCodeCheck.ToDisplayString((double)results["Cvx"]);
                }
            }
            lblApplicableG.Text = results["GApplicable"].ToString();
            // The summary shear ratio boxes copy whatever the G branch above left in txtVrVcy and
            // txtVrVcx.
            txtVyVcy.Text = txtVrVcy.Text;
            txtVrxVcx.Text = txtVrVcx.Text;

            //H
            DoubleString ds10 = (DoubleString)results["HURmax"];
            // The comments of the two H entries name the governing case and are shown in the
            // labels.
            txtURmax.Text = FrmIndividualCodeCheck.ToDisplayString(ds10.Data);
            lblUR.Text = "URmax " + ds10.Comment;

            DoubleString ds11 = (DoubleString)results["H1UR"];
            txtH1UR.Text = FrmIndividualCodeCheck.ToDisplayString(ds11.Data);
            lblH1UR.Text = "UR " + ds11.Comment;

            DoubleString ds12 = (DoubleString)results["Fcr(H3)"];
            // Without an H3 critical stress, the H3 group is disabled and reset to zeros with
            // default labels.
            if (ds12 == null)
            {
                grpH3.Enabled = false;
                txtH3Fcr.Text = "0";
                txtH3UR.Text = "0";
                lblH3Fcr.Text = "Fcr(H3)";
                lblUCH3.Text = "UR(H3)";
            }
            else
            {
                txtH3Fcr.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(ds12.Data));
                lblH3Fcr.Text = ds12.Comment + "(" + Unit.GetStressUnit() + ")";
                grpH3.Enabled = true;
                DoubleString ds13 = (DoubleString)results["UR(H3)"];
                // A missing UR(H3) shows 0 but leaves lblUCH3 with its earlier text.
                if (ds13 == null) txtH3UR.Text = "0";
                else
                {
                    txtH3UR.Text = FrmIndividualCodeCheck.ToDisplayString(ds13.Data);
                    lblUCH3.Text = ds13.Comment;
                }
            }

            // for biaxial interaction
            SetDoubleStringToTextBox(results, txtBlank, lblBlank,"PrPcH1.3.a", "Pr/Pc(H1.3.a)");
            // These biaxial interaction values show NA when the chapter H step did not produce
            // them.
            SetDoubleToTextBox(results, txtH1d1, "H1-1");
            SetDoubleToTextBox(results, txtBlank2, "H1-2");
            
            lblApplicableH.Text = results["HApplicable"].ToString();

        }

        /// <summary>
        /// A missing key shows NA. A present key must hold a boxed double, or the cast throws.
        /// </summary>
        private void SetDoubleToTextBox(SortedList results, TextBox tb, string keyName)
        {
            if (results.Contains(keyName))
            {
                tb.Text = FrmIndividualCodeCheck.ToDisplayString((double)results[keyName]);
            }
            else tb.Text = "NA";
        }

        /// <summary>
        /// SortedList returns null for an absent key, so the cast yields null. In that case the
        /// label is cleared and NA is shown, with no exception.
        /// </summary>
        private void SetDoubleStringToTextBox(SortedList results, TextBox tb, Label lb, string keyName, string lbText)
        {
            DoubleString ds6 = (DoubleString)results[keyName];
            if (ds6 != null)
            {
                lb.Text = lbText;
                tb.Text = FrmIndividualCodeCheck.ToDisplayString(ds6.Data);
            }
            else
            {
                lb.Text = "";
                tb.Text = "NA";
            }
        }



        #region processing code
        //General Calculation codes
        //--------------------------
        public static SortedList processCDEFGH(int ccType, Sec6Forces secForces, int loadStep, ArrayList forces5, double E,
            double fy, double Fu, double Lb, double Lv, SecAISC sec,
            int scwf, int scff, int scc, double Ag, double Ae, double klr22, double klr33,  
            double kvy, double kvx, bool TbNoReduction, double aSIF, ref double CbF1d1, double L2rMax,
            WriteData wd, UnitSystem unit)
        {
            // Pr is negated so that compression, which the report header marks as negative,
            // becomes positive for C2-2. ProcessF still receives the original secForces.Pr.
            double PR = -secForces.Pr;

            // Stresses at the section's points of interest are computed once here and shared by
            // the E, F and H steps.
            double[] RequiredStress = sec.GetStressesAtPointsOfInterest(secForces, Ag);

            double Py = Ag * fy;
            // SortedList.Add throws ArgumentException on a duplicate key, so every chapter step
            // must add keys no other step adds.
            SortedList results = new SortedList();

            double C2d2a = GetTbC2(ccType, PR, Py, TbNoReduction);
            results.Add("C2-2", C2d2a);
            if (wd != null)
            {
                wd.WriteLineWithTab("Pr(-Compression)", "Shear22", "Shear33", "Torsion", "Moment22", "Moment33");
                wd.WriteLineWithTab(unit.FromDbForce(secForces.Pr).ToString(), unit.FromDbForce(secForces.Shear2).ToString(),
                     unit.FromDbForce(secForces.Shear3).ToString(),
                     unit.FromDbMoment(secForces.Torsion).ToString(),
                     unit.FromDbMoment(secForces.M22).ToString(),
                     unit.FromDbMoment(secForces.M33).ToString());
                wd.WriteLineWithTab("tau_b(C2-2)", C2d2a.ToString());
            }

            ProcessD(results, ccType, fy, Fu, Ag, Ae, Py, aSIF, wd, unit);
            ProcessE(results, secForces, E, fy, klr22, klr33, scwf, scff, scc, sec, Lb, Ag, Ae, RequiredStress, wd, unit);
            // Rpc starts at zero, is set through ref by ProcessF and is then passed to ProcessH,
            // so F must run before H. CbF1d1 likewise returns to the caller through ref.
            double Rpc = 0;
            ProcessF(results, ccType, secForces.Pr, loadStep, forces5, E, fy, Lb,  sec, scwf, scff, Ag, RequiredStress, ref CbF1d1, ref Rpc, wd, unit);
            ProcessG(results, ccType, secForces, E, fy, sec, kvy, kvx, Ag, Lv, aSIF, wd, unit);
            ProcessH(results, ccType, sec, secForces, RequiredStress, E, fy, Lb, aSIF, scc, klr22, klr33, L2rMax, Rpc, wd, unit);
            
            return results;
        }

        /// <summary>
        /// AISC 360-spec formula C2-2
        /// </summary>
         static double GetTbC2(int ccType, double Pr, double Py, bool noReduction)
        {

            // With noReduction set, tau_b stays 1. Otherwise the first argument is 1.6 when ccType
            // is 0 and 1.0 for any other type, the ASD and LRFD values of alpha in C2-2.
            double Tb = 1;
            if (!noReduction)
            {
                if (ccType == 0)
                {
                    Tb = Aisc14P16C_Stability.C2d2aTb(1.6, Pr, Py);
                }
                else
                {
                    Tb = Aisc14P16C_Stability.C2d2aTb(1.0, Pr, Py);
                }
            }
            return Tb;
        }


        /// <param name="Py">= Fy*A</param>
         static void ProcessD(SortedList results, int ccType, double Fy, double Fu, double Ag,
             double Ae, double Py, double aSIF, WriteData wd, UnitSystem unit)
        {
            // ds.Comment records the governing equation. It starts as D2-1 (yielding) and becomes
            // D2-2 only when the reduced rupture strength is lower.
            DoubleString ds = new DoubleString();

            double Pnc = Py;
            results.Add("D2-1", Pnc);
                ds.Comment = "D2-1";

            double PntD = Fu * Ae;
            results.Add("D2-2", PntD);

            double Pnt = Pnc;
            if (wd != null)
                wd.WriteLineWithTab("Pn(D2-1)", unit.FromDbForce(Pnc).ToString(), "Pn(D2-2)", unit.FromDbForce(PntD).ToString());
            // For ccType 0, dividing by 1.67/aSIF equals multiplying by aSIF/1.67. Other types
            // multiply by 0.9 and ignore aSIF. Example: Py = 500 with aSIF = 1 gives 299.4, or 450
            // with the 0.9 factor.
            if (ccType == 0)
                Pnt /= 1.67 / aSIF;
            else
                Pnt *= 0.9;

            // Rupture is considered only when Fu*Ae is positive, so a zero Fu leaves yielding in
            // control.
            if (PntD > 0)
            {
                double PtTemp = PntD;

                if (ccType == 0)
                    PtTemp /= 2d / aSIF;
                else
                    PtTemp *= 0.75;
                // Example: Py = 500 and Fu*Ae = 487.5. With ccType 0, 500/1.67 = 299.4 against
                // 487.5/2 = 243.75, so D2-2 governs at 243.75. With the 0.9 and 0.75 factors, 450
                // against 365.6, and D2-2 governs again.
                if (PtTemp < Pnt)
                {
                    Pnt = PtTemp;
                    ds.Comment = "D2-2";
                }
            }

            ds.Data = Pnt;
            if (wd != null)
                wd.WriteLineWithTab("Designed Tensile Strength", unit.FromDbForce(Pnt).ToString());
            // DPnt holds the factored strength. D2-1 and D2-2 above hold the unfactored nominal
            // values.
            results.Add("DPnt", ds);

            if (wd != null)
                wd.WriteLineWithTab("Pnt(" + ds.Comment + ")", unit.FromDbForce(ds.Data).ToString());
        }

        #endregion
    }
}
