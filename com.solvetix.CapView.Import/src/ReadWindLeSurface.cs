/*
 * Imports wind load element surface data through the ReadWindLoadElement flow. SetData maps the
 * surface and area keywords to 0/1 codes. It then reads three size values in area or length units
 * depending on the area code. The shape factor and angle are taken only when their columns are
 * present.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Import of Wind Load Element - Surface Data
    /// </summary>
    public class ReadWindLeSurface : ReadWindLoadElement, ICapImport
    {
        /// <summary>
        /// Data input instruction
        /// /// </summary>
        public const String INSTRUCTION = "GrpName  MemName  SurfaceType Area/Block  AreaX/Length  AreaY/Width  AreaZ/Height  ShapeFactor  Angle(deg)\t\r\n\r\nExamples:\r\nwindLe\ts1 Flat Area -10.0 - 5.0 0.0 1.0 0.0";

        public ReadWindLeSurface(String dataFileName) : base(dataFileName)
		{	}
        public String GetInstruction()
        {
            return INSTRUCTION;
        }
        public String GetLabel()
        {
            return CapPropList.IEF_WINDLE_SURFACE;
        }

        protected override bool IsDataGood(String[] rowDataStr)
        {
            // The required columns are the group, the member, two keywords and three sizes; the
            // shape factor and angle are optional.
            return rowDataStr != null && (rowDataStr.Length >= 7);
        }

        protected override bool Import(string[] rowDataStr)
        {
            return base.Import(rowDataStr, GetMemberName(rowDataStr));
        }

        protected override String[] ProcessLine(String line)
        {
            return line.SplitBlank();
        }

        protected override void SetData(DrWindLoadElem wle, String[] rowDataStr)
        {
            int i = rowDataStr.Length;

            wle.Name = GetMemberName(rowDataStr);
            // Keywords compare case-insensitively through ToUpper. FLAT gives SurfaceType 0 and
            // any other word gives 1; AREA gives AreaType 0 and any other word gives 1.
            wle.SurfaceType = !rowDataStr[2].ToUpper().Equals("FLAT") ? 1 : 0;
            wle.AreaType = !rowDataStr[3].ToUpper().Equals("AREA") ? 1 : 0;
            // AreaType 0 reads the three values as areas, otherwise they are read as lengths. For
            // example, "g m1 Curved Block 2 3 4" gives SurfaceType 1, AreaType 1 and BlockSize
            // lengths of 2, 3 and 4.
            if (wle.AreaType == 0)
            {              
                wle.BlockSize.X = Unit.ToDbArea(rowDataStr[4]);
                wle.BlockSize.Y = Unit.ToDbArea(rowDataStr[5]);
                wle.BlockSize.Z = Unit.ToDbArea(rowDataStr[6]);
            }
            else
            {
                wle.BlockSize.X = Unit.ToDbLength(rowDataStr[4]);
                wle.BlockSize.Y = Unit.ToDbLength(rowDataStr[5]);
                wle.BlockSize.Z = Unit.ToDbLength(rowDataStr[6]);
            }
            // Columns 7 and 8 are optional; when they are missing, ShapeFactor and ThetaInDegFromX
            // keep the values already on the record.
            if (i > 7)
                wle.ShapeFactor = rowDataStr[7].ToDouble();
            if (i > 8)
                wle.ThetaInDegFromX = rowDataStr[8].ToDouble();
        }

        public override String GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
