/*
 * Holds a 3D view's display settings (colours, show codes, movement and rotation sensitivity, tube
 * segment count) together with a camera frame kept inside SE. The look vector sits in column 2 of
 * SE.RotationMatrix.Matrix, the right vector in column 0, the up vector negated in column 1 and
 * the eye position in row 3, while SE.Relative holds the pivot and SE.Distance the signed
 * eye-to-pivot distance. Settings are loaded from GS with fallbacks, written to a Properties bag
 * or GS.ProjProp, copied between instances and compared with display tolerance. Camera operations
 * rotate or move one part of the frame, then either re-place the eye around the pivot or
 * re-project the pivot onto the eye's look line. Update re-orthonormalises the frame, and the
 * Direct3D view matrix is built from it.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Microsoft.DirectX;

namespace com.solvetix.CapView.Rendering3D
{
    public class ViewParameters
    {
        /// <summary>
        /// ColorsGradientType
        /// </summary>
        public int ColorsGradientType;

        /// <summary>
        /// The frame accessors below read and write SE.RotationMatrix.Matrix and SE.Relative
        /// directly, so any camera call changes this entity in place.
        /// </summary>
        public ScreenEntity SE = new ScreenEntity();
        /// <summary>
        /// Tube segment count, persisted under TUBE_SEGMENTS with 12 as fallback.
        /// </summary>
        public int NoOfSec = 12;

        /// <summary>
        /// SpeedDelay
        /// </summary>
        public int SpeedDelay;

        /// <summary>
        /// Copied by Set and compared by EqualDisplay, but neither loaded by ReSetDefault nor
        /// written by SetBasic.
        /// </summary>
        public string UnitIndicator = "Ft";

        /// <summary>
        /// ForeColor
        /// </summary>
        public int ForeColor = System.Drawing.Color.DarkTurquoise.ToArgb();

        /// <summary>
        /// BackColor
        /// </summary>
        public int BackColor = System.Drawing.Color.FromArgb(0xFF, 0x4E, 0x81, 0xB3).ToArgb();

        /// <summary>
        /// WaterColor
        /// </summary>
        public int WaterColor = System.Drawing.Color.FromArgb(0x80, 0x80, 0xFF, 0xFF).ToArgb();

        /// <summary>
        /// SeafloorColor
        /// </summary>
        public int SeafloorColor = System.Drawing.Color.FromArgb(0xC0, 0x80, 0x80, 0x80).ToArgb();

        /// <summary>
        /// LightType
        /// </summary>
        public int LightType = 2;

        /// <summary>
        /// LightDirection
        /// </summary>
        public Vector3 LightDirection = new Vector3(-1, -1, -1);
        /// <summary>
        /// Step length at speed code 1; GetMoveSpeed scales it by 5 or 1/5, and SetMoveSpeed can
        /// replace it with a scene-size based value.
        /// </summary>
        public float MoveSpeed = 10F;
        /// <summary>
        /// In radians. Deg2Rad is static, so it is already set when this instance initializer runs
        /// even though it is declared further down.
        /// </summary>
        public double RotateAngle = Deg2Rad * 1;

        /// <summary>
        /// Fixed at 1, so GetCull yields Cull.Clockwise.
        /// </summary>
        public int CullType => 1;

        /// <summary>
        /// Show codes default to 1 and are reloaded from GS by ReSetDefault.
        /// </summary>
        public int AxesShownCode = 1;
        public int SeafloorShownCode = 1;
        public int WaterShownCode = 1;

        public double SectionDimensionMF = 1;

        /// <summary>
        /// Degrees-to-radians factor (pi/180); RotateAngle is kept in radians and persisted in
        /// degrees.
        /// </summary>
        public static double Deg2Rad = 0.017453292519943295;

        /// <summary>
        /// Field initializers have already run here, so the colour and MoveSpeed values above act
        /// as fallbacks when GS holds nothing.
        /// </summary>
        public ViewParameters()
        {
            ReSetDefault();
        }

        /// <summary>
        /// The rotation angle is written back in degrees, so a RotateAngle of Deg2Rad*2 is stored
        /// as 2. UnitIndicator, LightType, LightDirection, ColorsGradientType and SE are not
        /// written.
        /// </summary>
        public void SetBasic(Properties p)
        {
            p.Put(CapRenderPropList.FORE_COLOR, ForeColor);
            p.Put(CapRenderPropList.BACK_COLOR, BackColor);
            p.Put(CapRenderPropList.WATER_SURFACE_COLOR, WaterColor);
            p.Put(CapRenderPropList.SEAFLOOR_COLOR, SeafloorColor);
            p.Put(CapRenderPropList.MOVEMENT_SENSITIVITY, MoveSpeed);
            p.Put(CapRenderPropList.ROTATION_SENSITIVITY, RotateAngle / Deg2Rad);
            p.Put(CapRenderPropList.AXES_DISPLAY, AxesShownCode);
            p.Put(CapRenderPropList.WATER_SURFACE_DISPLAY, WaterShownCode);
            p.Put(CapRenderPropList.SEAFLOOR_DISPLAY, SeafloorShownCode);
            p.Put(CapRenderPropList.SECTION_DIMENSION_MAGNIFICATION_FACTOR, SectionDimensionMF);
            p.Put(CapRenderPropList.ANIMATION_SPEED_DELAY, SpeedDelay);
            p.Put(CapRenderPropList.TUBE_SEGMENTS, NoOfSec);
        }

        /// <summary>
        /// Colours and MoveSpeed fall back to their current field values; rotation, show codes,
        /// section factor, delay and segments fall back to fixed constants.
        /// </summary>
        public void ReSetDefault()
        {
            ForeColor = GS.GetInt(CapRenderPropList.FORE_COLOR, ForeColor);


            BackColor = GS.GetInt(CapRenderPropList.BACK_COLOR, BackColor);

            WaterColor = GS.GetInt(CapRenderPropList.WATER_SURFACE_COLOR, WaterColor);

            SeafloorColor = GS.GetInt(CapRenderPropList.SEAFLOOR_COLOR, SeafloorColor);
            MoveSpeed = (float)GS.GetDouble(CapRenderPropList.MOVEMENT_SENSITIVITY, MoveSpeed);
            // A zero speed would stop movement and a negative one reverse it, so either falls back
            // to 10.
            if (MoveSpeed <= 0) MoveSpeed = 10;

            // The stored value is in degrees; 2 becomes about 0.0349 rad. The cast narrows it to
            // float precision before it is kept as a double.
            RotateAngle = (float)(GS.GetDouble(CapRenderPropList.ROTATION_SENSITIVITY, 1) * Deg2Rad);
            // Zero or negative values reset to one degree.
            if (RotateAngle <= 0) RotateAngle = Deg2Rad * 1;

            AxesShownCode = GS.GetInt(CapRenderPropList.AXES_DISPLAY, 1);

            SectionDimensionMF = GS.GetDouble(CapRenderPropList.SECTION_DIMENSION_MAGNIFICATION_FACTOR, 1);
            SeafloorShownCode = GS.GetInt(CapRenderPropList.SEAFLOOR_DISPLAY, 1);
            WaterShownCode = GS.GetInt(CapRenderPropList.WATER_SURFACE_DISPLAY, 1);
            SpeedDelay = GS.GetInt(CapRenderPropList.ANIMATION_SPEED_DELAY, 0);
            // Only an upper cap of 1000 is applied; no lower bound is enforced.
            if (SpeedDelay > 1000) SpeedDelay = 1000;
            NoOfSec = GS.GetInt(CapRenderPropList.TUBE_SEGMENTS, 12);
        }

        /// <summary>
        /// Field initializers run, but ReSetDefault is not called, so GS is not read; Set then
        /// overwrites the copied fields.
        /// </summary>
        public ViewParameters(ViewParameters vp)
        {
            Set(vp);
        }

        public void SetScreenEntity(ScreenEntity se)
        {
            // Goes through SE.Set, so the SE reference itself is kept.
            SE.Set(se);
        }

        /// <summary>
        /// Reads column 2 of the given entity's matrix rather than this instance's SE.
        /// </summary>
        public Vector3 GetLookVector(ScreenEntity se)
        {
            var rm = se.RotationMatrix;
            return new Vector3((float)rm.Matrix[0, 2], (float)rm.Matrix[1, 2], (float)rm.Matrix[2, 2]);
        }

        /// <summary>
        /// Up is stored negated in column 1, so the sign is flipped back on read.
        /// </summary>
        public Vector3 GetUpVector(ScreenEntity se)
        {
            var rm = se.RotationMatrix;
            return new Vector3(-(float)rm.Matrix[0, 1], -(float)rm.Matrix[1, 1], -(float)rm.Matrix[2, 1]);
        }

        /// <summary>
        /// Negates column 0, so it returns the opposite of GetRightVector for the same entity.
        /// </summary>
        public Vector3 GetSideVector(ScreenEntity se)
        {
            var rm = se.RotationMatrix;
            return new Vector3(-(float)rm.Matrix[0, 0], -(float)rm.Matrix[1, 0], -(float)rm.Matrix[2, 0]);
        }

        /// <summary>
        /// Ties step length to scene size: a largest dimension of 600 gives a step of 10 at speed
        /// code 1.
        /// </summary>
        public void SetMoveSpeed(float maxDimension)
        {
            MoveSpeed = maxDimension / 60F;
        }

        public Microsoft.DirectX.Direct3D.Cull GetCull()
        {
            if (CullType == 2)
                return Microsoft.DirectX.Direct3D.Cull.CounterClockwise;
            if (CullType == 1)
                return Microsoft.DirectX.Direct3D.Cull.Clockwise;
            return Microsoft.DirectX.Direct3D.Cull.None;
        }

        /// <summary>
        /// SE is filled through SE.Set, so this instance keeps its own SE object while taking vp's
        /// frame.
        /// </summary>
        public void Set(ViewParameters vp)
        {
            UnitIndicator = vp.UnitIndicator;
            ForeColor = vp.ForeColor;
            BackColor = vp.BackColor;
            WaterColor = vp.WaterColor;
            SeafloorColor = vp.SeafloorColor;
            LightType = vp.LightType;
            LightDirection = vp.LightDirection;
            MoveSpeed = vp.MoveSpeed;
            RotateAngle = vp.RotateAngle;

            ColorsGradientType = vp.ColorsGradientType;
            AxesShownCode = vp.AxesShownCode;
            SeafloorShownCode = vp.SeafloorShownCode;
            WaterShownCode = vp.WaterShownCode;
            SectionDimensionMF = vp.SectionDimensionMF;

            SpeedDelay = vp.SpeedDelay;
            SE.Set(vp.SE);
            NoOfSec = vp.NoOfSec;
        }

        public void SetPivotCenter(Double3D pc)
        {
            SE.Relative.Set(pc);
        }

        public void SetPivotCenter(Vector3 pc)
        {
            SE.Relative.Set(pc.X, pc.Y, pc.Z);
        }

        /// <summary>
        /// Copies only the camera frame, pivot and eye-to-pivot distance from vp. Colours and
        /// display codes stay as they are.
        /// </summary>
        public void SetOrientation(ViewParameters vp)
        {
            SetEyePositon(vp.GetEyePostion());
            SetLookVector(vp.GetLookVector());
            SetUpVector(vp.GetUpVector());
            SetRightVector(vp.GetRightVector());
            SetPivotCenter(vp.GetPivotCenter());
            SE.Distance = vp.SE.Distance;
        }

        /// <summary>
        /// After copying vp, only the colours and both sensitivities go to GS.ProjProp, rotation
        /// converted to degrees; show codes, section factor, delay and segments are not written
        /// there.
        /// </summary>
        public void SetEntireView(ViewParameters vp)
        {
            Set(vp);

            GS.ProjProp.Put(CapRenderPropList.FORE_COLOR, ForeColor);
            GS.ProjProp.Put(CapRenderPropList.BACK_COLOR, BackColor);
            GS.ProjProp.Put(CapRenderPropList.WATER_SURFACE_COLOR, WaterColor);
            GS.ProjProp.Put(CapRenderPropList.SEAFLOOR_COLOR, SeafloorColor);
            GS.ProjProp.Put(CapRenderPropList.MOVEMENT_SENSITIVITY, MoveSpeed);
            GS.ProjProp.Put(CapRenderPropList.ROTATION_SENSITIVITY, RotateAngle / Deg2Rad);
        }

        /// <summary>
        /// Compares component-wise with the same display tolerance used for scalar fields.
        /// </summary>
        private bool EqualUnderDisplay(Vector3 v1, Vector3 v2)
        {
            return ObjectUtil.EqualUnderDisplay(v1.X, v2.X)
                   && ObjectUtil.EqualUnderDisplay(v1.Y, v2.Y)
                   && ObjectUtil.EqualUnderDisplay(v1.Z, v2.Z);
        }

        /// <summary>
        /// Integer fields compare exactly, floating values and the light direction through
        /// ObjectUtil.EqualUnderDisplay, and the frame through SE.EqualD; the first difference
        /// returns false.
        /// </summary>
        public bool EqualDisplay(ViewParameters vp)
        {
            if (!UnitIndicator.Equals(vp.UnitIndicator)) return false;
            if (ForeColor != vp.ForeColor)
                return false;
            if (BackColor != vp.BackColor)
                return false;
            if (WaterColor != vp.WaterColor)
                return false;
            if (SeafloorColor != vp.SeafloorColor)
                return false;
            if (LightType != vp.LightType)
                return false;
            if (!EqualUnderDisplay(LightDirection, vp.LightDirection))
                return false;

            if (!ObjectUtil.EqualUnderDisplay(MoveSpeed, vp.MoveSpeed)) return false;
            if (!ObjectUtil.EqualUnderDisplay(RotateAngle, vp.RotateAngle)) return false;
            if (ColorsGradientType != vp.ColorsGradientType) return false;
            if (AxesShownCode != vp.AxesShownCode) return false;
            if (SeafloorShownCode != vp.SeafloorShownCode) return false;
            if (WaterShownCode != vp.WaterShownCode) return false;
            if (SpeedDelay != vp.SpeedDelay) return false;
            if (!ObjectUtil.EqualUnderDisplay(SectionDimensionMF, vp.SectionDimensionMF)) return false;
            if (!SE.EqualD(vp.SE)) return false;
            return true;
        }

        /// <summary>
        /// Rebuilds an orthonormal frame from the stored look and up, taking CrossProduct as the
        /// vector cross product: look keeps its direction, right comes from up and look, and up is
        /// recomputed from look and right so it is perpendicular to both. The single-vector
        /// rotations below leave the other vectors stale, and this call brings them back in line.
        /// </summary>
        public void Update()
        {
            var vLookp = GetLookVector();
            vLookp.NormalizeItSelf();
            var vUp = GetUpVector();
            vUp.NormalizeItSelf();
            var v3 = vUp.CrossProduct(vLookp); // has to be the right side
            v3.NormalizeItSelf();
            // Look and right are already unit and perpendicular, so this product needs no
            // normalising.
            vUp = vLookp.CrossProduct(v3);

            SetRightVector(v3);
            SetLookVector(vLookp);
            SetUpVector(vUp);
        }

        /// <summary>
        /// public Method ToTopView
        /// </summary>
        public void SetToTopView(float maxDim, Vector3 cLoc, bool positive)
        {
            // Picks look along +Z or -Z; Update then derives right from this look and the fixed
            // up.
            if (positive == true)
                SetLookVector(new Double3D(0, 0, 1));
            else
                SetLookVector(new Double3D(0, 0, -1));
            SetUpVector(new Double3D(0, 1, 0));
            // Update must run before SetEye, because ResetEyePosition places the eye along the
            // look vector.
            Update();
            SetEye(maxDim, cLoc);
        }

        /// <summary>
        /// public Method ToSideView_x
        /// </summary>
        public void SetToSideViewX(float maxDim, Vector3 cLoc, bool positive)
        {
            if (positive == true)
                SetLookVector(new Double3D(1, 0, 0));
            else
                SetLookVector(new Double3D(-1, 0, 0));
            // Up is +Z so the vertical axis stays upright on screen for side views.
            SetUpVector(new Double3D(0, 0, 1));
            Update();
            SetEye(maxDim, cLoc);
        }

        /// <summary>
        /// public Method ToSideView_y
        /// </summary>
        public void SetToSideViewY(float maxDim, Vector3 cLoc, bool positive)
        {
            // positive selects look (0,-1,0), the opposite sign to SetToSideViewX's positive case.
            if (positive == true)
                SetLookVector(new Double3D(0, -1, 0));
            else
                SetLookVector(new Double3D(0, 1, 0));
            SetUpVector(new Double3D(0, 0, 1));
            Update();
            SetEye(maxDim, cLoc);
        }

        public void SetToSideViewHome(float maxDim, Vector3 cLoc)
        {
            // A fixed oblique look and up; Update normalises them and makes up exactly
            // perpendicular to look.
            SetLookVector(new Double3D(0.353553, -0.85355, 0.382684));
            SetUpVector(new Double3D(-0.14645, 0.353553, 0.92388));

            Update();
            SetEye(maxDim, cLoc);
        }


        /// <summary>
        /// Keeps pivot, orientation and distance, moving only the eye onto the look line through
        /// the pivot.
        /// </summary>
        public void ResetEyePosition()
        {
            var ep = GetEyePosition(SE.Distance, GetLookVector(), GetPivotCenter());
            SetEyePositon(ep);
        }

        /// <summary>
        /// Returns pc - dis2PC*vLk. With distance -150, look (0,0,1) and pivot at the origin the
        /// eye is (0,0,150), so a negative distance puts the eye on the +look side of the pivot.
        /// </summary>
        public static Double3D GetEyePosition(double dis2PC, Double3D vLk, Double3D pc)
        {
            return new Double3D(-dis2PC * vLk.X + pc.X,
                -dis2PC * vLk.Y + pc.Y,
                -dis2PC * vLk.Z + pc.Z);
        }

        /// <summary>
        /// Projects pC onto the line through eP along vLk, taken as unit length, and writes the
        /// signed projection length to distance. Eye (0,0,150), pivot (10,0,0), look (0,0,1): v =
        /// (10,0,-150), distance = -150, new pivot (0,0,0).
        /// </summary>
        public static Double3D GetNewPivot(Double3D eP, Double3D pC, Double3D vLk, ref double distance)
        {
            var v = pC - eP;
            distance = v.X * vLk.X + v.Y * vLk.Y + v.Z * vLk.Z;

            return eP + new Double3D(distance * vLk.X, distance * vLk.Y,
                                     distance * vLk.Z);
        }

        /// <summary>
        /// Passes SE.Distance by ref, so the distance is refreshed in the same step that moves the
        /// pivot.
        /// </summary>
        public void ResetPivotCenter()
        {
            // disance from eye to c. and center is always on vector: look vector,
            // this is also point on Projection plane
            var newC = GetNewPivot(GetEyePostion(), GetPivotCenter(), GetLookVector(), ref SE.Distance);
            SetPivotCenter(newC);
        }

        /// <summary>
        /// Look must already be set. Pivot becomes centerLoc and distance -1.5*DimMax; with DimMax
        /// 100, centre at the origin and look (0,0,1) the eye lands at (0,0,150).
        /// </summary>
        public void SetEye(float DimMax, Vector3 centerLoc)
        {
            SetPivotCenter(centerLoc);
            SE.Distance = -DimMax * 1.5;
            ResetEyePosition();
        }

        /// <summary>
        /// Perspective views are built from the stored vectors; other views defer to SE.
        /// </summary>
        public Matrix GetDirectXMatrix()
        {
            if (SE.IsPerspectiveView()) return GetDirectXMatrixFromPerspectiveViewVectors();

            return SE.GetDirectXMatrixFromOrthorgraphicView();
        }

        /// <summary>
        /// Calls Update first, so the stored frame is re-orthonormalised as a side effect. Columns
        /// hold right, up and look, and row 4 the eye expressed in that frame;
        /// SetPerspectiveVectors reads this layout back.
        /// </summary>
        public Matrix GetDirectXMatrixFromPerspectiveViewVectors()
        {
            var matResult = Matrix.Identity;

            Update();
            var v3 = GetRightVector3();
            var Up = GetUpVector3();
            var Look = GetLookVector3();
            matResult.M11 = v3.X;
            matResult.M12 = Up.X;
            matResult.M13 = Look.X;
            matResult.M14 = 0.0f;
            matResult.M21 = v3.Y;
            matResult.M22 = Up.Y;
            matResult.M23 = Look.Y;
            matResult.M24 = 0.0f;
            matResult.M31 = v3.Z;
            matResult.M32 = Up.Z;
            matResult.M33 = Look.Z;
            matResult.M34 = 0.0f;

            var eye = GetEyePostionVector3();
            // Each translation term is minus the eye's projection on an axis, which sends the eye
            // to the view-space origin.
            matResult.M41 = -Vector3.Dot(eye, v3);
            matResult.M42 = -Vector3.Dot(eye, Up);
            matResult.M43 = -Vector3.Dot(eye, Look);
            matResult.M44 = 1.0f;

            return matResult;
        }

        public Double3D GetEyePostion()
        {
            return new Double3D(SE.RotationMatrix.Matrix[3, 0],
                SE.RotationMatrix.Matrix[3, 1], SE.RotationMatrix.Matrix[3, 2]);
        }

        public Vector3 GetEyePostionVector3()
        {
            return new Vector3((float)SE.RotationMatrix.Matrix[3, 0], (float)SE.RotationMatrix.Matrix[3, 1],
                (float)SE.RotationMatrix.Matrix[3, 2]);
        }

        /// <summary>
        /// Only row 3 changes; pivot and distance stay, so movement methods follow with
        /// ResetPivotCenter.
        /// </summary>
        public void SetEyePositon(Double3D vEye)
        {
            SE.RotationMatrix.Matrix[3, 0] = vEye.X;
            SE.RotationMatrix.Matrix[3, 1] = vEye.Y;
            SE.RotationMatrix.Matrix[3, 2] = vEye.Z;
        }

        public Double3D GetRightVector()
        {
            return new Double3D(SE.RotationMatrix.Matrix[0, 0],
                SE.RotationMatrix.Matrix[1, 0], SE.RotationMatrix.Matrix[2, 0]);
        }

        public Vector3 GetRightVector3()
        {
            return new Vector3((float)SE.RotationMatrix.Matrix[0, 0], (float)SE.RotationMatrix.Matrix[1, 0],
                (float)SE.RotationMatrix.Matrix[2, 0]);
        }

        public void SetRightVector(Double3D vRight)
        {
            SE.RotationMatrix.Matrix[0, 0] = vRight.X;
            SE.RotationMatrix.Matrix[1, 0] = vRight.Y;
            SE.RotationMatrix.Matrix[2, 0] = vRight.Z;
        }

        public Double3D GetUpVector()
        {
            return new Double3D(-SE.RotationMatrix.Matrix[0, 1],
                -SE.RotationMatrix.Matrix[1, 1], -SE.RotationMatrix.Matrix[2, 1]);
        }

        public Vector3 GetUpVector3()
        {
            return new Vector3(-(float)SE.RotationMatrix.Matrix[0, 1], -(float)SE.RotationMatrix.Matrix[1, 1],
                -(float)SE.RotationMatrix.Matrix[2, 1]);
        }

        /// <summary>
        /// Stored negated to match the getters; writing it unnegated would flip up on the next
        /// read.
        /// </summary>
        public void SetUpVector(Double3D vUp)
        {
            SE.RotationMatrix.Matrix[0, 1] = -vUp.X;
            SE.RotationMatrix.Matrix[1, 1] = -vUp.Y;
            SE.RotationMatrix.Matrix[2, 1] = -vUp.Z;
        }

        public Double3D GetLookVector()
        {
            return new Double3D(SE.RotationMatrix.Matrix[0, 2],
                SE.RotationMatrix.Matrix[1, 2], SE.RotationMatrix.Matrix[2, 2]);
        }

        public Vector3 GetLookVector3()
        {
            return new Vector3((float)SE.RotationMatrix.Matrix[0, 2], (float)SE.RotationMatrix.Matrix[1, 2],
                (float)SE.RotationMatrix.Matrix[2, 2]);
        }

        public void SetLookVector(Double3D vLookp)
        {
            SE.RotationMatrix.Matrix[0, 2] = vLookp.X;
            SE.RotationMatrix.Matrix[1, 2] = vLookp.Y;
            SE.RotationMatrix.Matrix[2, 2] = vLookp.Z;
        }

        public void SetLookVector(double x, double y, double z)
        {
            SE.RotationMatrix.Matrix[0, 2] = x;
            SE.RotationMatrix.Matrix[1, 2] = y;
            SE.RotationMatrix.Matrix[2, 2] = z;
        }

        public void SetLookVector3(Vector3 vLook)
        {
            SE.RotationMatrix.Matrix[0, 2] = vLook.X;
            SE.RotationMatrix.Matrix[1, 2] = vLook.Y;
            SE.RotationMatrix.Matrix[2, 2] = vLook.Z;
        }


        public Double3D GetPivotCenter()
        {
            return SE.Relative;
        }

        public Vector3 GetPivotCenter3()
        {
            return new Vector3((float)SE.Relative.X, (float)SE.Relative.Y, (float)SE.Relative.Z);
        }

        /// <summary>
        /// Axes come from the first three columns. The eye is recovered by applying the inverse of
        /// view to its translation row and negating, which undoes the minus eye-dot-axis terms
        /// written when the matrix was built.
        /// </summary>
        public void SetPerspectiveVectors(Matrix view)
        {
            SetRightVector(new Double3D(view.M11, view.M21, view.M31));
            SetUpVector(new Double3D(view.M12, view.M22, view.M32));
            SetLookVector(view.M13, view.M23, view.M33);

            var vEye = new Double3D();
            var mm = Matrix.Invert(view);

            vEye.X = -(mm.M11 * view.M41 + mm.M21 * view.M42 + mm.M31 * view.M43);
            vEye.Y = -(mm.M12 * view.M41 + mm.M22 * view.M42 + mm.M32 * view.M43);
            vEye.Z = -(mm.M13 * view.M41 + mm.M23 * view.M42 + mm.M33 * view.M43);

            SetEyePositon(vEye);
        }

        /// <summary>
        /// Pitch (X) and yaw (Z) accumulate into SE.TotalRotate and take effect through
        /// SE.PerformTotalRotate, while the Y angle rolls the up vector directly and is not added
        /// to TotalRotate.
        /// </summary>
        public void RotatePViewInIncrement1(double radX, double radY, double radZ)
        {
            if (radX != 0)
                SE.TotalRotate.X += radX;

            if (radY != 0)
            {
                RotateRoll(radY);
            }

            if (radZ != 0)
            {
                SE.TotalRotate.Z += radZ;
            }

            SE.PerformTotalRotate();
        }

        /// <summary>
        /// Rotates frame vectors about fixed X, Y and Z axes with MathUtil matrices; each axis
        /// turns only two of the three vectors, and the result is stored without Update.
        /// </summary>
        public void RotatePViewInIncrement2(double radX, double radY, double radZ)
        {
            var vLook = GetLookVector();
            var vRight = GetRightVector();
            var vUp = GetUpVector();

            if (radX != 0)
            {
                var m33x = MathUtil.GetMatrix33Rx(radX);
                vLook = MathUtil.Matrix33ByVector3(m33x, vLook);
                vUp = MathUtil.Matrix33ByVector3(m33x, vUp);
            }

            if (radY != 0)
            {
                var m33x = MathUtil.GetMatrix33Ry(radY);
                vRight = MathUtil.Matrix33ByVector3(m33x, vRight);
                vUp = MathUtil.Matrix33ByVector3(m33x, vUp);
            }

            if (radZ != 0)
            {
                var m33x = MathUtil.GetMatrix33Rz(radZ);
                vLook = MathUtil.Matrix33ByVector3(m33x, vLook);
                vRight = MathUtil.Matrix33ByVector3(m33x, vRight);
            }

            SetLookVector(vLook);
            SetRightVector(vRight);
            SetUpVector(vUp);
        }

        /// <summary>
        /// Rotates first, then moves the eye along an arc of radius SE.Distance.
        /// </summary>
        public void RotatePViewInIncrement(double radX, double radY, double radZ)
        {
            RotatePViewInIncrement1(radX, radY, radZ);
            MovePViewInIncrement(radX, radY, radZ);
        }

        /// <summary>
        /// For an angle t the eye moves -d*sin(t) up (or d*sin(t) right) and d*(1-cos(t)) forward;
        /// d = -150 and t = pi/2 give up 150 and forward -150. d is read once, so the Z step uses
        /// the distance from before the X step even though each move refreshes SE.Distance. radY
        /// causes no move.
        /// </summary>
        public void MovePViewInIncrement(double radX, double radY, double radZ)
        {
            var d = SE.Distance;
            if (radX != 0)
            {
                EyeMoveUp((float)(-d * System.Math.Sin(radX)));
                EyeMoveForward((float)(d * (1 - System.Math.Cos(radX))));
            }

            if (radZ != 0)
            {
                EyeMoveRight((float)(d * System.Math.Sin(radZ)));
                EyeMoveForward((float)(d * (1 - System.Math.Cos(radZ))));
            }
        }

        /// <summary>
        /// Each non-zero angle turns one vector and adds to SE.TotalRotate; the eye is then
        /// re-placed around the unchanged pivot.
        /// </summary>
        public void RotatePViewInIncrement0(double radX, double radY, double radZ)
        {
            if (radX != 0)
            {
                RotatePitch(radX);
                SE.TotalRotate.X += radX;
            }

            if (radY != 0)
            {
                RotateRoll(radY);
                SE.TotalRotate.Y += radY;
            }

            if (radZ != 0)
            {
                RotateYaw(radZ);
                SE.TotalRotate.Z += radZ;
            }

            ResetEyePosition();
        }

        /// <summary>
        /// Clockwise passes false, so GetRotateAngleIncrement returns the negated increment.
        /// </summary>
        public void RotateUpClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(false, speedCode);
            RotateUpAxis(rad);
        }

        public void RotateUpCounterClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(true, speedCode);
            RotateUpAxis(rad);
        }

        /// <summary>
        /// Turns look, then re-places the eye so it stays SE.Distance from the unchanged pivot.
        /// </summary>
        public void RotateUpAxis(double rad)
        {
            RotateYaw(rad);
            ResetEyePosition();
        }

        /// <summary>
        /// Blends look toward -right; at rad = pi/2 look becomes -right. Length stays 1 when look
        /// and right are unit and perpendicular. Only look is written, so right stays stale until
        /// Update.
        /// </summary>
        public void RotateYaw(double rad)
        {
            var cos = System.Math.Cos(rad);
            var sin = System.Math.Sin(rad);

            var vLook = GetLookVector3();
            var vR = GetRightVector3();

            vLook = vLook * (float)cos - vR * (float)sin;

            SetLookVector3(vLook);
        }

        public void RotateRightCounterClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(true, speedCode);
            RotateRightAxis(rad);
        }

        public void RotateRightClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(false, speedCode);
            RotateRightAxis(rad);
        }

        public void RotateRightAxis(double rad)
        {
            RotatePitch(rad);
            ResetEyePosition();
        }

        /// <summary>
        /// Blends look toward up; at rad = pi/2 look becomes up. Up itself is not written and is
        /// corrected by the next Update.
        /// </summary>
        public void RotatePitch(double rad)
        {
            var cos = System.Math.Cos(rad);
            var sin = System.Math.Sin(rad);

            var vLook = GetLookVector3();
            var vUp = GetUpVector3();

            vLook = vLook * (float)cos + vUp * (float)sin;

            SetLookVector3(vLook);
        }

        public void RotateOutOfScreenClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(false, speedCode);
            RotateOutOfScreenAxis(rad);
        }

        public void RotateOutOfScreenCounterClockWise(int speedCode)
        {
            var rad = GetRotateAngleIncrement(true, speedCode);
            RotateOutOfScreenAxis(rad);
        }

        /// <summary>
        /// Magnitude comes from SE for the speed code; the flag only sets the sign.
        /// </summary>
        private double GetRotateAngleIncrement(bool positive, int speedCode)
        {
            var rad = SE.GetRotationIncrementInRad(speedCode);
            if (positive == true) return rad;

            return -rad;
        }

        public void RotateOutOfScreenAxis(double rad)
        {
            RotateRoll(rad);
            ResetEyePosition();
        }

        /// <summary>
        /// Turns up toward -right; right is left for Update to rebuild from the new up and look.
        /// </summary>
        private void RotateRoll(double rad)
        {
            var cos = System.Math.Cos(rad);
            var sin = System.Math.Sin(rad);

            var vRight = GetRightVector();
            var vUp = GetUpVector();

            vUp = vUp * cos - vRight * sin;
            SetUpVector(vUp);
        }

        /// <summary>
        /// Roll is applied with the angle negated. Order matters because pitch reads the look
        /// vector already turned by yaw.
        /// </summary>
        public void RotationYawPitchRoll(double radYaw, double radPitch, double radRoll)
        {
            if (radYaw != 0) RotateYaw(radYaw);

            if (radPitch != 0) RotatePitch(radPitch);

            if (radRoll != 0) RotateRoll(-radRoll);

            ResetEyePosition();
        }

        /// <summary>
        /// Code 0 gives x5, 1 gives x1, 2 gives /5, and any other code x5; with MoveSpeed 10 that
        /// is 50, 10, 2.
        /// </summary>
        public float GetMoveSpeed(int speedCode)
        {
            switch (speedCode)
            {
                case 0:
                    return MoveSpeed * 5;
                case 1:
                    return MoveSpeed;
                case 2:
                    return MoveSpeed / 5;
                default:
                    return MoveSpeed * 5;
            }
        }

        /// <summary>
        /// A micro step uses MoveSpeed as is; otherwise it is multiplied by 5.
        /// </summary>
        public float GetMoveSpeed(bool microIncrement)
        {
            var speed = MoveSpeed;
            if (microIncrement == false)
                speed *= 5;

            return speed;
        }

        public void EyeMoveForward(int speedCode)
        {
            var speed = GetMoveSpeed(speedCode);
            EyeMoveForward(speed);
        }

        /// <summary>
        /// Moves the eye against the look vector, then re-projects the pivot, which changes
        /// SE.Distance. Eye (0,0,150), look (0,0,1), ms 10: eye (0,0,140), distance -140.
        /// </summary>
        public void EyeMoveForward(float ms)
        {
            var vLook = GetLookVector();
            var vp = GetEyePostion();
            vp -= vLook * ms;

            SetEyePositon(vp);
            ResetPivotCenter();
        }

        /// <summary>
        /// Backward is forward with the speed negated.
        /// </summary>
        public void EyeMoveBackward(int speedCode)
        {
            var speed = GetMoveSpeed(speedCode);
            EyeMoveForward(-speed);
        }

        /// <summary>
        /// Maps a zoom scale to a signed step: MoveSpeed*(scale-1)*20. With MoveSpeed 10, scale
        /// 1.05 gives 10 and 0.95 gives -10, a backward move.
        /// </summary>
        public float GetMoveSpeedByMouse(double scaleIncrement)
        {
            return GetMoveSpeed(true) * ((((float)scaleIncrement) - 1) * 20);
        }

        /// <summary>
        /// Equals MoveSpeed*delta/20; 40 pixels at MoveSpeed 10 give 20.
        /// </summary>
        public float GetMoveSpeedByMousePixels(float delta)
        {
            return GetMoveSpeed(true) * (delta / 10 * 0.5F);
        }

        public void EyeMoveForwardByMouse(double scaleIncrement)
        {
            var speed = GetMoveSpeedByMouse(scaleIncrement);
            EyeMoveForward(speed);
        }

        public void EyeMoveDown(int speedCode)
        {
            var speed = GetMoveSpeed(speedCode);
            EyeMoveUp(-speed);
        }

        public void EyeMoveUp(int speedCode)
        {
            var speed = GetMoveSpeed(speedCode);
            EyeMoveUp(speed);
        }

        /// <summary>
        /// When up is perpendicular to look, re-projection shifts the pivot by the same offset, so
        /// SE.Distance is unchanged.
        /// </summary>
        public void EyeMoveUp(float ms)
        {
            var vUp = GetUpVector();
            var vp = GetEyePostion();
            vp += vUp * ms;

            SetEyePositon(vp);
            ResetPivotCenter();
        }

        public void EyeMoveRight(int speedCode)
        {
            var speed = GetMoveSpeed(speedCode);
            EyeMoveRight(speed);
        }

        /// <summary>
        /// Same as EyeMoveUp along the right vector; the pivot follows the eye sideways.
        /// </summary>
        public void EyeMoveRight(float ms)
        {
            var vr = GetRightVector();
            var vp = GetEyePostion();
            vp += vr * ms;

            SetEyePositon(vp);
            ResetPivotCenter();
        }

        public void EyeMoveLeft(int speedCode)
        {
            // Left is right with the speed negated.
            var speed = GetMoveSpeed(speedCode);
            EyeMoveRight(-speed);
        }
    }
}
