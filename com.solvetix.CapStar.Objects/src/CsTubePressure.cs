/*
 * Holds pressure data for a tube element. The derived class adds the outside diameter, two end
 * values EPI and EPJ, the LBUOY flag and two per-DOF arrays BFLN and BFL. The base class keeps the
 * inside diameter and the three RF values. An instance is built empty, from a split text record,
 * or as a copy of another one. The empty and text constructors leave BFLN and BFL null, so
 * Allocate has to size them before use.
 */
namespace com.solvetix.CapStar.Objects
{
public class CsTubePressure :CsTubePressureInt{

		public double DiameterOutside;
		public double EPI;
		public double EPJ;
		public int LBUOY;
		public double[] BFLN;
		public double[] BFL;

		public CsTubePressure(): base()
		{
		}

		public CsTubePressure(CsTubePressure tp)
			: base(tp)
		{
			DiameterOutside = tp.DiameterOutside;
			EPI = tp.EPI;
			EPJ = tp.EPJ;
			LBUOY = tp.LBUOY;
			BFLN = Util.CsUtil.NewCopy(tp.BFLN);
			BFL = Util.CsUtil.NewCopy(tp.BFL);
		}

		/// <summary>
		/// Reading starts at index 2, so data[0] and data[1] are never read. With fewer than three
		/// entries every field keeps its default, and each later entry is optional. Entries that
		/// are present must parse, or double.Parse or int.Parse throws.
		/// </summary>
		public CsTubePressure(string[] data)
		{
			if (data == null || data.Length < 3) 
				return;
		
			LBUOY = int.Parse(data[2]);
		
			if (data.Length >= 4) 
				DiameterOutside = double.Parse(data[3]);

			if (data.Length >= 5) 
				DiameterInternal = double.Parse(data[4]);
		
			if (data.Length >= 6) 
				RFDEN = double.Parse(data[5]);
		
			if (data.Length >= 7) 
				RFMD = double.Parse(data[6]);
		
			if (data.Length >= 8) 
				RFPRE = double.Parse(data[7]);

			// For these three LBUOY values the RF values are forced to zero even when the record
			// supplied them.
			if (LBUOY == -1 || LBUOY == 0 || LBUOY == 10) {
				RFDEN = 0;
				RFMD = 0;
				RFPRE = 0;
			}
		}

		// Return true if LBUOY is -1 or both DI and DO are 0.0.
		public bool IsNoPressure()
		{
			if (LBUOY == -1)
				return true;

			if (DiameterInternal == 0 && DiameterOutside == 0)
				return true;

			return false;
		}

		public void Allocate(int ndf)
		{
			BFLN = new double[ndf];
			BFL = new double[ndf];
		}

		public double AverageEP()
		{
			// Plain mean of the two end values, for example EPI 2 and EPJ 4 give 3.
			return (EPI + EPJ)/2;
		}

	}

public class CsTubePressureInt{

		public double DiameterInternal;
		public double RFDEN;
		public double RFMD;
		public double RFPRE;



		public CsTubePressureInt(CsTubePressureInt tp)
		{
			DiameterInternal = tp.DiameterInternal;
			RFDEN = tp.RFDEN;
			RFMD = tp.RFMD;
			RFPRE = tp.RFPRE;
		}

		public CsTubePressureInt()
		{
		}
	}

}
