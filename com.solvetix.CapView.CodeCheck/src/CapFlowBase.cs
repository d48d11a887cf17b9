/*
 * Accumulates fatigue damage from a stress time history held in one column of a float matrix,
 * using rainflow counting and a log-linear SN curve. rain gets peaks and rainflow ranges through
 * WaveUtil, replaces the column with log ranges and sums 1/N over the ranges at or above the
 * cut-off send.
 */
namespace com.solvetix.CapView.CodeCheck {
    using com.solvetix.CapView.Util;
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using com.solvetix.UtilG;

    public class CapFlowBase : FatigueAnalysisBase {
        public static string InputFileName = "Rainflow.fat";
        /// <summary>
        /// Static and shared by all calls; it is forwarded to both WaveUtil calls.
        /// </summary>
        public static bool v85 = false;
        public CapFlowBase(string loadCasePath)
            : base(loadCasePath) {
        }

        /// <summary>
        /// nx1 is the number of time steps in column index, and work is a scratch buffer for the
        /// WaveUtil calls. When stressRanges is not null, it receives the raw ranges before they
        /// are turned into logs.
        /// </summary>
        public static double rain(double send,
                                  double[] sa,
                                  double[] ca,
                                  double[] slope,
                                  int nx1,
                                  float[,] hotsig,
                                  int index,
                                  float[] work,
                                  ArrayList stressRanges) {
            int i;
            int k = sa.Length - 1;
            int nx2 = nx1;
            int nx3 = 0;
            WaveUtil.SetPeakValues(hotsig, index, ref nx2, work, ref nx3, v85);
            // nx3 comes back from SetPeakValues; when it reaches nx1, the method throws.
            if (nx3 >= nx1) {
                throw new Exception("ERROR: num peaks eq num steps");
            }

            // After this call, the first nx2 values of the column are read as stress ranges.
            WaveUtil.SetRainflowRanges(work, nx3, hotsig, index, ref nx2, v85);
            double result = 0.0;
            for (int l = 0; l < nx2; l++) {
                // these lines replace sig values with log values for stresses
                if (stressRanges != null) {
                    stressRanges.Add(hotsig[l, index]);
                }

                if (hotsig[l, index] <= 0.0) {
                    // -999 places nonpositive ranges below any cut-off above -999, so the damage
                    // loop skips them.
                    hotsig[l, index] = -999;
                } else {
                    hotsig[l, index] = (float)Math.Log(hotsig[l, index]);
                }
            }

            double j = 0.0;
            for (int l = 0; l < nx2; l++) {
                if (hotsig[l, index] < send) {
                    continue;
                }

                // Same curve lookup as CapFatigue.rain, but here k comes from sa.
                if (hotsig[l, index] >= sa[0]) {
                    j = slope[0] * (hotsig[l, index] - sa[0]) + ca[0];
                } else if (hotsig[l, index] <= sa[k]) {
                    j = slope[k] * (hotsig[l, index] - sa[k]) + ca[k];
                } else {
                    bool regionFound = false;
                    for (i = k - 1; i >= 0; i--) {
                        int m = i + 1;
                        if (hotsig[l, index] <= sa[i]) {
                            if (sa.Length <= m || ca.Length <= m) {
                                j = slope[i] * (hotsig[l, index] - sa[i]) + ca[i];
                            } else {
                                j = (hotsig[l, index] - sa[i]) / (sa[m] - sa[i]) *
                                    (ca[m] - ca[i]) + ca[i];
                            }

                            regionFound = true;
                            break;
                        }
                    }

                    // No exception is thrown here: a dialog is shown and the loop continues.
                    if (!regionFound) {
                        MessageBox
                            .Show("SN curves are not defined properly because hot spot stress "
                                  + hotsig[l, index].ToString() +
                                  " is greater than the last point of SN curve.");
                    }
                }
                j = Math.Exp(j);
                // Adds the 1/N of each counted range to the total.
                result += 1.0 / j;
            }
            return result;
        }
    }
}
