using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The NodalTemperature table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbNodalTemperature : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrNodalTemperature NodalTemp = new DrNodalTemperature();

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
            set { NodalTemp = (DrNodalTemperature)value; }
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
            DbEntity.Restore(NodalTemp);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            foreach (DrNodalTemperature e in List.GetValueList())
            {
                if (nodeName.Equals(e.Node)) return e.Name;
            }
            return null;
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;
            foreach (DrNodalTemperature e in List.GetValueList())
            {
                DrNodalTemperature prev = null;
                if (oldNodeName.Equals(e.Node))
                {
                    if (prev == null) prev = new DrNodalTemperature(e);
                    e.Node = newNodeName;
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
