/*
 * Builds lit, coloured Direct3D vertices that draw a flanged member from point s to point e, with
 * dir3 as the depth axis and dir2 as the flange-width axis. The full-dimension overload computes
 * the cross-section corners once and offsets each corner by s and by e. It then adds one triangle
 * strip for the side faces, plus optional end-cap strips, to the caller's PanelsList. The
 * two-colour overloads split the member at its midpoint and send each half through the
 * single-colour path. The equal-flange overload forwards with top and bottom dimensions set alike,
 * while GetPositionNormals4AiscWSimplified returns a plain list of zero-thickness plate vertices.
 */
using System.Collections;

using Microsoft.DirectX.Direct3D;

namespace com.solvetix.Rendering
{
    /// <summary>
    /// render W flange panels
    /// </summary>
    public class PanelWF
    {
        /// <summary>
        /// Private so the type is never instantiated; every member is static.
        /// </summary>
        private PanelWF()
        { }

        /// <summary>
        /// Draws a member whose two halves carry different colours, splitting the cap request so no
        /// cap is drawn at the internal midpoint join.
        /// </summary>
        public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s,
                Microsoft.DirectX.Vector3 e, Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3,
                float d, float bf, float tf,
                float tw, int colori, int colorj, int type,
                float offset3, float offset2,
                int renderOption, PanelsList pnsList)
        {
            // Equal colours need no split, so the member is drawn whole with the caller's
            // renderOption.
            if (colori == colorj)
            {
                AddPositionNormalPanels(s, e, dir2, dir3,
                d, bf, tf,
                tw, colori, false, type,
                offset3, offset2,
                renderOption, pnsList);
                return;
            }
            
            int renderOption1 = 0;
            int renderOption2 = 0;
            // renderOption 1 asks for both caps, 2 for the start cap at s, and 3 for the end cap
            // at e; any other value gives none. Example: 1 becomes 2 for the s-to-m half and 3 for
            // the m-to-e half, while 3 becomes 0 and 3.
            if(renderOption == 1 || renderOption == 2)
            {
                renderOption1 = 2;
            }
            if (renderOption == 1 || renderOption == 3)
            {
                renderOption2 = 3;
            }
           
            // Midpoint shared by both halves so their faces meet without a gap, e.g. s=(0,0,0) and
            // e=(10,0,0) give m=(5,0,0).
            Microsoft.DirectX.Vector3 m = new Microsoft.DirectX.Vector3((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
            // reverse is false for both halves, so normals keep the dir2/dir3 sense.
            AddPositionNormalPanels(s, m, dir2, dir3,
                d, bf, tf,
                tw, colori, false, type,
                offset3, offset2,
                renderOption1,pnsList); ;
            AddPositionNormalPanels(m, e, dir2, dir3,
                d, bf, tf,
                tw, colorj, false, type,
                offset3, offset2,
                renderOption2, pnsList);
        }
        
         /// <summary>
         /// Same midpoint split as the overload above, but with separate top and bottom flange
         /// width and thickness passed unchanged to both halves.
         /// </summary>
         public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s,
                Microsoft.DirectX.Vector3 e, Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3,
                float d, float bfTop, float tfTop,float bfBtm, float tfBtm,
                float tw, int colori, int colorj, int type,
                float offset3, float offset2,
                int renderOption, PanelsList pnsList)
        {
            if (colori == colorj)
            {
                AddPositionNormalPanels(s, e, dir2, dir3,
                d, bfTop, tfTop, bfBtm,tfBtm,
                tw, colori, false, type,
                offset3, offset2,
                renderOption, pnsList);
                return;
            }

            int renderOption1 = 0;
            int renderOption2 = 0;
            if (renderOption == 1 || renderOption == 2)
            {
                renderOption1 = 2;
            }
            if (renderOption == 1 || renderOption == 3)
            {
                renderOption2 = 3;
            }

            Microsoft.DirectX.Vector3 m = new Microsoft.DirectX.Vector3((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
            AddPositionNormalPanels(s, m, dir2, dir3,
                d, bfTop, tfTop, bfBtm, tfBtm,
                tw, colori, false, type,
                offset3, offset2,
                renderOption1, pnsList); ;
            AddPositionNormalPanels(m, e, dir2, dir3,
                d, bfTop, tfTop, bfBtm, tfBtm,
                tw, colorj, false, type,
                offset3, offset2,
                renderOption2, pnsList);
        }

        /// <summary>
        /// Returns twelve vertices describing the top flange, web and bottom flange as flat plates
        /// with no thickness, four vertices per plate listed end, start, end, start.
        /// </summary>
        public static ArrayList GetPositionNormals4AiscWSimplified(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e, Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3,
            float d, float bf, float tf, float tw,
            int color, bool reverse)
        {
            ArrayList pnsList = new ArrayList();
            // local coord
            Microsoft.DirectX.Vector3 dir_a = dir3;
            Microsoft.DirectX.Vector3 dir_b = dir2;

            // r is half the depth and i half the flange width, so a spans from the axis to a
            // flange face and b from the web line to a flange tip.
            float r = d / 2;
            float i = bf / 2;
            float j = (bf - tw) / 2;

            // local dir
            Microsoft.DirectX.Vector3 a = r * dir_a;
            Microsoft.DirectX.Vector3 b = i * dir_b;

            // c1 and d1 are the top flange edges and e1 and f1 the bottom ones; with d=10 and
            // bf=6, c1=5·dir3+3·dir2 and e1=-5·dir3-3·dir2.
            Microsoft.DirectX.Vector3 c1 = a + b;
            Microsoft.DirectX.Vector3 d1 = a - b;
            Microsoft.DirectX.Vector3 e1 = -a - b;
            Microsoft.DirectX.Vector3 f1 = -a + b;
            // Flipping the axes after the corners are built turns only the normals around; the
            // positions stay where they are.
            if (reverse)
            {
                dir_a = dir_a * -1;
                dir_b = dir_b * -1;
            }

            // top flange
            Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e + c1, dir_a, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s + c1, dir_a, color);
            pnsList.Add(v);

            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e + d1, dir_a, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s + d1, dir_a, color);
            pnsList.Add(v);

            // top web
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e + a, -dir_b, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s + a, -dir_b, color);
            pnsList.Add(v);

            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e - a, -dir_b, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s - a, -dir_b, color);
            pnsList.Add(v);

            // bottom flange
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e + e1, -dir_a, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s + e1, -dir_a, color);
            pnsList.Add(v);

            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(e + f1, -dir_a, color);
            pnsList.Add(v);
            v = new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(s + f1, -dir_a, color);
            pnsList.Add(v);

            return pnsList;
        }

        /// <summary>
        /// Equal top and bottom flanges: forwards with bfTop=bfBtm=bf and tfTop=tfBtm=tf.
        /// </summary>
        public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,
            Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, 
            float d, float bf, float tf, float tw,
            int color, bool reverse, int type, float ecc3, float ecc2, 
            int renderOption, PanelsList pnsList)
        {
            AddPositionNormalPanels(s, e, dir2, dir3, d, bf, tf, bf, tf, tw, color, reverse, type, ecc3, ecc2, renderOption, pnsList);
        }

        /// <summary>
        /// Computes the section corners in the plane of dir3 (depth, a) and dir2 (width, b),
        /// shifted against a by ecc3 and against b by ecc2. It then emits the side faces as one
        /// triangle strip and, per renderOption, a cap at each end. type 0 draws both flanges, type
        /// 1 leaves out the bottom flange, and type 2 keeps both flanges but only on the +dir2 side
        /// of the web.
        /// </summary>
        public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,
            Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3,
            float d, float bfTop, float tfTop, float bfBtm, float tfBtm,
            float tw,
            int color, bool reverse, int type, float ecc3, float ecc2,
            int renderOption, PanelsList pnsList)
        {
            // Doubling makes the half-width i equal the given width, so once the -dir2 tips are
            // pulled onto the web below, each flange reaches bf from the web centreline toward
            // +dir2.
            if(type == 2)
            {
                // .... tf ....
                // . \ tw / .
                //   > _ <
                bfTop = 2 * bfTop;
                bfBtm = 2 * bfBtm;
            }
            // Side-face vertices collect here and go to pnsList as a single strip.
            ArrayList pnsList_a = new ArrayList();
            // local coord
            Microsoft.DirectX.Vector3 dir_a = dir3;
            Microsoft.DirectX.Vector3 dir_b = dir2;

            // i is the half flange width and j the reach from web face to flange tip; with bfTop=6
            // and tw=0.5, i_top=3 and j_top=2.75, leaving tw/2=0.25 between centreline and web
            // face.
            float r = d / 2;
            float i_top = bfTop / 2;
            float j_top = (bfTop - tw) / 2;
            float i_btm = bfBtm / 2;
            float j_btm = (bfBtm - tw) / 2;

            // local dir
            Microsoft.DirectX.Vector3 j_top_v = j_top * dir_b;
            Microsoft.DirectX.Vector3 j_btm_v = j_btm * dir_b;

            // r_2 and _r_2 are the centres of the top and bottom outer faces after the offsets.
            Microsoft.DirectX.Vector3 r_2 = (r - ecc3)* dir_a  - ecc2* dir_b;
            Microsoft.DirectX.Vector3 _r_2 = (-r - ecc3) * dir_a - ecc2 * dir_b;

            Microsoft.DirectX.Vector3 i_top_v = i_top * dir_b;
            Microsoft.DirectX.Vector3 i_btm_v = i_btm * dir_b;
            // Outer flange tips: c3 and d3 at the top on +b and -b, e3 and f3 at the bottom on -b
            // and +b.
            Microsoft.DirectX.Vector3 c3 = r_2 + i_top_v;
            Microsoft.DirectX.Vector3 d3 = r_2 - i_top_v;
            Microsoft.DirectX.Vector3 e3 = _r_2 - i_btm_v;
            Microsoft.DirectX.Vector3 f3 = _r_2 + i_btm_v;

            // Inner corners lie one flange thickness inward from each tip, and d4, e4, f4 and g4
            // are where the web faces meet the flanges. With d=10, bf=6, tf=1, tw=0.5 and no
            // offsets, c4=4a+3b and d4=4a+0.25b.
            Microsoft.DirectX.Vector3 c4 = c3 - tfTop * dir_a;
            Microsoft.DirectX.Vector3 d4 = c4 - j_top_v;
            Microsoft.DirectX.Vector3 d3_tf = d3 - tfTop * dir_a;
            Microsoft.DirectX.Vector3 e4 = d3_tf + j_top_v;
            Microsoft.DirectX.Vector3 e3_tf = e3 + tfBtm * dir_a;
            Microsoft.DirectX.Vector3 f4 = e3_tf + j_btm_v;
            Microsoft.DirectX.Vector3 f3_tf = f3 + tfBtm * dir_a;
            Microsoft.DirectX.Vector3 g4 = f3_tf - j_btm_v;
            // Runs after d3_tf, e4, e3_tf and f4 were taken from the full-width tips, so for type
            // 2 only the outer -b corners move onto the web face at -tw/2 while the inner web
            // corners stay put.
            if (type == 2)
            {
                Microsoft.DirectX.Vector3 w = (tw / 2) * dir_b;
                d3 = r_2 - w;
                e3 = _r_2 - w;
            }
            // Done after every corner is computed, so reversing flips normals, not geometry.
            if (reverse)
            {
                dir_a = dir_a * -1;
                dir_b = dir_b * -1;
            }

            // Each section corner is emitted as an (e, s) pair, so consecutive pairs form a face
            // along the member. A corner shared by two faces appears twice with different normals,
            // and the repeated positions make zero-area triangles that let one strip change normal
            // at each edge, giving flat-shaded sides.
            Microsoft.DirectX.Vector3 p1 = e + c3;
            Microsoft.DirectX.Vector3 p2 = s + c3;
            // top flange
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p1, dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p2, dir_a, color));

            Microsoft.DirectX.Vector3 q1 = e + d3;
            Microsoft.DirectX.Vector3 q2 = s + d3;
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q1, dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q2, dir_a, color));

            // top web
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q1, -dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q2, -dir_b, color));

            // bottom web
            Microsoft.DirectX.Vector3 w1 = e + d3_tf;
            Microsoft.DirectX.Vector3 w2 = s + d3_tf;
            Microsoft.DirectX.Vector3 v1 = e + e4;
            Microsoft.DirectX.Vector3 v2 = s + e4;
            Microsoft.DirectX.Vector3 v3 = e + f4;
            Microsoft.DirectX.Vector3 v4 = s + f4;
            // Skipped for type 2, whose -b web face runs straight from d3 to e3, leaving no flange
            // underside or inner web step on that side.
            if(type != 2)
            {
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w1, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w2, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w1, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w2, -dir_a, color));

                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v1, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v2, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v1, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v2, -dir_b, color));

                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v3, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v4, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v3, dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v4, dir_a, color));
            }

            Microsoft.DirectX.Vector3 v5 = e + e3_tf;
            Microsoft.DirectX.Vector3 v6 = s + e3_tf;
            // Only type 0 has the -b half of the bottom flange, with its inner edge at e3_tf.
            if(type==0)
            {
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v5, dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v6, dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v5, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v6, -dir_b, color));             
            }

            Microsoft.DirectX.Vector3 v7 = e + e3;
            Microsoft.DirectX.Vector3 v8 = s + e3;
            Microsoft.DirectX.Vector3 v9 = e + f3;
            Microsoft.DirectX.Vector3 v10 = s + f3;
            Microsoft.DirectX.Vector3 v11 = e + f3_tf;
            Microsoft.DirectX.Vector3 v12 = s + f3_tf;
            // Type 1 skips this, so after f4 the strip goes straight to g4 and the web ends tfBtm
            // above the bottom face.
            if (type == 0 || type == 2)
            {
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v7, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v8, -dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v7, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v8, -dir_a, color));

                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v9, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v10, -dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v9, dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v10, dir_b, color));

                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v11, dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v12, dir_b, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v11, dir_a, color));
                pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v12, dir_a, color));
            }

            // The +b side is walked back up from the web bottom corner g4 to the web top corner d4
            // and the top flange inner tip c4. It then returns to c3 to close the loop with the
            // top face normal.
            Microsoft.DirectX.Vector3 c8 = e + g4;
            Microsoft.DirectX.Vector3 c9 = s + g4;
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c8, dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c9, dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c8, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c9, dir_b, color));

            Microsoft.DirectX.Vector3 z1 = e + d4;
            Microsoft.DirectX.Vector3 z2 = s + d4;
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z1, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z2, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z1, -dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z2, -dir_a, color));

            Microsoft.DirectX.Vector3 y1 = e + c4;
            Microsoft.DirectX.Vector3 y2 = s + c4;
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y1, -dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y2, -dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y1, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y2, dir_b, color));

            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p1, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p2, dir_b, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p1, dir_a, color));
            pnsList_a.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p2, dir_a, color));
            // The whole side surface is one strip; caps follow as separate strips.
            pnsList.Add(pnsList_a, PrimitiveType.TriangleStrip);


            // Start cap at s, made of up to three four-vertex quads covering top flange, web and
            // bottom flange.
            if (renderOption == 1 || renderOption == 2)
            {
                ArrayList pnsList_b = new ArrayList();
                // The cap normal is s - e scaled to unit length, facing out of the member.
                Microsoft.DirectX.Vector3 vDir2 = Microsoft.DirectX.Vector3.Normalize(s - e);
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q2, vDir2, color));
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p2, vDir2, color));
                // For type 2, q2 lies on the web face, so the top flange quad closes at the inner
                // web corner v2 instead of w2.
                if(type == 2)
                {
                    pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v2, vDir2, color));
                }
                else
                {
                    pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w2, vDir2, color));
                }               
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y2, vDir2, color));
                pnsList.Add(pnsList_b, PrimitiveType.TriangleStrip);

                // Web quad between the four web corners f4, e4, g4 and d4.
                pnsList_b = new ArrayList();
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v4, vDir2, color));
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v2, vDir2, color));
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c9, vDir2, color));
                pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z2, vDir2, color));
                pnsList.Add(pnsList_b, PrimitiveType.TriangleStrip);

                // Type 1 has no bottom flange to cap; type 2 starts its bottom quad at the web
                // corner v4 because the flange has no -b part.
                if (type != 1)
                {
                    pnsList_b = new ArrayList();
                    if (type == 2)
                    {
                        pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v4, vDir2, color));
                    }
                    else
                    {
                        pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v6, vDir2, color));
                    }                  
                    pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v12, vDir2, color));
                    pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v8, vDir2, color));
                    pnsList_b.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v10,vDir2, color));
                    pnsList.Add(pnsList_b, PrimitiveType.TriangleStrip);
                }
            }

            // End cap at e, built from the same pieces as the start cap with the unit normal e - s.
            if (renderOption == 1 || renderOption == 3)
            {
                ArrayList pnsList_e = new ArrayList();
                Microsoft.DirectX.Vector3 vDir2 = Microsoft.DirectX.Vector3.Normalize(e - s);
                // Vertices come in mirrored order to the start cap, so the triangles wind the
                // opposite way to match the opposite normal.
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(p1, vDir2, color));
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(q1, vDir2, color));
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(y1, vDir2, color));
                if(type == 2)
                {
                    pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v1, vDir2, color));
                }
                else
                {
                    pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(w1, vDir2, color));
                }           
                pnsList.Add(pnsList_e, PrimitiveType.TriangleStrip);

                pnsList_e = new ArrayList();
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v1, vDir2, color));
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v3, vDir2, color));
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(z1, vDir2, color));
                pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(c8, vDir2, color));
                pnsList.Add(pnsList_e, PrimitiveType.TriangleStrip);

                // Bottom flange quad, left out for type 1 and anchored at v3 for type 2, as at the
                // start cap.
                if (type != 1)
                {
                    pnsList_e = new ArrayList();
                    pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v11, vDir2, color));
                    if (type == 2)
                    {
                        pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v3, vDir2, color));
                    }
                    else
                    {
                        pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v5, vDir2, color));
                    }                
                    pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v9, vDir2, color));     
                    pnsList_e.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(v7, vDir2, color));     
                    pnsList.Add(pnsList_e, PrimitiveType.TriangleStrip);
                }
            }
        }

    }
}
