/*
 * Keeps gap sizes between pairs of members as MembersGapSize entries in an ordered list, loaded
 * from and saved to a text file in the project folder. ReadData calls Process, which resolves the
 * path and clears the list before the base reader hands each row to IsDataGood and Import. Import
 * sends every row through Replace, so loading applies the same member checks, message boxes and
 * confirmation prompts as an interactive edit. Lookups and deletions find pairs by a linear search
 * through GetInbdex. WriteData writes the list back in its current order, one row per pair.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Gap sizes between pairs of braces, one row per pair, stored in a list whose order matches
    /// file order.
    /// </summary>
    public class DfMembersGapSizes : ReadAsciiFlexibleFormat, IDxArrayList, IDxNoList
    {
        public const string DataFileName0 = "MembersGapSizes.txt";
        /// <summary>
        /// Public and swappable through SetList, which stores the caller's reference without
        /// copying, so the caller and this object then share one list.
        /// </summary>
        public ArrayList List = new ArrayList();
        public bool IsDataChanged;

        public string GetDataFileName()
        {
            return DataFileName0;
        }

        public ArrayList GetList()
        {
            return this.List;
        }

        public void SetList( ArrayList list )
        {
            this.List = list;
        }

        public void ShowAllRecords()
        {
        }

        public string GetNameListString( string separator )
        {
            return null;
        }

        public void SetIsDataChanged( bool flag )
        {
            // Stores the flag only when it changes.
            if (flag != this.IsDataChanged)
            {
                this.IsDataChanged = flag;
            }
        }

        public DfMembersGapSizes()
        {
        }

        /// <summary>
        /// Compares in order, so the same pairs in another order are reported as different.
        /// </summary>
        public bool IsTheSame( ArrayList list )
        {
            // Lists of different lengths differ at once; otherwise entries are compared pairwise
            // by position with EqualD.
            if (List.Count != list.Count) {
                return false;
            }
            for (int i = 0; i < List.Count; ++i) {
                MembersGapSize mgs1 = (MembersGapSize) List[i];
                MembersGapSize mgs2 = (MembersGapSize) list[i];
                if (!mgs1.EqualD(mgs2)) {
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Deep copy: each entry is cloned, so editing the copy leaves the source unchanged.
        /// </summary>
        public DfMembersGapSizes( DfMembersGapSizes dMGS )
        {
            List.Clear();
            foreach (MembersGapSize mgs in dMGS.List) {
                List.Add(new MembersGapSize(mgs));
            }
        }

        public bool GetIsDataChanged()
        {
            return IsDataChanged;
        }

        public int WriteData()
        {
            Write();
            return List.Count;
        }

        public int ReadData()
        {
            // -1 marks a failed read, so it can be told apart from 0, a file read that held no
            // rows.
            bool retval = Process();
            if (retval) {
                return List.Count;
            }

            return -1;
        }


        public override bool Process()
        {
            // The path is resolved again on each read through ProjectUtil.
            DataFileName = ProjectUtil.GetFullName(DataFileName0);
            // Clearing first means the file's rows replace, rather than add to, what is in memory,
            // since Import appends through Replace.
            List.Clear();
            return base.Process();
        }

        protected override bool IsDataGood( string[] rowDataStr )
        {
            if (rowDataStr == null) {
                return false;
            }
            // Needs two brace names and a gap size.
            if (rowDataStr.Length < 3) {
                return false; //Error
            }
            return true;
        }

        protected override bool Import( string[] rowDataStr )
        {
            // A null or empty row fails here instead of throwing on the index access below.
            if ((rowDataStr == null ? 0 : rowDataStr.Length) == 0) {
                return false;
            }
            // Goes through Replace, so rows with unknown or identical members are skipped with a
            // message box, and duplicate pairs ask the user for confirmation.
            Replace(rowDataStr[0], rowDataStr[1], double.Parse(rowDataStr[2]));
            return true;
        }

        public int GetInbdex( string brace1Name, string brace2Name )
        {
            // Returns the first matching entry's index, or -1 when no entry matches the pair.
            for (int i = 0; i < List.Count; ++i) {
                if (((MembersGapSize) List[i]).IsTheSame(brace1Name, brace2Name)) {
                    return i;
                }
            }

            return -1;
        }

        public ArrayList GetIdxList( string braceName )
        {
            ArrayList idxList = new ArrayList();
            // Indexes are collected in ascending order, which Delete(string) relies on when it
            // removes from the back.
            for (int i = 0; i < List.Count; ++i) {
                if (((MembersGapSize) List[i]).IsAssociatedWith(braceName)) {
                    idxList.Add(i);
                }
            }
            return idxList;
        }

        /// <summary>
        /// Returns the index of the new or changed entry, or -1 if it was rejected, unchanged or
        /// declined.
        /// </summary>
        public int Replace( string brace1Name, string brace2Name, double gapSize )
        {
            // Each failed check shows a message box and returns -1 without touching the list.
            if (!DbScreen.GenericMember.Contains(brace1Name)) {
                MessageBox.Show("Error! Member " + brace1Name + " does not exist.");
                return -1;
            }
            if (!DbScreen.GenericMember.Contains(brace2Name)) {
                MessageBox.Show("Error! Member " + brace2Name + " does not exist.");
                return -1;
            }
            if (brace1Name.Equals(brace2Name)) {
                MessageBox.Show("Error! Two member names are identical to be " + brace2Name + ".");
                return -1;
            }
            int index = GetInbdex(brace1Name, brace2Name);
            if (index < 0) {
                // A new pair goes at the end, so with 3 entries it lands at index 3, and that
                // index is returned.
                List.Add(new MembersGapSize(brace1Name, brace2Name, gapSize));
                return List.Count - 1;
            }
            MembersGapSize mgs = (MembersGapSize) List[index];
            // A value equal at display precision counts as no change, so no prompt is shown.
            if (ObjectUtil.EqualUnderDisplay(mgs.GapSize, gapSize)) {
                return -1;
            }
            DialogResult dr = MessageUtil.Confirmation("Replace the gapSize between " + brace1Name + " and " + brace2Name + "?");
            // Any result other than Yes keeps the old gap size and returns -1.
            if (!DialogResult.Yes.Equals(dr)) {
                return -1;
            }
            // Updates the stored object in place, so anyone already holding this MembersGapSize
            // sees the new gap.
            mgs.GapSize = gapSize;
            return index;
        }

        public MembersGapSize Get( int idx )
        {
            // Out-of-range indexes return null instead of throwing.
            if ((idx < 0) || (idx >= List.Count)) {
                return null;
            }
            return (MembersGapSize) List[idx];
        }

        public MembersGapSize Get( string brace1Name, string brace2Name )
        {
            int index = GetInbdex(brace1Name, brace2Name);
            if (index < 0) {
                return null;
            }
            return (MembersGapSize) List[index];
        }

        public void Delete( string brace1Name, string brace2Name )
        {
            int index = GetInbdex(brace1Name, brace2Name);
            if (index > -1) {
                // Removes one entry; every later entry shifts down by one index.
                List.RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes from the highest index down so that earlier indexes stay valid.
        /// </summary>
        public void Delete( string braceName )
        {
            ArrayList idxList = GetIdxList(braceName);
            for (int i = idxList.Count - 1; i >= 0 ; --i) {
                List.RemoveAt((int) idxList[i]);
            }
        }

        protected override string[] ProcessLine( string line )
        {
            // StringUtil.SplitBlank turns each line into its columns; columns 0, 1 and 2 are read
            // as the two names and the gap.
            return StringUtil.SplitBlank(line);
        }

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        public void Write()
        {
            DataFileName = ProjectUtil.GetFullName(DataFileName0);
            WriteData outFile = new WriteData(DataFileName, false);
            String[] varNames = new String[] { "//BraceAName", "BraceBName", "GapSize" };
            // Rows follow list order, so a later read rebuilds the same order, which IsTheSame
            // depends on.
            String[,] data = new String[List.Count, 3];
            int currentRow = 0;
            foreach (MembersGapSize mgs in List) {
                data[currentRow, 0] = mgs.BraceAName;
                data[currentRow, 1] = mgs.BraceBName;
                // ToString here and double.Parse in Import both use the current culture for the
                // number format.
                data[currentRow, 2] = mgs.GapSize.ToString();
                ++currentRow;
            }
            String preComment = "//Member Gap Sizes (in ft)";
            outFile.WriteNow(varNames, data, varNames.Length, preComment, null, null);
        }
    }
}
