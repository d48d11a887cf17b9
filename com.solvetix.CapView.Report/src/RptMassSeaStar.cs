/*
 * Reports the mass SeaStar used for the current load case. GetSelected reads it from MassAtNodes,
 * which keys it by node object number, and passes it through DbNode.Convert. The result is shown
 * in the seven-column translational and rotational layout.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptMassSeaStar : RptMass
	{
		public override void GetSelected()
		{
            SortedList nodeMass = 
                new MassAtNodes(LoadCaseUtil.GetLoadCaseFullName()).Get();
            NodeMassList = DbNode.Convert(nodeMass);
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
            Title = "//CAP SeaStar Mass Summary Report " + this.GetTitleAppended();
		}
	}
}
