/*
 * Base for cable element reports. GetSelected fills Cables with either one picked named cable or
 * the screen's current cable selection. SetData then turns each cable into a seven-column row:
 * group, member, three node names, output code and table name. Subclasses supply the title and
 * headers.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    public abstract class RptCable : Rpt
    {
        /// <summary>
        /// Holds DrCableElem objects. SetData casts every entry, so GetSelected must fill this
        /// before SetData runs.
        /// </summary>
        public object[] Cables;

        public RptCable()
        {
        }
        
        public override void GetSelected(object objOfInterest)
        {
            if ((objOfInterest is DrCableElem) && HasName(objOfInterest))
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

		public override void SetData()
		{
			int n = Cables.Length;
			Data = new string[n, 7];
			for (int i = 0; i < n; i++)
			{
				DrCableElem c = (DrCableElem) Cables[i];
				Data[i, 0] = GetGroupName(c.Name);
				Data[i, 1] = GetMemberName(c.Name);
				Data[i, 2] = c.NodeIConnect;
				Data[i, 3] = c.NodeJAnchor;
				Data[i, 4] = c.NodeKDirection;
				Data[i, 5] = c.OutputCode.ToString();
				Data[i, 6] = ObjectUtil.ToStringBlankAsTextNull(c.FDTableName);
			}
		}
        
    }
    }
