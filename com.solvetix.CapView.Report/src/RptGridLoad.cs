using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptGridLoad : RptBase
    {
        /// <summary>
        /// Reads GridLoad.dat of the current load case. Nothing is written or opened if the binary
        /// read fails or the data check finds a problem. Otherwise the report goes to a new temp file,
        /// which is then opened for editing.
        /// </summary>
        public void Export()
        {
            string loadCaseName = LoadCaseUtil.GetLoadCaseNameOnly();
            FileGridLoadData fileGridLoadData = new FileGridLoadData(LoadCaseUtil.GetFullName("GridLoad.dat"));
            if (fileGridLoadData.ReadDataFromBinaryFile())
            {
                UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
                if (fileGridLoadData.CheckGridLoadData(unitSystem) == null)
                {
                    string fileName = TempFile.GetNextTempFileName();
                    WriteToTextFile textFile = new WriteToTextFile(fileName);
                    UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
                    fileGridLoadData.WriteDataToReportFile(textFile, loadCaseName, unit);
                    ProjectUtil.EditFile(fileName);
                }
            }
        }
    }
}
