/*
 * Abstract base for solid-element reports. The element type given by a subclass chooses both which
 * selected elements are listed and how many node columns each row has.
 */
using System;

using DbObjects = com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public abstract class RptSolid3D : Rpt
	{

		public Object[] Solid3DElems;
		public int ElemType = 24;

		public RptSolid3D(int elemType)
		{
			ElemType = elemType;
		}

		public override void GetSelected(Object objOfInterest)
		{
			// A single named solid element reports only itself; anything else falls back to every
			// selected element of ElemType.
			if ((HasName(objOfInterest)) && (objOfInterest is DbObjects.DrSolid3DElem))
			{
				object[] tmpArr1 = { objOfInterest };
				Solid3DElems = tmpArr1;
			}
			else
			{
				GetSelected();
			}
		}

		public override void GetSelected()
		{
			Solid3DElems = DbObjects.DbScreen.Solid3DElem.GetSelectedList(ElemType).ToArray();
		}

		public override void SetData()
		{
			// Type 24 gives eight node columns and any other type gives four, so rows are 12 or 8
			// wide.
			int nodes = ElemType == 24 ? 8 : 4;
			int n = Solid3DElems.Length;
			Data = new string[n, 4 + nodes];
			for (int i = 0; i < n; i++)
			{
				DbObjects.DrSolid3DElem e = (DbObjects.DrSolid3DElem) Solid3DElems[i];
				Data[i, 0] = GetGroupName(e.Name);
				Data[i, 1] = GetMemberName(e.Name);
				Data[i, 2] = e.MatName;
				Data[i, 3] = e.OutputCode.ToString();
				// e.Nodes must hold at least that many entries.
				for (int j = 0; j < nodes; j++)
					Data[i, 4 + j] = e.Nodes[j];
			}
		}

	}
}
