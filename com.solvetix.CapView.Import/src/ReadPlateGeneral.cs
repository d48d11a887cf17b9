/*
 * Imports the basic plate element definition from blank-separated rows: material name, thickness,
 * shear factor, output code and a counted node list. The per-member import runs through the
 * inherited Import(rowDataStr, name). SetData reads fixed token positions, fills the node slots up
 * to the stated count and throws if a node is not found in DbScreen.Node.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    public class ReadPlateGeneral : ReadPlate, ICapImport
    {
        public const string INSTRUCTION = "GrpName  MemName  MatName  Thickness  ShearFactor  Output  NoOfNodes  Node1  Node2  Node3 ..."
                                  + "\r\n\r\nExamples:\r\np1 1001 plateMat1 1.0 1.0 0 3 101 102 103\r\np1 1002 plateMat1 1.0 1.0 0 4 101 102 103 104";
        
        public ReadPlateGeneral(string dataFileName) : base(dataFileName) { }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_PLATE_BASIC;
        }

        protected override bool IsDataGood(string[] rowDataStr)
        {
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
            int length = rowDataStr.Length;

            c.Name = GetMemberName(rowDataStr);
            c.MatName = rowDataStr[2];			            
            // Thickness goes through the unit converter, while the shear factor and output code
            // are parsed as plain numbers.
            c.Thickness = Unit.ToDbLength(rowDataStr[3]);
            c.ShearFactor=double.Parse(rowDataStr[4]);
            c.OutputCode = int.Parse(rowDataStr[5]);

            int nodeCount = 0;
            // Without a count token no nodes are read, and the cleanup loop below then clears all
            // eight slots.
            if(length > 6) nodeCount = int.Parse(rowDataStr[6]);

            // Node names start at token 7. For "p1 1002 plateMat1 1.0 1.0 0 4 101 102 103 104" the
            // count 4 reads tokens 7 to 10.
            int j = 7;
            int i = 0;
            for(i=0; i<nodeCount; i++)
            {
                // A row shorter than its stated count stops early, and i then holds the number of
                // nodes actually stored.
                if(length <= j) break;
                c.Nodes[i] = rowDataStr[j];
                // An empty token also ends the list; its slot is cleared by the loop that follows.
                if(c.Nodes[i] == null || c.Nodes[i].Length == 0) break;
                if(!DbScreen.Node.Contains(c.Nodes[i]))
                    throw new Exception("Structure Connection Node: " + c.Nodes[i]);
                j++;
            }
            // The slots after the last stored node are cleared, so nodes from a prior definition
            // do not linger.
            for(int k=i; k<8;k++)
                c.Nodes[k] = null;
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
