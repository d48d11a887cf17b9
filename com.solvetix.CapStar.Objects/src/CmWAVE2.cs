using System;

namespace com.solvetix.CapStar.Objects
{
    public class CmWAVE2
    {
        public static double CDSKIN;
        public static double CKMT;
        public static double CMET;
        public static double CADET;
        public static double CAAMET;
        public static double CAADET;
        public static int ICAT;
        public static int JCAT;
        public static int IEMT;

        public static void SET(double CME, double CADE, double CAAME, double CAADE, int ICA, int JCA)
        {
            CMET = CME;
            CADET = CADE;
            CAAMET = CAAME;
            CAADET = CAADE;
            ICAT = ICA;
            JCAT = JCA;
        }

        /// <summary>
        /// End-cap force along the member axis from added-mass and damping terms, using relative
        /// acceleration and velocity.
        /// </summary>
        public static void forcep(double[] UV, double[] UUVV, double[] VELG, double[] ACCG, double[] F, double[,] T, int IWAVE)
        {
            double SSU = 0.0;
            double SSUT = 0.0;
            double SSV = 0.0;
            double SSVT = 0.0;
            for (var I = 0; I < 3; I++)
            {
                SSU = SSU + T[0, I] * UV[I];
                SSUT = SSUT + T[0, I] * UUVV[I];
                SSV = SSV + T[0, I] * VELG[I];
                SSVT = SSVT + T[0, I] * ACCG[I];
            }
            var F3 = CAAMET * SSUT + CAADET * SSU - CAAMET * SSVT - CAADET * SSV;
            if (IWAVE == 1)
                F[0] = -F3;
            else if (IWAVE == 2)
            {
                for (var L = 0; L < 3; L++)
                    F[L] = -T[0, L] * F3;
            }
        }

        /// <summary>
        /// Force per length at one point: skin drag along the axis, Morison drag and inertia normal
        /// to it, and the optional IEMT terms.
        /// </summary>
        public static void forced(double[] UV, double[] UUVV, double[] VELG, double[] F, double[] DC, double[,] T, int IWAVE, double FACR)
        {
            var IEMW = new double[4];
            var UL = new double[4];
            var F1 = new double[4];
            var F2 = new double[4];
            for (var I = 0; I < 3; I++)
            {
                double SUM = 0.0;
                double SUL = 0.0;
                double SUT2 = 0.0;
                double SUT = 0.0;
                for (var K = 0; K < 3; K++)
                {
                    SUM = SUM + T[I, K] * CmIEMRWL.UVX[K];
                    SUL = SUL + T[I, K] * UV[K];
                    SUT2 = SUT2 + T[I, K] * UUVV[K];
                    SUT = SUT + T[I, K] * VELG[K];
                }
                IEMW[I] = SUM;
                UL[I] = SUL;
                F1[I] = SUT2;
                F2[I] = SUT;
            }
            //Force Components:  F force(I)/length for 2-D ;
            //                   F torque(I)/length for pin (I=0) and rotational(I>0) DOF's
            //        F(0) = Fx for Solution T as Direction Cosine Tensor
            //        F(1) = Fy for Solution T as Direction Cosine Tensor
            //        F(2) = Fz for Solution T as Direction Cosine Tensor
            //        F(0) = Torque in Element Coords for Solution T as Euler Angles
            //        F(1) = Torque in Element Coords for Solution T as Euler Angles
            //        F(2) = Torque in Element Coords for Solution T as Euler Angles
            //                     => Element Torque from Flat Plate Approx. The torque
            //                        is given by the integration of -z*T*X*WZ*W ... 
            //
            double TS = Math.Sqrt(UL[1] * UL[1] + UL[2] * UL[2]);
            // The value times its absolute value keeps the sign of the flow direction.
            F[0] = FACR * CDSKIN * UL[0] * Math.Abs(UL[0]);
            F[1] = 0;
            F[2] = 0;
            if (CmD3WAVE.IETYPE != 7)
            {
                F[1] = F[1] + FACR * (CmWAVE.CDT * UL[1] * TS + CmWAVE.CMT * F1[1]);
                F[2] = F[2] + FACR * CmWAVE.CDT * UL[2] * TS;
                F[2] = F[2] + FACR * CmWAVE.CMT * F1[2];
            }
            else
            {
                F[1] = F[1] + FACR * CmWAVE.CMT * F1[1];
                F[2] = F[2] + FACR * CmD3WAVE.CMT3D * F1[2];
                if (CmD3WAVE.ID3W == 1)
                {
                    if (TS > 0)
                        CmD3WAVE.D3WC07(F, UL, TS, FACR);
                }
                else
                {
                    F[1] = F[1] + FACR * CmWAVE.CDT * UL[1] * TS;
                    F[2] = F[2] + FACR * CmWAVE.CDT * UL[2] * TS;
                }
            }
            if (IEMT == 1)
            {
                F[1] = F[1] + FACR * (CMET * IEMW[1] - CADET * F2[1]);
                F[2] = F[2] + FACR * (CMET * IEMW[2] - CADET * F2[2]);
            }
            // For the 3D case the axial and normal components are rotated back to global axes.
            if (IWAVE == 2)
            {
                for (var K = 0; K < 3; K++)
                {
                    double SUM = 0.0;
                    for (var L = 0; L < 3; L++)
                        SUM = SUM + T[L, K] * F[L];
                    F2[K] = SUM;
                }
                F[0] = F2[0];
                F[1] = F2[1];
                F[2] = F2[2];
            }
        }
    }
}
