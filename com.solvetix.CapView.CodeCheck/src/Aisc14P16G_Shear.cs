/*
 * Returns a shear coefficient of 1 for low htw. The coefficient falls as 1/htw past 1.10 *
 * sqrt(kv) * efy2, then as 1/htw^2 past 1.37 times that value.
 */
namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16G_Shear
    {
        public static double G2Cv(double kv, double efy2, double htw)
        {
            double sqrtkvefy = System.Math.Sqrt(kv) * efy2;
            if (htw <= 1.10 * sqrtkvefy) return 1.000;
            if (htw <= 1.37 * sqrtkvefy)
            {
                return 1.10 * sqrtkvefy / htw;
            }
            return 1.51 * sqrtkvefy * sqrtkvefy / htw / htw;
        }
    }
}
