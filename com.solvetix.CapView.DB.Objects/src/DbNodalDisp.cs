/*
 * Holds nodal displacement loads in one static sorted list keyed by name, with each load naming
 * the node it acts on. NodalDisp is the current record, which the inherited entity and list calls
 * reach through ODr and GetEntity. The static helpers scan the list to find loads on a node and to
 * move loads from one node to another, renaming them and reporting each step to an undo object.
 * GetNodeToDispLoadDOFs reduces the whole list to per-node flags marking which of the six degrees
 * of freedom carry a nonzero displacement.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DbNodalDisp : DbEntityListHasName
    {
        static public System.Collections.SortedList List = new System.Collections.SortedList();
        public override SortedList GetList()
        {
            return List;
        }
        public override void SetList(SortedList list)
        {
            List = list;
        }

        public override Object NewObject(Object obj)
        {
            return new DrNodalDisp((DrNodalDisp)obj);
        }

        public DrNodalDisp NodalDisp = new DrNodalDisp();
        public override Object NewObject(DataRow dr)
        {
            return new DrNodalDisp(dr);
        }
        public override Object NewObject(string[] dr)
        {
            return new DrNodalDisp(dr);
        }
        public override Object ODr
        {
            get
            {
                return NodalDisp;
            }
            set
            {
                this.NodalDisp = (DrNodalDisp)value;
            }
        }

        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;
        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
        public override String[] GetDbColumnNames()
        {
            return DrNodalDisp.DbColumnNames;
        }
        public DbNodalDisp() : base()
        {
        }

        /// <summary>
        /// Restores the current record right after the base constructor has run with the name.
        /// </summary>
        public DbNodalDisp(string name): base(name)
        {
            Restore(NodalDisp);
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrNodalDisp(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrNodalDisp(dr);
        }

        public override Entity GetEntity()
        {
            return NodalDisp;
        }

        /// <summary>
        /// Stores the id passed in by the base class on the current record.
        /// </summary>
        public override void SetEntityId(long id)
        {
            NodalDisp.Id = id;
        }
        /// <summary>
        /// Values of a SortedList come in key order, so this returns the first load by name on the
        /// node. Null means no load uses it.
        /// </summary>
        public static string isNodeUsedBy(String nodeName)
        {
            foreach(DrNodalDisp nodalDispLoad in List.GetValueList())
            {
                if(nodeName.Equals(nodalDispLoad.Node))
                {
                    return nodalDispLoad.Name;
                }
            }
            return null;
        }  
        public static bool ReplaceNameWith(String oldNodeName, String newNodeName, Undo undoProj)
        {
            bool status = false;
            IList nodalDispLoads = List.GetValueList();
            SortedList renameActionList = new SortedList();
            foreach(DrNodalDisp drNodalDisp in nodalDispLoads)
            {
                // Every load on the old node gets the new node in place, whether or not it can
                // also be renamed.
                if (oldNodeName.Equals(drNodalDisp.Node))
                {
                    DrNodalDisp tempDrForUndo = new DrNodalDisp(drNodalDisp);
                    drNodalDisp.Node = newNodeName;
                    // Every "-old" part of the name is swapped. With old "N1" and new "N5", "P-N1"
                    // becomes "P-N5".
                    string newElemName = drNodalDisp.Name.Replace("-" + oldNodeName, "-" + newNodeName);
                    // When the name has no "-oldNodeName" part, or the new name is already taken,
                    // only the node field changes and undo records a replace.
                    if (newElemName.Equals(drNodalDisp.Name) || List.ContainsKey(newElemName) || renameActionList.ContainsValue(newElemName)) // name is not consistent with data array
                    {
                        if (undoProj != null)
                        {
                            undoProj.Replace(new DrNodalDisp(tempDrForUndo));
                        }
                    }
                    else
                    {
                        if (undoProj != null)
                        {
                            undoProj.Add(tempDrForUndo);
                        }
                        // Renames are only queued here, keyed by old name, since the list can't be
                        // re-keyed while its values are enumerated. The ContainsValue check keeps
                        // two loads from being queued for the same new name.
                        renameActionList.Add(tempDrForUndo.Name, newElemName);                        
                    }
                    // Becomes true as soon as any load refers to the old node, whether it was
                    // renamed or not.
                    status = true;
                }
            }
            // finish rename
            foreach (string oldName in renameActionList.GetKeyList())
            {
                // Re-keying means remove and re-add; names already taken were kept out above.
                DrNodalDisp renamedDisp = (DrNodalDisp)List[oldName];
                List.Remove(oldName);
                renamedDisp.Name = (string)renameActionList[oldName];
                List.Add(renamedDisp.Name, renamedDisp);
                // For each renamed load, undo gets the pre-rename copy added above and the renamed
                // copy here, in that order.
                if (undoProj != null)
                {
                    undoProj.Delete(new DrNodalDisp(renamedDisp));
                }
            }
            return status;
        }
        public override bool Delete()
        {
            if (DbScreen.UndoProj.CurrentListActive)
            {
                if (Get(Name))
                {
                    DrNodalDisp tempDrForUndo = new DrNodalDisp(NodalDisp);  // being used in Undo operation 
                }
            }
            return base.Delete();
        }

        /// <summary>
        /// Shows an information box and returns false when nothing is selected, so callers can
        /// simply stop.
        /// </summary>
        public bool HasSelectedNodalDisp()
        {
            if(CountSelectedList() > 0)
            {
                return true;
            }
            MessageBox.Show("No nodal displacement loads are selected for processing.","Information");
            return false;
        }
        
        /// <summary>
        /// Keys are node names and values are Int6D flags: entries 0 to 2 mark translation X, Y and
        /// Z, and entries 3 to 5 mark rotation X, Y and Z. Flags are only ever set to 1, so loads
        /// on the same node combine. For example, one load with Translation.X = 0.2 and another
        /// with Rotation.Z = -1, both on node N3, set N3's flags at 0 and 5.
        /// </summary>
        public SortedList GetNodeToDispLoadDOFs()
        {
            SortedList nodeToDispLoadDOFs = new SortedList();
            foreach(DrNodalDisp nodalDispLoad in List.GetValueList())
            {
                // Indexing a SortedList with a missing key gives null, which starts a new Int6D
                // for that node.
                Int6D nodalDofs = (Int6D)nodeToDispLoadDOFs[nodalDispLoad.Node];
                if(nodalDofs == null)
                {
                    nodalDofs = new Int6D();
                    nodeToDispLoadDOFs.Add(nodalDispLoad.Node, nodalDofs);
                }
                if (nodalDispLoad.Translation.X != 0)
                {
                    nodalDofs.Data[0] = 1;
                }
                if (nodalDispLoad.Translation.Y != 0)
                {
                    nodalDofs.Data[1] = 1;
                }
                if (nodalDispLoad.Translation.Z != 0)
                {
                    nodalDofs.Data[2] = 1;
                }
                if (nodalDispLoad.Rotation.X != 0)
                {
                    nodalDofs.Data[3] = 1;
                }
                if (nodalDispLoad.Rotation.Y != 0)
                {
                    nodalDofs.Data[4] = 1;
                }
                if (nodalDispLoad.Rotation.Z != 0)
                {
                    nodalDofs.Data[5] = 1;
                }
            }
            return nodeToDispLoadDOFs;
        }
    }
}
