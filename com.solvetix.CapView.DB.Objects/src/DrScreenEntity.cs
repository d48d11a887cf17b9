/*
 * Saves and restores a screen view as one 52-column row of the ScreenEntity table via DrRecord.
 * The row holds the projection, rotation matrix, scales, reference nodes and members, step sizes,
 * zoom, slice plane, display switches and total rotation. SetFrom reads the fields in
 * DbColumnNames order and fills the rotation matrix in place through SetRotationValues;
 * ConvertToStrings writes them back in the same order.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A saved view of the ScreenEntity table: projection, rotation, scale and slice of the screen.
    /// </summary>
    public class DrScreenEntity : ScreenEntity, IDrHasName
    {
        /// <summary>
        /// R00 to R32 are the rotation matrix in row-major order, four rows of three, followed by
        /// RScale. RelativeX to Z, OffsetX and Y, ZoomOriginX and Y, SliceA to D and TotalRotateX
        /// to Z are vectors taking one column per component.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "ProjectType", "DisplayState", "R00", "R01", "R02", "R10", "R11", "R12", "R20", "R21", "R22", "R30", "R31", "R32", "RScale", "RelativeX", "RelativeY", "RelativeZ", "Scale", "ParallelScale", "Distance", "XRatio", "YRatio", "Thickness", "NodeIName", "NodeJName", "NodeKName", "Member1Name", "Member2Name", "RotationIncrement", "RotationMicroIncrement", "ScaleIncrement", "ShiftIncrement", "ShiftMicroIncrement", "ZoomDistance", "OffsetX", "OffsetY", "ZoomOriginX", "ZoomOriginY", "SliceA", "SliceB", "SliceC", "SliceD", "ShowJointName", "ShowMemberName", "ShowNodalLoads", "ShowMemberDirection", "HiddenLineRemoval", "TotalRotateX", "TotalRotateY", "TotalRotateZ" };

        public DrScreenEntity() : base() { }
        public DrScreenEntity(ScreenEntity o) : base(o) { }
        public DrScreenEntity(DataRow dr) { SetFrom(dr); }
        public DrScreenEntity(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            ProjectType = r.Int();
            DisplayState = r.Int();
            // Must come right after DisplayState: it consumes thirteen fields, R00 to R32 and
            // RScale.
            SetRotationValues(r);
            Relative = r.D3();
            Scale = r.Dbl();
            ParallelScale = r.Dbl();
            Distance = r.Dbl();
            XRatio = r.Dbl();
            YRatio = r.Dbl();
            Thickness = r.Dbl();
            NodeIName = r.Str();
            NodeJName = r.Str();
            NodeKName = r.Str();
            Member1Name = r.Str();
            Member2Name = r.Str();
            RotationIncrement = r.Dbl();
            RotationMicroIncrement = r.Dbl();
            ScaleIncrement = r.Dbl();
            // The shift steps are whole numbers; a stored "2.7" reads as 2.
            ShiftIncrement = r.Int();
            ShiftMicroIncrement = r.Int();
            ZoomDistance = r.Dbl();
            Offset = r.D2();
            ZoomOrigin = r.D2();
            // The slice plane is read as four values, A, B, C, D, in that order.
            Slice = r.D4();
            ShowJointName = r.Bool();
            ShowMemberName = r.Bool();
            ShowNodalLoads = r.Bool();
            ShowMemberDirection = r.Bool();
            HiddenLineRemoval = r.Bool();
            // TotalRotate is the last three columns; a table without them loads TotalRotate as
            // three zeros.
            TotalRotate = r.D3();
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
                .Add(ProjectType)
                .Add(DisplayState)
                .Add(RotationMatrix.Matrix[0,0]).Add(RotationMatrix.Matrix[0,1]).Add(RotationMatrix.Matrix[0,2]).Add(RotationMatrix.Matrix[1,0]).Add(RotationMatrix.Matrix[1,1]).Add(RotationMatrix.Matrix[1,2]).Add(RotationMatrix.Matrix[2,0]).Add(RotationMatrix.Matrix[2,1]).Add(RotationMatrix.Matrix[2,2]).Add(RotationMatrix.Matrix[3,0]).Add(RotationMatrix.Matrix[3,1]).Add(RotationMatrix.Matrix[3,2]).Add(RotationMatrix.Scale)
                .Add(Relative)
                .Add(Scale)
                .Add(ParallelScale)
                .Add(Distance)
                .Add(XRatio)
                .Add(YRatio)
                .Add(Thickness)
                .Add(NodeIName)
                .Add(NodeJName)
                .Add(NodeKName)
                .Add(Member1Name)
                .Add(Member2Name)
                .Add(RotationIncrement)
                .Add(RotationMicroIncrement)
                .Add(ScaleIncrement)
                .Add(ShiftIncrement)
                .Add(ShiftMicroIncrement)
                .Add(ZoomDistance)
                .Add(Offset)
                .Add(ZoomOrigin)
                .Add(Slice)
                .Add(ShowJointName)
                .Add(ShowMemberName)
                .Add(ShowNodalLoads)
                .Add(ShowMemberDirection)
                .Add(HiddenLineRemoval)
                .Add(TotalRotate)
                .ToArray();
        }
        public string GetTableName()
        {
            return "ScreenEntity";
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
            // Every saved setting, the matrix included, must match as text for two views to be
            // equal.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion

        private void SetRotationValues(DrRecord.Reader r)
        {
            // i runs over four rows and j over three columns, twelve values, so the fourth row of
            // the matrix is stored as well as the first three.
            for (int i = 0; i < 4; i++)
            {
                // Writes into the existing RotationMatrix instead of replacing it.
                for (int j = 0; j < 3; j++) RotationMatrix.Matrix[i, j] = r.Dbl();
            }
            RotationMatrix.Scale = r.Dbl();
        }
    }
}
