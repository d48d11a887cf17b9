/*
 * Holds a 3x3 matrix whose columns are a member's local X, Y and Z axes expressed in global
 * coordinates, all kept in the public array v. Builders fill the columns from end points, a third
 * point or direction vectors using projections and cross products, and finish through Set or
 * Set12. Multiplying by v maps local components to global ones, and multiplying by its transpose
 * maps them back; the force conversions apply this to each half of a six-component set. Other
 * methods rotate, rescale, copy or rebuild the frame, either in place or as new instances.
 */
using System;

namespace com.solvetix.Objects
{
    public class RotationMatrix
    {
        /// <summary>
        /// Column 0 of v, the local X axis. The getter builds a new Double3D from the three
        /// entries, so editing the returned vector leaves the matrix unchanged; assign through the
        /// setter instead.
        /// </summary>
        public Double3D XVector
        {
            get
            {
                return new Double3D(v[0, 0], v[1, 0], v[2, 0]);
            }
            set
            {
                v[0, 0] = value.X;
                v[1, 0] = value.Y;
                v[2, 0] = value.Z;
            }
        }

        /// <summary>
        /// Column 1 of v, the local Y axis, with the same copy-on-read behaviour as XVector.
        /// </summary>
        public Double3D YVector
        {
            get
            {
                return new Double3D(v[0, 1], v[1, 1], v[2, 1]);
            }
            set
            {
                v[0, 1] = value.X;
                v[1, 1] = value.Y;
                v[2, 1] = value.Z;
            }
        }

        /// <summary>
        /// Column 2 of v, the local Z axis, with the same copy-on-read behaviour as XVector.
        /// </summary>
        public Double3D ZVector
        {
            get
            {
                return new Double3D(v[0, 2], v[1, 2], v[2, 2]);
            }
            set
            {
                v[0, 2] = value.X;
                v[1, 2] = value.Y;
                v[2, 2] = value.Z;
            }
        }

        /// <summary>
        /// The constructor leaves every entry zero, so setting only the diagonal gives local axes
        /// equal to the global ones.
        /// </summary>
        public static RotationMatrix IdentifyMatrix()
        {
            RotationMatrix rm = new RotationMatrix();
            rm.v[0, 0] = 1.0;
            rm.v[1, 1] = 1.0;
            rm.v[2, 2] = 1.0;

            return rm;
        }

        /// <summary>
        /// Picks the local axis for a degree of freedom and returns its global direction scaled by
        /// sf: 0 and 3 give X, 1 and 4 give Y, and every other value, including 2 and 5, gives Z.
        /// Example: on the identity matrix, localDof 4 with sf 2 gives (0, 2, 0).
        /// </summary>
        public Double3D ToGlobalDouble3D(int localDof, double sf)
        {
            Double3D r = null;
            if (localDof == 0 || localDof == 3)
            {
                r = this.XVector * sf;
            }
            else if (localDof == 1 || localDof == 4)
            {
                r = this.YVector * sf;
            }
            else { r = this.ZVector * sf; }

            return r;
        }

        /// <summary>
        /// For localDof below 3 the scaled axis fills the first three components, otherwise the
        /// last three; the other half is a default Double3D. For example, localDof 3 puts the X
        /// axis into the last three.
        /// </summary>
        public Double6D ToGlobalDouble6D(int localDof, double sf)
        {
            Double3D r = this.ToGlobalDouble3D(localDof, sf);
            if (localDof < 3)
            {
                return new Double6D(r, new Double3D());
            }
            else
            {
                return new Double6D(new Double3D(), r);
            }
        }
        //--------- End of getters, setters


        public double[,] v = new double[3, 3];

        /// <summary>
        /// Starts all-zero; a builder or Set must run before the matrix represents a frame.
        /// </summary>
        public RotationMatrix()
        {
            this.SetDefaults();
        }
        //-------------------- public methods --------------------------

        public void Set(Double3D vx, Double3D vy, Double3D vz)
        {
            // Each argument becomes a column in X, Y, Z order. The vectors are stored as given,
            // with no normalization or orthogonality check.
            this.XVector = vx;
            this.YVector = vy;
            this.ZVector = vz;
        }

        /// <summary>
        /// Zeroes all nine entries, which is the state the no-argument constructor leaves.
        /// </summary>
        public void SetDefaults()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    v[i, j] = 0;
                }//for j
            }//for i
        }

        /// <summary>
        /// Copies the element values into this instance's own array, so later changes to either
        /// matrix do not affect the other.
        /// </summary>
        public RotationMatrix(RotationMatrix rm)
        {
            this.Set(rm);
        }

        /// <summary>
        /// Overwrites all nine entries with those of rm. It reads rm but keeps no reference to it.
        /// </summary>
        public void Set(RotationMatrix rm)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    v[i, j] = rm.v[i, j];
                }//for j
            }//for i
        }


        /// <summary>
        /// vx becomes local X as given, and vyt serves only as a hint for Y; Set12 makes Y
        /// perpendicular to X.
        /// </summary>
        public RotationMatrix(Double3D vx, Double3D vyt)
        {
            this.Set12(vx, vyt);
        }

        /// <summary>
        /// Builds the frame from end points n1 and n2, with an optional third point n3, through
        /// CreateRotationMatrix132.
        /// </summary>
        public RotationMatrix(Double3D n1, Double3D n2, Double3D n3)
        {
            this.CreateRotationMatrix132(n1, n2, n3);
        }

        /// <summary>
        /// A non-null n3 is a third point that fixes the Y direction. Without it, type 1 selects
        /// CreateStrudlMatrix and any other type selects CreateSacsAxesMatrix, and both of these
        /// read only n1 and n2.
        /// </summary>
        public RotationMatrix(Double3D n1, Double3D n2, Double3D n3, int type)
        {
            if (n3 != null)
            {
                this.CreateAxesMatrix(n1, n2, n3);
            }
            else
            {
                if (type == 1) { this.CreateStrudlMatrix(n1, n2, n3); }
                else { this.CreateSacsAxesMatrix(n1, n2, n3); }
            }
        }

        /// <summary>
        /// Local X runs from n1 to n2. Outside the 0.999 band around global Y, local Y is global Y
        /// with its component along x removed, (-xX xY, xX²+xZ², -xY xZ), which holds because x is
        /// unit, and Z is the horizontal (-xZ, 0, xX). For example, x (1, 0, 0) gives Y (0, 1, 0)
        /// and Z (0, 0, 1). Near global Y, Y becomes (-xY, 0, 0) and Z becomes global Z, so x (0,
        /// 1, 0) gives Y (-1, 0, 0) and Z (0, 0, 1).
        /// </summary>
        public void CreateStrudlMatrix(Double3D n1, Double3D n2, Double3D n3)
        {
            Double3D vx = n2 - n1;
            vx.NormalizeItSelf();
            Double3D vy = new Double3D(-vx.Y, 0, 0);
            Double3D vz = new Double3D(0, 0, 1);
            if (Math.Abs(vx.Y) < 0.999)
            {
                vy.X = -vx.X * vx.Y;
                vy.Y = vx.X * vx.X + vx.Z * vx.Z;
                vy.Z = -vx.Y * vx.Z;
                vy.NormalizeItSelf();
                vz = new Double3D(-vx.Z, 0, vx.X);
                vz.NormalizeItSelf();
            }
            this.Set(vx, vy, vz);
        }

        /// <summary>
        /// Local X runs from n1 to n2. When |r.Z| is below 0.9999874, Y is the horizontal (-rY, rX,
        /// 0) and Z is (-rX rZ, -rY rZ, rX²+rY²), so r (1, 0, 0) gives Y (0, 1, 0) and Z (0, 0, 1).
        /// Near vertical but not exactly +Z, Y = globalY × r and Z = r × Y, so r (0, 0, -1) gives Y
        /// (-1, 0, 0) and Z (0, 1, 0). At exactly r.Z = 1, the initial global X and Y stay as local
        /// Y and Z.
        /// </summary>
        public void CreateSacsAxesMatrix(Double3D n1, Double3D n2, Double3D n3)
        {
            Double3D r = n2 - n1;
            r.NormalizeItSelf();
            Double3D r1 = new Double3D(1, 0, 0);
            Double3D r2 = new Double3D(0, 1, 0);
            if (Math.Abs(r.Z) < 0.9999874)
            {
                r1.X = -r.Y;
                r1.Y = r.X;
                r1.Z = 0;
                r1.NormalizeItSelf();
                r2.X = -r.X * r.Z;
                r2.Y = -r.Y * r.Z;
                r2.Z = r.X * r.X + r.Y * r.Y;
                r2.NormalizeItSelf();
            }
            else if (r.Z != 1)
            {
                r1 = r2.CrossProduct(r);
                r1.NormalizeItSelf();
                r2 = r.CrossProduct(r1);
                r2.NormalizeItSelf();
            }
            Set(r, r1, r2);
        }

        // n3 is point 3, the third point, not a direction
        public void CreateAxesMatrix(Double3D n1, Double3D n2, Double3D n3)
        {
            // X is normalized here because Set12 uses dir1 as given. Set12 then removes the X part
            // of n3 - n1 and normalizes the rest, so the three points must not be collinear.
            Double3D vx = n2 - n1;
            vx.NormalizeItSelf();
            Double3D vyt = n3 - n1;

            this.Set12(vx, vyt);
        }

        //--------------- get orthogonal set of axes using (1.2) procedure

        public void Set12(Double3D dir1, Double3D dir2)
        {
            // Gram-Schmidt step: pr is the component of dir2 along dir1. Subtracting pr * dir1
            // leaves only the perpendicular part when dir1 has unit length, and dir1 is stored
            // unchanged as X. Z is then X × Y. Example: dir1 (1, 0, 0) and dir2 (1, 1, 0) give pr
            // 1, Y (0, 1, 0) and Z (0, 0, 1).
            double pr = dir1.DotProduct(dir2);

            Double3D v2 = new Double3D(dir2.X - pr * dir1.X,
                                       dir2.Y - pr * dir1.Y,
                                       dir2.Z - pr * dir1.Z);

            dir2 = v2.Normalized();

            v2 = dir1.CrossProduct(dir2);
            Set(dir1, dir2, v2);
        }

        /// <summary>
        /// dir3 becomes local Z and dir1 only orients X: Y = dir3 × dir1, normalized, then X = Y ×
        /// dir3. X and Z are not normalized here, so dir3 should be unit. Example: dir3 (0, 0, 1)
        /// and dir1 (1, 0, 0) give Y (0, 1, 0) and X (1, 0, 0).
        /// </summary>
        public void Set31(Double3D dir3, Double3D dir1)
        {
            Double3D v1 = dir3.CrossProduct(dir1);
            v1.NormalizeItSelf();
            Double3D v2 = v1.CrossProduct(dir3);
            Set(v2, v1, new Double3D(dir3));
        }

        /// <summary>
        /// X runs from n1 to n2. The reference is n3 - n1; without n3 it is a vector with Z set to
        /// 10, switched to Y set to 10 when the member is vertical in plan (both X and Y offsets
        /// under 0.0001), where Z would be parallel to X. Y = ref × X, normalized, and Z = X × Y,
        /// so the reference lies in the local X-Z plane. Example: n1 at the origin, n2 (1, 0, 0)
        /// and n3 (0, 0, 1) give Y (0, 1, 0) and Z (0, 0, 1).
        /// </summary>
        public void CreateRotationMatrix132(Double3D n1, Double3D n2, Double3D n3)
        {
            Double3D n12 = n2 - n1;
            n12.NormalizeItSelf();
            Double3D n13 = new Double3D();
            if (n3 == null)
            {
                double dx = System.Math.Abs(n1.X - n2.X);
                double dy = System.Math.Abs(n1.Y - n2.Y);
                if (dx < 0.0001 && dy < 0.0001)
                {
                    n13.Y = 10;
                }
                else
                {
                    n13.Z = 10;
                }
            }
            else
            {
                n13 = n3 - n1;
            }
            Double3D n2t = n13.CrossProduct(n12);
            n2t.NormalizeItSelf();
            Double3D n3t = n12.CrossProduct(n2t);
            this.Set(n12, n2t, n3t);
        }

        /// <summary>
        /// Same scheme with X reversed to run from n2 to n1 and a given third point measured as n1
        /// - n3. Here Z = X × ref is formed first and then Y = Z × X, so the reference lies in the
        /// local X-Y plane. Example: n1 at the origin, n2 (1, 0, 0) and n3 (0, 0, 1) give X (-1, 0,
        /// 0), Y (0, 0, -1) and Z (0, -1, 0).
        /// </summary>
        public void CreateRotationMatrix132Cable(Double3D n1, Double3D n2, Double3D n3)
        {
            Double3D n12 = n1 - n2;
            n12.NormalizeItSelf();
            Double3D n13 = new Double3D();
            if (n3 == null)
            {
                double dx = System.Math.Abs(n1.X - n2.X);
                double dy = System.Math.Abs(n1.Y - n2.Y);
                if (dx < 0.0001 && dy < 0.0001)
                {
                    n13.Y = 10;
                }
                else
                {
                    n13.Z = 10;
                }
            }
            else
            {
                n13 = n1 - n3;
            }
            Double3D n3t = n12.CrossProduct(n13);
            n3t.NormalizeItSelf();
            Double3D n2t = n3t.CrossProduct(n12);
            this.Set(n12, n2t, n3t);
        }

        /// <summary>
        /// Replaces X with the normalized new direction and rebuilds Z = X × oldY and Y = Z × X,
        /// both normalized, so the new Y stays in the plane of the new X and the old Y. Reading
        /// YVector after XVector is set still returns the old Y, because only column 0 has changed
        /// at that point.
        /// </summary>
        public void Update(Double3D newXVector)
        {
            Double3D oldZ = this.ZVector;
            this.XVector = newXVector.Normalized();
            this.ZVector = this.XVector.CrossProduct(this.YVector);

            // The new X is parallel to the old Y, so the old Z is used as the reference to build
            // the new Y.
            if (this.ZVector.EqualsZero())
            { //xPrime and YVector are parallel
                this.YVector = oldZ.CrossProduct(this.XVector);
                this.YVector = this.YVector.Normalized();
                this.ZVector = newXVector.CrossProduct(this.YVector);
                this.ZVector = this.ZVector.Normalized();
                return;
            }

            this.ZVector = this.ZVector.Normalized();
            this.YVector = this.ZVector.CrossProduct(this.XVector);
            this.YVector = this.YVector.Normalized();
        }

        //-------- transpose operation

        public void Transpose()
        {
            // Swaps only the pairs above the diagonal (j > i); visiting every pair would swap each
            // one twice and restore the original. For an orthonormal frame, the transpose is the
            // inverse.
            double t = 0;
            for (int i = 0; i < 3; i++)
            {
                for (int j = i + 1; j < 3; j++)
                {
                    t = v[i, j];
                    v[i, j] = v[j, i];
                    v[j, i] = t;
                }
            }
        }

        //------ scales the local axis columns by the given XYZ factors

        public void AssignScale(double x, double y, double z)
        {
            // Multiplies column 0 by x, column 1 by y and column 2 by z. Afterwards the columns
            // are no longer unit length, and multiplying by the transpose no longer undoes
            // MultipliedBy.
            for (int i = 0; i < 3; i++)
            {
                v[i, 0] *= x;
                v[i, 1] *= y;
                v[i, 2] *= z;
            }
        }

        /// <summary>
        /// Computes v times v1, a sum of the columns weighted by the local components, which gives
        /// global components. Only the first three entries of v1 are read. Example: an X column of
        /// (0, 1, 0) and an input of (2, 0, 0) give (0, 2, 0).
        /// </summary>
        public double[] MultipliedBy(double[] v1)
        {
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
            {
                r[i] = 0;
                for (int j = 0; j < 3; j++)
                {
                    r[i] += v[i, j] * v1[j];
                }
            }
            return r;
        }

        /// <summary>
        /// Same product for a Double3D, done through its array form.
        /// </summary>
        public Double3D MultipliedBy(Double3D v3d)
        {
            return new Double3D(this.MultipliedBy(v3d.ToArray()));
        }

        //To get GCS to LCS use
        public double[] GetToMultiplyV3ByThis(double[] v3)
        {
            // Multiplies by the transpose: r[i] is column i dotted with v3, the component of v3
            // along local axis i. This inverts MultipliedBy only while the columns are
            // orthonormal. Example: an X column of (0, 1, 0) and v3 (0, 2, 0) give r[0] = 2.
            double[] returnDouble = new double[3];
            for (int i = 0; i < 3; i++)
            {
                returnDouble[i] = 0;
                for (int j = 0; j < 3; j++)
                {
                    returnDouble[i] += v[j, i] * v3[j];
                }
            }

            return returnDouble;
        }

        //To get GCS to LCS use
        public Double3D GetToMultiplyV3ByThis(Double3D v3)
        {
            double[] x = v3.ToArray();
            return new Double3D(this.GetToMultiplyV3ByThis(x)); //so basically transpose is used
        }

        //-------------Rotate about X axis-----------
        public void RotateX(double angleInDeg)
        {
            // Converts degrees to radians, so 90 becomes π/2, before rotating.
            double angle = angleInDeg / 180 * Math.PI;
            this.RotateXInRad(angle);
        }

        /// <summary>
        /// Rotates the local Y and Z columns about local X: new Y = cos·Y + sin·Z and new Z =
        /// -sin·Y + cos·Z, with X untouched. All six values are computed before any is written,
        /// because each one uses both old columns. Example: 90 degrees turns Y into the old Z and Z
        /// into the negated old Y.
        /// </summary>
        public void RotateXInRad(double angleInRad)
        {
            double si = Math.Sin(angleInRad);
            double cs = Math.Cos(angleInRad);

            double v11 = this.v[0, 1] * cs + this.v[0, 2] * si;
            double v12 = -this.v[0, 1] * si + this.v[0, 2] * cs;
            double v21 = this.v[1, 1] * cs + this.v[1, 2] * si;
            double v22 = -this.v[1, 1] * si + this.v[1, 2] * cs;
            double v31 = this.v[2, 1] * cs + this.v[2, 2] * si;
            double v32 = -this.v[2, 1] * si + this.v[2, 2] * cs;

            this.v[0, 1] = v11;
            this.v[0, 2] = v12;
            this.v[1, 1] = v21;
            this.v[1, 2] = v22;
            this.v[2, 1] = v31;
            this.v[2, 2] = v32;
        }

        /// <summary>
        /// Returns a copy in which only the first two entries of the X column, its global X and Y
        /// components, come from rtNew. Every other entry keeps this matrix's value, and neither
        /// input changes.
        /// </summary>
        public RotationMatrix GetUpdatedForPDelta(RotationMatrix rtNew)
        {
            RotationMatrix newRm = new RotationMatrix(this);
            newRm.v[0, 0] = rtNew.v[0, 0];
            newRm.v[1, 0] = rtNew.v[1, 0];

            return newRm;
        }

        /// <summary>
        /// Returns an independent copy of this matrix.
        /// </summary>
        public RotationMatrix GetUpdatedForMoment(RotationMatrix rtNew)
        {
            return new RotationMatrix(this);
        }

        /// <summary>
        /// The current Z guides the rebuild: the Y hint is Z × v1new. Set12 then keeps v1new as X
        /// exactly as given, so it should be unit, makes Y perpendicular and normalized, and sets Z
        /// = X × Y.
        /// </summary>
        public RotationMatrix GetUpdated(Double3D v1new)
        {
            Double3D v2new = this.ZVector.CrossProduct(v1new);
            return new RotationMatrix(v1new, v2new);
        }

        /// <summary>
        /// Rotates each three-component half of a six-component set from local to global
        /// separately, keeping each half in its position.
        /// </summary>
        public Double6D GetForcesInGCS(Double6D fromForcesInLCS)
        {
            Double3D rM = this.MultipliedBy(fromForcesInLCS.GetFirst3());
            Double3D rF = this.MultipliedBy(fromForcesInLCS.GetLast3());

            return new Double6D(rM, rF);
        }

        /// <summary>
        /// Reverse of GetForcesInGCS: applies the transpose to each half, which is exact only for
        /// an orthonormal frame.
        /// </summary>
        public Double6D GetForcesInLCS(Double6D fromForcesInGCS)
        {
            Double3D rM = this.GetToMultiplyV3ByThis(fromForcesInGCS.GetFirst3());
            Double3D rF = this.GetToMultiplyV3ByThis(fromForcesInGCS.GetLast3());

            return new Double6D(rM, rF);
        }

        /// <summary>
        /// Rotates only the first three entries of the array to global.
        /// </summary>
        public Double3D GetForcesInGCS(double[] fromForcesInLCS)
        {
            return this.MultipliedBy(new Double3D(fromForcesInLCS));
        }

        /// <summary>
        /// For a non-null a, returns a new matrix equal to a minus b entry by entry. Neither
        /// operand is modified.
        /// </summary>
        public static RotationMatrix operator -(RotationMatrix a, RotationMatrix b)
        {
            if (a == null)
            {
                return new RotationMatrix(b);
            }
            else
            {
                RotationMatrix rm = new RotationMatrix(a);
                rm.Sub(b);
                return rm;
            }
        }

        /// <summary>
        /// Adds rm entry by entry into this matrix in place. The sum of two frames is generally not
        /// a rotation.
        /// </summary>
        public void Add(RotationMatrix rm)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    v[i, j] += rm.v[i, j];
                }
            }
        }
        /// <summary>
        /// Subtracts rm entry by entry in place; the minus operator applies this to a copy.
        /// </summary>
        public void Sub(RotationMatrix rm)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    v[i, j] -= rm.v[i, j];
                }
            }
        }
    }//class

}//ns
