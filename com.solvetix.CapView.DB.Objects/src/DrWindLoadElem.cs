/*
 * Maps a wind-load element between its WindLoadElem object, a database row and a string array
 * ordered by DbColumnNames. The table methods use a DrRecord.Reader and a DrRecord.Writer in that
 * order. GetCenterLocationUndeformed resolves node names through DbNode to place the element's
 * centre. The drawing methods pass the structural node names to DrDraw.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A WindLoadElem record of the WindLoadElem table.
    /// </summary>
    public class DrWindLoadElem : WindLoadElem, IDrHasName, IDraw
    {
        /// <summary>
        /// There are fourteen names for ten properties: CentLocation2RefNode and BlockSize each
        /// take three X/Y/Z columns, and StructuralNodes is a single column.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "SurfaceType", "StructuralNodes", "NodeRef", "ShapeFactor", "ThetaInDegFromX", "AreaType", "CentLocation2RefNodeX", "CentLocation2RefNodeY", "CentLocation2RefNodeZ", "BlockSizeX", "BlockSizeY", "BlockSizeZ" };

        public DrWindLoadElem() : base() { }
        public DrWindLoadElem(WindLoadElem o) : base(o) { }
        public DrWindLoadElem(DataRow dr) { SetFrom(dr); }
        public DrWindLoadElem(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            SurfaceType = r.Int();
            StructuralNodes = r.Strs();
            NodeRef = r.Str();
            ShapeFactor = r.Dbl();
            ThetaInDegFromX = r.Dbl();
            AreaType = r.Int();
            // Each D3 consumes three columns, so the offset uses entries 8 to 10 and BlockSize
            // uses entries 11 to 13.
            CentLocation2RefNode = r.D3();
            BlockSize = r.D3();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(SurfaceType)
                .Add(StructuralNodes)
                .Add(NodeRef)
                .Add(ShapeFactor)
                .Add(ThetaInDegFromX)
                .Add(AreaType)
                .Add(CentLocation2RefNode)
                .Add(BlockSize)
                .ToArray();
        }
        public string GetTableName()
        {
            return "WindLoadElem";
        }
        public string GetInsertStmt()
        {
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public new bool EqualForObjectsInTableOnly(HasName hn)
        {
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        /// <summary>
        /// Centre of the element on the undeformed model: the reference node plus
        /// CentLocation2RefNode, or without a reference node the centroid of the structural nodes
        /// plus that offset.
        /// </summary>
        public Double3D GetCenterLocationUndeformed()
        {
            // An empty NodeRef skips the lookup altogether.
            DrNode refNode = string.IsNullOrEmpty(NodeRef) ? null : DbNode.GetNode(NodeRef);
            // A NodeRef that is set but not found gives null here, so the code falls back to the
            // centroid instead of failing.
            if (refNode != null) return refNode.PointT + CentLocation2RefNode;
            Double3D sum = new Double3D();
            int n = 0;
            foreach (string name in StructuralNodes)
            {
                // Empty or unknown names are skipped and do not count toward n. For example, found
                // nodes at (0,0,0) and (2,4,0) with an offset of (1,0,0) give (2,4,0)/2 + (1,0,0)
                // = (2,2,0).
                DrNode node = string.IsNullOrEmpty(name) ? null : DbNode.GetNode(name);
                if (node == null) continue;
                sum = sum + node.PointT;
                n++;
            }
            // The division happens only when at least one node was found, which avoids dividing by
            // zero. With no nodes found, the result is the initial sum plus the offset.
            if (n > 0) sum = sum / n;
            return sum + CentLocation2RefNode;
        }

        #region Drawing
        private string[] GetDrawNodes()
        {
            // The element is drawn and hit-tested through its structural nodes; NodeRef plays no
            // part in drawing.
            return StructuralNodes;
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // Draw and DrawHighlighted differ only in the final argument, 1 or 2, passed to
            // DrDraw.Draw.
            DrDraw.Draw(this, GetDrawNodes(), true, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), true, se, image, g, color, 2);
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, false);
        }
        public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, true);
        }
        public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsInsideProximity(this, GetDrawNodes(), true, se, mouse, x0, x1, y0, y1);
        }
        #endregion
    }
}
