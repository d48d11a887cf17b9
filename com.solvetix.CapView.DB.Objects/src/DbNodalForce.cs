using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The NodalForce table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbNodalForce : DbEntityListOf<DbNodalForce>
    {
        public DrNodalForce NodalForce = new DrNodalForce();

        public override object NewObject(object obj)
        {
            return new DrNodalForce((DrNodalForce)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrNodalForce(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrNodalForce(dr);
        }
        public override object ODr
        {
            get { return NodalForce; }
            set { NodalForce = (DrNodalForce)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrNodalForce.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrNodalForce(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrNodalForce(dr);
        }
        public override Entity GetEntity()
        {
            return NodalForce;
        }
        public override void SetEntityId(long id)
        {
            NodalForce.Id = id;
        }

        /// <summary>
        /// Moves the loads given to the group given (after the confirmations of
        /// CheckToReplaceObjectGroupNameTo): each is added under its new name and the old one
        /// deleted, both in one undo step. False when nothing is changed.
        /// </summary>
        public bool ReplaceGroupNameTo(string grpName, ArrayList nfs0, Undo undoProj)
        {
            SortedList nfNames = CheckToReplaceObjectGroupNameTo(grpName, nfs0, undoProj);
            if (nfNames == null) return false;
            if (undoProj != null) undoProj.InitializeCurrentList("Replace Group Name");
            foreach (string oldName in nfNames.GetKeyList())
            {
                DrNodalForce nf0 = (DrNodalForce)List[oldName];
                DrNodalForce nf1 = new DrNodalForce(nf0);
                nf1.Name = (string)nfNames[oldName];
                if (Add(nf1))
                {
                    if (undoProj != null) undoProj.Delete(nf1);
                    if (Delete(nf0) && undoProj != null) undoProj.Add(nf0);
                }
            }
            if (undoProj != null) undoProj.AddToUndoList();
            return true;
        }

        /// <summary>
        /// True when any record is selected.
        /// </summary>
        public bool HasSelectedNodalForces()
        {
            return GetSelectedList().Count > 0;
        }

        public DbNodalForce()
        {
        }
        public DbNodalForce(string name) : base(name)
        {
            DbEntity.Restore(NodalForce);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            return DbHasName.NodeUsedBy<DrNodalForce>(List, nodeName, e => new string[] { e.Node });
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            return DbHasName.ReplaceNodeName<DrNodalForce>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrNodalForce(e), (e, map) => { e.Node = map(e.Node); });
        }

        public static DrNodalForce GetNodalForce(string name)
        {
            return name == null ? null : (DrNodalForce)List[name];
        }
        /// <summary>
        /// Sum of the forces of the pattern, as DbMemberLoad gives it for member loads.
        /// </summary>
        public static Double3D GetTotalForceFromLoadPattern(string loadPatternName)
        {
            Double3D total = new Double3D();
            foreach (DrNodalForce f in DbGroupBase.GetListInGroup(loadPatternName, List.GetValueList()))
            {
                total.Add(f.Force);
            }
            return total;
        }
    }
}
