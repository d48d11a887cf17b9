/*
 * A 2x2 transform with four named terms. It starts as the identity, and SetDefaults resets it to
 * the identity.
 */
using com.solvetix.Objects;
using static com.solvetix.Objects.CapObject;

namespace com.solvetix.CapView.Objects
{
	public class Transformation2DMatrix
	{
		public double XX = 1.0;
		public double XY = 0.0;
		public double YY = 1.0;
		public double YX = 0.0;
		public void SetDefaults()
		{
			XX = 1.0;
			XY = 0.0;
			YX = 0.0;
			YY = 1.0;
		}

		#region constructor
		public Transformation2DMatrix() {}
		public Transformation2DMatrix(double xx, double xy, double yx, double yy) {XX = xx; XY = xy; YX = yx; YY = yy;}
		#endregion constructor

		public double[] Vector()
		{
			// The order is XX, XY, YX, YY, as in the constructor, not the order in which the
			// fields are declared.
			return new double [] {XX, XY, YX, YY};
		}
	}
}
