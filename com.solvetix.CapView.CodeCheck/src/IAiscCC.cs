/*
 * Common AISC check contract; it exposes only the section's kc factor.
 */
namespace com.solvetix.CapView.CodeCheck
{
	public interface IAiscCC
	{
		double GetKc();
	}
}
