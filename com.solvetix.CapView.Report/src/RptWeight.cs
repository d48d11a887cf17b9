/*
 * Abstract base for weight reports, holding the plate list given to the constructor and labelling
 * units with the current force unit.
 */
namespace com.solvetix.CapView.Report
{
	using System.Collections;
	using System.Collections.Generic;
	using DbObjects = com.solvetix.CapView.DB.Objects;

    public abstract class RptWeight : Rpt
	{

		protected IList PlateList;

		public RptWeight(IList pList)
		{
			PlateList = pList;
		}

		public override string GetUnits()
		{
			return "Units:" + Unit.GetForceUnit();
		}

	}
}
