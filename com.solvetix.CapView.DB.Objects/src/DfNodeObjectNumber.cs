/*
 * Reads and writes SSModel.non.txt, which maps node names to object numbers for a load case.
 * Writing takes the submodel's participating nodes. Reading resets every node's object number to
 * 0, sets numbers from lines holding a number and a name, and counts only the names DbScreen.Node
 * accepts.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfNodeObjectNumber : DfEntityObjectNumber
    {
        private const int VersionNumber = 0;
        public string DataFileName1 = "SSModel.non.txt";

        protected override string GetDataFileFullName()
        {
            if (LoadCaseFolder == null) {
                return LoadCaseUtil.GetFullName(DataFileName1);
            }
            // A given folder is joined to the file name with a backslash.
            return LoadCaseFolder + "\\" + DataFileName1;
        }

        public DfNodeObjectNumber()
        {
        }

        public DfNodeObjectNumber(string loadCaseFolder) : base(loadCaseFolder)
        {
        }

        protected override int GetVersionNumber()
        {
            return VersionNumber;
        }


        public void WriteToCurrentLoadCase( xSubModel subModel )
        {
            WriteToCurrentLoadCase(subModel.SubModelName, subModel.GetParticipatedNodeList());
        }

        public int ReadFromCurrentLoadCaseAndSetObjectNumbers()
        {
            bool opened = OpenFile(GetDataFileFullName());
            if (!opened)
            {
                return -1;
            }
            // The count on the first line is parsed, and int.Parse throws if it is not an integer.
            // The line after it is skipped.
            string[] strs = GetNextLineDataInArray();
            if (strs.Length < 1) {
                return -1;
            }
            int entityCount = int.Parse(strs[0]);
            if (!GetNextLine(false))
            {
                return -1;
            }
            int foundEntityCount = 0;
            string line = CurrentLine;
            // Nodes absent from the file keep 0, unlike members, which are reset to -1.
            DbScreen.Node.ResetAllEntitiesObjectNumberTo(0);
            while (GetNextLine()) {
                strs = StringUtil.SplitBlank(CurrentLine);
                if ((strs != null) && (strs.Length > 1)) {
                    int on = int.Parse(strs[0]);
                    string name = strs[1];
                    // Only lines whose name Set accepts are counted. Unknown names are skipped
                    // silently.
                    if (Set(DbScreen.Node, name, on)) {
                        ++foundEntityCount;
                    }
                }
            }
            CloseFile();
            return foundEntityCount;
        }
    }
}
