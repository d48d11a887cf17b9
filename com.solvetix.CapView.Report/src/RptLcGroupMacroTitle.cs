/*
 * Turns the macros of one load case into report rows, one per macro, each holding the load case
 * name, the macro type, the macro's one-based position and its title. SetHeaders gives the four
 * matching column names, and AddTo appends the rows to the list it is given.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupMacroTitle : RptLcGroup
    {
        public RptLcGroupMacroTitle()
        {
        }

        public string GetLabel()
        {
            return CapPropList.IEF_LC_MACRO_TITLE;
        }

        public override void SetHeaders()
        {
            Headers =
                new[]
                {
                    "//LcName",
                    "Macro_Type",
                    "Sequence#",
                    "Title"
                } ;
        }

        public override bool AddTo(ArrayList dataList, DfEditMacro em,  string loadCaseName)
        {
            for (int i = 0; i<em.MacroList.Count; i++)
            {
                Macro macro = em.MacroList[i] as Macro;

                {
                    ArrayList temp = new ArrayList();
                    temp.Add(loadCaseName);
                    temp.Add(macro.GetMacroType());
                    // The position counts every macro in the list from 1; for example, the third
                    // macro gives "3".
                    temp.Add((i+1).ToString());
                    temp.Add(macro.MacTitle);
                    dataList.Add(temp);
                }
            }

            return true;
        }
    }
}
