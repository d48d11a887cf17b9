/*
 * Wraps the shared table of DrGroupTruss records in the same way as the other DbListHasName
 * tables. One static SortedList holds every record and is read and replaced through GetList and
 * SetList. The factory overloads build records from a copy, a DataRow or a string array, and the
 * dirty state stays in two static flags that go through the DbHasName helpers. ODr gets or sets
 * the per-instance working record GroupTruss.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;
using com.solvetix.CapView.Rendering3D;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbGroupTruss : DbListHasName
    {
        /// <summary>
        /// Because the list is static, every DbGroupTruss instance reads and writes the same
        /// records.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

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
            // A non-DrGroupTruss argument makes this cast throw.
            return new DrGroupTruss((DrGroupTruss)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGroupTruss(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupTruss(dr);
        }

        public void Initialization()
        {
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
            return DrGroupTruss.DbColumnNames;
        }

        #region IDatabase members

        public DrGroupTruss GroupTruss = new DrGroupTruss();

        public DbGroupTruss()
        {
        }

        public DbGroupTruss(string name)
            : base(name)
        {
        }

        public DbGroupTruss(DataRow dr)
            : base(dr)
        {
        }



        public override object ODr
        {
            get
            {
                return GroupTruss;
            }
            set
            {
                // The setter casts, so assigning any other type through ODr throws
                // InvalidCastException.
                GroupTruss = (DrGroupTruss)value;
            }
        }
        #endregion
    }
}
