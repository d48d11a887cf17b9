using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Orders list view rows by their first column. CompareType 0 compares numbers (text that is
	/// not a number sorts after every number, by text), 1 compares plain text, and 2 compares
	/// names with the digit runs taken as numbers, so "M2-J10" comes before "M10-J2".
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		public int CompareType = 0;
		public bool Ascending = true;

		public ListViewItemComparer()
		{
		}

		public int Compare(object x, object y)
		{
			int result = Compare(((ListViewItem)x).Text, ((ListViewItem)y).Text);
			return Ascending ? result : -result;
		}

		private int Compare(string a, string b)
		{
			if (CompareType == 1) return String.Compare(a, b, StringComparison.OrdinalIgnoreCase);
			if (CompareType == 2) return CompareNames(a, b);
			double da, db;
			bool isA = Double.TryParse(a, out da);
			bool isB = Double.TryParse(b, out db);
			if (isA && isB) return da.CompareTo(db);
			if (isA != isB) return isA ? -1 : 1;
			return String.Compare(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private static int CompareNames(string a, string b)
		{
			int i = 0, j = 0;
			while (i < a.Length && j < b.Length)
			{
				if (Char.IsDigit(a[i]) && Char.IsDigit(b[j]))
				{
					int si = i, sj = j;
					while (i < a.Length && Char.IsDigit(a[i])) i++;
					while (j < b.Length && Char.IsDigit(b[j])) j++;
					string na = a.Substring(si, i - si).TrimStart('0');
					string nb = b.Substring(sj, j - sj).TrimStart('0');
					if (na.Length != nb.Length) return na.Length.CompareTo(nb.Length);
					int c = String.CompareOrdinal(na, nb);
					if (c != 0) return c;
				}
				else
				{
					int c = Char.ToUpperInvariant(a[i]).CompareTo(Char.ToUpperInvariant(b[j]));
					if (c != 0) return c;
					i++;
					j++;
				}
			}
			return (a.Length - i).CompareTo(b.Length - j);
		}
	}
}
