/*
 * Holds the fields read for one pile: head and batter joints, offset to the head, angle, group
 * label and two soil table names.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for SacsPILE.
	/// </summary>
	public class SacsPILE
	{
		public SacsPILE()
		{
		}

		public string HeadJoint;
		public string BatterJoint;
		public Double3D Distance2Head;
		public double PileAngle;
		public string GroupLabel;
		public string SoilTableXZ;
		public string SoilTableXY;
	}
}
