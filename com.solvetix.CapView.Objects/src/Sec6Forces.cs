/*
 * Holds six section force values in Data[0] to Data[5] with named getters, resultant shear and
 * moment magnitudes, and a rotation that turns the shear pair and the moment pair by an angle.
 */
using System;
using com.solvetix.Objects;
using Microsoft.DirectX;

namespace com.solvetix.CapView.Objects
{
	public class Sec6Forces:Double6D
	{
		public Sec6Forces()
		{
		}

		public Sec6Forces(Double6D d):base(d)
		{
		}

		/// <summary>
		/// A negative axial value reads as compression, while zero does not.
		/// </summary>
		public bool isAxialForceInCompression()
		{
			return Data[0]<0;
		}

		public double Pr
		{
			get {return Data[0];}
		}
		public double Shear2
		{
			get {return Data[1];}
		}
		public double Shear3
		{
			get {return Data[2];}
		}
		public double Torsion
		{
			get {return Data[3];}
		}
		public double M22
		{
			get {return Data[4];}
		}
		public double M33
		{
			get {return Data[5];}
		}

		public double GetTotalShear()
		{
			return Math.Sqrt(Data[1]*Data[1]+Data[2]*Data[2]);
		}

		public double GetTotalMoment()
		{
			return Math.Sqrt(Data[4]*Data[4]+Data[5]*Data[5]);
		}

		/// <summary>
		/// True when torsion is zero or under 1% of the resultant moment, e.g. a torsion of 0.5
		/// against a moment of 100.
		/// </summary>
		public bool IsTorsionRelativelySmall()
		{
			double f = Math.Abs(Torsion);
			if(f==0 || f*100<GetTotalMoment())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A zero angle returns this same instance; any other angle rotates a new copy, keeping the
		/// axial and torsion values.
		/// </summary>
		public Sec6Forces Rotate(double thetaw)
		{
			if(thetaw == 0)
			{
				return this;
			}
			Sec6Forces newF = new Sec6Forces(this);
			double cos,sin;
			cos = Math.Cos(thetaw);
			sin = Math.Sin(thetaw);
			Double12D.Rotate(cos, sin, ref newF.Data[1], ref newF.Data[2]);
			Double12D.Rotate(cos, sin, ref newF.Data[4], ref newF.Data[5]);
			return newF;
		}
	}
}
