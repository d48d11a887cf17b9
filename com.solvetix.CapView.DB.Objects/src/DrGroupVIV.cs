/*
 * Maps a VIV group's sixteen values to and from the GroupVIV table. SetFrom reads them from a
 * string array, or from a DataRow via DrRecord.ToStrings, in DbColumnNames order with one typed
 * Reader call per column. ConvertToStrings writes them back in the same order, and the DataRow,
 * insert and update members all go through that string array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupVIV record of the GroupVIV table.
    /// </summary>
    public class DrGroupVIV : GroupVIV, IDrHasName
    {
        /// <summary>
        /// Each value's position in this list is its only link to a column, so adding a column
        /// means adding a Reader call in SetFrom and a Writer call in ConvertToStrings at the same
        /// index.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "Algorithm", "OscillatoryLoad", "CorrelationNumber", "StrouhalNumber", "LiftCoefficient", "DragCoefficient", "TimeMotionTrackingBegin", "TimeLockin", "TimeMorisonStop", "DistributionParam", "CutoffAmplitudeRatio", "RandomNumberSeed", "LockinParameter", "PronyMethodNOP", "VIVBinFileName" };

        public DrGroupVIV() : base() { }
        public DrGroupVIV(GroupVIV o) : base(o) { }
        public DrGroupVIV(DataRow dr) { SetFrom(dr); }
        public DrGroupVIV(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Algorithm = r.Int();
            OscillatoryLoad = r.Int();
            CorrelationNumber = r.Int();
            StrouhalNumber = r.Dbl();
            LiftCoefficient = r.Dbl();
            DragCoefficient = r.Dbl();
            TimeMotionTrackingBegin = r.Dbl();
            TimeLockin = r.Dbl();
            TimeMorisonStop = r.Dbl();
            DistributionParam = r.Dbl();
            CutoffAmplitudeRatio = r.Dbl();
            // RandomNumberSeed is the one column read as a long, so its stored value is not
            // limited to the int range of the other integer columns.
            RandomNumberSeed = r.Long();
            LockinParameter = r.Dbl();
            PronyMethodNOP = r.Int();
            VIVBinFileName = r.Str();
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
            // The Writer turns the mixed types into strings, and its order must mirror SetFrom
            // exactly, with Name first and VIVBinFileName last.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Algorithm)
                .Add(OscillatoryLoad)
                .Add(CorrelationNumber)
                .Add(StrouhalNumber)
                .Add(LiftCoefficient)
                .Add(DragCoefficient)
                .Add(TimeMotionTrackingBegin)
                .Add(TimeLockin)
                .Add(TimeMorisonStop)
                .Add(DistributionParam)
                .Add(CutoffAmplitudeRatio)
                .Add(RandomNumberSeed)
                .Add(LockinParameter)
                .Add(PronyMethodNOP)
                .Add(VIVBinFileName)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupVIV";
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
            // Declared new, so this row comparison runs only when the call is made through a
            // DrGroupVIV reference.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
