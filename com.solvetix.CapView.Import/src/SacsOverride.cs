/*
 * Carries the hydrodynamic coefficients, flood and marine growth flags, areas and density that a
 * SACS override can give a member. Each "or" property tells whether a value counts as given: a
 * coefficient whose magnitude exceeds 1e-6, a non-blank flag character, or a positive number.
 * OverridenBy uses those checks to copy only the given values, and the Get methods return
 * coefficient magnitudes.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsOverride.
	/// </summary>
	public class SacsOverride
	{
		public bool IsForAllSegments = false;
		public char FactorOption = ' ';
		public double cd;
		public double ct;
		public double cm;
		public double cam;
		public char FloodCond = ' ';
		public char MarineGrowthFlag = ' ';
		public double CrossSectionArea;
		public double DisplacedArea;
		public double WeightDensity;
		public double DimensionY;

		public SacsOverride()
		{
		}

		public SacsOverride(SacsOverride g)
		{
			this.Set(g);
		}

		/// <summary>
		/// Copies IsForAllSegments, the four coefficients, the flags, both areas and the weight
		/// density from g.
		/// </summary>
		public void Set(SacsOverride g)
		{
			this.IsForAllSegments = g.IsForAllSegments;
			this.FactorOption = g.FactorOption;
			this.cd = g.cd;
			this.ct = g.ct;
			this.cm = g.cm;
			this.cam = g.cam;
			this.FloodCond = g.FloodCond;
			this.MarineGrowthFlag = g.MarineGrowthFlag;
			this.CrossSectionArea = g.CrossSectionArea;
			this.WeightDensity = g.WeightDensity;
			this.DisplacedArea = g.DisplacedArea;
		}

		/// <param name="factorOption"> 'F' means positive on the SACS input but changed to negative here for internal use</param>
		public void Set(double cdl, double ctl, double cml, double caml, char factorOption)
		{
			this.FactorOption = factorOption;
			// With 'F' the coefficients are kept negated, so their sign records the option while
			// GetCd and the other getters still return the magnitude.
			if(factorOption == 'F')
			{
				this.cd = -cdl;
				this.ct = -ctl;
				this.cm = -cml;
				this.cam = -caml;
			}
			else
			{
				this.cd = cdl;
				this.ct = ctl;
				this.cm = cml;
				this.cam = caml;
			}
		}

		public bool orCd
		{
			get { return Math.Abs(cd) > 0.000001; } //Sacs setting
		}

		public bool orCt
		{
			get { return Math.Abs(ct) > 0.000001; } //Sacs setting
		}

		public bool orCm
		{
			get { return Math.Abs(cm) > 0.000001; } //Sacs setting
		}

		public bool orCam
		{
			get { return Math.Abs(cam) > 0.000001; } //Sacs setting
		}

		public bool orFactorOption
		{
			get { return ' ' != FactorOption; }
		}

		public bool orMarineGrowthFlag
		{
			get { return ' ' != MarineGrowthFlag; }
		}

		public bool orFloodCond
		{
			get { return ' ' != FloodCond; }
		}

		public bool orCrossSectionArea
		{
			get { return CrossSectionArea > 0; }
		}

		public bool orDisplacedArea
		{
			get { return DisplacedArea > 0; }
		}

		public bool orWeightDensity
		{
			get { return WeightDensity > 0; }
		}

		public bool orDimensionY
		{
			get { return DimensionY > 0; }
		}

		public double GetCd()
		{
			return GetAbs(cd);
		}

		public double GetCt()
		{
			return GetAbs(ct);
		}

		public double GetCm()
		{
			return GetAbs(cm);
		}

		public double GetCam()
		{
			return GetAbs(cam);
		}

		/// <summary>
		/// Returns the magnitude and treats anything up to 0.01 as zero. Example: a cd stored as
		/// -0.7 gives 0.7, while 0.005 gives 0, even though orCd counts 0.005 as given.
		/// </summary>
		public static double GetAbs(double v)
		{
			if (v < 0) v = -v;
			if (v <= 0.01 ) return 0; //Sacs Requires
			return v;
		}



		/// <summary>
		/// Only values that o marks as given replace the ones here. A zero coefficient, blank flag
		/// or non-positive number in o leaves the current value unchanged.
		/// </summary>
		public void OverridenBy(SacsOverride o)
		{
			if (o.orFactorOption) this.FactorOption = o.FactorOption;
			if (o.orCd) this.cd = o.cd;
			if (o.orCt) this.ct = o.ct;
			if (o.orCm) this.cm = o.cm;
			if (o.orCam) this.cam = o.cam;
			if (o.orFloodCond) this.FloodCond = o.FloodCond;
			if (o.orMarineGrowthFlag) this.MarineGrowthFlag = o.MarineGrowthFlag;
			if (o.orCrossSectionArea) this.CrossSectionArea = o.CrossSectionArea;
			if (o.orDisplacedArea) this.DisplacedArea = o.DisplacedArea;
			if (o.orWeightDensity) this.WeightDensity = o.WeightDensity;
			if (o.orDimensionY) this.DimensionY = o.DimensionY;
		}

		/// <summary>
		/// A given displaced or cross-section area of at most 0.0001 means no buoyancy (0).
		/// Otherwise the result is 4 for a flooded member ('F') and 3 for any other. A zero area
		/// counts as not given and does not force 0.
		/// </summary>
		public int GetBouyancyType()
		{
			if(orDisplacedArea && DisplacedArea <= 0.0001)	//float accuracy
				return 0; //No Bouyancy
		
			if(orCrossSectionArea && CrossSectionArea <= 0.0001)
				return 0; //No Bouyancy

			return (FloodCond == 'F') ? 4 : 3;
		}

		/// <summary>
		/// True only when DimensionY is positive but no more than 0.001.
		/// </summary>
		public bool NoHydrodynamicLoading()
		{
			if(orDimensionY && DimensionY <= 0.001)
				return true;
			return false;
		}
	}
}
