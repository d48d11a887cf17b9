/*
 * Lists, for the selected members, only the override factors that differ from fixed default
 * values. Members with no override record, or whose record reports IsAllDefault, are skipped.
 * Report(StreamWriter) writes tab-separated lines of name/value pairs to a stream. The other
 * Report method and AppendToAllBasic open the stream and call it. GetExportData builds the same
 * lines in a string, and Export chooses between the file and the text box.
 */
using System;
using System.IO;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Collections;
using Util = com.solvetix.CapView.Util;
using ArrayList = System.Collections.ArrayList;
using Dx = com.solvetix.CapView.DB.Objects.Dx;
using DbEntityListHasName = com.solvetix.CapView.DB.Objects.DbEntityListHasName;

namespace com.solvetix.CapView.Report
{
    public class RptMemberOverrideNonDefault : FlexibleRpt
    {
        public RptMemberOverrideNonDefault()
        {
        }
        /// <summary>
        /// Scans the selected members first and returns without touching the file unless at least
        /// one member has a non-default override. This keeps an all-default model from adding an
        /// empty section to the shared file.
        /// </summary>
        public void AppendToAllBasic(String fileName)
        {
            bool allDefault = true;
            foreach (GenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                xGenericMemberCC mccc = (xGenericMemberCC)DbScreen.DxMemberCC.Get(mem.Name);
                if (mccc != null && !mccc.IsAllDefault())
                {
                    allDefault = false;
                    break;
                }
            }
            if (allDefault)
            {
                return;
            }

            // The true argument opens the file for appending, so this section follows whatever is
            // already in the file.
            WriteToTextFile wtd = new WriteData(fileName, true);
            StreamWriter outFile = wtd.OpenFileToAppendAlways();
            if (outFile == null)
            {
                return;
            }

            Report(outFile);

            // The end marker is written with Write, not WriteLine, so no line break follows it.
            outFile.Write("//END");
            outFile.Close();
            CloseReport();
        }
        /// <summary>
        /// Writes to a stream from OpenStreamWriter and then shows the table. A null stream ends
        /// the call without output.
        /// </summary>
        public void Report()
        {
            StreamWriter outFile = OpenStreamWriter();
            if (outFile == null)
            {
                return;
            }

            Report(outFile);

            outFile.Close();
            CloseAndViewTable();
        }

        /// <summary>
        /// Each member line starts with its name and then adds a tab-separated label and value only
        /// for factors that are off their default. For example, a member whose only change is An2Ag
        /// = 0.9 produces the name, a tab, An2Ag, a tab, and 0.9.
        /// </summary>
        public void Report(StreamWriter outFile)
        {
            outFile.WriteLine("//CAP Member Properties Override Report for Non-Default Values Only");
            outFile.WriteLine("//" + CapPropList.IEF_MEMBER_OVERRIDE_NONDEFAULT + " (" + Unit.GetCurrentUnits() + ")");
            outFile.WriteLine("//MemberName\tAn2Ag\tAe2Ag\tFu2Fy\tLbOverL\tCb");
            foreach (GenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                xGenericMemberCC mccc = (xGenericMemberCC)DbScreen.DxMemberCC.Get(mem.Name);
                if (mccc == null || mccc.IsAllDefault())
                {
                    continue;
                }

                outFile.Write(mem.Name);
                // The default values compared here are 1.0, 0.75, 1.4, 1.0, 0.0 and 0.0. The tests
                // use exact equality, so a value differing only by rounding is still written out.
                if (mccc.An2Ag != 1.0)
                {
                    outFile.Write("\tAn2Ag\t" + RptBase.ToDisplayString(mccc.An2Ag));
                }

                if (mccc.Ae2Ag != 0.75)
                {
                    outFile.Write("\tAe2Ag\t" + RptBase.ToDisplayString(mccc.Ae2Ag));
                }

                if (mccc.Fu2Fy != 1.4)
                {
                    outFile.Write("\tFu2Fy\t" + RptBase.ToDisplayString(mccc.Fu2Fy));
                }

                if (mccc.LbOverL != 1.0)
                {
                    outFile.Write("\tLbOverL\t" + RptBase.ToDisplayString(mccc.LbOverL));
                }

                if (mccc.CbF1d1 != 0.0)
                {
                    outFile.Write("\tCb\t" + RptBase.ToDisplayString(mccc.CbF1d1));
                }

                if (mccc.LvOverL != 0.0)
                {
                    outFile.Write("\tLvOverL\t" + RptBase.ToDisplayString(mccc.LvOverL));
                }
                outFile.WriteLine("");
            }
        }

        /// <summary>
        /// Sets the unit system globally before anything is formatted. Type 1 writes the file
        /// report, and any other type fills the text box with the export string.
        /// </summary>
        public void Export(System.Windows.Forms.TextBox txtBox, int type, int unitID)
        {
            Unit.Current = (unitID);
            if (type == 1)
            {
                Report();
                return;
            }

            txtBox.Text = (GetExportData());
        }

        /// <summary>
        /// Builds the same per-member lines as Report(StreamWriter), without the three header
        /// lines, and ends each line with CRLF.
        /// </summary>
        public String GetExportData()
        {
            String data = "";
            foreach (GenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                xGenericMemberCC mccc = (xGenericMemberCC)DbScreen.DxMemberCC.Get(mem.Name);
                if (mccc == null || mccc.IsAllDefault())
                {
                    continue;
                }

                data += mem.Name;
                if (mccc.An2Ag != 1.0)
                {
                    data += "\tAn2Ag\t" + RptBase.ToDisplayString(mccc.An2Ag);
                }

                if (mccc.Ae2Ag != 0.75)
                {
                    data += "\tAe2Ag\t" + RptBase.ToDisplayString(mccc.Ae2Ag);
                }

                if (mccc.Fu2Fy != 1.4)
                {
                    data += "\tFu2Fy\t" + RptBase.ToDisplayString(mccc.Fu2Fy);
                }

                if (mccc.LbOverL != 1.0)
                {
                    data += "\tLbOverL\t" + RptBase.ToDisplayString(mccc.LbOverL);
                }

                if (mccc.CbF1d1 != 0.0)
                {
                    data += "\tCb\t" + RptBase.ToDisplayString(mccc.CbF1d1);
                }

                if (mccc.LvOverL != 0.0)
                {
                    data += "\tLvOverL\t" + RptBase.ToDisplayString(mccc.LvOverL);
                }
                data += "\r\n";
            }
            return data;
        }


    }
}
