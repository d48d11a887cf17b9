using System;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A Solid3DElem record of the Solid3DElem table.
    /// </summary>
    public class DrSolid3DElem : Solid3DElem, IDrHasName, IDraw
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "MatName", "OutputCode", "Nodes" };

        public DrSolid3DElem() : base() { }
        public DrSolid3DElem(Solid3DElem o) : base(o) { }
        public DrSolid3DElem(DataRow dr) { SetFrom(dr); }
        public DrSolid3DElem(string[] strs) { SetFrom(strs); }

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
            OutputCode = r.Int();
            Nodes = r.Strs();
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
                .Add(OutputCode)
                .Add(Nodes)
                .ToArray();
        }
        public string GetTableName()
        {
            return "Solid3DElem";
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

        #region Geometry
        /// <summary>
        /// Nodes of the element by its group: 4 for a tetrahedral group (element type 25), 8 for a
        /// hexahedral one (24); without a group, 8 when more than four node names are given.
        /// </summary>
        public int GetNofNodes(DrGroup group)
        {
            if (group != null && group.ElementType == 25) return 4;
            if (group != null && group.ElementType == 24) return 8;
            return GetNodeLocations().Length > 4 ? 8 : 4;
        }
        /// <summary>
        /// The locations of the nodes named, in order, up to the first blank or unknown one.
        /// </summary>
        private Double3D[] GetNodeLocations()
        {
            System.Collections.ArrayList points = new System.Collections.ArrayList();
            if (Nodes != null)
            {
                foreach (string name in Nodes)
                {
                    DrNode n = name == null || name.Trim().Length == 0 ? null : DbNode.GetNode(name);
                    if (n == null) break;
                    points.Add(n.PointT);
                }
            }
            return (Double3D[])points.ToArray(typeof(Double3D));
        }
        private static readonly double[,] HexaCorners = { { -1, -1, -1 }, { 1, -1, -1 }, { 1, 1, -1 }, { -1, 1, -1 },
            { -1, -1, 1 }, { 1, -1, 1 }, { 1, 1, 1 }, { -1, 1, 1 } };
        /// <summary>
        /// Determinant of the Jacobian of the 8-node (trilinear) element at the natural
        /// coordinates given.
        /// </summary>
        private static double GetHexaJacobianDeterminant(Double3D[] p, double r, double s, double t)
        {
            double[,] j = new double[3, 3];
            for (int k = 0; k < 8; k++)
            {
                double rk = HexaCorners[k, 0], sk = HexaCorners[k, 1], tk = HexaCorners[k, 2];
                double[] dn = { rk * (1 + sk * s) * (1 + tk * t) / 8, sk * (1 + rk * r) * (1 + tk * t) / 8, tk * (1 + rk * r) * (1 + sk * s) / 8 };
                double[] x = { p[k].X, p[k].Y, p[k].Z };
                for (int a = 0; a < 3; a++)
                    for (int b = 0; b < 3; b++)
                        j[a, b] += dn[a] * x[b];
            }
            return j[0, 0] * (j[1, 1] * j[2, 2] - j[1, 2] * j[2, 1]) - j[0, 1] * (j[1, 0] * j[2, 2] - j[1, 2] * j[2, 0])
                + j[0, 2] * (j[1, 0] * j[2, 1] - j[1, 1] * j[2, 0]);
        }
        /// <summary>
        /// Signed volume of the first four nodes: positive when nodes 1-2-3 turn counterclockwise
        /// seen from node 4.
        /// </summary>
        private static double GetTetraVolume(Double3D[] p)
        {
            Double3D a = p[1] - p[0], b = p[2] - p[0], c = p[3] - p[0];
            return a.DotProduct(b.CrossProduct(c)) / 6.0;
        }
        /// <summary>
        /// The sign of the Jacobian determinant at the first Gauss point, which tells whether the
        /// nodes are ordered properly (positive). A hexahedron gives the determinant, a tetrahedron
        /// its signed volume; 0 when nodes are missing.
        /// </summary>
        public int CheckJacDetAtFirstGP(out double detJac)
        {
            Double3D[] p = GetNodeLocations();
            double g = -1 / Math.Sqrt(3.0);
            if (p.Length >= 8) detJac = GetHexaJacobianDeterminant(p, g, g, g);
            else if (p.Length >= 4) detJac = GetTetraVolume(p);
            else detJac = 0;
            return Math.Sign(detJac);
        }
        /// <summary>
        /// Volume of the element: of a hexahedron by 2x2x2 Gauss integration, which is exact for
        /// the trilinear element.
        /// </summary>
        public double GetVolume()
        {
            Double3D[] p = GetNodeLocations();
            if (p.Length < 4) return 0;
            if (p.Length < 8) return Math.Abs(GetTetraVolume(p));
            double g = 1 / Math.Sqrt(3.0), v = 0;
            foreach (double r in new double[] { -g, g })
                foreach (double s in new double[] { -g, g })
                    foreach (double t in new double[] { -g, g })
                        v += GetHexaJacobianDeterminant(p, r, s, t);
            return Math.Abs(v);
        }
        #endregion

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
    }
}
