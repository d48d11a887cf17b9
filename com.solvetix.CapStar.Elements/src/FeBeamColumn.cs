/*
 * Implements a two-node, twelve-degree-of-freedom beam-column element whose end forces are split
 * over three rows of the force arrays BMY, BMZ, TSM and AXF, with yield surfaces at the ends,
 * semi-rigid joint springs and an axial model for buckled members. Stat advances the element by
 * one displacement increment: it moves the end coordinates, may rebuild the direction cosines
 * DCOS1 and the transformation A, and returns the end forces to their yield surfaces or hands the
 * axial response to GSTAT08. It then assembles the local end forces BMK with member loads. Stif
 * builds the tangent stiffness from the KODY, KY, KBCMS and A state that Stat leaves, and records
 * KYP and KODPS, which the next Stat compares against when it sets KST. Rint and Rdyn map stored
 * forces and damping back to global vectors through A, while Outs and WMFss report BMK, CPD and
 * the geometry.
 */
using System;

using com.solvetix.UtilG;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Elements
{
	/// <summary>
	/// Implements IElement on top of CsBeamColumn; the explicit interface members at the end
	/// forward to the base methods.
	/// </summary>
	public class FeBeamColumn : CsBeamColumn, IElement
	{
		/// <summary>
		/// Hides the base constants for this group type; ThisGroupType is the tag passed to
		/// SaveElementPst in WMFss.
		/// </summary>
		public new const int ThisGroupType = 21;
		public new const int ThisNDF = 12;
		public new const int ThisDataSizeInBytes = 144;

		public FeBeamColumn(FeGroup group) : base(group)
		{
		}
		/// <summary>
		/// Copy constructor used by DuplicateObject; the cast throws InvalidCastException when the
		/// argument is not a CsBeamColumn.
		/// </summary>
		public FeBeamColumn(IElement beam) : base((CsBeamColumn)beam)
		{
		}

		public IElement DuplicateObject()
		{
			// The duplicate is made through the copy constructor, so how deeply the state is
			// copied depends on CsBeamColumn.
			return new FeBeamColumn(this);
		}

		 //== element setup ==
		public void Init(int[] na, int iel)        // BEMOD(newSPSI21)
		{
			// End nodes are looked up by name through CM0, then passed to the base setup with the
			// length FL, the direction cosines DCOS1 and the end coordinates XYZ, which Stat later
			// updates in place.
			CsNode nodi = CM0.GetNode(NodeIName);  // BEMOD(Adjus21N)
			CsNode nodj = CM0.GetNode(NodeJName);
			base.Init(na, iel, nodi, nodj, FL, DCOS1, XYZ);
		}


		 //== internal forces ==
		public  void Rint(double[] q, double[] vel, double[] fe, double[] fd, double time, int IFLAG)  // Advance time. given displacement, internal force
		{
			var dele  = new double[6];

			// = save deformations
			for (int i = 0; i < 2; i++)
			{
				dele[i] = BMY[0,i] + BMY[1,i] + BMY[2,i] - BMINIT[0,i];
				dele[i + 2] = BMZ[0,i] + BMZ[1,i] + BMZ[2,i] - BMINIT[1,i];
			}

			// = twist and axial deformation
			double tsmsum = -TINIT;
			double axfsum = -FINIT;
			for (int i = 0; i < 3; i++)
			{
				// Twist and axial take the mean of the two end columns. Example: TSM rows (2,2),
				// (1,1), (0,0) with TINIT 0.5 give 2 + 1 + 0 − 0.5 = 2.5.
				tsmsum += (TSM[i,0] + TSM[i,1]) / 2;
				axfsum += (AXF[i,0] + AXF[i,1]) / 2;
			}
			dele[4] = tsmsum;
			// Next, fe receives A·dele (a 12×6 matrix times the six measures), and every later
			// term in this method is added on top of it.
			dele[5] = axfsum;

			// = convert deformations from local to global coordinates
			CsUtil.Multiply(A, dele, ThisNDF, 6, fe);  
            
			// = geometric stiffness (initial stress)
			if (KGEOM != 0)
			{
				// CsUtil.Add sums the 3×2 AXF array, and halving gives the mean over the two ends
				// of the row-summed axial force. Example: rows (10,10), (0,0), (2,2) sum to 24, so
				// axf is 12.
				var axf = CsUtil.Add(AXF, 3, 2);
				axf *= 0.5;          // BEMOD(MVaxf21)
				var gstif = new double[ThisNDF];
				for (int i = 0; i < 3; i++)
				{
					if (KGEOM == 1)
					{
						gstif[i] = axf * RELDIS[i] / FL;
					}
					else
					{
						gstif[i] = 0;
					}
					gstif[i + 3] = 0;
					gstif[i + 9] = 0;
					gstif[i + 6] = -gstif[i];
				}
				if (NSI != null)
				{
					gstif[4] =  gstif[0] * DZ[0] - gstif[2] * DX[0];
				}
				if (NSJ != null)
				{
					gstif[10] =  gstif[6] * DZ[1] - gstif[8] * DX[1];
				}
				for (int i = 0; i < ThisNDF; i++)
				{
					fe[i] += gstif[i];
				}
			}

			// IFLAG 1 returns only the stiffness-based forces, with no member loads, wave loads or
			// damping.
			if (IFLAG == 1)
			{
				return;
			}

			//== weight etc == BEMOD(LocLoad21)
			var gfl = new double[ThisNDF];
			// gfl collects global distributed loads: weight scaled by −FACG, buoyancy by FACB and
			// current by FACC. Each load needs its object present and its CmWAT switch nonzero,
			// plus a nonzero factor where one is tested.
			if (Weight != null && CmWAT.KGSWT != 0 && CmGBFAC.FACG != 0)
			{
				CsBeamBase.UpdateElementLoads(DCOSI, DCOS1, Weight.GFL, Weight.GFLN, -CmGBFAC.FACG, gfl);
			}
			if (Pressure != null && CmWAT.KGBUOY != 0 && CmGBFAC.FACB != 0)
			{
				// pdl is FACB·2·PSR times the mean of EPI and EPJ. Example: FACB 1, PSR 0.5, EPI
				// 2, EPJ 4 give 1·2·0.5·3 = 3.
				var pdl = CmGBFAC.FACB * 2 * PSR * (0.5 * (Pressure.EPI + Pressure.EPJ));  
				CsBeamBase.UpdateElementPressureLoads(DCOS1, Pressure.BFLN, CmGBFAC.FACB, gfl, pdl);
				// Weight.GFL is read here only when Weight is present, as in the weight block
				// above.
				if (Weight != null)
				{
					CsBeamBase.UpdateElementLoads(DCOSI, Weight.GFL, -CmGBFAC.FACB, gfl);
				}
			}
			if (Current != null && CmWAT.KGCRNT != 0)
			{
				CsBeamBase.UpdateElementLoads(DCOSI, DCOS1, Current.CFL, Current.CFLN, CmGBFAC.FACC, gfl);
			}
			// Eccentricity is applied to the load vector before it joins fe.
			CsBeamBase.UpdateFromEccentricity(E, gfl);
			CsUtil.AddTo(fe, gfl);  // = end of loads

			// wave load
			if (time != 0)
			{
				// Any nonzero time sets KRESAV below, even when no wave force is added. The wave
				// force itself needs positive time, NWAVE 1 and coefficients that produce force.
				if (time > 0 && CmWAVE.NWAVE == 1 && WFCoef != null && !(WFCoef.IsNoForce()))
				{
					double[] wfl = (GetWaveForceArray());  

					// gfl has already been added to fe, so it can be zeroed and reused here. WFLT
					// keeps a copy of this element's global wave contribution.
					CsUtil.Zero(gfl, ThisNDF);
					CsBeamBase.UpdateElementLoads(DCOS1, wfl, 1, gfl);
					CsBeamBase.UpdateFromEccentricity(E, gfl);
					for (int i = 0; i < ThisNDF; i++)
					{
						fe[i] += gfl[i];
						CmWAVE.WFLT[i] = gfl[i];
					}
				}
				CmWAVE.KRESAV = 1;
			}

			//== compute local forces from stiffnesses and hence damping ==
			if (time == 0)
			{
				// At time zero no damping force is added to fd.
				return; // === Take no time ===
			}

			// Global velocities become six local rates through Aᵀ. These go with SKE, SKF and the
			// group coefficients dko and dkt to MultiplyStiffnessesToGetDamping, and the six
			// results are sent back through A and added into fd.
			var velocities = CsUtil.Multiply4aTb(A, vel, ThisNDF, 6);
			var tsk2i = CsBeamBase.MultiplyStiffnessesToGetDamping(Group.dko, SKE, Group.dkt, SKF, velocities);
			CsBeamBase.TransformToGlobalAndAdd(A, tsk2i, fd);
		}

		/// <summary>
		/// Forms the damping force FZ for an effective velocity (1 + C7)·VEL + C8·ACC by the same
		/// path as Rint's damping. FZ is written through CsUtil.Multiply instead of being added to.
		/// Example: C7 0.1, C8 0.02, VEL 1, ACC 5 give 1.1 + 0.1 = 1.2.
		/// </summary>
		public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
		{
			var tsk2i = new double[6];

			var csum = 1 + C7;
			var vel2 = new double[ThisNDF];
			for (int i = 0; i < ThisNDF; i++)
			{
				vel2[i] = csum * VEL[i] + C8 * ACC[i];   
			}

			var velocities = CsUtil.Multiply4aTb(A, vel2, ThisNDF, 6);
			tsk2i = CsBeamBase.MultiplyStiffnessesToGetDamping(Group.dko, SKE, Group.dkt, SKF, velocities);

			CsUtil.Multiply(A, tsk2i, ThisNDF, 6, FZ);
		}

		public void Outs(int kpr, double time, ref bool pTitle)
		{
			if (kpr == 0 || KOUT == 0)
			{
				return;
			}

			if (pTitle == true)
			{
				CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr + " (GENERALIZED BEAM-COLUMN" + " ELEMENTS - PARALLEL)" + ", time = " + time);

				CM0.OutFile.WriteLine(" ELEMENT   NODE I YLD" + " ---------------HELEMENT FORCES IN LOCAL CO" + "ORDINATE SYSTEM --------------  ---" + "------ TOTAL PLASTIC - DEFORMATION----------");
				CM0.OutFile.WriteLine(" NAME             KOD   M - Y    " + "   M - Z       M - X       P - Y   " + "    P - Z       P - X       ROT - Y  " + "   ROT - Z     ROT - X     DEL - X");
				pTitle = false;
			}

			CM0.OutFile.WriteLine(CsBeamBase.o11(Name) + CsBeamBase.o6(NodeIName) + " " + CsBeamBase.o3(KY[0]) + " " + CsBeamBase.o11(BMK[0]) + " " + CsBeamBase.o11(BMK[1]) + " " + CsBeamBase.o11(BMK[2]) + " " + CsBeamBase.o11(BMK[3]) + " " + CsBeamBase.o11(BMK[4]) + " " + CsBeamBase.o11(BMK[5]) + " " + CsBeamBase.o11(CPD[0]) + " " + CsBeamBase.o11(CPD[2]) + " " + CsBeamBase.o11(CPD[4]) + " " + CsBeamBase.o11(CPD[6]));
			CM0.OutFile.WriteLine(CsBeamBase.o11("") + CsBeamBase.o6(NodeJName) + " " + CsBeamBase.o3(KY[1]) + " " + CsBeamBase.o11(BMK[6]) + " " + CsBeamBase.o11(BMK[7]) + " " + CsBeamBase.o11(BMK[8]) + " " + CsBeamBase.o11(BMK[9]) + " " + CsBeamBase.o11(BMK[10]) + " " + CsBeamBase.o11(BMK[11]) + " " + CsBeamBase.o11(CPD[1]) + " " + CsBeamBase.o11(CPD[3]) + " " + CsBeamBase.o11(CPD[5]) + " " + CsBeamBase.o11(CPD[7]));
		}


		/// <summary>
		/// Replaces dvele in place by A·SKF·Aᵀ·dvele: twelve values go to six local measures, are
		/// multiplied by SKF and come back as twelve. The temporaries are needed because dvele is
		/// both input and output and is only overwritten in the last loop.
		/// </summary>
		public void Mdse(double[] dvele)
		{
			var DeTemp = new double[6];
			var DvTemp = new double[6];

			// = De = dQ / D = A' * dvele
			for (int i = 0; i < 6; i++)
			{
				double sum = 0;
				for (int j = 0; j < ThisNDF; j++)
				{
					sum += A[j,i] * dvele[j];
				}
				DeTemp[i] = sum;
			}

			// = Dv = SKF * De
			for (int i = 0; i < 6; i++)
			{
				double sum = 0;
				for (int j = 0; j < 6; j++)
				{
					sum += SKF[i,j] * DeTemp[j];
				}
				DvTemp[i] = sum;
			}


			// = dvele = A * Dv
			for (int i = 0; i < ThisNDF; i++)
			{
				double sum = 0;
				for (int j = 0; j < 6; j++)
				{
					sum += A[i,j] * DvTemp[j];
				}
				dvele[i] = sum;
			}
		}


		 //== update element, given displacement etc ==
		public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)  // called at current time
		{
			// Phase codes for the return loop on each force row. elastic is a trial step checked
			// against both end surfaces, plastic flows on the single active end i1, unloadCheck
			// has both ends active, and converged ends the loop.
			const int elastic = 0;
			const int plastic = 1;
			const int unloadCheck = 2;
			const int converged = 3;

			var pgsa = new double[6, 2];
			var qt = new double[2, 6];
			var ce = new double[2, 2];
			var df = new double[2];
			var dv1m = new double[6];
			var gs = new double[6];
			var gf = new double[6];
			var dyo = new double[2];
			var dzo = new double[2];
			var tfo = new double[2];
			var afo = new double[2];
			var dby = new double[2];
			var dbz = new double[2];
			var dts = new double[2];
			var dax = new double[2];
			var dely = new double[2];
			var delz = new double[2];
			double twist = 0;
			double axfsum = 0;
			var dqm = new double[ThisNDF];
			var rdx = new double[3, 3];
			var rdt = new double[3, 3];
			var rdq = new double[3, 3];
			var qt2 = new double[ThisNDF, 6];
			double rdm = 0;
			// rdm, atol and ksp0 start at zero. With atol zero, any nonzero rotation or remaining
			// fraction counts as significant. With ksp0 zero, a spring force is clamped once it
			// reaches or crosses zero.
			double atol = 0;
			double ksp0 = 0;

			// KST is cleared here and set to 1 by any change that needs the stiffness rebuilt;
			// Stif clears it again.
			KST = 0;
			// These snapshots are taken before any update. kodOld feeds the KEVNT code at the end,
			// kodyOld and the force copies feed the angle check, and ifailOld lets the semi-rigid
			// branch detect changed spring states.
			var kodOld = KOD;
			var bmyOld = CsUtil.NewCopy(BMY, 2, 2);
			var bmzOld = CsUtil.NewCopy(BMZ, 2, 2);
			var tsmOld = CsUtil.NewCopy(TSM, 2, 2);
			var axfOld = CsUtil.NewCopy(AXF, 2, 2);
			var kodyOld = CsUtil.NewCopy(KODY, 2, 2);
			var ifailOld = CsUtil.NewCopy(IFAILC, 6);
			var skt = new double[6, 6];

			// Q is mapped to six local measures through Aᵀ; VTOT accumulates measure 5, the axial
			// one.
			var velocities = CsUtil.Multiply4aTb(A, Q, ThisNDF, 6);
			VTOT += velocities[5];  


			//== deformations, element displacements
			var elementDisplacements = CsUtil.NewCopy(Q, ThisNDF);
			CsBeamBase.UpdateDeformationsWithEccentricity(elementDisplacements, E, Q);
			CsUtil.AddTo(Q1, elementDisplacements);

			// = compute new position
			for (int i = 0; i < 3; i++)
			{
				XYZ[i,0] += elementDisplacements[i];
				XYZ[i,1] += elementDisplacements[i + 6];
			}

			// Q is overwritten with the adjusted displacements for the steps below and is restored
			// from qsave at the wrap-up.
			var qsave = new double[ThisNDF];
			for (int i = 0; i < ThisNDF; i++)
			{
				qsave[i] = Q [i];
				Q [i] = elementDisplacements[i];
			}

			for (int i = 0; i < 3; i++)
			{
				RELDIS[i] +=  Q[i] - Q[i + 6];
			}
			if (NSI != null)
			{
				RELDIS[0] += Q[4] * DZ[0];
				RELDIS[2] -= Q[4] * DX[0];
			}
			if (NSJ != null)
			{
				RELDIS[0] -= Q[10] * DZ[1];
				RELDIS[2] += Q[10] * DX[1];
			}

			 //== semi-rigid joint rotations and deflections
			if (KY[0] > 2 || KY[1] > 2)
			{
				// This is the semi-rigid branch, taken when either end code KY exceeds 2. Code 5
				// at either end zeroes the increments and BMK, and Stat returns before the
				// envelope update.
				if (KY[0] == 5 || KY[1] == 5)
				{
					//== nothing if already buckled ==
					CsUtil.Zero(dby, 2);
					CsUtil.Zero(dbz, 2);
					CsUtil.Zero(dts, 2);
					CsUtil.Zero(dax, 2);
					CsUtil.Zero(BMK, ThisNDF);
					return;
				}
				//== semijoint  ==
				CsBeamColumn.FRAK21(IFAILC, NRDS, SKE, skt);
				// FRAK21 gives the spring stiffness skt from IFAILC, NRDS and SKE. IFAILC is then
				// reset to 4 for all six springs, and each spring is reclassified below.
				CsUtil.SetTo(IFAILC, 6, 4);  // elastic again if it had buckled or pulled out
				for (int i = 0; i < 2; i++)
				{
					var ii = i + 2;

					// Each row-2 spring force only loses magnitude, by |skt·rate|, whatever the
					// sign of the rate. A rate with the same sign as the force marks code 3, and
					// reaching zero marks code 5 with the force clamped. Example: force 10,
					// stiffness 100, rate 0.03 give 7 and code 3. A rate of 0.12 would give −2, so
					// code 5 and force 0.
					if (BMY[2, i] > 0)
					{
						BMY[2, i] -= Math.Abs(skt[i, i] * velocities[i]);
						if (velocities[i] > 0)
						{
							IFAILC[i] = 3;
						}  // pulled out
						if (BMY[2, i] <= ksp0)
						{
							IFAILC[i] = 5;
							BMY[2, i] = 0;
						}  // buckled
					}
					else
					{
						BMY[2, i] += Math.Abs(skt[i, i] * velocities[i]);
						if (velocities[i] < 0)
						{
							IFAILC[i] = 3;
						}  // pulled out
						if (BMY[2, i] >= -ksp0)
						{
							IFAILC[i] = 5;
							BMY[2, i] = 0;
						}  // buckled
					}

					if (BMZ[2, i] > 0)
					{
						BMZ[2, i] -= Math.Abs(skt[ii, ii] * velocities[ii]);
						if (velocities[ii] > 0)
						{
							IFAILC[ii] = 3;
						}
						if (BMZ[2, i] <= ksp0)
						{
							IFAILC[ii] = 5;
							BMZ[2, i] = 0;
						}
					}
					else
					{
						BMZ[2, i] += Math.Abs(skt[ii, ii] * velocities[ii]);
						if (velocities[ii] < 0)
						{
							IFAILC[ii] = 3;
						}
						if (BMZ[2, i] >= -ksp0)
						{
							IFAILC[ii] = 5;
							BMZ[2, i] = 0;
						}
					}
				} // for i=1 to 2

				// Twist and axial springs are updated once from column 0 and copied to column 1,
				// so both columns hold the same value.
				if (TSM[2, 0] > 0)
				{
					TSM[2, 0] -= Math.Abs(skt[4, 4] * velocities[4]);
					if (velocities[4] > 0)
					{
						IFAILC[4] = 3;
					}
					if (TSM[2, 0] <= ksp0)
					{
						IFAILC[4] = 5;
						TSM[2, 0] = 0;
					}
				}
				else
				{
					TSM[2, 0] += Math.Abs(skt[4, 4] * velocities[4]);
					if (velocities[4] < 0)
					{
						IFAILC[4] = 3;
					}
					if (TSM[2, 0] >= -ksp0)
					{
						IFAILC[4] = 5;
						TSM[2, 0] = 0;
					}
				}
				TSM[2, 1] = TSM[2, 0];

				if (AXF[2, 0] > 0)
				{
					AXF[2, 0] -= Math.Abs(skt[5, 5] * velocities[5]);
					if (velocities[5] > 0)
					{
						IFAILC[5] = 3;
					}
					if (AXF[2, 0] <= ksp0)
					{
						IFAILC[5] = 5;
						AXF[2, 0] = 0;
					}
				}
				else
				{
					AXF[2, 0] += Math.Abs(skt[5, 5] * velocities[5]);
					if (velocities[5] < 0)
					{
						IFAILC[5] = 3;
					}
					if (AXF[2, 0] >= -ksp0)
					{
						IFAILC[5] = 5;
						AXF[2, 0] = 0;
					}
				}
				AXF[2, 1] = AXF[2, 0];

			}  // SPECIAL SEMI-RIGID JOINT PROPERTIES
			else
			{
				//== not semijoint ==
				//== geometric nonlinearity ==
				if (KGEOM > 1)
				{
					// This is the geometric nonlinearity branch, for KGEOM above 1. With KSD 1 the
					// frame is first moved to mid-increment, using half the translations and a
					// quarter of the summed end twists. The six local measures are then rebuilt
					// from displacements expressed in that frame.
					if (KSD == 1)
					{
						//== compute mid-length DCOS1 ==
						CsBeamColumn.QTRAN(DCOS1, elementDisplacements, dqm, 2);
						for (int i = 0; i < 3; i++)
						{
							dqm[i] *= 0.5;
							var ii = i + 6;
							dqm[ii] *= 0.5;
						}
						CsBeamColumn.DCOSS(ref FLT, dqm, rdq);
						CsBeamColumn.MULT13(rdq, DCOS1, rdt, 3);
						CsBeamColumn.QTRAN(rdt, elementDisplacements, dqm, 3);
						// rdm is a quarter of twist DOFs 3 and 9. DCOSR turns it into a rotation
						// applied to rdt; otherwise rdt is used unchanged as DCOS1.
						rdm = 0.25 * (dqm [3] + dqm [9]);  // BEMOD(EFIX21)
						if (Math.Abs(rdm) > atol)
						{
							CsBeamColumn.DCOSR(rdm, rdx);
							CsBeamColumn.MULT13(rdx, rdt, DCOS1, 3);
						}
						else
						{
							CsUtil.CopyTo(DCOS1, rdt, 3, 3);
						}
					}

					CsBeamColumn.QTRAN(DCOS1, elementDisplacements, dqm, 1);
					// Bending measures are end rotations less the chord rotation. Example: dqm[2]
					// 0, dqm[8] 0.01, FLT 2 give ddq 0.005, so velocities[0] is dqm[4] + 0.005
					// before its sign is flipped below. Twist is dqm[9] − dqm[3] and axial is
					// dqm[6] − dqm[0].
					var ddq = (dqm [8] - dqm [2]) / FLT;
					velocities[0] = dqm [4] + ddq;
					velocities[1] = dqm [10] + ddq;
					ddq = (dqm [1] - dqm [7]) / FLT;
					velocities[2] = dqm [5] + ddq;
					velocities[3] = dqm [11] + ddq;
					velocities[4] = dqm [9] - dqm [3];
					velocities[5] = dqm [6] - dqm [0];

					velocities[0] = -velocities [0];
					velocities[2] = -velocities [2];

				} // GEOMETRIC NONLINEARITY

				// = new force
				var buckled = KEVNT != 0 && KBCMS == 2;
				// A member already buckled (KEVNT nonzero and KBCMS 2) skips the yield loop; its
				// axial response goes to GSTAT08 below.
				if (!buckled)
				{
					//== stiffness for update ==
					CsBeamColumn.ESTF21(2, STF, skt);  
					// Row 2 takes the whole increment elastically with the ESTF21(2) stiffness.
					// SKF is reset to that stiffness, and each row that completes its pass adds
					// its own stiffness at the end.
					CsBeamColumn.FORC21(1, velocities, dby, dbz, dts, dax, skt);

					CsUtil.CopyTo(SKF, skt, 6, 6);  // == updates SKF

					// SEP is the row-summed end-I axial force before this increment; the PLAST
					// tracking and GSTAT08 start from it.
					SEP = AXF[0, 0] + AXF[1, 0] + AXF[2, 0];

					for (int i = 0; i < 2; i++)
					{
						BMY[2, i] += dby[i];
						BMZ[2, i] += dbz[i];
						TSM[2, i] += dts[i];
						AXF[2, i] += dax[i];
					}

					// psi starts from the row-2 end-I axial force and gains afo[0] after each row.
					// It is the axial value tested for buckling once row 1 has finished.
					double psi = AXF[2, 0];

					for (int node = 0; node < 2; node++)
					{
						var jsol = 0;
						var irept = 0;
						int i1 = 0;
						int i2 = 1;

						 //== force at end ==
						CsUtil.CopyTo(dv1m, velocities, 6);
						CsBeamColumn.ESTF21(node, STF, skt);  

						int phase;
						if (KODY[node, 0] + KODY[node, 1] == 0)
						{
							for (int i = 0; i < 2; i++)
							{
								dyo[i] = BMY[node, i];
								dzo[i] = BMZ[node, i];
								tfo[i] = TSM[node, i];
								afo[i] = AXF[node, i];
							}
							phase = elastic;
						}
						else if (KODY[node, 0] == 1)
						{
							phase = KODY[node, 1] == 1 ? unloadCheck : plastic;
						}
						else
						{
							i1 = 1;
							i2 = 0;
							phase = plastic;
						}

						while (phase != converged)
						{
							if (phase == elastic)
							{
								CsBeamColumn.FORC21(1, dv1m, dby, dbz, dts, dax, skt); 

								// Each elastic trial counts toward a limit of 25, past which
								// CM0.SSEXIT is called.
								jsol++;
								if (jsol > 25)
								{
									CM0.SSEXIT();
								}

								for (int i = 0; i < 2; i++)
								{
									dyo[i] += dby[i];
									dzo[i] += dbz[i];
									tfo[i] += dts[i];
									afo[i] += dax[i];
								}
								i1 = 0;
								i2 = 1;
								double asa = 0;
								double asb = 0;
								// VALU21 evaluates each end's yield function for the trial forces.
								// A value of 1 or more is on or past the surface, and any such end
								// sets KBCMS to 1.
								var y1 = CsBeamColumn.VALU21(dyo[i1], dzo[i1], tfo[i1], afo[i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KTYP);
								var y2 = CsBeamColumn.VALU21(dyo[i2], dzo[i2], tfo[i2], afo[i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KTYP);

								if (y1 >= 1 || y2 >= 1)
								{
									KBCMS = 1;
								}
								if (y1 >= 1)
								{
									asa = CsBeamColumn.BACT21(BMY[node, i1], BMZ[node, i1], TSM[node, i1], AXF[node, i1], dby[i1], dbz[i1], dts[i1], dax[i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KODY[node, i1], KTYP, IMEM);

									if (y2 >= 1)
									{
										asb = CsBeamColumn.BACT21(BMY[node, i2], BMZ[node, i2], TSM[node, i2], AXF[node, i2], dby[i2], dbz[i2], dts[i2], dax[i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KODY[node, i2], KTYP, IMEM);
										if (asa >= asb)
										{
											asa = asb;
											i1 = 1;
											i2 = 0;
										}
									}
								}
								else if (y2 >= 1)
								{
									i1 = 1;
									i2 = 0;
									asa = CsBeamColumn.BACT21(BMY[node, i1], BMZ[node, i1], TSM[node, i1], AXF[node, i1], dby[i1], dbz[i1], dts[i1], dax[i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KODY[node, i1], KTYP, IMEM);
								}
								else
								{
									//== store converged solution ==
									for (int i = 0; i < 2; i++)
									{
										// Neither end reached its surface, so the trial forces are
										// stored as this row's result.
										BMY[node, i] = dyo[i];
										BMZ[node, i] = dzo[i];
										TSM[node, i] = tfo[i];
										AXF[node, i] = afo[i];
									}
									phase = converged;
									continue;
								}

								// The first end to yield is flagged, and forces advance by the
								// fraction asa. For KTYP other than 1, BCAL21 pulls that end's
								// forces onto its surface.
								KODY[node, i1] = 1;

								for (int i = 0; i < 2; i++)
								{
									BMY[node, i] += asa * dby[i];
									BMZ[node, i] += asa * dbz[i];
									TSM[node, i] += asa * dts[i];
									AXF[node, i] += asa * dax[i];
								}

								if (KTYP != 1)
								{
									CsBeamColumn.BCAL21(ref BMY[node, i1], ref BMZ[node, i1], ref TSM[node, i1], ref AXF[node, i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KTYP);
								}

								// The rest of the increment is scaled and handled plastically.
								// Example: asa 0.4 leaves rest 0.6, so dv1m is multiplied by 0.6.
								var rest = 1 - asa;
								if (Math.Abs(rest) < atol)
								{
									phase = converged;
									continue;
								}

								for (int i = 0; i < 6; i++)
								{
									dv1m[i] = rest * dv1m[i];
								}
								phase = plastic;
							}
							else if (phase == plastic)
							{
								// The plastic phase restarts from the stored forces, and each pass
								// counts toward a second limit of 25.
								for (int i = 0; i < 2; i++)
								{
									dyo[i] = BMY[node, i];
									dzo[i] = BMZ[node, i];
									tfo[i] = TSM[node, i];
									afo[i] = AXF[node, i];
								}

								irept++;
								if (irept > 25)
								{
									CM0.SSEXIT();
								} 

								// FMPK21 builds this row's flow matrices and LMBD21 the plastic
								// multipliers df. A negative or NaN multiplier on the active end
								// clears its flag and repeats an elastic trial.
								FMPK21(node, skt, pgsa, qt, ce);
								CsBeamColumn.LMBD21(dv1m, KODY[node, 0], KODY[node, 1], qt, ce, df);

								if (!(df[i1] >= 0))
								{
									KODY[node, i1] = 0;
									phase = elastic;
									continue;
								}

								// DFRM21 splits dv1m into an elastic part gs, which FORC21 turns
								// into force increments, and a plastic part gf.
								CsBeamColumn.DFRM21(dv1m, df, pgsa, gs, gf);
								 //== convert local forces  to local deformations ==
								CsBeamColumn.FORC21(1, gs, dby, dbz, dts, dax, skt);
								for (int i = 0; i < 2; i++)
								{
									dyo[i] += dby[i];
									dzo[i] += dbz[i];
									tfo[i] += dts[i];
									afo[i] += dax[i];
								}
								var dtest = CsBeamColumn.VALU21(dyo[i2], dzo[i2], tfo[i2], afo[i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KTYP);
								// If the other end stays inside its surface, the step is accepted
								// and the active end is projected back. Row 0 then adds its
								// plastic deformations to CPD: 0–3 from gf, and 4–7 from pgsa rows
								// 4 and 5 times df.
								if (dtest < 1)
								{
									for (int i = 0; i < 2; i++)
									{
										BMY[node, i] = dyo[i];
										BMZ[node, i] = dzo[i];
										TSM[node, i] = tfo[i];
										AXF[node, i] = afo[i];
									}
									CsBeamColumn.BCAL21(ref BMY[node, i1], ref BMZ[node, i1], ref TSM[node, i1], ref AXF[node, i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KTYP);
									if (node != 1)
									{
										for (int i = 0; i < 4; i++)
										{
											CPD[i] += gf[i];
										}
										CPD[4] += pgsa[4, 0] * df[0];
										CPD[5] += pgsa[4, 1] * df[1];
										CPD[6] += pgsa[5, 0] * df[0];
										CPD[7] += pgsa[5, 1] * df[1];
									}
									phase = converged;
									continue;
								}

								// Otherwise the other end reaches its surface at fraction asb.
								// Forces advance by that part, both ends are flagged and
								// projected, and CPD gains the scaled plastic part. The rest of
								// the increment goes to unloadCheck.
								var asb = CsBeamColumn.BACT21(BMY[node, i2], BMZ[node, i2], TSM[node, i2], AXF[node, i2], dby[i2], dbz[i2], dts[i2], dax[i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KODY[node, i2], KTYP, IMEM);
								for (int i = 0; i < 2; i++)
								{
									BMY[node, i] += asb * dby[i];
									BMZ[node, i] += asb * dbz[i];
									TSM[node, i] += asb * dts[i];
									AXF[node, i] += asb * dax[i];
								}
								if (KTYP != 1)
								{
									CsBeamColumn.BCAL21(ref BMY[node, i2], ref BMZ[node, i2], ref TSM[node, i2], ref AXF[node, i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KTYP);
								}
								KODY[node, i2] = 1;
								CsBeamColumn.BCAL21(ref BMY[node, i1], ref BMZ[node, i1], ref TSM[node, i1], ref AXF[node, i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KTYP);

								if (node != 1)
								{
									for (int i = 0; i < 4; i++)
									{
										CPD[i] += asb * gf[i];
									}
									CPD[4] += asb * pgsa[4, 0] * df[0];
									CPD[5] += asb * pgsa[4, 1] * df[1];
									CPD[6] += asb * pgsa[5, 0] * df[0];
									CPD[7] += asb * pgsa[5, 1] * df[1];
								}

								var rest = 1 - asb;
								if (Math.Abs(rest) < atol)
								{
									phase = converged;
									continue;
								}

								for (int i = 0; i < 6; i++)
								{
									dv1m[i] = rest * dv1m[i];
								}
								phase = unloadCheck;
							}
							else
							{
								FMPK21(node, skt, pgsa, qt, ce);
								CsBeamColumn.LMBD21(dv1m, KODY[node, 0], KODY[node, 1], qt, ce, df);
								if (df[0] < 0)
								{
									KODY[node, 0] = 0;
									i1 = 1;
									i2 = 0;
									phase = plastic;
									continue;
								}
								if (df[1] < 0)
								{
									KODY[node, 1] = 0;
									i1 = 0;
									i2 = 1;
									phase = plastic;
									continue;
								}

								// With both multipliers non-negative, the whole remaining
								// increment is taken with both surfaces active, and both ends are
								// projected back.
								CsBeamColumn.DFRM21(dv1m, df, pgsa, gs, gf);
								if (node != 1)
								{
									for (int i = 0; i < 4; i++)
									{
										CPD[i] += gf[i];
									}
									CPD[4] += pgsa[4, 0] * df[0];
									CPD[5] += pgsa[4, 1] * df[1];
									CPD[6] += pgsa[5, 0] * df[0];
									CPD[7] += pgsa[5, 1] * df[1];
								} 

								CsBeamColumn.FORC21(1, gs, dby, dbz, dts, dax, skt);
								for (int i = 0; i < 2; i++)
								{
									BMY[node, i] += dby[i];
									BMZ[node, i] += dbz[i];
									TSM[node, i] += dts[i];
									AXF[node, i] += dax[i];
								}
								CsBeamColumn.BCAL21(ref BMY[node, i1], ref BMZ[node, i1], ref TSM[node, i1], ref AXF[node, i1], BSYS[node, i1], BSZS[node, i1], TSSS[node, i1], AXSS[node, i1], AXFO[node, i1], KTYP);
								CsBeamColumn.BCAL21(ref BMY[node, i2], ref BMZ[node, i2], ref TSM[node, i2], ref AXF[node, i2], BSYS[node, i2], BSZS[node, i2], TSSS[node, i2], AXSS[node, i2], AXFO[node, i2], KTYP);
								phase = converged;
							}
						}

						psi += afo[0];
						// gj is VTOT without this increment's axial measure. When gj exceeds
						// DLAST, PLAST records SEP and DLAST moves to gj.
						var gj = VTOT - velocities[5];
						if (gj > DLAST)
						{
							PLAST = SEP;
							DLAST = gj;
						}

						 //==buckling load==
						if (node == 1 && psi < 0)
						{
							// The buckling check runs after row 1, and only for negative psi.
							// While IREDC is negative, PCRIT is recomputed from the larger end
							// deflection magnitude gi.
							if (IREDC < 0)
							{
								dely[0] = BMY[0, 0] + BMY[1, 0] + BMY[2, 0] - BMINIT[0, 0];
								delz[0] = BMZ[0, 0] + BMZ[1, 0] + BMZ[2, 0] - BMINIT[1, 0];
								var gi = Math.Sqrt(dely[0] * dely[0] + delz[0] * delz[0]);
								dely[1] = BMY[0, 1] + BMY[1, 1] + BMY[2, 1] - BMINIT[0, 1];
								delz[1] = BMZ[0, 1] + BMZ[1, 1] + BMZ[2, 1] - BMINIT[1, 1];
								var epmc = EMCM;
								// With EMCM −1, epmc comes from RMiOMj, clamped to 0.4–0.85.
								// Example: RMiOMj 0 gives 0.6, −1 gives 1.0 clamped to 0.85, and 1
								// gives 0.2 raised to 0.4.
								if (EMCM == -1)
								{
									epmc = 0.6 - 0.4 * CsBeamColumn.RMiOMj(-dely [0], -delz [0], dely [1], delz [1]);
									if (epmc < 0.4)
									{
										epmc = 0.4;
									}
									else if (epmc > 0.85)
									{
										epmc = 0.85;
									}
								}
								var gj1 = Math.Sqrt(dely[1] * dely[1] + delz[1] * delz[1]);
								if (gi < gj1)
								{
									gi = gj1;
								}
								CsBeamColumn.EMPCrit21(ref PCRIT, gi, DIAM, THICK, IREDC, PHIC, PHIB, epmc, YSTR, YMOD, RKVAL * FL);
							}
							// Reaching PCRIT in magnitude buckles the member. IREDC 0 stops
							// further PCRIT updates, KBCMS becomes 2, KOD and KODPS restart at 0,
							// and the break skips the rest of this row, including its SKF
							// addition.
							if (Math.Abs(psi) >= Math.Abs(PCRIT))
							{
								if (IREDC < 0)
								{
									IREDC = 0;
									EmSetPro(PCRIT);
								}
								KBCMS = 2;
								KODPS = 0;
								KOD = 0;
								buckled = true;
								break;
							}
						}

						 //== kodys off: store stiffness
						 //== angle check
						if (KGEOM >= 1)
						{
							// KGEOM of 1 or more always requests a rebuild. Otherwise a rebuild
							// follows a change in this row's KODY flags, or an active end whose
							// accumulated force-direction angle (ANGI or ANGJ, reset in Stif)
							// exceeds the field ATOL.
							KST = 1;
						}
						if (KST != 1)
						{
							var kody1 = KODY[node, 0];
							var kody2 = KODY[node, 1];
							if (kody1 != kodyOld[node, 0] || kody2 != kodyOld[node, 1])
							{
								KST = 1;
							}
							else if (kody1 == 0)
							{
								if (kody2 != 0)
								{
									ANGJ[node] += ANGL21(BMY[node, 1], BMZ[node, 1], TSM[node, 1], AXF[node, 1], AXFO[node, 1], bmyOld[node, 1], bmzOld[node, 1], tsmOld[node, 1], axfOld[node, 1]);
									if (ANGJ[node] > ATOL)
									{
										KST = 1;
									}
								}
							}
							else
							{
								ANGI[node] += ANGL21(BMY[node, 0], BMZ[node, 0], TSM[node, 0], AXF[node, 0], AXFO[node, 0], bmyOld[node, 0], bmzOld[node, 0], tsmOld[node, 0], axfOld[node, 0]);
								if (ANGI[node] > ATOL)
								{
									KST = 1;
								}
							}
						}

						// SKF ends as the row-2 stiffness plus the stiffness of each completed
						// row.
						CsUtil.AddTo(SKF, skt, 6, 6);
					} // do node=1,2
				}

				// GSTAT08 updates SEP and KOD for the buckled member. The axial force is then held
				// in row 2 for both ends, with rows 0 and 1 zeroed.
				if (buckled)
				{
					GSTAT08(6, velocities, VEL, ACC, TIME);
					 //== store forces in real estimated planes ==
					AXF[0, 0] = 0;
					AXF[0, 1] = 0;
					AXF[1, 0] = 0;
					AXF[1, 1] = 0;
					AXF[2, 0] = SEP;
					AXF[2, 1] = SEP;
				}

				// In the second geometric update, KSD 0 turns the frame by half the summed end
				// twists. DCOSS then rebuilds DCOS1 from the chord, after halving the translations
				// when KSD is 1.
				if (KGEOM > 1)
				{
					if (KSD == 0)
					{
						rdm = 0.5 * (dqm [3] + dqm [9]);
						if (Math.Abs(rdm) > atol)
						{
							CsBeamColumn.DCOSR(rdm, rdx);
							CsBeamColumn.MULT13(rdx, DCOS1, rdt, 3);
						}
						else
						{
							CsUtil.CopyTo(rdt, DCOS1, 3, 3);
						}
					}
					else if (Math.Abs(rdm) > atol)
					{
						CsBeamColumn.MULT13(rdx, DCOS1, rdt, 3);
					}
					//== compute further TT' and TQ' ==
					CsBeamColumn.QTRAN(rdt, elementDisplacements, dqm, 2);
					if (KSD == 1)
					{
						for (int i = 0; i < 3; i++)
						{
							dqm[i] *= 0.5;
							var ii = i + 6;
							dqm[ii] *= 0.5;
						}
					}
					CsBeamColumn.DCOSS(ref FLT, dqm, rdq);
					CsBeamColumn.MULT13(rdq, rdt, DCOS1, 3);
					// qt2 maps the twelve local end displacements to the six measures, matching
					// the formulas above. Bending gets ±1/FLT on translations and ±1 on rotations,
					// twist uses DOFs 3 and 9, and axial uses 0 and 6. Example: FLT 4 gives 0.25
					// and −0.25.
					CsUtil.Zero(qt2, ThisNDF, 6);
					qt2[2, 0] = 1 / FLT;  
					qt2[4, 0] = -1;
					qt2[8, 0] = -qt2 [2, 0];
					qt2[2, 1] = qt2 [8, 0];
					qt2[8, 1] = qt2 [2, 0];
					qt2[10, 1] = 1;
					qt2[1, 2] = qt2 [8, 0];
					qt2[5, 2] = -1;
					qt2[7, 2] = qt2 [2, 0];
					qt2[1, 3] = qt2 [2, 0];
					qt2[7, 3] = qt2 [8, 0];
					qt2[11, 3] = 1;
					qt2[3, 4] = -1;
					qt2[9, 4] = 1;
					qt2[0, 5] = -1;
					qt2[6, 5] = 1;
					//== compute local to global transformation matrix ==
					for (int j = 0; j < 6; j++)
					{
						// Column j of A is built block by block: each of the four 3-DOF blocks is
						// DCOS1ᵀ times that block of qt2 column j. Eccentricity is then applied to
						// A.
						var ij = 0;
						for (int m = 0; m < 4; m++)
						{
							for (int ll = 0; ll < 3; ll++)
							{
								var mm = 3 * m;
								double sum = 0;
								for (int k = 0; k < 3; k++)
								{
									sum += qt2[mm, j] * DCOS1[k, ll];
									mm++;
								}
								A[ij, j] = sum;
								ij++;
							}
						}
					}
					CsBeamBase.UpdateFromEccentricity(E, A);  
				} // KGEOM>1
			} // =============== END SEMI-RIGID (KY>2 || KY>2)

			// QSSAVE accumulates the local measures for WMFss.
			CsUtil.AddTo(QSSAVE, velocities, 6);  // BEMOD(NLForces)

			//== compute new endplate = BMINIT - dy ==
			for (int i = 0; i < 2; i++)
			{
				// End deflections are the three rows summed less BMINIT, and the chord terms
				// divide their difference by FLT. Example: dely (3, 1) with FLT 2 gives biyz 1, so
				// BMK[4] is 1 and BMK[10] is −1.
				dely[i] = BMY[0, i] + BMY[1, i] + BMY[2, i] - BMINIT[0, i];
				delz[i] = BMZ[0, i] + BMZ[1, i] + BMZ[2, i] - BMINIT[1, i];
			}

			// = twist and axial deformation
			twist = -TINIT;
			axfsum = -FINIT;
			for (int i = 0; i < 3; i++)
			{
				twist += (TSM[i,0] + TSM[i,1]) / 2;
				axfsum += (AXF[i,0] + AXF[i,1]) / 2;
			}
			var biyz = (dely[0] - dely[1]) / FLT;
			var bizy = (delz[0] - delz[1]) / FLT;

			BMK[0] = -dely[0];
			BMK[1] = -delz[0];
			BMK[2] = -twist;
			BMK[3] = -bizy;
			BMK[4] = biyz;
			BMK[5] = -axfsum;
			BMK[6] = dely[1];
			BMK[7] = delz[1];
			BMK[8] = twist;
			BMK[9] = bizy;
			BMK[10] = -biyz;
			BMK[11] = axfsum;

			// For a semi-rigid element, KST is recomputed from changed spring codes, and numfail
			// counts springs marked 5.
			if (KY[0] > 2 || KY[1] > 2)
			{
				//* SEMIJOINTS *
				var numfail = 0;
				KST = 0;
				for (int i = 0; i < 6; i++)
				{
					if (ifailOld[i] != IFAILC[i])
					{
						KST = 1;
					}
					if (IFAILC[i] == 5)
					{
						numfail++;
					}
				}
				if (KST == 1 && numfail < 6)
				{
					if (KY[0] > 2)
					{
						if (KY[0] == 3)
						{
							KY[0] = 4;
						}
						else
						{
							KY[0] = 3;
						}
					}
					else
					{
						if (KY[1] == 3)
						{
							KY[1] = 4;
						}
						else
						{
							KY[1] = 3;
						}
					}
				}
				if (numfail== 6)
				{
					if (KY[0] > 2)
					{
						KY[0] = 5;
					}
					else
					{
						KY[1] = 5;
					}
				}
			}
			else
			{
				//REGULAR ELEMENT
				if (KBCMS == 2)
				{
					// For a buckled regular member, a KOD change since the last Stif (stored as
					// KODPS) requests a rebuild and adds 5 to KEVNT.
					if (KOD != KODPS)
					{
						KST = 1;
						KEVNT = 5 + KEVNT;
					}
				}
				else
				{
					// Otherwise each end's KY counts the rows yielding there (0–2), and KEVNT
					// takes the larger count. Any change from KYP, saved by Stif, requests a
					// rebuild.
					KY[0] = KODY[0, 0] + KODY[1, 0];
					KY[1] = KODY[0, 1] + KODY[1, 1];
					KEVNT = Math.Max(KY[0], KY[1]);
					if (KY[0] != KYP[0] || KY[1] != KYP[1])
					{
						KST = 1;
					}
				}

				 //WAVE FORCE
				if (TIME > 0 && CmWAVE.NWAVE == 1 && WFCoef != null && !(WFCoef.IsNoForce()))
				{   //--- add wave loads ---
					// wforce computes local wave forces into wfl. Moments are then zeroed (KWAVEM
					// 1) or recomputed by ELOAD2 (KWAVEM 2) before the forces are added to BMK.
					// KOUT −2 sets iwhole to −1.
					var velTemp=CsUtil.NewCopy(VEL,ThisNDF);   //  BEMOD(newvel)
					CsUtil.CopyTo(velTemp, VEL, ThisNDF);
					CsBeamBase.UpdateDeformationsWithEccentricity(velTemp, E, VEL);  
					var iwhole = 1;
					if (KOUT == -2)
					{
						iwhole = -1;
					}
					var wfl = GetWaveForceArray(); 
					CsElementUtil.wforce(wfl, TIME, WFCoef.NDIV, WFCoef, WFCoef.WDIAM, XYZI, FL, Q1, velTemp, ACC, ThisNDF, iwhole, DCOS1);

					if (WFCoef.KWAVEM == 1)
					{
						CsUtil.ZeroMomentDOFs(wfl);
					}
					else if (WFCoef.KWAVEM == 2)
					{
						CsBeamColumn.ELOAD2(XYZI[2, 0], XYZI[2, 1], wfl);
					}
					CsBeamColumn.AddLocalLoadTo(BMK, 1, wfl);
				}  //--- done wave loads ---

				//== buoyancy == BEMOD(LocLoad21)
				if (Pressure != null && CmWAT.KGBUOY != 0 && LBUOY > -1 && BDIAM > 0)
				{
					// LBUOY of 10 or above reuses the stored BFL; lower values recompute BFLN with
					// wbuoy at CM0.TIME.
					if (LBUOY >= 10)
					{
						CsUtil.CopyTo(Pressure.BFLN, Pressure.BFL);
					}
					else
					{
						CsBeamBase.wbuoy(Pressure.BFLN, Pressure, XYZI, FL, Q1, ThisNDF, 1, DCOS1, CM0.TIME);
					}
					if (WFCoef.KWAVEM == 1)
					{
						CsUtil.ZeroMomentDOFs(Pressure.BFLN);
					}
					else if (WFCoef.KWAVEM == 2)
					{
						CsBeamColumn.ELOAD2(XYZI[2, 0], XYZI[2, 1], Pressure.BFLN);
					}
					// BFLN entries are remapped to BMK's order and scaled by FACB, for example
					// BFLN[4] into BMK[0] and BFLN[10] into BMK[6]. The pressure end load pdl goes
					// to the axial entries 5 and 11.
					var buof = CmGBFAC.FACB;         
					BMK[0] += buof * Pressure.BFLN[4];  // These loads got copied into BMK BEMOD(BMKmod)
					BMK[1] += buof * Pressure.BFLN[5];
					BMK[2] += buof * Pressure.BFLN[3];
					BMK[3] += buof * Pressure.BFLN[1];
					BMK[4] += buof * Pressure.BFLN[2];
					BMK[6] += buof * Pressure.BFLN[10];
					BMK[7] += buof * Pressure.BFLN[11];
					BMK[8] += buof * Pressure.BFLN[9];
					BMK[9] += buof * Pressure.BFLN[7];
					BMK[10] += buof * Pressure.BFLN[8];
					var pdl = 2 * PSR * (0.5 * (Pressure.EPI + Pressure.EPJ));
					BMK[5] += buof * pdl;
					BMK[11] -= -buof * pdl;
				} // END of buoyancy

				//== weight == BEMOD(LocLoad21)
				if (Weight != null && CmWAT.KGSWT != 0)
				{
					// GFLN is refreshed from GFL on each call and added to BMK with the factor
					// −FACG.
					CsUtil.CopyTo(Weight.GFLN, Weight.GFL);
					CsBeamColumn.AddLocalLoadTo(BMK, -CmGBFAC.FACG, Weight.GFLN);
				}

				//== current forces ==
				if (Current != null && CmWAT.KGCRNT != 0 && WFCoef != null)
				{
					//== current load inside RAMP TIME ==
					if (TIME <= CmRAMP.RTIME)
					{
						// Current loads act only up to the ramp time RTIME. After that, CFLN is
						// zeroed and no current force enters BMK.
						CsElementUtil.wcurnt(Current.CFLN, WFCoef.NDIV, WFCoef, XYZI, FL, Q1, ThisNDF, 1, DCOS1);
					}
					else
					{
						CsUtil.Zero(Current.CFLN);
					}
					if (WFCoef.KWAVEM == 1)
					{
						CsUtil.ZeroMomentDOFs(Current.CFLN);
					}
					else if (WFCoef.KWAVEM == 2)
					{
						CsBeamColumn.ELOAD2(XYZI[2, 0], XYZI[2, 1], Current.CFLN);
					}
					CsBeamColumn.AddLocalLoadTo(BMK, CmGBFAC.FACC, Current.CFLN);

				}  // == end of any current
			} // REGULAR ELEMENT                              

			// = wrap up
			CsUtil.CopyTo(Q, qsave, ThisNDF);  // restore q
			// Envelope arrays are updated at TIME from BMK (12 values) and CPD (8 values).
			CsBeamColumn.UpdateEnvelopes(BMK, ThisNDF, TIME, SP, TSP, SN, TSN);
			CsBeamColumn.UpdateEnvelopes(CPD, 8, TIME, DP, TDP, DN, TDN);

			// These are fracture checks, run when KY[0] is at most 2 and KY[1] at most 1. IFAIL
			// above 3 compares the normalised row-2 axial (tx7) and bending resultant (ty7) with
			// the FAILDT limits. Otherwise IFAIL acts as a limit on KY, so IFAIL[0] 2 with KY[0] 2
			// sets KY[0] to 4.
			if (KY[0] <= 2 && KY[1] <= 1)
			{
				if (IFAIL [0] > 3)
				{//Fract phase
					if (KY [0] >= 1)
					{
						// The normalisers come from AXSS, BSYS and ratios of STF entries. End J
						// compares against FAILDT 3–5.
						double ax = Math.Sqrt(AXSS[0, 0]) * STF[2, 3] / STF[0, 3];
						double by = Math.Sqrt(BSYS[0, 0]) * STF[2, 0] / STF[0, 0];
						double tx7 = AXF[2, 0] / ax;
						double ty7 = Math.Sqrt(BMY[2, 0] * BMY[2, 0] + BMZ[2, 0] * BMZ[2, 0]) / by;
						if (tx7 > FAILDT [0] || tx7 < -FAILDT [1] || ty7 > FAILDT [2])
						{
							KY[0] = 4;
						}
					}
				}
				else
				{//Hysteretic decay
					if (IFAIL [0] > 0 && KY [0] >= IFAIL [0])
					{
						KY[0] = 4;
					}
				}
				if (IFAIL [1] > 3)
				{
					if (KY [1] >= 1)
					{
						double ax = Math.Sqrt(AXSS[0, 0]) * STF[2, 3] / STF[0, 3];
						double by = Math.Sqrt(BSYS[0, 0]) * STF[2, 0] / STF[0, 0];
						double tx7 = AXF[2, 1] / ax;
						double ty7 = Math.Sqrt(BMY[2, 1] * BMY[2, 1] + BMZ[2, 1] * BMZ[2, 1]) / by;
						if (tx7 > FAILDT [3] || tx7 < -FAILDT [4] || ty7 > FAILDT [5])
						{
							KY[1] = 4;
						}
					}
				}
				else
				{
					if (IFAIL [1] > 0 && KY [1] >= IFAIL [1])
					{
						KY[1] = 4;
					}
				}
				double zero = 0;
				// An end at code 4 turns the element semi-rigid. Each total moves into row 2, and
				// rows 0 and 1 and the initial values are zeroed, so the summed deformations stay
				// the same. The springs are then classified as in the semi-rigid branch.
				if (KY [0] == 4 || KY [1] == 4)
				{
					for (int i = 0; i < 2; i++)
					{
						BMY[2, i] = dely[i];
						BMY[0, i] = zero;
						BMY[1, i] = zero;
						BMINIT[0, i] = zero;
						BMZ[2, i] = delz[i];
						BMZ[0, i] = zero;
						BMZ[1, i] = zero;
						BMINIT[1, i] = zero;
					}
					TSM[2, 0] = twist;
					TSM[2, 1] = twist;
					TSM[0, 0] = zero;
					TSM[0, 1] = zero;
					TSM[1, 0] = zero;
					TSM[1, 1] = zero;
					TINIT = zero;
					AXF[2, 0] = axfsum;
					AXF[2, 1] = axfsum;
					AXF[0, 0] = zero;
					AXF[0, 1] = zero;
					AXF[1, 0] = zero;
					AXF[1, 1] = zero;
					FINIT = zero;
					CsUtil.SetTo(IFAILC, 6, 4);
					for (int i = 0; i < 2; i++)
					{
						if (BMY[2, i] > zero)
						{
							if (velocities[i] > zero)
							{
								IFAILC[i] = 3;
							}  // pulled out
						}
						else
						{
							if (velocities[i] < zero)
							{
								IFAILC[i] = 3;
							}  // pulled out
						}
						if (BMZ[2, i] > zero)
						{
							if (velocities[i + 2] > zero)
							{
								IFAILC[i + 2] = 3;
							}  // pulled out
						}
						else
						{
							if (velocities[i + 2] < zero)
							{
								IFAILC[i + 2] = 3;
							}  // pulled out
						}
					}
					if (TSM[2, 0] > zero)
					{
						if (velocities[4] > zero)
						{
							IFAILC[4] = 3;
						}  // pulled out
					}
					else
					{
						if (velocities[4] < zero)
						{
							IFAILC[4] = 3;
						}  // pulled out
					}
					if (AXF[2, 0] > zero)
					{
						if (velocities[5] > zero)
						{
							IFAILC[5] = 3;
						}  // pulled out
					}
					else
					{
						if (velocities[5] < zero)
						{
							IFAILC[5] = 3;
						}  // pulled out
					}
					KST = 1;
				}
			} // KY(1).LE.2 .AND. KY(2).LE.1  (for fracture in semirigid case)

			// A KOD change while KBCMS is not 1 sets a new event code. Example: KOD 1 gives
			// ThisNDF, which is 12, and KOD 3 gives 8.
			if (KEVNT != 0 && KBCMS != 1 && KOD != kodOld)
			{
				if (KOD == 0)
				{
					KEVNT = 10;
				}
				else if (KOD == 1)
				{
					KEVNT = ThisNDF;
				}
				else if (KOD == 2)
				{
					KEVNT = 6;
				}
				else if (KOD == 3)
				{
					KEVNT = 8;
				}
				else if (KOD == 4)
				{
					KEVNT = 9;
				}
				else if (KOD > 4)
				{
					KEVNT = 14;
				}
			}
        } // end of 'stat06' function


        /// <summary>
        /// Steps the axial force SEP of a buckled member along a piecewise force-deformation path,
        /// driven by the axial measure Q[5]. KOD selects the state: 0 elastic, 1 tensile yield, 2
        /// buckling, 3 zero force, 4 reloading, 5 and 6 cracking. A state that reaches a breakpoint
        /// uses part of the increment and changes KOD, and the loop continues with the remainder.
        /// ES, EF and EH gather the work, and a damage ratio built from ES and EF can switch the
        /// member into cracking.
        /// </summary>
        private void GSTAT08(int NDF, double[] Q, double[] VEL, double[] ACC, double TIME) // axial force - deformation of a buckled member
		{
			// repeat re-runs the new KOD without using any increment, advance adds toff to fact,
			// and finish ends the loop. ElasticStep returns 2, the value of finish.
			const int repeat = 0;
			const int advance = 1;
			const int finish = 2;

			var dqm1 = Q [5];
			var fact = 0.0;
			var cycle = 0;

			while (true)
			{
				// toff is the part of the increment still unused and fact sums the parts used; the
				// loop ends once fact reaches 0.9999999. More than 25 passes calls CM0.SSEXIT.
				var toff = 1 - fact;
				cycle = cycle + 1;
				if (cycle > 25)
				{
					CM0.SSEXIT();
				}

				double deax, dfx, snew, dpart, de, dplat, ps, dcross;
				var next = advance;
				var checkYield = false;

				// Any KOD outside 1–6, including the 7 set after cracking, takes the elastic check
				// like 0.
				switch (KOD)
				{
					case 0:
						checkYield = true;
						break;

					case 1:
						if (dqm1 > 0)
						{
							//== loading beyond tensile yield ==
							deax = toff * dqm1;
							// Work uses the trapezoid rule. Example: SEP 100, EALEFF 10 and deax
							// 0.5 give dfx 5, de 0.5·102.5 = 51.25 and SEP 105.
							dfx = EALEFF * deax;
							de = deax * (SEP + 0.5 * dfx);
							ES += de;
							EH += de;
							SEP += dfx;
							PLAST = SEP;
							DLAST = VTOT;
							VPACP += deax;
							next = finish;
						}
						else if (dqm1 != 0)
						{
							//== unload from tensile yield ==
							EALEFF = EALE;
							// Unloading from yield returns to elastic, keeping the previous PLAST
							// in PL and resetting PCRIT to PYN. The same increment is then re-run.
							PL = PLAST;
							PLAST = SEP;
							PCRIT = PYN;
							DLAST = VTOT - dqm1;
							KOD = 0;
							next = repeat;
						}
						break;

					case 2:
						// A positive increment unloads from buckling along the secant back to the
						// point (DLAST, PLAST). When PCRIT is at or above PB1, GCROS08 gives the
						// new tension limit PL.
						if (dqm1 > 0)
						{
							//== unload from buckling ==
							EALEFF = (PLAST - SEP) / (DLAST - VTOT + dqm1);
							PCRIT = SEP;
							KOD = 0;
							if (PCRIT >= PB1)
							{
								dcross = DLAST + (PYN - PLAST) / EALE + (PB1 - PYN) / EALEB - PB1 / EALEB1;
								dplat = (PYN - PB1) / EALEB + (PLAST - PYN) / EALE;
								ps = (PLAST - PT1) * dplat / (PLAST - PB1);
								var slope = PT1 / (DLAST - dcross - Math.Abs(ps));
								CsBeamColumn.GCROS08(ref PL, slope, EALEFF, 0, PLAST, dcross, DLAST);
							}
							else
							{
								PL = PLAST;
							}
							next = repeat;
						}
						else if (dqm1 != 0)
						{
							//== post-buckling compression ==
							deax = toff * dqm1;
							dfx = EALEFF * deax;
							snew = SEP + dfx;
							// A step that would lift SEP from below PB1 to PB1 or beyond is cut at
							// PB1 and continues with EALEB1. A step that would bring SEP to zero
							// or above is cut at zero and enters KOD 3 with stiffness 1E-08.
							if (SEP >= PB1 || !(snew >= PB1))
							{
								if (!(snew >= 0))
								{
									SEP += dfx;
									de = deax * (SEP - 0.5 * dfx);
									EF += de;
									EH += de;
									PCRIT = SEP;
									VBUCK += deax;
									next = finish;
								}
								else
								{
									toff = (0 - SEP) / (EALEFF * dqm1);
									dpart = dqm1 * toff;
									VZERO = VTOT - deax + dpart;
									VBUCK += dpart;
									de = dpart * PCRIT * 0.5;
									EF += de;
									EH += de;
									EALEFF = 1E-08;
									PCRIT = 0;
									SEP = 0;
									KOD = 3;
								}
							}
							else
							{
								toff = (PB1 - SEP) / (dqm1 * EALEFF);
								dpart = dqm1 * toff;
								dfx = PB1 - SEP;
								VBUCK += dpart;
								EF += dpart * (SEP + 0.5 * dfx);
								EH += dpart * (SEP + 0.5 * dfx);
								EALEFF = EALEB1;
								SEP = PB1;
								PCRIT = SEP;
							}
						}
						break;

					case 3:
						if (dqm1 > 0)
						{
							//== reloading from zero force ==
							if (!(VTOT >= VZERO))
							{
								// At zero force, only a small energy term (PT1/100 per unit) is
								// booked until VTOT passes VZERO. Then the part up to VZERO is
								// booked, and the rest reloads in KOD 4 with a stiffness aimed at
								// PT1.
								de = dqm1 * PT1 / 100;
								EF += de;
								EH += de;
								VBUCK += dqm1;
								next = finish;
							}
							else
							{
								toff = Math.Abs(VTOT - dqm1 - VZERO) / dqm1;
								dplat = (PYN - PB1) / EALEB + (PLAST - PYN) / EALE;
								ps = (PLAST - PT1) * dplat / (PLAST - PB1);
								var dend = DLAST - Math.Abs(ps);
								EALEFF = PT1 / (dend - VZERO);
								de = dqm1 * toff * PT1 / 100;
								EF += de;
								EH += de;
								VBUCK += toff * dqm1;
								dqm1 *= 1 - toff;
								toff = 0;
								KOD = 4;
							}
						}
						else if (dqm1 != 0)
						{
							deax = toff * dqm1;
							de = deax * PB1 / 100;
							EF += de;
							EH += de;
							VBUCK += deax;
							next = finish;
						}
						break;

					case 4:
						if (dqm1 < 0)
						{
							// A reversal while reloading returns to KOD 0 with a secant stiffness.
							// The compressive limit PCRIT is PB1, or the GCROS08 crossing when the
							// force is below PT1.
							EALEFF = (PLAST - SEP) / (DLAST - VTOT + dqm1);
							PL = SEP;
							KOD = 0;
							if (PL < PT1)
							{
								dcross = DLAST + (PYN - PLAST) / EALE + (PB1 - PYN) / EALEB - PB1 / EALEB1;
								CsBeamColumn.GCROS08(ref PCRIT, EALEB1, EALEFF, 0, PLAST, dcross, DLAST);
							}
							else
							{
								PCRIT = PB1;
							}
							next = repeat;
						}
						else if (dqm1 != 0)
						{
							deax = toff * dqm1;
							dfx = EALEFF * deax;
							snew = SEP + dfx;
							// Reloading that would cross PT1 is cut there and the stiffness
							// changes. Reaching PLAST is cut at PLAST and returns the member to
							// tensile yield, KOD 1.
							if (SEP >= PT1 || !(snew >= PT1))
							{
								if (snew >= PLAST)
								{
									//== reaches tensile yield ==
									toff = (PLAST - SEP) / (dqm1 * EALEFF);
									dpart = toff * dqm1;
									dfx = PLAST - SEP;
									de = dpart * (SEP + 0.5 * dfx);
									EF += de;
									EH += de;
									IYLDP++;
									IYLDP++;
									EALEFF = EALEP;
									PCRIT = PLAST;
									SEP = PLAST;
									KOD = 1;
								}
								else
								{
									SEP = snew;
									de = deax * (SEP - 0.5 * dfx);
									EF += de;
									EH += de;
									VBUCK += deax;
									next = finish;
								}
							}
							else
							{
								toff = (PT1 - SEP) / (dqm1 * EALEFF);
								dpart = toff * dqm1;
								dfx = PT1 - SEP;
								VBUCK += dpart;
								de = dpart * (SEP + 0.5 * dfx);
								EF += de;
								EH += de;
								dplat = (PYN - PB1) / EALEB + (PLAST - PYN) / EALE;
								ps = (PLAST - PT1) * dplat / (PLAST - PB1);
								EALEFF = (PLAST - PT1) / Math.Abs(ps);
								SEP = PT1;
								PCRIT = SEP;
							}
						}
						break;

					// Cracking reduces the force magnitude by |EALEFF·dqm1|. The sign of EALEFF
					// and KOD 5 or 6 follow the direction of the step, and reaching zero gives KOD
					// 7 with both stiffnesses set to 1E-08.
					case 5:
					case 6:
						//== cracking ==
						if (SEP > 0)
						{
							SEP -= Math.Abs(EALEFF * dqm1);
							if (dqm1 != 0)
							{
								if (dqm1 > 0)
								{
									EALEFF = -Math.Abs(EALEFF);
									KOD = 5;
								}
								else
								{
									EALEFF = Math.Abs(EALEFF);
									KOD = 6;
								}
								if (SEP <= 0)
								{
									KOD = 7;
									SEP = 0;
									EALEFF = 1E-08;
									EALE = 1E-08;
								}
							}
						}
						else
						{
							SEP += Math.Abs(EALEFF * dqm1);
							if (dqm1 != 0)
							{
								if (dqm1 < 0)
								{
									EALEFF = -Math.Abs(EALEFF);
									KOD = 5;
								}
								else
								{
									EALEFF = Math.Abs(EALEFF);
									KOD = 6;
								}
								if (SEP >= 0)
								{
									KOD = 7;
									SEP = 0;
									EALEFF = 1E-08;
									EALE = 1E-08;
								}
							}
						}
						next = finish;
						break;

					default:
						checkYield = true;
						break;
				} // end of KOD switch

				if (checkYield)
				{
					// In the elastic state, a positive force step is tested against the tension
					// limit PL and a negative one against PCRIT. ttmp or t is the fraction of the
					// remaining increment that reaches that limit.
					dfx = EALEFF * dqm1 * toff;
					if (dfx > 0)
					{
						//== KOD=0 (pos) ==
						var ttmp = (PL - SEP) / dfx;
						if (!(ttmp >= toff))
						{
							toff = ttmp;
							var svs = SEP;
							SEP = PL;
							if (!(svs * SEP < 0))
							{
								de = 0.5 * dqm1 * toff * (svs + SEP);
								EH += de;
							}
							else
							{
								// When the force changes sign, the work is the sum of two triangle
								// areas. Example: svs −2, SEP 4 and dqm1·toff 1 give (−4 +
								// 16)/(2·6) = 1.
								de = 0.5 * dqm1 * toff / Math.Abs(svs - SEP);
								EH += (svs * Math.Abs(svs) + SEP * Math.Abs(SEP)) * de;
							}
							if (EALE != EALEFF)
							{
								VBUCK += toff * dqm1;
							}
							// Reaching a PL below PLAST starts reloading in KOD 4. Reaching PLAST
							// itself starts tensile yield, KOD 1, and resets VBUCK.
							if (PL != PLAST)
							{
								dplat = (PYN - PB1) / EALEB + (PLAST - PYN) / EALE;
								ps = (PLAST - PT1) * dplat / (PLAST - PB1);
								if (PL < PT1)
								{
									dcross = DLAST + (PYN - PLAST) / EALE + (PB1 - PYN) / EALEB - PB1 / EALEB1;
									EALEFF = PT1 / (DLAST - dcross - Math.Abs(ps));
								}
								else
								{
									EALEFF = (PLAST - PT1) / Math.Abs(ps);
								}
								KOD = 4;
							}
							else
							{
								EALEFF = EALEP;
								IYLDP++;
								KOD = 1;
								VBUCK = 0;
							}
						}
						else
						{
							next = ElasticStep(dqm1, toff, dfx);
						}
					}
					else if (dfx != 0)
					{
						//== KOD=0 (neg) ==
						var t = (PCRIT - SEP) / dfx;
						if (EALE == EALEFF)
						{
							VBUCK = 0;
						}
						if (t >= toff)
						{
							next = ElasticStep(dqm1, toff, dfx);
						}
						else
						{
							toff = t;
							var svs = SEP;
							SEP = PCRIT;
							if (EALE != EALEFF)
							{
								VBUCK += toff * dqm1;
							}
							if (!(svs * SEP < 0))
							{
								de = 0.5 * dqm1 * toff * (svs + SEP);
								EH += de;
							}
							else
							{
								de = 0.5 * dqm1 * toff / Math.Abs(svs - SEP);
								EH += (svs * Math.Abs(svs) + SEP * Math.Abs(SEP)) * de;
							}
							// Reaching PCRIT starts buckling, KOD 2, with stiffness EALEB, or
							// EALEB1 when SEP is at or above PB1.
							EALEFF = EALEB;
							if (SEP >= PB1)
							{
								EALEFF = EALEB1;
							}
							IYLDB++;
							KOD = 2;
						}
					}
				}

				if (next == finish)
				{
					break;
				}
				if (next == repeat)
				{
					continue;
				}

				// Only an advance adds the consumed fraction to fact.
				fact += toff;
				if (!(fact < 0.9999999))
				{
					break;
				}
			}  //  END OF DO WHILE

			// VBUCEN keeps the lowest VBUCK with its time. XNUN and XNUE are refreshed only while
			// IFL is 0 or the damage ratio SUMER is below 1.
			if (VBUCK < VBUCEN)
			{
				VBUCEN = VBUCK;
				TVBUCN = TIME;
				if (IFL == 0 || SUMER < 1)
				{
					XNUN = VBUCEN * EALE / PYN + 1;
					TXNUN = TVBUCN;
				}
			}

			if (IFL == 0 || SUMER < 1)
			{
				if (VPACP > 0 || VBUCEN < 0)
				{
					// EH is reduced by the elastic energy 0.5·SEP²/EALE while XNUE is computed,
					// then restored.
					EH = EH - 0.5 * SEP * SEP / EALE;
					XNUE = EH * EALE / (PYP * PYP) + 1;
					EH = EH + 0.5 * SEP * SEP / EALE;
				}
			}

			if (KOD > 4)
			{
				return;
			}
			// A cracking state, or a zero ECF or ECS, skips the damage check.
			if (ECF == 0 || ECS == 0)
			{
				return;
			}


			// SUMER combines the two energy ratios. Example: ES/ECS 0.6 and EF/ECF 0.8 give 1.0,
			// so with nonzero IFL the member cracks with stiffness OREL·IFL/100; IFL 50 and OREL
			// 200 give 100.
			ER1 = ES / ECS;
			var er1_2 = ER1 * ER1;
			ER2 = EF / ECF;
			var er2_2 = ER2 * ER2;
			SUMER = Math.Sqrt(er1_2 + er2_2);

			if (SUMER < 1)
			{
				return;
			}
			if (IFL == 0)
			{
				return;
			}
			TER = TIME;

			double f = IFL;
			f /= 100;
			EALEFF = OREL * f;

			// KOD 5 with a negative stiffness is chosen when the increment has the same sign as
			// the force, counting zero force as negative; otherwise KOD 6.
			KOD = 6;
			if (SEP > 0)
			{
				if (dqm1 > 0)
				{
					EALEFF = -EALEFF;
					KOD = 5;
					return;
				}
			}
			else if (dqm1 < 0)
			{
				EALEFF = -EALEFF;
				KOD = 5;
			}
		}

		// elastic step over the remaining fraction of the increment; ends the iteration
		private int ElasticStep(double dqm1, double toff, double dfx)
		{
			// Takes the remaining part elastically: SEP gains dfx, and VBUCK tracks the step while
			// EALEFF differs from EALE. EH gains the work, using the two-triangle form when SEP
			// changes sign.
			var svs = SEP;
			SEP += dfx;
			if (EALE != EALEFF)
			{
				VBUCK += toff * dqm1;
			}
			if (!(svs * SEP < 0))
			{
				var de = dqm1 * (svs + 0.5 * dfx);
				EH += de;
			}
			else
			{
				var de = 0.5 * dqm1 / Math.Abs(svs - SEP);
				EH += (svs * Math.Abs(svs) + SEP * Math.Abs(SEP)) * de;
			}
			return 2;
		}

		/// <summary>
		/// Builds the element tangent stiffness into fk from the state Stat left, and clears KST
		/// and the angle sums ANGI and ANGJ. The local 6×6 matrix comes from one of three cases, is
		/// scaled for damping when istep is positive, and is then transformed to 12×12 through A.
		/// KYP and KODPS are saved for Stat's change checks.
		/// </summary>
		public void Stif(int istep, double cdko, double cdkt, double[] fk, int istfc)
		{
			NODF();      
			KST = 0;
			CsUtil.Zero(ANGI, 2);
			CsUtil.Zero(ANGJ, 2);
			var q = new double[6, 6];

			// A buckled member gets only the axial term EALEFF, and a semi-rigid one the FRAK21
			// spring stiffness. Otherwise the matrix is row 2's stiffness plus each row's
			// stiffness, reduced by qtᵀ·ce·qt when either of that row's ends is yielding.
			if (KBCMS == 2)
			{
				q[5, 5] = EALEFF;
				KODPS = KOD;
			}
			else if (KY[0] > 2 || KY[1] > 2)
			{
				CsBeamColumn.FRAK21(IFAILC, NRDS, SKE, q);
			}
			else
			{
				CsBeamColumn.ESTF21(2, STF, q);
				for (int i = 0; i < 2; i++)
				{
					var a = new double[6, 6];
					CsUtil.Zero(a, 6, 6);
					CsBeamColumn.ESTF21(i, STF, a);
					if (KODY[i, 0] + KODY[i, 1] != 0)
					{
						var qt = new double[2, 6];
						var ce = new double[2, 2];
						var q0 = new double[6, 2];
						FMPK21(i, a, q0, qt, ce);

						// pga1 = ce·qt (2×6), then a −= qtᵀ·pga1; zero entries are skipped.
						var pga1 = new double[2, 6];
						for (int k = 0; k < 2; k++)
						{
							for (int l = 0; l < 2; l++)
							{
								var ckl = ce[k, l];
								if (ckl != 0)
								{
									for (int j = 0; j < 6; j++)
									{
										pga1[k, j] += ckl * qt[l, j];
									}
								}
							}
						}

						for (int j = 0; j < 6; j++)
						{
							for (int k = 0; k < 2; k++)
							{
								var dfmk = qt[k, j];
								if (dfmk != 0)
								{
									for (int l = 0; l < 6; l++)
									{
										a[j, l] -= dfmk * pga1[k, l];
									}
								}
							}
						}
					}
					CsUtil.AddTo(q, a, 6, 6);
				}
			}   // fk21 

			// For positive istep the matrix is scaled by 1 + cdkt, and cdko·SKE is added to the
			// upper triangle and mirrored; otherwise ek stays 1. Example: cdkt 0.05 gives ek 1.05,
			// which also scales the geometric term below.
			var ek = 1 + cdkt;
			if (istep <= 0)
			{
				ek = 1;
			}
			else
			{
				CsUtil.MultiplyBy(ek, q, 6, 6);
				if (cdko != 0)
				{
					for (int j = 0; j < 6; j++)
					{
						for (int k = j; k < 6; k++)
						{
							q[j, k] +=  cdko * SKE[j, k];
							q[k, j] = q[j, k];
						}
					}
				}
			}

			// = damping above 
			// = transform element stiffness and store 
			var gs = new double[6, ThisNDF];
			// gs = q·Aᵀ (6×12) and gst = A·gs (12×12), skipping zero entries of A.
			for (int i = 0; i < ThisNDF; i++)
			{
				for (int j = 0; j < 6; j++)
				{
					var dij = A[i, j];
					if (dij != 0)
					{
						for (int k = 0; k < 6; k++)
						{
							gs[k, i] += q[k, j] * dij;
						}
					}
				}
			}
			var gst = new double[ThisNDF, ThisNDF];
			for (int i = 0; i < ThisNDF; i++)
			{
				for (int j = 0; j < 6; j++)
				{
					var gsij = A[i, j];
					if (gsij != 0)
					{
						for (int k = 0; k < ThisNDF; k++)
						{
							gst[i, k] += gsij * gs[j, k];
						}
					}
				}
			}
			 
			 // add on psi contribution to stiffness
			if (KGEOM != 0)
			{
				// The geometric term uses BMK[11], the end-J axial entry, plus FACB times the mean
				// end pressure load. Example: 50 with FLT 10 and ek 1 gives PL 5 on the
				// translational diagonal and −5 on the listed I–J coupling terms.
				var biyp = BMK[11];
				if (Pressure != null)
				{
					biyp += CmGBFAC.FACB * (Pressure.EPI + Pressure.EPJ) / 2;
				}
				if (biyp != 0)
				{
					double PL = biyp / FLT * ek;
					gst[0, 0] += PL;
					gst[0, 6] += -PL;
					gst[1, 1] += PL;
					gst[1, 7] += -PL;
					gst[2, 2] += PL;
					gst[2, 8] += -PL;
					gst[6, 6] += PL;
					gst[7, 7] += PL;
					gst[8, 8] += PL;
					if (NSI != null)
					{
						gst[0, 4] +=  DZ[0] * PL;
						gst[2, 4] +=  -DX[0] * PL;
						gst[4, 4] += (DX[0] * DX[0] + DZ[0] * DZ[0]) * PL;
						gst[4, 6] +=  -DZ[0] * PL;
						gst[4, 8] +=  DX[0] * PL;
						gst[4, 10] +=  -(DX[0] * DX[1] + DZ[0] * DZ[1]) * PL;
					}
					if (NSJ != null)
					{
						gst[0, 10] +=  -DZ[1] * PL;
						gst[2, 10] +=  DX[1] * PL;
						gst[6, 10] +=  DZ[1] * PL;
						gst[8, 10] +=  -DX[1] * PL;
						gst[10, 10] += (DX[1] * DX[1] + DZ[1] * DZ[1]) * PL;
					}
				}
			}

			if (Pressure != null && CmWAT.KGBUOY != 0 && CmGBFAC.FACB != 0 && Pressure.DiameterOutside != 0)
			{
				// Submerged elements add a stiffness term from the pressure object and both
				// coordinate sets.
				CsBeamBase.UpdateSubmergedStiffness(Pressure, XYZ, XYZI, gst);
			}

			// ComputeStiffness passes gst on to fk according to istfc, together with SKP.
			CsBeamBase.ComputeStiffness(istfc, ThisNDF, gst, fk, SKP);

			for (int i = 0; i < 2; i++)
			{
				// KYP records the end codes that Stat compares KY against when setting KST.
				KYP[i] = KY[i];
			}  // storing spring state

		}


        public void WMFss(SsWriteElementForces file) // BEMOD(MErMT2) * BEMOD(WM33mod) *BEMOT(OUTS21)
        {
			if (Group.SaveResult == 0)
			{
				return;
			} 

			var temp = new double[39];
			temp[0] = BMK[5];
			temp[1] = BMK[3];
			temp[2] = BMK[4];
			temp[3] = BMK[2];
			temp[4] = BMK[0];
			temp[5] = BMK[1];
			temp[6] = BMK[11];
			temp[7] = BMK[9];
			temp[8] = BMK[10];
			temp[9] = BMK[8];
			temp[10] = BMK[6];
			temp[11] = BMK[7];

			var index = 0;
			for (int k = 0; k < 2; k++)
			{
				for (int i = 0; i < 3; i++)
				{
					temp[index + 12] = XYZ[i, k];
					index++;
				}
			}

			index = 0;
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					temp[index + 18] = DCOS1[j, i];
					index++;
				}
			}

			//----- local end displacements
			var velocities = new double[12];
			// Q1's four 3-value blocks are turned to local axes with DCOS1. Only the differences
			// between the first and third blocks are used, for prc1 entries 1, 2, 7 and 8.
			var np = -1;
			for (int l = 1; l <= 4; l++)
			{
				for (int i = 0; i < 3; i++)
				{
					np = np + 1;
					double sum = 0;
					for (int j = 0; j < 3; j++)
					{
						sum += DCOS1[i, j] * Q1[j + (l - 1) * 3];
					}
					velocities[np] = sum;
				}
			}


			var prc1 = new double[12];
			prc1[0] = -QSSAVE[5];
			prc1[6] = QSSAVE[5];
			var yy = velocities[1] - velocities[7];
			prc1[1] = yy;
			prc1[7] = -yy;
			var zy = velocities[2] - velocities[8];
			prc1[2] = zy;
			prc1[8] = -zy;
			prc1[3] = -QSSAVE[4];
			prc1[9] = QSSAVE[4];
			prc1[4] = -QSSAVE[0];
			prc1[10] = QSSAVE[1];
			prc1[5] = -QSSAVE[2];
			prc1[11] = QSSAVE[3];

			// save results
			for (int i = 0; i < ThisNDF; i++)
			{
				temp[27 + i] = prc1[i];
			}
			file.SaveElementPst(ThisGroupType, 0, null, 39, temp, 0);  

        }

		// Declaration to compile in C#
		string IElement.GetName()
		{
			// Each explicit IElement member here forwards unchanged to the CsBeamColumn method of
			// the same name.
			return base.GetName(); 
		}
		int IElement.GetIMEM()
		{
			return base.GetIMEM(); 
		}
		void IElement.WriteBasic(WriteBinary file)
		{
			base.WriteBasic(file); 
		}
		int IElement.GetKST()
		{
			return base.GetKST(); 
		}
		int[] IElement.GetLM()
		{
			return base.GetLM(); 
		}
		int IElement.GroupType()
		{
			return base.GroupType(); 
		}
		int IElement.NODF()
		{
			return base.NODF(); 
		}
		void IElement.SetAll(Object o)
		{
			base.SetAll(o); 
		}
		void IElement.SetStatOnly(Object o)
		{
			base.SetStatOnly(o); 
		}
		void IElement.Update(Object o)
		{
			base.Update(o); 
		}
		void IElement.UpdateState(Object o)
		{
			base.UpdateState(o); 
		}
		void IElement.UpdateStiffness(Object o)
		{
			base.UpdateStiffness(o); 
		}


	}
}
