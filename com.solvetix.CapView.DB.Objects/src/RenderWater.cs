/*
 * Builds the renderable water-surface mesh and fills the inherited PNsList with panels for a flat
 * plane, a regular wave, an irregular wave (single- or multi-directional), or a regular crest
 * blended into an irregular sea. SetRegularWave loads the wave parameters, calls Set to size the
 * solver work arrays, then RegularWave to solve waveNumber1, waveLength1 and waveCelerity.
 * CreatePanels is the per-frame entry point: it clears PNsList, picks a generator from WaveType
 * and WaveSelection, and falls back to CreatePanels4FlatSurface when nothing was drawn. The strip
 * generators sample elevations into the shared zCoors buffer, then join neighbouring samples into
 * rotated quads whose alpha follows elevation.
 */
using System;
using System.Collections;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.Rendering;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class RenderWater : RenderBase
    {
        /// <summary>
        /// Gravitational acceleration passed to both regular-wave solvers; 32.2 is the value in
        /// feet per second squared, which matches the "in ft" notes further down.
        /// </summary>
        private const double Gravity = 32.2;
        /// <summary>
        /// Largest alpha swing that elevation can add to or take from the base alpha; each
        /// generator clamps it so the alpha stays within 0..255.
        /// </summary>
        const int AlphaAmp = 50;

        /// <summary>
        /// While true, CreatePanels returns at once without clearing PNsList, so the previous
        /// frame's panels stay.
        /// </summary>
        public bool NoData = true;

        /// <summary>
        /// Base z of every generated surface; SetRegularWave also uses it with mudLineElev to
        /// derive Depth when none is given.
        /// </summary>
        public double waterSrufaceElev;
        public double mudLineElev;

        /// <summary>
        /// A negative value disables all wave drawing in CreatePanels and makes RegularWave fail.
        /// </summary>
        public int WaveType = -1;
        public int WaveSelection; //-1 for not valid, 0 for none, 1 for irregular wave, 2 for regular wave.

        public double Depth;
        public double WaveStart;

        public double RampTime;
        public double Height;
        public double Period;  // in seconds

        public double Tolerance = 0.001;
        public int Iterations = 20;
        public double XDirection = 1;
        public double YDirection = 1;

        public double waveNumber1;
        /// <summary>
        /// Overwritten by RegularWave's solvers; CreatePanels4RegularWave derives its sample
        /// spacing from it.
        /// </summary>
        public double waveLength1 = 1.0e9;

        private double waveCelerity;
        private double CurrentVelocity;

        /// <summary>
        /// Components for the irregular sea; the runtime type of the first element decides the
        /// multi-directional or the single-direction path.
        /// </summary>
        public System.Collections.ArrayList IrrWaveComps1;
        public System.Collections.ArrayList WaveNumbers = new System.Collections.ArrayList();
        /// <summary>
        /// Elevation scale for the irregular part only, applied through GetRampFactor and
        /// irrRampFactor.
        /// </summary>
        public double IrrWaveHeightSF = 1;

        public double waveNumber2;
        /// <summary>
        /// Only read here; one hundredth of it sets the sample spacing of the irregular and the
        /// blended generators.
        /// </summary>
        public double waveLength2 = 1.0e9;
        /// <summary>
        /// When positive, and Period is positive, GetFreeSurfaceHeight blends a regular crest into
        /// the irregular sea around this time.
        /// </summary>
        public double RegWaveCrestTime;

        public RenderWater(string filePath) : base(filePath) {
        }

        /// <summary>
        /// Copies the current velocity and the solver orders, then grows X to Norder+2 and
        /// THETA/ETA to Nthts; arrays are never shrunk, so Norder 9 needs 11 entries and the
        /// default 13 is kept.
        /// </summary>
        public void Set(DrWaveData wd)
        {
            CurrentVelocity = wd.CurrentVelocity;
            Norder = wd.Norder;
            Nthts = wd.Nthts;

            if (X.Length < Norder + 2)
                X = new double[Norder + 2];

            if (THETA.Length < Nthts)
            {
                THETA = new double[Nthts];
                ETA = new double[Nthts];
            }
        }
        protected override string TextFileFirstName()
        {
            return "water";
        }

        /// <summary>
        /// Order matters: Set must run before RegularWave so the stream-function arrays are large
        /// enough, and waterSrufaceElev and mudLineElev must already be set for the depth fallback.
        /// </summary>
        public void SetRegularWave(DrWaveData waveData)
        {
            XDirection = waveData.XDirection;
            YDirection = waveData.YDirection;
            WaveStart = waveData.WaveStart;

            Period = waveData.Period;
            Height = waveData.Height;

            Iterations = waveData.Iterations;
            Tolerance = waveData.Tolerance;
            Depth = waveData.Depth;
            Set(waveData);
            // A non-positive depth in the input is replaced by the surface elevation minus the mud
            // line.
            if (Depth <= 0)
                Depth = waterSrufaceElev - mudLineElev;

            WaveType = waveData.WaveType;
            RegularWave(waveData.WaveType);
        }
        /// <summary>
        /// Returns false and leaves the solved fields untouched for a non-positive depth, a
        /// negative type, the listed unsupported types, or a height or period too small to solve;
        /// otherwise it fills waveNumber1, waveLength1 and waveCelerity and returns true without
        /// inspecting solver convergence.
        /// </summary>
        public bool RegularWave(int waveType)
        {
            if (Depth <= 0 || waveType < 0) return false;

            if (waveType == DrWaveData.dr_wavenl9th || waveType == DrWaveData.dr_wavenl10th
                || waveType == DrWaveData.dr_Confoidal || waveType == DrWaveData.dr_NoWave)
                return false;

            if (Height < 0.001 || Period < 0.01) return false;

            // Tolerance is passed by ref, so a local copy keeps the field from being changed by
            // the solver.
            double tol = Tolerance;
            // Stream-function solution for the nonlinear type; every other accepted type goes
            // through SWVLGH with stokesCoef.
            if (waveType == DrWaveData.dr_wavenlst)
            {
                double del1 = 0;
                double eta1 = 0;
                StreamFunction.SFMAIN1(ref tol, Iterations, Kmax, Norder, Nutoff, Height, Period, Gravity, Depth,
                    ref waveNumber1, ref waveCelerity, ref waveLength1, Nthts, ref del1, ref eta1,
                    X, THETA, ETA, CurrentVelocity, false);
            }
            else
            {
                double[] vail = new double[5];
                double aa = 0;
                RegularWaveUtil.SWVLGH(ref tol, Iterations, waveType, Height, Period, Depth,
                  Gravity, Math.PI, ref waveNumber1, stokesCoef,
                  ref waveLength1, ref waveCelerity, vail, ref aa);
            }

            return true;
        }

        /// <summary>
        /// Defaults for the stream-function solver; THETA and ETA hold 38 entries so the default
        /// Nthts of 37 fits.
        /// </summary>
        int Kmax = 20;
        double[] X = new double[13];
        double[] THETA = new double[38];
        double[] ETA = new double[38];
        int Nthts = 37;
        int Norder = 9;
        int Nutoff = 1;
        double[] stokesCoef = new double[5];

        /// <summary>
        /// Elevation buffer shared by the three strip generators and reused across frames; it is
        /// reallocated only when the sample count changes.
        /// </summary>
        double[] zCoors;
        /// <summary>
        /// Draws a unidirectional regular wave as a strip of quads across the wave direction;
        /// returns false before adding any panel when the wave is unsolved or the strip would have
        /// no divisions.
        /// </summary>
        public bool CreatePanels4RegularWave(double currentTime, double waterSurfaceSize,
            int color, Vector3 center, float sizeHalf, int cullType, double waterTrans, Double3D mgShift)
        {
            if (waveNumber1 <= 0)
                return false;
            TexturedType = noTexture;

            int noDiv = 100;
            // With k = 2π/L this equals L/Period, the phase speed; for L = 200 and T = 10, k ≈
            // 0.0314 and omegaTime = 20, so xx moves 20 units per second of currentTime.
            double omegaTime = 2 * Math.PI / (Period * waveNumber1);
            double dd = waveLength1 / noDiv;
            double xx = WaveStart - omegaTime * currentTime;

            double rampFactor = 1;
            // Linear start-up ramp; RampTime 10 at currentTime 2.5 gives 0.25.
            if (RampTime > 0 && RampTime > currentTime)
                rampFactor = currentTime / RampTime;

            double distance = 0;
            double width2 = waterSurfaceSize * sizeHalf;
            double width = width2 * 2;
            // Example: size 100 and sizeHalf 0.5 give width2 50 and width 100; with L = 200 the
            // first dd is 2, so nodiv is 50, capped at 200.
            int nodiv = (int)(width / dd);
            const int MaxDiv = 200;
            if (nodiv > MaxDiv)
                nodiv = MaxDiv;
            else if (nodiv <= 0)
                return false;

            // Spacing recomputed so the nodiv steps span the full width exactly.
            dd = width / nodiv;

            Double3D[] pn = new Double3D[4];

            // Integer division centres the samples; with nodiv 50 they run from -25·dd to +24·dd.
            distance = -dd * (nodiv / 2);
            if (zCoors == null || zCoors.Length != nodiv)
                zCoors = new double[nodiv];
            if (zCoors.Length == 0)
                return false;
            zCoors[0] = DrWaveData.GetWaveSurface(
                     WaveType, Height, distance, xx, stokesCoef, waveNumber1, rampFactor,
                Depth, Nthts, X, THETA,ETA);

            // The peak magnitude used for alpha scaling is taken from samples 1 onward; zCoors[0]
            // is not included.
            double zMaxAmp = 0;
            double z1 = 0;
            for (int i = 1; i < nodiv; i++)
            {
                distance += dd;
                z1 = DrWaveData.GetWaveSurface(WaveType, Height, distance, xx, stokesCoef,
                    waveNumber1, rampFactor, Depth, Nthts, X,
                    THETA, ETA);
                if (zMaxAmp < Math.Abs(z1))
                    zMaxAmp = Math.Abs(z1);
                zCoors[i] = z1;
            }

            // The first edge of the strip is built at the first sample, at +width2 and -width2,
            // and rotated to the wave direction.
            distance = -dd * (nodiv / 2);
            z1 = waterSrufaceElev + zCoors[0];
            pn[0] = new Double3D(distance, width2, z1);
            Rotate(pn[0], XDirection, YDirection);
            pn[1] = new Double3D(distance, -width2, z1);
            Rotate(pn[1], XDirection, YDirection);

            // pn[2] and pn[3] are placeholders that the loop overwrites; they are allocated here
            // so the Set calls at the end of each iteration have objects to copy into.
            pn[2] = new Double3D(distance + dd, -width2, z1);
            pn[3] = new Double3D(distance + dd, width2, z1);

            Color color1 = Color.FromArgb(color);
            // Base alpha from the transparency percentage: waterTrans 30 gives 178, 0 gives 255
            // (iAmp then clamps to 0), and 90 gives 25 (iAmp clamps to 25).
            int adjustCol = (int)(255.0 * (100 - waterTrans) / 100.0);
            int c = adjustCol;
            int iAmp = AlphaAmp;

            if (adjustCol + iAmp > 255)
                iAmp = 255 - adjustCol;
            if (adjustCol - iAmp < 0)
                iAmp = adjustCol;

            Color c1 = Color.FromArgb(c, color1);

            Color c2 = c1;

            for (int i = 1; i < nodiv; i++)
            {
                c = adjustCol;
                z1 = zCoors[i];

                if (zMaxAmp > 0)
                    c -= (int)(z1 / zMaxAmp * iAmp);
                distance += dd;

                c2 = Color.FromArgb(c, color1);
                z1 += waterSrufaceElev;
                pn[2].Z = z1;
                pn[2].X = distance;
                pn[2].Y = -width2;
                pn[3].Z = z1;
                pn[3].X = distance;
                pn[3].Y = width2;

                Rotate(pn[2], XDirection, YDirection);
                Rotate(pn[3], XDirection, YDirection);
                // The shift is applied after rotation, so it acts in world axes; on the first quad
                // all four corners are shifted, and after that only the new trailing edge, because
                // pn[0] and pn[1] are copied from corners that were already shifted.
                if (mgShift != null)
                {
                    for (int j = (i == 1 ? 0 : 2); j < 4; j++)
                        pn[j] += mgShift;
                }

                // Emits one quad with c1 on the leading edge and c2 on the trailing edge.
                PanelPlate.GetPositionNormalsFromPlate(pn, 0, c1.ToArgb(), c2.ToArgb(), cullType, PNsList, 0);

                // The trailing edge becomes the next leading edge by value copy: pn[0] takes the
                // +width2 corner and pn[1] the -width2 corner.
                pn[0].Set(pn[3]);
                pn[1].Set(pn[2]);
                c1 = c2;
            }
            return true;
        }

        /// <summary>
        /// Same time ramp as the regular path, multiplied by IrrWaveHeightSF so it scales irregular
        /// elevations only.
        /// </summary>
        private double GetRampFactor(double currentTime)
        {
            double rampFactor = 1;
            if (RampTime > 0 && RampTime > currentTime)
                rampFactor = currentTime / RampTime;
            rampFactor *= IrrWaveHeightSF;

            return rampFactor;
        }

        /// <summary>
        /// Divisions for a span, at one hundredth of waveLength2 each; waveLength2 300 and length
        /// 100 give 33, a non-positive spacing falls back to 200, and 0 means nothing can be drawn.
        /// </summary>
        public int GetNoOfDivision(double length)
        {
            double dd = waveLength2 / 100;
            int nodiv = 200;
            if (dd > 0)
                nodiv = (int)(length / dd);
            const int MaxDiv = 200;
            if (nodiv > MaxDiv)
                nodiv = MaxDiv;
            else if (nodiv <= 0)
                return 0;
            return nodiv;
        }
        /// <summary>
        /// Returns false before adding any panel when there are no components or no divisions;
        /// otherwise it hands the shared ramp, spacing and half-width to the multi- or
        /// single-direction builder.
        /// </summary>
        public bool CreatePanels4IrrgularWave(double currentTime, double waterSurfaceSize,
            int color, Vector3 center, float sizeHalf, int cullType, double waterTrans, Double3D mgShift)
        {
            if (IrrWaveComps1 == null || IrrWaveComps1.Count == 0)
              return false;
            TexturedType = noTexture;

            double rampFactor = GetRampFactor(currentTime);

            double width2 = waterSurfaceSize * sizeHalf;
            double width = width2 * 2;

            int nodiv = GetNoOfDivision(width);
            if (nodiv <= 0)
              return false;

            double dd = width / nodiv;
            if (IrrWaveComps1[0] is IrregMultiDirWaveComp)
            {
                return CreatePanels4IrrgularWaveMD(currentTime, color, center, cullType, waterTrans
                    , mgShift, rampFactor, dd, nodiv, width2);
            }
            return CreatePanels4IrrgularWaveSD(currentTime, color, center, cullType, waterTrans
                , mgShift, rampFactor, dd, nodiv, width2);
        }

        /// <summary>
        /// Grid of surface nodes reused across frames; it is reallocated only when it holds fewer
        /// than nodiv² elements, so a larger grid from an earlier frame is kept and only its first
        /// nodiv rows and columns are used.
        /// </summary>
        Double3D[,] surfCoors = null;
        /// <summary>
        /// Builds a full nodiv × nodiv grid in unrotated x-y, because direction is handled inside
        /// GetFreeSurfaceHeightMD rather than by Rotate, then emits one quad per grid cell.
        /// </summary>
        public bool CreatePanels4IrrgularWaveMD(double currentTime,
            int color, Vector3 center, int cullType, double waterTrans, Double3D mgShift,
            double rampFactor, double dd, int nodiv, double width2)
        {
            if (surfCoors == null || surfCoors.Length < nodiv * nodiv)
                surfCoors = new Double3D[nodiv, nodiv];
            double z1 = 0;
            double zMaxAmp = 0;

            Double2D xy = new Double2D();
            for (int i = 0; i < nodiv; i++)
            {
                xy.X = -width2 + i * dd;
                for (int j = 0; j < nodiv; j++)
                {
                    xy.Y = -width2 + j * dd;
                    z1 = ScreenWaveSurface.GetFreeSurfaceHeightMD(
                        IrrWaveComps1,
                        xy, WaveNumbers,
                        currentTime, XDirection, YDirection) * rampFactor;

                    if (zMaxAmp < Math.Abs(z1))
                        zMaxAmp = Math.Abs(z1);

                    surfCoors[i, j] = new Double3D(xy.X, xy.Y, z1 + waterSrufaceElev);
                }
            }
            Double3D[] pn = new Double3D[4];

            int adjustCol = (int)(255.0 * (100 - waterTrans) / 100.0);
            int[] pnCol = new int[4];
            int iAmp = AlphaAmp;
            if (adjustCol + iAmp > 255)
                iAmp = 255 - adjustCol;
            if (adjustCol - iAmp < 0)
                iAmp = adjustCol;

            Color color1 = Color.FromArgb(color);
            Color[] colors = new Color[4];

            for (int i = 1; i < nodiv; i++)
            {
                int i0 = i - 1;
                for (int j = 1; j < nodiv; j++)
                {
                    int j0 = j - 1;

                    // The corners go around each cell in the same order every time, so all quads
                    // share one winding for culling.
                    pn[0] = surfCoors[i0, j];
                    pn[1] = surfCoors[i0, j0];
                    pn[2] = surfCoors[i, j0];
                    pn[3] = surfCoors[i, j];
                    for (int k = 0; k < 4; k++)
                    {
                        pnCol[k] = adjustCol;
                        if (zMaxAmp > 0)
                            pnCol[k] -= (int)((pn[k].Z - waterSrufaceElev) / zMaxAmp * iAmp);

                        colors[k] = Color.FromArgb(pnCol[k], color1);
                    }
                    // Corners are read fresh from the grid for each cell and are not carried over,
                    // so all four are shifted every time.
                    if (mgShift != null)
                    {
                      for (int k = 0; k < 4; k++)
                      {
                        pn[k] += mgShift;
                      }
                    }


                    PanelPlate.GetPositionNormalsFromPlate(pn[0], pn[1], pn[2], pn[3], 0,
                        colors[0].ToArgb(),
                        colors[1].ToArgb(),
                        colors[2].ToArgb(),
                        colors[3].ToArgb(),
                        cullType, PNsList, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Same strip scheme as CreatePanels4RegularWave, but elevations come from the irregular
        /// components sampled along the unrotated x axis before each edge is rotated.
        /// </summary>
        bool CreatePanels4IrrgularWaveSD(double currentTime,
            int color, Vector3 center, int cullType, double waterTrans, Double3D mgShift,
            double rampFactor, double dd, int nodiv, double width2)
        {
            if (zCoors == null || zCoors.Length != nodiv)
                zCoors = new double[nodiv];

            // Samples start at -dd·(nodiv/2) by integer division, as in the regular strip.
            double loc = -dd * (nodiv / 2);
            double loc1 = loc;
            zCoors[0] = ScreenWaveSurface.GetFreeSurfaceHeight(IrrWaveComps1,
                loc1, WaveNumbers, currentTime) * rampFactor;

            double zAmp = 0;
            double zMaxAmp = 0;
            for (int i = 1; i < nodiv; i++)
            {
                loc1 += dd;
                zAmp = ScreenWaveSurface.GetFreeSurfaceHeight(IrrWaveComps1,
                    loc1, WaveNumbers, currentTime) * rampFactor;

                if (zMaxAmp < Math.Abs(zAmp))
                    zMaxAmp = Math.Abs(zAmp);
                zCoors[i] = zAmp;
            }

            Double3D[] pn = new Double3D[4];

            loc1 = loc;
            zAmp = waterSrufaceElev + zCoors[0];
            pn[0] = new Double3D(loc1, width2, zAmp);
            Rotate(pn[0], XDirection, YDirection);
            pn[1] = new Double3D(loc1, -width2, zAmp);
            Rotate(pn[1], XDirection, YDirection);

            pn[2] = new Double3D(loc1 + dd, -width2, zAmp);
            pn[3] = new Double3D(loc1 + dd, width2, zAmp);

            int adjustCol = (int)(255.0 * (100 - waterTrans) / 100.0);
            int c = adjustCol;
            int iAmp = AlphaAmp;
            if (adjustCol + iAmp > 255)
                iAmp = 255 - adjustCol;
            if (adjustCol - iAmp < 0)
                iAmp = adjustCol;

            Color color1 = Color.FromArgb(color);
            Color c1 = Color.FromArgb(c, color1);
            Color c2 = c1;

            for (int i = 1; i < nodiv; i++)
            {
                loc1 += dd;
                c = adjustCol;
                zAmp = zCoors[i];

                if (zMaxAmp > 0)
                    c -= (int)(zAmp / zMaxAmp * iAmp);
                c2 = Color.FromArgb(c, color1);
                zAmp += waterSrufaceElev;
                pn[2].Z = zAmp;
                pn[2].X = loc1;
                pn[2].Y = -width2;
                pn[3].Z = zAmp;
                pn[3].X = loc1;
                pn[3].Y = width2;

                Rotate(pn[2], XDirection, YDirection);
                Rotate(pn[3], XDirection, YDirection);
                if (mgShift != null)
                {
                    for (int j = (i == 1 ? 0 : 2); j < 4; j++)
                        pn[j] += mgShift;
                }

                PanelPlate.GetPositionNormalsFromPlate(pn, 0, c1.ToArgb(), c2.ToArgb(), cullType, PNsList, 0);

                pn[0].Set(pn[3]);
                pn[1].Set(pn[2]);
                c1 = c2;
            }
            return true;
        }

        /// <summary>
        /// Mixes a regular-wave elevation (weight factor2) with the irregular-sea elevation (weight
        /// 1 - factor2) around RegWaveCrestTime; without a crest time or period, factor2 stays 0
        /// and the result is the irregular sea alone.
        /// </summary>
        double GetFreeSurfaceHeight(System.Collections.ArrayList waveComps,
            double distance, System.Collections.ArrayList waveNumbers, double currentTime,
            double rampFactor2, int wType, double height, double offset,
            double[] stokesCoef, double waveNumber,
            double velocity1, double rampFactor1, double depth, int nthts, double[] X,
            double[] THETA, double[] ETA)
        {
            double time2,
            factor2;

            double zAmp1, zAmp2;

            factor2 = 0;
            time2 = 0;

            if (Period > 0 && RegWaveCrestTime > 0)
            {
                // velocity1 receives omegaTime, the phase speed, so this is the time until the
                // crest reaches the point, measured from currentTime.
                double dif = (offset + distance) / velocity1 + RegWaveCrestTime - currentTime;
                time2 = offset;
                double rr = Math.Abs(dif / Period);
                // Weight by time offset in periods: up to 0.5 gives 1, 0.5 to 0.75 falls linearly
                // (rr 0.6 gives 0.6), and 0.75 or more gives 0.
                if (rr >= 0.75) factor2 = 0;
                else if (rr > 0.5)
                    factor2 = 3.0 - rr / 0.25;
                else
                    factor2 = 1;
            }

            zAmp1 = 0;
            zAmp2 = 0;
            // Each part is evaluated only when its weight is non-zero.
            if (factor2 > 0)
                zAmp1 = DrWaveData.GetWaveSurface(wType, Height, distance, time2, stokesCoef, waveNumber1, rampFactor1,
                       Depth, Nthts, X, THETA,ETA);
            if (factor2 < 1)
                zAmp2 = ScreenWaveSurface.GetFreeSurfaceHeight(
                IrrWaveComps1,
                              distance, WaveNumbers, currentTime) * rampFactor2; //in ft

            return zAmp1 * factor2 + zAmp2 * (1 - factor2);
        }

        /// <summary>
        /// Used for WaveSelection 2: samples the blend from GetFreeSurfaceHeight along a strip,
        /// with spacing taken from waveLength2 and phase from waveNumber1, then builds quads as the
        /// other strip generators do.
        /// </summary>
        public bool CreatePanels4NonlinearWave(double currentTime, double waterSurfaceSize,
            int color, Vector3 center, float sizeHalf, int cullType, double waterTrans, Double3D mgShift)
        {
            int wType = DrWaveData.dr_wavenlst; //5 
            TexturedType = noTexture;

            double rampFactor = 1;
            if (RampTime > 0 && RampTime > currentTime)
                rampFactor = currentTime / RampTime;

            // Only the irregular part takes IrrWaveHeightSF; the regular part uses the plain ramp.
            double irrRampFactor = rampFactor * IrrWaveHeightSF; //input is in ft

            double width2 = waterSurfaceSize * sizeHalf;

            double width = width2 * 2;

            // Returns false here, before any panel or buffer is touched, when no regular wave has
            // been solved.
            if (waveNumber1 <= 0)
                return false;
            double omegaTime = 2 * Math.PI / (Period * waveNumber1);
            double xx = WaveStart - omegaTime * currentTime;

            double dd = waveLength2 / 100;
            int nodiv = 200;
            if (dd > 0)
                nodiv = (int)(width / dd);
            const int MaxDiv = 200;
            if (nodiv > MaxDiv)
                nodiv = MaxDiv;
            else if (nodiv <= 0)
                return false;
            // Spacing recomputed so the nodiv steps span the full width exactly.
            dd = width / nodiv;
            double loc = -dd * (nodiv / 2);
            double loc1 = loc;

            if (zCoors == null || zCoors.Length != nodiv)
                zCoors = new double[nodiv];

            zCoors[0] = GetFreeSurfaceHeight(IrrWaveComps1,
                loc1, WaveNumbers, currentTime, irrRampFactor, wType,
                Height, xx, stokesCoef, waveNumber1, omegaTime,
                rampFactor, Depth, Nthts, X, THETA, ETA);

            double zAmp = 0;
            double zMaxAmp = 0;
            for (int i = 1; i < nodiv; i++)
            {
                loc1 += dd;
                zAmp = GetFreeSurfaceHeight(IrrWaveComps1,
                    loc1, WaveNumbers, currentTime, irrRampFactor, DrWaveData.dr_wavenlst,
                    Height, xx, stokesCoef, waveNumber1, omegaTime,
                    rampFactor, Depth, Nthts, X, THETA, ETA);

                if (zMaxAmp < Math.Abs(zAmp))
                    zMaxAmp = Math.Abs(zAmp);
                zCoors[i] = zAmp;
            }

            Double3D[] pn = new Double3D[4];

            loc1 = loc;
            zAmp = waterSrufaceElev + zCoors[0];
            pn[0] = new Double3D(loc1, width2, zAmp);
            Rotate(pn[0], XDirection, YDirection);
            pn[1] = new Double3D(loc1, -width2, zAmp);
            Rotate(pn[1], XDirection, YDirection);

            pn[2] = new Double3D(loc1 + dd, -width2, zAmp);
            pn[3] = new Double3D(loc1 + dd, width2, zAmp);

            int adjustCol = (int)(255.0 * (100 - waterTrans) / 100.0);
            int c = adjustCol;
            int iAmp = AlphaAmp;

            if (adjustCol + iAmp > 255)
                iAmp = 255 - adjustCol;
            if (adjustCol - iAmp < 0)
                iAmp = adjustCol;

            Color color1 = Color.FromArgb(color);
            Color c1 = Color.FromArgb(c, color1);

            Color c2 = c1;

            for (int i = 1; i < nodiv; i++)
            {
                loc1 += dd;
                c = adjustCol;
                zAmp = zCoors[i];

                if (zMaxAmp > 0)
                    c -= (int)(zAmp / zMaxAmp * iAmp);
                c2 = Color.FromArgb(c, color1);
                zAmp += waterSrufaceElev;
                pn[2].Z = zAmp;
                pn[2].X = loc1;
                pn[2].Y = -width2;
                pn[3].Z = zAmp;
                pn[3].X = loc1;
                pn[3].Y = width2;

                Rotate(pn[2], XDirection, YDirection);
                Rotate(pn[3], XDirection, YDirection);
                if(mgShift != null)
                {
                    for (int j = (i == 1 ? 0 : 2); j < 4; j++)
                        pn[j] += mgShift;
                }

                PanelPlate.GetPositionNormalsFromPlate(pn, 0, c1.ToArgb(), c2.ToArgb(), cullType, PNsList, 0);

                pn[0].Set(pn[3]);
                pn[1].Set(pn[2]);
                c1 = c2;
            }
            return true;
        }

        #region Wave common procedures
        /// <summary>
        /// Rotate Counter ClockWise
        /// </summary>
        /// <param name="node"></param>
        /// <param name="xDir"></param>
        /// <param name="yDir"></param>
        private void Rotate(Double3D node, double xDir, double yDir)
        {
            // Treats (xDir, yDir) as cosine and sine of the heading; it is a pure rotation only
            // for unit vectors, and with the defaults (1, 1) the point (1, 0) maps to (1, 1).
            double x = node.X * xDir - node.Y * yDir;
            double y = node.X * yDir + node.Y * xDir;
            node.X = x;
            node.Y = y;
        }
        #endregion
        /// <summary>
        /// Wave types handled by the single regular-wave generator.
        /// </summary>
        public bool IsRegularWave()
        {
            return WaveType == DrWaveData.dr_WaveSty ||
                    WaveType == DrWaveData.dr_WaveAIRY ||
                    WaveType == DrWaveData.dr_wavenlst;
        }
        /// <summary>
        /// True when a wave type is set and either an irregular or regular selection is made or the
        /// type itself is regular.
        /// </summary>
        public bool IsWaveLoadApplied()
        {
            return (WaveType >= 0 &&
                (WaveSelection == 1 || WaveSelection == 2 || IsRegularWave()));
        }

        /// <summary>
        /// Each generator returns false before adding any panel, so when the fallback plane is
        /// drawn it never overlaps wave panels. WaveSelection 2 is checked before IsRegularWave, so
        /// the blended path takes priority, and a currentTime of zero or less always gives the flat
        /// plane.
        /// </summary>
        public void CreatePanels(double currentTime, double waterSurfaceSize,
              int color, Vector3 center, float sizeHalf, int cullType, double waterTrans)
        {
            if (NoData) return;

            PNsList.Clear();

            bool canDraw = false;
            Double3D mgShift = null;
            if (currentTime > 0)
            {
              // The ground-displacement shift is computed only when currentTime is positive; the
              // flat plane drawn at time zero gets no shift.
              if (DbScreen.IsCurrentGroundDisplacementsAmplified())
                mgShift = DbScreen.CurrentGroundDisplacements * DbScreen.GetGmAmplificationFactors();
              if (WaveType >= 0)
                {
                    lighting = true;
                    if (WaveSelection == 2) //regular
                    {
                        canDraw = CreatePanels4NonlinearWave(currentTime, waterSurfaceSize,
                              color, center, sizeHalf, cullType, waterTrans, mgShift);
                    }

                    else if (IsRegularWave())
                    {

                        canDraw = CreatePanels4RegularWave(currentTime, waterSurfaceSize,
                              color, center, sizeHalf, cullType, waterTrans, mgShift);
                    }
                    else if (WaveSelection == 1) //irregular
                        canDraw = CreatePanels4IrrgularWave(currentTime, waterSurfaceSize,
                        color, center, sizeHalf, cullType, waterTrans, mgShift);
                }
            }

            if (!canDraw)
                CreatePanels4FlatSurface(waterSurfaceSize, color, center, sizeHalf, cullType, mgShift);
        }

        /// <summary>
        /// Draws one square of half-size sizeHalf·waterSurfaceSize around center at the base
        /// elevation. Every wave generator sets TexturedType to noTexture, so after any wave
        /// attempt this plane takes the lit, single-colour branch.
        /// </summary>
        public bool CreatePanels4FlatSurface(double waterSurfaceSize,
            int color, Vector3 center, float sizeHalf, int cullType, Double3D mgShift)
        {
            Double3D[] pn = new Double3D[4];

            double size = sizeHalf * waterSurfaceSize;
            pn[0] = new Double3D(center.X + size, center.Y + size, waterSrufaceElev);
            pn[1] = new Double3D(center.X - size, center.Y + size, waterSrufaceElev);
            pn[2] = new Double3D(center.X - size, center.Y - size, waterSrufaceElev);
            pn[3] = new Double3D(center.X + size, center.Y - size, waterSrufaceElev);

            if (mgShift != null)
            {
                for (int i = 0; i < 4; i++)
                    pn[i] += mgShift;
            }

            if (TexturedType == noTexture)
            {
                lighting = true;
                PanelPlate.GetPositionNormalsFromPlate(pn, 0, color, cullType, PNsList, 0);
            }
            else if (TexturedType == uTexture)
            {
                lighting = false;
                ArrayList vert = PanelPlate.GetPositionTexturedForPlate(pn[0], pn[1], pn[2], pn[3]);
                // The textured plane is stored as a triangle strip with lighting off.
                PNsList.Add(vert, PrimitiveType.TriangleStrip);
            }
            else
            {
                lighting = false;

                // Any other texture type uses coloured, textured vertices with the same colour on
                // both halves.
                PanelPlate.GetPositionColorTexturedForPlate(pn[0], pn[1], pn[2], pn[3], 0,
                   color, color, cullType, PNsList);
            }
            return true;
        }

    }
}
