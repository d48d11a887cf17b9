/*
 * Holds one soil curve for the depth range DepthFrom to DepthTo, with Curve as an untyped point
 * list and NegativeSF and AppliedFactor (default 1) alongside.
 */
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;	//Double2D

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsSoilCurve.
	/// </summary>
	public class SacsSoilCurve
	{
		public SacsSoilCurve()
		{
		}
		
		public double DepthFrom;
		public double DepthTo;
		public System.Collections.ArrayList Curve = new ArrayList();
		public double NegativeSF;
		public double AppliedFactor = 1;

	}
}
