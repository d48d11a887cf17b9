/*
 * Adds to an AISC angle the width-to-thickness ratios and minimum thickness used in ASCE 10
 * checks. The web ratio is the flange ratio, so GetWotMax always equals GetWotFlange.
 */
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.CodeCheck {
  public class ASCE10SecAngle : SecAngle, IASCE10 {

    public ASCE10SecAngle(SecAISC sec) : base(sec) { }

    public double GetMinimumThickness() {
      return FlangeThickness < WebThickness ? FlangeThickness : WebThickness;
    }
    public double GetWotMax() {
      double wf = GetWotFlange();
      double ww = GetWotWeb();

      return wf > ww ? wf : ww;
    }
    public double GetWotWeb() {
      return GetWotFlange();
    }
    public double GetWotFlange() {
      int type = GetBuiltUpTypeUnambious();

      // Flat width is the flange width minus the web thickness. Built-up type 1 also subtracts the
      // full fillet radius, and type 2 subtracts the fillet radius capped at twice the flange
      // thickness. For example, width 4, thickness 0.25 and fillet 0.375 under type 2 give (4 -
      // 0.25 - 0.375) / 0.25 = 13.5.
      double w = FlangeWidth - WebThickness;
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
