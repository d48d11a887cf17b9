using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Width-to-thickness limits and classifications for AISC 14; each Int2D pairs the class with
	/// the table case number.
	/// </summary>
	public interface IAisc14CC : IAiscCC
	{

		/// <summary>
		/// Table B4.1a for bot
		/// </summary>
		/// <returns></returns>
		double GetTableB4d1a_bot();

		/// <summary>
		/// Table B4.1a for Webs
		/// </summary>
		/// <returns></returns>
		double GetTableB4d1a_hotw();
		double GetTableB4d1a_LrFlange(double efy2);
		double GetTableB4d1a_LrWeb(double efy2);

		Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc);
		Double2D GetTableB4d1bW2TRatiosWeb(double efy2);

		/// <summary>
		/// Table B4.1a
		/// </summary>
		/// <returns></returns>
		Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2);

		Int2D GetClassificationTable4d1aWebCompress(double eoFy2);

		Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2);
		/// <summary>
		/// Table B4.1b
		/// </summary>
		/// <param name="eoFy2"></param>
		/// <returns></returns>
		Int2D GetClassificationTable4d1bWebFlexure(double eoFy2);

		double GetPressureForce(double outsidePressure, double insidePressure);
	}
}
