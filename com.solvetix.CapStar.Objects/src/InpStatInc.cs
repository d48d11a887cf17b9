/*
 * Large plain record of static-step settings with no logic. Numeric fields start at zero, and nvgc
 * is the only array created up front. faci, facil, facild and the two name arrays stay null until
 * assigned. The sv and iv groups of lists start empty.
 */
using com.solvetix.CapStar.Util;
using System.Collections;

namespace com.solvetix.CapStar.Objects
{
	public class InpStatInc:InpBase
	{
		public int ktys;
		public int knms;
		public double disi;
		public int ndnm;
		public int kdir;
		public double stepi;
		public int maxst;
		public int kevent;
		public int ktyi;
		public int knmi;
		public int maxit;
		public int iquit;
		public double fquit;
		/// <summary>
		/// Always created with six entries.
		/// </summary>
		public int[] nvgc = new int[6];
		public double[] faci;
		public int kufs;
		public int kufi;

		public int kbfgs;
		public int kufsd;
		public int kprin;
		
		/// <summary>
		/// These lists start empty, and nothing in this class checks that the four sv lists keep
		/// equal lengths.
		/// </summary>
		public ArrayList svFac = new ArrayList();
		public ArrayList svNode = new ArrayList();
		public ArrayList svDOF = new ArrayList();
		public ArrayList svEqn = new ArrayList();

		/// <summary>
		/// The iv lists likewise start empty, with no length check between them.
		/// </summary>
		public ArrayList ivFac = new ArrayList();
		public ArrayList ivNode = new ArrayList();
		public ArrayList ivDOF = new ArrayList();
		public ArrayList ivEqn = new ArrayList();

		/// <summary>
		/// Stays null until a caller assigns it, as do facil, facildName and facild.
		/// </summary>
		public string[] facilName;

		public double[] facil;
		public string[] facildName;

		public double[] facild;

		public int KPSAVN;

		public int IROB;
		public double ARCLI;
		public double STPSZI;

		public int inrm;
		public int mocd;
		public double tolf;
		public double tolfl;
		public double unbls;
		public int maxls;
		public double upls;
		public double bmls;
		public double tols;
		public double dnfac;
		public double factor;
		public double stpmin;
		public int lquit;
		public int minit;
		public double upfac;
		public double stpmax;
		public int itpr;
		public double grace;
		public double wtfac;
		public double tolmax;




		public InpStatInc()
		{
		}

	}
}
