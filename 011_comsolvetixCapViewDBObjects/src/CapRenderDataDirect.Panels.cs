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
    }
}
