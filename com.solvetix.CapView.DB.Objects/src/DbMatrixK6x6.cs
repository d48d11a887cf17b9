/*
 * Keeps the static, name-keyed table of DrMatrixK6x6 records through the DbListHasName overrides.
 * Its dirty state lives in two static flags handled by the DbHasName helpers, and each instance
 * carries one working record exposed as ODr. Add(string) copies one name onto both the working
 * record and the wrapper, then calls the inherited Add.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbMatrixK6x6 : DbListHasName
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
            // Throws InvalidCastException when obj is not a DrMatrixK6x6.
            return new DrMatrixK6x6((DrMatrixK6x6)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrMatrixK6x6(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrMatrixK6x6(dr);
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
            // Returns the DrMatrix6x6 column array, which DbMatrixD6x6 also returns, so the D and
            // K tables share one layout.
            return DrMatrix6x6.DbColumnNames;
        }

        #region IDatabase members

        public DrMatrixK6x6 MatrixK6x6O = new DrMatrixK6x6();

        public DbMatrixK6x6()
        {
        }

        public DbMatrixK6x6(string name)
            : base(name)
        {
        }

        public DbMatrixK6x6(DataRow dr)
            : base(dr)
        {
        }

        public override object ODr
        {
            get
            {
                return MatrixK6x6O;
            }
            set
            {
                MatrixK6x6O = (DrMatrixK6x6)value;
            }
        }
        #endregion

        public void Add(string objectName)
        {
            // The name goes onto the record and the wrapper first, so the parameterless Add works
            // with the new name on both.
            MatrixK6x6O.Name = objectName;
            Name = objectName;
            Add();
        }
    }
}
