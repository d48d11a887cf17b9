/*
 * Adds further integer settings and a TOL value to InpDyn. It has no logic, and every added field
 * starts at zero.
 */
using com.solvetix.CapStar.Util;

using System.Windows.Forms;

namespace com.solvetix.CapStar.Objects
{
	public class InpDynConstStep : InpDyn
	{
		public int NSTEPS;
		public int NICGC;
		public int NSDGC;
		public int NITHJ;
		public int NITHE;
		public int NIENV;
		public int KSAVE;
		public int KENVI;
		public int KENVD;
		public int NPPS;
		public int KRISAV;
		public int MAXIT;
		public int KSUF;
		public int KUF;
		public int IQUIT;
		public double TOL;
		public int NUNB;
		public int ISLCAP;
		public int KEXEC;

		public InpDynConstStep()
		{
		}
	}
}
