using System;
using System.Collections;
using System.IO;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// A code check override file of the load case: "//" comment lines, then one record a line
	/// with blank-separated fields. Lengths and stresses are in database units.
	/// </summary>
	public abstract class FileCodeCheckRecords : WriteToTextFile
	{
		protected string UnitSystemName;

		protected FileCodeCheckRecords(string path, string fileName, string unitSystemName) : base(path, fileName)
		{
			UnitSystemName = unitSystemName;
		}

		/// <summary>
		/// Record key -&gt; record; a missing file gives an empty list, and a line that does not
		/// parse is skipped.
		/// </summary>
		public SortedList ReadAllData()
		{
			SortedList records = new SortedList();
			if (!File.Exists(FileName)) return records;
			using (StreamReader reader = new StreamReader(FileName))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.Length == 0 || line.StartsWith("//")) continue;
					try
					{
						string key;
						object record = Parse(StringUtil.SplitBlank(line), out key);
						records[key] = record;
					}
					catch (Exception) { }
				}
			}
			return records;
		}

		protected void WriteHeader(string columns)
		{
			WriteLine("//Unit System = " + UnitSystemName + " (values in database units)");
			WriteLine("//" + columns);
		}

		protected abstract object Parse(string[] d, out string key);
	}
}
