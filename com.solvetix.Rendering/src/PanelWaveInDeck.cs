/*
 * Builds render data for a rectangular block centred on nodes[4] and oriented by an angle in the
 * XY plane measured from the X axis. It draws four thin tubes from the centre node to nodes[0] to
 * nodes[3], plus either a solid six-faced box or a set of evenly spaced vertical plates. The tube
 * strip lists are returned to the caller, while the box faces and plates are added to the supplied
 * PanelsList through PanelPlate. Length runs along (cos θ, sin θ), width along (sin θ, −cos θ) and
 * height along Z.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.Rendering
{
    public class PanelWaveInDeck
    {
        private PanelWaveInDeck(){}

        #region Get Position and Normals

        public static System.Collections.ArrayList GetPositionNormals(int color, Double3D[] nodes, double thetaInDegFromX, double height, double length,
             double width, int nx, int ny, PanelsList pnsList)
        {
            double theta = thetaInDegFromX * System.Math.PI / 180.0d;
            double cosw = System.Math.Cos(theta); double sinw = System.Math.Sin(theta);
            double hw = width / 2;
            double hh = height / 2;
            double hl = length / 2;
            double w2sin = hw * sinw;
            double w2cos = hw * cosw;
            double l2sin = hl * sinw;
            double l2cos = hl * cosw;
            // nodes needs at least five entries; nodes[4] is the block centre and the first four
            // are the tube ends.
            Double3D cLocation = nodes[4];
            Double3D[] xyz0 = new Double3D[4];
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // Tube diameter is a twentieth of the nodes[0]–nodes[1] distance, so a distance of 10
            // gives 0.5; each tube has 12 sections and no dent, and its whole list goes into list
            // as one element.
            double r = nodes[0].GetDistanceTo(nodes[1]) / 20;
            for (int i = 0; i < 4; i++)
            {
                list.Add(
                PanelTube.GetPositionNormals4Tube(nodes[4], nodes[i], r, color, 0, 12));
            }
            // With both plate counts zero the block is drawn as a closed box; otherwise only the
            // plates are drawn.
            if (nx == 0 && ny == 0)
            {
                GetPositionNormals(color, cLocation, thetaInDegFromX, hh, w2sin, w2cos, l2sin, l2cos, pnsList);
            }
            else
            {
                double deltaX = 0;
                double xk = 0;
                // With more than one plate they are spread from −length/2 to +length/2 inclusive,
                // so length 6 and nx 4 put plates at −3, −1, 1 and 3; a single plate sits at the
                // centre, and nx of zero or less adds none.
                if (nx > 1)
                {
                    deltaX = length / (double)(nx - 1);
                    xk = -length / 2.0F;
                }
                for (int i = 0; i < nx; i++)
                {
                    double xxc = xk * cosw;
                    double xyc = xk * sinw;
                    // Each plate spans the full width and height at offset xk along the length
                    // direction.
                    xyz0[0] = new Double3D(xxc + w2sin, xyc - w2cos, hh) + cLocation;
                    xyz0[1] = new Double3D(xxc - w2sin, xyc + w2cos, hh) + cLocation;
                    xyz0[2] = new Double3D(xxc - w2sin, xyc + w2cos, -hh) + cLocation;
                    xyz0[3] = new Double3D(xxc + w2sin, xyc - w2cos, -hh) + cLocation;
                    PanelPlate.GetPositionNormalsFromPlate(xyz0, 0, color, 1, pnsList, 0);
                    xk = xk + deltaX;
                }
                double deltaY = 0;
                double yk = 0;
                if (ny > 1)
                {
                    deltaY = width / (double)(ny - 1);
                    yk = -width / 2.0F;
                }
                for (int i = 0; i < ny; i++)
                {
                    double ycw = yk * sinw;
                    double ysw = yk * cosw;
                    // These plates span the full length and height at offset yk along the width
                    // direction.
                    xyz0[0] = new Double3D(l2cos + ycw, l2sin - ysw, hh) + cLocation;
                    xyz0[1] = new Double3D(-l2cos + ycw, -l2sin - ysw, hh) + cLocation;
                    xyz0[2] = new Double3D(-l2cos + ycw, -l2sin - ysw, -hh) + cLocation;
                    xyz0[3] = new Double3D(l2cos + ycw, l2sin - ysw, -hh) + cLocation;
                    PanelPlate.GetPositionNormalsFromPlate(xyz0, 0, color, 1, pnsList, 0);
                    yk = yk + deltaY;
                }
            }
            return list;
        }

        /// <summary>
        /// Converts full dimensions into the half-height and half-length/half-width products the
        /// next overload expects.
        /// </summary>
        public static void GetPositionNormals(int color, Double3D cLocation, double thetaInDegFromX, double height, double length,
              double width, PanelsList pnsList)
        {
            double theta = thetaInDegFromX * System.Math.PI / 180.0d;
            double cos = System.Math.Cos(theta); double sin = System.Math.Sin(theta);
            double hw = width / 2;
            double hl = length / 2;
            PanelWaveInDeck.GetPositionNormals(color, cLocation, thetaInDegFromX, height / 2, hw * sin, hw * cos, hl * sin, hl * cos, pnsList);
        }

        /// <summary>
        /// Emits the six faces of the box, each from four corners in perimeter order: the +length
        /// end (0–3), the +width side, the −length end (4–7), the −width side, the top and the
        /// bottom.
        /// </summary>
        public static void GetPositionNormals(int color, Double3D cLocation, double thetaInDegFromX, double h2, double w2sin, double w2cos
            , double l2sin, double l2cos, PanelsList pnsList)
        {
            Double3D[] xyz0 = GetRectangularBlockVertices(cLocation, h2, w2sin, w2cos, l2sin, l2cos);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[0], xyz0[1], xyz0[2], xyz0[3], 0, color, 1, pnsList, 0);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[0], xyz0[4], xyz0[7], xyz0[3], 0, color, 1, pnsList, 0);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[4], xyz0[5], xyz0[6], xyz0[7], 0, color, 1, pnsList, 0);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[5], xyz0[1], xyz0[2], xyz0[6], 0, color, 1, pnsList, 0);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[0], xyz0[4], xyz0[5], xyz0[1], 0, color, 1, pnsList, 0);
            PanelPlate.GetPositionNormalsFromPlate(xyz0[3], xyz0[7], xyz0[6], xyz0[2], 0, color, 1, pnsList, 0);
        }

        /// <summary>
        /// Corners 0–3 lie at +half-length and 4–7 at −half-length; within each group the order is
        /// +width top, −width top, −width bottom, +width bottom. Example: angle 0, length 4, width
        /// 2, height 2 gives corner 0 at centre + (2, −1, 1) and corner 6 at centre + (−2, 1, −1).
        /// </summary>
        public static Double3D[] GetRectangularBlockVertices(Double3D cLocation, double h2, double w2sin, double w2cos, double l2sin, double l2cos)
        {
            Double3D[] xyz0 = new Double3D[]{
                new Double3D(l2cos+w2sin,l2sin-w2cos, h2) + cLocation,
                new Double3D(l2cos-w2sin,l2sin+w2cos, h2)+ cLocation,
                new Double3D(l2cos-w2sin,l2sin+w2cos, -h2)+ cLocation,
                new Double3D(l2cos+w2sin,l2sin-w2cos, -h2)+ cLocation,
                new Double3D(-l2cos+w2sin,-l2sin-w2cos,h2)+ cLocation,
                new Double3D(-l2cos-w2sin,-l2sin+w2cos,h2)+ cLocation,
                new Double3D(-l2cos-w2sin,-l2sin+w2cos,-h2)+ cLocation,
                new Double3D(-l2cos+w2sin,-l2sin-w2cos,-h2)+ cLocation
                };
            return xyz0;
        }
        #endregion

        /// <summary>
        /// Appends each element of pnList to list one by one, flattening one level rather than
        /// nesting pnList as a single element.
        /// </summary>
        private static void AddToList(System.Collections.ArrayList list, System.Collections.ArrayList pnList)
        {
            foreach (object O in pnList)
            {
                list.Add(O);
            }
        }

        private static void DrawVerticalPanels(Double3D[] xyz)
        {
        }
    }
}
