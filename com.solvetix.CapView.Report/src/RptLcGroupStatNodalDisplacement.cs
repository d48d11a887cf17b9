/*
 * Reports which nodal displacement patterns are active, and their factors, for each STAT macro of
 * a load case. Each row is one tab-separated string, so rows can hold different numbers of
 * patterns.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatNodalDisplacement : RptLcGroup
    {
        public RptLcGroupStatNodalDisplacement()
        {
            Title2 = "//" + CapPropList.IEF_LC_NODAL_DISP_SCALE_FACTORS_ACTIVE;
        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report for Nodal Displacement Pattern Load Factors in Flexible Format" + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            // The single header holds the tabs itself, matching rows that are each one tab-joined
            // string.
            Headers = new[]
                      {
                          "//LcName\tSTAT\tMacroSeq#\tNDP_Name1\tNDP_Name2\t..."
                      };
        }


        public override bool AddTo(ArrayList dataList, DfEditMacro em,
                                   string loadCaseName)
        {
            int msize = em.MacroList.Count;
            for (int jMacro = 0; jMacro < msize; jMacro++)
            {
                Macro m = (Macro) em.MacroList[jMacro];
                // For Each Stat
                if (m is MacroStat)
                {
                    MacroStatSegment s = (MacroStatSegment) ((MacroStat) m).segments[0];
                    ArrayList loadCaseData = new ArrayList();
                    string lineData = loadCaseName + "\t";
                    lineData += "STAT\t";
                    lineData += (jMacro + 1) + "\t";
                    // Only the first ndlDFcrcount entries are checked, and only those flagged 1
                    // are written, each as name, tab, factor, tab. For flags {1, 0, 1} on patterns
                    // A, B and C in macro 2, the row is LcName, STAT, 2, A, factorA, C, factorC,
                    // each followed by a tab.
                    for (int i = 0; i < s.ndlDFcrcount; i++)
                    {
                        if (s.ndlDFcrCh[i] == 1)
                        {
                            lineData += s.ndlDFcrStr[i] + "\t" + s.ndlDFcr[i] + "\t";
                        }
                    }

                    loadCaseData.Add(lineData);

                    dataList.Add(loadCaseData);
                }
            }

            return true;
        }
    }
}
