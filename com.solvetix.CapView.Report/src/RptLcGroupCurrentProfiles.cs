/*
 * Prints the current profile used by each load case into a text box. Export calls ShowAt and
 * returns for the SHOW type. For other types it clears the box and appends
 * PrintCurrentHistoryData's text for every load case, in GetLoadCaseDataList's key order. That
 * method picks either the macro's own profile or the default one and writes its rows as
 * space-separated text.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptLcGroupCurrentProfiles : RptLcGroup
    {
        public RptLcGroupCurrentProfiles()
        {
            Title2 = "//" + CapPropList.IEF_LC_CURRENT_PROFILE;
        }

        public override void SetTitle()
        {
            Title = "//CAP " + CapPropList.IEF_LC_CURRENT_PROFILE + " Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new[] {"//Depth", "Angle(deg)", "Velocity", "", ""};
        }

        public override void Export(TextBox txtBox, int type, Form frmParent,
                                    int unitID, object objOfInterest)
        {
            // The unit is set before either branch, so both the shown form and the printed text
            // use the chosen units.
            Unit.Current = unitID;

            if (type == Rpt.SHOW)
            {
                ShowAt(frmParent);
                return;
            }

            txtBox.Text = "";

            SortedList dataList = GetLoadCaseDataList();
            if (dataList == null)
            {
                return;
            }

            ArrayList loadCaseData = new ArrayList();
            foreach (string loadCaseName in dataList.GetKeyList())
            {
                DfEditMacro em = (DfEditMacro) dataList[loadCaseName];
                txtBox.Text += PrintCurrentHistoryData(em, loadCaseName);
            }
        }

        public string PrintCurrentHistoryData(DfEditMacro em,
                                              string loadCaseName)
        {
            string s = loadCaseName + "\r\n";

            // The default current history is read again for every load case, and it is used unless
            // the macro's flag equals CURRENT_CURRENT_PROFILE.
            DfCurrentHistory dfCurrent = new DfCurrentHistory();
            dfCurrent.Read();
            // If the default profile is used instead of macro set.
            CurrentHistory chistory = dfCurrent;
            if (em.CurrentProfileFlag == LoadCaseUtil.CURRENT_CURRENT_PROFILE)
            {
                chistory = em.CurrentHistory;
            }

            ArrayList printedData = CurrentHistory.GetCurrentDataInAngle
                (chistory.Profiles, Unit, false);
            foreach (string[] r in printedData)
            {
                foreach (string c in r)
                {
                    // Null cells are dropped and every kept cell gets a trailing space, so a row
                    // {10, 45, 1.2, null, null} prints as "10 45 1.2 " followed by CRLF.
                    if (c != null)
                    {
                        s += c + " ";
                    }
                }

                s += "\r\n";
            }

            return s;
        }
    }
}
