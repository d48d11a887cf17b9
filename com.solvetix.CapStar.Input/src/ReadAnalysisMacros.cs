/*
 * Reads a run of analysis macro blocks, each opened by a line whose first token is STAT, DYN2 or
 * EIGN. Each block goes to the matching reader, and the results are collected in file order. The
 * first line with any other first token ends the list.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;
using System.Collections;

namespace com.solvetix.CapStar.Input
{
    public class ReadAnalysisMacros : ReadCapStarInput
    {
        public ReadAnalysisMacros(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
        {

        }

        public ArrayList Get()
        {
            OutFile.WriteLine("\n*******************");
            OutFile.WriteLine("ANALYSIS MACRO DATA");
            OutFile.WriteLine("*******************");

            ArrayList actylist = new ArrayList();
            string[] ss = InpFile.GetNextLineDataInArray();
            int i = 1;
            // A null or empty token array also ends the loop, so input with no macro lines gives
            // an empty list.
            while (ss != null && ss.Length > 0)
            {
                OutFile.Write("\n**** ANALAYSIS MACRO " + i + " : ");
                InpBase inpBase = null;

                // The header line is saved before the sub-reader advances the file, and it becomes
                // the result's Description.
                string cl = InpFile.CurrentLine;
                if ("STAT".Equals(ss[0]))
                {
                    inpBase = new ReadStatic(InpFile, OutFile).Get();
                }
                else if ("DYN2".Equals(ss[0]))
                {
                    inpBase = new ReadDynConstStep(InpFile, OutFile).Get();
                }
                else if ("EIGN".Equals(ss[0]))
                {
                    inpBase = new ReadEign(InpFile, OutFile).Get();
                }
                else
                {
                    break;
                }

                // Only non-null results are kept and counted, so the macro number written to the
                // listing counts kept macros only.
                if (inpBase != null)
                {
                    inpBase.Description = cl;
                    actylist.Add(inpBase);
                    ++i;
                }

                ss = InpFile.GetNextLineDataInArray();
            }

            return actylist;
        }
    }
}
