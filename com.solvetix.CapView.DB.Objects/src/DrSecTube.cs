/*
 * Stores a named tube section as a three-column record of name, outside diameter and wall
 * thickness. The tube values live in a separate SecTube object. SetFrom writes into that object
 * and ConvertToStrings reads from it, in DbColumnNames order, and the DataRow and SQL methods are
 * built on these two.
 */
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A named tube section of the SecTube table: outside diameter and wall thickness.
	/// </summary>
	public class DrSecTube : HasName, IDrHasName, ISet
	{
		public static string[] DbColumnNames = { "Name", "OutsideDiameter", "WallThickness" };
		/// <summary>
		/// Created up front so that SetFrom can assign its diameter and thickness even on an object
		/// built from a row or strings.
		/// </summary>
		public SecTube Tube = new SecTube();

		public DrSecTube() : base() { }
		public DrSecTube(DrSecTube t) : base(t)
		{
			// A null source leaves only the base copy and the default Tube.
			if (t != null) Set(t);
		}
		public DrSecTube(DataRow dr) { SetFrom(dr); }
		public DrSecTube(string[] strs) { SetFrom(strs); }

		public void Set(object o)
		{
			DrSecTube t = o as DrSecTube;
			if (t == null) return;
			Name = t.Name;
			// A new SecTube is built from the source, so this record does not hold the same Tube
			// object as the source.
			Tube = new SecTube(t.Tube);
		}
		public void SetDefaults()
		{
			Tube.SetDefaults();
		}
		public void SetFrom(string[] strs)
		{
			// Reads the name, then the two tube values, in DbColumnNames order.
			DrRecord.Reader r = new DrRecord.Reader(strs);
			Name = r.Str();
			Tube.OutsideDiameter = r.Dbl();
			Tube.WallThickness = r.Dbl();
		}
		public void SetFrom(DataRow dr)
		{
			SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
		}
		public void ConvertTo(DataRow dr)
		{
			DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
		}
		public string[] ConvertToStrings()
		{
			return new DrRecord.Writer().Add(Name).Add(Tube.OutsideDiameter).Add(Tube.WallThickness).ToArray();
		}
		public string GetTableName()
		{
			return "SecTube";
		}
		public string GetInsertStmt()
		{
			return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public string GetUpdateStmt()
		{
			return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			return DrRecord.EqualRows(this, hn);
		}
	}
}
