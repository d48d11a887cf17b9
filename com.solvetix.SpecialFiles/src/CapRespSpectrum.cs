using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Represents responce spectrum
	/// </summary>
	public class CapRespSpectrum : CapObject
	{
		/// <summary>
		/// 0 or 1(default).
		/// 0:T, 1:Hz
		/// </summary>
		public int TypeFreq;
		/// <summary>
		/// Equals or less than 20 characters or spaces.
		/// </summary>
		public string Title;

		/// <summary>
		/// This is copied and compared with the other fields, but the interpolation here never
		/// reads it.
		/// </summary>
		public int LinLog=1;
		
		/// <summary>
		/// Mapping period or frequency with acceleration.
		/// </summary>
		public SortedList Spectrum = new SortedList();	

		public CapRespSpectrum(){}

		public CapRespSpectrum(string title)
		{
			Title = title;
			// With one point, GetAcceleration returns that value for every period.
			Spectrum.Add( 1.0, 0.00 );
		}
		public CapRespSpectrum(CapRespSpectrum r)
		{
			SetNew(r);
		}
		
		private void SetNew(CapRespSpectrum rc)
		{
			TypeFreq = rc.TypeFreq;
			LinLog = rc.LinLog;
			Title = rc.Title;
			Spectrum = new SortedList();
			for( int i=0; i<rc.Spectrum.Count; i++)
			{
				double key = (double)rc.Spectrum.GetKey(i);
				// The keys must be boxed doubles; a key of another numeric type throws on the
				// cast.
				Spectrum.Add( key, rc.Spectrum[key] );
			}
		}

		public bool EqualD(CapRespSpectrum rc)
		{
			if (TypeFreq != rc.TypeFreq || LinLog != rc.LinLog
				|| Spectrum.Count != rc.Spectrum.Count)
				return false;

			if ( ! CapObject.EqualD( Title, rc.Title ) )
				return false;
			// Positional compare: both lists are sorted, so equal counts line up. Each value is
			// then looked up by its own key.
			for( int i=0; i<rc.Spectrum.Count; i++)
			{
				double key = (double)Spectrum.GetKey(i);
				double key1 = (double)rc.Spectrum.GetKey(i);
				if ( ! CapObject.EqualD( key, key1) ) 
					return false;
				if ( ! CapObject.EqualD( (double)Spectrum[key], (double)rc.Spectrum[key1] )) 
					return false;
			}
			return true;
		}

		/// <summary>
		/// Get period list. Period =  1/Frequency unless TypeFreq = 0.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetPeriods()
		{
			IList keys = Spectrum.GetKeyList();
			ArrayList periods = new ArrayList();
			for( int i=0; i<keys.Count; i++ )
			{
				double v = (double)keys[i];
				if ( TypeFreq == 0 )
				{
					periods.Add( v );
				}
				else
				{
					// A zero frequency maps to period 0, not infinity.
					if ( v != 0.0 )
						periods.Add( 1.0/v );
					else
						periods.Add( 0.0 );
				}
			}
			return periods;
		}

		// return true if periods are in increasing order
		private bool IsPeriodsIncreasingOrder()
		{
			if ( Spectrum.Count <= 1 )
				return true;

			double v = ToPeriod(Spectrum.GetKey(0));
			// Only the first two keys are checked. Frequency keys sort ascending, so their periods
			// descend, and that picks the reverse branch.
			return ToPeriod(Spectrum.GetKey(1)) > v ? true : false;
		}

		/// <summary>
		/// Get acceleration for the period.
		/// </summary>
		/// <param name="period">Period</param>
		/// <returns>Acceleration for the period</returns>
		public double GetAcceleration(double period)
		{
			if ( Spectrum == null )
				return 0.0;
			if ( Spectrum.Count == 1 )
				return (double)Spectrum.GetByIndex(0);
			double prevKeyValue, prevValue;
			int i;
			double keyValue, value;

			if ( this.IsPeriodsIncreasingOrder()  )
			{
				prevKeyValue = ToPeriod(Spectrum.GetKey(0));
				prevValue = (double)Spectrum.GetByIndex(0);
				
				// Outside the key range the end value is held, with no extrapolation.
				if ( period <= prevKeyValue )
					return prevValue;
				
				for (i=1; i<Spectrum.Count; i++)
				{
					keyValue = ToPeriod( Spectrum.GetKey(i) );
					value = (double)Spectrum.GetByIndex(i);
					if ( period <= keyValue) 
						return prevValue + (value - prevValue)/( keyValue - prevKeyValue )
							*(period - prevKeyValue);
					
					prevKeyValue = keyValue;
					prevValue = value;
				}
				return prevValue;
			}

			// Descending periods: the same interpolation walked from the longest period down.
			double revKeyValue = ToPeriod(Spectrum.GetKey(0));
			double revValue = (double)Spectrum.GetByIndex(0);
			
			if ( period >= revKeyValue )
				return revValue;
			
			for (i=1; i<Spectrum.Count; i++)
			{
				keyValue = ToPeriod( Spectrum.GetKey(i) );
				value = (double)Spectrum.GetByIndex(i);
				if ( period >= keyValue) 
					return revValue + (value - revValue)/( keyValue - revKeyValue  )
						*(period - revKeyValue );
				
				revKeyValue = keyValue;
				revValue= value;
			}
			return revValue;

		}

		/// <summary>
		/// Get period from the value. The value is equal to 1/period unless 
		/// TypeFreq is equal to 0. In this case, the value will be returned.
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public double ToPeriod( Object v )
		{
			// Only TypeFreq 1 inverts; any other value is treated as a period already.
			if ( TypeFreq==1 && (double)v != 0 )
				return 1.0/(double)v;
			else 
				return (double)v;

		}
	
		/// <summary>
		/// Returns accelerations correspoing to the input periods.
		/// </summary>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of accelerations.</returns>
		public ArrayList GetAccelerations(IList periods)
		{
			ArrayList accs = new ArrayList();
			foreach( double p in periods )
			{
				accs.Add( GetAcceleration( p ) );
			}
			return accs;
		}
		/// <summary>
		/// Returns velocities correspoing to the input periods.
		/// </summary>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of velocities.</returns>
		public ArrayList GetVelocities(IList periods)
		{
			ArrayList vels = new ArrayList();
			foreach( double p in periods )
			{
				double acc = GetAcceleration( p );
				vels.Add( ToVelocity(acc, p ) );
			}
			return vels;
		}
		/// <summary>
		/// Returns displacements correspoing to the input periods.
		/// </summary>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of displacements.</returns>
		public ArrayList GetDisplacements(IList periods)
		{
			ArrayList disp = new ArrayList();
			foreach( double p in periods )
			{
				double acc = GetAcceleration( p );
				disp.Add( ToDisplacement(acc, p ) );
			}
			return disp;
		}
		/// <summary>
		/// Returns accelerations vs periods as a SortedList.
		/// </summary>
		/// <returns>A list of accelerations along with periods.</returns>
		public SortedList GetPeriodsAndAccelerations()
		{
			SortedList newList = new SortedList();
			foreach( double v in Spectrum.GetKeyList() )
			{ 
				double p = ToPeriod( v ); 
				// Equal periods from different keys would throw on Add; frequency keys map to
				// ascending periods here.
				newList.Add( p, Spectrum[ v ] );
			}
			return newList;
		}
		
		/// <summary>
		/// Returns velocities vs periods as a SortedList.
		/// </summary>
		/// <returns>A list of velocities along with periods.</returns>
		public SortedList GetPeriodsAndVelocities()
		{
			SortedList newList = new SortedList();
			foreach( double v in Spectrum.GetKeyList() )
			{ 
				double p = ToPeriod( v ); 
				newList.Add( p, ToVelocity( (double)Spectrum[ v ], p ) );
			}
			return newList;
		}

		/// <summary>
		/// Returns displacements vs periods as a SortedList.
		/// </summary>
		/// <returns>A list of displacements along with periods.</returns>
		public SortedList GetPeriodsAndDisplacements()
		{
			SortedList newList = new SortedList();
			foreach( double v in Spectrum.GetKeyList() )
			{ 
				double p = ToPeriod( v ); 
				newList.Add( p, ToDisplacement( (double)Spectrum[ v ], p ) );
			}
			return newList;
		}

		/// <summary>
		/// Returns scale factor correcponding to period to convert velocioty
		/// to acceleration.
		/// </summary>
		/// <param name="period">A period</param>
		/// <returns>A scale factor</returns>
		public static double GetScaleFactorFromVelToAcc(double period)
		{
			double factor =1 ;
			if ( period > 0 )
			{
				// Circular frequency omega = 2*pi/T; for T = 1.0 it is about 6.283. For a period
				// of 0 or less, 1 is returned.
				factor = 2.0*Math.PI/period;
			}
			return factor;
		}
		/// <summary>
		/// Returns scale factor correcponding to period to convert displacement
		/// to acceleration.
		/// </summary>
		/// <param name="period">A period</param>
		/// <returns>A scale factor</returns>
		public static double GetScaleFactorFromDisToAcc(double period)
		{
			double factor =1 ;
			if ( period > 0 )
			{
				factor = 2.0*Math.PI/period;
				// omega squared; for T = 1.0 it is about 39.48.
				factor *= factor;
			}
			return factor;
		}


		/// <summary>
		/// Returns velocity corresponding to a acceleration for the period.
		/// </summary>
		/// <param name="acceleration">Acceleration</param>
		/// <param name="period">A period</param>
		/// <returns></returns>
		public static double ToVelocity(double acceleration, double period)
		{
			double factor = GetScaleFactorFromVelToAcc(period);
			// A factor of 1 means no conversion, so a period of 0 or less returns the acceleration
			// unchanged. That is also the case when 2*pi/T happens to equal 1 (T = 2*pi), so that
			// period comes back unscaled.
			if ( factor != 1 && factor != 0 )
				return acceleration/factor;
			else
				return acceleration;

		}

		/// <summary>
		/// Returns displacement corresponding to a acceleration for the period.
		/// </summary>
		/// <param name="acceleration">Acceleration</param>
		/// <param name="period">A period</param>
		/// <returns></returns>
		public static double ToDisplacement(double acceleration, double period)
		{
			double factor = GetScaleFactorFromDisToAcc(period);
			if ( factor != 1 && factor != 0 )
				return acceleration/factor;
			else
				return acceleration;
		}

		/// <summary>
		/// Returns velocities correspoing to the input accxelerations for each period.
		/// </summary>
		/// <param name="accs">A list of acccelerations.</param>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of velocities.</returns>
		public static ArrayList ToVelocities(IList accs, IList periods )
		{
			ArrayList vels = new ArrayList();
			// accs must be at least as long as periods, or indexing throws.
			for( int i=0; i<periods.Count; i++ )
			{
				vels.Add( ToVelocity((double)accs[i], (double)periods[i] ) );
			}
			return vels;
		}

		/// <summary>
		/// Returns displacements correspoing to the input accelerations for
		/// each period.
		/// </summary>
		/// <param name="accs">A list of accelerations.</param>
		/// <param name="periods">A list of periods.</param>
		/// <returns>A list of displacements.</returns>
		public static ArrayList ToDisplacements(IList accs, IList periods )
		{
			ArrayList disps = new ArrayList();
			for( int i=0; i<periods.Count; i++ )
			{
				disps.Add( ToDisplacement((double)accs[i], (double)periods[i]));
			}
			return disps;
		}

	}
}
