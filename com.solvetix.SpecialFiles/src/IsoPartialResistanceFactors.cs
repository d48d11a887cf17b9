/*
 * Stores five resistance partial factors with defaults of 1.05, 1.18 and 1.25, and copies them
 * through Set or the copy constructor. Equals compares them exactly, and EqualD compares them
 * through ObjectUtil.EqualUnderDisplay.
 */
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	public class IsoPartialResistanceFactors
	{
		public double GammaRt = 1.05;
		public double GammaRc = 1.18;
		public double GammaRb = 1.05;
		public double GammaRv = 1.05;
		public double GammaRh = 1.25;
		public IsoPartialResistanceFactors()
		{}
		public IsoPartialResistanceFactors(double gammaRt,double gammaRc,
			double gammaRb,double gammaRv,double gammaRh)
		{
			GammaRt = gammaRt;
			GammaRc = gammaRc;
			GammaRb = gammaRb;
			GammaRv = gammaRv;
			GammaRh = gammaRh;
		}
		public IsoPartialResistanceFactors(IsoPartialResistanceFactors prf)
		{Set(prf);}

		public void Set(IsoPartialResistanceFactors prf)
		{
			GammaRt = prf.GammaRt;
			GammaRc = prf.GammaRc;
			GammaRb = prf.GammaRb;
			GammaRv = prf.GammaRv;
			GammaRh = prf.GammaRh;
		}
		public bool Equals(IsoPartialResistanceFactors prf)
		{
			return GammaRt == prf.GammaRt && 
				GammaRc == prf.GammaRc && 
				GammaRb == prf.GammaRb && 
				GammaRv == prf.GammaRv && 
				GammaRh == prf.GammaRh;
		}
		/// <summary>
		/// Unlike Equals, each factor goes through the double overload below rather than through
		/// ==.
		/// </summary>
		public bool EqualD(IsoPartialResistanceFactors prf)
		{
			return EqualD(GammaRt, prf.GammaRt) && 
				EqualD(GammaRc, prf.GammaRc) && 
				EqualD(GammaRb, prf.GammaRb) && 
				EqualD(GammaRv, prf.GammaRv) && 
				EqualD(GammaRh, prf.GammaRh);
		}
		public bool EqualD(double d1,double d2)
		{ return ObjectUtil.EqualUnderDisplay(d1, d2); }
	}
}
