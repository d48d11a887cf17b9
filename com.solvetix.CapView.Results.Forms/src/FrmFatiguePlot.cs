using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The fatigue damage of the member ends, from the results of the rainflow (Rainflow.fat) or
	/// spectral (CapFatigue.fat) fatigue analysis of the current load case, or summed over the
	/// load cases of the selected analysis group: a table of the largest damage of each member
	/// end, and the members whose damage reaches a level selected in the main window.
	/// </summary>
	public class FrmFatiguePlot : FrmResultsInputBase
	{
		private bool IsGroup;
		private string FileName;
		private TextBox txtLevel;

		public FrmFatiguePlot(Form parent, bool isGroup, bool isRainflow, IRendering rendering) : base(parent)
		{
			IsGroup = isGroup;
			FileName = isRainflow ? "Rainflow.fat" : "CapFatigue.fat";
			Rendering = rendering;
			Text = (isRainflow ? "Rainflow" : "Spectral") + " Fatigue Damage ("
				+ (isGroup ? GS.GetString(CapPropList.ANALYSIS_GROUP_NAME) : CurrentLoadCaseName) + ")";
			txtLevel = AddText("Damage Level:", DrGenericMember.FatigueValues[DrGenericMember.FatigueValues.Length - 1].ToString());
			AddButton("&Table", new EventHandler(btnTable_Click));
			AddButton("&Select", new EventHandler(btnSelect_Click));
		}

		/// <summary>
		/// The largest damage of each member end (key "member-end") of the results file of a load
		/// case added to damages; false when the file does not exist.
		/// </summary>
		public static bool AddDamages(string fileName, SortedList damages)
		{
			if (!File.Exists(fileName))
				return false;
			SortedList fileDamages = new SortedList();
			StreamReader reader = new StreamReader(fileName);
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string[] items = StringUtil.SplitBlank(line);
					int id;
					if (line.TrimStart().StartsWith("//") || items == null || items.Length < 5 || !int.TryParse(items[0], out id))
						continue;
					Entity member = (Entity)DbScreen.GenericMember.GetEntity(id);
					string key = (member == null ? id.ToString() : member.Name) + "-" + items[1];
					double max = 0, d;
					for (int i = 4; i < items.Length; i++)
					{
						if (double.TryParse(items[i], out d))
							max = Math.Max(max, d);
					}
					fileDamages[key] = Math.Max(fileDamages.Contains(key) ? (double)fileDamages[key] : 0, max);
				}
			}
			finally
			{
				reader.Close();
			}
			foreach (string key in fileDamages.Keys)
				damages[key] = (damages.Contains(key) ? (double)damages[key] : 0) + (double)fileDamages[key];
			return true;
		}

		private SortedList ReadDamages()
		{
			ArrayList loadCases = new ArrayList();
			if (IsGroup)
			{
				DbScreen.SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
				foreach (string lc in DbScreen.SelectedAGroup.LoadCases)
					loadCases.Add(ProjectUtil.GetFullName(lc));
			}
			else
			{
				loadCases.Add(LoadCaseUtil.GetLoadCaseFullName());
			}
			SortedList damages = new SortedList();
			foreach (string lc in loadCases)
			{
				if (!AddDamages(FileUtil.GetFullName(lc, FileName), damages))
					MessageBox.Show("No fatigue results " + FileName + " are found in " + lc + ".", "Information");
			}
			return damages;
		}

		private void btnTable_Click(object sender, EventArgs e)
		{
			SortedList damages = ReadDamages();
			if (damages.Count == 0)
				return;
			string[,] data = new string[damages.Count, 2];
			for (int i = 0; i < damages.Count; i++)
			{
				data[i, 0] = (string)damages.GetKey(i);
				data[i, 1] = damages.GetByIndex(i).ToString();
			}
			new FrmViewTable(data, new string[] { "//Member-End", "Damage" }, "//" + Text, "").ShowTable(this);
		}

		/// <summary>
		/// Selects, in the main window, the members with an end damage at or above the level.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			double level;
			if (!GetDouble(txtLevel, "Damage Level", out level))
				return;
			SortedList damages = ReadDamages();
			DbScreen.ClearSelectedMemberList();
			int count = 0;
			for (int i = 0; i < damages.Count; i++)
			{
				string key = (string)damages.GetKey(i);
				string name = key.Substring(0, key.LastIndexOf('-'));
				if ((double)damages.GetByIndex(i) >= level && DbScreen.GenericMember.Contains(name))
				{
					DbScreen.GenericMember.GetEntity(name).QuerySelected = true;
					count++;
				}
			}
			DbScreen.PlotMode = DbScreen.PLOT_MODE_FATIGUE;
			Draw();
			MessageBox.Show(count + " member ends have a damage of " + level + " or more.", "Information");
		}
	}
}
