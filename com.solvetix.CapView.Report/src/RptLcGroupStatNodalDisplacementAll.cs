/*
 * Builds a load case group report of nodal displacement pattern load factors, one row per STAT
 * macro. Each row is a single tab-joined string rather than separate cells, which matches the
 * single header column. The first STAT macro met fixes the factor names: it emits a header row of
 * those names and sizes NDFs to match. Every later row lists its factors in that same order.
 * SetHeaders clears the names and NDFs, so each run starts over.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System.Collections;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatNodalDisplacementAll : RptLcGroup
    {

        double[] NDFs;
        private System.Collections.ArrayList NodalLoadNames = new ArrayList();

        public RptLcGroupStatNodalDisplacementAll()
        {
            Title2 = "//" + CapPropList.IEF_LC_NODAL_DISP_SCALE_FACTORS_ALL;

        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report for All Nodal Displacement Pattern Load Factors" + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[] { "//LcName\tSTAT\tMacroSeq#\tDF1\tDF2..." };
            NodalLoadNames.Clear();
            NDFs = null;

        }


        public override bool AddTo(System.Collections.ArrayList dataList, DfEditMacro em, String loadCaseName)
        {

            for (int i = 0; i < em.MacroList.Count; i++)
            {
                if (em.MacroList[i] is MacroStat)
                {
                    // Only the first segment of each STAT macro is read.
                    MacroStatSegment ss = (MacroStatSegment)((MacroStat)em.MacroList[i]).segments[0];
                    if (NDFs == null)
                    {
                        System.Collections.ArrayList header = new ArrayList();
                        // The header row is placed in dataList, so SetData writes it into Data as
                        // an ordinary first row.
                        String txt = "//Load_Case_Name\tSTAT\t0\t";
                        for (int j = 0; j < ss.ndlDFcrcount; j++)
                        {
                            txt += ss.ndlDFcrStr[j] + "\t";
                            NodalLoadNames.Add(ss.ndlDFcrStr[j]);

                        }
                        header.Add(txt);
                        dataList.Add(header);
                        NDFs = new double[NodalLoadNames.Count];
                    }
                    ArrayList params0 = new ArrayList();
                    String txt0 = loadCaseName + "\t";
                    txt0 += "STAT\t";
                    txt0 += (i + 1) + "\t";

                    // NDFs is zeroed for each macro, so a factor that is missing or unchecked
                    // shows as 0 rather than the previous macro's value.
                    for (int j = 0; j < NDFs.Length; j++)
                        NDFs[j] = 0;

                    for (int j = 0; j < ss.ndlDFcrcount; j++)
                    {
                        // A factor is copied only when its check flag is 1 and its name is among
                        // those taken from the first macro; names the first macro lacked are
                        // dropped. For example, with names A and B, a macro with only B checked at
                        // 1.5 ends its row with 0, then 1.5.
                        if (ss.ndlDFcrCh[j] == 1)
                        {
                            int index = NodalLoadNames.IndexOf(ss.ndlDFcrStr[j]);
                            if (index > -1)
                            {
                                NDFs[index] = ss.ndlDFcr[j];
                            }
                        }
                    }

                    for (int j = 0; j < NDFs.Length; j++)
                    {
                        txt0 += NDFs[j] + "\t";
                    }

                    params0.Add(txt0);
                    dataList.Add(params0);

                }
            }

            return true;
        }
    }
}
