using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// Base for gap element reports; holds the gaps to list.
    /// </summary>
    public abstract class RptGap :Rpt
    {
        public object[] gaps;

        public RptGap()
        {
        }
       
        //
	    // Purpose: Get selected header and elements
	    //
	    public override void GetSelected()
		{
			// Takes the current gap selection each time, replacing any earlier list.
			gaps = DbScreen.GapElem.GetSelectedList().ToArray();
			
		}
    }
}
