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
		public const int ThisNDF = 12;
		public const int ThisDataSizeInBytes = 0x60;

		public const double artol = 1e-06;

		public FeGapFriction(FeGroup group) : base(group)
		{
		}

		public FeGapFriction(IElement gap) : base((CsGapFriction)gap)
		{
		}

		public IElement DuplicateObject()
		{
			return new FeGapFriction(this);
		}

		/// <summary>
		/// Builds the 12-entry location vector: translations and rotations of the first node, then
		/// of the second node if present. The second half stays zero without NODM.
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

		public void Evnt(double[] q, ref double efac, ref int iev)
		{
			efac = 1.0;
			iev = 0;
		}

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
		/// Internal force FE from the current normal, friction and rotation state. After time zero,
		/// and when IFLAG is not 1, it also sets the damping and viscous friction forces FD.
		/// </summary>
		public void Rint(double[] q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
		{
			int num = NODF();
			CsUtil.Zero(FE, num);
			double[] array = new double[3];
			if (SN != 0.0)
			{
				array[0] = SFX;
				array[1] = SFY;
				array[2] = SN;
				CsUtil.Multiply4aTb(DCS, array, 3, 3, FE);
				FE[3] = RS.X;
				FE[4] = RS.Y;
				FE[5] = RS.Z;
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
			CsUtil.Zero(FD, num);
			double[] array2 = Multiply(DCS, VEL);
			double[,] array3 = STIF05NF(1.0);
			double fCoeffV = FCoeffV;
			array[0] = 0.0;
			array[1] = 0.0;
			array[2] = 0.0;
			if (fCoeffV >= 0.0)
			{
				double num2 = Math.Sqrt(array2[0] * array2[0] + array2[1] * array2[1]);
				// Velocity-dependent friction coefficient that rises from 0 toward FCoeffV as
				// sliding speed grows. Example: FCoeffVelContact*speed=1 gives 0.632*FCoeffV.
				double num3 = fCoeffV * (1.0 - Math.Exp(-FCoeffVelContact * num2));
				if (num3 != 0.0)
				{
					double num4 = (0.0 - SN) * num3;
					// The ratio is taken only when num3 is not zero, which at a speed of zero
					// guards the division by num2.
					array[0] = (0.0 - num4) * array2[0] / num2;
					array[1] = (0.0 - num4) * array2[1] / num2;
				}
			}
			double[] targetArray = new double[3];
			CsUtil.Multiply(array3, array2, 3, 3, targetArray);
			for (int i = 0; i < 3; i++)
			{
				double num5 = 0.0;
				FD[i] = 0.0;
				for (int j = 0; j < 3; j++)
				{
					num5 += DCS[j, i] * targetArray[j];
					if (array[j] != 0.0)
					{
						FD[i] += DCS[j, i] * array[j];
					}
				}
				// Group.dkt scales the stiffness-proportional damping.
				FD[i] -= num5 * Group.dkt;
			}
			if (NODM != null)
			{
				FD[6] = -FD[0];
				FD[7] = -FD[1];
				FD[8] = -FD[2];
			}
		}

		public void STAN05(double DV)
		{
			double k = K1;
			double z = 0.0 - YF1I;
			double k2 = K2;
			double num = 0.0 - YF2I;
			double k3 = K3;
			double num2 = 0.0;
			// STAN05 advances the normal force SN along a three-stage piecewise-linear law for an
			// increment DV of closure VN. KODN is 0 open, 1 on K1, 2 on K2, 3 on K3.
			double num3 = 0.0;
			double num4 = 0.0;
			// When K3 exceeds K1 the law is treated as elastic: SN is recomputed from the total
			// closure with no memory of the path, so unloading retraces loading.
			bool flag = k3 > k;
			if (flag)
			{
				SN = 0.0;
				KODN = 0;
				double num5;
				if ((num5 = VN + DV - VOB) < 0.0)
				{
					// Closure at which stage 1 ends. Example: K1=100, YF1I=5 gives z=-5 and
					// num6=-0.05; any closure between -0.05 and 0 gives SN=K1*closure.
					double num6 = z / k;
					if (num5 >= num6)
					{
						SN = num5 * k;
						KODN = 1;
					}
					else
					{
						// Closure at which stage 2 ends, measured from num6. Example: K2=50,
						// YF2I=10 gives num7=(-10+5)/50-0.05=-0.15.
						double num7 = (num - z) / k2 + num6;
						if (num5 >= num7)
						{
							SN = (num5 - num6) * k2 + z;
							KODN = 2;
						}
						else
						{
							SN = (num5 - num7) * k3 + num;
							KODN = 3;
						}
					}
				}
			}
			else
			{
				// Incremental path: num4 is the fraction of DV already used and num3 the fraction
				// left. Each pass consumes up to num3 and may switch stage part-way through.
				num4 = 0.0;
				while (true)
				{
					num3 = 1.0 - num4;

					if (KODN < 0)
					{
						break;
					}
					if (KODN == 0)
					{
						if (DV < 0.0)
						{
							// Fraction of DV that brings VN to the contact point VOB. Only the
							// remainder of the step is applied on K1.
							double num8 = (VOB - VN) / DV;
							if (num8 < num3)
							{
								num3 = num8;
								KODN = 1;
							}
						}
					}
					else if (KODN > 0)
					{
						if (KODN == 1)
						{
							num2 = k * DV;
							if (DV < 0.0)
							{
								// Fraction of DV that carries SN to VOT, after which the stage
								// recorded in KODU resumes.
								double num9 = (VOT - SN) / num2;
								if (num9 >= num3)
								{
									SN += num3 * num2;
								}
								else
								{
									num3 = num9;
									// KODU must already hold a stage left earlier, or the element
									// returns to it with a stale value.
									KODN = KODU;
									SN += num3 * num2;
								}
							}
							else if (DV > 0.0)
							{
								double num10 = (VOB - VN) / DV;
								if (num10 >= num3)
								{
									SN += num3 * num2;
								}
								else
								{
									num3 = num10;
									KODN = 0;
									SN += num3 * num2;
								}
							}
						}
						else if (KODN == 2)
						{
							if (DV < 0.0)
							{
								num2 = k2 * DV;
								double num11 = (num - SN) / num2;
								if (num11 >= num3)
								{
									SN += num3 * num2;
								}
								else
								{
									num3 = num11;
									KODN = 3;
									SN += num3 * num2;
								}
							}
							else if (DV > 0.0)
							{
								// Unloading from stage 2 or 3 restarts on K1. VOT keeps the force
								// reached and VOB is moved so that K1 unloading ends at zero
								// force. continue re-enters with num4 unchanged, so the same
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
								num2 = k3 * DV;
								SN += num3 * num2;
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
					// Stop once nearly all of DV is used. The 0.99999 bound avoids an extra pass
					// caused by rounding of the summed fractions.
					num4 += num3;
					if (!(num4 < 0.99999))
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Normal and tangential stiffness in local axes, scaled by CDKT1. Tangential terms apply
		/// only while in contact with nonzero friction.
		/// </summary>
		public double[,] STIF05NF(double CDKT1)
		{
			double num = 0.0;
			double[,] array = new double[3, 3];
			switch (KODN)
			{
				case 0:
					num = 0.0;
					break;
				case 1:
					num = K1;
					break;
				case 2:
					num = K2;
					break;
				case 3:
					num = K3;
					break;
			}
			num *= CDKT1;
			array[2, 2] = num;
			if (VN <= VOB && FCoeff != 0.0)
			{
				double num2 = Ktang * CDKT1;
				if (KODF == 0)
				{
					array[0, 0] = num2;
					array[1, 1] = num2;
					array[0, 1] = 0.0;
					array[1, 0] = 0.0;
				}
				else
				{
					// While sliding (KODF=1), stiffness acts only across the slip direction
					// (COSA,SINA). Along the slip the force is capped at the friction limit.
					array[0, 0] = num2 * SINA * SINA;
					array[0, 1] = (0.0 - num2) * SINA * COSA;
					array[1, 0] = array[0, 1];
					array[1, 1] = num2 * COSA * COSA;
				}
			}
			return array;
		}

		/// <summary>
		/// Return-mapping for friction force (FX,FY) under tangential increment (DVX,DVY) with
		/// elastic stiffness FSTIF. FYP is the circle radius and the result is scaled to FYN. COSC
		/// is the cosine between the new and previous slip directions.
		/// </summary>
		private void STAF05(double DVX, double DVY, ref int KODF, ref double COSA, ref double SINA, double COSAP, double SINAP, double FSTIF, ref double FX, ref double FY, double FYP, double FYN, ref double COSC)
		{
			double num = 0.0;
			if (FSTIF != 0.0 && (DVX != 0.0 || DVY != 0.0))
			{
				double num2 = FSTIF * DVX;
				double num3 = FSTIF * DVY;
				bool flag;
				if (KODF != 0)
				{
					double num4 = DVX * COSA + DVY * SINA;
					num = (0.0 - DVX) * SINA + DVY * COSA;
					// A slipping element keeps sliding only if the increment points along the
					// current slip direction. Otherwise it is handled as elastic first.
					flag = num4 >= 0.0;
				}
				else
				{
					flag = false;
				}
				if (!flag)
				{
					double num5 = num2 * num2 + num3 * num3;
					double num6 = (FX * num2 + FY * num3) / num5;
					// Solves |F + t*dF| = FYP for t. num9 is the fraction of the increment that
					// stays elastic before the force reaches the circle.
					double num7 = (FX * FX + FY * FY - FYP * FYP) / num5;
					double num8 = num6 * num6 - num7;
					double num9 = 0.0 - num6;
					if (num8 > 0.0)
					{
						num9 += Math.Sqrt(num8);
					}
					if (num9 > 1.0)
					{
						FX += num2;
						FY += num3;
					}
					else
					{
						FX += num9 * num2;
						FY += num9 * num3;
						double num10 = 1.0 - num9;
						COSA = 1.0;
						SINA = 0.0;
						if (FYP != 0.0)
						{
							COSA = FX / FYP;
							SINA = FY / FYP;
						}
						double num11 = num10 * DVX;
						double num12 = num10 * DVY;
						// Only the part of the remaining increment perpendicular to the force
						// rotates it. That keeps the magnitude on the circle to first order.
						num = (0.0 - num11) * SINA + num12 * COSA;
						flag = true;
					}
				}
				if (flag)
				{
					double num14 = FSTIF * num;
					num2 = (0.0 - SINA) * num14;
					num3 = COSA * num14;
					FX += num2;
					FY += num3;
				}
			}
			double k = Math.Sqrt(FX * FX + FY * FY);
			COSA = 1.0;
			SINA = 0.0;
			KODF = 0;
			if (k != 0.0)
			{
				double num13 = FYN / k;
				// The force is rescaled to exactly FYN whenever it is at or beyond the limit. The
				// 1.0001 tolerance also marks forces just inside the circle as slipping.
				if (num13 < 1.0001)
				{
					FX *= num13;
					FY *= num13;
					k = FYN;
					KODF = 1;
				}
				if (k != 0.0)
				{
					COSA = FX / k;
					SINA = FY / k;
				}
			}
			COSC = COSA * COSAP + SINA * SINAP;
		}

		/// <summary>
		/// Commits a converged increment Q: updates gap, friction and rotation state, tracks
		/// extremes with their times, and sets KST when stiffness must be rebuilt.
		/// </summary>
		public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
		{
			double FYN = FCoeff;
			double RADS = 0.0;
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
				// With RADIUS>0, node positions are accumulated and DCS is rebuilt every step.
				// This is why KST is always set to 1 further down.
				CsElementUtil.update05(DCS, PN, PCTR, ref RADS, RADIUS, THETA, VECN0);
			}
			double[] array = Multiply(DCS, Q);
			double fx = array[0];
			double fy = array[1];
			double dV;
			if (RADIUS > 0.0)
			{
				// The curved surface gives the new gap from RADS, so dV is the change relative to
				// the stored VN.
				dV = 0.0 - RADS - VN;
			}
			else
			{
				dV = array[2];
			}
			if (dV != 0.0)
			{
				STAN05(dV);
			}
            double FC = 0.0;
			double FXEL = 0.0;
			double FYP = 0.0;
			// Friction is skipped when the gap carries no normal force, so SFX and SFY keep their
			// previous values.
			if (FYN != 0.0 && SN != 0.0)
			{
				FXEL = FYN * Math.Abs(SN);
				FYP = FYN * Math.Abs(SN);
				STAF05(fx, fy, ref KODF, ref COSA, ref SINA, COSAP, SINAP, Ktang, ref SFX, ref SFY, FXEL, FYP, ref FC);
			}
			VFX += fx;
			VFY += fy;
			VN += dV;
			if (RADIUS == 0.0)
			{
				RV.X += Q[3];
				RV.Y += Q[4];
				RV.Z += Q[5];
			}
			RS.X = Krx * RV.X;
			RS.Y = Kry * RV.Y;
			RS.Z = Krz * RV.Z;
			// else-if means a single step updates only one of max/min. This relies on VNEN
			// starting with max ≥ min.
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
			double a = Math.Sqrt(VFX * VFX + VFY * VFY);
			double a2 = Math.Sqrt(SFX * SFX + SFY * SFY);
			if (a > VFEN[0])
			{
				VFEN[0] = a;
				TFEN[2] = TIME;
			}
			else if (a < VFEN[1])
			{
				VFEN[1] = a;
				TFEN[3] = TIME;
			}
			if (a2 > SFEN[0])
			{
				SFEN[0] = a2;
				TFEN[0] = TIME;
			}
			else if (a2 < SFEN[1])
			{
				SFEN[1] = a2;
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
			// Direction of slip changed by more than TOLA (cosine near zero) while sliding, so the
			// tangent matrix is outdated.
			if (KODF == 1 && KODPF == 1 && Math.Abs(FC) < TOLA)
			{
				KST = 1;
			}
		}

		/// <summary>
		/// Builds the global tangent stiffness into FK, row-major NODF×NODF. With ISTFC==0, FK
		/// holds the change since the stored SKP, and SKP is replaced by the new values.
		/// </summary>
		public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
		{
			int num = NODF();
			double cDKT = 1.0;
			if (ISTEP > 0)
			{
				cDKT = 1.0 + CDKT;
			}
			CsUtil.Zero(FK, num * num);
			double[,] array = STIF05NF(cDKT);
			if (RADIUS > 0.0)
			{
				// Geometric term for a curved surface: -SN/RADIUS is added to each diagonal term.
				double num2 = 0.0 - SN / RADIUS;
				array[0, 0] += num2;
				array[1, 1] += num2;
				array[2, 2] += num2;
			}
			double[,] array3 = new double[3, 3];
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					double num3 = 0.0;
					for (int k = 0; k < 3; k++)
					{
						if (array[i, k] != 0.0)
						{
							num3 += array[i, k] * DCS[k, j];
						}
					}
					array3[i, j] = num3;
				}
			}
			for (int l = 0; l < 3; l++)
			{
				for (int m = 0; m < 3; m++)
				{
					double num4 = 0.0;
					for (int n = 0; n < 3; n++)
					{
						if (array3[n, m] != 0.0)
						{
							num4 += DCS[n, l] * array3[n, m];
						}
					}
					// Transformation DCSᵀ·K·DCS for the first node's translations.
					FK[l * num + m] = num4;
				}
			}
			if (ISTFC == 0)
			{
				int num6 = -1;
				for (int num7 = 0; num7 < 3; num7++)
				{
					for (int num8 = num7; num8 < 3; num8++)
					{
						// SKP stores the 6 upper-triangle terms of the 3×3 block in row order.
						num6++;
						int num9 = num7 * num + num8;
						double num10 = FK[num9];
						FK[num9] = num10 - SKP[num6];
						if (num7 != num8)
						{
							FK[num8 * num + num7] = FK[num9];
						}
						SKP[num6] = num10;
					}
				}
			}
			else
			{
				int num12 = -1;
				for (int num13 = 0; num13 < 3; num13++)
				{
					for (int num14 = num13; num14 < 3; num14++)
					{
						num12++;
						SKP[num12] = FK[num13 * num + num14];
					}
				}
			}
			if (NODM != null)
			{
				for (int num16 = 0; num16 < 3; num16++)
				{
					for (int num17 = 0; num17 < 3; num17++)
					{
						int num18 = num16 * num + num17;
						double num19 = FK[num18];
						// The second node sees the same block with opposite sign off-diagonal.
						// This is the standard two-node relative-displacement pattern.
						FK[num18 + 6] = -num19;
						FK[(num16 + 6) * num + num17] = -num19;
						FK[(num16 + 6) * num + num17 + 6] = num19;
					}
				}
			}
			if (ISTFC != 0)
			{
				FK[3 * num + 3] = Krx * cDKT;
				FK[4 * num + 4] = Kry * cDKT;
				FK[5 * num + 5] = Krz * cDKT;
			}
			// Commits current states as "previous", so that Stat can detect changes on the next
			// step.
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
			file.SaveElementPst(5, 0, null, wMFArray.Length, wMFArray, 0);
		}

		public void Outs(int kpr, double time, ref bool pHeader)
		{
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
		/// Dynamic correction forces from stiffness-proportional damping. C7 and C8 weight velocity
		/// and acceleration.
		/// </summary>
		public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
		{
			CsUtil.Zero(FZ, NODF());
			double[,] array = STIF05NF(1.0);
			double num2 = C7 + 1.0;
			double[] array2 = new double[3];
			for (int i = 0; i < 3; i++)
			{
				array2[i] = 0.0;
				for (int j = 0; j < 3; j++)
				{
					int num3 = j + 6;
					double num4 = 0.0;
					num4 = ((NODM == null) ? (num2 * VEL[j] + C8 * ACC[j]) : (num2 * (VEL[j] - VEL[num3]) + C8 * (ACC[j] - ACC[num3])));
					array2[i] -= DCS[i, j] * num4;
				}
			}
			double[] array3 = CsUtil.Multiply(array, array2, 3, 3);
			for (int k = 0; k < 3; k++)
			{
				double num5 = 0.0;
				for (int l = 0; l < 3; l++)
				{
					num5 -= DCS[l, k] * array3[l];
				}
				FZ[k] = num5 * Group.dkt;
			}
			if (NODM != null)
			{
				FZ[6] = -FZ[0];
				FZ[7] = -FZ[1];
				FZ[8] = -FZ[2];
			}
		}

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
