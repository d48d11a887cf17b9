/*
 * Generates a growing sequence of length-to-diameter ratios: Initialize restarts the count, and
 * each NextLengthRatio call returns the first ratio, then the second, then the previous value
 * times IncreaseRatio.
 */
namespace com.solvetix.CapView.Import
{
	public class ControlSacsPsi
	{
		double currentRatio;
		public double IncreaseRatio=1.4;
		public double FirstLengthRatioToDiameter = 0.5;
		public double SecondLengthRatioToDiameter = 1.0;
		public double MaxLengthRatioToDiameter=20;
		int elementNo;

		public ControlSacsPsi()
		{
		}

		public void Initialize()
		{
			elementNo = 0;
		}

		public double NextLengthRatio()
		{
			elementNo ++;
			if(elementNo <=1)
			{
				currentRatio = FirstLengthRatioToDiameter;
				elementNo = 1;
			}
			else if (elementNo == 2)
			{
				currentRatio = SecondLengthRatioToDiameter;
			}
			else
			{
				currentRatio *= IncreaseRatio;
			}
			// A non-positive maximum disables the cap; the defaults give 0.5, 1.0, 1.4, 1.96,
			// 2.744 and so on, held at 20 once it is exceeded.
			if(MaxLengthRatioToDiameter > 0 && currentRatio > MaxLengthRatioToDiameter)
			{
				currentRatio = MaxLengthRatioToDiameter;
			}
			return currentRatio;
		}

	}
}
