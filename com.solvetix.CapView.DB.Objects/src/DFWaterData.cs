/*
 * Moves the water and air constants between this object and the project settings held by GS. Read
 * passes each field's current value along with its key, and Write stores each field back into the
 * project properties.
 */
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.DB.Objects
{
	public class DfWaterData : com.solvetix.CapView.Objects.WaterData
	{

		public const string DataFileName = "Water.dat";

		public DfWaterData()
		{
		}
		public DfWaterData(DfWaterData wData) : base(wData)
		{ 
		}
       
        /// <summary>
        /// True when the settings hold the water surface elevation (the project has its water
        /// data).
        /// </summary>
        public bool Read()
		{
			this.WaterSurfaceZElevMean = com.solvetix.UtilG.GS.GetDouble(CapPropList.WATER_SURFACE_ELEVATION, this.WaterSurfaceZElevMean);
			this.MudLineZElev = com.solvetix.UtilG.GS.GetDouble(CapPropList.MUDLINE_ELEVATION, this.MudLineZElev);
			this.Gravity = com.solvetix.UtilG.GS.GetDouble(CapPropList.GRAVITY, this.Gravity);
			this.WeightDensity = com.solvetix.UtilG.GS.GetDouble(CapPropList.WATER_WEIGHT_DENSITY, this.WeightDensity);
			this.AirDensityWeight = com.solvetix.UtilG.GS.GetDouble(CapPropList.AIR_WEIGHT_DENSITY, this.AirDensityWeight);
			// Only the water surface elevation key decides the result; the other four keys are not
			// checked.
			return com.solvetix.UtilG.GS.Get(CapPropList.WATER_SURFACE_ELEVATION) != null;
		}

		public void Write()
		{
			// Uses the same keys as Read, so the values written here are what a later Read picks
			// up.
			com.solvetix.UtilG.GS.ProjProp.Put(CapPropList.WATER_SURFACE_ELEVATION, WaterSurfaceZElevMean);
			com.solvetix.UtilG.GS.ProjProp.Put(CapPropList.MUDLINE_ELEVATION, MudLineZElev);
			com.solvetix.UtilG.GS.ProjProp.Put(CapPropList.GRAVITY, Gravity);
			com.solvetix.UtilG.GS.ProjProp.Put(CapPropList.WATER_WEIGHT_DENSITY, WeightDensity);
			com.solvetix.UtilG.GS.ProjProp.Put(CapPropList.AIR_WEIGHT_DENSITY, AirDensityWeight);
		}
	}
}
