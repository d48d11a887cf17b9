/*
 * Gives static helpers for picking objects and selecting them by plane on the DbScreen view.
 * Several methods read the shared LatestSelected list to find recently picked nodes and members,
 * and several test projected screen points against the NegMax/PosMax pixel bounds and a pick
 * aperture. The slab commands all follow one path. They take the entities from ScreenList, gather
 * each entity's points into a reused buffer and test every point against a slab around a plane.
 * Entities that change are copied into a list for AddToPreviousEntityListForUndo, and NewDraw runs
 * after that. Other helpers copy load-case water, wave and macro data into shared load-case
 * objects, set joint-brace strength defaults, and route key and mouse input to a DXDraw view.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.CapView.DB.Objects
{
    public sealed partial class DbScreen : DbHasName
    {
        public static string GetLastSelectedNodeName()
        {
            // Only entry 0 of LatestSelected is checked, so the result is null when that entry is
            // not a DrNode, even if a later entry is.
            object o = LatestSelected.Get(0);
            if (o != null && o is DrNode)
            {
                return ((DrNode)o).Name;
            }
            return null;
        }

        public static string GetLastSelectedMemberName()
        {
            // Like GetLastSelectedNodeName, this looks only at entry 0, and it returns null unless
            // that entry is a DrGenericMember.
            object o = LatestSelected.Get(0);
            if (o != null && o is DrGenericMember)
            {
                return ((DrGenericMember)o).Name;
            }
            return null;
        }

        public static string GetLastSelectedNames()
        {
            // Names are joined with a trailing space after each one, so two picks give "A B " and
            // an empty list gives "".
            string str = "";
            object[] os = LatestSelected.ToArray();

            for (int i = 0; i < os.Length; i++)
            {
                object o = os[i];
                if (o != null)
                {
                    // Every non-null entry must implement IDrHasName, or this cast throws
                    // InvalidCastException.
                    str += ((IDrHasName)o).GetName() + " ";
                }
            }
            return str;
        }

        public static DrNode GetLastSelectedNode()
        {
            // This returns the first DrNode in ToArray order and skips entries of other types,
            // unlike GetLastSelectedNodeName.
            object[] os = LatestSelected.ToArray();

            for (int i = 0; i < os.Length; i++)
            {
                DrNode inode = os[i] as DrNode;
                if (inode != null)
                {
                    return inode;
                }
            }
            return null;
        }

        public static ArrayList GetLastSelectedNodes(int number)
        {
            ArrayList inodes = new ArrayList();
            object[] os = LatestSelected.ToArray();

            // Entries are collected in ToArray order. The check for number runs only after an Add,
            // so a number of 0 or less never matches and every node in the list is returned.
            for (int i = 0; i < os.Length; i++)
            {
                if (os[i] is DrNode)
                {
                    inodes.Add(os[i]);
                    if (inodes.Count == number)
                    {
                        break;
                    }
                }
            }
            return inodes;
        }

        public static ArrayList GetLastSelectedElements(int number)
        {
            ArrayList inodes = new ArrayList();
            object[] os = LatestSelected.ToArray();

            // This mirrors GetLastSelectedNodes but keeps DrGenericMember entries, which means
            // number 2 yields the first two members found.
            for (int i = 0; i < os.Length; i++)
            {
                if(os[i] is DrGenericMember)
                {
                    inodes.Add(os[i]);
                    if(inodes.Count == number)
                    {
                        break;
                    }
                }
            }
            return inodes;
        }

        public static double GetDistance(string nodeI, string nodeJ)
        {
            DrNode inI = DbNode.GetNode(nodeI);
            DrNode inJ = DbNode.GetNode(nodeJ);
            // A name that is not found gives 0, the same result as two coincident nodes, so
            // callers cannot tell the two cases apart by the value.
            if (inI == null || inJ == null)
            {
                return 0;
            }
            return inI.PointT.GetDistanceTo(inJ.PointT);
        }

        public static bool IsLineWithinBoundary(Point pi, Point pj)
        {
            // A zero-length segment is rejected before the bounds test, so two identical projected
            // points never count as a drawable line.
            if(pi.X == pj.X && pi.Y == pj.Y)
            {
                return false;
            }
            // Both ends must lie inside [NegMax, PosMax] on each axis. The test is inclusive, so a
            // coordinate equal to PosMax still passes.
            if (pi.X < NegMax || pj.X < NegMax || pi.Y < NegMax || pj.Y < NegMax ||
                pi.X > PosMax || pj.X > PosMax || pi.Y > PosMax || pj.Y > PosMax)
            {
                return false;
            }
            return true;
        }

        public static bool IsInsideProximity(Point location2D, Point mouseP, int jointAperture, int x0, int x1, int y0, int y1)
        {
            // Points projected outside the pixel range are rejected first, before the distance and
            // clip-rectangle tests.
            if (location2D.X < NegMax || location2D.Y < NegMax || location2D.X > PosMax || location2D.Y > PosMax)
            {
                return false;
            }

            int dx = Math.Abs(mouseP.X - location2D.X);
            int dy = Math.Abs(mouseP.Y - location2D.Y);

            // Both offsets must be strictly below the aperture. With jointAperture 5, dx 4 and dy
            // 3 pass, but dx 5 fails. The point must also fall inside the x0..x1, y0..y1 rectangle
            // checked by DrawUtil.IsInside.
            if (dx < jointAperture && dy < jointAperture && DrawUtil.IsInside(location2D, x0, x1, y0, y1))
            {
                return true;
            }
            return false;
        }

        public static bool IsInsideProximity(Point location2D, Point mouseP, int x0, int x1, int y0, int y1)
        {
            // This overload uses the shared JointAperture as the pick radius.
            return IsInsideProximity(location2D, mouseP, JointAperture, x0, x1, y0, y1);
        }

        public static Point Get2DPoint(Double3D point)
        {
            return DxDraw1.Get2DPoint(point);
        }

        public static Point GetNewPointWithGivenLength(Point oldPoint, int length)
        {
            // This rescales the vector to the given length while keeping the sign of each
            // component. It computes x = sqrt(x²·L²/(x²+y²)) and does the same for y.
            int xx = oldPoint.X * oldPoint.X;
            int yy = oldPoint.Y * oldPoint.Y;
            int total = xx + yy;
            // A zero vector has no direction, so it is returned unchanged instead of dividing by
            // zero.
            if (total == 0)
            {
                return new Point(oldPoint.X, oldPoint.Y);
            }

            // The squared length is taken as long, so the products with xx and yy are done in
            // 64-bit arithmetic. Example: (3,4) with length 10 gives xx 9, yy 16, total 25 and
            // lenSquare 100, so x = sqrt(900/25) = 6 and y = sqrt(1600/25) = 8, giving (6,8).
            long lenSquare = (long)length * length;
            // The division is integer division and truncates before the square root, and the int
            // cast truncates again. Results can therefore come out slightly shorter than length.
            int x = (int)Math.Sqrt((double)((xx * lenSquare) / total));
            if (oldPoint.X < 0)
            {
                x = -x;
            }
            int y = (int)Math.Sqrt((double)((yy * lenSquare) / total));
            if (oldPoint.Y < 0)
            {
                y = -y;
            }

            return new Point(x, y);
        }

        public static Double2D Get2DPointNoShift(Double3D point)
        {
            return DxDraw1.Get2DVector(point);
        }

        public static bool IsInsideProximity(double zElev, ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            // This projects two long lines at height zElev, one along X and one along Y, both
            // through the origin. It reports a hit when the mouse measures under 2 on
            // GetProximityDistance from either projected line.
            Double3D point = new Double3D(1000.0, 0, zElev);

            Point loc2 = Get2DPoint(point);
            // The same Double3D is reused, so changing only X gives the opposite end (-1000, 0,
            // zElev) of the X line.
            point.X = -1000.0;
            Point loc1 = Get2DPoint(point);

            if (DrawUtil.GetProximityDistance(loc1, loc2, mouse) < 2)
            {
                return true;
            }

            // X is reset to 0 here, so the second line runs along Y through x = 0 and does not
            // carry over the -1000 left by the first line.
            point.X = 0;
            point.Y = 1000.0;
            loc2 = Get2DPoint(point);
            point.Y = -1000.0;
            loc1 = Get2DPoint(point);

            if (DrawUtil.GetProximityDistance(loc1, loc2, mouse) < 2)
            {
                return true;
            }

            return false;
        }

        public static void UpdateFromLoadCaseData()
        {
            // The water data is re-read first. Wave data and wave load then take the first entry
            // of their lists, and an empty list leaves the previous value in place.
            LoadCaseWaterData.Read();
            if (DbWaveData.List.Count > 0)
            {
                LoadCaseWaveData.Set(DbWaveData.List.GetValueList()[0]);
            }
            if (DbWaveLoad.List.Count > 0)
            {
                LoadCaseWaveLoad.Set(DbWaveLoad.List.GetValueList()[0]);
            }
        }


        public static void UpdateFromLoadCaseData(DfEditMacro editMacro)
        {
            // The reference check skips Set when the caller passes the shared macro object itself.
            if (!ReferenceEquals(LoadCaseEditMacro, editMacro))
            {
                LoadCaseEditMacro.Set(editMacro);
            }
            // Order matters here. The shared wave data and wave load are reloaded from the lists
            // first, and only then does the macro update them. Storm surge is assigned last, after
            // LoadCaseWaterData.Read has run, so that read cannot replace the macro's value.
            UpdateFromLoadCaseData();
            LoadCaseEditMacro.Update(LoadCaseWaveData);
            LoadCaseEditMacro.Update(LoadCaseWaveLoad);
            LoadCaseWaterData.StormSurgeDepth = editMacro.StormSurge;
        }

        public static void SelectInclinePlaneFrom2Elements(bool select, double thickness)
        {
            // The two members are the first two DrGenericMember entries in LatestSelected order.
            // mem1 supplies the point the plane passes through.
            ArrayList inodes = GetLastSelectedElements(2);
            if (inodes.Count < 2)
            {
                MessageBox.Show("Must select two beam members (not parallel) before use this option.");
                return;
            }

            DrGenericMember mem1 = inodes[0] as DrGenericMember;
            DrGenericMember mem2 = inodes[1] as DrGenericMember;
            Double3D dirV1 = mem1.GetLocal1Dir(), dirV2 = mem2.GetLocal1Dir();

            // The plane normal is the cross product of the two members' local-1 directions. A
            // result shorter than 0.1 is treated as parallel members, and the command stops.
            Double3D dir = dirV1.CrossProductUnit(dirV2);
            if (dir.Magnitude() < 0.1)
            {
                MessageBox.Show("Two selected beam members cannot be parallel.");
                return;
            }
            // The plane passes through mem1's end I, and SelectInclinePlane then selects or hides
            // entities in a slab of the given thickness centred on it.
            Double3D loc = mem1.EndILocation();
            SelectInclinePlane(select, loc, dir, thickness);
        }

        public static ArrayList GetObjectsInclinePlaneFrom2Elements(
            int selectCode, double thickness, DrGenericMember mem1, DrGenericMember mem2, bool warning)
        {
            // Here the normal comes from DbGenericMember.GetDir3 rather than a direct cross
            // product. A degenerate result gives an empty list, with a message only when warning
            // is true.
            Double3D dir = DbGenericMember.GetDir3(mem1, mem2);
            if(dir.Magnitude() < 0.1)
            {
                if (warning)
                {
                    MessageBox.Show("Two selected beam members cannot be inline.");
                }
                return new ArrayList();
            }
            Double3D loc = mem1.EndILocation();
            // selectCode has the meaning documented on GetObjectsFromInclinePlane, and the caller
            // receives the list it returns.
            return GetObjectsFromInclinePlane(selectCode, loc, dir, thickness);
        }

        private static ArrayList GetObjectsFromInclinePlane(
            int selectCode, Double3D orig, Double3D dir, double thickness)
        {
            Double3D[] locs = new Double3D[4];

            // The slab is centred on the plane. With thickness 2, t1 is -1 and t2 is 1, so a point
            // whose projection on dir is 0.8 is inside and one at 1.2 is outside.
            double t2 = thickness / 2.0;
            double t1 = -t2;

            ArrayList copyOfChangedList = new ArrayList();
            // One locs buffer is reused for every entity. Within reads only the first locCount slots,
            // so values left from an earlier entity are ignored.
            ArrayList entries = ScreenList();
            foreach (Entity e in entries)
            {
                bool within = Within(e, orig, dir, locs, t1, t2);
                // With selectCode 1, QuerySelected is set to the slab result. The copy of each
                // changed entity is made before the field changes, so the list holds the earlier
                // state.
                if (selectCode == 1)
                {
                    if (e.QuerySelected != within)
                    {
                        copyOfChangedList.Add(new Entity(e));
                        e.QuerySelected = within;
                    }
                }
                else if (selectCode == -1)
                {
                    // With selectCode -1, visible entities outside the slab are hidden. Entities
                    // inside are left as they are, so nothing hidden is ever shown again.
                    if (e.Visible && !within)
                    {
                        copyOfChangedList.Add(new Entity(e));
                        e.Visible = within;
                    }
                }
                else
                {
                    // With any other code, nothing is changed, and the entities inside are added
                    // themselves rather than copied.
                    if (within)
                    {
                        copyOfChangedList.Add(e);
                    }
                }
            }

            return copyOfChangedList;
        }

        private static bool Within(Entity e, Double3D orig, Double3D dir3, Double3D[] locs, double min, double max)
        {
            int locCount = 0;
            bool within = false;
            // Hidden entities stay not within, so plane commands never select or re-hide them.
            // Types with no branch below keep locCount 0 and are also never within.
            if (e.Visible)
            {
                if (e is DrNode)
                {
                    locCount = 1;
                    locs[0] = ((DrNode)e).PointT;
                }
                else if (e is DrGenericMember)
                {
                    DrGenericMember m = (DrGenericMember)e;
                    locCount = 2;
                    locs[0] = m.EndILocation();
                    locs[1] = m.EndJLocation();
                }
                else if (e is DrPileElem)
                {
                    DrPileElem p = (DrPileElem)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(p.NodeJPile);
                }
                else if (e is DrGapElement)
                {
                    DrGapElement p = (DrGapElement)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(p.Node1N);
                }
                else if (e is DrQuadElem)
                {
                    DrQuadElem q = (DrQuadElem)e;
                    locCount = 3;
                    for (int i = 0; i < locCount; i++)
                    {
                        locs[i] = GetNodeLocation(q.Nodes[i]);
                    }
                }
                else if (e is DrSolid3DElem)
                {
                    DrSolid3DElem q = (DrSolid3DElem)e;
                    locCount = 3;
                    for (int i = 0; i < locCount; i++)
                    {
                        locs[i] = GetNodeLocation(q.Nodes[i]);
                    }
                }
                else if (e is DrWaveInDeck)
                {
                    DrWaveInDeck w = (DrWaveInDeck)e;
                    locCount = 4;
                    for (int i = 0; i < locCount; i++)
                    {
                        locs[i] = GetNodeLocation(w.Nodes[i]);
                    }
                }
                else if (e is DrWindLoadElem)
                {
                    DrWindLoadElem w = (DrWindLoadElem)e;
                    locCount = 4;
                    for (int i = 0; i < locCount; i++)
                    {
                        locs[i] = GetNodeLocation(w.StructuralNodes[i]);
                    }
                }
                else if (e is DrLumpedNode)
                {
                    DrLumpedNode w = (DrLumpedNode)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.NodeN);
                }
                else if (e is DrFroudeKrylovWave)
                {
                    DrFroudeKrylovWave w = (DrFroudeKrylovWave)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.NodeN);
                }
                else if (e is DrDiffractionBasedWave)
                {
                    DrDiffractionBasedWave w = (DrDiffractionBasedWave)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.NodeN);
                }
                else if (e is DrCableElem)
                {
                    DrCableElem w = (DrCableElem)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.NodeIConnect);
                }
                else if (e is DrNodalForce)
                {
                    DrNodalForce w = (DrNodalForce)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.Node);
                }
                else if (e is DrMemberLoad)
                {
                    DrMemberLoad w = (DrMemberLoad)e;
                    // A member load is placed by its member's two ends. If the member name is not
                    // found, locCount stays 0 and the load is never within.
                    DrGenericMember m = (DrGenericMember)DbGenericMember.List[w.MemberName];
                    locCount = 0;
                    if (m != null)
                    {
                        locCount = 2;
                        locs[0] = m.EndILocation();
                        locs[1] = m.EndJLocation();
                    }
                }
                else if (e is DrNodalDisp)
                {
                    DrNodalDisp w = (DrNodalDisp)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.Node);
                }
                else if (e is DrSlipSlideElem)
                {
                    DrSlipSlideElem w = (DrSlipSlideElem)e;
                    locCount = 1;
                    locs[0] = GetNodeLocation(w.SlipNode);
                }

                // An entity counts as within only when every one of its points lies inside [min,
                // max] along dir3. One point outside ends the test.
                if (locCount > 0)
                {
                    within = true;
                    for (int i = 0; i < locCount; i++)
                    {
                        // A null location is skipped and does not make the entity fall outside. A
                        // node name that is not found does not reach here as null, because
                        // GetNodeLocation returns a default Double3D instead.
                        if (locs[i] != null)
                        {
                            // elev is the projection of the point's offset from orig onto dir3. It
                            // is compared against the slab half-widths passed in as min and max.
                            double elev = (locs[i] - orig).DotProduct(dir3);
                            if (elev < min || elev > max)
                            {
                                within = false;
                                break;
                            }
                        }
                    }
                }
            }
            return within;
        }

        private static Double3D GetNodeLocation(string nodeName)
        {
            // A missing node gives a default-constructed Double3D rather than null, so callers can
            // use the result without a null check.
            DrNode node = Node.GetNodeWithError(nodeName);
            if (node == null)
            {
                return new Double3D();
            }
            return node.PointT;
        }

        public static void SelectInclinePlaneFrom3Nodes(bool select, double thickness)
        {
            // The three nodes are the first three DrNode entries in LatestSelected order, and
            // node0 is the point the plane passes through.
            ArrayList inodes = GetLastSelectedNodes(3);
            if (inodes.Count < 3)
            {
                MessageBox.Show("Must select three not-inline nodes before use this option.");
                return;
            }
            DrNode node0 = (DrNode)inodes[0];
            Double3D loc = node0.PointT;
            Double3D dirV = ((DrNode)inodes[1]).PointT - loc;
            // The normal is (n1 − n0) × (n2 − n0). Collinear or coincident nodes give a result
            // under 0.1, and the command stops.
            Double3D dir = dirV.CrossProductUnit(((DrNode)inodes[2]).PointT - loc);
            if (dir.Magnitude() < 0.1)
            {
                MessageBox.Show("Three selected nodes cannot form a 2D plan.");
                return;
            }

            SelectInclinePlane(select, loc, dir, thickness);
        }

        private static void SelectInclinePlane(bool select, Double3D orig, Double3D dir, double thickness)
        {
            // select true maps to code 1, which sets the selection from the slab. false maps to
            // code -1, which hides visible entities outside it. The changed copies go to the undo
            // list before the redraw.
            AddToPreviousEntityListForUndo(
                GetObjectsFromInclinePlane(select ? 1 : -1, orig, dir, thickness));
            NewDraw();
        }

        public static void SelectXYZ(int type, bool select, Point mouseDown)
        {
            ArrayList inodes = GetLastSelectedNodes(1);
            if (inodes.Count < 1)
            {
                MessageBox.Show("Select a node object before use this option.");
                return;
            }

            // A negative thickness means the dialog was cancelled, or that a negative value was
            // entered, and either one stops the command.
            double thickness = GetThickness(mouseDown);
            if (thickness < 0)
            {
                return;
            }

            SelectXYZ(type, thickness, (DrNode)inodes[0], select);
        }

        public static double GetThickness(Point mouseDown)
        {
            // The stored default is in database length units and is converted to display units for
            // the dialog. It falls back to 1.0 when the property is missing.
            double initValue = Unit.FromDbLength(GS.GetDouble(CapPropList.DEFAULT_SELECTION_THICKNESS, 1.0));
            FrmGetDouble dialGet = new FrmGetDouble("Input the thickness (" + Unit.GetLengthUnit() + ") of the plane:", initValue);
            dialGet.StartPosition = FormStartPosition.Manual;
            // The dialog opens at the mouse-down point because StartPosition is Manual.
            dialGet.Location = mouseDown;
            if (dialGet.ShowDialog() == DialogResult.OK)
            {
                initValue = dialGet.Data;
            }
            else
            {
                return -1;
            }

            // The entered value is converted back to database units and saved as the new default.
            // The next dialog therefore starts from the last thickness used.
            initValue = Unit.ToDbLength(initValue);
            GS.ProjProp.Put(CapPropList.DEFAULT_SELECTION_THICKNESS, initValue);
            return initValue;
        }

        public static void SelectXYZDefault(int type, bool select)
        {
            ArrayList inodes = GetLastSelectedNodes(1);
            if (inodes.Count < 1)
            {
                MessageBox.Show("Must select a node object before use this option.");
                return;
            }

            // This uses a fixed thickness of 1.0 in database units and shows no dialog.
            SelectXYZ(type, 1.0, (DrNode)inodes[0], select);
        }

        private static void SelectXYZ(int type, double depth, DrNode node0, bool select)
        {
            Double3D loc = node0.PointT;
            // The slab runs half the depth to each side of the node's coordinate on the axis
            // chosen by type. Example: type 0, node X = 5 and depth 1 give limits 4.5 to 5.5 on X.
            double t2 = depth / 2.0;

            Double2D limits = GetLimits(type, loc, t2);

            // There are eight slots because the largest count filled by Within below comes from
            // DrWindLoadElem.NoOfValidNodes, which must not exceed 8.
            DrNode[] nodes = new DrNode[8];

            ArrayList copyOfChangedList = new ArrayList();
            ArrayList entries = ScreenList();
            foreach (Entity e in entries)
            {
                // limits.X holds the maximum and limits.Y the minimum, matching the (max, min)
                // order of both GetLimits and Within.
                bool within = Within(e, nodes, type, limits.X, limits.Y);
                if (select)
                {
                    if (e.QuerySelected != within)
                    {
                        copyOfChangedList.Add(new Entity(e));
                        e.QuerySelected = within;
                    }
                }
                else
                {
                    // Unlike the plane version, there is no mode here that returns matches without
                    // changing them. select false only hides visible entities outside the slab.
                    if (e.Visible && !within)
                    {
                        copyOfChangedList.Add(new Entity(e));
                        e.Visible = within;
                    }
                }
            }

            AddToPreviousEntityListForUndo(copyOfChangedList);
            NewDraw();
        }

        private static Double2D GetLimits(int type, Double3D loc, double t2)
        {
            // type 0 selects X and 1 selects Y. Any other value falls to Z.
            double max = t2, min = -t2;
            if (type == 0)
            {
                max += loc.X; min += loc.X;
            }
            else if (type == 1)
            {
                max += loc.Y; min += loc.Y;
            }
            else
            {
                max += loc.Z; min += loc.Z;
            }

            // The maximum goes first in the Double2D, which reverses the usual min-then-max order.
            return new Double2D(max, min);
        }

        private static bool Within(Entity e, DrNode[] node, int type, double max, double min)
        {
            int locCount = 0;
            bool within = false;
            // This axis-aligned test keeps node objects instead of positions, so a node that is
            // not found arrives as null and is skipped rather than treated as a point.
            if (e.Visible)
            {
                if (e is DrNode)
                {
                    locCount = 1;
                    node[0] = (DrNode)e;
                }
                else if (e is DrGenericMember)
                {
                    DrGenericMember m = (DrGenericMember)e;
                    locCount = 2;
                    node[0] = Node.GetNodeWithError(m.NodeI);
                    node[1] = Node.GetNodeWithError(m.NodeJ);
                }
                else if (e is DrPileElem)
                {
                    DrPileElem p = (DrPileElem)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(p.NodeJPile);
                }
                else if (e is DrGapElement)
                {
                    DrGapElement p = (DrGapElement)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(p.Node1N);
                }
                else if (e is DrQuadElem)
                {
                    DrQuadElem q = (DrQuadElem)e;
                    locCount = 3;
                    for (int i = 0; i < locCount; i++)
                    {
                        node[i] = Node.GetNodeWithError(q.Nodes[i]);
                    }
                }
                else if (e is DrSolid3DElem)
                {
                    DrSolid3DElem q = (DrSolid3DElem)e;
                    locCount = 3;
                    for (int i = 0; i < locCount; i++)
                    {
                        node[i] = Node.GetNodeWithError(q.Nodes[i]);
                    }
                }
                else if (e is DrWaveInDeck)
                {
                    DrWaveInDeck w = (DrWaveInDeck)e;
                    locCount = 4;
                    for (int i = 0; i < locCount; i++)
                    {
                        node[i] = Node.GetNodeWithError(w.Nodes[i]);
                    }
                }
                else if (e is DrWindLoadElem)
                {
                    DrWindLoadElem w = (DrWindLoadElem)e;
                    // Here a wind-load element uses only its valid node count, while the plane
                    // version always reads four nodes.
                    locCount = w.NoOfValidNodes();
                    for (int i = 0; i < locCount; i++)
                    {
                        node[i] = Node.GetNodeWithError(w.StructuralNodes[i]);
                    }
                }
                else if (e is DrLumpedNode)
                {
                    DrLumpedNode w = (DrLumpedNode)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.NodeN);
                }
                else if (e is DrFroudeKrylovWave)
                {
                    DrFroudeKrylovWave w = (DrFroudeKrylovWave)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.NodeN);
                }
                else if (e is DrDiffractionBasedWave)
                {
                    DrDiffractionBasedWave w = (DrDiffractionBasedWave)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.NodeN);
                }
                else if (e is DrCableElem)
                {
                    DrCableElem w = (DrCableElem)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.NodeIConnect);
                }
                else if (e is DrNodalForce)
                {
                    DrNodalForce w = (DrNodalForce)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.Node);
                }
                else if (e is DrMemberLoad)
                {
                    DrMemberLoad w = (DrMemberLoad)e;
                    DrGenericMember m = (DrGenericMember)DbGenericMember.List[w.MemberName];
                    locCount = 0;
                    if (m != null)
                    {
                        locCount = 2;
                        node[0] = Node.GetNodeWithError(m.NodeI);
                        node[1] = Node.GetNodeWithError(m.NodeJ);
                    }
                }
                else if (e is DrNodalDisp)
                {
                    DrNodalDisp w = (DrNodalDisp)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.Node);
                }
                else if (e is DrSlipSlideElem)
                {
                    DrSlipSlideElem w = (DrSlipSlideElem)e;
                    locCount = 1;
                    node[0] = Node.GetNodeWithError(w.SlipNode);
                }

                if (locCount > 0)
                {
                    within = true;
                    for (int i = 0; i < locCount; i++)
                    {
                        if (node[i] != null)
                        {
                            double elev;
                            if (type == 0)
                            {
                                elev = node[i].PointT.X;
                            }
                            else if (type == 1)
                            {
                                elev = node[i].PointT.Y;
                            }
                            else
                            {
                                elev = node[i].PointT.Z;
                            }

                            // The bounds are inclusive. A coordinate exactly equal to max or min
                            // stays within.
                            if (max < elev || min > elev)
                            {
                                within = false;
                                break;
                            }
                        }
                    }
                }
            }
            return within;
        }

        public static int UpdateJntBraceStrength(
            DrGenericMember jntBrace, double f1,
            double myip1, double myoop1, double fu2fyRatio, double eRatio)
        {
            // Only section type 2 is processed, and any other type returns 0 before anything is
            // read or changed.
            if (jntBrace.SecType != 2)
            {
                return 0;
            }
            bool newMat = false;
            DrGenericMaterial jntBraceMat = null;
            // GenMat.Get loads its result into the shared GenMat.GenericMaterial, so that property
            // is read right after each successful Get.
            if (GenMat.Get(jntBrace.MaterialName))
            {
                jntBraceMat = GenMat.GenericMaterial;
            }
            // When the member's material is not found, a material named after the member is used,
            // or a new empty one is created, and the member is pointed at it.
            if (jntBraceMat == null)
            {
                if (GenMat.Get(jntBrace.Name))
                {
                    jntBraceMat = GenMat.GenericMaterial;
                }
                else
                {
                    jntBraceMat = new DrGenericMaterial();
                    jntBraceMat.Name = jntBrace.Name;
                    newMat = true;
                }
                jntBrace.MaterialName = jntBraceMat.Name;
            }
            else if (!jntBraceMat.Name.Equals(jntBrace.Name))
            {
                if (GenMat.Get(jntBrace.Name))
                {
                    jntBraceMat = GenMat.GenericMaterial;
                }
                else
                {
                    jntBraceMat = new DrGenericMaterial(jntBraceMat);
                    jntBraceMat.Name = jntBrace.Name;
                    newMat = true;
                }
                jntBrace.MaterialName = jntBraceMat.Name;
                GenericMember.Replace(jntBrace);
            }
            if (jntBrace.SecType == 2)
            {
                DrSecGeneral secGen = null;
                if (SecGen.Get(jntBrace.SecName))
                {
                    secGen = SecGen.SecGen;
                }
                if (secGen != null)
                {
                    // The force f1 is divided by the section's axial area. That ratio seeds the
                    // material's joint-strength defaults and, together with the in-plane and
                    // out-of-plane moments, the section's member defaults.
                    double f1Overa = f1 / secGen.AreaAxial;
                    jntBraceMat.SetDefaultsForAPIJointStrength(f1Overa, eRatio, fu2fyRatio);
                    secGen.SetDefaultForJointStrengthMember(f1Overa, myip1, myoop1, fu2fyRatio);
                    SecGen.Replace(secGen);
                    // A newly created material must be added, while an existing one is replaced.
                    // This store happens only when the section was found.
                    if (newMat)
                    {
                        GenMat.Add(jntBraceMat);
                    }
                    else
                    {
                        GenMat.Replace(jntBraceMat);
                    }
                }
                // 1 is returned once a type-2 member is processed, whether or not its section was
                // found.
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Each test is an exact equality on keyData, so a key only matches with exactly the
        /// modifiers listed. true means the key was handled.
        /// </summary>
        public static bool HandleArrowKeys(Keys keyData, DXDraw dx)
        {
            // ------- F12/F11 - select next/View selected objects ---------
            if (keyData == Keys.F12)
            {
                SelectNextProximityEntry(dx);
                return true;
            }
            else if (keyData == Keys.F11)
            {
                new MessageTextBox(DbScreen.GetLastSelectedNames(), "Latest selected objects");
                return true;
            }

            // ------- F1 - Help ---------
            if (keyData == Keys.F1)
            {
                ProjectUtil.CapHelp(null);
                return true;
            }

            // ---------- back space, returns to last position -----
            if (keyData == Keys.Back)
            {
                Rerestore(dx);
                return true;
            }
            // ------- page up and page down -------------------
            if (keyData == Keys.Prior)
            {
                DrawZDownView(dx);
                return true;
            }
            if (keyData == Keys.Next)
            {
                DrawXNegativeView(dx);
                return true;
            }
            if (keyData == Keys.End)
            {
                DrawYView(dx);
                return true;
            }
            if (keyData == Keys.Home)
            {
                Draw3DDefaultView(dx);
                return true;
            }
            if (keyData == Keys.NumPad5)
            {
                Move2DrawCenter(dx, 0);
                return true;
            }
            // ------- right arrow ------
            if (keyData == Keys.Right)
            {
                DrawRotateZP(1, dx);
                return true;
            }
            // ----- left arrog ------
            if (keyData == Keys.Left)
            {
                DrawRotateZN(1, dx);
                return true;
            }
            if (keyData == Keys.Up)
            {
                DrawZoomIn(1, dx);
                return true;
            }
            if (keyData == Keys.Down)
            {
                DrawZoomOut(1, dx);
                return true;
            }

            // -------- shift and arrows, close -----------
            if (keyData == (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift))
            {
                DrawLeft(0, dx);
                return true;
            }
            if (keyData == (Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift))
            {
                DrawRight(0, dx);
                return true;
            }
            if (keyData == (Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift))
            {
                DrawDown(0, dx);
                return true;
            }
            if (keyData == (Keys.Back | Keys.Space | Keys.Shift))
            {
                DrawUp(0, dx);
                return true;
            }
            // ------- ctrl + z - undo ------------------
            if (keyData == (Keys.Z | Keys.Shift | Keys.Control))
            {
                // Currently do nothing
                return true;
            }
            else if (keyData == (Keys.Z | Keys.Control))
            {
                // The view is redrawn only when UndoProj.Apply reports that something was undone.
                if (UndoProj.Apply(true))
                {
                    NewDraw();
                }
                return true;
            }
            else if (keyData == (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control) || keyData == (Keys.NumPad6 | Keys.Control))
            {
                DrawRotateZP(1, dx);
                return true;
            }
            else if (keyData == (Keys.LButton | Keys.MButton | Keys.Space | Keys.Control) || keyData == (Keys.NumPad4 | Keys.Control))
            {
                DrawRotateZN(1, dx);
                return true;
            }
            else if (keyData == (Keys.RButton | Keys.MButton | Keys.Space | Keys.Control) || keyData == (Keys.NumPad2 | Keys.Control))
            {
                DrawRotateXN(1, dx);
                return true;
            }
            else if (keyData == (Keys.Back | Keys.Space | Keys.Control) || keyData == (Keys.NumPad8 | Keys.Control))
            {
                DrawRotateXP(1, dx);
                return true;
            }
            else if (keyData == Keys.H || keyData == Keys.F3)
            {
                new FrmHelp().Show();
                return true;
            }
            else if (keyData == (Keys.S | Keys.Alt))
            {
                DbScreenEntity.SaveCurrentScreenView();
                return true;
            }
            else if (keyData == (Keys.D | Keys.Alt))
            {
                // Alt+D resets the shared DxDraw1 view rather than the dx passed in.
                Draw3DDefaultView(DxDraw1);
                return true;
            }

            // The remaining keys apply only while the 3D view is visible. Unmatched keys go to
            // dx.GetKeyboardInput, and when the view is hidden the result is false.
            if (dx.Visible)
            {
                if (keyData == Keys.M)
                {
                    if (dx.Get3DRenderingMenu1(DxDraw1.frmMain))
                    {
                        Draw(dx, true);
                    }
                    return true;
                }
                else if (keyData == Keys.F2)
                {
                    FrmSaveRenderToFile fsr2f = new FrmSaveRenderToFile(dx);
                    fsr2f.ShowDialog();
                    return true;
                }

                return dx.GetKeyboardInput(keyData);
            }
            return false;
        }


        public static void MoveViewTo(int mouseX, int mouseY, DXDraw dx)
        {
            // Nothing happens before the Direct3D device exists.
            if (dx.d3dDevice == null)
            {
                return;
            }
            // The current viewpoint is saved into pVP before it changes.
            dx.pVP.Set(dx.VP);
            if (IsPerspectiveView())
            {
                // In perspective, the pivot is projected to get its screen depth. Its X and Y are
                // then replaced with the mouse position and the result is unprojected, which gives
                // the 3D point under the cursor at the pivot's depth. That point is moved to the
                // viewport centre.
                Microsoft.DirectX.Vector3 pivot = dx.VP.GetPivotCenter3();
                Microsoft.DirectX.Vector3 v2 = dx.Project(pivot);
                v2.X = mouseX;
                v2.Y = mouseY;
                Microsoft.DirectX.Vector3 mp3 = dx.Unproject(v2);
                dx.MovePerspectiveView(mp3, dx.d3dDevice.Viewport.Width / 2, dx.d3dDevice.Viewport.Height / 2);
            }
            else
            {
                // In orthographic views, the scene transform is translated by the view offset that
                // GetViewAt returns for the mouse position.
                dx.VP.SE.TranslateDirectXMatrix(dx.GetViewAt(mouseX, mouseY));
            }

            Draw(dx, false);
        }

    }
}
