/*
 * Builds Direct3D triangle-strip meshes, with a position, normal and colour on each vertex, for
 * straight thin-walled members running from a start point s to an end point e. Each method places
 * a flat cross-section at both ends in the plane of dir2 and dir3. Each section is sized by that
 * end's depth and width and shifted along dir2 by that end's offset, and the two sections are
 * joined by one strip of flat side faces. renderOption then adds flat caps at s, at e, at both or
 * at neither. AddPositionNormalPanels splits a two-colour member at its midpoint into two
 * one-colour calls to AddPositionNormalETPanels, which extrudes a 14-point sloped C-shaped
 * profile; AddPositionNormalChannelPanels extrudes an 8-point square-cornered channel. Every strip
 * is handed to the caller's PanelsList, the only outside state the methods touch.
 */
using System;
using System.Collections;

namespace com.solvetix.Rendering {
    /// <summary>
    /// Holds only static methods; the private constructor keeps it from being instantiated.
    /// </summary>
    public class PanelCTruss {
        private PanelCTruss() {
        }

        /// <summary>
        /// Draws one member whose two halves may differ in colour, using the sloped profile of
        /// AddPositionNormalETPanels. di, bfi and offset2i size and shift the section at s, dj, bfj
        /// and offset2j do the same at e, and tw is the wall thickness along the whole length.
        /// reverse is always passed as false, so the side normals follow dir2 and dir3 unchanged.
        /// </summary>
        public static void AddPositionNormalPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,
  Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, float di, float bfi, float dj, float bfj,
            float tw, int colori, int colorj,
            float offset2i, float offset2j, int renderOption, PanelsList pnsList) {
            // With one colour there is nothing to split, so the full length is drawn in one call
            // and renderOption is passed through unchanged.
            if(colori == colorj) {
                AddPositionNormalETPanels(s, e, dir2, dir3, di, bfi, dj, bfj, tw, colori, false, offset2i, offset2j, renderOption, pnsList);
                return;
            }

            // m is the midpoint of s and e. The section sizes and offset at m are the averages of
            // the end values, so the two halves meet without a step.
            Microsoft.DirectX.Vector3 m = new Microsoft.DirectX.Vector3((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
            float dm = (di + dj) / 2, bfm = (bfi + bfj) / 2, offset2m = (offset2i + offset2j) / 2;

            // Caps are split between the halves: the first half may only cap at s and the second
            // only at e, so the shared face at m is never capped. 2 and 3 are the start-only and
            // end-only options of AddPositionNormalETPanels, and 0 matches neither, so it draws no
            // cap. For example, renderOption 1 gives oi = 2 and oj = 3, 2 gives oi = 2 and oj = 0,
            // and 3 gives oi = 0 and oj = 3.
            int oi = 0, oj = 0;
            if((renderOption == 1) || (renderOption == 2))
                oi = 2;

            if((renderOption == 1) || (renderOption == 3))
                oj = 3;

            // First half, s to m, in colori. For example, s = (0,0,0), e = (10,0,0), di = 10 and
            // dj = 6 give m = (5,0,0) and dm = 8, so this piece tapers from depth 10 to 8 and the
            // next from 8 to 6.
            AddPositionNormalETPanels(s, m, dir2, dir3, di, bfi, dm, bfm, tw, colori, false, offset2i, offset2m, oi, pnsList);
            AddPositionNormalETPanels(m, e, dir2, dir3, dm, bfm, dj, bfj, tw, colorj, false, offset2m, offset2j, oj, pnsList);
        }
        /// <summary>
        /// Extrudes a 14-point C-shaped profile from s to e. The section at s uses depth di and
        /// width bfi, the one at e uses dj and bfj, and both share the wall thickness tw; ecc2i and
        /// ecc2j shift each section along dir2. reverse negates the side normals only, and no point
        /// moves. renderOption 1 adds caps at both ends, 2 only at s, 3 only at e, and any other
        /// value adds none. dir2 and dir3 are used as given, so their lengths scale the profile.
        /// </summary>
        public static void AddPositionNormalETPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,
            Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, float di, float bfi, float dj, float bfj,
            float tw, int color, bool reverse,
            float ecc2i, float ecc2j, int renderOption, PanelsList pnsList) {
            // dir3 runs across the depth, and the profile reaches from the axis toward -dir2, so
            // it opens toward +dir2.
            float hi = di / 2;

            // Indices 0 to 6 trace the outer edge from the +dir3 tip, around the back at -dir2, to
            // the -dir3 tip. Indices 7 to 13 trace the inner edge back the other way, with point
            // 13 - k lying inside outer point k. Edges 6-7 and 13-0 close the loop at the two
            // flange tips.
            Microsoft.DirectX.Vector3[] pntsi = new Microsoft.DirectX.Vector3[14];
            Microsoft.DirectX.Vector3 o1i = hi * dir3;
            pntsi[0] = o1i;
            pntsi[6] = -o1i;

            // ti is the length of edges 0-1 and 5-6 when dir2 and dir3 are perpendicular unit
            // vectors. Those edges are tilted from dir2 by the angle si, given in radians as
            // Math.Cos and Math.Sin take it. csi and ssi are computed once and reused for the e
            // section.
            float ti = 0.583f * bfi;
            double si = 0.08726646259971647;
            float csi = (float)System.Math.Cos(si);
            float ssi = (float)System.Math.Sin(si);
            Microsoft.DirectX.Vector3 ti1 = ti * csi * dir2;
            Microsoft.DirectX.Vector3 tv3i = ti * ssi * dir3;

            // Point 1 goes ti along -dir2 and slightly toward -dir3, and point 5 mirrors it about
            // the axis, so both flanges slope inward as they run toward the back.
            pntsi[1] = pntsi[0] - ti1 - tv3i;
            pntsi[5] = pntsi[6] - ti1 + tv3i;

            // Point 3 is the back of the profile, bfi from the axis along -dir2 at mid-depth.
            // Points 2 and 4 sit v1i (0.2347 of di) above and below it, each leaning back toward
            // +dir2 by the same angle si.
            pntsi[3] = -bfi * dir2;
            float v1i = 0.2347f * di;
            Microsoft.DirectX.Vector3 v12i = v1i * ssi * dir2;
            Microsoft.DirectX.Vector3 v13i = v1i * csi * dir3;
            pntsi[2] = (pntsi[3] + v12i) + v13i;
            pntsi[4] = (pntsi[3] + v12i) - v13i;

            // Inner points opposite the flanges move tw along dir3 toward the axis, and those on
            // the back move tw along +dir2. For example, di = 10, bfi = 4 and tw = 0.5, with dir2
            // = (1,0,0) and dir3 = (0,1,0), give point 0 = (0,5,0), 13 = (0,4.5,0), 6 = (0,-5,0),
            // 7 = (0,-4.5,0), 3 = (-4,0,0) and 10 = (-3.5,0,0).
            Microsoft.DirectX.Vector3 w1 = tw * dir3;
            pntsi[7] = pntsi[6] + w1;
            pntsi[8] = pntsi[5] + w1;
            Microsoft.DirectX.Vector3 dtf2 = tw * dir2;
            pntsi[9] = pntsi[4] + dtf2;
            pntsi[10] = pntsi[3] + dtf2;
            pntsi[11] = pntsi[2] + dtf2;
            pntsi[12] = pntsi[1] - w1;
            pntsi[13] = pntsi[0] - w1;

            // The e section repeats the same steps with dj and bfj, sharing csi and ssi. w1 and
            // dtf2 depend only on tw, dir2 and dir3, so they are reused, which keeps the wall
            // thickness the same along the member.
            float hj = dj / 2;

            Microsoft.DirectX.Vector3[] pntsj = new Microsoft.DirectX.Vector3[14];
            Microsoft.DirectX.Vector3 o1j = hj * dir3;
            pntsj[0] = o1j;
            pntsj[6] = -o1j;

            float tj = 0.583f * bfj;
            Microsoft.DirectX.Vector3 t12j = tj * csi * dir2;
            Microsoft.DirectX.Vector3 t13j = tj * ssi * dir3;
            pntsj[1] = pntsj[0] - t12j - t13j;
            pntsj[5] = pntsj[6] - t12j + t13j;

            pntsj[3] = -bfj * dir2;
            float v1j = 0.2347f * dj;
            Microsoft.DirectX.Vector3 v12j = v1j * ssi * dir2;
            Microsoft.DirectX.Vector3 v13j = v1j * csi * dir3;
            pntsj[2] = (pntsj[3] + v12j) + v13j;
            pntsj[4] = (pntsj[3] + v12j) - v13j;

            pntsj[7] = pntsj[6] + w1;
            pntsj[8] = pntsj[5] + w1;
            pntsj[9] = pntsj[4] + dtf2;
            pntsj[10] = pntsj[3] + dtf2;
            pntsj[11] = pntsj[2] + dtf2;
            pntsj[12] = pntsj[1] - w1;
            pntsj[13] = pntsj[0] - w1;

            // reverse flips only the copies of dir2 and dir3 used for normals, including the
            // diagonal normals built from them below. All side faces then point the other way
            // while the points stay put. The cap normals do not use these copies and are
            // unaffected.
            Microsoft.DirectX.Vector3 eccDir3 = dir3;
            Microsoft.DirectX.Vector3 eccDir2 = dir2;
            if(reverse) {
                eccDir3 *= -1;
                eccDir2 *= -1;
            }
            // ni is the normal for the sloped outer edge 1-2 and, negated, for the inner edge
            // 11-12. It is normalised, while the axis-aligned normals are used as given and are
            // unit length only if dir2 and dir3 are.
            Microsoft.DirectX.Vector3 ni = eccDir3 - eccDir2;
            ni.Normalize();

            // niv2 mirrors ni across the axis. It is used on the outer edge 4-5 and, negated, on
            // the inner edge 8-9.
            Microsoft.DirectX.Vector3 niv2 = -eccDir3 - eccDir2;

            niv2.Normalize();

            // Each offset moves a whole section along dir2; for example, ecc2i = 2 moves every
            // point at s two units of dir2. Different values at the two ends make the side faces
            // run at an angle to the line s-e.
            Microsoft.DirectX.Vector3 tv14i = ecc2i * dir2;

            Microsoft.DirectX.Vector3 tv14j = ecc2j * dir2;
            ArrayList paList = new ArrayList();

            // The offset is added before the end point, turning local profile points into world
            // positions. Both sections are done in the same pass since they share the index.
            for(int i = 0; i < 14; i++) {
                pntsi[i] += tv14i;
                pntsi[i] = s + pntsi[i];

                pntsj[i] += tv14j;
                pntsj[i] = e + pntsj[i];
            }

            // One strip wraps all 14 faces. Each face adds four vertices: e then s at one profile
            // point, then e then s at the next, all with that face's normal. The next face starts
            // again at the same two positions with its own normal, so the two triangles at each
            // join have zero area and the faces keep separate normals at shared corners. 14 faces
            // give 56 vertices.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[0], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[0], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[1], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[1], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[1], ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[1], ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[2], ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[2], ni, color));

            // The back is two faces, 2-3 and 3-4, meeting at point 3. Both get -eccDir2, so the
            // back is lit as one flat surface.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[2], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[2], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[3], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[3], -eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[3], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[3], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[4], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[4], -eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[4], niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[4], niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[5], niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[5], niv2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[5], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[5], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[6], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[6], -eccDir3, color));

            // Edge 6-7 is the tip of the -dir3 flange and faces the open side, +eccDir2.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[6], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[6], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[7], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[7], eccDir2, color));

            // From here the faces run along the inner edge, and each takes the negated normal of
            // the outer face across the wall; 7-8 faces eccDir3, opposite the outer 5-6.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[7], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[7], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[8], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[8], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[8], -niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[8], -niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[9], -niv2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[9], -niv2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[9], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[9], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[10], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[10], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[10], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[10], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[11], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[11], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[11], -ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[11], -ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[12], -ni, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[12], -ni, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[12], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[12], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[13], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[13], -eccDir3, color));

            // Edge 13-0 is the tip of the +dir3 flange and closes the loop at point 0, where the
            // strip began.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[13], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[13], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[0], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[0], eccDir2, color));

            // The whole side surface goes to pnsList as one strip before any cap is added.
            pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

            // The cap at s fills the section with six quads, one per outer edge. Outer points k
            // and k+1 pair with inner points 13 - k and 12 - k, so the quads tile the wall from
            // one flange tip to the other. If s equals e, the cap normal's direction is undefined.
            if((renderOption == 1) || (renderOption == 2)) {
                // The cap normal is s - e normalised, facing out of the member.
                Microsoft.DirectX.Vector3 tv1 = Microsoft.DirectX.Vector3.Normalize(s - e);
                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[0], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[1], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[13], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[12], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[1], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[2], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[12], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[11], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[2], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[3], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[11], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[10], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[3], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[4], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[10], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[9], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[4], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[5], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[9], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[8], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                // Last quad, outer edge 5-6 against inner edge 8-7, reaches the -dir3 flange tip.
                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[5], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[6], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[8], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[7], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
            }

            // The end cap uses the same quads on the end points, with the unit normal e - s
            // pointing away from the member.
            if((renderOption == 1) || (renderOption == 3)) {
                Microsoft.DirectX.Vector3 tv2 = Microsoft.DirectX.Vector3.Normalize(e - s);
                // Each of the six quads is sent as its own four-vertex strip, so no zero-area
                // joins are needed, and all of them share the one normal tv2.
                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[0], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[1], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[13], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[12], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[1], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[2], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[12], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[11], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[2], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[3], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[11], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[10], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[3], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[4], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[10], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[9], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[4], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[5], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[9], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[8], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[5], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[6], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[8], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[7], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
            }
        }

      
        // For channel type companion
        public static void AddPositionNormalChannelPanels(Microsoft.DirectX.Vector3 s, Microsoft.DirectX.Vector3 e,
            Microsoft.DirectX.Vector3 dir2, Microsoft.DirectX.Vector3 dir3, float ds, float bfs, float de, float bfe,
            float tw, int color, bool reverse, 
            float ecc2s, float ecc2e, int renderOption, PanelsList pnsList) {           
            
            // Extrudes an 8-point channel with square corners from s to e, following the same
            // steps as AddPositionNormalETPanels. ds, bfs and ecc2s set depth, width and dir2
            // offset at s, while de, bfe and ecc2e set them at e. tw is the uniform wall
            // thickness, and renderOption chooses caps the same way. reverse again flips only the
            // side normals.
            float hs = ds / 2;

            // Points 0 to 3 are the outer corners, from the +dir3 tip around the back at -dir2 to
            // the -dir3 tip; 4 to 7 are the inner corners in the opposite order, with point 7 - k
            // inside point k. With ds = 8, bfs = 3, tw = 0.5, dir2 = (1,0,0) and dir3 = (0,1,0): 0
            // = (0,4,0), 1 = (-3,4,0), 2 = (-3,-4,0), 3 = (0,-4,0), 4 = (0,-3.5,0), 5 =
            // (-2.5,-3.5,0), 6 = (-2.5,3.5,0), 7 = (0,3.5,0).
            Microsoft.DirectX.Vector3[] pntsi = new Microsoft.DirectX.Vector3[8];
            Microsoft.DirectX.Vector3 o1s = hs * dir3; 
            pntsi[0] = o1s;
            pntsi[3] = -o1s;

            Microsoft.DirectX.Vector3 ti1 = bfs * dir2;
           
            pntsi[1] = pntsi[0] - ti1;
            pntsi[2] = pntsi[3] - ti1;

            // Inner corners step tw in from each flange along dir3 and tw in from the back along
            // dir2, so the wall is tw thick on all three sides.
            pntsi[4] = pntsi[3] + tw * dir3;
            pntsi[5] = pntsi[4] - ti1 + tw * dir2;
            pntsi[7] = pntsi[0] - tw * dir3;
            pntsi[6] = pntsi[7] - ti1 + tw * dir2;

            // The e section is built the same way with de and bfe. tw is shared, so the wall
            // thickness does not change along the member.
            float he = de / 2;

            Microsoft.DirectX.Vector3[] pntsj = new Microsoft.DirectX.Vector3[8];
            Microsoft.DirectX.Vector3 o1e = he * dir3;   
            pntsj[0] = o1e;
            pntsj[3] = -o1e;            

            Microsoft.DirectX.Vector3 te1 = bfe * dir2;
            pntsj[1] = pntsj[0] - te1;
            pntsj[2] = pntsj[3] - te1;

            pntsj[4] = pntsj[3] + tw * dir3;
            pntsj[5] = pntsj[4] - te1 + tw * dir2;
            pntsj[7] = pntsj[0] - tw * dir3;
            pntsj[6] = pntsj[7] - te1 + tw * dir2;
            
            // As in the C section, reverse flips only the normals and moves no point.
            Microsoft.DirectX.Vector3 eccDir3 = dir3;
            Microsoft.DirectX.Vector3 eccDir2 = dir2;
            if(reverse) {
               eccDir3 *= -1;
               eccDir2 *= -1;
            }

            Microsoft.DirectX.Vector3 tv14s = ecc2s * dir2;
            Microsoft.DirectX.Vector3 tv14e = ecc2e * dir2;
            ArrayList paList = new ArrayList();

            // Offset and end point are added in one step, giving world positions.
            for(int i = 0; i < 8; i++) {
                pntsi[i] += s + tv14s;

                pntsj[i] += e + tv14e;
            }

            // Eight faces of four vertices each, 32 in all, are joined through zero-area triangles
            // as in the C section. They run outer 0-1, 1-2 and 2-3, then the -dir3 tip 3-4, inner
            // 4-5, 5-6 and 6-7, and the +dir3 tip 7-0. Each inner face takes the negated normal of
            // the outer face across the wall.
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[0], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[0], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[1], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[1], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[1], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[1], -eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[2], -eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[2], -eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[2], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[2], -eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[3], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[3], -eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[3], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[3], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[4], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[4], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[4], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[4], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[5], eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[5], eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[5], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[5], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[6], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[6], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[6], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[6], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsj[7], -eccDir3, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(pntsi[7], -eccDir3, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[7], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[7], eccDir2, color));

            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsj[0], eccDir2, color));
            paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                pntsi[0], eccDir2, color));

            pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

            // Three quads cover the cap at s: outer edge k to k+1 against inner edge 7-k to 6-k,
            // for the +dir3 flange, the back and the -dir3 flange in turn.
            if((renderOption == 1) || (renderOption == 2)) {
                // As with the C section, this cap normal is normalised and faces out of the member.
                Microsoft.DirectX.Vector3 tv1 = Microsoft.DirectX.Vector3.Normalize(s - e);
                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[0], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[1], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[7], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[6], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[1], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[2], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[6], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[5], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[2], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[3], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[5], tv1, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsi[4], tv1, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
            }

            // The e cap repeats those three quads on the points at e, with the opposite normal e -
            // s.
            if((renderOption == 1) || (renderOption == 3)) {
                Microsoft.DirectX.Vector3 tv2 = Microsoft.DirectX.Vector3.Normalize(e - s);
                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[0], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[1], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[7], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[6], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[1], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[2], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[6], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[5], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);

                paList = new ArrayList();
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[2], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[3], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[5], tv2, color));
                paList.Add(new Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored(
                    pntsj[4], tv2, color));

                pnsList.Add(paList, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleStrip);
            }            
        }
    }
}
