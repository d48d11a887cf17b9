/*
 * Holds the conversions every Dr record uses: a fluent Writer builds the string row, and a
 * cursor-style Reader consumes it. Static helpers move that row into a DataRow, into INSERT and
 * UPDATE text, or compare two rows. Because strings are the common form, a record needs only its
 * write order and a matching read order. The two must visit fields identically, or every later
 * field shifts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Conversions shared by the Dr records: a record is one row of strings in the order of its
	/// DbColumnNames, written with Writer and read back with Reader; the DataRow and SQL forms are
	/// made from the same strings. Numbers are written so that they read back unchanged.
	/// </summary>
	public static class DrRecord
	{
		public class Writer
		{
			private readonly List<string> values = new List<string>();
			public Writer Add(string s) { values.Add(s); return this; }
			public Writer Add(int i) { values.Add(i.ToString(CultureInfo.InvariantCulture)); return this; }
			public Writer Add(long i) { values.Add(i.ToString(CultureInfo.InvariantCulture)); return this; }
			public Writer Add(bool b) { values.Add(b ? "True" : "False"); return this; }
			/// <summary>
			/// The "R" format writes enough digits to parse back to the same double; for example,
			/// 0.1 is written 0.1 and reads as the same value.
			/// </summary>
			public Writer Add(double d) { values.Add(d.ToString("R", CultureInfo.InvariantCulture)); return this; }
			public Writer Add(DoubleBase d) { foreach (double x in d.Data) Add(x); return this; }
			public Writer Add(Double3D d) { return Add(d.X).Add(d.Y).Add(d.Z); }
			public Writer Add(Double2D d) { return Add(d.X).Add(d.Y); }
			public Writer Add(Double4D d) { return Add(d.A).Add(d.B).Add(d.C).Add(d.D); }
			public Writer Add(Bool3D b) { return Add(b.X).Add(b.Y).Add(b.Z); }
			public Writer Add(Bool6D b) { foreach (bool x in b.Data) Add(x); return this; }
			/// <summary>
			/// A list goes in one field, its items separated by ';', which names cannot hold.
			/// </summary>
			public Writer Add(System.Collections.IEnumerable items)
			{
				List<string> s = new List<string>();
				// A string argument binds to Add(string), not here, since that overload is more
				// specific; null items become empty entries and a null list becomes an empty
				// field.
				if (items != null) foreach (object o in items) s.Add(o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture));
				values.Add(string.Join(";", s.ToArray()));
				return this;
			}
			public Writer Add(Double3D[] points, int count)
			{
				List<string> s = new List<string>();
				for (int i = 0; i < count; i++)
				{
					// A null point is written as a default Double3D, and count must not exceed the
					// array length; two points give six entries, such as "1;2;3;4;5;6".
					Double3D p = points[i] ?? new Double3D();
					s.Add(p.X.ToString("R", CultureInfo.InvariantCulture));
					s.Add(p.Y.ToString("R", CultureInfo.InvariantCulture));
					s.Add(p.Z.ToString("R", CultureInfo.InvariantCulture));
				}
				values.Add(string.Join(";", s.ToArray()));
				return this;
			}
			public string[] ToArray() { return values.ToArray(); }
		}

		/// <summary>
		/// Reads the fields in order; a missing or blank field gives the default of its type.
		/// </summary>
		public class Reader
		{
			private readonly string[] values;
			private int index;
			public Reader(string[] values) { this.values = values; }
			private string Next()
			{
				// The cursor moves on even past the end, so every read after the last field yields
				// null and a default.
				string s = index < values.Length ? values[index] : null;
				index++;
				return s == null || s.Trim().Length == 0 ? null : s.Trim();
			}
			public string Str() { return Next(); }
			/// <summary>
			/// Whole numbers are parsed as double and cast, so "3.7" reads as 3 and "-3.7" as -3.
			/// </summary>
			public int Int() { string s = Next(); return s == null ? 0 : (int)double.Parse(s, CultureInfo.InvariantCulture); }
			public long Long() { string s = Next(); return s == null ? 0 : (long)double.Parse(s, CultureInfo.InvariantCulture); }
			public bool Bool() { return ObjectUtil.ToBool(Next()); }
			public double Dbl() { string s = Next(); return s == null ? 0 : double.Parse(s, CultureInfo.InvariantCulture); }
			public void Get(DoubleBase d) { for (int i = 0; i < d.Data.Length; i++) d.Data[i] = Dbl(); }
			public Double3D D3() { double x = Dbl(), y = Dbl(); return new Double3D(x, y, Dbl()); }
			public Double2D D2() { double x = Dbl(); return new Double2D(x, Dbl()); }
			public Double4D D4() { double a = Dbl(), b = Dbl(), c = Dbl(); return new Double4D(a, b, c, Dbl()); }
			public Bool3D B3() { bool x = Bool(), y = Bool(); return new Bool3D(x, y, Bool()); }
			public string[] Strs()
			{
				string s = Next();
				if (s == null) return new string[0];
				string[] items = s.Split(';');
				// Empty entries, which Writer makes from null items, come back as null.
				for (int i = 0; i < items.Length; i++) if (items[i].Length == 0) items[i] = null;
				return items;
			}
			public void Get(Double3D[] points)
			{
				string[] items = Strs();
				// Only whole triples are read, and triples beyond the array are ignored: seven
				// entries fill two points and drop the seventh. A blank coordinate reaches
				// double.Parse as null, which throws ArgumentNullException.
				for (int i = 0; i + 2 < items.Length && i / 3 < points.Length; i += 3)
				{
					points[i / 3] = new Double3D(double.Parse(items[i], CultureInfo.InvariantCulture),
						double.Parse(items[i + 1], CultureInfo.InvariantCulture), double.Parse(items[i + 2], CultureInfo.InvariantCulture));
				}
			}
			public void Get(Bool6D b) { for (int i = 0; i < b.Data.Length; i++) b.Data[i] = Bool(); }
		}

		public static string[] ToStrings(DataRow dr, string[] columns)
		{
			string[] s = new string[columns.Length];
			for (int i = 0; i < columns.Length; i++)
			{
				// A column missing from the table and a DBNull value both give null, which Reader
				// turns into a default.
				object o = dr.Table.Columns.Contains(columns[i]) ? dr[columns[i]] : null;
				s[i] = o == null || o is DBNull ? null : Convert.ToString(o, CultureInfo.InvariantCulture);
			}
			return s;
		}
		public static void ToRow(DataRow dr, string[] columns, string[] values)
		{
			for (int i = 0; i < columns.Length; i++)
			{
				if (dr.Table.Columns.Contains(columns[i]))
					dr[columns[i]] = values[i] == null ? (object)DBNull.Value : values[i];
			}
		}
		private static string ToDB(string value)
		{
			// A null field becomes the bare SQL word null; other text goes through
			// ObjectUtil.ToDB.
			return value == null ? "null" : ObjectUtil.ToDB(value);
		}
		public static string GetInsertStmt(string tableName, string[] columns, string[] values)
		{
			string[] v = new string[values.Length];
			for (int i = 0; i < values.Length; i++) v[i] = ToDB(values[i]);
			return "INSERT INTO " + tableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", v) + ")";
		}
		/// <summary>
		/// The record is found by its first column, the name.
		/// </summary>
		public static string GetUpdateStmt(string tableName, string[] columns, string[] values)
		{
			// The first value is left out of SET and used in WHERE: columns {Name, A, B} with
			// values {n, 1, 2} give UPDATE T SET A=ToDB(1), B=ToDB(2) where Name=ToDB(n).
			string[] v = new string[values.Length - 1];
			for (int i = 1; i < values.Length; i++) v[i - 1] = columns[i] + "=" + ToDB(values[i]);
			return "UPDATE " + tableName + " SET " + string.Join(", ", v) + " where " + columns[0] + "=" + ToDB(values[0]);
		}
		/// <summary>
		/// Two records are equal in the table when their rows are.
		/// </summary>
		public static bool EqualRows(IDr a, object b)
		{
			IDr other = b as IDr;
			// An exact type match is required, so two Dr types sharing a base never compare equal.
			if (other == null || a.GetType() != b.GetType()) return false;
			string[] s1 = a.ConvertToStrings();
			string[] s2 = other.ConvertToStrings();
			if (s1.Length != s2.Length) return false;
			for (int i = 0; i < s1.Length; i++)
			{
				// Text comparison makes NaN fields equal to each other, unlike double comparison.
				if (s1[i] != s2[i]) return false;
			}
			return true;
		}
	}
}
