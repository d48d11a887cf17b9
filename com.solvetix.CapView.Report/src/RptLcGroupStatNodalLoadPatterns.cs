/*
 * Writes the active nodal load pattern factors of each STAT macro as one tab-separated line per
 * macro. SetHeaders gives a single header string that describes the layout. For the first segment
 * of each STAT macro, AddTo appends a one-element row holding the load case name, "STAT", the
 * macro's one-based position among all macros, and then a name and factor pair for each active
 * pattern.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatNodalLoadPatterns : RptLcGroup
    {
        public RptLcGroupStatNodalLoadPatterns()
        {
            Title2 = "//" +  CapPropList.IEF_LC_NODAL_LOAD_SCALE_FACTORS_ACTIVE;
        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report for Nodal Load Pattern Factors in Flexible Format" + this.GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers =
                new[]
                {
                    "//LcName\tSTAT\tMacroSeq#\tNLP_Name1\tNLP_ScaleFactor1\tNLP_Name2\tNLP_ScaleFactor2..."
                } ;
        }

        public override bool AddTo(ArrayList dataList, DfEditMacro em,  string loadCaseName)
        {
            for (int i = 0; i<em.MacroList.Count; i++)
            {
                Macro macro = em.MacroList[i] as Macro;

                if (macro is MacroStat)
                {
                    MacroStatSegment statSegment = 
                        (( MacroStat ) macro).segments[0] as MacroStatSegment;
                    ArrayList temp = new ArrayList();
                    string aLine = loadCaseName + "\t";
                    aLine += "STAT\t";
                    aLine += (i+1).ToString() + "\t";

                    for(int j = 0; j< statSegment.ndlFFcrcount; j++)
                    {
                        // Only patterns whose check flag equals 1 are written, so rows differ in
                        // width. For example, with patterns A (flag 1), B (flag 0) and C (flag 1)
                        // in the third macro, the line reads LC, STAT, 3, A, A's factor, C, C's
                        // factor, each item followed by a tab.
                        if(statSegment.ndlFFcrCh[j] == 1)
                        {
                            aLine += statSegment.ndlFFcrStr[j] + "\t" +
                                statSegment.ndlFFcr[j].ToString() +"\t";
                        }
                    }
                    temp.Add(aLine);
                    dataList.Add(temp);
                }
            }
            return true;
        }
    }
}
