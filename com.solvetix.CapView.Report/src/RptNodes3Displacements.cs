/*
 * Reports X, Y and Z displacements of the base class's nodes at one load step. Each row's values
 * are looked up in the deformed list by the node's object number and converted to display length
 * units.
 */
namespace com.solvetix.CapView.Report
{
	using System.Collections;
	using System.Collections.Generic;
	using com.solvetix.Objects;
	using DrNode = DB.Objects.DrNode;

    public class RptNodes3Displacements : RptNodes
	{
		private SortedList DeformedList;
		private int LoadStep = -1;

		public RptNodes3Displacements(SortedList deformedList, int loadStep)
		{
			DeformedList = deformedList;
			LoadStep = loadStep;
		}

		public override void SetTitle()
		{
			Title = "//CAP Node Displacements Report at Load Step " + LoadStep + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Node_Name", "X_Displacement", "Y_Displacement", "Z_Displacement"};
		}

		public override void SetData()
		{
			// With no deformed data, Data is left as it was.
			if (DeformedList == null || DeformedList.Count == 0)
			{
				return;
			}
			int rowCount = nodes.Length;
			int colCount = 4;
			Data = new string[rowCount, colCount];
			for (int i = 0; i < rowCount; i++)
			{
				DrNode n = (DrNode) nodes[i];
				Data[i, 0] = n.Name;
				Double3D d3d = (Double3D) DeformedList[n.ObjectNumber];
				// A node with no entry keeps its name, and its three displacement cells stay null.
				if (d3d != null)
				{
					Data[i, 1] = ToDisplayString(Unit.FromDbLength(d3d.X));
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(d3d.Y));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(d3d.Z));
				}
			}
		}
	}

}
