namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Report formats named by the program that takes the data: the nodal loads for import (to
	/// SACS or SESAM data) are the text with the Force_Name column.
	/// </summary>
	public static class CapViewAppType
	{
		public const int NODAL_LOAD_SACS_SESAM = (int)E_NFOutputFormat.ASCII;
	}
}
