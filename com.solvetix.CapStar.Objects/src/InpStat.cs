/*
 * A list of InpStatInc entries, with nsli computed from the list count.
 */
using System.Collections;

namespace com.solvetix.CapStar.Objects
{
	public class InpStat:InpBase
	{
		/// <summary>
		/// Computed on each read, so it always matches Inc.Count without a separate field.
		/// </summary>
		public int nsli {get{return Inc.Count;}}
		public ArrayList Inc = new ArrayList();
		public InpStat()
		{
		}
	}
}
