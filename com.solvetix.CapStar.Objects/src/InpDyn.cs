/*
 * Input record of step, integration and damping values plus integer switches. InpDynConstStep
 * extends it.
 */
using com.solvetix.CapStar.Util;

using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapStar.Objects
{
	public class InpDyn : InpBase
	{
		public double DT;		
		public double DELTA;	
		public double BETA;	
		public double DAMPM;	
		public int KSD;		
		public int KEVENT;	
		public int IGM;		
		public int NDLGC;		
		public int ISDUF;		
		public int ITUNB;		
		public int IMUNB;

		/// <summary>
		/// The three lists start empty rather than null, so callers can add entries directly.
		/// </summary>
		public ArrayList ApplyGroundMotionList = new ArrayList();
		public ArrayList ApplyForceRecordList = new ArrayList();
		public ArrayList ApplyDisplacementList = new ArrayList();

		public InpDyn()
		{
		}
	}
}
