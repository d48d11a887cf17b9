/*
 * Gives a double-angle section its ASCE 10 width-to-thickness ratios and minimum thickness, worked
 * out from the dimensions of a single angle. GetWotMax returns the larger of the flange and web
 * ratios.
 */
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.CodeCheck {
  public class ASCE10SecDAngles : SecDoubleAngles, IASCE10 {

    public ASCE10SecDAngles(SecAISC sec) : base(sec) { }

    public double GetMinimumThickness() {
      return System.Math.Min(FlangeThickness, WebThicknessSingle);
    }

    public double GetWotMax() {
      return System.Math.Max(GetWotFlange(), GetWotWeb());
    }

    public double GetWotWeb() {
      int type = GetBuiltUpTypeUnambious();

      // The web leg runs from the full depth less the flange thickness. It gets the same fillet
      // deduction by built-up type as the flange and is divided by the single-angle web thickness.
      double w = Depth - FlangeThickness;
      switch (type) {
        case 1: {
          w -= FilletRadius;
          break;
        }
        // For type 2 the deduction is min(fillet radius, 2 × flange thickness). For example, a
        // radius of 0.5 with a thickness of 0.1875 deducts 0.375.
        case 2: {
          double fillet = FlangeThickness * 2;
          if (FilletRadius < fillet) {
            fillet = FilletRadius;
          }
          w -= fillet;
          break;
        }
        default: break;
      }

      return w / WebThicknessSingle;
    }

    public double GetWotFlange() {
      int type = GetBuiltUpTypeUnambious();

      double w = FlangeWidthSingle - WebThicknessSingle;
      switch (type) {
        case 1: {
          w -= FilletRadius;
          break;
        }
        case 2: {
          double fillet = FlangeThickness * 2;
          if (FilletRadius < fillet) {
            fillet = FilletRadius;
          }
          w -= fillet;
          break;
        }
        default: break;
      }

      return w / FlangeThickness;
    }
  }
}
