/*
 * Keeps one IrregularSea record as the current row and builds new records from another record, a
 * DataRow or a string array for its base list. ODr, GetEntity and SetEntityId all work on that
 * same current record. ReplaceOrAdd decides by name whether a listed record is replaced or a new
 * one added.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The IrregularSea table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbIrregularSea : DbEntityListOf<DbIrregularSea>
    {
        /// <summary>
        /// Setting ODr swaps this object, so later SetEntityId calls change the new one.
        /// </summary>
        public DrIrregularSea IrrSea = new DrIrregularSea();

        public override object NewObject(object obj)
        {
            return new DrIrregularSea((DrIrregularSea)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrIrregularSea(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrIrregularSea(dr);
        }
        public override object ODr
        {
            get { return IrrSea; }
            set { IrrSea = (DrIrregularSea)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrIrregularSea.DbColumnNames;
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrIrregularSea(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrIrregularSea(dr);
        }
        public override Entity GetEntity()
        {
            return IrrSea;
        }
        public override void SetEntityId(long id)
        {
            IrrSea.Id = id;
        }

        public DbIrregularSea()
        {
        }
        public DbIrregularSea(string name) : base(name)
        {
            // Only the named constructor restores IrrSea; the parameterless one leaves a fresh
            // record.
            DbEntity.Restore(IrrSea);
        }

        /// <summary>
        /// Replaces the record of that name, or adds a copy when there is none.
        /// </summary>
        public bool ReplaceOrAdd(DrIrregularSea sea)
        {
            // The name is the list key, so a missing name returns false without touching the list.
            if (sea == null || sea.Name == null) return false;
            if (List.ContainsKey(sea.Name)) return Replace(sea);
            // The list gets a new object built from sea rather than sea itself.
            return Add(new DrIrregularSea(sea));
        }
    }
}
