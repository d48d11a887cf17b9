/*
 * Stores twelve moment and shear values per member in List, keyed by the group name with a dash
 * followed by the member name. The values are read from and written to the blank-separated project
 * file MemberMoments.txt. Reading clears List and delegates to the base Process, which uses the
 * row overrides below. Writing prunes entries that are all zero or belong to members absent from
 * DbGenericMember, then emits a header and one row per member.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMemberMoments : Df
    {
        public const string DataFileName0 = "MemberMoments.txt";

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
        /// Returns the entry count after loading, or -1 if Process fails.
        /// </summary>
        public override int ReadData()
        {
            bool retval = Process();
            if (retval) {
                return List.Count;
            }

            return -1;
        }

        public DfMemberMoments()
        {
        }

        public override bool Process()
        {
            DataFileName = ProjectUtil.GetFullName(DataFileName0);
            List.Clear();
            return base.Process();
        }

        /// <summary>
        /// A row is accepted with 6 or more fields: group, member and at least four values. Shorter
        /// rows are rejected.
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
            // The key is built as the group name with a dash followed by the member name. Write
            // recovers both parts with GetGroupName and GetMemberName.
            string name = GroupBase.GetGroupNameWithDash(rowDataStr[0]) + rowDataStr[1];
            Double12D moments = new Double12D();
            int order = rowDataStr.Length;
            // The loop ends at the row's last field, so a 10-field row fills Data[0..7]. Fields
            // beyond the fourteenth are not read.
            for (int i = 0; i < 12; ++i)
            {
                if (order <= (i + 2))
                {
                    break;
                }
                // Parsing follows the current culture and throws on text that is not a number.
                moments.Data[i] = double.Parse(rowDataStr[2 + i]);
            }

            // For duplicate names, the first row is kept.
            if (!List.Contains(name)) {
                List.Add(name, moments);
            }
            return true; //No error
        }

        /// <summary>
        /// A known name is updated in place through Set. Only unknown names add a new entry.
        /// </summary>
        public void ReplaceOrAdd( string name, Double12D moments )
        {
            Double12D thisMoment = (Double12D) List[name];
            if (thisMoment == null) {
                List.Add(name, moments);
            } else {
                thisMoment.Set(moments);
            }
        }


        public override string[] Get( string name )
        {
            if (name == null) {
                return null;
            }
            Double12D moment = (Double12D) List[name];
            if (moment == null) {
                return null;
            }
            return moment.ToStrings();
        }

        /// <summary>
        /// A missing name returns a new, unstored Double12D instead of null.
        /// </summary>
        public Double12D GetMoments( string name )
        {
            Double12D moment = (Double12D) List[name];
            if (moment == null) {
                moment = new Double12D();
            }
            return moment;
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

        private void CleanupZeroMoment( DbGenericMember dbMember )
        {
            // Keys are snapshotted so that entries can be removed while the loop runs.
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
            String[] varNames = new String[] { "//Group_Name", "Member_Name", "Moment2I", "Moment2J", "Moment3I",
                                           "Moment3J", "TorsionI", "TorsionJ", "AxialI", "AxialJ",
                                           "Shear2I", "Shear2J", "Shear3I", "Shear3J" };

            // Pruning comes before the data array is sized, so the row count equals the entries
            // that remain.
            CleanupZeroMoment(dbMember);

            String[,] data = new String[List.Count, 14];
            int currentRow = 0;
            foreach (string name in List.GetKeyList())
            {
                Double12D moments = (Double12D) List[name];
                data[currentRow, 0] = GroupBase.GetGroupName(name);
                data[currentRow, 1] = MemberUtil.GetMemberName(name);
                for (int i = 0; i < 12; ++i)
                {
                    data[currentRow, i + 2] = moments.Data[i].ToString();
                }

                ++currentRow;

                // After its row is built, each member's record is re-fetched and replaced with a
                // copy of its DrGenericMember.
                dbMember.Get(name);
                DrGenericMember dr = new DrGenericMember((DrGenericMember) dbMember.ODr);
                dbMember.Replace(dr);
            }
            String preComment = "//Member Moments and Shears";
            // There are 14 columns: group, member, then the twelve values in Data order.
            outFile.WriteNow(varNames, data, varNames.Length, preComment, null, CapPropList.IEF_END);
        }
    }
}
