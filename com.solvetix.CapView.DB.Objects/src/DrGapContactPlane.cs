using System;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GapContactPlane record of the GapContactPlane table.
    /// </summary>
    public class DrGapContactPlane : GapContactPlane, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "Radius", "RefNodeCoordX", "RefNodeCoordY", "RefNodeCoordZ", "VectorNormalX", "VectorNormalY", "VectorNormalZ", "Angle" };

        public DrGapContactPlane() : base() { }

        /// <summary>
        /// The I vector of the plane as the solver input gives it, kept as its Angle: the angle
        /// in degrees from the normal (90 for a vector in the plane).
        /// </summary>
        public Double3D VectorI
        {
            set
            {
                double n = value.Magnitude() * VectorNormal.Magnitude();
                Angle = n == 0 ? 90.0 : Math.Acos(Math.Max(-1, Math.Min(1, value.DotProduct(VectorNormal) / n))) * 180.0 / Math.PI;
            }
        }
        public DrGapContactPlane(GapContactPlane o) : base(o) { }
        public DrGapContactPlane(DataRow dr) { SetFrom(dr); }
        public DrGapContactPlane(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Radius = r.Dbl();
            RefNodeCoord = r.D3();
            VectorNormal = r.D3();
            Angle = r.Dbl();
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
                .Add(Radius)
                .Add(RefNodeCoord)
                .Add(VectorNormal)
                .Add(Angle)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GapContactPlane";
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
