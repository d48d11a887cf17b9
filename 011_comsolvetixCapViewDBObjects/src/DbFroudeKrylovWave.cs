using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The FroudeKrylovWave table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbFroudeKrylovWave : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrFroudeKrylovWave FroudeKrylovWave1 = new DrFroudeKrylovWave();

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
            foreach (DrFroudeKrylovWave e in List.GetValueList())
            {
                if (nodeName.Equals(e.NodeN)) return e.Name;
            }
            return null;
        }
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;
            foreach (DrFroudeKrylovWave e in List.GetValueList())
            {
                DrFroudeKrylovWave prev = null;
                if (oldNodeName.Equals(e.NodeN))
                {
                    if (prev == null) prev = new DrFroudeKrylovWave(e);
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
