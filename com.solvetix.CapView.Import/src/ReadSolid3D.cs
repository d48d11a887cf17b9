/*
 * Base class for importing solid 3D element rows. Subclasses split and map each row, and Import
 * decides whether the row updates a stored element, adds a new one or is skipped. Import looks the
 * member name up in dbSolid3, applies the row through the abstract SetData to a record built from
 * the stored one, and compares the two with EqualD before asking the user. For a new element, its
 * group is created first when it does not exist, tagged with the element type the subclass passes
 * in. SetData0 holds the column layout shared by element kinds that list a material, an output
 * code and nodes.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using netDxf.Tables;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Solid 3D Import
	/// </summary>
	public abstract class ReadSolid3D : Read
	{
        /// <summary>
        /// Set the data for the input solid3D data s
        /// </summary>
        /// <param name="s"></param>
        /// <param name="rowDataStr"></param>
        protected abstract void SetData(DrSolid3DElem s, String[] rowDataStr);

        public ReadSolid3D(String dataFileName) : base(dataFileName)
		{	}

        /// <summary>
        /// Used for lookup, deletion and insertion; Import calls Get before reading ODr.
        /// </summary>
        public DbSolid3DElem dbSolid3 = new DbSolid3DElem();
        /// <summary>
        /// This instance is used only to add groups; group lookup goes through the static
        /// DbGroup.GetGroup.
        /// </summary>
        private DbGroup dbGroup = new DbGroup();

        /// <summary>
        /// elemType is stored only on a group this call creates. An existing group keeps its own
        /// type, and the update path does not touch groups. Returns true only when Add stored a
        /// record.
        /// </summary>
        protected bool Import(String[] rowDataStr, String name, int elemType)
        {
            IsDataGood(rowDataStr);

            if (dbSolid3.Get(name))
            {
                // The row is applied to a record built from the stored one, so EqualD can compare
                // the edited version against what is stored.
                DrSolid3DElem s = new DrSolid3DElem((DrSolid3DElem)dbSolid3.ODr);
                SetData(s, rowDataStr);
                if (!((DrSolid3DElem)dbSolid3.ODr).EqualD(s))
                {
                    bool doUpdate = true;
                    // OK sets updateAll for later rows, and Cancel sets IsImportCanceled and
                    // returns false. No keeps the stored record, and any other answer updates this
                    // one.
                    if (!updateAll)
                    {
                        DialogResult dr = new FrmMessageBoxYesToAll("Do you want to update Generic Solid 3D element '" + s.Name + "'?").ShowDialog();
                        if (DialogResult.OK.Equals(dr))
                            updateAll = true;
                        else
                            if (DialogResult.Cancel.Equals(dr))
                        {
                            IsImportCanceled = true;
                            return false;
                        }
                        else if (DialogResult.No.Equals(dr))
                            doUpdate = false;
                    }
                    if (updateAll | doUpdate)
                    {
                        // Delete runs just after Get found this name. Add then stores the edited
                        // record, and its result is returned.
                        dbSolid3.Delete();
                        return dbSolid3.Add(s);
                    }
                }
                else
                    if (!confirmImport)
                {
                    // For identical data the user is asked only once. Any answer but No sets
                    // confirmImport so later identical records pass silently, and No flags
                    // cancellation. This record returns false either way.
                    DialogResult dr = MessageUtil.Confirmation(
                        "Skip the data update to Generic Solid 3D element '" + s.Name
                        + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
                    if (DialogResult.No.Equals(dr))
                        IsImportCanceled = true;
                    else
                        confirmImport = true;
                }
            }
            else
            {
                bool doNew = true;
                // Answers are handled as in the update prompt, but tracked in addAll.
                if (!addAll)
                {
                    DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add new Generic Solid 3D element '" + name + "'?").ShowDialog();
                    if (DialogResult.OK.Equals(dr))
                        addAll = true;
                    else
                        if (DialogResult.Cancel.Equals(dr))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(dr))
                        doNew = false;
                }
                if (addAll | doNew)
                {
                    // add the group
                    string groupName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
                    // The group name is derived from the first column. The group is looked up and
                    // created if missing before the member is added, so the member's group exists
                    // by the time the member is stored.
                    DrGroup groupD = DbGroup.GetGroup(groupName);
                    if (groupD == null)
                    {
                        groupD = new DrGroup();
                        groupD.Name = groupName;
                        groupD.ElementType = elemType;
                        dbGroup.Add(groupD);
                    }

                    // add the member
                    DrSolid3DElem c = new DrSolid3DElem();
                    SetData(c, rowDataStr);
                    DbEntity.UpdateQuery(c, true);
                    if (dbSolid3.Add(c))
                        return true;
                }
            }
            return false;
        }

        protected override string[] ProcessLine(string line)
        {
            return line.SplitBlank();
        }

        /// <summary>
        /// Set the data for a Tetrahedron or Rectangle type 3D Solid element.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="rowDataStr"></param>
        /// <param name="noOfNodes"></param>
        protected void SetData0(DrSolid3DElem c, String[] rowDataStr, int noOfNodes)
        {
            // Column 2 is the material, and column 3 is the integer output code, for which
            // int.Parse throws on anything else. Node names start at column 4, so noOfNodes 4
            // reads columns 4 to 7. The row therefore needs at least 4 + noOfNodes columns, and
            // c.Nodes needs at least noOfNodes slots.
            c.Name = GetMemberName(rowDataStr);
            c.MatName = rowDataStr[2];
            c.OutputCode = int.Parse(rowDataStr[3]);
            for (int j = 0; j < noOfNodes; j++)
                c.Nodes[j] = rowDataStr[j + 4];
        }

        public override String GetFirstBadDataLine()
        {
            // Returns a fixed message without inspecting any row.
            return "No data check is implemented.";
        }
    }
}
