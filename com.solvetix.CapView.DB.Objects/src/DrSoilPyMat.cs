/*
 * Maps a soil p-y material between its SoilPyMat object, a database row and a string array ordered
 * by DbColumnNames. Scalar values are read and written one per column. The point counts nYPoints
 * and nZPoints come before the py and tqz curve columns in that order. When writing, these counts
 * are handed to the writer together with the curves. The DataRow and SQL methods all go through
 * SetFrom and ConvertToStrings.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A SoilPyMat record of the SoilPyMat table.
    /// </summary>
    public class DrSoilPyMat : SoilPyMat, IDrHasName
    {
        /// <summary>
        /// The last two names, py and tqz, are single columns that each hold a whole curve;
        /// everything before them is one scalar per column.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "gamma", "gMod", "betaL", "betaA", "lamdaL", "lamdaA", "sigDefL", "sigDefA", "exponent", "sfy", "sfz", "sfvp", "sfvt", "sfdp", "sfdt", "nYPoints", "nZPoints", "py", "tqz" };

        public DrSoilPyMat() : base() { }
        public DrSoilPyMat(SoilPyMat o) : base(o) { }
        public DrSoilPyMat(DataRow dr) { SetFrom(dr); }
        public DrSoilPyMat(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            gamma = r.Dbl();
            gMod = r.Dbl();
            betaL = r.Dbl();
            betaA = r.Dbl();
            lamdaL = r.Dbl();
            lamdaA = r.Dbl();
            sigDefL = r.Dbl();
            sigDefA = r.Dbl();
            exponent = r.Dbl();
            sfy = r.Dbl();
            sfz = r.Dbl();
            sfvp = r.Dbl();
            sfvt = r.Dbl();
            sfdp = r.Dbl();
            sfdt = r.Dbl();
            // The two counts are read as integers before the curves, so they are already set when
            // py and tqz are read.
            nYPoints = r.Int();
            nZPoints = r.Int();
            // The existing py and tqz objects are passed to the reader rather than assigned, so
            // the values go into the objects the base already holds.
            r.Get(py);
            r.Get(tqz);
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
            // The curves are written with their point counts, nYPoints for py and nZPoints for
            // tqz, so the counts written just before describe the same curves.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(gamma)
                .Add(gMod)
                .Add(betaL)
                .Add(betaA)
                .Add(lamdaL)
                .Add(lamdaA)
                .Add(sigDefL)
                .Add(sigDefA)
                .Add(exponent)
                .Add(sfy)
                .Add(sfz)
                .Add(sfvp)
                .Add(sfvt)
                .Add(sfdp)
                .Add(sfdt)
                .Add(nYPoints)
                .Add(nZPoints)
                .Add(py, nYPoints)
                .Add(tqz, nZPoints)
                .ToArray();
        }
        public string GetTableName()
        {
            return "SoilPyMat";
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
