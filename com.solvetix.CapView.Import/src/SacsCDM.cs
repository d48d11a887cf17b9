/*
 * Bundles five double values, HydrForD plus a Cd and Cm pair for each of the smooth and rough
 * cases, so they can be built and copied together.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
	public class SacsCDM
	{
		public double HydrForD;
		public double CdSmooth;
		public double CmSmooth;
		public double CdRought;
		public double CmRought;

		public SacsCDM()
		{
		}

		public SacsCDM( double hydrForD,
			double cdSmooth, double cmSmooth,
			double cdRought, double cmRought )
		{
			HydrForD = hydrForD;
			CdSmooth = cdSmooth;
			CmSmooth = cmSmooth;
			CdRought = cdRought;
			CmRought = cmRought;
		}

		/// <summary>
		/// A null source leaves all five fields at zero. Set itself does not check for null.
		/// </summary>
		public SacsCDM( SacsCDM s )
		{
			if ( s != null )
				Set( s );
		}

		public void Set( SacsCDM s )
		{
			HydrForD = s.HydrForD;
			CdSmooth = s.CdSmooth;
			CmSmooth = s.CmSmooth;
			CdRought = s.CdRought;
			CmRought = s.CmRought;
		}

	}
}
