/*
 * Reports the analysis mode of each load case in the group. The three columns are the case name,
 * the numeric mode ID, and the name found at that index in EditMacro.ANALYSIS_MODES_NAMES.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using System.Collections;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupAnalysisMode : RptLcGroup
    {

        public RptLcGroupAnalysisMode()
            : base()
        {

           

        }

        public String GetLabel()
        {
            return CapPropList.IEF_LC_ANALYSIS_MODE;
        }

    

        public override void SetHeaders()
        {
            Headers = new string[] { 
                "//LcName", 
                "Analysis_Mode_ID", 
                "A_M_Name",             
             
            };

        }

        /// <summary>
        /// This adds exactly one row per load case. The mode value is used directly as an index
        /// into the names array, so it must lie within that array's bounds.
        /// </summary>
        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {
          
            ArrayList params0 = new ArrayList();
            params0.Add(loadCaseName);
            int mode = em.AnalysisMode;
            params0.Add(mode);
            params0.Add(EditMacro.ANALYSIS_MODES_NAMES[mode]);

            dataList.Add(params0);
            return true;
           
        }


    }
}
