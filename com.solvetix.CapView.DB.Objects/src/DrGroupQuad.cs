/*
 * Persists a GroupQuad, a name and six integer settings, in the GroupQuad table. SetFrom reads the
 * values and ConvertToStrings writes them in DbColumnNames order, and the DataRow overloads
 * convert through that string array. GetInsertStmt and GetUpdateStmt build SQL from the table
 * name, the column names and the same strings.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupQuad record of the GroupQuad table.
    /// </summary>
    public class DrGroupQuad : GroupQuad, IDrHasName
    {
        /// <summary>
        /// Seven columns: index 0 is Name, and indices 1 to 6 are integers.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "NoOfNodes", "MaterialModel", "RIntegrationOrder", "SIntegrationOrder", "ConstitutiveModel", "MaxNoOfPoints" };

        public DrGroupQuad() : base() { }
        public DrGroupQuad(GroupQuad o) : base(o) { }
        public DrGroupQuad(DataRow dr) { SetFrom(dr); }
        public DrGroupQuad(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            NoOfNodes = r.Int();
            MaterialModel = r.Int();
            // The R and S orders are separate columns read one after the other; swapping these two
            // lines would silently exchange them.
            RIntegrationOrder = r.Int();
            SIntegrationOrder = r.Int();
            ConstitutiveModel = r.Int();
            MaxNoOfPoints = r.Int();
        }
        public void SetFrom(DataRow dr)
        {
            // A row is parsed only through the string overload, so both kinds of input follow the
            // same order.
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
                .Add(NoOfNodes)
                .Add(MaterialModel)
                .Add(RIntegrationOrder)
                .Add(SIntegrationOrder)
                .Add(ConstitutiveModel)
                .Add(MaxNoOfPoints)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupQuad";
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
            // Hidden with new, so a base-typed call reaches the base method instead.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
