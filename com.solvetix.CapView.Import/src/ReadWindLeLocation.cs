/*
 * Imports the location of wind load elements, one whitespace-separated line each, through the
 * ReadWindLoadElement flow. SetData converts the three offset columns to database lengths for
 * CentLocation2RefNode. When a sixth column is present, it also sets the reference node after
 * checking that the node exists in DbScreen.Node.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Import of Wind Load Element - Location Data
    /// </summary>
    public class ReadWindLeLocation : ReadWindLoadElement, ICapImport
    {
        /// <summary>
        /// Data input instruction
        /// /// </summary>
        public const String INSTRUCTION = "GrpName  MemName  X2Ref  Y2Ref  Z2Ref RefNode\\r\\n\r\nExamples:\r\nwindLe\ts1 0.0 0.0 0.00";

        public ReadWindLeLocation(String dataFileName) : base(dataFileName)
		{	}
        public String GetInstruction()
        {
            return INSTRUCTION;
        }
        public String GetLabel()
        {
            return CapPropList.IEF_WINDLE_LOCATION; 
        }

        protected override bool IsDataGood(String[] rowDataStr)
        {
            // The required columns are the group, the member and three offsets; the reference node
            // is optional.
            return rowDataStr != null && (rowDataStr.Length >= 5);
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
            // Columns 2 to 4 are the X, Y and Z offsets, each converted with Unit.ToDbLength.
            wle.CentLocation2RefNode.X = Unit.ToDbLength(rowDataStr[2]);
            wle.CentLocation2RefNode.Y = Unit.ToDbLength(rowDataStr[3]);
            wle.CentLocation2RefNode.Z = Unit.ToDbLength(rowDataStr[4]);
            // With only five columns, as in the INSTRUCTION example, NodeRef keeps the value the
            // record already had.
            if (i > 5)
            {
                wle.NodeRef = rowDataStr[5];
                // An undefined node throws here, inside SetData, so Import exits before any
                // element record is deleted or added.
                if (!DbScreen.Node.IsValidKNodeName(wle.NodeRef))
                    throw new Exception("Undefined reference node: " + rowDataStr[5]);
            }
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
