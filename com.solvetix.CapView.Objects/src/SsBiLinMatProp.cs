/*
 * Extends the linear elastic properties with yield stresses, strain-hardening modulus and
 * ductility ratio, all read from a GenericMaterial.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SsBiLinMatProp : SsLinElasPro
	{
		public double TensileYieldStress;
		public double ComprssYieldStress;
		public double StrainHardngMod;
		public double DucRatio;

		public SsBiLinMatProp() {}
		/// <summary>
		/// The base constructor calls the virtual ConvertFrom, which dispatches to the override
		/// here, so the yield fields are filled as well.
		/// </summary>
		public SsBiLinMatProp(GenericMaterial genMat) : base (genMat)
		{
		}
		
		public override void ConvertFrom(GenericMaterial genMat)
		{
			base.ConvertFrom(genMat);			
			TensileYieldStress = genMat.YieldStress;
			ComprssYieldStress = genMat.CompYieldStress;
			StrainHardngMod = genMat.StrainHM;
			// When FractureFlag is zero, DucRatio keeps its previous value, which is 0 on a new
			// object.
			if(genMat.FractureFlag!=0)
				DucRatio = genMat.FractureStrain;
		}
	

		public bool Equal(SsBiLinMatProp prop)
		{
			if(!base.Equal(prop)) return false;
			
            // Exact == comparison, done after the base fields have matched.
            return(TensileYieldStress == prop.TensileYieldStress
				&& ComprssYieldStress == prop.ComprssYieldStress
				&& StrainHardngMod == prop.StrainHardngMod
				&& DucRatio == prop.DucRatio);
		}
	}
}
