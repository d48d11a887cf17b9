using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Manages the time history records (.thr files) of the project, user and program libraries.
    /// </summary>
    public class FrmTimeRecords : FrmTimeRecordManagement
    {
        public FrmTimeRecords()
        {
            Text = "Time History Records";
        }

        protected override string ExtensionName()
        {
            return DfTimeRecord.EXTENSION_THR;
        }

        protected override string LibraryName()
        {
            return DfTimeRecord.LIBRARY_THR;
        }

        protected override void Plot(string sourceFile)
        {
            new DfTimeRecord(sourceFile).Plot();
        }
    }
}
