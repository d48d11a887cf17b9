/*
 * Writes every nodal load pattern factor of each STAT macro as a fixed-width tab-separated line,
 * with 0 where a pattern is inactive. The first STAT segment met after SetHeaders fixes the column
 * names: AddTo writes them into dataList as an extra header-like line and sizes NLSFs to match.
 * Later rows, in any load case, follow that same name order. SetHeaders must therefore run before
 * each report to clear this shared state.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupStatNodalLoadPatternsAll : RptLcGroup
    {
        /// <summary>
        /// Pattern names in column order, taken from the first STAT segment seen; shared by all
        /// AddTo calls until SetHeaders clears it.
        /// </summary>
        ArrayList NodalLoadNames = new ArrayList();
        /// <summary>
        /// Scratch row holding one factor per name and refilled for each STAT row; null means no
        /// column names are known yet.
        /// </summary>
        private double[] NLSFs;

        public RptLcGroupStatNodalLoadPatternsAll()
        {
            Title2 = "//" +  CapPropList.IEF_LC_NODAL_LOAD_SCALE_FACTORS_ALL;
        }

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report for All Nodal Load Pattern Factors" + this.GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers =
                new[]
                {
                    "//LcName\tSTAT\tMacroSeq#\tNSF1\tSF2\tSF3\tSF4..."
                } ;
            NodalLoadNames.Clear();
            NLSFs = null;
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

                    if( NLSFs == null)
                    {
                        ArrayList temp1 = new ArrayList();
                        string header = "//Load_Case_Name\t" + "STAT\t0\t";
                        for(int j = 0; j< statSegment.ndlFFcrcount; j++)
                        {
                                header += statSegment.ndlFFcrStr[j] + "\t";
                                NodalLoadNames.Add(statSegment.ndlFFcrStr[j]);
                         }
                        temp1.Add(header);
                        dataList.Add(temp1);

                        NLSFs = new double[NodalLoadNames.Count];
                     }
                        
                    ArrayList temp = new ArrayList();
                    string aLine = loadCaseName + "\t";
                    aLine += "STAT\t";
                    aLine += (i+1).ToString() + "\t";

                    // Zeroing first means a pattern that is inactive or absent in this segment
                    // shows 0.
                    for(int p= 0; p<NLSFs.Length; p++)
                        NLSFs[p] = 0.0;

                    for(int j = 0; j< statSegment.ndlFFcrcount; j++)
                    {
                        if(statSegment.ndlFFcrCh[j] == 1)
                        {
                            // Columns are matched by name, not by position. A name missing from
                            // the first segment's list is dropped. With duplicate names, IndexOf
                            // returns the first match, so the later factor overwrites that column.
                            int index = NodalLoadNames.IndexOf(statSegment.ndlFFcrStr[j]);
                            if(index > -1)
                            NLSFs[index] = statSegment.ndlFFcr[j];
                          }
                    }
                    for(int y= 0; y<NLSFs.Length; y++)
                        aLine += NLSFs[y].ToString() + "\t";
                
                    temp.Add(aLine);
                    dataList.Add(temp);
                }
            }
            return true;
        }
    }
}
