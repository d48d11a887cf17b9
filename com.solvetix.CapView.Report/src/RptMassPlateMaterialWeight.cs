/*
 * Reports plate material mass per node for the plate list given to the constructor, which
 * GetSelected passes to MassProcess.GetPlateMaterialMass; the output uses the four-column layout.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassPlateMaterialWeight : RptMass
	{
		IList MemList;

		public RptMassPlateMaterialWeight(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetPlateMaterialMass(MemList);
		}

		public override void SetTitle()
		{
            Title = "//CAP Material Mass Summary Report for Selected Plates "  + this.GetTitleAppended();
		}
	}
}
