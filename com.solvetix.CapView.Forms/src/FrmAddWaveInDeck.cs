using System;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds wave-in-deck areas on the last four selected nodes, taken as the corners 1 to 4 in
	/// the order picked. The area's centre is the mean of the corners, its length A the side 1-2,
	/// its width B the side 1-4, and its angle from X that of the side 1-2 in plan. Each Add is
	/// one undo step and moves on to the next free element name.
	/// </summary>
	public class FrmAddWaveInDeck : FrmAddElement
	{
		private static string groupName = "wid";
		private static string memName = "1";
		private static string nx = "10", ny = "10", height = "0.0", phi = "0.0";
		private static int outputCode = 0;

		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private ComboBox cmbOutput;
		private TextBox txtNX, txtNY, txtHeight, txtPhi;

		public FrmAddWaveInDeck(IAddAction parent) : base(parent, "Add Wave-In-Deck Elements", memName, DbScreen.WaveInDeckE, ElementTypes.WAVE_IN_DECK)
		{
			txtNX = FormRows.Add(this, "Divisions along Length A", FormRows.Text(nx), ref y);
			txtNY = FormRows.Add(this, "Divisions along Width B", FormRows.Text(ny), ref y);
			txtHeight = FormRows.Add(this, "Deck Height (" + unit.GetLengthUnit() + ")", FormRows.Text(height), ref y);
			txtPhi = FormRows.Add(this, "Angle Phi (deg)", FormRows.Text(phi), ref y);
			cmbOutput = FormRows.Add(this, "Result Output", FormRows.List("No Output", "Print Results in SSModel.out"), ref y);
			EndRows("Instructions: select the four corner nodes of the deck area in order, then click Add. Undo removes the last added element.", groupName, memName);
			cmbOutput.SelectedIndex = outputCode;
		}

		public override void Add()
		{
			// LatestSelected holds the newest pick first, so corner 1 is at index 3.
			DrNode[] corners = new DrNode[4];
			for (int i = 0; i < 4; i++)
			{
				corners[i] = DbScreen.LatestSelected.Get(3 - i) as DrNode;
				if (corners[i] == null)
				{
					MessageBox.Show("To add a wave-in-deck element, the last four selected objects must be its corner nodes.", "Object Selection Error");
					return;
				}
			}
			string grpName, name;
			if (!ReadNames(out grpName, out name))
			{
				return;
			}

			DrWaveInDeck wid = new DrWaveInDeck();
			try
			{
				wid.NX = int.Parse(txtNX.Text);
				wid.NY = int.Parse(txtNY.Text);
				wid.Height = unit.ToDbLength(txtHeight.Text);
				wid.PhiInDeg = double.Parse(txtPhi.Text);
			}
			catch (Exception exc)
			{
				MessageUtil.NotAddBadData(exc);
				return;
			}
			wid.Name = grpName + name;
			wid.OutputCode = cmbOutput.SelectedIndex;
			Double3D center = new Double3D();
			for (int i = 0; i < 4; i++)
			{
				wid.Nodes[i] = corners[i].Name;
				center = center + corners[i].PointT;
			}
			center.DividedBy(4);
			wid.CenterLocation = center;
			Double3D sideA = corners[1].PointT - corners[0].PointT;
			wid.LengthA = corners[0].PointT.GetDistanceTo(corners[1].PointT);
			wid.WidthB = corners[0].PointT.GetDistanceTo(corners[3].PointT);
			wid.ThetaInDegFromX = Math.Atan2(sideA.Y, sideA.X) * 180.0 / Math.PI;

			string next = AddElement(wid, "Wave-In-Deck", grpName, name);
			if (next == null)
			{
				return;
			}
			groupName = cmbGroup.Text.Trim();
			nx = txtNX.Text;
			ny = txtNY.Text;
			height = txtHeight.Text;
			phi = txtPhi.Text;
			outputCode = cmbOutput.SelectedIndex;
			memName = next;
		}
	}
}
