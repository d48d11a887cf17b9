/*
 * Converts generic members into shim elements numbered in order from the caller's counter. The
 * group's second control line is written empty.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E11List.cs
	/// </summary>
	public class E11List: ElementList
	{
		public E11List(DbGenericMaterial  dbMaterial): base(dbMaterial)
		{

		}

		protected override int GetElementType()
		{
			return 11;
		}

		/// <summary>
		/// Never reports an error; for example, with a start of 7 and three members the shims get
		/// 7, 8 and 9, and the counter ends at 10.
		/// </summary>
		public int Convert(ArrayList eList, ref  int seastarNumber, DrGroup group)
		{
			int errorCount = 0;
			this.Clear();
			foreach (DrGenericMember e in eList)
			{
				e.ObjectNumber = seastarNumber;
				seastarNumber++;
				E11Shim ss = new E11Shim(e);
				this.ElemList.Add(ss);
			}
			return errorCount;
		}

		protected override string  ElementTypeName()
		{
			return "Shim";
		}

		/// <summary>
		/// Left empty, so this group writes nothing for the second control line.
		/// </summary>
		protected override void WriteGroupControl2(System.IO.StreamWriter outFile, DrGroup group)
		{
		}
	}
}
