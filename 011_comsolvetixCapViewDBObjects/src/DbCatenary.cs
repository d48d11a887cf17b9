using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The Catenary table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbCatenary : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrCatenary Catenary = new DrCatenary();

        public override SortedList GetList()
        {
            return List;
        }
        public override void SetList(SortedList list)
        {
            List = list;
        }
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
        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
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
            foreach (DrCatenary e in List.GetValueList())
            {
                if (nodeName.Equals(e.Node1Beg)) return e.Name;
                if (nodeName.Equals(e.Node2End)) return e.Name;
            }
            return null;
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;
            foreach (DrCatenary e in List.GetValueList())
            {
                DrCatenary prev = null;
                if (oldNodeName.Equals(e.Node1Beg))
                {
                    if (prev == null) prev = new DrCatenary(e);
                    e.Node1Beg = newNodeName;
                }
                if (oldNodeName.Equals(e.Node2End))
                {
                    if (prev == null) prev = new DrCatenary(e);
                    e.Node2End = newNodeName;
                }
                if (prev != null)
                {
                    replaced = true;
                    if (undoProj != null) undoProj.Replace(prev);
                }
            }
            if (replaced) IsDataChanged = true;
            return replaced;
        }
    }
}
