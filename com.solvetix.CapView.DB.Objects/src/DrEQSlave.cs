/*
 * Maps an EQSlave to and from the EQSlave table. SetFrom turns a row or a string array into
 * fields, and ConvertToStrings turns the fields back into strings for DataRow writes and for the
 * INSERT and UPDATE text. Every path runs through the same ordered string array, so DbColumnNames,
 * SetFrom and ConvertToStrings must list the fields in one order.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A EQSlave record of the EQSlave table.
    /// </summary>
    public class DrEQSlave : EQSlave, IDrHasName
    {
        /// <summary>
        /// Ten columns: the three names, six IsSlaved flags and IsRigidBodyType. The position of
        /// each name is the index of its value in the string arrays.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "SlavedNodeName", "MasterNodeName", "IsSlavedX", "IsSlavedY", "IsSlavedZ", "IsSlavedRx", "IsSlavedRy", "IsSlavedRz", "IsRigidBodyType" };

        public DrEQSlave() : base() { }
        public DrEQSlave(EQSlave o) : base(o) { }
        public DrEQSlave(DataRow dr) { SetFrom(dr); }
        public DrEQSlave(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            SlavedNodeName = r.Str();
            MasterNodeName = r.Str();
            // Takes the six IsSlavedX to IsSlavedRz values in one call, so the reader must advance
            // by exactly six for IsRigidBodyType to land on the last column.
            r.Get(IsSlaved);
            IsRigidBodyType = r.Bool();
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
                .Add(SlavedNodeName)
                .Add(MasterNodeName)
                .Add(IsSlaved)
                .Add(IsRigidBodyType)
                .ToArray();
        }
        public string GetTableName()
        {
            return "EQSlave";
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
