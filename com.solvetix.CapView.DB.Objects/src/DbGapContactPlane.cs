/*
 * Keeps the gap contact plane records in one list shared by every instance, with GapContactP as
 * the current record that the base class reads and writes through ODr. The overrides give the base
 * class this list, the change flags, the column names and factories that build a record from
 * another record, a string array or a DataRow. GetOrAdd reuses a stored record that matches in
 * everything but its name, or adds the given one.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbGapContactPlane : DbListHasName
    {
        /// <summary>
        /// Static, so SetList replaces the list for every instance at once.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged, IsDataChangedBk;
        public DrGapContactPlane GapContactP = new DrGapContactPlane();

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
            // The inner cast requires obj to be a DrGapContactPlane; the outer one selects the
            // constructor overload that takes a GapContactPlane.
            return new DrGapContactPlane((GapContactPlane) (DrGapContactPlane) obj);
        }

        public override object NewObject(string[] obj)
        {
            return new DrGapContactPlane(obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGapContactPlane(dr);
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
            return DrGapContactPlane.DbColumnNames;
        }

        public override object ODr
        {
            get { return GapContactP; }
            set { GapContactP = (DrGapContactPlane) value; }
        }

        public void SetGapContactPlane(DrGapContactPlane gapContactP)
        {
            GapContactP = gapContactP;
            Name = GapContactP.Name;
        }

        public DbGapContactPlane()
        {
        }

        public DbGapContactPlane(string name) : base(name)
        {
        }

        public DbGapContactPlane(DataRow dr) : base(dr)
        {
        }

        public DrGapContactPlane GetOrAdd(DrGapContactPlane gapCp)
        {
            var isFound = false;
            if (First())
            {
                // The comparison ignores names, so the record returned may carry a different name
                // than gapCp.
                if (GapContactP.EqualDExceptName(gapCp)) isFound = true;
                while (!isFound && Next())
                    if (GapContactP.EqualDExceptName(gapCp))
                        isFound = true;
            }

            if (!isFound)
            {
                GapContactP = gapCp;
                Name = gapCp.Name;
                Add();
            }

            return GapContactP;
        }
        
    }
}
