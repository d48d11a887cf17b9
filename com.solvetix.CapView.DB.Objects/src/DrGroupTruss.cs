/*
 * Maps a truss group to and from the GroupTruss table, where the D2FList points are stored as one
 * list-valued column. GetD2FStrings flattens each Double2D into an X string followed by a Y
 * string, and SetD2F rebuilds the points from such a list. As a result, writing through
 * ConvertToStrings and reading back through SetFrom yields the same points.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupTruss record of the GroupTruss table.
    /// </summary>
    public class DrGroupTruss : GroupTruss, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "KBUCK", "D2FList" };

        public DrGroupTruss() : base() { }
        public DrGroupTruss(GroupTruss o) : base(o) { }
        public DrGroupTruss(DataRow dr) { SetFrom(dr); }
        public DrGroupTruss(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            KBUCK = r.Int();
            SetD2F(r.Strs());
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
                .Add(KBUCK)
                .Add(GetD2FStrings())
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupTruss";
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

        private System.Collections.ArrayList GetD2FStrings()
        {
            System.Collections.ArrayList s = new System.Collections.ArrayList();
            foreach (Double2D d in D2FList)
            {
                // The round-trip format with the invariant culture lets double.Parse in SetD2F
                // recover the exact value whatever the machine's locale, so a point (1.5, 2)
                // becomes "1.5", "2".
                s.Add(d.X.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                s.Add(d.Y.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            }
            return s;
        }
        private void SetD2F(string[] s)
        {
            // Clearing first keeps repeated SetFrom calls from adding to the points already held.
            D2FList.Clear();
            // Strings are taken two at a time, so an odd count drops the last one: "1.5", "2", "3"
            // gives only the point (1.5, 2), and an empty list leaves D2FList empty.
            for (int i = 0; i + 1 < s.Length; i += 2)
            {
                D2FList.Add(new Double2D(double.Parse(s[i], System.Globalization.CultureInfo.InvariantCulture),
                    double.Parse(s[i + 1], System.Globalization.CultureInfo.InvariantCulture)));
            }
        }
    }
}
