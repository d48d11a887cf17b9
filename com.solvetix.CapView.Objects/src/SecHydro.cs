/*
 * Holds hydrodynamic values for a section and fills in the force diameter and the marine-growth
 * weight from a tube diameter.
 */
using cap = com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecHydro : cap.CapObject
    {
        public double RiserIntD;
        public double HydrForD;
        public double BDiam;
		public double MarineGrowthWeightPerLength;
		
		public bool Equal (SecHydro hydro)
		{
			// Compares exactly, field by field; EqualD uses CapObject.EqualD for each field
			// instead.
			return (RiserIntD == hydro.RiserIntD)
				&& (HydrForD == hydro.HydrForD)
				&& (BDiam == hydro.BDiam)
				&& (MarineGrowthWeightPerLength == hydro.MarineGrowthWeightPerLength);
		}
		
		public bool EqualD (SecHydro hydro)
		{
			return cap.CapObject.EqualD (RiserIntD, hydro.RiserIntD)
				&& cap.CapObject.EqualD (HydrForD, hydro.HydrForD)
				&& cap.CapObject.EqualD (BDiam, hydro.BDiam)
				&& cap.CapObject.EqualD (MarineGrowthWeightPerLength, hydro.MarineGrowthWeightPerLength);
		}
				
		public void SetMarineGrowthWeightPerLength (double marineGrowthDensity, double odWithMG, double od)
		{
			// Density times the ring area π/4(odWithMG² - od²). For example, od 1 and odWithMG 1.2
			// give 0.11π ≈ 0.346 times the density.
			MarineGrowthWeightPerLength
				= marineGrowthDensity * (odWithMG * odWithMG - od * od) * System.Math.PI / 4.0;
		}

		public void Set(double tubeOD, double mgInDiam, double mgDensity)
        {
			// A zero diameter leaves every field unchanged. Zero growth sets only HydrForD and
			// keeps the previous weight.
			if (tubeOD == 0) return;

			HydrForD = tubeOD + mgInDiam;

			if (mgInDiam != 0)
			{
				SetMarineGrowthWeightPerLength(mgDensity, HydrForD, tubeOD);
			}
		}
    }
}
