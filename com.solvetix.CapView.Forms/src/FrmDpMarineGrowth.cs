/*
 * Loads the stored profile into a two-column grid, converting each elevation and thickness from
 * the database unit into the screen unit. On OK it reads the rows back and checks them. It then
 * stores a new profile both in the screen state and in the project properties as a comma-joined
 * string. Cancel leaves both untouched.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Edits the project's marine growth profile: thickness by elevation, linear between the
	/// given elevations and zero outside them. OK keeps the profile for the project.
	/// </summary>
	public class FrmDpMarineGrowth : FrmCapBase
	{
		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private DataGridView dgv;

		public FrmDpMarineGrowth()
		{
			Text = "Marine Growth Profile";
			ClientSize = new Size(300, 320);
			dgv = new DataGridView();
			dgv.RowHeadersVisible = false;
			dgv.ColumnCount = 2;
			dgv.Columns[0].HeaderText = "Elevation (" + unit.GetLengthUnit() + ")";
			dgv.Columns[1].HeaderText = "Thickness (" + unit.GetLengthUnit() + ")";
			dgv.Columns[0].Width = dgv.Columns[1].Width = 135;
			dgv.Location = new Point(8, 8);
			dgv.Size = new Size(284, 270);
			dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(dgv);
			Button ok = FormRows.Button(this, "OK", 132, 287, delegate { Apply(); });
			Button cancel = FormRows.Button(this, "Cancel", 217, 287, null);
			ok.Anchor = cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;

			SortedList profile = DbScreen.MarineGrowth.Profile;
			// The profile is sorted by elevation key in ascending order; walking it from the last
			// index puts the highest elevation in the first row.
			for (int i = profile.Count - 1; i >= 0; i--)
			{
				dgv.Rows.Add(ObjectUtil.ToDisplayString(unit.FromDbLength((double)profile.GetKey(i))),
					ObjectUtil.ToDisplayString(unit.FromDbLength((double)profile.GetByIndex(i))));
			}
		}

		private void Apply()
		{
			// Commits a cell still being edited so its text is read below.
			dgv.EndEdit();
			ArrayList data = new ArrayList();
			foreach (DataGridViewRow row in dgv.Rows)
			{
				if (row.IsNewRow) continue;
				string z = Convert.ToString(row.Cells[0].Value).Trim();
				string t = Convert.ToString(row.Cells[1].Value).Trim();
				// Rows with both cells blank are skipped, so clearing a row removes that point; a
				// row with only one cell filled fails the parse below and stops the save.
				if (z.Length == 0 && t.Length == 0) continue;
				double dz, dt;
				// Elevations may be any number, including negative ones; only the thickness must
				// be zero or more. Example: the row "-50", "0.1" adds -50 and then 0.1.
				if (!double.TryParse(z, out dz) || !double.TryParse(t, out dt) || dt < 0)
				{
					MessageBox.Show("Bad marine growth data: " + z + ", " + t, "Data Error");
					return;
				}
				// Values go in pairs, elevation then thickness, which is the flat layout the
				// DpMarineGrowth constructor receives.
				data.Add(dz);
				data.Add(dt);
			}
			// The values are in the screen unit; this constructor keeps them in the database unit.
			DpMarineGrowth mg = new DpMarineGrowth((double[])data.ToArray(typeof(double)));
			DbScreen.MarineGrowth = mg;
			// Kept in the project properties so the profile stays with the project; the text comes
			// from mg.ToString with a comma separator.
			GS.ProjProp.Put(CapPropList.MARINE_GROWTH_PROFILE, mg.ToString(","));
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
