/*
 * Persists a FroudeKrylovWave element to its table and draws it on screen. SetFrom and
 * ConvertToStrings share one 25-column order, with each D3 value covering an X, Y, Z triple, and
 * both the DataRow paths and the generated SQL reuse that string array. PanelOrigin is not stored;
 * InitializePanelGeometry rebuilds it from the node table. Every drawing or hit-test call passes
 * the single node NodeN to DrDraw.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A FroudeKrylovWave record of the FroudeKrylovWave table.
    /// </summary>
    public class DrFroudeKrylovWave : FroudeKrylovWave, IDrHasName, IDraw
    {
        /// <summary>
        /// Thirteen single columns, then four triples: XYZRefO and DcRef1 to DcRef3 each take three
        /// names, giving 25 in all.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "NodeN", "PgName", "Morit", "NDRIFT", "LIN", "PresFac", "NGauss", "IOUT", "ElaborateDisplay", "SYMM", "XYZRefCode", "XYZRefOX", "XYZRefOY", "XYZRefOZ", "DcRef1X", "DcRef1Y", "DcRef1Z", "DcRef2X", "DcRef2Y", "DcRef2Z", "DcRef3X", "DcRef3Y", "DcRef3Z" };

        public DrFroudeKrylovWave() : base() { }
        public DrFroudeKrylovWave(FroudeKrylovWave o) : base(o) { }
        public DrFroudeKrylovWave(DataRow dr) { SetFrom(dr); }
        public DrFroudeKrylovWave(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // The EntityId column is read into Id.
            Id = r.Long();
            NodeN = r.Str();
            PgName = r.Str();
            Morit = r.Int();
            NDRIFT = r.Int();
            LIN = r.Int();
            PresFac = r.Dbl();
            NGauss = r.Int();
            IOUT = r.Int();
            ElaborateDisplay = r.Int();
            SYMM = r.Int();
            XYZRefCode = r.Int();
            // Each D3 takes the next three strings; reading them out of order would shift every
            // later field.
            XYZRefO = r.D3();
            DcRef1 = r.D3();
            DcRef2 = r.D3();
            DcRef3 = r.D3();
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
                .Add(NodeN)
                .Add(PgName)
                .Add(Morit)
                .Add(NDRIFT)
                .Add(LIN)
                .Add(PresFac)
                .Add(NGauss)
                .Add(IOUT)
                .Add(ElaborateDisplay)
                .Add(SYMM)
                .Add(XYZRefCode)
                .Add(XYZRefO)
                .Add(DcRef1)
                .Add(DcRef2)
                .Add(DcRef3)
                .ToArray();
        }
        public string GetTableName()
        {
            return "FroudeKrylovWave";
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
            // Declared with new, it hides the inherited member, so a call through a base-typed
            // reference runs the base version.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        /// <summary>
        /// Origin of the element's panel reference frame, from InitializePanelGeometry: the
        /// location of NodeN, moved by XYZRefO when XYZRefCode is not 0 (otherwise XYZRefO
        /// itself, a global point). Null until computed.
        /// </summary>
        [System.NonSerialized]
        public Double3D PanelOrigin;

        /// <summary>
        /// Recomputes the panel geometry that depends on node positions (PanelOrigin); called
        /// when the node moves.
        /// </summary>
        public void InitializePanelGeometry()
        {
            // An empty NodeN skips the lookup, and a node that GetNode does not find also leaves n
            // null; either way XYZRefO is used as a global point.
            DrNode n = string.IsNullOrEmpty(NodeN) ? null : DbNode.GetNode(NodeN);
            // Example: XYZRefCode 1, node PointT (10, 0, 5) and XYZRefO (1, 2, 0) give PanelOrigin
            // (11, 2, 5); with XYZRefCode 0 the result is (1, 2, 0).
            if (XYZRefCode != 0 && n != null) PanelOrigin = n.PointT + XYZRefO;
            else PanelOrigin = new Double3D(XYZRefO);
        }

        #region Drawing
        private string[] GetDrawNodes()
        {
            // Only NodeN is drawn and picked, and a fresh array is built on each call.
            return new string[] { NodeN };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // The normal and highlighted draws differ only in the last argument: 1 here and 2 in
            // DrawHighlighted.
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 2);
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            // The final flag is the only difference from IsFullyShownOnScreen, which passes true.
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, false);
        }
        public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, true);
        }
        public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsInsideProximity(this, GetDrawNodes(), false, se, mouse, x0, x1, y0, y1);
        }
        #endregion
    }
}
