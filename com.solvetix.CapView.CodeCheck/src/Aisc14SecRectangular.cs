/*
 * Gives a solid rectangle's answers to the check interface. The two ratios are Bf/D and D/Bf. The
 * flexure limit pairs are fixed at 0.38*eoFy2 for both entries, and the compression limits at
 * 1.4*eoFy2. No classification reads a ratio or eoFy2, so changing either ratio alters only what
 * callers read directly.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using static com.solvetix.CapView.CodeCheck.Aisc14Util;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Solid rectangle; every classification reports class 1 with case 0.
    /// </summary>
    public class Aisc14SecRectangular : SecRectangular, IAisc14CC
    {
        public Aisc14SecRectangular(SecAISC sec) : base(sec)
        {
        }

        public double GetTableB4d1a_bot()
        {
            // Width over depth, the inverse of GetTableB4d1a_hotw.
            return this.Bf / this.D;
        }
        public double GetTableB4d1a_hotw()
        {
            // Depth over width; a bar 100 deep and 20 wide gives 5 here, against 0.2 from
            // GetTableB4d1a_bot.
            return this.D / this.Bf;
        }
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            // Both entries are the same value, so lambda_p equals lambda_r and no range lies
            // between them.
            return new Double2D(0.38 * efy2, 0.38 * efy2);
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(0.38 * efy2, 0.38 * efy2);
        }
        public Int2D GetClassificationTable4d1aFlangeCompress(
            double eoFy2)
        {
            return new Int2D(1, 0);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            return new Int2D(1, 0);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            // Same factor as the web limit below, so flange and web share one compression limit.
            return 1.4 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double eoFy2)
        {
            return 1.40 * eoFy2;
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(
            double eoFy2)
        {
            return new Int2D(1, 0);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(
            double eoFy2)
        {
            return new Int2D(1, 0);
        }
    }
}
