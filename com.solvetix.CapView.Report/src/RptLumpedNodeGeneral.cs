/*
 * Gives the basic-properties lumped node report its title and twelve column names, which line up
 * one to one with the cells RptLumpedNode.SetData writes.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptLumpedNodeGeneral : RptLumpedNode
	{
		public RptLumpedNodeGeneral()
        {            
            // The units shown are read once, when the report is built, from Unit.GetCurrentUnits.
            Title2 = "//" + CapPropList.IEF_LUMPED_NODE_BASIC + 
                " (" + Unit.GetCurrentUnits() + ")";
        }


        public override void SetTitle()
        {
            Title = "//CAP Lumped Node Element Basic Properties Report "  + this.GetTitleAppended();
        }


		public override void SetHeaders()
        {
			Headers =
				new string[]
				{"//Group",
                    "Name",
                    "Lumped_Node",
                    "Ouput_Code",
                    "Update_Code", 
                    "K_Marix", 
                    "M_Matrix", 
                    "D_Matrix", 
                    "Node_I", 
                    "Node_J", 
                    "Node_K", 
                    "Angle_In_Deg"} ;

        }
   }
}
