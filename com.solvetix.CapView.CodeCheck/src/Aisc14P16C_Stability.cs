/*
 * Returns 1.0 when r = alpha*Pr/Py is at most 0.5, and otherwise 4r(1 - r); e.g. r = 0.75 gives
 * 0.75.
 */
namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16C_Stability
    {
        public static double C2d2aTb(double alpha, double Pr, double Py)
        {
            double Prratio = alpha * Pr / Py;
            if (Prratio <= 0.50) return 1.0;
            return 4.0 * Prratio * (1 - Prratio);
        }
    }
}
