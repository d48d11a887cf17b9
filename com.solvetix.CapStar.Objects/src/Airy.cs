using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
	public class Airy
	{
		/// <summary>
		/// Calculate the cut off velocity of the wet part of a member.
		/// That is the point along the member that gets wet (the wet end point).
		/// CALCULATE THE VELOCITY AT THE WET END POINT OF A MEMBER.
		/// THE COORDINATE OF THE WET END POINT IS STORED IN COR0.
		/// </summary>
		/// <param name="COR1">array of two points that contain a wetted single member.</param>
		/// <param name="COR2">array of two points that contain a wetted single member.</param>
		/// <param name="TIME">time to calculate the velocity</param>
		/// <param name="COR0">(out) the cut-off wet end point</param>
		/// <param name="IW">index for points COR1 and COR2 containing different wet and dry states.</param>
		public static void AIRYSI (double[] COR1, double[] COR2, double TIME, double[] COR0, int IW)
		{
			double[] COR3 = new double[3];
			double[] COR = new double[3];

			int IMAX = 10;
			double TOL = 1e-2;

			int i;
			double DIS5, TAT;
			int IITE;

			for (i=0; i<3; i++)
			{
				COR0[i] = COR1[i];
				COR3[i] = COR2[i] - COR1[i];
			}
			IITE = 0;
			DIS5 = 1.0;
			// TAT is the sign of wave elevation minus the start point's coordinate along IW; each
			// trial point is compared against it to decide which side of the surface it lies on.
			TAT = CmWAVE.AIRYWS(TIME, COR1) - COR1[IW];
			double TAT1;

			do
			{
				IITE = IITE+1;
				// After IMAX-1 halvings the search stops and COR0 keeps the last point found on
				// COR1's side of the surface; no error is reported to the caller.
				if (IITE >= IMAX) // Cut off ERROR
				{
					return;
				}
				// Bisection on the fraction of the member: with DIS5 starting at 1.0 the first
				// trial is the midpoint (0.5), then steps of 0.25, 0.125, and so on.
				DIS5 = 0.5 * DIS5;
				for (i=0; i<3; i++)
					COR[i] = COR0[i] + DIS5 * COR3[i];

				TAT1 = CmWAVE.AIRYWS(TIME, COR) - COR[IW];
				// A trial point on the same side as COR1 moves COR0 forward, so COR0 always stays
				// on COR1's side of the crossing.
				if (TAT1 * TAT >= 0.0)
					for (i=0; i<3; i++)
						COR0[i] = COR[i];
			}
			while (DIS5 >= TOL && TAT1!=0);
		}

		/// <summary>
		/// Calculate wave kinematics (velocity and acceleration) according to the regular Airy wave theory.
		///  Velocity wetted is calculated from the expression V = (d/dt) X(t)
		/// 
		///   Velocity validate is calculated from expression:
		///      V(t) -> dX/dt = [Dzeta/Dt-u*Dzeta/Dx]/[1+(Dzeta/Dx)**2]
		///   
		///   Acceleration wetted is calculated from expression:  A=(d/dt) V
		///    
		///  Acceleration validate is calculated from expression:
		///      A(t) = dV/dt + u*dV/dx + v*dV/dz 
		///                    +w*dV/dz(w=Dzeta/Dt)
		/// </summary>
		/// <param name="COR">Coordinates of the point at which the wave kinematics is calculated</param>
		/// <param name="TIME">Time at which the wave elevation is calculated</param>
		/// <param name="CUTLEV">Water particle kinematics is calculated only above CUTLEV</param>
		/// <param name="NFK">number that controls if acceleration is calculated (NFK=0:no calculation, NFK=1: calculation).</param>
		/// <param name="UV">calculated array of wave kinematics velocity.</param>
		/// <param name="UUVV">(out) calculated array of wave acceleration.</param>
		/// <param name="INDWC">index passed on to the wave kinematics calculation.</param>
		public static void AIRYUV (double[] COR, double TIME, double CUTLEV, int NFK, double[] UV, double[] UUVV, int INDWC)
		{
			// tells whether or not the vertical velocity is to be subtracted by the structure
			bool IFBSTRUCTURE = true;

			// odd added to the generated wave kinematics
			double odd = 0.0;

			// Wraps the shared regular-wave routine, passing the current wave, water-level,
			// stretching and current settings held in the CmWAVE, CmWAT and CmSTRETCH state.
			RegularWaveUtil.AIRYUV (COR, TIME, CUTLEV, NFK, UV, UUVV, INDWC, CmWAVE.WTS, CmWAVE.BETAW, CmWAVE.WSTR, CmWAVE.WDCS.ToArray (), CmWAVE.H, CmWAT.WLEV, CmWAVE.D, CmWAVE.ISTH, CmWAVE.WT, CmWAVE.SFKINE, CmWAVE.KURR, CmSTRETCH.isthc, CmSTRETCH.wlambda, CmWAVE.CLEV, CmWAVE.CVEL, IFBSTRUCTURE, odd);
		}

		/// <summary>
		/// Calculate the wet member nodal forces.
		/// </summary>
		/// <param name="XYZC">Coordinate of the member for which the nodal forces are calculated.</param>
		/// <param name="DCOSM">Member direction cosines.</param>
		/// <param name="T">Transformation matrix from local to global.</param>
		/// <param name="VEL">Velocity of the 1st node of the member, in global reference.</param>
		/// <param name="DV">Velocity difference between first node and second node.</param>
		/// <param name="TIME">Time.</param>
		/// <param name="SLMEMB">Length of member</param>
		/// <param name="IWAVE">=1 member nodal forces (Element force to output file)
		///                           =2 Total wave load (Element force to .SSMF file)
		///                            <0 Calculate just wetted point of end nodes, for ResidualForce.  
		///                             
		/// </param>
		/// <param name="CUTLEV">Cut level where the velocity calculation stopped</param>
		/// <param name="WFL">Resultant nodal forces in local reference.</param>
		/// <param name="XYZI">Initial coordinate of the first node of the member for which the nodal forces are calculated.</param>
		/// <param name="DA">Acceleration difference between first node and second node.</param>
		/// <param name="DVI">Initial Velocity difference between first node and second.</param>
		/// <param name="DC">Current velocity of the 1st node of the member, in global reference.</param>
		/// <param name="DCI">Changing of velocity of the 1st node of the member, in global reference.</param>
		/// <param name="DQ">Coordinate difference between first node and second of the current deformed shape.</param>
		/// <param name="DQI">Coordinate difference between first node and second of the initial shape.</param>
		/// <param name="NDOF">Number of degree of freedom.</param>
		/// <param name="ACC">Acceleration of the 1st node of the member, in global reference.</param>
		public static void AIRY (double[,] XYZC, double[] DCOSM, double[,] T, double[] VEL, double[] DV, double TIME, double SLMEMB, int IWAVE, double CUTLEV, double[] WFL, double[,] XYZI, double[] DA, double[] DVI, double[] DC, double[] DCI, double[] DQ, double[] DQI, int NDOF, double[] ACC)
		{
			double[] UUVV = new double[3], UV = new double[3], PDDPDT = new double[3];
			double[] CORL = new double[3];
			double[] CORM  = new double[3];

			double[] CORT  = new double[3];
			
			double[] CORY  = new double[3];
			
			double[] DVELI = new double[3];

			double[] DC1 = new double[3];
			double[] DXYZ = new double[3];
			double[] CORI = new double[3];
			double[] ACCI = new double[3];
			
			int IWPL = 0;
			// A zero or negative IWAVE also asks for the end-point pass below; its absolute value
			// then picks which output is wanted.
			if (IWAVE <= 0)
				IWPL = -2;
			IWAVE = System.Math.Abs(IWAVE);
			int NFK = 0;

			double TAT1 = CmWAVE.AIRYWS(TIME, VectorUtil.ToFortranXYZ (XYZC, 0));
			double TAT2 = CmWAVE.AIRYWS(TIME, VectorUtil.ToFortranXYZ (XYZC, 1));

			double CUTWA1 = XYZC[CmWAVE.IW, 0];
			double CUTWA2 = XYZC[CmWAVE.IW, 1];
			int IW=CmWAVE.IW;
			int i;
			// IW ends up as the last axis along which the member has a non-zero extent. Later
			// positions along the member are found by dividing by DXYZ[IW], so a member shorter
			// than 1e-6 on every axis leaves IW at CmWAVE.IW and could give a zero divisor.
			for (i=0; i<3; i++)
			{
				DXYZ[i] = XYZC[i, 1]-XYZC[i, 0];
				if (System.Math.Abs(DXYZ[i]) > 1.0e-6)
					IW=i;
			}
			// IPOSIT is 1 when both ends are dry, 0 when one end is wet, and -1 when both are wet.
			// IPOSIT1 is -1 only when the second end alone is wet.
			int IPOSIT = 1;
			double IPOSIT1 = 0.0;
			if (CmWAT.PTWET(CUTWA1, TAT1, CmWAT.DIRIW))
			{
				if (CmWAT.PTWET(CUTWA2, TAT2, CmWAT.DIRIW))
					IPOSIT = -1;
				else
				{
					IPOSIT = 0;
					// An end that is found dry has its end-residual flag (ICAT for the first node,
					// JCAT for the second) cleared, so the residual forces added further down
					// apply only to wet ends.
					CmWAVE2.JCAT = 0;
				}
			}
			else
			{
				CmWAVE2.ICAT = 0;
				if (CmWAT.PTWET(CUTWA2, TAT2, CmWAT.DIRIW))
				{
					IPOSIT = 0;
					IPOSIT1 = -1;
				}
				else
					CmWAVE2.JCAT = 0;
			}

			/* Wet and partly wet elements */
			int ITDIR = 0;
			double CFAC;
			if (IPOSIT != 1)
			{
				/* Ramping factor  */
				CFAC = 1.0;
				// Loads ramp linearly from zero up to full value over RTIME. For example, RTIME =
				// 10 and TIME = 2.5 give CFAC = 0.25. When RTIME is 0 there is no ramp.
				if (CmRAMP.RTIME != 0.0)
					if (TIME < CmRAMP.RTIME)
						CFAC = TIME/CmRAMP.RTIME;

				for (i=0; i<3; i++)
					CORM[i] = XYZC[i, 1];

				/* Calculate the contribution from the wet part */
				if (IPOSIT == 0)
				{
					// For a partly wet member, CORM is moved from the second end back to the point
					// where the member crosses the wave surface.
					AIRYSI (VectorUtil.ToFortranXYZ (XYZC, 0), VectorUtil.ToFortranXYZ (XYZC, 1), TIME, CORM, CmWAT.IW);

					if (IPOSIT1 * CmWAT.DIRIW > 0.0)
						CmWAVE.CUTOFF(CORM, VectorUtil.ToFortranXYZ (XYZC, 1), CmWAVE.CUWA, CmWAVE.CUWB, CORL, CORT, ref ITDIR);
					else
						CmWAVE.CUTOFF(VectorUtil.ToFortranXYZ (XYZC, 0), CORM, CmWAVE.CUWA, CmWAVE.CUWB, CORL, CORT, ref ITDIR);
				}
				else
					CmWAVE.CUTOFF(VectorUtil.ToFortranXYZ (XYZC, 0), CORM, CmWAVE.CUWA, CmWAVE.CUWB, CORL, CORT, ref ITDIR);

				// ITDIR == 1 from CUTOFF means there is no segment left to integrate between the
				// cut levels.
				if (ITDIR != 1)
				{
					// Double loop.  First loops over each gaussian quadrature point
					//   for each wet segment.  Second loops over each of the segments.
					double DSINT = 0.0;

					double DSINT1 = 0.0;
					for (i=0; i<3; i++)
					{
						CORY[i]= CORL[i];
						// DSINT1 is the distance from the first node to the start of the wet
						// segment, and DSINT is the length of that segment. Together they give the
						// station SG of each Gauss point measured from the first node.
						DSINT1= DSINT1 + (XYZC[i, 0] - CORY[i]) * (XYZC[i, 0] - CORY[i]);
						DVELI[i] = CORT[i] - CORL[i];
						DSINT= DSINT + DVELI[i] * DVELI[i];
					}
					DSINT = System.Math.Sqrt(DSINT);
					DSINT1 = System.Math.Sqrt(DSINT1);
					int ic=0;
					if (CmWAVE.KURR == 0)
					{
						CmGAUSS.SEGFAC [0] = 1.0;
					}
					else
					{
						// With current present, CURSEG splits the segment at the current profile
						// levels. SEGFAC[0..ic] holds the fraction of the segment that each piece
						// covers.
						CmWAVE.CURSEG(CmWAT.WLEV, CORL, CORT, CmWAVE.CLEV, CmWAVE.NCPTS1, CmGAUSS.SEGFAC, ref ic);
					}

					for (int IC = 0; IC <= ic; IC++)
					{
						double DSEG = CmGAUSS.SEGFAC [IC] * DSINT;

						for (int J=0; J<CmGAUSS.NGAUSS; J++)
						{
							// This maps the Gauss abscissa from [-1,1] onto a fraction within this
							// piece. For example, an abscissa of 0 with SEGFAC = 0.5 gives DS =
							// 0.25.
							double DS = CmGAUSS.SEGFAC [IC] * (1.0 + CmGAUSS.GRS [J, CmGAUSS.NGAUSS - 1]) / 2.0;
							CmGAUSS.SG [J] = DSINT1 + DS * DSINT;
							for (i=0; i<3; i++)
							{
								CORY [i] = CORL [i] + DS * DVELI [i];
								UV [i] = 0.0;
								UUVV [i] = 0.0;
							}

							// Calculate the wave velocity at the Gaussian pts
							AIRYUV (CORY, TIME, CUTLEV, NFK, UV, UUVV, 0);

							// DS is reused here as the fraction of the whole member at this point.
							// It interpolates the structural velocity between node 1 (VEL) and
							// node 1 plus DV.
							DS = (CORY [IW] - XYZC [IW, 0]) / DXYZ [IW];
							for (i=0; i<3; i++)
							{
								PDDPDT [i] = VEL [i] + DS * DV [i];
							}

							bool UVDRY = UV[0] == 0.0 && UV[1] == 0.0 && UV[2] == 0.0;
							// When IRUV is set, the relative velocity (water minus structure) is
							// used. This does not apply at TIME 0.
							if (TIME != 0.0 && CmWAVE.IRUV != 0)
							{
								for (i=0; i<3; i++)
									UV [i] = UV [i] - PDDPDT [i];
							}
							CmGAUSS.FORCED(UV, UUVV, PDDPDT, J, DCOSM, T, IWAVE, CFAC);

							/*              ADD THE AFFECTING MASS  AND ADDED DAMPING OF IADMAS = 1 */

							if (CmWAVE.IADMAS != 0)
							{
								double XR = J + 1;
								int IWET;
								for (i=0; i<3; i++)
								{
									// XR is the one-based Gauss index, so the first Gauss point
									// uses XR - 1 = 0.
									CORI[i] = XYZI[i, 0] + (XR - 1.0) * DQI[i];
									ACCI[i] = ACC[i] + (XR - 1.0) * DA[i];
								}
								// A point is taken as dry (IWET = 1) when the wave routine
								// returned exactly zero velocity.
								if (!UVDRY)
									IWET = 0;
								else
									IWET = 1;

								double X1 = CORI [2];
								double SEASUR = 0.0;

								// if wave direction is negative
								if (CmWAT.DIRIW < 0.0)
								{
									if (X1 > CmWAT.WLEV && IWET == 1)
										SEASUR = 0.0;
									if (X1 <= CmWAT.WLEV && IWET == 0)
										SEASUR = 0.0;
									if (X1 > CmWAT.WLEV && IWET == 0)
										SEASUR = 1.0;
									if (X1 <= CmWAT.WLEV && IWET == 1)
										SEASUR = -1.0;
								}
								else //  wave direction is positive
								{
									if (X1 < CmWAT.WLEV && IWET == 1)
										SEASUR = 0.0;
									if (X1 >= CmWAT.WLEV && IWET == 0)
										SEASUR = 0.0;
									if (X1 < CmWAT.WLEV && IWET == 0)
										SEASUR = 1.0;
									if (X1 >= CmWAT.WLEV && IWET == 1)
										SEASUR = -1.0;
								}
								// SEASUR is +1 where the point is wet although it lies on the dry
								// side of the still water level, and -1 for the reverse case.
								// Points whose wet state matches their side of the water level add
								// no added mass.
								if (SEASUR != 0.0 && CmWAVE2.CKMT != 0.0)
								{
									CmGAUSS.FORCAM(SEASUR, ACCI, J, DC, DCI, T, IWAVE, CmWAVE2.CKMT);
								}
							}
						}
						//    IWPL = -2 END NODE PERSIST IN THE LOOP WITH CC

						if (IWPL == -2)
						{
							double DISCK = 0.0;
							for (int IEND=1; IEND<3; IEND++)
							{
								for (i=0; i<3; i++)
								{
									CORY[i] = CORL[i] + DISCK * DVELI[i];
									UV[i] = 0.0;
									UUVV[i] = 0.0;
								}

								// Calculate the wave velocity at the end points

								NFK=0;
								AIRYUV (CORY, TIME, CUTLEV, NFK, UV, UUVV, 0);

								// DISCK starts at 0, which is the segment start, for the first
								// end. It is then set to this piece's SEGFAC so that the second
								// end lies at the piece's far end.
								DISCK = (CORY[IW] - XYZC[IW, 0]) / DXYZ[IW];
								for (i=0; i<3; i++)
								{
									PDDPDT[i] = VEL[i] + DISCK * DV[i];
								}

								if (TIME != 0.0 && CmWAVE.IRUV != 0)
								{
									for (i=0; i<3; i++)
										UV[i] = UV[i] - PDDPDT[i];
								}
								CmGAUSS.FORCED (UV, UUVV, PDDPDT, IEND, DCOSM, T, IWAVE, CFAC);

								DISCK = CmGAUSS.SEGFAC [IC];
							} //   IEND
						} // if IWPL = -2

						if (IWAVE == 1)
							CmGAUSS.wfixm (SLMEMB, DSEG, WFL);
						else if (IWAVE == 2)
							CmGAUSS.wfixv (SLMEMB, DSEG, WFL);

						// Moves the running station and the segment start forward by one piece, so
						// that the next piece of the current split begins where this one ended.
						DSINT1 = DSINT1 + DSEG;
						for (i=0; i<3; i++)
						{
						   CORL [i] = CORL [i] + CmGAUSS.SEGFAC [IC] * DVELI [i];
						}
					} //next ic
				}

				if (CmWAVE2.ICAT == 1 || CmWAVE2.JCAT == 1)
				{
					if (CmWAVE2.IEMT == 1)
					{
						if (CmWAVE2.ICAT == 1)
						{
							CsUtil.Zero (UV, 3);
							CsUtil.Zero (UUVV, 3);
							AIRYUV (VectorUtil.ToFortranXYZ (XYZC, 0), TIME, CUTLEV, NFK, UV, UUVV, 0);

							//    NOW ADD THE RESIDUAL IFAT1,6  =  0 ON
							//    A DRY END IFAT1,6  =  1 ON
							//    A HALF WET ELEMENT  =  1 ON BOTH ENDS
							//    A WET ELEMENT
							for (i=0; i<3; i++)
							{
								DC1[i] = VEL[i];
								PDDPDT[i] = ACC[i];
							}
							CmGAUSS.FORCEP(UV, UUVV, DC1, PDDPDT, T, IWAVE);
							if (IWAVE == 1)
								WFL[0] = WFL[0] + CFAC * CmGAUSS.F[0, 0];
							else if (IWAVE == 2)
							{
								WFL[0] = WFL[0] + CFAC * CmGAUSS.F[0, 0];
								WFL[1] = WFL[1] + CFAC * CmGAUSS.F[1, 0];
								WFL[2] = WFL[2] + CFAC * CmGAUSS.F[2, 0];
							}
						}
						if (CmWAVE2.JCAT == 1)
						{
							CsUtil.Zero (UV, 3);
							CsUtil.Zero (UUVV, 3);
							AIRYUV (VectorUtil.ToFortranXYZ (XYZC, 1), TIME, CUTLEV, NFK, UV, UUVV, 0);
							// The second node's velocity and acceleration components begin halfway
							// along the element DOF vector.
							int IV = NDOF / 2;
							for (i=0; i<3; i++)
							{
								DC1[i] = VEL[i + IV];
								PDDPDT[i] = ACC[i + IV];
							}
							CmGAUSS.FORCEP(UV, UUVV, DC1, PDDPDT, T, IWAVE);

							if (IWAVE == 1)
								WFL[6] = WFL[6] + CFAC * CmGAUSS.F[0, 0];
							else if (IWAVE == 2)
							{
								WFL[6] = WFL[6] + CFAC * CmGAUSS.F[0, 0];
								WFL[7] = WFL[7] + CFAC * CmGAUSS.F[1, 0];
								WFL[8] = WFL[8] + CFAC * CmGAUSS.F[2, 0];
							}
						}
					} // IEMT=1
				} // ICAT = 1

				// This second pass integrates the part between CUWB and CUTLEV when CUTLEV lies
				// beyond CUWB in the wave direction.
				if (CmWAT.DIRIW * (CmWAVE.CUWB - CUTLEV) < 0.0)
				{
					/* THIS IS ADDED TO CHECK THE PART OF THE WAVE WITHIN CUTLEV */
					if (IPOSIT == 0 && IPOSIT1 * CmWAT.DIRIW > 0.0)
					{
						CmWAVE.CUTOFF(CORM, VectorUtil.ToFortranXYZ (XYZC, 1), CmWAVE.CUWB, CUTLEV, CORL, CORT, ref ITDIR);
					}
					else
					{
						CmWAVE.CUTOFF(CORM, VectorUtil.ToFortranXYZ (XYZC, 0), CmWAVE.CUWB, CUTLEV, CORL, CORT, ref ITDIR);
					}

					if (ITDIR != 1)
					{
						// Double loop.  First loops over each gaussian quadrature point
						//   for each wet segment.  Second loops over each of the segments.
						double DSINT = 0.0;

						double DSINT1 = 0.0;
						for (i=0; i<3; i++)
						{
							CORY[i]= CORL[i];
							DSINT1 = DSINT1 + (XYZC[i, 0] - CORY[i]) * (XYZC[i, 0] - CORY[i]);
							DVELI[i] = CORT[i] - CORL[i];
							DSINT = DSINT + DVELI[i] * DVELI[i];
						}
						DSINT = System.Math.Sqrt(DSINT);
						DSINT1 = System.Math.Sqrt(DSINT1);
						int IC = 0;
						if (CmWAVE.KURR == 0)
						{
							CmGAUSS.SEGFAC[IC] = 1.0;
						}
						else
						{
							CmWAVE.CURSEG (CmWAT.WLEV, CORL, CORT, CmWAVE.CLEV, CmWAVE.NCPTS1, CmGAUSS.SEGFAC, ref IC);
						}

						for (int ic=0; ic<=IC; ic++)
						{
							double DSEG = CmGAUSS.SEGFAC [ic] * DSINT;

							for (int J=0; J<CmGAUSS.NGAUSS; J++)
							{
								double DS = CmGAUSS.SEGFAC [ic] * (1.0 + CmGAUSS.GRS [J, CmGAUSS.NGAUSS - 1]) / 2.0;
								CmGAUSS.SG [J] = DSINT1 + DS * DSINT;
								for (i=0; i<3; i++)
								{
									CORY [i] = CORL [i] + DS * DVELI [i];
								}
								CsUtil.Zero (UV, 3);
								CsUtil.Zero (UUVV, 3);
								// Calculate the wave velocity at the Gaussian pts
								AIRYUV (CORY, TIME, CUTLEV, NFK, UV, UUVV, 1);

								DS = (CORY [IW] - XYZC [IW, 0]) / DXYZ [IW];
								for (i=0; i<3; i++)
								{
									PDDPDT [i] = VEL [i] + DS * DV [i];
								}

								if (TIME != 0.0 && CmWAVE.IRUV != 0)
								{
									for (i=0; i<3; i++)
										UV [i] = UV [i] - PDDPDT [i];
								}
								CmGAUSS.FORCED(UV, UUVV, PDDPDT, J, DCOSM, T, IWAVE, CFAC);
							}
							if (IWAVE == 1)
								CmGAUSS.wfixm (SLMEMB, DSEG, WFL);
							else if (IWAVE == 2)
								CmGAUSS.wfixv (SLMEMB, DSEG, WFL);

							DSINT1 = DSINT1 + DSEG;
							for (i=0; i<3; i++)
							{
								CORL [i] = CORL [i] + CmGAUSS.SEGFAC [ic] * DVELI [i];
							}
						}  // ic
					}
				}  //   CmWAT.DIRIW * (CmWAVE.CUWB - CUTLEV) < 0.0
			}
		}

	}

}
