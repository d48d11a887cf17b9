/*
 * Maps a slip-slide group record to and from the GroupSlipSlide table. SetFrom reads the eleven
 * values in DbColumnNames order from a string array or a DataRow, and ConvertToStrings writes them
 * back in the same order. The row, insert, update and equality members all go through that string
 * form and DrRecord. The column list, the Reader calls and the Writer calls must stay in step,
 * since each value is matched to its column only by position.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupSlipSlide record of the GroupSlipSlide table.
    /// </summary>
    public class DrGroupSlipSlide : GroupSlipSlide, IDrHasName
    {
        /// <summary>
        /// This order fixes where each value sits in every string array the class reads or writes,
        /// and SlideNodes is the one list-valued column.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "OdSlip", "ThSlip", "OdSlide", "ThSlide", "SkR", "SkA", "CFric", "TolA", "KTHO", "SlideNodes" };

        public DrGroupSlipSlide() : base() { }
        public DrGroupSlipSlide(GroupSlipSlide o) : base(o) { }
        public DrGroupSlipSlide(DataRow dr) { SetFrom(dr); }
        public DrGroupSlipSlide(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            OdSlip = r.Dbl();
            ThSlip = r.Dbl();
            OdSlide = r.Dbl();
            ThSlide = r.Dbl();
            SkR = r.Dbl();
            SkA = r.Dbl();
            CFric = r.Dbl();
            TolA = r.Dbl();
            KTHO = r.Int();
            // A new ArrayList is built from the strings Strs returns, so the node list is replaced
            // on each read rather than added to.
            SlideNodes = new System.Collections.ArrayList(r.Strs());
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
                .Add(OdSlip)
                .Add(ThSlip)
                .Add(OdSlide)
                .Add(ThSlide)
                .Add(SkR)
                .Add(SkA)
                .Add(CFric)
                .Add(TolA)
                .Add(KTHO)
                .Add(SlideNodes)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupSlipSlide";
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
