/*
 * Holds a flat set of public numeric parameters on a CapObject: several integer and factor fields
 * start at 1, Cm at 0.85 and the rest at zero, and the constructor adds no other setup.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

	public class MStructDeductionPars : CapObject
	{
		public double wdepth;
		public double Hug;
		public double twave;
		public double grav;
		public int IBUK=1;
		public double GammaRc = 1;
		public double GammaRb = 1;
		public double Cm = 0.85;
		public int StrengthPcrForTubular= 1;
		public int StrengthPostPcrForTubular;
		public int StrengthPcrForAisc= 1;
		public int StrengthPostPcrForAisc= 1;

		public MStructDeductionPars()
		{
		}
	}
}
