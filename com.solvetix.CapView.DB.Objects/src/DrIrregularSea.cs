using System;
using System.Collections;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// An IrregularSea record of the IrregularSea table; its spectra and wave components are kept in their own tables.
    /// </summary>
    public class DrIrregularSea : IrregularSea, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "Depth", "Cutoff", "Tolerance", "Iterations", "Type", "StretchCode", "BlockType", "DirectionX", "DirectionY", "DirectionZ", "MinFrequency", "MaxFrequency", "FrequencyInc", "WindVelocity", "FetchInFt", "ISeed", "GenerationType", "QualificationType", "Hs", "Tp", "Gamma", "Hs2", "Tp2", "Lambda2", "TimeMaxOccurs", "WaveDurtion", "TimeInterval", "TargetWaveHeight", "WaveHeightTolRatio", "CrestToHmaxMin", "CrestToHmaxMax", "NoOfWaveComponents" };

        public DrIrregularSea() : base() { }
        public DrIrregularSea(IrregularSea o) : base(o)
        {
            DrIrregularSea d = o as DrIrregularSea;
            if (d != null)
            {
                WaveHeightScaleFactor = d.WaveHeightScaleFactor;
                RegWave = d.RegWave;
            }
        }

        /// <summary>
        /// Scale on the wave heights set by the load case (not a column of the table).
        /// </summary>
        public double WaveHeightScaleFactor = 1.0;
        /// <summary>
        /// The nonlinear (regular) wave embedded in this sea for display, or null.
        /// </summary>
        public DrWaveNonlinear RegWave;

        /// <summary>
        /// Takes a copy of the nonlinear wave whose crest is embedded in this sea.
        /// </summary>
        public void SetRegWave(WaveNonlinear w)
        {
            RegWave = w == null ? null : new DrWaveNonlinear(w);
        }
        public DrIrregularSea(DataRow dr) { SetFrom(dr); }
        public DrIrregularSea(string[] strs) { SetFrom(strs); }

        #region Wave components
        /// <summary>
        /// The wave components of the sea (copies), with the gravity of the load case.
        /// </summary>
        public ArrayList GenerateAndGetWaveComponents()
        {
            return GenerateAndGetWaveComponents(DbScreen.LoadCaseWaterData.GetGravity());
        }
        /// <summary>
        /// The wave components of the sea (copies) by its Type: those given (one or several
        /// directions), or generated with the phases of its seed from a spectrum: for
        /// PM_SPECTRA by GenerationType 0 Pierson-Moskowitz from the wind velocity, 1 JONSWAP
        /// from the wind velocity and fetch, 2 Pierson-Moskowitz from Hs and Tp, 3 JONSWAP from
        /// Hs, Tp and Gamma, 4 Ochi-Hubble; for USER_SPECTRA the user's spectrum over the
        /// frequency range. Null when the type is unknown.
        /// </summary>
        public ArrayList GenerateAndGetWaveComponents(double gravity)
        {
            switch (Type)
            {
                case WAVE_COMPONENTS:
                    return IrregWaveComponent.New(WaveComps);
                case MULTI_DIR_WAVE_COMPONENTS:
                    return IrregMultiDirWaveComp.New1(MDWaveComps);
                case USER_SPECTRA:
                    SortedList heights = new SortedList();
                    for (double f = MinFrequency; FrequencyInc > 0 && f <= MaxFrequency + FrequencyInc / 2; f += FrequencyInc)
                    {
                        double h = IrregWaveSpectra.GetWaveHeight(UserSpectra, f, FrequencyInc);
                        if (f > 0 && h > 0) heights[f] = h;
                    }
                    return ScreenWaveSurface.SetPhaseAngle(heights, ISeed);
                case PM_SPECTRA:
                    switch (GenerationType)
                    {
                        case 0:
                            return ScreenWaveSurface.GetPiersonMoskowitzSpectrumHeight(WindVelocity, MinFrequency, MaxFrequency,
                                FrequencyInc, gravity, ISeed);
                        case 1:
                            return ScreenWaveSurface.GetJonswapSpectrumHeight(WindVelocity, FetchInFt, MinFrequency, MaxFrequency,
                                FrequencyInc, gravity, ISeed);
                        case 2:
                            // Tp = Tz/0.71037, as the Pierson-Moskowitz (Hs, Tp) dialog takes it.
                            return ScreenWaveSurface.GetPiersonMoskowitzSpectrumHeightFromHs(Name, Hs, Tp * .71037, ISeed,
                                NoOfWaveComponents, QualificationType, TargetWaveHeight, WaveHeightTolRatio, TimeInterval,
                                WaveDurtion, TimeMaxOccurs, CrestToHmaxMin, CrestToHmaxMax);
                        case 3:
                            return ScreenWaveSurface.GetJonswapSpectrumHeightFromHs(Name, Hs, Tp, Gamma, ISeed,
                                NoOfWaveComponents, QualificationType, TargetWaveHeight, WaveHeightTolRatio, TimeInterval,
                                WaveDurtion, TimeMaxOccurs, CrestToHmaxMin, CrestToHmaxMax);
                        default:
                            return ScreenWaveSurface.GetOchiHubbleSpectrumHeightFromHs(Name, Hs, Tp, Gamma, Hs2, Tp2, Lambda2, ISeed,
                                NoOfWaveComponents, QualificationType, TargetWaveHeight, WaveHeightTolRatio, TimeInterval,
                                WaveDurtion, TimeMaxOccurs, CrestToHmaxMin, CrestToHmaxMax, GetMinCutOffPeriod(), GetMaxCutOffPeriod());
                    }
            }
            return null;
        }
        /// <summary>
        /// The sea's depth, or when it is 0 or less the water depth with surge.
        /// </summary>
        public double GetWaterDepth(WaterData waterData)
        {
            return Depth > 0 ? Depth : waterData.GetWaterDepthWithSurge();
        }
        /// <summary>
        /// The linear wave numbers of the components in water of the depth given; null when one
        /// does not converge.
        /// </summary>
        private ArrayList GetWaveNumbers(ArrayList comps, double depth, double gravity)
        {
            ArrayList ks = new ArrayList();
            foreach (IrregWaveComponent c in comps)
            {
                double k = 0, l = 0;
                if (!RegularWaveUtil.ComputeAiryWave(Tolerance, Iterations, c.Height, c.Period, depth, gravity, ref k, ref l)) return null;
                ks.Add(k);
            }
            return ks;
        }
        /// <summary>
        /// Wave numbers (waveNumbers) and velocity amplitudes at the mean water level times the
        /// kinematic factor of the wave load (velocityAmplitudes) of the components, for
        /// GetIrrWaveVelAcc, and the length of the longest component. False when there are no
        /// components or one does not converge.
        /// </summary>
        public bool SetIrregularWaveParameters(ArrayList comps, DrWaveLoad waveLoad, WaterData waterData, double waterLevel,
            double gravity, ArrayList waveNumbers, ArrayList velocityAmplitudes, ref double longestWaveLength)
        {
            waveNumbers.Clear();
            velocityAmplitudes.Clear();
            if (comps == null || comps.Count == 0) return false;
            double depth = GetWaterDepth(waterData);
            ArrayList ks = GetWaveNumbers(comps, depth, gravity);
            if (ks == null || depth <= 0) return false;
            double sf = waveLoad == null ? 1.0 : waveLoad.KinematicSF;
            longestWaveLength = 0;
            for (int i = 0; i < comps.Count; i++)
            {
                IrregWaveComponent c = (IrregWaveComponent)comps[i];
                double k = (double)ks[i];
                double omega = 2.0 * Math.PI / c.Period;
                waveNumbers.Add(k);
                velocityAmplitudes.Add(sf * 0.5 * c.Height * omega / Math.Tanh(k * depth));
                longestWaveLength = Math.Max(longestWaveLength, 2.0 * Math.PI / k);
            }
            return true;
        }
        /// <summary>
        /// Particle velocity (first three) and acceleration (last three) of the components at COR
        /// and time, by linear theory along X: COR[0] the distance along the wave, COR[2] the
        /// elevation; wlev the mean water level, eta the surface above it there. Stretching by
        /// stretchCode: 1 Wheeler, 0 linear extrapolation above the mean level. Zero above the
        /// surface or below the sea bed.
        /// </summary>
        public static Double6D GetIrrWaveVelAcc(ArrayList comps, ArrayList velocityAmplitudes, ArrayList waveNumbers,
            double time, double[] COR, double wlev, double depth, int stretchCode, double gravity, double eta)
        {
            Double6D va = new Double6D();
            double z = COR[2] - wlev;
            if (z > eta || z < -depth || depth <= 0) return va;
            if (stretchCode == 1) z = (z - eta) * depth / (depth + eta);
            for (int i = 0; i < comps.Count; i++)
            {
                IrregWaveComponent c = (IrregWaveComponent)comps[i];
                double k = (double)waveNumbers[i], u0 = (double)velocityAmplitudes[i];
                double omega = 2.0 * Math.PI / c.Period;
                double kd = k * depth, th = Math.Tanh(kd);
                double fc, fs;
                if (z > 0)
                {
                    fc = 1 + k * z * th;
                    fs = th + k * z;
                }
                else if (kd > 300)
                {
                    fc = fs = Math.Exp(k * z);
                }
                else
                {
                    fc = Math.Cosh(k * (z + depth)) / Math.Cosh(kd);
                    fs = Math.Sinh(k * (z + depth)) / Math.Cosh(kd);
                }
                double theta = k * COR[0] - omega * time + c.GetPhaseAngleInRad();
                double cos = Math.Cos(theta), sin = Math.Sin(theta);
                va.Data[0] += u0 * fc * cos;
                va.Data[2] += u0 * fs * sin;
                va.Data[3] += u0 * omega * fc * sin;
                va.Data[5] -= u0 * omega * fs * cos;
            }
            return va;
        }
        /// <summary>
        /// Surface elevation of the sea above the mean water level at the distance given along its
        /// direction, for the times from tBegin to tEnd by dt: a list of Double2D (time,
        /// elevation), the heights scaled by WaveHeightScaleFactor. Empty when the components do
        /// not converge.
        /// </summary>
        public ArrayList GetWaveProfiles(WaterData waterData, double tBegin, double tEnd, double dt, double distance)
        {
            ArrayList profile = new ArrayList();
            double gravity = waterData.GetGravity();
            ArrayList comps = GenerateAndGetWaveComponents(gravity);
            if (comps == null || dt <= 0) return profile;
            ArrayList ks = GetWaveNumbers(comps, GetWaterDepth(waterData), gravity);
            if (ks == null) return profile;
            int n = (int)((tEnd - tBegin) / dt) + 1;
            for (int i = 0; i < n; i++)
            {
                double t = tBegin + i * dt;
                profile.Add(new Double2D(t, ScreenWaveSurface.GetFreeSurfaceHeight(comps, distance, ks, t) * WaveHeightScaleFactor));
            }
            return profile;
        }
        /// <summary>
        /// The highest crest of the sea at the origin between the times given, and the troughs
        /// before and after it: crest elevation and time in 0 and 1, preceding trough in 2 and 3,
        /// subsequent trough in 4 and 5 (elevations above the mean water level). dt is the time
        /// step of the search, a twentieth of the shortest period when not positive.
        /// </summary>
        public Double6D GetCrest2TroughsProperties(WaterData waterData, double tStart, double tEnd, ref double dt)
        {
            ArrayList comps = GenerateAndGetWaveComponents(waterData.GetGravity());
            if (comps == null || comps.Count == 0) return new Double6D();
            Double2D periods = IrregWaveComponent.GetMaxAndMinPeriods(comps);
            if (dt <= 0) dt = periods.Y / 20;
            // The troughs may lie outside the range searched for the crest.
            double margin = periods.X;
            ArrayList p = GetWaveProfiles(waterData, tStart - margin, tEnd + margin, dt, 0);
            if (p.Count == 0) return new Double6D();
            int crest = -1;
            for (int i = 0; i < p.Count; i++)
            {
                Double2D d = (Double2D)p[i];
                if (d.X < tStart || d.X > tEnd) continue;
                if (crest < 0 || d.Y > ((Double2D)p[crest]).Y) crest = i;
            }
            if (crest < 0) return new Double6D();
            int before = crest, after = crest;
            while (before > 0 && ((Double2D)p[before - 1]).Y <= ((Double2D)p[before]).Y) before--;
            while (after < p.Count - 1 && ((Double2D)p[after + 1]).Y <= ((Double2D)p[after]).Y) after++;
            Double2D c0 = (Double2D)p[crest], b0 = (Double2D)p[before], a0 = (Double2D)p[after];
            return new Double6D(c0.Y, c0.X, b0.Y, b0.X, a0.Y, a0.X);
        }
        /// <summary>
        /// The regular Airy wave of the sea (its direction, depth, stretching and solution
        /// settings), whose height and period are set per component.
        /// </summary>
        public DrWaveData GetAirWave()
        {
            DrWaveData w = new DrWaveData();
            w.SetDefaults();
            w.Name = Name;
            w.WaveType = WaveData.AIRY_WAVE;
            w.XDirection = Direction.X;
            w.YDirection = Direction.Y;
            w.ZDirection = Direction.Z;
            w.Depth = Depth;
            w.Stretch = StretchCode == 1;
            if (Tolerance > 0) w.Tolerance = Tolerance;
            if (Iterations > 0) w.Iterations = Iterations;
            return w;
        }
        /// <summary>
        /// The rows of the six constraints on the components' cosine (first n columns) and sine
        /// (last n) factors X and Y of the surface at the origin, η(t) = Σ X·cos(ωt) − Y·sin(ωt):
        /// the elevation and its rate of change at t1, t2 and t3 in turn.
        /// </summary>
        public static double[,] GetGMatrixWith6Constraints(ArrayList comps, double t1, double t2, double t3)
        {
            int n = comps.Count;
            double[,] g = new double[6, 2 * n];
            double[] times = { t1, t2, t3 };
            for (int i = 0; i < n; i++)
            {
                double omega = 2.0 * Math.PI / ((IrregWaveComponent)comps[i]).Period;
                for (int m = 0; m < 3; m++)
                {
                    double cos = Math.Cos(omega * times[m]), sin = Math.Sin(omega * times[m]);
                    g[2 * m, i] = cos;
                    g[2 * m, i + n] = -sin;
                    g[2 * m + 1, i] = -omega * sin;
                    g[2 * m + 1, i + n] = -omega * cos;
                }
            }
            return g;
        }
        #endregion

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            Depth = r.Dbl();
            Cutoff = r.Dbl();
            Tolerance = r.Dbl();
            Iterations = r.Int();
            Type = r.Int();
            StretchCode = r.Int();
            BlockType = r.Int();
            Direction = r.D3();
            MinFrequency = r.Dbl();
            MaxFrequency = r.Dbl();
            FrequencyInc = r.Dbl();
            WindVelocity = r.Dbl();
            FetchInFt = r.Dbl();
            ISeed = r.Int();
            GenerationType = r.Int();
            QualificationType = r.Int();
            Hs = r.Dbl();
            Tp = r.Dbl();
            Gamma = r.Dbl();
            Hs2 = r.Dbl();
            Tp2 = r.Dbl();
            Lambda2 = r.Dbl();
            TimeMaxOccurs = r.Dbl();
            WaveDurtion = r.Dbl();
            TimeInterval = r.Dbl();
            TargetWaveHeight = r.Dbl();
            WaveHeightTolRatio = r.Dbl();
            CrestToHmaxMin = r.Dbl();
            CrestToHmaxMax = r.Dbl();
            NoOfWaveComponents = r.Int();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(Depth)
                .Add(Cutoff)
                .Add(Tolerance)
                .Add(Iterations)
                .Add(Type)
                .Add(StretchCode)
                .Add(BlockType)
                .Add(Direction)
                .Add(MinFrequency)
                .Add(MaxFrequency)
                .Add(FrequencyInc)
                .Add(WindVelocity)
                .Add(FetchInFt)
                .Add(ISeed)
                .Add(GenerationType)
                .Add(QualificationType)
                .Add(Hs)
                .Add(Tp)
                .Add(Gamma)
                .Add(Hs2)
                .Add(Tp2)
                .Add(Lambda2)
                .Add(TimeMaxOccurs)
                .Add(WaveDurtion)
                .Add(TimeInterval)
                .Add(TargetWaveHeight)
                .Add(WaveHeightTolRatio)
                .Add(CrestToHmaxMin)
                .Add(CrestToHmaxMax)
                .Add(NoOfWaveComponents)
                .ToArray();
        }
        public string GetTableName()
        {
            return "IrregularSea";
        }
        public string GetInsertStmt()
        {
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public new bool EqualForObjectsInTableOnly(HasName hn)
        {
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
