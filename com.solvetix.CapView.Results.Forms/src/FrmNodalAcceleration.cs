using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the accelerations of the nodes of a list over a range of load steps,
	/// read from the SeaStar nodal acceleration file (SSModel.nac); with isGroup, those of every
	/// load case of the selected analysis group.
	/// </summary>
	public class FrmNodalAcceleration : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "X Acceleration", "Y Acceleration", "Z Acceleration", "X Rotational Acceleration", "Y Rotational Acceleration", "Z Rotational Acceleration" };

		public FrmNodalAcceleration(Form parent, bool isGroup)
			: base(parent, "Nodal Acceleration", "Node List:", Components, DbScreen.Node)
		{
			IsGroup = isGroup;
		}

		protected override string GetUnit(int comp)
		{
			return comp < 3 ? Unit.GetAccelerationUnit() : "rad/s^2";
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			int nodeNumber = DbScreen.Node.GetNodeNumber(name);
			if (nodeNumber <= 0)
				return false;
			float[] times = new float[y.Length];
			ToSeaStar.GetNodeAccel(times, y, nodeNumber, comp + 1, startsn, endsn);
			float m = comp < 3 ? (float)Unit.GetLengthMultiplier() : 1f;
			for (int i = 0; i < y.Length; i++)
				y[i] *= m;
			return true;
		}
	}
}
