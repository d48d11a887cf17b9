/*
 * Reports the total model mass from MassProcess.GetTotalModelMass in the seven-column layout, with
 * translational and rotational mass per node; RptMassDiff builds on its GetSelected.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassCAP : RptMass
	{
		public override void GetSelected()
		{
            NodeMassList = new MassProcess().GetTotalModelMass();
		}

		public override void SetData()
		{
            Data = new MassProcess().GetDisplayData7Columns(NodeMassList, Unit);
		}

		public override void SetHeaders()
		{
            SetHeaders6();
		}

		public override void SetTitle()
		{
            Title = "//CAP Total Mass Summary Report " + this.GetTitleAppended();
		}
	}
}
