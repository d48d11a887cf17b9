using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Places the label/value rows and the buttons of the small forms built in code.
	/// </summary>
	internal static class FormRows
	{
		public const int RowHeight = 27;

		/// <summary>
		/// A label and its control on the row at y; y moves to the next row.
		/// </summary>
		public static T Add<T>(Control parent, string label, T c, ref int y) where T : Control
		{
			Label l = new Label();
			l.Text = label;
			l.Location = new Point(10, y + 3);
			l.Size = new Size(165, 16);
			c.Location = new Point(180, y);
			c.Width = 160;
			parent.Controls.Add(l);
			parent.Controls.Add(c);
			y += RowHeight;
			return c;
		}

		public static ComboBox List(params object[] items)
		{
			ComboBox c = new ComboBox();
			c.DropDownStyle = ComboBoxStyle.DropDownList;
			c.Items.AddRange(items);
			if (items.Length > 0) c.SelectedIndex = 0;
			return c;
		}

		public static TextBox Text(string text)
		{
			TextBox t = new TextBox();
			t.Text = text;
			return t;
		}

		public static Button Button(Control parent, string text, int x, int y, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Location = new Point(x, y);
			b.Size = new Size(75, 23);
			if (click != null) b.Click += click;
			parent.Controls.Add(b);
			return b;
		}

		/// <summary>
		/// A wrapped note across the form at y; y moves below it.
		/// </summary>
		public static Label Note(Control parent, string text, int lines, ref int y)
		{
			Label l = new Label();
			l.Text = text;
			l.Location = new Point(10, y);
			l.Size = new Size(330, 16 * lines);
			parent.Controls.Add(l);
			y += 16 * lines + 6;
			return l;
		}
	}
}
