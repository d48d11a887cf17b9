using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A Catenary record of the Catenary table.
    /// </summary>
    public class DrCatenary : Catenary, IDrHasName, IDraw
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "Node1Beg", "Node2End", "NofNodes", "NodeNumDiff", "GenerationType", "CatenaryShape", "WeightPerLen", "TensionAtNode1", "HorizontalLoad", "CatenaryLength", "AngleAtNode1", "AngleAtNode2", "MooringLength", "TopAngles" };

        public DrCatenary() : base() { }
        public DrCatenary(Catenary o) : base(o) { }
        public DrCatenary(DataRow dr) { SetFrom(dr); }
        public DrCatenary(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            Node1Beg = r.Str();
            Node2End = r.Str();
            NofNodes = r.Int();
            NodeNumDiff = r.Int();
            GenerationType = r.Int();
            CatenaryShape = r.Int();
            WeightPerLen = r.Dbl();
            TensionAtNode1 = r.Dbl();
            HorizontalLoad = r.Dbl();
            CatenaryLength = r.Dbl();
            AngleAtNode1 = r.Dbl();
            AngleAtNode2 = r.Dbl();
            MooringLength = r.Dbl();
            TopAngles = r.Dbl();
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
                .Add(Node1Beg)
                .Add(Node2End)
                .Add(NofNodes)
                .Add(NodeNumDiff)
                .Add(GenerationType)
                .Add(CatenaryShape)
                .Add(WeightPerLen)
                .Add(TensionAtNode1)
                .Add(HorizontalLoad)
                .Add(CatenaryLength)
                .Add(AngleAtNode1)
                .Add(AngleAtNode2)
                .Add(MooringLength)
                .Add(TopAngles)
                .ToArray();
        }
        public string GetTableName()
        {
            return "Catenary";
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
        public new void SetDefaults()
        {
            base.SetDefaults();
        }
        #endregion

        #region Drawing
        private string[] GetDrawNodes()
        {
            return new string[] { Node1Beg, Node2End };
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
