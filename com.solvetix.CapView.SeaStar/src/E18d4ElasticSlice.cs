/*
 * Holds six elastic section stiffnesses that callers assign. Write puts them on one line, followed
 * by a second fixed line of 4, 4, 2, 4, 4, 2. EqualD and GetIndexFrom let equal slices share one
 * position in a list, counted from 1.
 */
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E18d4ElasticSlice.
	/// </summary>
	public class E18d4ElasticSlice: SsBase 	
	{
		/// <summary>
		/// No constructor here sets these, so they stay 0 until a caller assigns them.
		/// </summary>
		public double GJ, EIyy, EIzz, EA, GAy, GAz;

		public void Write(System.IO.StreamWriter outFile)
		{
			outFile.Write(SsBase.To10Chars(GJ));
			outFile.Write(SsBase.To10Chars(EIyy));
			outFile.Write(SsBase.To10Chars(EIzz));
			outFile.Write(SsBase.To10Chars(EA));
			outFile.Write(SsBase.To10Chars(GAy));
			outFile.WriteLine(SsBase.To10Chars(GAz));

			// The second card does not depend on any field, so it is the same for every slice.
			outFile.Write(SsBase.To10Chars(4.0));		// Card 2
			outFile.Write(SsBase.To10Chars(4.0));
			outFile.Write(SsBase.To10Chars(2.0));
			outFile.Write(SsBase.To10Chars(4.0));
			outFile.Write(SsBase.To10Chars(4.0));
			outFile.WriteLine(SsBase.To10Chars(2.0));
		}
		
		public bool EqualD(E18d4ElasticSlice to)
		{
			// Compares the six stiffnesses in order with EqualUnderDisplay, and the first mismatch
			// returns false.
			if (!ObjectUtil.EqualUnderDisplay(GJ, to.GJ))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(EIyy, to.EIyy))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(EIzz, to.EIzz))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(EA, to.EA))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(GAy, to.GAy))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(GAz, to.GAz))
				return false;

			return true;
		}

		/// <summary>
		/// A match returns its 1-based position; otherwise this slice is appended and the new count
		/// is returned, so an empty list gives 1.
		/// </summary>
		public int GetIndexFrom(ArrayList types)
		{
			for (int i = 0; i< types.Count; i++)
			{
				if (this.EqualD((E18d4ElasticSlice)types[i]))
					return i+1;
			}
			types.Add(this);
			return types.Count;
		}
	}
}
