using System;
using System.Collections;

using com.solvetix.Objects;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// The largest end forces of the generic members (all, or the selected ones) over the load
	/// steps 1 to the chosen one: for each component the value of largest size, with its sign,
	/// and the step where the largest axial force at either end occurs.
	/// </summary>
	public class GrdRptMemberMaxForces : GrdRptMemberForce
	{
		public GrdRptMemberMaxForces(bool selectedOnly) : base(selectedOnly)
		{
		}

		protected override void Fill(string acFullName)
		{
			string[] forces = GetForceHeaders();
			string[] headers = new string[3 + forces.Length];
			headers[0] = "#";
			headers[1] = "Member";
			headers[2] = "LS of Max Axial";
			forces.CopyTo(headers, 3);
			SetColumns(headers);
			Text = "Member Maximum Force Report";
			lblLS.Text = "Up to LS (" + MaxLoadStep.ToString() + ")";
			int lastStep = (int)nudLS.Value;
			if (MaxLoadStep < 1) return;
			SortedList members = GetMembers(acFullName);
			ArrayList imems = new ArrayList(members.GetKeyList());
			SortedList max = new SortedList();
			SortedList maxAxialStep = new SortedList();
			for (int ls = 1; ls <= lastStep; ls++)
			{
				SortedList data = GetForces(acFullName, ls, imems);
				if (data == null) continue;
				foreach (DictionaryEntry e in data)
				{
					Double12D f = (Double12D)e.Value;
					if (f == null) continue;
					Double12D m = (Double12D)max[e.Key];
					if (m == null)
					{
						max.Add(e.Key, new Double12D(f));
						maxAxialStep.Add(e.Key, ls);
						continue;
					}
					if (Math.Max(Math.Abs(f.Data[0]), Math.Abs(f.Data[6])) > Math.Max(Math.Abs(m.Data[0]), Math.Abs(m.Data[6])))
					{
						maxAxialStep[e.Key] = ls;
					}
					for (int i = 0; i < 12; i++)
					{
						if (Math.Abs(f.Data[i]) > Math.Abs(m.Data[i])) m.Data[i] = f.Data[i];
					}
				}
			}
			int id = 1;
			foreach (DictionaryEntry e in members)
			{
				Double12D m = (Double12D)max[e.Key];
				if (m == null) continue;
				string[] row = new string[headers.Length];
				row[0] = (id++).ToString();
				row[1] = ((DrGenericMember)e.Value).Name;
				row[2] = maxAxialStep[e.Key].ToString();
				for (int i = 0; i < 12; i++) row[3 + i] = ToScreen(i, m.Data[i]);
				Dgv1.Rows.Add(row);
			}
			Text += " (" + Dgv1.Rows.Count.ToString() + (SelectedOnly ? " Selected Members)" : " Members)");
		}
	}
}
