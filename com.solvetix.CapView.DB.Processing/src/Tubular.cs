using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// The outside diameter and wall thickness of a member's tube, as the data checks read them.
    /// </summary>
    public class Tubular
    {
        public double OutsideDiameter;
        public double WallThickness;

        public static explicit operator Tubular(SecTube tube)
        {
            Tubular t = new Tubular();
            t.OutsideDiameter = tube.OutsideDiameter;
            t.WallThickness = tube.WallThickness;
            return t;
        }
    }
}
