/*
 * Builds the static load condition part of a load case group report. For every STAT macro of a
 * load case, AddTo reads the first segment and appends one row of factors, check flags and pattern
 * counts, followed by a check-flag and factor pair for each LF and each DF pattern. SetHeaders
 * must run first, because AddTo reads Headers and widens it while adding rows. Headers keeps its
 * widened length across AddTo calls until SetHeaders resets it.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatLoadCondition : RptLcGroup
    {
        public RptLcGroupStatLoadCondition()
        {
            Title2 = "//" + CapPropList.IEF_LC_STATIC_LOAD_CONDITION;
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
                    "Gravity",
                    "Weight",
                    "Buoyancy",
                    "BuoyancyCheck",
                    "Current",
                    "CurrentCheck",
                    "Wind",
                    "WindCheck",
                    "LFCount",
                    "DFCount"
                } ;
        }

        /// <summary>
        /// Rows go to dataList as ArrayLists of strings; macros that are not MacroStat add nothing.
        /// </summary>
        public override bool AddTo(ArrayList dataList, DfEditMacro em,  string loadCaseName)
        {
            for (int i = 0; i<em.MacroList.Count; i++)
            {
                Macro macro = em.MacroList[i] as Macro;

                if (macro is MacroStat)
                {
                    // Only the first segment of each STAT macro is reported.
                    MacroStatSegment statSegment = 
                        (( MacroStat ) macro).segments[0] as MacroStatSegment;
                    ArrayList temp = new ArrayList();
                    temp.Add(loadCaseName);
                    temp.Add("STAT");
                    // The sequence number is the macro's one-based position among all macros, not
                    // among STAT macros only, so the numbers seen may skip, for example 1 then 3.
                    temp.Add((i+1).ToString());
                    temp.Add(statSegment.facsw.ToString());
                    temp.Add(statSegment.weight.ToString());
                    temp.Add(statSegment.facby.ToString());
                    temp.Add(statSegment.buoyancy.ToString());
                    temp.Add(statSegment.facic.ToString());
                    temp.Add(statSegment.statCurrent.ToString());
                    temp.Add(statSegment.WindSF.ToString());
                    temp.Add(statSegment.IsWindApplied.ToString());
                    // The thirteen fixed cells up to here match the thirteen names SetHeaders
                    // sets.
                    temp.Add( statSegment.ndlFFcrcount.ToString());
                    temp.Add(statSegment.ndlDFcrcount.ToString());
                    // Each pattern adds a check flag and a factor as a pair. The header array
                    // grows by two only where this row is longer than every row before it, so
                    // it spans the widest row and names the cells of the first row to reach them.
                    for(int j = 0; j< statSegment.ndlFFcrcount; j++)
                    {
                        // Worked example: with Headers at its initial 13 names and a first STAT
                        // row holding 2 LF patterns and 1 DF pattern, the array grows to 15, then
                        // 17, then 19 names: LFCheck(0), LF(0), LFCheck(1), LF(1), DFCheck(0),
                        // DF(0).
                        temp.Add(statSegment.ndlFFcrCh[j].ToString());
                        temp.Add(((double)statSegment.ndlFFcr[j]).ToString());

                        if (Headers.Length < temp.Count)
                        {
                            Array.Resize(ref Headers, Headers.Length + 2);
                            Headers[Headers.Length - 2] = "LFCheck" + "(" + j.ToString() + ")" ;
                            Headers[Headers.Length - 1] = "LF" + "(" + j.ToString() + ")" ;
                        }

                    }

                    for(int u = 0; u< statSegment.ndlDFcrcount; u++)
                    {
                        // DF pairs follow all LF pairs in the same row, so where they land depends
                        // on that row's LF count.
                        temp.Add(statSegment.ndlDFcrCh[u].ToString());
                        temp.Add(((double)statSegment.ndlDFcr[u]).ToString());

                        if (Headers.Length < temp.Count)
                        {
                            Array.Resize(ref Headers, Headers.Length + 2);
                            Headers[Headers.Length - 2] = "DFCheck" + "(" + u.ToString() + ")" ;
                            Headers[Headers.Length - 1] = "DF" + "(" + u.ToString() + ")" ;
                        }

                    }

                    dataList.Add(temp);
                }
            }
            return true;
        }
    }
}
