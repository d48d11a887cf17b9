/*
 * Holds every gap element in one static list keyed by name and exposes the current element,
 * GapElem, to the base class both as the list record and as the entity. Besides the factory and
 * flag overrides the base class calls, static helpers scan the whole list. They look an element up
 * by name, find which element uses a node, rename a node across all elements with undo snapshots,
 * and collect the contact plane and material names in use.
 */
using System;
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbGapElement : DbEntityListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged, IsDataChangedBk;
        public DrGapElement GapElem = new DrGapElement();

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
            return new DrGapElement((DrGapElement) obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrGapElement(dr);
        }

        public override object NewObject(string[] obj)
        {
            return new DrGapElement(obj);
        }

        public override object ODr
        {
            get { return GapElem; }
            set { GapElem = (DrGapElement) value; }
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
            return DrGapElement.DbColumnNames;
        }

        public DbGapElement()
        {
        }

        public DbGapElement(string name) : base(name)
        {
            // Runs after the base constructor and hands the freshly created GapElem record to
            // Restore.
            Restore(GapElem);
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrGapElement(dr);
        }

        public override Entity NewEntity(string[] dr)
        {
            return new DrGapElement(dr);
        }

        public override Entity GetEntity()
        {
            return GapElem;
        }

        public override void SetEntityId(long id)
        {
            GapElem.Id = id;
        }

        public static bool SContains(string name)
        {
            // Keys are element names, so this is a name lookup in the shared list.
            return List.IndexOfKey(name) >= 0;
        }

        public static object[] GetElementArray()
        {
            var keys = new object[List.GetKeyList().Count];
            // The keys are copied into a new array in the list's sorted key order, so changing the
            // array leaves List untouched.
            List.GetKeyList().CopyTo(keys, 0);
            return keys;
        }

        public static DrGapElement GetGapElement(string name)
        {
            // Returns null when no element has that name; otherwise returns the value stored at
            // that key's index.
            var ix = List.IndexOfKey(name);
            if (ix < 0) return null;
            return (DrGapElement) List.GetValueList()[ix];
        }

        public static string isNodeUsedBy(string nodeName)
        {
            // Returns the name of the first element, in key order, that names nodeName in any of
            // its four node slots, or null if none does; nodeName itself must not be null because
            // Equals is called on it.
            foreach (DrGapElement drG in List.GetValueList())
                if (nodeName.Equals(drG.Node1N))
                    return drG.Name;
                else if (drG.Node2I != null && nodeName.Equals(drG.Node2I))
                    return drG.Name;
                else if (drG.Node3J != null && nodeName.Equals(drG.Node3J))
                    return drG.Name;
                else if (drG.Node4M != null && nodeName.Equals(drG.Node4M))
                    return drG.Name;
            return null;
        }

        // undoProj == null if not supported
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            var changed = false;
            // Each element changes at most one node: the first of Node1N, Node2I, Node3J, Node4M
            // equal to the old name, in that order.
            foreach (DrGapElement drG in List.GetValueList())
            {
                // deS stays null for elements that do not use the old name, so only changed
                // elements get an undo entry.
                DrGapElement deS = null;
                if (oldNodeName.Equals(drG.Node1N))
                {
                    // The copy is taken before the node is overwritten, so the undo record holds
                    // the element's previous state.
                    deS = new DrGapElement(drG);
                    drG.Node1N = newNodeName;
                    changed = true;
                }
                else if (oldNodeName.Equals(drG.Node2I))
                {
                    deS = new DrGapElement(drG);
                    drG.Node2I = newNodeName;
                    changed = true;
                }
                else if (oldNodeName.Equals(drG.Node3J))
                {
                    deS = new DrGapElement(drG);
                    drG.Node3J = newNodeName;
                    changed = true;
                }
                else if (drG.Node4M != null && oldNodeName.Equals(drG.Node4M))
                {
                    deS = new DrGapElement(drG);
                    drG.Node4M = newNodeName;
                    changed = true;
                }

                // Without an Undo object the rename still happens; only the snapshot is dropped.
                if (deS != null && undoProj != null) undoProj.Replace(deS);
            }

            return changed;
        }

        public static GapElement GetLatestSelectedGap(CircularArray ca)
        {
            // Returns the first GapElement in the order ca.ToArray() yields, skipping other kinds
            // of objects, or null if there is none.
            var ea = (object[]) ca.ToArray();
            foreach (var obj in ea)
                if (obj is GapElement)
                    return (GapElement) obj;

            return null;
        }

        /// <summary>
        ///     Get all contact planes being used by gap elements in a model
        /// </summary>
        /// <returns>SortedList holding the names of all contact planes being used in the model</returns>
        public
            static
            SortedList
            GetAllContactPlaneNamesBeingUsed()
        {
            var matList = new SortedList();
            foreach (DrGapElement drG in List.GetValueList())
                if (drG.ContactPlane != null && drG.ContactPlane.Length > 0 && !matList.Contains(drG.ContactPlane))
                    matList.Add(drG.ContactPlane, null);
            return matList;
        }

        public static SortedList GetAllMaterialNamesBeingUsed()
        {
            var matList = new SortedList();
            foreach (DrGapElement drG in List.GetValueList())
                if (drG.Mat != null && drG.Mat.Length > 0 && !matList.Contains(drG.Mat))
                    matList.Add(drG.Mat, null);
            return matList;
        }
    }
}
