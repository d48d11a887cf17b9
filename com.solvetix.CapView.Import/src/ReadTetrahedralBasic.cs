/*
 * Imports tetrahedron solid elements, one per whitespace-separated line, through the ReadSolid3D
 * flow. Each row holds the group, member name, material, output code and four node names, as
 * INSTRUCTION shows. This class supplies the element type for new groups and the four-node count
 * for the shared SetData0 layout.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using netDxf.Tables;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Import of Tetrahedron Solid 3D Elements
    /// </summary>
    public class ReadTetrahedralBasic : ReadSolid3D, ICapImport
	{
        /// <summary>
        /// Data input instruction
        /// /// </summary>
        public const String INSTRUCTION = "GrpName  MemName  MatName  Output  Node1  Node2  Node3  Node4\r\n\r\nExamples:\r\ns1 1001 solidMat1 1 101 102 103 104\r\ns1 1002 solidMat1 1 201 202 203 204";

        public ReadTetrahedralBasic(String dataFileName) : base(dataFileName)
		{	}
        public String GetInstruction()
        {
            return INSTRUCTION;
        }
        public String GetLabel()
        {
            return CapPropList.IEF_TETRAHEDRAL_BASIC;
        }

        protected override bool IsDataGood(String[] rowDataStr)
        {
            // Eight columns are required: group, member, material, output code and four nodes.
            return rowDataStr != null && (rowDataStr.Length >= 8);
        }

        protected override bool Import(string[] rowDataStr)
        {
            // 25 is the element type given to a group created for a new member.
            return base.Import(rowDataStr, GetMemberName(rowDataStr), 25);
        }

        protected override void SetData(DrSolid3DElem c, string[] rowDataStr)
        {
            // With four nodes, columns 4 to 7 become Nodes[0] to Nodes[3]; the first INSTRUCTION
            // example gives 101, 102, 103 and 104.
            base.SetData0(c, rowDataStr, 4);
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
