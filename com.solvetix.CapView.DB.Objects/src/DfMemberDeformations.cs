/*
 * Holds twelve doubles per member in List, keyed by the group name with a dash followed by the
 * member name. The values are read from and written to the blank-separated project file
 * MemberDeformations.txt. Process clears List and calls the base Process, with overrides here for
 * splitting, checking and importing rows. Write first removes entries that are all zero or whose
 * member no longer exists, then writes a header and one row per remaining member.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMemberDeformations : Df
    {
        public const string DataFileName0 = "MemberDeformations.txt";

        public override string GetDataFileName()
        {
            return DataFileName0;
        }

        public override int WriteData()
        {
            Write();
            return List.Count;
        }

        /// <summary>
        /// Returns the number of entries loaded, or -1 when Process reports failure.
        /// </summary>
        public override int ReadData()
        {
            bool retval = Process();
            if (retval) {
                return List.Count;
            }

            return -1;
        }

        public DfMemberDeformations()
        {
        }

        public override bool Process()
        {
            DataFileName = ProjectUtil.GetFullName(DataFileName0);
            List.Clear();
            return base.Process();
        }

        /// <summary>
        /// Each row needs at least 6 fields: group, member and four values. Rows with 6 to 13
        /// fields still pass, leaving their later values unset by the file.
        /// </summary>
        protected override bool IsDataGood( string[] rowDataStr )
        {
            if (rowDataStr == null)
            {
                return false;
            }
            if (rowDataStr.Length < 6)
            {
                return false; //Error
            }
            return true;
        }

        protected override bool Import( string[] rowDataStr )
        {
            // The key is the group name with a dash followed by the member name. Write splits this
            // key back with GetGroupName and GetMemberName.
            string name = GroupBase.GetGroupNameWithDash(rowDataStr[0]) + rowDataStr[1];
            Double12D deformations = new Double12D();
            int order = rowDataStr.Length;
            // Filling stops at the row's last field. For example, 8 fields fill Data[0..5], and
            // any fields past 14 are ignored.
            for (int i = 0; i < 12; ++i)
            {
                if (order <= (i + 2))
                {
                    break;
                }
                // double.Parse uses the current culture and throws on text that is not a number.
                deformations.Data[i] = double.Parse(rowDataStr[2 + i]);
            }

            // When a name repeats, the first row wins and later rows are skipped.
            if (!List.Contains(name)) {
                List.Add(name, deformations);
            }
            return true; //No error
        }

        /// <summary>
        /// An existing name has its stored object updated through Set rather than replaced in List.
        /// </summary>
        public void ReplaceOrAdd( string name, Double12D deformations )
        {
            Double12D thisDefo = (Double12D) List[name];
            if (thisDefo == null) {
                List.Add(name, deformations);
            } else {
                thisDefo.Set(deformations);
            }
        }


        public override string[] Get( string name )
        {
            if (name == null) {
                return null;
            }
            Double12D defom = (Double12D) List[name];
            if (defom == null) {
                return null;
            }
            return defom.ToStrings();
        }

        /// <summary>
        /// Never returns null. A missing name yields a fresh Double12D that is not added to List,
        /// so changing it does not alter stored data.
        /// </summary>
        public Double12D GetDeformations( string name )
        {
            Double12D defom = (Double12D) List[name];
            if (defom == null) {
                defom = new Double12D();
            }
            return defom;
        }

        public void Delete( string name )
        {
            if (List.Contains(name)) {
                List.Remove(name);
            }
        }

        protected override string[] ProcessLine( string line )
        {
            return StringUtil.SplitBlank(line);
        }

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        private void CleanupZeroDeformations( DbGenericMember dbMember )
        {
            // The keys are copied first because entries are removed inside the loop. Enumerating
            // the live key list while removing would fail.
            ArrayList membersInList = new ArrayList(List.GetKeyList());
            foreach (string  name in membersInList)
            {
                if (((Double12D)List[name]).EqualZero() || !dbMember.Contains(name))
                {
                    List.Remove(name);
                }
            }
        }

        public void Write()
        {
            DbGenericMember dbMember = new DbGenericMember();
            DataFileName = ProjectUtil.GetFullName(DataFileName0);
            WriteData outFile = new WriteData(DataFileName, false);
            String[] varNames = new String[] { "//Group_Name", "Member_Name", "Rotation2I", "Rotation2J", "Rotation3I",
                                           "Rotation3J", "TorsionI", "TorsionJ", "AxialI", "AxialJ",
                                           "Shear2I", "Shear2J", "Shear3I", "Shear3J" };

            // This must run before data is sized, since the row count is List.Count after removal.
            CleanupZeroDeformations(dbMember);

            String[,] data = new String[List.Count, 14];
            int currentRow = 0;
            foreach (string name in List.GetKeyList())
            {
                Double12D deformations = (Double12D) List[name];
                data[currentRow, 0] = GroupBase.GetGroupName(name);
                data[currentRow, 1] = MemberUtil.GetMemberName(name);
                for (int i = 0; i < 12; ++i)
                {
                    data[currentRow, i + 2] = deformations.Data[i].ToString();
                }

                ++currentRow;

                // Each written member's record is fetched and then replaced with a copy of its
                // DrGenericMember.
                dbMember.Get(name);
                DrGenericMember dr = new DrGenericMember((DrGenericMember) dbMember.ODr);
                dbMember.Replace(dr);
            }
            String preComment = "//Member Deformations";
            // The header has 14 columns: group, member and the twelve values in Data order.
            outFile.WriteNow(varNames, data, varNames.Length, preComment, null, CapPropList.IEF_END);
        }
    }
}
