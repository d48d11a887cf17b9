using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates, over a range of load steps, the force of the members cut by a
	/// rectangular plane: a point of the plane, its normal, an in-plane axis, and the length
	/// (along the axis) and width of the rectangle.
	/// </summary>
	public class FrmCutPlaneForce : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };
		private double[] CutPoint;
		private double[] Normal;
		private double[] Axis;
		private float Length;
		private float Width;

		public FrmCutPlaneForce(Form parent)
			: base(parent, "Cut Plane Force", "Point XYZ, Normal XYZ, Axis XYZ, Length, Width:", Components, null)
		{
			txtList.Text = "0 0 0, 0 0 1, 1 0 0, 1000, 1000";
		}

		protected override string GetUnit(int comp)
		{
			return GetForceUnit(comp + 1);
		}

		/// <summary>
		/// Reads the plane from the list; the one name "Cut Plane".
		/// </summary>
		protected override string[] GetNames()
		{
			string[] items = GetList(txtList.Text);
			double[] v = new double[11];
			if (items == null || items.Length != v.Length)
			{
				MessageBox.Show("Eleven numbers are needed: the point, the normal, the axis, the length and the width.", "Data Error");
				return null;
			}
			for (int i = 0; i < v.Length; i++)
			{
				if (!double.TryParse(items[i], out v[i]))
				{
					MessageBox.Show(items[i] + " is not a number.", "Data Error");
					return null;
				}
			}
			CutPoint = new double[] { Unit.ToDbLength(v[0]), Unit.ToDbLength(v[1]), Unit.ToDbLength(v[2]) };
			Normal = new double[] { v[3], v[4], v[5] };
			Axis = new double[] { v[6], v[7], v[8] };
			Length = (float)Unit.ToDbLength(v[9]);
			Width = (float)Unit.ToDbLength(v[10]);
			return new string[] { "Cut Plane" };
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			float[] x = new float[y.Length];
			if (ToSeaStar.GetCutPlaneForce(x, y, CutPoint, Normal, Axis, Length, Width, comp + 1, startsn, endsn) <= 0)
				return false;
			Scale(y, GetForceMultiplier(comp + 1));
			return true;
		}
	}
}
