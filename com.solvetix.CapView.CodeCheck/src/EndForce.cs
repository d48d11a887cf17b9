/*
 * Wraps a six-component end force, names each component, and gives the resultant of the two
 * transverse shears and of the two transverse moments.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class EndForce : Double6D
	{
		public EndForce( Double6D d, double endP, bool iend) : base(d)
		{
			if(iend){
				Data[DataFlag.P]-= endP;
			}
			else {
				Data[DataFlag.P]+= endP;
			}
		}
		public double P
		{
			get{ return Data[DataFlag.P]; }
            set { Data[DataFlag.P] = value; }
        }
		public double VY
		{
			get{ return Data[DataFlag.VY]; }
            set { Data[DataFlag.VY] = value; }
        }
		public double VZ
		{
			get{ return Data[DataFlag.VZ]; }
            set { Data[DataFlag.VZ] = value; }
        }
		public double T
		{
			get{ return Data[DataFlag.T]; }
            set { Data[DataFlag.T] = value; }
        }
		public double MY
		{
			get{ return Data[DataFlag.MY]; }
            set { Data[DataFlag.MY] = value; }
        }
		public double MZ
		{
			get{ return Data[DataFlag.MZ]; }
            set { Data[DataFlag.MZ] = value; }
        }

		/// <summary>
		/// The combined VY and VZ
		/// </summary>
		/// <returns>The resultant Shear</returns>
		public double GetCombinedShear()
		{
			// Vector sum of the two shears, e.g. VY=3, VZ=4 gives 5; the result is never negative.
			return Math.Sqrt(VY*VY + VZ*VZ);
		}

		/// <summary>
		/// The combined MY and MZ
		/// </summary>
		/// <returns>The resultant Moment</returns>
		public double GetCombinedMoment()
		{
			return Math.Sqrt(MY*MY + MZ*MZ);
		}
	}
}
