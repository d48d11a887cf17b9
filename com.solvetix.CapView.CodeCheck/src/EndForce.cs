using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class EndForce : Double6D
	{
		public EndForce( Double6D d, double endP, bool iend) : base(d)
		{
			if(iend){
				Data[DOataFlag.P]-= endP;
			}
			else {
				Data[DOataFlag.P]+= endP;
			}
		}
		public double P
		{
			get{ return Data[DOataFlag.P]; }
            set { Data[DOataFlag.P] = value; }
        }
		public double VY
		{
			get{ return Data[DOataFlag.VY]; }
            set { Data[DOataFlag.VY] = value; }
        }
		public double VZ
		{
			get{ return Data[DOataFlag.VZ]; }
            set { Data[DOataFlag.VZ] = value; }
        }
		public double T
		{
			get{ return Data[DOataFlag.T]; }
            set { Data[DOataFlag.T] = value; }
        }
		public double MY
		{
			get{ return Data[DOataFlag.MY]; }
            set { Data[DOataFlag.MY] = value; }
        }
		public double MZ
		{
			get{ return Data[DOataFlag.MZ]; }
            set { Data[DOataFlag.MZ] = value; }
        }

		/// <summary>
		/// The combined VY and VZ
		/// </summary>
		/// <returns>The resultant Shear</returns>
		public double GetCombinedShear()
		{
			// Resultant of the two shear components, for example VY=3 and VZ=4 gives 5.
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
