/*
 * Maps a catenary to and from a table row and its SQL statements, converts the single generation
 * input between screen text and database units, and draws the catenary between its two end nodes.
 * SetFrom reads and ConvertToStrings writes the values in the order of DbColumnNames, so the three
 * must change together. GenerationType decides both which field holds the input and its kind: an
 * angle in degrees, a length or a force. GetParameterToScreen and SetParameterToDB are the two
 * halves of that round trip, and GetOptionParameter in the base picks the field to read.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A Catenary record of the Catenary table.
    /// </summary>
    public class DrCatenary : Catenary, IDrHasName, IDraw
    {
        /// <summary>
        /// Sixteen columns, one value each; EntityId is read into Id.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "Node1Beg", "Node2End", "NofNodes", "NodeNumDiff", "GenerationType", "CatenaryShape", "WeightPerLen", "TensionAtNode1", "HorizontalLoad", "CatenaryLength", "AngleAtNode1", "AngleAtNode2", "MooringLength", "TopAngles" };

        public DrCatenary() : base() { }
        public DrCatenary(Catenary o) : base(o) { }
        /// <summary>
        /// Goes through SetFrom(DataRow), which pulls the columns by name into strings and then
        /// fills the fields through the string path.
        /// </summary>
        public DrCatenary(DataRow dr) { SetFrom(dr); }
        public DrCatenary(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Each Reader call takes the next value, so the order of these lines is the order of
            // the columns.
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
            // Declared with new, so a call made through a HasName reference runs the base method
            // rather than this one.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        #region Generation parameter
        private enum ParameterKind { Force, Length, Angle }
        /// <summary>
        /// What the input of a generation type is: the two angle types an angle in degrees, the
        /// catenary length a length, the others (tension, horizontal load, bottom interaction) a
        /// force.
        /// </summary>
        private static ParameterKind GetParameterKind(int generationType)
        {
            // Every type not listed, including horizontal load, hyperbolic, tension and bottom
            // interaction, and any unknown value, counts as a force.
            switch (generationType)
            {
                case OptionCatenaryLength: return ParameterKind.Length;
                case OptionAngleBottomNode:
                case OptionAngleTopNode:
                case OptionAnglesTopBttm: return ParameterKind.Angle;
                default: return ParameterKind.Force;
            }
        }
        private static string GetUnitLabel(int generationType, UnitSystem unit)
        {
            switch (GetParameterKind(generationType))
            {
                case ParameterKind.Length: return unit.GetLengthUnit();
                case ParameterKind.Angle: return "deg";
                default: return unit.GetForceUnit();
            }
        }
        /// <summary>
        /// The name of the generation type with the unit of its input, e.g. "Horizontal Load (kip)".
        /// </summary>
        public static string GetGenerationTypeLabel(int generationType, UnitSystem unit)
        {
            // Types below 0 or past the end of OPTION_NAMES give an empty string; an angle type
            // gives its name followed by " (deg)".
            if (generationType < 0 || generationType >= OPTION_NAMES.Length) return "";
            return OPTION_NAMES[generationType] + " (" + GetUnitLabel(generationType, unit) + ")";
        }
        public static string GetGenerationTypeShortLabel(int generationType, UnitSystem unit)
        {
            if (generationType < 0 || generationType >= OPTION_SHORT_NAMES.Length) return "";
            return OPTION_SHORT_NAMES[generationType] + " (" + GetUnitLabel(generationType, unit) + ")";
        }
        /// <summary>
        /// The generation type of a short name, -1 for none.
        /// </summary>
        public static int GetGenerationTypeFromShortName(string shortName)
        {
            // Array.IndexOf compares with string equality, so the match is exact and
            // case-sensitive, and it returns -1 when nothing matches.
            return System.Array.IndexOf(OPTION_SHORT_NAMES, shortName);
        }
        /// <summary>
        /// The input of the generation type given on the screen, in database units.
        /// </summary>
        public static double GetScreenParameterToDB(int generationType, string text, UnitSystem unit)
        {
            switch (GetParameterKind(generationType))
            {
                case ParameterKind.Length: return unit.ToDbLength(text);
                // Degrees are parsed with double.Parse and are not converted, so bad text throws
                // FormatException and the number is stored as typed.
                case ParameterKind.Angle: return double.Parse(text);
                default: return unit.ToDbForce(text);
            }
        }
        private static string ToScreen(int generationType, double value, UnitSystem unit)
        {
            switch (GetParameterKind(generationType))
            {
                case ParameterKind.Length: return ObjectUtil.ToDisplayString(unit.FromDbLength(value));
                case ParameterKind.Angle: return ObjectUtil.ToDisplayString(value);
                default: return ObjectUtil.ToDisplayString(unit.FromDbForce(value));
            }
        }
        /// <summary>
        /// Keeps the screen input in the field of the generation type (see GetOptionParameter).
        /// </summary>
        public void SetParameterToDB(string text, UnitSystem unit)
        {
            // The value is converted before any field is touched, so text that fails to convert
            // leaves the record unchanged; a type missing from the switch sets no field at all.
            double value = GetScreenParameterToDB(GenerationType, text, unit);
            switch (GenerationType)
            {
                case OptionTensionTopNode: TensionAtNode1 = value; break;
                case OptionHorizontalLLoad:
                // Both types keep their input in HorizontalLoad.
                case OptionHyperbolic: HorizontalLoad = value; break;
                case OptionCatenaryLength: CatenaryLength = value; break;
                case OptionAngleBottomNode: AngleAtNode1 = value; break;
                case OptionAngleTopNode: AngleAtNode2 = value; break;
                case OptionMooringBottomInteraction: MooringLength = value; break;
                case OptionAnglesTopBttm: TopAngles = value; break;
            }
        }
        /// <summary>
        /// The input of the record's generation type, or of the type given, for the screen.
        /// </summary>
        public string GetParameterToScreen(UnitSystem unit)
        {
            return GetParameterToScreen(GenerationType, unit);
        }
        public string GetParameterToScreen(int generationType, UnitSystem unit)
        {
            // GenerationType is switched for a moment so that GetOptionParameter reads the field
            // of the requested type, then put back. For example, a record of an angle type asked
            // for the catenary length type returns CatenaryLength converted from database length
            // to screen units, and keeps its angle type.
            int type = GenerationType;
            GenerationType = generationType;
            double value = GetOptionParameter();
            GenerationType = type;
            return ToScreen(generationType, value, unit);
        }
        #endregion

        #region Drawing
        private string[] GetDrawNodes()
        {
            // A new two-element array on each call, from the begin node to the end node.
            return new string[] { Node1Beg, Node2End };
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            // Draws in DbScreen.DefaultColor, which starts as black.
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // Draw passes 1 and DrawHighlighted passes 2 as the last argument; that is the only
            // difference between them.
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 2);
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            // This and IsFullyShownOnScreen make the same call and differ only in the last flag,
            // false here and true there.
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
