/*
 * Builds the static convergence criteria table for a load case group. For each load case read by
 * the base class, AddTo adds one 13-cell row per STAT macro, taken only from that macro's first
 * segment. It uses the same loop and sequence numbering as the static analysis table, and the base
 * SetData sizes each row by the 13 headers here.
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
    /// One row per STAT macro with the convergence settings of its first segment.
    /// </summary>
    public class RptLcGroupStatConvergence : RptLcGroup
    {

        public RptLcGroupStatConvergence()
            : base()
        {


            base.Title2 = "//" + CapPropList.IEF_LC_STATIC_CONVERGENCE_CRITERIAL;

        }



        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }



        public override void SetHeaders()
        {



                  // Keep this order in step with the values added in AddTo.
                  Headers = new string[] { 

                  
             "//LcName",
              "STAT", 
               "MacroSeq#",
                "UnbalanceType", 
                 "IncludeMoment",
                  "UnbalanceToL",
                  
                   "UnbalanceTolLast",
                    "UnbalanceForStepSize",
                     "MaxNumberOfLineSearch", 
                "UpperLineSearchLimit", 
                 "LowerLineSearchLimit",
                  "ConvergenceForLineSearch",
                  
                   "NumberOfUnbalanceForcesToSave"
                   
                 
                };

        }




        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {


            // For a macro list [DYN2, STAT], one row is added with MacroSeq# 2; a list without
            // STAT macros adds none.
            for (int i = 0; i < em.MacroList.Count; i++)
            {

                // Every entry must be a Macro, since the cast runs before the STAT test.
                Macro mc0 = (Macro)em.MacroList[i];

                if (mc0 is MacroStat)
                {
                    MacroStat mc = (MacroStat)mc0;
                    // Only the first segment is read for the convergence values.
                    MacroStatSegment se = (MacroStatSegment)mc.segments[0];
                    ArrayList params0 = new ArrayList();
                    params0.Add(loadCaseName);
                    params0.Add("STAT");
                    // Same 1-based macro position as the other STAT reports, so rows can be
                    // matched across them.
                    params0.Add((i + 1) + "");
                    params0.Add(se.inrm + "");
                    params0.Add(se.mocd + "");

                    // Values are converted by string concatenation alone, with no display
                    // formatting or unit conversion.
                    params0.Add(se.tol + "");

                    params0.Add(se.tolf + "");
                    params0.Add(se.unbls + "");
                    params0.Add(se.maxls + "");
                    params0.Add(se.upls + "");

                    params0.Add(se.bmls + "");
                    params0.Add(se.tols + "");
                    // nunb is the thirteenth cell, matching the last header.
                    params0.Add(se.nunb + "");

                    dataList.Add(params0);
                }
            }

            // GetDataList does not read this result.
            return true;

        }
    }
}
