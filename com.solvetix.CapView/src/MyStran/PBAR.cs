using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.MyStran {
	/// <summary>
	/// This entry is used to define the physical cross-section properties of a simple beam or bar, 
	/// categorized as either general (unknown shape) or those shapes commonly found in manufacturing catalogs.
	/// </summary>
	public class PBAR {

		public int PID;         /// Property ID 
		public int MID;	       /// Material ID 
		public double A;       /// Area:  m^2 
		public double I1;      /// Moment of Inertia (bending in CSA plane): m^4 
		public double I2;      /// Moment of Inertia (bending normal to the CSA plane: m^4 
		public double J;       /// Torsional Constant: m^4 
		public double MPL;     /// Limit Plastic Moment: Nm 
		public double Yi;      /// Maximum Y-Coordinate in CSA: m 
		public double Zi;      /// Maximum Z-Coordinate in CSA: m 
		public double K1;      /// Shear Stiffness Factor K1 (plane xz): Default = 0.8333 (square) 
		public double K2;      /// Shear Stiffness Factor K2 (plane xy): Default = 0.8333 (square) 
		public double I12;     /// Moment of Inertia due to Bending External to CSA: m^4 
		public double CT;      /// Warping Stress Coordinate

		/// Constructor 
		/// <param name="mid"> Material id </param>
		/// <param name="gMat"> DrGenericMaterial instance with data </param>
		/// <param name="gMem"> DrGenericMember instance with data </param>
		public PBAR(int mid, DrGenericMaterial gMat, DrGenericMember gMem) {
			this.MID = mid;
			// The shear factors stay 0 for a SecType that is not 0, 1 or 2, and when the section
			// lookup fails.
			this.K1 = 0;
			this.K2 = 0;
			this.MPL = 0;
			switch (gMem.SecType) {
			case 1: //SecAISC
				SecAISC aisc = gMem.GetAiscExpandedAtMidPoint();
				if (aisc != null) {
					this.A = aisc.GetAxialArea();
					this.I1 = aisc.I33;
					this.I2 = aisc.I22;
					this.J = aisc.J;
					// The shear factor is shear area over axial area. A zero area gives NaN or
					// Infinity here, not an exception.
					this.K1 = aisc.GetShearArea3() / A;
					// Shear area 2 is paired with K2 and shear area 3 with K1, matching I1 = I33
					// and I2 = I22.
					this.K2 = aisc.GetShearArea2() / A;
				} else {
					// When no section is found, a message is shown and the section values keep
					// their defaults of zero, so the object is still created.
					MessageBox.Show("Member " + gMem.Name + " has an undefined AISC section: " + gMem.SecName, "Data Error");
				}
				break;
			case 2: //SecGen CapSecGen
				SecGeneral sec = DbScreen.SecGen.GetSecGeneral(gMem.SecName);
				if (sec != null) {
					this.A = sec.AreaAxial;
					this.I1 = sec.MomentOfInertia33;
					this.I2 = sec.MomentOfInertia22;
					this.J = sec.TorsionOfInertia;
					// Uses the A assigned just above, so the area must be set before these ratios.
					this.K1 = sec.AreaShear3 / A;
					this.K2 = sec.AreaShear2 / A;
				} else {
					MessageBox.Show("Member " + gMem.Name + " has an undefined general section: " + gMem.SecName, "Data Error");
				}
				break;
			case 0: //SecTube
				this.A = gMem.Tube.GetAreaNet();
                this.I1 = gMem.Tube.GetMomentOfInertia();
				this.I2 = I1;
				this.J = gMem.Tube.GetTorsionOfInertia();
				// 5/6, about 0.8333, is used for the tube.
				this.K1 = 5.0 / 6.0;
				this.K2 = K1; //circular shear per Timoshenco formula
				break;
			}
		}

		/// Check equality except PID
		/// <param name="pb"> The instance to compare </param>
		public Boolean EqualsWithoutPID(PBAR pb) {
			// Unlike the other cards, this method does not guard against a null argument.
			if (this.MID != pb.MID) return false;
            // Exact equality on computed section values, so cards match only when their inputs
            // give bit-identical results.
            if (this.A != pb.A) return false; /// Area:  m^2
            if (this.I1 != pb.I1) return false; /// Moment of Inertia (bending in CSA plane): m^4 
            if (this.I2 != pb.I2) return false; /// Moment of Inertia (bending normal to the CSA plane: m^4 
            if (this.J != pb.J) return false; /// Torsional Constant: m^4 
            if (this.MPL != pb.MPL) return false; /// Limit Plastic Moment: Nm 
            if (this.Yi != pb.Yi) return false;/// Maximum Y-Coordinate in CSA: m 
            if (this.Zi != pb.Zi) return false; /// Maximum Z-Coordinate in CSA: m 
            if (this.K1 != pb.K1) return false;/// Shear Stiffness Factor K1 (plane xz): Default = 0.8333 (square) 
            if (this.K2 != pb.K2) return false; /// Shear Stiffness Factor K2 (plane xy): Default = 0.8333 (square) 
            if (this.I12 != pb.I12) return false; /// Moment of Inertia due to Bending External to CSA: m^4 
            if (this.CT != pb.CT) return false;/// Warping Stress Coordinate 
            return true;
		}

	}

}
