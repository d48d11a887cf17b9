/*
 * Bridges the shared wave state in CmWAVE and CmWAT to the StreamFunction library and computes
 * wave loads along a member. SFMAIN hands the static arrays and ref values to the library solver.
 * SFUNWS and SFUNUV later pass X, THETA, ETA and NTHTS back for evaluation, so they rely on what
 * SFMAIN left there. SFKIN tests each member end for wetness, finds the crossing with SFUNSI,
 * clips the range with CmWAVE.CUTOFF, and integrates over sub-segments with Gauss points. Along
 * the way it fills CmGAUSS.SG and F per point and accumulates them into WFL through wfixm or
 * wfixv, adding end-point loads through FORCEP.
 */
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapStar.Objects
{
    public class CmSTREAM
    {
        /// <summary>
        /// Sizes X and the second dimension of XF1 and XF2.
        /// </summary>
        public const int MXSFORD2 = 17;
        /// <summary>
        /// Sizes THETA and ETA and the first dimension of XF1 and XF2.
        /// </summary>
        public const int MXNFSP1 = 38;

        /// <summary>
        /// These arrays go to the library solver in SFMAIN; X, THETA and ETA are passed again on
        /// every evaluation.
        /// </summary>
        public static double[] X = new double[MXSFORD2];
        public static double[,] XF1 = new double[MXNFSP1, MXSFORD2];
        public static double[,] XF2 = new double[MXNFSP1, MXSFORD2];
        public static double[] THETA = new double[MXNFSP1];
        public static double[] ETA = new double[MXNFSP1];
        public static int NN;
        public static int NTHTS;
        public static double UC;
        public static double DTHETA;
        public static double QBAR;
        /// <summary>
        /// SFMAIN has a parameter of the same name that hides this field, while SFUNUV passes this
        /// field, so the two calls can use different orders.
        /// </summary>
        public static int NORDER = 9;

        //! The following subroutine call is used to compute the stream function
        //! roots. The solver method of the resultant equations is Newton-Raphson.
        public static void SFMAIN(ref double WTOL, int KSTOK, int KMAX, int NORDER, int NUTOFF)
        {
            bool EXTFOU = true;
            double CHCG = 0;

            // CmWAVE.H, CmWAVE.WT, CmWAT.GRA and CmWAVE.D go in as values. CmWAVE.BETAW,
            // CmWAVE.CEL, NN, UC, DTHETA, QBAR and the caller's WTOL go by ref, so the solver can
            // change these shared fields.
            com.solvetix.UtilG.StreamFunction.SFMAIN(ref WTOL, KSTOK, KMAX, NORDER, NUTOFF, CmWAVE.H,
                CmWAVE.WT, CmWAT.GRA, CmWAVE.D, ref CmWAVE.BETAW, ref CmWAVE.CEL, ref NN, NTHTS, X, XF1, XF2, ref UC, THETA,
                ETA, ref DTHETA, ref QBAR, ref CHCG, EXTFOU);
        }

        // !****************************************************************************
        // !  This subroutine return the value of the stream function evaluated
        // !  at the location COR for a given time TIME (see Myrhaug and Det Norske
        // !  Veritas' paper "Note on the Dynamic Explicit Stream Function for Use in
        // !  Wave Force Calculation,"  Applied Ocean Research,3(1),1981).
        // !****************************************************************************
        public static double SFUNWS(double TIME, double[,] XYZC, int columnNumber)
        {
            // Takes column columnNumber of XYZC as the point; both overloads then pass the same
            // shared wave state.
            var COR = CsUtil.GetV3(XYZC, columnNumber);
            return com.solvetix.UtilG.StreamFunction.SFUNWS(TIME, COR, CmWAT.WLEV, CmWAVE.WSTR, CmWAVE.WDCS.ToArray(), CmWAVE.BETAW,
                CmWAVE.CEL, CmWAVE.D, NTHTS, X, THETA, ETA);
        }

        /// <summary>
        /// Point form used by SFUNSI, where the probe point is a plain three-entry array.
        /// </summary>
        public static double SFUNWS(double TIME, double[] COR)
        {
            return com.solvetix.UtilG.StreamFunction.SFUNWS(TIME, COR, CmWAT.WLEV, CmWAVE.WSTR, CmWAVE.WDCS.ToArray(), CmWAVE.BETAW,
                CmWAVE.CEL, CmWAVE.D, NTHTS, X, THETA, ETA);
        }

        /// <summary>
        /// Column 0 of XYZC is the member's first end and column 1 its second. VEL and DV give the
        /// velocity at the first end and its change along the member, used to interpolate member
        /// velocity at each point. Loads are added into WFL, never reset, at entries up to 11; if
        /// both ends are dry, nothing is added.
        /// </summary>
        public static void SFKIN(double[,] XYZC, double[] DCOSM, double[,] T, double[] VEL,
                double[] DV, double TIME, double SLMEMB, int IWAVE, double CUTLEV, double[] WFL,
                double[,] XYZI, double[] DA, double[] DVI, double[] DC, double[] DCI, double[] DQ,
                double[] DQI, int NDOF, double[] ACC)
        {
            var OR = new double[3];
            var SS = new double[3];
            var EE = new double[3];
            var DOR = new double[3];
            var DSS = new double[3];
            var PT = new double[3];
            var URR = new double[3];
            var UEE = new double[3];
            var AR = new double[3];
            var TWT = new double[3];
            var VELC = new double[3];
            var ANC = new double[3];
            var PP = new double[3];
            var DST = new double[3];

            // Passed as NFK to every SFUNUV call here.
            int T3 = 0;
            var U1 = SFUNWS(TIME, XYZC, 0);
            var U2 = SFUNWS(TIME, XYZC, 1);
            // The z coordinates of the two ends are compared against U1 and U2 by PTWET, with
            // CmWAT.DIRIW as the direction.
            var V1 = XYZC[2, 0];
            var V2 = XYZC[2, 1];
            var ID = CmWAT.IW;

            // ID ends as the last axis on which the ends differ by more than 1e-6. For ends
            // (0,0,0) and (3,0,4), DST is (3,0,4) and ID is 2; later interpolation divides by
            // DST[ID].
            for (var I = 0; I < 3; I++)
            {
                DST[I] = XYZC[I, 1] - XYZC[I, 0];
                if (Math.Abs(DST[I]) > 0.000001)
                    ID = I;
            }
            // IAIR is 1 when both ends are dry, -1 when both are wet, and 0 when only one is wet.
            // Z is set to -1 only when the first end is dry and the second wet. ICAT or JCAT is
            // cleared for a dry end, which blocks that end's point load further down.
            var IAIR = 1;
            var Z = 0.0;
            if (CmWAT.PTWET(V1, U1, CmWAT.DIRIW))
            {
                if (CmWAT.PTWET(V2, U2, CmWAT.DIRIW))
                {
                    IAIR = -1;
                }
                else
                {
                    IAIR = 0;
                    CmWAVE2.JCAT = 0;
                }
            }
            else
            {
                CmWAVE2.ICAT = 0;
                if (CmWAT.PTWET(V2, U2, CmWAT.DIRIW))
                {
                    IAIR = 0;
                    Z = -1;
                }
                else
                {
                    CmWAVE2.JCAT = 0;
                }
            }
            var INDWC = 0;
            var RATIO = 0.0;
            if (IAIR != 1)
            {
                // Linear start-up factor: RTIME 8 and TIME 2 give 0.25. An RTIME of 0 or a TIME
                // past RTIME gives 1. It scales every load added here.
                RATIO = 1;
                if (CmRAMP.RTIME != 0 && TIME < CmRAMP.RTIME)
                    RATIO = TIME / CmRAMP.RTIME;
                // OR starts at the second end and is replaced by the waterline crossing when only
                // one end is wet.
                for (var I = 0; I < 3; I++)
                    OR[I] = XYZC[I, 1];
                if (IAIR == 0)
                {
                    SFUNSI(CsUtil.GetV3(XYZC, 0), CsUtil.GetV3(XYZC, 1), TIME, OR, CmWAVE.IW);
                    // Z·DIRIW is positive only when the first end is dry and DIRIW is negative.
                    // The clipped range then runs from the crossing to the second end; in every
                    // other partly wet case it runs from the first end to the crossing.
                    if (Z * CmWAT.DIRIW > 0)
                        CmWAVE.CUTOFF(OR, com.solvetix.UtilG.VectorUtil.ToFortranXYZ(XYZC,1), CmWAVE.CUWA, CmWAVE.CUWB, SS, EE, ref INDWC);
                    else
                        CmWAVE.CUTOFF(com.solvetix.UtilG.VectorUtil.ToFortranXYZ(XYZC,0), OR, CmWAVE.CUWA, CmWAVE.CUWB, SS, EE, ref INDWC);
                }
                else
                {
                    CmWAVE.CUTOFF(com.solvetix.UtilG.VectorUtil.ToFortranXYZ(XYZC,0), OR, CmWAVE.CUWA, CmWAVE.CUWB, SS, EE, ref INDWC);
                }
                // INDWC 1 from CUTOFF means no range is left, so the integration is skipped.
                if (INDWC != 1)
                {
                    double SG;
                    var RR2 = 0.0;
                    RR2 = 0;
                    SG = 0;
                    // The local SG is the distance from the first end to SS. RR2 is the clipped
                    // length, and DOR is the vector from SS to EE.
                    for (var I = 0; I < 3; I++)
                    {
                        DSS[I] = SS[I];
                        SG = SG + (XYZC[I, 0] - DSS[I]) * (XYZC[I, 0] - DSS[I]);
                        DOR[I] = EE[I] - SS[I];
                        RR2 = RR2 + DOR[I] * DOR[I];
                    }
                    RR2 = Math.Sqrt(RR2);
                    SG = Math.Sqrt(SG);
                    var NPOINTS = 0;
                    // With KURR 0 there is one sub-segment of fraction 1. Otherwise CURSEG writes
                    // the fractions and NPOINTS, and the inclusive bound below runs NPOINTS+1
                    // sub-segments.
                    if (CmWAVE.KURR == 0)
                    {
                        CmGAUSS.SEGFAC[NPOINTS] = 1;
                    }
                    else
                    {
                        CmWAVE.CURSEG(CmWAT.WLEV, SS, EE, CmWAVE.CLEV, CmWAVE.NCPTS1, CmGAUSS.SEGFAC, ref NPOINTS);

                    }

                    var RS2 = 0.0;
                    for (var I2 = 0; I2 <= NPOINTS; I2++)
                    {
                        var DP = CmGAUSS.SEGFAC[I2] * RR2;
                        for (var LS = 0; LS < CmGAUSS.NGAUSS; LS++)
                        {
                            // Maps an abscissa x to the fraction f·(1+x)/2 within the current
                            // sub-segment. With NGAUSS 2 and f 1, the two points fall at 0.7887
                            // and 0.2113 of the clipped length.
                            RS2 = CmGAUSS.SEGFAC[I2] * (1.0 + CmGAUSS.GRS[LS, CmGAUSS.NGAUSS - 1]) / 2;
                            CmGAUSS.SG[LS] = SG + RS2 * RR2;
                            for (var I = 0; I < 3; I++)
                            {
                                PT[I] = DSS[I] + RS2 * DOR[I];
                                VELC[I] = 0.0;
                                ANC[I] = 0.0;
                            }
                            var ICRT = 0;
                            SFUNUV(PT, TIME, CUTLEV, T3, VELC, ANC, ICRT);
                            // RS2 is reused as the point's fraction along the member on axis ID.
                            // With PT[2] 1, a start z of 0 and DST[2] 4, this gives 0.25, so URR =
                            // VEL + 0.25·DV.
                            RS2 = (PT[ID] - XYZC[ID, 0]) / DST[ID];
                            for (var I = 0; I < 3; I++)
                                URR[I] = VEL[I] + RS2 * DV[I];
                            // Taken before the relative-velocity step; an all-zero fluid velocity
                            // marks the point as dry for the added-mass test below.
                            var VDRY = VELC[0] == 0 && VELC[1] == 0 && VELC[2] == 0;
                            // At TIME 0, or with IRUV 0, the fluid velocity stays absolute rather
                            // than relative to the member.
                            if (TIME != 0 && CmWAVE.IRUV != 0)
                            {
                                for (var I = 0; I < 3; I++)
                                    VELC[I] = VELC[I] - URR[I];
                            }
                            // Fills F column LS for this point, scaled by RATIO; wfixm or wfixv
                            // reads it after all points of the sub-segment are done.
                            CmGAUSS.FORCED(VELC, ANC, URR, LS, DCOSM, T, IWAVE, RATIO);
                            if (CmWAVE.IADMAS != 0)
                            {
                                var RG = LS + 1;
                                for (var I = 0; I < 3; I++)
                                {
                                    // RG is the one-based Gauss index, so the first Gauss point
                                    // uses RG - 1 = 0.
                                    PP[I] = XYZI[I, 0] + (RG - 1) * DQI[I];
                                    TWT[I] = XYZC[I, 0] + (RG - 1) * DQ[I];
                                    AR[I] = ACC[I] + (RG - 1) * DA[I];
                                    UEE[I] = VEL[I] + (RG - 1) * DVI[I];
                                }
                                var JAIRR = 0;
                                if (VDRY)
                                {
                                    JAIRR = 1;
                                }
                                else
                                {
                                    JAIRR = 0;
                                }
                                // AAIRX is +1 when the point lies on the far side of WLEV from
                                // water, as set by DIRIW, yet has nonzero velocity. It is -1 when
                                // the point lies on the water side but is dry, and 0 otherwise.
                                // FORCAM runs only for a nonzero AAIRX and a nonzero CKMT.
                                var AAZ = PP[2];
                                var AAIRX = 0.0;
                                if (CmWAT.DIRIW < 0)
                                {
                                    if (AAZ > CmWAT.WLEV && JAIRR == 1) AAIRX = 0;
                                    if (AAZ <= CmWAT.WLEV && JAIRR == 0) AAIRX = 0;
                                    if (AAZ > CmWAT.WLEV && JAIRR == 0) AAIRX = 1;
                                    if (AAZ <= CmWAT.WLEV && JAIRR == 1) AAIRX = -1;
                                }
                                else
                                {
                                    if (AAZ < CmWAT.WLEV && JAIRR == 1) AAIRX = 0;
                                    if (AAZ >= CmWAT.WLEV && JAIRR == 0) AAIRX = 0;
                                    if (AAZ < CmWAT.WLEV && JAIRR == 0) AAIRX = 1;
                                    if (AAZ >= CmWAT.WLEV && JAIRR == 1) AAIRX = -1;
                                }
                                if (AAIRX != 0 && CmWAVE2.CKMT != 0)
                                {
                                    CmGAUSS.FORCAM(AAIRX, AR, LS, DC, DCI, T, IWAVE, CmWAVE2.CKMT);
                                }
                            }
                        }
                        // Runs once per sub-segment, after all its points, because the next
                        // sub-segment overwrites CmGAUSS.SG and F. IWAVE values other than 1 and 2
                        // add no distributed load.
                        if (IWAVE == 1)
                            CmGAUSS.wfixm(SLMEMB, DP, WFL);
                        else if (IWAVE == 2)
                            CmGAUSS.wfixv(SLMEMB, DP, WFL);
                        // Moves the start distance and start point to the end of this sub-segment.
                        SG = SG + DP;
                        for (var LS = 0; LS < 3; LS++)
                            DSS[LS] = DSS[LS] + CmGAUSS.SEGFAC[I2] * DOR[LS];
                    }

                }
                // End-point loads apply only when IEMT is 1 and that end's flag is still 1. FORCEP
                // writes F column 0, which is safe here because the integration above has already
                // read it.
                if (CmWAVE2.ICAT == 1 || CmWAVE2.JCAT == 1)
                {
                    if (CmWAVE2.IEMT == 1)
                    {
                        if (CmWAVE2.ICAT == 1)
                        {
                            CsUtil.Zero(VELC, 3);
                            CsUtil.Zero(ANC, 3);
                            SFUNUV(CsUtil.GetV3(XYZC, 0), TIME, CUTLEV, T3, VELC, ANC, 0);
                            for (var I2 = 0; I2 < 3; I2++)
                            {
                                URR[I2] = VEL[I2];
                                AR[I2] = ACC[I2];
                            }
                            CmGAUSS.FORCEP(VELC, ANC, URR, AR, T, IWAVE);
                            if (IWAVE == 1)
                                WFL[0] = WFL[0] + RATIO * CmGAUSS.F[0, 0];
                            else if (IWAVE == 2)
                            {
                                WFL[0] = WFL[0] + RATIO * CmGAUSS.F[0, 0];
                                WFL[1] = WFL[1] + RATIO * CmGAUSS.F[1, 0];
                                WFL[2] = WFL[2] + RATIO * CmGAUSS.F[2, 0];
                            }
                        }
                        if (CmWAVE2.JCAT == 1)
                        {
                            CsUtil.Zero(VELC, 3);
                            CsUtil.Zero(ANC, 3);
                            SFUNUV(CsUtil.GetV3(XYZC, 1), TIME, CUTLEV, T3, VELC, ANC, 0);
                            // The second end's velocity and acceleration start halfway through VEL
                            // and ACC; NDOF 12 gives offset 6.
                            var NNDOF2 = NDOF / 2;
                            for (var I2 = 0; I2 < 3; I2++)
                            {
                                URR[I2] = VEL[I2 + NNDOF2];
                                AR[I2] = ACC[I2 + NNDOF2];
                            }
                            CmGAUSS.FORCEP(VELC, ANC, URR, AR, T, IWAVE);
                            if (IWAVE == 1)
                                WFL[6] = WFL[6] + RATIO * CmGAUSS.F[0, 0];
                            else if (IWAVE == 2)
                            {
                                WFL[6] = WFL[6] + RATIO * CmGAUSS.F[0, 0];
                                WFL[7] = WFL[7] + RATIO * CmGAUSS.F[1, 0];
                                WFL[8] = WFL[8] + RATIO * CmGAUSS.F[2, 0];
                            }
                        }
                    }
                }
                // A second band between CUWB and CUTLEV is handled when DIRIW·(CUWB − CUTLEV) < 0.
                // For example, DIRIW 1, CUWB −5 and CUTLEV −2 give −3, so it runs.
                if (CmWAT.DIRIW * (CmWAVE.CUWB - CUTLEV) < 0)
                {
                    // OR is either the crossing or, when both ends are wet, the second end. So the
                    // band's range is clipped from OR toward whichever end the Z·DIRIW test picks.
                    if (IAIR == 0 && Z * CmWAT.DIRIW > 0)
                    {
                        CmWAVE.CUTOFF(OR, com.solvetix.UtilG.VectorUtil.ToFortranXYZ(XYZC,1), CmWAVE.CUWB, CUTLEV, SS, EE, ref INDWC);
                    }
                    else
                    {
                        CmWAVE.CUTOFF(OR, com.solvetix.UtilG.VectorUtil.ToFortranXYZ(XYZC,0), CmWAVE.CUWB, CUTLEV, SS, EE, ref INDWC);
                    }
                    if (INDWC != 1)
                    {
                        double SG;
                        var RR2 = 0.0;
                        RR2 = 0;
                        SG = 0;
                        for (var I = 0; I < 3; I++)
                        {
                            DSS[I] = SS[I];
                            SG = SG + (XYZC[I, 0] - DSS[I]) * (XYZC[I, 0] - DSS[I]);
                            DOR[I] = EE[I] - SS[I];
                            RR2 = RR2 + DOR[I] * DOR[I];
                        }
                        RR2 = Math.Sqrt(RR2);
                        SG = Math.Sqrt(SG);
                        var NPOINTS = 0;
                        if (CmWAVE.KURR == 0)
                        {
                            CmGAUSS.SEGFAC[NPOINTS] = 1;
                        }
                        else
                        {
                            CmWAVE.CURSEG(CmWAT.WLEV, SS, EE, CmWAVE.CLEV, CmWAVE.NCPTS1, CmGAUSS.SEGFAC, ref NPOINTS);

                        }

                        var RS2 = 0.0;
                        for (var I2 = 0; I2 <= NPOINTS; I2++)
                        {
                            var DP = CmGAUSS.SEGFAC[I2] * RR2;
                            for (var LS = 0; LS < CmGAUSS.NGAUSS; LS++)
                            {
                                RS2 = CmGAUSS.SEGFAC[I2] * (1.0 + CmGAUSS.GRS[LS, CmGAUSS.NGAUSS - 1]) / 2;
                                CmGAUSS.SG[LS] = SG + RS2 * RR2;
                                for (var I = 0; I < 3; I++)
                                {
                                    PT[I] = DSS[I] + RS2 * DOR[I];
                                    VELC[I] = 0.0;
                                    ANC[I] = 0.0;
                                }
                                // Same integration as above but with ICRT 1 and without the
                                // added-mass step.
                                var ICRT = 1;
                                SFUNUV(PT, TIME, CUTLEV, T3, VELC, ANC, ICRT);
                                RS2 = (PT[ID] - XYZC[ID, 0]) / DST[ID];
                                for (var I = 0; I < 3; I++)
                                    URR[I] = VEL[I] + RS2 * DV[I];
                                if (TIME != 0 && CmWAVE.IRUV != 0)
                                {
                                    for (var I = 0; I < 3; I++)
                                        VELC[I] = VELC[I] - URR[I];
                                }
                                CmGAUSS.FORCED(VELC, ANC, URR, LS, DCOSM, T, IWAVE, RATIO);
                            }
                            if (IWAVE == 1)
                                CmGAUSS.wfixm(SLMEMB, DP, WFL);
                            else if (IWAVE == 2)
                                CmGAUSS.wfixv(SLMEMB, DP, WFL);
                            SG = SG + DP;
                            for (var LS = 0; LS < 3; LS++)
                                DSS[LS] = DSS[LS] + CmGAUSS.SEGFAC[I2] * DOR[LS];
                        }
                    }
                }
            }
        }

        //****************************************************************************
        // ! This subroutine finds the intersection point with z equal to WLEV.
        //   It does not work for cases where DZ = 0 (e.g., vertical cylinder).
        //****************************************************************************
        public static void SFUNSI(double[] COR1, double[] COR2, double TIME, double[] COR0, int IW)
        {
            // Repeatedly halves HR from 0.5 and steps COR0 forward whenever the probe point gives
            // W of the same sign as the first end, so COR0 stays on that end's side of the sign
            // change. It stops once HR falls below 0.01, which happens after 7 probes before LIM
            // is reached, or when W0 is exactly zero. For a crossing at 0.3 of the length, COR0
            // ends at 0.296875.
            double[] CORST = new double[3];
            double[] COR = new double[3];
            var LIM = 10;
            var WL = .01;
            for (var I = 0; I < 3; I++)
            {
                COR0[I] = COR1[I];
                CORST[I] = COR2[I] - COR1[I];
            }

            var L = 0;
            var HR = 1.0;
            // W is SFUNWS minus the point's z; its sign at the first end is the reference that
            // every probe is compared against.
            var W1 = SFUNWS(TIME, COR1) - COR1[2];
            double W0;

            do
            {
                L = L + 1;
                if (L >= LIM) break;
                HR = .5 * HR;
                for (var I = 0; I < 3; I++)
                    COR[I] = COR0[I] + HR * CORST[I];
                W0 = SFUNWS(TIME, COR) - COR[2];
                if (W0 * W1 >= 0)
                {
                    for (var I = 0; I < 3; I++)
                        COR0[I] = COR[I];
                }
            } while (HR >= WL && W0 != 0);
        }

        //C********************************************************
        //!This subroutine calls subroutine SFUN to find the velocity
        //! and acceleration of a point, positioned at (COR[0:2]),
        //! that represents the water particle at time TIME. 
        //C********************************************************
        public static void SFUNUV(double[] COR, double TIME, double CUTLEV, int NFK, double[] UV, double[] UUVV, int INDWC)
        {
            // Passes the shared wave, current and stretching fields together with this class's
            // NORDER, NTHTS, X, THETA and ETA.
            com.solvetix.UtilG.StreamFunction.SFUNUV(COR, TIME, CUTLEV, NFK, UV, UUVV, INDWC, CmWAVE.WTS, CmWAVE.BETAW, CmWAVE.WSTR,
                CmWAVE.WDCS.ToArray(), CmWAVE.H, CmWAT.WLEV, CmWAVE.D, CmWAVE.ISTH, CmWAVE.WT, CmWAVE.SFKINE, CmWAVE.KURR,
                CmSTRETCH.isthc, CmSTRETCH.wlambda, CmWAVE.CLEV, CmWAVE.CVEL, CmWAVE.CEL, NORDER, NTHTS, X, THETA, ETA);
        }
    }
}
