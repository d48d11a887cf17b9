/*
 * Shared base for depth-dependent soil curves: it holds pile size PILED, depth ZM, overburden,
 * capacity PU, TRIB, the code selector and gap data. SetParameters(scA, scB) finds weight FAC from
 * where ZM lies between the two layers' depths and blends the shared fields. Subclasses call it
 * first and reuse FAC. Static helpers give segment slopes, table interpolation, and a search for
 * where a curve meets a copy of itself shifted along its value axis.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SoilCurve.
    /// </summary>
    public abstract class SoilCurve : SoilProp
    {
        /// <summary>
        /// TOLK serves as the zero threshold across subclasses and as the step used to build
        /// increasing displacement ratios.
        /// </summary>
        public const double TOLK = 1.0e-10;
        public double PILED;
        public double ZM;
        public double OverPressure;
        public double PU;
        public double TRIB;
        public int CodeType = 2;
        public int KGAP;

        public double ZCRIT = -1.0;
        public double GAP = 1.0;

        public SoilCurve(double pileD, double zm, int codeType)
        {
            PILED = pileD;
            ZM = zm;
            CodeType = codeType;
        }

        public abstract void ComputeForceDispCurve();

        /// <summary>
        /// Only PILED, ZM, PU and TRIB are copied; strength, weight and ZCRIT stay as they were.
        /// </summary>
        public void SetSoilCurve(SoilCurve sc)
        {
            PILED = sc.PILED;
            ZM = sc.ZM;
            PU = sc.PU;
            TRIB = sc.TRIB;
        }

        public void SetSoilCurve(SoilCurve scA, SoilCurve scB, double FAC)
        {
            double F = 1 - FAC;

            GAMMA = F * scB.GAMMA + FAC * scA.GAMMA;
            GMOD = F * scB.GMOD + FAC * scA.GMOD;
            STR = F * scB.STR + FAC * scA.STR;
            PILED = F * scB.PILED + FAC * scA.PILED;
            OverPressure = F * scB.OverPressure + FAC * scA.OverPressure;
            PU = F * scB.PU + FAC * scA.PU;
            GAP = F * scB.GAP + FAC * scA.GAP;
            // These lines write back into the input layers, so an automatic ZCRIT of -1 becomes 12
            // * PILED on scA and scB themselves.
            if(scA.ZCRIT == -1.0) scA.ZCRIT = 12.0 * scA.PILED; // Automatic
            if(scB.ZCRIT == -1.0) scB.ZCRIT = 12.0 * scB.PILED; // Automatic
			ZCRIT = F * scB.ZCRIT + FAC * scA.ZCRIT;
        }

        public virtual double SetParameters(SoilCurve scA, SoilCurve scB)
        {
            double FAC = 1.0;
            // With no scB the curve copies scA and FAC stays 1.
            if (scB == null) SetSoilCurve(scA);
            else
            {
                // FAC is 1 at scA's depth and 0 at scB's. For scA.ZM = 10, scB.ZM = 20 and ZM = 12
                // it is 0.8. Equal depths give 0, which means scB's values are used.
                double DZ = scB.ZM - scA.ZM;

                if (DZ != 0.0)
                     FAC = (scB.ZM - ZM) / DZ;
                else FAC = 0.0;

                SetSoilCurve(scA, scB, FAC);
            }
            return FAC;
        }


        public virtual void SetParameters() { }

        /// <summary>
        /// Shallower than a positive ZCRIT, the current GAP is scaled by ZM / ZCRIT, so ZM = 3 and
        /// ZCRIT = 12 give a quarter of GAP. KGAP is 1 at the surface and -1 elsewhere in that
        /// zone.
        /// </summary>
        public void SetGapType()
        {
            KGAP = 0;
            if (ZM < ZCRIT && ZCRIT >= TOLK)
            {
                GAP = GAP * ZM / ZCRIT;

                if (ZM == 0.0) KGAP = 1;
                else KGAP = -1;
            }
        }

        /// <summary>
        /// LINE is one-based. It returns the slope of S over V for the segment ending at LINE, S[0]
        /// / V[0] from the origin for LINE of 1 or less, and 0 past NPTS.
        /// </summary>
        public static double SK14(double[] V, double[] S, int LINE, int NPTS)
        {
            double SKK = 0.0;
            if (LINE > 1)
            {
                if (LINE <= NPTS)
                {
                    double DV = V[LINE - 1] - V[LINE - 2];
                    SKK = (S[LINE - 1] - S[LINE - 2]) / DV;
                }
            }
            else
            {
                SKK = S[0] / V[0];
            }
            return SKK;
        }

        /// <summary>
        /// The loop finds the first SA above SB. Below the first point and past the last, VA is
        /// scaled in proportion to SB / SA of the end point. Otherwise it interpolates linearly
        /// between I - 1 and I.
        /// </summary>
        public static double INTR14KODE1(double[] VA, double[] SA, double SB)
        {
            int NPTSA = VA.Length;
            int I = 0;
            for (; I < NPTSA; I++)
            {
                if (SB < SA[I])
                {
                    break;
                }

            }
            if (I <= 0) return VA[0] * SB / SA[0];
            if (I >= NPTSA) return (VA[NPTSA - 1] * SB / SA[NPTSA - 1]);
            return ( VA[I] - VA[I - 1]) * (SB - SA[I - 1]) / (SA[I] - SA[I - 1]) + VA[I - 1];
        }

        public static void INTR14(double[] VA, double[] SA, int NPTSA, int KODE, double SB,
        double VBSHFT, ref int LINEA, ref int LINEB, ref double VINTA)
        {
            double[] VC = new double[10];
            double[] SC = new double[10];
            double[] VD = new double[10];
            double[] SD = new double[10];

            int I = 0;
            if (KODE != 2)
            {
                for (int J = 0; J < NPTSA; J++)
                {
                    I = J;
                    if (SB < SA[J]) break;
                }
                if (I <= 0)
                {
                    VINTA = VA[0] * SB / SA[0];
                    LINEA = 0;
                    LINEB = 0;
                    return;
                }

                VINTA = (VA[I] - VA[I - 1]) * (SB - SA[I - 1]) / (SA[I] - SA[I - 1]);
                VINTA = VINTA + VA[I - 1];
                LINEA = I;
                LINEB = 0;
                return;
            }

            // A shift of about zero leaves nothing to intersect, so LINEA = 0 is returned.
            if (Math.Abs(VBSHFT) <= TOLK)
            {
                LINEA = 0;
                return;
            }

            bool STIFF = true;
            if (NPTSA != 1)
            {
                for (I = 1; I < NPTSA; I++)
                {
                    if (SA[I] <= SA[I - 1])
                    {
                        STIFF = false;
                        break;
                    }
                }
            }
            // When SA rises strictly at every point, VINTA is the last VA minus the shift, and
            // LINEA = 10 flags that case.
            if (STIFF)
            {
                VINTA = VA[NPTSA - 1] - VBSHFT;
                LINEA = 10;
                LINEB = NPTSA;
                return;
            }

            // VC is the curve with a far point added past its end at the last SA. VD is the curve
            // shifted by VBSHFT with a start point at (-VBSHFT, 0).
            for (int K = 0; K < NPTSA; K++)
            {
                VC[K] = VA[K];
                SC[K] = SA[K];
                VD[K + 1] = VA[K] - VBSHFT;
                SD[K + 1] = SA[K];
            }
            int NPTSC = NPTSA + 1;
            VC[NPTSA] = 1.0e25;
            SC[NPTSA] = SA[NPTSA - 1];
            VD[0] = -VBSHFT;
            SD[0] = 0.0;

            // The search starts from the index where SA first stopped rising, or from 2 if that is
            // lower.
            for (I = Math.Max(I, 2); I <= NPTSC; I++)
            {
                LINEA = I;
                for (int J = 2; J <= NPTSC; J++)
                {
                    if (VD[J - 2] > VC[I - 1]) break;

                    if (VD[J - 1] < VC[I - 2]) continue;

                    LINEB = J - 1;

                    double SK2 = SK14(VA, SA, LINEA, NPTSA);
                    double SK3 = SK14(VA, SA, LINEB, NPTSA);

                    double DK = SK2 - SK3;

                    if (Math.Abs(DK) <= TOLK) continue;

                    // This solves SK2 * (V - VC) + SC = SK3 * (V - VD) + SD for V, the point where
                    // the two segment lines meet.
                    VINTA = SK2 * VC[I - 1] - SK3 * VD[J - 1] - SC[I - 1] + SD[J - 1];
                    VINTA = VINTA / DK;

                    // The meeting point is accepted only inside both segments, with TOLK slack on
                    // the shifted one, and only on the added end segment.
                    if (VINTA <= VC[I - 1] && VINTA >= VC[I - 2])
                        if ((VINTA - TOLK) <= VD[J - 1] && (VINTA + TOLK) >= VD[J - 2] && LINEA > NPTSA)
                        {
                            LINEA = 10;
                            return;
                        }
                }
            }
        }
    }
}
