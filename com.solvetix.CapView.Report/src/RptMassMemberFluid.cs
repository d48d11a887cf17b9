/*
 * Reports the entrapped fluid mass of a given member list per node. It calls
 * MassProcess.GetMembersMassEntrappedFluid with the list stored at construction and a second
 * argument of 0, and the output uses RptMass's four-column layout.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassMemberFluid : RptMass
	{
		IList MemList;

		public RptMassMemberFluid(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetMembersMassEntrappedFluid(MemList, 0);
		}

		public override void SetTitle()
		{
            Title = "CAP Entrapped Fluid Mass Summary Report for Selected Members " + this.GetTitleAppended();
		}
	}
}
