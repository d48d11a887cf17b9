/*
 * Keeps shared wave and current state in static fields and evaluates regular-wave quantities from
 * it. SWVLGH hands the wave inputs to RegularWaveUtil and gets BETAW, CEL and BERNC back by ref.
 * AIRYWS and AIRYP then use BETAW, WTS, WSTR and WDCS to give the Airy surface and pressure, and
 * WSURF and EXPRES choose between them by NWAVE and IWTY. curcal must run for a time before
 * curent, because it loads CLEV and CVEL from DynCurrentProfile. OVRCHK and CUTOFF sort a member's
 * end heights against two levels and clip the member, and CURSEG splits it at current levels.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;

namespace com.solvetix.CapStar.Objects
{
    public class CmWAVE
    {
        public CmWAVE() { }

        public static int IW = 2;
        /// <summary>
        /// When zero, WSURF returns the still level and EXPRES returns the hydrostatic value
        /// WDEN·DEPTHO.
        /// </summary>
        public static int NWAVE = 0;  // 0= NO, 
        public static int IWTY;  // WAVE MODEL TYPE 
        public static int IRDQ; // USE REDUCED OR FULL MASS 
        public static int IRUV; // USE DRAG VELOCITIES, VX+CVX ...OFF=-1,ON=1 
        /// <summary>
        /// AIRYP tests only for 1; every other value leaves the height unstretched.
        /// </summary>
        public static int ISTH; // METHOD OF STRETCH, 2=VERTICAL,1=WHEELER 
        /// <summary>
        /// AIRYWS and AIRYP use H/2 as the amplitude of the cosine.
        /// </summary>
        public static double H;
        /// <summary>
        /// SFNCW divides the distance from PEAKT by WT.
        /// </summary>
        public static double WT;
        /// <summary>
        /// AIRYP measures heights up from a bed lying D below the still level, and uses BETAW·D in
        /// the depth factor.
        /// </summary>
        public static double D;
        public static double CUWA;
        public static double CUWB;
        /// <summary>
        /// Added to the projected distance COR·WDCS before the phase is formed.
        /// </summary>
        public static double WSTR = 0;
        public static int IX;
        public static int IY;
        public static double CDT;
        public static double CMT;
        public static double[] YYY = new double[5];
        public static double[] UVD = new double[5];
        //----------------------------------------------------- 
        public static double BETAW;  //  WAVE NUMBER 
        public static double CEL;  // wave celerity,ft/sec 
        public static int KURR;
        //  KURR: 0, no currents; 2 = w unit x30 profile; 1, cur unit x30 
        // NCPTS1: otherwise, with currents; number of stretching blocks is NCPTS - 1.
        public static int NCPTS1;

        //------------------------------------ TOTAL WAVE TIME 
        public static double WTS;

        // ---------------------------------- 
        // ISTH=1;  WHEELER  [1 .0/( 1. + AIRYF /D )] * DEPTHO 
        // ISTH=2;  VERTICAL  (D -  AIRYF) 
        public static double BERNC;

        /// <summary>
        /// Depths and velocities of the active current profile, stored as boxed doubles. curcal
        /// resets both to null first, so they stay null whenever no profile applies.
        /// </summary>
        public static System.Collections.ArrayList CLEV = null;
        public static System.Collections.ArrayList CVEL = null;

        /// <summary>
        /// Read by curcal. When it is null or holds no profiles, CLEV and CVEL stay null.
        /// </summary>
        public static com.solvetix.CapStar.Objects.DynamicCurrentProfile DynCurrentProfile = null;

        /// <summary>
        /// Centre time of the SFNCW window.
        /// </summary>
        public static double PEAKT;
        public static int IPW;
        public static int IWCOMP;
        public static double DIAREL;
        public static int IADMAS;
        public static double SFKINE;
        public static int KRSAV, KRISAV, KRESAV;
        public static int KNWAV;

        /// <summary>
        /// Passes the wave inputs and gravity to RegularWaveUtil and returns its result. BETAW, CEL
        /// and BERNC go by ref so the call can set them, and YYY and UVD go as arrays. Any value
        /// written to ej[0] is dropped along with the local array.
        /// </summary>
        public static bool SWVLGH(ref double TOL, int KSTOK)
        {
            // TOL = tolerance, KSTOK = sth order 
            double[] ej = new double[5];
            return (RegularWaveUtil.SWVLGH(ref TOL, KSTOK, CmWAVE.IWTY, H, WT, D, CmWAT.GRA,
                        Math.PI, ref BETAW, YYY, ref ej[0], ref CEL, UVD, ref BERNC));
        }
        // ////////////////////////////
        public static double[] WFLT = new double[12];
        /// <summary>
        /// Direction vector; its dot product with a point's coordinates gives the distance used in
        /// the wave phase.
        /// </summary>
        public static Double3D WDCS = new Double3D();

        /// <summary>  Water surface elevation of an Airy wave 
        /// </summary>
        public static double AIRYWS(double TIME, double[] COR)
        {
            // BETAW·BL·TIME equals 2π·TIME/WTS, so the phase drops by one full cycle every WTS
            // time units. Both WTS and BETAW must be nonzero.
            double BL = 2 * Math.PI / (WTS * BETAW);
            double PHRD = WSTR + CsUtil.DOT3(COR, WDCS.ToArray());
            double AIRYF = H * Math.Cos(BETAW * (PHRD - BL * TIME)) / 2.0;  // 1329 
            // With the default DIR[2] = -1 and IW = 2 the result is WLEV + AIRYF. For example, H =
            // 10 at zero phase gives WLEV + 5.
            return (CmWAT.WLEV - AIRYF * CmWAT.DIR[IW]);
        }

        public static double SFNCW(double TIME)
        {
            // t is the distance from the peak time in units of WT. t ≤ 0.5 gives 1 and t > 0.75
            // gives 0. Between them a half cosine falls from 1 to 0, so t = 0.625 gives 0.5.
            double TMPTI = Math.Abs(TIME - PEAKT) / WT;
            if (TMPTI > 0.75) TMPTI = 0;
            else if (TMPTI <= 0.5) TMPTI = 1.0;
            else TMPTI = 0.5 + 0.5 * Math.Cos(4 * Math.PI * (TMPTI - 0.5));
            return TMPTI;
        }
        public static bool PTWET(double PTCOR, double WSCOR)
        {
            // A point exactly on the surface counts as dry. This matches CmWAT.PTWET with a
            // negative direction.
            if (PTCOR >= WSCOR) return false;  // dry point 
            else return true;
        }

        /// <summary>
        /// Classifies a segment by the heights X1[2] and X2[2] against an upper level CUTA and a
        /// lower level CUTB, using the same rules as CUTOFF but without moving any points. ICUT is
        /// -1 when both ends lie in [CUTB, CUTA), and 1 when both are at or above CUTA or both are
        /// below CUTB. Every other case gives 0.
        /// </summary>
        public static void OVRCHK(double[] X1, double[] X2, double CUTA, double CUTB, ref int ICUT)
        {
            // idpn1[k] is 1 when end k is at or above CUTA, and idpn2[k] is 1 when end k is below
            // CUTB.
            int[] idpn1 = new int[2];
            int[] idpn2 = new int[2];
            idpn1[0] = 1;
            if (PTWET(X1[2], CUTA)) idpn1[0] = 0;
            idpn1[1] = 1;
            if (PTWET(X2[2], CUTA)) idpn1[1] = 0;
            idpn2[0] = 0;
            if (PTWET(X1[2], CUTB)) idpn2[0] = 1;
            idpn2[1] = 0;
            if (PTWET(X2[2], CUTB)) idpn2[1] = 1;
            if (idpn1[0] + idpn2[0] + idpn1[1] + idpn2[1] == 0) ICUT = -1;
            else if (idpn1[0] * idpn1[1] + idpn2[0] * idpn2[1] != 0) ICUT = 1;
            else ICUT = 0;
        }

        /// <summary>
        /// Clips a segment to the band between CUTB and CUTA, with CUTB expected to be the lower
        /// level. The kept part is written to X1N and X2N, and ICUT is set as in OVRCHK. When ICUT
        /// is 1, X1N and X2N are left unwritten.
        /// </summary>
        public static void CUTOFF(double[] X1, double[] X2, double CUTA, double CUTB, double[] X1N, double[] X2N, ref int ICUT)
        {
            double[] B = new double[3];
            int[] idpn1 = new int[2];
            int[] idpn2 = new int[2];
            idpn1[0] = 1;
            if (PTWET(X1[2], CUTA)) idpn1[0] = 0;
            idpn1[1] = 1;
            if (PTWET(X2[2], CUTA)) idpn1[1] = 0;
            idpn2[0] = 0;
            if (PTWET(X1[2], CUTB)) idpn2[0] = 1;
            idpn2[1] = 0;
            if (PTWET(X2[2], CUTB)) idpn2[1] = 1;
            if (idpn1[0] + idpn2[0] + idpn1[1] + idpn2[1] == 0) {  //  no cut 
                ICUT = -1;
                for (int i = 0; i < 3; i++) {
                    X1N[i] = X1[i]; X2N[i] = X2[i];
                }
                return;
            } else if (idpn1[0] * idpn1[1] + idpn2[0] * idpn2[1] != 0) {  // all cut 
                ICUT = 1;
                return;
            } else ICUT = 0;  // partial cut 

            // Partial cut. B is the segment vector, and each new end is X1 + s·B, with s taken
            // where the height crosses a level.
            for (int i = 0; i < 3; i++) B[i] = X2[i] - X1[i];

            if (idpn1[0] == 0) {
                if (idpn2[1] == 0) {  // inside cut 
                    // Example: heights -10 and 10 with CUTA = 5 and CUTB = -5 give s = 0.25 and
                    // 0.75, so the kept part runs from height -5 to 5. The clamps keep s inside
                    // [0, 1] when an end already lies in the band.
                    double BXA = (CUTB - X1[2]) / B[2];
                    double BXB = (CUTA - X1[2]) / B[2];
                    if (BXA < 0) BXA = 0;
                    if (BXB > 1) BXB = 1;
                    for (int i = 0; i < 3; i++) {
                        X1N[i] = X1[i] + BXA * B[i];
                        X2N[i] = X1[i] + BXB * B[i];
                    }
                } else {
                    // Here X2 is below CUTB, so X1 must be in the band, and only X2N moves, to the
                    // CUTB crossing.
                    double BXN = (CUTB - X1[2]) / B[2];
                    for (int i = 0; i < 3; i++) {
                        X1N[i] = X1[i];
                        X2N[i] = X1[i] + BXN * B[i];
                    }                  
                }
            }  else {
                // X1 is at or above CUTA, so X1N moves to the CUTA crossing. X2N moves to the CUTB
                // crossing, or stays at X2 when X2 is inside the band.
                double BXN = (CUTA - X1[2]) / B[2];
                double BXNB = (CUTB - X1[2]) / B[2];
                if (BXNB > 1) BXNB = 1;  // cut entire member 
                for (int i = 0; i < 3; i++) {
                    X1N[i] = X1[i] + BXN * B[i];
                    X2N[i] = X1[i] + BXNB * B[i];
                }
            }
        }

        // /////////////////////////////////
        public static void curent(double YY, double[] UV)
        {
            // Reads CLEV and CVEL as left by the last curcal call, so curcal must run first for
            // the current time.
            RegularWaveUtil.AddCurrentVelocity(YY, UV, CLEV, CVEL);
        }

        /// <summary>
        /// Sets WY to the free-surface height at COR and TIME. When NWAVE is nonzero and IWTY is
        /// neither 1 nor 3, WY keeps the value passed in.
        /// </summary>
        public static void WSURF(double[] COR, double TIME, ref double WY)
        {
            if (NWAVE == 0)  // no wave 
            {
                WY = CmWAT.WLEV;
                return;
            }

            if (IWTY == 1)  // airy 
            {
                WY = AIRYWS(TIME, COR);
                return;
            }

            if (IWTY == 3)
            {
                WY = CmWAT.WLEV;
                return;
            }
        }

        /// <summary>  CALCULATE PRESSURE 
        /// </summary>
        public static void EXPRES(double WFREE, double DEPTHO, double[] COR, 
            double TIME, ref double PEP)
        {
            // With no wave the pressure is hydrostatic: WDEN times the depth DEPTHO.
            if (NWAVE == 0)  // no wave 
            {
                PEP = CmWAT.WDEN * DEPTHO;
                return;
            }

            if (IWTY == 1)  // airy 
            {
                double PDYN = 0.0;
                // Only the total pressure is kept; the dynamic part that AIRYP returns is dropped.
                AIRYP(WFREE, DEPTHO, COR, TIME, ref PEP, ref PDYN);
                return;
            }  //  end of if ( iwty == 1 ) 

            // For these types PEP keeps its incoming value. Any other type, such as 3, gets the
            // hydrostatic value.
            if (IWTY == 2 || IWTY == 4 || IWTY == 8 || IWTY == 5 || IWTY == 6 || IWTY == 7)
            {  //   if ( iwty == 2 || 4 || 8 || 5 || 6 || 7 )
                return;
            }
            else PEP = CmWAT.WDEN * DEPTHO;
        }

        /// <summary>
        /// Sets the current profile for the given time.
        /// </summary>
        /// <param name="time"></param>
        public static void curcal(double time)
        {
            // Clearing first means a non-positive time or an empty DynCurrentProfile leaves no
            // current active, instead of the previous step's profile.
            CLEV = null; CVEL = null;
            if (time <= 0.0) return;
            if (DynCurrentProfile == null || DynCurrentProfile.Profiles.Count == 0)
                return;

            com.solvetix.CapStar.Objects.CurrentProfile curPro = DynCurrentProfile.GetCurrentProfile(time);
            CLEV = curPro.Depths;
            CVEL = curPro.Velocities;
        }

        /// <summary> Airy wave pressure 
        /// </summary>
        /// WFREE: free surface elevation
        public static void AIRYP( double WFREE, double DEPTHO, double[] COR, double TIME, ref double PEP, ref double PDYN)  // airy pressure
        {
            // PEP starts at zero, so a point above the surface returns zero pressure.
            PEP = 0.0;
            double BL = 2 * Math.PI / (WTS * BETAW);
            // Same phase as AIRYWS: BETAW·(COR·WDCS + WSTR) − 2π·TIME/WTS.
            double PHRD = CsUtil.DOT3(COR, WDCS.ToArray());
            PHRD = PHRD + WSTR;
            double FL = Math.Cos(BETAW * (PHRD - BL * TIME));  // NEQU.cs=3 
            double AIRYF = H * FL / 2.0;  // 1329 
            double WIRE = WFREE;
            double ZPTA = COR[IW];

            // Dry test against the given surface WFREE, with the vertical sense set by
            // CmWAT.DIRIW.
            if (CmWAT.DIRIW < 0)
            {
                if (ZPTA > WIRE) return;
            }
            else
            {
                if (ZPTA < WIRE) return;
            }
            // ZPT becomes the depth below the still level, positive under water when DIRIW is -1.
            // With the default values WMAS·GRA equals WDEN, so PCON is the hydrostatic part; a
            // point 10 below the still level gives 0.64.
            double ZPT = CmWAT.DIRIW * (ZPTA - CmWAT.WLEV);
            double PCON = CmWAT.WMAS * CmWAT.GRA * ZPT;
            // Now measured up from the bed. Wheeler stretching then scales it by D/(D + AIRYF), so
            // a point on the moving surface maps to height D.
            ZPT = D - ZPT;
            if (ISTH == 1) ZPT = ZPT * D / (AIRYF + D);  // wheeler's method          
            double BZ = BETAW * ZPT;
            double BD = BETAW * D;
            double PFC = 0.0;
                // When BD > 100 the depth factor is computed in exponential form, as
                // 2·cosh(BZ)·e^(−BD), instead of through the hyperbolic helper.
                if (BD > 100.0) PFC = Math.Exp(BZ - BD) + Math.Exp(-BZ - BD);
                else
                {  // 1331 
                    double SS = 0.0, SC = 0.0, DD = 0.0, DE = 1.0;
                    RegularWaveUtil.SINCOH(ref SS, ref DD, BZ);
                    RegularWaveUtil.SINCOH(ref SC, ref DE, BD);
                    PFC = DD / DE;
                }

                // Dynamic part: WMAS·GRA·(H/2)·PFC·cos(phase), added to the hydrostatic part.
                PDYN = 0.5 * CmWAT.WMAS * CmWAT.GRA * H * PFC * FL;
                PEP = PCON + PDYN;
        }

        /// <summary>   Splits a member into current segments 
        /// </summary>
        public static void CURSEG(double WLEV, double[] X1, double[] X2, System.Collections.ArrayList CLEV, int NCPTS, 
            double[] SEGFAC, ref int ns)
        {
            // Depths below WLEV, positive downward when heights grow upward. SEGFAC[0..ns]
            // receives each piece's share of the member length, in order from X1 to X2. That makes
            // ns + 1 pieces, so SEGFAC needs NCPTS + 1 slots. Equal end depths leave a single
            // piece with SEGFAC[0] = 1.
            double ZSUB1 = -1.0 * (X1[2] - WLEV);
            double ZSUB2 = -1.0 * (X2[2] - WLEV);
            ns = 0;
            SEGFAC[ns] = 1.0;

            if (ZSUB1 < ZSUB2) 
            {
                ns = -1;
                // Levels are scanned in order. Levels no deeper than the shallow end are skipped,
                // and the scan stops at the first level no shallower than the deep end, so CLEV
                // must be ascending boxed doubles. Each split stores its cumulative fraction from
                // the shallow end.
                for (int k = 0; k < NCPTS; k++) 
                {    // 1341 
                    if ((double)CLEV[k] <= ZSUB1) continue;
                    if ((double)CLEV[k] < ZSUB2) 
                    {
                        ns = ns + 1;
                        SEGFAC[ns] = ((double)CLEV[k] - ZSUB1) / (ZSUB2 - ZSUB1);
                        continue;
                    }
                    break;
                }  //  end of loop 1341 
                // Differencing turns the cumulative fractions into piece lengths. For example,
                // depths 0 and 10 with levels 5 and 20 give 0.5 and then 1, which become pieces of
                // 0.5 and 0.5.
                ns = ns + 1;
                SEGFAC[ns] = 1.0;
                if (ns > 0)
                    for (int k = ns; k >= 1; k--)  SEGFAC[k] = SEGFAC[k] - SEGFAC[k - 1];
            } // ( ZSUB1 < ZSUB2)  
            else if (ZSUB1 > ZSUB2)
            {
                ns = -1;
                for (int k = 0; k < NCPTS; k++) 
                {   // 1342 
                    if ((double)CLEV[k] <= ZSUB2) continue;
                    if ((double)CLEV[k] < ZSUB1) 
                    {
                        ns = ns + 1;
                        SEGFAC[ns] = ((double)CLEV[k] - ZSUB2) / (ZSUB1 - ZSUB2);
                        continue;
                    }
                    break;
                }  //  end of loop 1342 
                ns = ns + 1;
                SEGFAC[ns] = 1.0;
                if (ns > 0) {
                    // Here the fractions were measured from X2, so after differencing the pieces
                    // are reversed to run from X1 to X2.
                    double[] SEGTE = new double[ns+1];
                    for (int k = ns; k >= 1; k--)  SEGFAC[k] = SEGFAC[k] - SEGFAC[k - 1];
                    for (int k = 0; k <= ns; k++)  SEGTE[ns - k] = SEGFAC[k];
                    for (int k = 0; k <= ns; k++) SEGFAC[k] = SEGTE[k];
                }
            }
        }
    }
}
