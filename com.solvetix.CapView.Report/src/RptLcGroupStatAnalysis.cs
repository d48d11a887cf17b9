/*
 * Builds the static analysis control table for a load case group. The base class reads each load
 * case into a DfEditMacro and passes it to AddTo, which walks the macro list and adds one 21-cell
 * row per STAT macro, taken from that macro's first segment. The base SetData sizes every row by
 * the 21 headers here, so a cell added in AddTo without a matching header would overflow the data
 * array.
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
    /// One row per STAT macro with the step and iteration settings of its first segment.
    /// </summary>
    public class RptLcGroupStatAnalysis : RptLcGroup
    {

        public RptLcGroupStatAnalysis()
            : base()
        {

            base.Title2 = "//" + CapPropList.IEF_LC_STATIC_ANALYSIS_CONTROL;

        }



        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }

       


        public override void SetHeaders()
        {



            // The order here must match the order of values in AddTo.
            Headers = new string[] { 

             "//LcName",
              "STAT", 
               "MacroSeq#",
                "StepType", 
                 "StepParameters",
                  "VectorText", 
                  
                "NumberOfVector", 
                "StepDirection",
                 "EventCheck",

                  "EventCheckNo",
                   "IterationType", 
                  
                   
                    "IterationParameter",
                     "TerminationAction", 
                      "BFGSCode",
                      "InitialStepFactor",
                  "Max#ofSteps", 
                   "Max#ofIterations",
                    "StepControl", 
                    "IterationForStiffness",
                     "IterationForState",
                      "ArcLength"  
                 
                };

        }




        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {


            // An empty macro list, or one with no STAT macro, gives no rows for that load case.
            for (int i = 0; i < em.MacroList.Count; i++)
            {

                // Unlike the DYN2 reports, each element is cast to Macro before the type test, so
                // every list entry must be a Macro or the cast throws.
                Macro mc0 = (Macro)em.MacroList[i];

                if (mc0 is MacroStat)
                {
                    // A STAT macro whose segments list is empty makes the lookup at index 0 throw.
                    MacroStat mc = (MacroStat)mc0;
                    // Only the first segment is reported; any further segments are ignored.
                    MacroStatSegment se = (MacroStatSegment)mc.segments[0];
                    ArrayList params0 = new ArrayList();
                    params0.Add(loadCaseName);
                    params0.Add("STAT");
                    // MacroSeq# is the 1-based position among all macros, so non-STAT macros leave
                    // gaps.
                    params0.Add((i + 1) + "");
                    // From here the values follow the header order: step settings, then event
                    // check, iteration, limits and update controls, and finally arc length.
                    params0.Add(se.ktys + "");
                    params0.Add(se.kpas + "");

                    // The cast to double makes these print as plain numbers.
                    params0.Add(((double)se.disi) + "");

                    params0.Add(se.nves + "");
                    params0.Add(se.kdir + "");
                    params0.Add(se.ievent + "");
                    params0.Add(se.ieventNo + "");

                    params0.Add(se.ktyi + "");
                    params0.Add(se.kpai + "");
                    params0.Add(se.iquit + "");
                    params0.Add(se.kbfgs + "");
                    // stepi gets the same double cast as disi, and so does arcl below.
                    params0.Add(((double)se.stepi) + "");

                    params0.Add(se.maxst + "");
                    params0.Add(se.maxit + "");
                    params0.Add(se.kufs + "");
                    params0.Add(se.kufi + "");
                    params0.Add(se.kufsd + "");

                    params0.Add(((double)se.arcl) + "");
                    dataList.Add(params0);
                }
            }

            // The result is not read by the base GetDataList.
            return true;

        }
    }
}
