/*
 * Maps a general section of section constants between its SecGeneral object, a database row and a
 * string array ordered by DbColumnNames. SetFrom reads the values in that order with a
 * DrRecord.Reader. ConvertToStrings writes them back in the same order with a DrRecord.Writer. The
 * DataRow conversions and the INSERT and UPDATE statements are built on those two methods, so the
 * three orderings must stay identical.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A SecGeneral record of the SecGeneral table.
    /// </summary>
    public class DrSecGeneral : SecGeneral, IDrHasName
    {
        /// <summary>
        /// MomentOfInertia33 comes before MomentOfInertia22 here, while the section moduli list 22
        /// before 33. SetFrom and ConvertToStrings follow this exact order, so reordering one list
        /// without the others silently swaps values.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "AreaAxial", "AreaShear2", "AreaShear3", "TorsionOfInertia", "MomentOfInertia33", "MomentOfInertia22", "MomentOfInertia23", "ElasticSecModulus22", "PlasticSecModulus22", "ElasticSecModulus33", "PlasticSecModulus33", "ElasticSecModulus11", "PlasticSecModulus11", "K2Ratio1", "K2Ratio2", "K2Ratio3", "DisplayDiameter", "WaveDiameter", "InternalFluidDiameter" };

        public DrSecGeneral() : base() { }
        public DrSecGeneral(SecGeneral o) : base(o) { }
        public DrSecGeneral(DataRow dr) { SetFrom(dr); }
        public DrSecGeneral(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Every value after Name is read as a double, in column order.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            AreaAxial = r.Dbl();
            AreaShear2 = r.Dbl();
            AreaShear3 = r.Dbl();
            TorsionOfInertia = r.Dbl();
            MomentOfInertia33 = r.Dbl();
            MomentOfInertia22 = r.Dbl();
            MomentOfInertia23 = r.Dbl();
            ElasticSecModulus22 = r.Dbl();
            PlasticSecModulus22 = r.Dbl();
            ElasticSecModulus33 = r.Dbl();
            PlasticSecModulus33 = r.Dbl();
            ElasticSecModulus11 = r.Dbl();
            PlasticSecModulus11 = r.Dbl();
            K2Ratio1 = r.Dbl();
            K2Ratio2 = r.Dbl();
            K2Ratio3 = r.Dbl();
            DisplayDiameter = r.Dbl();
            WaveDiameter = r.Dbl();
            InternalFluidDiameter = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            // Reads the row's columns in DbColumnNames order, then parses them with the
            // string-array overload.
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            // Writes each value at the same position that SetFrom reads it from.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(AreaAxial)
                .Add(AreaShear2)
                .Add(AreaShear3)
                .Add(TorsionOfInertia)
                .Add(MomentOfInertia33)
                .Add(MomentOfInertia22)
                .Add(MomentOfInertia23)
                .Add(ElasticSecModulus22)
                .Add(PlasticSecModulus22)
                .Add(ElasticSecModulus33)
                .Add(PlasticSecModulus33)
                .Add(ElasticSecModulus11)
                .Add(PlasticSecModulus11)
                .Add(K2Ratio1)
                .Add(K2Ratio2)
                .Add(K2Ratio3)
                .Add(DisplayDiameter)
                .Add(WaveDiameter)
                .Add(InternalFluidDiameter)
                .ToArray();
        }
        public string GetTableName()
        {
            return "SecGeneral";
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
            // Declared with new, so this hides the base member, and callers holding a SecGeneral
            // reference do not reach this version.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
