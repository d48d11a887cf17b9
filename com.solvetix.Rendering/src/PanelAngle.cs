/*
 * Generates Direct3D triangle-strip geometry for a straight member whose cross-section is an L
 * shape swept from point s to point e, handing each strip with its primitive type to a PanelsList.
 * The section is laid out in the plane of dir2 and dir3 from the dimensions d, bf, tf and tw,
 * shifted by two eccentricities, and every vertex carries a per-face normal and a packed color.
 * The two-color overload splits the member at its midpoint and calls the single-color overload
 * once per half. renderOption 1 adds caps at both ends, 2 only at s, 3 only at e, and any other
 * value none.
 */
using System.Collections;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.Rendering
{
	#region Panel angle class
	/// <summary>
	/// PanelAngle class
	/// </summary>
	public class PanelAngle
	{
		/// <summary>
		/// The class offers only static methods, and the private constructor stops instances from
		/// being created.
		/// </summary>
		private PanelAngle(){}

		// normal might be a different direction than the other case
		public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,  
		                                           Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, 
												   float d, float bf, float tf, float tw, 
												   int colori, int colorj, 
                                                   float offset3, float offset2,
												   int renderOption, PanelsList pnsList)
		{
			// In order to just have the mid line there, then
			// we just create a middle point between here, and 
			// have two colors, one for i end, one for j end.
			if(colori == colorj)
			{
				// Equal colors need no split, so the whole member is built once and renderOption
				// is passed on unchanged.
				AddPositionNormalPanels(s, e, dir2, dir3, d, bf, tf, tw, colori, false, offset3, offset2, renderOption, pnsList);
				return;
			}

			Microsoft.DirectX.Vector3 mp = new Microsoft.DirectX.Vector3((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
			// Each half gets only its outer cap: optionS is 2 (cap at s) when the request includes
			// s, optionE is 3 (cap at e) when it includes e, and both are otherwise 0, so no cap
			// is drawn at the shared midpoint. For renderOption 1 the halves get 2 and 3.
			int optionS = 0, optionE = 0;
			if(renderOption == 1 || renderOption == 2)
				optionS = 2; // means only left end and middle
			if(renderOption == 1 || renderOption == 3)
				optionE = 3;

			// offset3 and offset2 arrive as ecc3 and ecc2, in that order.
			AddPositionNormalPanels(s, mp, dir2, dir3, d, bf, tf, tw, colori, false, offset3, offset2, optionS, pnsList);
			AddPositionNormalPanels(mp, e, dir2, dir3, d, bf, tf, tw, colorj, false, offset3, offset2, optionE, pnsList);
		}

		public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,  
		                                           Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, 
                                                   float d, float bf, float tf, float tw, int color, bool reverse,  
												   float ecc3, float ecc2, int renderOption, PanelsList pnsList)
		{
			// A section point (a, b) lies at cp + a*dir2 + b*dir3, added to s and e. cp places the
			// section corner at -ecc2 along dir2 and -ecc3 along dir3 from the member line; e.g.
			// ecc2 = 1 and ecc3 = 2 move the corner 1 unit back along dir2 and 2 back along dir3.
			Microsoft.DirectX.Vector3 cp = (-ecc3 * dir3) + (-ecc2 * dir2);
			// Measured from cp, the outline runs (0,0), (bf,0), (bf,tf), (tw,tf), (tw,d), (0,d);
			// for d=10, bf=8, tf=1, tw=1 that is (0,0), (8,0), (8,1), (1,1), (1,10), (0,10).
			Microsoft.DirectX.Vector3 wbs0 = cp + (bf * dir2); // left pt of the left blf
			Microsoft.DirectX.Vector3 wbs1 = wbs0 + (tf * dir3);
			
			// for the left fillet
			Microsoft.DirectX.Vector3 wbs2 = cp + (tf * dir3);
			// wbs2, at (0,tf), is not on the outline; only the caps use it, as the corner where
			// their two rectangles meet.
			Microsoft.DirectX.Vector3 wbs3 = wbs2 + (tw * dir2);

			// for the right fillet
			Microsoft.DirectX.Vector3 we0 = cp + (d * dir3);
			Microsoft.DirectX.Vector3 we1 = we0 + (tw * dir2);
			
			// Side normals are dir3 and dir2 exactly as given, with no normalizing here. reverse
			// flips every side normal, but not the caps, whose normals come from s and e.
			Microsoft.DirectX.Vector3 triN3 = dir3;
			Microsoft.DirectX.Vector3 triN2 = dir2; // normal
			
			if(reverse)
			{
				triN3 *= -1;
				triN2 *= -1;
			}

			// Create an array of vertices that defines a triangle strip
            System.Collections.ArrayList vertices = new System.Collections.ArrayList();

            // row 1 ========================================
            Microsoft.DirectX.Vector3 start0 = e + cp;
            // Every outline point becomes an e/s pair, always written with e first.
            Microsoft.DirectX.Vector3 end0 = s + cp;
            // Each face repeats its edge vertices with its own normal so shading stays flat. Where
            // two faces meet, the same two positions appear back to back and the triangles
            // spanning them have zero area, which lets one strip of 24 vertices carry all six
            // faces.
            vertices.Add(new CustomVertex.PositionNormalColored(start0, -triN3, color));
            vertices.Add(new CustomVertex.PositionNormalColored(end0, -triN3, color));
            // ------------------------------- this is the lowest one
            Microsoft.DirectX.Vector3 start1 = e + wbs0;
            Microsoft.DirectX.Vector3 end1 = s + wbs0;
            vertices.Add(new CustomVertex.PositionNormalColored(start1, -triN3, color));
            vertices.Add(new CustomVertex.PositionNormalColored(end1, -triN3, color));

			// row 2; ========================================
			vertices.Add(new CustomVertex.PositionNormalColored(start1, triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end1, triN2, color));
			// row 3 ------------------------------------------
			Microsoft.DirectX.Vector3 start2 = e + wbs1;
			Microsoft.DirectX.Vector3 end2 = s + wbs1;
			vertices.Add(new CustomVertex.PositionNormalColored(start2, triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end2, triN2, color));
			// row 4 ========================================
			vertices.Add(new CustomVertex.PositionNormalColored(start2, triN3, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end2, triN3, color));

            
			// row 5 -----------------------------------------
			Microsoft.DirectX.Vector3 start3 = e + wbs3;
			Microsoft.DirectX.Vector3 end3 = s + wbs3;
			vertices.Add(new CustomVertex.PositionNormalColored(start3, triN3, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end3, triN3, color));

				    
			// row 6 ========================================
			vertices.Add(new CustomVertex.PositionNormalColored(start3, triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end3, triN2, color));

			// row 7 ---------------------------
			Microsoft.DirectX.Vector3 start4 = e + we1;
			Microsoft.DirectX.Vector3 end4 = s + we1;
			vertices.Add(new CustomVertex.PositionNormalColored(start4, triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end4, triN2, color));

			// row 8 ========================================
			vertices.Add(new CustomVertex.PositionNormalColored(start4, triN3, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end4, triN3, color));

			// row 9 ---------------------------------------
			Microsoft.DirectX.Vector3 start5 = e + we0;
			Microsoft.DirectX.Vector3 end5 = s + we0;
			vertices.Add(new CustomVertex.PositionNormalColored(start5, triN3, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end5, triN3, color));

			// row 10 ========================================
			vertices.Add(new CustomVertex.PositionNormalColored(start5, -triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end5, -triN2, color));
			// The strip closes by returning to the edge at cp, so the last face runs from (0,d)
			// back to (0,0) with normal -dir2.
			vertices.Add(new CustomVertex.PositionNormalColored(start0, -triN2, color));
			vertices.Add(new CustomVertex.PositionNormalColored(end0, -triN2, color));

			// All six sides go in as a single strip; any requested caps follow as separate strips.
			pnsList.Add(vertices, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

			// Cap at s, facing the same way as s - e; the normal is scaled to unit length.
			if(renderOption == 1 || renderOption == 2)
			{
				// The s cap is two quads: one covers (0,0) to (bf,tf) and the other (0,tf) to
				// (tw,d). They share the edge from wbs2 to wbs3, so together they fill the L
				// without overlap.
				ArrayList arr = new ArrayList();
				Microsoft.DirectX.Vector3 t = Microsoft.DirectX.Vector3.Normalize(s - e);

				arr.Add(new CustomVertex.PositionNormalColored(end1, t, color));
				Microsoft.DirectX.Vector3 w = s + wbs2;
				arr.Add(new CustomVertex.PositionNormalColored(end0, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(end2, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(w, t, color));
				pnsList.Add(arr, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
				
				arr = new ArrayList();
				arr.Add(new CustomVertex.PositionNormalColored(end3, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(w, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(end4, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(end5, t, color));
				
				pnsList.Add(arr, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
			}
			// This check is independent of the one for s, so renderOption 1 passes both and draws
			// both caps.
			if(renderOption == 1 || renderOption == 3)
			{
				ArrayList arr = new ArrayList();
				// The e cap faces along e - s and lists its corners in the mirrored order of the s
				// cap, so its triangles wind the opposite way in the section plane, matching its
				// opposite facing.
				Microsoft.DirectX.Vector3 t = Microsoft.DirectX.Vector3.Normalize(e - s);
				
				arr.Add(new CustomVertex.PositionNormalColored(start0, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(start1, t, color));
				Microsoft.DirectX.Vector3 w = e + wbs2;
				arr.Add(new CustomVertex.PositionNormalColored(w, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(start2, t, color));
				
				pnsList.Add(arr, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
				arr = new ArrayList();
				arr.Add(new CustomVertex.PositionNormalColored(w, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(start3, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(start5, t, color));
				arr.Add(new CustomVertex.PositionNormalColored(start4, t, color));
				
				pnsList.Add(arr, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
			}
		}
	}
	#endregion

}
