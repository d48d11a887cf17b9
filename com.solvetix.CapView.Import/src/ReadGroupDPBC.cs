/*
 * Imports interaction-surface parameters for distributed-plasticity beam-column groups from a
 * blank-separated file into the DPBC group table. Each row is matched by its validated group name.
 * A stored record is copied, overlaid with the row and replaced only if EqualD finds a difference.
 * An unknown name is added from defaults plus the row. Prompts follow the Read base fields
 * updateAll, addAll and confirmImport, so a yes-to-all or a confirmation lasts for the rest of the
 * import. SetData throws on a name it cannot validate or a surface type outside 1 to 5.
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
    public class ReadGroupDPBC : Read, ICapImport
    {
        /// <summary>
        /// Table handle used for lookup, delete and add; Import reads the found record from its ODr
        /// after Get succeeds.
        /// </summary>
        public DbGroupDPBC dbGrpDPBC = DbStatic.GroupDPBC;


        /// <summary>
        /// Fields after IS_TYPE are positional, so A2 can only be given together with A1, and so
        /// on.
        /// </summary>
        public const string INSTRUCTION = "GroupName  IS_TYPE  A1  A2  A3  A4\r\n" +
                                          "\r\n" +
                                          "Where\r\n" +
                                          "\r\n" +
                                          "GroupName must be a group name of Distributed Plasticity Beam Column Element Type.\r\n" +
                                          "IS_TYPE is the type of Interaction Surface and must be 1, 2, 3, 4, or 5.\r\n" +
                                          "A1 is used for IS_TYPE = 3, 4, or 5.\r\n" +
                                          "A2 is used for IS_TYPE = 4, or 5.\r\n" +
                                          "A3 is used for IS_TYPE = 5 only.\r\n" +
                                          "A4 is used for IS_TYPE = 5 only.\r\n" +
                                          "\r\n" +
                                          "Examples:\r\n" +
                                          "\r\n" +
                                          "Group1 1\r\n" +
                                          "Group2 2\r\n" +
                                          "Group3 3 2.1\r\n" +
                                          "Group4 2.1 2.3\r\n" +
                                          "Group5 2.1 2.2 2.3 2.4\r\n";

        public ReadGroupDPBC(string dataFileName) : base(dataFileName)
        {
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_GROUP_DPBC;
        }

        /// <summary>
        /// Returns true only when Add succeeds, either for a new group or for a replaced one.
        /// Declined, unchanged, cancelled and failed rows return false.
        /// </summary>
        protected bool Import(string[] rowDataStr, string name0)
        {
            IsDataGood(rowDataStr);
            // The same ToValidGroupName call names the stored record in SetData, so lookup and
            // stored name agree.
            var name = Objects.GroupBase.ToValidGroupName(name0);
            if (dbGrpDPBC.Get(name))
            {
                {
                    // The copy carries the stored A1 to A4 values, so a shorter row such as
                    // "Group3 3 2.1" changes only IS_TYPE and A1.
                    DrGroupDPBC gdpbc = new DrGroupDPBC((GroupDPBC) (DrGroupDPBC) dbGrpDPBC.ODr);
                    SetData(gdpbc, rowDataStr);
                    // No difference leads to the skip notice below instead of a rewrite.
                    if (!((GroupDPBC) dbGrpDPBC.ODr).EqualD(gdpbc))
                    {
                        bool toUpdate = true;
                        if (!updateAll)
                        {
                            DialogResult ok
                                = new FrmMessageBoxYesToAll("Do you want to update DPBC Group Parameters '" +
                                                            gdpbc.Name + "'?")
                                    .ShowDialog();
                            // OK is the yes-to-all answer and sets updateAll for every later row.
                            // No declines this row only; any other result leaves toUpdate true.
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

                        // If SetData threw on a bad name or type, this point is never reached, so
                        // the stored record stays in place.
                        if (updateAll | toUpdate)
                        {
                            // Delete comes before Add so the edited copy replaces the stored one
                            // instead of sitting next to it.
                            dbGrpDPBC.Delete();
                            return dbGrpDPBC.Add(gdpbc);
                        }
                    }
                    else
                    {
                        // The notice appears at most once; after a Yes, later unchanged rows pass
                        // silently. Answering No sets the cancel flag, and the method still
                        // returns false.
                        if (!confirmImport)
                        {
                            DialogResult ok = MessageUtil.Confirmation(
                                "Skip the data update to DPBC Group Parameters '" + gdpbc.Name +
                                "' since this record of data are the same as those in database.\r\n" +
                                "Do you want to continue for the rest of data import?'");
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
                // Adding uses its own yes-to-all flag, addAll, separate from updateAll.
                if (!addAll)
                {
                    DialogResult ok
                        = new FrmMessageBoxYesToAll("Do you want to add new DPBC Group '" + name + "'?")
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
                    // Optional coefficients the row omits keep whatever the new object's
                    // constructor sets.
                    DrGroupDPBC gdpbc = new DrGroupDPBC();
                    SetData(gdpbc, rowDataStr);
                    if (dbGrpDPBC.Add(gdpbc))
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

        protected void SetData(DrGroupDPBC g, string[] rowDataStr)
        {
            int n = rowDataStr.Length;
            g.Name = Objects.GroupBase.ToValidGroupName(rowDataStr[0]);
            // A null from ToValidGroupName means the name was rejected; the row aborts with an
            // exception instead of storing an unnamed record.
            if (g.Name == null)
            {
                throw new Exception("Specified is an invalid group name: " + rowDataStr[0]);
            }

            // int.Parse throws on a non-integer, so "2.1" in this column fails before the range
            // check.
            g.KTYP = int.Parse(rowDataStr[1]);
            // Only 1 to 5 pass; for example, 0 or 6 throws with the parsed value in the message.
            if ((1 > g.KTYP) ||
                (5 < g.KTYP))
            {
                throw new Exception("Specified is an invalid Iteraction Surface type: " + g.KTYP);
            }

            // A1 to A4 are read in order until the row runs out. Which coefficients IS_TYPE
            // actually uses is not checked here.
            if (n < 3) return;
            g.A1 = double.Parse(rowDataStr[2]);
            if (n < 4) return;
            g.A2 = double.Parse(rowDataStr[3]);
            if (n < 5) return;
            g.A3 = double.Parse(rowDataStr[4]);
            if (n < 6) return;
            g.A4 = double.Parse(rowDataStr[5]);
        }

        /// <summary>
        /// Rows are not pre-checked, so this fixed text is always returned.
        /// </summary>
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        /// <summary>
        /// Explicit ICapImport member forwarding to the base class's SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
