namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsPGRUP.
	/// </summary>
	public class SacsPGRUP
	{
		/// <summary>
		/// Grout group values.
		/// </summary>
		public double Thickness;
		public double YoungModulus;
		public double FY;
		public double PoissonRatio;
		public double Weight;

		public SacsPGRUP()
		{
		}
	}
}
