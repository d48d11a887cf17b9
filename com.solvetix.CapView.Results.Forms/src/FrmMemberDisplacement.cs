using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the displacements of the end nodes I and J of the members of a list
	/// over a range of load steps, and the displacement of J relative to I.
	/// </summary>
	public class FrmMemberDisplacement : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "I X Displacement", "I Y Displacement", "I Z Displacement",
			"J X Displacement", "J Y Displacement", "J Z Displacement", "J-I X Displacement", "J-I Y Displacement", "J-I Z Displacement" };

		public FrmMemberDisplacement(Form parent)
			: base(parent, "Member Displacement", "Member List:", Components, DbScreen.GenericMember)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetLengthUnit();
		}

		private void ReadNode(string nodeName, int dir, int startsn, int endsn, float[] y)
		{
			ToSeaStar.GetNodeDisp(new float[y.Length], y, DbScreen.Node.GetNodeNumber(nodeName), dir, startsn, endsn);
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			DrGenericMember member = (DrGenericMember)DbScreen.GenericMember.GetEntity(name);
			int dir = comp % 3 + 1;
			if (comp < 6)
			{
				ReadNode(comp < 3 ? member.NodeI : member.NodeJ, dir, startsn, endsn, y);
			}
			else
			{
				float[] yi = new float[y.Length];
				ReadNode(member.NodeI, dir, startsn, endsn, yi);
				ReadNode(member.NodeJ, dir, startsn, endsn, y);
				for (int i = 0; i < y.Length; i++)
					y[i] -= yi[i];
			}
			Scale(y, Unit.GetLengthMultiplier());
			return true;
		}
	}
}
