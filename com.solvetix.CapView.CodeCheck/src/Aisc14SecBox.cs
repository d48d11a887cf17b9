/*
 * Adapts a box section, built on SecBox, to the same interfaces, taking flange and web ratios as
 * inner width or depth over thickness. In compression both flange and web are classified against
 * 1.40 through Case6, returning 1 or 3 paired with 6. In flexure the flange uses the Case17 limits
 * 1.12/1.40 and the web the Case19 limits 2.42/5.7, the same pairs the W2TRatios methods return.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecBox : SecBox, IAisc14CC, IAiscCC
    {
        public Aisc14SecBox(SecAISC sec) : base(sec) { }
        public double GetTableB4d1a_bot()
        {
            // A FlangeThickness of zero gives an infinite or NaN ratio, and either one fails every
            // limit comparison and classifies as 3.
            return GetFlangeInnerWidth() / FlangeThickness;
        }
        public double GetTableB4d1a_hotw()
        {
            return GetWebInnerDepth() / WebThickness;
        }
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(1.12 * efy2, 1.40 * efy2);
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(2.42 * efy2, 5.7 * efy2);
        }
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double b2t = GetTableB4d1a_bot();
            int classtype = Aisc14P16B.GetSecClassificaitonForCase6(eoFy2, b2t);
            return new Int2D(classtype, 6);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double htw = GetTableB4d1a_hotw();
            // The web in compression uses the same Case6 limit as the flange and is paired with
            // the same value 6.
            int classtype = Aisc14P16B.GetSecClassificaitonForCase6(eoFy2, htw);
            return new Int2D(classtype, 6);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 1.40 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.40 * efy2;
        }
        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double bOt = GetTableB4d1a_bot();
            int classtype = Aisc14P16B.GetSecClassificaitonForCase17(eoFy2, bOt);
            return new Int2D(classtype, 17);
        }
        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hOt = GetTableB4d1a_hotw();
            int classtype = Aisc14P16B.GetSecClassificaitonForCase19(eoFy2, hOt);
            return new Int2D(classtype, 19);
        }
    }
}
