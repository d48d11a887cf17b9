/*
 * Lists every contact plane in the database instead of only those used by the selected gaps.
 * GetSelected walks a DbGapContactPlane cursor with First and then Next, adding each current
 * record. The title, headers and rows come from RptGapContactPlane.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Collections;
namespace com.solvetix.CapView.Report
{
    public class RptGapContactPlaneAll : RptGapContactPlane
    {
    	
		public RptGapContactPlaneAll() 
		{
		}
		
		
		//
	    // Purpose: Get selected header and elements
	    //
	    public override void GetSelected()
		{
			gapCPs = new ArrayList();
			DbGapContactPlane dbCP = new DbGapContactPlane();
			if (dbCP.First())
			{
				gapCPs.Add(dbCP.GapContactP);
                while (dbCP.Next())
                {
                    gapCPs.Add(dbCP.GapContactP);
                }
			}
		}
    }
}
