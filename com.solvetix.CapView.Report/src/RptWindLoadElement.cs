/*
 * Abstract base for wind load element reports. GetSelected fills WindLEs with either one named
 * element or every selected one, and subclasses' SetData reads each row from WindLEs.
 */
using System;

using DbObjects = com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public abstract class RptWindLoadElement : Rpt
	{

		public Object[] WindLEs;

		public RptWindLoadElement()
		{
		}

		public override void GetSelected(Object objOfInterest)
		{
			if ((HasName(objOfInterest)) && (objOfInterest is DbObjects.DrWindLoadElem))
			{
				object[] tmpArr1 = { objOfInterest };
				WindLEs = tmpArr1;
			}
			else
			{
				GetSelected();
			}
		}

		public override void GetSelected()
		{
			WindLEs = DbObjects.DbScreen.WindLoadE.GetSelectedList().ToArray();
		}

	}
}
