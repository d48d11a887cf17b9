/*
 * Computes nominal tensile strengths as stress times area. The LRFD versions scale the result by
 * 0.9 or 0.75, and the ASD versions divide it by 1.67 or 2.0. Each factored method calls its
 * matching nominal method, so a change to a nominal formula changes both design values. The
 * pin-connected strength computes a tensile-rupture value and a shear-rupture value from the same
 * thickness and Fu and returns the smaller of the two.
 */
namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16D_Tension
    {
        public static double LRFD_D2d1Pu_TensileYield(double Fy, double Agross)
        {
            return 0.9 * D2d1Pn_TensileYield(Fy, Agross);
        }

        public static double ASD_D2d1Pa_TensileYield(double Fy, double Agross)
        {
            return D2d1Pn_TensileYield(Fy, Agross) / 1.67;
        }

        public static double D2d1Pn_TensileYield(double Fy, double Agross)
        {
            return Fy * Agross;
        }

        public static double LRFD_D2d2Pu_TensileRupture(double Fu, double Ae)
        {
            return 0.75 * D2d2Pn_TensileRupture(Fu, Ae);
        }

        public static double ASD_D2d2Pa_TensileRupture(double Fu, double Ae)
        {
            return D2d2Pn_TensileRupture(Fu, Ae) / 2.0;
        }

        public static double D2d2Pn_TensileRupture(double Fu, double Aeffective)
        {
            return Fu * Aeffective;
        }

        public static double D5Pn_TensileStrength(double thicknessOfPlate, double pinDiamInFt,
                                                  double aShortest, double Fu)
        {
            // Both candidates use the same plate thickness and Fu; when they tie, the tensile
            // value is returned.
            double tensileRupture = D5d1Pn_PinConnectedTensileRupture(thicknessOfPlate, Fu);
            double sheareRupture = D5d2Pn_PinConnectedSheareRupture(pinDiamInFt, aShortest, thicknessOfPlate, Fu);
            if (sheareRupture < tensileRupture) return sheareRupture;
            return tensileRupture;
        }

        public static double D5d1Pn_PinConnectedTensileRupture(double thicknessOfPlateInFt, double Fu)
        {
            // tw is twice the plate thickness plus a fixed offset, so the returned strength grows
            // roughly with the square of the thickness.
            double tw = 2.0 * thicknessOfPlateInFt + 0.0525;

            return 2.0 * thicknessOfPlateInFt * tw * Fu;
        }

        public static double D5d2Pn_PinConnectedSheareRupture(double pinDiamInFt, double aShortest, double thicknessOfPlate, double Fu)
        {
            // Uses two shear planes, each the plate thickness times (aShortest + half the pin
            // diameter); e.g. t = 0.5, a = 2, d = 1 gives area 2.5 and strength 1.5 * Fu.
            double areaShearEffective = 2.0 * thicknessOfPlate
                * (aShortest + pinDiamInFt / 2.0);
            return 0.6 * Fu * areaShearEffective;
        }
    }
}
