/*
 * Imports fiber settings for groups into the fiber group table from a blank-separated file,
 * matching rows to stored groups by validated name. A matched group is copied, overlaid with the
 * row, compared with EqualD and replaced only when different. An unmatched name is added after a
 * prompt. SetData checks each value as it parses it: fibers 0 to 50, hinge code 0 to 3, segments 0
 * to 20. Any failure throws before the table is touched. Yes-to-all and confirmation flags come
 * from Read and persist across rows.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    public class ReadGroupFiberE18 : Read, ICapImport
    {
        /// <summary>
        /// Table handle for lookup, delete and add; Import reads the found record from its ODr
        /// after Get succeeds.
        /// </summary>
        public DbGroupFiber dbGrpFiber = DbStatic.GroupFiber;


        /// <summary>
        /// Columns are positional, so NumberOfSegments can only be given together with
        /// ConnHingeCode.
        /// </summary>
        public const string INSTRUCTION = "GroupName  NoOfFibers  ConnHingeCode  NumberOfSegments\r\n" +
                                          "\r\n" +
                                          "Where\r\n" +
                                          "\r\n" +
                                          "NoOfFibers is number of fibers used. 0 for default to the best number chosen for each of different sections.\r\n" +
                                          "ConnHingeCode is hinge code. 0 is no connection hinge, 1 means the connection hinge exists only on I-end, 2 on J-end only, and 3 for both ends.\r\n" +
                                          "NumberOfSegments is the number of segments to be used. use 0 for default. Default is 1 when ConnHingeCode !=0 or default to 3 when ConnHingeCode == 0.\r\n" +
                                          "\r\n" +
                                          "Examples:\r\n" +
                                          "\r\n" +
                                          "Group1 0 2 0\r\n" +
                                          "Group2 3\r\n" +
                                          "Group5 3 0 2\r\n";

        public ReadGroupFiberE18(string dataFileName) : base(dataFileName)
        {
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_GROUP_Fiber_E18;
        }

        /// <summary>
        /// Returns true only after a successful Add, whether the group is new or replaced. A range
        /// or parse failure in SetData throws instead of returning.
        /// </summary>
        protected bool Import(string[] rowDataStr, string name0)
        {
            IsDataGood(rowDataStr);
            // Lookup and stored name both come from ToValidGroupName, so an updated row finds the
            // same record again.
            var name = Objects.GroupBase.ToValidGroupName(name0);
            if (dbGrpFiber.Get(name))
            {
                {
                    // The stored record is cast to GroupFiber18 for the copy constructor. The copy
                    // keeps stored values for columns the row leaves out; for example, "Group2 3"
                    // changes only NoOfFibers.
                    DrGroupFiber g19 = new DrGroupFiber((GroupFiber18)(DrGroupFiber)dbGrpFiber.ODr);
                    SetData(g19, rowDataStr);
                    // EqualD decides between replacing the record and showing the skip notice.
                    if (!((GroupFiber) dbGrpFiber.ODr).EqualD(g19))
                    {
                        bool toUpdate = true;
                        if (!updateAll)
                        {
                            DialogResult ok
                                = new FrmMessageBoxYesToAll(
                                        "Do you want to update Fiber E18 Group Parameters '" + g19.Name + "'?")
                                    .ShowDialog();
                            // OK means yes to all and sets updateAll; No declines this row; any
                            // other result leaves toUpdate true.
                            if (DialogResult.OK.Equals(ok))
                            {
                                updateAll = true;
                            }
                            else if (DialogResult.Cancel.Equals(ok))
                            {
                                IsImportCanceled = true;
                                return false;
                            }
                            else if (DialogResult.No.Equals(ok))
                            {
                                toUpdate = false;
                            }
                        }

                        // Validation has already run in SetData, so only values within their
                        // ranges reach the delete.
                        if (updateAll | toUpdate)
                        {
                            // Removing first and then adding puts the edited copy in place of the
                            // stored one; the Add result is returned.
                            dbGrpFiber.Delete();
                            return dbGrpFiber.Add(g19);
                        }
                    }
                    else
                    {
                        // Asked once per reader. No sets the cancel flag and the row still returns
                        // false; Yes silences later notices.
                        if (!confirmImport)
                        {
                            DialogResult ok = MessageUtil.Confirmation(
                                "Skip the data update to Fiber E18 Group Parameters '" + g19.Name +
                                "' since this record of data are the same as those in database.\r\n" +
                                "Do you want to continue for the rest of data import?'"
                            );
                            if (DialogResult.No.Equals(ok))
                            {
                                IsImportCanceled = true;
                            }
                            else
                            {
                                confirmImport = true;
                            }
                        }
                    }
                }
            }
            else
            {
                bool toAdd = true;
                // New groups use the separate addAll flag, so yes to all for updates does not
                // cover additions.
                if (!addAll)
                {
                    DialogResult ok = new FrmMessageBoxYesToAll("Do you want to add new DPBC Group '" + name + "'?")
                        .ShowDialog();
                    if (DialogResult.OK.Equals(ok))
                    {
                        addAll = true;
                    }
                    else if (DialogResult.Cancel.Equals(ok))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(ok))
                    {
                        toAdd = false;
                    }
                }

                if (addAll | toAdd)
                {
                    // Columns the row omits keep the new object's constructor values.
                    DrGroupFiber g19 = new DrGroupFiber();
                    SetData(g19, rowDataStr);
                    if (dbGrpFiber.Add(g19))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected override bool IsDataGood(string[] rowDataStr)
        {
            return rowDataStr != null && rowDataStr.Length >= 2;
        }

        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, rowDataStr[0]);
        }

        protected override string[] ProcessLine(string line)
        {
            return StringUtil.SplitBlank(line);
        }

        protected void SetData(DrGroupFiber g, string[] rowDataStr)
        {
            int n = rowDataStr.Length;
            g.Name = Objects.GroupBase.ToValidGroupName(rowDataStr[0]);
            // A null from ToValidGroupName rejects the row with an exception.
            if (g.Name == null)
            {
                throw new Exception("Specified is an invalid group name: " + rowDataStr[0]);
            }

            g.NoOfFibers = int.Parse(rowDataStr[1]);
            // Bounds are inclusive: 0 and 50 pass, while 51 or -1 throws.
            if (g.NoOfFibers < 0 || g.NoOfFibers > 50)
            {
                throw new Exception("The value of NoOfFibers should be between 0 and 50. " + rowDataStr[0]);
            }

            // Hinge code and segment count are optional, and each is checked right after it is
            // parsed.
            if (n < 3) return;
            g.ConnHingeCode = int.Parse(rowDataStr[2]);
            // Only 0, 1, 2 or 3 are accepted.
            if (g.ConnHingeCode < 0 || g.ConnHingeCode > 3)
            {
                throw new Exception("The value of ConnHingeCode should be between 0 and 3. " + rowDataStr[0]);
            }
            if (n < 4) return;
            g.NumberOfSegments = int.Parse(rowDataStr[3]);
            // For example, "Group5 3 0 2" passes with 2 segments, while 21 would throw.
            if (g.NumberOfSegments < 0 || g.NumberOfSegments > 20)
            {
                throw new Exception("The value of NumberOfSegments should be between 0 and 20. " + rowDataStr[0]);
            }
        }

        /// <summary>
        /// No line check exists for these rows, so callers always get this fixed text.
        /// </summary>
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        /// <summary>
        /// Explicit ICapImport member that forwards to the base class's SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
