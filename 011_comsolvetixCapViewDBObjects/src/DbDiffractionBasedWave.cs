using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The DiffractionBasedWave table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbDiffractionBasedWave : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrDiffractionBasedWave DiffractionBasedWave1 = new DrDiffractionBasedWave();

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
            set { DiffractionBasedWave1 = (DrDiffractionBasedWave)value; }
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
        public DbDiffractionBasedWave(string name) : base(name)
        {
            DbEntity.Restore(DiffractionBasedWave1);
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            foreach (DrDiffractionBasedWave e in List.GetValueList())
            {
                if (nodeName.Equals(e.NodeN)) return e.Name;
            }
            return null;
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;
            foreach (DrDiffractionBasedWave e in List.GetValueList())
            {
                DrDiffractionBasedWave prev = null;
                if (oldNodeName.Equals(e.NodeN))
                {
                    if (prev == null) prev = new DrDiffractionBasedWave(e);
                    e.NodeN = newNodeName;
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
