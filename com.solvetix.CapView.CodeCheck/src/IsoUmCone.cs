/*
 * Collects the conical-transition utilizations for the i and j ends and reports the governing one.
 * IsoCodeCheckCone.GetIsoUmCone creates it, computes the i-end local buckling value and sets most
 * other fields to 0. The j-end local buckling field keeps its default of 0.
 */
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.CodeCheck;

namespace com.solvetix.CapView.CodeCheck
{
	public class IsoUmCone
	{
		public double UmI6dh10LocalUnckling;
		public double UmJ6dh10LocalUnckling;
		public double UmI6dh13Tensile;
		public double UmJ6dh13Tensile;
		public double UmI6dh14Compressive;
		public double UmJ6dh14Compressive; 
		public double UmI6dh18BBuckling; 
		public double UmJ6dh18BBuckling; 
		public double UmI6dh21Compressive;
		public double UmJ6dh21Compressive; 
		public double UmI6dh22Compressive;
		public double UmJ6dh22Compressive;
		public IsoUmCone()
		{
		}
		/// <summary>
		/// Returns only the number from GetMax, without its label.
		/// </summary>
		public double GetMaxUr()
		{
			return GetMax().IR;
		}
		public IRMax GetMax()
		{
			// When every field is zero or below, the result is 0 labelled "All Zero".
			string s = "All Zero";
			// A start of 0 means a value must be strictly positive to govern.
			double m = 0;
			// Each i-end field is tested before its j-end partner, so on equal values the i-end
			// label is kept.
			if (m < UmI6dh10LocalUnckling)
			{
				m = UmI6dh10LocalUnckling;
				s = "Eq.13.6-10.LocalI.Buckling";
			}
			if (m < UmJ6dh10LocalUnckling)
			{
				m = UmJ6dh10LocalUnckling;
				s = "Eq.13.6-10.LocalJ.Buckling";
			}
			if (m < UmI6dh13Tensile)
			{
				m = UmI6dh13Tensile;
				s = "Eq.13.6-13.TensileI.Yield";
			}
			if (m < UmJ6dh13Tensile)
			{
				m = UmJ6dh13Tensile;
				s = "Eq.13.6-13.TensileJ.Yield";
			}
			if (m < UmI6dh14Compressive)
			{
				m = UmI6dh14Compressive;
				s = "Eq.13.6-14.CompressiveI.Yield";
			}
			if (m < UmJ6dh14Compressive)
			{
				m = UmJ6dh14Compressive;
				s = "Eq.13.6-14.CompressiveJ.Yield";
			}
			if (m < UmI6dh18BBuckling)
			{
				m = UmI6dh18BBuckling;
				s = "Eq.13.6-18.JunctionI.Buckling";
			}
			if (m < UmJ6dh18BBuckling)
			{
				m = UmJ6dh18BBuckling;
				s = "Eq.13.6-18.JunctionJ.Buckling";
			}
			if (m < UmI6dh21Compressive)
			{
				m = UmI6dh21Compressive;
				s = "Eq.13.6-21.JunctionI.Compressive";
			}
			if (m < UmJ6dh21Compressive)
			{
				m = UmJ6dh21Compressive;
				s = "Eq.13.6-21.JunctionK.Compressive";
			}
			if (m < UmI6dh22Compressive)
			{
				m = UmI6dh22Compressive;
				s = "Eq.13.6-12.JunctionI.Compressive";
			}
			if (m < UmJ6dh22Compressive)
			{
				m = UmJ6dh22Compressive;
				s = "Eq.13.6-12.JunctionJ.Compressive";
			}
			// The label names the first field in scan order that reached the maximum.
			return new IRMax(m, s);
		}
	}

}
