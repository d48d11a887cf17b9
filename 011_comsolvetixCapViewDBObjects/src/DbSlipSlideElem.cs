using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The SlipSlideElem table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbSlipSlideElem : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrSlipSlideElem DrSlipSlideElem1 = new DrSlipSlideElem();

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
            set { DrSlipSlideElem1 = (DrSlipSlideElem)value; }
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
            DbEntity.Restore(DrSlipSlideElem1);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            foreach (DrSlipSlideElem e in List.GetValueList())
            {
                if (nodeName.Equals(e.SlipNode)) return e.Name;
            }
            return null;
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;
            foreach (DrSlipSlideElem e in List.GetValueList())
            {
                DrSlipSlideElem prev = null;
                if (oldNodeName.Equals(e.SlipNode))
                {
                    if (prev == null) prev = new DrSlipSlideElem(e);
                    e.SlipNode = newNodeName;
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
