using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The relative displacement of two nodes over a range of load steps: the list holds pairs of
	/// node names ("A B, C D"), and for each pair the displacement of B relative to A and the
	/// change of their distance are read from the nodal displacements.
	/// </summary>
	public class FrmTwoNodesDistance : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Relative X Displacement", "Relative Y Displacement", "Relative Z Displacement", "Distance Change" };
		/// <summary>
		/// Label "A-B" of each pair vs. its two node names.
		/// </summary>
		private Hashtable Pairs = new Hashtable();

		public FrmTwoNodesDistance(Form parent)
			: base(parent, "Relative Displacement of Two Nodes", "Node Pairs:", Components, DbScreen.Node)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetLengthUnit();
		}

		protected override string[] GetNames()
		{
			string[] nodes = base.GetNames();
			if (nodes == null)
				return null;
			if (nodes.Length % 2 != 0)
			{
				MessageBox.Show("The list must hold pairs of node names.", "Data Error");
				return null;
			}
			Pairs.Clear();
			string[] labels = new string[nodes.Length / 2];
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i] = nodes[2 * i] + "-" + nodes[2 * i + 1];
				Pairs[labels[i]] = new string[] { nodes[2 * i], nodes[2 * i + 1] };
			}
			return labels;
		}

		/// <summary>
		/// The X, Y and Z displacements of a node, in solver units.
		/// </summary>
		private static float[][] ReadDisplacements(DrNode node, int startsn, int endsn)
		{
			int n = endsn - startsn + 1;
			float[][] d = { new float[n], new float[n], new float[n] };
			for (int dir = 0; dir < 3; dir++)
				ToSeaStar.GetNodeDisp(new float[n], d[dir], node.ObjectNumber, dir + 1, startsn, endsn);
			return d;
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			string[] pair = (string[])Pairs[name];
			DrNode a = DbNode.GetNode(pair[0]);
			DrNode b = DbNode.GetNode(pair[1]);
			float[][] da = ReadDisplacements(a, startsn, endsn);
			float[][] db = ReadDisplacements(b, startsn, endsn);
			double[] l0 = { b.PointT.X - a.PointT.X, b.PointT.Y - a.PointT.Y, b.PointT.Z - a.PointT.Z };
			double length = Math.Sqrt(l0[0] * l0[0] + l0[1] * l0[1] + l0[2] * l0[2]);
			for (int i = 0; i < y.Length; i++)
			{
				if (comp < 3)
				{
					y[i] = db[comp][i] - da[comp][i];
				}
				else
				{
					double sum = 0;
					for (int k = 0; k < 3; k++)
					{
						double l = l0[k] + db[k][i] - da[k][i];
						sum += l * l;
					}
					y[i] = (float)(Math.Sqrt(sum) - length);
				}
			}
			Scale(y, Unit.GetLengthMultiplier());
			return true;
		}
	}
}
