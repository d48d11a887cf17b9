/*
 * Writes one row of static analysis control settings for each STAT macro of a load case. AddTo
 * walks the macro list of the load case's edit macro and skips any macro that is not a MacroStat.
 * It turns the first segment of each STAT macro into 18 strings lined up with the 18 headers, and
 * it always returns true.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatAnalysisCommon : RptLcGroup
    {
        public RptLcGroupStatAnalysisCommon()
        {
            this.Title2 = "//" + CapPropList.IEF_LC_STATIC_ANALYSIS_CONTROL_COMMON;
        }

        public override void SetTitle()
        {
            this.Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            this.Headers = new[]
                           {
                               "//Lc_Name",
                               "STAT",
                               "Macro_Seq_#",
                               "Step_Type",
                               "Initial_Factor",
                               "Max_#_of_Steps",
                               "Max_#_of_Iterations",
                               "Step_Control",
                               "Iterations_For_Stiffness",
                               "Iterations_For_State",
                               "Arc_Length",
                               "Toerance",
                               "Termination_Code",
                               "Tol_Norm",
                               "#_OF_STEPS_To_SAVE",
                               "Factor_To_Save",
                               "Min_Step_Size",
                               "Restepping_termination_code"
                           };
        }


        public override bool AddTo(ArrayList dataList, DfEditMacro em,
                                   string loadCaseName)
        {
            int msize = em.MacroList.Count;
            // The sequence number is the 1-based position in the whole macro list, so other macros
            // count too: for macros [other, STAT, other, STAT] the rows carry 2 and 4.
            for (int jMacro = 0; jMacro < msize; jMacro++)
            {
                Macro m = (Macro) em.MacroList[jMacro];
                // For Each Stat
                if (m is MacroStat)
                {
                    // Only segments[0] is read, so each STAT macro needs at least one segment, and
                    // any later segments do not appear in the report.
                    MacroStatSegment s = (MacroStatSegment) ((MacroStat) m)
                        .segments[0];
                    ArrayList loadCaseData = new ArrayList();
                    loadCaseData.Add(loadCaseName);
                    loadCaseData.Add("STAT");
                    loadCaseData.Add((jMacro + 1).ToString());
                    // Values after the macro number follow header order, from ktys as Step_Type
                    // and stepi as Initial_Factor through to lquit as the last column. Each value
                    // uses plain ToString rather than ToDisplayString, so numbers are written in
                    // their default form.
                    loadCaseData.Add(s.ktys.ToString());
                    loadCaseData.Add(s.stepi.ToString());
                    loadCaseData.Add(s.maxst.ToString());
                    loadCaseData.Add(s.maxit.ToString());
                    loadCaseData.Add(s.kufs.ToString());
                    loadCaseData.Add(s.kufi.ToString());
                    loadCaseData.Add(s.kufsd.ToString());
                    loadCaseData.Add(s.arcl.ToString());
                    loadCaseData.Add(s.tol.ToString());
                    loadCaseData.Add(s.iquit.ToString());
                    loadCaseData.Add(s.inrm.ToString());
                    loadCaseData.Add(s.kpsavn.ToString());
                    loadCaseData.Add(s.paccf.ToString());
                    loadCaseData.Add(s.stpmin.ToString());
                    loadCaseData.Add(s.lquit.ToString());
                    dataList.Add(loadCaseData);
                }
            }

            return true;
        }
    }
}
