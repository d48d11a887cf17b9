/*
 * Stores a named node's points, mass vectors, six-entry int array and master node name.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Objects
{
	public class CsNode
	{
		public string    Name;
		public Double3D  PointT, PointR;		
		public Double3D  MassT, MassR;
		public string    MasterNodeRL;

		public int[]      ndkod = new int[6];
	
		public CsNode()
		{
		}

		/// <summary>
		/// Indices 0-2 give MassT's X, Y, Z and 3-5 give MassR's; an unset vector or an index
		/// outside 0-5 yields 0, so Mass(4) with MassR null returns 0.
		/// </summary>
		public double Mass(int i)
			{
				switch(i)
				{
				case 0: if (MassT==null) return 0; return MassT.X;
				case 1: if (MassT==null) return 0; return MassT.Y;
				case 2: if (MassT==null) return 0; return MassT.Z;
				case 3: if (MassR==null) return 0; return MassR.X;
				case 4: if (MassR==null) return 0; return MassR.Y;
				case 5: if (MassR==null) return 0; return MassR.Z;
				}
				return 0;
			}
	}
}
