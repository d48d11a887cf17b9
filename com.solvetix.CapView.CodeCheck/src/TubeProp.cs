using com.solvetix.CapView.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Tube properties for TubeAISCASD89 and ASCE 10-15 design
	/// </summary>
	public class TubeProp : SecTube
	{
		public double AREA;
		public double INERTA;
		public double POLARI;
		public double SECMOD;
		public double GYRAD;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="s">Instance of SecTube</param>
		public TubeProp(SecTube s) : base(s)
		{
			// The property fields are filled once at construction and are not updated later.
			Calculate();
		}

		/// <summary>
		/// Constructor for outside diameter and thickness
		/// </summary>
		/// <param name="od">Outside diameter</param>
		/// <param name="th">Wall thickness</param>
		public TubeProp(double od, double th) : base(od, th)
		{
			Calculate();
		}

		private void Calculate()
		{
			AREA = GetAreaNet();
			INERTA = GetMomentOfInertia();
			//d1^4−d2^4/32
			POLARI = 2 * INERTA;
			// Without a positive diameter or area, SECMOD and GYRAD keep their default of 0.
			if (OutsideDiameter > 0)
			{
				//d1^4−d2^4/32/(d1/2)
				SECMOD = POLARI / OutsideDiameter;
			}
			if (AREA > 0)
			{
				GYRAD = Math.Sqrt(INERTA / AREA);
			}
		}
	}
}
