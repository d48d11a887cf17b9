/*
 * Builds a closed round tube as one vertex list for a triangle strip, holding a start vertex and
 * an end vertex for each angle step. The Double3D overload derives a frame perpendicular to the
 * axis and passes it to the Vector3 builder, which sweeps the full circle.
 * GetPositionNormalsDiscrete calls the Vector3 builder once or twice and joins the results into
 * one list.
 */
using Microsoft.DirectX;
using System;
using System.Collections.Generic;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.Rendering
{
    /// <summary>
    /// Dentless tube builder. When the end colors differ, it splits the tube at the midpoint into
    /// two single-color tubes.
    /// </summary>
    public class PanelTubeDent
    {
        private PanelTubeDent() { }
        #region  public Static void Methods
        public static System.Collections.ArrayList GetPositionNormalsDiscrete(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double Diameter, int colori, int colorj, int noOfSec)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            if (colori == colorj)
            {
                list.AddRange(GetPositionNormals4Tube(start, end, dir2, dir3, Diameter, colori, colorj, noOfSec, false));
            }
            else
            {
                Vector3 mid = new Vector3((start.X + end.X) / 2, (start.Y + end.Y) / 2, (start.Z + end.Z) / 2);
                // Each half passes its own color for both ends, so neither half blends. The first
                // half's vertices come before the second half's in the returned list.
                list.AddRange(GetPositionNormals4Tube(start, mid, dir2, dir3, Diameter, colori, colori, noOfSec, false));
                list.AddRange(GetPositionNormals4Tube(mid, end, dir2, dir3, Diameter, colorj, colorj, noOfSec, false));
            }
            return list;
        }
        #endregion

        #region private Static void Methods

        public static System.Collections.ArrayList GetPositionNormals4Tube(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double Diameter, int colori, int colorj, int noSec, bool reverse)
        {
            double radius = Diameter / 2;
            double theta = 0;
            float dirA = 0, dirB = 0, dirC = 0, dira = 0, dirb = 0, dirc = 0;
            double xxi = 0, yyi = 0, zzi = 0;
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i <= noSec; i++)
            {
                // The angle is computed from i on each pass rather than added up, so rounding does
                // not build up over the steps.
                theta = 2 * System.Math.PI * i / noSec;
                CustomVertex.PositionNormalColored pnc1;
                pnc1 = new CustomVertex.PositionNormalColored();
                CustomVertex.PositionNormalColored pnc2;
                pnc2 = new CustomVertex.PositionNormalColored();
                double sin = System.Math.Sin(theta);
                double cos = System.Math.Cos(theta);

                // The radial direction is sin·dir2 + cos·dir3, so theta 0 points along dir3 and
                // 90° along dir2. It serves as the normal and is unit length only if dir2 and dir3
                // are orthonormal.
                dirb = (float)(cos * dir3.X);
                dirc = (float)(cos * dir3.Y);
                dira = (float)(cos * dir3.Z);
                dirA = (float)(sin * dir2.X) + dirb;
                dirB = (float)(sin * dir2.Y) + dirc;
                dirC = (float)(sin * dir2.Z) + dira;
                xxi = radius * dirA;
                yyi = radius * dirB;
                zzi = radius * dirC;
                pnc1.Position = new Vector3((float)(start.X + xxi), (float)(start.Y + yyi), (float)(start.Z + zzi));
                pnc1.Normal = new Vector3(dirA, dirB, dirC);
                pnc1.Color = colori;

                // The end vertex reuses the start offset, so both ends have the same radius.
                pnc2.Position = new Vector3((float)(end.X + xxi), (float)(end.Y + yyi), (float)(end.Z + zzi));
                pnc2.Normal = new Vector3(dirA, dirB, dirC);
                pnc2.Color = colorj;

                // Reversing flips only the normals, to face inward. Positions and vertex order
                // stay the same.
                if (reverse)
                {
                    pnc1.Normal *= (-1.0f);
                    pnc2.Normal *= (-1.0f);
                }
                list.Add(pnc1);
                list.Add(pnc2);
            }
            return list;
        }

        #region
        /// <summary>
        /// Uses the same axis-frame construction as PanelTube. It always uses 12 sections with
        /// inward normals.
        /// </summary>
        public static System.Collections.ArrayList GetPositionNormals4Tube(com.solvetix.Objects.Double3D start, com.solvetix.Objects.Double3D end, double diameter, int color)
        {
            com.solvetix.Objects.Double3D direction = end - start;
            direction = direction.Normalized();

            com.solvetix.Objects.Double3D dir3 = new Objects.Double3D(1, 0, 0);
            com.solvetix.Objects.Double3D dir2 = direction.CrossProduct(dir3);
            // The cross-product magnitude is the sine of the angle between the axis and X. Below
            // 0.01, the axis is within about 0.57° of X, so Y is used instead.
            if (dir2.Magnitude() < 0.01)
            {
                dir3 = new Objects.Double3D(0, 1, 0);
                dir2 = direction.CrossProduct(dir3);
            }
            dir2 = dir2.Normalized();
            // Both unit vectors are perpendicular, so this cross product completes an orthonormal
            // frame. It is passed to the builder with dir3 and dir2 in swapped order.
            dir3 = dir2.CrossProduct(direction);
            return GetPositionNormals4Tube(new Vector3((float)start.X, (float)start.Y, (float)start.Z),
                new Vector3((float)end.X, (float)end.Y, (float)end.Z)
                , new Vector3((float)dir3.X, (float)dir3.Y, (float)dir3.Z), new Vector3((float)dir2.X, (float)dir2.Y, (float)dir2.Z)
                , diameter, color, color, 12, true);
        }
        #endregion
        #endregion
    }
}
