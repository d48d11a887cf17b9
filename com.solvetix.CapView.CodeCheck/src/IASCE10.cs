/*
 * Contract for ASCE 10 section limits: thickness, width-to-thickness ratios, pressure force.
 */
namespace com.solvetix.CapView.CodeCheck
{
	public interface IASCE10
	{
		double GetMinimumThickness();
		double GetWotMax();
		double GetWotFlange();
		double GetWotWeb();

		double GetPressureForce(double outsidePressure, double insidePressure);
	}
}
