using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A named list of doubles, one row of its table with the values in one field.
	/// </summary>
	public class DrDoubleList : DoubleListHasName, IDrHasName
	{
		public static string[] DbColumnNames = { "Name", "Doubles" };

		public DrDoubleList() : base() { }
		public DrDoubleList(DoubleListHasName d) : base(d) { }
		public DrDoubleList(DataRow dr) { SetFrom(dr); }
		public DrDoubleList(string[] strs) { SetFrom(strs); }

		public void SetFrom(string[] strs)
		{
			DrRecord.Reader r = new DrRecord.Reader(strs);
			Name = r.Str();
			Doubles = new ArrayList();
			foreach (string s in r.Strs()) Doubles.Add(double.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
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
			ArrayList s = new ArrayList();
			foreach (double d in Doubles) s.Add(d.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
			return new DrRecord.Writer().Add(Name).Add(s).ToArray();
		}
		public virtual string GetTableName()
		{
			return "DoubleList";
		}
		public string GetInsertStmt()
		{
			return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public string GetUpdateStmt()
		{
			return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
	}

	/// <summary>
	/// A 6x6 matrix of a lumped node, row by row in Doubles, followed by its scale factor.
	/// </summary>
	public class DrMatrix6x6 : DrDoubleList
	{
		public DrMatrix6x6() : base() { }
		public DrMatrix6x6(DoubleListHasName d) : base(d) { }
		public DrMatrix6x6(DataRow dr) : base(dr) { }
		public DrMatrix6x6(string[] strs) : base(strs) { }

		public override int GetMaxNuOfData()
		{
			return 37;
		}
		/// <summary>
		/// A diagonal matrix of the six values, with a scale factor of 1.
		/// </summary>
		public void Set(com.solvetix.Objects.Double6D v)
		{
			Doubles = new ArrayList();
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 6; j++) Doubles.Add(i == j ? v.Data[i] : 0.0);
			}
			Doubles.Add(1.0);
		}
	}

	/// <summary>
	/// A stiffness matrix: terms between translations are force per length, between rotations
	/// force times length, and the coupling terms force.
	/// </summary>
	public class DrMatrixK6x6 : DrMatrix6x6
	{
		public DrMatrixK6x6() : base() { }
		public DrMatrixK6x6(DoubleListHasName d) : base(d) { }
		public DrMatrixK6x6(DataRow dr) : base(dr) { }
		public DrMatrixK6x6(string[] strs) : base(strs) { }

		public override string GetTableName()
		{
			return "MatrixK6x6";
		}
		/// <summary>
		/// Converts the 36 terms given in the units of unit to database units.
		/// </summary>
		public void ConvertToDbUnit(com.solvetix.UtilG.UnitSystem unit)
		{
			for (int k = 0; k < 36 && k < Doubles.Count; k++)
			{
				int rotations = (k / 6 >= 3 ? 1 : 0) + (k % 6 >= 3 ? 1 : 0);
				double v = (double)Doubles[k];
				Doubles[k] = rotations == 0 ? unit.ToDbForcePerLength(v) : rotations == 1 ? unit.ToDbForce(v) : unit.ToDbMoment(v);
			}
		}
	}
	public class DrMatrixM6x6 : DrMatrix6x6
	{
		public DrMatrixM6x6() : base() { }
		public DrMatrixM6x6(DoubleListHasName d) : base(d) { }
		public DrMatrixM6x6(DataRow dr) : base(dr) { }
		public DrMatrixM6x6(string[] strs) : base(strs) { }

		public override string GetTableName()
		{
			return "MatrixM6x6";
		}
	}
	public class DrMatrixD6x6 : DrMatrix6x6
	{
		public DrMatrixD6x6() : base() { }
		public DrMatrixD6x6(DoubleListHasName d) : base(d) { }
		public DrMatrixD6x6(DataRow dr) : base(dr) { }
		public DrMatrixD6x6(string[] strs) : base(strs) { }

		public override string GetTableName()
		{
			return "MatrixD6x6";
		}
	}
}
