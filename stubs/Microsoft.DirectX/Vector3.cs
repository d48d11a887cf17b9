// Stand-in for the Managed DirectX Vector3: a working single-precision 3D vector (left-handed D3D conventions).
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float valueX, float valueY, float valueZ)
        {
            X = valueX;
            Y = valueY;
            Z = valueZ;
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>Scales this vector to unit length; a zero vector stays zero.</summary>
        public void Normalize()
        {
            float len = Length();
            if (len > 0f)
            {
                X /= len;
                Y /= len;
                Z /= len;
            }
        }

        /// <summary>The vector scaled to unit length; a zero vector stays zero.</summary>
        public static Vector3 Normalize(Vector3 source)
        {
            source.Normalize();
            return source;
        }

        public void Multiply(float s)
        {
            X *= s;
            Y *= s;
            Z *= s;
        }

        public static float Dot(Vector3 left, Vector3 right)
        {
            return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
        }

        public static Vector3 operator +(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Vector3 operator -(Vector3 vec)
        {
            return new Vector3(-vec.X, -vec.Y, -vec.Z);
        }

        public static Vector3 operator *(float s, Vector3 vec)
        {
            return new Vector3(s * vec.X, s * vec.Y, s * vec.Z);
        }

        public static Vector3 operator *(Vector3 vec, float s)
        {
            return new Vector3(s * vec.X, s * vec.Y, s * vec.Z);
        }

        public override string ToString()
        {
            return "X: " + X + " Y: " + Y + " Z: " + Z;
        }
    }
}
