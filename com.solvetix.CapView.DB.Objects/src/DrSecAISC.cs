/*
 * Maps a structural section between its SecAISC object, a database row and a flat string array
 * whose entries follow DbColumnNames one for one. SetFrom reads that array field by field with a
 * DrRecord.Reader. ConvertToStrings writes the same fields in the same order with a
 * DrRecord.Writer. The DataRow, INSERT and UPDATE paths all go through these two methods. A field
 * added here must therefore take the same position in DbColumnNames, in SetFrom and in
 * ConvertToStrings. A constructor can also build a copy turned 90 degrees by swapping paired
 * properties.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A SecAISC record of the SecAISC table.
    /// </summary>
    public class DrSecAISC : SecAISC, IDrHasName
    {
        /// <summary>
        /// Index i of this array names the column for the i-th value read in SetFrom and the i-th
        /// value written in ConvertToStrings. Name and Description are read as strings, SecType and
        /// SAW_ERW as integers, and all the other entries as doubles.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "SecType", "Description", "D", "Tw", "Bf", "Tf", "K", "Ri", "Ra", "Rt", "Nt", "Fy", "Fy3", "SAW_ERW", "Ax", "Ay", "Az", "J", "I22", "I33", "I23", "JS", "JZ", "S22", "S33", "Z22", "Z33", "WaveDiameter", "DisplayDiameter" };

        public DrSecAISC() : base() { }
        public DrSecAISC(SecAISC o) : base(o) { }
        /// <summary>
        /// A copy, turned 90 degrees about axis 1 when asked: depth and width, web and flange
        /// thicknesses and the properties about the 2 and 3 axes change places.
        /// </summary>
        public DrSecAISC(SecAISC o, bool rotate90) : base(o)
        {
            if (!rotate90) return;
            // Each pair is swapped through the temporary t on this object after the base
            // constructor has run: D=10 and Bf=5 become D=5 and Bf=10. Ax, J, K, the radii and the
            // other unpaired values keep their values.
            double t = D; D = Bf; Bf = t;
            t = Tw; Tw = Tf; Tf = t;
            t = Ay; Ay = Az; Az = t;
            t = I22; I22 = I33; I33 = t;
            t = S22; S22 = S33; S33 = t;
            t = Z22; Z22 = Z33; Z33 = t;
            // The product of inertia changes sign under the turn; it is negated rather than
            // swapped because it has no partner.
            I23 = -I23;
        }
        public DrSecAISC(DataRow dr) { SetFrom(dr); }
        public DrSecAISC(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // The reader hands out entries in array order, so the sequence of calls below is the
            // column order.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            SecType = r.Int();
            Description = r.Str();
            D = r.Dbl();
            Tw = r.Dbl();
            Bf = r.Dbl();
            Tf = r.Dbl();
            K = r.Dbl();
            Ri = r.Dbl();
            Ra = r.Dbl();
            Rt = r.Dbl();
            Nt = r.Dbl();
            Fy = r.Dbl();
            Fy3 = r.Dbl();
            SAW_ERW = r.Int();
            Ax = r.Dbl();
            Ay = r.Dbl();
            Az = r.Dbl();
            J = r.Dbl();
            I22 = r.Dbl();
            I33 = r.Dbl();
            I23 = r.Dbl();
            JS = r.Dbl();
            JZ = r.Dbl();
            S22 = r.Dbl();
            S33 = r.Dbl();
            Z22 = r.Dbl();
            Z33 = r.Dbl();
            WaveDiameter = r.Dbl();
            DisplayDiameter = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            // The row is first turned into strings ordered by DbColumnNames, so the DataRow and
            // string-array inputs share one parser.
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            // The writer appends one entry per call, mirroring SetFrom, so a record written here
            // and read back restores the same fields.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(SecType)
                .Add(Description)
                .Add(D)
                .Add(Tw)
                .Add(Bf)
                .Add(Tf)
                .Add(K)
                .Add(Ri)
                .Add(Ra)
                .Add(Rt)
                .Add(Nt)
                .Add(Fy)
                .Add(Fy3)
                .Add(SAW_ERW)
                .Add(Ax)
                .Add(Ay)
                .Add(Az)
                .Add(J)
                .Add(I22)
                .Add(I33)
                .Add(I23)
                .Add(JS)
                .Add(JZ)
                .Add(S22)
                .Add(S33)
                .Add(Z22)
                .Add(Z33)
                .Add(WaveDiameter)
                .Add(DisplayDiameter)
                .ToArray();
        }
        public string GetTableName()
        {
            return "SecAISC";
        }
        public string GetInsertStmt()
        {
            // Both statements pair DbColumnNames with ConvertToStrings by position, so they are
            // only as correct as the alignment of the two lists.
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
