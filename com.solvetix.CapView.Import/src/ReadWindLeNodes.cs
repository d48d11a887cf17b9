/*
 * Imports the structural node list of wind load elements through the ReadWindLoadElement flow.
 * SetData copies every column from the third onward into StructuralNodes, in order. It throws on
 * any node name not defined in DbScreen.Node.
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
    /// Import of Wind Load Element
    /// </summary>
    public class ReadWindLeNodes : ReadWindLoadElement, ICapImport
    {
        /// <summary>
        /// Data input instruction
        /// /// </summary>
        public const String INSTRUCTION = "GrpName  MemName  Node1  Node2  Node3  Node4  Node5  Node6  Node7  Node8\\r\\n\r\nExamples:\r\nwindLe\ts1 1001  1002 1003  1004";

        public ReadWindLeNodes(String dataFileName) : base(dataFileName)
		{	}
        public String GetInstruction()
        {
            return INSTRUCTION;
        }
        public String GetLabel()
        {
            return CapPropList.IEF_WINDLE_NODES; 
        }

        public override string GetUnitLabel()
        {
            // Node names carry no units, so the no-unit label is reported.
            return GetNoUnitLabel();
        }

        protected override bool IsDataGood(String[] rowDataStr)
        {
            // A row needs the group, the member and at least one node.
            return rowDataStr != null && (rowDataStr.Length >= 3);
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
            int j = rowDataStr.Length;

            wle.Name = GetMemberName(rowDataStr);
            // Column i goes to StructuralNodes[i - 2]. The INSTRUCTION example has six columns, so
            // slots 0 to 3 receive 1001 to 1004 and no later slot is written.
            for (int i = 2; j > i; i++)
            {
                wle.StructuralNodes[i - 2] = rowDataStr[i];
                // Each node is checked after it is stored. The first undefined one throws, and
                // Import exits before the element is deleted or added.
                if (!DbScreen.Node.IsValidKNodeName(rowDataStr[i]))
                    throw new Exception("Undefined node: " + rowDataStr[i]);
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
