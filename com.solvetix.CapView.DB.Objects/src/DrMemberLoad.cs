/*
 * Maps a member load record to and from a string array, a DataRow and SQL insert or update text,
 * always in the column order of DbColumnNames. It turns a translational load into member forces
 * through LoadUtil, and draws or hit-tests the load on the two end nodes of the member it names.
 * The DataRow, statement and equality paths all pass through SetFrom(string[]) or
 * ConvertToStrings, so those two methods and the column list must stay in step.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A MemberLoad record of the MemberLoad table.
    /// </summary>
    public class DrMemberLoad : MemberLoad, IDrHasName, IDraw
    {
        /// <summary>
        /// The value for "EntityId" goes to Id. Adding or moving a column means changing this list,
        /// SetFrom and ConvertToStrings together, or values land in the wrong fields.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "MemberName", "LoadType", "DOF", "CoordinateSystem", "Distance2I", "ForceValueI", "ForceLength", "ForceValueJ" };

        public DrMemberLoad() : base() { }
        public DrMemberLoad(MemberLoad o) : base(o) { }
        public DrMemberLoad(DataRow dr) { SetFrom(dr); }
        public DrMemberLoad(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Fields are read in the same order as DbColumnNames, so swapping two lines here moves
            // values into the wrong properties.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            MemberName = r.Str();
            LoadType = r.Int();
            DOF = r.Int();
            CoordinateSystem = r.Int();
            Distance2I = r.Dbl();
            ForceValueI = r.Dbl();
            ForceLength = r.Dbl();
            ForceValueJ = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            // The row is first turned into strings by column name, so rows and string arrays share
            // one parsing path.
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            // The values are written through ConvertToStrings, so a row written here reads back
            // through SetFrom with the same field order.
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(MemberName)
                .Add(LoadType)
                .Add(DOF)
                .Add(CoordinateSystem)
                .Add(Distance2I)
                .Add(ForceValueI)
                .Add(ForceLength)
                .Add(ForceValueJ)
                .ToArray();
        }
        public string GetTableName()
        {
            return "MemberLoad";
        }
        public string GetInsertStmt()
        {
            // Both statements take their values from ConvertToStrings, so they hold the same
            // values as a row written by ConvertTo.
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

        /// <summary>
        /// Member forces (local axes) at distance x from end I of a member of the given length
        /// with axes rot, from this load: the force along DOF (1 to 3; global axes, or local when
        /// CoordinateSystem is local), concentrated (ForceValueI at Distance2I) or distributed
        /// (ForceValueI to ForceValueJ over ForceLength), on the supports the end releases give.
        /// A moment load (DOF 4 to 6) gives no forces here.
        /// </summary>
        public Double6D GetMemberForces(double x, double length, RotationMatrix rot, Bool6D endIRelease, Bool6D endJRelease)
        {
            // Moment loads (DOF 4 to 6) and any out-of-range DOF return an all-zero Double6D
            // before any direction is worked out.
            if (DOF < 1 || DOF > 3) return new Double6D();
            Double3D dir;
            // With a null rotation, a global load is also taken along the local axes. For example,
            // DOF 2 gives the unit vector (0, 1, 0).
            if (CoordinateSystem == (int)ELoadCoordinate.Local || rot == null)
            {
                dir = new Double3D();
                if (DOF == 1) dir.X = 1; else if (DOF == 2) dir.Y = 1; else dir.Z = 1;
            }
            else
                dir = LoadUtil.ToLocalDirection(DOF, rot);
            // LoadType picks the concentrated or distributed case, and the end releases set the
            // supports passed to LoadUtil.
            return LoadUtil.GetMemberForces(LoadType == (int)EMemberLoadType.Distributed, x, length, Distance2I,
                ForceValueI, GetForceLength(length), ForceValueJ, dir, LoadUtil.GetSupport(endIRelease, endJRelease));
        }
        #endregion

        #region Drawing
        /// <summary>
        /// A member load is drawn on the end nodes of its member, not on nodes of its own.
        /// </summary>
        private string[] GetDrawNodes()
        {
            return GetMemberNodes();
        }
        public void Draw(ScreenEntity se, Image image, Graphics g)
        {
            Draw(se, image, g, DbScreen.DefaultColor);
        }
        public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
        {
            // The last argument is the line thickness: 1 here and 2 in DrawHighlighted.
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 1);
        }
        public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
        {
            DrDraw.Draw(this, GetDrawNodes(), false, se, image, g, color, 2);
        }
        public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
        {
            // This call and the one in IsFullyShownOnScreen differ only in their last flag.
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

        private string[] GetMemberNodes()
        {
            // a new record names no member yet
            DrGenericMember m = MemberName == null ? null : DbGenericMember.GetGenericMember(MemberName);
            // A member name with no member found gives an empty node array, the same as having no
            // name.
            return m == null ? new string[0] : new string[] { m.NodeI, m.NodeJ };
        }
    }
}
