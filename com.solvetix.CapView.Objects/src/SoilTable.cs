/*
 * Gives a three-value point named accessors: Yv, Pv and Pd read and write the inherited X, Y and Z
 * values.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SoilTable : Double3D
	{
		public SoilTable() : base()
		{
		
		}
		public double Yv
		{
			get
			{
				return X;
			}
			set
			{
				X = value;
			}
		}
		public double Pv
		{
			get
			{
				return Y;
			}
			set
			{
				Y = value;
			}
		}
		public double Pd
		{
			get
			{
				return Z;
			}
			set
			{
				Z = value;
			}
		}

	}
}
