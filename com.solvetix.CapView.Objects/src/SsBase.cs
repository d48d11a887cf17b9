using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	///<summary>
	///A port from cap code
	///file: CapIo/SsWriter.java; otherFuncs.cpp
	///</summary>
	public class SsBase
	{
		public const int P322 = 0;
		public const int P404 = 1;
		public const int P410 = 2;
		public const int P420 = 3;
		public const int P427 = 4;

		/// <summary>
		/// Section type of a tube, and element types of the nonlinear truss and the large
		/// displacement beam.
		/// </summary>
		public const int TUBE = 0, NLTRUS = 1, BEAM2 = 2;

        public SsBase()
		{
		}
		protected static String To10Chars(double value1)
		{
			return ObjectUtil.To10Chars(value1);
		}
		/// <summary>
		/// Produces the same text as To10Chars.
		/// </summary>
		protected static String To10CharsMax(double value1)
        {
            return ObjectUtil.To10Chars(value1).ToString();
        }
        protected static String To5Chars(double value1)
		{
			return ObjectUtil.To5Chars(value1);
		}
    }
}
