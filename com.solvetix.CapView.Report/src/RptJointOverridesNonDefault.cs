/*
 * Writes a tab-separated text report of joint overrides for the selected nodes. It lists only
 * overrides that differ from their defaults, and within each one only the fields that differ.
 * AppendToAllBasic adds this section and an end marker to an existing file. The parameterless
 * Report opens its own file and, after writing, shows the table. Both call Report(outFile, list)
 * to write the heading lines and rows.
 */
using System;

using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using System.IO;
using com.solvetix.CapView.Report;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using System.Collections;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptJointOverridesNonDefault : FlexibleRpt
    {

        public RptJointOverridesNonDefault()
        {
        }

        public void AppendToAllBasic( String fileName)
        {
            ArrayList jos = RptJointOverrides.GetSelectedJOs(DbScreen.Node.GetSelectedList().ToArray());
            // When there are no overrides, nothing is written, not even the heading lines, so the
            // target file gains no empty section.
            if (jos.Count == 0)
            {
                return;
            }

            WriteData writeData = new WriteData(fileName, true);

            // A null writer ends the call without writing anything or closing the report.
            StreamWriter outFile = writeData.OpenFileToAppendAlways();
            if (outFile == null)
            {
                return;
            }

            Report(outFile, jos);
            outFile.Write("//END");
            outFile.Close();
            CloseReport();
        }


        public void Report()
        {

            StreamWriter outFile = OpenStreamWriter();
            if (outFile == null)
            {
                return;
            }

            ArrayList jos = RptJointOverrides.GetSelectedJOs(DbScreen.Node.GetSelectedList().ToArray());
            // The writer is closed before returning early, and CloseAndViewTable is not reached in
            // that case.
            if (jos.Count == 0)
            {
                outFile.Close();
                return;
            }


            Report(outFile, jos);

            outFile.Close();

            CloseAndViewTable();
        }


        public void Report(StreamWriter outFile, ArrayList xJOList)
        {
            outFile.WriteLine("//CAP Member Properties Override Report for Non-Default Values Only");
            outFile.WriteLine("//" + CapPropList.IEF_JOINT_OVERRIDE_NONDEFAULT + " (" + Unit.GetCurrentUnits() + ")");

            outFile.WriteLine("//NodeName\tMemberName\tFixityC\tChordLength");

            foreach (xJointOverride jo in xJOList)
            {
                // An override whose fields are all at their defaults produces no line at all.
                if (jo.IsAllDefault())
                {
                }
                else
                {
                    outFile.Write(GroupBase.GetGroupName(jo.Name)); // groupNmae
                    outFile.Write("\t" + GroupBase.GetFirstName(jo.Name)); // firstName
                    // The values 0.7 for FixityC and 0 for ChordLength are the defaults tested
                    // here. Each field is written as a name/value pair only when it differs from
                    // its default. For example, FixityC 0.7 with ChordLength 5 gives the node, the
                    // member, "ChordLength", and the converted 5.
                    if (jo.FixityC != 0.7)
                    {
                        outFile.Write("\tFixityC\t" + ToDisplayString(jo.FixityC));
                    }
                    if (jo.ChordLength != 0) // default value
                    {
                        outFile.Write("\tChordLength\t" + ToDisplayString(Unit.FromDbLength(jo.ChordLength)));
                    }
                    outFile.WriteLine("");
                }
            }

        }
    }
}
