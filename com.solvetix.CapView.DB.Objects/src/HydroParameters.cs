using com.solvetix.CapView.DB;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// HydroParameters contains the minimum to compute water heads in new CodeCheck protocol.
	/// </summary>
	public class HydroParameters {

		/// <summary>
		/// WeightDensity of water.
		/// </summary>
		public double WeightDensity = 0.064;

		/// <summary>
		/// Wave Height
		/// </summary>
		public double WaveHeight;

		/// <summary>
		/// Wave Length.
		/// </summary>
		public double WaveLength;

		/// <summary>
		/// WaterDepth at mudline below waterline.
		/// </summary>
		public double WaterDepth;

		/// <summary>
		/// Water surface elevation.
		/// </summary>
		public double WaterSurfaceElev;

		/// <summary>
		/// Constructor.
		/// </summary>
		public HydroParameters() {
		}

		/// <summary>
		/// Constructor to set data to the object.
		/// </summary>
		/// <param name="configFile">Configurable file such as Dosfound and .ccx </param>
		/// <param name="wd"> water density </param>
		public HydroParameters(FileCodeCheckConfigBase configFile, double wd) {
			// Set(configFile) does not touch WeightDensity, so this value stays in force.
			WeightDensity = wd;
			Set(configFile);
		}

		/// <summary>
		/// Constructor to set data to the object.
		/// </summary>
		/// <param name="em"> EditMacro </param>
		/// <param name="waterData">ground water data</param>
		/// <param name="waveData">wave data</param>
		public HydroParameters(DfEditMacro em, DfWaterData waterData, DrWaveData waveData) {
			Set(waterData);
			if(em.IsWaveLoadApplied()) {
				// The storm surge must be stored before Set runs again, because Set reads the
				// depth with surge; the first Set call ran without it.
				DbScreen.LoadCaseWaterData.StormSurgeDepth = em.StormSurge;
				Set(waterData);
				if(waveData != null) {
					WaveHeight = waveData.Height;
					// Wave length depends on WaterDepth, so it is taken only after Set has updated
					// the depth with the surge.
					WaveLength = waveData.GetWaveLength(waterData.Gravity, WaterDepth);
				}
			} else {
				Set(waterData);
			}
		}

		/// <summary>
		/// Sets hydro parameters.
		/// </summary>
		/// <param name="configFile">Configurable file such as Dosfound and .ccx </param>
		public void Set(FileCodeCheckConfigBase configFile) {
			this.WaterSurfaceElev = configFile.GetWaterSurfaceElevation();
			// Depth is measured down from the surface, e.g. surface 10 and mudline -40 give a
			// depth of 50.
			this.WaterDepth = this.WaterSurfaceElev - configFile.GetMudlineElevation();
			this.WaveHeight = configFile.GetWaveHeight();
			this.WaveLength = configFile.GetWaveLength();
		}

		/// <summary>
		/// Sets hydro parameters.
		/// </summary>
		/// <param name="wd"> ground water data </param>
		public void Set(DfWaterData wd) {
			WaterSurfaceElev = wd.GetWaterSurfaceFullElevation();
			WaterDepth = wd.GetWaterDepthWithSurge();
			// Replaces the 0.064 default and any density passed to another constructor.
			WeightDensity = wd.WeightDensity;
		}

		/// <summary>
		/// Sets hydro parameters.
		/// </summary>
		/// <param name="waterD"> ground water data </param>
		/// <param name="waveD"> wave data </param>
		public void Set1(DfWaterData waterD, DrWaveData waveD) {
			Set(waterD);
			// With no wave data, WaveHeight and WaveLength keep their previous values, zero on a
			// new instance.
			if(waveD != null) {
				WaveHeight = waveD.Height;
				// Runs after Set(waterD) so the wave length uses the depth with surge, not a stale
				// depth.
				WaveLength = waveD.GetWaveLength(waterD.Gravity, WaterDepth);
			}
		}

		/// <summary>
		/// Returns the water heads at given elevation.
		/// </summary>
		/// <param name="endElevation">Elevation</param>
		/// <returns> Water heads at given elevation</returns>
		public Double2D GetWaterHeads(double endElevation) {
			return WaveUtil.GetWaterHeads(endElevation, WaterSurfaceElev, WaveHeight, WaveLength, WaterDepth);
		}

		/// <summary>
		/// Returns the instance of HydroParameters with values at current LoadCase.
		/// </summary>
		/// <returns>HydroParameters instance with values at current LoadCase.</returns>
		public static HydroParameters GetLoadCaseHydroParameters() {
			HydroParameters re = new HydroParameters();
			DfWaterData water = new DfWaterData();
			water.Read();

			// Wave values are filled in only when the current load case applies wave load;
			// otherwise they stay zero.
			if(DbScreen.LoadCaseEditMacro.IsWaveLoadApplied()) {
				DrWaveData dwd = DbScreen.LoadCaseWaveData;
				re.Set1(water, dwd);
			}
			else {
				re.Set(water);
			}

			return re;
		}

	}
}
