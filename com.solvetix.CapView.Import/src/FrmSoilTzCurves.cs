/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace com.solvetix.CapView.Import
{
	public class FrmSoilTzCurves 
	{

		public FrmSoilTzCurves()
		{
		}
	}
}
