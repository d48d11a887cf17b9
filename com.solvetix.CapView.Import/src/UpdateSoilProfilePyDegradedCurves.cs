/*
 * Reads p-y soil spring data in three-line records: a depth followed by virgin p values, then a
 * line of degraded p values, then a line of y values. ReadData works out which line it is reading
 * from which of L1Data, L1dData and L2Data are still empty. It checks counts and ordering and
 * reports bad rows through MessageUtil.BadData.
 */
using System;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Summary description for UpdateSoilProfilePyDegradedCurves.
    /// </summary>
    /// 
    public class UpdateSoilProfilePyDegradedCurves : UpdateSoilProfilePyCurves, ICapImport
    {
        public const string INSTRUCTION =
            @"Depth(ft)  p1v(lb/in)  p2v  p3v  ....  pnv  
               p1d(lb/in)  p2d  p3d  ....  pnd  
               y1(in)    y2  y3  ....  yn 

This data import option will update the p-y (lateral) spring (virgin and degraded) properties
of the selected PSAS elements for the Force-Deformation option only (not the Soil Profile option). 
The value of 'n' must be at least two points and equal or be smaller than 9.
Users will be prompted to input the reference pile diameter for the p data.
To construct p-y curves, the program interpolate the p-y data curves based on the location (depth)
of each selected spring. The y values must be in a monotonical increase order.

Where

Depth is the depth that must be in the unit of ft. The values of depth must be in an increase order.
The data of p ordindates is in a unit of lb/in. The data of y ordinates must be in a unit of inch.
pi and yi are the i-th force-displacement pair of the Soil p-y curve. pi contains two parts: piv and pid 
where piv is the force resistance under a soil virgin condition while pid is the one under a degraded
condition. piv, pid, and yi are input in three separate lines.
The data of p ordinates follow the depth parameter while the data of y ordinates are provided in the next line.
p1 and y1 can start with both zeros. If they start with nonzero values, a pair of zero values will be inserted 
automatically as the first pair. That is, the p-y curve always starts at the zero origin.

Examples:
0	0.0	75	115	170	250	360	500	500
  0.0	70	100	150	200	300	400	400
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96
8	0.0	145	222	329	483	696	967	967
  0.0	140	200	300	400	600	800	800
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96
16	0.0	223	342	505	743	1070	1486	1486
  0.0	200	300	400	600	 800	1000	1000
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96";

        public UpdateSoilProfilePyDegradedCurves(string dataFileName)
            : base(dataFileName)
        {
            // Gives the degraded list an instance, since ReadData stores the second line of each
            // record in it.
            this.L1dData = new System.Collections.ArrayList();
        }

        public override string GetInstruction()
        {
            return INSTRUCTION;
        }

        public override string GetLabel()
        {
            return CapPropList.IEF_SOIL_PROFILE_PY_DCURVES;
        }

        /// <summary>
        /// Returns true for a row it accepts or skips, and false once a row breaks the record
        /// rules.
        /// </summary>
        protected override bool ReadData(string[] rowDataStr)
        {
            // Blank rows are ignored and leave the record state as it was.
            if((rowDataStr == null ? 0 : rowDataStr.Length) == 0) return true;
            // An empty L1Data marks the start of a record, so this row is the depth line.
            if(L1Data.Count == 0)
            {
                ReadData(rowDataStr, L1Data);
                // A depth line needs at least one p value after the depth.
                if(L1Data.Count < 2)
                {
                    MessageUtil.BadData("At least two entries of data are required: The first one is for a depth value and the rest is for the p values:\r\n"
                        +CurrentLine);
                    return false;
                }
                // Emptied here so that the next row is read as the degraded line, not as a y line
                // left over from an earlier record.
                L1dData.Clear();
            }
            else
            {
                if(L1dData.Count == 0)
                {
                    ReadData(rowDataStr, L1dData);//L1data.count -1
                    // L1Data includes the depth, so the degraded count must equal its count minus
                    // one. Example: "0 0.0 75 115" needs exactly three degraded values.
                    if(L1dData.Count != L1Data.Count - 1)
                    {
                        MessageUtil.BadData("The number of degraded p data is not the same as the virgin p data provided here:\r\n"
                            +CurrentLine);
                        return false;
                    }
                }
                else
                {
                    // With both p lines present, this row holds the y values.
                    ReadData(rowDataStr, L2Data);
                    if(L2Data.Count != L1Data.Count -1)
                    {
                        MessageUtil.BadData("The number of p data is not the same as the y data provided here:\r\n"
                            +CurrentLine);
                        return false;
                    }
                    // Each y must be no smaller than the one before it, and equal neighbours pass.
                    for(int i=0; i<L2Data.Count - 1;i++)
                    {
                        if((double)L2Data[i] > (double)L2Data[i+1])
                        {
                            MessageUtil.BadData("The y ordinates must be in an increasing order:\r\n"
                                +CurrentLine);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Forwards the explicit interface call to the base SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile) {base.SetDataFile(dataFile); }
    }
}
