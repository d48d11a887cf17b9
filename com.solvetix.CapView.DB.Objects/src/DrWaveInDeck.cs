/*
 * Maps a wave-in-deck block between its WaveInDeck object, a database row and a string array. Some
 * properties are vectors that take two or three consecutive columns, which are read with D3 or D2
 * and written as a unit. The table path uses SetFrom and ConvertToStrings with a DrRecord.Reader
 * and a DrRecord.Writer. The drawing path hands the Nodes list to DrDraw for painting, visibility
 * tests and mouse proximity.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A WaveInDeck record of the WaveInDeck table.
    /// </summary>
    public class DrWaveInDeck : WaveInDeck, IDrHasName, IDraw
    {
        /// <summary>
        /// There are twenty-nine names for eighteen properties: CenterLocation, Gamma, CD, KI and
        /// KS each span X/Y/Z columns, and FV spans FVX and FVY. For example, CenterLocation
        /// occupies entries 5 to 7, so ThetaInDegFromX sits at entry 8.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "Nodes", "OutputCode", "CenterNode", "CenterLocationX", "CenterLocationY", "CenterLocationZ", "ThetaInDegFromX", "NX", "NY", "Height", "LengthA", "WidthB", "PhiInDeg", "GammaX", "GammaY", "GammaZ", "CDX", "CDY", "CDZ", "KIX", "KIY", "KIZ", "FVX", "FVY", "KSX", "KSY", "KSZ" };

        public DrWaveInDeck() : base() { }
        public DrWaveInDeck(WaveInDeck o) : base(o) { }
        public DrWaveInDeck(DataRow dr) { SetFrom(dr); }
        public DrWaveInDeck(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            // All node names are read from the one Nodes column.
            Nodes = r.Strs();
            OutputCode = r.Int();
            CenterNode = r.Str();
            // Each D3 call takes the three X, Y and Z columns as one vector, keeping the reader
            // aligned with the names list.
            CenterLocation = r.D3();
            ThetaInDegFromX = r.Dbl();
            NX = r.Int();
            NY = r.Int();
            Height = r.Dbl();
            LengthA = r.Dbl();
            WidthB = r.Dbl();
            PhiInDeg = r.Dbl();
            Gamma = r.D3();
            CD = r.D3();
            KI = r.D3();
            // FV is read with D2 because it has only the FVX and FVY columns; using D3 would shift
            // KS by one column.
            FV = r.D2();
            KS = r.D3();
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
                .Add(Nodes)
                .Add(OutputCode)
                .Add(CenterNode)
                .Add(CenterLocation)
                .Add(ThetaInDegFromX)
                .Add(NX)
                .Add(NY)
                .Add(Height)
                .Add(LengthA)
                .Add(WidthB)
                .Add(PhiInDeg)
                .Add(Gamma)
                .Add(CD)
                .Add(KI)
                .Add(FV)
                .Add(KS)
                .ToArray();
        }
        public string GetTableName()
        {
            return "WaveInDeck";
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
            // The stored Nodes array is returned as is, so drawing uses exactly the nodes read
            // from the record.
            return Nodes;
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
