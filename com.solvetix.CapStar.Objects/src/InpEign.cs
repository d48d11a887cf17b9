/*
 * Plain input record of four integer and three double settings, all starting at zero.
 */
using com.solvetix.CapStar.Util;

using System.Windows.Forms;

namespace com.solvetix.CapStar.Objects
{
	public class InpEign : InpBase
	{
		public int NF;
		public int IFPR;
		public int NITR;
		public int IFSS;
		public double COFT;
		public double SHIFT;
		public double CUTELV;

		public InpEign()
		{
		}
	}
}
