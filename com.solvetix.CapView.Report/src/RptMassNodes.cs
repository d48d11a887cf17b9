/*
 * Reports input mass for a given list of nodes. GetSelected computes NodeMassList from that list,
 * and SetData formats it into seven display columns with the current units.
 */
using System.Collections;
using System.Collections.Generic;

using DbObjects = com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptMassNodes : RptMass
	{
		/// <summary>
		/// <seealso cref="IList"/> <B>NodeList</B> defined in RptMassNodes
		/// </summary>
		private IList NodeList;

		public RptMassNodes(IList nList)
		{
			NodeList = nList;
		}

		public override void GetSelected()
		{
			NodeMassList = (new DbObjects.MassProcess()).GetNodeInputMass(NodeList);
		}

		public override void SetData()
		{
			// This formats whatever NodeMassList GetSelected last stored.
			Data = (new DbObjects.MassProcess()).GetDisplayData7Columns(NodeMassList, Unit);
		}

		public override void SetHeaders()
		{
			SetHeaders6();
		}

		public override void SetTitle()
		{
			Title = "//CAP Node Mass Summary Report for Selected Nodes " + GetTitleAppended();
		}
	}

}
