/*
 * Keeps one named table of M 6x6 matrix rows for the whole program, since the list and both change
 * flags are static and every instance shares them. The class supplies the DbListHasName base with
 * row factories for copies, DataRows and string arrays, the shared DrMatrix6x6 column names, and
 * the change-flag pair. Each instance also holds its own working row, which the base reads and
 * replaces through ODr.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Table of M 6x6 matrices keyed by name; the column layout is shared with the other 6x6
    /// tables.
    /// </summary>
    public class DbMatrixM6x6 : DbListHasName
    {
        /// <summary>
        /// SetList replaces this static reference for every instance, so any list captured before
        /// the swap stops seeing later updates.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        /// <summary>
        /// Backup copy paired with IsDataChanged; SetIsDataChanged passes both by ref so the shared
        /// helper updates them together.
        /// </summary>
        public static bool IsDataChangedBk = false;

        public override SortedList GetList()
        {
            return List;
        }

        public override void SetList(SortedList list)
        {
            List = list;
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is not a DrMatrixM6x6, so only rows of
        /// this type can be copied.
        /// </summary>
        public override object NewObject(object obj)
        {
            return new DrMatrixM6x6((DrMatrixM6x6)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrMatrixM6x6(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrMatrixM6x6(dr);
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

        /// <summary>
        /// Uses the common DrMatrix6x6 columns rather than a type-specific set.
        /// </summary>
        public override string[] GetDbColumnNames()
        {
            return DrMatrix6x6.DbColumnNames;
        }

        #region IDatabase members

        public DrMatrixM6x6 MatrixM6x6O = new DrMatrixM6x6();

        public DbMatrixM6x6()
        {
        }

        public DbMatrixM6x6(string name)
            : base(name)
        {
        }

        public DbMatrixM6x6(DataRow dr)
            : base(dr)
        {
        }

        public override object ODr
        {
            get
            {
                return MatrixM6x6O;
            }
            set
            {
                // Assigning any other row type throws InvalidCastException here rather than
                // storing a mismatched row.
                MatrixM6x6O = (DrMatrixM6x6)value;
            }
        }
        #endregion

        /// <summary>
        /// The row name and the key must agree before Add.
        /// </summary>
        public void Add(string objectName)
        {
            MatrixM6x6O.Name = objectName;
            Name = objectName;
            Add();
        }
    }
}
