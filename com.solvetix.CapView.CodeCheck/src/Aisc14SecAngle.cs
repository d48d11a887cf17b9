/*
 * Adapts an angle section, built on SecAngle, to the IAisc14CC and IAiscCC interfaces by supplying
 * width-to-thickness ratios, classification codes and limit ratios. Flange and web share the 0.45
 * limit in compression and the 0.54/0.91 limits in flexure. The compression checks therefore
 * return 1 or 3, and the flexure checks return 1, 2 or 3, each paired with a fixed second value.
 * The class also holds two piecewise slenderness formulas capped at 200 and writes Qs and Qa onto
 * an Aisc9Allowables object.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecAngle : SecAngle, IAisc14CC, IAiscCC
    {
        public Aisc14SecAngle(SecAISC sec) : base(sec)
        {
        }
        public double GetTableB4d1a_bot()
        {
            return Get_bot();
        }
        public double GetTableB4d1a_hotw()
        {
            return Get_hotw();
        }
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double b2t = GetTableB4d1a_bot();
            int classtype = Aisc14P16B.GetSecClassificaiton(eoFy2, b2t, 0.45);
            return new Int2D(classtype, 3);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double htw = GetTableB4d1a_hotw();
            int classtype = Aisc14P16B.GetSecClassificaiton(eoFy2, htw, 0.45);
            return new Int2D(classtype, 3);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.45 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 0.45 * efy2;
        }
        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double b2t = GetTableB4d1a_bot();
            int classtype = Aisc14P16B.GetSecClassification(eoFy2, b2t, 0.54, 0.91);
            return new Int2D(classtype, 12);
        }
        /// <summary>
        /// Minor-axis flexure reuses the flange flexure check unchanged, including its fixed second
        /// value 12.
        /// </summary>
        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            return GetClassificationTable4d1bFlangeFlexure(eoFy2);
        }
        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double htw = GetTableB4d1a_hotw();
            int classtype = Aisc14P16B.GetSecClassification(eoFy2, htw, 0.54, 0.91);
            return new Int2D(classtype, 12);
        }
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.54 * efy2, 0.91 * efy2);
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(0.54 * efy2, 0.91 * efy2);
        }
        public double GetAisc14E5a(double L2rx)
        {
            // E.g. L2rx = 100 gives 157, and the 200 cap is reached at L2rx = 134.4.
            if (L2rx <= 80) return 72 + 0.75 * L2rx;
            double lap = 32 + 1.25 * L2rx;
            if (lap < 200) return lap;
            return 200;
        }
        public double GetAisc14E5b(double L2rx)
        {
            // At 75 both branches give 120, and the second branch reaches the 200 cap at L2rx =
            // 155.
            if (L2rx <= 75) return 60 + 0.8 * L2rx;
            double lap = 45 + 1.00 * L2rx;
            if (lap < 200) return lap;
            return 200;
        }
        public bool SetQs(Aisc9Allowables allowables)
        {
            double bt = Get_bot();
            double tfksi = allowables.FyKsi;
            // Both limits scale with 1/sqrt(FyKsi); e.g. FyKsi = 36 gives 6. Then bt above 25.8
            // uses 15500/(36*bt^2), and bt above about 12.67 uses the linear form, which is about
            // 0.80 at bt = 20.
            double rtEfy = System.Math.Sqrt(tfksi);
            if (bt > 155.0 / rtEfy)
            {
                allowables.Qs = 15500.0 / tfksi / bt / bt;
            }
            else if (bt > 76.0 / rtEfy)
            {
                allowables.Qs = 1.340 - 0.00447 * bt * rtEfy;
            }
            else
            {
                allowables.Qs = 1;
            }
            // Qs is overwritten on every call, and the method always reports true.
            return true;
        }
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Qa is fixed at 1 for angles whatever axialStress is passed.
            allowables.Qa = 1;
            return true;
        }
    }
}
