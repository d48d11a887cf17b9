/*
 * Holds three ordered tables (line colours, line weights and end dot colours) that scorecard
 * entries refer to by position, together with the default indexes and four display switches.
 * CreateDefaultValues fills the tables with starter entries. Set and the copy constructor take
 * deep copies, and EqualD compares field by field and entry by entry in order. Lookups by index
 * fall back to null or to the default entry. Lookups, deletes and moves by name accept either the
 * bare name or the display text shown in lists. WriteData and ReadScorecardDefault write and read
 * the same XML element, and reading clears the tables first.
 */
using System.Collections;
using System.Drawing;
using System.Xml;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The tables a scorecard refers to by index: line colours, line weights and end dot colours,
	/// with the defaults and display switches; kept in the scorecard file as its ScorecardDefault
	/// element.
	/// </summary>
	public class ScorecardDefault
	{
		/// <summary>
		/// A named colour with an optional title; the title appears only in the display text built
		/// by GetNameTitle.
		/// </summary>
		public class LineColor
		{
			public string Name;
			public string Title;
			public Color LColor = Color.Black;
			public LineColor() { }
			public LineColor(LineColor lc) { Set(lc); }
			public LineColor(string name, string title, Color color)
			{
				Name = name;
				Title = title;
				LColor = color;
			}
			public void Set(LineColor lc)
			{
				Name = lc.Name;
				Title = lc.Title;
				LColor = lc.LColor;
			}
			public string GetNameTitle()
			{
				// A null or empty title gives just the name, e.g. "Black"; otherwise both joined,
				// e.g. "Black - Not checked".
				return Title == null || Title.Length == 0 ? Name : Name + " - " + Title;
			}
			public bool EqualD(LineColor lc)
			{
				// Colours compare by ARGB value, so a named colour and an unnamed colour with the
				// same channels count as equal.
				return Name == lc.Name && Title == lc.Title && LColor.ToArgb() == lc.LColor.ToArgb();
			}
		}
		/// <summary>
		/// A named pen thickness; its display text from GetNameThickness looks like "Weight 2 (2)".
		/// </summary>
		public class LineWeight
		{
			public string Name;
			public int Thickness = 1;
			public LineWeight() { }
			public LineWeight(LineWeight lw) { Set(lw); }
			public LineWeight(string name, int thickness)
			{
				Name = name;
				Thickness = thickness;
			}
			public void Set(LineWeight lw)
			{
				Name = lw.Name;
				Thickness = lw.Thickness;
			}
			public string GetNameThickness()
			{
				return Name + " (" + Thickness + ")";
			}
			public bool EqualD(LineWeight lw)
			{
				return Name == lw.Name && Thickness == lw.Thickness;
			}
		}
		/// <summary>
		/// Has no display text apart from its name, so lookups by name match Name only.
		/// </summary>
		public class EndColor
		{
			public string Name;
			public Color EColor = Color.Black;
			public EndColor() { }
			public EndColor(EndColor ec) { Set(ec); }
			public EndColor(string name, Color color)
			{
				Name = name;
				EColor = color;
			}
			public void Set(EndColor ec)
			{
				Name = ec.Name;
				EColor = ec.EColor;
			}
			public bool EqualD(EndColor ec)
			{
				return Name == ec.Name && EColor.ToArgb() == ec.EColor.ToArgb();
			}
		}

		/// <summary>
		/// Each list holds only its own nested type; the casts in EqualD, the lookups and IndexOf
		/// throw on anything else.
		/// </summary>
		public ArrayList AvailableLineColors = new ArrayList();
		public ArrayList AvailableLineWeights = new ArrayList();
		public ArrayList AvailableEndColors = new ArrayList();
		/// <summary>
		/// Positions in AvailableLineColors and AvailableLineWeights; Delete and Move do not adjust
		/// them, and the OrDefault lookups fall back to black and thickness 1 when a default is out
		/// of range.
		/// </summary>
		public int DefaultLineColorIndex;
		public int DefaultLineWeightIndex;
		/// <summary>
		/// Kept as ints rather than bools, so they are written and read back as plain numbers.
		/// </summary>
		public int DisplayLineLegend = 1;
		public int DisplayLineColor = 1;
		public int DisplayMemberNotation;
		public int DisplayEndDot = 1;

		public ScorecardDefault() { }
		public ScorecardDefault(ScorecardDefault sd) { Set(sd); }

		/// <summary>
		/// Replaces the three tables with four line colours, weights 1 to 4 and three end colours,
		/// and points both defaults at the first entry; the display switches keep their current
		/// values.
		/// </summary>
		public void CreateDefaultValues()
		{
			AvailableLineColors.Clear();
			AvailableLineColors.Add(new LineColor("Black", "Not checked", Color.Black));
			AvailableLineColors.Add(new LineColor("Green", "Passed", Color.Green));
			AvailableLineColors.Add(new LineColor("Yellow", "Marginal", Color.Gold));
			AvailableLineColors.Add(new LineColor("Red", "Failed", Color.Red));
			AvailableLineWeights.Clear();
			// Gives "Weight 1" to "Weight 4", each with a thickness equal to its number.
			for (int i = 1; i <= 4; i++) AvailableLineWeights.Add(new LineWeight("Weight " + i, i));
			AvailableEndColors.Clear();
			AvailableEndColors.Add(new EndColor("Red", Color.Red));
			AvailableEndColors.Add(new EndColor("Blue", Color.Blue));
			AvailableEndColors.Add(new EndColor("Black", Color.Black));
			DefaultLineColorIndex = 0;
			DefaultLineWeightIndex = 0;
		}
		/// <summary>
		/// Builds new lists of new entry objects, so a later edit to either object's entries does
		/// not reach the other.
		/// </summary>
		public void Set(ScorecardDefault sd)
		{
			AvailableLineColors = new ArrayList();
			foreach (LineColor lc in sd.AvailableLineColors) AvailableLineColors.Add(new LineColor(lc));
			AvailableLineWeights = new ArrayList();
			foreach (LineWeight lw in sd.AvailableLineWeights) AvailableLineWeights.Add(new LineWeight(lw));
			AvailableEndColors = new ArrayList();
			foreach (EndColor ec in sd.AvailableEndColors) AvailableEndColors.Add(new EndColor(ec));
			DefaultLineColorIndex = sd.DefaultLineColorIndex;
			DefaultLineWeightIndex = sd.DefaultLineWeightIndex;
			DisplayLineLegend = sd.DisplayLineLegend;
			DisplayLineColor = sd.DisplayLineColor;
			DisplayMemberNotation = sd.DisplayMemberNotation;
			DisplayEndDot = sd.DisplayEndDot;
		}
		/// <summary>
		/// Checks the scalars first, then the counts, then the entries pairwise in order; the same
		/// entries in a different order count as unequal.
		/// </summary>
		public bool EqualD(ScorecardDefault sd)
		{
			if (DefaultLineColorIndex != sd.DefaultLineColorIndex || DefaultLineWeightIndex != sd.DefaultLineWeightIndex
				|| DisplayLineLegend != sd.DisplayLineLegend || DisplayLineColor != sd.DisplayLineColor
				|| DisplayMemberNotation != sd.DisplayMemberNotation || DisplayEndDot != sd.DisplayEndDot) return false;
			if (AvailableLineColors.Count != sd.AvailableLineColors.Count || AvailableLineWeights.Count != sd.AvailableLineWeights.Count
				|| AvailableEndColors.Count != sd.AvailableEndColors.Count) return false;
			for (int i = 0; i < AvailableLineColors.Count; i++)
				if (!((LineColor)AvailableLineColors[i]).EqualD((LineColor)sd.AvailableLineColors[i])) return false;
			for (int i = 0; i < AvailableLineWeights.Count; i++)
				if (!((LineWeight)AvailableLineWeights[i]).EqualD((LineWeight)sd.AvailableLineWeights[i])) return false;
			for (int i = 0; i < AvailableEndColors.Count; i++)
				if (!((EndColor)AvailableEndColors[i]).EqualD((EndColor)sd.AvailableEndColors[i])) return false;
			return true;
		}

		#region By index and name
		/// <summary>
		/// The entry of the index, null when out of range.
		/// </summary>
		public LineColor GetLineColor(int index)
		{
			return index >= 0 && index < AvailableLineColors.Count ? (LineColor)AvailableLineColors[index] : null;
		}
		public LineWeight GetLineWeight(int index)
		{
			return index >= 0 && index < AvailableLineWeights.Count ? (LineWeight)AvailableLineWeights[index] : null;
		}
		public EndColor GetEndColor(int index)
		{
			return index >= 0 && index < AvailableEndColors.Count ? (EndColor)AvailableEndColors[index] : null;
		}
		/// <summary>
		/// The colour and thickness of the index, or of the default index when out of range.
		/// </summary>
		public Color GetLineColorOrDefault(int index)
		{
			// An out-of-range index falls back to the default entry, and a default that is also
			// out of range falls back to black. For example, with the four starter colours, index
			// 7 with default 3 gives red, and index 7 with default 9 gives black.
			LineColor lc = GetLineColor(index) ?? GetLineColor(DefaultLineColorIndex);
			return lc == null ? Color.Black : lc.LColor;
		}
		public int GetLineWeightOrDefault(int index)
		{
			LineWeight lw = GetLineWeight(index) ?? GetLineWeight(DefaultLineWeightIndex);
			// Uses the same fallback as the colour lookup, with 1 as the last resort; for example,
			// index -1 with default 0 on the starter weights gives 1.
			return lw == null ? 1 : lw.Thickness;
		}
		public LineColor GetLineColor(string name)
		{
			// Matches the bare name or the name-title text, and the first match wins. A string
			// carrying the default label from GetLineColorNameTitles matches neither.
			foreach (LineColor lc in AvailableLineColors) if (lc.Name == name || lc.GetNameTitle() == name) return lc;
			return null;
		}
		public LineWeight GetLineWeight(string name)
		{
			foreach (LineWeight lw in AvailableLineWeights) if (lw.Name == name || lw.GetNameThickness() == name) return lw;
			return null;
		}
		public EndColor GetEndColor(string name)
		{
			foreach (EndColor ec in AvailableEndColors) if (ec.Name == name) return ec;
			return null;
		}
		/// <summary>
		/// The names with titles, in the order of their indexes; the default entry is marked with
		/// the label given, e.g. "Black - Not checked (Default)".
		/// </summary>
		public ArrayList GetLineColorNameTitles(string defaultLabel)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < AvailableLineColors.Count; i++)
				list.Add(MarkDefault(((LineColor)AvailableLineColors[i]).GetNameTitle(), i == DefaultLineColorIndex, defaultLabel));
			return list;
		}
		public ArrayList GetLineWeightNameThicknesses(string defaultLabel)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < AvailableLineWeights.Count; i++)
				list.Add(MarkDefault(((LineWeight)AvailableLineWeights[i]).GetNameThickness(), i == DefaultLineWeightIndex, defaultLabel));
			return list;
		}
		/// <summary>
		/// A null label leaves the default entry unmarked. With label "Default", "Weight 1 (1)"
		/// becomes "Weight 1 (1) (Default)".
		/// </summary>
		private static string MarkDefault(string name, bool isDefault, string defaultLabel)
		{
			return isDefault && defaultLabel != null ? name + " (" + defaultLabel + ")" : name;
		}
		public ArrayList GetEndColorNames()
		{
			ArrayList list = new ArrayList();
			foreach (EndColor ec in AvailableEndColors) list.Add(ec.Name);
			return list;
		}
		/// <summary>
		/// Returns the position of the first entry whose name or display text equals name, or -1 if
		/// there is none. The type tests pick GetNameTitle, GetNameThickness or, for end colours,
		/// the name itself, which is the same matching as the public lookups by name.
		/// </summary>
		private static int IndexOf(ArrayList list, string name)
		{
			for (int i = 0; i < list.Count; i++)
			{
				object o = list[i];
				string n = o is LineColor ? ((LineColor)o).Name : o is LineWeight ? ((LineWeight)o).Name : ((EndColor)o).Name;
				string t = o is LineColor ? ((LineColor)o).GetNameTitle() : o is LineWeight ? ((LineWeight)o).GetNameThickness() : n;
				if (n == name || t == name) return i;
			}
			return -1;
		}
		private static bool Delete(ArrayList list, string name)
		{
			int i = IndexOf(list, name);
			if (i < 0) return false;
			list.RemoveAt(i);
			return true;
		}
		/// <summary>
		/// Swaps the named entry with the one step places away. It returns false and changes
		/// nothing when the name is unknown or the swap would pass either end, e.g. moving the
		/// first entry up.
		/// </summary>
		private static bool Move(ArrayList list, string name, int step)
		{
			int i = IndexOf(list, name), j = i + step;
			if (i < 0 || j < 0 || j >= list.Count) return false;
			object o = list[i];
			list[i] = list[j];
			list[j] = o;
			return true;
		}
		public bool AvailableLineColorsDelete(string name) { return Delete(AvailableLineColors, name); }
		public bool AvailableLineColorsMoveUp(string name) { return Move(AvailableLineColors, name, -1); }
		public bool AvailableLineColorsMoveDown(string name) { return Move(AvailableLineColors, name, 1); }
		public bool AvailableLineWeightsDelete(string name) { return Delete(AvailableLineWeights, name); }
		public bool AvailableLineWeightsMoveUp(string name) { return Move(AvailableLineWeights, name, -1); }
		public bool AvailableLineWeightsMoveDown(string name) { return Move(AvailableLineWeights, name, 1); }
		public bool AvailableEndColorsDelete(string name) { return Delete(AvailableEndColors, name); }
		public bool AvailableEndColorsMoveUp(string name) { return Move(AvailableEndColors, name, -1); }
		public bool AvailableEndColorsMoveDown(string name) { return Move(AvailableEndColors, name, 1); }
		#endregion

		#region File
		/// <summary>
		/// Writes the switches and defaults first, then each table's entries in table order, so the
		/// saved indexes still refer to the same entries when read back.
		/// </summary>
		public void WriteData(WriteToTextFile w)
		{
			w.WriteLine("  <ScorecardDefault>");
			w.WriteLine("    <DisplayLineLegend>" + DisplayLineLegend + "</DisplayLineLegend>");
			w.WriteLine("    <DisplayLineColor>" + DisplayLineColor + "</DisplayLineColor>");
			w.WriteLine("    <DisplayMemberNotation>" + DisplayMemberNotation + "</DisplayMemberNotation>");
			w.WriteLine("    <DisplayEndDot>" + DisplayEndDot + "</DisplayEndDot>");
			w.WriteLine("    <DefaultLineColorIndex>" + DefaultLineColorIndex + "</DefaultLineColorIndex>");
			w.WriteLine("    <DefaultLineWeightIndex>" + DefaultLineWeightIndex + "</DefaultLineWeightIndex>");
			foreach (LineColor lc in AvailableLineColors)
				w.WriteLine("    <LineColor Name=\"" + Escape(lc.Name) + "\" Title=\"" + Escape(lc.Title) + "\" Color=\"" + lc.LColor.ToArgb() + "\" />");
			foreach (LineWeight lw in AvailableLineWeights)
				w.WriteLine("    <LineWeight Name=\"" + Escape(lw.Name) + "\" Thickness=\"" + lw.Thickness + "\" />");
			foreach (EndColor ec in AvailableEndColors)
				w.WriteLine("    <EndColor Name=\"" + Escape(ec.Name) + "\" Color=\"" + ec.EColor.ToArgb() + "\" />");
			w.WriteLine("  </ScorecardDefault>");
		}
		private static string Escape(string s)
		{
			// Null is written as an empty attribute, so a null title reads back as an empty string
			// rather than null.
			return s == null ? "" : System.Security.SecurityElement.Escape(s);
		}
		/// <summary>
		/// Reads the element the reader stands on, up to its end tag; the tables read replace
		/// the current ones.
		/// </summary>
		public void ReadScorecardDefault(XmlTextReader reader)
		{
			// The tables are cleared before reading, so an element with no entries leaves them
			// empty. Switches and defaults missing from the element keep their current values.
			AvailableLineColors.Clear();
			AvailableLineWeights.Clear();
			AvailableEndColors.Clear();
			while (reader.Read())
			{
				// Returns on the matching end tag and leaves the reader there; without one,
				// reading continues to the end of the input.
				if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "ScorecardDefault") return;
				if (reader.NodeType != XmlNodeType.Element) continue;
				switch (reader.Name)
				{
					case "DisplayLineLegend": DisplayLineLegend = Dx.GetElementInt(reader); break;
					case "DisplayLineColor": DisplayLineColor = Dx.GetElementInt(reader); break;
					case "DisplayMemberNotation": DisplayMemberNotation = Dx.GetElementInt(reader); break;
					case "DisplayEndDot": DisplayEndDot = Dx.GetElementInt(reader); break;
					case "DefaultLineColorIndex": DefaultLineColorIndex = Dx.GetElementInt(reader); break;
					case "DefaultLineWeightIndex": DefaultLineWeightIndex = Dx.GetElementInt(reader); break;
					case "LineColor":
						// A missing or non-numeric attribute makes int.Parse throw. The exception
						// passes to the caller, and the tables are left holding only the entries
						// read so far.
						AvailableLineColors.Add(new LineColor(reader.GetAttribute("Name"), reader.GetAttribute("Title"),
							Color.FromArgb(int.Parse(reader.GetAttribute("Color")))));
						break;
					case "LineWeight":
						AvailableLineWeights.Add(new LineWeight(reader.GetAttribute("Name"), int.Parse(reader.GetAttribute("Thickness"))));
						break;
					case "EndColor":
						AvailableEndColors.Add(new EndColor(reader.GetAttribute("Name"), Color.FromArgb(int.Parse(reader.GetAttribute("Color")))));
						break;
				}
			}
		}
		#endregion
	}
}
