/*
 * Reports the material weight mass of a given member list per node. The list stored by the
 * constructor is passed to MassProcess.GetMembersMaterialMass in GetSelected, and the rows use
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
	public class RptMassMemberWeight : RptMass
	{
		IList MemList;

		public RptMassMemberWeight(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetMembersMaterialMass(MemList);
		}

		public override void SetTitle()
		{
            Title = "//CAP Weight Mass Summary Report for Selected Members " + this.GetTitleAppended() ;
		}
	}
}
