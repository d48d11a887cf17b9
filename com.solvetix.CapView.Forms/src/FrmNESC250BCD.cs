/*
 * Edits NESC 250B/C/D load data through a list of Row descriptors, each pairing a grid row with
 * lambdas that read its text from the data, write text back and give the default. DefineRows
 * builds the list through Choice, Number and HeightFactor, and the constructor shows it over a
 * working copy of the data passed in. Each change in the value column writes every row into that
 * copy without messages and recomputes the Default column from it. OK ends the edit, writes the
 * rows again with messages, and only if all parse hands the copy to Nesc0.Set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using com.solvetix.Objects;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Edits the NESC 250B/C/D load data in a grid of values; a blank value means the code default,
	/// shown beside it for the current rule, zone and grade. OK copies the values to the given
	/// data, Cancel leaves it as it was.
	/// </summary>
	public class FrmNESC250BCD : FrmNesc
	{
		/// <summary>
		/// Items of the Loading Zone choice; through Choice the stored zone is the index into this
		/// list.
		/// </summary>
		private static readonly string[] Zones = { "Heavy", "Medium", "Light", "Warm Island Low", "Warm Island High" };

		/// <summary>
		/// One grid row: the text of the value and how it is written to the data; Default is null
		/// for a choice.
		/// </summary>
		private class Row
		{
			public string Label;
			public string[] Items;
			public Func<NESC250BCD, string> Get;
			public Action<NESC250BCD, string> Set;
			public Func<NESC250BCD, string> Default;
		}

		/// <summary>
		/// Row i of dgv is rows[i]; ToWork and RefreshDefaults rely on this index match.
		/// </summary>
		private readonly List<Row> rows = new List<Row>();
		/// <summary>
		/// Edits go here rather than into the data passed to the constructor, so Cancel leaves that
		/// data unchanged.
		/// </summary>
		private readonly xNESC250BCD work;
		private DataGridView dgv;
		/// <summary>
		/// Set while rows are added, so CellValueChanged does not run RefreshDefaults before dgv
		/// holds a row for every entry of rows.
		/// </summary>
		private bool loading;

		public FrmNESC250BCD(xNESC250BCD nesc) : base(nesc)
		{
			work = new xNESC250BCD(nesc);
			Text = "NESC 250B/C/D Load Data: " + nesc.Name;
			DefineRows();

			dgv = new DataGridView();
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.RowHeadersVisible = false;
			dgv.ColumnCount = 3;
			dgv.Columns[0].HeaderText = "Data";
			dgv.Columns[0].Width = 230;
			dgv.Columns[0].ReadOnly = true;
			dgv.Columns[1].HeaderText = "Value (blank for default)";
			dgv.Columns[1].Width = 150;
			dgv.Columns[2].HeaderText = "Default";
			dgv.Columns[2].Width = 110;
			dgv.Columns[2].ReadOnly = true;
			dgv.Location = new System.Drawing.Point(5, 5);
			// 27 pixels of header plus 22 per row; the 23 rows of DefineRows give 27 + 506 = 533.
			dgv.Size = new System.Drawing.Size(515, 27 + 22 * rows.Count);
			dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			loading = true;
			foreach (Row r in rows)
			{
				// The Default cell starts blank and is filled by RefreshDefaults after all rows
				// exist.
				int i = dgv.Rows.Add(r.Label, r.Get(work), "");
				if (r.Items != null)
				{
					// Choice rows get a combo cell whose value is the item text, which Set maps
					// back to an index.
					DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
					cell.Items.AddRange(r.Items);
					cell.Value = r.Get(work);
					dgv.Rows[i].Cells[1] = cell;
				}
			}
			loading = false;
			RefreshDefaults();
			dgv.CellValueChanged += delegate(object s, DataGridViewCellEventArgs e) { if (!loading && e.ColumnIndex == 1) RefreshDefaults(); };
			// Committing a dirty combo cell raises CellValueChanged as soon as an item is picked,
			// so a new Load Rule or zone updates the defaults at once rather than when the cell
			// loses focus.
			dgv.CurrentCellDirtyStateChanged += delegate { if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewComboBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); };
			Controls.Add(dgv);

			int y = dgv.Bottom + 8;
			// The form closes only when Apply succeeds; Cancel closes through its DialogResult
			// without calling Apply.
			Button ok = FormRows.Button(this, "OK", 355, y, delegate { if (Apply()) { DialogResult = DialogResult.OK; Close(); } });
			Button cancel = FormRows.Button(this, "Cancel", 440, y, null);
			cancel.DialogResult = DialogResult.Cancel;
			ok.Anchor = cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new System.Drawing.Size(525, y + 31);
		}

		private void DefineRows()
		{
			// The stored code year and load rule are indexes into these lists.
			Choice("Code Year", new[] { "2017", "2023" }, n => n.CodeYear, (n, i) => n.CodeYear = i);
			Choice("Load Rule", new[] { "250B", "250C", "250D" }, n => n.LoadRule, (n, i) => n.LoadRule = i);
			Choice("Loading Zone (250B)", Zones, n => n.LoadingZone, (n, i) => n.LoadingZone = i);
			// Grade B is kept as 0, the default; Grade C as 2 (see GetConstructionGrade).
			Choice("Construction Grade", new[] { "B", "C" }, n => n.ConstructionGrade == NESC250BCD.GradeC ? 1 : 0,
				(n, i) => n.ConstructionGrade = i == 1 ? NESC250BCD.GradeC : 0);
			Choice("Wind Data", new[] { "Loading Zone Pressure", "Wind Pressure", "Wind Velocity Profile" }, n => n.WindDataType, (n, i) => n.WindDataType = i);
			// Stored in ksf and shown in psf: a stored 0.02 shows 20, and an entered 25 stores
			// 0.025.
			Number("Wind Pressure (psf)", 1000, 0, n => n.WindPressureInKsf, (n, v) => n.WindPressureInKsf = v,
				n => NESC250BCD.GetWindPressureInKsf(0, n.LoadingZone, 0) * 1000);
			// Stored as a sorted height-to-velocity list; its Default returns an empty string, so
			// the Default column stays blank.
			rows.Add(new Row
			{
				Label = "Wind Velocity Profile (ft, ft/s, ...)",
				Get = n => ProfileToText(n.WindVelProfile),
				Set = (n, s) => n.WindVelProfile = TextToProfile(s),
				Default = n => ""
			});
			// The shown value is the stored value times 12, and the default is scaled the same
			// way.
			Number("Ice Radial Thickness (in)", 12, NESC250BCD.IceRadialThicknessDefaultLimit, n => n.IceRadialThickness, (n, v) => n.IceRadialThickness = v,
				n => NESC250BCD.GetIceRadialThicknessDefault(n.LoadRule, n.LoadingZone) * 12);
			Number("Ice Density (pcf)", 1000, NESC250BCD.IceDensityDefaultLimit, n => n.IceDensity, (n, v) => n.IceDensity = v,
				n => NESC250BCD.GetIceDensityDefault(n.CodeYear) * 1000);
			Number("Temperature (F)", 1, NESC250BCD.TemperatureDefaultLimit, n => n.Temperature, (n, v) => n.Temperature = v,
				n => NESC250BCD.GetTemperatureDefault(n.LoadRule, n.LoadingZone));
			Number("Additive Constant (lb/ft)", 1000, NESC250BCD.AdditiveConstantDefaultLimit, n => n.AdditiveConstant, (n, v) => n.AdditiveConstant = v,
				n => NESC250BCD.GetAdditiveConstantLoadInKpFtDefault(n.LoadRule, n.LoadingZone) * 1000);
			// A blank entry stores 0, which HeightFactor treats as the default.
			HeightFactor("Kz, Structure", n => n.Kz_Structure, (n, v) => n.Kz_Structure = v, n => n.GetKz_Structure());
			HeightFactor("Kz, Wire", n => n.Kz_Wire, (n, v) => n.Kz_Wire = v, n => n.GetKz_Wire());
			HeightFactor("Gust Response Factor, Structure", n => n.GRF_General, (n, v) => n.GRF_General = v, n => n.GetGRF_Structure());
			HeightFactor("Gust Response Factor, Wire", n => n.GRF_Wire, (n, v) => n.GRF_Wire = v, n => n.GetGRF_Wire());
			Number("Importance Factor", 1, 0, n => n.ImportanceFactor, (n, v) => n.ImportanceFactor = v, n => n.GetImportanceFactorDefault());
			Number("Strength Factor, Braces", 1, 0, n => n.SF_Braces, (n, v) => n.SF_Braces = v, n => NESC250BCD.GetSF_BracesDefault());
			Number("Strength Factor, Guy Wires", 1, 0, n => n.SF_GuyWire, (n, v) => n.SF_GuyWire = v, n => NESC250BCD.GetSF_GuyWireDefault());
			Number("Load Factor, Vertical", 1, 0, n => n.LFVertical, (n, v) => n.LFVertical = v, n => n.GetLFVerticalDefault());
			// The Default column shows both the general and the crossing factor; a blank entry
			// stores 0.
			rows.Add(new Row
			{
				Label = "Load Factor, Transverse Wind",
				Get = n => n.LFT_Wind > 0 ? ObjectUtil.ToDisplayString(n.LFT_Wind) : "",
				Set = (n, s) => n.LFT_Wind = s.Length == 0 ? 0 : double.Parse(s),
				Default = n => ObjectUtil.ToDisplayString(n.GetLFT_WindDefault(false)) + " (" + ObjectUtil.ToDisplayString(n.GetLFT_WindDefault(true)) + " at crossings)"
			});
			Number("Load Factor, Transverse Wire Tension", 1, 0, n => n.LFT_WireTension, (n, v) => n.LFT_WireTension = v, n => n.GetLFT_WireTensionDefault());
			Number("Load Factor, Longitudinal", 1, 0, n => n.LFL_General, (n, v) => n.LFL_General = v, n => n.GetLFL_GeneralDefault());
			Number("Load Factor, Longitudinal at Deadends", 1, 0, n => n.LFL_Deadend, (n, v) => n.LFL_Deadend = v, n => n.GetLFL_DeadendDefault());
		}

		/// <summary>
		/// Get clamps the stored index into the item range, so a stored 7 for the five zones shows
		/// "Warm Island High". The Default is null, so the Default column stays blank.
		/// </summary>
		private void Choice(string label, string[] items, Func<NESC250BCD, int> get, Action<NESC250BCD, int> set)
		{
			rows.Add(new Row
			{
				Label = label,
				Items = items,
				Get = n => items[Math.Max(0, Math.Min(items.Length - 1, get(n)))],
				Set = (n, s) => set(n, Array.IndexOf(items, s))
			});
		}

		/// <summary>
		/// A value kept as stored * scale on the screen; a stored value not above the sentinel is
		/// the default and shows blank.
		/// </summary>
		private void Number(string label, double scale, double sentinel, Func<NESC250BCD, double> get, Action<NESC250BCD, double> set, Func<NESC250BCD, double> def)
		{
			// A blank entry stores the sentinel, which Get then shows blank again, since the value
			// is not above it. Text that double.Parse rejects throws, and ToWork reports that.
			rows.Add(new Row
			{
				Label = label,
				Get = n => get(n) > sentinel ? ObjectUtil.ToDisplayString(get(n) * scale) : "",
				Set = (n, s) => set(n, s.Length == 0 ? sentinel : double.Parse(s) / scale),
				Default = n => ObjectUtil.ToDisplayString(def(n))
			});
		}

		/// <summary>
		/// A factor whose default follows the height under rules 250C and 250D (a zero default).
		/// </summary>
		private void HeightFactor(string label, Func<NESC250BCD, double> get, Action<NESC250BCD, double> set, Func<NESC250BCD, double> fixedDefault)
		{
			rows.Add(new Row
			{
				Label = label,
				Get = n => get(n) > 0 ? ObjectUtil.ToDisplayString(get(n)) : "",
				Set = (n, s) => set(n, s.Length == 0 ? 0 : double.Parse(s)),
				Default = n =>
				{
					// The default is taken from a copy with this factor set to 0, so it ignores
					// the user's entry; a result of 0 or less shows "by height".
					xNESC250BCD d = new xNESC250BCD(n as xNESC250BCD);
					set(d, 0);
					double v = fixedDefault(d);
					return v > 0 ? ObjectUtil.ToDisplayString(v) : "by height";
				}
			});
		}

		private static string ProfileToText(SortedList profile)
		{
			string s = "";
			// SortedList keys run in ascending height, so 80 ft/s at 10 ft and 95 ft/s at 30 ft
			// give the form "10, 80, 30, 95".
			foreach (double height in profile.GetKeyList())
			{
				if (s.Length > 0) s += ", ";
				// Dot decimals whatever the locale, as the comma separates the values.
				double velocity = (double)profile[height];
				s += height.ToString(ObjectUtil.FormatProvider(height), CultureInfo.InvariantCulture) + ", " + velocity.ToString(ObjectUtil.FormatProvider(velocity), CultureInfo.InvariantCulture);
			}
			return s;
		}

		/// <summary>
		/// Height and velocity pairs; an odd count or a repeated height is a bad value.
		/// </summary>
		private static SortedList TextToProfile(string text)
		{
			SortedList profile = new SortedList();
			// Blank text gives an empty profile.
			if (text.Length == 0) return profile;
			string[] parts = text.Split(',');
			// "10, 80, 30" splits into 3 parts and is rejected.
			if (parts.Length % 2 != 0) throw new FormatException(text);
			for (int i = 0; i < parts.Length; i += 2)
			{
				// SortedList.Add throws on a repeated height, and ToWork reports that as a bad
				// value.
				profile.Add(double.Parse(parts[i], CultureInfo.InvariantCulture), double.Parse(parts[i + 1], CultureInfo.InvariantCulture));
			}
			return profile;
		}

		private string CellText(int i)
		{
			// A null cell value counts as blank.
			object v = dgv.Rows[i].Cells[1].Value;
			return v == null ? "" : v.ToString().Trim();
		}

		/// <summary>
		/// Writes every row to the working copy; false, after telling the user, at a bad value.
		/// </summary>
		private bool ToWork(bool quiet)
		{
			// Stops at the first bad row, so later rows keep their earlier values in the working
			// copy.
			for (int i = 0; i < rows.Count; i++)
			{
				try
				{
					rows[i].Set(work, CellText(i));
				}
				catch (Exception)
				{
					if (!quiet) MessageBox.Show("Bad value for " + rows[i].Label + ": " + CellText(i), "Data Error");
					return false;
				}
			}
			return true;
		}

		private void RefreshDefaults()
		{
			// Runs without messages during editing; defaults follow whatever rows were written
			// before a bad entry.
			ToWork(true);
			for (int i = 0; i < rows.Count; i++)
			{
				// Choice rows have no Default and keep a blank cell.
				if (rows[i].Default != null) dgv.Rows[i].Cells[2].Value = rows[i].Default(work);
			}
		}

		private bool Apply()
		{
			// Commits the cell still being edited, so its text is read.
			dgv.EndEdit();
			if (!ToWork(false)) return false;
			// Reached only when every row parsed.
			Nesc0.Set(work);
			return true;
		}
	}
}
