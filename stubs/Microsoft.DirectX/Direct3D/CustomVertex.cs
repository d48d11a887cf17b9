// Stand-in for the Managed Direct3D CustomVertex layouts: plain vertex structs.
using System;

namespace Microsoft.DirectX.Direct3D
{
    /// <summary>
    /// Vertex structs that only hold the position, normal, colour and texture coordinates they are
    /// given, each with the VertexFormats flags naming its layout.
    /// </summary>
    public struct CustomVertex
    {
        public struct PositionNormalColored
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse;

            public Vector3 Position;
            public Vector3 Normal;
            public int Color;

            public PositionNormalColored(Vector3 pos, Vector3 nor, int c)
            {
                Position = pos;
                Normal = nor;
                Color = c;
            }
        }

        public struct PositionColoredTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse | VertexFormats.Texture1;

            public Vector3 Position;
            public int Color;
            public float Tu;
            public float Tv;

            public PositionColoredTextured(Vector3 value, int c, float u, float v)
            {
                Position = value;
                Color = c;
                Tu = u;
                Tv = v;
            }
        }

        public struct PositionNormalTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Texture1;

            public Vector3 Position;
            public Vector3 Normal;
            public float Tu;
            public float Tv;

            public PositionNormalTextured(Vector3 pos, Vector3 nor, float u, float v)
            {
                Position = pos;
                Normal = nor;
                Tu = u;
                Tv = v;
            }
        }

        public struct PositionTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Texture1;

            public Vector3 Position;
            public float Tu;
            public float Tv;

            public PositionTextured(Vector3 pos, float u, float v)
            {
                Position = pos;
                Tu = u;
                Tv = v;
            }
        }
    }
}
