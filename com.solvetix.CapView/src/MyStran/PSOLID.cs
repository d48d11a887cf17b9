using System;
namespace com.solvetix.CapView.MyStran {

	/// <summary>
	/// This entry is used to define the physical properties on structural solid elements. 
	/// </summary>
	public class PSOLID {

		public int PID = -1;      /// Property ID 
		public int CID;         /// Material coordinate system 
		public int MID1 = -1;     /// Material ID 
		public int IN = 2;        /// 2 x 2 x 2 integration for Ell2 and In3 
		/// <summary>
		/// Default is "FULL".
		/// </summary>
		public String ISOP = "FULL";  /// Integration option of HEXA elements

		/// Constructor
		/// <param name="mid"> Material id </param>
		public PSOLID(int mid) {
			this.MID1 = mid;
		}

		/// Check equality except PID
		/// <param name="pc"> PSOLID instance for comparison </param>
		public Boolean EqualsWithoutPID(PSOLID pc) {
			if (pc == null) {
				return false;
			}
			// ISOP is compared by value and case-sensitively; PID is deliberately left out of the
			// comparison.
			if ((this.MID1 != pc.MID1) || (this.CID != pc.CID) || (this.IN != pc.IN) || (this.ISOP != pc.ISOP)) {
				return false;
			}
			return true;
		}

	}
}
