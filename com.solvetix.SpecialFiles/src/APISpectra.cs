using com.solvetix;
using System;
using System.Collections;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// API Recommended Spectra for Time-History Analysis.
	/// </summary>
	public class APISpectra
	{
		/// <summary>
		/// Soil type index; it selects entries of soilPeriod, soilFactor and titles, so only 0, 1
		/// or 2 are valid.
		/// </summary>
		public const int ROCK    = 0;
		/**
		 * Shallow Strong Alluvium. Soil layer overlying bedrock at 20 to 50 ft.
		*/ 
		public const int SHALLOW_STRONG_ALLUVIUM   = 1;
		/**
		 * Deep Strong Alluvium.
		*/ 
		public const int DEEP_STRONG_ALLUVIUM   = 2;

		/// <summary>
		/// Instance copy because the constructor overwrites the third corner period per soil type;
		/// static data here would leak between instances.
		/// </summary>
		double[] apiPeriod = { .05, .125, .32 };
		private int Type;

		private static double[] soilPeriod = { .32, .48, .72 };
		private static double[] soilFactor = { .8, 1.2, 1.8 };
		private static string[] titles = { "Rock", "Shallow Alluvium", "Deep Alluvium" };

		/// <summary>
		/// Responce spectrum. 
		/// </summary>
		/// <param name="respType">Type of responce spectrum. Value can be ROCK, SHALLOW_STRONG_ALLUVIUM,
		/// or DEEP_STRONG_ALLUVIUM.
		/// </param>
		public APISpectra(int respType)
		{
			// An index outside 0..2 throws IndexOutOfRangeException here, before Type is stored.
			apiPeriod[2] = soilPeriod[respType]; 
			Type = respType;
		}

		/// <summary>
		/// Returns title of the responce spectrum. 
		/// </summary>
		/// <returns>Title of the responce spectrum. ."Rock", "Shallow Alluvium",
		///  or "Deep Alluvium"</returns>
		public string GetTitle()
		{
			return titles[Type];
		}

		/// <summary>
		/// Returns acceleration corresponding to period.
		/// </summary>
		/// <param name="period">Period</param>
		/// <returns>Acceleration for the period</returns>
		public double GetAcceleration(double period)
		{
			// Piecewise curve: flat 32.2 below 0.05, linear ramp to 80.5 at 0.125, flat 80.5 up to
			// the soil corner, then falling as 1/period. For example, rock at period 1.0 gives
			// 32.2 * 0.8 = 25.76.
			if ( period < apiPeriod[0] )
				return 32.2;

			// 32.2 * 20 * 0.125 = 80.5, so the ramp meets the plateau without a jump.
			if ( period < apiPeriod[1] )
				return 32.2 * 20 * period;

			if ( period < apiPeriod[2] )
				return 80.5;
			
			// At the corner this stays continuous: 32.2 * 0.8 / 0.32 = 80.5, and the alluvium
			// pairs (1.2, 0.48) and (1.8, 0.72) also give 80.5.
			return 32.2 * soilFactor[Type] / period;
		}

		/// <summary>
		/// Returns basic periods.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetBasicPeriods()
		{
			// Copies the three corner periods, so changing the returned list leaves the spectrum
			// unchanged.
			ArrayList periods = new ArrayList();
			foreach ( double p in apiPeriod )
			{
				periods.Add( p );
			}
			return periods;
		}

		/// <summary>
		/// Returns accelerations corresponding to the periods.
		/// </summary>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of accelerations.</returns>
		public ArrayList GetAccelerations(IList periods)
		{
			ArrayList accs = new ArrayList();
			for ( int i=0; i<periods.Count; i++ )
			{
				// Each element must be a boxed double; a boxed int or float throws
				// InvalidCastException on unboxing.
				accs.Add( GetAcceleration( (double)periods[i] ) );
			}
			return accs;
		}


	}
}
