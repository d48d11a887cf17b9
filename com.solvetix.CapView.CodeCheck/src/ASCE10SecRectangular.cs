/*
 * Gives rectangular sections the ASCE 10 members: minimum thickness is the smaller of Bf and D,
 * and every width-to-thickness ratio is a fixed 1.0.
 */
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.CodeCheck {

  public class ASCE10SecRectangular : SecRectangular, IASCE10 {

    public ASCE10SecRectangular(SecAISC sec) : base(sec) { }
    public double GetMinimumThickness() {
      return Bf < D ? Bf : D;
    }

    public double GetWotMax() {
      return 1.0;
    }

    public double GetWotWeb() {
      return 1.0;
    }

    public double GetWotFlange() {
      return 1.0;
    }
  }
}
