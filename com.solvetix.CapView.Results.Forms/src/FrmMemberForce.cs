using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the twelve end forces of the members of a list over a range of load
	/// steps, read from the SeaStar post files.
	/// </summary>
	public class FrmMemberForce : FrmLsHistoryBase
	{
		internal static readonly string[] EndComponentNames = { "I Axial", "I Shear 2", "I Shear 3", "I Torsion", "I Moment 2", "I Moment 3",
			"J Axial", "J Shear 2", "J Shear 3", "J Torsion", "J Moment 2", "J Moment 3" };

		public FrmMemberForce(Form parent) : this(parent, "Member Force")
		{
		}

		protected FrmMemberForce(Form parent, string title)
			: base(parent, title, "Member List:", EndComponentNames, DbScreen.GenericMember)
		{
		}

		protected override string GetUnit(int comp)
		{
			return GetForceUnit(comp % 6 + 1);
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			float[] x = new float[y.Length];
			if (SeaPostUtil.GetForces(x, y, name, comp + 1, startsn, endsn) <= 0)
				return false;
			Scale(y, GetForceMultiplier(comp % 6 + 1));
			return true;
		}
	}
}
