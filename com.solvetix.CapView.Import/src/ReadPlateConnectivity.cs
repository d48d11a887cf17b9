/*
 * Imports plate element connectivity from blank-separated rows, each holding a group name, a
 * member name and then node names, and writes the nodes into a DrQuadElem. The per-member import
 * runs through the inherited Import(rowDataStr, name). This class supplies the row split, the
 * token-count check and SetData, which maps tokens onto node slots and throws on any node not
 * found in DbScreen.Node.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    public class ReadPlateConnectivity : ReadPlate, ICapImport
    {
        public const string INSTRUCTION = "GrpName  MemName  Node1  Node2  Node3 ...\t "
            + "\r\n\r\nExamples:\r\np1 1001 101 102 103\r\np1 1002 101 102 103 104";

        public ReadPlateConnectivity(string dataFileName) : base(dataFileName) { }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_PLATE_CONNECTIVITY;
        }

        public override string GetUnitLabel()
        {
            return GetNoUnitLabel();
        }

        protected override bool IsDataGood(string[] rowDataStr)
        {
            // Five tokens means the group, the member and at least three node names.
            if (rowDataStr == null || rowDataStr.Length < 5) return false;            
            return true;
        }

        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, GetMemberName(rowDataStr));
        }

        protected override string[] ProcessLine(string line)
        {
            return StringUtil.SplitBlank(line);
        }

        protected override void SetData(DrQuadElem c, string[] rowDataStr)
        {
            c.Name = GetMemberName(rowDataStr);
            // All eight slots are cleared first, so nodes from an earlier definition do not
            // survive when the row lists fewer.
            for(int i=0; i< 8;i++)
                c.Nodes[i] = null;

            // The node count is the number of tokens after the two names, capped at eight; for "p1
            // 1002 101 102 103 104" it is 6 - 2 = 4, which fills Nodes[0] to Nodes[3].
            int length = rowDataStr.Length - 2;
            if(length > 8) length = 8;

            for(int i=0; i<length; i++)
            {
                // The first two tokens are group and member name, skip them
                int j = i+2;
                // An empty token ends the node list early, and the slots after it stay null.
                if(rowDataStr[j] == null || rowDataStr[j].Length == 0) break;
                c.Nodes[i] = rowDataStr[j];
                // An unknown node aborts the row with an exception, and the slots already filled
                // keep their new values.
                if(!DbScreen.Node.Contains(c.Nodes[i]))
                    throw new Exception("Structure Connection Node: " + c.Nodes[i]);
            }
        }

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }

    }
}
