using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates, over a range of load steps, the total force of the structure above
	/// each elevation of a list: the forces of the members cut by a horizontal plane at the
	/// elevation.
	/// </summary>
	public class FrmElevationForce : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };

		public FrmElevationForce(Form parent) : this(parent, "Force above Elevation")
		{
		}

		protected FrmElevationForce(Form parent, string title)
			: base(parent, title, "Elevations:", Components, null)
		{
			lblList.Text = "Elevations (" + Unit.GetLengthUnit() + "):";
		}

		protected override string GetUnit(int comp)
		{
			return GetForceUnit(comp + 1);
		}

		protected override string[] GetNames()
		{
			string[] names = base.GetNames();
			if (names == null)
				return null;
			foreach (string name in names)
			{
				double d;
				if (!double.TryParse(name, out d))
				{
					MessageBox.Show(name + " is not an elevation.", "Data Error");
					return null;
				}
			}
			return names;
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			float[] x = new float[y.Length];
			if (ToSeaStar.GetForceProfile(x, y, Unit.ToDbLength(double.Parse(name)), comp + 1, startsn, endsn, null) <= 0)
				return false;
			Scale(y, GetForceMultiplier(comp + 1));
			return true;
		}
	}
}
