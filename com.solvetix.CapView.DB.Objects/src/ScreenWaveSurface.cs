/*
 * Builds lists of irregular-wave components (period, height and phase angle) from wave spectra,
 * and evaluates or draws the resulting sea surface. Some spectrum builders take a frequency-keyed
 * SortedList and give each entry a random phase through SetPhaseAngle. Others fill density and
 * frequency arrays and pass them to GetSpectrumHeightForValidWaveRecord. That method splits the
 * spectrum into components and draws random phases. For qualification type 1 it repeatedly
 * simulates the record until its largest wave falls in a target window with an acceptable
 * elevation ratio, then shifts the phases so that wave lands at a requested time.
 * GetFreeSurfaceHeight and its multi-direction variant sum the components at a point and time, and
 * DrawStiffWaterSurface draws a flat water line across the view.
 */
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
    using com.solvetix.Objects;
    using com.solvetix.CapView.Objects;

    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections;
    using System.Runtime.InteropServices;
    using com.solvetix.CapView.Util;

    public class ScreenWaveSurface {

        /// <summary>
        /// Native random-number routine; it advances the seed passed by reference, so successive
        /// calls on the same variable give successive values.
        /// </summary>
        [DllImport("CapFortranUtil.dll")]
        public extern static double ZRand(ref int ISEED);

        /// <summary>
        /// The class has only static members; no instances are made.
        /// </summary>
        private ScreenWaveSurface() {
        }

        public static ArrayList GetPiersonMoskowitzSpectrumHeight(double meanWindVelocity, double freqMin, double freqMax, double dfreqInCps, double gravity, int iseed1) {
            // Keys are frequencies and values are heights; SetPhaseAngle takes each period as 1 /
            // key.
            SortedList sp = WaveUtil.GetPiersonMoskowitzSpectrum(meanWindVelocity, freqMin, freqMax, dfreqInCps, gravity);
            return SetPhaseAngle(sp, iseed1);
        }

        public static ArrayList GetJonswapSpectrumHeight(double meanWindVelocity, double fetch, double freqMin, double freqMax, double dfreqInCps, double gravity, int iseed1) {
            SortedList sp = WaveUtil.GetJONSWAPSpectrumFt(meanWindVelocity, fetch, freqMin, freqMax, dfreqInCps, gravity);
            return SetPhaseAngle(sp, iseed1);
        }

        public static ArrayList GetJonswapSpectrumHeightFromHs(string recordLastName, double hs, double tp, double gamma, int iseeed, int noOfWaveCompents, int QualType, double TargetWaveHeight, double tolerance, double timeInterval, double waveDuration, double timeMaxOccurs, double CHR1, double CHR2) {
            int MAX_FREQUENCY_NO = 999;
            // The arrays are sized 999 and that full size is passed on as the count, so every slot
            // of DENS and FREQ is treated as spectrum data.
            double[] DENS = new double[MAX_FREQUENCY_NO];
            double[] FREQ = new double[MAX_FREQUENCY_NO];

            WaveUtil.JONS(hs, tp, gamma, DENS, FREQ);

            return GetSpectrumHeightForValidWaveRecord(recordLastName, iseeed, noOfWaveCompents, QualType, TargetWaveHeight, tolerance, timeInterval, waveDuration, timeMaxOccurs, CHR1, CHR2, DENS, FREQ, MAX_FREQUENCY_NO);
        }

        public static ArrayList GetOchiHubbleSpectrumHeightFromHs(string recordLastName, double hs1, double tp1, double lamda1, double hs2, double tp2, double lamda2, int iseeed, int noOfWaveCompents, int QualType, double TargetWaveHeight, double tolerance, double timeInterval, double waveDuration, double timeMaxOccurs, double CHR1, double CHR2,
            double TLower, double TUpper) {
            int MAX_FREQUENCY_NO = 999;
            double[] DENS = new double[MAX_FREQUENCY_NO];
            double[] FREQ = new double[MAX_FREQUENCY_NO];

            WaveUtil.SetOchiHubble(DENS, FREQ, hs1, tp1, lamda1, hs2, tp2, lamda2, TLower, TUpper);

            return GetSpectrumHeightForValidWaveRecord(recordLastName, iseeed, noOfWaveCompents, QualType, TargetWaveHeight, tolerance, timeInterval, waveDuration, timeMaxOccurs, CHR1, CHR2, DENS, FREQ, MAX_FREQUENCY_NO);
        }

        public static ArrayList GetPiersonMoskowitzSpectrumHeightFromHs(string recordLastName, double hs, double tz, int iseeed, int noOfWaveCompents, int QualType, double TargetWaveHeight, double tolerance, double timeInterval, double waveDuration, double timeMaxOccurs, double CHR1, double CHR2) {
            // PM returns the number of filled entries through NDENS, and only that many are passed
            // on.
            int NDENS = 0;
            int MAX_FREQUENCY_NO = 1000;
            double[] DENS = new double[MAX_FREQUENCY_NO];
            double[] FREQ = new double[MAX_FREQUENCY_NO];

            WaveUtil.PM(ref NDENS, hs, tz, DENS, FREQ);

            return GetSpectrumHeightForValidWaveRecord(recordLastName, iseeed, noOfWaveCompents, QualType, TargetWaveHeight, tolerance, timeInterval, waveDuration, timeMaxOccurs, CHR1, CHR2, DENS, FREQ, NDENS);
        }

        public static ArrayList GetPiersonMoskowitzForValidWaveRecord(string recordLastName, double windVelocity, double minFrequency, double maxFrequency, double frequencyInc, double gravity, int iseeed, int noOfWaveCompents, int QualType, double TargetWaveHeight, double tolerance, double timeInterval, double waveDuration, double timeMaxOccurs, double CHR1, double CHR2) {
            SortedList sp = WaveUtil.GetPiersonMoskowitzSpectrumFt2(windVelocity, minFrequency, maxFrequency, frequencyInc, gravity);
            int splen = sp.Count;

            int MAX_FREQUENCY_NO = 1000;
            // Capacity is at least 1000 and grows to fit the spectrum. Asking for as many
            // components as that capacity, or more, returns an empty list rather than null; null
            // from GetSpectrumHeightForValidWaveRecord marks a failed qualification instead.
            if (MAX_FREQUENCY_NO < splen) MAX_FREQUENCY_NO = splen;
            if (noOfWaveCompents >= MAX_FREQUENCY_NO) return new ArrayList();

            double[] DENS = new double[MAX_FREQUENCY_NO];
            double[] FREQ = new double[MAX_FREQUENCY_NO];
            for (int i = 0; i < splen; i++) {
                FREQ[i] = (double)sp.GetKey(i);
                DENS[i] = (double)sp.GetByIndex(i);
            }

            return GetSpectrumHeightForValidWaveRecord(recordLastName, iseeed, noOfWaveCompents, QualType, TargetWaveHeight, tolerance, timeInterval, waveDuration, timeMaxOccurs, CHR1, CHR2, DENS, FREQ, splen);
        }

        public static ArrayList GetSpectrumHeightForValidWaveRecord(string recordLastName,
            int iseeed, int noOfWaveCompents, int QualType, double TargetWaveHeight, double tolerance, double timeInterval, double waveDuration, double timeMaxOccurs, double CHR1, double CHR2,
            double[] DENS, double[] FREQ, int nf) {
            double minval = 1.0E+10;
            double mixval = 0.0;
            // Non-positive inputs take defaults: ratio bounds 0.55 and 0.65, tolerance 0.01. An
            // upper ratio below the lower one becomes the lower plus 0.1, so CHR1 0.7 with CHR2
            // 0.6 gives 0.7 to 0.8.
            if (CHR1 <= 0.0) CHR1 = 0.55;
            if (CHR2 <= 0.0) CHR2 = 0.65;
            if (CHR2 < CHR1) CHR2 = CHR1 + 0.1;
            if (tolerance <= 0.0) tolerance = 0.01;

            double T_DURATION = waveDuration;
            double TIME_MAX_OCCURS = timeMaxOccurs;
            bool isValid = true;

            int ITime = 0;
            double T0 = 0;
            FrmStatusBox frmStatusBox = new FrmStatusBox("Generating random waves .... ");
            double[] P = new double[noOfWaveCompents + 1];
            double[] AMP = new double[noOfWaveCompents + 1];
            double[] FNO = new double[noOfWaveCompents + 1];
            // SPECTRL fills P and AMP from the spectrum and may change noOfWaveCompents through
            // the reference; the arrays were already sized from the value passed in.
            WaveUtil.SPECTRL(ref noOfWaveCompents, nf, P, AMP, FREQ, DENS);
            ArrayList forceRecords = new ArrayList();

            double XROOT = 0.0;
            double[] FSN = new double[noOfWaveCompents + 1];

            #region part2

            double[] H = new double[20001];
            double[] ETA = new double[20001];

            double[] HTNSQ = new double[5];
            double[] HTNSQ_INDEX = new double[5];
            double[] ZETACR = new double[5];

            // Acceptance window for the largest wave height: a target of 50 with tolerance 0.01
            // gives 49.5 to 50.5.
            double CJNE2001LowerLimit = TargetWaveHeight * (1.0 - tolerance);
            double CJNE2001HigherLimit = TargetWaveHeight * (1.0 + tolerance);
            double CDF2001MaxP = 1000.0;
            bool isFound = false;

            // Each outer pass draws a fresh phase, scaled by 360, for every component. For any
            // QualType other than 1 the body runs once and no record is simulated.
            do {
                for (int i = 0; i < noOfWaveCompents; i++) {
                    WaveUtil.DKRAND(ref iseeed, ref XROOT);
                    FSN[i] = XROOT * 360.0;
                }

                ITime++;

                if (QualType == 1) {
                    // check if the target wave height is acceptable
                    //
                    CDF2001MaxP = 1000.0;
                    double CDF2001TIME_INTERVAL = timeInterval;
                    int NFREQNO2001 = noOfWaveCompents;
                    int NNTM2001 = 20000;
                    int ILOOP = 0;
                    double SCALE = 0.0;

                    for (int j = 1; j <= NFREQNO2001; j++)
                        SCALE += 0.5 * Math.Pow((AMP[j - 1] / 2.0), 2.0);
                    double DEPPAR = Math.Sqrt(SCALE);

                    //  ... Trial Loop
                    while (true) {
                        ILOOP++;
                        // The status text shows the trial and pass counters against the fixed
                        // limit of 30 each.
                        frmStatusBox.NextMessage("Trial loop = " + ILOOP.ToString() + " / " + 30.ToString() + " for Time Shift troop = " + ITime.ToString() + " / " + 30.ToString());

                        // Simulates 20000 time steps at the given interval into H and ETA, which
                        // hold 20001 samples; CDF2001MaxP is passed by reference and reset to 1000
                        // at the start of each pass.
                        WaveUtil.IRRSEA1(NFREQNO2001, NNTM2001,
                            CDF2001TIME_INTERVAL,
                            ref CDF2001MaxP,
                            P, AMP, FSN, H, ETA);
                        int MO_SAMPLES = NNTM2001 + 1;
                        int SKIP_TIME_STEPS = 0;
                        // MAXH ranks the largest heights. Element 0 gives the largest height, its
                        // time in HTNSQ_INDEX and a second time in ZETACR, and both times are
                        // converted to sample indices below.
                        WaveUtil.MAXH(MO_SAMPLES, SKIP_TIME_STEPS, H, ETA, HTNSQ, HTNSQ_INDEX, ZETACR);
                        // minval and mixval record the range of largest heights seen over all
                        // trials, for the failure message.
                        if (HTNSQ[0] < minval) minval = HTNSQ[0];
                        if (HTNSQ[0] > mixval) mixval = HTNSQ[0];
                        if (HTNSQ[0] >= CJNE2001LowerLimit && HTNSQ[0] <= CJNE2001HigherLimit) {
                            // Times are turned into 1-based sample numbers, then reduced by one
                            // when indexing ETA; the small 0.0001 bias on ID keeps a time lying
                            // just under a whole step from rounding down.
                            int IC = (int)((HTNSQ_INDEX[0] + 0.0 * CDF2001TIME_INTERVAL) / CDF2001TIME_INTERVAL);
                            IC++;
                            int ID = (int)((ZETACR[0] + 0.0001 * CDF2001TIME_INTERVAL) / CDF2001TIME_INTERVAL);
                            ID++;
                            double VALUE = 0.0;
                            double VALUE1 = 0.0;
                            // VALUE takes the elevation at IC unless it is negative, in which case
                            // the elevation at ID is used instead.
                            if (ETA[IC - 1] < 0.0) {
                                VALUE = ETA[ID - 1];
                                VALUE1 = ETA[IC - 1];
                            } else {
                                VALUE = ETA[IC - 1];
                                VALUE1 = ETA[ID - 1];
                            }
                            // The ratio of that elevation to the wave height must lie between CHR1
                            // and CHR2: a height of 50 with an elevation of 30 gives 0.6, which
                            // the defaults accept.
                            double RATIO = VALUE / HTNSQ[0];
                            if (RATIO >= CHR1 && RATIO <= CHR2) {
                                T0 = HTNSQ_INDEX[0];
                                isFound = true;
                                break;
                            }
                        }

                        double timeSHIFT = 0.0;
                        // After 30 rejected trials the pass ends. Otherwise the phases are
                        // advanced by the whole simulated span, so the next trial examines the
                        // following stretch of the same sea.
                        if (ILOOP == 30) break;
                        timeSHIFT = NNTM2001 * CDF2001TIME_INTERVAL;
                        WaveUtil.NPHASE(NFREQNO2001, timeSHIFT, P, AMP, FSN);
                    }
                }

            } while (QualType == 1 && !isFound && ITime < 30);

            if (QualType == 1) {
                // Shifts the phases so the accepted largest wave occurs timeMaxOccurs into the
                // final record; if no trial was accepted, T0 is still 0 here.
                T0 = T0 - TIME_MAX_OCCURS;
                // doing the 2nd timeshift
                //
                WaveUtil.NPHASE(noOfWaveCompents, T0, P, AMP, FSN);

                // Number of steps in the final record: a duration of 3600 at an interval of 0.1
                // gives 36000, which exceeds the 20001-sample buffers, so they are reallocated.
                int XSKIPIS = (int)(T_DURATION / timeInterval + 0.0001);
                if (XSKIPIS + 1 > H.Length) {
                    H = new double[XSKIPIS + 1];
                    ETA = new double[XSKIPIS + 1];
                }
                WaveUtil.IRRSEA1(noOfWaveCompents, XSKIPIS, timeInterval, ref CDF2001MaxP, P, AMP, FSN, H, ETA);
                int iLEN = 0;
                WaveUtil.MAXH(XSKIPIS, iLEN, H, ETA, HTNSQ, HTNSQ_INDEX, ZETACR);
                // The final record is checked again against the window, because the shift and the
                // new length change what MAXH finds.
                if (HTNSQ[0] < CJNE2001LowerLimit || HTNSQ[0] > CJNE2001HigherLimit) {
                    string warmsg = "No valid irregular wave record can be found with the target wave heights between " + ObjectUtil.ToDisplayStringShort(CJNE2001LowerLimit) + " and " + ObjectUtil.ToDisplayStringShort(CJNE2001HigherLimit) + "\r\nThe generated wave heights are found to be between " + ObjectUtil.ToDisplayStringShort(minval) + " and " + ObjectUtil.ToDisplayStringShort(mixval) + " ft. ";
                    // The hint depends on where the observed heights fell: all below the window,
                    // all above it, or on both sides.
                    if (mixval < CJNE2001LowerLimit) warmsg += "\r\nPlease reduce Target Wave height and try again.";
                    else if (minval > CJNE2001HigherLimit) warmsg += "\r\nPlease increase Target Wave height and try again.";
                    else warmsg += "\r\nPlease increase Wave Height Ratio Tolerance and try again.";

                    MessageUtil.BadData(warmsg);
                    isValid = false;
                }
            }

            #endregion part2
            // Components are named from recordLastName plus a three-digit index, as in "R-007"; on
            // failure the method returns null.
            if (isValid) {
                for (int i = 0; i < noOfWaveCompents; i++) {
                    IrregWaveComponent sfRec = new IrregWaveComponent();
                    sfRec.Name = recordLastName + "-" + i.ToString("##000");
                    sfRec.Period = P[i];
                    sfRec.Height = AMP[i];
                    sfRec.PhaseAngleInDeg = FSN[i];
                    forceRecords.Add(sfRec);
                }
            } else forceRecords = null;
            // The status box is closed on both the valid and the failed path before returning.
            frmStatusBox.Exit();
            return forceRecords;
        }

        public static ArrayList SetPhaseAngle(SortedList sp, int iseed1) {
            // The seed restarts at 1 on every call, so repeat calls with the same iseed1 start the
            // generator from the same state.
            int iseed = 1;
            ArrayList forceRecords = new ArrayList();
            for (int i = 0; i < sp.Count; i++) {
                IrregWaveComponent sfRec = new IrregWaveComponent();
                sfRec.Period = 1.0 / (double)sp.GetKey(i);
                sfRec.Height = (double)sp.GetByIndex(i);
                sfRec.PhaseAngleInDeg = GetPhaseInDeg(ref iseed, iseed1);
                forceRecords.Add(sfRec);
            }
            return forceRecords;
        }

        /// <summary>
        /// Each call discards iseed1 values, then uses one value for the sign (above 0.5 makes it
        /// negative) and one for the magnitude, giving 180 times that value with either sign. With
        /// iseed1 = 3, each component consumes five values.
        /// </summary>
        public static double GetPhaseInDeg(ref int iseed, int iseed1) {
            double Sgn = 0.0;
            double P = 0.0;

            for (int i = 0; i < iseed1; i++) {
                P = ZRand(ref iseed);
            }
            Sgn = 1.0;
            P = ZRand(ref iseed);
            if (P > 0.5) Sgn = -1.0;
            P = ZRand(ref iseed);
            return Sgn * 180.0 * P;
        }

        /// <summary>
        /// waveNumbers must be parallel to waveComps, with one boxed double per component in the
        /// same order.
        /// </summary>
        public static double GetFreeSurfaceHeight(ArrayList waveComps, double distance, ArrayList waveNumbers, double currentTime) {
            double tempa = 2.0 * Math.PI;
            double period = 0.0;
            double waveNumber = 0.0;
            double wavel = 0.0;
            double tempb = 0.0;
            double sum = 0.0;

            for (int k = 0; k < waveComps.Count; k++) {
                IrregWaveComponent waveComp = (IrregWaveComponent)waveComps[k];
                period = waveComp.Period;
                waveNumber = (double)waveNumbers[k];
                // 2π divided by period times wave number, that is angular frequency over wave
                // number; tempb moves the position back by that value times currentTime.
                wavel = tempa / (period * waveNumber);
                tempb = distance - wavel * currentTime;
                // Height is halved to an amplitude before the regular-wave formula is applied to
                // each component.
                sum += RegularWaveUtil.GetFreeSurfaceHeight(waveComp.Height / 2.0, tempb, waveComp.GetPhaseAngleInRad(), waveNumber);
            }
            return sum;
        }

        public static double GetFreeSurfaceHeightMD(ArrayList waveComps, Double2D coordinate, ArrayList waveNumbers, double currentTime, double defaultDirX, double defaultDirY) {
            double tempa = 2.0 * Math.PI;
            double period = 0.0;
            double waveNumber = 0.0;
            double wavel = 0.0;
            double tempb = 0.0;
            double sum = 0.0;
            double distance = 0.0;

            for (int k = 0; k < waveComps.Count; k++) {
                IrregMultiDirWaveComp waveComp = (IrregMultiDirWaveComp)waveComps[k];
                Double2D direction = waveComp.GetDirection2D(defaultDirX, defaultDirY);
                // The point is projected onto each component's own direction, obtained from
                // GetDirection2D given defaultDirX and defaultDirY.
                distance = direction.X * coordinate.X + direction.Y * coordinate.Y;
                period = waveComp.Period;
                waveNumber = (double)waveNumbers[k];
                wavel = tempa / (period * waveNumber);
                tempb = distance - wavel * currentTime;
                sum += RegularWaveUtil.GetFreeSurfaceHeight(waveComp.Height / 2.0, tempb, waveComp.GetPhaseAngleInRad(), waveNumber);
            }
            return sum;
        }

        public static void DrawStiffWaterSurface(Image image, Graphics g, double wlev, Color color, double XDirection, double YDirection, DashStyle ds) {
            Double3D offset = new Double3D();
            // When ground displacements are shown amplified, the water line is moved by the same
            // amplified offset so it stays with the displaced model.
            if (DbScreen.IsCurrentGroundDisplacementsAmplified()) {
                offset = DbScreen.CurrentGroundDisplacements * DbScreen.GetGmAmplificationFactors();
            }
            Double3D p0 = new Double3D(offset);
            p0.Z += wlev;
            Point p = DbScreen.Get2DPoint(p0);
            Point p1 = p;
            int dx = 0;
            // With a direction given, a second point 1000 units along it at water level sets the
            // line's slope on screen.
            if (XDirection != 0.0 || YDirection != 0.0) {
                p0.Z = wlev;
                p0.X = 1000.0 * XDirection;
                p0.Y = 1000.0 * YDirection;
                p0 = p0 + offset;
                Point p2 = DbScreen.Get2DPoint(p0);

                dx = p2.X - p.X;
                if (dx != 0) {
                    double yr;
                    // The line is extended to x = 0 and to the image width: p = (100,200), p2 =
                    // (150,190) and width 400 give p1 = (0,220) and p = (400,140).
                    yr = ((double)(0 - p.X)) / dx;
                    p1.X = p.X + (int)(yr * (p2.X - p.X));
                    p1.Y = p.Y + (int)(yr * (p2.Y - p.Y));

                    yr = ((double)(image.Size.Width - p.X)) / dx;
                    p.X = p.X + (int)(yr * (p2.X - p.X));
                    p.Y = p.Y + (int)(yr * (p2.Y - p.Y));
                }
            }
            // With no usable horizontal direction, a point 1000 below is projected. The line is
            // drawn only when that vertical lies within one pixel of upright on screen, or has no
            // vertical extent, and it then runs horizontally across the whole image at p.Y.
            if (dx == 0) {
                p0.Z = wlev - 1000.0 + offset.Z;
                p1 = DbScreen.Get2DPoint(p0);
                if (Math.Abs(p.X - p1.X) > 1.0 && p.Y != p1.Y) return;
                p1.X = image.Size.Width;
                p1.Y = p.Y;
                p.X = 0;
            }

            Pen pen = new Pen(new SolidBrush(color), 1.0f);
            pen.DashStyle = ds;
            g.DrawLine(pen, p, p1);
        }
    }
}
