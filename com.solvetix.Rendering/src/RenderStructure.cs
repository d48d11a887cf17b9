/*
 * Collects triangle-strip vertex lists, storing a material per list in ColorList. It copies them
 * into a coloured, lit vertex buffer in which exact opaque black vertex colours are replaced by a
 * caller-given default. The buffer is rebuilt when the vertex count or type changes, or when the
 * device differs from the one it was created on.
 */
using System;
using Microsoft.DirectX.Direct3D;
using System.Collections;
using System.Drawing;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using Microsoft.DirectX;

namespace com.solvetix.Rendering
{
	/// <summary>
	/// Summary description for RenderStructure.
	/// </summary>
	public class RenderStructure : RenderBase
	{
		public ArrayList ColorList = new ArrayList();


        public RenderStructure(String filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Null or empty lists are skipped, which keeps ColorList and the sub-lists of PNsList the
        /// same length.
        /// </summary>
        public void AddPnList(ArrayList pnList, int color)
        {
           
            if((pnList != null) && (pnList.Count > 0))
            {
                ColorList.Add(this.CreateMaterial(color));
                PNsList.Add(pnList, PrimitiveType.TriangleStrip);
            }
        }

        private Material CreateMaterial(int color)
        {
            Material mat = new Material();
            Color c = Color.FromArgb(color);
            mat.Diffuse = c;
            mat.Ambient = c;
            return mat;
        }


        /// <summary>
        /// A call with an int colour resolves to this overload rather than the inherited
        /// double-alpha one, because C# prefers methods declared in the derived class.
        /// </summary>
        public void CreateBuffer(Device device, int defColor)
        {

            // The device comparison runs only when RecreateVertexBuffer returns false, and in that
            // case vertexBuffer is not null.
            if (this.RecreateVertexBuffer(typeof(CustomVertex.PositionNormalColored))
                || (device != vertexBuffer.Device))
            {
                if (vertexBuffer != null)
                {
                    vertexBuffer.Dispose();
                    vertexBuffer = null;
                }
                // With zero vertices the buffer stays null, and UpdateBuffer then returns without
                // writing anything.
                if (this.PNsList.TotalCount > 0)
                {
                    vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionNormalColored), PNsList.TotalCount, device,
                    Usage.WriteOnly, CustomVertex.PositionNormalColored.Format, Pool.Default);
                }
            }
            this.UpdateBuffer(defColor);
        }

        private void UpdateBuffer(int defColor)
        {
            if (vertexBuffer == null)
            {
                return;
            }
            CustomVertex.PositionNormalColored[] verts = (CustomVertex.PositionNormalColored[])vertexBuffer.Lock(0, 0);
            this.PopulateVertexBuffer(verts, defColor);
            vertexBuffer.Unlock();
        }

        public void PopulateVertexBuffer(CustomVertex.PositionNormalColored[] verts, int defColor)
        {
            int black = Color.Black.ToArgb();
            int counter = 0;
            foreach (ArrayList subList in PNsList.PNList)
            {
                foreach (CustomVertex.PositionNormalColored pnc in subList)
                {
                    verts[counter].Position = pnc.Position;
                    verts[counter].Normal = pnc.Normal;
                    // Opaque black serves as the marker for "no colour of its own" and takes
                    // defColor instead. Any other colour, including transparent black, is kept.
                    if (pnc.Color == black)
                    {
                        verts[counter].Color = defColor;
                    }
                    else
                    {
                        verts[counter].Color = pnc.Color;
                    }
                    counter++;
                }
            }
        }

	}
}
