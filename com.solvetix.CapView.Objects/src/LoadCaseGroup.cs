/*
 * Maps load-case names to Int2D number pairs in a SortedList and copies or compares whole maps.
 * Set clears the map and refills it with new Int2D copies, so the two groups share no pairs, and
 * it leaves DataFileFormatVersion unchanged. SetDefaults clears the map and restores the latest
 * format version. EqualD checks the counts, then looks up each key in the other map and compares
 * its pair.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class LoadCaseGroup : CapObject
    {
        public const int LatestDataFormatVersion = 1;
        public int DataFileFormatVersion = LatestDataFormatVersion;

        //The KEY is LoadCaseName and the value is dynamic lc number, and static lc number
        public SortedList LoadCases = new SortedList(); 

        //Load Cases and their Number values( 1 or 2 dynamic load cases and 1 or 2 static load cases)

        #region Constructor
        public LoadCaseGroup()
        {
        }

        #region ISet members
        public LoadCaseGroup(LoadCaseGroup lg)
        {
            Set(lg);
        }

        public void Set(LoadCaseGroup lg)
        {
            LoadCases.Clear();
            // SortedList.Add throws on a duplicate key, but the keys come from another SortedList
            // and the map was just cleared, so each key is new.
            foreach (string key in lg.LoadCases.GetKeyList())
            {
                LoadCases.Add(key, new Int2D((Int2D)lg.LoadCases[key]));
            }
        }

        public void SetDefaults()
        {
            LoadCases.Clear();
            DataFileFormatVersion = LatestDataFormatVersion;
        }

        public bool EqualD(LoadCaseGroup lg)
        {
            if (LoadCases.Count != lg.LoadCases.Count) return false;
            if (!EqualD(lg.LoadCases)) return false;
            return true;
        }

        public bool EqualD(SortedList loadCases)
        {
            if (LoadCases.Count != loadCases.Count) return false;
            foreach (string key in LoadCases.GetKeyList())
            {
                // Because the counts match, finding each key of this map in the other proves both
                // hold the same key set.
                if (!loadCases.Contains(key)) return false;
                if (!((Int2D)LoadCases[key]).Equals((Int2D)loadCases[key])) return false;
            }
            return true;
        }
        #endregion
        #endregion
    }
}
