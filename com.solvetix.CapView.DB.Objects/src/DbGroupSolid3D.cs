/*
 * Keeps the in-memory table of DrGroupSolid3D records behind the DbListHasName interface. All
 * records live in one static SortedList that every instance shares. The base class reaches that
 * list only through GetList and SetList. The NewObject overloads let the base class build a record
 * from an existing record, a DataRow or a string array. The dirty flags are static as well and go
 * through the DbHasName helpers, and ODr exposes the single working record that each instance
 * holds.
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
    public class DbGroupSolid3D : DbListHasName
    {
        /// <summary>
        /// SetList swaps this static reference, so any code that kept the old SortedList goes on
        /// reading the old contents.
        /// </summary>
        public static SortedList List = new SortedList();
        /// <summary>
        /// The flag and its Bk partner are always passed together to the DbHasName helpers, which
        /// own their meaning.
        /// </summary>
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
            // The cast throws InvalidCastException when obj is not a DrGroupSolid3D.
            return new DrGroupSolid3D((DrGroupSolid3D)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGroupSolid3D(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupSolid3D(dr);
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
            return DrGroupSolid3D.DbColumnNames;
        }

        #region IDatabase members

        public DrGroupSolid3D GroupSolid3D = new DrGroupSolid3D();

        public DbGroupSolid3D()
        {
        }

        public DbGroupSolid3D(string name)
            : base(name)
        {
        }

        public DbGroupSolid3D(DataRow dr)
            : base(dr)
        {
        }



        public override object ODr
        {
            get
            {
                return GroupSolid3D;
            }
            set
            {
                GroupSolid3D = (DrGroupSolid3D)value;
            }
        }
        #endregion
    }
}
