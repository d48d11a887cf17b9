/*
 * Plain data holder of six public integer fields, all starting at zero.
 */
namespace com.solvetix.CapView.Util
{
	public class CapStarGroup
	{
		public int groupNo;
		public int GroupType;
		public int ndof;
		public int SaveResult;
		public int ElemCount;
		public int DataSizeInBytes;

		public CapStarGroup()
		{
		}
	}
}
