/*
 * Maps a diffraction-based wave record to and from a table row and its SQL statements, and draws
 * it at its single node NodeN. SetFrom reads and ConvertToStrings writes the values in the order
 * of DbColumnNames, with XBODY and FFAC each covering several columns. The drawing and hit-test
 * methods all pass the one-node array from GetDrawNodes to DrDraw.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A DiffractionBasedWave record of the DiffractionBasedWave table.
    /// </summary>
    public class DrDiffractionBasedWave : DiffractionBasedWave, IDrHasName, IDraw
    {
        /// <summary>
        /// Nineteen columns for twelve fields: six single columns, three for XBODY, then XBODYDir,
        /// THETA1, LDIS and KTHO, and six for FFAC (6 + 3 + 4 + 6 = 19).
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "NodeN", "ForceType", "FName", "ULEN", "XBODYX", "XBODYY", "XBODYZ", "XBODYDir", "THETA1", "LDIS", "KTHO", "FFAC1", "FFAC2", "FFAC3", "FFAC4", "FFAC5", "FFAC6" };

        public DrDiffractionBasedWave() : base() { }
        public DrDiffractionBasedWave(DiffractionBasedWave o) : base(o) { }
        /// <summary>
        /// Pulls the columns by name into strings and fills the fields through SetFrom(string[]).
        /// </summary>
        public DrDiffractionBasedWave(DataRow dr) { SetFrom(dr); }
        public DrDiffractionBasedWave(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Each Reader call consumes the next column, so these lines must follow DbColumnNames.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            NodeN = r.Str();
            ForceType = r.Int();
            FName = r.Str();
            ULEN = r.Dbl();
            // D3 takes three values, XBODYX, XBODYY and XBODYZ, in that order.
            XBODY = r.D3();
            XBODYDir = r.Dbl();
            THETA1 = r.Dbl();
            LDIS = r.Int();
            KTHO = r.Int();
            // FFAC is passed as is, not by ref, so Get writes into the array it already refers to;
            // it must exist before this call.
            r.Get(FFAC);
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
                .Add(ForceType)
                .Add(FName)
                .Add(ULEN)
                .Add(XBODY)
                .Add(XBODYDir)
                .Add(THETA1)
                .Add(LDIS)
                .Add(KTHO)
                .Add(FFAC)
                .ToArray();
        }
        public string GetTableName()
        {
            return "DiffractionBasedWave";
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
            // Hides the base member with new, so only calls made through this type reach it.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        #region Drawing
        private string[] GetDrawNodes()
        {
            // A single node, so every drawing and hit test works at NodeN alone.
            return new string[] { NodeN };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // The last argument is 1 here and 2 in DrawHighlighted; nothing else differs.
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
            // Same as IsShownOnScreen except that the last flag is true.
            return DrDraw.IsShownOnScreen(this, GetDrawNodes(), se, x0, x1, y0, y1, true);
        }
        public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
        {
            return DrDraw.IsInsideProximity(this, GetDrawNodes(), false, se, mouse, x0, x1, y0, y1);
        }
        #endregion
    }
}
