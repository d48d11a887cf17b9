using System;
using System.Collections;
using System.Linq;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.MyStran {

	/// <summary>
	/// This property entry references one or more MAT1 entries for each of the plies of the shell,
	/// defines the relative thicknesses and angles of the plies and the failure theories associated with the laminate.
	/// </summary>
	public class PCOMP {

		public int PID = 91;      /// Property ID 
		public double Z0;       /// Distance from the reference surface to the bottom surface: m 
		public double NSM = 0.1;   /// Non-Structural Mass: kg/m^2 
		public double SB;       /// Allowable Shear Stress of the Bonding Material: N/m^2 
		public String FT = "";       /// Failure Theories  
		public double TREF;     /// Default Reference Temperature: K 
		public double GE;       /// Damping Coefficient 
		public String LAM="";      /// Laminate Type 
		public ArrayList MIDs = new ArrayList();	/// List of PCOMP_MID

		/// Constructor
		/// <param name="mid"> Material id </param>
		/// <param name="thickness"> Thickness value</param>
		public PCOMP(int mid, double thickness) {
			// Each new instance starts with exactly one ply, taking its material and thickness
			// from the arguments.
			this.MIDs.Add(new PCOMP_MID(mid, thickness));
		}

		/// Check equality except PID
		/// <param name="pc"> PCOMP instance for comparison </param>
		public Boolean EqualsWithoutPID(PCOMP pc) {
			if (pc == null) {
				return false;
			}
			// Plies are compared in order, so the same plies in a different order are counted as
			// different.
			if (this.MIDs.Count != pc.MIDs.Count) {
				return false;
			}
			if ((this.Z0 != pc.Z0) || (this.NSM != pc.NSM) || (this.SB != pc.SB)
				|| (this.FT != pc.FT) || (this.TREF != pc.TREF) || (this.GE != pc.GE) || (this.LAM != pc.LAM)) {
				return false;
			}
			for (int i = 0; i < this.MIDs.Count; i++) {
				PCOMP_MID m1 = (PCOMP_MID)this.MIDs[i];
				PCOMP_MID m2 = (PCOMP_MID)pc.MIDs[i];
				// This calls the typed overload, not object.Equals, so no hashing contract is
				// implied.
				if (!m1.Equals(m2)) {
					return false;
				}
			}
			return true;
		}

	}

	/// <summary>
	/// Class used for PCOMP
	/// </summary>
	public class PCOMP_MID {

		public int MID = 20;		/// layer material ID
		public double T = 0.1;	/// layer thickness; m
		public double THETA;		/// layer orientation angle

		/// Constructor
		/// <param name="mid"> Material id </param>
		/// <param name="thickness"> Thickness value</param>
		public PCOMP_MID(int mid, double thickness) {
			this.MID = mid;
			this.T = thickness;
		}

		/// Check equality
		/// <param name="pm"> PCOMP_MID instance for comparison </param>
		public Boolean Equals(PCOMP_MID pm) {
			if (pm == null) {
				return false;
			}
			if ((this.MID == pm.MID) && (this.T == pm.T) && (this.THETA == pm.THETA)) {
				return true;
			}
			return false;
		}

	}


}
