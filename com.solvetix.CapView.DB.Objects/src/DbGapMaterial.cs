/*
 * Keeps the gap material records in one static list shared by all instances, with GapMat as the
 * current record the base class reads and writes through ODr. GetOrAdd lets callers share a single
 * stored material for equal data regardless of name.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbGapMaterial : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged, IsDataChangedBk;
        public DrGapMaterial GapMat = new DrGapMaterial();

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
            // obj must be a DrGapMaterial; the cast to GapMaterial picks the constructor overload
            // that takes that type.
            return new DrGapMaterial((GapMaterial) (DrGapMaterial) obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGapMaterial(dr);
        }

        public override object NewObject(string[] obj)
        {
            return new DrGapMaterial(obj);
        }

        public static void Initialization()
        {
        }

        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }

        public override string[] GetDbColumnNames()
        {
            return DrGapMaterial.DbColumnNames;
        }

        public override object ODr
        {
            get { return GapMat; }
            set { GapMat = (DrGapMaterial) value; }
        }

        public DbGapMaterial()
        {
        }

        public DbGapMaterial(string name) : base(name)
        {
        }

        public DbGapMaterial(DataRow dr) : base(dr)
        {
        }

        public DrGapMaterial GetOrAdd(DrGapMaterial gapMat)
        {
            var isFound = false;
            if (First())
            {
                // For a list holding A and B where gapMat equals B in all but its name: A is
                // compared after First(), B after Next(), the match ends the loop, and the
                // returned record keeps B's name.
                if (GapMat.EqualDExceptName(gapMat)) isFound = true;
                while (!isFound && Next())
                    if (GapMat.EqualDExceptName(gapMat))
                        isFound = true;
            }

            if (!isFound)
            {
                // An empty list or no match makes gapMat itself the current record, named by its
                // own Name, before Add() stores it.
                GapMat = gapMat;
                Name = gapMat.Name;
                Add();
            }

            return GapMat;
        }
    }
}
