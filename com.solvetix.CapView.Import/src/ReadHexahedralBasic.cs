/*
 * Reads solid hexahedral element rows through the shared ReadSolid3D logic. This class supplies
 * only the column count, the instruction text, the label and the constants passed to Import and
 * SetData0.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// Read solid hexahedral basic element.
    /// </summary>
    public class ReadHexahedralBasic : ReadSolid3D, ICapImport
    {

        public const string INSTRUCTION = "GrpName  MemName  MatName  Output  Node1  Node2  Node3  Node4  Node5  Node6  Node7  Node8\r\n\r\nExamples:\r\ns1 1001 solidMat1 1 101 102 103 104 105 106 107 108\r\ns1 1002 solidMat1 1 201 202 203 204 205 206 207 208";

        public ReadHexahedralBasic(string dataFileName) : base(dataFileName)
        {
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_HEXAHEDRAL_BASIC;
        }

        /// <summary>
        /// Twelve fields are needed: group, member, material, output flag and eight node names.
        /// </summary>
        protected override bool IsDataGood(string[] rowDataStr)
        {
            return rowDataStr != null && rowDataStr.Length >= 12;
        }

        /// <summary>
        /// The member name from GetMemberName and the constant 24 are handed to the base Import.
        /// </summary>
        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, GetMemberName(rowDataStr), 24);
        }

        /// <summary>
        /// Delegates field filling to the base SetData0, passing 8.
        /// </summary>
        protected override void SetData(DrSolid3DElem c, string[] rowDataStr)
        {
            SetData0(c, rowDataStr, 8);
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
