/*
 * Runs steel member strength checks in the style of AISC chapters E and H, and handles the form
 * events that edit load factors and rerun the check. ProcessE computes compressive critical
 * stresses and axial strengths and adds them to a SortedList under string keys. ProcessH reads
 * those entries, EPn, EPn22, Fcr(E) and Fcr22(E), along with flexure and shear entries from the
 * same list. It adds interaction ratios, H2 and H3 results and the governing ratio HURmax, so the
 * list must hold the E results first. The handlers copy factors between the screen controls and
 * the configuration file and call ProcessCodeCheck to recompute.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Forms;
namespace com.solvetix.CapView.CodeCheck {
	public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck {
		#region processing procedures--never changed
		/// <summary>
		/// Turns nominal strengths into design capacities and builds the governing utilisation
		/// ratio as a DoubleString whose Comment names the equation. ccType 0 divides capacities by
		/// 1.67 and multiplies by aSIF; any other value multiplies by 0.9. For example, EPn 1000
		/// with aSIF 1 gives Pc 598.8 on the first path and 900 on the second. SortedList.Add
		/// throws on an existing key, so the list must not already hold any key this method adds.
		/// </summary>
		private static void ProcessH(SortedList resultsH, int ccType, SecAISC sec, Sec6Forces secForces0, double[] stresses, double youngsModulus, double yieldStress, double memLength, double aSIF, int scc, double klr22, double klr33, double L2rMax, double thetaW, WriteData wd, UnitSystem unit) {
			DoubleString fmnx = (DoubleString)resultsH["FMnx"];
			DoubleString fmny = (DoubleString)resultsH["FMny"];
			double Mnx = fmnx.Data;
			double Mny = fmny.Data;

			double EPn = (double)resultsH["EPn"];
			double EPn22 = (double)resultsH["EPn22"];

			// Forces are rotated by thetaW before every ratio, so all later checks use the rotated
			// M22 and M33; the rotated values are logged only when a rotation actually applies.
			Sec6Forces secForces = secForces0.Rotate(thetaW);
			if (thetaW != 0d && wd != null) {
				wd.WriteLineWithTab("Pr(-Compression)", "Shearw", "Shearz", "Torsion", "Momentw", "Momentz");
				wd.WriteLineWithTab(unit.FromDbForce(secForces.Pr).ToString(),
					unit.FromDbForce(secForces.Shear2).ToString(),
					unit.FromDbForce(secForces.Shear3).ToString(),
					unit.FromDbMoment(secForces.Torsion).ToString(),
					unit.FromDbMoment(secForces.M22).ToString(),
					unit.FromDbMoment(secForces.M33).ToString());
			}

			string applicableH = "H";
			double Mcx = 0d;
			double Mcy = 0d;
			double Pc = 0d;
			DoubleString UR = null;
			if (ccType == 0) {
				double AFS = aSIF / 1.67;
				Pc = EPn * AFS;
				Mcx = Mnx * AFS;
				Mcy = Mny * AFS;
			} else {
				Pc = 0.9 * EPn;
				Mcx = 0.9 * Mnx;
				Mcy = 0.9 * Mny;
			}
			double DPn = ((DoubleString)resultsH["DPnt"]).Data;
			double Pra1;
			double Pru1;
			double MrxMcx;
			double MrxMcy;
			Pra1 = (double)secForces.Pr / Pc;
			Pru1 = (double)secForces.Pr / DPn;
			MrxMcx = (double)secForces.M22 / Mcx;
			MrxMcy = (double)secForces.M33 / Mcy;
			double prpc = Math.Abs(Pra1);
			double prpy0 = Math.Abs(Pru1);
			double mrmcx0 = Math.Abs(MrxMcx);
			double mrmcy0 = Math.Abs(MrxMcy);
			// The sign of the stored axial ratio records its direction: positive Pr is divided by
			// the tensile strength DPnt, and any other value is stored as a negative compression
			// ratio.
			if (secForces.Pr > 0.0) {
				resultsH.Add("FURPr", prpy0);
			} else {
				resultsH.Add("FURPr", -prpc);
			}
			resultsH.Add("FURMrx", mrmcx0);
			resultsH.Add("FURMry", mrmcy0);
			UR = new DoubleString();
			// Tension or compression is chosen from the first stress sample, not from the sign of
			// Pr, so FURPr and the equation branch can come from different tests.
			bool isTensile = stresses[0] > 0;
			if (isTensile) {
				applicableH += ", H1.2";
				if (prpy0 < 0.2) {
					UR.Data = prpy0 / 2 + mrmcx0 + mrmcy0;
					UR.Comment = "H1-1b";
				} else {
					UR.Data = prpy0 + 8d / 9d * (mrmcx0 + mrmcy0);
					UR.Comment = "H1-1a";
				}
				resultsH.Add("H1-1", UR.Data);
				if (wd != null) wd.WriteLineWithTab(UR.Comment, UR.Data.ToString(), "Pr/Pt", prpy0.ToString());
			} else {
				bool h1_2 = false;
				double prpc3 = prpc;
				// The H1.3 alternative runs only when all of these hold: scc is 1, the minor-axis
				// moment ratio is under 0.05, the built-up type is at most 1, SecType is 1 or 16,
				// and both MnxCb=1 and Cb are positive.
				if (scc == 1 && mrmcy0 < .05 && sec.GetBuiltUpTypeUnambious() <= 1) {
					if (sec.SecType == 1 || sec.SecType == 16) {
						applicableH += ", H1.3";
						DoubleString mnxcb1 = (DoubleString)resultsH["MnxCb=1"];
						double lM1 = 0d;
						if (mnxcb1 != null) lM1 = mnxcb1.Data;
						if (lM1 > 0d) {
							double cb = GetDouble(resultsH, "Cb(F1-1)");
							if (cb > 0d) {
								double mrcy = mrmcx0 / cb / lM1 * Mcx;
								resultsH.Add("MrxMcxCb", new DoubleString(mrcy, "Mrx/Mcx/Cb(H1-2)"));
								// For example, prpc 0.4 and mrcy 0.5 give 0.4 × 1.3 + 0.25 = 0.77.
								UR.Set(prpc * (1.5 - 0.5 * prpc) + mrcy * mrcy, "H1-2");
								resultsH.Add("H1-2", UR.Data);
								h1_2 = true;
								// Rescales the axial ratio from EPn to EPn22 so the following H1-1
								// check uses the EPn22 strength, and labels it as H1.3.a.
								prpc3 = prpc * EPn / EPn22;
								resultsH.Add("PrPcH1.3.a", new DoubleString(prpc3, "Pr/Pc(H1.3.a)"));
								if (wd != null) {
									wd.WriteLineWithTab("UR(H1-2)", UR.Data.ToString(), "Pr/Pc(H1.3.a)", prpc3.ToString());
									wd.WriteLineWithTab("Cb(F1-1)", cb.ToString(), "Mrx/Mcx/Cb(H1-2)", mrcy.ToString());
								}
							}
						}
					}
				}
				// Each branch replaces UR only when its value is larger, so after H1-2 the larger
				// of the two results governs. For example, ratios 0.5, 0.3 and 0.1 take the H1-1a
				// branch: 0.5 + 8/9 × 0.4 = 0.856.
				if (prpc3 < 0.2) {
					applicableH += ", H1.1(b)";
					double t1 = prpc3 / 2 + mrmcx0 + mrmcy0;
					if (wd != null) wd.WriteLineWithTab("H1.1(b)", t1.ToString());
					if (t1 > UR.Data) {
						if (h1_2) UR.Set(t1, "H1-1b(H1.3.a)");
						else UR.Set(t1, "H1-1b");
					}
				} else {
					applicableH += ", H1.1(a)";
					double t2 = prpc3 + 8d / 9d * (mrmcx0 + mrmcy0);
					if (wd != null) wd.WriteLineWithTab("H1.1(a)", t2.ToString());
					if (t2 > UR.Data) {
						if (h1_2) UR.Set(t2, "H1-1a(H1.3.a)");
						else UR.Set(t2, "H1-1a");
					}
				}
			}
			resultsH.Add("H1UR", UR);
			// FURMax is the same object as UR, so the slenderness overrides and the H2 update
			// below also change the value already stored under H1UR. Later reassignments create
			// new objects and leave H1UR alone.
			DoubleString FURMax = UR;
			if (isTensile) {
				// Raises the ratio to at least 99.2 and labels it with the slenderness limit, so
				// an over-slender tension member reports that limit instead of the interaction
				// value.
				if (L2rMax > 300d && FURMax.Data < 99.2) {
					FURMax.Data = 99.2;
					FURMax.Comment = "D1: KL/r > 300";
					if (wd != null) wd.WriteLineWithTab(FURMax.Comment, FURMax.Data.ToString());
				}
			} else {
				if (klr22 > 200.0 | klr33 > 200.0) {
					applicableH += ", E2(KL/r > 200)";
					if (FURMax.Data < 99.1) {
						FURMax.Data = 99.1;
						FURMax.Comment = "E2: KL/r > 200";
						if (wd != null) wd.WriteLineWithTab(FURMax.Comment, FURMax.Data.ToString());
					}
				}
			}
			// H2
			if (sec.SecType == 3) {
				applicableH += ", H2";
				// The angle check uses the smaller of the two axis critical stresses, scaled by
				// the same ASD or LRFD factor as the moment capacities.
				double phiFcr = ((DoubleString)resultsH["Fcr(E)"]).Data;
				DoubleString Fcr22E3 = (DoubleString)resultsH["Fcr22(E)"];
				if (phiFcr > Fcr22E3.Data) phiFcr = Fcr22E3.Data; // Choose min
				DoubleString Fnmajor5 = (DoubleString)resultsH["FMnx"];
				DoubleString Fnminor5 = (DoubleString)resultsH["FMny"];
				double Fnmax = Fnmajor5.Data;
				double Fnmin = Fnminor5.Data; // initialization
				if (ccType == 0) {
					phiFcr /= 1.67;
					Fnmax /= 1.67;
					Fnmin /= 1.67;
				} else {
					phiFcr *= 0.9;
					Fnmax *= 0.9;
					Fnmin *= 0.9;
				}
				// The angle evaluates a ratio at each of its points of interest. The loop logs
				// them numbered from 1 and keeps the largest as H2-1.
				double[] h2URs = ((Aisc14SecAngle)sec).GetMaxUrFromPointsOfInterest(secForces, phiFcr, Fnmax, Fnmin);
				double h2Max = h2URs[0];
				if (wd != null) wd.WriteLineWithTab("UR1(H2)", h2Max.ToString());
				for (int i = 1; i < h2URs.Length; i++) {
					if (wd != null) wd.WriteLineWithTab("UR" + (i + 1).ToString(), h2URs[i].ToString());
					if (h2URs[i] > h2Max) h2Max = h2URs[i];
				}
				DoubleString d = new DoubleString(h2Max, "H2-1");
				resultsH.Add("H2UR", d);
				if (h2Max > FURMax.Data) FURMax.Set(h2Max, "H2-1");
				if (wd != null) wd.WriteLineWithTab("URmax(" + FURMax.Comment + ")", FURMax.Data.ToString());
			}
			// H3
			double lambdaE = Math.Sqrt(youngsModulus / yieldStress);
			double CGJ33 = 0d;
			double CGJ33_h3 = 0d;
			string comment = null;
			if (sec.SecType == 4 || sec.SecType == 0) {
				applicableH += ", H3.1";
				DoubleString fcr5E3_1a = null;
				double fcrH3 = 0d;
				if (sec.SecType == 0) {
					SecTubeAisc ry2 = (SecTubeAisc)sec;
					double ry2Thk = ry2.OutsideDiameter / ry2.WallThickness;
					// For the round tube, Fcr is the larger of H3-2a and H3-2b, capped at 0.6 Fy.
					// The DoubleString comment follows whichever value wins.
					fcrH3 = 1.23 * youngsModulus / Math.Sqrt(memLength / (ry2.OutsideDiameter)) / Math.Pow(ry2Thk, 1.25);
					fcr5E3_1a = new DoubleString(fcrH3, "Fcr(H3-2a)");
					double fcr_l = .6 * youngsModulus / Math.Pow(ry2Thk, 1.5);
					if (wd != null) wd.WriteLineWithTab("Fcr(H3-2a)", unit.FromDbStress(fcrH3).ToString(), "Fcr(H3-2b)", unit.FromDbStress(fcr_l).ToString());
					if (fcr_l > fcrH3) {
						fcrH3 = fcr_l;
						fcr5E3_1a.Data = fcr_l;
						fcr5E3_1a.Comment = "Fcr(H3-2b)";
					}
					double fcr_y = 0.6 * yieldStress;
					if (wd != null) wd.WriteLineWithTab("Fcr(0.6*Fy)", unit.FromDbStress(fcr_y).ToString());
					if (fcrH3 > fcr_y) {
						fcrH3 = fcr_y;
						fcr5E3_1a.Data = fcr_y;
						fcr5E3_1a.Comment = "Fcr(0.6*Fy)";
					}
					// Torsional constant of a thin tube, π t/2 × (D − t)², which is multiplied by
					// Fcr below to get the nominal torsional strength.
					CGJ33 = Math.PI * ry2.WallThickness / 2.0 * (ry2.OutsideDiameter - ry2.WallThickness) * (ry2.OutsideDiameter - ry2.WallThickness);
					applicableH += ", H3.1(a)";
				} else if (sec.SecType == 4) {
					SecBox box = (SecBox)sec;
					// The box uses the larger of flange b/t and web h/t. For example, with a ratio
					// of 65 and the limits above, H3-4 gives 0.6 × 50 × 59.0 / 65 = 27.2.
					double t = box.GetFlangeInnerWidth() / box.FlangeThickness; // h/t is b/t
					double t_1 = box.GetWebInnerDepth() / box.WebThickness;
					if (t < t_1) t = t_1;
					double upper = 2.45 * lambdaE;
					if (t <= upper) {
						fcrH3 = 0.6 * yieldStress;
						fcr5E3_1a = new DoubleString(fcrH3, "H3-3");
					} else if (t <= 3.07 * lambdaE) {
						fcrH3 = 0.6 * yieldStress * upper / t;
						fcr5E3_1a = new DoubleString(fcrH3, "H3-4");
					} else {
						fcrH3 = 4.5202788156989255 * youngsModulus / t / t;
						fcr5E3_1a = new DoubleString(fcrH3, "H3-5");
						// Shows a modal warning in the middle of the calculation, but the H3-5
						// value is still used.
						if (t > 260) System.Windows.Forms.MessageBox.Show("Warning! h/t exceeds limit 260 for Eq. H3-5.");
					}
					if (wd != null) wd.WriteLineWithTab("Fcr(", fcr5E3_1a.Comment + ")", unit.FromDbStress(fcr5E3_1a.Data).ToString());
					CGJ33 = box.GetTorsionalConstantC();
					applicableH += ", H3.1(b)";
				}
				resultsH.Add("Fcr(H3)", fcr5E3_1a);
				CGJ33_h3 = fcrH3 * CGJ33;
				resultsH.Add("H3D1Tn", CGJ33_h3);
				// This label is reused as the comment when the torsion ratio alone governs.
				comment = "H3.1b";
				if (wd != null) wd.WriteLineWithTab("H3D1Tn", unit.FromDbMoment(CGJ33_h3).ToString(), "Jc", unit.FromDbVolume(CGJ33).ToString());
			}
			double GVrVcx = GetDouble(resultsH, "GVrVcx");
			double GVrVcy = GetDouble(resultsH, "GVrVcy");
			DoubleString G6Vn = (DoubleString)resultsH["G6Vn"];
			// When G6Vn is present, a single shear ratio GVrVc is used for both axes; otherwise
			// the absolute x and y ratios are added for the combined check.
			double Vr_Vn = Math.Abs(GVrVcx);
			if (G6Vn != null) {
				GVrVcx = GetDouble(resultsH, "GVrVc");
				GVrVcy = GVrVcx;
				Vr_Vn = Math.Abs(GVrVcx);
			} else {
				if (GVrVcy != 0.0) Vr_Vn += Math.Abs(GVrVcy);
			}
			if (GVrVcx > FURMax.Data) FURMax = new DoubleString(GVrVcx, "G-Vx");
			if (GVrVcy > FURMax.Data) FURMax = new DoubleString(GVrVcy, "G-Vy");
			// CGJ33_h3 is positive only after the tube or box branch above, so only those sections
			// get a torsion check.
			if (CGJ33_h3 > 0d) {
				double GTc33_h3 = CGJ33_h3;
				if (ccType == 0) {
					// Dividing by 1.67/aSIF equals multiplying by aSIF/1.67, the same ASD scaling
					// used for Pc.
					GTc33_h3 = CGJ33_h3 / (1.67 / aSIF);
				} else {
					GTc33_h3 = 0.9 * CGJ33_h3;
				}
				double GTrTc_mx = Math.Abs(secForces.Torsion / GTc33_h3);
				if (GTrTc_mx > FURMax.Data) FURMax = new DoubleString(GTrTc_mx, comment);
				resultsH.Add("TrTc", GTrTc_mx);
				if (wd != null) wd.WriteLineWithTab("Tr/Tc", GTrTc_mx.ToString());
				// Above 0.2, the H3-6 combination adds the larger axial ratio and both moment
				// ratios to the square of the shear-plus-torsion ratio. For example, 0.3 + 0.2 +
				// 0.1 + 0.5² = 0.85. UR(H3) records the sum before it is squared.
				if (GTrTc_mx > 0.2) { //H3.2
					if (sec.SecType == 4 || sec.SecType == 0) {
						Vr_Vn += GTrTc_mx;
						resultsH.Add("UR(H3)", new DoubleString(Vr_Vn, "H3-6"));
						if (wd != null) wd.WriteLineWithTab("UR(H3-6)", Vr_Vn.ToString());
						if (prpy0 > prpc) {
							Vr_Vn = (prpy0 + mrmcx0 + mrmcy0) + Vr_Vn * Vr_Vn;
						} else {
							Vr_Vn = (prpc + mrmcx0 + mrmcy0) + Vr_Vn * Vr_Vn;
						}
						if (Vr_Vn > FURMax.Data) FURMax = new DoubleString(Vr_Vn, "H3-6");
						if (wd != null) wd.WriteLineWithTab("UR(" + FURMax.Comment + ")", FURMax.Data.ToString());
						applicableH += ", H3.2";
					}
				} else {
					resultsH.Add("UR(H3)", new DoubleString(0d, "Tr/Tc<=0.2"));
					if (wd != null) wd.WriteLineWithTab("UR(H3,Tr/Tc<=0.2)", "0.0");
				}
			}
			resultsH.Add("HURmax", FURMax);
			resultsH.Add("HApplicable", applicableH);
		}

		/// <summary>
		/// forces5 needs at least five Double12D entries, and each entry's moment is the resultant
		/// of components 10 and 11. If every magnitude is zero, Cb is 1, which avoids dividing by a
		/// zero peak moment. Otherwise the absolute peak and samples 1 to 3 go to F1d1Cb.
		/// </summary>
		private static double ComputeCb(ArrayList forces5) {
			double[] M1 = new double[5];
			for (int i = 0; i < 5; i++) {
				Double12D d = (Double12D)forces5[i];
				M1[i] = Math.Sqrt(d.Data[10] * d.Data[10] + d.Data[11] * d.Data[11]);
			}
			double Mb1 = MathUtil.AbsMaxAbsValue(M1);
			if (Mb1 == 0d) return 1d;
			else return Aisc14P16F_Flexure.F1d1Cb(Mb1, M1[1], M1[2], M1[3]);
		}

		#endregion		
		private void tabIR_Click(object sender, System.EventArgs e) {
			// Forces are refreshed before recomputing so the check uses the current load state.
			SetForcesWhenNeeded();
			ProcessCodeCheck();
		}

		private void btnMember_Click(object sender, System.EventArgs e) {
			FrmDbGenericMember f = new FrmDbGenericMember(cmbMember.Text);
			f.Show();
		}

		private void chkUseStub_CheckedChanged(object sender, System.EventArgs e) {
			ProcessCodeCheck();
		}

		private void btnResetForces_Click(object sender, System.EventArgs e) {
			SetForces();
		}

		private void nudLsGravity_ValueChanged(object sender, System.EventArgs e) {
			SetGravityLoadStep();
		}

		private void nudLsDeadLoad_ValueChanged(object sender, System.EventArgs e) {
			SetDeadLoadStep();
		}

		private void btnAISCID_Click(object sender, System.EventArgs e) {
			string text = cmbAiscId.Text;
			if (text != null && text.Trim().Length > 0) {
				// If the combo text equals the member name, the dialog edits the member's own
				// section. Otherwise the named project section is edited, the combo is repopulated
				// and the typed text is restored. Empty text falls through to the member's
				// section.
				if (text.Equals(member.Name)) {
					FrmDbAisc frm = new FrmDbAisc(SecAISC1);
					frm.ShowDialogAt(this);
				} else {
					FrmDbAiscProj frm = new FrmDbAiscProj(text);
					frm.ShowDialogAt(this);
					DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
					cmbAiscId.Text = text;
				}
				return;
			}
			FrmDbAisc frm1 = new FrmDbAisc(SecAISC1);
			frm1.ShowDialogAt(this);
		}

		private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (cmbSecType.SelectedIndex == 1) {
				// AISC Wide Flange Beam
				DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
				if (member != null) {
					cmbAiscId.Text = member.SecName;
				}
			}
		}

		private void cmbLoadtype_SelectedIndexChanged(object sender, System.EventArgs e) {

		}

		private void btnSaveFactors_Click(object sender, System.EventArgs e) {
			// Save runs only after every value is set, so a FormatException from Double.Parse in
			// SetFactorParameters leaves the file unsaved.
			FileAisc14thEdConfiguration cf = new FileAisc14thEdConfiguration(ConfigFile);
			SetFactorParameters(cf);
			cf.Save();
		}

		/// <summary>
		/// Double.Parse throws on text that is not a number, so every factor box must hold a
		/// parsable value before this is called.
		/// </summary>
		private void SetFactorParameters(FileAiscCodeCheckConfiguration cf) {
			cf.SetGravityLoadStep((int)nudLsGravity.Value);
			cf.SetDeadLoadStep((int)nudLsDeadLoad.Value);
			cf.SetGravityLRFDFactor(Double.Parse(txtGravityLfLRFD.Text));
			cf.SetDeadLoadLRFDFactor(Double.Parse(txtDeadLfLRFD.Text));
			cf.SetLiveLoadLRFDFactor(Double.Parse(txtLiveLfLRFD.Text));
			cf.SetGravityASDFactor(Double.Parse(txtGravityLfASD.Text));
			cf.SetDeadLoadASDFactor(Double.Parse(txtDeadLfASD.Text));
			cf.SetLiveLoadASDFactor(Double.Parse(txtLiveLfASD.Text));
			cf.SetGlobalOverrideKFlag(chkGlobalK.Checked);
			cf.SetGlobalOverrideK(Double.Parse(txtGlobalK.Text));
			cf.SetAllowableStressIncreaseFactor(Double.Parse(txtASIF.Text));
		}

		private void SetFactorsToScreen(FileAiscCodeCheckConfiguration cf) {
			nudLsGravity.Value = cf.GetGravityLoadStep();
			nudLsDeadLoad.Value = cf.GetDeadLoadStep();
			nudNOPoints.Value = cf.GetNumberOfCheckPoints();
			txtGravityLfLRFD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetGravityLRFDFactor());
			txtDeadLfLRFD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetDeadLoadLRFDFactor());
			txtLiveLfLRFD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetLiveLoadLRFDFactor());
			txtGravityLfASD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetGravityASDFactor());
			txtDeadLfASD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetDeadLoadASDFactor());
			txtLiveLfASD.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetLiveLoadASDFactor());
			txtGlobalK.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetGlobalOverrideK());
			chkGlobalK.Checked = cf.IsGlobalOverrideK();
			cmbCodeCheckType.SelectedIndex = cf.GetCodeCheckType();
			txtASIF.Text = FrmIndividualCodeCheck.ToDisplayString(cf.GetAllowableStressIncreaseFactor());
			// The stored first load step is clamped to the control's Maximum, because setting a
			// NumericUpDown Value above Maximum throws.
			nudLoadStep.Value = Math.Min(cf.GetFirstLoadStep(), nudLoadStep.Maximum);
		}

		private void btnResetFactors_Click(object sender, System.EventArgs e) {
			DialogResult rs = MessageUtil.Confirmation("Do you really want to reset the load amplication factors");
			if (!rs.Equals(DialogResult.Yes)) return;
			// Each load type index has its own default factor set. Any other index leaves the text
			// boxes unchanged after the confirmation.
			if (cmbLoadType.SelectedIndex == 0) { // Steel load
				txtGravityLfLRFD.Text = "1.0";
				txtDeadLfLRFD.Text = "1.0";
				txtLiveLfLRFD.Text = "1.0";
				txtGravityLfASD.Text = "0.833";
				txtDeadLfASD.Text = "0.833";
				txtLiveLfASD.Text = "0.625";
			} else if (cmbLoadType.SelectedIndex == 1) { // SAP2000 General UDF
				txtGravityLfLRFD.Text = "0.75";
				txtDeadLfLRFD.Text = "0.75";
				txtLiveLfLRFD.Text = "1.0";
				txtGravityLfASD.Text = "0.626";
				txtDeadLfASD.Text = "0.625";
				txtLiveLfASD.Text = "0.625";
			} else if (cmbLoadType.SelectedIndex == 2) { // UDL
				txtGravityLfLRFD.Text = "1.2";
				txtDeadLfLRFD.Text = "1.2";
				txtLiveLfLRFD.Text = "1.6";
				txtGravityLfASD.Text = "1.0";
				txtDeadLfASD.Text = "1.0";
				txtLiveLfASD.Text = "1.0";
			}
		}

		private void cmbCodeCheckType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Order matters: labels change first, then forces are reset for the new check type,
			// and only then is the check rerun.
			SetCodeCheckTypeAttributes();
			SetForces();
			ProcessCodeCheck();
		}

		private void SetCodeCheckTypeAttributes() {
			if (cmbCodeCheckType.SelectedIndex == 0) { // = AllowableStress, ASD, FMap.ASD
				lblForces.Text = "ASD";
				lblASDFactors.Text = "Factors for ASD Check ";
				lblLRFDFactors.Text = "Factors for LRFD Check (Not Applicable) ";
				// The special group is visible only for index 0.
				grpSpecial.Visible = true;
			} else { // = LRFD, FMap.LRFD
				lblForces.Text = "LRFD";
				lblASDFactors.Text = "Factors for ASD Check (Not Applicable) ";
				lblLRFDFactors.Text = "Factors for LRFD Check";
				grpSpecial.Visible = false;
			}
		}

		private void cmbSecClass_SelectedIndexChanged(object sender, System.EventArgs e) {
			ProcessCodeCheck();
		}

		/// <summary>
		/// Determines column strength
		/// </summary>
		private static void ProcessE(SortedList results, Sec6Forces secForces, double E, double fy, double klr22, double klr33, int scwf, int scff, int scc,
			SecAISC sec, double Lb, double Ag, double Ae, double[] stresses, WriteData wd, UnitSystem unit) {
			// This label is kept only when the section is not compressed at its centroid;
			// otherwise it is replaced with E3 and any E4 or E7 additions. Fe and Fcr are computed
			// for the larger KL/r and for the 22 axis, and each strength is Fcr × Ag. ProcessH
			// applies the design factors.
			string applicableE = "E3 NA (Tension)"; // Since E is for compression handling this is NA
			double Qs = 1d;
			double Qa = 1d;
			double klrLarger = GetKLrLargestFromScreen(klr22, klr33);
			double fe1 = Aisc14P16E_Compression.E3d4Fe(klrLarger, E);
			double fe22 = Aisc14P16E_Compression.E3d4Fe(klr22, E);
			results.Add("E3-4", fe1);
			results.Add("Fe22(E3-4)", fe22);
			double fcrAisc = Aisc14P16E_Compression.E3Fcr(E, klrLarger, fy, fe1);
			double fcrAisc22 = Aisc14P16E_Compression.E3Fcr(E, klr22, fy, fe22);
			results.Add("Fcr(E3)", fcrAisc);
			// These DoubleString objects are the ones stored under Fcr(E) and Fcr22(E), so the E7
			// updates below change what ProcessH later reads for H2.
			DoubleString fcrEResults = new DoubleString(fcrAisc, "Fcr(E3)");
			results.Add("Fcr(E)", fcrEResults);
			results.Add("Fcr22(E3)", fcrAisc22);
			DoubleString fcr22EResults = new DoubleString(fcrAisc22, "Fcr22(E3)");
			results.Add("Fcr22(E)", fcr22EResults);
			double phiPn_1 = fcrAisc * Ag;
			double phiPn_2 = fcrAisc22 * Ag;
			double fe = 0d;
			if (wd != null) {
				wd.WriteLineWithTab("Fe(E3-4)", unit.FromDbStress(fe1).ToString(), "Fe22(E3-4)", unit.FromDbStress(fe22).ToString());
				wd.WriteLineWithTab("Fcr(E3)", unit.FromDbStress(fcrAisc).ToString(), "Fcr22(E3)", unit.FromDbStress(fcrAisc22).ToString());
			}
			if (sec.IsCompressedatCentroid(secForces)) {
				applicableE = "E3";
				// E4 is skipped for SecType 7, 4 and 0 and always runs for 1 and 16. For angles it
				// runs when either table ratio exceeds 20, and for other types when scwf or scff
				// differs from 3. It may lower both strengths and set fe.
				if (sec.SecType != 7 && sec.SecType != 4 && sec.SecType != 0) {
					bool c1 = true;
					if (sec.SecType != 1 && sec.SecType != 16) {
						if (sec.SecType == 3) {
							Aisc14SecAngle ag = (Aisc14SecAngle)sec;
							c1 = ag.GetTableB4d1a_bot() > 20 || ag.GetTableB4d1a_hotw() > 20;
						} else {
							c1 = scwf != 3 || scff != 3;
						}
					}
					if (c1) {
						ProcessE4(results, Lb, Ag, fy, ref phiPn_1, ref phiPn_2, klr22, klr33, klrLarger, ref applicableE, E, sec, ref fe, fcrEResults, fcr22EResults, wd, unit);
					}
				}
				// The E7 step may reduce Qa and Qs and rewrite fe1, which feeds the E7 critical
				// stress below.
				if (sec.SecType != 7 && scc == 3) {
					ProcessE7ForQaQs(results, ref Qa, ref Qs, fcrAisc, fy, ref applicableE, E, sec, phiPn_1, Ae, Ag,
					                 stresses, ref fe1, klrLarger, secForces, wd, unit);
				}
			}
			results.Add("Qs(E7.1)", Qs);
			results.Add("Qa(E7.2)", Qa);
			// The E4 elastic stress is used when E4 produced a positive value; otherwise the E3-4
			// value applies.
			if (fe <= 0d) fe = fe1;
			double QsQa = Qs * Qa;
			double fcrEq7 = Aisc14P16E_Compression.E7Fcr(QsQa, E, klrLarger, fy, fe);
			double fcrEq7_22 = Aisc14P16E_Compression.E7Fcr(QsQa, E, klr22, fy, fe22);
			results.Add("Fcr(E7)", fcrEq7);
			results.Add("Fcr22(E7)", fcrEq7_22);
			if (wd != null) {
				wd.WriteLineWithTab("Qs(E7.1)", Qs.ToString(), "Qa(E7.2)", Qa.ToString());
				wd.WriteLineWithTab("Fcr(E7)", unit.FromDbStress(fcrEq7).ToString(), "Fcr22(E7)", unit.FromDbStress(fcrEq7_22).ToString());
			}
			// When scc is 3, the lower of the E3 and E7 critical stresses governs each axis and
			// caps EPn and EPn22. Non-positive E7 results are ignored.
			if (scc == 3) { // Don't check legT if it's other's code
				if (fcrEq7 > 0) { // If fcr is valid
					if (fcrEq7 < fcrEResults.Data) {
						fcrEResults.Set(fcrEq7, "Fcr(E7)");
					}
					double phiPn3 = fcrEq7*Ag;
					// we have PhiPn_3 in comparison with KL/r. ASCE fcr should use other paramerer.
					if (phiPn_1 > phiPn3) {
						phiPn_1 = phiPn3;
					}
				}
				if (fcrEq7_22 > 0) {
					if (fcrEq7_22 < fcr22EResults.Data) {
						fcr22EResults.Set(fcrEq7_22, "Fcr22(E7)");
					}
					double phiPn3_22 = fcrEq7_22*Ag;
					if (phiPn_2 > phiPn3_22) {
						phiPn_2 = phiPn3_22;
					}
				}
			}
			results.Add("EPn", phiPn_1);
			results.Add("EPn22", phiPn_2);
			results.Add("EApplicable", applicableE);
			if (wd != null) {
				wd.WriteLineWithTab("EPn", unit.FromDbForce(phiPn_1).ToString(), "EPn22", unit.FromDbForce(phiPn_2).ToString());
				wd.WriteLineWithTab("Applicable Sections", applicableE);
			}
		}
	}
}
