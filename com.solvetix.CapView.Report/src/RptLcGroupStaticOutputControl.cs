/*
 * Reports the output control settings of each STAT macro in a load case. AddTo reads the first
 * segment of every STAT macro and appends one row: the load case name, "STAT", the macro's
 * one-based position among all macros, and six settings, in the order of the nine names SetHeaders
 * gives.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStaticOutputControl : RptLcGroup
    {
        public RptLcGroupStaticOutputControl()
        {
            Title2 = "//" + CapPropList.IEF_LC_STATIC_OUTPUT_CONTROL;
        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + this.GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = 
                new[]
                {
                    "//LcName",
                    "STAT",
                    "MacroSeq#",
                    "PrintResult",
                    "SaveToRestart",
                    "SaveToPostprocessor",
                    "SaveLinearBeam",
                    "SaveInterval",
                    "ResultFactor"
                } ;
        }

        /// <summary>
        /// Non-STAT macros add no row, and a load case without STAT macros adds nothing yet still
        /// returns true.
        /// </summary>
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
                    temp.Add(loadCaseName);
                    temp.Add("STAT");
                    temp.Add((i+1).ToString());
                    temp.Add(statSegment.kprin.ToString());
                    temp.Add(statSegment.ksave.ToString());
                    // This setting is formatted through a double conversion, unlike the settings
                    // around it.
                    temp.Add(((double)statSegment.kpsav).ToString());
                    temp.Add(statSegment.kesave.ToString());
                    temp.Add(statSegment.kpsavn.ToString());
                    // The result factor is shown with any fractional part kept.
                    temp.Add(statSegment.paccf.ToString());
                    dataList.Add(temp);
                }
            }

            return true;
        }
    }
}
