using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The EQSlave table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbEQSlave : DbListOf<DbEQSlave>
    {
        public DrEQSlave EQSlave = new DrEQSlave();

        public override object NewObject(object obj)
        {
            return new DrEQSlave((DrEQSlave)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrEQSlave(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrEQSlave(dr);
        }
        public override object ODr
        {
            get { return EQSlave; }
            set { EQSlave = (DrEQSlave)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrEQSlave.DbColumnNames;
        }

        public DbEQSlave()
        {
        }
        public DbEQSlave(string name) : base(name)
        {
        }

        /// <summary>
        /// Returns the name of the first record using the node, or null.
        /// </summary>
        public static string isNodeUsedBy(string nodeName)
        {
            return DbHasName.NodeUsedBy<DrEQSlave>(List, nodeName, e => new string[] { e.SlavedNodeName, e.MasterNodeName });
        }
        #region Lookups
        /// <summary>
        /// The first slaving whose slaved node is the one named, or null.
        /// </summary>
        public static DrEQSlave GetEQWithThisSlavedNode(string nodeName)
        {
            if (nodeName == null) return null;
            foreach (DrEQSlave e in List.GetValueList())
                if (nodeName.Equals(e.SlavedNodeName)) return e;
            return null;
        }
        /// <summary>
        /// The slavings in which the node is slaved or master.
        /// </summary>
        public static ArrayList GetEQList(string nodeName)
        {
            ArrayList list = new ArrayList();
            if (nodeName == null) return list;
            foreach (DrEQSlave e in List.GetValueList())
                if (nodeName.Equals(e.SlavedNodeName) || nodeName.Equals(e.MasterNodeName)) list.Add(e);
            return list;
        }
        /// <summary>
        /// Slaved node name to master node name, for every slaving.
        /// </summary>
        public static SortedList GetEQSlavedNode2MasterNodeNameList()
        {
            SortedList s = new SortedList();
            foreach (DrEQSlave e in List.GetValueList())
                if (e.SlavedNodeName != null && !s.ContainsKey(e.SlavedNodeName)) s.Add(e.SlavedNodeName, e.MasterNodeName);
            return s;
        }
        /// <summary>
        /// The master node names, each once (key and value the name).
        /// </summary>
        public static SortedList GetEQSlaveMasterNameList()
        {
            SortedList s = new SortedList();
            foreach (DrEQSlave e in List.GetValueList())
                if (e.MasterNodeName != null && !s.ContainsKey(e.MasterNodeName)) s.Add(e.MasterNodeName, e.MasterNodeName);
            return s;
        }
        public static ArrayList GetEQSlaveMasterNameArrayList()
        {
            return new ArrayList(GetEQSlaveMasterNameList().GetKeyList());
        }
        /// <summary>
        /// A slaving is good when both nodes exist and differ, and (for a new record) its slaved
        /// node is not slaved already; the message says what is wrong.
        /// </summary>
        public static bool IsDataGood(bool newRecord, DrEQSlave eq)
        {
            string error = null;
            if (eq == null) return false;
            if (DbNode.GetNode(eq.SlavedNodeName) == null) error = "The slaved node " + eq.SlavedNodeName + " does not exist.";
            else if (DbNode.GetNode(eq.MasterNodeName) == null) error = "The master node " + eq.MasterNodeName + " does not exist.";
            else if (eq.SlavedNodeName.Equals(eq.MasterNodeName)) error = "A node cannot be slaved to itself.";
            else if (newRecord)
            {
                DrEQSlave other = GetEQWithThisSlavedNode(eq.SlavedNodeName);
                if (other != null && !other.Name.Equals(eq.Name))
                    error = "Node " + eq.SlavedNodeName + " is already slaved by " + other.Name + ".";
            }
            if (error == null) return true;
            System.Windows.Forms.MessageBox.Show(error, "Invalid Slaving Data!");
            return false;
        }
        #endregion

        #region Changes
        /// <summary>
        /// Slaves one node to another under a new name ("EQ1", "EQ2"...): type 0 all six degrees of
        /// freedom, otherwise the translations only (a pin). The new record is the current one.
        /// </summary>
        public bool AddEQSlave(string slavedNodeName, string masterNodeName, int type)
        {
            DrEQSlave eq = new DrEQSlave();
            eq.Name = GetNewName("EQ1");
            eq.SlavedNodeName = slavedNodeName;
            eq.MasterNodeName = masterNodeName;
            if (type == 0) eq.IsSlaved.Set(true);
            else eq.SetToPin();
            return Add(eq);
        }
        /// <summary>
        /// Deletes the slavings whose slaved or master node does not exist.
        /// </summary>
        public void CleanupOrphanRecords()
        {
            foreach (DrEQSlave e in new ArrayList(List.GetValueList()))
                if (DbNode.GetNode(e.SlavedNodeName) == null || DbNode.GetNode(e.MasterNodeName) == null)
                    Delete(e.Name);
        }
        /// <summary>
        /// A slaving whose master node is itself slaved takes that node's master as its own, as
        /// long as that slaving ties every degree of freedom it ties, until no master is slaved.
        /// Returns the slavings that cannot be fixed so (also those in a loop).
        /// </summary>
        public ArrayList FixTwoLevelSlavingIssue()
        {
            ArrayList invalid = new ArrayList();
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (DrEQSlave e in List.GetValueList())
                {
                    DrEQSlave master = GetEQWithThisSlavedNode(e.MasterNodeName);
                    if (master == null || invalid.Contains(e)) continue;
                    if (e.CanPassMasterTo(master) && !master.MasterNodeName.Equals(e.SlavedNodeName))
                    {
                        e.MasterNodeName = master.MasterNodeName;
                        IsDataChanged = true;
                        changed = true;
                    }
                    else invalid.Add(e);
                }
            }
            return invalid;
        }
        /// <summary>
        /// Deletes the members given whose two nodes are at the same place, and ties their nodes
        /// together instead: the J node slaved to the I node (or the other way when J is slaved
        /// already), all six degrees of freedom or, with pin, the translations only. X of the
        /// result counts the members deleted, Y the slavings added.
        /// </summary>
        public Int2D RemoveZeroLengthMembers(IList members, bool pin)
        {
            Int2D removed = new Int2D(0, 0);
            foreach (DrGenericMember m in new ArrayList(members))
            {
                DrNode ni = DbNode.GetNode(m.NodeI), nj = DbNode.GetNode(m.NodeJ);
                if (ni == null || nj == null || !ni.PointT.EqualD(nj.PointT)) continue;
                if (!DbScreen.GenericMember.Delete((HasName)m)) continue;
                removed.X++;
                if (ni.Name.Equals(nj.Name) || IsSlavedTo(ni.Name, nj.Name) || IsSlavedTo(nj.Name, ni.Name)) continue;
                string slaved = nj.Name, master = ni.Name;
                if (GetEQWithThisSlavedNode(slaved) != null)
                {
                    slaved = ni.Name;
                    master = nj.Name;
                }
                if (GetEQWithThisSlavedNode(slaved) == null && AddEQSlave(slaved, master, pin ? 1 : 0)) removed.Y++;
            }
            return removed;
        }
        private static bool IsSlavedTo(string slaved, string master)
        {
            DrEQSlave e = GetEQWithThisSlavedNode(slaved);
            return e != null && master.Equals(e.MasterNodeName);
        }
        /// <summary>
        /// Deletes every slaving in which the node is slaved or master (undo gets them back).
        /// </summary>
        public bool DeleteAllWithThisNode(string nodeName)
        {
            bool ok = true;
            foreach (DrEQSlave e in GetEQList(nodeName))
                if (!Delete(e.Name)) ok = false;
            return ok;
        }
        #endregion

        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            return DbHasName.ReplaceNodeName<DrEQSlave>(List, oldNodeName, newNodeName, undoProj, ref IsDataChanged,
                e => new DrEQSlave(e), (e, map) => { e.SlavedNodeName = map(e.SlavedNodeName); e.MasterNodeName = map(e.MasterNodeName); });
        }
    }
}
