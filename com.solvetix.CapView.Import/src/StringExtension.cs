using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Reading a data field as text: line.SplitBlank(), field.ToDouble().
	/// </summary>
	public static class StringExtension
	{
		public static string[] SplitBlank(this string line)
		{
			return StringUtil.SplitBlank(line);
		}

		public static double ToDouble(this string field)
		{
			return double.Parse(field);
		}
	}
}
