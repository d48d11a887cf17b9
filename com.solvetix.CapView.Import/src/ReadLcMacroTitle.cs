/*
 * Applies macro-title rows to an LC's macro list: each row gives an LC name, a macro type, a
 * 1-based sequence number and a title. SetFrom retitles the macro at that position, removes it
 * when the title is "Remove", or appends a new macro of the named type when the position is one
 * past the end. Negative results mark a type mismatch, an unknown type or a skipped position.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import {
    public class ReadLcMacroTitle : ReadLcBase, ICapImport {

        public const string INSTRUCTION = "LC_Name  Macro_Type  Sequence#  Title(Use 'Remove' here to remove this macro)\r\n\r\nExamples:\r\nlc1 ....";



        public ReadLcMacroTitle(string dataFileName)
            : base(dataFileName) {
        }

        public string GetInstruction() {
            return INSTRUCTION;
        }

        public string GetLabel() {
            return CapPropList.IEF_LC_MACRO_TITLE;
        }

        /// <summary>
        /// Rows with fewer than four fields return 0.
        /// </summary>
        protected override int SetFrom(string[] strs, DfEditMacro em) {
            if (strs.Length < 4) {
                return 0;
            }

            int ret = 2;

            // Sequence is 1-based, so "3" selects index 2.
            int nm = int.Parse(strs[2]) - 1;
            string title = strs[3];
            if (title == null) {
                title = "";
            }
            // Fields after the fourth are joined back with single spaces, so a title split into
            // words is rebuilt.
            for (int i = 4; i < strs.Length; i++) {
                title = title + " " + strs[i];
            }

            if (nm < em.MacroList.Count) {
                Macro m = (Macro)em.MacroList[nm];
                // An existing macro is only changed when its type matches the row's type.
                if (!m.GetMacroType().Equals(strs[1])) {
                    return -1;
                }
                UpdateString(ref m.MacTitle, title, ref ret);
                // Removing shifts every later macro down one index.
                if (title.Equals("Remove", System.StringComparison.OrdinalIgnoreCase)) {
                    em.MacroList.RemoveAt(nm);
                    ret = (int)ReturnFlag.DATA_UPDATED;
                }
            } else if (nm == em.MacroList.Count) {
                Macro m=null;
                if (strs[1].Equals("#")) {
                    m = new DfMacroHeader();
                } else if (strs[1].Equals("STAT")) {
                    m = new DfMacroStat(MacroStatSegment.STANDARD, null);
                } else if (strs[1].Equals("DYN2")) {
                    m = new DfMacroDyn2();
                } else if (strs[1].Equals("EIGN")) {
                    m = new DfMacroEign();
                } else if (strs[1].Equals("NONE")) {
                    m = new DfMacroNone();
                } else if (strs[1].Equals("DYN1")) {
                    m = new DfMacroDyn1();
                } else if (strs[1].Equals("SAVE")) {
                    m = new DfMacroSave();
                } else {
                    return -2;
                }
                if (m != null) {
                 
                    ret = 1;
                    UpdateString(ref m.MacTitle, title, ref ret);
                    em.MacroList.Add(m);

                }

            } else {
                return -3;
            }

            return ret;
        }

        void ICapImport.SetDataFile(string dataFile) {
            base.SetDataFile(dataFile);
        }
    }
}
