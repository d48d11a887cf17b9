using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Helpers for property grids: two-column DataGridViews whose first cell of a row is its
	/// label (plain text or a button) and whose second cell holds the value (text or a combo box).
	/// Rows are found again by their label.
	/// </summary>
	public sealed class DataGridViewUtil
	{
		private DataGridViewUtil() { }

		public static object[] NewStringRow(string label, string c2Value)
		{
			return new object[] { label, c2Value };
		}

		public static void AddNewStringRow(string label, string c2Value, DataGridView dgv)
		{
			dgv.Rows.Add(NewStringRow(label, c2Value));
		}

		public static void AddButtonTextBoxRow(string label, string c2Value, DataGridView dgv)
		{
			AddRow(ButtonCell(label), TextCell(c2Value), dgv);
		}

		public static void AddButtonComboBoxRow(string btnLabel, string cbValue, object[] cbItems, DataGridView dgv)
		{
			AddRow(ButtonCell(btnLabel), ComboBoxCell(cbValue, cbItems), dgv);
		}

		public static void AddLabelWithComboBoxRow(string label, string cbValue, object[] cbItems, DataGridView dgv)
		{
			AddRow(TextCell(label), ComboBoxCell(cbValue, cbItems), dgv);
		}

		/// <summary>
		/// Puts a new combo box with these items and value into the row labelled label0; nothing
		/// happens when no row has that label.
		/// </summary>
		public static void ReplaceComboBox(string label0, string c2Value, object[] cbcNames, DataGridView dgv)
		{
			int index = FindRow(label0, dgv);
			if (index < 0) return;
			dgv.Rows[index].Cells[1] = ComboBoxCell(c2Value, cbcNames);
		}

		/// <summary>
		/// Replaces the row labelled label0 with a new text row at the same position; nothing
		/// happens when no row has that label.
		/// </summary>
		public static void ReplaceRow(string label0, string c2Value, DataGridView dgv)
		{
			int index = FindRow(label0, dgv);
			if (index < 0) return;
			dgv.Rows.RemoveAt(index);
			dgv.Rows.Insert(index, NewStringRow(label0, c2Value));
		}

		public static void SetColumn(DataGridViewColumn dgvc, string name)
		{
			dgvc.Name = name;
			dgvc.HeaderText = name;
		}

		/// <summary>
		/// The label without its unit in brackets, e.g. "uL for M22 (ft)" gives "uL for M22".
		/// </summary>
		public static string GetStringWithoutUnit(object label)
		{
			string s = label == null ? "" : label.ToString();
			int i = s.LastIndexOf('(');
			return (i < 0 ? s : s.Substring(0, i)).Trim();
		}

		/// <summary>
		/// Width of the visible columns and row headers plus initWidth for the window frame.
		/// </summary>
		public static int GetWidth(DataGridView dgv, int initWidth)
		{
			int width = initWidth + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0);
			foreach (DataGridViewColumn column in dgv.Columns)
			{
				if (column.Visible) width += column.Width;
			}
			return width;
		}

		public static int GetWidth(DataGridView dgv)
		{
			return GetWidth(dgv, 38);
		}

		/// <summary>
		/// Height of the column headers and visible rows plus initHeight for the window frame.
		/// </summary>
		public static int GetHeight(DataGridView dgv, int initHeight)
		{
			int height = initHeight + (dgv.ColumnHeadersVisible ? dgv.ColumnHeadersHeight : 0);
			foreach (DataGridViewRow row in dgv.Rows)
			{
				if (row.Visible) height += row.Height;
			}
			return height;
		}

		public static int GetHeight(DataGridView dgv)
		{
			return GetHeight(dgv, 70);
		}

		/// <summary>
		/// The cell texts, one row per grid row (the new-row line left out).
		/// </summary>
		public static string[,] GetData(DataGridView dgv)
		{
			int nr = dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0);
			string[,] data = new string[Math.Max(nr, 0), dgv.Columns.Count];
			for (int i = 0; i < nr; i++)
			{
				for (int j = 0; j < dgv.Columns.Count; j++)
				{
					object value = dgv.Rows[i].Cells[j].Value;
					data[i, j] = value == null ? "" : value.ToString();
				}
			}
			return data;
		}

		public static string[] GetColumnHeaders(DataGridView dgv)
		{
			string[] headers = new string[dgv.Columns.Count];
			for (int j = 0; j < headers.Length; j++) headers[j] = dgv.Columns[j].HeaderText;
			return headers;
		}

		private static int FindRow(string label, DataGridView dgv)
		{
			for (int i = 0; i < dgv.Rows.Count; i++)
			{
				object value = dgv.Rows[i].Cells[0].Value;
				if (value != null && value.ToString() == label) return i;
			}
			return -1;
		}

		private static void AddRow(DataGridViewCell c0, DataGridViewCell c1, DataGridView dgv)
		{
			DataGridViewRow row = new DataGridViewRow();
			row.Cells.Add(c0);
			row.Cells.Add(c1);
			dgv.Rows.Add(row);
		}

		private static DataGridViewCell TextCell(string value)
		{
			DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
			cell.Value = value;
			return cell;
		}

		private static DataGridViewCell ButtonCell(string label)
		{
			DataGridViewButtonCell cell = new DataGridViewButtonCell();
			cell.Value = label;
			return cell;
		}

		/// <summary>
		/// A value that is not among the items would make the grid raise a data error, so it is
		/// left out (the cell stays empty).
		/// </summary>
		private static DataGridViewCell ComboBoxCell(string value, object[] items)
		{
			DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
			if (items != null) cell.Items.AddRange(items);
			if (value != null && cell.Items.Contains(value)) cell.Value = value;
			return cell;
		}
	}
}
