/*
 * Reports the total member-associated mass of a given member list per node. The list stored by the
 * constructor is passed to MassProcess.GetTotalMembersMass in GetSelected, and the output uses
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
	public class RptMassMemberTotalMass : RptMass
	{
		IList MemList;

		public RptMassMemberTotalMass(IList mList)
		{
			MemList = mList;
		}

		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetTotalMembersMass(MemList);
		}

		public override void SetTitle()
		{
            Title = "//CAP Member Associated Mass Summary Report for Selected Members " + this.GetTitleAppended();
		}
	}
}
