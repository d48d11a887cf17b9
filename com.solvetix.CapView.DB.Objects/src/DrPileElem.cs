using System;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A PileElem record of the PileElem table.
    /// </summary>
    public class DrPileElem : PileElem, IDrHasName, IDraw
    {
        /// <summary>
        /// Twenty-four columns; SetFrom and ConvertToStrings must keep this exact order, since the
        /// strings are matched to columns by position.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "NodeIFreeField", "NodeJPile", "NodeKAxialDir", "MatName", "PileDiamLateral", "PileDiamAxial", "TributaryLength", "PuLateralLoad", "YcLateralDeflect", "TucAxialCompress", "ZcLateralDeflect", "TutAxial", "GapParam", "DampLateral", "DampAxial", "IsTip", "ToPrint", "GapType", "SeastarName", "LsDLat1", "LsDLat2", "LsDAxial" };

        public DrPileElem() : base() { }
        /// <summary>
        /// The group (soil profile) of a pile element name: the part before its dash.
        /// </summary>
        public static string GetGroupName(string name)
        {
            // Static and needs no record: the group comes from the name alone.
            return GroupBase.GetGroupName(name);
        }
        public DrPileElem(PileElem o) : base(o) { }
        public DrPileElem(DataRow dr) { SetFrom(dr); }
        public DrPileElem(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            NodeIFreeField = r.Str();
            NodeJPile = r.Str();
            NodeKAxialDir = r.Str();
            MatName = r.Str();
            PileDiamLateral = r.Dbl();
            PileDiamAxial = r.Dbl();
            TributaryLength = r.Dbl();
            PuLateralLoad = r.Dbl();
            YcLateralDeflect = r.Dbl();
            TucAxialCompress = r.Dbl();
            ZcLateralDeflect = r.Dbl();
            TutAxial = r.Dbl();
            GapParam = r.Dbl();
            DampLateral = r.Dbl();
            DampAxial = r.Dbl();
            // IsTip and ToPrint go through ObjectUtil.ToBool, while GapType and the three LsD
            // fields are parsed as numbers and truncated to int.
            IsTip = r.Bool();
            ToPrint = r.Bool();
            GapType = r.Int();
            SeastarName = r.Str();
            LsDLat1 = r.Int();
            LsDLat2 = r.Int();
            LsDAxial = r.Int();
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
                .Add(NodeIFreeField)
                .Add(NodeJPile)
                .Add(NodeKAxialDir)
                .Add(MatName)
                .Add(PileDiamLateral)
                .Add(PileDiamAxial)
                .Add(TributaryLength)
                .Add(PuLateralLoad)
                .Add(YcLateralDeflect)
                .Add(TucAxialCompress)
                .Add(ZcLateralDeflect)
                .Add(TutAxial)
                .Add(GapParam)
                .Add(DampLateral)
                .Add(DampAxial)
                .Add(IsTip)
                .Add(ToPrint)
                .Add(GapType)
                .Add(SeastarName)
                .Add(LsDLat1)
                .Add(LsDLat2)
                .Add(LsDAxial)
                .ToArray();
        }
        /// <summary>
        /// The tributary length given, or, when it is not set (zero or less), the one of its pile
        /// node in the soil profile.
        /// </summary>
        public double GetTributaryLength()
        {
            // Any value of zero or less asks DbPileElem: 0 or -1 both trigger the lookup by name
            // and pile node, while 0.5 is returned as is.
            return TributaryLength > 0.0 ? TributaryLength : DbPileElem.GetTributaryLength(Name, NodeJPile);
        }
        public string GetTableName()
        {
            return "PileElem";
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
        /// Axes of the pile element: local 1 the axial direction (pile node J towards the axial
        /// direction node K, or global Z without K), local 2 the lateral direction at
        /// angleInRad from global X in the horizontal plane (made square to local 1), local 3 = 1 × 2.
        /// </summary>
        public RotationMatrix GetRotationMatrix(double angleInRad)
        {
            DrNode nj = DbNode.GetNode(NodeJPile);
            // A blank K, or a K or J that cannot be found, leaves global Z as the axial direction.
            DrNode nk = string.IsNullOrEmpty(NodeKAxialDir) ? null : DbNode.GetNode(NodeKAxialDir);
            // Example: J at (0, 0, 0) and K at (0, 0, -10) give axial (0, 0, -1) after
            // normalizing, a vertical pile pointing down.
            Double3D axial = nj != null && nk != null ? nk.PointT - nj.PointT : new Double3D(0, 0, 1);
            // Coinciding J and K give a zero vector, which cannot be normalized, so Z is used
            // again.
            if (axial.Magnitude() == 0) axial = new Double3D(0, 0, 1);
            axial = axial.Normalized();
            Double3D lateral = new Double3D(Math.Cos(angleInRad), Math.Sin(angleInRad), 0);
            // A lateral direction within about 2.6 degrees of the axis (|cos| above 0.999) is
            // turned 90 degrees in the horizontal plane. Example: a horizontal pile along X with
            // angle 0 starts with lateral (1, 0, 0), dot 1, and gets (0, 1, 0), dot 0.
            if (Math.Abs(lateral.DotProduct(axial)) > 0.999) lateral = new Double3D(-Math.Sin(angleInRad), Math.Cos(angleInRad), 0);
            if (Math.Abs(lateral.DotProduct(axial)) > 0.999) lateral = new Double3D(0, 0, 1);
            // RotationMatrix receives the unit axial vector and the horizontal lateral guess.
            return new RotationMatrix(axial, lateral);
        }

        #region Drawing
        private string[] GetDrawNodes()
        {
            // Node K only sets direction and is not drawn.
            return new string[] { NodeIFreeField, NodeJPile };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // Highlighted drawing only doubles the pen thickness.
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 2);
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
            return DrDraw.IsInsideProximity(this, GetDrawNodes(), false, se, mouse, x0, x1, y0, y1);
        }
        #endregion
    }
}
