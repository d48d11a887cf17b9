/*
 * Finds orphan nodes. It starts from every node name and removes each name used by a generic
 * member (I, J and optional K), a pile element, a quad element or a wave-in-deck element. Each
 * remaining node is then reported with its fixity code, and with its master node if an EQ slave
 * record names it as the slaved node. Every reported node counts as one error. Check runs the
 * search under a status box, then shows a second status message and closes the box.
 */
using System.Collections;
using System.IO; 
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.DB.Processing
{
    public class DataCheckForLatticedTower : DataCheck
    {
        public DataCheckForLatticedTower()
        { }

        protected override int Check(StreamWriter errOut)
        { 
            int errorCount = 0;

            FrmStatusBox status = new FrmStatusBox("Search Orphan Nodes...");
            errorCount += this.SearchOrphanNodes(errOut, status);

            status.NextMessage("Check Member Matertial Data ...");
            
            status.Exit();

            return errorCount;
        }
        
        private int SearchOrphanNodes(StreamWriter errOut, FrmStatusBox status)
        {
            int errors = 0;
            // The keys are node names. Names are removed as soon as they are found in use, so
            // whatever is left at the end has no connection.
            SortedList nodes = DbScreen.Node.GetSortedListNames();

            SortedList newGoodNodes;
                     
            foreach (DrGenericMember m in DbScreen.GenericMember.GetList().GetValueList())
            {
                if (nodes.ContainsKey(m.NodeI))
                {
                     nodes.Remove(m.NodeI);
                    
                }
                if (nodes.ContainsKey(m.NodeJ))
                {
                     nodes.Remove(m.NodeJ);
                }
                // NodeK is optional. The null test is needed because SortedList.ContainsKey throws
                // on a null key.
                if (m.NodeK != null && nodes.ContainsKey(m.NodeK))
                {
                    nodes.Remove(m.NodeK);
                }
            }

            foreach (DrPileElem m in DbScreen.PileElem.GetList().GetValueList())
            {
                if (nodes.ContainsKey(m.NodeJPile))
                {
                    nodes.Remove(m.NodeJPile);
                }
            }

            foreach (DrQuadElem m in DbScreen.QuadElem.GetList().GetValueList())
            {
                foreach (string name in m.Nodes)
                {
                    // The break stops at the first empty entry, so names placed after a gap in the
                    // array are never examined.
                    if (name == null || name.Length == 0) break; //null node names mean no node connectivity
                    if (nodes.ContainsKey(name))
                    {
                        nodes.Remove(name);
                    }
                }
            }

            foreach (DrWaveInDeck m in DbScreen.WaveInDeckE.GetList().GetValueList())
            {
                foreach (string name in m.Nodes)
                {
                    if (name == null || name.Length == 0) break; //null node names mean no node connectivity
                    if (nodes.ContainsKey(name))
                    {
                        nodes.Remove(name);
                    }
                }
            }

            //form a new list of slave nodes
            newGoodNodes = new SortedList();
            // Maps each slaved node to its master. If several records slave the same node, only
            // the first one is kept. Slaved nodes are still reported as orphans; this map only
            // fills the third column.
            foreach (DrEQSlave m in DbScreen.EQSlave.GetList().GetValueList())
            {
                if (!newGoodNodes.Contains(m.SlavedNodeName))
                {
                    newGoodNodes.Add(m.SlavedNodeName, m.MasterNodeName);
                }
            }

            errOut.WriteLine("---- Report of Orphan Nodes (No Member Connected) ----");
            if (nodes.Count > 0)
            {
                errOut.WriteLine("Node_Name\tFixity_Code\tSlaved_Node");
                foreach (string nn in nodes.GetKeyList())
                {
                    // The node record is fetched to build its translational and rotational fixity
                    // text for the report.
                    DrNode n = DbNode.GetNode(nn);
                    string fixity = new Bool6D(n.DofT, n.DofR).ToString();
                    string slaved = "";
                    if (newGoodNodes.ContainsKey(nn))
                    {
                        slaved = (string)newGoodNodes[nn];
                    }
                    errOut.WriteLine(nn + "\t" + fixity + "\t" + slaved);
                    errors++;
                }
            }
            else
            {
                errOut.WriteLine("No Orphan Nodes are found.");
            }

            return errors;
        }
    }
}
