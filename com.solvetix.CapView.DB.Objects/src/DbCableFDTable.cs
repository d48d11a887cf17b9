using System.Collections;
using System.Data;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The force-displacement tables of the cables. A table is kept as four named lists of the
	/// double lists given: its horizontal and vertical projections (name-HP, name-VP) and its
	/// horizontal and vertical forces row by row (name-HF, name-VF).
	/// </summary>
	public class DbCableFDTable : DbListOf<DbCableFDTable>
	{
		private static readonly string[] Suffixes = { "-HP", "-VP", "-HF", "-VF" };

		public DrCableFDTable CableFDTable = new DrCableFDTable();
		private readonly DbDoubleList doubleList;

		public DbCableFDTable(DbDoubleList doubleList, string name) : base(name)
		{
			this.doubleList = doubleList;
		}
		public override object NewObject(object obj)
		{
			return new DrCableFDTable((DrCableFDTable)obj);
		}
		public override object NewObject(DataRow dr)
		{
			return new DrCableFDTable();
		}
		public override object NewObject(string[] dr)
		{
			return new DrCableFDTable(dr);
		}
		public override object ODr
		{
			get { return CableFDTable; }
			set { CableFDTable = (DrCableFDTable)value; }
		}
		public override string[] GetDbColumnNames()
		{
			return new string[] { "Name" };
		}

		private double[] GetDoubles(string name)
		{
			DoubleListHasName d = (DoubleListHasName)doubleList.GetList()[name];
			double[] v = new double[d == null ? 0 : d.Doubles.Count];
			for (int i = 0; i < v.Length; i++) v[i] = (double)d.Doubles[i];
			return v;
		}
		private static double[,] ToMatrix(double[] v, int rows, int columns)
		{
			double[,] m = new double[rows, columns];
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns && i * columns + j < v.Length; j++) m[i, j] = v[i * columns + j];
			}
			return m;
		}
		private static double[] ToArray(double[,] m)
		{
			double[] v = new double[m.Length];
			int k = 0;
			foreach (double d in m) v[k++] = d;
			return v;
		}
		/// <summary>
		/// Rebuilds the tables from the double lists.
		/// </summary>
		public override void CreateList()
		{
			SortedList list = new SortedList();
			foreach (string key in doubleList.GetList().GetKeyList())
			{
				if (!key.EndsWith(Suffixes[0])) continue;
				string name = key.Substring(0, key.Length - Suffixes[0].Length);
				DrCableFDTable t = new DrCableFDTable();
				t.Name = name;
				t.HorizontalProjection = GetDoubles(name + Suffixes[0]);
				t.VerticalProjection = GetDoubles(name + Suffixes[1]);
				t.HorizontalForces = ToMatrix(GetDoubles(name + Suffixes[2]), t.VerticalProjection.Length, t.HorizontalProjection.Length);
				t.VerticalForces = ToMatrix(GetDoubles(name + Suffixes[3]), t.VerticalProjection.Length, t.HorizontalProjection.Length);
				list.Add(name, t);
			}
			SetList(list);
		}
		/// <summary>
		/// Writes the tables into the double lists, which are saved with them; returns the number
		/// of tables when any changed.
		/// </summary>
		public override int Save(string objectName, FrmStatusBox statusBox, bool forceToSave)
		{
			if (!forceToSave && !GetIsDataChanged()) return 0;
			ArrayList old = new ArrayList();
			foreach (string key in doubleList.GetList().GetKeyList())
			{
				foreach (string s in Suffixes) if (key.EndsWith(s)) { old.Add(key); break; }
			}
			foreach (string key in old) doubleList.GetList().Remove(key);
			foreach (DrCableFDTable t in List.GetValueList())
			{
				double[][] values = { t.HorizontalProjection, t.VerticalProjection, ToArray(t.HorizontalForces), ToArray(t.VerticalForces) };
				for (int i = 0; i < Suffixes.Length; i++)
				{
					DrDoubleList d = new DrDoubleList(new DoubleListHasName(values[i]));
					d.Name = t.Name + Suffixes[i];
					doubleList.GetList().Add(d.Name, d);
				}
			}
			doubleList.SetIsDataChanged(true);
			SetIsDataChanged(false);
			return List.Count;
		}
	}
}
