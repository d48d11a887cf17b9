/*
 * Stores the inputs for a joint check: the joint, the chord forces, the allowable stress increase
 * from the factors and the chord yield value. Construction only copies them into fields.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class JointIrApi
	{
		CodeCheckJoint Joint;
		public com.solvetix.Objects.Double3D ChordForces;


		public double STRINC = 1;
		public double FYCHRD = 1;
		public JointIrApi(CodeCheckJoint joint, com.solvetix.Objects.Double3D cForces, SpecialFiles.CodeCheckFactors ccf, 
			double fyChord)
		{
			Joint = joint;
			STRINC = ccf.AllowableStressIF;
			ChordForces = cForces;
			FYCHRD = fyChord;
		}

		public void DoCheck()
		{
			
		}
	}
}
