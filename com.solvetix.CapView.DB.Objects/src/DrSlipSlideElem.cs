/*
 * Stores a slip/slide element as a row holding a name, an entity id and one slip node name. The
 * table methods convert between the object, a DataRow and a string array ordered by DbColumnNames.
 * SetFrom reads through DrRecord.Reader and ConvertToStrings writes through DrRecord.Writer. The
 * drawing methods pass a one-node list to DrDraw for painting, visibility tests and mouse
 * proximity.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A SlipSlideElem record of the SlipSlideElem table.
    /// </summary>
    public class DrSlipSlideElem : SlipSlideElem, IDrHasName, IDraw
    {
        /// <summary>
        /// Entry i is the column for the i-th value read and written below; the Id property is kept
        /// under the column named EntityId.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "SlipNode" };

        public DrSlipSlideElem() : base() { }
        public DrSlipSlideElem(SlipSlideElem o) : base(o) { }
        public DrSlipSlideElem(DataRow dr) { SetFrom(dr); }
        public DrSlipSlideElem(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Id is read as a long from the EntityId column.
            Id = r.Long();
            SlipNode = r.Str();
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
                .Add(SlipNode)
                .ToArray();
        }
        public string GetTableName()
        {
            return "SlipSlideElem";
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

        #region Drawing
        private string[] GetDrawNodes()
        {
            // The element is drawn and hit-tested through its single slip node only.
            return new string[] { SlipNode };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            // Without a colour argument, drawing falls back to DbScreen.DefaultColor.
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // Draw and DrawHighlighted differ only in the final argument passed to DrDraw.Draw, 1
            // here and 2 when highlighted.
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 2);
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            // IsShownOnScreen and IsFullyShownOnScreen make the same call and differ only in the
            // last flag, false here and true for the full test.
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
