using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the displacements and rotations of the nodes of a list over a range of
	/// load steps, read from the SeaStar nodal displacement file; with isGroup, those of every
	/// load case of the selected analysis group.
	/// </summary>
	public class FrmNodalDisplacement : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "X Displacement", "Y Displacement", "Z Displacement", "X Rotation", "Y Rotation", "Z Rotation" };

		public FrmNodalDisplacement(Form parent, bool isGroup) : this(parent, "Nodal Displacement")
		{
			IsGroup = isGroup;
		}

		protected FrmNodalDisplacement(Form parent, string title)
			: base(parent, title, "Node List:", Components, DbScreen.Node)
		{
		}

		protected override string GetUnit(int comp)
		{
			return comp < 3 ? Unit.GetLengthUnit() : "rad";
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			int nodeNumber = DbScreen.Node.GetNodeNumber(name);
			if (nodeNumber <= 0)
				return false;
			float[] times = new float[y.Length];
			ToSeaStar.GetNodeDisp(times, y, nodeNumber, comp + 1, startsn, endsn);
			float m = comp < 3 ? (float)Unit.GetLengthMultiplier() : 1f;
			for (int i = 0; i < y.Length; i++)
				y[i] *= m;
			return true;
		}
	}
}
