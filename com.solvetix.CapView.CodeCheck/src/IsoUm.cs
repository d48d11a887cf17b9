/*
 * Holds one ISO 19902 member utilization per field and reduces them to a single governing value.
 * Callers assign the public fields and then call GetMax or GetMaxUr. The fields are read only
 * during that scan, so the order of assignment does not matter. An unassigned field keeps its
 * default of 0 and can never govern.
 */
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.CodeCheck;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// ISO 19902 member utilizations. GetMax picks the largest one with its equation label.
	/// </summary>
	public class IsoUm
	{
		public double Um2dh2AxialTension;
		public double Um2dh4AxialCompression;
		public double Um2dh12Bending;
		public double Um2dh17BeamShear;
		public double Um2dh19TorsionalShear;
		public double Um2dh31HsHoopBuckling;
		public double Um3dh2TensionAndBending;
		public double Um3dh7ComprAndBending;
		public double Um3dh8ComprAndBending;
		public double UmH4dh12Tension;
		public double UmH4dh19CompressionBending;
		public double UmH4dh20CompressionBuckling;
		public double UmH4dh21CompressionHoop;
		public IsoUm()
		{
		}
		/// <summary>
		/// Runs the same scan as GetMax and drops the equation label.
		/// </summary>
		public double GetMaxUr()
		{
			return GetMax().IR;
		}
		public IRMax GetMax()
		{
			// "All Zero" is reported when no utilization is above 0. Ties keep the first field in
			// scan order.
			string s = "All Zero";
			// Because m starts at 0, negative values never win. A NaN field is skipped too, since
			// a comparison with NaN is false.
			double m = 0;

			// Each test is a strict less-than, so a later field replaces m only when it is larger.
			// For example, tension 0.4 then compression 0.7 gives m = 0.7 with the compression
			// label, and a later 0.7 leaves it unchanged.
			if (m < Um2dh2AxialTension)
			{
				m = Um2dh2AxialTension;
				s = "Eq.13.2-2.Axial.Tension";
			}
			if (m < Um2dh4AxialCompression)
			{
				m = Um2dh4AxialCompression;
				s = "Eq.13.2-4.Axial.Compression";
			}
			if (m < Um2dh12Bending)
			{
				m = Um2dh12Bending;
				s = "Eq.13.2-12.Bending";
			}
			if (m < Um2dh17BeamShear)
			{
				m = Um2dh17BeamShear;
				s = "Eq.13.2-17.Beam.Shear";
			}
			if (m < Um2dh19TorsionalShear)
			{
				m = Um2dh19TorsionalShear;
				s = "Eq.13.2-19.Torsional.Shear";
			}
			if (m < Um2dh31HsHoopBuckling)
			{
				m = Um2dh31HsHoopBuckling;
				s = "Eq.13.2-31.Hoop.Buckling";
			}
			if (m < Um3dh2TensionAndBending)
			{
				m = Um3dh2TensionAndBending;
				s = "Eq.13.3-2.Tension.and.Bending";
			}
			if (m < Um3dh7ComprAndBending)
			{
				m = Um3dh7ComprAndBending;
				s = "Eq.13.3-7.Compression.and Bending1";
			}
			if (m < Um3dh8ComprAndBending)
			{
				m = Um3dh8ComprAndBending;
				s = "Eq.13.3-8.Compression.and.Bending.2";
			}
			if (m < UmH4dh12Tension)
			{
				m = UmH4dh12Tension;
				s = "Eq.13.4-12.Hydro.Tension";
			}
			if (m < UmH4dh19CompressionBending)
			{
				m = UmH4dh19CompressionBending;
				s = "Eq.13.4-19.Hydro.Compressive";
			}
			if (m < UmH4dh20CompressionBuckling)
			{
				m = UmH4dh20CompressionBuckling;
				s = "Eq.13.4-29.Hydro.Buckling";
			}
			if (m < UmH4dh21CompressionHoop)
			{
				m = UmH4dh21CompressionHoop;
				s = "Eq.13.4-21.Hydro.Hoop";
			}
			// The returned IR is never below 0, unlike the -0.01 that a default IRMax starts with.
			return new IRMax(m, s);
		}
	}
}
