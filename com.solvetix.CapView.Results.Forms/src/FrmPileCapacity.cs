using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The axial soil resistance mobilized along piles over a range of load steps: for each pile
	/// head of a list, the sum of the axial forces of the PSAS elements on the nodes of the pile
	/// below it, split into shaft friction and tip, to compare with the pile capacity report.
	/// </summary>
	public class FrmPileCapacity : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Shaft Friction", "Tip Resistance", "Total Resistance" };
		private const int AxialComponent = 3;

		public FrmPileCapacity(Form parent)
			: base(parent, "Pile Axial Resistance", "Pile Heads:", Components, DbScreen.GenericMember)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetForceUnit();
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			DrGenericMember head = (DrGenericMember)DbScreen.GenericMember.GetEntity(name);
			SortedList nodes = DbNode.GetNodeFromBottomToTop(DbGenericMember.GetMembersBelow(head));
			float[] f = new float[y.Length];
			bool found = false;
			foreach (DrNode node in nodes.GetValueList())
			{
				foreach (DrPileElem psas in DbPileElem.GetPileElemsFromPileNode(node.Name))
				{
					if (comp == 0 && psas.IsTip || comp == 1 && !psas.IsTip)
						continue;
					if (!ReadElementComponent(DbScreen.PileElem, psas.Name, AxialComponent, startsn, endsn, f))
						continue;
					found = true;
					for (int i = 0; i < y.Length; i++)
						y[i] += f[i];
				}
			}
			Scale(y, Unit.GetForceMultiplier());
			return found;
		}
	}
}
