/*
 * Turns the twelve nodal displacement increments into six natural deformations through a (ds =
 * aᵀ·Q), adds them to vtot and their forces s·ds to stot in Stat, and returns the end forces
 * a·stot from Rint. Gravity and buoyancy loads and stiffness-proportional damping are also added
 * in Rint. Init must run first, since it fills a, dcos, cml and xyz and applies the end offsets to
 * a. The axial force stot[5] is shared by NaturalStiffness and StringStiffness, so Rint and Stif
 * see the force left by the last Stat.
 */
using System;

using com.solvetix.UtilG;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Elements
{
    /// <summary>
    /// Linear elastic 3D beam (group type 1). The six natural deformations v = aᵀ·q are the end
    /// rotations against the chord in the two bending planes, the twist and the elongation; their
    /// stiffness is 4EI/L, 2EI/L, GJ/L and EA/L from stf, and the end forces are a·stot.
    /// With kge ≠ 0 the axial force adds the geometric stiffness.
    /// </summary>
    public class FeBeam : CsBeam, IElement
    {
        public const int ThisGroupType = 1;
        /// <summary>
        /// Two nodes with six degrees of freedom each; node i uses entries 0..5 and node j uses
        /// 6..11.
        /// </summary>
        public const int ThisNDF = 12;
        public const int ThisDataSizeInBytes = 144;

        public FeBeam(FeGroup group) : base(group)
        {
        }

        /// <summary>
        /// The argument must be a CsBeam, or the cast throws.
        /// </summary>
        public FeBeam(IElement beam) : base((CsBeam)beam)
        {
        }

        public IElement DuplicateObject()
        {
            return new FeBeam(this);
        }

        public void Init(int[] na, int iel)
        {
            CsNode nodi = CM0.GetNode(NodeIName);
            CsNode nodj = CM0.GetNode(NodeJName);
            // Fills a, dcos, xyz and cml; cml is used below as the length L in P·L and P/L.
            base.Init(na, iel, nodi, nodj, cml, dcos, xyz);
            // rigid end offsets: deformations are taken from the nodes through the offsets
            CsBeamBase.UpdateFromEccentricity(Ecc, a);
        }

        /// <summary>
        /// 6x6 stiffness of the natural deformations, with the end releases applied.
        /// </summary>
        private double[,] NaturalStiffness()
        {
            double[,] s = new double[6, 6];
            // m = P·L from the axial force stot[5], and it is zero without geometric stiffness.
            // Example: P = 30 and L = 2 give m = 60, which adds 8 to each diagonal rotation term
            // and subtracts 2 from the coupling term.
            double m = kge != 0 ? stot[5] * cml : 0.0;
            // p = 0 and 1 are the two bending planes; rows 2p and 2p+1 hold the rotations at ends
            // i and j, and each plane's 2x2 block is kept symmetric.
            for (int p = 0; p < 2; p++)
            {
                int i = 2 * p;
                s[i, i] = 4.0 * stf[p] + 2.0 * m / 15.0;
                s[i + 1, i + 1] = s[i, i];
                s[i, i + 1] = 2.0 * stf[p] - m / 30.0;
                s[i + 1, i] = s[i, i + 1];
            }
            // Twist and elongation are uncoupled from bending and from each other.
            s[4, 4] = stf[2];
            s[5, 5] = stf[3];
            // The releases act on the full matrix, geometric terms included.
            ModifyElementStiffnessFromEndReleaseFor6DOFs(s);
            return s;
        }

        /// <summary>
        /// String stiffness P/L of the axial force P across the member axis, in global axes.
        /// </summary>
        private double[,] StringStiffness()
        {
            double[,] g = new double[3, 3];
            // Without geometric stiffness the zero matrix is returned, so callers add nothing.
            if (kge == 0) return g;
            double pl = stot[5] / cml;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    g[i, j] = pl * ((i == j ? 1.0 : 0.0) - dcos[0, i] * dcos[0, j]);
            return g;
        }

        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            // KST is cleared and raised again at the end only when kge ≠ 0, because the stiffness
            // then changes with the axial force.
            KST = 0;
            double[,] s = NaturalStiffness();
            for (int j = 0; j < 6; j++)
            {
                double d = 0.0;
                // Column j of a maps the twelve nodal increments to deformation j.
                for (int i = 0; i < ThisNDF; i++) d += a[i, j] * Q[i];
                ds[j] = d;
            }
            for (int i = 0; i < 6; i++)
            {
                double f = 0.0;
                // s is built from stot before this update, so the increment uses the stiffness at
                // the start of the step.
                for (int j = 0; j < 6; j++) f += s[i, j] * ds[j];
                stot[i] += f;
                vtot[i] += ds[i];
            }
            // qt holds the total nodal displacements; Rint uses them for the string force.
            for (int i = 0; i < ThisNDF; i++) qt[i] += Q[i];
            for (int i = 0; i < 3; i++)
            {
                // The end coordinates follow the translations: Q[0..2] at node i and Q[6..8] at
                // node j.
                xyz[i, 0] += Q[i];
                xyz[i, 1] += Q[i + 6];
            }
            // the geometric stiffness follows the axial force
            if (kge != 0) KST = 1;
        }

        public void Rint(double[] q, double[] vel, double[] fe, double[] fd, double time, int IFLAG)
        {
            // fe is overwritten with the end forces a·stot before the other terms are added.
            CsUtil.Multiply(a, stot, ThisNDF, 6, fe);
            double[,] g = StringStiffness();
            for (int i = 0; i < 3; i++)
            {
                double f = 0.0;
                // The string force comes from the total relative translation of node j against
                // node i; it acts with opposite signs on the two ends.
                for (int j = 0; j < 3; j++) f += g[i, j] * (qt[j + 6] - qt[j]);
                fe[i] -= f;
                fe[i + 6] += f;
            }

            // IFLAG == 1 asks only for the restoring forces, with no loads and no damping.
            if (IFLAG == 1) return;

            double[] gfl = new double[ThisNDF];
            if (Weight != null && CmWAT.KGSWT != 0 && CmGBFAC.FACG != 0)
            {
                // The gravity and buoyancy terms enter with negative factors because fe holds
                // internal forces.
                CsBeamBase.UpdateElementLoads(dcosi, dcos, Weight.GFL, Weight.GFLN, -CmGBFAC.FACG, gfl);
            }
            if (Pressure != null && CmWAT.KGBUOY != 0 && CmGBFAC.FACB != 0)
            {
                CsBeamBase.wbuoy(Pressure.BFLN, Pressure, xyzi, cml, qt, ThisNDF, 1, dcos, time);
                CsBeamBase.UpdateElementPressureLoads(dcos, Pressure.BFLN, -CmGBFAC.FACB, gfl, 0.0);
            }
            // The load vector passes through the same end offsets as the deformations before it is
            // added.
            CsBeamBase.UpdateFromEccentricity(Ecc, gfl);
            CsUtil.AddTo(fe, gfl);

            // At time zero no damping force is formed.
            if (time == 0) return;

            double[,] s = NaturalStiffness();
            double[] v = CsUtil.Multiply4aTb(a, vel, ThisNDF, 6);
            // The same s is passed for both the dko and the dkt term.
            double[] t = CsBeamBase.MultiplyStiffnessesToGetDamping(Group.dko, s, Group.dkt, s, v);
            CsBeamBase.TransformToGlobalAndAdd(a, t, fd);
        }

        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
        {
            double[] vel2 = new double[ThisNDF];
            // Combines velocity and acceleration with the integration constants C7 and C8, as the
            // dynamic macro does for its own damping terms.
            for (int i = 0; i < ThisNDF; i++) vel2[i] = (1 + C7) * VEL[i] + C8 * ACC[i];
            double[,] s = NaturalStiffness();
            double[] v = CsUtil.Multiply4aTb(a, vel2, ThisNDF, 6);
            double[] t = CsBeamBase.MultiplyStiffnessesToGetDamping(Group.dko, s, Group.dkt, s, v);
            // FZ is overwritten, not added to.
            CsUtil.Multiply(a, t, ThisNDF, 6, FZ);
        }

        public void Stif(int istep, double cdko, double cdkt, double[] fk, int istfc)
        {
            KST = 0;
            double[,] s = NaturalStiffness();
            // For istep > 0 the result is (1 + cdkt)·s + cdko·s, both taken from the unscaled copy
            // s0. Example: cdkt = 0.2 and cdko = 0.1 scale s by 1.3.
            if (istep > 0)
            {
                double[,] s0 = CsUtil.NewCopy(s, 6, 6);
                CsUtil.MultiplyBy(1 + cdkt, s, 6, 6);
                for (int i = 0; i < 6; i++)
                    for (int j = 0; j < 6; j++) s[i, j] += cdko * s0[i, j];
            }
            double[,] gst = ToGlobalStiffnessMatrix(s);
            double[,] g = StringStiffness();
            // Only the upper triangle is filled: the node i and node j diagonal blocks for j ≥ i,
            // and the whole i–j coupling block with the opposite sign.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (j >= i)
                    {
                        gst[i, j] += g[i, j];
                        gst[i + 6, j + 6] += g[i, j];
                    }
                    gst[i, j + 6] -= g[i, j];
                }
            }
            CsBeamBase.ComputeStiffness(istfc, ThisNDF, gst, fk, skp);
        }

        /// <summary>
        /// A·K·Aᵀ applied to dvele in place.
        /// </summary>
        public void Mdse(double[] dvele)
        {
            double[,] s = NaturalStiffness();
            // dvele is fully read into v before the last call overwrites it.
            double[] v = CsUtil.Multiply4aTb(a, dvele, ThisNDF, 6);
            double[] t = new double[6];
            CsUtil.Multiply(s, v, 6, 6, t);
            CsUtil.Multiply(a, t, ThisNDF, 6, dvele);
        }

        /// <summary>
        /// End forces in the local axes: axial, two shears, torsion and two moments at each end.
        /// </summary>
        private double[] LocalEndForces()
        {
            double[] f = new double[ThisNDF];
            // The 12x6 matrix built from cml maps the six natural forces in stot to the twelve
            // local end forces.
            CsUtil.Multiply(CsUtil.GetGlobalToLocalMatrix(cml), stot, ThisNDF, 6, f);
            return f;
        }

        public void Outs(int kpr, double time, ref bool pTitle)
        {
            // Nothing is printed without a print group or when the element's output flag kout is
            // zero.
            if (kpr == 0 || kout == 0) return;
            // The group title is written once; pTitle is cleared for the following elements.
            if (pTitle)
            {
                CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr + " (BEAM ELEMENTS), time = " + time);
                CM0.OutFile.WriteLine(" ELEMENT   NODE  ---------------- ELEMENT END FORCES IN LOCAL COORDINATE SYSTEM -----------------");
                CM0.OutFile.WriteLine(" NAME            P - X       P - Y       P - Z       M - X       M - Y       M - Z");
                pTitle = false;
            }
            double[] f = LocalEndForces();
            string[] names = { NodeIName, NodeJName };
            for (int end = 0; end < 2; end++)
            {
                // The element name appears only on the node i line.
                string line = CsBeamBase.o11(end == 0 ? Name : "") + CsBeamBase.o6(names[end]);
                for (int i = 0; i < 6; i++) line += " " + CsBeamBase.o11(f[6 * end + i]);
                CM0.OutFile.WriteLine(line);
            }
        }

        /// <summary>
        /// One 33-value record: 12 local end forces, 6 end coordinates, 9 direction cosines and the
        /// 6 natural deformations (end rotations in the two planes, twist, elongation).
        /// </summary>
        public void WMFss(SsWriteElementForces file)
        {
            if (Group.SaveResult == 0) return;
            double[] temp = new double[33];
            // Entries 0..11 are the local end forces.
            CsUtil.CopyTo(temp, LocalEndForces(), ThisNDF);
            int index = 12;
            // Entries 12..17 are the coordinates of node i, then node j.
            for (int k = 0; k < 2; k++)
                for (int i = 0; i < 3; i++) temp[index++] = xyz[i, k];
            // Entries 18..26 are dcos read column by column; vtot then fills entries 27..32.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++) temp[index++] = dcos[j, i];
            vtot.CopyTo(temp, index);
            file.SaveElementPst(2, 0, null, 33, temp, 0);
        }
    }
}
