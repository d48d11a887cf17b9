/*
 * Pairs a Bool6D mask with a master node name and a slaved node name, stored as given without
 * checks.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Objects
{
	public class EqualDofAssignment
	{
		public Bool6D DOF;
		public string MasterNode;
		public string SlavedNode;

		public EqualDofAssignment(Bool6D dof, string mn, string sn)
		{
			DOF = dof;
			MasterNode = mn;
			SlavedNode = sn;
		}
	}
}
