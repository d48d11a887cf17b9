using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The Catenary table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbCatenary : DbEntityListOf<DbCatenary>
    {
        public DrCatenary Catenary = new DrCatenary();

        public override object NewObject(object obj)
        {
            return new DrCatenary((DrCatenary)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrCatenary(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrCatenary(dr);
        }
        public override object ODr
        {
            get { return Catenary; }
            set { Catenary = (DrCatenary)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrCatenary.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrCatenary(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrCatenary(dr);
        }
        public override Entity GetEntity()
        {
            return Catenary;
        }
        public override void SetEntityId(long id)
        {
            Catenary.Id = id;
        }

        /// <summary>
        /// The solver number of the catenary a member belongs to: 0 when it belongs to none.
        /// </summary>
        public override int GetObjectNumber(string name)
        {
            if (name == null || name.Length == 0) return 0;
            return base.GetObjectNumber(name);
        }
        public DbCatenary()
        {
        }
        public DbCatenary(string name) : base(name)
        {
            DbEntity.Restore(Catenary);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        /// <summary>
        /// Deletes the current catenary record alone (the nodes and members it made stay), as
        /// undo does.
        /// </summary>
        public bool DeleteThisOneOnly()
        {
            return Delete();
        }
        public static string isNodeUsedBy(string nodeName)
        {
            return DbHasName.NodeUsedBy<DrCatenary>(List, nodeName, e => new string[] { e.Node1Beg, e.Node2End });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            return DbHasName.ReplaceNodeName<DrCatenary>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrCatenary(e), (e, map) => { e.Node1Beg = map(e.Node1Beg); e.Node2End = map(e.Node2End); });
        }
    }
}
