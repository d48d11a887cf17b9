/*
 * Reads beam-column element records from the input file and turns each into an element with its
 * local axes, transformation matrix, elastic stiffness split into three parallel components, and
 * yield-surface capacities. Get drives the read loop and calls DCOS21 for the direction cosines.
 * The other methods are numeric routines: one splits multi-linear stiffness data into parallel
 * components, one sets up and solves a 5x5 system through an LU factorisation to split a
 * moment-curvature curve, and one runs a tubular buckling calculation. GPBUCK must run GCALBUK
 * before GPOSTBK, because they communicate only through the class's static fields, so those
 * results are shared by every instance and overwritten on each call.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
    /// <summary>
    /// Group, InpFile and OutFile used by Get come from the ReadElement base that the constructor
    /// passes them to.
    /// </summary>
    public class ReadBeamColumn: ReadElement
    {
        /// <summary>
        /// Shared buckling state: GCALBUK uses CYIE as the starting FLIM and replaces it with the
        /// final limit stress, and stores the tension value Q in TYIE; GPOSTBK then reads both.
        /// </summary>
        public static double CYIE = 0.0, TYIE = 0.0;
        /// <summary>
        /// Intersection point of the two fitted post-buckling lines, written by GPOSTBK: DBUK is
        /// its deformation and CBUK its stress.
        /// </summary>
        public static double CBUK = 0.0, DBUK = 0.0;
        /// <summary>
        /// Slopes of the two post-buckling lines fitted by GPOSTBK; both are normally negative
        /// because stress falls as deformation grows.
        /// </summary>
        public static double EB1 = 0.0, EB2 = 0.0;
        public static double TBUK = 0.0;
        /// <summary>
        /// Set by GPOSTBK to -EB1/EMOD and -EB2/EMOD, with SMD2 floored at 0.0001.
        /// </summary>
        public static double SMD1 = 0.0, SMD2 = 0.0;
        /// <summary>
        /// Set by GPBUCK with matching signs so that DEP &lt; SUR means the member's mid-depth is
        /// below the water level; GCALBUK uses that test to enable the water-pressure terms.
        /// </summary>
        public static double SUR = 0.0, DEP = 0.0;
        /// <summary>
        /// A nonzero value turns on the water-pressure branch in GCALBUK for submerged members.
        /// </summary>
        public static int IBUY = 0; 
        /// <summary>
        /// A negative value halves XLB2 in GPBUCK; -2 then doubles both FLT and XLB2 again, so -2
        /// leaves the original length and -1 leaves half of it.
        /// </summary>
        public static int IXCODE = 0;
        public static double EMOD = 0.0, FY = 0.0;
        /// <summary>
        /// Section data read by the buckling routines: DOB2/TIB2 is the diameter-to-thickness
        /// ratio, XI/ASTB2 gives RG, and XMP scales the applied moment XM.
        /// </summary>
        public static double RK = 0.0, DOB2 = 0.0, TIB2 = 0.0, ASTB2 = 0.0, AVOID = 0.0,
                   XLB2 = 0.0, XI = 0.0, XMP = 0.0;

        /// <summary>
        /// Ten-point post-buckling curve built by GCALBUK: STRE[I] is (1 - 0.1*I) times FLIM,
        /// DELTA[I] the matching deformation and SLOP[I] the secant slope from the previous point.
        /// </summary>
        public static double[] DELTA = new double[10];
        public static double[] STRE = new double[10];
        public static double[] SLOP = new double[10];

        /// <summary>
        /// RG is sqrt(XI/ASTB2), RLK the slenderness RK*FLT/RG, and RK1 = 120/RLK the exponent that
        /// shapes the DELTA curve.
        /// </summary>
        public static double RK1 = 0.0, RG = 0.0, RLK = 0.0;
        public static double XLAM = 0.0, FEB = 0.0, FCR = 0.0;
        /// <summary>
        /// XM is the moment passed to GPBUCK; DEPTH is the mean projected depth of the two ends; FB
        /// is subtracted from the water-pressure term in GCALBUK.
        /// </summary>
        public static double XM = 0.0, DEPTH = 0.0, FB = 0.0, A = 0.0, FLT = 0.0;
        public static double YLAM = 0.0;

        public ReadBeamColumn(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile)
            : base(group, inpFile, outFile) { }
        /// <summary>
        /// Two lines per element. Line 1: name, nodes I, J, K, KOUT, KGEOM, KTYP, E, Poisson
        /// ratio, A, Ixx, Iyy, Izz, and the stiffness shares of yield components 1 and 2 (the
        /// rest stays elastic). Line 2: the capacities M-y, M-z, M-x and axial force of yield
        /// surfaces 1 and 2, the same at both ends.
        /// </summary>
        public System.Collections.ArrayList Get(System.Collections.ArrayList nodes)
        {
            // Reads exactly Group.nels elements, two input lines each, and returns them in input
            // order.
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int n = 0; n < Group.nels; n++)
            {
                string[] sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                FeBeamColumn bc = new FeBeamColumn(Group);
                bc.Name = sa[0];
                bc.NodeIName = sa[1];
                bc.NodeJName = sa[2];
                // The null check below treats a null K name as having no reference node.
                bc.NodeKName = StringUtil.ToString(sa, 3);
                bc.KOUT = StringUtil.ToInt(sa, 4);
                bc.KGEOM = StringUtil.ToInt(sa, 5);
                bc.KTYP = StringUtil.ToInt(sa, 6);
                double e = StringUtil.ToDouble(sa, 7);
                double nu = StringUtil.ToDouble(sa, 8);
                double area = StringUtil.ToDouble(sa, 9);
                double ixx = StringUtil.ToDouble(sa, 10);
                double iyy = StringUtil.ToDouble(sa, 11);
                double izz = StringUtil.ToDouble(sa, 12);
                // The third, elastic component takes whatever is left: shares 0.5 and 0.3 leave
                // 0.2.
                double[] share = { StringUtil.ToDouble(sa, 13), StringUtil.ToDouble(sa, 14), 0.0 };
                share[2] = 1.0 - share[0] - share[1];

                CsNode ni = CM0.GetNode(bc.NodeIName);
                CsNode nj = CM0.GetNode(bc.NodeJName);
                CsNode nk = bc.NodeKName == null ? null : CM0.GetNode(bc.NodeKName);
                if (ni == null || nj == null)
                {
                    throw new Exception("Beam-Column " + bc.Name + " refers to an undefined node.");
                }
                // With E null, DCOS21 measures the chord between the node points without end
                // offsets.
                bc.E = null;
                double length = 0.0;
                // NK -3 selects the default axis rule when there is no K node; DCOS21 returns the
                // chord length through the ref argument.
                DCOS21(ni, nj, nk, nk == null ? -3 : 1, bc.E, ref length, bc.DCOS1);
                // DCOSI and XYZI keep copies of the initial axes and end coordinates, while DCOS1
                // and XYZ may later change.
                CsUtil.CopyTo(bc.DCOSI, bc.DCOS1, 3, 3);
                bc.FL = length;
                bc.FLT = length;
                // Column 0 of XYZ holds node I's coordinates and column 1 node J's.
                Double3D[] ends = { ni.PointT, nj.PointT };
                for (int k = 0; k < 2; k++)
                {
                    bc.XYZ[0, k] = ends[k].X;
                    bc.XYZ[1, k] = ends[k].Y;
                    bc.XYZ[2, k] = ends[k].Z;
                }
                CsUtil.CopyTo(bc.XYZI, bc.XYZ, 3, 2);
                CsUtil.SetGlobalToLocalMatrix(CsUtil.GetGlobalToLocalMatrix21(length), bc.A, bc.DCOS1);

                // Shear modulus from E and Poisson's ratio: E = 200000 and nu = 0.3 give G =
                // 76923.
                double g = e / (2.0 * (1.0 + nu));
                // Full member stiffness terms in the order E*Iyy/L, E*Izz/L, G*Ixx/L, E*A/L; each
                // component m gets share[m] times every term.
                double[] full = { e * iyy / length, e * izz / length, g * ixx / length, e * area / length };
                for (int m = 0; m < 3; m++)
                    for (int c = 0; c < 4; c++) bc.STF[m, c] = share[m] * full[c];
                // Each component's 6x6 matrix is added into SKE, so SKE must be zero on entry for
                // the sum to equal the total elastic stiffness; SKF starts as a copy.
                for (int m = 0; m < 3; m++)
                {
                    double[,] sk = new double[6, 6];
                    CsBeamColumn.ESTF21(m, bc.STF, sk);
                    CsUtil.AddTo(bc.SKE, sk, 6, 6);
                }
                CsUtil.CopyTo(bc.SKF, bc.SKE, 6, 6);
                bc.YMOD = e;

                // Second line: surface s uses fields 4s to 4s+3 (M-y, M-z, M-x, axial), so surface
                // 2's axial capacity is field 7; both element ends get the same values.
                sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                for (int s = 0; s < 2; s++)
                {
                    for (int end = 0; end < 2; end++)
                    {
                        bc.BSYS[end, s] = StringUtil.ToDouble(sa, 4 * s);
                        bc.BSZS[end, s] = StringUtil.ToDouble(sa, 4 * s + 1);
                        bc.TSSS[end, s] = StringUtil.ToDouble(sa, 4 * s + 2);
                        bc.AXSS[end, s] = StringUtil.ToDouble(sa, 4 * s + 3);
                    }
                }
                // Axial yield limits are symmetric, taken from surface 1's axial capacity.
                bc.PYP = bc.AXSS[0, 0];
                bc.PYN = -bc.AXSS[0, 0];
                list.Add(bc);
            }
            return list;
        }

        protected void DCOS21(CsNode nodeI, CsNode nodeJ, CsNode nodeK, int NK, double[] E, ref double DL, double[,] T)
        {
            double XD = nodeJ.PointT.X - nodeI.PointT.X;
            double YD = nodeJ.PointT.Y - nodeI.PointT.Y;
            double ZD = nodeJ.PointT.Z - nodeI.PointT.Z;
            if (E != null)
            {
                XD = XD - E[0] + E[1];
                YD = YD - E[2] + E[3];
                ZD = ZD - E[4] + E[5];
            }
            // A zero or negative length is reported and CM0.SSEXIT is called before any division
            // by DL.
            DL = Math.Sqrt(XD * XD + YD * YD + ZD * ZD);
            if (DL <= 0.0)
            {
                CM0.OutFile.WriteLine("Error! ELEMENT HAS ZERO LENGTH - EXECUTION TERMINATED");
                CM0.SSEXIT();
            }
            T[0, 0] = XD / DL;
            T[0, 1] = YD / DL;
            T[0, 2] = ZD / DL;

            double XDL, YDL, ZDL, XGJ, YGJ, ZGJ, SDD, DOTPD, AIJ, BIJ, CIJ, R;
            // The loop body runs at most once: it either returns with axes from the K node or
            // drops to the default rule. Local y is the part of I-to-K perpendicular to the
            // member, scaled by SDD. Example: D = (10,0,0) and G = (0,5,0) give SDD = 100, DOTPD =
            // 0, (AIJ,BIJ,CIJ) = (0,500,0), so y = (0,1,0) and z = x cross y = (0,0,1).
            while(nodeK !=null)
            {
                XDL = XD;
                YDL = YD;
                ZDL = ZD;
                XGJ = nodeK.PointT.X - nodeI.PointT.X;
                YGJ = nodeK.PointT.Y - nodeI.PointT.Y;
                ZGJ = nodeK.PointT.Z - nodeI.PointT.Z;
                if(E !=null)
                {
                    XGJ -= E[0];
                    YGJ -= E[2];
                    ZGJ -= E[4];
                }
                SDD = XDL * XDL + YDL * YDL + ZDL * ZDL;
                DOTPD = XDL * XGJ + YDL * YGJ + ZDL * ZGJ;
                AIJ = SDD * XGJ - DOTPD * XDL;
                BIJ = SDD * YGJ - DOTPD * YDL;
                CIJ = SDD * ZGJ - DOTPD * ZDL;
                R = Math.Sqrt(AIJ * AIJ + BIJ * BIJ + CIJ * CIJ);
                if(R > 0.0)
                {
                    T[1, 0] = AIJ / R;
                    T[1, 1] = BIJ / R;
                    T[1, 2] = CIJ / R;
                    T[2, 0] = T[0, 1] * T[1, 2] - T[0, 2] * T[1, 1];
                    T[2, 1] = T[0, 2] * T[1, 0] - T[0, 0] * T[1, 2];
                    T[2, 2] = T[0, 0] * T[1, 1] - T[0, 1] * T[1, 0];
                    return;
                }
                // R = 0 means the K node is collinear with the member, so the default NK = -3 rule
                // is used.
                CM0.OutFile.WriteLine("ERROR.    K-NODE LIES ON BEAM X-AXIS PROCEEDING WITH SACS ASSUMPTION FOR LOCAL AXES");
                nodeK = null; 
                NK = -3;
                break;
            }
            // Rows 1 and 2 keep their earlier contents when NK is any value other than -2 or -3
            // and no K node set them.
            if (NK == -2)
            {
                // Unless the member is almost parallel to global Y, local y is the part of global
                // Y perpendicular to the member and local z is horizontal, (-cz,0,cx) normalised.
                if (Math.Abs(T[0, 1]) < 0.999)
                {
                    T[1, 0] = -T[0, 0] * T[0, 1];
                    T[1, 1] = T[0, 0] * T[0, 0] + T[0, 2] * T[0, 2];
                    T[1, 2] = -T[0, 1] * T[0, 2];
                    R = Math.Sqrt(T[1, 0] * T[1, 0] + T[1, 1] * T[1, 1] + T[1, 2] * T[1, 2]);
                    T[1, 0] /= R;
                    T[1, 1] /= R;
                    T[1, 2] /= R;
                }
                else
                {
                    T[1, 0] = -T[0, 1];
                    T[1, 1] = 0.0;
                    T[1, 2] = 0.0;
                }
                if (Math.Abs(T[0, 1]) < 0.999)
                {
                    T[2, 0] = -T[0, 2];
                    T[2, 1] = 0.0;
                    T[2, 2] = T[0, 0];
                    R = Math.Sqrt(T[2, 0] * T[2, 0] + T[2, 1] * T[2, 1] + T[2, 2] * T[2, 2]);
                    T[2, 0] /= R;
                    T[2, 1] /= R;
                    T[2, 2] /= R;
                }
                else
                {
                    T[2, 0] = 0.0;
                    T[2, 1] = 0.0;
                    T[2, 2] = 1.0;
                }
            }
            else if (NK == -3)
            {
                // Unless the member is almost parallel to global Z, local y is horizontal,
                // (-cy,cx,0) normalised, and local z is the part of global Z perpendicular to the
                // member. A member along X gives y = (0,1,0) and z = (0,0,1). A member along +Z
                // gives y = (1,0,0) and z = (0,1,0), which is still right-handed.
                if (Math.Abs(T[0, 2]) < 0.9999874)
                {
                    T[1, 0] = -T[0, 1];
                    T[1, 1] = T[0, 0];
                    T[1, 2] = 0.0;
                    R = Math.Sqrt(T[1, 0] * T[1, 0] + T[1, 1] * T[1, 1] + T[1, 2] * T[1, 2]);
                    T[1, 0] /= R;
                    T[1, 1] /= R;
                    T[1, 2] /= R;
                }
                else
                {
                    T[1, 0] = T[0, 2];
                    T[1, 1] = 0.0;
                    T[1, 2] = 0.0;
                }
                if (Math.Abs(T[0, 2]) < 0.9999874)
                {
                    T[2, 0] = -T[0, 0] * T[0, 2];
                    T[2, 1] = -T[0, 1] * T[0, 2];
                    T[2, 2] = T[0, 0] * T[0, 0] + T[0, 1] * T[0, 1];
                    R = Math.Sqrt(T[2, 0] * T[2, 0] + T[2, 1] * T[2, 1] + T[2, 2] * T[2, 2]);
                    T[2, 0] /= R;
                    T[2, 1] /= R;
                    T[2, 2] /= R;
                }
                else
                {
                    T[2, 0] = 0.0;
                    T[2, 1] = 1.0;
                    T[2, 2] = 0.0;
                }
            }
        }
        /// <summary>
        /// For each of five rows, turns three series-curve stiffnesses into parallel component
        /// stiffnesses (k1-k2, k2-k3, k3). The yield forces YS[I,0] and YS[I,1] are turned into
        /// deformations Gb and Ga, and each component's yield force is its stiffness times that
        /// deformation. Example: XK = (100,60,20) and YS = (10,14) give XKP = (40,40,20), Gb = 0.1,
        /// Ga = 0.1667, YSP = (4, 6.667).
        /// </summary>
        private protected void BCEP21(double[,] XK, double[,] YS, double[,] XKP, double[,] YSP)
        {
            for(int I = 0; I < 5; I++)
            {
                XKP[I, 0] = XK[I, 0] - XK[I, 1];
                XKP[I, 1] = XK[I, 1] - XK[I, 2];
                XKP[I, 2] = XK[I, 2];
                // Only rows 0 to 3 get the 1e-10 substitute for a zero difference; row 4 is left
                // as computed.
                if(I < 4)
                {
                    if(XKP[I,0] == 0 || XKP[I, 1] == 0)
                    {
                        CM0.OutFile.WriteLine("ERROR! THE DECOMPOSED STIFFNESSES (K1-K2) AND (K2-K3) MUST NOT BE EQUAL TO ZERO");
                        if (XKP[I, 0] == 0)
                            XKP[I, 0] = 0.0000000001;
                        if (XKP[I, 1] == 0)
                            XKP[I, 1] = 0.0000000001;
                    }
                }
                double Gb = YS[I, 0] / XK[I, 0];
                double Ga = Gb + (YS[I, 1] - YS[I, 0]) / XK[I, 1];
                YSP[I, 0] = XKP[I, 0] * Gb;
                YSP[I, 1] = XKP[I, 1] * Ga;
            }
            // Rows 3 and 4 of YSP are replaced by their half-sum and half-difference: values 6 and
            // 2 become 4 and 2.
            for(int J = 0; J < 2; J++)
            {
                double temp1 = 0.5 * (YSP[3, J] + YSP[4, J]);
                double temp2 = 0.5 * (YSP[3, J] - YSP[4, J]);
                YSP[3, J] = temp1;
                YSP[4, J] = temp2;
            }
        }
        /// <summary>
        /// EQUA21 builds the system and SOLV21 overwrites B with the solution. B[0] becomes EI3,
        /// while B[1]/B[3] and B[2]/B[4] are stiffness/moment pairs. The pair whose
        /// moment-to-stiffness ratio is larger goes to EI2 and MP3, and the other pair to EI1 and
        /// MP2.
        /// </summary>
        private void BEAM21(double MA, double MB, double SA, double SAB, double SB,
                            double FL, int MOMTYPE, ref double MP2, ref double MP3, 
                            ref double EI1, ref double EI2, ref double EI3)
        {
            double[,] A = new double[5, 5];
            double[] B = new double[5];
            EQUA21(A, B, MOMTYPE, SA, SAB, SB, MA, MB, FL);
            SOLV21(A, B);
            EI3 = B[0];
            double ST1 = B[3] / B[1];
            double ST2 = B[4] / B[2];
            if (ST1 > ST2)
            {
                EI1 = B[2];
                MP2 = B[4];
                EI2 = B[1];
                MP3 = B[3];
            }
            else
            {
                EI1 = B[1];
                MP2 = B[3];
                EI2 = B[2];
                MP3 = B[4];
            }
        }

        private void EQUA21(double[,] A, double[] B, int MOMTYPE, 
                            double SA, double SAB, double SB, double MA,
                            double MB, double L)
        {
            // Any MOMTYPE other than 0, 1 or 2 leaves AI at 0, which makes row 0 all zeros, so
            // LUDC21 reports a singular matrix.
            double AI = 0.0;
            if (MOMTYPE == 0)
                AI = 6.0;
            else if (MOMTYPE == 1)
                AI = 3.0;
            else if (MOMTYPE == 2)
                AI = 2.0;
            // The curve has slope SA up to MA, SAB up to MB and SB beyond. Example: MA = 100 and
            // SA = 1000 give CURVA = 0.1; MB = 150 and SAB = 250 give CURVB = 0.3.
            double CURVA = MA / SA;
            double CURVB = CURVA + (MB - MA) / SAB;
            double ML = MA, THETAL = 0.0;
            // Each row samples the rotation at a moment ML and puts AI/L*THETAL in the stiffness
            // columns, with moments in columns 3 and 4. Rows sampled at higher moments keep fewer
            // stiffness columns: three in row 0, two in rows 1 and 2, one in rows 3 and 4.
            BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
            A[0,0] = AI / L * THETAL;
            A[0,1] = AI / L * THETAL;
            A[0,2] = AI / L * THETAL;
            A[0,3] = 0.0;
            A[0,4] = 0.0;
            B[0] = ML;
            // C comes from the first sample and is used only in the MOMTYPE 1 branch.
            double C = ML * L / (3.0 * THETAL);
            if(MOMTYPE != 1)
            {
                ML = MA;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[1,0] = AI / L * THETAL;
                A[1,1] = AI / L * THETAL;
                A[1,2] = 0.0;
                A[1,3] = 0.0;
                A[1,4] = 1.0;
                B[1] = ML;
                ML = MA + 2.0 * (MB - MA) / 3.0;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[2,0] = AI / L * THETAL;
                A[2,1] = AI / L * THETAL;
                A[2,2] = 0.0;
                A[2,3] = 0.0;
                A[2,4] = 1.0;
                B[2] = ML;
                // Sample moments beyond MB are offsets of 2 and 9 times SB*CURVB: with SB = 50 and
                // CURVB = 0.3 they are 180 and 285.
                ML = MB + SB * 2.0 * CURVB;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[3,0] = AI / L * THETAL;
                A[3,1] = 0.0;
                A[3,2] = 0.0;
                A[3,3] = 1.0;
                A[3,4] = 1.0;
                B[3] = ML;
                ML = MB + SB * 9.0 * CURVB;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[4,0] = AI / L * THETAL;
                A[4,1] = 0.0;
                A[4,2] = 0.0;
                A[4,3] = 1.0;
                A[4,4] = 1.0;
                B[4] = ML;
            }
            else
            {
                // For MOMTYPE 1 each row is scaled by 3C, and its stiffness columns become
                // 12C*THETAL/L minus the sampled moment.
                ML = MA;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[1,0] = (12.0 * C * THETAL / L) - ML;
                A[1,1] = (12.0 * C * THETAL / L) - ML;
                A[1,2] = 0.0;
                A[1,3] = 0.0;
                A[1,4] = 3.0 * C;
                B[1] = 3.0 * C * ML;
                ML = MA + 2 * (MB - MA) / 3.0;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[2,0] = (12.0 * C * THETAL / L) - ML;
                A[2,1] = (12.0 * C * THETAL / L) - ML;
                A[2,2] = 0.0;
                A[2,3] = 0.0;
                A[2,4] = 3.0 * C;
                B[2] = 3.0 * C * ML;
                ML = MB + SB * 2.0 * CURVB;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[3,0] = (12.0 * C * THETAL / L - ML);
                A[3,1] = 0.0;
                A[3,2] = 0.0;
                A[3,3] = 3.0 * C;
                A[3,4] = 3.0 * C;
                B[3] = 3.0 * C * ML;
                ML = MB + SB * 9.0 * CURVB;
                BROT21(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                A[4,0] = (12.0 * C * THETAL / L - ML);
                A[4,1] = 0.0;
                A[4,2] = 0.0;
                A[4,3] = 3.0 * C;
                A[4,4] = 3.0 * C;
                B[4] = 3.0 * C * ML;
            }
        }
        /// <summary>
        /// Solves the 5x5 system in place: A ends holding its LU factors and B the solution; the
        /// determinant sign D is computed but not returned.
        /// </summary>
        private void SOLV21(double[,] A, double[] B)
        {
            int[] INDX = new int[5];
            double[] VV = new double[5];
            int N = 5;
            int NP = 5;
            double D = 0.0;
            LUDC21(A, N, NP, INDX, ref D, VV);
            LUBK21(A, N, NP, INDX, B);
        }

        /// <summary>
        /// Crout LU factorisation with implicit scaled partial pivoting. VV holds 1/(largest
        /// absolute value) for each row, and an all-zero row is reported before CM0.SSEXIT is
        /// called. INDX records which row was swapped into position J, and D flips sign on each
        /// swap. Zero pivots are replaced by 1e-20 so later divisions stay finite.
        /// </summary>
        private void LUDC21(double[,] A, int N, int NP, int[] INDX, ref double D, double[] VV)
        {
            const double TINY = 1.0E-20;
            double AMAX = 0.0;
            D = 1.0;
            for (int I = 0; I < N; I++)
            {
                AMAX = 0.0;
                for (int J = 0; J < N; J++)
                    if (Math.Abs(A[I,J]) > AMAX) AMAX = Math.Abs(A[I,J]);
                if (AMAX == 0.0)
                {
                    CM0.OutFile.WriteLine("SINGULAR MATRIX IN SOLVING FOR COMPONENTS STOPPING.");
                    CM0.SSEXIT();
                }
                VV[I] = 1.0 / AMAX;
            }
            for (int J = 0; J < N; J++)
            {
                int IMAX;
                if (J > 0)
                {
                    // For row 0 the sum is just A[0,J], so no write-back is needed.
                    for (int I = 0; I < J; I++)
                    {
                        double SUM = A[I,J];
                        if (I > 0)
                        {
                            for (int K = 0; K < I; K++)
                            {
                                SUM -= A[I,K]*A[K, J];
                            }
                            A[I,J] = SUM;
                        }
                    }
                }
                AMAX = 0.0;
                IMAX = 0;
                for (int I = J; I < N; I++)
                {
                    double SUM = A[I,J];
                    if (J > 0)
                    {
                        for (int K = 0; K < J; K++)
                        {
                            SUM -= A[I,K] * A[K, J];
                        }
                        A[I,J] = SUM;
                    }
                    // The pivot is the row with the largest scaled magnitude; >= lets a later row
                    // win a tie.
                    double DUM = VV[I] * Math.Abs(SUM);
                    if (DUM >= AMAX)
                    {
                        IMAX = I;
                        AMAX = DUM;
                    }
                }
                if(J != IMAX)
                {
                    for(int K = 0; K < N; K++)
                    {
                        double DUM = A[IMAX, K];
                        A[IMAX, K] = A[J, K];
                        A[J, K] = DUM;
                    }
                    D = -D;
                    VV[IMAX] = VV[J];
                }
                INDX[J] = IMAX;
                if(J != N -1)
                {
                    if (A[J, J] == 0.0)
                        A[J, J] = TINY;
                    double DUM = 1.0 / A[J, J];
                    for (int I = J + 1; I < N; I++)
                        A[I, J] = A[I, J] * DUM;
                }
            }
            int II = N - 1;
            if (A[II, II] == 0.0)
                A[II, II] = TINY;
        }
        /// <summary>
        /// Forward substitution with the unit lower factor, applying the INDX row swaps in order,
        /// then back substitution with the upper factor. II1 is the one-based index of the first
        /// nonzero entry, so leading zeros in B are skipped.
        /// </summary>
        private void LUBK21(double[,] A, int N, int NP, int[] INDX, double[] B)
        {
            int II = N - 1;
            double SUM = 0.0;
            int II1 = 0;
            for (int I=0; I < N; I++)
            {
                int LL = INDX[I];
                SUM = B[LL];
                B[LL] = B[I];
                if(II1 != 0)
                {
                    for (int J = II1 - 1; J < I; J++)
                        SUM -= A[I, J] * B[J];
                }
                else if (SUM != 0)
                    II1 = I + 1;
                B[I] = SUM;
            }
            for(int I = N - 1; I >= 0; I--)
            {
                SUM = B[I];
                if (I < II)
                {
                    for (int J = I + 1; J < N; J++)
                        SUM -= A[I, J] * B[J];
                }
                B[I] = SUM / A[I, I];
            }
        }

        /// <summary>
        /// Chooses the rotation formula by the curve segment ML falls in: up to MA, up to MB, or
        /// beyond. For MOMTYPE 0 and 1 the curvature diagram is triangular (area with a half
        /// factor, lever arm of two-thirds); for other types the curvature is constant along the
        /// length.
        /// </summary>
        private void BROT21(double ML,
                              ref double THETAL, int MOMTYPE,
                              double SA, double SAB, 
                              double SB, double MA, double MB,
                              double CURVA, double CURVB, double L)
        {
            if ((MOMTYPE == 0) || (MOMTYPE == 1))
            {
                if (ML <= MA)
                {
                    BAS014(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
                else if (ML <= MB)
                {
                    BAS114(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
                else
                {
                    BAS214(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
            }
            else
            {
                if (ML <= MA)
                {
                    BAS314(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
                else if (ML <= MB)
                {
                    BAS414(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
                else
                {
                    BAS514(ML, ref THETAL, MOMTYPE, SA, SAB, SB, MA, MB, CURVA, CURVB, L);
                }
            }
        }

        private void BAS014(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA, 
                            double MB, double CURVA, double CURVB, double L)
        {
            // L1 is half the length for type 0 and the full length for type 1. Example: ML = 100,
            // SA = 1000, L = 10 and type 0 give L1 = 5, area 0.25, lever 3.333, THETAL = 0.1667.
            double L1 = 0.0;
            if (MOMTYPE == 0)
                L1 = L / 2.0;
            else if (MOMTYPE == 1)
                L1 = L;
            double L2 = L1;
            double A1 = ML / SA * L2 / 2.0;
            double L2O3 = 2.0 * L2 / 3.0;
            double A1L2 = A1 * L2O3;
            THETAL = A1L2 / L1;
        }
        private void BAS114(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA,
                            double MB, double CURVA, double CURVB, double L)
        {
            double L1 = 0.0;
            if (MOMTYPE == 0)
                L1 = L / 2.0;
            else if (MOMTYPE == 1)
                L1 = L;
            // The length is split in proportion to moment: L3 is where curvature exceeds CURVA and
            // L4 where it does not. A1 is the extra-curvature triangle (CURVA cancels), A2 the
            // rectangle on L3 and A3 the triangle on L4. Example: CURVA = 0.1, MA = 100, SAB =
            // 250, ML = 125, L1 = 5 give L3 = 1, L4 = 4 and THETAL = 0.2433.
            double L3 = (ML - MA) / ML * L1;
            double L4 = MA / ML * L1;
            double A1 = (CURVA + (ML - MA) / SAB - CURVA) * L3 / 2.0;
            double A2 = CURVA * L3;
            double A3 = CURVA * L4 / 2.0;
            double L30 = 2.0 * L3 / 3.0 + L4;
            double L20 = L3 / 2.0 + L4;
            double L4O3 = 2.0 * L4 / 3.0;
            double VL1 = A1 * L30 + A2 * L20 + A3 * L4O3;
            THETAL = VL1 / L1;
        }
        private void BAS214(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA,
                            double MB, double CURVA, double CURVB, double L)
        {
            double L1 = 0.0;
            if (MOMTYPE == 0)
                L1 = L / 2.0;
            else if (MOMTYPE == 1)
                L1 = L;
            // Three segments in proportion to moment: beyond MB (L5), between MA and MB (L6), and
            // below MA (L7); each area's lever arm is measured from the far end.
            double L5 = (ML - MB) / ML * L1, L6 = (MB - MA) / ML * L1;
            double L7 = MA / ML * L1;

            double A1 = (CURVB + (ML - MB) / SB - CURVB) * L5 / 2.0;
            double A2 = CURVB * L5;
            double A3 = (CURVB - CURVA) * L6 / 2.0;
            double A4 = CURVA * L6;
            double A5 = CURVA * L7 / 2.0;
            double L5O3 = 2.0 * L5 / 3.0 + L6 + L7;
            double L5O2 = L5 / 2.0 + L6 + L7;
            double L6O3 = 2.0 * L6 / 3.0 + L7;
            double L6O2 = L6 / 2.0 + L7;
            double L7O3 = 2.0 * L7 / 3.0;
            double A7 = A1 * L5O3 + A2 * L5O2 + A3 * L6O3 + A4 * L6O2 + A5 * L7O3;

            THETAL = A7 / L1;
        }
        private void BAS314(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA,
                            double MB, double CURVA, double CURVB, double L)
        {
            // Constant curvature ML/SA over L with a half-length lever arm, so THETAL =
            // ML*L/(2*SA).
            double L1 = L;
            double A1 = ML / SA * L1;
            double L2 = L1 / 2.0;
            double A1L2 = A1 * L2;
            THETAL = A1L2 / L;
        }

        private void BAS414(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA,
                            double MB, double CURVA, double CURVB, double L)
        {
            double L1 = L;
            double A1 = (CURVA + (ML - MA) / SAB) * L1;
            double L2 = L1 / 2.0;
            double A1L2 = A1 * L2;
            THETAL = A1L2 / L;
        }
        private void BAS514(double ML, ref double THETAL, int MOMTYPE,
                            double SA, double SAB, double SB, double MA,
                            double MB, double CURVA, double CURVB, double L)
        {
            double L1 = L;
            double A1 = (CURVB + (ML - MB) / SB) * L1;
            double L2 = L1 / 2.0;
            double A1L2 = A1 * L2;
            THETAL = A1L2 / L;
        }
        /// <summary>
        /// Stores XMI in XM and computes DEPTH as the mean of the two ends' coordinates projected
        /// on (0,0,-DIRIW). The sign of that axis decides the signs of DEP and SUR. It then sets
        /// the length and radius of gyration, runs GCALBUK and finally GPOSTBK, which needs the
        /// curve and limits GCALBUK stores.
        /// </summary>
        private void GPBUCK(double XMI, double RKATIO, double[,] XYZ, int ICCCR)
        {
            double[] XN1 = new double[3];
            double[] XN2 = new double[3];
            XM = XMI;
            double[] XM1 = new double[3];
            double W = CmWAT.WLEV;
            XM1[2] = -CmWAT.DIRIW;
            for (int I = 0; I < 3; I++)
            {
                XN1[I] = XYZ[I, 0];
                XN2[I] = XYZ[I, 1];
            }
            DEPTH = (CsUtil.DOT3(XN1, XM1) + CsUtil.DOT3(XN2, XM1)) / 2.0;
            if (XM1[2] < 0.0)
            {
                DEP = -DEPTH;
                SUR = -CmWAT.WLEV;
            }
            else
            {
                DEP = DEPTH;
                SUR = W;
            }
            // A nonpositive ratio is replaced by 1 before RK is set again for use in GCALBUK.
            RK = RKATIO;
            if(IXCODE < 0)
                XLB2 = XLB2 / 2.0;
            FLT = XLB2;
            if (RKATIO <= 0.0)
                RKATIO = 1.0;
            RK = RKATIO;
            RG = Math.Sqrt(XI / ASTB2);
            if(IXCODE == -2)
            {
                FLT = 2.0 * FLT;
                XLB2 = 2.0 * XLB2;
            }
            GCALBUK(ICCCR);
            GPOSTBK();
         }

        private void GCALBUK(int ICCCR)
        {
            double P = 0.0, EPSB = 0.0, ABSMAX = 1.0E37;
            // RNG equals RLK, so PENG is the Euler stress pi^2*E/RLK^2. Example: E = 200000, FY =
            // 250 and RLK = 100 give PENG = 197.4, RLR = 1.2665 and XLAM = 1.1254.
            RLK = RK * FLT / RG;
            double KL = 0.5 * FLT / RG;
            double EE = EMOD;
            double PEL = Math.PI * Math.PI * EE / (KL * KL);
            double RNG = KL * RK / 0.5;
            double PENG = Math.PI * Math.PI * EE / (RNG * RNG);
            double RLR = FY / PENG;
            XLAM = Math.Sqrt(RLR);
            YLAM = XLAM;
            // ICCCR picks the column curve. Any value outside 0 to 6 leaves FCR as it was after
            // the previous call, because FCR is static.
            if (ICCCR == 0)
            {
                // At RLR = 2 both branches give 0.5*FY, so this curve is continuous.
                if (RLR <= 2.0)
                    FCR = (1.0 - 0.25 * RLR) * FY;
                else
                    FCR = PENG;
            }
            else if (ICCCR == 1)
            {
                if (RLR <= 2.89)
                    FCR = (1.03 - 0.24 * RLR) * FY;
                else
                    FCR = PENG;
            }
            else if (ICCCR == 2)
            {
                double ALPHA = 0.103;
                double DP = 1.0 + ALPHA * (XLAM - 0.15) + RLR;
                double DD = DP * DP - 4.0 * RLR;
                double POWER = 0.0;
                if (DD <= 0.0)
                    POWER = 1.0 / RLR;
                else
                    POWER = 0.5 / RLR * (DP - Math.Sqrt(DD));
                // The root is capped so FCR never exceeds FY.
                if (POWER > 1.0)
                    POWER = 1.0;
                FCR = POWER * FY;
            }
            else if (ICCCR == 3)
            {
                if (RLR <= 3.0)
                    FCR = (1.0 - 0.3849 * XLAM) * FY;
                else
                    FCR = PENG;
            }
            else if (ICCCR == 4)
            {
                double W = CsBeamColumn.DISOfxe(EMOD, DOB2 / TIB2);
                FCR = CsBeamColumn.DISOfyc(FY, W);
                FCR = CsBeamColumn.PcrISO(RLR) * FCR;
            }
            else if (ICCCR == 5)
            {
                FCR = FY;
            }
            else if (ICCCR == 6)
            {
                FCR = CsBeamColumn.PcrAISC(RLR) * FY;
            }
            // PEL uses half the length, so a quarter of it is pi^2*E/(FLT/RG)^2; FEB is never
            // below FCR.
            FEB = PEL * 0.25;
            if (FEB < FCR)
                FEB = FCR;
            double FLIM = CYIE; 
            GFLIMT(XM, XMP, FEB, FCR, ref FLIM, Math.PI);
            // DOT is thickness over diameter; WP is water density times head ZW times D/(2t), and
            // ZW stays zero unless DEP < SUR.
            double DOT = TIB2 / DOB2;
            double RDOT = 1.0 / DOT;
            double ZW = 0.0;
            if(DEP < SUR)
                ZW = SUR - DEP;
            double WP = CmWAT.WDEN * ZW * DOB2 / (2.0 * TIB2);
            // XK stays 0.44*DOT when TSL is at least 1.6/DOT; below that it is chosen by the
            // further TSL thresholds.
            double TSL = FLT / DOB2 * Math.Sqrt(2.0 * RDOT);
            double XK = 0.44 * DOT;
            if(TSL < 1.6 * RDOT)
            {
                if (TSL >= 0.825 * RDOT)
                    XK = 0.44 * DOT + 0.21 * RDOT * RDOT * RDOT / (TSL * TSL * TSL * TSL);
                else if (TSL >= 3.5)
                    XK = 0.736 / (TSL - 0.636);
                else if (TSL >= 1.5)
                    XK = 0.755 / (TSL - 0.559);
                else
                    XK = 0.8;
            }
            double Q = 0.0, ALF = 0.0;
            double RC = 1.0, RCR = 1.0;
            if (DEP < SUR && IBUY != 0)
            {
                EPSB = 2.0 * XK * EMOD * DOT;
                double CRQ = EPSB;
                // CRQ equals EPSB up to 0.55*FY, then follows the reduced expressions and is
                // capped at FY above 6.2*FY.
                if (EPSB > 0.55 * FY)
                {
                    if (EPSB <= 1.6 * FY)
                        CRQ = 0.45 * FY + 0.18 * EPSB;
                    else if (EPSB <= 6.2 * FY)
                        CRQ = 1.31 * FY / (1.15 + FY / EPSB);
                    else
                        CRQ = FY;
                }

                if (WP > CRQ / RC)
                {
                    ALF = 999999;
                }
                else
                {
                    double RW = WP * RC / CRQ, TERMB = 0.6 * RW;
                    double TERMC = RW * RW - 1.0;
                    ALF = (-TERMB + Math.Sqrt(TERMB * TERMB - 4.0 * TERMC)) * 0.5 * FY / RCR + 0.5 * WP - FB;
                }
            }
            // Q is the yield stress reduced by the moment ratio, stored in TYIE: XM = 0.2*XMP
            // gives 0.8*FY.
            Q = (1.0 - XM / XMP) * FY;
            if(!(DEP >= SUR)&&IBUY != 0)
            {
                double EISO = 0.6 * EMOD * DOT;
                double EE1 = EISO / RCR;
                double EPB = EPSB / RC;
                double XKL = 0.5 * EPB;
                double RK = Math.Pow(RDOT, 0.25);
                double SINT = FY * (1.64 - 0.23 * RK);
                if (SINT > EISO)
                    SINT = EISO;
                double R = WP / EPB;
                R *= R;
                double ARG1 = (1.0 - R) * (EE1 - XKL) + XKL - FB - 0.5 * WP;
                double ARG0 = SINT / RCR - FB - 0.5 * WP;
                double ARG = Math.Min(ARG1, ARG0);
            }
            // Builds ten points with EF = 1.0, 0.9, ..., 0.1 and STRE = EF*FLIM. DELTA =
            // SIGY/EF^RK1, capped at 1e37. P is the exponent at which that formula would reach
            // 1e37, so RK1 > P jumps straight to the cap. Point 0 always has DELTA = FLIM/EMOD.
            // Example: SIGY = 0.001, RK1 = 1.2 and EF = 0.5 give DELTA = 0.0023.
            SLOP[0] = EMOD;
            double SIGY = FLIM / EMOD;
            RK1 = 120.0 / RLK;
            double EF = 1.0;
            for(int I = 0; I < 10; I++)
            {
                if (I == 0)
                    P = RK1;
                else
                    P = Math.Log(SIGY / ABSMAX) / Math.Log(EF);
                if (RK1 > P)
                    DELTA[I] = ABSMAX;
                else
                {
                    DELTA[I] = SIGY / Math.Pow(EF, RK1);
                    if (DELTA[I] > ABSMAX)
                        DELTA[I] = ABSMAX;
                }
                STRE[I] = EF * FLIM;
                if (I > 0)
                {
                    int J = I - 1;
                    double DSTE = STRE[I] - STRE[J];
                    double DDELT = DELTA[I] - DELTA[J];
                    SLOP[I] = ABSMAX;
                    // Two equal deformations would give a zero division, so the slope is left at
                    // 1e37.
                    if (DDELT != 0.0)
                        SLOP[I] = DSTE / DDELT;
                }
                EF -= 0.1;
            }
            TYIE = Q;
            CYIE = FLIM;
        }

        /// <summary>
        /// Amplified moment ratio XXM1/(1 - X/FEB1); it rises from XXM1 at X = 0.
        /// </summary>
        private static double YL(double X, double FEB1, double XXM1)
        {
            return XXM1 / (1.0 - X / FEB1);
        }
        /// <summary>
        /// Cosine falling from 1 at X = 0 to about 0 at X = FCR.
        /// </summary>
        private static double YR(double X, double FFC1)
        {
            return Math.Cos(X * FFC1);
        }
        /// <summary>
        /// Finds by bisection the stress X in [0, FCR - 0.0001] where YL equals YR, and returns it
        /// in FLIM. With a moment ratio of 0.0001 or less it returns min(FEB, FCR) directly. Ends
        /// with the same sign call CM0.SSEXIT. xm keeps the side where YL - YR &lt; 0 and the step
        /// halves each pass. The search stops when the step or the residual drops below 0.0001;
        /// after 100 passes CM0.SSEXIT is called.
        /// </summary>
        private void GFLIMT(double XM, double XMP, double FEB,
                            double FCR, ref double FLIM, double PI)
        {
            int maxiter = 100; 
            double eps = 0.0001;
            double XXM =0.75 * XM / XMP;
            if(Math.Abs(XXM)<= eps)
            {
                FLIM = Math.Min(FEB, FCR);
                return;
            }
            double FFC =PI/ (2.0 * FCR);
            double XX1 = 0.0, XX2 = FCR - eps;
            double def1 = YL(XX1, FEB, XXM) - YR(XX1, FFC);
            double def2 = YL(XX2, FEB, XXM) - YR(XX2, FFC);
            double dx = 0.0;
            double xm = 0.0;
            if(def1*def2>0)
            {
                CM0.SSEXIT();
            }
            if(def1<0.0)
            {
                xm = XX1;
                dx = XX2 - XX1;
            }
            else
            {
                xm = XX2;
                dx = XX1 - XX2;
            }
            for(int I = 0; I < maxiter; I++)
            {
                dx *= 0.5;
                double X = xm + dx;
                double def = YL(X, FEB, XXM) - YR(X, FFC);
                if (def < 0.0)
                    xm = X;
                if (Math.Abs(dx) < eps || Math.Abs(def) < eps)
                {
                    FLIM = xm;
                    return;
                }
            }
            CM0.SSEXIT();
            FLIM = xm;
        }
        private void GPOSTBK()
        {
            double B = DELTA[0];
            double AK = CYIE;
            // From the DELTA formula, ANU is the stress at deformation 1.5*B. EB1 is the slope
            // from (B, AK) to (1.5B, ANU), and CUTOFF simplifies to 3*AK - 2*ANU, that line's
            // value at zero deformation.
            double ANU = AK*Math.Pow(2.0 / 3.0, 1.0 / RK1);
            EB1 = (AK - ANU) / (-0.5 * B);
            double CUTOFF = EB1 * (1.5 * B * AK - B * ANU) / (ANU - AK);
            double Y = 1.5 * B;
            int I1 = 0;
            // I1 is the first point beyond 1.5*B; if none is found, or only the last one is, I1
            // becomes 8 so the fit has at least two points.
            for(int I = 0; I < 10; I++)
            {
                I1 = I;
                if (DELTA[I] > Y)
                    break;
            }
            if (I1 == 9)
                I1 = 8;
            double SUM1 = 0.0, SUM2 = 0.0;
            double SUM3 = 0.0, SUM4 = 0.0;
            for(int I =I1; I < 10; I++)
            {
                SUM1 += DELTA[I] * STRE[I];
                SUM2 += DELTA[I];
                SUM3 += STRE[I];
                SUM4 += DELTA[I] * DELTA[I];
            }
            double N5 = (double)(10) - (double)(I1);
            // Least-squares slope through points I1 to 9. DBUK is where this line, passing through
            // the mean point, meets the EB1 line.
            EB2 = (N5*SUM1-SUM2*SUM3)/(N5*SUM4-SUM2*SUM2);
            DBUK = (SUM3 / N5 - EB2 * SUM2 / N5 - CUTOFF) / (EB1 - EB2);
            CBUK = EB1 * DBUK + CUTOFF;
            TBUK = TYIE * 0.5;
            double E = EMOD;
            double QQ = -EB1 / E;
            double R = -EB2 / E;
            if (R < 0.0001)
                R = 0.0001;
            SMD1 = QQ;
            SMD2 = R;
        }

    }
}
