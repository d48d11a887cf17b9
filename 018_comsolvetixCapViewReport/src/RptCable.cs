using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// Base for cable reports; holds the cables to list.
    /// </summary>
    public abstract class RptCable : Rpt
    {
        public object[] Cables;

        public RptCable()
        {
        }
        
        public override void GetSelected(object objOfInterest)
        {
            // A named cable passed in is reported alone; any other object falls back to the
            // current selection.
            if (HasName(objOfInterest) && (objOfInterest is DrCableElem))
            {
            	Cables = new object[] {objOfInterest};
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
			Cables = DbScreen.CableElem.GetSelectedList().ToArray();
		}
        
    }
    }
