/*
 * Reports the marine growth mass of a given member list per node. The list stored by the
 * constructor is passed to MassProcess.GetMembersMassMarineGrowth when GetSelected runs, and the
 * output uses RptMass's four-column layout.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassMemberMarineGrowth : RptMass
	{
		IList MemList;

		public RptMassMemberMarineGrowth(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetMembersMassMarineGrowth(MemList);
		}

		public override void SetTitle()
		{
            Title = "//CAP Marine Growth Mass Summary Report for Selected Members " + this.GetTitleAppended();
		}
	}
}
