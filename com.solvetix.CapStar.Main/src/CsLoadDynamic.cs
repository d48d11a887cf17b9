/* CsLoadDynamic.cs
 * */
using System;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Static class CsLoadDynamic
    /// </summary>
    public class CsLoadDynamic
    {
        #region "Constructors"
        public CsLoadDynamic() { }
        #endregion "Constructors"
        #region "Methods"


        /// <summary>
        /// EFFL must hold NEQ+1 entries. Only entries with positive LIST are cleared; the others
        /// keep their previous contents, and each displacement record's scaled contribution is
        /// added on top at its equation number.
        /// </summary>
        public static void meffl(double[] EFFL, int[] LIST,
            int NEQ, InpDynConstStep iDyn)
        {
            for (int i = 0; i < NEQ; i++)
            {
                if (LIST[i] > 0)
                {
                    EFFL[i] = 0.0;
                }
            }


            foreach (ApplyRecord ai in ((InpDyn)iDyn).ApplyDisplacementList)
            {

                Double2DArray ra = (Double2DArray)CMDyn.DynamicDisplacementList[ai.RecordNumber];
                // Record time is the global time shifted by the record's own offset; GetDy
                // receives this time and the time one step DT earlier.
                double time = CM0.TIME + ai.RecordTimeAtStepZero;
                double grndY = ra.GetDy(time, time - ((InpDyn)iDyn).DT);
                int dof = ai.EquationNo;
                EFFL[dof] += grndY * ai.ScaleFactor;
            }
            EFFL[NEQ] = 0.0;
        }

        public static void interr(double[,] T, double[,] G, int NREC,
            ref double GAX, double TINT, double TIM, double DT, ref int INTGER, int MNDIP, int ISTF,
            InpDyn iDyn
            )
        {

            // AA, BB and C carry values between the passes. One pass leaves GAX as the
            // acceleration at TIM and BB as 0. With KSD 1 a second pass at TIM-DT leaves BB as the
            // acceleration at TIM and GAX as its change over the step. Example: 3 at TIM and 1 at
            // TIM-DT give BB 3 and GAX 2.
            double AA = 0.0;
            double BB = 0.0;
            double C = -1;
            int KS = 1;
            int J = 0;
            double TIME = TIM;
            // Only the last record column, NREC-1, is read.
            int KR = NREC - 1;

            //   ADJUST THE TIME.
            if (iDyn.KSD == 1) {
                KS = 2;
            }
            
            
            for (int IST = 1; IST <= KS; IST++)
	        {
                J = INTGER;
                // DEFINE THE ACCELERATION VALUE AT THE BEGINNING
		        // OF THE DELTA T TIME STEP.
                GAX = 0.0;
		        // Row 2 of T acts as the start time and row 1 as the end time: a TIME equal to
		        // either takes the stored G, and outside that span GAX stays 0.
		        double TIMEC = TIME - T[2, KR];
                if (TIMEC == 0.0)
                {
                    GAX = G[2, KR];
                }
                else if (TIMEC > 0.0)
                {
                    double TIMEB = TIME - T[1, KR];
                    if (TIMEB == 0.0)
                    {
                        GAX = G[1, KR];
                    }
                    else if (TIMEB < 0.0)
                    {
                        if (TINT == 0)
                        {
                            double RATIO;
                            // Scans forward from the saved row J for the first tabulated time
                            // greater than TIME, so rows J-2 and J-1 bracket it. If none is found,
                            // J keeps its starting value.
                            for (int L = J; L <= MNDIP; ++L)
                            {
                                if (T[L-1, KR] > TIME)
                                {
                                    J = L;
                                    break;
                                }
                            }
                            // LINEAR INTERPOLATION
                            RATIO = (TIME - T[J-2, KR]) / (T [J-1, KR] - T [J-2, KR]);
                            GAX = RATIO * G[J-1, KR] +  (1.0 - RATIO) * G[J-2, KR];
                        }
                        else
                        {
                            // TINT != 0.
                            //adjust j for possible larger tint.
                            J = (int) Math.Floor(TIME / TINT) + 3;

                            // INTERPOLATE LINEARLY

                            double RATIO = (TIME - T[J-1, KR]) / (T[J, KR] - T[J-1, KR]);
                            // With equal spacing TINT the bracketing rows are computed directly:
                            // TINT 0.01 and TIME 0.025 give J 5, so rows 4 and 5 are interpolated.
                            GAX = RATIO * G[J, KR] + (1.0 - RATIO) * G[J-1, KR];
                        }
                    }
                }
		        TIME -= DT;
		        GAX = (AA - GAX) * C;
		        C = -C;
		        BB = AA;
		        AA = GAX;
	        }// for IST



	        /*  Update acceleration INTGER for ISTF = 1 implicit one step.
	        The INTGER  is updated at the start of the time step or at
		     the start of the next increment for ISTF = 1. */
            if (ISTF == 0 || iDyn.KSD == 1)
            {
		        // The search start is kept for the next call only for ISTF 0 or KSD 1, taken from
		        // the last pass.
		        INTGER = J;
            }
            
	        if (iDyn.DELTA != 0.0)
            {
                // Example continuing the values above: 3 - 0.5*2 = 2 for DELTA 0.5. With a single
                // pass BB is 0, so GAX becomes -DELTA times the acceleration.
                GAX = BB - iDyn.DELTA * GAX;
            }
	
	        return;
        }

        /// <summary>
        /// EFFL starts as RVEC, loses mass times ground acceleration, and gains the scaled force
        /// records. EFNORM is its norm. RU adds inertial terms plus RI, RV and RZ. EFFL and RU need
        /// NEQ+1 entries.
        /// </summary>
        public static void efflod(double[] EFFL, double[] RVEC, 
            double[] RI, double[] RV, double[] RZ, double[] RU,
            int[] LIST, int[] IMUG, double[] FM, double[] VEL, double[] ACC,
            ref double EFNORM, double TIME, int ISTF, int[] INT, 
            InpDyn iDyn) 
        {

            int NEQ = CM0.NEQ;


            for (int i = 0; i < NEQ; ++i)
            {
                EFFL[i] = RVEC[i];
            }

            // GROUND MOTION
            foreach (ApplyRecord ai in iDyn.ApplyGroundMotionList)
            {
                // Records with a negative number are passed over.
                if (ai.RecordNumber < 0)
                {
                    continue;   // the data index.
                }

                // Direction is shifted by 2 to match the IMUG codes; only equations with LIST <= 0
                // and a matching IMUG receive -FM times the ground acceleration.
                int dof = ai.Direction + 2;
                Double2DArray ra = (Double2DArray)CMDyn.GroundMotionList[ai.RecordNumber];
                double time = TIME + ai.RecordTimeAtStepZero;
                double grndY = ra.GetY(time) * ai.ScaleFactor;


                // A zero ground value would change nothing, so the scan over all NEQ equations is
                // skipped.
                if (grndY == 0.0)
                {
                    continue;       // no contribution
                }
                for (int jk = 0; jk < NEQ; ++jk)
                {
                    if (LIST[jk] <= 0 && IMUG[jk] == dof)
                    {
                        EFFL[jk] -= FM[jk] * grndY;
                    }
                }
            }


            // FORCE 

            foreach(ApplyRecord ai in iDyn.ApplyForceRecordList) 
            {
                int dof = ai.EquationNo;
                if (dof < 0)
                {
                    continue;
                }


                double time = TIME + ai.RecordTimeAtStepZero;

                Double2DArray ra = (Double2DArray)CMDyn.DynamicForceList[ai.RecordNumber];
                double forceY = ra.GetY(time);

                // Force records are scaled by their own factor and by CAPFAC.
                EFFL[dof] += forceY * ai.ScaleFactor * CmCAPS.CAPFAC;
            }
            // add y dot, ydotdot one.



            double fac = CmINTCON.C5 + CmINTCON.C7 * iDyn.DAMPM;
            // fac and fac1 combine the integration constants with mass damping DAMPM; they weight
            // velocity and acceleration in the inertial term.
            double fac1 = CmINTCON.C6 + CmINTCON.C8 * iDyn.DAMPM;
            double efnrm2 = 0.0;

            for (int i = 0; i < NEQ; ++i) 
            {
                int ig = IMUG[i];
                double VALUE = EFFL[i];
                // The norm is accumulated before the inertial term, so EFNORM covers only the
                // RVEC, ground and force parts.
                efnrm2 += VALUE * VALUE;
                // Equations with IMUG 1 get no inertial term. EFFL itself is never changed by this
                // term; only RU receives it.
                if (ig != 1)
                {
                    VALUE += FM[i] * (VEL[i] * fac + ACC[i] * fac1);
                }
                RU[i] = VALUE + RI[i] + RV[i] + RZ[i];
            }

            EFNORM = Math.Sqrt(efnrm2);
            EFFL[NEQ] = 0;
            RU[NEQ] = 0;
        }

        #endregion "Methods"


    }// end of CsLoadDynamic class

}// end of namespace
