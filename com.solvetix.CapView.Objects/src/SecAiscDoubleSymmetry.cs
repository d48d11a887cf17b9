using System;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Base for sections symmetric about both local axes.
	/// </summary>
	public class SecAiscDoubleSymmetry : SecAISC
	{	

		public SecAiscDoubleSymmetry()
		{
		}

		public SecAiscDoubleSymmetry(SecAISC s) : base(s) 
		{			
		}
		
		/// <summary>
		/// AISC Flambda et fmn for local coordinate system with 
		/// secon monent of inertia in y (22) and in z (33))
		/// </summary>
		public double GetFeE4d4(double E, double kzL){
			double cw = GetWarpingConstantCw();
			// E/2.589286 is used as the shear modulus G.
			double heGJ = E/2.589286 * GetTorsionOfInertia();
			double capIxyFromCw = Math.PI * Math.PI * E * cw / kzL / kzL;
			return (capIxyFromCw + heGJ) / (GetMomentOfInertia22() + GetMomentOfInertia33());
		}
	}
}
