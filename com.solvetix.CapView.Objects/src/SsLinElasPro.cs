/*
 * Four linear elastic constants, with an exact comparison and a display-level comparison.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SsLinElasPro
	{
		public double YoungModulus;
		public double PoissonsRatio;
		public double MassDensity;
		public double ThermalEC;

		public SsLinElasPro() {}
		/// <summary>
		/// Because ConvertFrom is virtual, constructing a derived object here runs the subclass
		/// override.
		/// </summary>
		public SsLinElasPro(GenericMaterial genMat) 
		{
			ConvertFrom(genMat);
		}
		
		/// <summary>
		/// MassDensity is not read from genMat. It keeps its current value, which is 0 on a new
		/// object, yet both comparisons include it.
		/// </summary>
		public virtual void ConvertFrom(GenericMaterial genMat) 
		{
			YoungModulus = genMat.YoungsModulus;
			PoissonsRatio = genMat.PoissonsRatio;
			ThermalEC = genMat.ThermalEC;
		}
	
		public bool Equal(SsLinElasPro prop)
		{
            return(YoungModulus == prop.YoungModulus
				&& PoissonsRatio == prop.PoissonsRatio
				&& MassDensity == prop.MassDensity
				&& ThermalEC == prop.ThermalEC);
		}

		public bool EqualD(SsLinElasPro prop)
		{
            // Each value goes through ObjectUtil.EqualUnderDisplay instead of ==.
            return (ObjectUtil.EqualUnderDisplay(YoungModulus, prop.YoungModulus)
				&& ObjectUtil.EqualUnderDisplay(PoissonsRatio, prop.PoissonsRatio)
				&& ObjectUtil.EqualUnderDisplay(MassDensity, prop.MassDensity)
				&& ObjectUtil.EqualUnderDisplay(ThermalEC, prop.ThermalEC));
		}	
	}
}
