/*
 * Builds the DYN2 output-control table for a load case group. The base class reads each load case
 * into a DfEditMacro and calls AddTo, which adds one row per DYN2 macro. The base SetData sizes
 * rows by these headers, so the ten headers and the ten cells AddTo writes must stay equal in
 * number and in order.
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
    /// <summary>
    /// One row per DYN2 macro with its output and save flags.
    /// </summary>
    public class RptLcGroupDyn2OutputControl : RptLcGroup
    {

        public RptLcGroupDyn2OutputControl()
            : base()
        {

            base.Title2 = "//" + CapPropList.IEF_LC_DYN2_OUTPUT_CONTROL;

        }

       

        public override void SetTitle()
        {
            Title = "//CAP DYN2 Ouput Control Report " + GetTitleAppended();
        }

     
        public override void SetHeaders()
        {



            // Column order must match the order of values added in AddTo.
            Headers = new string[] { 
            
                 "//LcName",
              
                "DYN2", 
                "MacroSeq#",
                "N4NodalDispl",
                 "N4Element",
                  "N4Envelope",
                   "N4Postprocessing",
                    "Save_Wave_Loads",
                      "Save4Fatigue",
                      "EnvelopeInitization"
                 
                };

        }

        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {

            // A load case with no DYN2 macros adds no rows; with macros [STAT, DYN2, DYN2] it adds
            // two rows, with sequence 2 and 3.
            for (int i = 0; i < em.MacroList.Count; i++)
            {
                if (em.MacroList[i] is MacroDyn2)
                {
                    MacroDyn2 mc = (MacroDyn2)em.MacroList[i];
                    ArrayList params0 = new ArrayList();
                    params0.Add(loadCaseName);
                    params0.Add("DYN2");
                    // 1-based position of this macro among all macros of the load case.
                    params0.Add((i + 1) + "");
                    // The seven flag values are turned into text by string concatenation and fill
                    // the headers from N4NodalDispl through EnvelopeInitization in order.
                    params0.Add(mc.nithj + "");
                    params0.Add(mc.nithe + "");
                    params0.Add(mc.nienv + "");
                    params0.Add(mc.kpsave + "");
                    params0.Add(mc.krisav + "");
                    params0.Add(mc.kedump + "");
                    params0.Add(mc.kodenv + "");
                    dataList.Add(params0);
                }
            }

            // GetDataList ignores this result, so returning true, even with no rows added, has no
            // effect on the table.
            return true;

        }


    }
}
