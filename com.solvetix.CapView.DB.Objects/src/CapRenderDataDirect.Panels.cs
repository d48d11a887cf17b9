using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Rendering;
using Microsoft.DirectX;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The structure panels of the 3-D view: each visible member inside the slice becomes a tube
    /// of its largest section dimension (SecType0Tube) between its drawn (deformed, amplified) ends,
    /// coloured as the 2-D drawing colours it; the boundary BD grows to hold every end.
    /// </summary>
    public partial class CapRenderDataDirect
    {
        /// <summary>
        /// Fills renderStructure.PNsList and returns the number of members rendered. type1 is
        /// kept for the callers (every type renders the members the same way here).
        /// </summary>
        public int CreateStructurePanels(int type1, ViewParameters VP, Boundary BD)
        {
            if (renderStructure == null) return 0;
            PanelsList pnsList = renderStructure.PNsList;
            pnsList.Clear();
            if (BD != null)
            {
                BD.Initialization();
            }
            int averageCount = 0;
            int count = 0;
            ScreenEntity se = VP != null ? VP.SE : null;
            foreach (DrGenericMember mem in new ArrayList(DbGenericMember.List.Values))
            {
                if (!mem.Visible) continue;
                DrNode ni = DbNode.GetNode(mem.NodeI), nj = DbNode.GetNode(mem.NodeJ);
                if (ni == null || nj == null) continue;
                if (se != null && (!se.InSlice(ni.PointT) || !se.InSlice(nj.PointT))) continue;
                Double6D ends = mem.EndDeformedLocations(true);
                Vector3 start = RenderUtil.ToVector(ends.GetFirst3());
                Vector3 end = RenderUtil.ToVector(ends.GetLast3());
                RotationMatrix axes = mem.GetLocalAxes();
                Vector3 dir2 = RenderUtil.ToVector(axes.YVector);
                Vector3 dir3 = RenderUtil.ToVector(axes.ZVector);
                float diameter = (float)mem.GetLagestDimension();
                if (diameter <= 0) diameter = 0.1f;
                int color = mem.GetDisplayColor().ToArgb();
                SecType0Tube(diameter, color, color, start, end, dir2, dir3, 1f, VP ?? new ViewParameters(), 0, 0, 0, 0,
                    Red, Red, Black, mem.RenderOption, pnsList);
                if (BD != null) AddPnLinst(BD, ref averageCount, start, end);
                count++;
            }
            if (BD != null && averageCount > 0)
                BD.DensityCenter = new Vector3(BD.DensityCenter.X / averageCount, BD.DensityCenter.Y / averageCount,
                    BD.DensityCenter.Z / averageCount);
            return count;
        }

        /// <summary>
        /// Adds a block of the side given at each node of the visible members (once a node, inside
        /// the slice and the picture): the three squares across it. Returns the number of nodes.
        /// </summary>
        public int CreateNodePanels(double side, int color)
        {
            ArrayList names = new ArrayList();
            Double3D[] xyz = GetXYZ0();
            int count = 0;
            foreach (DrGenericMember mem in new ArrayList(DbGenericMember.List.Values))
            {
                if (!mem.Visible) continue;
                foreach (string name in new string[] { mem.NodeI, mem.NodeJ })
                {
                    Double3D loc = GetLocation(name, names);
                    if (loc == null) continue;
                    PanelRectangular.SetRectangularVerticesX(xyz, loc, side * side, 0, 1);
                    PanelPlate.GetPositionNormalsFromPlate(xyz, 0, color, 0, renderStructure.PNsList, 0);
                    PanelRectangular.SetRectangularVerticesY(xyz, loc, side * side, 0, 1);
                    PanelPlate.GetPositionNormalsFromPlate(xyz, 0, color, 0, renderStructure.PNsList, 0);
                    PanelRectangular.SetRectangularVerticesZ(xyz, loc, side * side, 0, 1);
                    PanelPlate.GetPositionNormalsFromPlate(xyz, 0, color, 0, renderStructure.PNsList, 0);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Adds a cone of the length given pointing at the node of each nodal force, along the
        /// force (along the moment when there is no force), as the flat drawing's arrows.
        /// </summary>
        public int CreateLoadPanels(double length, int color)
        {
            int count = 0;
            foreach (DrNodalForce f in DbNodalForce.List.GetValueList())
            {
                DrNode n = DbNode.GetNode(f.Node);
                Double3D dir = f.Force.EqualsZero() ? f.Moment : f.Force;
                if (n == null || dir.EqualsZero()) continue;
                dir = dir.Normalized();
                Double3D side = dir.CrossProductUnit(Math.Abs(dir.Z) < 0.9 ? new Double3D(0, 0, 1) : new Double3D(1, 0, 0));
                Double3D head = n.GetLocation3DAmplified();
                renderStructure.PNsList.Add(PanelTube.GetPositionNormals4Cone(RenderUtil.ToVector(head - dir * length),
                    RenderUtil.ToVector(head), RenderUtil.ToVector(side), RenderUtil.ToVector(dir.CrossProduct(side)),
                    length / 4, 0, color, color, NoOfSec, false, 0), Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
                count++;
            }
            return count;
        }
    }
}
