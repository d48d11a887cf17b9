/*
 * Keeps the nodal temperature records of a project and builds them from a copy, a DataRow or a
 * string array for the list its base class manages. NodalTemp is the working record: ODr and
 * GetEntity hand it out, SetEntityId writes its id, and the named constructor restores it through
 * DbEntity.Restore after the base constructor has run. The static helpers look only at each
 * record's Node field, either to report which record uses a node or to rename that node across
 * every record in List.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The NodalTemperature table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbNodalTemperature : DbEntityListOf<DbNodalTemperature>
    {
        /// <summary>
        /// One working record per instance; assigning ODr replaces it, which also changes what
        /// GetEntity returns.
        /// </summary>
        public DrNodalTemperature NodalTemp = new DrNodalTemperature();

        public override object NewObject(object obj)
        {
            return new DrNodalTemperature((DrNodalTemperature)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrNodalTemperature(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrNodalTemperature(dr);
        }
        public override object ODr
        {
            get { return NodalTemp; }
            // The value must be a DrNodalTemperature; any other type throws InvalidCastException.
            set { NodalTemp = (DrNodalTemperature)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrNodalTemperature.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrNodalTemperature(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrNodalTemperature(dr);
        }
        public override Entity GetEntity()
        {
            return NodalTemp;
        }
        public override void SetEntityId(long id)
        {
            NodalTemp.Id = id;
        }

        /// <summary>
        /// True when any record is selected.
        /// </summary>
        public bool HasSelectedNodalTemperatures()
        {
            return GetSelectedList().Count > 0;
        }

        public DbNodalTemperature()
        {
        }
        public DbNodalTemperature(string name) : base(name)
        {
            // Runs after base(name), so the working record is restored only once the named table
            // has been set up.
            DbEntity.Restore(NodalTemp);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            // Only Node is checked, so the selector yields a one-element array for each record.
            return DbHasName.NodeUsedBy<DrNodalTemperature>(List, nodeName, e => new string[] { e.Node });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            // The helper gets the copy constructor to clone records and a setter that passes Node
            // through its name map; IsDataChanged goes by reference so the helper can set the
            // flag, and its result is returned as is.
            return DbHasName.ReplaceNodeName<DrNodalTemperature>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrNodalTemperature(e), (e, map) => { e.Node = map(e.Node); });
        }
    }
}
