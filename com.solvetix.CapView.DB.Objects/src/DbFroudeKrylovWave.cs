/*
 * Connects the FroudeKrylovWave table to DrFroudeKrylovWave records built from a copy, a DataRow
 * or a string array. ODr, GetEntity and SetEntityId all act on the current record
 * FroudeKrylovWave1, and the shared list and changed flags come from DbEntityListOf. Node lookups
 * and renames read only each record's NodeN.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The FroudeKrylovWave table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbFroudeKrylovWave : DbEntityListOf<DbFroudeKrylovWave>
    {
        /// <summary>
        /// The current record; the ODr setter replaces it and throws InvalidCastException for
        /// another type.
        /// </summary>
        public DrFroudeKrylovWave FroudeKrylovWave1 = new DrFroudeKrylovWave();

        public override object NewObject(object obj)
        {
            return new DrFroudeKrylovWave((DrFroudeKrylovWave)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrFroudeKrylovWave(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrFroudeKrylovWave(dr);
        }
        public override object ODr
        {
            get { return FroudeKrylovWave1; }
            set { FroudeKrylovWave1 = (DrFroudeKrylovWave)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrFroudeKrylovWave.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrFroudeKrylovWave(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrFroudeKrylovWave(dr);
        }
        public override Entity GetEntity()
        {
            return FroudeKrylovWave1;
        }
        public override void SetEntityId(long id)
        {
            FroudeKrylovWave1.Id = id;
        }

        /// <summary>
        /// The elements whose reference node is the one named.
        /// </summary>
        public static ArrayList ElementsUsedBy(string nodeName)
        {
            // Collects every record whose NodeN equals nodeName, compared case-sensitively, in the
            // key order of List; a null nodeName gives an empty list. isNodeUsedBy below returns
            // only the first user's name.
            ArrayList list = new ArrayList();
            foreach (DrFroudeKrylovWave e in List.GetValueList())
                if (nodeName != null && nodeName.Equals(e.NodeN)) list.Add(e);
            return list;
        }

        public DbFroudeKrylovWave()
        {
        }
        public DbFroudeKrylovWave(string name) : base(name)
        {
            DbEntity.Restore(FroudeKrylovWave1);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            return DbHasName.NodeUsedBy<DrFroudeKrylovWave>(List, nodeName, e => new string[] { e.NodeN });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            // IsDataChanged goes by reference so the helper can mark the table changed; the first
            // lambda copies a record and the second maps the old node name in NodeN to the new
            // one.
            return DbHasName.ReplaceNodeName<DrFroudeKrylovWave>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrFroudeKrylovWave(e), (e, map) => { e.NodeN = map(e.NodeN); });
        }
    }
}
