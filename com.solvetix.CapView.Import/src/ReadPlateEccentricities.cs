/*
 * Imports plate eccentricities from blank-separated rows, each holding a group name, a member name
 * and then X, Y, Z offsets node by node. The per-member import runs through the inherited
 * Import(rowDataStr, name). This class only splits the row, checks its token count and passes the
 * offsets to the element in SetData.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    public class ReadPlateEccentricities : ReadPlate, ICapImport
    {
        public const string INSTRUCTION = "GrpName  MemName  "
                                        + "Node1.X  Node1.Y  Node1.Z  Node2.X  Node2.Y  Node2.Z  Node3.X  Node3.Y  Node3.Z  Node4.X  Node4.Y  Node4.Z"
                                        + "\r\n\r\nExamples:\r\np1 1001 0.1 0.2 0.3\r\np1 1002 0.1 0.2 0.3 0.0 0.0 0.0 0.4 0.5 0.6 1.1 1.2 1.3";

        public ReadPlateEccentricities(string dataFileName) : base(dataFileName) { }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_PLATE_ECCENTRICITIES;
        }

        public override string GetUnitLabel()
        {
            return GetNoUnitLabel();
        }
        
        protected override bool IsDataGood(string[] rowDataStr)
        {
            // Three tokens is the two names plus at least one value, so a row may give fewer
            // offsets than four full nodes, as the first example shows.
            if (rowDataStr == null || rowDataStr.Length < 3) return false;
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

        protected override void SetData(DrQuadElem qe, string[] rowDataStr)
        {
            qe.Name = GetMemberName(rowDataStr);
            // The offsets start at token 2, after the group and member names, and Unit is passed
            // along so the element does the conversion.
            qe.EccentricitiesSet(rowDataStr, 2, Unit);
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
