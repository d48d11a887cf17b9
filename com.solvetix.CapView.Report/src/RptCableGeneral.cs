/*
 * Names the cable basic-properties report and gives seven headers, one for each of the seven
 * columns RptCable.SetData fills, in the same order.
 */
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
namespace com.solvetix.CapView.Report
{
    public class RptCableGeneral : RptCable
    {
        public RptCableGeneral()
        {
            Title2 = "//" + CapPropList.IEF_CABLE_BASIC;
        }
        public override void SetTitle()
        {
            Title = "//CAP Cable Element Basic Properties Report " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
            Headers = new string[] { "//Group_Name", "Member_Name", "Structure_Node", 
				"Anchor_Node", "Dir_Node", "Output", "FDTable_Name" };
        }
    }
}
