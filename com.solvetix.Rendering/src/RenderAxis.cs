/*
 * Draws a coordinate triad at the origin as three coloured lines, red along x, green along y and
 * blue along z, each 15·sf long. GetVertices writes that length into a static vertex array shared
 * by every instance, and CreateBuffer copies the array into a Direct3D vertex buffer.
 * SetDuringRendering draws that buffer, so CreateBuffer has to run first.
 */
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

using System.Drawing;
using System.Drawing.Text;

namespace com.solvetix.Rendering
{
    public class RenderAxis
    {
        /// <summary>
        /// Origin/tip pairs; the blue pair lists its tip first, which draws the same line.
        /// </summary>
        private static Vertex[] AxisVector =
            new Vertex[6]
            {
                new Vertex(0.0f, 0.0f, 0.0f, Color.Red.ToArgb()),
                new Vertex(1.0f, 0.0f, 0.0f, Color.Red.ToArgb()),
                new Vertex(0.0f, 0.0f, 0.0f, Color.Green.ToArgb()),
                new Vertex(0.0f, 1.0f, 0.0f, Color.Green.ToArgb()),
                new Vertex(0.0f, 0.0f, 1f, Color.Blue.ToArgb()),
                new Vertex(0.0f, 0.0f, 0.0f, System.Drawing.Color.Blue.ToArgb())
            };
        /// <summary>
        /// Sets each tip to 15·sf, e.g. sf=2 gives 30, and returns the shared static array itself,
        /// so later calls change what earlier callers hold.
        /// </summary>
        public Vertex[] GetVertices(float sf)
        {
            float m = 15 * sf;
            AxisVector[1].x = m;
            AxisVector[3].y = m;
            AxisVector[4].z = m;
            return AxisVector;
        }
        public VertexBuffer vertexBuffer;
        public struct Vertex
        {
            public float x, y, z;
            public int color;
            public Vertex(float _x, float _y, float _z, int _color)
            {
                this.x = _x;
                this.y = _y;
                this.z = _z;
                this.color = _color;
            }
            /// <summary>
            /// Position plus diffuse colour, matching the three floats and one int in Vertex.
            /// </summary>
            public static readonly VertexFormats FVF_Flags = VertexFormats.Position | VertexFormats.Diffuse;

        }
        public RenderAxis()
        { }

        public void CreateBuffer(double sf,Device device)
        {
            Vertex[] vertices = GetVertices((float)sf);
            this.vertexBuffer = new VertexBuffer(typeof(Vertex), vertices.Length, device, Usage.WriteOnly, Vertex.FVF_Flags, Pool.Default);
            GraphicsStream gStream = this.vertexBuffer.Lock(0, 0, LockFlags.None);
            gStream.Write(vertices);
            gStream.Dispose();
            this.vertexBuffer.Unlock();
        }

        public void SetDuringRendering(Device device)
        {
            bool l = device.RenderState.Lighting;
            // Vertices carry no normals, so lighting is off for the draw and the caller's setting
            // is restored afterwards.
            device.RenderState.Lighting = false;
            device.VertexFormat = Vertex.FVF_Flags;
            device.SetStreamSource(0, this.vertexBuffer, 0);
            // Three lines from six vertices.
            device.DrawPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineList, 0, 3);
            device.RenderState.Lighting = l;
        }
    }
}
