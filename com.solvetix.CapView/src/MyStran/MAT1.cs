using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.MyStran {
	/// <summary>
	/// This card is used to define the material temperature-independent and dependent properties for linear materials with temperature dependence 
	/// </summary>
	public class MAT1 {

		public int MID;			/// Material ID 
		public double E = 1.0E7;		/// Elastic Modulus 
		public double G;		/// Shear Modulus
		public double NU = 0.25;    /// Poisson’s ratio 
		public double RHO;    /// Mass density 
		public double ALPHA;  /// Thermal expansion coefficient 
		public double TREF;   /// Reference temperature 
		public double GE;    /// Structural element damping coefficient 
		public double TA = 20000;	/// Allowable tension stress
		public double CA = 20000;	/// Allowable compression stress
		public double SA = 20000;	/// Allowable shear stress

		/// Constructor
		/// <param name="qm"> QuadMat instance with data </param>
		public MAT1(DrQuadMat qm) {
			E = qm.YoungsModulus;
			RHO = qm.WeigthDensity;
			NU = qm.PoissonsRatio;
			// Shear modulus follows from isotropic elasticity, G = E / (2(1 + NU)); with E =
			// 2.0E11 and NU = 0.3 it gives about 7.69E10. Set E and NU first, since G is derived
			// from them.
			G = E / 2 / (1 + NU);
			CA = qm.YieldStress;
			// Tension and shear allowables are both taken from the yield stress, so all three
			// allowables always end up equal.
			TA = CA;
			SA = CA;
		}

		/// Constructor
		/// <param name="gm"> GenericMaterial instance with data </param>
		public MAT1(DrGenericMaterial gm) {
			E = gm.YoungsModulus;
			RHO = gm.WeightDensity;
			NU = gm.PoissonsRatio;
			// Same derivation as the DrQuadMat constructor; for NU = 0.25, G = E / 2.5.
			G = E / 2 / (1 + NU);
			CA = gm.YieldStress;
			TA = CA;
			SA = CA;
		}

		/// Check equality except MID
		/// <param name="m"> Instance to compare </param>
		public bool EqualsWithoutMID(MAT1 m) {
			if (m == null) {
				return false;
			}
			// Exact floating-point comparison, so only bit-identical values count as the same
			// material.
			if ((this.E == m.E) && (this.G == m.G) && (this.NU == m.NU)
				&& (this.RHO == m.RHO) && (this.ALPHA == m.ALPHA) && (this.TREF == m.TREF)
				&& (this.GE == m.GE) && (this.TA == m.TA) && (this.CA == m.CA) && (this.SA == m.SA)) {
				return true;
			}
			return false;
		}
	}
}
