/*
 * Builds a list of DfMacroForceDispRec records from a text file. Each line is split into fields by
 * ProcessLine, must have exactly six fields, and is parsed into a record. The record is
 * range-checked and compared against the records already accepted before being added to DataList.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Forms
{
    public class ReadDynRecordAssign : ReadTextFile
    {
        /// <summary>
        /// Accepted records in import order; later rows are checked against these for duplicates.
        /// </summary>
        public ArrayList DataList = new ArrayList();
        public ReadDynRecordAssign(string dataFileName) : base(dataFileName) { }
        /// <summary>
        /// Null rows and rows with other than six fields are rejected.
        /// </summary>
        protected override bool IsDataGood(string[] rowDataStr)
        {
            return rowDataStr != null && rowDataStr.Length == 6;
        }
        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, rowDataStr[0]);
        }
        protected override string[] ProcessLine(string line) { return StringUtil.SplitBlank(line); }
        /// <summary>
        /// Field order is node, DOF, tr, record name, record number, scale factor. The DOF is
        /// stored as a char code, so "3" becomes (char)3, not '3'. A non-numeric field makes Parse
        /// throw out of Import.
        /// </summary>
        protected void SetData(DfMacroForceDispRec m,string[] rowDataStr)
        {
            m.nodl = rowDataStr[0];
            m.kdir = (char) int.Parse(rowDataStr[1]);
            m.tr = double.Parse(rowDataStr[2]);
            m.RecordName = rowDataStr[3];
            m.RecordNumber = int.Parse(rowDataStr[4]);
            m.sfac = double.Parse(rowDataStr[5]);
        }

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }
        /// <summary>
        /// Returns a message for the first rule that fails, or null if the record passes.
        /// </summary>
        private string CheckData(DfMacroForceDispRec m) {
            if (m.RecordNumber < 1) return "The record number, " + m.RecordNumber + ", shall be greater than 0.";
            if (m.kdir < 1 || m.kdir > 6) return "The DOF, " + (int)m.kdir + ", shall be between 1 and 6.";

            return null;
        }

        protected bool Import(string[] rowDataStr, string name)
        {
            if (!IsDataGood(rowDataStr))
            {
                return false;
            }
            DfMacroForceDispRec m = new DfMacroForceDispRec();
            SetData(m, rowDataStr);
            string check = CheckData(m);
            if (check != null)
            {
                // A bad value only skips this row after showing the message.
                MessageBox.Show(check, "Skip Bad Data");
                return false;
            }
            //Check if there is another with only except sfac.
            foreach (DfMacroForceDispRec me in DataList)
            {
                // Unlike a bad value, a record that differs from an existing one only in sfac
                // aborts the whole import by throwing. Records added earlier stay in DataList.
                if (me.EqualDExceptSFAC(m))
                {
                    throw new Exception("The import process is aborted because the record to import has the same data with an exisitng one except its scale factor.");
                }
            }

            DataList.Add(m);
            return true;
        }
    }
}
