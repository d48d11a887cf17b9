namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsPLGRUP.
	/// </summary>
	public class SacsPLGRUP
	{
		public SacsPLGRUP()
		{
		}

		public string SecName;
		public double OD;
		public double TW;
		public double E;
		public double G;
		public double FY;
		public double Length;
		public double ODS;
		public double TWS;
		public double BearingArea;
		public double TFactor = 1.0;

		/// <summary>
		/// A non-positive ODS falls back to the steel OD.
		/// </summary>
		public double GetODS()
		{
			if (ODS > 0)
				return ODS;
			return OD;  //if non is specified, SACS to set grout at the same level as steel.
		}

		/// <summary>
		/// With no ODS the inner grout diameter is 0; for example ODS 40 and TWS 2 give 36.
		/// </summary>
		public double GetIDS()
		{
			if (ODS > 0)
				return ODS - 2*TWS;
			return 0;  //if non is specified, SACS to set grout at the same level as steel.
		}

		/// <summary>
		/// A TFactor of 0 is read as 1.0.
		/// </summary>
		public double GetTFactor()
		{
			if (TFactor == 0)
				return 1.0;
			return TFactor;
		}

	}
}
