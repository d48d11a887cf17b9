using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Base for lumped node reports. The selection is taken as an object array of lumped node
	/// elements.
	/// </summary>
	public abstract class RptLumpedNode : Rpt
	{
        public object[] lumpedNodes;

		public RptLumpedNode()
		{
		}

        public override void GetSelected()
        {
            // This copies the current screen selection, so the report reflects what was selected
            // when it ran.
            lumpedNodes = DbScreen.LumpedNodeE.GetSelectedList().ToArray();
        }

	}
}
