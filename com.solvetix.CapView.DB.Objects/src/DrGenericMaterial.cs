/*
 * Persists a GenericMaterial, including its MStrut and Bc parts, as one flat 45-column row of the
 * GenericMaterial table. SetFrom reads the strings in column order: first the top-level fields,
 * then the six MStrut values, then Bc, then ThermalEC. ConvertToStrings writes them back in the
 * same order. The DataRow and SQL methods all go through that array, so the three lists must stay
 * aligned.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GenericMaterial record of the GenericMaterial table.
    /// </summary>
    public class DrGenericMaterial : GenericMaterial, IDrHasName
    {
        /// <summary>
        /// Count: 16 top-level columns and 6 MStrut columns, then 22 for Bc and 1 for ThermalEC,
        /// giving 45. Bc's 22 are a flag, four rigidity triples, three ratio pairs and the three
        /// ARatio columns.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "ColorRep", "YoungsModulus", "PoissonsRatio", "YieldStress", "CompYieldStress", "StrainHM", "WeightDensity", "FluidDensity", "FluidPressure", "FractureStrain", "FraDuctBend", "FraDuctComp", "FractureFlag", "Nrds", "Nrdsax", "StrainSM1", "StrainSM2", "Cyie2Fy", "Cbuk2Cyie", "Tyie2Fy", "Tbuk2Tyie", "CurvatureFlag", "MyRigidityX", "MyRigidityY", "MyRigidityZ", "MyRatioX", "MyRatioY", "MzRigidityX", "MzRigidityY", "MzRigidityZ", "MzRatioX", "MzRatioY", "TRigidityX", "TRigidityY", "TRigidityZ", "TRatioX", "TRatioY", "ARigidityX", "ARigidityY", "ARigidityZ", "ARatioX", "ARatioY", "ARatioZ", "ThermalEC" };

        public DrGenericMaterial() : base() { }
        public DrGenericMaterial(GenericMaterial o) : base(o) { }
        public DrGenericMaterial(DataRow dr) { SetFrom(dr); }
        public DrGenericMaterial(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Stored as an ARGB integer and rebuilt with Color.FromArgb, the inverse of ToArgb in
            // ConvertToStrings.
            ColorRep = Color.FromArgb(r.Int());
            YoungsModulus = r.Dbl();
            PoissonsRatio = r.Dbl();
            YieldStress = r.Dbl();
            CompYieldStress = r.Dbl();
            StrainHM = r.Dbl();
            WeightDensity = r.Dbl();
            FluidDensity = r.Dbl();
            FluidPressure = r.Dbl();
            FractureStrain = r.Dbl();
            FraDuctBend = r.Dbl();
            FraDuctComp = r.Dbl();
            FractureFlag = r.Int();
            Nrds = r.Int();
            Nrdsax = r.Int();
            // These six must be read in the same order as the MStrut Add calls in
            // ConvertToStrings.
            MStrut.StrainSM1 = r.Dbl(); MStrut.StrainSM2 = r.Dbl(); MStrut.Cyie2Fy = r.Dbl(); MStrut.Cbuk2Cyie = r.Dbl(); MStrut.Tyie2Fy = r.Dbl(); MStrut.Tbuk2Tyie = r.Dbl();
            // D3 takes three strings and D2 takes two. ARatio uses D3 to match its X, Y and Z
            // columns, while MyRatio, MzRatio and TRatio use D2 for X and Y only.
            Bc.CurvatureFlag = r.Int(); Bc.MyRigidity = r.D3(); Bc.MyRatio = r.D2(); Bc.MzRigidity = r.D3(); Bc.MzRatio = r.D2(); Bc.TRigidity = r.D3(); Bc.TRatio = r.D2(); Bc.ARigidity = r.D3(); Bc.ARatio = r.D3();
            // Last column; a reader that consumed one value too many or too few above would put a
            // wrong value here.
            ThermalEC = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            // Parses through the string overload, so a DataRow gets the same D2 and D3 grouping.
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
                .Add(ColorRep.ToArgb())
                .Add(YoungsModulus)
                .Add(PoissonsRatio)
                .Add(YieldStress)
                .Add(CompYieldStress)
                .Add(StrainHM)
                .Add(WeightDensity)
                .Add(FluidDensity)
                .Add(FluidPressure)
                .Add(FractureStrain)
                .Add(FraDuctBend)
                .Add(FraDuctComp)
                .Add(FractureFlag)
                .Add(Nrds)
                .Add(Nrdsax)
                .Add(MStrut.StrainSM1).Add(MStrut.StrainSM2).Add(MStrut.Cyie2Fy).Add(MStrut.Cbuk2Cyie).Add(MStrut.Tyie2Fy).Add(MStrut.Tbuk2Tyie)
                .Add(Bc.CurvatureFlag).Add(Bc.MyRigidity).Add(Bc.MyRatio).Add(Bc.MzRigidity).Add(Bc.MzRatio).Add(Bc.TRigidity).Add(Bc.TRatio).Add(Bc.ARigidity).Add(Bc.ARatio)
                .Add(ThermalEC)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GenericMaterial";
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
            // new hides the base member, so only a reference typed as DrGenericMaterial reaches
            // this row comparison.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
