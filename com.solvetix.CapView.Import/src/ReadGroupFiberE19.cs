/*
 * Reads a text file of fiber and P-M hinge settings for element type 19 groups and writes them to
 * the table reached through DbStatic.GroupFiber19. ProcessLine splits each line into
 * blank-separated tokens, and the one-argument Import hands them to the two-argument Import with
 * the first token as the group name. That method normalizes the name, looks it up, and then adds a
 * new row, replaces a changed row, or skips an identical one. The prompt choices are kept in the
 * inherited flags updateAll, addAll, confirmImport and IsImportCanceled, so an answer given for
 * one line changes how every later line of the same import is handled.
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
    /// <summary>
    /// Imports fiber and P-M hinge settings for element type 19 groups into their own table.
    /// </summary>
    public class ReadGroupFiberE19 : Read, ICapImport
    {
        /// <summary>
        /// Get loads a matching row into ODr, which the update path then copies, compares and
        /// deletes, so Get must come before any use of ODr or Delete.
        /// </summary>
        public DbGroupFiber19 dbGrpFiber19 = DbStatic.GroupFiber19;


        /// <summary>
        /// Shown to the user through GetInstruction; a line may stop after any field, as in "Group2
        /// 3", which sets only NoOfFibers.
        /// </summary>
        public const string INSTRUCTION = "GroupName  NoOfFibers  NoOfPMHinges  PMHingeType\r\n" +
                                          "\r\n" +
                                          "Where\r\n" +
                                          "\r\n" +
                                          "NoOfFibers is number of fibers used. 0 for default to the best number chosen for each of different sections.\r\n" +
                                          "NoOfPMHinges is the number of P-M hinges used. 0 for no P-M hinges, default to 2 P-M hinges, up to 3 P-M hinges.\r\n" +
                                          "PMHingeType is either 0 or 1. 0 for one strain harding beyond yield stress or 2 for the second harding slopes beyond Ultimate stress.\r\n" +
                                          "\r\n" +
                                          "Examples:\r\n" +
                                          "\r\n" +
                                          "Group1 0 2 0\r\n" +
                                          "Group2 3\r\n" +
                                          "Group5 3 0 2\r\n";

        /// <summary>
        /// The file name goes to the base reader, which also receives it again through the explicit
        /// ICapImport.SetDataFile.
        /// </summary>
        public ReadGroupFiberE19(string dataFileName) : base(dataFileName)
        {
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            // Label under which this import is listed, taken from CapPropList.
            return CapPropList.IEF_GROUP_Fiber_E19;
        }

        /// <summary>
        /// Returns true only when a row is added or replaced; Cancel sets IsImportCanceled and
        /// stops the import.
        /// </summary>
        protected bool Import(string[] rowDataStr, string name0)
        {
            IsDataGood(rowDataStr);
            // Normalizing here uses the same rule SetData uses for g.Name, so a stored row is
            // found under the name the line will be saved as.
            var name = Objects.GroupBase.ToValidGroupName(name0);

            if (dbGrpFiber19.Get(name))
            {
                {
                    // Copies the stored record so fields absent from the line keep their stored
                    // values and do not count as changes.
                    DrGroupFiber19 g19 = new DrGroupFiber19((GroupFiber19)(DrGroupFiber19) dbGrpFiber19.ODr);
                    // SetData throws on a bad name, a non-numeric field or an out-of-range value,
                    // so such a line leaves Import before any prompt or database change.
                    SetData(g19, rowDataStr);
                    // The comparison is made through the GroupFiber base type.
                    if (!((GroupFiber)(GroupFiber19) dbGrpFiber19.ODr).EqualD(g19))
                    {
                        bool toUpdate = true;
                        if (!updateAll)
                        {
                            DialogResult ok
                                = new FrmMessageBoxYesToAll("Do you want to update Fiber Hinge Group Parameters '" +
                                                            g19.Name + "'?")
                                    .ShowDialog();
                            // OK is the apply-to-all answer, so this group and every later changed
                            // group are replaced without asking.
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
                                // No leaves this one group unchanged; the method then falls
                                // through to return false.
                                toUpdate = false;
                            }
                        }

                        if (updateAll | toUpdate)
                        {
                            // Replacement deletes before adding; a failed add leaves no row for
                            // this group.
                            dbGrpFiber19.Delete();
                            return dbGrpFiber19.Add(g19);
                        }
                    }
                    else
                    {
                        // The "identical record" prompt is asked once; after the user continues,
                        // identical records are skipped silently.
                        if (!confirmImport)
                        {
                            DialogResult ok = MessageUtil.Confirmation(
                                "Skip the data update to Fiber Hinge Group Parameters '" + g19.Name +
                                "' since this record of data are the same as those in database.\r\n" +
                                "Do you want to continue for the rest of data import?'"
                            );
                            if (DialogResult.No.Equals(ok))
                            {
                                // Answering No only flags the import as canceled; this call still
                                // ends by returning false.
                                IsImportCanceled = true;
                            }
                            else
                            {
                                // After the user continues once, later identical records skip the
                                // prompt and return false.
                                confirmImport = true;
                            }
                        }
                    }
                }
            }
            else
            {
                bool toAdd = true;
                // Each new group is confirmed until the user chooses apply-to-all.
                if (!addAll)
                {
                    DialogResult ok
                        = new FrmMessageBoxYesToAll("Do you want to add new DPBC Group '" + name + "'?")
                            .ShowDialog();
                    if (DialogResult.OK.Equals(ok))
                    {
                        // Once set, addAll makes every later new group in this import be added
                        // without a prompt.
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
                    // A new record starts from the defaults of DrGroupFiber19, so fields the line
                    // omits keep those defaults rather than any stored values.
                    DrGroupFiber19 g19 = new DrGroupFiber19();
                    SetData(g19, rowDataStr);
                    if (dbGrpFiber19.Add(g19))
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
            // The first token is passed on as the raw name; normalization happens in the
            // two-argument overload.
            return Import(rowDataStr, rowDataStr[0]);
        }

        protected override string[] ProcessLine(string line)
        {
            // Tokens are split on blanks, so fields may be separated by one or more spaces as in
            // the instruction examples.
            return StringUtil.SplitBlank(line);
        }

        /// <summary>
        /// Limits: fibers 0 to 50, P-M hinges 0 to 3, hinge type 0 or 1. Values outside these
        /// ranges throw, which rejects the line.
        /// </summary>
        protected void SetData(DrGroupFiber19 g, string[] rowDataStr)
        {
            int n = rowDataStr.Length;

            // A null from ToValidGroupName means the name was rejected.
            g.Name = Objects.GroupBase.ToValidGroupName(rowDataStr[0]);
            if (g.Name == null)
            {
                throw new Exception("Specified is an invalid group name: " + rowDataStr[0]);
            }

            // With "Group1 0 2 0", fibers is 0, hinges 2 and type 0, and every range check passes;
            // with "Group2 3", n is 2 and SetData returns right after this check.
            g.NoOfFibers = int.Parse(rowDataStr[1]);
            if (g.NoOfFibers < 0 || g.NoOfFibers > 50)
            {
                throw new Exception(
                    "The value of NoOfFibers should be between 0 and 50. " +
                    rowDataStr[0]);
            }

            // Each later field is read only when the line is long enough, and a value is
            // range-checked just after it is parsed.
            if (n < 3) return;
            g.NoOfPMHinges = int.Parse(rowDataStr[2]);
            // Three is the largest hinge count accepted; 4 throws before the hinge type is read.
            if (g.NoOfPMHinges < 0 || g.NoOfPMHinges > 3)
            {
                throw new Exception("The value of NoOfPMHinges should be between 0 and 3. " + rowDataStr[0]);
            }
            if (n < 4) return;
            // Only 0 and 1 are accepted for the hinge type.
            g.PMHingeType = int.Parse(rowDataStr[3]);
            if (g.PMHingeType < 0 || g.PMHingeType > 1)
            {
                throw new Exception("The value of PMHingeType should be between 0 and 1. " + rowDataStr[0]);
            }
        }

        public override string GetFirstBadDataLine()
        {
            // A fixed message is returned instead of locating a bad line in the file.
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            // The explicit interface member forwards to the base class, so callers holding an
            // ICapImport set the same data file as the constructor did.
            base.SetDataFile(dataFile);
        }
    }
}
