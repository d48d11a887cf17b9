/*
 * Holds the static list of temperature load patterns as DrLoadPatternTemperature records under
 * DbGroupBase, with the same list, factory, dirty-flag and ODr overrides as the other tables. The
 * group-wide queries do not read this list. GetListInAllGroup and GetListNamesInAllGroup return
 * the values and keys of DbNodalTemperature.List instead, so the base class sees a pattern's
 * members from that table. GetLoadPattern uses GetLoadPatternIndex to turn a name into a record,
 * or null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    // name will be used for both DrLoadPatternTemperature and DrNodalTemperature
    public class DbLoadPatternTemperature : DbGroupBase
    {
        /// <summary>
        /// The working record that ODr gets and sets, and that NewObject copies are built from.
        /// </summary>
        public DrLoadPatternTemperature LoadPatternT = new DrLoadPatternTemperature();

        public DbLoadPatternTemperature()
        {

        }

        public DbLoadPatternTemperature(string name)
            : base(name)
        {
        }

        public DbLoadPatternTemperature(DataRow dr)
            : base(dr)
        {
        }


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
            return new DrLoadPatternTemperature((DrLoadPatternTemperature)obj);
        }

        public override object NewObject(string[] obj)
        {
            return new DrLoadPatternTemperature(obj);
        }

        public override object ODr
        {
            get
            {
                return LoadPatternT;
            }
            set
            {
                LoadPatternT = (DrLoadPatternTemperature)value;
            }
        }
        public override object NewObject(DataRow dr)
        {
            return new DrLoadPatternTemperature(dr);
        }

        /// <summary>
        /// Static, so every instance and the static lookups below share one set of patterns.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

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
            return DrLoadPatternTemperature.DbColumnNames;
        }

        public override IList GetListInAllGroup()
        {
            // Reads DbNodalTemperature.List, not this class's List, so group members come from the
            // nodal temperature table.
            return DbNodalTemperature.List.GetValueList();
        }

        public override IList GetListNamesInAllGroup()
        {
            return DbNodalTemperature.List.GetKeyList();
        }

        public static int GetLoadPatternIndex(string name)
        {
            string groupName = GroupBase.GetGroupName(name);
            // The name is first reduced by GroupBase.GetGroupName, and that result is looked up as
            // an exact key.
            int i = DbLoadPatternTemperature.List.IndexOfKey(groupName);
            if (i < 0)
            {
                // Example: if the reduced name is "T1" and no key "T1" exists, the second lookup
                // tries "T1-". If neither key exists, -1 is returned.
                groupName += "-";
                i = DbLoadPatternTemperature.List.IndexOfKey(groupName);
            }
            return i;
        }

        public static DrLoadPatternTemperature GetLoadPattern(string name)
        {
            int i = DbLoadPatternTemperature.GetLoadPatternIndex(name);
            // When both lookups miss, the method returns null instead of indexing the value list
            // with -1.
            if (i < 0) return null;
            // The index from IndexOfKey matches GetValueList because both follow the SortedList's
            // sorted key order.
            return (DrLoadPatternTemperature)
                DbLoadPatternTemperature.List.GetValueList()[i];
        }

    }
}
