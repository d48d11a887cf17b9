/*
 * Keeps the static, name-keyed table of DrMatrixD6x6 records through the DbListHasName overrides.
 * Its static dirty flags go through the DbHasName helpers, and each instance holds one working
 * record that ODr exposes. Add(string) gives the working record and the wrapper the same name
 * before handing off to the inherited Add.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbMatrixD6x6 : DbListHasName
    {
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
            // Throws InvalidCastException when obj is not a DrMatrixD6x6.
            return new DrMatrixD6x6((DrMatrixD6x6)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrMatrixD6x6(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrMatrixD6x6(dr);
        }

        public static void Initialization()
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
            // Column names come from DrMatrix6x6, the same array that DbMatrixK6x6 reports, so
            // both tables share one column layout.
            return DrMatrix6x6.DbColumnNames;
        }

        #region IDatabase members

        public DrMatrixD6x6 MatrixD6x6O = new DrMatrixD6x6();

        public DbMatrixD6x6()
        {
        }

        public DbMatrixD6x6(string name)
            : base(name)
        {
        }

        public DbMatrixD6x6(DataRow dr)
            : base(dr)
        {
        }

        public override object ODr
        {
            get
            {
                return MatrixD6x6O;
            }
            set
            {
                MatrixD6x6O = (DrMatrixD6x6)value;
            }
        }
        #endregion

        public void Add(string objectName)
        {
            // Both names are set before the parameterless Add runs, so it sees the new name on the
            // record and on the wrapper. Calling Add() directly keeps whatever names were already
            // there.
            MatrixD6x6O.Name = objectName;
            Name = objectName;
            Add();
        }
    }
}
