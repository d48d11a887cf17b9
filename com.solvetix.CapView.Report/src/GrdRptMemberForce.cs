using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// The end forces of the generic members (all, or the selected ones) at a load step of the
	/// current load case, in the members' local axes: one row per member, the end I forces and
	/// moments, then those of end J. The analysis case is chosen when the load case has them.
	/// </summary>
	public class GrdRptMemberForce : GrpRptBaseDgv
	{
		protected bool SelectedOnly;
		protected DataGridView Dgv1;
		protected NumericUpDown nudLS;
		protected Label lblLS;
		private Label lblLoadCase, lblAC;
		private ComboBox cmbAFC;
		private bool loading = true;

		public GrdRptMemberForce(bool selectedOnly)
		{
			SelectedOnly = selectedOnly;
			Text = "Member Force Report";
			ClientSize = new Size(900, 450);
			lblLoadCase = NewLabel("Load Case", 12, 11, 330);
			lblAC = NewLabel("Analysis Case", 357, 11, 80);
			cmbAFC = new ComboBox();
			cmbAFC.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAFC.Location = new Point(445, 7);
			cmbAFC.Width = 242;
			lblLS = NewLabel("LS", 12, 41, 65);
			nudLS = new NumericUpDown();
			nudLS.Location = new Point(82, 37);
			nudLS.Width = 87;
			Dgv1 = new DataGridView();
			Dgv1.AllowUserToAddRows = false;
			Dgv1.AllowUserToDeleteRows = false;
			Dgv1.ReadOnly = true;
			Dgv1.RowHeadersVisible = false;
			Dgv1.Location = new Point(0, 67);
			Dgv1.Size = new Size(900, 383);
			Dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Dgv1.SortCompare += Dgv1_SortCompare;
			Controls.AddRange(new Control[] { lblLoadCase, lblAC, cmbAFC, lblLS, nudLS, Dgv1 });

			LoadCaseShortNameWithoutAnalysis = GS.ProjProp.GetString(CapPropList.LOAD_CASE_NAME);
			string analysisCaseName = LoadCaseUtil.GetAnalysisCaseShortName(LoadCaseShortNameWithoutAnalysis);
			LoadCaseShortNameWithoutAnalysis = LoadCaseUtil.GetLoadCaseNameOnly(LoadCaseShortNameWithoutAnalysis);
			lblLoadCase.Text = "Load Case: " + LoadCaseUtil.GetLoadCaseShortNameWithoutAnalysisCase();
			SetAnalysisCaseData(cmbAFC, lblAC, analysisCaseName);
			SelectAnalysisCase();
			loading = false;
			cmbAFC.SelectedIndexChanged += delegate { SelectAnalysisCase(); };
			nudLS.ValueChanged += delegate { if (!loading) Fill(GetAnalysisCaseFullName(cmbAFC.Text)); };
		}

		private Label NewLabel(string text, int x, int y, int width)
		{
			Label l = new Label();
			l.Text = text;
			l.Location = new Point(x, y);
			l.Size = new Size(width, 16);
			return l;
		}

		/// <summary>
		/// Takes the analysis case's last load step and shows it.
		/// </summary>
		private void SelectAnalysisCase()
		{
			string acFullName = GetAnalysisCaseFullName(cmbAFC.Text);
			MaxLoadStep = ToSeaStar.GetMaxLoadStep1(acFullName);
			bool old = loading;
			loading = true;
			nudLS.Maximum = Math.Max(0, MaxLoadStep);
			nudLS.Value = nudLS.Maximum;
			loading = old;
			lblLS.Text = "LS (" + MaxLoadStep.ToString() + ")";
			Fill(acFullName);
		}

		protected string[] GetForceHeaders()
		{
			string f = "(" + LocalUnit.GetForceUnit() + ")", m = "(" + LocalUnit.GetMomentUnit() + ")";
			return new string[] { "FxI" + f, "FyI" + f, "FzI" + f, "MxI" + m, "MyI" + m, "MzI" + m,
				"FxJ" + f, "FyJ" + f, "FzJ" + f, "MxJ" + m, "MyJ" + m, "MzJ" + m };
		}

		protected string ToScreen(int component, double value)
		{
			return ToDisplayString(component % 6 < 3 ? LocalUnit.FromDbForce(value) : LocalUnit.FromDbMoment(value));
		}

		protected void SetColumns(string[] headers)
		{
			Dgv1.Columns.Clear();
			Dgv1.ColumnCount = headers.Length;
			for (int i = 0; i < headers.Length; i++)
			{
				SetColumnSortable(Dgv1.Columns[i], headers[i], i == 1 ? 120 : 80);
			}
		}

		/// <summary>
		/// The members shown and their numbers in the result files, by member number.
		/// </summary>
		protected SortedList GetMembers(string acFullName)
		{
			SortedList members = new SortedList();
			foreach (DrGenericMember m in GetParticipatedGenericMembers(SelectedOnly, acFullName))
			{
				if (!members.Contains(m.ObjectNumber)) members.Add(m.ObjectNumber, m);
			}
			return members;
		}

		/// <summary>
		/// The end forces at the load step by member number, from the post-processing files when
		/// the analysis wrote them, otherwise from the time history file.
		/// </summary>
		public static SortedList GetForces(string acFullName, int loadStep, ArrayList imems)
		{
			if (File.Exists(FileUtil.GetFullName(acFullName, "SSModel.phd")))
			{
				return SeaPostFiles.GetForces(acFullName, loadStep, imems);
			}
			return new FileTimeHistory(acFullName).GetRecords(loadStep, imems);
		}

		protected virtual void Fill(string acFullName)
		{
			string[] forces = GetForceHeaders();
			string[] headers = new string[3 + forces.Length];
			headers[0] = "#";
			headers[1] = "Member";
			headers[2] = "LS";
			forces.CopyTo(headers, 3);
			SetColumns(headers);
			Text = "Member Force Report";
			int ls = (int)nudLS.Value;
			if (MaxLoadStep < 1) return;
			SortedList members = GetMembers(acFullName);
			SortedList data = GetForces(acFullName, ls, new ArrayList(members.GetKeyList()));
			int id = 1;
			foreach (DictionaryEntry e in members)
			{
				Double12D f = data == null ? null : (Double12D)data[e.Key];
				if (f == null) continue;
				string[] row = new string[headers.Length];
				row[0] = (id++).ToString();
				row[1] = ((DrGenericMember)e.Value).Name;
				row[2] = ls.ToString();
				for (int i = 0; i < 12; i++) row[3 + i] = ToScreen(i, f.Data[i]);
				Dgv1.Rows.Add(row);
			}
			Text += " (" + Dgv1.Rows.Count.ToString() + (SelectedOnly ? " Selected Members)" : " Members)");
		}

		/// <summary>
		/// Number columns are compared as numbers.
		/// </summary>
		private void Dgv1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			double v1, v2;
			if (e.Column.Index != 1 && double.TryParse(Convert.ToString(e.CellValue1), out v1) && double.TryParse(Convert.ToString(e.CellValue2), out v2))
			{
				e.SortResult = v1.CompareTo(v2);
				e.Handled = true;
			}
		}
	}
}
