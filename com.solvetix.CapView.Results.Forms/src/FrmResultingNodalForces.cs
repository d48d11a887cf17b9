using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates, over a range of load steps, the resulting force at each node of a
	/// list: the sum, in global axes, of the end forces of the members connected to the node.
	/// </summary>
	public class FrmResultingNodalForces : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };

		public FrmResultingNodalForces(Form parent) : this(parent, "Resulting Nodal Force")
		{
		}

		protected FrmResultingNodalForces(Form parent, string title)
			: base(parent, title, "Node List:", Components, DbScreen.Node)
		{
		}

		protected override string GetUnit(int comp)
		{
			return GetForceUnit(comp + 1);
		}

		/// <summary>
		/// The sum of the resulting forces of the nodes, component comp, in display units.
		/// </summary>
		protected bool ReadResultingForces(IList nodes, int comp, int startsn, int endsn, float[] y)
		{
			float[,] f = DbScreen.GetBrNodeForces(nodes, startsn, endsn, false, new ArrayList(), new ArrayList(),
				new SortedList(), new SortedList(), DbScreen.LoadCaseEditMacro);
			if (f == null)
				return false;
			double m = GetForceMultiplier(comp + 1);
			for (int i = 0; i < y.Length; i++)
			{
				double sum = 0;
				for (int k = 0; k < nodes.Count; k++)
					sum += f[i, 6 * k + comp];
				y[i] = (float)(sum * m);
			}
			return true;
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			return ReadResultingForces(new string[] { name }, comp, startsn, endsn, y);
		}
	}
}
