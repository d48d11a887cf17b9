using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A QuadElem record of the QuadElem table; the eccentricities are kept in the QuadElemEcc file.
    /// </summary>
    public class DrQuadElem : QuadElem, IDrHasName, IDraw
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "MatName", "Thickness", "OutputCode", "ShearFactor", "RenderOption", "Nodes" };

        public DrQuadElem() : base() { }
        public DrQuadElem(QuadElem o) : base(o) { }
        public DrQuadElem(DataRow dr) { SetFrom(dr); }
        public DrQuadElem(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            MatName = r.Str();
            Thickness = r.Dbl();
            OutputCode = r.Int();
            ShearFactor = r.Dbl();
            RenderOption = r.Int();
            SetNodes(r.Strs());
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
                .Add(MatName)
                .Add(Thickness)
                .Add(OutputCode)
                .Add(ShearFactor)
                .Add(RenderOption)
                .Add(Nodes)
                .ToArray();
        }
        public string GetTableName()
        {
            return "QuadElem";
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
        /// Code check utilization ratio for the colour of the quad in results views; below 0 when
        /// none is known (not a column of the table).
        /// </summary>
        public double Ur = -0.1;

        /// <summary>
        /// Location of the node in slot i plus the eccentricity there (a zero point for an empty
        /// slot or a missing node).
        /// </summary>
        public Double3D GetCoordinates(int i)
        {
            string name = i >= 0 && i < Nodes.Length ? Nodes[i] : null;
            DrNode n = string.IsNullOrEmpty(name) ? null : DbNode.GetNode(name);
            if (n == null) return new Double3D();
            Double3D p = new Double3D(n.PointT);
            if (Eccs != null && i < Eccs.Length && Eccs[i] != null) p.Add(Eccs[i]);
            return p;
        }

        /// <summary>
        /// Area of the plate: the valid corner nodes (the first four slots) split into triangles
        /// from the first node.
        /// </summary>
        public double Area()
        {
            int n = System.Math.Min(NoOfValidNodes(), 4);
            double area = 0;
            for (int i = 1; i + 1 < n; i++)
            {
                Double3D p0 = GetCoordinates(0), p1 = GetCoordinates(i), p2 = GetCoordinates(i + 1);
                area += 0.5 * (p1 - p0).CrossProduct(p2 - p0).Magnitude();
            }
            return area;
        }

        /// <summary>
        /// Average of the valid corner locations (the first four slots).
        /// </summary>
        public Double3D GetCenter()
        {
            int n = System.Math.Min(NoOfValidNodes(), 4);
            Double3D c = new Double3D();
            for (int i = 0; i < n; i++) c.Add(GetCoordinates(i));
            return n > 0 ? c / n : c;
        }

        /// <summary>
        /// Weight of the plate: area × thickness × the weight density of its quad material.
        /// </summary>
        public double GetTotalWeight()
        {
            DrQuadMat m = MatName == null ? null : DbQuadMat.List[MatName] as DrQuadMat;
            return m == null ? 0 : Area() * Thickness * m.WeigthDensity;
        }

        #region Drawing
        private string[] GetDrawNodes()
        {
            return Nodes;
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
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

        private void SetNodes(string[] nodes)
        {
            for (int i = 0; i < Nodes.Length; i++) Nodes[i] = i < nodes.Length ? nodes[i] : null;
        }
    }
}
