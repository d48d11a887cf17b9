/*
 * Imports slip-slide elements from lines of blank-separated text, each holding a group name,
 * member name and slip node, such as ssg, 101 and 1001. ProcessLine splits each line, Import
 * passes it to the shared base Import keyed by member name, and SetData stores the member name and
 * the third column as the slip node.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
    public class ReadSlipSlideBasic : ReadSlipSlide, ICapImport
    {
        public const string INSTRUCTION = "GrpName  MemName  Node_1 \t\r\n\r\nExamples:\r\nssg\t101 1001"; // leave one tab space for blank

        public ReadSlipSlideBasic(string dataFileName)
            : base(dataFileName) { }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_SLIPSLIDE_BASICS;
        }

        override public string GetUnitLabel()
        {
            return GetNoUnitLabel();
        }

        protected override bool IsDataGood(string[] rowDataStr)
        {
            // Three columns are the minimum because SetData reads index 2.
            return rowDataStr != null && 3 <= rowDataStr.Length;
        }

        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, GetMemberName(rowDataStr));
        }

        protected override string[] ProcessLine(string line)
        {
            return StringUtil.SplitBlank(line);
        }

        override protected void SetData(DrSlipSlideElem ss, string[] rowDataStr)
        {
            ss.Name = GetMemberName(rowDataStr);
            ss.SlipNode = rowDataStr[2];

            //check
            if (!DbScreen.Node.Contains(ss.SlipNode))
            {
                // A node missing from DbScreen.Node aborts the row with an exception, so the
                // element is neither compared nor stored.
                throw new Exception("Slip Node Not Found: " + ss.SlipNode);
            }
        }

        public override string GetFirstBadDataLine()
        {
            return ("No data check is implemented.");
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
