/*
 * Draws a small three-axis marker that shows the current view orientation, either into a 50-pixel
 * bitmap, onto a GDI+ Graphics or through a DXDraw renderer. Every drawing call first runs
 * initialization, which copies the fixed model coordinates and line pairs into static buffers.
 * Transform then rotates, scales and centres them into pixel positions in points. Drawing walks
 * the line pairs and joins the transformed points, so the static buffers are rebuilt on every call
 * and hold only the latest orientation.
 */
namespace com.solvetix.CapView.DB.Objects {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using com.solvetix.Objects;
    using com.solvetix.UtilG;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Util;

    public class ScreenAxis {
        public const int NO_POINTS = 22;
        public const int NO_LINES = 17;
        /// <summary>
        /// Working copy of coords in model units, refilled by every initialization.
        /// </summary>
        static double[,] v1 = new double[NO_POINTS, 3];
        /// <summary>
        /// Pixel x and y for each point after Transform, centred in a 50 by 50 area.
        /// </summary>
        static int[,] points = new int[NO_POINTS, 2];
        static int[,] lines = new int[NO_LINES, 2];
        static double[] v2 = new double[3];
        static int dim = 0;
        /// <summary>
        /// Transform divides 0.25 by this, which gives 4 pixels per model unit at 1.0; a magnitude
        /// below 1E-07 falls back to that same 0.25.
        /// </summary>
        static double scale = 1.0;
        /// <summary>
        /// Model points for the three arrows and their letter strokes; the indices in linesList
        /// refer to rows here.
        /// </summary>
        static int[,] coords = { 
                        {0,    0,    0},   //0
                        {4,    0,    0},   //1
                        {3,    0,   -1},   //2
                        {3,    0,    1},   //3

                        {0,    4,    0},   //4
                        {-1,   3,    0},   //5
                        {1,    3,    0},   //6

                        {0,    0,    4},   //7
                        {1,    0,    3},   //8
                        {-1,    0,   3},  //9

                        {5,   0,    -1},   //10
                        {7,    0,     1},  //11
                        {5,    0,     1},  //12
                        {7,    0,    -1},  //13
                        
                        {0,   6,   0},    //14
                        {-1,  7,   0},    //15
                        {1,   7,   0},    //16

                        { 0,   5,    0},  //17

                        {-1,  0,      6},   //18
                        {1,  0,      6},    //19

                        {-1,  0,      5},   //20
                        {1,  0,      5}    //21
                  };

        /// <summary>
        /// Pairs of row indices into coords. The three groups begin at indices 0, 5 and 11, and
        /// each starts with a shaft from point 0 followed by its arrowhead and label strokes.
        /// </summary>
        static int[,] linesList = { {0, 1}, {1, 2}, {1, 3}, {10, 11}, {12, 13},
                        {0, 4}, {4, 5}, {4, 6}, {14, 15}, {14, 16}, {14, 17},
                        {0, 7}, {7, 8}, {7, 9}, {18, 19}, { 19, 20}, { 20, 21}                };


        static void initialization(RotationalMatrix rm) {
            ScreenAxis.dim = 0;
            for (int i = 0; i < NO_POINTS; i++) {
                for (int j = 0; j < 3; j++) {
                    v1[i, j] = coords[i, j];
                }
            }

            for (int i = 0; i < NO_LINES; i++) {
                for (int j = 0; j < 2; j++) {
                    lines[i, j] = linesList[i, j];
                }
            }
            Transform(rm);
        }

        public static System.Drawing.Image GetAxisImage(RotationalMatrix rm, Color color) {
            // The size matches dim in Transform, which centres the marker on pixel 25.
            Bitmap bitmap = new Bitmap(50, 50);
            Graphics g = Graphics.FromImage(bitmap);
            ScreenAxis.Draw(g, rm, color);
            g.Dispose();
            return (Image)bitmap;
        }

        public static void DrawOn3DRendering(RotationalMatrix rm, Color color0, DXDraw dx, int yPosition) {
            ScreenAxis.initialization(rm);
            Microsoft.DirectX.Vector2[] v = new Microsoft.DirectX.Vector2[2];
            Color color = color0;
            for (int i = 0; i < NO_LINES; i++) {
                // With the default colour, each line takes a colour by index band: 0–4 green, 5–9
                // blue, 10 onward orange. Any other colour is used for all lines.
                if (color0 == DbScreen.DefaultColor) {
                    if (i < 5) color = Color.Green;
                    else if (i < 10) color = Color.Blue;
                    else color = Color.Orange;
                }
                v[0].X = points[lines[i, 0], 0];
                // yPosition moves the whole marker down the render target; x is used as computed.
                v[0].Y = points[lines[i, 0], 1] + yPosition;
                v[1].X = points[lines[i, 1], 0];
                v[1].Y = points[lines[i, 1], 1] + yPosition;
                dx.DrawLine(v, color, false, 0f);
            }
        }

        public static void Draw(Graphics g, RotationalMatrix rm, Color color0) {
            ScreenAxis.initialization(rm);
            Color color = color0;
            for (int i = 0; i < NO_LINES; i++) {
                if (color0 == DbScreen.DefaultColor) {
                    if (i < 5) color = Color.Green;
                    else if (i < 10) color = Color.Blue;
                    else color = Color.Orange;
                }
                Point p1 = new Point(points[lines[i, 0], 0], points[lines[i, 0], 1]);
                Point p2 = new Point(points[lines[i, 1], 0], points[lines[i, 1], 1]);
                g.DrawLine(new Pen(color, 1), p1, p2);
            }
        }

        public static void DrawLocalAxes(Graphics g, RotationalMatrix rm, Color color) {
            ScreenAxis.initialization(rm);
            for (int i = 0; i < NO_LINES; i++) {
                // The color argument is overwritten inside the loop, so this method always uses
                // the index-band colours.
                if (i < 5) color = Color.Green;
                else if (i < 10) color = Color.Blue;
                else color = Color.Orange;

                Point p1 = new Point(points[lines[i, 0], 0], points[lines[i, 0], 1]);
                Point p2 = new Point(points[lines[i, 1], 0], points[lines[i, 1], 1]);
                g.DrawLine(new Pen(color, 1), p1, p2);
            }
        }

        static private void Transform(RotationalMatrix rm) {
            // With scale 1.0, dd is 0.25, so coordinates are multiplied by 4.
            double dd = Math.Abs(ScreenAxis.scale) < 1E-07 ? 0.25 : 0.25 / ScreenAxis.scale;
            int minY, maxY, minX, maxX;
            int Yc, Xc;
            int i, j, k;
            // Starting the bounds at 0 keeps the origin inside the bounding box.
            minY = minX = maxY = maxX = 0;

            double[,] m = rm.Matrix;

            for (j = 0; j < NO_POINTS; j++) {
                for (i = 0; i < 3; i++) {
                    v2[i] = 0;
                    for (k = 0; k < 3; k++) {
                        // Row vector times matrix: output component i sums v1[j,k]*m[k,i].
                        v2[i] += v1[j, k] * m[k, i];
                    }
                }
                // Adding 0.5 and then casting truncates toward zero, so positives round but
                // negatives do not: 4/0.25 gives 16, while -1/0.25 = -4 gives (int)-3.5 = -3.
                points[j, 0] = (int)(v2[0] / dd + 0.5f);
                points[j, 1] = (int)(v2[1] / dd + 0.5f);
                if (points[j, 0] < minX) minX = points[j, 0];
                if (points[j, 0] > maxX) maxX = points[j, 0];

                if (points[j, 1] < minY) minY = points[j, 1];
                if (points[j, 1] > maxY) maxY = points[j, 1];
            }
            // Worked with the identity matrix: x spans -3 to 28, so Xc becomes 25 - 12 = 13; y
            // spans 0 to 28, so Yc becomes 25 - 14 = 11. The marker's box is then centred on pixel
            // 25.
            Xc = (maxX + minX) / 2;
            Yc = (maxY + minY) / 2;
            // Fixed at 50 to match the bitmap size in GetAxisImage.
            dim = 50;
            Xc = dim / 2 - Xc;
            Yc = dim / 2 - Yc;
            for (j = 0; j < NO_POINTS; j++) {
                points[j, 0] += Xc;
                points[j, 1] += Yc;
            }
        }
    }
}
