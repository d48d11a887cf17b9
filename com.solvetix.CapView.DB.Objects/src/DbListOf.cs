/*
 * Gives each table class its own shared record list and changed flags. Static members of a generic
 * class belong to each constructed type, so DbListOf<DbGroupFiber> and DbListOf<DbGroupPlate> keep
 * separate Lists, while all instances of one table share one list. DbEntityListOf repeats the same
 * members over DbEntityListHasName.
 */
using System.Collections;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A table T whose records are kept keyed by name in one list shared by all instances of T,
    /// with its changed flags.
    /// </summary>
    public abstract class DbListOf<T> : DbListHasName
    {
        /// <summary>
        /// Records of table T keyed by name, shared by every instance of T.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        protected DbListOf()
        {
        }
        protected DbListOf(string name) : base(name)
        {
        }

        public override SortedList GetList()
        {
            return List;
        }
        /// <summary>
        /// Replaces the list for every instance of T at once.
        /// </summary>
        public override void SetList(SortedList list)
        {
            List = list;
        }
        public override void SetIsDataChanged(bool flag)
        {
            // Both flags go by reference so that SetIsDataChanged0 can update either of them.
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
    }

    /// <summary>
    /// DbListOf for a table of entities.
    /// </summary>
    public abstract class DbEntityListOf<T> : DbEntityListHasName
    {
        /// <summary>
        /// These statics are kept apart from those of DbListOf even for the same T, since they
        /// belong to a different generic type.
        /// </summary>
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        protected DbEntityListOf()
        {
        }
        protected DbEntityListOf(string name) : base(name)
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
        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
    }
}
