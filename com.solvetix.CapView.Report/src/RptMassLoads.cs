/*
 * Reports the mass of loads per node from MassProcess.GetLoadsMass, in the default four-column
 * layout of RptMass.
 */
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassLoads : RptMass
	{
		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetLoadsMass();
		}


		public override void SetTitle()
		{
            Title = "//CAP Load Mass Summary Report "  + this.GetTitleAppended();
		}
	}
}
