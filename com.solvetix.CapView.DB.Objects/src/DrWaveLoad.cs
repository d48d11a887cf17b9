/*
 * Maps a wave-load case between its WaveLoad object, a database row and a string array ordered by
 * DbColumnNames. Each value takes one column. SetFrom reads through a DrRecord.Reader and
 * ConvertToStrings writes through a DrRecord.Writer in the same order. The DataRow, INSERT and
 * UPDATE methods are built on those two.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A WaveLoad record of the WaveLoad table.
    /// </summary>
    public class DrWaveLoad : WaveLoad, IDrHasName
    {
        /// <summary>
        /// Nine columns, read and written in this order; Id is stored under EntityId.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "WaveType", "IsCurrentCombined", "UseLargeDisp", "UseRelVelocity", "UseVarAddedMass", "RampTime", "KinematicSF" };

        public DrWaveLoad() : base() { }
        public DrWaveLoad(WaveLoad o) : base(o) { }
        public DrWaveLoad(DataRow dr) { SetFrom(dr); }
        public DrWaveLoad(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Id is read as a long from the EntityId column, and WaveType follows as an integer.
            Id = r.Long();
            WaveType = r.Int();
            // The four option columns are read as booleans, followed by RampTime and KinematicSF
            // as doubles.
            IsCurrentCombined = r.Bool();
            UseLargeDisp = r.Bool();
            UseRelVelocity = r.Bool();
            UseVarAddedMass = r.Bool();
            RampTime = r.Dbl();
            KinematicSF = r.Dbl();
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
            // The order here must match SetFrom and DbColumnNames position by position, or values
            // land in the wrong columns.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(WaveType)
                .Add(IsCurrentCombined)
                .Add(UseLargeDisp)
                .Add(UseRelVelocity)
                .Add(UseVarAddedMass)
                .Add(RampTime)
                .Add(KinematicSF)
                .ToArray();
        }
        public string GetTableName()
        {
            return "WaveLoad";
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
