/*
 * Holds fiber material values taken from a generic material and writes them as one line of four
 * fields. GetIndexFrom gives each distinct set a position in a shared list, counted from 1.
 */
using System.Collections;
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E18d2d1FiberMatType1.
	/// </summary>
	public class E18d2d1FiberMatType1: SsBase 
	{
		public double FY, E, EH, STOL;

		public E18d2d1FiberMatType1()
		{

		}

		public E18d2d1FiberMatType1(GenericMaterial genMat)
		{
			FY = genMat.YieldStress;
			E = genMat.YoungsModulus;
			// EH is Young's modulus times StrainHM; STOL is 1% of yield, so a yield of 50 gives
			// 0.5.
			EH = genMat.YoungsModulus*genMat.StrainHM;
			STOL = genMat.YieldStress/100.00;
		}

		public void Write(System.IO.StreamWriter outFile)
		{
			outFile.Write(To10Chars(FY));
			outFile.Write(To10Chars(E));
			outFile.Write(To10Chars(EH));
			outFile.WriteLine(To10Chars(STOL));
		}

		public bool EqualD(E18d2d1FiberMatType1 to)
		{
			// Compares each field with ObjectUtil.EqualUnderDisplay, and the first mismatch
			// returns false.
			if (!ObjectUtil.EqualUnderDisplay(FY, to.FY))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(E, to.E))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(EH, to.EH))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(STOL, to.STOL))
				return false;

			return true;
		}

		/// <summary>
		/// Returns the 1-based position of the first equal entry; with no match it appends this
		/// object, so a list of 2 returns 3.
		/// </summary>
		public int GetIndexFrom(ArrayList hingeTypes)
		{
			for (int i = 0; i< hingeTypes.Count; i++)
			{
				if (this.EqualD((E18d2d1FiberMatType1)hingeTypes[i]))
					return i+1;
			}
			hingeTypes.Add(this);
			return hingeTypes.Count;
		}
	}
}
