using System;

using OpenSees = com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public abstract class RptSolid3D : Rpt
	{

		public Object[] Solid3DElems;
		/// <summary>
		/// 24 marks hexahedral and 25 tetrahedral elements, per the subclasses.
		/// </summary>
		public int ElemType = 24;

		public RptSolid3D(int elemType)
		{
			ElemType = elemType;
		}

		public override void GetSelected(Object objOfInterest)
		{
			// A single named solid element reports just itself; anything else falls back to the
			// current screen selection.
			if ((HasName(objOfInterest)) && (objOfInterest is OpenSees.DrSolid3DElem))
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
			Solid3DElems = OpenSees.DbScreen.Solid3DElem.GetSelectedList(ElemType).ToArray();
		}

	}
}
