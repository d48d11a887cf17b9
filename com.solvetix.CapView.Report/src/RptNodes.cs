/*
 * Base for node reports. GetSelected fills nodes with just the given named node when one is
 * passed, and otherwise with the current node screen selection.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodes.
	/// </summary>
	public abstract class RptNodes:Rpt
	{
		public object[] nodes;

		public RptNodes()
		{
		
		}
		public override void GetSelected(object objOfInterest)
		{
			if(HasName(objOfInterest) && objOfInterest is DrNode)
			{
				nodes = new object[]{objOfInterest};
				return;
			}
			GetSelected();
		}

		public override void GetSelected()
		{
			nodes = ((DbEntityListHasName)DbScreen.Node).GetSelectedList().ToArray();
		}

	}
}
