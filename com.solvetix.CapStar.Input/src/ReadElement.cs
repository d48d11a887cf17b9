/*
 * Base for the per-type element readers; it keeps the FeGroup that subclasses use, for instance
 * its nels count.
 */
using com.solvetix.CapStar.Elements;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadElement.
	/// </summary>
	public class ReadElement : ReadCapStarInput
	{
		protected FeGroup Group;

		public ReadElement(FeGroup group, ReadAsciiFile     inpFile, WriteToTextFile      outFile) :
			base(inpFile, outFile)
		{
			Group = group;
		}
	}
}
