/*
 * Water and gravity settings: mean surface and mud-line elevations, storm surge, water and air
 * weight densities, gravity, and direction, buoyancy and current flags. The default constructor
 * and the value-taking constructor both start from SetDefaults. Mass density and the depths are
 * derived values, computed on demand from the stored fields.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;

namespace com.solvetix.CapView.Objects
{
	public class WaterData : CapObject
	{
        public double WaterSurfaceZElevMean;
        public double WeightDensity = 64.0 / 1000.0;
        public double Gravity = 32.2;
        public double AirDensityWeight = 7.4887e-5;
        public double MudLineZElev;
        /// <summary>
        /// Weight density divided by gravity, or 0 when Gravity is 0. With the defaults this is
        /// 0.064 / 32.2 ≈ 0.0019876.
        /// </summary>
        public double MassDensity { get { return (Gravity == 0) ? 0 : WeightDensity/Gravity; } }
	
		public string Direction;
		public int Buoyancy;
		public int Current;
		public double StormSurgeDepth; 

		public void SetDefaults()
		{
			WaterSurfaceZElevMean = 0.0;
			WeightDensity = 64.0 / 1000.0;	
			Gravity = 32.2;
			MudLineZElev = 0.0;			
			AirDensityWeight = 7.4887e-5;
			Direction = "-Z";		
			Buoyancy = 1;	
			Current = 0;		
			StormSurgeDepth = 0;
		}
		public void Set(WaterData wd)
		{
			WaterSurfaceZElevMean = wd.WaterSurfaceZElevMean;
			WeightDensity = wd.WeightDensity;
			Gravity = wd.Gravity;
			MudLineZElev = wd.MudLineZElev;
			Direction = wd.Direction;
			Buoyancy = wd.Buoyancy;
			Current = wd.Current;
			StormSurgeDepth = wd.StormSurgeDepth;
			AirDensityWeight = wd.AirDensityWeight;
		}

		#region constructors
		public WaterData() 
		{
			SetDefaults();
		}
		/// <summary>
		/// With null, SetDefaults is not called. WeightDensity, Gravity and AirDensityWeight keep
		/// their initializers, but Direction stays null and Buoyancy is 0.
		/// </summary>
		public WaterData(WaterData waterData) { if(waterData!=null) Set(waterData); }
		public WaterData(double waterSurfaceZElev, double mudLineZElev, double weightDensity, double gravity, double airDensityWeight) 
		{
			// Defaults are applied first so that Direction, Buoyancy, Current and StormSurgeDepth
			// are set. The five arguments then override the remaining fields.
			SetDefaults();
			WaterSurfaceZElevMean = waterSurfaceZElev;
			MudLineZElev = mudLineZElev;
			WeightDensity = weightDensity;
			Gravity = gravity;
			AirDensityWeight = airDensityWeight;
		}
		#endregion constructors

		public bool EqualD(WaterData waterData)
		{						
			if(!EqualD(WaterSurfaceZElevMean, waterData.WaterSurfaceZElevMean)) return false;
			if(!EqualD(WeightDensity, waterData.WeightDensity)) return false;
			if(!EqualD(Gravity, waterData.Gravity)) return false;			
			if(!EqualD(MudLineZElev, waterData.MudLineZElev)) return false;			
			// Direction is compared with string Equals, so it must not be null on this object.
			if(!Direction.Equals(waterData.Direction)) return false;
			if(Buoyancy != waterData.Buoyancy) return false;
			if(Current != waterData.Current) return false;
			if(!EqualD(StormSurgeDepth, waterData.StormSurgeDepth)) return false;
			if(!EqualD(AirDensityWeight, waterData.AirDensityWeight)) return false;
			return true;
		}
		
		#region func
		public double GetWaterSurfaceFullElevation()
		{
			return this.WaterSurfaceZElevMean + StormSurgeDepth;
		}

		public double GetWaterDepthWithSurge()
		{
			// For example, a surface of 0, a surge of 2 and a mud line of -100 give 102.
			return this.WaterSurfaceZElevMean + StormSurgeDepth - this.MudLineZElev;
		}
		
		public double GetMeanWaterDepthWithoutSurge()
		{
			return this.WaterSurfaceZElevMean - this.MudLineZElev;
		}
		public double GetGravity()
		{			
			// A Gravity of zero or less falls back to 32.2.
			return Gravity > 0 ? Gravity : 32.2;
		}
		public double GetAirMassDensity()
		{
			// Uses the Gravity field directly, without GetGravity's fallback or MassDensity's zero
			// check.
			return AirDensityWeight / Gravity;
		}
		#endregion func
	}
}
