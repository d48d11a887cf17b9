/*
 * Plain holder for four double and two integer values, with no logic of its own.
 */
namespace com.solvetix.CapStar.Objects
{
public class CsWaveForceEM{

        public double CTB;
		public double CTD;
		public double CAM;
		public double CAD;
		public int ICA;
		public int JCA;


		public CsWaveForceEM()
		{
		}

	}
}
