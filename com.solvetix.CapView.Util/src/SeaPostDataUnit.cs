namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// One record of an element in a SeaStar post file: its integers and then its values.
	/// </summary>
	public class SeaPostDataUnit
	{
		public int[] IWORK;
		public double[] DWORK;

		public SeaPostDataUnit(int noOfIntegers, int noOfValues)
		{
			IWORK = new int[noOfIntegers];
			DWORK = new double[noOfValues];
		}
	}
}
