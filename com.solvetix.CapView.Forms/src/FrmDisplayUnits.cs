using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The unit systems that data can be shown in, with their force, length and stress units.
	/// </summary>
	public class FrmDisplayUnits : Form
	{
		public FrmDisplayUnits()
		{
			Text = "Display Units";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 190);
			ListView list = new ListView();
			list.View = View.Details;
			list.Dock = DockStyle.Fill;
			list.Columns.Add("Unit System", 200);
			list.Columns.Add("Force", 60);
			list.Columns.Add("Length", 60);
			list.Columns.Add("Stress", 60);
			for (int i = 0; i < UnitSystem.Names.Length; i++)
			{
				UnitSystem unit = new UnitSystem(i);
				list.Items.Add(new ListViewItem(new string[] { UnitSystem.Names[i], unit.GetForceUnit(), unit.GetLengthUnit(), unit.GetStressUnit() }));
			}
			Controls.Add(list);
		}
	}
}
