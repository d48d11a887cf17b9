using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The profile of a member force along a chain of members (a leg or a pile) at one load step:
	/// the internal force at each member end (minus the I end force, plus the J end force)
	/// against the distance along the chain. The members are highlighted in the main window.
	/// </summary>
	public class FrmMemberForceProfile : FrmResultsInputBase
	{
		private static readonly string[] Components = { "Axial", "Shear 2", "Shear 3", "Torsion", "Moment 2", "Moment 3" };
		private PictureBox picMain;
		private TextBox txtList;
		private NumericUpDown nudLoadStep;
		private ComboBox cmbComponent;

		public FrmMemberForceProfile(Form parent, PictureBox picMain) : base(parent)
		{
			this.picMain = picMain;
			Text = "Member Force Profile (" + CurrentLoadCaseName + ")";
			txtList = AddText("Members in order:", DbHasName.GetSelectedListName(DbScreen.GenericMember.GetSelectedList()));
			nudLoadStep = AddLoadStep("Load Step:");
			cmbComponent = AddCombo("Force:", Components, 0);
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			AddButton("&Table", new EventHandler(btnTable_Click));
		}

		/// <summary>
		/// Distances along the chain in x, forces in y (two points per member), in display units;
		/// false after a message when a name is not a member.
		/// </summary>
		private bool GetProfile(out double[] x, out double[,] y)
		{
			x = null;
			y = null;
			string[] names = StringUtil.SplitBlankAndComma(txtList.Text);
			if (!IsDataGoodAfterReinitialize() || names == null || names.Length == 0)
				return false;
			int comp = cmbComponent.SelectedIndex;
			int ls = (int)nudLoadStep.Value;
			double m = comp < 3 ? Unit.GetForceMultiplier() : Unit.GetMomentMultiplier();
			x = new double[2 * names.Length];
			y = new double[x.Length, 1];
			ArrayList members = new ArrayList();
			double distance = 0;
			float[] f = new float[1];
			for (int i = 0; i < names.Length; i++)
			{
				DrGenericMember member = (DrGenericMember)DbScreen.GenericMember.GetEntity(names[i]);
				if (member == null)
				{
					MessageBox.Show(names[i] + " is not a member.", "Data Error");
					return false;
				}
				members.Add(member);
				x[2 * i] = Unit.FromDbLength(distance);
				SeaPostUtil.GetForces(new float[1], f, names[i], comp + 1, ls, ls);
				y[2 * i, 0] = -f[0] * m;
				distance += member.GetMemberTrueLength();
				x[2 * i + 1] = Unit.FromDbLength(distance);
				SeaPostUtil.GetForces(new float[1], f, names[i], comp + 7, ls, ls);
				y[2 * i + 1, 0] = f[0] * m;
			}
			DbScreen.DrawHighLighted(members, DbScreen.DxDraw1);
			if (picMain != null)
				picMain.Refresh();
			return true;
		}

		private string GetTitle()
		{
			return "Member " + cmbComponent.Text + " Profile at Load Step " + nudLoadStep.Value;
		}

		private string GetUnit()
		{
			return cmbComponent.SelectedIndex < 3 ? Unit.GetForceUnit() : Unit.GetMomentUnit();
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			double[] x;
			double[,] y;
			if (GetProfile(out x, out y))
				new FrmShowCapView2DPlots(x, y, new string[] { cmbComponent.Text }, GetTitle(), "Distance", cmbComponent.Text,
					Unit.GetLengthUnit(), GetUnit(), LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
		}

		private void btnTable_Click(object sender, EventArgs e)
		{
			double[] x;
			double[,] y;
			if (GetProfile(out x, out y))
				new FrmViewTable(x, y, "//Distance(" + Unit.GetLengthUnit() + ")", new string[] { cmbComponent.Text + "(" + GetUnit() + ")" },
					"//" + GetTitle() + ProjectAndLoadCaseNames()).ShowTable(this);
		}
	}
}
