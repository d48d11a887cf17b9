using System;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    /// <summary>
    /// Common part of the two-node beam elements (CsBeam, CsBeamColumn): end node names, the
    /// distributed load data (weight, buoyancy, current, wave) and the shared beam routines.
    /// Vectors of 12 are two ends of (3 forces, 3 moments); 3x3 dcos rows are the local axes in
    /// global components, so local = dcos · global.
    /// </summary>
    public class CsBeamBase : CsObject
    {
        public string NodeIName;
        public string NodeJName;
        public string NodeKName;
        public int LBUOY;
        public CsBeamWeight Weight;
        public CsTubePressure Pressure;
        public CsWaveForceCoeff WFCoef;
        public CsBeamCurrent Current;
        public CsBeamWaveForce WaveForce;

        public CsBeamBase(CsGroup group) : base(group) { }

        public CsBeamBase(CsBeamBase b) : base(b)
        {
            Set(b);
        }

        /// <summary>
        /// Copies the input data of the base part; load objects are copied, not shared.
        /// </summary>
        public void Set(CsBeamBase b)
        {
            NodeIName = b.NodeIName;
            NodeJName = b.NodeJName;
            NodeKName = b.NodeKName;
            LBUOY = b.LBUOY;
            KST = b.KST;
            ndkodlm = CsUtil.NewCopy(b.ndkodlm);
            Weight = b.Weight == null ? null : new CsBeamWeight(b.Weight);
            Pressure = b.Pressure == null ? null : new CsTubePressure(b.Pressure);
            WFCoef = b.WFCoef == null ? null : new CsWaveForceCoeff(b.WFCoef);
            Current = b.Current == null ? null : new CsBeamCurrent(b.Current);
            WaveForce = b.WaveForce == null ? null : new CsBeamWaveForce(b.WaveForce);
        }

        /// <summary>
        /// Copies the load vectors that change with the element state.
        /// </summary>
        public void UpdateStateCsBeamBase(object o)
        {
            CsBeamBase b = (CsBeamBase)o;
            KST = b.KST;
            if (b.Weight != null && Weight != null && b.Weight.GFLN != null)
            {
                Weight.GFLN = CsUtil.NewCopy(b.Weight.GFLN);
            }
            if (b.Pressure != null && Pressure != null && b.Pressure.BFLN != null)
            {
                Pressure.BFLN = CsUtil.NewCopy(b.Pressure.BFLN);
            }
            if (b.Current != null && Current != null)
            {
                Current.CFLN = CsUtil.NewCopy(b.Current.CFLN);
            }
            if (b.WaveForce != null)
            {
                WaveForce = new CsBeamWaveForce(b.WaveForce);
            }
        }

        /// <summary>
        /// Equation numbers, band, weight loads and lumped mass of a two-node beam. xyz holds the
        /// end coordinates as [3, 2] and length the element length.
        /// </summary>
        public void Init(int[] na, int iel, CsNode nodi, CsNode nodj, double length, double[,] dcos, double[,] xyz)
        {
            KST = 1;
            IMEM = iel;
            ndkodlm = new int[12];
            for (int d = 0; d < 6; d++)
            {
                ndkodlm[d] = nodi.ndkod[d];
                ndkodlm[d + 6] = nodj.ndkod[d];
            }
            CM0.sband(na, ndkodlm, 12);

            if (Weight != null)
            {
                Weight.Allocate(12);
                // uniform load w per length along global -Z, as fixed-end forces in local axes
                double[] q = new double[3];
                for (int i = 0; i < 3; i++) q[i] = -Weight.WeightPerLength * dcos[i, 2];
                SetFixedEndForces(q, length, Weight.GFL);
                CsUtil.CopyTo(Weight.GFLN, Weight.GFL);

                // half of the member mass is lumped on the translations of each end
                double halfMass = 0.5 * Weight.MassPerLength * length;
                if (CMDyn.FMASS != null && halfMass != 0.0)
                {
                    for (int d = 0; d < 3; d++)
                    {
                        if (ndkodlm[d] < CM0.NEQ) CMDyn.FMASS[ndkodlm[d]] += halfMass;
                        if (ndkodlm[d + 6] < CM0.NEQ) CMDyn.FMASS[ndkodlm[d + 6]] += halfMass;
                    }
                }
            }
            if (Pressure != null)
            {
                if (Pressure.BFLN == null) Pressure.BFLN = new double[12];
                if (Pressure.BFL == null) Pressure.BFL = new double[12];
            }
            if (Current == null && WFCoef != null && CmWAT.KGCRNT != 0)
            {
                Current = new CsBeamCurrent();
            }
        }

        /// <summary>
        /// Fixed-end forces of a uniform load q (local x, y, z per length) on a member of length
        /// L: qL/2 at each end, and the end moments ±qL²/12 of the two bending planes.
        /// </summary>
        public static void SetFixedEndForces(double[] q, double L, double[] fl)
        {
            for (int i = 0; i < 3; i++)
            {
                fl[i] = 0.5 * q[i] * L;
                fl[i + 6] = 0.5 * q[i] * L;
            }
            double m12 = L * L / 12.0;
            fl[3] = 0.0;
            fl[9] = 0.0;
            fl[4] = -q[2] * m12;
            fl[10] = q[2] * m12;
            fl[5] = q[1] * m12;
            fl[11] = -q[1] * m12;
        }

        public double[] GetWaveForceArray()
        {
            if (WaveForce == null) WaveForce = new CsBeamWaveForce();
            return WaveForce.WFL;
        }

        /// <summary>
        /// A linear member has no event: the full step is accepted.
        /// </summary>
        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            efac = 1.0;
            iev = 0;
        }

        /// <summary>
        /// Writes the current end coordinates followed by the 12 wave force terms.
        /// </summary>
        public void WMFNew(WriteBinary file)
        {
            double[] wfl = GetWaveForceArray();
            for (int i = 0; i < 12; i++)
            {
                file.Write(wfl[i]);
            }
        }

        #region load vectors

        /// <summary>
        /// gfl += fac · (end vectors of fl, given in the axes dcos, turned to global).
        /// </summary>
        public static void UpdateElementLoads(double[,] dcos, double[] fl, double fac, double[] gfl)
        {
            if (fl == null || fac == 0.0) return;
            for (int b = 0; b < 4; b++)
            {
                for (int k = 0; k < 3; k++)
                {
                    double s = 0.0;
                    for (int l = 0; l < 3; l++) s += dcos[l, k] * fl[3 * b + l];
                    gfl[3 * b + k] += fac * s;
                }
            }
        }

        /// <summary>
        /// fl is given in the initial axes dcosi. fln receives the same load in the current axes
        /// dcos, and gfl the load in global axes times fac, so the load keeps its global direction
        /// as the member rotates.
        /// </summary>
        public static void UpdateElementLoads(double[,] dcosi, double[,] dcos, double[] fl, double[] fln, double fac, double[] gfl)
        {
            if (fl == null) return;
            double[] g = new double[12];
            UpdateElementLoads(dcosi, fl, 1.0, g);
            for (int b = 0; b < 4; b++)
            {
                for (int l = 0; l < 3; l++)
                {
                    double s = 0.0;
                    for (int k = 0; k < 3; k++) s += dcos[l, k] * g[3 * b + k];
                    fln[3 * b + l] = s;
                }
            }
            for (int i = 0; i < 12; i++) gfl[i] += fac * g[i];
        }

        /// <summary>
        /// Buoyancy: fac times the local loads bfln, plus the end-pressure axial force pdl that
        /// pushes the two ends toward each other.
        /// </summary>
        public static void UpdateElementPressureLoads(double[,] dcos, double[] bfln, double fac, double[] gfl, double pdl)
        {
            UpdateElementLoads(dcos, bfln, fac, gfl);
            double[] axial = new double[12];
            axial[0] = pdl;
            axial[6] = -pdl;
            UpdateElementLoads(dcos, axial, 1.0, gfl);
        }

        /// <summary>
        /// Buoyancy of the submerged part of a tube, as fixed-end forces in the axes dcos. The
        /// upward force per length is WDEN·π·DO²/4 below the water level CmWAT.WLEV; a member
        /// cut by the surface is loaded over its wet length only, shared by the lever rule.
        /// </summary>
        public static void wbuoy(double[] bfln, CsTubePressure p, double[,] xyzi, double fl, double[] q1,
            int ndf, int iwave, double[,] dcos, double time)
        {
            CsUtil.Zero(bfln, ndf);
            double z1 = xyzi[2, 0] + q1[2];
            double z2 = xyzi[2, 1] + q1[8];
            double w = CmWAT.WDEN * Math.PI * p.DiameterOutside * p.DiameterOutside / 4.0;
            if (w == 0.0 || fl == 0.0) return;

            double s1 = 0.0, s2 = 1.0; // wet part as fractions of the length from end I
            if (z1 >= CmWAT.WLEV && z2 >= CmWAT.WLEV) return;
            if (z1 > CmWAT.WLEV) s1 = (z1 - CmWAT.WLEV) / (z1 - z2);
            if (z2 > CmWAT.WLEV) s2 = (CmWAT.WLEV - z1) / (z2 - z1);

            double total = w * fl * (s2 - s1);
            double centre = 0.5 * (s1 + s2);
            double[] up = new double[3];
            for (int i = 0; i < 3; i++) up[i] = dcos[i, 2];
            for (int i = 0; i < 3; i++)
            {
                bfln[i] = total * (1.0 - centre) * up[i];
                bfln[i + 6] = total * centre * up[i];
            }
        }

        /// <summary>
        /// Waterplane stiffness of a tube that pierces the water level: the vertical restoring
        /// force per unit heave, WDEN·π·DO²/4, is shared by the two ends by the lever rule.
        /// </summary>
        public static void UpdateSubmergedStiffness(CsTubePressure p, double[,] xyz, double[,] xyzi, double[,] gst)
        {
            double z1 = xyz[2, 0], z2 = xyz[2, 1];
            if ((z1 - CmWAT.WLEV) * (z2 - CmWAT.WLEV) >= 0.0 || z1 == z2) return;
            double k = CmWAT.WDEN * Math.PI * p.DiameterOutside * p.DiameterOutside / 4.0;
            double s = (CmWAT.WLEV - z1) / (z2 - z1);
            gst[2, 2] += k * (1.0 - s) * (1.0 - s);
            gst[2, 8] += k * (1.0 - s) * s;
            gst[8, 8] += k * s * s;
        }

        #endregion load vectors

        #region eccentricity

        /// <summary>
        /// Moves end forces from the offset ends to the nodes: the moment gains e × F. e is
        /// (xI, xJ, yI, yJ, zI, zJ); a null e leaves the forces as they are.
        /// </summary>
        public static void UpdateFromEccentricity(double[] e, double[] gfl)
        {
            if (e == null) return;
            for (int end = 0; end < 2; end++)
            {
                double ex = e[end], ey = e[2 + end], ez = e[4 + end];
                int f = 6 * end;
                double fx = gfl[f], fy = gfl[f + 1], fz = gfl[f + 2];
                gfl[f + 3] += ey * fz - ez * fy;
                gfl[f + 4] += ez * fx - ex * fz;
                gfl[f + 5] += ex * fy - ey * fx;
            }
        }

        /// <summary>
        /// The same transfer applied to each column of a [12, 6] deformation matrix, so the
        /// deformations are taken from the nodal displacements through the rigid offsets.
        /// </summary>
        public static void UpdateFromEccentricity(double[] e, double[,] a)
        {
            if (e == null) return;
            double[] col = new double[12];
            for (int j = 0; j < 6; j++)
            {
                for (int i = 0; i < 12; i++) col[i] = a[i, j];
                UpdateFromEccentricity(e, col);
                for (int i = 0; i < 12; i++) a[i, j] = col[i];
            }
        }

        /// <summary>
        /// End displacements of the offset ends from the nodal displacements q: u + θ × e.
        /// </summary>
        public static void UpdateDeformationsWithEccentricity(double[] d, double[] e, double[] q)
        {
            for (int i = 0; i < 12; i++) d[i] = q[i];
            if (e == null) return;
            for (int end = 0; end < 2; end++)
            {
                double ex = e[end], ey = e[2 + end], ez = e[4 + end];
                int f = 6 * end;
                double rx = q[f + 3], ry = q[f + 4], rz = q[f + 5];
                d[f] += ry * ez - rz * ey;
                d[f + 1] += rz * ex - rx * ez;
                d[f + 2] += rx * ey - ry * ex;
            }
        }

        #endregion eccentricity

        #region stiffness

        /// <summary>
        /// Stiffness-proportional damping forces in the six deformations: (dko·ske + dkt·skf)·v.
        /// </summary>
        public static double[] MultiplyStiffnessesToGetDamping(double dko, double[,] ske, double dkt, double[,] skf, double[] v)
        {
            double[] t = new double[6];
            for (int i = 0; i < 6; i++)
            {
                double s = 0.0;
                for (int j = 0; j < 6; j++) s += (dko * ske[i, j] + dkt * skf[i, j]) * v[j];
                t[i] = s;
            }
            return t;
        }

        /// <summary>
        /// f12 += a · t6.
        /// </summary>
        public static void TransformToGlobalAndAdd(double[,] a, double[] t6, double[] f12)
        {
            for (int i = 0; i < 12; i++)
            {
                double s = 0.0;
                for (int j = 0; j < 6; j++) s += a[i, j] * t6[j];
                f12[i] += s;
            }
        }

        /// <summary>
        /// Element matrix for assembly from the upper triangle of gst. With istfc ≠ 0 the whole
        /// matrix is returned; otherwise only its change from the stored one, since the global
        /// matrix then still holds the stored one. skp (packed upper triangle, row by row) takes
        /// the new matrix. fk is ndf·ndf, fk[j·ndf + i] = K(i, j).
        /// </summary>
        public static void ComputeStiffness(int istfc, int ndf, double[,] gst, double[] fk, double[] skp)
        {
            int p = 0;
            for (int i = 0; i < ndf; i++)
            {
                for (int j = i; j < ndf; j++)
                {
                    double k = gst[i, j];
                    double v = istfc != 0 ? k : k - skp[p];
                    skp[p] = k;
                    p++;
                    fk[j * ndf + i] = v;
                    fk[i * ndf + j] = v;
                }
            }
        }

        /// <summary>
        /// Angle in radians between the end-force vectors (M-y, M-z, M-x, axial change) of two
        /// successive states; zero when either vector is zero.
        /// </summary>
        protected static double ANGL21(double bmy, double bmz, double tsm, double axf, double axfo,
            double bmyOld, double bmzOld, double tsmOld, double axfOld)
        {
            double[] a = { bmy, bmz, tsm, axf - axfo };
            double[] b = { bmyOld, bmzOld, tsmOld, axfOld - axfo };
            double ab = 0, aa = 0, bb = 0;
            for (int i = 0; i < 4; i++)
            {
                ab += a[i] * b[i];
                aa += a[i] * a[i];
                bb += b[i] * b[i];
            }
            if (aa == 0.0 || bb == 0.0) return 0.0;
            double c = ab / Math.Sqrt(aa * bb);
            if (c > 1.0) c = 1.0;
            if (c < -1.0) c = -1.0;
            return Math.Acos(c);
        }

        #endregion stiffness

        public static string o11(double v) { return CsUtil.Out11(v); }
        public static string o11(string v) { return CsUtil.Out(v, 10); }
        public static string o6(string v) { return CsUtil.Out(v, 5); }
        public static string o3(int v) { return CsUtil.Out(v.ToString(), 2); }
    }
}
