/*
 * Estimates, for each selected member, how far it runs unbraced about its local 2 and local 3
 * axes, and reports those figures beside its end-to-end length and its input unbraced lengths. It
 * can also copy the estimates back into the members. SetData calls GetCalculatedUnbracedLengths,
 * which starts each structural member at its own true length and walks out from each end through
 * inline members. The walk adds their lengths until a node, brace, pile or diaphragm restrains the
 * axis. Node clusters, per-node restraint conditions and cached connected-member lists are shared
 * across that walk. GetSelected must run before SetData, and AssignData uses the results of the
 * latest SetData.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.UtilG;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptMembersCalculatedUnbracedLengths : RptMembers
    {
        /// <summary>
        /// Maps a member name to a Double2D of computed lengths, X for the L22 column and Y for
        /// L33; filled by SetData and read by AssignData.
        /// </summary>
        private SortedList MembersUnbraced = new SortedList();
        /// <summary>
        /// Maps a node name to the list of nodes treated as one joint with it, the node itself
        /// included; rebuilt on every calculation.
        /// </summary>
        private SortedList ClusteredNodes = new SortedList();
        /// <summary>
        /// Maps a node name to its NodeConnected restraint state. It is cleared once per
        /// calculation, not per member, so restraints found while walking one member still apply
        /// when later members reach the same node.
        /// </summary>
        private SortedList nodeCondition = new SortedList();
        /// <summary>
        /// Global Z, used to judge how steep a crossing member is.
        /// </summary>
        private Double3D verticalVec = new Double3D(0, 0, 1);
        /// <summary>
        /// Caches the qualified connected members per node; cleared once per calculation.
        /// </summary>
        private SortedList nodeConnectedMembers = new SortedList();

        public RptMembersCalculatedUnbracedLengths()
        {
            Initialization();
        }

        private void Initialization()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_CC_UNBRACED_LENGTH + " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void SetData()
        {
            int numRows = members.Length;
            // Recomputed on every SetData, so the rows and AssignData reflect the model as it
            // stands at this call.
            MembersUnbraced = GetCalculatedUnbracedLengths(members);
            Data = new string[numRows, 7];
            for (int i = 0; i < numRows; i++)
            {
                DrGenericMember mem = (DrGenericMember)members[i];
                string name = mem.Name;
                Data[i, 0] = GetGroupName(name);
                Data[i, 1] = GetMemberName(name);
                Double2D d2d = (Double2D)MembersUnbraced[name];
                if (d2d == null) d2d = new Double2D();
                Data[i, 2] = ToDisplayString(Unit.FromDbLength(d2d.X));
                Data[i, 3] = ToDisplayString(Unit.FromDbLength(d2d.Y));
                // EndToEnd is the member's own true length, which is also the starting value
                // before any inline members are added.
                Data[i, 4] = ToDisplayString(Unit.FromDbLength(mem.GetMemberTrueLength()));
                Data[i, 5] = ToDisplayString(Unit.FromDbLength(mem.UnbracedLengthY));
                Data[i, 6] = ToDisplayString(Unit.FromDbLength(mem.UnbracedLengthZ));
            }
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Unbraced Length Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[]
            {
                "//Group Name",
                "Member Name",
                "CalculatedL22",
                "CalculatedL33",
                "EndToEnd",
                "InputL22",
                "InputL33"
            };
        }

        /// <summary>
        /// Takes one step of a walk. A result with no member ends the walk, doubling the length on
        /// any axis whose FreeLocal2Support or FreeLocal3Support flag is set, so 12 becomes 24. An
        /// X-brace support ends the walk with no change. Otherwise the inline member's true length
        /// is added to each axis still free on the chord. The step then moves to that member's far
        /// end and returns the next inline member beyond it. Example: a chord of 10 and an inline
        /// member of 8, with both axes free, gives 18 and 18.
        /// </summary>
        private MemberConnected AddUnsupportedLength(MemberConnected mem0, solvetix.Objects.RotationMatrix rMatrix, MemberConnected mc, ref double uLy, ref double uLz)
        {
            MemberConnected returnMc = null;
            if (mc.Member == null)
            {
                if (mc.FreeLocal2Support) uLy = 2 * uLy;
                if (mc.FreeLocal3Support) uLz = 2 * uLz;
            }
            else if (mc.IsXBraceSupport)
            {
                return returnMc;
            }
            else
            {
                double len = mc.Member.GetMemberTrueLength();
                // The chord's flags decide what grows, not mc's flags. GetNextFreeInlineMember
                // clears them once an axis is braced, so later steps stop adding to that axis.
                if (mem0.FreeLocal2())
                {
                    uLy = uLy + len;
                }
                if (mem0.FreeLocal3())
                {
                    uLz = uLz + len;
                }
                mc.SetOppositeEnd();
                returnMc = GetNextFreeInlineMember(mc, mem0, rMatrix);
            }
            return returnMc;
        }

        /// <summary>
        /// Each member name is handled once. dy and dz start at the member's true length, and only
        /// structural members of positive length are walked, so all other members report their own
        /// length on both axes. The walk runs from end 0 and then from end 1, adding into the same
        /// dy and dz and using the member's own local axes throughout.
        /// </summary>
        private SortedList GetCalculatedUnbracedLengths(object[] members)
        {
            // Clusters and the member cache are rebuilt on each call, so changes to slaves or
            // members made since the previous report are used.
            SetClusteredNodes();
            nodeConnectedMembers.Clear();

            SortedList uLens = new SortedList();
            nodeCondition.Clear();
            int numMembers = members.Length;
            for (int i = 0; i < numMembers; i++)
            {
                DrGenericMember gm = (DrGenericMember)members[i];
                if (uLens.Contains(gm.Name) == false)
                {
                    MemberConnected thisMc = new MemberConnected(gm);
                    double len = thisMc.Member.GetMemberTrueLength();
                    double dy = len;
                    double dz = len;
                    if (len > 0 && thisMc.IsStructuralMember())
                    {
                        solvetix.Objects.RotationMatrix rMatrix = thisMc.Member.GetLocalAxes();
                        thisMc.ConnectedEnd = 0;
                        MemberConnected nextLocalNode = GetNextFreeInlineMember(thisMc, thisMc, rMatrix);
                        while (nextLocalNode != null)
                        {
                            nextLocalNode = AddUnsupportedLength(thisMc, rMatrix, nextLocalNode, ref dy, ref dz);
                        }
                        // Free flags cleared on thisMc while walking from end 0 still hold for
                        // this second walk.
                        thisMc.ConnectedEnd = 1;
                        nextLocalNode = GetNextFreeInlineMember(thisMc, thisMc, rMatrix);
                        while (nextLocalNode != null)
                        {
                            nextLocalNode = AddUnsupportedLength(thisMc, rMatrix, nextLocalNode, ref dy, ref dz);
                        }
                    }
                    uLens.Add(gm.Name, new Double2D(dy, dz));
                }
            }
            return uLens;
        }

        /// <summary>
        /// Builds one-hop clusters from two sources. The first is both nodes of each equation slave
        /// pair that is slaved in X, Y and Z. The second is both ends of every visible member of
        /// element type 10, or of any other type except 6 whose length is at most 0.1 stored units.
        /// Links are not merged transitively: with short members A–B and B–C, A's list is [B, A]
        /// and does not contain C.
        /// </summary>
        private void SetClusteredNodes()
        {
            ClusteredNodes.Clear();
            foreach (DrEQSlave drEQSlave in DbScreen.EQSlave.GetList().GetValueList())
            {
                if (drEQSlave.IsSlaved.X && drEQSlave.IsSlaved.Y && drEQSlave.IsSlaved.Z)
                {
                    AddClusterNodes(drEQSlave.MasterNodeName, drEQSlave.SlavedNodeName);
                    AddClusterNodes(drEQSlave.SlavedNodeName, drEQSlave.MasterNodeName);
                }
            }

            foreach (DrGenericMember drgm in DbScreen.GenericMember.GetList().GetValueList())
            {
                if (drgm.Visible == false) continue;
                string nodei = drgm.NodeI;
                string nodej = drgm.NodeJ;
                switch (DbGroup.GetElementType(drgm.Name))
                {
                    case 6: continue;
                    case 10:
                        break;
                    default:
                        if (drgm.GetMemberLength() > 0.1) continue;
                        break;
                }
                AddClusterNodes(nodei, nodej);
                AddClusterNodes(nodej, nodei);
            }
        }

        /// <summary>
        /// Each node's list also holds the node itself, added after its partner, and holds each
        /// name at most once.
        /// </summary>
        private void AddClusterNodes(String nodei, String nodej)
        {
            ArrayList al = (ArrayList)ClusteredNodes[nodei];
            if (al == null)
            {
                al = new ArrayList();
                ClusteredNodes.Add(nodei, al);
            }
            if (al.Contains(nodej) == false)
            {
                al.Add(nodej);
            }
            if (al.Contains(nodei) == false)
            {
                al.Add(nodei);
            }
        }

        /// <summary>
        /// A node outside every cluster stands alone as a one-element list, so callers can loop
        /// over the result without a null check.
        /// </summary>
        private ArrayList GetClusteredNodes(String node)
        {
            ArrayList al = (ArrayList)ClusteredNodes[node];
            if (al == null)
            {
                al = new ArrayList();
                al.Add(node);
            }
            return al;
        }

        /// <summary>
        /// Merges each node's DofT into its stored condition, creating the condition on the first
        /// visit. It answers true as soon as one node of the cluster reads as all fixed, and nodes
        /// after that one are not visited.
        /// </summary>
        private bool isFullySupported(ArrayList nodes)
        {
            foreach (string nodeName in nodes)
            {
                DrNode dn = DbNode.GetNode(nodeName);
                NodeConnected nc = (NodeConnected)nodeCondition[nodeName];
                if (nc == null)
                {
                    nc = new NodeConnected(dn.DofT);
                    nodeCondition.Add(nodeName, nc);
                }
                else
                {
                    nc.AddTo(dn.DofT);
                }
                if (nc.isAllFixed()) return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the node's condition from the given fixed DOFs, or overwrites the fixed DOFs of
        /// the existing one.
        /// </summary>
        private void NodeConditionSetDOFs(String node, Bool3D fixedDOFs)
        {
            NodeConnected nc = (NodeConnected)nodeCondition[node];
            if (nc == null)
            {
                nodeCondition.Add(node, new NodeConnected(fixedDOFs));
            }
            else
            {
                nc.FixedDOFs.Set(fixedDOFs);
            }
        }

        /// <summary>
        /// Any visible pile element at a cluster node ends the walk there and marks that node's
        /// connected DOF as 2, the same mark a fully braced node gets.
        /// </summary>
        private bool isVisiblePileNode(ArrayList nodes)
        {
            foreach (string nodeName in nodes)
            {
                foreach (DrPileElem drPileElem in DbPileElem.GetPileElemsFromPileNode(nodeName))
                {
                    if (drPileElem.Visible == false) continue;
                    NodeConditionSetConnectedDOF(nodeName, 2);
                    return true;
                }
            }
            return false;
        }


        private void NodeConditionSetConnectedDOF(String node, int connectedDOF)
        {
            NodeConnected nc = (NodeConnected)nodeCondition[node];
            if (nc == null)
            {
                nodeCondition.Add(node, new NodeConnected(connectedDOF));
            }
            else
            {
                nc.ConnectedDOF = connectedDOF;
            }
        }

        /// <summary>
        /// Sets every fixed DOF of the node to true, creating its condition if needed; called when
        /// an opposing pair of steep braces is found.
        /// </summary>
        private void NodeConditionSetAllFixed(String node)
        {
            NodeConnected nc = (NodeConnected)nodeCondition[node];
            if (nc == null)
            {
                nodeCondition.Add(node, new NodeConnected(true));
            }
            else
            {
                nc.FixedDOFs.SetAllTo(true);
            }
        }

        /// <summary>
        /// Examines the node that mc reaches and decides which chord axes stay free there and which
        /// member, if any, continues the chord. It returns null when the cluster is fully supported
        /// or has a visible pile. It returns a member-less MemberConnected carrying the flags when
        /// nothing continues the chord. Otherwise it returns the continuing member with the flags
        /// set on it. mc0 is the chord whose axes are tested and whose free flags get cleared.
        /// </summary>
        private MemberConnected GetNextFreeInlineMember(MemberConnected mc,
            MemberConnected mc0, solvetix.Objects.RotationMatrix rMatrix)
        {
            Double3D local0o = rMatrix.XVector;
            Double3D local2o = rMatrix.YVector;
            Double3D local3o = rMatrix.ZVector;
            // now local0o should point away from the chord node
            if (mc0.ConnectedEnd == 1)
            {
                local0o.MultipliedBy(-1);
            }
            string connectedNode = mc.GetConnectedNode();
            ArrayList nodes = GetClusteredNodes(connectedNode);
            // These checks come before the member scan, so a supported node stops the walk even
            // when a member continues past it.
            if (isFullySupported(nodes)) return null;
            if (isVisiblePileNode(nodes)) return null;
            ArrayList allConnectedMembers = GetQualifiedConnectedMembers(connectedNode, nodes);
            MemberConnected maj = null; // this is the main brace
            bool local2Free = mc0.FreeLocal2();
            bool local3Free = mc0.FreeLocal3();
            // Fixed global DOFs already recorded at any cluster node brace whichever chord axis
            // that global direction lines up with more closely, as SetLocal decides.
            if (local2Free | local3Free)
            {
                foreach (string nodeName in nodes)
                {
                    NodeConnected nc = (NodeConnected)nodeCondition[nodeName];
                    if (nc != null)
                    {
                        if (nc.FixedDOFs.X) SetLocal(ref local2Free, ref local3Free, new Double3D(1, 0, 0), local2o, local3o);
                        if (nc.FixedDOFs.Y) SetLocal(ref local2Free, ref local3Free, new Double3D(0, 1, 0), local2o, local3o);
                        if (nc.FixedDOFs.Z) SetLocal(ref local2Free, ref local3Free, new Double3D(0, 0, 1), local2o, local3o);
                    }
                }
            }
            Boolean foundFullyRestraint = false;
            Double3D fullyRestraintDir = null;
            foreach (DrGenericMember drgm in allConnectedMembers)
            {
                // The member the walk arrived on is skipped by name, so it is not taken as its own
                // continuation.
                if (drgm.Name.Equals(mc.Member.Name))
                {
                    continue;
                }
                MemberConnected mcc = new MemberConnected(drgm);
                if (mcc.IsStructuralMember() == false) continue;
                // Members with no end on a node of this cluster are skipped.
                if (mcc.SetConnectedEnd(nodes) == false) continue;
                if (mcc.ElementType == 8) // cc diaphram
                {
                    // A diaphragm braces both axes at once, which also stops the search for a
                    // continuing member at this node.
                    local2Free = false;
                    local3Free = false;
                }
                if (local2Free | local3Free)
                {
                    Double3D local0m = mcc.GetLocal1DirFromConnectedNode();
                    double cos0 = local0m.DotProduct(local0o);
                    // A cosine below -0.99 means the member lies within about 8 degrees of
                    // pointing opposite to local0o, so it is taken as the continuation. Among
                    // several such members, the one with the largest tube outside diameter wins,
                    // and ties keep the first one found.
                    if (cos0 < -0.99)
                    {
                        if (maj == null)
                        {
                            maj = mcc;
                        }
                        else if (maj.Member.Tube.OutsideDiameter < mcc.Member.Tube.OutsideDiameter)
                        {
                            maj = mcc;
                        }
                    }
                    else
                    {
                        // Any member that does not continue the chord braces an axis through
                        // SetLocal before the steep-brace test.
                        if (local2Free | local3Free)
                        {
                            SetLocal(ref local2Free, ref local3Free, local0m, local2o, local3o);
                        }
                        if (local2Free | local3Free)
                        {
                            double local2ProjectionLen = Math.Abs(local0m.DotProduct(verticalVec));
                            // A member counts toward full restraint when more than 0.342 of its
                            // unit direction is vertical (within about 70 degrees of vertical) and
                            // it lies between about 46 and 134 degrees from the chord. The first
                            // such member sets the reference direction. A later one pointing
                            // within about 26 degrees of the opposite way completes the pair.
                            if (foundFullyRestraint == false &&
                                local2ProjectionLen > 0.342 &&
                                Math.Abs(cos0) < 0.695)
                            {
                                if (fullyRestraintDir == null)
                                {
                                    fullyRestraintDir = local0m;
                                }
                                else if (fullyRestraintDir.DotProduct(local0m) < -0.9)
                                {
                                    foundFullyRestraint = true;
                                }
                            }
                        }
                    }
                }
            }
            // A node where both axes end up braced gets connected DOF 2; a node left free but
            // holding an opposing steep pair is marked all fixed.
            if ((local2Free | local3Free) == false)
            {
                NodeConditionSetConnectedDOF(connectedNode, 2);
            }
            else
            {
                if (foundFullyRestraint)
                {
                    NodeConditionSetAllFixed(connectedNode);
                }
            }
            if (maj == null)
            {
                // With no member to carry on, this member-less result makes AddUnsupportedLength
                // end the walk and apply its support flags.
                return new MemberConnected(local2Free, local3Free, foundFullyRestraint);
            }
            maj.Set(local2Free, local3Free, foundFullyRestraint);
            if (maj.Member != null)
            {
                maj.SetFreeLocal2(local2Free);
                maj.SetFreeLocal3(local3Free);
                // Braced axes are cleared on the chord as well, so AddUnsupportedLength stops
                // adding lengths to them.
                if (local2Free == false) mc0.SetFreeLocal2(local2Free);
                if (local3Free == false) mc0.SetFreeLocal3(local3Free);
            }
            return maj;
        }

        /// <summary>
        /// Braces one chord axis with a member direction. If the direction lines up more with local
        /// 3, it clears local2Free; otherwise it clears local3Free, but only when the winning
        /// cosine exceeds 0.1, and ties clear local3Free. Example: direction (0,0,1) with local2
        /// (0,1,0) and local3 (0,0,1) gives cos3 = 1 and cos2 = 0, so local2Free becomes false. A
        /// direction nearly along the chord, with both cosines at most 0.1, braces nothing.
        /// </summary>
        private void SetLocal(ref bool local2Free, ref bool local3Free, Double3D mcLocal1, Double3D chordLocal2, Double3D chordLocal3)
        {
            double cos3 = Math.Abs(mcLocal1.DotProduct(chordLocal3));
            double cos2 = Math.Abs(mcLocal1.DotProduct(chordLocal2));
            if (cos3 > cos2) // axial is more colinear to local3
            {
                if (local2Free && cos3 > 0.1)
                {
                    local2Free = false;
                }
            }
            else
            {
                if (local3Free && cos2 > 0.1)
                {
                    local3Free = false;
                }
            }
        }

        /// <summary>
        /// Compares two members by tube outside diameter when either has section type 0, and
        /// otherwise by axial area; equal values favour the first member.
        /// </summary>
        private bool IsFirstMainMember(DrGenericMember first, DrGenericMember second)
        {
            if (first.SecType == 0 || second.SecType == 0)
            {
                double firstT = first.Tube.OutsideDiameter;
                double secondT = second.Tube.OutsideDiameter;
                return firstT >= secondT;
            }
            else
            {
                double firstT = first.GetAxialArea();
                double secondT = second.GetAxialArea();
                return firstT >= secondT;
            }
        }

        /// <summary>
        /// Built once per key node from that node's whole cluster, keeping visible members whose
        /// element type is not 6. Later calls for the same node return the cached list until the
        /// next calculation clears it.
        /// </summary>
        private ArrayList GetQualifiedConnectedMembers(string keyNode, ArrayList nodes)
        {
            ArrayList allConnectedMembers = (ArrayList)nodeConnectedMembers[keyNode];
            if (allConnectedMembers == null)
            {
                allConnectedMembers = new ArrayList();
                foreach (string nodeName in nodes)
                {
                    foreach (DrGenericMember drgm in DbGenericMember.GetConnectedMembers(nodeName))
                    {
                        if (drgm.Visible == false) continue;
                        if (DbGroup.GetElementType(drgm.Name) == 6) continue;
                        allConnectedMembers.Add(drgm);
                    }
                }
                nodeConnectedMembers.Add(keyNode, allConnectedMembers);
            }
            return allConnectedMembers;
        }

        /// <summary>
        /// Finds the members whose computed lengths differ from the stored UnbracedLengthY or
        /// UnbracedLengthZ at display precision, and asks once for confirmation, listing their
        /// names. On Yes it stores L22 in UnbracedLengthY and L33 in UnbracedLengthZ. It reads
        /// MembersUnbraced from the latest SetData, so before any SetData the map is empty and
        /// nothing happens. No prompt appears when nothing differs.
        /// </summary>
        public void AssignData()
        {
            String idlist = "";
            int numRows = members.Length;
            bool hasModified = false;
            for (int i = 0; i < numRows; i++)
            {
                DrGenericMember mem = (DrGenericMember)members[i];
                Double2D d2d = (Double2D)MembersUnbraced[mem.Name];
                if (d2d != null)
                {
                    if ((ObjectUtil.EqualUnderDisplay(d2d.X, mem.UnbracedLengthY) == false) ||
                        (ObjectUtil.EqualUnderDisplay(d2d.Y, mem.UnbracedLengthZ) == false))
                    {
                        idlist += mem.Name + ", ";
                        hasModified = true;
                    }
                }
            }
            if (!hasModified) return;
            // Cutting at the last comma drops the trailing separator, so "M1, M2, " becomes "M1,
            // M2".
            idlist = idlist.Substring(0, idlist.LastIndexOf(","));

            DialogResult dr = MessageUtil.Confirmation("Do you want to update the calculated unbraced lengthes for the following members?\r\n" + idlist);
            if (DialogResult.Yes.Equals(dr))
            {
                // The second pass repeats the same comparison, so only the listed members are
                // changed.
                numRows = members.Length;
                for (int i = 0; i < numRows; i++)
                {
                    DrGenericMember mem = (DrGenericMember)members[i];
                    Double2D d2d = (Double2D)MembersUnbraced[mem.Name];
                    if (d2d != null)
                    {
                        if ((ObjectUtil.EqualUnderDisplay(d2d.X, mem.UnbracedLengthY) == false) ||
                            (ObjectUtil.EqualUnderDisplay(d2d.Y, mem.UnbracedLengthZ) == false))
                        {
                            mem.UnbracedLengthY = d2d.X;
                            mem.UnbracedLengthZ = d2d.Y;
                        }
                    }
                }
            }
        }
    }
}
