/*
 * Keeps the model's nodes in one shared static sorted list keyed by node name, and supplies the
 * node-specific callbacks the base list class relies on: building records from data rows or string
 * arrays, the changed flag, and the working record exposed through ODr. Deletion is guarded by
 * asking the element, load and soil lists whether the name is still referenced. Renumbering gives
 * catenary nodes a block of numbers first, then numbers the other nodes in the order of the chosen
 * scheme. Result displacements or mode shapes are copied onto each node by its number. Geometric
 * queries, selection, bulk updates, renaming by add-and-delete and merging of coincident nodes all
 * work on the same list, recording undo steps where an Undo is available.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using Microsoft.DirectX;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Instance members work on the single working record Node, while the statics cover the whole
    /// model. Get(name) is used here to load a named node into Node before Replace or Delete acts
    /// on it.
    /// </summary>
    public class DbNode : DbEntityListHasName
    {
        #region List and IsDataChanged
        /// <summary>
        /// Shared by every DbNode instance and swapped wholesale through SetList. Keys are
        /// node-name strings (GetNode indexes by name and GetNextNewNodeNumber casts keys to
        /// String); values are DrNode records.
        /// </summary>
        public static SortedList List = new SortedList();

        /// <summary>
        /// This flag and its backup are passed by reference to the DbHasName helpers, so those
        /// helpers update these statics directly.
        /// </summary>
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

        /// <summary>
        /// Copy constructor path; an argument that is not a DrNode fails the cast with
        /// InvalidCastException.
        /// </summary>
        public override object NewObject(object obj)
        {
            return new DrNode((DrNode)obj);
        }

        public override object NewObject(DataRow dr)
        {
            return new DrNode(dr);
        }
        public override object NewObject(String[] dr)
        {
            return new DrNode(dr);
        }

        /// <summary>
        /// Lets the base class read and replace the working record without knowing its type; the
        /// setter casts, so only a DrNode may be assigned.
        /// </summary>
        public override object ODr
        {
            get
            {
                return Node;
            }
            set
            {
                Node = (DrNode)value;
            }
        }

        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
        #endregion
        #region log names and table names

        public override String[] GetDbColumnNames()
        {
            return DrNode.DbColumnNames;
        }

        /// <summary>
        /// Working record filled by Get and written back by Replace or Delete; not the same object
        /// as the entry in List unless the base class makes it so.
        /// </summary>
        public DrNode Node = new DrNode();
        #endregion

        public DbNode()
            : base()
        {
        }

        public DbNode(String name)
            : base(name)
        {
            // After the named base construction, the working record is handed to DbEntity.Restore.
            DbEntity.Restore(Node);
        }

        public override Entity NewEntity(DataRow dr)
        {
            return new DrNode(dr);
        }
        public override Entity NewEntity(String[] dr)
        {
            return new DrNode(dr);
        }
        public override Entity GetEntity()
        {
            return Node;
        }
        /// <summary>
        /// Only the working record's id changes; the entry in List is untouched until a Replace.
        /// </summary>
        public override void SetEntityId(long id)
        {
            Node.Id = id;
        }

        #region isOKToDelete, Delete, and Replace
        /// <summary>
        /// Returns true when ToDelete finds no reference. With warning set, the first reason is
        /// shown, for example node "12" used by member "M5" gives "Cannot delete a node, 12, used
        /// by Generic element M5".
        /// </summary>
        public override bool IsOKToDelete(bool warning, String oName)
        {
            String s = ToDelete(oName);
            if (s == null)
                return true;
            if (warning)
                MessageBox.Show("Cannot delete a node, " + oName + ", " + s, "Error!");
            return false;
        }

        /// <summary>
        /// Checks each dependent list in a fixed order and returns at the first reference found, so
        /// the message names only one user. A null result means nothing examined refers to oName.
        /// Soil profiles are checked last: the profile itself first, then each of its property
        /// entries.
        /// </summary>
        public String ToDelete(String oName)
        {
            String s;

            s = DbGenericMember.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Generic element " + s);

            s = DbPileElem.isNodeUsedBy(oName);
            if (s != null)
                return ("used by PSAS element " + s);

            s = DbQuadElem.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Generic Plate element " + s);

            s = DbNodalForce.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Nodal Force load " + s);

            s = DbNodalDisp.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Nodal Displacement load " + s);

            s = DbNodalTemperature.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Temperature load " + s);

            s = DbCatenary.isNodeUsedBy(oName);
            if (s != null)
                return ("used as Catenary " + s);

            s = DbGapElement.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Gap Friction Element " + s);

            s = DbWaveInDeck.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Wave-In-Deck Element " + s);

            s = DbWindLoadElem.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Wind Load Element " + s);

            s = DbLumpedNode.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Lumped Node Element " + s);

            s = DbFroudeKrylovWave.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Froude-Krylov Wave Element " + s);

            s = DbDiffractionBasedWave.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Diffraction-Based Wave Element " + s);

            s = DbSlipSlideElem.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Slip-Slide Element " + s);

            s = DbCableElem.isNodeUsedBy(oName);
            if (s != null)
                return ("used by Cable Element " + s);

            foreach (DfSoilData sd in DbScreen.SoilProfiles.SoilProfiles.GetValueList())
            {
                s = sd.isNodeUsedBy(oName);
                if (s != null)
                    return ("used by Soil Data " + s);
                // Profiles without property entries skip the inner loop.
                if (sd.Props.Count > 0)
                {
                    foreach (Object o in sd.Props)
                    {
                        s = ((SoilProperties)o).isNodeUsedBy(oName);
                        if (s != null)
                            return ("used as Display Reference Node by Soil Properties at Depth " + s + " ft in Soild data " + s);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes the node named by the working record. It must pass the reference check (with a
        /// warning) before anything changes.
        /// </summary>
        public override bool Delete()
        {
            bool result = false;
            if (IsOKToDelete(true, Name))
            {
                // Dependent slave entries are removed first; if that fails, false is returned and
                // the node itself is kept.
                if (!DbScreen.EQSlave.DeleteAllWithThisNode(Name))
                    return false;

                if (DbScreen.UndoProj.CurrentListActive)
                {
                    if (Get(Name))
                    {
                        new DrNode(Node);
                    }
                }

                // The result is base.Delete's result; false when the reference check refused.
                result = base.Delete();
            }
            return result;
        }

        /// <summary>
        /// For every node in list tagged with this catenary name, the tag is cleared. A node marked
        /// as catenary end is kept as an ordinary node through Replace, and any other node of the
        /// catenary is deleted. The first failing Replace or Delete stops the loop with false, and
        /// changes already made stay in place.
        /// </summary>
        public bool RemoveCatenaryNodes(String catName, IList list)
        {
            foreach (Object o in DbNode.GetCatenaryNodes(catName, list))
            {
                // Loads the node into the working record, since Replace and Delete below act on
                // Node, not on o.
                Get(((HasName)o).Name);
                DrNode n = (DrNode)o;
                // GetCatenaryNodes matches the exact name, and this comparison likewise keeps out
                // catenaries whose names only begin with catName.
                if (catName.Equals(n.CatenaryName))
                {
                    Node.CatenaryName = null;
                    // Only end-marked nodes survive; they are turned into non-catenary nodes so
                    // they no longer count in GetCatenaryNodes.
                    if (Node.CatenaryNode == com.solvetix.CapView.Objects.Node.END_CATENARAY)
                    {
                        Node.CatenaryNode = com.solvetix.CapView.Objects.Node.NON_CATENARAY;
                        if (!Replace())
                            return false;
                    }
                    else if (!Delete())
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Before storing the change, every Froude-Krylov wave element that ElementsUsedBy returns
        /// for the working node's name has its panel geometry re-initialised, then base.Replace
        /// does the actual replace.
        /// </summary>
        public override bool Replace()
        {
            foreach (Object o in DbFroudeKrylovWave.ElementsUsedBy(((HasName)ODr).Name))
            {
                ((DrFroudeKrylovWave)o).InitializePanelGeometry();
            }
            return base.Replace();
        }
        #endregion

        #region Renumbering
        /// <summary>
        /// Keeps the order of list and matches the catenary name exactly. Nodes marked non-catenary
        /// or with no catenary name are left out even if other fields match.
        /// </summary>
        private static ArrayList GetCatenaryNodes(String catName, IList list)
        {
            ArrayList nodes = new ArrayList();
            foreach (DrNode n in list)
            {
                if (n.CatenaryNode != com.solvetix.CapView.Objects.Node.NON_CATENARAY && n.CatenaryName != null && n.CatenaryName.Equals(catName))
                {
                    nodes.Add(n);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Gives each catenary in DbCatenary.List order a block of n numbers after seastarNumber:
        /// the beginning node gets the first, the end node the last, and the others get the numbers
        /// between in list order. Example: seastarNumber 0, nodes in list order X, B (begin), Y, E
        /// (end): X gets 2, B gets 1, Y gets 3, E gets 4, and seastarNumber becomes 4, so the next
        /// catenary starts at 5.
        /// </summary>
        private static void RenumberingCatenary(ref int seastarNumber, IList nList)
        {
            foreach (DrCatenary catenary in DbCatenary.List.GetValueList())
            {
                ArrayList nodes = DbNode.GetCatenaryNodes(catenary.Name, nList);
                int n = nodes.Count;
                if (n > 0)
                {
                    // Interior nodes are pre-incremented from here, so the first interior node
                    // gets seastarNumber + 2, just after the beginning node.
                    int nonCatenaryNumber = seastarNumber + 1;

                    String n1Name = catenary.Node1Beg;
                    String n2Name = catenary.Node2End;
                    foreach (DrNode cn in nodes)
                    {
                        if (cn.Name.Equals(n1Name))
                        {
                            cn.ObjectNumber = seastarNumber + 1;
                        }
                        else if (cn.Name.Equals(n2Name))
                        {
                            cn.ObjectNumber = seastarNumber + n;
                        }
                        else
                        {
                            cn.ObjectNumber = ++nonCatenaryNumber;
                        }
                    }
                    seastarNumber += n;
                }
            }
        }

        /// <summary>
        /// Renumbers every node in the shared list.
        /// </summary>
        public override void Renumbering()
        {
            Renumbering(List.GetValueList());
        }
        /// <summary>
        /// An empty or null nList means the whole model. Otherwise every node in List is first
        /// reset to 0, so nodes outside nList end up with number 0.
        /// </summary>
        public static void Renumbering(IList nList)
        {
            if (nList == null || nList.Count == 0)
            {
                nList = List.GetValueList();
            }
            else
            {
                foreach (DrNode n in List.GetValueList())
                {
                    n.ObjectNumber = 0;
                }
            }

            // Scheme 1 uses the node name itself as the number, and Int32.Parse throws
            // FormatException for a name that is not an integer. Any other value numbers
            // catenaries first and then the remaining nodes in the order chosen by RenumberedList.
            int numberingScheme =  GS.GetInt(CapPropList.NODE_NUMBERING_SCHEME, 0);
            if (numberingScheme == 1)
            {
                foreach (DrNode n in nList)
                {
                    n.ObjectNumber = Int32.Parse(n.Name);
                }
            }
            else
            {
                int number = 0;
                RenumberingCatenary(ref number, nList);
                // Continues from the counter left by the catenaries, so non-catenary numbers
                // follow directly after the last catenary block.
                RenumberingNonCatenary(ref number, numberingScheme, nList);
            }
        }

        /// <summary>
        /// Numbers the nodes consecutively in the sorted order. Example: catenaries used 1 to 4, so
        /// the first sorted node gets 5.
        /// </summary>
        private static void RenumberingNonCatenary(ref int seastarNumber, int numberingScheme, IList nList)
        {
            foreach (Entity n in RenumberedList(nList, numberingScheme))
            {
                n.ObjectNumber = ++seastarNumber;
            }
        }

        /// <summary>
        /// Schemes 2, 3 and 4 pick a coordinate-order comparer. Any other value uses DrNode itself
        /// as the comparer. The nodes are keys of the SortedList, so the comparer must tell every
        /// included node apart, or Add throws ArgumentException on a node it rates equal.
        /// </summary>
        private static IList RenumberedList(IList list, int numberingScheme)
        {
            SortedList numberedList = null;
            if (numberingScheme == 2)
            {
                numberedList = new SortedList(new DrNodeZXY());
            }
            else if (numberingScheme == 3)
            {
                numberedList = new SortedList(new DrNodeXYZ());
            }
            else if (numberingScheme == 4)
            {
                numberedList = new SortedList(new DrNodeYXZ());
            }
            else
            {
                numberedList = new SortedList(new DrNode());
            }

            foreach (DrNode n in list)
            {
                // Takes nodes not numbered by RenumberingCatenary (non-catenary or untagged), plus
                // any node whose number is negative.
                if (n.CatenaryNode == com.solvetix.CapView.Objects.Node.NON_CATENARAY || n.CatenaryName == null || n.ObjectNumber < 0)
                {
                    numberedList.Add(n, null);
                }
            }
            return numberedList.GetKeyList();
        }
        #endregion

        #region Locations
        /// <summary>
        /// Checking for null avoids passing a null key to the SortedList indexer, which throws. An
        /// unknown name gives null.
        /// </summary>
        public static DrNode GetNode(String nodeName)
        {
            if (nodeName == null)
                return null;

            return (DrNode)DbNode.List[nodeName];
        }

        /// <summary>
        /// Returns the first node, in name order, whose location EqualD reports as equal to loc;
        /// null if none.
        /// </summary>
        public DrNode GetNode(Double3D loc)
        {
            foreach (DrNode n in List.GetValueList())
            {
                if (loc.EqualD(n.PointT))
                    return n;
            }

            return null;
        }

        /// <summary>
        /// The first node seeds the minimum. Because later nodes win on "&lt;=", the last of
        /// several equally near nodes in name order is returned. An empty list gives null.
        /// </summary>
        public DrNode GetNearestNode(Double3D loc)
        {
            double minDist = 1.0e10;
            DrNode ci = null;
            foreach (DrNode n in List.GetValueList())
            {
                if (ci == null)
                {
                    ci = n;
                    minDist = loc.GetDistanceTo(n.PointT);
                }
                else
                {
                    double d = loc.GetDistanceTo(n.PointT);
                    if (d <= minDist)
                    {
                        ci = n;
                        minDist = d;
                    }
                }
            }

            return ci;
        }

        /// <summary>
        /// Same lookup as GetNode but throws a plain Exception naming the missing node instead of
        /// returning null.
        /// </summary>
        public DrNode GetNodeWithError(String nodeName)
        {
            DrNode n = GetNode(nodeName);
            if (n != null)
                return n;

            throw new Exception("Encountering undefined node, " + nodeName);
        }

        public static Double3D GetNodeLocation(String nodeName)
        {
            DrNode n = DbNode.GetNode(nodeName);
            if (n != null)
                return n.PointT;
            return null;
        }

        /// <summary>
        /// Takes X and Y from the reference node, keeps Z at 0, then adds the amplified
        /// displacement including its Z part. Example: node at (10, 5, -30), displacement (0.1, 0,
        /// 0.2) gives (10.1, 5, 0.2). A blank or unknown name gives (0, 0, 0).
        /// </summary>
        public static Double3D GetRefNodeAmplifiedLocationWithoutZ0(String refNode)
        {
            Double3D loc = new Double3D(0, 0, 0);
            DrNode n = null;
            if (refNode != null && refNode.Length > 0)
            {
                n = DbNode.GetNode(refNode);
            }
            if (n != null)
            {
                loc.X = n.PointT.X;
                loc.Y = n.PointT.Y;
                Double3D d = n.GetDisplacement3DAmplified();
                if (d != null)
                {
                    loc.Add(d);
                }
            }
            return loc;
        }

        /// <summary>
        /// -1 means no node with this name.
        /// </summary>
        public int GetNodeNumber(String nodeName)
        {
            DrNode n = GetNode(nodeName);
            if (n == null)
                return -1;

            return n.ObjectNumber;
        }
        /// <summary>
        /// Blank, "0" and "null" (case-sensitive here) mean no K node and return 0. An unknown name
        /// shows a message and returns -1.
        /// </summary>
        public int GetNodeKNumberWithError(String nodeName)
        {
            if (nodeName == null || nodeName.Equals("") || nodeName.Equals("0") || nodeName.Equals("null"))
                return 0;

            DrNode node = DbNode.GetNode(nodeName);
            if (node == null)
            {
                MessageBox.Show("Cannot find node " + nodeName + ".", "Modeling Error");
                return -1;
            }
            return node.ObjectNumber;
        }
        /// <summary>
        /// No blank handling: a null or empty name is reported as missing and -1 is returned.
        /// </summary>
        public int GetNodeNumberWithError(String nodeName)
        {
            DrNode node = DbNode.GetNode(nodeName);
            if (node == null)
            {
                MessageBox.Show("Cannot find node " + nodeName + ".", "Modeling Error");
                return -1;
            }
            return node.ObjectNumber;
        }

        /// <summary>
        /// False when the analysis gives no displacement vector for the step. Otherwise each node's
        /// Deformed field is filled.
        /// </summary>
        public bool SetDeformed(int loadStep)
        {
            double[] displacements = ToFeProgram.GetDisplacementVector(loadStep);

            if (displacements == null)
                return false;

            SetDisplacement(displacements, true, loadStep);
            return true;
        }

        /// <summary>
        /// Builds a map from node number to displacement for one step of the named result set. The
        /// number comes from DbScreen.Node.GetObjectNumber, and when two nodes share a number, the
        /// first in name order is kept. Null is returned when no data exists.
        /// </summary>
        public SortedList GetDeformedList(int loadStep, String acFullName)
        {
            SeaStarNodeDisp nd = ToSeaStar.GetDisplacementVector(loadStep, acFullName);
            if (nd == null)
                return null;

            double[] displacements = nd.DisplacementVector;
            if (displacements == null || displacements.Length == 0)
                return null;

            // Ground displacements for the step are set before the per-node values are read.
            DbScreen.SetGroundDisplacements(loadStep);

            SortedList list = new SortedList();
            foreach (DrNode n in List.GetValueList())
            {
                int sn = DbScreen.Node.GetObjectNumber(n.Name);
                Double3D loc = new Double3D();
                ToSeaStar.SetNodalDisplacement(loc, sn, nd);

                if (loc != null && !list.Contains(sn))
                    list.Add(sn, loc);
            }

            return list;
        }

        /// <summary>
        /// Same map as the named-result overload, but taking the vector from ToFeProgram.
        /// </summary>
        public SortedList GetDeformedList(int loadStep)
        {
            double[] displacements = ToFeProgram.GetDisplacementVector(loadStep);
            return GetDeformedList(loadStep, displacements);
        }

        /// <summary>
        /// Null or empty displacements give null, so callers can tell "no result" from "no nodes".
        /// </summary>
        public SortedList GetDeformedList(int loadStep, double[] displacements)
        {
            if (displacements == null || displacements.Length == 0)
                return null;

            DbScreen.SetGroundDisplacements(loadStep);

            SortedList list = new SortedList();
            foreach (DrNode n in List.GetValueList())
            {
                int sn = DbScreen.Node.GetObjectNumber(n.Name);
                Double3D loc = new Double3D();
                ToSeaStar.SetNodalDisplacement(loc, sn, displacements);

                if (loc != null && !list.Contains(sn))
                    list.Add(sn, loc);
            }

            return list;
        }

        /// <summary>
        /// With isDeformed, writes each node's Deformed field and sets the step's ground
        /// displacements first. Otherwise it writes ModeShape and ignores loadStep. An empty vector
        /// changes nothing, so earlier values stay on the nodes.
        /// </summary>
        private void SetDisplacement(double[] displacements, bool isDeformed, int loadStep)
        {
            if (displacements == null || displacements.Length == 0)
                return;

            if (isDeformed)
                DbScreen.SetGroundDisplacements(loadStep);

            int number = 0;
            foreach (DrNode n in List.GetValueList())
            {
                number = DbScreen.Node.GetObjectNumber(n.Name);
                if (isDeformed)
                {
                    ToSeaStar.SetNodalDisplacement(n.Deformed, number, displacements);
                }
                else
                {
                    ToSeaStar.SetNodalDisplacement(n.ModeShape, number, displacements);
                }
            }
        }

        /// <summary>
        /// A blank or unknown name falls through to the no-node case of the DrNode overload.
        /// </summary>
        public static Double3D GetDisplacement3DAmplified(String refNode)
        {
            DrNode n = null;
            if (refNode != null && refNode.Length > 0)
            {
                n = DbNode.GetNode(refNode);
            }
            return GetDisplacement3DAmplified(n);
        }

        /// <summary>
        /// With a node, returns its own amplified displacement. Without one, returns the current
        /// ground displacement scaled by the amplification factors, or null when the ground
        /// displacements are not amplified.
        /// </summary>
        public static Double3D GetDisplacement3DAmplified(DrNode n0)
        {
            if (n0 != null)
                return n0.GetDisplacement3DAmplified();
            else if (DbScreen.IsCurrentGroundDisplacementsAmplified())
                return DbScreen.CurrentGroundDisplacements * DbScreen.GetGmAmplificationFactors();
            else
                return null;
        }

        /// <summary>
        /// Mode shapes go into ModeShape, not Deformed, and do not set ground displacements.
        /// </summary>
        public void SetModeShape(int modeShape)
        {
            double[] displacements = ToSeaStar.GetModeShapeVector(modeShape);
            SetDisplacement(displacements, false, 0);
        }
        #endregion

        #region Zoom
        /// <summary>
        /// Centre of the bounding box over all nodes, taken axis by axis as (min + max) / 2.
        /// </summary>
        public Double3D GetDefaultZoomOrigin()
        {
            Double6D d = GetMaximumCoordinates();
            return new Double3D((d.XMin + d.XMax) / 2.0, (d.YMin + d.YMax) / 2.0, (d.ZMin + d.ZMax) / 2.0);
        }

        public Double6D GetMaximumCoordinates()
        {
            return GetMaximumCoordinates(List.GetValueList());
        }

        /// <summary>
        /// Seeding with the first node rather than zero keeps the box correct when every coordinate
        /// is negative. Example: (0, 0, -10) and (5, 2, 3) give X 0 to 5, Y 0 to 2, Z -10 to 3. An
        /// empty list returns Double6D as constructed.
        /// </summary>
        public Double6D GetMaximumCoordinates(IList nodeList)
        {
            Double6D d = new Double6D();
            if (nodeList.Count > 0)
            {
                Double3D z = ((DrNode)nodeList[0]).PointT;
                d.XMin = z.X;
                d.XMax = z.X;
                d.YMin = z.Y;
                d.YMax = z.Y;
                d.ZMin = z.Z;
                d.ZMax = z.Z;
                foreach (Object o in nodeList)
                {
                    z = ((DrNode)o).PointT;
                    if (z.X > d.XMax)
                        d.XMax = z.X;
                    if (z.X < d.XMin)
                        d.XMin = z.X;
                    if (z.Y > d.YMax)
                        d.YMax = z.Y;
                    if (z.Y < d.YMin)
                        d.YMin = z.Y;
                    if (z.Z > d.ZMax)
                        d.ZMax = z.Z;
                    if (z.Z < d.ZMin)
                        d.ZMin = z.Z;
                }
            }

            return d;
        }

        public double GetMaximumZCoordinate()
        {
            // The result never falls below this start value, so with no nodes, or only nodes below
            // it, -1.0e-10 is returned.
            double maxZ = -1.0e-10;
            foreach (DrNode n in List.GetValueList())
            {
                if (maxZ < n.PointT.Z)
                    maxZ = n.PointT.Z;
            }
            return maxZ;
        }
        #endregion

        #region combobox
        /// <summary>
        /// Blank, "0" or any case of "null" are accepted as meaning no K node. Any other name is
        /// valid only when it exists in the list.
        /// </summary>
        public bool IsValidKNodeName(String nodeName)
        {
            if (nodeName == null || nodeName.Trim().Length == 0)
                return true;

            if (nodeName.Equals("0") || nodeName.ToUpper().Equals("NULL"))
                return true;
            else
            {
                return HasThisNameInList(nodeName);
            }
        }
        /// <summary>
        /// True when a new node cannot take the name: blank, with a dash or used already (the add
        /// dialogues refuse the name then).
        /// </summary>
        public bool IsValidNewName(String nodeName)
        {
            if (nodeName == null || nodeName.Trim().Length == 0 || nodeName.IndexOf("-") > -1)
                return true;
            return HasThisNameInList(nodeName);
        }
        public void PopulateComboWithKNode(ComboBox cmb)
        {
            // Clearing first keeps repeated calls from doubling the items.
            cmb.Items.Clear();
            foreach (String name in GetNameList())
            {
                cmb.Items.Add(name);
            }
        }
        #endregion

        #region Miscellanzous
        /// <summary>
        /// A startingNumber below 1 is replaced by the last key parsed as an integer; a key that
        /// does not parse, or a value of 0 or less, gives 1. The number is then raised until no
        /// node has that name. Example: keys "1", "2", "3" and start 0 give 3, then 4. With an
        /// empty list the start value is kept unchanged.
        /// </summary>
        public static int GetNextNewNodeNumber(int startingNumber)
        {
            if (List.Count > 0 && startingNumber < 1)
            {
                // Get the last key name which must be the largest in sortedlist
                Int32.TryParse((String)List.GetKey(List.Count - 1), out startingNumber);
                if (startingNumber <= 0)
                {
                    startingNumber = 1;
                }
            }

            while (List.ContainsKey(startingNumber.ToString()))
            {
                startingNumber++;
            }

            return startingNumber;
        }

        /// <summary>
        /// First number at or above the argument that no node uses as its name.
        /// </summary>
        public static int GetNextNodeNumber(int number)
        {
            while (List.ContainsKey(number.ToString()))
                number++;

            return number;
        }

        /// <summary>
        /// Name to location for nodes whose code-check flag is non-zero.
        /// </summary>
        public static SortedList GetNodeListForCodeCheck()
        {
            SortedList list = new SortedList();

            foreach (DrNode dn in List.GetValueList())
            {
                if (dn.IsCodeCheck != 0 && !list.Contains(dn.Name))
                    list.Add(dn.Name, dn.PointT);
            }
            return list;
        }

        /// <summary>
        /// Keyed by current node number, so it reflects the last renumbering. Nodes sharing a
        /// number keep only the first in name order.
        /// </summary>
        public SortedList GetNodeXYZList()
        {
            SortedList list = new SortedList();

            foreach (DrNode dn in List.GetValueList())
            {
                if (!list.Contains(dn.ObjectNumber))
                    list.Add(dn.ObjectNumber, dn.PointT);
            }
            return list;
        }

        /// <summary>
        /// Amplified locations in name order. With visibleOnly set, hidden nodes are left out.
        /// </summary>
        public static ArrayList GetXYZAmplifiedList(bool visibleOnly)
        {
            ArrayList list = new ArrayList();

            foreach (DrNode dn in DbNode.List.GetValueList())
            {
                if (!visibleOnly || dn.IsVisible())
                {
                    list.Add(dn.GetLocation3DAmplified());
                }
            }

            return list;
        }

        /// <summary>
        /// Returns up to three points in I, J, K order, skipping blank names. A non-blank name must
        /// exist, since its lookup result is used directly.
        /// </summary>
        public static ArrayList GetXYZAmplifiedList(String nodeIName, String nodeJName, String nodeKName)
        {
            ArrayList list = new ArrayList();

            if (nodeIName != null && nodeIName.Trim().Length > 0)
                list.Add(GetNode(nodeIName).GetLocation3DAmplified());
            if (nodeJName != null && nodeJName.Trim().Length > 0)
                list.Add(GetNode(nodeJName).GetLocation3DAmplified());
            if (nodeKName != null && nodeKName.Trim().Length > 0)
                list.Add(GetNode(nodeKName).GetLocation3DAmplified());

            return list;
        }

        /// <summary>
        /// Distinct elevations in ascending order, with values within 0.001 of the last kept value
        /// merged into it. Example: -10.0, -9.9995, -9.998, 0 give -10.0, -9.998, 0.
        /// </summary>
        public ArrayList GetElevationUniqueList()
        {
            SortedList list = new SortedList();

            foreach (DrNode n in List.GetValueList())
            {
                if (!list.Contains(n.PointT.Z))
                {
                    list.Add(n.PointT.Z, null);
                }
            }

            ArrayList uniqueValueList = new ArrayList();

            IList l1 = list.GetKeyList();
            if (l1.Count > 0)
                uniqueValueList.Add(l1[0]);
            // The first value is compared with itself (difference 0) and so is not added twice.
            foreach (double d in l1)
            {
                double d0 = (double)uniqueValueList[uniqueValueList.Count - 1];
                if (Math.Abs(d - d0) > 0.001)
                {
                    uniqueValueList.Add(d);
                }
            }

            return uniqueValueList;
        }

        /// <summary>
        /// Nodes whose translational Z DOF flag is false and whose offset from center falls inside
        /// a length by width rectangle rotated by angleInRadian, within tol vertically. Half sizes
        /// are computed once because IsInBoundary tests against them.
        /// </summary>
        public static ArrayList GetQualifiedNodes(Double3D center, double length, double width, double angleInRadian, double tol)
        {
            ArrayList list = new ArrayList();

            double length2 = length / 2.0;
            double width2 = width / 2.0;

            foreach (DrNode n in List.GetValueList())
            {
                if (!n.DofT.Z && IsInBoundary(n.PointT - center, length2, width2, angleInRadian, tol))
                {
                    list.Add(n);
                }
            }

            return list;
        }

        /// <summary>
        /// Projects the horizontal offset onto the rectangle's own axes: y1 along the length
        /// direction, x1 across it. Example: angle pi/2, offset (0, 3, 0) gives y1 = 3, x1 = 0, so
        /// the point is inside when length2 &gt;= 3. At angle 0 this reduces to X against length2
        /// and Y against width2.
        /// </summary>
        public static bool IsInBoundary(Double3D toCenter, double length2, double width2, double angleInRadian, double tol)
        {
            if (Math.Abs(toCenter.Z) <= tol)
            {
                if (angleInRadian == 0.0)
                {
                    if (Math.Abs(toCenter.X) <= length2 && Math.Abs(toCenter.Y) <= width2)
                    {
                        return true;
                    }
                }
                else
                {
                    double y1 = toCenter.X * Math.Cos(angleInRadian) + toCenter.Y * Math.Sin(angleInRadian);
                    double x1 = -toCenter.X * Math.Sin(angleInRadian) + toCenter.Y * Math.Cos(angleInRadian);
                    if (Math.Abs(y1) <= length2 && Math.Abs(x1) <= width2)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Needs a positive thickness and all three nodes to exist. The three amplified points plus
        /// every node's amplified location go to the screen entity, and the node names are stored
        /// only when it accepts them.
        /// </summary>
        public static bool SetScreenRotation(ScreenEntity se, String nodei, String nodej, String nodek)
        {
            if (se.Thickness <= 0.0)
                return false;

            DrNode ni = GetNode(nodei);
            DrNode nj = GetNode(nodej);
            DrNode nk = GetNode(nodek);
            if (ni == null || nj == null || nk == null)
                return false;

            ArrayList list3 = new ArrayList();
            list3.Add(ni.GetLocation3DAmplified());
            list3.Add(nj.GetLocation3DAmplified());
            list3.Add(nk.GetLocation3DAmplified());

            bool rs = ((DrScreenEntity)se).SetScreenRotation3Nodes(list3, DbNode.GetXYZAmplifiedList(false));

            if (rs)
            {
                se.NodeIName = nodei;
                se.NodeJName = nodej;
                se.NodeKName = nodek;
            }

            return rs;
        }

        /// <summary>
        /// Puts the node shared by the two lines first as node i. Example: A-B and B-C give i=B,
        /// j=A, k=C. A-B and C-B give i=B, j=A, k=C. A-B and A-C give i=A, j=B, k=C. Otherwise i
        /// and j come from the first line and k is node2i, which also covers A-B and C-A. node1j
        /// must not be null.
        /// </summary>
        public static bool SetScreenRotation(ScreenEntity se, String node1i, String node1j, String node2i, String node2j)
        {
            String nodei = node1i;
            String nodej = node1j;
            String nodek = node2i;

            if (node1j.Equals(node2i))
            {
                nodei = node1j;
                nodej = node1i;
                nodek = node2j;
            }
            else if (node1j.Equals(node2j))
            {
                nodei = node1j;
                nodej = node1i;
            }
            else if (nodei.Equals(node2i))
            {
                nodek = node2j;
            }

            return DbNode.SetScreenRotation(se, nodei, nodej, nodek);
        }
        #endregion

        #region Screen Point Calculation
        /// <summary>
        /// Re-keys a number-keyed map by node name using each node's current number. Numbers with
        /// no node are dropped, and nodes without an entry are skipped because the indexer returns
        /// null for a missing key.
        /// </summary>
        public static SortedList Convert(SortedList numberList)
        {
            SortedList list = new SortedList();

            foreach (DrNode n in DbNode.List.GetValueList())
            {
                Object o = numberList[n.ObjectNumber];
                if (o != null)
                    list.Add(n.Name, o);
            }
            return list;
        }
        #endregion

        #region select node
        /// <summary>
        /// A message is shown only in the negative case, so callers can just return on false.
        /// </summary>
        public bool HasSelectedNodes()
        {
            if (CountSelectedList() > 0)
                return true;

            MessageBox.Show("No nodes are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// Returns the first element of ca.ToArray() that is a Node, skipping other entity types;
        /// null if there is none.
        /// </summary>
        public static Node GetLatestSelectedNode(CircularArray ca)
        {
            foreach (Object o in ca.ToArray())
            {
                if (o is Node)
                    return (Node)o;
            }
            return null;
        }

        /// <summary>
        /// Lower Z wins and ties return NodeI. If one end is missing the other is returned; if both
        /// are missing, null.
        /// </summary>
        public static DrNode GetLowerNode(GenericMember mem)
        {
            DrNode ni = DbNode.GetNode(mem.NodeI);
            DrNode nj = DbNode.GetNode(mem.NodeJ);

            if (ni == null)
                return nj;

            if (nj == null)
                return ni;

            if (nj.PointT.Z < ni.PointT.Z)
                return nj;

            return ni;
        }

        /// <summary>
        /// Keyed by elevation, so the list reads bottom to top. Only the first node found at each
        /// exact Z is kept. Both end nodes of every member must exist.
        /// </summary>
        public static SortedList GetNodeFromBottomToTop(ArrayList members)
        {
            SortedList list = new SortedList();

            foreach (DrGenericMember mem in members)
            {
                DrNode ni = DbNode.GetNode(mem.NodeI);
                double zi = ni.PointT.Z;
                if (!list.Contains(zi))
                    list.Add(zi, ni);

                DrNode nj = DbNode.GetNode(mem.NodeJ);
                double zj = nj.PointT.Z;
                if (!list.Contains(zj))
                    list.Add(zj, nj);
            }

            return list;
        }

        /// <summary>
        /// Corners are normalised first, so any drag direction works. Among nodes projected inside
        /// the rectangle, the one with the smallest pixel Manhattan distance to the centre wins.
        /// Example: corners (100, 50) and (0, 0) give centre (50, 25), and a node at (60, 20)
        /// scores 15. Ties keep the first in name order, and scores of 10000 or more are never
        /// chosen.
        /// </summary>
        public DrNode GetNodeClosestToCenterOfRectauglar(int screenX0, int screenY0, int screenX1, int screenY1)
        {
            if (screenX0 > screenX1)
            {
                int t = screenX0;
                screenX0 = screenX1;
                screenX1 = t;
            }
            if (screenY0 > screenY1)
            {
                int t = screenY0;
                screenY0 = screenY1;
                screenY1 = t;
            }
            int xCenter = (screenX0 + screenX1) / 2;
            int yCenter = (screenY0 + screenY1) / 2;
            DrNode nodeClosest = null;
            int mindist = 10000;
            foreach (DrNode n in GetList().GetValueList())
            {
                System.Drawing.Point p = DbScreen.Get2DPoint(n.GetLocation3DAmplified());
                if (p.X >= screenX0 && p.X <= screenX1 && p.Y >= screenY0 && p.Y <= screenY1)
                {
                    int x = Math.Abs(p.X - xCenter) + Math.Abs(p.Y - yCenter);
                    if (x < mindist)
                    {
                        nodeClosest = n;
                        mindist = x;
                    }
                }
            }

            return nodeClosest;
        }


        /// <summary>
        /// Keeps up to noOfNodes unselected nodes with the largest amplified displacement
        /// magnitude. Once full, a new node replaces the smallest kept entry it exceeds. Example:
        /// noOfNodes 2 and magnitudes 1, 3, 2: the first two fill {1, 3}, then 2 replaces 1, giving
        /// {3, 2}. The kept nodes are then marked and the view redrawn.
        /// </summary>
        public static void SelectNodesWithLargerDisplacement(int noOfNodes)
        {
            SortedList list = new SortedList();
            foreach (DrNode n in List.GetValueList())
            {
                if (!n.QuerySelected)
                {
                    double d = n.GetDisplacement3DAmplified().Magnitude();
                    if (list.Count < noOfNodes)
                    {
                        list.Add(n.Name, d);
                    }
                    else
                    {
                        String removeName = null;
                        double minDispSoFar = 1.0e20;
                        foreach (String name in list.GetKeyList())
                        {
                            double mag = (double)list[name];
                            // Finds the smallest stored magnitude that is still below d, so a node
                            // smaller than every kept one changes nothing.
                            if (d > mag && mag < minDispSoFar)
                            {
                                minDispSoFar = mag;
                                removeName = name;
                            }
                        }
                        if (removeName != null)
                        {
                            list.Remove(removeName);
                            list.Add(n.Name, d);
                        }
                    }
                }
            }
            UpdateQuery(list.GetKeyList());
            DbScreen.NewDraw();
        }

        /// <summary>
        /// Each name must be in List; the found node is passed to DbEntity.UpdateQuery with true.
        /// </summary>
        public static void UpdateQuery(IList names)
        {
            foreach (String name in names)
            {
                DbEntity.UpdateQuery((DrNode)List[name], true, null);
            }
        }

        /// <summary>
        /// Names of nodes whose fatigue flag is non-zero, in name order.
        /// </summary>
        public static System.Collections.ArrayList GetFatigueNodeNames()
        {
            ArrayList list = new ArrayList();

            foreach (DrNode dn in List.GetValueList())
            {
                if (dn.IsFatigueCheck != 0)
                    list.Add(dn.Name);
            }
            return list;
        }

        /// <summary>
        /// For each node not fully restrained, keeps a copy, sets all six DOF flags and replaces
        /// it. The undo group is opened only on the first successful replace and closed only if
        /// something changed, so a no-op leaves no undo entry. Each undo entry holds the node as it
        /// was before. Returns the names changed.
        /// </summary>
        public static ArrayList FixedDOFs(IList list, Undo undo)
        {
            bool firstTime = true;
            ArrayList fixedList = new ArrayList();
            foreach (DrNode n in list)
            {
                if (!n.DofT.IsAllTrue() || !n.DofR.IsAllTrue())
                {
                    DrNode n0 = new DrNode(n);
                    n.DofT.SetAllTo(true);
                    n.DofR.SetAllTo(true);

                    if (DbScreen.Node.Replace(n))
                    {
                        if (undo != null)
                        {
                            if (firstTime)
                            {
                                undo.InitializeCurrentList("Fix All DOFs for Selected Nodes");
                                firstTime = false;
                            }
                            undo.Replace(n0);
                        }
                        fixedList.Add(n.Name);
                    }
                }

            }
            if (undo != null && fixedList.Count > 0)
                undo.AddToUndoList();

            return fixedList;
        }
        #endregion

        #region Action
        /// <summary>
        /// -2 for an unsupported label. Otherwise returns how many previously unselected nodes
        /// became selected; nodes already selected are neither counted nor cleared.
        /// </summary>
        public int Select(String parameterLabel, int value1, bool selectUnmatched)
        {
            StringIntPair si = GetLabelAndType(parameterLabel, value1);
            if (si.Val < 0)
                return -2;

            int count = 0;
            foreach (DrNode n in GetList().GetValueList())
            {
                if (!n.QuerySelected)
                {
                    // With selectUnmatched set, the comparison flips and nodes that do not match
                    // are selected.
                    if ((n.IsMatched(si.Val, value1) != selectUnmatched))
                    {
                        n.QuerySelected = true;
                        count++;
                    }
                }
            }
            DbScreen.NewDraw();
            return count;
        }

        /// <summary>
        /// Works only inside the current selection: cmbAction 4 leaves matches selected, and any
        /// other value leaves non-matches selected. The count returned is the size of the selection
        /// examined, not the number kept.
        /// </summary>
        public int SelectFromSelections(String parameterLabel, int value1, int cmbAction)
        {
            StringIntPair si = GetLabelAndType(parameterLabel, value1);
            if (si.Val < 0)
                return -2;

            int count = 0;
            foreach (DrNode n in GetSelectedList())
            {
                bool isFound = n.IsMatched(si.Val, value1);
                if (cmbAction == 4)
                    n.QuerySelected = isFound;
                else
                    n.QuerySelected = !isFound;

                count++;
            }
            DbScreen.NewDraw();
            return count;
        }

        /// <summary>
        /// Sets visibility on every matching node. The view is redrawn only when something matched.
        /// </summary>
        public int Hide(String parameterLabel, int value1, bool visible)
        {
            StringIntPair si = GetLabelAndType(parameterLabel, value1);
            if (si.Val < 0)
                return -2;

            int count = 0;
            foreach (DrNode n in GetList().GetValueList())
            {
                if (n.IsMatched(si.Val, value1))
                {
                    n.Visible = visible;
                    count++;
                }
            }
            if (count > 0)
                DbScreen.NewDraw();
            return count;
        }

        /// <summary>
        /// Only "Node Fixity" is supported (type 0); the value codes 1003, 1004 and 1005 pick the
        /// labels shown, and any other value keeps "Default". Other labels show a message and
        /// return type -2, which callers check as a negative Val.
        /// </summary>
        public static StringIntPair GetLabelAndType(String parameterLabel, int value1)
        {
            int parameterType = 0;
            String label = "Default";
            if (parameterLabel.Equals("Node Fixity"))
            {
                parameterType = 0;
                if (value1 == 1003)
                {
                    label = "All 6 DOFs Free";
                }
                else if (value1 == 1004)
                {
                    label = "All 6 DOFs Fixed";
                }
                else if (value1 == 1005)
                {
                    label = "T-DOFs Fixed & R-DOFs Free";
                }
            }
            else
            {
                MessageBox.Show("Option '" + parameterLabel + "' is not yet implemented.");
                parameterType = -2;
            }
            return new StringIntPair(label, parameterType);
        }

        /// <summary>
        /// Returns 0 with a message when nothing is selected, -2 for an unsupported label, and -1
        /// when the user refuses the confirmation. Otherwise returns the number of nodes updated.
        /// </summary>
        public int Update(ArrayList members, String parameterLabel, int value1)
        {
            if (members.Count == 0)
            {
                MessageBox.Show("No nodes are selected for the update.");
                return 0;
            }

            StringIntPair si = GetLabelAndType(parameterLabel, value1);
            if (si.Val < 0)
                return -2;

            if (!IsGoodToReplace(parameterLabel, si.Name, DbHasName.GetSelectedListName(members)))
            {
                return -1;
            }

            return Update(members, si.Val, value1);
        }

        /// <summary>
        /// All changes share one undo group. A negative code from the node's Update marks an error,
        /// zero means unchanged, and positive means the node is replaced and its earlier copy
        /// recorded for undo. The group is added even when nothing changed.
        /// </summary>
        public int Update(ArrayList members, int parameterType, int value1)
        {
            ArrayList updatedList = new ArrayList();
            ArrayList errorList = new ArrayList();
            DbScreen.UndoProj.InitializeCurrentList("Update Node List");
            foreach (DrNode n in members)
            {
                DrNode n0 = new DrNode(n);
                double code = n.Update(parameterType, value1);
                if (code < 0)
                {
                    errorList.Add(n);
                }
                else if (code > 0)
                {
                    if (Replace(n))
                    {
                        DbScreen.UndoProj.Replace(n0);
                        updatedList.Add(n);
                    }
                    else
                        errorList.Add(n);
                }
            }
            DbScreen.UndoProj.AddToUndoList();

            ShowMessage(errorList, updatedList);
            return updatedList.Count;
        }

        /// <summary>
        /// brType 1 keeps fully restrained nodes, 2 keeps nodes with all translations restrained, 3
        /// keeps nodes with any restraint, and other values keep all nodes. Of those, only nodes
        /// connected to a generic member, pile element or cable element are returned, as names.
        /// </summary>
        public ArrayList GetNodesWithGivenBoundaryCondition(int brType)
        {
            ArrayList nList = new ArrayList();
            foreach (DrNode n in DbScreen.Node.GetList().GetValueList())
            {
                if (brType == 1)
                {
                    if (!n.DofT.IsAllTrue())
                        continue;

                    if (!n.DofR.IsAllTrue())
                        continue;
                }
                else if (brType == 2)
                {
                    if (!n.DofT.IsAllTrue())
                        continue;
                }
                else if (brType == 3)
                {
                    if (n.DofT.IsAllFalse() && n.DofR.IsAllFalse())
                        continue;
                }
                if (DbGenericMember.GetFirstMemberConnectedTo(n.Name) != null)
                {
                    nList.Add(n.Name);
                }
                else if (DbPileElem.GetFristPileElemConnectedToPileNode(n.Name) != null)
                {
                    nList.Add(n.Name);
                }
                else if (DbCableElem.GetFirstCableElemConnectedTo(n.Name) != null)
                {
                    nList.Add(n.Name);
                }
            }
            return nList;
        }

        /// <summary>
        /// Straight-line distance. If source is itself in nodes it is returned, at distance 0. Ties
        /// keep the first, and an empty list gives null.
        /// </summary>
        public static DrNode GetClosestNodeFrom(IList nodes, DrNode source)
        {
            DrNode closestNode = null;
            double minDist = 1.0e10;
            foreach (DrNode n in nodes)
            {
                double d = source.PointT.GetDistanceTo(n.PointT);
                if (d < minDist)
                {
                    closestNode = n;
                    minDist = d;
                }
            }
            return closestNode;
        }

        /// <summary>
        /// Adding n1 first lets references be moved to a node that exists. n0 is deleted last,
        /// after every list has been switched to n1's name. Undo records the inverse steps (delete
        /// n1, add n0). If Add fails, nothing else changes, but the undo group is still opened and
        /// closed.
        /// </summary>
        public void AddAndDelete(DrNode n1, DrNode n0, Undo undoProj)
        {
            if (undoProj != null)
            {
                undoProj.InitializeCurrentList("Add and Delete");
            }

            if (Add(n1))
            {
                if (undoProj != null)
                {
                    undoProj.Delete(n1);
                }

                String n0Name = n0.Name;
                String n1Name = n1.Name;
                DbEQSlave.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbNodalForce.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbNodalDisp.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbNodalTemperature.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbGenericMember.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbPileElem.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbGapElement.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbQuadElem.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbWaveInDeck.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbWindLoadElem.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbLumpedNode.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbFroudeKrylovWave.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbDiffractionBasedWave.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbSlipSlideElem.ReplaceNameWith(n0Name, n1Name, undoProj);
                DbCableElem.ReplaceNameWith(n0Name, n1Name, undoProj);
                // Soil profiles are written back only when a name was actually replaced.
                if (DbScreen.SoilProfiles.ReplaceNameWith(n0.Name, n1.Name))
                {
                    DbScreen.SoilProfiles.Write();
                }

                if (Delete(n0))
                {
                    if (undoProj != null)
                    {
                        undoProj.Add(n0);
                    }
                }
            }

            if (undoProj != null)
            {
                undoProj.AddToUndoList();
            }
        }
        #endregion

        #region duplication/merger
        /// <summary>
        /// Compares every pair once, which is quadratic in node count, then folds the chains into
        /// groups so each node appears once. Example: A, B, C at one location give A:[B, C] and
        /// B:[C] first, then {A:[B, C]}, because B is already recorded when its turn comes.
        /// </summary>
        public static SortedList GetDuplicateNodeList()
        {
            SortedList duplicatedList =  new SortedList();

            IList ns = DbScreen.Node.GetList().GetValueList();
            int n = ns.Count;
            for (int i = 0; i < n; i++)
            {
                DrNode n1 = (DrNode)ns[i];
                ArrayList dl = new ArrayList();
                for (int j = i + 1; j < n; j++)
                {
                    DrNode n2 = (DrNode)ns[j];
                    if (n1.EqualDForLocations(n2))
                    {
                        dl.Add(n2);
                    }
                }
                if (dl.Count > 0)
                    duplicatedList.Add(n1.GetName(), dl);
            }

            SortedList drawn = new SortedList();
            SortedList merged = new SortedList();
            foreach (String name in duplicatedList.GetKeyList())
            {
                if (!drawn.Contains(name))
                {
                    drawn.Add(name, null);
                    ArrayList l2 = new ArrayList();
                    ArrayList l = (ArrayList)duplicatedList[name];
                    merged.Add(name, l2);
                    foreach (DrNode n1 in l)
                    {
                        if (!drawn.Contains(n1.Name))
                        {
                            l2.Add(n1.Name);
                            drawn.Add(n1.Name, null);
                        }
                    }
                }
            }

            return merged;
        }

        /// <summary>
        /// Moves nodal forces and member ends from n1 to n2 but leaves node n1 itself in place.
        /// Each force on n1 is moved under the name GroupBase.GetGroupName(old name) + "-" +
        /// n2Name, or is summed into an existing force with that name. The loops go on after a
        /// failure, and false reports that some add, delete or replace failed.
        /// </summary>
        public static bool MergerFirstNodeToSecondNode(String n1Name, String n2Name)
        {
            bool allOK = true;

            foreach (String name in DbScreen.NodalForce.GetNameArray())
            {
                DrNodalForce nf = DbNodalForce.GetNodalForce(name);
                if (nf != null && nf.Node.Equals(n1Name))
                {
                    String gName = GroupBase.GetGroupName(nf.Name) + "-" + n2Name;
                    DrNodalForce nfNew = DbNodalForce.GetNodalForce(gName);
                    if (nfNew == null)
                    {
                        nfNew = new DrNodalForce(nf);
                        nfNew.Name = gName;
                        nfNew.Node = n2Name;
                        if (DbScreen.NodalForce.Add(nfNew))
                        {
                            DbScreen.NodalForce.Delete(nf);
                        }
                        else
                            allOK = false;
                    }
                    else
                    {
                        // The old force is deleted before the sum is stored, and the copy keeps
                        // the stored record untouched until Replace succeeds.
                        if (DbScreen.NodalForce.Delete(nf))
                        {
                            nfNew = new DrNodalForce(nfNew);
                            nfNew.Moment.Add(nf.Moment);
                            nfNew.Force.Add(nf.Force);
                            if (!DbScreen.NodalForce.Replace(nfNew))
                                allOK = false;
                        }
                        else
                            allOK = false;
                    }
                }
            }

            foreach (String name in DbScreen.GenericMember.GetNameArray())
            {
                DrGenericMember m = DbGenericMember.GetGenericMember(name);
                if (m != null)
                {
                    bool keepGoing = false;
                    m = new DrGenericMember(m);
                    // Only the first of I, J, K that equals n1Name is changed on each member;
                    // NodeI and NodeJ must be non-null.
                    if (m.NodeI.Equals(n1Name))
                    {
                        m.NodeI = n2Name;
                        keepGoing = true;
                    }
                    else if (m.NodeJ.Equals(n1Name))
                    {
                        m.NodeJ = n2Name;
                        keepGoing = true;
                    }
                    else if (m.NodeK != null && m.NodeK.Equals(n1Name))
                    {
                        m.NodeK = n2Name;
                        keepGoing = true;
                    }
                    if (keepGoing && !DbScreen.GenericMember.Replace(m))
                    {
                        allOK = false;
                    }
                }
            }

            return allOK;
        }
        #endregion

    }
}
