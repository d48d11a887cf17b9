using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Regular wave kinematics by linear (Airy) theory: dispersion relation, particle velocity and
    /// acceleration with Wheeler stretching, and the current profile added below the surface.
    /// Elevations are global Z (up), depths are measured down from the water level.
    /// </summary>
    public static class RegularWaveUtil
    {
        /// <summary>
        /// Solves ω² = g·k·tanh(k·d) by Newton iteration for the wave number BETAW; CEL = ω/k.
        /// YYY[0] and UVD[0] get the crest amplitude and the velocity amplitude at the surface.
        /// Returns false when the iteration does not reach TOL, which then holds the last change.
        /// </summary>
        public static bool SWVLGH(ref double TOL, int KSTOK, int IWTY, double H, double WT, double D, double GRA,
            double PI, ref double BETAW, double[] YYY, ref double EJ, ref double CEL, double[] UVD, ref double BERNC)
        {
            double omega = 2.0 * PI / WT;
            double k = omega * omega / GRA;
            double tol = TOL > 0.0 ? TOL : 1.0e-10;
            double change = 1.0;
            for (int it = 0; it < 100 && Math.Abs(change) > tol * k; it++)
            {
                double t = Math.Tanh(k * D);
                double f = GRA * k * t - omega * omega;
                double df = GRA * t + GRA * k * D * (1.0 - t * t);
                change = f / df;
                k -= change;
            }
            BETAW = k;
            CEL = omega / k;
            YYY[0] = 0.5 * H;
            UVD[0] = 0.5 * H * omega / Math.Tanh(k * D);
            // EJ: the wave length 2π/k (CapStar discards it; CapView's wave views read it).
            EJ = 2.0 * Math.PI / k;
            BERNC = 0.0;
            bool ok = Math.Abs(change) <= tol * k;
            TOL = Math.Abs(change);
            return ok;
        }

        /// <summary>
        /// Linear (Airy) wave number k and length L of a wave of height H and period T in water
        /// of depth D, by SWVLGH; false when the iteration does not reach TOL.
        /// </summary>
        public static bool ComputeAiryWave(double TOL, int ITER, double H, double T, double D, double GRA,
            ref double k, ref double L)
        {
            double tol = TOL, cel = 0, bernc = 0;
            double[] yyy = new double[5], uvd = new double[5];
            bool ok = SWVLGH(ref tol, ITER, 1, H, T, D, GRA, Math.PI, ref k, yyy, ref L, ref cel, uvd, ref bernc);
            return ok && k > 0;
        }

        /// <summary>
        /// A linear component a·cos(k·x − ω·t + φ) at the distance x as X·cos(ω·t) − Y·sin(ω·t):
        /// X = a·cos(k·x + φ), Y = −a·sin(k·x + φ), a = H/2.
        /// </summary>
        public static Double2D GetCosSinLeadingFactors(double k, double H, double phase, double x)
        {
            double a = 0.5 * H, theta = k * x + phase;
            return new Double2D(a * Math.Cos(theta), -a * Math.Sin(theta));
        }

        /// <summary>
        /// Surface elevation WLEV + H/2·cos(k·(WSTART − CEL·t)) at the origin for the NPTS times
        /// from TSTART by DT into X and Y[i, 0]; CREST and TROUGH are raised and lowered to the
        /// highest and lowest.
        /// </summary>
        public static void Profile(double WLEV, double WSTART, double H, double TSTART, double DT, int NPTS,
            double k, double CEL, ref double CREST, ref double TROUGH, double[] X, double[,] Y)
        {
            Profile(new double[] { 0.5 * H }, WLEV, WSTART, TSTART, DT, NPTS, k, CEL, ref CREST, ref TROUGH, X, Y);
        }

        /// <summary>
        /// The same for a Stokes wave: the harmonics YYY[n−1]·cos(n·θ) of SWVLGH's coefficients.
        /// </summary>
        public static void Stoke5Profile(double[] YYY, double WLEV, double WSTART, double TSTART, double DT, int NPTS,
            double k, double CEL, ref double CREST, ref double TROUGH, double[] X, double[,] Y)
        {
            Profile(YYY, WLEV, WSTART, TSTART, DT, NPTS, k, CEL, ref CREST, ref TROUGH, X, Y);
        }

        private static void Profile(double[] harmonics, double WLEV, double WSTART, double TSTART, double DT, int NPTS,
            double k, double CEL, ref double CREST, ref double TROUGH, double[] X, double[,] Y)
        {
            for (int i = 0; i < NPTS && i < X.Length; i++)
            {
                X[i] = TSTART + i * DT;
                double theta = k * (WSTART - CEL * X[i]);
                double eta = 0.0;
                for (int n = 0; n < harmonics.Length; n++) eta += harmonics[n] * Math.Cos((n + 1) * theta);
                Y[i, 0] = WLEV + eta;
                if (Y[i, 0] > CREST) CREST = Y[i, 0];
                if (Y[i, 0] < TROUGH) TROUGH = Y[i, 0];
            }
        }

        /// <summary>
        /// Surface elevation of one linear wave component: amplitude·cos(k·x + phase), x the
        /// distance along the wave direction already moved by the celerity.
        /// </summary>
        public static double GetFreeSurfaceHeight(double amplitude, double x, double phase, double waveNumber)
        {
            return amplitude * Math.Cos(waveNumber * x + phase);
        }

        /// <summary>
        /// Particle velocity WVEL and acceleration WACC of a regular wave at COR and TIME, as
        /// CapView's wave views call it: the stream function wave (type 5) by
        /// StreamFunction.SFUNUV with the tabulated X, THETA and ETA, the other types by AIRYUV.
        /// CUTLEV: points below get zero. STRETCH 1: Wheeler stretching. A current (NVELCT &gt; 0)
        /// is taken from the depths VELVER and velocities VELMAG. The remaining arguments (start
        /// phase, design factor, weighting, useWyy/wyy) are accepted and not used here.
        /// </summary>
        public static void WAVEUV(double[] COR, double TIME, double[] WVEL, double[] WACC, int WAVETYPE, double CUTLEV,
            int STARTPHASE, int USTRETCH, double PERIOD, double WAVENUMBER, double WSTART, double[] DIRS, double H,
            double WLEV, double DEPTH, int STRETCH, double TOTALTIME, double DSGN, int UVWEIGHT, int NVELCT,
            double WAVELENGTH, ArrayList VELVER, ArrayList VELMAG, double CEL, double[] UVD, int NORDER, int NTHTS,
            double[] X, double[] THETA, double[] ETA, bool USEWYY, double WYY)
        {
            int kurr = NVELCT > 0 ? 1 : 0;
            if (WAVETYPE == 5 && X != null && THETA != null && ETA != null)
                StreamFunction.SFUNUV(COR, TIME, CUTLEV, 1, WVEL, WACC, 0, PERIOD, WAVENUMBER, WSTART, DIRS, H, WLEV,
                    DEPTH, STRETCH, PERIOD, 1.0, kurr, 0, WAVELENGTH, VELVER, VELMAG, CEL, NORDER,
                    Math.Min(NTHTS, THETA.Length) - 1, X, THETA, ETA);
            else
                AIRYUV(COR, TIME, CUTLEV, 1, WVEL, WACC, 0, PERIOD, WAVENUMBER, WSTART, DIRS, H, WLEV, DEPTH, STRETCH,
                    PERIOD, 1.0, kurr, 0, WAVELENGTH, VELVER, VELMAG, false, 0.0);
        }

        public static void SINCOH(ref double S, ref double C, double X)
        {
            S = Math.Sinh(X);
            C = Math.Cosh(X);
        }

        /// <summary>
        /// Adds the current at depth YY, interpolated linearly in the profile (depths CLEV with
        /// Double3D velocities CVEL); beyond the profile the nearest value is used.
        /// </summary>
        public static void AddCurrentVelocity(double YY, double[] UV, ArrayList CLEV, ArrayList CVEL)
        {
            if (CLEV == null || CVEL == null || CLEV.Count == 0) return;
            int n = CLEV.Count;
            Double3D v;
            if (YY <= (double)CLEV[0]) v = (Double3D)CVEL[0];
            else if (YY >= (double)CLEV[n - 1]) v = (Double3D)CVEL[n - 1];
            else
            {
                int k = 1;
                while ((double)CLEV[k] < YY) k++;
                double r = (YY - (double)CLEV[k - 1]) / ((double)CLEV[k] - (double)CLEV[k - 1]);
                v = new Double3D((Double3D)CVEL[k - 1], (Double3D)CVEL[k], r);
            }
            UV[0] += v.X;
            UV[1] += v.Y;
            UV[2] += v.Z;
        }

        /// <summary>
        /// Airy particle velocity UV and, for NFK ≠ 0, acceleration UUVV at COR and TIME.
        /// Points above the wave surface or below CUTLEV get zero.
        /// </summary>
        public static void AIRYUV(double[] COR, double TIME, double CUTLEV, int NFK, double[] UV, double[] UUVV, int INDWC,
            double WTS, double BETAW, double WSTR, double[] WDCS, double H, double WLEV, double D, int ISTH, double WT,
            double SFKINE, int KURR, int isthc, double wlambda, ArrayList CLEV, ArrayList CVEL, bool IFBSTRUCTURE, double odd)
        {
            double omega = 2.0 * Math.PI / WT;
            double[] b = new double[2];
            b[1] = 0.5 * H * omega / (BETAW * Math.Sinh(BETAW * D));
            Kinematics(COR, TIME, CUTLEV, NFK, UV, UUVV, BETAW, omega / BETAW, WSTR, WDCS, WLEV, D, ISTH, SFKINE, b, 1,
                0.5 * H * Math.Cos(Phase(COR, TIME, BETAW, omega / BETAW, WSTR, WDCS)));
            if (KURR == 1) AddCurrentVelocity(WLEV - COR[2], UV, CLEV, CVEL);
        }

        internal static double Phase(double[] COR, double TIME, double k, double cel, double WSTR, double[] WDCS)
        {
            double x = WSTR + COR[0] * WDCS[0] + COR[1] * WDCS[1] + COR[2] * WDCS[2];
            return k * (x - cel * TIME);
        }

        /// <summary>
        /// Velocities of the stream function ψ = Σ b[n]·sinh(n·k·z)·cos(n·θ), z from the sea bed,
        /// θ = k(x − c·t); eta is the local surface elevation above WLEV.
        /// </summary>
        internal static void Kinematics(double[] COR, double TIME, double CUTLEV, int NFK, double[] UV, double[] UUVV,
            double k, double cel, double WSTR, double[] WDCS, double WLEV, double D, int ISTH, double SFKINE,
            double[] b, int order, double eta)
        {
            for (int i = 0; i < 3; i++)
            {
                UV[i] = 0.0;
                if (UUVV != null) UUVV[i] = 0.0;
            }
            double zb = D + (COR[2] - WLEV);
            if (COR[2] > WLEV + eta || COR[2] < CUTLEV || zb < 0.0) return;
            if (ISTH == 1) zb = zb * D / (D + eta); // Wheeler stretching

            double theta = Phase(COR, TIME, k, cel, WSTR, WDCS);
            double omega = k * cel;
            double u = 0.0, w = 0.0, du = 0.0, dw = 0.0;
            for (int n = 1; n <= order; n++)
            {
                double nk = n * k;
                u += b[n] * nk * Math.Cosh(nk * zb) * Math.Cos(n * theta);
                w += b[n] * nk * Math.Sinh(nk * zb) * Math.Sin(n * theta);
                du += b[n] * nk * n * omega * Math.Cosh(nk * zb) * Math.Sin(n * theta);
                dw += -b[n] * nk * n * omega * Math.Sinh(nk * zb) * Math.Cos(n * theta);
            }
            double f = SFKINE > 0.0 ? SFKINE : 1.0;
            double hl = Math.Sqrt(WDCS[0] * WDCS[0] + WDCS[1] * WDCS[1]);
            double hx = hl > 0.0 ? WDCS[0] / hl : 1.0, hy = hl > 0.0 ? WDCS[1] / hl : 0.0;
            UV[0] = f * u * hx;
            UV[1] = f * u * hy;
            UV[2] = f * w;
            if (NFK != 0 && UUVV != null)
            {
                UUVV[0] = f * du * hx;
                UUVV[1] = f * du * hy;
                UUVV[2] = f * dw;
            }
        }
    }

    /// <summary>
    /// Stream function wave: the first-order solution of the stream function problem (the
    /// Airy wave, Doppler-shifted by the current UC), with the surface tabulated at NTHTS+1
    /// phase points from crest (θ = 0) to trough (θ = π). X[0] holds the celerity, X[n] the
    /// stream function coefficients.
    /// </summary>
    public static class StreamFunction
    {
        public static void SFMAIN(ref double WTOL, int KSTOK, int KMAX, int NORDER, int NUTOFF, double H, double WT,
            double GRA, double D, ref double BETAW, ref double CEL, ref int NN, int NTHTS, double[] X, double[,] XF1,
            double[,] XF2, ref double UC, double[] THETA, double[] ETA, ref double DTHETA, ref double QBAR,
            ref double CHCG, bool EXTFOU)
        {
            double omega = 2.0 * Math.PI / WT;
            double k = omega * omega / GRA;
            double tol = WTOL > 0.0 ? WTOL : 1.0e-10;
            double change = 1.0;
            int it;
            // (ω − k·UC)² = g·k·tanh(k·d)
            for (it = 0; it < Math.Max(KMAX, 100) && Math.Abs(change) > tol * k; it++)
            {
                double t = Math.Tanh(k * D);
                double s = Math.Sqrt(GRA * k * t);
                double f = k * UC + s - omega;
                double ds = GRA * (t + k * D * (1.0 - t * t)) / (2.0 * s);
                change = f / (UC + ds);
                k -= change;
            }
            WTOL = Math.Abs(change);
            BETAW = k;
            CEL = omega / k;
            double sigma = omega - k * UC;
            NN = NORDER;
            for (int n = 0; n < X.Length; n++) X[n] = 0.0;
            X[0] = CEL;
            X[1] = 0.5 * H * sigma / (k * Math.Sinh(k * D));
            DTHETA = Math.PI / NTHTS;
            for (int i = 0; i <= NTHTS && i < THETA.Length; i++)
            {
                THETA[i] = i * DTHETA;
                ETA[i] = 0.5 * H * Math.Cos(THETA[i]);
            }
            QBAR = UC * D;
            CHCG = 0.0;
        }

        /// <summary>
        /// SFMAIN as CapView's wave views call it: THETA and ETA hold NTHTS phase points (crest to
        /// trough), WLEN gets the wave length, ETA0 and ETA1 the crest and trough elevations, UC
        /// is the current. Returns false when the dispersion iteration did not reach TOL.
        /// </summary>
        public static bool SFMAIN1(ref double TOL, int KSTOK, int KMAX, int NORDER, int NUTOFF, double H, double WT,
            double GRA, double D, ref double BETAW, ref double CEL, ref double WLEN, int NTHTS, ref double ETA0,
            ref double ETA1, double[] X, double[] THETA, double[] ETA, double UC, bool EXTFOU)
        {
            double tol = TOL > 0.0 ? TOL : 1.0e-10;
            double wtol = tol;
            int nn = 0;
            double dtheta = 0, qbar = 0, chcg = 0;
            int n = Math.Max(1, Math.Min(NTHTS, Math.Min(THETA.Length, ETA.Length)) - 1);
            SFMAIN(ref wtol, KSTOK, KMAX, NORDER, NUTOFF, H, WT, GRA, D, ref BETAW, ref CEL, ref nn, n, X, null, null,
                ref UC, THETA, ETA, ref dtheta, ref qbar, ref chcg, EXTFOU);
            WLEN = BETAW > 0.0 ? 2.0 * Math.PI / BETAW : 0.0;
            ETA0 = ETA[0];
            ETA1 = ETA[n];
            bool ok = wtol <= tol * Math.Max(BETAW, 1.0e-12);
            TOL = wtol;
            return ok;
        }

        /// <summary>
        /// Surface elevation at COR and TIME, interpolated in the tabulated ETA.
        /// </summary>
        public static double SFUNWS(double TIME, double[] COR, double WLEV, double WSTR, double[] WDCS, double BETAW,
            double CEL, double D, int NTHTS, double[] X, double[] THETA, double[] ETA)
        {
            return WLEV + Elevation(RegularWaveUtil.Phase(COR, TIME, BETAW, CEL, WSTR, WDCS), NTHTS, THETA, ETA);
        }

        public static void SFUNUV(double[] COR, double TIME, double CUTLEV, int NFK, double[] UV, double[] UUVV, int INDWC,
            double WTS, double BETAW, double WSTR, double[] WDCS, double H, double WLEV, double D, int ISTH, double WT,
            double SFKINE, int KURR, int isthc, double wlambda, ArrayList CLEV, ArrayList CVEL, double CEL, int NORDER,
            int NTHTS, double[] X, double[] THETA, double[] ETA)
        {
            double eta = Elevation(RegularWaveUtil.Phase(COR, TIME, BETAW, CEL, WSTR, WDCS), NTHTS, THETA, ETA);
            RegularWaveUtil.Kinematics(COR, TIME, CUTLEV, NFK, UV, UUVV, BETAW, CEL, WSTR, WDCS, WLEV, D, ISTH, SFKINE,
                X, Math.Min(NORDER, X.Length - 1), eta);
            if (KURR == 1) RegularWaveUtil.AddCurrentVelocity(WLEV - COR[2], UV, CLEV, CVEL);
        }

        /// <summary>
        /// Surface elevation at the origin (SFUNWS) for the NPTS times from TSTART by DT into X and
        /// Y[i, 0]; CREST and TROUGH are raised and lowered to the highest and lowest.
        /// </summary>
        public static void Profile(double[] WDCS, double WLEV, double WSTR, double BETAW, int NTHTS, double CEL, double D,
            double[] X, double TSTART, double DT, int NPTS, double[] THETA, double[] ETA, ref double CREST,
            ref double TROUGH, double[] T, double[,] Y)
        {
            double[] origin = new double[3];
            for (int i = 0; i < NPTS && i < T.Length; i++)
            {
                T[i] = TSTART + i * DT;
                Y[i, 0] = SFUNWS(T[i], origin, WLEV, WSTR, WDCS, BETAW, CEL, D, NTHTS, X, THETA, ETA);
                if (Y[i, 0] > CREST) CREST = Y[i, 0];
                if (Y[i, 0] < TROUGH) TROUGH = Y[i, 0];
            }
        }

        /// <summary>
        /// Weight of a regular wave embedded in an irregular sea at time t, its crest at
        /// peakTime: 1 within half a period of the crest, going to 0 over the next period by a
        /// cosine taper.
        /// </summary>
        public static double GetScaleFactorForEmbeddedWave(double t, double peakTime, double period)
        {
            if (period <= 0) return 0.0;
            double s = Math.Abs(t - peakTime) - 0.5 * period;
            if (s <= 0) return 1.0;
            if (s >= period) return 0.0;
            return 0.5 * (1.0 + Math.Cos(Math.PI * s / period));
        }

        private static double Elevation(double theta, int NTHTS, double[] THETA, double[] ETA)
        {
            double t = Math.Abs(Math.IEEERemainder(theta, 2.0 * Math.PI));
            int n = Math.Min(NTHTS, THETA.Length - 1);
            if (n <= 0) return ETA[0];
            for (int i = 1; i <= n; i++)
            {
                if (t <= THETA[i])
                {
                    double r = (t - THETA[i - 1]) / (THETA[i] - THETA[i - 1]);
                    return ETA[i - 1] + r * (ETA[i] - ETA[i - 1]);
                }
            }
            return ETA[n];
        }
    }
}
