/*
 * Connects the DiffractionBasedWave table to DrDiffractionBasedWave records. NewObject and
 * NewEntity make records from a copy, a DataRow or a string array, while ODr and GetEntity hand
 * out the current record DiffractionBasedWave1. The list and changed flags are the static members
 * inherited from DbEntityListOf. The static helpers look at each record's NodeN only, either to
 * find a record using a node or to rename that node.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The DiffractionBasedWave table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbDiffractionBasedWave : DbEntityListOf<DbDiffractionBasedWave>
    {
        /// <summary>
        /// The current record that ODr, GetEntity and SetEntityId all work on.
        /// </summary>
        public DrDiffractionBasedWave DiffractionBasedWave1 = new DrDiffractionBasedWave();

        public override object NewObject(object obj)
        {
            return new DrDiffractionBasedWave((DrDiffractionBasedWave)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrDiffractionBasedWave(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrDiffractionBasedWave(dr);
        }
        public override object ODr
        {
            get { return DiffractionBasedWave1; }
            // The cast throws InvalidCastException for any other record type.
            set { DiffractionBasedWave1 = (DrDiffractionBasedWave)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrDiffractionBasedWave.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrDiffractionBasedWave(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrDiffractionBasedWave(dr);
        }
        public override Entity GetEntity()
        {
            return DiffractionBasedWave1;
        }
        public override void SetEntityId(long id)
        {
            DiffractionBasedWave1.Id = id;
        }

        public DbDiffractionBasedWave()
        {
        }
        /// <summary>
        /// The base constructor taking name runs before the current record is passed to
        /// DbEntity.Restore.
        /// </summary>
        public DbDiffractionBasedWave(string name) : base(name)
        {
            DbEntity.Restore(DiffractionBasedWave1);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            return DbHasName.NodeUsedBy<DrDiffractionBasedWave>(List, nodeName, e => new string[] { e.NodeN });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            // IsDataChanged goes by reference so the helper can mark the table changed; the first
            // lambda copies a record and the second renames NodeN through map.
            return DbHasName.ReplaceNodeName<DrDiffractionBasedWave>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrDiffractionBasedWave(e), (e, map) => { e.NodeN = map(e.NodeN); });
        }
    }
}
