/*
 * Maps a can section of a member between the MemberCan table and the object, and picks the yield
 * stress used in its code checks. The record holds material and stiffener names, the tube size,
 * the length, joint brace percentages, gaps, eccentricity, end releases and code-check settings.
 * SetFrom and ConvertToStrings walk the same 27 columns of DbColumnNames in the same order.
 * Several fields span more than one column: the tube, the JTP brace data, the eccentricity vector
 * and the end releases.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A MemberCan record of the MemberCan table.
    /// </summary>
    public class DrMemberCan : MemberCan, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "MatName", "StiffName", "TubeOD", "TubeWT", "Length", "PercentKBrace2", "KBrace2Name", "PercentKBrace3", "KBrace3Name", "PercentTBrace", "PercentXBrace", "GapTo2ndBrace", "GapTo3rdBrace", "EccentricityX", "EccentricityY", "EccentricityZ", "EndReleaseX", "EndReleaseY", "EndReleaseZ", "EndReleaseRx", "EndReleaseRy", "EndReleaseRz", "IsLocalFy4CC", "Fy4CC", "LcETL", "FatigueCheck" };

        public DrMemberCan() : base() { }
        public DrMemberCan(MemberCan o) : base(o) { }
        public DrMemberCan(DataRow dr) { SetFrom(dr); }
        public DrMemberCan(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Some reads cover several columns: D3 covers EccentricityX, Y and Z, and the
            // EndRelease read covers the six EndRelease columns. Every read must therefore stay in
            // the order of DbColumnNames.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            MatName = r.Str();
            StiffName = r.Str();
            Tube.OutsideDiameter = r.Dbl(); Tube.WallThickness = r.Dbl();
            Length = r.Dbl();
            JTP.PercentKBrace2 = r.Dbl(); JTP.KBrace2Name = r.Str(); JTP.PercentKBrace3 = r.Dbl(); JTP.KBrace3Name = r.Str(); JTP.PercentTBrace = r.Dbl(); JTP.PercentXBrace = r.Dbl();
            GapTo2ndBrace = r.Dbl();
            GapTo3rdBrace = r.Dbl();
            Eccentricity = r.D3();
            // Unlike the other fields, EndRelease is handed to the reader instead of being
            // assigned from the reader's result.
            r.Get(EndRelease);
            IsLocalFy4CC = r.Bool();
            Fy4CC = r.Dbl();
            LcETL = r.Dbl();
            FatigueCheck = r.Int();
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
                .Add(MatName)
                .Add(StiffName)
                .Add(Tube.OutsideDiameter).Add(Tube.WallThickness)
                .Add(Length)
                .Add(JTP.PercentKBrace2).Add(JTP.KBrace2Name).Add(JTP.PercentKBrace3).Add(JTP.KBrace3Name).Add(JTP.PercentTBrace).Add(JTP.PercentXBrace)
                .Add(GapTo2ndBrace)
                .Add(GapTo3rdBrace)
                .Add(Eccentricity)
                .Add(EndRelease)
                .Add(IsLocalFy4CC)
                .Add(Fy4CC)
                .Add(LcETL)
                .Add(FatigueCheck)
                .ToArray();
        }
        public string GetTableName()
        {
            return "MemberCan";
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

        /// <summary>
        /// Yield stress for code checks of a can: its own Fy4CC when local, else the project's
        /// code-check yield stress when given, else that of the can's material (the member's
        /// material when the can names none).
        /// </summary>
        public static double GetCcYieldStress(MemberCan can, string memberMaterialName)
        {
            // A local Fy4CC wins even when it is 0. A null can skips this step, and the later
            // material lookup then uses the member's material.
            if (can != null && can.IsLocalFy4CC) return can.Fy4CC;
            // The project setting defaults to 0 when absent, and any value not above 0 falls
            // through to the material lookup.
            double fy = com.solvetix.UtilG.GS.GetDouble(com.solvetix.CapView.Util.CapPropList.CC_MEMBER_YIELD_STRESS, 0);
            if (fy > 0) return fy;
            // For example, a can that is not local, a project value of 0, an empty can MatName and
            // a member material A give the yield stress of A.
            string mat = can != null && !string.IsNullOrEmpty(can.MatName) ? can.MatName : memberMaterialName;
            DrGenericMaterial m = DbScreen.GenMat.GetMaterial(mat);
            // Returns 0 when no material of that name is found, so callers receive 0 rather than
            // an error.
            return m == null ? 0 : m.YieldStress;
        }
    }
}
