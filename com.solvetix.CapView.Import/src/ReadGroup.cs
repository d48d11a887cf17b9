/*
 * Imports member-group records from a blank-separated text file into the group table, one row at a
 * time. For each row, Import looks the group up by its name. An existing group is copied, overlaid
 * with the row's fields and compared, and it is replaced only when something differs. A missing
 * group is built from defaults plus the row and then added. Yes-to-all choices, the cancel flag
 * and the one-time "same data" confirmation are fields inherited from Read, so they carry over
 * from row to row for the life of one reader.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    public class ReadGroup : Read, ICapImport
    {
        /// <summary>
        /// Table handle taken from DbStatic.Group; Import relies on a successful Get leaving the
        /// found record in its ODr.
        /// </summary>
        public DbGroup dbGrp = DbStatic.Group;

        /// <summary>
        /// The column order matches the indices SetData reads. The element type codes listed here
        /// are one-based, and SetData stores each one less one.
        /// </summary>
        public const string INSTRUCTION = "GroupName ElementType SaveResults Dk0 Dkt ColorRep SpecialCode NumOfGaussPoints WaveMomentCode SequenceNumber NoOfElements\r\n" +
                                          "\r\n" +
                                          "Where ElementType = 1 for Nonlinear Truss, 2 for Large Displacement Beam, 3 for Linear Beam,\r\n" +
                                          "    4 for Beam Column, 5 for Gap Friction, 6 for Generalized B-C, 7 for Linear Beam Wave,\r\n" +
                                          "    8 for Marshall Strut, 9 for PSAS, 10 for 3-D Cable-Spring, 11 for Shim,\r\n" +
                                          "    12 for Lumped Plasticity Beam Column, 13 = VIV LDB Element,\r\n" +
                                          "    14 for Linear 4-Node Quadrilateral, 15 for Plate Bending(Stiffness only; No Load),\r\n" +
                                          "    16 for Distributed Plasticity B-C, 17 for Wave In Deck (Load Only), 18 for Lumped Node,\r\n" +
                                          "    19 for Froude-Krylov Wave, 20 for Diffraction-Base Wave, 21 for Wind Load Element,\r\n" +
                                          "    and 22 for Slip-Slide Element\r\n" +
                                          "Examples:\r\n" +
                                          "\r\n" +
                                          "gn101 4";
        public ReadGroup(string dataFileName) : base(dataFileName)
        {
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_MEMBER_GROUP;
        }

        /// <summary>
        /// Returns true only when a record was added or replaced. It returns false for a declined,
        /// unchanged or cancelled row, and for a failed Add. A number that int.Parse or
        /// double.Parse rejects throws out of SetData before any delete or add happens.
        /// </summary>
        protected bool Import(string[] rowDataStr, string name)
        {
            IsDataGood(rowDataStr);
            // The lookup uses the dashed form of the name, matching the trailing dash that SetData
            // puts on the stored name.
            name = Objects.GroupBase.GetGroupNameWithDash(name);
            if (dbGrp.Get(name))
            {
                {
                    // Starting from a copy of the stored group means optional columns missing from
                    // the row keep their stored values, not defaults. For example, the row "gn101
                    // 4" changes only the element type.
                    DrGroup gr = new DrGroup((DrGroup) dbGrp.ODr);
                    SetData(gr, rowDataStr);
                    // EqualD compares the stored group with the edited copy; equal means the row
                    // brings nothing new.
                    if (!((MemberGroup) (DrGroup) dbGrp.ODr).EqualD(gr))
                    {
                        bool toUpdate = true;
                        // Once the yes-to-all button has been chosen, updateAll stays set, so
                        // later rows are updated without asking.
                        if (!updateAll)
                        {
                            DialogResult ok
                                = new FrmMessageBoxYesToAll("Do you want to update Group '" + gr.Name + "'?")
                                    .ShowDialog();
                            // OK is the yes-to-all answer. Any result other than OK, Cancel or No
                            // leaves toUpdate true, so this one group is still updated.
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

                        // Both operands are already-computed bools, so the non-short-circuit |
                        // gives the same result as ||.
                        if (updateAll | toUpdate)
                        {
                            // The old record is removed first, then the edited copy is added under
                            // the same name, and the Add result becomes the row's result.
                            dbGrp.Delete();
                            return dbGrp.Add(gr);
                        }
                    }
                    else
                    {
                        // This notice is asked only once per reader; after a Yes, unchanged rows
                        // pass silently. A No sets the cancel flag but still falls through to
                        // return false.
                        if (!confirmImport)
                        {
                            DialogResult ok = MessageUtil.Confirmation(
                                "Skip the data update to Group Parameters '" + gr.Name +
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
                // Same yes-to-all pattern as the update path, held in addAll instead of updateAll.
                if (!addAll)
                {
                    DialogResult ok = new FrmMessageBoxYesToAll("Do you want to add new Group '" + name + "'?")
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
                    // A fresh group takes constructor defaults for every optional column the row
                    // omits.
                    DrGroup gr = new DrGroup();
                    SetData(gr, rowDataStr);
                    if (dbGrp.Add(gr))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected override bool IsDataGood(string[] rowDataStr)
        {
            // Needs the name and the element type; SetData reads the optional fields from three
            // fields upward.
            return rowDataStr != null && rowDataStr.Length >= 2;
        }

        protected override bool Import(string[] rowDataStr)
        {
            return Import(rowDataStr, rowDataStr[0]);
        }

        protected override string[] ProcessLine(string line)
        {
            // Splits a line on blanks into the positional fields listed in INSTRUCTION.
            return StringUtil.SplitBlank(line);
        }

        protected void SetData(DrGroup g, string[] rowDataStr)
        {
            int n = rowDataStr.Length;
            g.Name = Objects.GroupBase.GetGroupName(rowDataStr[0]) + "-";
            // Stored zero-based: an input of 4 (Beam Column) is kept as 3.
            g.ElementType = int.Parse(rowDataStr[1]) - 1;
            // Each later column is optional and positional, and the first missing one ends
            // reading. A column can therefore only be given together with all the columns before
            // it.
            if (n < 3) return;
            g.SaveResults = int.Parse(rowDataStr[2]);
            if (n < 4) return;
            g.Dk0 = double.Parse(rowDataStr[3]);
            if (n < 5) return;
            g.Dkt = double.Parse(rowDataStr[4]);
            if (n < 6) return;
            // The integer is read as a packed 32-bit ARGB value. For example, 16711680
            // (0x00FF0000) gives red 255, green 0, blue 0 and alpha 0.
            g.ColorRep = Color.FromArgb(int.Parse(rowDataStr[5]));
            if (n < 7) return;
            g.SpecialCode = int.Parse(rowDataStr[6]);
            if (n < 8) return;
            g.NumOfGaussPoints = int.Parse(rowDataStr[7]);
            if (n < 9) return;
            g.WaveMomentCode = int.Parse(rowDataStr[8]);
            if (n < 10) return;
            g.SequenceNumber = int.Parse(rowDataStr[9]);
            if (n < 11) return;
            g.NumOfElements = int.Parse(rowDataStr[10]);
        }

        /// <summary>
        /// Group rows have no per-line check, so callers always get this fixed message.
        /// </summary>
        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        /// <summary>
        /// Explicit interface member, reachable only through ICapImport, that forwards to the base
        /// reader's SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
