/*
 * Models a 3-D gap-friction link between node N and an optional node M. It has a multi-stage
 * normal force that acts only while the gap is closed, friction capped at FCoeff times the normal
 * force, and three linear rotational springs. Stat takes a displacement increment and turns it
 * into local increments through the DCS rows. It then updates the normal force in STAN05 and the
 * friction force in STAF05, accumulates displacements and records envelopes with their times. Stif
 * builds the global stiffness from the stage codes Stat left and saves them as the previous state
 * that the next Stat compares against to set KST. Rint and Rdyn reuse the same local stiffness.
 */
using System;
using System.Collections;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;


namespace com.solvetix.CapStar.Elements
{
	/// <summary> FeGapFriction
	/// 
	/// Element type 5: 3-D gap friction element with gap, friction
	/// and rotation components between a node and an optional second node.
	/// 
	/// </summary>
    public class FeGapFriction : CsGapFriction, IElement
    {
        public const int ThisGroupType = 5;
		/// <summary>
		/// Six slots per node for N and M; when M is absent, slots 6 to 11 of ndkodlm stay zero.
		/// </summary>
		public const int ThisNDF = 12;
		public const int ThisDataSizeInBytes = 0x60;

		public const double artol = 1e-06;

		public FeGapFriction(FeGroup group) : base(group)
		{
		}

		/// <summary>
		/// Copy constructor used by DuplicateObject; the cast throws InvalidCastException if gap is
		/// not a CsGapFriction.
		/// </summary>
		public FeGapFriction(IElement gap) : base((CsGapFriction)gap)
		{
		}

		public IElement DuplicateObject()
		{
			return new FeGapFriction(this);
		}

		/// <summary>
		/// Sets KST to 1, records iel in IMEM and gathers the six DOF codes of node N and, if set,
		/// node M into the 12-slot ndkodlm, which then goes to CM0.sband with NODF().
		/// </summary>
		public void Init(int[] na, int iel)
		{
			KST = 1;
			IMEM = iel;
			CsNode nd = CM0.GetNode(NODN);
			CsNode nd2 = null;
			if (NODM != null)
			{
				nd2 = CM0.GetNode(NODM);
			}
			ndkodlm = new int[ThisNDF];
			for (int i = 0; i < 6; i++)
			{
				ndkodlm[i] = nd.ndkod[i];
				if (nd2 != null)
				{
					ndkodlm[i + 6] = nd2.ndkod[i];
				}
			}
			CM0.sband(na, ndkodlm, NODF());
		}

		public void Initialization(ArrayList nodes)
		{
		}

		/// <summary>
		/// The element defines no events: the factor stays 1 and no event flag is raised.
		/// </summary>
		public void Evnt(double[] q, ref double efac, ref int iev)
		{
			efac = 1.0;
			iev = 0;
		}

		/// <summary>
		/// Rotates the translational part of VEL into local axes, using row i of DCS for local axis
		/// i. With node M it uses the relative value VEL[j]-VEL[j+6]. Only slots 0-2 and 6-8 are
		/// read. Stat also passes displacement increments through it.
		/// </summary>
		private double[] Multiply(double[,] DCS, double[] VEL)
		{
			double[] array = new double[3];
			for (int i = 0; i < 3; i++)
			{
				array[i] = 0.0;
				for (int j = 0; j < 3; j++)
				{
					if (NODM != null)
					{
						array[i] += DCS[i, j] * (VEL[j] - VEL[j + 6]);
					}
					else
					{
						array[i] += DCS[i, j] * VEL[j];
					}
				}
			}
			return array;
		}

		/// <summary>
		/// Fills FE with the stored element forces. Unless time is zero or IFLAG is 1, it also
		/// fills FD with velocity-dependent friction minus stiffness-proportional damping. On the
		/// early return FD is left untouched, not zeroed.
		/// </summary>
		public void Rint(double[] q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
		{
			int ndf = NODF();
			CsUtil.Zero(FE, ndf);
			double[] localForce = new double[3];
			// With SN zero the element is out of contact and FE stays all zero, moment slots
			// included.
			if (SN != 0.0)
			{
				localForce[0] = SFX;
				localForce[1] = SFY;
				localForce[2] = SN;
				// The local force (friction x, friction y, normal) is mapped to global slots 0-2.
				CsUtil.Multiply4aTb(DCS, localForce, 3, 3, FE);
				FE[3] = RS.X;
				FE[4] = RS.Y;
				FE[5] = RS.Z;
				// Node M gets the equal and opposite translational force in slots 6-8.
				if (NODM != null)
				{
					FE[6] = -FE[0];
					FE[7] = -FE[1];
					FE[8] = -FE[2];
				}
			}
			if (time == 0.0 || IFLAG == 1)
			{
				return;
			}
			CsUtil.Zero(FD, ndf);
			double[] localVel = Multiply(DCS, VEL);
			double[,] localStiff = STIF05NF(1.0);
			double fCoeffV = FCoeffV;
			localForce[0] = 0.0;
			localForce[1] = 0.0;
			localForce[2] = 0.0;
			if (fCoeffV >= 0.0)
			{
				// The coefficient rises from zero toward fCoeffV as slip speed grows. Example:
				// fCoeffV=0.3, FCoeffVelContact=10 and speed 0.1 give 0.3*(1-e^-1), about 0.19.
				double slipSpeed = Math.Sqrt(localVel[0] * localVel[0] + localVel[1] * localVel[1]);
				double frictionCoeff = fCoeffV * (1.0 - Math.Exp(-FCoeffVelContact * slipSpeed));
				if (frictionCoeff != 0.0)
				{
					// SN is negative while the gap is closed, so the local force equals
					// SN*frictionCoeff along the unit velocity and points against the slip.
					double frictionForce = (0.0 - SN) * frictionCoeff;
					// The ratio is taken only when frictionCoeff is not zero, which at a speed of zero
					// guards the division by slipSpeed.
					localForce[0] = (0.0 - frictionForce) * localVel[0] / slipSpeed;
					localForce[1] = (0.0 - frictionForce) * localVel[1] / slipSpeed;
				}
			}
			double[] targetArray = new double[3];
			// Local stiffness times local velocity is mapped back with the transpose of DCS (index
			// [j,i]), scaled by Group.dkt and subtracted from the friction force.
			CsUtil.Multiply(localStiff, localVel, 3, 3, targetArray);
			for (int i = 0; i < 3; i++)
			{
				double damping = 0.0;
				FD[i] = 0.0;
				for (int j = 0; j < 3; j++)
				{
					damping += DCS[j, i] * targetArray[j];
					if (localForce[j] != 0.0)
					{
						FD[i] += DCS[j, i] * localForce[j];
					}
				}
				FD[i] -= damping * Group.dkt;
			}
			if (NODM != null)
			{
				FD[6] = -FD[0];
				FD[7] = -FD[1];
				FD[8] = -FD[2];
			}
		}

		/// <summary>
		/// Updates SN and stage code KODN (0 open, 1-3 on K1, K2, K3) for the normal increment DV.
		/// When K3 &gt; K1, SN follows directly from total closure VN+DV-VOB with no history.
		/// Otherwise the increment is walked through stage changes, with unloading and reloading on
		/// K1 between VOB and VOT, and KODU keeps the stage to return to. VN itself is not changed
		/// here; Stat adds DV afterwards.
		/// </summary>
		public void STAN05(double DV)
		{
			double k = K1;
			double z = 0.0 - YF1I;
			double k2 = K2;
			double z2 = 0.0 - YF2I;
			double k3 = K3;
			double increment = 0.0;
			double fraction = 0.0;
			double used = 0.0;
			bool elastic = k3 > k;
			if (elastic)
			{
				SN = 0.0;
				KODN = 0;
				double closure;
				if ((closure = VN + DV - VOB) < 0.0)
				{
					// Closure at which stage 1 ends. Example: K1=100, YF1I=5 gives z=-5 and
					// closure1=-0.05; any closure between -0.05 and 0 gives SN=K1*closure.
					double closure1 = z / k;
					if (closure >= closure1)
					{
						SN = closure * k;
						KODN = 1;
					}
					else
					{
						// Closure at which stage 2 ends, measured from closure1. Example: K2=50,
						// YF2I=10 gives closure2=(-10+5)/50-0.05=-0.15.
						double closure2 = (z2 - z) / k2 + closure1;
						if (closure >= closure2)
						{
							SN = (closure - closure1) * k2 + z;
							KODN = 2;
						}
						else
						{
							// Continuing the example with K3=200: a closure of -0.2 gives
							// SN=(-0.2+0.15)*200-10=-20.
							SN = (closure - closure2) * k3 + z2;
							KODN = 3;
						}
					}
				}
			}
			else
			{
				// Incremental path: used is the fraction of DV already applied and fraction the part
				// left. Each pass consumes up to fraction and may switch stage part-way through.
				used = 0.0;
				while (true)
				{
					fraction = 1.0 - used;

					// A negative KODN ends the walk with SN unchanged.
					if (KODN < 0)
					{
						break;
					}
					if (KODN == 0)
					{
						if (DV < 0.0)
						{
							// This is the fraction of DV at which VN+t*DV reaches VOB. The gap
							// closes inside this increment only if it is below the remaining
							// fraction.
							double toContact = (VOB - VN) / DV;
							if (toContact < fraction)
							{
								fraction = toContact;
								KODN = 1;
							}
						}
					}
					else if (KODN > 0)
					{
						if (KODN == 1)
						{
							increment = k * DV;
							if (DV < 0.0)
							{
								// Fraction at which reloading on K1 gets back to the force VOT
								// where unloading began; past it the element resumes the stage
								// stored in KODU.
								double toVOT = (VOT - SN) / increment;
								if (toVOT >= fraction)
								{
									SN += fraction * increment;
								}
								else
								{
									fraction = toVOT;
									KODN = KODU;
									SN += fraction * increment;
								}
							}
							else if (DV > 0.0)
							{
								// Fraction at which the gap reopens at VOB; the rest of the
								// increment is then processed as open.
								double toOpen = (VOB - VN) / DV;
								if (toOpen >= fraction)
								{
									SN += fraction * increment;
								}
								else
								{
									fraction = toOpen;
									KODN = 0;
									SN += fraction * increment;
								}
							}
						}
						else if (KODN == 2)
						{
							if (DV < 0.0)
							{
								increment = k2 * DV;
								// Fraction at which SN reaches the stage-2 limit z2=-YF2I and K3
								// takes over.
								double toStage3 = (z2 - SN) / increment;
								if (toStage3 >= fraction)
								{
									SN += fraction * increment;
								}
								else
								{
									fraction = toStage3;
									KODN = 3;
									SN += fraction * increment;
								}
							}
							else if (DV > 0.0)
							{
								// Unloading from stage 2 or 3 restarts on K1. VOT keeps the force
								// reached and VOB is moved so that K1 unloading ends at zero
								// force. continue re-enters with used unchanged, so the same
								// remaining fraction is replayed on K1.
								KODU = KODN;
								KODN = 1;
								VOT = SN;
								VOB = VN - VOT / k;
								continue;
							}
						}
						else if (KODN == 3)
						{
							if (DV < 0.0)
							{
								increment = k3 * DV;
								// Stage 3 has no further limit, so the whole remaining fraction
								// goes on K3.
								SN += fraction * increment;
							}
							else if (DV > 0.0)
							{
								KODU = KODN;
								KODN = 1;
								VOT = SN;
								VOB = VN - VOT / k;
								continue;
							}
						}
					}
					used += fraction;
					// The tolerance stops the walk once all but a round-off share of DV is used. A
					// pass that switches stage at fraction zero adds nothing and loops again.
					if (!(used < 0.99999))
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds the 3x3 local tangent stiffness scaled by CDKT1. The normal term on [2,2] comes
		/// from KODN, and any other code gives zero. Friction stiffness is added only while VN
		/// &lt;= VOB and FCoeff is nonzero.
		/// </summary>
		public double[,] STIF05NF(double CDKT1)
		{
			double normalStiff = 0.0;
			double[,] stiff = new double[3, 3];
			switch (KODN)
			{
				case 0:
					normalStiff = 0.0;
					break;
				case 1:
					normalStiff = K1;
					break;
				case 2:
					normalStiff = K2;
					break;
				case 3:
					normalStiff = K3;
					break;
			}
			normalStiff *= CDKT1;
			stiff[2, 2] = normalStiff;
			if (VN <= VOB && FCoeff != 0.0)
			{
				double tangStiff = Ktang * CDKT1;
				// Sticking: the same Ktang acts in both tangential directions.
				if (KODF == 0)
				{
					stiff[0, 0] = tangStiff;
					stiff[1, 1] = tangStiff;
					stiff[0, 1] = 0.0;
					stiff[1, 0] = 0.0;
				}
				else
				{
					// Sliding gives Ktang*n*n^T with n=(-SINA, COSA), so stiffness acts only
					// across the friction force direction. Example: COSA=1, SINA=0 leaves only
					// stiff[1,1]=Ktang.
					stiff[0, 0] = tangStiff * SINA * SINA;
					stiff[0, 1] = (0.0 - tangStiff) * SINA * COSA;
					stiff[1, 0] = stiff[0, 1];
					stiff[1, 1] = tangStiff * COSA * COSA;
				}
			}
			return stiff;
		}

		/// <summary>
		/// Updates the tangential friction force (FX, FY) for slip increment (DVX, DVY) with spring
		/// FSTIF, capped by a circle of radius FYN. KODF 1 means sliding along unit direction
		/// (COSA, SINA). COSC returns the cosine between the new direction and the previous one
		/// (COSAP, SINAP). Stat passes the same value for FYP and FYN.
		/// </summary>
		private void STAF05(double DVX, double DVY, ref int KODF, ref double COSA, ref double SINA, double COSAP, double SINAP, double FSTIF, ref double FX, ref double FY, double FYP, double FYN, ref double COSC)
		{
			double dvPerp = 0.0;
			if (FSTIF != 0.0 && (DVX != 0.0 || DVY != 0.0))
			{
				double dFX = FSTIF * DVX;
				double dFY = FSTIF * DVY;
				bool sliding;
				if (KODF != 0)
				{
					// While sliding, an increment with a non-negative component along the force
					// keeps sliding; one pointing back against it is treated as elastic.
					double dvAlong = DVX * COSA + DVY * SINA;
					dvPerp = (0.0 - DVX) * SINA + DVY * COSA;
					sliding = dvAlong >= 0.0;
				}
				else
				{
					sliding = false;
				}
				if (!sliding)
				{
					double dF2 = dFX * dFX + dFY * dFY;
					double p = (FX * dFX + FY * dFY) / dF2;
					// Solves |F + t*dF| = FYP for t. t is the fraction of the increment that
					// stays elastic before the force reaches the circle.
					double q = (FX * FX + FY * FY - FYP * FYP) / dF2;
					double discriminant = p * p - q;
					// Example: F=(0,0), dF=(2,0) and FYP=1 give p=0, q=-0.25 and t=0.5, so F ends
					// at (1,0) on the circle. When the discriminant is not positive, t is just -p.
					double t = 0.0 - p;
					if (discriminant > 0.0)
					{
						t += Math.Sqrt(discriminant);
					}
					// t above 1 means the whole increment stays inside the circle.
					if (t > 1.0)
					{
						FX += dFX;
						FY += dFY;
					}
					else
					{
						FX += t * dFX;
						FY += t * dFY;
						double rest = 1.0 - t;
						COSA = 1.0;
						SINA = 0.0;
						if (FYP != 0.0)
						{
							COSA = FX / FYP;
							SINA = FY / FYP;
						}
						double restDVX = rest * DVX;
						double restDVY = rest * DVY;
						// Only the part of the remaining increment across the new force direction
						// is carried into the sliding step.
						dvPerp = (0.0 - restDVX) * SINA + restDVY * COSA;
						sliding = true;
					}
				}
				if (sliding)
				{
					// Sliding moves the force tangentially to the circle, along (-SINA, COSA).
					double dFPerp = FSTIF * dvPerp;
					dFX = (0.0 - SINA) * dFPerp;
					dFY = COSA * dFPerp;
					FX += dFX;
					FY += dFY;
				}
			}
			double fNorm = Math.Sqrt(FX * FX + FY * FY);
			COSA = 1.0;
			SINA = 0.0;
			KODF = 0;
			if (fNorm != 0.0)
			{
				double scale = FYN / fNorm;
				// Radial return: a force at or above about 0.9999 FYN is scaled to FYN and marked
				// sliding; anything smaller stays sticking. Example: F=(3,4) and FYN=4 give scale
				// 0.8, F=(2.4,3.2), COSA=0.6 and SINA=0.8.
				if (scale < 1.0001)
				{
					FX *= scale;
					FY *= scale;
					fNorm = FYN;
					KODF = 1;
				}
				if (fNorm != 0.0)
				{
					COSA = FX / fNorm;
					SINA = FY / fNorm;
				}
			}
			COSC = COSA * COSAP + SINA * SINAP;
		}

		/// <summary>
		/// Applies displacement increment Q (slots 0-5 for N, 6-11 for M). It updates the normal
		/// and friction forces and adds the increments to VN, VFX, VFY and RV. It then sets moments
		/// RS from the rotational springs, extends the envelopes and finally sets KST from the
		/// changes since the last Stif.
		/// </summary>
		public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
		{
			double FYN = FCoeff;
			double RADS = 0.0;
			// Curved contact: PN and PCTR are advanced by the increment, and update05 recomputes
			// DCS and RADS before the local increments are taken.
			if (RADIUS > 0.0)
			{
				PN.X += Q[0];
				PN.Y += Q[1];
				PN.Z += Q[2];
				if (NODM != null)
				{
					PCTR.X += Q[6];
					PCTR.Y += Q[7];
					PCTR.Z += Q[8];
				}
				CsElementUtil.update05(DCS, PN, PCTR, ref RADS, RADIUS, THETA, VECN0);
			}
			double[] dLocal = Multiply(DCS, Q);
			double dvx = dLocal[0];
			double dvy = dLocal[1];
			double dV;
			if (RADIUS > 0.0)
			{
				// Here the normal increment is the amount that brings VN to -RADS.
				dV = 0.0 - RADS - VN;
			}
			else
			{
				dV = dLocal[2];
			}
			if (dV != 0.0)
			{
				STAN05(dV);
			}
            double FC = 0.0;
			double FXEL = 0.0;
			double FYP = 0.0;
			// Friction is updated only in contact, with a limit of FCoeff times |SN|.
			if (FYN != 0.0 && SN != 0.0)
			{
				FXEL = FYN * Math.Abs(SN);
				FYP = FYN * Math.Abs(SN);
				STAF05(dvx, dvy, ref KODF, ref COSA, ref SINA, COSAP, SINAP, Ktang, ref SFX, ref SFY, FXEL, FYP, ref FC);
			}
			VFX += dvx;
			VFY += dvy;
			VN += dV;
			// Rotations are accumulated only when RADIUS is zero; with curved contact RV keeps its
			// value.
			if (RADIUS == 0.0)
			{
				RV.X += Q[3];
				RV.Y += Q[4];
				RV.Z += Q[5];
			}
			RS.X = Krx * RV.X;
			RS.Y = Kry * RV.Y;
			RS.Z = Krz * RV.Z;
			// Index 0 holds the maximum and 1 the minimum. TNEN holds times for forces in 0-1 and
			// displacements in 2-3; TRMX and TRMN hold moments in 0-2 and rotations in 3-5. The
			// else-if means one call updates at most one bound of each.
			if (VN > VNEN[0])
			{
				VNEN[0] = VN;
				TNEN[2] = TIME;
			}
			else if (VN < VNEN[1])
			{
				VNEN[1] = VN;
				TNEN[3] = TIME;
			}
			if (SN > SNEN[0])
			{
				SNEN[0] = SN;
				TNEN[0] = TIME;
			}
			else if (SN < SNEN[1])
			{
				SNEN[1] = SN;
				TNEN[1] = TIME;
			}
			// The slip and friction envelopes use the magnitude of the tangential vector.
			double slip = Math.Sqrt(VFX * VFX + VFY * VFY);
			double friction = Math.Sqrt(SFX * SFX + SFY * SFY);
			if (slip > VFEN[0])
			{
				VFEN[0] = slip;
				TFEN[2] = TIME;
			}
			else if (slip < VFEN[1])
			{
				VFEN[1] = slip;
				TFEN[3] = TIME;
			}
			if (friction > SFEN[0])
			{
				SFEN[0] = friction;
				TFEN[0] = TIME;
			}
			else if (friction < SFEN[1])
			{
				SFEN[1] = friction;
				TFEN[1] = TIME;
			}
			if (RS.X > RSMX.X)
			{
				RSMX.X = RS.X;
				TRMX[0] = TIME;
			}
			else if (RS.X < RSMN.X)
			{
				RSMN.X = RS.X;
				TRMN[0] = TIME;
			}
			if (RS.Y > RSMX.Y)
			{
				RSMX.Y = RS.Y;
				TRMX[1] = TIME;
			}
			else if (RS.Y < RSMN.Y)
			{
				RSMN.Y = RS.Y;
				TRMN[1] = TIME;
			}
			if (RS.Z > RSMX.Z)
			{
				RSMX.Z = RS.Z;
				TRMX[2] = TIME;
			}
			else if (RS.Z < RSMN.Z)
			{
				RSMN.Z = RS.Z;
				TRMN[2] = TIME;
			}
			if (RV.X > RVMX.X)
			{
				RVMX.X = RV.X;
				TRMX[3] = TIME;
			}
			else if (RV.X < RVMN.X)
			{
				RVMN.X = RV.X;
				TRMN[3] = TIME;
			}
			if (RV.Y > RVMX.Y)
			{
				RVMX.Y = RV.Y;
				TRMX[4] = TIME;
			}
			else if (RV.Y < RVMN.Y)
			{
				RVMN.Y = RV.Y;
				TRMN[4] = TIME;
			}
			if (RV.Z > RVMX.Z)
			{
				RVMX.Z = RV.Z;
				TRMX[5] = TIME;
			}
			else if (RV.Z < RVMN.Z)
			{
				RVMN.Z = RV.Z;
				TRMN[5] = TIME;
			}
			// Curved contact always sets KST. Otherwise KST is set when the normal stage or the
			// stick/slip code differs from the one Stif saved.
			if (RADIUS > 0.0)
			{
				KST = 1;
                return;
			}
			KST = 0;
			if (KODN != KODPN)
			{
				KST = 1;
			}
			if (KODF != KODPF)
			{
				KST = 1;
			}
			// KST is also set while sliding if the direction has turned so far that its cosine
			// against the saved direction is within TOLA of zero.
			if (KODF == 1 && KODPF == 1 && Math.Abs(FC) < TOLA)
			{
				KST = 1;
			}
		}

		/// <summary>
		/// Writes the ndf x ndf global stiffness into FK row-major with stride ndf, with
		/// DCS^T*K*DCS in the node-N block. ISTFC 0 returns only the change from the packed upper
		/// triangle kept in SKP; any other value returns the full matrix and refills SKP. It ends
		/// by saving the stage, friction code and direction for the next Stat.
		/// </summary>
		public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
		{
			int ndf = NODF();
			double cDKT = 1.0;
			if (ISTEP > 0)
			{
				// After the first step the stiffness is scaled by 1+CDKT.
				cDKT = 1.0 + CDKT;
			}
			CsUtil.Zero(FK, ndf * ndf);
			double[,] stiff = STIF05NF(cDKT);
			if (RADIUS > 0.0)
			{
				// SN is negative in compression, so this adds a positive term: SN=-50 with
				// RADIUS=2 adds 25 to each diagonal.
				double geom = 0.0 - SN / RADIUS;
				stiff[0, 0] += geom;
				stiff[1, 1] += geom;
				stiff[2, 2] += geom;
			}
			double[,] stiffDcs = new double[3, 3];
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					double sum = 0.0;
					for (int k = 0; k < 3; k++)
					{
						if (stiff[i, k] != 0.0)
						{
							sum += stiff[i, k] * DCS[k, j];
						}
					}
					stiffDcs[i, j] = sum;
				}
			}
			for (int l = 0; l < 3; l++)
			{
				for (int m = 0; m < 3; m++)
				{
					double sum = 0.0;
					for (int n = 0; n < 3; n++)
					{
						if (stiffDcs[n, m] != 0.0)
						{
							sum += DCS[n, l] * stiffDcs[n, m];
						}
					}
					FK[l * ndf + m] = sum;
				}
			}
			if (ISTFC == 0)
			{
				// SKP packs the six upper-triangle terms as (0,0),(0,1),(0,2),(1,1),(1,2),(2,2).
				// This branch assumes SKP holds the matrix from the previous call.
				int skpIndex = -1;
				for (int row = 0; row < 3; row++)
				{
					for (int col = row; col < 3; col++)
					{
						skpIndex++;
						int idx = row * ndf + col;
						double value = FK[idx];
						FK[idx] = value - SKP[skpIndex];
						if (row != col)
						{
							FK[col * ndf + row] = FK[idx];
						}
						SKP[skpIndex] = value;
					}
				}
			}
			else
			{
				int skpIndex = -1;
				for (int row = 0; row < 3; row++)
				{
					for (int col = row; col < 3; col++)
					{
						skpIndex++;
						SKP[skpIndex] = FK[row * ndf + col];
					}
				}
			}
			// Node M couples through -K off-diagonal blocks and +K on its own block; in
			// incremental mode these are also deltas.
			if (NODM != null)
			{
				for (int row = 0; row < 3; row++)
				{
					for (int col = 0; col < 3; col++)
					{
						int idx = row * ndf + col;
						double value = FK[idx];
						FK[idx + 6] = -value;
						FK[(row + 6) * ndf + col] = -value;
						FK[(row + 6) * ndf + col + 6] = value;
					}
				}
			}
			// Rotational springs enter the diagonal only in full mode.
			if (ISTFC != 0)
			{
				FK[3 * ndf + 3] = Krx * cDKT;
				FK[4 * ndf + 4] = Kry * cDKT;
				FK[5 * ndf + 5] = Krz * cDKT;
			}
			// Saved state that Stat compares against and that STAF05 uses as COSAP and SINAP.
			KODPN = KODN;
			KODPF = KODF;
			COSAP = COSA;
			SINAP = SINA;
		}

		public void WMFNew(WriteBinary file)
		{
		}

		private void WMFNew1(WriteBinary file)
		{
			foreach (double value in GetWMFArray())
			{
				file.Write(value);
			}
		}

		private double[] GetWMFArray()
		{
			// Forces come first (normal, friction x and y, moments), then the matching
			// displacements and rotations, the same pairs Outs prints.
			return new double[12]
			{
				SN,
				SFX,
				SFY,
				RS.X,
				RS.Y,
				RS.Z,
				VN,
				VFX,
				VFY,
				RV.X,
				RV.Y,
				RV.Z
			};
		}

		public void WMFss(SsWriteElementForces file)
		{
			double[] wMFArray = GetWMFArray();
			// Saved under group type 5 with all 12 values.
			file.SaveElementPst(ThisGroupType, 0, null, wMFArray.Length, wMFArray, 0);
		}

		public void Outs(int kpr, double time, ref bool pHeader)
		{
			// Prints nothing when kpr or KTHO is zero. The header prints once per group because
			// pHeader is cleared through ref.
			if (kpr == 0 || KTHO == 0)
			{
				return;
			}
			if (pHeader)
			{
				CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr.ToString() + " (3-D Gap Friction Elements), time = " + time);
				CM0.OutFile.WriteLine("\n   ELEMENT  NODE  NODE   -GAP COMPONENT-  -----FRICTION COMPONENT-----  -------ROTATION COMPONENT------");
				CM0.OutFile.WriteLine("      NAME     N     M   YLD FORCE/DEFOR  SLIP X-FORCE/DEF Y-FORCE/DEF  X-MOM/ROT  Y-MOM/ROT  Z-MOM/ROT");
				pHeader = false;
			}
			// The first line has the names, stage KODN with SN, slip code KODF with the friction
			// forces, and the moments. The second line aligns the matching displacements under
			// them.
			CM0.OutFile.WriteLine(o11(Name) + o6(NODN) + o6(NODM) + o6(KODN) + " " + o11(SN) + o6(KODF) + " " + o11(SFX) + " " + o11(SFY) + o11(RS.X) + o11(RS.Y) + o11(RS.Z));
			CM0.OutFile.WriteLine("                              " + o11(VN) + "       " + o11(VFX) + " " + o11(VFY) + o11(RV.X) + o11(RV.Y) + o11(RV.Z));
		}

		private static string o11(double v)
		{
			return CsUtil.Out11(v);
		}

		private static string o6(int v)
		{
			return CsUtil.Out6(v);
		}

		private static string o6(string v)
		{
			return CsUtil.Out(v, 5);
		}

		private static string o11(string v)
		{
			return CsUtil.Out(v, 10);
		}

		public void Mdse(double[] dvele)
		{
			CsUtil.Zero(dvele, NODF());
		}

		/// <summary>
		/// Returns FZ = Group.dkt * DCS^T*K*DCS applied to (1+C7)*velocity + C8*acceleration,
		/// relative to M when present. The two sign flips cancel, and K is the local tangent
		/// stiffness at factor 1.
		/// </summary>
		public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
		{
			CsUtil.Zero(FZ, NODF());
			double[,] stiff = STIF05NF(1.0);
			double velFactor = C7 + 1.0;
			double[] localMotion = new double[3];
			for (int i = 0; i < 3; i++)
			{
				localMotion[i] = 0.0;
				for (int j = 0; j < 3; j++)
				{
					int jm = j + 6;
					double motion = 0.0;
					motion = ((NODM == null) ? (velFactor * VEL[j] + C8 * ACC[j]) : (velFactor * (VEL[j] - VEL[jm]) + C8 * (ACC[j] - ACC[jm])));
					localMotion[i] -= DCS[i, j] * motion;
				}
			}
			double[] localForce = CsUtil.Multiply(stiff, localMotion, 3, 3);
			for (int k = 0; k < 3; k++)
			{
				double sum = 0.0;
				for (int l = 0; l < 3; l++)
				{
					sum -= DCS[l, k] * localForce[l];
				}
				FZ[k] = sum * Group.dkt;
			}
			if (NODM != null)
			{
				// Node M gets the opposite force; rotational slots stay zero.
				FZ[6] = -FZ[0];
				FZ[7] = -FZ[1];
				FZ[8] = -FZ[2];
			}
		}

		/// <summary>
		/// These explicit IElement members forward to the base class implementations.
		/// </summary>
		string IElement.GetName()
		{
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

		void IElement.SetAll(object o)
		{
			base.SetAll(o);
		}

		void IElement.SetStatOnly(object o)
		{
			base.SetStatOnly(o);
		}

		void IElement.Update(object o)
		{
			base.Update(o);
		}

		void IElement.UpdateState(object o)
		{
			base.UpdateState(o);
		}

		void IElement.UpdateStiffness(object o)
		{
			base.UpdateStiffness(o);
		}
	}
}
