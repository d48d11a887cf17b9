/*
 * Persists a GapElement in the GapElement table and draws it. Fields go through one ten-column
 * string array in DbColumnNames order. SetFrom reads that array, ConvertToStrings writes it, and
 * the DataRow and SQL helpers of DrRecord both consume it. Drawing, visibility and proximity tests
 * hand DrDraw only Node1N and Node4M, so Node2I, Node3J and ContactPlane play no part in what is
 * shown or picked.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GapElement record of the GapElement table.
    /// </summary>
    public class DrGapElement : GapElement, IDrHasName, IDraw
    {
        /// <summary>
        /// Node and material columns hold names, read and written as strings; the EntityId column
        /// holds Id.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "PrintOutput", "Node1N", "Node2I", "Node3J", "ContactPlane", "Mat", "Tola", "Node4M" };

        public DrGapElement() : base() { }
        /// <summary>
        /// A new record, with the defaults set when asked.
        /// </summary>
        public DrGapElement(bool setDefaults) : base() { if (setDefaults) SetDefaults(); }
        public DrGapElement(GapElement o) : base(o) { }
        public DrGapElement(DataRow dr) { SetFrom(dr); }
        public DrGapElement(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            PrintOutput = r.Bool();
            Node1N = r.Str();
            Node2I = r.Str();
            Node3J = r.Str();
            ContactPlane = r.Str();
            Mat = r.Str();
            // Tola is the only double; Node4M comes last in the row, although it is drawn together
            // with Node1N.
            Tola = r.Dbl();
            Node4M = r.Str();
        }
        public void SetFrom(DataRow dr)
        {
            // Goes through the string path, so rows and arrays are parsed by the same code.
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
                .Add(PrintOutput)
                .Add(Node1N)
                .Add(Node2I)
                .Add(Node3J)
                .Add(ContactPlane)
                .Add(Mat)
                .Add(Tola)
                .Add(Node4M)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GapElement";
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
            // With new, this hides the inherited method, so callers that hold the base type get
            // the base comparison.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        #region Drawing
        private string[] GetDrawNodes()
        {
            // Two nodes per element, Node1N and Node4M; changing this list changes drawing, screen
            // tests and mouse picking together.
            return new string[] { Node1N, Node4M };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // The last argument is 1 for a plain draw and 2 in DrawHighlighted. The color is
            // either the caller's or DbScreen.DefaultColor.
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
            // Passing true asks DrDraw whether the element is fully shown; IsShownOnScreen passes
            // false.
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, true);
        }
        public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsInsideProximity(this, GetDrawNodes(), false, se, mouse, x0, x1, y0, y1);
        }
        #endregion
    }
}
