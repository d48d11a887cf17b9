/*
 * Builds Direct3D vertex lists for flat plates, either four-corner quads or three-corner
 * triangles, and appends them to a PanelsList as triangle strips. Each builder takes the plate
 * normal from a cross product of two edges and can flip it when cull is 2. It then shifts the
 * front face by half the width along that normal. Depending on width and renderOption, it also
 * adds a back face shifted the other way and side strips joining the two faces. The variants
 * differ in vertex format: normal plus colour, textured, normal plus texture, or colour plus
 * texture.
 */
using System.Collections;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using com.solvetix.Objects;

namespace com.solvetix.Rendering
{
	public class PanelPlate
	{
		/// <summary>
		/// The only constructor is private, so the class is used through its static methods alone.
		/// </summary>
		private PanelPlate()
		{

		}
		/// <summary>
		/// Reads only nodes[0] to nodes[3], so the array needs at least four entries; one colour
		/// goes to every corner.
		/// </summary>
		public static void GetPositionNormalsFromPlate(Double3D[] nodes, double width, int color, int cull, PanelsList pnsList, int renderOption)
		{
			GetPositionNormalsFromPlate(nodes[0], nodes[1], nodes[2], nodes[3], width, color, color, color, color, cull, pnsList, renderOption);
		}
		/// <summary>
		/// color1 fills the first two colour slots and color2 the last two, so node0 and node1 get
		/// color1 while node3 and node2 get color2 on both faces.
		/// </summary>
		public static void GetPositionNormalsFromPlate(Double3D[] nodes, double width, int color1, int color2, int cull, PanelsList pnsList, int renderOption)
		{
			GetPositionNormalsFromPlate(nodes[0], nodes[1], nodes[2], nodes[3], width, color1, color1, color2, color2, cull, pnsList, renderOption);
		}
		public static void GetPositionNormalsFromPlate(Double3D node0, Double3D node1, Double3D node2, Double3D node3, double width, int color, int cull, PanelsList pnsList, int renderOption)
		{
			GetPositionNormalsFromPlate(node0, node1, node2, node3, width, color, color, color, color, cull, pnsList, renderOption);
		}
		public static void GetPositionNormalsFromPlate(Double3D node0, Double3D node1, Double3D node2, Double3D node3, double width, int color1, int color2, int color3, int color4, int cull, PanelsList pnsList, int renderOption)
		{
			// The normal comes from edges leaving node1 (to node2 and to node3); node0 does not
			// affect it, so the plate is taken to be flat.
			Double3D v1=node2-node1;
			Double3D v2=node3-node1;
			Double3D v1XV2=v1.CrossProductUnit(v2);
			Vector3 v30=new Vector3((float)v1XV2.X, (float)v1XV2.Y, (float)v1XV2.Z);

			// The flip happens before vW is computed, so with cull 2 both the face normal and the
			// direction of the thickness offset are reversed.
			if(cull==2)
			{
				v30.Multiply(-1.0f);
			}

			// Half the width, so front and back faces end up width apart; for example, width 0.2
			// puts the front 0.1 along v30 and the back 0.1 against it. A negative width moves the
			// front face behind the plane and suppresses the back face below.
			Vector3 vW=((float)(width/2.0))*v30;

			Vector3 node=new Vector3((float)node0.X, (float)node0.Y, (float)node0.Z);
			Vector3 node_=new Vector3((float)node1.X, (float)node1.Y, (float)node1.Z);
			Vector3 node__=new Vector3((float)node2.X, (float)node2.Y, (float)node2.Z);
			Vector3 node___=new Vector3((float)node3.X, (float)node3.Y, (float)node3.Z);
			ArrayList values=new ArrayList();
			// Corners go in the order node0, node1, node3, node2, so the strip's two triangles
			// (0,1,3) and (1,3,2) cover the quad 0-1-2-3 without crossing it.
			values.Add(new CustomVertex.PositionNormalColored(node+vW, v30, color1)); 
			values.Add(new CustomVertex.PositionNormalColored(node_+vW, v30, color2));
			values.Add(new CustomVertex.PositionNormalColored(node___+vW, v30, color3));
			values.Add(new CustomVertex.PositionNormalColored(node__+vW, v30, color4));
			pnsList.Add(values, PrimitiveType.TriangleStrip);
			
			// At width 0 the back face lies on the front face's plane but carries the opposite
			// normal.
			if(width>=0)
			{
				// Only renderOption 0 or 1 gets a back face; any other value leaves just the front
				// face.
				switch(renderOption)
				{
					case 0:
					case 1:
					{
						// Back of the face
						values=new ArrayList();
						// Order 3,2,0,1 reverses the front face's winding, so the back triangles
						// face away. Each corner keeps the colour it had on the front.
						values.Add(new CustomVertex.PositionNormalColored(node___-vW, -v30, color3)); 
						values.Add(new CustomVertex.PositionNormalColored(node__-vW, -v30, color4));
						values.Add(new CustomVertex.PositionNormalColored(node-vW, -v30, color1));
						values.Add(new CustomVertex.PositionNormalColored(node_-vW, -v30, color2));
						pnsList.Add(values, PrimitiveType.TriangleStrip);
					}
						break;
				}
			}
			
			
			// Side strips need a real gap between faces, so width must be strictly positive and
			// renderOption exactly 1.
			if(renderOption==1&&width>0)
			{
				// Each side normal crosses the unflipped plate normal with one edge direction:
				// 0→1, 2→1, 2→3 and 0→3. Two of them are negated where used (-v2r and -v4r).
				Double3D v2a=v1XV2.CrossProductUnit(node1-node0);
				Vector3 v2r=new Vector3((float)v2a.X, (float)v2a.Y, (float)v2a.Z);

				Double3D v2b=v1XV2.CrossProductUnit(node1-node2);
				Vector3 v3r=new Vector3((float)v2b.X, (float)v2b.Y, (float)v2b.Z);

				Double3D v2c=v1XV2.CrossProductUnit(node3-node2);
				Vector3 v4r=new Vector3((float)v2c.X, (float)v2c.Y, (float)v2c.Z);

				Double3D v2b3=v1XV2.CrossProductUnit(node3-node0);
				Vector3 v1r3=new Vector3((float)v2b3.X, (float)v2b3.Y, (float)v2b3.Z);

				// v1XV2 itself was never flipped, only v30, so the side normals are negated here
				// to follow cull 2.
				if(cull==2)
				{
					v2r=new Vector3(-(float)v2a.X, -(float)v2a.Y, -(float)v2a.Z);
					v1r3=new Vector3(-(float)v2b3.X, -(float)v2b3.Y, -(float)v2b3.Z);
					v3r=new Vector3(-(float)v2b.X, -(float)v2b.Y, -(float)v2b.Z);
					v4r=new Vector3(-(float)v2c.X, -(float)v2c.Y, -(float)v2c.Z);
				}

				values=new ArrayList();
				// Each side strip pairs the top (+vW) and bottom (-vW) copies of one edge's two
				// ends. Whatever the edge, the top row takes color1 and color2 and the bottom row
				// takes color3 and color4.
				values.Add(new CustomVertex.PositionNormalColored(node+vW, -v2r, color1));
				values.Add(new CustomVertex.PositionNormalColored(node-vW, -v2r, color3));
				values.Add(new CustomVertex.PositionNormalColored(node_+vW, -v2r, color2));
				values.Add(new CustomVertex.PositionNormalColored(node_-vW, -v2r, color4));
				pnsList.Add(values, PrimitiveType.TriangleStrip);

				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node_+vW, v3r, color1)); 
				values.Add(new CustomVertex.PositionNormalColored(node_-vW, v3r, color3));
				values.Add(new CustomVertex.PositionNormalColored(node__+vW, v3r, color2));
				values.Add(new CustomVertex.PositionNormalColored(node__-vW, v3r, color4));
				pnsList.Add(values, PrimitiveType.TriangleStrip);


				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node__+vW, -v4r, color1));
				values.Add(new CustomVertex.PositionNormalColored(node__-vW, -v4r, color3)); 
				values.Add(new CustomVertex.PositionNormalColored(node___+vW, -v4r, color2));
				values.Add(new CustomVertex.PositionNormalColored(node___-vW, -v4r, color4));
				pnsList.Add(values, PrimitiveType.TriangleStrip);

				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node___+vW, v1r3, color1)); 
				values.Add(new CustomVertex.PositionNormalColored(node___-vW, v1r3, color3));
				values.Add(new CustomVertex.PositionNormalColored(node+vW, v1r3, color2));
				values.Add(new CustomVertex.PositionNormalColored(node-vW, v1r3, color4));
				pnsList.Add(values, PrimitiveType.TriangleStrip);
			}
		}
		/// <summary>
		/// Triangle version with a single colour. The normal comes from edges leaving node0, and
		/// the strips mirror the quad version with three corners.
		/// </summary>
		public static void GetPositionNormalsFromPlate(Double3D node0, Double3D node1, Double3D node2, double width, int color, int cull, PanelsList pnsList, int renderOption)
		{
			Double3D v1=node1-node0;
			Double3D v2=node2-node0;
			Double3D v1XV2=v1.CrossProductUnit(v2);
			Vector3 v30=new Vector3((float)v1XV2.X, (float)v1XV2.Y, (float)v1XV2.Z);

			if(cull==2)
			{
				v30.Multiply(-1.0f);
			}

			Vector3 vW=((float)(width/2.0))*v30;

			Vector3 node=new Vector3((float)node0.X, (float)node0.Y, (float)node0.Z);
			Vector3 node_=new Vector3((float)node1.X, (float)node1.Y, (float)node1.Z);
			Vector3 node__=new Vector3((float)node2.X, (float)node2.Y, (float)node2.Z);
			ArrayList values=new ArrayList();
			// Three vertices make a strip of exactly one triangle.
			values.Add(new CustomVertex.PositionNormalColored(node+vW, v30, color)); 
			values.Add(new CustomVertex.PositionNormalColored(node_+vW, v30, color));
			values.Add(new CustomVertex.PositionNormalColored(node__+vW, v30, color));
			pnsList.Add(values, PrimitiveType.TriangleStrip);

			if(width>=0)
			{
				switch(renderOption)
				{
					case 0:
					case 1:
					{
						// Back of the face
						values=new ArrayList();
						// Order 0,2,1 reverses the front winding for the back face.
						values.Add(new CustomVertex.PositionNormalColored(node-vW, -v30, color)); 
						values.Add(new CustomVertex.PositionNormalColored(node__-vW, -v30, color));
						values.Add(new CustomVertex.PositionNormalColored(node_-vW, -v30, color));
						pnsList.Add(values, PrimitiveType.TriangleStrip);
					}
						break;
				}
			}


			// Three side strips cover edges 0-1, 1-2 and 2-0. Their normals are crossed with v1
			// (0→1), node1-node2 and v2 (0→2) respectively.
			if(width>0&&renderOption==1)
			{
				Double3D v2a=v1XV2.CrossProductUnit(v1);
				Vector3 v2r=new Vector3((float)v2a.X, (float)v2a.Y, (float)v2a.Z);

				Double3D v2b=v1XV2.CrossProductUnit(v2);
				Vector3 v3r=new Vector3((float)v2b.X, (float)v2b.Y, (float)v2b.Z);

				Double3D v2b3=v1XV2.CrossProductUnit(node1-node2);
				Vector3 v1r3=new Vector3((float)v2b3.X, (float)v2b3.Y, (float)v2b3.Z);

				if(cull==2)
				{
					v2r=new Vector3(-(float)v2a.X, -(float)v2a.Y, -(float)v2a.Z);
					v1r3=new Vector3(-(float)v2b3.X, -(float)v2b3.Y, -(float)v2b3.Z);
					v3r=new Vector3(-(float)v2b.X, -(float)v2b.Y, -(float)v2b.Z);
				}

				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node+vW, -v2r, color));
				values.Add(new CustomVertex.PositionNormalColored(node-vW, -v2r, color));
				values.Add(new CustomVertex.PositionNormalColored(node_+vW, -v2r, color));
				values.Add(new CustomVertex.PositionNormalColored(node_-vW, -v2r, color));
				pnsList.Add(values, PrimitiveType.TriangleStrip);

				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node_+vW, v1r3, color)); 
				values.Add(new CustomVertex.PositionNormalColored(node_-vW, v1r3, color));
				values.Add(new CustomVertex.PositionNormalColored(node__+vW, v1r3, color));
				values.Add(new CustomVertex.PositionNormalColored(node__-vW, v1r3, color));
				pnsList.Add(values, PrimitiveType.TriangleStrip);

				values=new ArrayList();
				values.Add(new CustomVertex.PositionNormalColored(node__+vW, v3r, color)); 
				values.Add(new CustomVertex.PositionNormalColored(node__-vW, v3r, color));
				values.Add(new CustomVertex.PositionNormalColored(node+vW, v3r, color));
				values.Add(new CustomVertex.PositionNormalColored(node-vW, v3r, color));
				pnsList.Add(values, PrimitiveType.TriangleStrip);
			}
		}
		/// <summary>
		/// Unlike the other builders, this one returns the list instead of adding it to a
		/// PanelsList. It has no thickness or normals.
		/// </summary>
		public static ArrayList GetPositionTexturedForPlate(Double3D node0, Double3D node1, Double3D node2, Double3D node3)
		{
			ArrayList values=new ArrayList();
			Vector3 node=new Vector3((float)node0.X, (float)node0.Y, (float)node0.Z);
			Vector3 node_=new Vector3((float)node1.X, (float)node1.Y, (float)node1.Z);
			Vector3 node__=new Vector3((float)node2.X, (float)node2.Y, (float)node2.Z);
			Vector3 node___=new Vector3((float)node3.X, (float)node3.Y, (float)node3.Z);
			
			// Texture corners map node0 to (0,0), node1 to (1,0), node3 to (0,1) and node2 to
			// (1,1). The last two vertices repeat node0 and node1, so the six-vertex strip adds
			// two more triangles over the same quad.
			values.Add(new CustomVertex.PositionTextured(node, 0.0f, 0.0f)); 
			values.Add(new CustomVertex.PositionTextured(node_, 1.0f, 0.0f));
			values.Add(new CustomVertex.PositionTextured(node___, 0.0f, 1.0f));
			values.Add(new CustomVertex.PositionTextured(node__, 1.0f, 1.0f));
			values.Add(new CustomVertex.PositionTextured(node, 0.0f, 0.0f)); 
			values.Add(new CustomVertex.PositionTextured(node_, 1.0f, 0.0f));

			return values;
		}
		/// <summary>
		/// Has no renderOption. The back face is added whenever width is at least 0, and sides are
		/// added when it is above 0.
		/// </summary>
		public static void GetPositionNormalTexturedForPlate(Double3D node0, Double3D node1, Double3D node2, Double3D node3, double width, int cull, PanelsList pnsList)
		{
			Double3D v1=node2-node1;
			Double3D v2=node3-node1;
			// Same normal and cull handling as the coloured quad: edges leave node1 and the flip
			// comes before the offset.
			Double3D v1XV2=v1.CrossProductUnit(v2);
			Vector3 v30=new Vector3((float)v1XV2.X, (float)v1XV2.Y, (float)v1XV2.Z);

			if(cull==2)
			{
				v30.Multiply(-1.0f);
			}


			Vector3 vW=((float)(width/2.0))*v30;

			Vector3 node=new Vector3((float)node0.X, (float)node0.Y, (float)node0.Z);
			Vector3 node_=new Vector3((float)node1.X, (float)node1.Y, (float)node1.Z);
			Vector3 node__=new Vector3((float)node2.X, (float)node2.Y, (float)node2.Z);
			Vector3 node___=new Vector3((float)node3.X, (float)node3.Y, (float)node3.Z);

			ArrayList values=new ArrayList();
			// Texture coordinates follow the same corner mapping as GetPositionTexturedForPlate.
			values.Add(new CustomVertex.PositionNormalTextured(node+vW, v30, 0.0f, 0.0f)); 
			values.Add(new CustomVertex.PositionNormalTextured(node_+vW, v30, 1.0f, 0.0f));
			values.Add(new CustomVertex.PositionNormalTextured(node___+vW, v30, 0.0f, 1.0f));
			values.Add(new CustomVertex.PositionNormalTextured(node__+vW, v30, 1.0f, 1.0f));
			pnsList.Add(values, PrimitiveType.TriangleStrip);

			if(width>=0)
			{
				// Back of the face
				values=new ArrayList();
				// Back vertices keep each corner's texture coordinates, so the image lines up with
				// the front when seen from behind.
				values.Add(new CustomVertex.PositionNormalTextured(node___-vW, -v30, 0.0f, 1.0f)); 
				values.Add(new CustomVertex.PositionNormalTextured(node__-vW, -v30, 1.0f, 1.0f));
				values.Add(new CustomVertex.PositionNormalTextured(node-vW, -v30, 0.0f, 0.0f));
				values.Add(new CustomVertex.PositionNormalTextured(node_-vW, -v30, 1.0f, 0.0f));
				pnsList.Add(values, PrimitiveType.TriangleStrip);
				
				// All four sides form one ten-vertex strip that walks node0, node1, node2, node3
				// and back to node0 to close the loop. u alternates 0 on top and 1 on bottom,
				// while v stays 0.
				if(width>0)
				{
					// Side of top of the face (1)
					values=new ArrayList();
					// v2t12 copies v1 (node1→node2) and v1t12 copies v2 (node1→node3). Normals are
					// these raw edge vectors or their negations, not the results of
					// CrossProductUnit.
					Vector3 v2t12=new Vector3((float)v1.X, (float)v1.Y, (float)v1.Z);
					Vector3 v1t12=new Vector3((float)v2.X, (float)v2.Y, (float)v2.Z);
					values.Add(new CustomVertex.PositionNormalTextured(node+vW, -v1t12, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionNormalTextured(node-vW, -v1t12, 1.0f, 0.0f));
						
					values.Add(new CustomVertex.PositionNormalTextured(node_+vW, v2t12, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionNormalTextured(node_-vW, v2t12, 1.0f, 0.0f));


					values.Add(new CustomVertex.PositionNormalTextured(node__+vW, v1t12, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionNormalTextured(node__-vW, v1t12, 1.0f, 0.0f));
					
					values.Add(new CustomVertex.PositionNormalTextured(node___+vW, -v2t12, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionNormalTextured(node___-vW, -v2t12, 1.0f, 0.0f));

					// Repeating node0 closes the loop. Here its normal is -v2t12, unlike the
					// -v1t12 it had at the start of the strip.
					values.Add(new CustomVertex.PositionNormalTextured(node+vW, -v2t12, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionNormalTextured(node-vW, -v2t12, 1.0f, 0.0f));
					pnsList.Add(values, PrimitiveType.TriangleStrip);
				}
			}
		}
		/// <summary>
		/// color1 goes on node0 and node1, and color2 on node3 and node2. The side band uses color2
		/// throughout.
		/// </summary>
		public static void GetPositionColorTexturedForPlate(Double3D node0, Double3D node1, Double3D node2, Double3D node3, double width, int color1, int color2, int cull, PanelsList pnsList)
		{
			Double3D v1=node2-node1;
			Double3D v2=node3-node1;
			Double3D v1XV2=v1.CrossProductUnit(v2);
			Vector3 v30=new Vector3((float)v1XV2.X, (float)v1XV2.Y, (float)v1XV2.Z);

			if(cull==2)
			{
				// These vertices carry no normal, so flipping only changes which side of the plane
				// the front face is offset to.
				v30.Multiply(-1.0f);
			}


			Vector3 vW=((float)(width/2.0))*v30;

			Vector3 node=new Vector3((float)node0.X, (float)node0.Y, (float)node0.Z);
			Vector3 node_=new Vector3((float)node1.X, (float)node1.Y, (float)node1.Z);
			Vector3 node__=new Vector3((float)node2.X, (float)node2.Y, (float)node2.Z);
			Vector3 node___=new Vector3((float)node3.X, (float)node3.Y, (float)node3.Z);

			ArrayList values=new ArrayList();
			values.Add(new CustomVertex.PositionColoredTextured(node+vW, color1, 0.0f, 0.0f)); 
			values.Add(new CustomVertex.PositionColoredTextured(node_+vW, color1, 1.0f, 0.0f));
			values.Add(new CustomVertex.PositionColoredTextured(node___+vW, color2, 0.0f, 1.0f));
			values.Add(new CustomVertex.PositionColoredTextured(node__+vW, color2, 1.0f, 1.0f));
			pnsList.Add(values, PrimitiveType.TriangleStrip);

			if(width>=0)
			{
				// Back of the face
				values=new ArrayList();
				// Reversed winding as in the other back faces; corners keep their front colours
				// and texture coordinates.
				values.Add(new CustomVertex.PositionColoredTextured(node___-vW, color2, 0.0f, 1.0f)); 
				values.Add(new CustomVertex.PositionColoredTextured(node__-vW, color2, 1.0f, 1.0f));
				values.Add(new CustomVertex.PositionColoredTextured(node-vW, color1, 0.0f, 0.0f));
				values.Add(new CustomVertex.PositionColoredTextured(node_-vW, color1, 1.0f, 0.0f));
				pnsList.Add(values, PrimitiveType.TriangleStrip);
				
				if(width>0)
				{
					// Side of top of the face (1)
					values=new ArrayList();
					// One ten-vertex strip around all four edges, ending back at node0. v
					// alternates between 0 and 1 on successive edge pairs, and u is 0 on top and 1
					// on bottom.
					values.Add(new CustomVertex.PositionColoredTextured(node+vW, color2, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionColoredTextured(node-vW, color2, 1.0f, 0.0f));
						
					values.Add(new CustomVertex.PositionColoredTextured(node_+vW, color2, 0.0f, 1.0f));
					values.Add(new CustomVertex.PositionColoredTextured(node_-vW, color2, 1.0f, 1.0f));


					values.Add(new CustomVertex.PositionColoredTextured(node__+vW, color2, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionColoredTextured(node__-vW, color2, 1.0f, 0.0f));
					
					values.Add(new CustomVertex.PositionColoredTextured(node___+vW, color2, 0.0f, 1.0f));
					values.Add(new CustomVertex.PositionColoredTextured(node___-vW, color2, 1.0f, 1.0f));

					values.Add(new CustomVertex.PositionColoredTextured(node+vW, color2, 0.0f, 0.0f));
					values.Add(new CustomVertex.PositionColoredTextured(node-vW, color2, 1.0f, 0.0f));
					pnsList.Add(values, PrimitiveType.TriangleStrip);
				}
			}

		}
	}
}
