/*
 * Base class for the Inp records, carrying only a free-text Description.
 */
using com.solvetix.CapStar.Util;


namespace com.solvetix.CapStar.Objects
{
	public class InpBase 
	{
		public string Description;

		public InpBase()
		{
		}
	}
}
