/*
 * Holds one end-and-component set of interaction-surface values: square-rooted moment, torsion and
 * axial terms plus raw AF0.
 */
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public class BcComponentIS {
		public double MomentY=0.0;
		public double MomentZ=0.0;
		public double Torsion=0.0;
		public double AxialForce=0.0;
		public double AF0=0.0;
		public BcComponentIS() {
		}
	}
}
