/*
 * Holds two integer options for RISA import and converts them to and from a comma-separated
 * string. SetOptions parses that string, with SplitMemberByMidNodes first and XBrace second, and
 * ToString writes them in the same order. Read and the Save methods pass this string through the
 * RISA_IMPORT_OPTIONS property.
 */
using System;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// RISA import options
    /// </summary>
    public class RisaImportOptions
    {
        public int XBrace;
        public int SplitMemberByMidNodes = 1;

        public RisaImportOptions()
        {
            SetDefaults();
        }
        /// <summary>
        /// Passing true loads the options from preferences; passing false uses the defaults.
        /// </summary>
        public RisaImportOptions(bool read)
        {
            if (read)
                Read();
            else
                SetDefaults();
        }
        /// <summary>
        /// Copies both fields from d, which must not be null.
        /// </summary>
        public RisaImportOptions(RisaImportOptions d)
        {
            Set(d);
        }
        /// <summary>
        /// Load options from the preference datafile.
        /// </summary>
        public void Read()
        {
            SetOptions(GS.GetString(CapPropList.RISA_IMPORT_OPTIONS));
        }
        /// <summary>
        /// Update contents to match those of the input options.
        /// </summary>
        /// <param name="d"></param>
        public void Set(RisaImportOptions d)
        {
            SplitMemberByMidNodes = d.SplitMemberByMidNodes;
            XBrace = d.XBrace;
        }

        public void SetDefaults()
        {
            SplitMemberByMidNodes = 1;
            XBrace = 0;
        }
        public Boolean EqualD(RisaImportOptions d)
        {
            // Returns true only when both fields match.
            if (XBrace != d.XBrace || SplitMemberByMidNodes != d.SplitMemberByMidNodes)
                return false;
            return true;
        }
        /// <summary>
        /// Set the values based on an assembled string.
        /// </summary>
        /// <param name="options"></param>
        public void SetOptions(String options)
        {
            // Defaults are set first, so missing trailing fields keep them. For example, "" gives
            // 1 and 0, "0" gives SplitMemberByMidNodes 0 and XBrace 0, and "0,2" gives 0 and 2. A
            // non-integer field makes int.Parse throw.
            SetDefaults();
            if (options == null || options.Length == 0)
                return;
            String[] tt = options.Split(new char[] { ',' });
            int nt = tt == null ? 0 : tt.Length;
            if (nt <= 0)
                return;
            SplitMemberByMidNodes = int.Parse(tt[0]);
            if (nt <= 1)
                return;
            XBrace = int.Parse(tt[1]);
        }

        private Boolean ToBool(String flag)
        {
            // Only the exact string "1" counts as true.
            return "1".Equals(flag);
        }
        private String ToString(Boolean flag)
        {
            return flag ? "1" : "0";
        }
        public override string ToString()
        {
            // Writes SplitMemberByMidNodes, then XBrace, for example "1,0" for the defaults, which
            // is the order SetOptions expects.
            return SplitMemberByMidNodes.ToString() + ","
                + XBrace.ToString();
        }

        public void SaveToUserOptions()
        {
            GS.UserProp.Put(CapPropList.RISA_IMPORT_OPTIONS, ToString());
        }
        public void SaveToProjectOptions()
        {
            GS.ProjProp.Put(CapPropList.RISA_IMPORT_OPTIONS, ToString());
        }
        /// <summary>
        /// Writes the same string to the user properties and then to the project properties.
        /// </summary>
        public void Save()
        {
            SaveToUserOptions();
            SaveToProjectOptions();
        }

    } // RisaImportOptions
}
