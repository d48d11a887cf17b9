/*
 * Names the gap basic-properties report and gives eight headers, one for each column
 * RptGap.SetData fills, in the same order.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.Report
{
    public class RptGapGeneral : RptGap
    {
        public RptGapGeneral()
        {
            Title2 = "//" + CapPropList.IEF_GAP_BASICS;
        }
 
        public override void SetTitle()
        {
            Title = "//CAP Gap Element Basic Properties Report " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
            Headers = new string[] { "//Group_Name", "Member_Name", "Structure_Node", 
				"Contact_Plane", "Material", "Angle_Tol", "Output", "Moving_B._Node" };
        }
    	
		/// <summary>
		/// A single picked object is reported alone only when it has a name and is a DrGapElement.
		/// Anything else, including null, falls back to the whole screen selection of gaps.
		/// </summary>
		public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && (objOfInterest is DrGapElement))
            {
            	gaps = new object[] {objOfInterest};
            }
            else
            {
            	GetSelected();
            }	
        }
    }
}
