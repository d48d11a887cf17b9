/*
 * Keeps the slip-slide element records and builds each one from a copy, a DataRow or a string
 * array. DrSlipSlideElem1 is the working record: ODr and GetEntity return it, SetEntityId sets its
 * id, and the named constructor restores it with DbEntity.Restore. The two static helpers scan
 * every record in List by its SlipNode field alone, to find a user of a node or to rename that
 * node.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The SlipSlideElem table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbSlipSlideElem : DbEntityListOf<DbSlipSlideElem>
    {
        /// <summary>
        /// Replacing this through ODr also changes the record returned by GetEntity.
        /// </summary>
        public DrSlipSlideElem DrSlipSlideElem1 = new DrSlipSlideElem();

        public override object NewObject(object obj)
        {
            return new DrSlipSlideElem((DrSlipSlideElem)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrSlipSlideElem(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrSlipSlideElem(dr);
        }
        public override object ODr
        {
            get { return DrSlipSlideElem1; }
            // Throws InvalidCastException when the value is not a DrSlipSlideElem.
            set { DrSlipSlideElem1 = (DrSlipSlideElem)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrSlipSlideElem.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrSlipSlideElem(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrSlipSlideElem(dr);
        }
        public override Entity GetEntity()
        {
            return DrSlipSlideElem1;
        }
        public override void SetEntityId(long id)
        {
            DrSlipSlideElem1.Id = id;
        }

        public DbSlipSlideElem()
        {
        }
        public DbSlipSlideElem(string name) : base(name)
        {
            // Called after base(name) has run.
            DbEntity.Restore(DrSlipSlideElem1);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            // A record counts as using the node only through SlipNode.
            return DbHasName.NodeUsedBy<DrSlipSlideElem>(List, nodeName, e => new string[] { e.SlipNode });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            // Records are cloned with the copy constructor, and only SlipNode is passed through
            // the name map; IsDataChanged is handed over by reference so the helper can set it.
            return DbHasName.ReplaceNodeName<DrSlipSlideElem>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrSlipSlideElem(e), (e, map) => { e.SlipNode = map(e.SlipNode); });
        }
    }
}
