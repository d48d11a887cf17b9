/*
 * Builds Direct3D vertex data for round members: a tube or cone surface between two points,
 * optionally with a flat dent cut along one side, and a flat disc cap. GetPositionNormals4Cone
 * produces one triangle-strip list by sweeping an angle around the axis and calling Add once per
 * step. Each Add call appends one vertex on the start ring and one on the end ring, so the strip
 * alternates between the two rings. The PanelsList overloads add that list to the caller's
 * PanelsList, while the Double3D overload builds its own section axes and returns the list
 * instead. GetPositionNormals4TubeEnd adds separate three-vertex strips that together form a disc
 * at the start point.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.Rendering
{
    public class PanelTube
    {
        private PanelTube() { }
        #region  public Static void Methods
        public static void GetPositionNormalsDiscrete(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diami, double diamj, int colori, int colorj, int noOfSec, double dentDepth, PanelsList pnsList)
        {
            // Whether or not the colours match, one strip is added; Add puts colori on start-ring
            // vertices and colorj on end-ring vertices, so differing colours vary along the
            // length.
            if (colori == colorj)
            {
                pnsList.Add(GetPositionNormals4Cone(start, end, dir2, dir3, diami, diamj, colori, colorj, noOfSec, false, dentDepth), PrimitiveType.TriangleStrip);
                return;
            }

            pnsList.Add(GetPositionNormals4Cone(start, end, dir2, dir3, diami, diamj, colori, colorj, noOfSec, false, dentDepth), PrimitiveType.TriangleStrip);
        }

        public static void GetPositionNormals4Tube(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diam, int colori, int colorj, int noSec, bool reverse, double dentDepth, PanelsList pnsList)
        {
            // Equal diameters at both ends give a straight tube; reverse turns the normals toward
            // the axis.
            pnsList.Add(GetPositionNormals4Cone(start, end, dir2, dir3, diam, diam, colori, colorj, noSec, reverse, dentDepth), PrimitiveType.TriangleStrip);
        }
        #endregion

        #region private Static void Methods

        public static System.Collections.ArrayList GetPositionNormals4Cone(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diami, double diamj, int colori, int colorj, int noSec, bool reverse, double dentDepth)
        {
            double ri = diami / 2;
            double ti = 0;
            if (dentDepth != 0)
            {
                ti = System.Math.Acos(1 - 2 * System.Math.Abs(dentDepth) / diami);
            }
            double tiMax = 2 * System.Math.PI - ti;
            double deltaTheta = (tiMax - ti) / noSec;
            double rj = ri;
            double tj = ti;
            double tjMax = tiMax;
            double deltaThetaJ = deltaTheta;
            // The end ring gets its own dent angle only when its diameter differs, because the
            // same depth cuts a wider angle from a smaller circle; with equal diameters it reuses
            // the start ring's angles.
            if (diami != diamj)
            {
                rj = diamj / 2;
                tj = 0;
                if (dentDepth != 0)
                {
                    tj = System.Math.Acos(1 - 2 * System.Math.Abs(dentDepth) / diamj);
                }
                tjMax = 2 * System.Math.PI - tj;
                deltaThetaJ = (tjMax - tj) / noSec;
            }
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            double theta = ti;
            double thetaj = tj;
            for (int i = 0; i <= noSec; i++)
            {
                Add(list, start, end, dir2, dir3, ri, rj, colori, colorj, noSec, reverse, theta, thetaj);
                theta += deltaTheta;
                thetaj += deltaThetaJ;
            }
            // With a dent the strip continues with a pair at tiMax and a pair at ti in a flat
            // colour, spanning the straight cut between the two arc edges; positive and negative
            // depths differ only in which colour constant is used.
            if (dentDepth > 0)
            {
                int gray = -6974059;
                Add(list, start, end, dir2, dir3, ri, rj, gray, gray, noSec, reverse, tiMax, tjMax);
                Add(list, start, end, dir2, dir3, ri, rj, gray, gray, noSec, reverse, ti, tj);
            }
            else if (dentDepth < 0)
            {
                int darkGray = -15198184;
                Add(list, start, end, dir2, dir3, ri, rj, darkGray, darkGray, noSec, reverse, tiMax, tjMax);
                Add(list, start, end, dir2, dir3, ri, rj, darkGray, darkGray, noSec, reverse, ti, tj);
            }
            return list;
        }

        /// <summary>
        /// Appends exactly two vertices: a on the start ring at thetai and b on the end ring. The
        /// normal is the radial direction sin θ·dir2 + cos θ·dir3, unit length only when dir2 and
        /// dir3 are orthonormal, and it does not tilt with a cone's slope.
        /// </summary>
        public static void Add(System.Collections.ArrayList list, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double radiusi, double radiusj, int colori, int colorj, int noSec, bool reverse, double thetai, double thetaj)
        {
            CustomVertex.PositionNormalColored a; a = new CustomVertex.PositionNormalColored();
            CustomVertex.PositionNormalColored b; b = new CustomVertex.PositionNormalColored();
            double sin = System.Math.Sin(thetai);
            double cos = System.Math.Cos(thetai);
            float xx1 = (float)(cos * dir3.X);
            float yy1 = (float)(cos * dir3.Y);
            float zz1 = (float)(cos * dir3.Z);
            float xi = (float)(sin * dir2.X) + xx1;
            float yi = (float)(sin * dir2.Y) + yy1;
            float zi = (float)(sin * dir2.Z) + zz1;
            double xx = radiusi * xi;
            double yy = radiusi * yi;
            double zz = radiusi * zi;

            a.Position = new Vector3((float)(start.X + xx), (float)(start.Y + yy), (float)(start.Z + zz));
            a.Normal = new Vector3(xi, yi, zi);
            a.Color = colori;
            // With equal radii the end vertex reuses the start offset, so thetaj is ignored and b
            // lies straight down the axis from a.
            if (radiusi != radiusj)
            {
                double sinj = System.Math.Sin(thetaj);
                double cosj = System.Math.Cos(thetaj);
                xx1 = (float)(cosj * dir3.X);
                yy1 = (float)(cosj * dir3.Y);
                zz1 = (float)(cosj * dir3.Z);
                xi = (float)(sinj * dir2.X) + xx1;
                yi = (float)(sinj * dir2.Y) + yy1;
                zi = (float)(sinj * dir2.Z) + zz1;
                xx = radiusj * xi;
                yy = radiusj * yi;
                zz = radiusj * zi;
            }
            b.Position = new Vector3((float)(end.X + xx), (float)(end.Y + yy), (float)(end.Z + zz));
            b.Normal = new Vector3(xi, yi, zi);
            b.Color = colorj;

            // Reverse flips both normals to point toward the axis.
            if (reverse)
            {
                a.Normal *= (-1.0f);
                b.Normal *= (-1.0f);
            }
            list.Add(a);
            list.Add(b);
        }

        #region
        /// <summary>
        /// Builds its own section axes from the start–end direction and returns the strip list
        /// instead of adding it to a PanelsList, so callers can collect the lists themselves.
        /// </summary>
        public static System.Collections.ArrayList GetPositionNormals4Tube(com.solvetix.Objects.Double3D start, com.solvetix.Objects.Double3D end, double diameter, int color, double dentDepth, int noSec)
        {
            com.solvetix.Objects.Double3D direction = end - start;
            direction = direction.Normalized();

            // The first trial axis is X; if its cross product with the direction is shorter than
            // 0.01, the member runs nearly along X and Y is used instead, keeping dir2 well
            // defined before dir3 is taken perpendicular to it.
            com.solvetix.Objects.Double3D dir3 = new Objects.Double3D(1, 0, 0);
            com.solvetix.Objects.Double3D dir2 = direction.CrossProduct(dir3);
            if (dir2.Magnitude() < 0.01)
            {
                dir3 = new Objects.Double3D(0, 1, 0);
                dir2 = direction.CrossProduct(dir3);
            }
            dir2 = dir2.Normalized();
            dir3 = dir2.CrossProduct(direction);
            // The derived axes are passed swapped (dir3 in the dir2 slot) and with reverse set, so
            // normals point toward the axis.
            return GetPositionNormals4Cone(new Vector3((float)start.X, (float)start.Y, (float)start.Z),
                new Vector3((float)end.X, (float)end.Y, (float)end.Z)
                , new Vector3((float)dir3.X, (float)dir3.Y, (float)dir3.Z), new Vector3((float)dir2.X, (float)dir2.Y, (float)dir2.Z)
                , diameter, diameter, color, color, noSec, true, dentDepth);
        }



        public static void GetPositionNormals4TubeEnd(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diameter, int color, int noSec, PanelsList pnsList, bool opposite = false)
        {
            double d = diameter / 2;
            double theta = 0;
            double deltaTheta = 2 * System.Math.PI / noSec;
            // Scaling the axes by the radius once lets each rim point be cos θ·dir2 + sin θ·dir3
            // relative to start.
            dir2 = (float)d * dir2;
            dir3 = (float)d * dir3;
            Vector3 dir1 = end - start;
            dir1.Normalize();
            dir1 = -dir1;
            Vector3 dirA = dir2;
            Vector3 dirB = dir3;
            System.Collections.ArrayList line = null;
            for (int i = 0; i <= noSec; i++)
            {
                // theta is advanced before use, so dirB is always one step ahead of dirA, which
                // starts at angle 0.
                theta += deltaTheta;
                dirB = ((float)(System.Math.Cos(theta)) * dir2 + (float)(System.Math.Sin(theta)) * dir3);
                line = new System.Collections.ArrayList();
                line.Add(new CustomVertex.PositionNormalColored(start, dir1, color));
                // opposite swaps the two rim points, reversing the triangle's winding; the normal
                // stays dir1 either way.
                if (opposite)
                {
                    line.Add(new CustomVertex.PositionNormalColored(dirB + start, dir1, color));
                    line.Add(new CustomVertex.PositionNormalColored(dirA + start, dir1, color));
                }
                else
                {
                    line.Add(new CustomVertex.PositionNormalColored(dirA + start, dir1, color));
                    line.Add(new CustomVertex.PositionNormalColored(dirB + start, dir1, color));
                }
                pnsList.Add(line, PrimitiveType.TriangleStrip);
                dirA = dirB;
            }
        }
        #endregion
        #endregion
    }
}
