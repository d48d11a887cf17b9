using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates, over a range of load steps, the unbalanced force and the load level of
	/// the analysis macros of the types listed (STAT, DYN ...), read from the load factor file
	/// of the load case (SSModel.ldf).
	/// </summary>
	public class FrmUnbalanceForce : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Unbalanced Force", "Load Level" };

		public FrmUnbalanceForce(Form parent)
			: base(parent, "Unbalanced Force", "Macro Types:", Components, null)
		{
			txtList.Text = "STAT, DYN";
		}

		protected override string GetUnit(int comp)
		{
			return comp == 0 ? Unit.GetForceUnit() : "";
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			double[] loads = ToSeaStar.GetUnbalanceLoad(comp == 1, name, startsn, endsn);
			if (loads == null)
				return false;
			double m = comp == 0 ? Unit.GetForceMultiplier() : 1;
			for (int i = 0; i < y.Length; i++)
				y[i] = (float)(loads[i] * m);
			return true;
		}
	}
}
