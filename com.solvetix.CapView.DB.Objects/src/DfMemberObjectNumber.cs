/*
 * Reads and writes SSModel.mon.txt, which pairs object numbers with member names for a load case.
 * The file is found in the current load case through LoadCaseUtil or in a given folder. Reading
 * resets the object number of every entity in twelve DbScreen element tables to -1. For each line
 * holding a number and a name, it assigns the number in the first table that accepts the name, and
 * returns how many lines matched. Writing takes the submodel's participating member list.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMemberObjectNumber : DfEntityObjectNumber
    {
        private const int VersionNumber = 0;
        public string DataFileName1 = "SSModel.mon.txt";

        protected override string GetDataFileFullName()
        {
            if (LoadCaseFolder == null) {
                return LoadCaseUtil.GetFullName(DataFileName1);
            }
            // With an explicit folder, the file name is joined to it with a backslash.
            return LoadCaseFolder + "\\" + DataFileName1;
        }

        public DfMemberObjectNumber()
        {
        }

        public DfMemberObjectNumber(string loadCaseFolder) : base(loadCaseFolder)
        {
        }

        protected override int GetVersionNumber()
        {
            return VersionNumber;
        }

        public void WriteToCurrentLoadCase( xSubModel subModel )
        {
            WriteToCurrentLoadCase(subModel.SubModelName, subModel.GetParticipatedMemberList());
        }

        public int ReadFromCurrentLoadCaseAndSetObjectNumbers()
        {
            bool opened = OpenFile(GetDataFileFullName());
            if (!opened)
            {
                return -1;
            }
            // The first line starts with the entity count. int.Parse throws if it is not an
            // integer, and the value is not compared with the lines found.
            string[] strs = GetNextLineDataInArray();
            if (strs.Length < 1) {
                return -1;
            }
            int entityCount = int.Parse(strs[0]);
            // The line after the count is read and not used as an entry.
            if (!GetNextLine(false))
            {
                return -1;
            }
            int foundEntityCount = 0;
            string line = CurrentLine;
            // Resetting first means any entity not listed in the file ends with -1.
            ResetAllEntitiesObjectNumberTo(-1);
            while (GetNextLine()) {
                strs = StringUtil.SplitBlank(CurrentLine);
                if ((strs != null) && (strs.Length > 1)) {
                    ++foundEntityCount;
                    int on = int.Parse(strs[0]);
                    string name = strs[1];
                    // Tables are tried in this order, and the search stops at the first Set that
                    // succeeds. A name in GenericMember is therefore never set in a later table.
                    // If no table matches, the increment is undone, so 5 lines with one unknown
                    // name give 4.
                    if (!Set(DbScreen.GenericMember, name, on) && !Set(DbScreen.GapElem, name, on) && !Set(DbScreen.PileElem, name, on) && !Set(DbScreen.QuadElem, name, on) && !Set(DbScreen.Solid3DElem, name, on) && !Set(DbScreen.CableElem, name, on) && !Set(DbScreen.WaveInDeckE, name, on) && !Set(DbScreen.WindLoadE, name, on) && !Set(DbScreen.LumpedNodeE, name, on) && !Set(DbScreen.FroudeKrylovWaveE, name, on) && !Set(DbScreen.DiffractionBasedWaveE, name, on) && !Set(DbScreen.SlipSlideE, name, on)) {
                        --foundEntityCount;
                    }
                }
            }
            CloseFile();

            return foundEntityCount;
        }

        private void ResetAllEntitiesObjectNumberTo( int on )
        {
            DbScreen.GenericMember.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.GapElem.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.PileElem.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.QuadElem.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.Solid3DElem.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.CableElem.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.WaveInDeckE.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.WindLoadE.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.LumpedNodeE.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.FroudeKrylovWaveE.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.DiffractionBasedWaveE.ResetAllEntitiesObjectNumberTo(on);
            DbScreen.SlipSlideE.ResetAllEntitiesObjectNumberTo(on);
        }
    }
}
