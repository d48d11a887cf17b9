/*
 * Reports the added mass of a given member list per node. The list passed to the constructor is
 * kept and handed to MassProcess.GetMembersAddedMass when GetSelected runs, and the rows use
 * RptMass's four-column layout.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassMemberAM : RptMass
	{
        IList MemList;

		public RptMassMemberAM(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetMembersAddedMass(MemList);
		}

		public override void SetTitle()
		{
            Title = "//CAP Added Mass Summary Report for Selected Members " + this.GetTitleAppended();
		}
	}
}
