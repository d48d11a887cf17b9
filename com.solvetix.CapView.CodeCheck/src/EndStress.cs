using System;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// End stresses are from end forces.
	/// </summary>
	public class EndStress
	{
		/// <summary>
		/// Axial
		/// </summary>
		public double SFA;
		/// <summary>
		/// Torsional
		/// </summary>
		public double SFTOR;
		/// <summary>
		/// Shear
		/// </summary>
		public double SFV;
		/// <summary>
		/// Bending in Y
		/// </summary>
		public double SFBY;
		/// <summary>
		/// Bending in Z
		/// </summary>
		public double SFBZ;
		/// <summary>
		/// Bending in Y and Z
		/// </summary>
		public double SFB;
		/// <summary>
		/// Hydrostatic
		/// </summary>
		public double SFH;

		/// <summary>
		/// Every stress is a magnitude or a square root of squares, so it is never negative. Zero
		/// AREA, POLARI or SECMOD gives infinity or NaN, not an exception.
		/// </summary>
		public EndStress(EndForce ef, TubeProp mep, double endPressureForce, int hydrostaticCheckType)
		{
			SFA = Math.Abs(ef.P)/mep.AREA;
			double a = mep.OutsideDiameter/2/mep.POLARI;
			// The shear area is taken as half the gross area.
			double asy = mep.AREA/2;
            SFTOR = Math.Abs(ef.T) * a; // Hoop Stress due to torque
			SFV = Math.Sqrt(ef.VY*ef.VY + ef.VZ*ef.VZ)/asy; // Shear Stress whether in web or in stiffener direction
			SFBY = Math.Abs(ef.MY)/mep.SECMOD;
			SFBZ = Math.Abs(ef.MZ)/mep.SECMOD;
			SFB = Math.Sqrt(SFBY*SFBY + SFBZ*SFBZ);
            // Type 1 divides by the shear area. Types 2 and 3 divide by the outside area over
            // D/(2t). Any other value turns hydrostatic stress off.
            if (hydrostaticCheckType == 1)
			{
				SFH = endPressureForce/asy;
			}
            else if (hydrostaticCheckType == 2 
                || hydrostaticCheckType == 3)
			{
				double ad = mep.OutsideDiameter / 2 / mep.WallThickness;
				double asy1 = mep.GetAreaOutside() / ad;

				SFH = endPressureForce/asy1;
			}
			else 
			{
                SFH = 0.0;
			}
		}
	}
}
