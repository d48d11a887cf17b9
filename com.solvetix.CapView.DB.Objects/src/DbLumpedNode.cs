/*
 * Keeps the static, name-keyed table of DrLumpedNode records as a DbEntityListHasName, which also
 * exposes the working record as an Entity with a settable Id. Besides the usual list, factory and
 * dirty-flag overrides, it offers lookups over the whole table. GetLumpedNode finds a record by
 * its own name, and isNodeUsedBy checks whether a node name appears in any of a record's four node
 * slots. ReplaceNameWith renames a node across all records and, when an Undo is given, records
 * each record's prior state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbLumpedNode : DbEntityListHasName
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
            return new DrLumpedNode((DrLumpedNode)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrLumpedNode(dr);
        }

        public override object NewObject(string[] dr)
        {
            return new DrLumpedNode(dr);
        }

        /// <summary>
        /// The working record behind ODr, GetEntity and SetEntityId.
        /// </summary>
        public DrLumpedNode LumpedNode1 = new DrLumpedNode();

        public DbLumpedNode()
        {
        }

        public DbLumpedNode(string name)
            : base(name)
        {
            // After the base constructor runs, the working record is passed to DbEntity.Restore.
            // The parameterless constructor skips this step.
            DbEntity.Restore(this.LumpedNode1);
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrLumpedNode(dr);
        }

        public override Entity NewEntity(string[] jr)
        {
            return new DrLumpedNode(jr);
        }

        public override Entity GetEntity()
        {
            return LumpedNode1;
        }

        public override void SetEntityId(long id)
        {
            // Writes the id straight onto LumpedNode1, the same object that GetEntity returns.
            LumpedNode1.Id = id;
        }

        public override object ODr
        {
            get
            {
                return LumpedNode1;
            }
            set
            {
                LumpedNode1 = (DrLumpedNode)value;
            }
        }

        public static DrLumpedNode GetLumpedNode(string name)
        {
            // This is an exact key lookup on the record name, not on a node name, and a missing
            // key gives null.
            int idx = DbLumpedNode.List.IndexOfKey(name);
            if (idx < 0) return null;
            return (DrLumpedNode)DbLumpedNode.List.GetValueList()[idx];
        }

        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
        #region More Methods

        public override string[] GetDbColumnNames()
        {
            return DrLumpedNode.DbColumnNames;
        }

        public static string isNodeUsedBy(string nodeName)
        {
            // Records are checked in key order, and within each record the slots N, I, J and K are
            // checked in turn. The first hit returns that slot's value, which equals nodeName, and
            // no hit gives null. nodeName must be non-null whenever a record has a non-null slot,
            // because Equals is called on it.
            foreach (DrLumpedNode ln in DbLumpedNode.List.GetValueList())
            {
                if (ln.NodeN != null && nodeName.Equals(ln.NodeN)) return ln.NodeN;
                if (ln.NodeI != null && nodeName.Equals(ln.NodeI)) return ln.NodeI;
                if (ln.NodeJ != null && nodeName.Equals(ln.NodeJ)) return ln.NodeJ;
                if (ln.NodeK != null && nodeName.Equals(ln.NodeK)) return ln.NodeK;
            }

            return null;
        }

        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool detected = false;
            foreach (DrLumpedNode ln in DbLumpedNode.List.GetValueList())
            {
                DrLumpedNode lnOld = null;
                // Equals returns false for a null slot, so NodeN and NodeI need no separate null
                // check.
                if (oldNodeName.Equals(ln.NodeN))
                {
                    // The copy is taken before the slot is overwritten, so the undo entry holds
                    // the record as it was.
                    lnOld = new DrLumpedNode(ln);
                    ln.NodeN = newNodeName;
                    detected = true;
                }
                else if (oldNodeName.Equals(ln.NodeI))
                {
                    lnOld = new DrLumpedNode(ln);
                    ln.NodeI = newNodeName;
                    detected = true;
                }
                else if (ln.NodeJ != null && oldNodeName.Equals(ln.NodeJ))
                {
                    lnOld = new DrLumpedNode(ln);
                    ln.NodeJ = newNodeName;
                    detected = true;
                }
                else if (ln.NodeK != null && oldNodeName.Equals(ln.NodeK))
                {
                    lnOld = new DrLumpedNode(ln);
                    ln.NodeK = newNodeName;
                    detected = true;
                }

                // Each changed record gets its own Replace entry. With undoProj null the renames
                // still happen, but no history is kept.
                if (lnOld != null && undoProj != null)
                    undoProj.Replace(lnOld);
            }

            // True when at least one record was changed.
            return detected;
        }

        #endregion
    }
}
