using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Selects or unselects the elements (generic members) named in a pasted list. Names are
	/// separated by blanks, commas or new lines; a "*" at the start or end of a name matches a
	/// part of names. Names that match nothing are reported.
	/// </summary>
	public class FrmListSelectBase : FrmCapBase
	{
		protected TextBox txtNames;

		public FrmListSelectBase()
		{
			Text = "Select Elements by Name List";
			ClientSize = new Size(330, 300);
			Label label = new Label();
			label.Text = "Names (blank, comma or line separated; * at the start or end matches a part):";
			label.Location = new Point(8, 6);
			label.Size = new Size(314, 30);
			txtNames = new TextBox();
			txtNames.Multiline = true;
			txtNames.ScrollBars = ScrollBars.Vertical;
			txtNames.Location = new Point(8, 38);
			txtNames.Size = new Size(314, 220);
			txtNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(label);
			Controls.Add(txtNames);
			AddButton("Select", 8, delegate { UpdateQuery(true); });
			AddButton("Unselect", 88, delegate { UpdateQuery(false); });
			AddButton("Close", 247, delegate { Close(); });
		}

		private void AddButton(string text, int x, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Location = new Point(x, 266);
			b.Size = new Size(75, 23);
			b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			b.Click += click;
			Controls.Add(b);
		}

		/// <summary>
		/// The entities the names are looked up in.
		/// </summary>
		protected virtual DbEntityListHasName GetDb()
		{
			return DbScreen.GenericMember;
		}

		private void UpdateQuery(bool querySelected)
		{
			DbEntityListHasName db = GetDb();
			string notFound = "";
			int count = 0;
			foreach (string name in txtNames.Text.Split(new char[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				bool found = false;
				foreach (Entity e in db.GetEntities(name))
				{
					if (e == null) continue;
					DbEntity.UpdateQuery(e, querySelected, null);
					found = true;
					count++;
				}
				if (!found) notFound += " " + name;
			}
			DbScreen.NewDraw();
			string msg = count.ToString() + (querySelected ? " selected." : " unselected.");
			if (notFound.Length > 0) msg += "\r\nNot found:" + notFound;
			MessageBox.Show(msg, Text);
		}
	}
}
