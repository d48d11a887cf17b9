/*
 * Generates Direct3D vertex strips for a straight member with a rectangular section running from a
 * start point s to an end point e, plus helpers that place the four corners of a square. The entry
 * points first replace a zero width. They can then split the member at its midpoint for two
 * colours. All of them funnel into GetPositionNormals4RectangularSides, which emits either the
 * four long faces (side 0) or one end cap (side 1 at s, side 2 at e). Each face is a four-vertex
 * triangle strip added to the caller's PanelsList. Width is measured along dir2 and height along
 * dir3, centred on the s–e line. The SetRectangularVertices methods stand apart from the strip
 * code and write into a caller-supplied array of at least four Double3D points.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.Rendering
{
    public class PanelRectangular
    {
        /// <summary>
        /// Private constructor, so the class is used only through its static methods.
        /// </summary>
        private PanelRectangular() { }
        #region public Static Void Methods
        /// <summary>
        /// Emits two nested boxes over the same s–e length: first the outer section, then one
        /// shrunk by twice tw in width and twice th in height, so each inner face sits tw or th
        /// inside the outer one. Example: width2 10, height3 6, tw 1, th 0.5 gives an outer 10 by 6
        /// and an inner 8 by 5 section. Both boxes use the same colour split.
        /// </summary>
        public static void GetPositionNormals4Rectangular(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float tw, float height3, float th, int colori, int colorj, PanelsList pnsList)
        {
            // A zero width means a square section of side height3; this is applied before the
            // inner size is derived, so the inner width is also based on height3.
            if (width2 == 0) width2 = height3;
            GetPositionNormals4Rectangular(s, e, dir2, dir3, width2, height3, colori, colorj, pnsList);
            // If the shrunk width comes out exactly zero, the next overload again replaces it with
            // the shrunk height.
            GetPositionNormals4Rectangular(s, e, dir2, dir3, width2 - 2.0F * tw, height3 - 2.0F * th, colori, colorj, pnsList);
        }

        public static void GetPositionNormals4Rectangular(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int colori, int colorj, PanelsList pnsList)
        {
            if (width2 == 0) width2 = height3;
            // With one colour the whole length is a single box.
            if (colori == colorj)
            {
                GetPositionNormals4Rectangular(s, e, dir2, dir3, width2, height3, colori, pnsList);
                return;
            }
            // With two colours the member is cut at the midpoint, colori on the s half and colorj
            // on the e half. Example: s (0,0,0) and e (10,0,0) give mid (5,0,0).
            Vector3 mid = new Vector3((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
            GetPositionNormals4Rectangular(s, mid, dir2, dir3, width2, height3, colori, pnsList);
            GetPositionNormals4Rectangular(mid, e, dir2, dir3, width2, height3, colorj, pnsList);
        }

        /// <summary>
        /// Emits only the cap at the start point s, facing away from e.
        /// </summary>
        public static void GetPositionNormals4RectangularIEnd(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int colori, PanelsList pnsList)
        {
            if (width2 == 0) width2 = height3;
            GetPositionNormals4RectangularEndI(s, e, dir2, dir3, width2, height3, colori, pnsList);
        }

        /// <summary>
        /// Emits only the cap at e, facing away from s.
        /// </summary>
        public static void GetPositionNormals4RectangularJEnd(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int colorj, PanelsList pnsList)
        {
            if (width2 == 0) width2 = height3;
            GetPositionNormals4RectangularEndJ(s, e, dir2, dir3, width2, height3, colorj, pnsList);
        }

        public static void GetPositionNormals4RectangularSides(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int color, int side, PanelsList pnsList)
        {
            // Half-extents along the two section axes; the four corner offsets below are added to
            // s or e, so the section is centred on the member axis, with tr at +width/+height and
            // bl at −width/−height.
            Vector3 hw = (width2 / 2) * dir2;
            Vector3 hh = (height3 / 2) * dir3;
            Vector3 tr = hw + hh;
            Vector3 tl = -hw + hh;
            Vector3 br = hw - hh;
            Vector3 bl = -hw - hh;
            System.Collections.ArrayList line;
            // Side 0 draws the long faces: each strip pairs a corner at e with the same corner at
            // s, then the next corner at e and s, giving one quad of two triangles per face, in
            // the order +dir3 face (tr to tl), −dir2 face, −dir3 face, +dir2 face.
            if (side == 0)
            {
                line = new System.Collections.ArrayList();
                line.Add(new CustomVertex.PositionNormalColored(e + tr, dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(s + tr, dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(e + tl, dir3, color));
                line.Add(new CustomVertex.PositionNormalColored(s + tl, dir3, color));
                pnsList.Add(line, PrimitiveType.TriangleStrip);
                line = new System.Collections.ArrayList();
                line.Add(new CustomVertex.PositionNormalColored(e + tl, -dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(s + tl, -dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(e + bl, -dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(s + bl, -dir2, color));
                pnsList.Add(line, PrimitiveType.TriangleStrip);
                line = new System.Collections.ArrayList();
                line.Add(new CustomVertex.PositionNormalColored(e + bl, -dir3, color));
                line.Add(new CustomVertex.PositionNormalColored(s + bl, -dir3, color));
                line.Add(new CustomVertex.PositionNormalColored(e + br, -dir3, color));
                line.Add(new CustomVertex.PositionNormalColored(s + br, -dir3, color));
                pnsList.Add(line, PrimitiveType.TriangleStrip);
                line = new System.Collections.ArrayList();
                line.Add(new CustomVertex.PositionNormalColored(e + br, dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(s + br, dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(e + tr, dir2, color));
                line.Add(new CustomVertex.PositionNormalColored(s + tr, dir2, color));
                pnsList.Add(line, PrimitiveType.TriangleStrip);
            }
            else
            {
                // Caps use the unit axis direction as their normal; a side value other than 0, 1
                // or 2 adds nothing.
                Vector3 vec = e - s;
                vec.Normalize();
                if (side == 1)
                {
                    // The start cap's normal points back from s, away from e.
                    vec = -vec;
                    line = new System.Collections.ArrayList();
                    line.Add(new CustomVertex.PositionNormalColored(s + tr, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(s + br, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(s + tl, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(s + bl, vec, color));
                    pnsList.Add(line, PrimitiveType.TriangleStrip);
                }
                else if (side == 2)
                {
                    line = new System.Collections.ArrayList();
                    // Same four corners as the start cap but listed in mirrored order, so the
                    // triangle winding is reversed along with the normal.
                    line.Add(new CustomVertex.PositionNormalColored(e + tl, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(e + bl, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(e + tr, vec, color));
                    line.Add(new CustomVertex.PositionNormalColored(e + br, vec, color));
                    pnsList.Add(line, PrimitiveType.TriangleStrip);
                }
            }
        }
        #endregion

        #region private Static Void Methods
        /// <summary>
        /// One-colour long faces over the full length (side 0); the two methods below give the
        /// start cap (side 1) and end cap (side 2).
        /// </summary>
        public static void GetPositionNormals4Rectangular(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int color, PanelsList pnsList)
        {
            GetPositionNormals4RectangularSides(s, e, dir2, dir3, width2, height3, color, 0, pnsList);
        }

        public static void GetPositionNormals4RectangularEndI(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int color, PanelsList pnsList)
        {
            GetPositionNormals4RectangularSides(s, e, dir2, dir3, width2, height3, color, 1, pnsList);
        }

        public static void GetPositionNormals4RectangularEndJ(Vector3 s, Vector3 e, Vector3 dir2, Vector3 dir3, float width2, float height3, int color, PanelsList pnsList)
        {
            GetPositionNormals4RectangularSides(s, e, dir2, dir3, width2, height3, color, 2, pnsList);
        }

        /// <summary>
        /// Sets four corners of a vertical square centred on cLocation. blockSizeX is treated as an
        /// area: the side is the square root of its magnitude and d is half of that, so blockSizeX
        /// 4 gives d 1 and a side of 2. The square lies in the plane of Z and the horizontal
        /// direction (−sin, cos); with sin 0, cos 1 and cLocation at the origin the corners are
        /// (0,1,1), (0,1,−1), (0,−1,−1), (0,−1,1). xyz0 needs four existing elements and is written
        /// in place.
        /// </summary>
        public static void SetRectangularVerticesX(Objects.Double3D[] xyz0, Objects.Double3D cLocation, double blockSizeX, double sin, double cos)
        {
            double d = System.Math.Sqrt(System.Math.Abs(blockSizeX)) / 2;
            double xyProdSin = d * sin;
            double xyProdCos = d * cos;
            // A negative size flips only the horizontal offsets, so the two sides swap while the Z
            // offsets keep their sign, reversing the corner order around the square.
            if (blockSizeX < 0)
            {
                xyProdSin = -xyProdSin;
                xyProdCos = -xyProdCos;
            }
            xyz0[0].Set(cLocation.X - xyProdSin, cLocation.Y + xyProdCos, cLocation.Z + d);
            xyz0[1].Set(cLocation.X - xyProdSin, cLocation.Y + xyProdCos, cLocation.Z - d);
            xyz0[2].Set(cLocation.X + xyProdSin, cLocation.Y - xyProdCos, cLocation.Z - d);
            xyz0[3].Set(cLocation.X + xyProdSin, cLocation.Y - xyProdCos, cLocation.Z + d);
        }

        /// <summary>
        /// Same as the X version but the square lies in the plane of Z and the horizontal direction
        /// (cos, −sin); with size 4, sin 0 and cos 1 the corners are (1,0,1), (1,0,−1), (−1,0,−1),
        /// (−1,0,1) about cLocation.
        /// </summary>
        public static void SetRectangularVerticesY(Objects.Double3D[] xyz0, Objects.Double3D cLocation, double blockSizeY, double sin, double cos)
        {
            double d = System.Math.Sqrt(System.Math.Abs(blockSizeY)) / 2;
            // Here a negative size negates d itself, so the Z offsets flip along with the
            // horizontal ones, mirroring every corner through cLocation.
            if (blockSizeY < 0) d = -d;
            double xyProdSin = d * sin;
            double xyProdCos = d * cos;
            xyz0[0].Set(cLocation.X + xyProdCos, cLocation.Y - xyProdSin, cLocation.Z + d);
            xyz0[1].Set(cLocation.X + xyProdCos, cLocation.Y - xyProdSin, cLocation.Z - d);
            xyz0[2].Set(cLocation.X - xyProdCos, cLocation.Y + xyProdSin, cLocation.Z - d);
            xyz0[3].Set(cLocation.X - xyProdCos, cLocation.Y + xyProdSin, cLocation.Z + d);
        }

        /// <summary>
        /// Horizontal square at cLocation.Z, turned by the angle whose sin and cos are given. With
        /// d 1, sin 0 and cos 1, w and h are both 1 and the X,Y corners are (1,1), (−1,1), (−1,−1),
        /// (1,−1), each a quarter turn from the previous one. A negative size negates d, turning
        /// every corner a half turn.
        /// </summary>
        public static void SetRectangularVerticesZ(Objects.Double3D[] xyz0, Objects.Double3D cLocation, double blockSizeZ, double sin, double cos)
        {
            double d = System.Math.Sqrt(System.Math.Abs(blockSizeZ)) / 2;
            if (blockSizeZ < 0) d = -d;
            double xyProdSin = d * sin;
            double xyProdCos = d * cos;
            double w = xyProdCos + xyProdSin;
            double h = xyProdCos - xyProdSin;
            xyz0[0].Set(cLocation.X + h, cLocation.Y + w, cLocation.Z);
            xyz0[1].Set(cLocation.X - w, cLocation.Y + h, cLocation.Z);
            xyz0[2].Set(cLocation.X - h, cLocation.Y - w, cLocation.Z);
            xyz0[3].Set(cLocation.X + w, cLocation.Y - h, cLocation.Z);
        }
        #endregion
    }
}
