using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// A two-column grid of named values of one object: Show writes each row's text from the
	/// object, Apply reads the edited texts back into it, Differs tells whether an edit changes it.
	/// A row without a setter is read only.
	/// </summary>
	public class FieldGrid : DataGridView
	{
		private class Row
		{
			public Func<object, string> Get;
			public Action<object, string> Set;
		}

		private ArrayList rows = new ArrayList();

		public FieldGrid()
		{
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			BackgroundColor = System.Drawing.SystemColors.Control;
			Columns.Add("Item", "Item");
			Columns.Add("Value", "Value");
			Columns[0].ReadOnly = true;
			Columns[0].FillWeight = 60;
			Columns[1].FillWeight = 40;
			foreach (DataGridViewColumn c in Columns)
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		public void Clear()
		{
			rows.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// A row of object T; set null makes it read only.
		/// </summary>
		public void Add<T>(string label, Func<T, string> get, Action<T, string> set)
		{
			Row r = new Row();
			r.Get = o => get((T)o);
			if (set != null)
				r.Set = (o, s) => set((T)o, s);
			rows.Add(r);
			int i = Rows.Add(label, "");
			Rows[i].Cells[1].ReadOnly = set == null;
		}

		/// <summary>
		/// A number row; fromDb and toDb convert between the stored and the shown unit (null for
		/// none).
		/// </summary>
		public void AddDouble<T>(string label, Func<T, double> get, Action<T, double> set,
			Func<double, double> fromDb, Func<double, double> toDb)
		{
			Add<T>(label,
				o => ObjectUtil.ToDisplayString(fromDb == null ? get(o) : fromDb(get(o))),
				set == null ? (Action<T, string>)null
					: (o, s) => { double v = double.Parse(s); set(o, toDb == null ? v : toDb(v)); });
		}

		public void AddInt<T>(string label, Func<T, int> get, Action<T, int> set)
		{
			Add<T>(label, o => get(o).ToString(),
				set == null ? (Action<T, string>)null : (o, s) => set(o, int.Parse(s)));
		}

		public void AddBool<T>(string label, Func<T, bool> get, Action<T, bool> set)
		{
			Add<T>(label, o => get(o) ? "Yes" : "No",
				set == null ? (Action<T, string>)null : (o, s) => set(o, ToBool(s)));
		}

		/// <summary>
		/// A row of the public field named field of the object that of gives for the target: a
		/// number, text or a character flag shown as its code.
		/// </summary>
		public void AddField(string label, Func<object, object> of, string field)
		{
			Add<object>(label,
				o => FieldText(of(o), field),
				(o, s) => SetField(of(o), field, s));
		}

		private static string FieldText(object obj, string field)
		{
			object v = obj.GetType().GetField(field).GetValue(obj);
			if (v is char)
				return ((int)(char)v).ToString();
			if (v is double)
				return ObjectUtil.ToDisplayString((double)v);
			return v == null ? "" : v.ToString();
		}

		private static void SetField(object obj, string field, string s)
		{
			System.Reflection.FieldInfo f = obj.GetType().GetField(field);
			object v;
			if (f.FieldType == typeof(char))
				v = (char)int.Parse(s);
			else if (f.FieldType == typeof(double))
				v = double.Parse(s);
			else if (f.FieldType == typeof(int))
				v = int.Parse(s);
			else if (f.FieldType == typeof(long))
				v = long.Parse(s);
			else
				v = s;
			f.SetValue(obj, v);
		}

		/// <summary>
		/// Rows of the fields of the object that of gives: pairs of field name and label.
		/// </summary>
		public void AddFields(Func<object, object> of, string prefix, params string[] fieldsAndLabels)
		{
			for (int i = 0; i + 1 < fieldsAndLabels.Length; i += 2)
				AddField(prefix + fieldsAndLabels[i + 1], of, fieldsAndLabels[i]);
		}

		private static bool ToBool(string s)
		{
			s = s.Trim().ToLower();
			if (s == "yes" || s == "y" || s == "true" || s == "1")
				return true;
			if (s == "no" || s == "n" || s == "false" || s == "0")
				return false;
			throw new FormatException("Use Yes or No.");
		}

		private string CellText(int i)
		{
			object v = Rows[i].Cells[1].Value;
			return v == null ? "" : v.ToString().Trim();
		}

		public void ShowValues(object obj)
		{
			EndEdit();
			for (int i = 0; i < rows.Count; i++)
				Rows[i].Cells[1].Value = ((Row)rows[i]).Get(obj);
		}

		/// <summary>
		/// Writes the edited rows into obj; a text that is not valid throws FormatException
		/// naming the row.
		/// </summary>
		public void Apply(object obj)
		{
			EndEdit();
			for (int i = 0; i < rows.Count; i++)
			{
				Row r = (Row)rows[i];
				if (r.Set == null)
					continue;
				try
				{
					r.Set(obj, CellText(i));
				}
				catch (FormatException ex)
				{
					throw new FormatException(Rows[i].Cells[0].Value + ": '" + CellText(i) + "' is not valid. " + ex.Message);
				}
			}
		}

		/// <summary>
		/// True when an editable row shows a text other than the one obj gives.
		/// </summary>
		public bool Differs(object obj)
		{
			EndEdit();
			for (int i = 0; i < rows.Count; i++)
			{
				Row r = (Row)rows[i];
				if (r.Set != null && !r.Get(obj).Equals(CellText(i)))
					return true;
			}
			return false;
		}
	}
}
