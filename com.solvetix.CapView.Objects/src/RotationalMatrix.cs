/*
 * Keeps a 4-by-3 transform. Rows 0 to 2 hold the rotation part and row 3 holds the translation,
 * and points are converted as a row vector times the matrix. The transform is built from defaults,
 * explicit entries, a DirectX matrix, two axis vectors or a plane's coefficients. It is changed in
 * place by fixed-step or arbitrary-angle rotations and by Translate. The fixed-step rotations
 * share rotationIncrement, CosRI and SinRI, which the RotationIncrement setter keeps consistent.
 * GetScreenToRight and GetScreenToUp read columns 0 and 1 to report which axis runs along each
 * screen direction.
 */
using System;
using System.Linq;
using Microsoft.DirectX ;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects 
{
    ///<summary> This may be something more general in Solvetix</summary>
    public class RotationalMatrix : com.solvetix.Objects.CapObject
    {
        /// <summary>
        /// Axis codes returned by GetScreenToRight and GetScreenToUp. The magnitude picks X, Y or Z
        /// (1, 2, 3) and the sign picks the direction along it.
        /// </summary>
        public const int PX = 1;
        public const int PY = 2;
        public const int PZ = 3;
        public const int NX = -1;
        public const int NY = -2;
        public const int NZ = -3;
    
        /// <summary>
        /// Arguments go in the column-by-column order of the twelve-value constructor, so every
        /// entry lands in its own place. Scale and the rotation step are not passed, so they take
        /// their initial values of 1 and 18 degrees.
        /// </summary>
        public RotationalMatrix Clone()
        {
            return new RotationalMatrix(Matrix[0,0], Matrix[1,0], Matrix[2,0],  Matrix[3,0],   Matrix[0,1], Matrix[1,1], Matrix[2,1], Matrix[3,1],   Matrix[0,2], Matrix[1,2], Matrix[2,2], Matrix[3,2]);
        }
        /// <summary>
        /// Rotation angle increment for rotaions around X, Y and Z. This is in Radians
        /// </summary>
        double rotationIncrement = 18.0 / 180.0 * System.Math.PI;
        /// <summary>
        /// CosRI and SinRI cache the cosine and sine of the negated step, so the fixed-step
        /// rotations need no trigonometry per call.
        /// </summary>
        double CosRI = System.Math.Cos(-18.0 / 180.0 * System.Math.PI); // minus sign is because counter=clock wise is possitive but in the geometry is negitive
        double SinRI = System.Math.Sin(-18.0 / 180.0 * System.Math.PI); // minus sign is because counter=clock wise is possitive but in the geometry is negitive

        /// <summary>
        /// Multiply degrees by this to get radians; divide radians by it to get degrees.
        /// </summary>
        public const double Degree2Radian = System.Math.PI / 180.0;

        public double RotationIncrement
        {
            get
            {
                // The step is stored in radians and reported in degrees.
                return rotationIncrement / Degree2Radian ;
            }
            set
            {
                // Setting 90 gives rotationIncrement = pi/2, CosRI about 0 and SinRI = -1. The
                // cached pair is refreshed here so the step rotations use the new angle at once.
                rotationIncrement = Degree2Radian * value;
                CosRI = System.Math.Cos(-rotationIncrement);
                SinRI = System.Math.Sin(-rotationIncrement);
            }
        }

        /// <summary>
        /// The Translation and Rotation...  R | 0 
        ///                                  T | 1
        /// Why the rotation of Y is minus ???
        ///  we will read this to preserver the information from "." files...
        ///  it should be fine....
        /// </summary>
        public double[,] Matrix = new double[4, 3];  

        /// <summary>
        /// The unit scale of the 3D model related to the 3D world
        /// </summary>
        public double Scale = 1;

        public RotationalMatrix()
        {
            SetDefaults();
        }

        public RotationalMatrix(Microsoft.DirectX.Matrix m)
        {
            Set(m);
        }

        public void Set(Microsoft.DirectX.Matrix m)
        {
            // The three rotation rows take the DirectX entries with the second column negated. Row
            // 3 is copied without negation, and the DirectX fourth column is dropped.
            Matrix[0, 0] = m.M11;
            Matrix[0, 1] = -m.M12;
            Matrix[0, 2] = m.M13;

            Matrix[1, 0] = m.M21;
            Matrix[1, 1] = -m.M22;
            Matrix[1, 2] = m.M23;

            Matrix[2, 0] = m.M31;
            Matrix[2, 1] = -m.M32;
            Matrix[2, 2] = m.M33;

            Matrix[3, 0] = m.M41;
            Matrix[3, 1] = m.M42;
            Matrix[3, 2] = m.M43;


        }

        public Microsoft.DirectX.Matrix GetDirectXMatrix()
        {
            Microsoft.DirectX.Matrix m;

            m = new Microsoft.DirectX.Matrix();

            // Mirror of Set(Matrix): the same second-column entries are negated back. Set followed
            // by this call therefore returns the original twelve entries, rounded to float.
            m.M11 = (float)Matrix[0, 0] ;
            m.M12 = (float) - Matrix[0, 1];
            m.M13 = (float)Matrix[0, 2];

            m.M21 = (float) Matrix[1, 0];
            m.M22 = (float) - Matrix[1, 1];
            m.M23 = (float)Matrix[1, 2];

            m.M31 = (float)Matrix[2, 0];
            m.M32 = (float) - Matrix[2, 1];
            m.M33 = (float)Matrix[2, 2];

            m.M41 = (float)Matrix[3, 0];
            m.M42 = (float)Matrix[3, 1];
            m.M43 = (float)Matrix[3, 2];

            return m;
        }

        public void SetNoRotation()
        {
            // Only the rotation rows are reset to identity, and the translation in row 3 is kept.
            // Unlike SetDefaults, Matrix[1,1] stays +1 here.
            Matrix[0, 0] = 1;
            Matrix[0, 1] = 0;
            Matrix[0, 2] = 0;

            Matrix[1, 0] = 0;
            Matrix[1, 1] = 1;
            Matrix[1, 2] = 0;

            Matrix[2, 0] = 0;
            Matrix[2, 1] = 0;
            Matrix[2, 2] = 1;
        }

        public Microsoft.DirectX.Matrix GetNoRotationMatrix()
        {
            Microsoft.DirectX.Matrix m;

            m = new Microsoft.DirectX.Matrix();

            // Builds an identity rotation with the current translation and leaves this object
            // unchanged.
            m.M11 = (float)1;
            m.M12 = (float) 0;
            m.M13 = (float)0;

            m.M21 = (float)0;
            m.M22 = (float)1;
            m.M23 = (float)0;

            m.M31 = (float)0;
            m.M32 = (float)0;
            m.M33 = (float)1;

            m.M41 = (float)Matrix[3, 0];
            m.M42 = (float)Matrix[3, 1];
            m.M43 = (float)Matrix[3, 2];

            return m;
        }

        public RotationalMatrix(double rotationMatrix00, double rotationMatrix10, double rotationMatrix20, double rotationMatrix30,
            double rotationMatrix01, double rotationMatrix11, double rotationMatrix21, double rotationMatrix31,
            double rotationMatrix02, double rotationMatrix12, double rotationMatrix22, double rotationMatrix32)
        {

            // Parameter names give row then column, and the arguments arrive column by column,
            // which is the order Clone uses.
            Matrix[0, 0] = rotationMatrix00;
            Matrix[1, 0] = rotationMatrix10;
            Matrix[2, 0] = rotationMatrix20;
            Matrix[3, 0] = rotationMatrix30;
            Matrix[0, 1] = rotationMatrix01;
            Matrix[1, 1] = rotationMatrix11;
            Matrix[2, 1] = rotationMatrix21;
            Matrix[3, 1] = rotationMatrix31;
            Matrix[0, 2] = rotationMatrix02;
            Matrix[1, 2] = rotationMatrix12;
            Matrix[2, 2] = rotationMatrix22;
            Matrix[3, 2] = rotationMatrix32;

        }

        public RotationalMatrix(object rotationMatrix00, object rotationMatrix10, object rotationMatrix20, object rotationMatrix30,
            object rotationMatrix01, object rotationMatrix11, object rotationMatrix21, object rotationMatrix31,
            object rotationMatrix02, object rotationMatrix12, object rotationMatrix22, object rotationMatrix32)
        {

            this.Matrix[0, 0] = ObjectUtil.ToDouble(rotationMatrix00);
            this.Matrix[1, 0] = ObjectUtil.ToDouble(rotationMatrix10);
            this.Matrix[2, 0] = ObjectUtil.ToDouble(rotationMatrix20);
            this.Matrix[3, 0] = ObjectUtil.ToDouble(rotationMatrix30);
            this.Matrix[0, 1] = ObjectUtil.ToDouble(rotationMatrix01);
            this.Matrix[1, 1] = ObjectUtil.ToDouble(rotationMatrix11);
            this.Matrix[2, 1] = ObjectUtil.ToDouble(rotationMatrix21);
            this.Matrix[3, 1] = ObjectUtil.ToDouble(rotationMatrix31);
            this.Matrix[0, 2] = ObjectUtil.ToDouble(rotationMatrix02);
            this.Matrix[1, 2] = ObjectUtil.ToDouble(rotationMatrix12);
            this.Matrix[2, 2] = ObjectUtil.ToDouble(rotationMatrix22);
            this.Matrix[3, 2] = ObjectUtil.ToDouble(rotationMatrix32);

        }

        public RotationalMatrix(double incrementInDegree)
        {
            RotationIncrement = incrementInDegree * Degree2Radian ;
            // These lines leave rotationIncrement at incrementInDegree converted once to radians,
            // with CosRI and SinRI taken from that value. SetDefaults then resets the matrix
            // entries but not the step.
            this.rotationIncrement = incrementInDegree * Degree2Radian;
            CosRI = System.Math.Cos(-rotationIncrement);
            SinRI = System.Math.Sin(-rotationIncrement);
            SetDefaults();
        }

        public void Set(RotationalMatrix rm)
        {
            // rotationIncrement, CosRI and SinRI are assigned directly after the property, so they
            // end up exactly as in rm.
            this.RotationIncrement = rm.RotationIncrement; 
            this.rotationIncrement = rm.rotationIncrement;
            this.CosRI = rm.CosRI;
            this.SinRI = rm.SinRI;
            this.Scale = rm.Scale ;
            this.rotationIncrement = rm.rotationIncrement;
            // All twelve entries are copied one by one, so the two objects share no array.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    this.Matrix[i, j] = rm.Matrix[i, j];
                }
            }
        }

        public void SetDefaults()
        {
            double SCALE = 1;
            // Each row is zeroed first, then rows 0 to 2 get SCALE on the diagonal. Row 3, the
            // translation, stays zero.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Matrix[i, j] = 0;
                }

                if (i == 3)
                {
                    continue;
                }

                Matrix[i, i] = SCALE;  //  This is used to scale the Model to the correct Size...
            }

            // The result is the diagonal 1, -1, 1, so Transform(1, 2, 3) gives (1, -2, 3). Scale
            // is not changed here.
            Matrix[1, 1] = -SCALE; // Because the Z axis is point downwards...
        }


        public bool EqualD(RotationalMatrix r) // different from .Equal()
        {
            // Scale and all twelve entries must match through CapObject.EqualD. The rotation step,
            // CosRI and SinRI are not compared.
            if (CapObject.EqualD(this.Scale, r.Scale) == false)
            {
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (CapObject.EqualD(this.Matrix[i, j], r.Matrix[i, j]) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Transform coordinate from World Coordinate (inputs into this function) into 3D coordinate
        /// </summary>
        /// <param name="loc"></param>
        /// <returns></returns>
        public double[] Transform(Double3D loc)
        {
            // The fourth component 1.0 makes Transform add row 3, the translation, to the rotated
            // point.
            return Transform(new double[] { loc.X, loc.Y, loc.Z, 1.0 });
        }

        public void ResetLHR(Double3D center, Double3D right, Double3D up)
        {
            // v1 is normalized here, but v3 is used as given. The two-argument overload receives
            // v1 and the result of v1.CrossProductUnit(v3).
            Double3D v1 = right - center;  v1.NormalizeItSelf();
            Double3D v3 = up - center;
            Double3D v2 = v1.CrossProductUnit(v3);

            ResetLHR(v1, v2);
        }

        public void ResetLHR(Double3D v1, Double3D v3)
        {
            // v1 becomes column 0, this cross product becomes column 1 and v3 becomes column 2.
            // Row 3 is not touched, and nothing is normalized in this overload.
            Double3D v2 = v1.CrossProductUnit(v3);

            Matrix[0, 0] = v1.X;
            Matrix[1, 0] = v1.Y;
            Matrix[2, 0] = v1.Z;

            Matrix[0, 1] = v2.X;
            Matrix[1, 1] = v2.Y;
            Matrix[2, 1] = v2.Z;

            Matrix[0, 2] = v3.X;
            Matrix[1, 2] = v3.Y;
            Matrix[2, 2] = v3.Z;
        }

        /// <summary>
        /// Reset to a cut slice based on the slice eq... 
        /// </summary>
        /// <param name="slice">Basically the Explore Node</param>
        public void Reset(Double4D slice)
        {
            // Only A, B and C of the slice are read, and row 3 is left as it was. Column 2 is
            // always (A, B, C).
            double SCALE = 1.0;

            // d is the length of the (B, C) part. When d is near zero the normal lies along X and
            // the general formulas would divide by zero, so the fixed branch below is used.
            double d = System.Math.Sqrt(slice.B * slice.B + slice.C * slice.C);

            if (System.Math.Abs(d) < 1e-7)
            {
                // For A = 1, B = C = 0 this gives columns (0, 0, -1), (0, 1, 0) and (1, 0, 0)
                // before the sign flip at the end.
                Matrix[0, 0] = 0;
                Matrix[1, 0] = 0;
                Matrix[2, 0] = -slice.A * SCALE;

                Matrix[0, 1] = 0;
                Matrix[1, 1] = SCALE;
                Matrix[2, 1] = 0;

                Matrix[0, 2] = slice.A * SCALE;
                Matrix[1, 2] = 0;
                Matrix[2, 2] = 0;
            }
            else
            {


                // When (A, B, C) has length 1, these columns are mutually perpendicular unit
                // vectors before the sign flip. For A = 0, B = 0, C = 1 they form the identity,
                // and the flip then yields the same orientation as SetDefaults.
                Matrix[0, 0] = d * SCALE;
                Matrix[1, 0] = -slice.A * slice.B / d * SCALE;
                Matrix[2, 0] = -slice.A * slice.C / d * SCALE;

                Matrix[0, 1] = 0;
                Matrix[1, 1] = slice.C / d * SCALE;
                Matrix[2, 1] = -slice.B / d * SCALE;

                Matrix[0, 2] = slice.A * SCALE;
                Matrix[1, 2] = slice.B * SCALE;
                Matrix[2, 2] = slice.C * SCALE;
            }
            // Negating Matrix[1,1] matches the -1 that SetDefaults places at the same entry.
            Matrix[1, 1] = -Matrix[1, 1]; // The Z axis is pointing downwards???
        }

        /// <summary>
        /// Transfrom coordiates from World Coorindate into RotationMatrix 3D coordiates
        /// </summary>
        /// <param name="v1"></param>
        /// <returns></returns>
        public double[] Transform(double[] v1)
        {
            // Each output component j is the sum over the four inputs of v1[i] times Matrix[i, j].
            // The input needs at least four values, and the fourth one weights the translation
            // row.
            double[] v = new double[3];
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    v[j] += v1[i] * Matrix[i, j];
                }
            }

            return v;
        }

        public int GetScreenToRight()
        {
            // Column 0 holds how much each input axis contributes to the first output coordinate.
            // The axis with the largest absolute entry wins, and its sign chooses the code.
            // Because the comparisons are strict, ties go to Y over X and to Z over both. For
            // example, (0.6, -0.8, 0) returns NY, and the default matrix returns PX.
            int Dir = PX;
            double x = System.Math.Abs(Matrix[0, 0]);
            double y = System.Math.Abs(Matrix[1, 0]);
            double z = System.Math.Abs(Matrix[2, 0]);

            if (x > y)
            {
                if (x > z)
                {
                    if (Matrix[0, 0] > 0)
                    {
                        Dir = PX;
                    }
                    else
                    {
                        Dir = NX;
                    }
                }
                else
                {
                    if (Matrix[2, 0] > 0)
                    {
                        Dir = PZ;
                    }
                    else
                    {
                        Dir = NZ;
                    }
                }
            }
            else
            {
                if (y > z)
                {
                    if (Matrix[1, 0] > 0)
                    {
                        Dir = PY;
                    }
                    else
                    {
                        Dir = NY;
                    }
                }
                else
                {
                    if (Matrix[2, 0] > 0)
                    {
                        Dir = PZ;
                    }
                    else
                    {
                        Dir = NZ;
                    }
                }
            }

            return Dir;
        }

        // Notice the 1.02 or 1.01
        // if Y and Z are equal, prefer Z because Z is in color map??? how did this help???
        public int GetScreenToUp()
        {
            // Column 1 is read the same way, but X is weighted by 1.02 and Z by 1.01, so near-ties
            // prefer X, then Z, over Y. Here a positive entry gives the negative code. The default
            // column (0, -1, 0) returns PY.
            int Dir = PX;
            double x = System.Math.Abs(Matrix[0, 1] * 1.02);
            double y = System.Math.Abs(Matrix[1, 1]);
            double z = System.Math.Abs(Matrix[2, 1] * 1.01);

            if (x > y)
            {
                if (x > z)
                {
                    if (Matrix[0, 1] > 0)
                    {
                        Dir = NX;
                    }
                    else
                    {
                        Dir = PX;
                    }
                }
                else
                {
                    if (Matrix[2, 1] > 0)
                    {
                        Dir = NZ;
                    }
                    else
                    {
                        Dir = PZ;
                    }
                }
            }
            else
            {
                if (y > z)
                {
                    if (Matrix[1, 1] > 0)
                    {
                        Dir = NY;
                    }
                    else
                    {
                        Dir = PY;
                    }
                }
                else
                {
                    if (Matrix[2, 1] > 0)
                    {
                        Dir = NZ;
                    }
                    else
                    {
                        Dir = PZ;
                    }
                }
            }

            return Dir;
        }

        public void Translate(double dx, double dy, double dz)
        {
            double scale;
            // Offsets are divided by Scale before being added to row 3, and a Scale within 1e-7 of
            // zero is treated as 1. With Scale = 2, Translate(10, 0, 0) adds 5 to Matrix[3,0].
            if (System.Math.Abs(Scale) < 1e-7)
            {
                scale = 1;
            }
            else
            {
                scale = 1 / Scale;
            }
            Matrix[3, 0] += dx * scale;
            Matrix[3, 1] += dy * scale;
            Matrix[3, 2] += dz * scale;
        }

        /// <summary>
        /// Rotate as the direction of X axis point to X axis
        /// </summary>
        public void RotateXP()
        {
            // Uses the cached pair, which turns by minus the step. RotateXN turns by plus the step
            // because only the sine's sign changes.
            RotateX(CosRI, SinRI);
        }

        /// <summary>
        /// Same as RotateXP()
        /// </summary>
        public void RotateXN()
        {
            RotateX(CosRI, -SinRI);
        }

        /// <summary>
        /// A more flexible implementation using RotateX, in which you could specify an angle
        /// </summary>
        /// <param name="angle">in Degree, not Radian</param>
        public void RotateX(double angle)
        {
            // The degrees are negated before conversion, matching the sign used for CosRI and
            // SinRI, so RotateX(RotationIncrement) matches RotateXP.
            angle = Degree2Radian * -angle;
            double cosA = System.Math.Cos(angle);
            double sinA = System.Math.Sin(angle);
            RotateX(cosA, sinA);
        }

        /// <summary>
        /// Actual work of rotate around X... 
        /// </summary>
        /// <param name="cosA"></param>
        /// <param name="sinA"></param>
        private void RotateX(double cosA, double sinA)
        {
            // Mixes columns 1 and 2 in every row, the translation row included. m holds the new
            // column 1 because the old value is still needed for column 2. With cosA = 0 and sinA
            // = -1, column 1 takes the old column 2 and column 2 takes minus the old column 1.
            double m;
            for (int i = 0; i < 4; i++)
            {
                m = Matrix[i, 1] * cosA - Matrix[i, 2] * sinA;
                Matrix[i, 2] = Matrix[i, 1] * sinA + Matrix[i, 2] * cosA;
                Matrix[i, 1] = m;
            }
        }

        /// <summary>
        /// Same as RotateXP()
        /// </summary>
        public void RotateZP()
        {
            // Turns by minus the step through the cached pair.
            RotateZ(CosRI, SinRI);
        }

        /// <summary>
        /// Same as RotateXP()
        /// </summary>
        public void RotateZN()
        {
            // Flipping only the sine turns by plus the step.
            RotateZ(CosRI, -SinRI);
        }

        /// <summary>
        /// A more flexible implementation using RotateX, in which you could specify an angle
        /// </summary>
        /// <param name="angle">in Degree, not Radian</param>
        public void RotateZ(double angle)
        {
            // Same degree handling as RotateX(double).
            angle = Degree2Radian * -angle;
            double cosA = System.Math.Cos(angle);
            double sinA = System.Math.Sin(angle);
            RotateZ(cosA, sinA);
        }

        /// <summary>
        /// Mixes columns 0 and 2 in all four rows, keeping the old column 0 in m until column 2 is
        /// written.
        /// </summary>
        private void RotateZ(double cosA, double sinA)
        {
            double m;
            for (int i = 0; i < 4; i++)
            {
                m = Matrix[i, 0] * cosA - Matrix[i, 2] * sinA;
                Matrix[i, 2] = Matrix[i, 0] * sinA + Matrix[i, 2] * cosA;
                Matrix[i, 0] = m;
            }
        }


        /// <summary>
        /// Same as RotateXP()
        /// </summary>
        public void RotateYP()
        {
            // Turns by minus the step through the cached pair.
            RotateY(CosRI, SinRI);
        }

        /// <summary>
        /// Same as RotateXP()
        /// </summary>
        public void RotateYN()
        {
            // Flipping only the sine turns by plus the step.
            RotateY(CosRI, -SinRI);
        }

        /// <summary>
        /// A more flexible implementation using RotateX, in which you could specify an angle
        /// </summary>
        /// <param name="angle">in Degree, not Radian</param>
        public void RotateY(double angle)
        {
            // Same degree handling as RotateX(double).
            angle = Degree2Radian * -angle;
            double cosA = System.Math.Cos(angle);
            double sinA = System.Math.Sin(angle);
            RotateY(cosA, sinA);
        }

        /// <summary>
        /// Mixes columns 0 and 1 in all four rows, keeping the old column 0 in m until column 1 is
        /// written.
        /// </summary>
        private void RotateY(double cosA, double sinA)
        {
            double m;
            for (int i = 0; i < 4; i++)
            {
                m = Matrix[i, 0] * cosA - Matrix[i, 1] * sinA;
                Matrix[i, 1] = Matrix[i, 0] * sinA + Matrix[i, 1] * cosA;
                Matrix[i, 0] = m;
            }
        }

    }
}
