/*
 * Wave-force coefficients for one element, either parsed from a split text record or copied field
 * by field from another instance. IsNoForce reports when these values give no force.
 */
namespace com.solvetix.CapStar.Objects
{
public class CsWaveForceCoeff {

		public double WDIAM;
		// Coefficient of Drag 
		public double CD;	
		// Coefficient of mass
		public double CM;	
		public double CKM;	
		public double CDS;	
		public int NDIV = 2;
		public int KWAVEM = 1;
        public int IEM;

		public CsWaveForceCoeff()
		{
		}

		/// <summary>
		/// Fields are read in the order WDIAM, CD, CM, CKM, CDS, NDIV, and reading stops at the
		/// first missing entry. The remaining fields keep their defaults, including NDIV 2 and
		/// KWAVEM 1. IEM and KWAVEM are never read from text.
		/// </summary>
		public CsWaveForceCoeff(string[] data)
		{
			if (data == null || data.Length == 0) 
				return;
		
			WDIAM = double.Parse(data[0]);
			
			if (data.Length < 2) 
				return;

			CD = double.Parse(data[1]);
			
			if (data.Length < 3) 
				return;

			CM = double.Parse(data[2]);
			
			if (data.Length < 4) 
				return;

			CKM = double.Parse(data[3]);
			
			if (data.Length < 5) 
				return;

			CDS = double.Parse(data[4]);

			if (data.Length < 6) 
				return;
		
			NDIV = int.Parse(data[5]);

			// A zero or negative count from text falls back to 2, so "0" or "-3" gives NDIV 2.
			if (NDIV <= 0)
				NDIV = 2;
		}

		public CsWaveForceCoeff(CsWaveForceCoeff wfc)
		{
			WDIAM = wfc.WDIAM;
			CD = wfc.CD;
			CM = wfc.CM;
			CKM = wfc.CKM;
			CDS = wfc.CDS;
			NDIV = wfc.NDIV;
			IEM = wfc.IEM;
			KWAVEM = wfc.KWAVEM;
		}

		// Return true if NDIV or WDIAM is 0, or IEM and all coefficients are 0.
		public bool IsNoForce()
		{
			if (NDIV == 0)
				return true;

			if (WDIAM == 0)
				return true;
		
			if (IEM == 0 && CD == 0 && CM == 0 && CKM == 0 && CDS == 0)
				return true;

			return false;
		}

	}
}
