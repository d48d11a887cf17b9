/*
 * Lists the DYN2 analysis settings of each load case in the group, one row per MacroDyn2 in the
 * case's macro list. Each row holds the case name, the literal DYN2, the macro's one-based
 * position in the list, and then its time step, step count, mass damping factor, alpha and beta.
 * The numeric values are in short display form. The eight cells match the eight headers.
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
    public class RptLcGroupDyn2AnalysisControl : RptLcGroup
    {

        public RptLcGroupDyn2AnalysisControl()
            : base()
        {

            base.Title2 = "//" + CapPropList.IEF_LC_DYN2_ANALYSIS_CONTROL;

        }



        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }

 

        public override void SetHeaders()
        {



            Headers = new string[] { 

             "//LcName",
              "DYN2", 
               "Sequence",
                "TimeStepSize", 
                 "#_of_Step",
                  "Mass_Damping_Factor",
                   "Alpha", 
                    "Belta"
                 
                };

        }




        public override bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {

            // A load case with no MacroDyn2 entries adds no rows.
            for (int i = 0; i < em.MacroList.Count; i++)
            {
                if (em.MacroList[i] is MacroDyn2)
                {
                    MacroDyn2 mc = (MacroDyn2)em.MacroList[i];
                    ArrayList params0 = new ArrayList();
                    params0.Add(loadCaseName);
                    params0.Add("DYN2");
                    // The position counts every macro, not only DYN2 ones. For example, a
                    // MacroDyn2 at index 2 after two other macros is shown as Sequence 3.
                    params0.Add((i + 1) + "");
                    params0.Add(ToDisplayStringShort(mc.dt));
                    params0.Add(mc.nstep + "");
                    params0.Add(ToDisplayStringShort(mc.dampm));
                    params0.Add(ToDisplayStringShort(mc.alpha));
                    params0.Add(ToDisplayStringShort(mc.beta));
                    dataList.Add(params0);
                }
            }

            return true;

        }
    }
}
