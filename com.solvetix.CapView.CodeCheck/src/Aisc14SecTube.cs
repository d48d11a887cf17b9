/*
 * Supplies the slenderness values a tube section needs for the code-check interface, treating
 * flange and web alike since a tube has neither. One diameter-to-thickness ratio feeds every
 * check. Each limit is the squared input times a fixed factor. Classification is handed to
 * Aisc14P16B using case 9 for compression and case 20 for flexure, and the case number is returned
 * alongside the result. The constructors only pass their arguments on to the base.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

#nullable enable

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecTube : SecTubeAisc, IAisc14CC
    {
        public Aisc14SecTube(SecAISC sec) : base(sec)
        {
        }

        public Aisc14SecTube(SecTube s) : base(s) { }

        public Aisc14SecTube(string name, SecTube s) : base(name, s) { }

        /// <summary>
        /// =D/t
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            return OutsideDiameter / WallThickness;
        }

        public double GetTableB4d1a_hotw()
        {
            return GetTableB4d1a_bot();
        }

        /// <summary>
        /// kc is not used; the flange limits are the web limits.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return GetTableB4d1bW2TRatiosWeb(efy2);
        }

        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.11 * eoFy2 * eoFy2;
        }

        public double GetTableB4d1a_LrWeb(double eoFy2)
        {
            return 0.11 * eoFy2 * eoFy2;
        }

        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            double efySqr = efy2 * efy2;
            // Both limits scale with the square of efy2, so efy2 = 10 gives (7, 31).
            return new Double2D(0.07 * efySqr, 0.31 * efySqr);
        }

        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double lambda = GetTableB4d1a_bot();
            // The static helper receives the squared value, and the second component records which
            // case produced the class.
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase9(eoFy2 * eoFy2, lambda),9);
        }

        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double lambda = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase9(eoFy2 * eoFy2, lambda), 9);
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double lambda = GetTableB4d1a_bot();
            // Flexure uses the same ratio as compression but case 20.
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase20(eoFy2 * eoFy2, lambda), 20);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double lambda = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase20(eoFy2 * eoFy2, lambda), 20);
        }

        /// <summary>
        /// This differs from the base adjustment factor in that the adjustment factor is not limited to .6666
        /// </summary>
        /// <param name="EoFy"></param>
        /// <returns></returns>
        public double GetQaE7d19(double EoFy)
        {
            double w2t = GetTableB4d1a_bot();
            const double w2tMaxLimit = 0.45;
            const double w2tMinLimit = 0.11;
            // Both bounds are strict, so a ratio of exactly 0.11 or 0.45 falls through to 1.
            if (w2t / EoFy > w2tMinLimit && w2t / EoFy < w2tMaxLimit)
            {
                // With w2t = 50 and EoFy = 200 the ratio is 0.25, giving 0.038·200/50 + 2/3 ≈
                // 0.819.
                return .038 * EoFy / w2t + 2.0 / 3.0;
            }
            else
            {
                return 1;
            }
        }
    }
}
