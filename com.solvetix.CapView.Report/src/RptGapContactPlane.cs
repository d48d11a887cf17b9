/*
 * Reports the contact planes used by the selected gap elements, one nine-column row per plane:
 * reference point, normal vector, radius and angle. GetSelected builds the plane list from the gap
 * selection, or takes a single named plane when one is passed in. SetData converts the point and
 * radius from database length units and leaves the normal components and angle as stored.
 * SetHeaders appends the current length unit to the headers of the converted columns.
 */
using System;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using System.Collections;
namespace com.solvetix.CapView.Report
{
    public class RptGapContactPlane : Rpt
    {
    	public IList gapCPs;

    	public RptGapContactPlane() 
        {
            Title2 = "//" + CapPropList.IEF_GAP_CONTACT + " (" + Unit.GetCurrentUnits() + ")";
        }
 
        public override void SetTitle()
        {
            Title = "//CAP Gap Contact Plane Report for Selected Gap Members only " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
           // LU already carries the closing parenthesis, so each header below only adds the
           // opening one; a length unit of ft gives headers such as "Rx(ft)".
           string LU = Unit.GetLengthUnit() + ")";	
		 
		Headers = new string[] {"//Name", "Rx(" + LU, "Ry(" + LU, "Rz(" + LU, "MVx",
	   "MVy", "MVz", "Radius(" + LU, "Angle(deg)"};
	     }
		
		public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && (objOfInterest is DrGapContactPlane))
            {
            	gapCPs = new object[] {objOfInterest};
            }
            else
            {
            	GetSelected();
            }	
        }   
      
		//
	    // Purpose: Get selected header and elements
	    //
	    public override void GetSelected()
		{
			gapCPs = new ArrayList();
			// Each selected gap's ContactPlane name is looked up in this list. A gap whose plane
			// is not in the list is skipped, and a plane shared by several gaps is added once.
			SortedList lst = DbScreen.GapContactPln.GetList() ;
			foreach (DrGapElement g in DbScreen.GapElem.GetSelectedList())
			{
				DrGapContactPlane cp = (DrGapContactPlane) lst[g.ContactPlane];
				if (cp != null && !gapCPs.Contains(cp))
				{
					gapCPs.Add(cp);
				}
			}
			
		}
		
		
		//
	    // Purpose: Set up the data to be displayed
	    //
	    public override void SetData()
		{
			int n = gapCPs.Count;
			Data = new string[n, 9];
			for (int i = 0; i < n; i++)
			{
			  DrGapContactPlane gap = (DrGapContactPlane) gapCPs[i];
			  Data[i, 0] = gap.Name;
              Data[i, 1] = RptBase.ToDisplayString(Unit.FromDbLength(gap.RefNodeCoord.X));
              Data[i, 2] = RptBase.ToDisplayString(Unit.FromDbLength(gap.RefNodeCoord.Y));
              Data[i, 3] = RptBase.ToDisplayString(Unit.FromDbLength(gap.RefNodeCoord.Z));
              // The normal components and the angle are written without any unit conversion,
              // unlike the coordinates and radius.
              Data[i, 4] = RptBase.ToDisplayString(gap.VectorNormal.X);
              Data[i, 5] = RptBase.ToDisplayString(gap.VectorNormal.Y);
              Data[i, 6] = RptBase.ToDisplayString(gap.VectorNormal.Z);
			  Data[i, 7] = RptBase.ToDisplayString(Unit.FromDbLength(gap.Radius));
              Data[i, 8] = RptBase.ToDisplayString(gap.Angle);

			}
		}
    }
}
