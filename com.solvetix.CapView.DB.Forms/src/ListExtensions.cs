using System.Collections;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// StringUtil's list-to-array conversions called on a list, as names.ToObjectArrayInList().
	/// </summary>
	public static class ListExtensions
	{
		public static object[] ToObjectArrayInList(this IList items)
		{
			return StringUtil.ToObjectArrayInList(items);
		}

		public static object[] ToObjectArrayInListAddBlankFirst(this IList items)
		{
			return StringUtil.ToObjectArrayInListAddBlankFirst(items);
		}
	}
}
