/*
 * Sets the title, the second title line, and eight column headers for a DYN2 load condition report
 * over a load case group.
 */
using System.Windows.Forms;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupDyn2LoadCondition : RptLcGroup
    {

        public RptLcGroupDyn2LoadCondition()
            : base()
        {


            // Title2 is set in the constructor, so it is in place before any title or header
            // method runs.
            base.Title2 = "//" + CapPropList.IEF_LC_DYN2_LOAD_CONDITION;

        }



        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }



        public override void SetHeaders()
        {



            // The base class's SetData sizes each row of Data from the length of this array.
            Headers = new string[] { 

              "//LcName",
              "DYN2", 
               "Nicgc",
                "Ndlgc", 
                 "Igm",
                  "NdlgcCount",
                   "NsdgcCount",
                    "other"
                 
                };

        }
    }
}
