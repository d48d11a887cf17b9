/*
 * Keeps the cable elements in one static sorted list shared by every DbCableElem and answers node
 * questions against it. The instance field CableElem is the current record: ODr and GetEntity
 * expose it, and Db.AddOrReplace sets ODr to a NewObject copy of each list item before building
 * its SQL. The static helpers scan the list's values to find cables by node, report which cable
 * uses a node, or rename a node with undo. The change flags are also static, so marking one
 * instance marks the whole table.
 */
using System;
using System.Collections;
using System.Data;

using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;



namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for DbCableElem.
	/// </summary>
	public class DbCableElem : DbEntityListHasName
	{
		/// <summary>
		/// Static, so every instance reads and replaces the same collection. The loops below cast
		/// each value to DrCableElem, so any other value type throws InvalidCastException.
		/// </summary>
		public static SortedList List = new SortedList();
		public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrCableElem CableElem = new DrCableElem();
		public override SortedList GetList()
		{
			return List;
		}
		public override void SetList(SortedList list)
		{
			List = list;
		}

		/// <summary>
		/// (ref) DataStructure => it is converted to csharp class, Data
		/// </summary>
		public override object NewObject(object obj)
		{
			return new DrCableElem((DrCableElem) obj);
		}

		public override object NewObject(DataRow dr)
		{
			return new DrCableElem(dr);
		}
        public override object NewObject(string[] dr)
        {
            return new DrCableElem(dr);
        }
        public override object ODr 
		{
			get
			{
				return CableElem;
			}
			set
			{
				// Casts directly, so assigning anything other than a DrCableElem throws instead of
				// being ignored.
				CableElem = (DrCableElem)value;
			}
		}

		public override void SetIsDataChanged(bool flag)
		{
			// Passes both static flags by reference, so the helper can update the main flag and
			// the backup flag together.
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}

        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
         }

		#region Database Connection
		public override string[] GetDbColumnNames()
		{
			return DrCableElem.DbColumnNames;
		}
        #endregion

        public override Entity NewEntity(DataRow dr)
        {
            return new DrCableElem(dr);
        }
        public override Entity NewEntity(string[] dr)
        {
            return new DrCableElem(dr);
        }

        public override Entity GetEntity()
        {
            return CableElem;
        }
        public override void SetEntityId(long id)
        {
            ((Entity)CableElem).Id = id;
        }

        #region Constructor
        public DbCableElem()
		{
		}
        public DbCableElem(string name) : base(name)
        {
            DbEntity.Restore(CableElem);
        }
        public static ArrayList GetCableElemsFromAnchorNode(string nodeName)
        {
            ArrayList cables = new ArrayList();

            // Matches only the anchor end (NodeJAnchor). A null nodeName throws
            // NullReferenceException on Equals.
            foreach(DrCableElem cable in List.GetValueList())
            {
                if(nodeName.Equals(cable.NodeJAnchor))
                {
                    cables.Add(cable);
                }
            }
            return cables;
        }
        public static ArrayList GetCableElemsFromStructureNode(string nodeName)
        {
            ArrayList cables = new ArrayList();

            foreach (DrCableElem cable in (IList)List.GetValueList())
            {
                if (nodeName.Equals(cable.NodeIConnect))
                {
                    cables.Add(cable);
                }
            }
            return cables;
        }

        public static DrCableElem GetFirstCableElemConnectedTo(string nodeName)
        {
            // Checks the connect and anchor ends but not NodeKDirection. It returns the first
            // match in the sorted list's key order, or null.
            foreach(DrCableElem cable in List.GetValueList())
            {
                if(nodeName.Equals(cable.NodeIConnect) || nodeName.Equals(cable.NodeJAnchor))
                {
                    return cable;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the function above, this also checks NodeKDirection. It returns the name of the
        /// first cable in key order that uses the node at any end, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            foreach (DrCableElem cable in List.GetValueList())
            {
                if (cable.NodeIConnect != null && nodeName.Equals(cable.NodeIConnect))
                {
                    return cable.Name;
                }
                else if (cable.NodeJAnchor != null && nodeName.Equals(cable.NodeJAnchor))
                {
                    return cable.Name;
                }
                else if (cable.NodeKDirection != null && nodeName.Equals(cable.NodeKDirection))
                {
                    return cable.Name;
                }
            }
            return null;
        }

        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool replaced = false;

            foreach (DrCableElem cable in List.GetValueList())
            {
                DrCableElem prev = null;
                if (cable.NodeIConnect != null && oldNodeName.Equals(cable.NodeIConnect))
                {
                    // The copy is taken before the field changes, so the undo record keeps the old
                    // node name.
                    prev = new DrCableElem(cable);
                    cable.NodeIConnect = newNodeName;
                    replaced = true;
                }
                else if (cable.NodeJAnchor != null && oldNodeName.Equals(cable.NodeJAnchor))
                {
                    prev = new DrCableElem(cable);
                    cable.NodeJAnchor = newNodeName;
                    replaced = true;
                }
                else if (cable.NodeKDirection != null && oldNodeName.Equals(cable.NodeKDirection))
                {
                    prev = new DrCableElem(cable);
                    cable.NodeKDirection = newNodeName;
                    replaced = true;
                }

                // Undo
                if (prev != null && undoProj != null)
                {
                    undoProj.Replace(prev);
                }
            }

            return replaced;
        }
        #endregion
    }
}
