using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The deformations of the members of a list over a range of load steps (Table), and their
	/// force-deformation curves (Plot), read from the SeaStar post files.
	/// </summary>
	public class FrmMemberForceDeform : FrmLsHistoryBase
	{
		public FrmMemberForceDeform(Form parent) : this(parent, "Member Deformation")
		{
		}

		protected FrmMemberForceDeform(Form parent, string title)
			: base(parent, title, "Member List:", FrmMemberForce.EndComponentNames, DbScreen.GenericMember)
		{
		}

		protected override string GetUnit(int comp)
		{
			return comp % 6 < 3 ? Unit.GetLengthUnit() : "rad";
		}

		/// <summary>
		/// The deformation of component comp into x and its force into y, in display units.
		/// </summary>
		private bool ReadForceDeform(string name, int comp, int startsn, int endsn, float[] x, float[] y)
		{
			int found = ToSeaStar.GetMemForceDefs(LoadCaseUtil.GetLoadCaseFullName(), x, y, DbGroup.GetGroupNumber(name), 0,
				SeaPostUtil.GetObjectNumber(name), MemberUtil.GetMemberName4C(name), comp + 1, startsn, endsn);
			if (found <= 0)
				return false;
			Scale(x, comp % 6 < 3 ? Unit.GetLengthMultiplier() : 1);
			Scale(y, GetForceMultiplier(comp % 6 + 1));
			return true;
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			return ReadForceDeform(name, comp, startsn, endsn, y, new float[y.Length]);
		}

		/// <summary>
		/// One force-deformation plot per checked component, one curve per member.
		/// </summary>
		protected override void btnPlot_Click(object sender, EventArgs e)
		{
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;
			if (!IsDataGoodAfterReinitialize() || !AreLoadStepsGood(startsn, endsn))
				return;
			string[] names = GetNames();
			if (names == null)
				return;
			foreach (int comp in GetCheckedComponents())
			{
				ArrayList xs = new ArrayList();
				ArrayList ys = new ArrayList();
				ArrayList labels = new ArrayList();
				foreach (string name in names)
				{
					float[] x = new float[endsn - startsn + 1];
					float[] y = new float[x.Length];
					if (!ReadForceDeform(name, comp, startsn, endsn, x, y))
					{
						ShowNoResults(name);
						continue;
					}
					xs.Add(x);
					ys.Add(y);
					labels.Add(name);
				}
				if (xs.Count == 0)
					continue;
				string component = lstComponents.Items[comp].ToString();
				new FrmShowCapView2DPlots(xs, ys, (string[])labels.ToArray(typeof(string)), "Member Force-Deformation " + component,
					component + " Deformation", component + " Force", GetUnit(comp), GetForceUnit(comp % 6 + 1),
					LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
			}
		}
	}
}
