/*
 * Riser and fluid values taken from a GenericMaterial. The class offers exact and display-level
 * comparisons and writes the values as one fixed-width output line.
 */
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SsRiserMatProp : SsBase
	{
		public double WeightPerLength;
		public double FluidWeightDensity;
		public double FluidPressure;

		public SsRiserMatProp()
		{
		}
		public SsRiserMatProp(GenericMaterial genMat)
		{
			ConvertFrom(genMat);
		}
		public virtual void ConvertFrom(GenericMaterial genMat) 
		{
			// The material's WeightDensity is stored as WeightPerLength unchanged.
			WeightPerLength = genMat.WeightDensity;
			FluidWeightDensity = genMat.FluidDensity;
			FluidPressure = genMat.FluidPressure;
		}
		public bool Equal(SsRiserMatProp p)
		{
			if(WeightPerLength!=p.WeightPerLength) return false;
			if(FluidWeightDensity!=p.FluidWeightDensity) return false;
			if(FluidPressure!=p.FluidPressure) return false;

			return true;
		}
		/// <summary>
		/// Checks the fields in the same order as Equal, but through ObjectUtil.EqualUnderDisplay.
		/// </summary>
		public bool EqualD(SsRiserMatProp p)
		{
			if(!ObjectUtil.EqualUnderDisplay(WeightPerLength, p.WeightPerLength)) return false;
			if(!ObjectUtil.EqualUnderDisplay(FluidWeightDensity, p.FluidWeightDensity)) return false;
			if(!ObjectUtil.EqualUnderDisplay(FluidPressure, p.FluidPressure)) return false;

			return true;
		}	


		/// <summary>
		/// Writes five To10Chars fields on one line: weight per length, zero for pay load, fluid
		/// weight density, zero for fluid level, and finally fluid pressure, which ends the line.
		/// Always returns 0.
		/// </summary>
		public int Write(StreamWriter outFile)
		{
			outFile.Write(To10Chars(WeightPerLength));
			outFile.Write(To10Chars(0));		// pay load

			outFile.Write(To10Chars(FluidWeightDensity));
			outFile.Write(To10Chars(0));		// fluid level

			outFile.WriteLine(To10Chars(FluidPressure));		
			return 0;
		}
	}
}
