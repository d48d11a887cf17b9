/*
 * Imports irregular sea records from whitespace-separated lines, one record per line, through the
 * ReadIrrSea update-or-add flow with the first field as the record name. SetData fills the name,
 * direction, depth, cutoff, stretch code, tolerance and iterations in that order and stops at the
 * first missing field, leaving later fields as they were in the copied or new record.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
    public class ReadIrrSeaBasic : ReadIrrSea, ICapImport
    {
        public const String INSTRUCTION = "IrregularWaveName  Direction(deg)  Depth(length)  Cutoff(length)  StretchCode  Tolerance  Iterations\r\n"
            + "  Examples:\r\n  D30H15T5 90.0  0.0  0.0  1  0.001 20 \r\n\r\n";

        public ReadIrrSeaBasic(String dataFileName) : base(dataFileName)
        {
        }

        public String GetInstruction()
        {
            return INSTRUCTION;
        }

        public String GetLabel()
        {
            return CapPropList.IEF_IRR_SEA_BASIC;
        }

        /// <summary>
        /// Checks only the name and direction, the two fields SetData reads on every row.
        /// </summary>
        protected override String MessageIfFirstDataLineIsNotGood(String[] rowDataStr)
        {
            if (rowDataStr.Length < 2)
            {
                return "Require at least two data fields.";
            }
            return null;
        }

        /// <summary>
        /// Rows with fewer than four fields, or no row at all, are reported as not good.
        /// </summary>
        protected override bool IsDataGood(String[] rowDataStr)
        {
            if (rowDataStr == null || rowDataStr.Length < 4 )
            {
                return false;
            }
            return true;
        }

        protected override bool Import(String[] rowDataStr)
        {
            // The first field doubles as the record name used for the database lookup.
            return Import(rowDataStr, rowDataStr[0]);
        }

        protected override String[] ProcessLine(String line)
        {
            return StringUtil.SplitBlank(line);
        }
        
        /// <summary>
        /// Every path that does not throw returns true, so the ReadIrrSea update flow always treats
        /// a row as an override and never superposes.
        /// </summary>
        protected override bool SetData(DrIrregularSea irrSea, String[] rowDataStr)
        {
            int n = rowDataStr.Length;

            irrSea.Name = rowDataStr[0];
            double dir0 = double.Parse(rowDataStr[1]);
            // The direction in degrees is turned into three components by
            // MathUtil.GetDirection3Components; depth and cutoff are converted with
            // Unit.ToDbLength.
            irrSea.Direction.Set(MathUtil.GetDirection3Components(dir0));
            if (n < 3) return true;
            irrSea.Depth = Unit.ToDbLength(rowDataStr[2]);

            if (n < 4) return true;
            irrSea.Cutoff = Unit.ToDbLength(rowDataStr[3]);

            if (n < 5) return true;
            irrSea.StretchCode = int.Parse(rowDataStr[4]);
            // The stretch code is clamped to 0 or 1, so an input of 3 is stored as 1 and -2 as 0.
            if (irrSea.StretchCode > 1)
            {
                irrSea.StretchCode = 1;
            }
            else if (irrSea.StretchCode < 0)
            {
                irrSea.StretchCode = 0;
            }
            if (n < 6) return true;
            irrSea.Tolerance = double.Parse(rowDataStr[5]);

            if (n < 7) return true;
            irrSea.Iterations = int.Parse(rowDataStr[6]);

            return true;
        }

        public override String GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        /// <summary>
        /// Sets input file.
        /// </summary>
        /// <param name="dataFile">data file</param>
        void ICapImport.SetDataFile(String dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
