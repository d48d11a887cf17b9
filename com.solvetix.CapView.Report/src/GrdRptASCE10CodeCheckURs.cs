using System;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.SpecialFiles;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// The unity ratios of the ASCE 10 member code check of the current load case: for each
	/// checked member the largest ratios at end I and end J over the load steps up to the
	/// chosen one.
	/// </summary>
	public class GrdRptASCE10CodeCheckURs : GrdRptMemberForce
	{
		public GrdRptASCE10CodeCheckURs() : base(false)
		{
		}

		protected override void Fill(string acFullName)
		{
			SetColumns(new string[] { "#", "Member", "UR End I", "UR End J", "UR Max" });
			Text = "ASCE 10 Code Check Unity Ratios";
			lblLS.Text = "Up to LS (" + MaxLoadStep.ToString() + ")";
			FileMaxIrBinary urFile = new FileMaxIrBinary(acFullName, "ASCE10CodeCheck.mem.irb", "ASCE10CodeCheck.mem.irc");
			if (!urFile.ReadControlParameters()) return;
			SortedList urs = urFile.ReadWorst((int)nudLS.Value, acFullName);
			SortedList members = GetMembers(acFullName);
			int id = 1;
			foreach (DictionaryEntry e in urs)
			{
				DrGenericMember m = (DrGenericMember)members[e.Key];
				Float2D ur = (Float2D)e.Value;
				if (m == null || ur == null) continue;
				Dgv1.Rows.Add((id++).ToString(), m.Name, ToDisplayString(ur.First), ToDisplayString(ur.Second),
					ToDisplayString(Math.Max(ur.First, ur.Second)));
			}
			Text += " (" + Dgv1.Rows.Count.ToString() + " Members)";
		}
	}
}
