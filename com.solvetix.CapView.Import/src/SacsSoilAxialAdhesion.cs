/*
 * Holds an axial adhesion profile of Double2D points, each with a depth in X and a value in Y,
 * taken to be sorted by increasing depth. GetAdhesionCapacity looks up the value at one depth.
 * GetAccumulatedFactor integrates the profile over the spans above and below a reference depth,
 * weighting each by an effective diameter chosen by ForceSide. It then divides that integral by
 * the same span with the value held constant at the reference depth.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsSoilAxialAdhesion.
	/// </summary>
	public class SacsSoilAxialAdhesion
	{
		public double Bearing; 
		public System.Collections.ArrayList AdhesionProfile = new ArrayList();

		const string 
		FORCE_SIDE_INT ="INT",
		FORCE_SIDE_NONE ="   ";

		public string ForceSide= FORCE_SIDE_NONE;
		public char ForceDirection = ' ';

		public SacsSoilAxialAdhesion()
		{
		}

		/// <summary>
		/// A depth above the first point gives 0, and a depth below the last point gives the last
		/// value. Otherwise the scan picks the deepest point at or above the depth and the
		/// shallowest point at or below it, then interpolates between them. Example: with points at
		/// 0, 10 and 20, depth 15 uses the points at 10 and 20.
		/// </summary>
		public double GetAdhesionCapacity(double depth)
		{
			if (AdhesionProfile.Count == 0)
				return 0;
			Double2D df0 = (Double2D)AdhesionProfile[0];
			if (depth < df0.X )
				return 0;
			
			Double2D n = (Double2D)AdhesionProfile[AdhesionProfile.Count - 1];
			if (depth > n.X )
				return n.Y;

			double restp= 1e6, restn= 1e6, res;
			foreach (Double2D df in AdhesionProfile)
			{
				res =  depth - df.X;
				if (res >= 0 && res <= restp)
				{
					restp = res;
					df0 = df;
				}
				if (res <= 0)
				{
					res = -res;
					// When the depth lands exactly on a repeated point, both bounds end up on the
					// later duplicate.
					if (res < restn || (res == restn && depth == df0.X))
					{
						restn = res;
						n = df;
					}
				}
			}

			return MathUtil.GetTrapezoidalValue(depth, df0.X, df0.Y, n.X, n.Y);
		}

		public double GetDisplacementAtCapacity(double od)
		{
			return 0.01 * od;
		}

		public double GetMaximumDisplacement(double od)
		{
			return 10 * od;
		}

		/// <summary>
		/// The divisor is the span from depthTop down to depthBtm (the lower part only if it is
		/// deeper) times the capacity at depthRef times odRef. Returns 0 for an empty profile, for
		/// depthRef above depthTop, or when the divisor is zero.
		/// </summary>
		public double GetAccumulatedFactor(double depthRef, double odRef,   
			double depthTop, double odTop, double idTop, 
			double depthBtm, double odBtm, double idBtm)
		{
			if (AdhesionProfile.Count == 0 || (depthRef < depthTop))
				return 0;
			double factor = depthRef - depthTop;
			if (depthBtm > depthRef) 
				factor += depthBtm - depthRef;
			factor *=  GetAdhesionCapacity(depthRef) * odRef;

			double sum = GetAccumulatedFactor(depthTop, depthRef, odTop, idTop); 
			sum += GetAccumulatedFactor(depthRef, depthBtm, odBtm, idBtm);
			return factor == 0 ? 0 : sum/factor;
		}

		private double GetAccumulatedFactor(double depthStart, double depthEnd, double od, double id)
		{
			// The walk starts from a default-constructed Double2D, so the first segment runs from
			// it to the first profile point.
			Double2D df0 = new Double2D(), df1 = null;
			int n=AdhesionProfile.Count;
			double factorSum=0;
			for(int i=0; i<n; i++)
			{
				df1 = (Double2D)AdhesionProfile[i];
				if (df0.X > depthEnd)
				{
					df0 = df1;
					break;
				}
				factorSum += GetSegementFactor(df0, df1, depthStart, depthEnd);
				df0 = df1;
			}
			// Beyond the last point the profile is held flat at its last value down to depthEnd.
			if (df0.X < depthEnd)
			{
				df1 = new Double2D(depthEnd, df0.Y);
				factorSum += GetSegementFactor(df0, df1, depthStart, depthEnd);
			}
			if (factorSum != 0)
				factorSum *= GetEffectiveDiameter(od, id);
			return factorSum;
		}

		/// <summary>
		/// Returns the trapezoid area of the segment from dStart to dEnd, clipped to [depthStart,
		/// depthEnd]. Example: segment (10,5)-(20,8) clipped to [0,15] gives (5 + value at 15) / 2
		/// * 5.
		/// </summary>
		private double GetSegementFactor(Double2D dStart, Double2D dEnd, double depthStart, double depthEnd)
		{
			if ((depthEnd < dStart.X)||(depthStart > dEnd.X))
				return 0;

			double factor = 0, valueStart;
			if (depthStart < dStart.X)
			{//is not in
				if (depthEnd < dEnd.X)
				{//inside
					double valueEnd = MathUtil.GetTrapezoidalValue(depthEnd, dStart.X, dStart.Y, dEnd.X, dEnd.Y); 
					factor =  (dStart.Y + valueEnd)/2 * (depthEnd - dStart.X);
				}
				else
				{
					factor = (dStart.Y + dEnd.Y)/2 * (dEnd.X - dStart.X);
				}
			}
			else
			{
				if (depthEnd > dEnd.X)
				{////is not in: 
					factor = (MathUtil.GetTrapezoidalValue(depthStart, dStart.X, dStart.Y, dEnd.X, dEnd.Y) + dEnd.Y)/2
						* (dEnd.X - depthStart);
				}
				else
				{
					valueStart = MathUtil.GetTrapezoidalValue(depthStart, dStart.X, dStart.Y, dEnd.X, dEnd.Y);
					double valueEnd = MathUtil.GetTrapezoidalValue(depthEnd, dStart.X, dStart.Y, dEnd.X, dEnd.Y);
					factor =  (valueStart + valueEnd)/2 * (depthEnd - depthStart);
				}
			}
			return factor;
		}

		/// <summary>
		/// A blank ForceSide adds OD and ID, "INT" uses ID alone, and any other value uses OD
		/// alone.
		/// </summary>
		public double GetEffectiveDiameter(double pileSurfaceOD, double pileSurfaceID)
		{
			double effectiveOD = pileSurfaceOD;
			if (ForceSide.Equals(FORCE_SIDE_NONE))
				effectiveOD = pileSurfaceOD + pileSurfaceID;
			else if (ForceSide.Equals(FORCE_SIDE_INT))
				effectiveOD = pileSurfaceID;
			return effectiveOD;
		}
	}
}
