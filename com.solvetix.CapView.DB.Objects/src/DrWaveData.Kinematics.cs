using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The regular wave of a record: wave type codes, dispersion (wave number, celerity, length)
    /// and the surface elevation, by RegularWaveUtil and StreamFunction (part 008).
    /// </summary>
    public partial class DrWaveData
    {
        /// <summary>Wave type codes of WaveType (WaveData.AIRY_WAVE, STOKES_5TH_ORDER_WAVE, STREAM_FUNCTION_WAVE).</summary>
        public const int dr_NoWave = 0;
        public const int dr_WaveAIRY = AIRY_WAVE;
        public const int dr_WaveSty = STOKES_5TH_ORDER_WAVE;
        public const int dr_wavenl9th = 3;
        public const int dr_wavenl10th = 4;
        public const int dr_wavenlst = STREAM_FUNCTION_WAVE;
        public const int dr_Confoidal = 6;

        /// <summary>
        /// Current speed in the wave direction, set by the load case (not a column of the table).
        /// </summary>
        public double CurrentVelocity;

        /// <summary>
        /// Whether warnings may be shown while the waves are drawn (off during batch runs).
        /// </summary>
        public static bool WarningForDrawing = true;
        public static void SetWarningForDrawingFlag(bool flag)
        {
            WarningForDrawing = flag;
        }
        /// <summary>
        /// Sets the flag and returns the one it replaces, to be put back afterwards.
        /// </summary>
        public static bool SetNewAndGetOldWarningForDrawingFlag(bool flag)
        {
            bool old = WarningForDrawing;
            WarningForDrawing = flag;
            return old;
        }

        /// <summary>
        /// The name of the wave type for titles, e.g. "Airy Wave".
        /// </summary>
        public string GetWaveTypeTitle()
        {
            return GetRegularWaveTypeName();
        }

        /// <summary>
        /// The record's depth, or when it is 0 or less the load case water depth with surge.
        /// </summary>
        public double GetDepth(WaterData waterData)
        {
            if (Depth > 0 || waterData == null) return Depth;
            return waterData.GetWaterDepthWithSurge();
        }

        /// <summary>Wave length at the record's depth (deep water when the depth is 0 or less).</summary>
        public double GetWaveLength(double gravity)
        {
            return GetWaveLength(gravity, Depth);
        }

        /// <summary>
        /// Wave length 2π/k from the linear dispersion relation ω² = g·k·tanh(k·d) for the
        /// record's period; deep water (L = gT²/2π) when depth is 0 or less.
        /// </summary>
        public double GetWaveLength(double gravity, double depth)
        {
            double k = GetWaveNumber(Period, gravity, depth);
            return k > 0 ? 2.0 * Math.PI / k : 0.0;
        }

        /// <summary>Linear wave number for a period, gravity and depth, by Newton iteration.</summary>
        public static double GetWaveNumber(double period, double gravity, double depth)
        {
            if (period <= 0 || gravity <= 0) return 0;
            double omega = 2.0 * Math.PI / period;
            double k = omega * omega / gravity;
            if (depth <= 0) return k;
            for (int i = 0; i < 100; i++)
            {
                double t = Math.Tanh(k * depth);
                double f = gravity * k * t - omega * omega;
                double df = gravity * t + gravity * k * depth * (1.0 - t * t);
                double dk = f / df;
                k -= dk;
                if (Math.Abs(dk) < 1.0e-12 * k) break;
            }
            return k;
        }

        /// <summary>
        /// Solves the wave: waveNumber, waveCelerity and waveLength; for the stream function wave
        /// X, THETA and ETA get the coefficients and the surface from crest to trough, for the
        /// other types UVD gets the Stokes coefficients (UVD[0] the crest amplitude) and UFX the
        /// velocity amplitudes. tc gets the period seen at a fixed point with the current
        /// (T·(1 + U/c)). wlev is not needed by the solution and is kept for the callers. Returns
        /// false when the solution does not converge, or for a zero height, period or depth.
        /// </summary>
        public bool SetWaveProperties(double[] UVD, double[] UFX, ref double waveNumber, ref double waveCelerity,
            ref double waveLength, double wlev, double depth, double[] X, double[] THETA, double[] ETA, double gravity,
            ref double tc)
        {
            if (Height <= 0 || Period <= 0 || depth <= 0 || gravity <= 0) return false;
            double tol = Tolerance > 0 ? Tolerance : 1.0e-6;
            bool ok;
            if (WaveType == dr_wavenlst && X != null && THETA != null && ETA != null && THETA.Length > 1)
            {
                double eta0 = 0, eta1 = 0;
                ok = StreamFunction.SFMAIN1(ref tol, Iterations, Kmax, Norder, Nutoff, Height, Period, gravity, depth,
                    ref waveNumber, ref waveCelerity, ref waveLength, Nthts, ref eta0, ref eta1, X, THETA, ETA,
                    CurrentVelocity, false);
            }
            else
            {
                double[] yyy = UVD != null && UVD.Length > 0 ? UVD : new double[5];
                double[] ufx = UFX != null && UFX.Length > 0 ? UFX : new double[5];
                double bernc = 0;
                ok = RegularWaveUtil.SWVLGH(ref tol, Iterations, WaveType, Height, Period, depth, gravity, Math.PI,
                    ref waveNumber, yyy, ref waveLength, ref waveCelerity, ufx, ref bernc);
                if (waveNumber > 0) waveLength = 2.0 * Math.PI / waveNumber;
            }
            tc = waveCelerity != 0 ? Math.Abs(Period * (1.0 + CurrentVelocity / waveCelerity)) : Period;
            return ok && waveNumber > 0;
        }

        /// <summary>
        /// Surface elevation of the wave above the water surface given at the origin and time
        /// given: the wave is solved for its depth, or when that is 0 the depth down to the load
        /// case mud line. 0 when the wave cannot be solved.
        /// </summary>
        public double GetWaveSurfaceElevation(double time, double gravity, double waterSurfaceElevation)
        {
            double depth = Depth > 0 ? Depth : waterSurfaceElevation - DbScreen.LoadCaseWaterData.MudLineZElev;
            int nthts = Math.Max(2, Nthts);
            double[] uvd = new double[5], ufx = new double[5], x = new double[Math.Max(Norder, 1) + 2];
            double[] theta = new double[nthts], eta = new double[nthts];
            double k = 0, c = 0, l = 0, tc = 0;
            if (!SetWaveProperties(uvd, ufx, ref k, ref c, ref l, waterSurfaceElevation, depth, x, theta, eta, gravity, ref tc))
                return 0;
            return GetWaveSurfaceAboveMWL(uvd, k, c, depth, x, theta, eta, time, new double[3]);
        }

        /// <summary>
        /// Water pressure by Airy theory at elevation z, at the distance x along the wave and the
        /// time given: X the hydrostatic part rho·g·(wlev − z), Y the dynamic part
        /// rho·g·H/2·cosh(k(z − wlev + d))/cosh(k·d)·cos θ, Z their sum. The depth d is the
        /// record's, or the load case depth with surge.
        /// </summary>
        public Double3D GetWaterPressureForAiryWave(double wlev, double z, double waveNumber, double rhoG, double x, double time)
        {
            double d = GetDepth(DbScreen.LoadCaseWaterData);
            double hydrostatic = rhoG * (wlev - z);
            double dynamic = 0;
            if (waveNumber > 0 && Period > 0 && d > 0)
            {
                double omega = 2.0 * Math.PI / Period;
                double theta = waveNumber * (x + WaveStart) - omega * time;
                double kz = waveNumber * Math.Max(0.0, z - wlev + d);
                double kd = waveNumber * d;
                double ratio = kd > 300 ? Math.Exp(kz - kd) : Math.Cosh(kz) / Math.Cosh(kd);
                dynamic = rhoG * 0.5 * Height * ratio * Math.Cos(theta);
            }
            return new Double3D(hydrostatic, dynamic, hydrostatic + dynamic);
        }

        /// <summary>
        /// Surface elevation above the mean water level at COR (its plan position) and time, for
        /// the wave solved by SetWaveProperties.
        /// </summary>
        public double GetWaveSurfaceAboveMWL(double[] UVD, double waveNumber, double waveCelerity, double depth,
            double[] X, double[] THETA, double[] ETA, double time, double[] COR)
        {
            double distance = COR[0] * XDirection + COR[1] * YDirection;
            double xx = WaveStart - waveCelerity * time;
            return GetWaveSurface(WaveType, Height, distance, xx, UVD, waveNumber, 1.0, depth,
                THETA == null ? 0 : THETA.Length, X, THETA, ETA);
        }

        /// <summary>
        /// Surface elevation above the mean water level at distance along the wave direction, the
        /// phase θ = k·(distance + xx) (xx = wave start − celerity·time), times rampFactor. The
        /// stream function wave interpolates ETA over THETA (nthts points, crest to trough); the
        /// Stokes wave adds the second-order term to the Airy cosine.
        /// </summary>
        public static double GetWaveSurface(int waveType, double height, double distance, double xx,
            double[] stokesCoef, double waveNumber, double rampFactor, double depth, int nthts, double[] X,
            double[] THETA, double[] ETA)
        {
            double theta = waveNumber * (distance + xx);
            double a = 0.5 * height;
            double eta;
            if (waveType == dr_wavenlst && THETA != null && ETA != null && nthts > 1)
            {
                int n = Math.Min(nthts, Math.Min(THETA.Length, ETA.Length)) - 1;
                double t = Math.Abs(Math.IEEERemainder(theta, 2.0 * Math.PI));
                eta = ETA[n];
                for (int i = 1; i <= n; i++)
                {
                    if (t <= THETA[i])
                    {
                        double r = THETA[i] > THETA[i - 1] ? (t - THETA[i - 1]) / (THETA[i] - THETA[i - 1]) : 0;
                        eta = ETA[i - 1] + r * (ETA[i] - ETA[i - 1]);
                        break;
                    }
                }
            }
            else if (waveType == dr_WaveSty && depth > 0 && waveNumber > 0)
            {
                double kd = waveNumber * depth;
                double s = Math.Sinh(kd);
                double c2 = kd < 20 ? Math.Cosh(kd) * (2.0 + Math.Cosh(2.0 * kd)) / (4.0 * s * s * s) : 0.5;
                eta = a * Math.Cos(theta) + waveNumber * a * a * c2 * Math.Cos(2.0 * theta);
            }
            else
                eta = a * Math.Cos(theta);
            return eta * rampFactor;
        }
    }
}
