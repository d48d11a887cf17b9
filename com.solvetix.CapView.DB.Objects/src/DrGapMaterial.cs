/*
 * Persists a GapMaterial in its table as a name, a display color and thirteen doubles. SetFrom
 * reads them and ConvertToStrings writes them in DbColumnNames order. DataRow access and SQL text
 * both come from that one string array, so a new column needs a matching step in all three lists.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GapMaterial record of the GapMaterial table.
    /// </summary>
    public class DrGapMaterial : GapMaterial, IDrHasName
    {
        /// <summary>
        /// Fifteen columns: index 1 is the color, and every column after it is a double.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "ColorRep", "Gap", "K1", "YF1", "K2", "YF2", "K3", "Ktang", "FCoeff", "Krx", "Kry", "Krz", "FCoeffV", "FCoeffVelContact" };

        public DrGapMaterial() : base() { }
        public DrGapMaterial(GapMaterial o) : base(o) { }
        public DrGapMaterial(DataRow dr) { SetFrom(dr); }
        public DrGapMaterial(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // The color is kept as one ARGB integer. For example, opaque red is stored as -65536
            // and comes back as an unnamed Color with the same ARGB value.
            ColorRep = Color.FromArgb(r.Int());
            Gap = r.Dbl();
            K1 = r.Dbl();
            YF1 = r.Dbl();
            K2 = r.Dbl();
            YF2 = r.Dbl();
            K3 = r.Dbl();
            Ktang = r.Dbl();
            FCoeff = r.Dbl();
            Krx = r.Dbl();
            Kry = r.Dbl();
            Krz = r.Dbl();
            FCoeffV = r.Dbl();
            FCoeffVelContact = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            // Writes through the same strings that GetInsertStmt and GetUpdateStmt use, so a row
            // and the SQL text carry the same values.
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            // ToArgb is the inverse of the Color.FromArgb call in SetFrom, so all four channels
            // survive the round trip.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(ColorRep.ToArgb())
                .Add(Gap)
                .Add(K1)
                .Add(YF1)
                .Add(K2)
                .Add(YF2)
                .Add(K3)
                .Add(Ktang)
                .Add(FCoeff)
                .Add(Krx)
                .Add(Kry)
                .Add(Krz)
                .Add(FCoeffV)
                .Add(FCoeffVelContact)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GapMaterial";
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
    }
}
