using System;
using System.Collections;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Elements
{
    public class FePsas : CsPsas, IElement 
    {
        /// <summary>
        /// Group code written with every result record in WMFss.
        /// </summary>
        public const int ThisGroupType = 9;
        public const int ThisDataSizeInBytes = 48;

        /// <summary>
        /// Static, so one value serves all instances; PULT14 writes GAMMA, and the curve builders
        /// read GAMMA and GMOD for the default dashpot constants. The new modifier hides a base
        /// member of the same name, so base code using that name works with a separate value.
        /// </summary>
        public new static double GAMMA;
        public static double GMOD;
        /// <summary>
        /// RL scales the PY strengths, EL sets the diameter exponent on YC, YSIG is the deformation
        /// threshold for transverse degradation, and DL the transverse degradation fraction; PYGC14
        /// zeroes DL when KDEG is 1, and that persists for every later element.
        /// </summary>
        public static double RL;
        public static double DL;
        public static double EL;
        public static double YSIG;
        /// <summary>
        /// RA scales the axial strengths; DA, ZSIG, ZSIGN, DA1, ZSIG1 and SCAL become the axial
        /// entries of DLAM, VSIG, VSIGN, DLAM1, VSIG1 and SCAL1, which drive the primary and
        /// secondary degradation checks in NOGP14. DA is zeroed for all later elements when KDEG is
        /// 1.
        /// </summary>
        public static double RA;
        public static double DA;
        public static double ZSIG;
        public static double ZSIGN;
        public static double DA1;
        public static double ZSIG1;
        public static double SCAL;

        /// <summary>
        /// Created and opened by the first WMFss call on any element, then reused by all of them
        /// because it is static.
        /// </summary>
        public static SsWritePsasCapacity WriteSsPsasCap;

        public FePsas(FeGroup group) : base(group) { }

        /// <summary>
        /// Copy constructor; a non-null sp that is not a CsPsas throws InvalidCastException at the
        /// cast.
        /// </summary>
        public FePsas(IElement sp) : base((CsPsas)sp) { }

        /// <summary>
        /// Clones through the copy constructor, so the duplicate carries whatever the CsPsas copy
        /// constructor carries over.
        /// </summary>
        public IElement DuplicateObject()
        {
            FePsas fsp = new FePsas(this);

            return fsp;
        }

        /// <summary>
        /// Registers the element: it flags the stiffness for reforming (KST = 1), stores the member
        /// number, and builds the six equation codes the element contributes, three from INODE and
        /// then three from JNODE. It then hands those codes, with na and the NODF() count, to
        /// CM0.sband.
        /// </summary>
        public void Init(int[] na, int iel)
        {
            KST = 1;
            IMEM = iel;

            // Sized by Group.ndof, though only entries 0–5 are filled below.
            ndkodlm = new int[Group.ndof];
     
            int ndofel = NODF(); 

            KST = 1;
            IMEM = iel;

            CsNode NI = CM0.GetNode(INODE);
            CsNode NJ = CM0.GetNode(JNODE);

            for (int j = 0; j < 3; ++j)
            {
                ndkodlm[j] = NI.ndkod[j];
                ndkodlm[j + 3] = NJ.ndkod[j];
            }

            CM0.sband(na, ndkodlm, ndofel);
        }

        /// <summary>
        /// Reports a curve capacity or advances the property pointer IPG. KODE 2 and 3 only move
        /// IPG. Any other KODE takes the peak PTC values: PULT from the first non-empty transverse
        /// column and TQULT from the axial column, each added into its running total. With LPRINT 0
        /// it also checks storage and writes six header entries into IPROP.
        /// </summary>
        private void PULT14(
            int KODE,
            int[] LPAR,
            int[] IPROP,
            double[] EPROP,
            ref double PULT,
            ref double TQULT,
            ref double PUCAP,
            ref double TQUCAP,
            double TRIB,
            double ZM)
        {
            int LS = 0;

            string[] SNAME = { "PULT", "14  " };

            switch (KODE)
            {
                // IPROP[1] and IPROP[2] hold point counts from an earlier pass, and each non-empty
                // curve reserves four more slots; with both set, IPG grows by 10.
                case 2:
                    {
                        int ISHIFT = IPROP[1];
                        int NNNN = IPROP[2];
                        IPG = IPG + 2;
                        if (ISHIFT != 0) IPG = IPG + 4;
                        if (NNNN != 0) IPG = IPG + 4;
                        return;
                    }

                case 3:
                    IPG = IPG + 1;
                    return;
            }

            if (LPRINT == 0)
            {
                // Storage needed is 15 header words plus three words per curve point, with the
                // transverse count taken once (from NPTS[1] only when NPTS[0] is 0). For NPTS
                // {5,5,4} and LPAR[0] 40: LA1 = 9 and ML = 15 + 27 − 40 = 2, so the negative code
                // −2 reports a shortage of 2 and calls SSEXIT.
                LS += 15;
                int LA1 = NPTS[0] + NPTS[2];
                if (NPTS[0] == 0) LA1 += NPTS[1];
                int ML = LS + LA1 * 3 - LPAR[0];
                if (ML > 0) ZERROR(-2, SNAME, 2, ML);

                IPROP[0] = IMEM;
                IPROP[1] = 0;
                IPROP[2] = 0;
                IPROP[3] = ITIP;
                IPROP[4] = MAT;
                IPROP[5] = KGAP[0];
                // Gap type of the transverse curve being reported, falling back to entry 1 when
                // neither transverse component has points.
                if (NPTS[0] + NPTS[1] == 0) IPROP[5] = KGAP[1];
            }

            PULT = 0.0;
            TQULT = 0.0;
            // LA picks column 0 when component 0 has points and column 1 otherwise; PULT starts at
            // 0, so a curve holding only negative strengths reports 0.
            int LA = 1;
            if (NPTS[0] > 0 || NPTS[1] != 0)
            {
                if (NPTS[0] <= 0) LA = 2;

                int JUNIT = LA - 1;
                int MA = NPTS[LA - 1];
                for (int J = 0; J < MA; J++)
                {
                    if (PTC[J, JUNIT] > PULT) PULT = PTC[J, JUNIT];
                }

                // Added to the running total, so PUCAP keeps the sum over every call that reaches
                // here; TQUCAP below behaves the same way.
                PUCAP = PUCAP + PULT;
                if (LPRINT == 0) IPROP[1] = MA;
            }

            if (NPTS[2] != 0)
            {
                int MA = NPTS[2];
                for (int J = 0; J < MA; J++)
                    if (PTC[J, 2] > TQULT) TQULT = PTC[J, 2];
                TQUCAP = TQUCAP + TQULT;
                if (LPRINT == 0) IPROP[2] = MA;
            }

            if (LPRINT != 0) return;
            if (KODIN == 1) return;
            // W is 0 on every path here, so GAMMA ends equal to GAMMAB, and the result lands in
            // the shared static used by all later damping calculations.
            double W = 0;
            if (INTERP == 0) W = 0.0;
            double W1 = 1.0 - W;
            GAMMA = W1 * GAMMAB + W * GAMMAA;
        }

        /// <summary>
        /// Rebuilds every curve of the element from scratch. With ITIPC 1 only the axial QZ curve
        /// is built; otherwise the PY curve is built when NPY &gt; 0 and the TZ curve when NTZ &gt;
        /// 0. Code 18 is positive, so an element left with no points is reported and the run
        /// continues.
        /// </summary>
        public void SRCH14(
            double ZM,
            double PILEDL,
            double PILEDA,
            double TRIB,
            int ITIPC)
        {
            string[] SNAME = { "SRCH", "14  " };

            NPTS[0] = 0;
            NPTS[1] = 0;
            NPTS[2] = 0;
            if (ITIPC == 1)
            {
                QZGC14(PILEDA, ZV, TV, TD);
            }
            else
            {
                if (NPY > 0)
                    PYGC14(PILEDL, TRIB, NOSPR, YV, PV, PD);
                if (NTZ > 0)
                {
                    if (ITIPC == 1)
                        QZGC14(PILEDA, ZV, TV, TD);
                    else
                        TZGC14(PILEDA, TRIB, ZV, TV, TD);
                }
            }

            if (NPTS[0] + NPTS[1] + NPTS[2] == 0)
                ZERROR(18, SNAME, 2, 0);
        }

        private void TZGC14(
            double PILED,
            double TRIB,
            double[] ZV,
            double[] TV,
            double[] TD)
        {
            NPTS[2] = NTZ;
            // TUTR is the ratio taken before TUC is scaled on the next line; TUC itself is
            // overwritten, so a second call on the same element scales it by TRIB·RA again.
            TUTR = TUT / TUC;
            TUC = TUC * TRIB * RA;
            for (var I = 0; I < NTZ; I++)
            {
                YZV[I, 1] = ZV[I] * ZC;
            }
            VSIG[1] = ZSIG;
            KGAP[1] = 0;
            // Clearing the static DA also removes axial degradation from every element built
            // afterwards.
            if (KDEG == 1) DA = 0.0;
            DLAM[1] = DA;
            LINE[2] = 1;
            LUP[2] = 2;
            // LUP is the number of the next segment; 10 marks the flat tail past the last point,
            // which is used at once when the curve has a single point.
            if (NTZ == 1) LUP[2] = 10;
            LLOW[2] = 1;
            VUP[2] = YZV[0, 1];
            VLOW[2] = 0.0;
            ORIG[2] = 0.0;
            for (var I = 0; I < NTZ; I++)
            {
                PTC[I, 2] = TV[I] * TUC;
                PTD[I, 1] = TD[I] * TUC;
            }
            VSIGN[1] = ZSIGN;
            DLAM1[1] = DA1;
            VSIG1[1] = ZSIG1;
            SCAL1[1] = SCAL;
            KD[1] = 0;
            // KDEG 1 replaces the strengths with the PTD bounds, so the curve starts already at
            // its lower bound.
            if (KDEG == 1)
                for (var I = 0; I < NTZ; ++I)
                {
                    PTC[I, 2] = PTD[I, 1];
                }
            var DUM = 0.0;
            // Dashpot constant: DMPA·TRIB when DMPA is given, otherwise π·D·TRIB·√(ρ·|GMOD|) with
            // ρ = (GAMMA+GAMWAT)/GRAV; both add the initial slope PTC[0,2]/YZV[0,1] times BETATA.
            if (DMPA > 0.0)
            {
                DUM = DMPA * TRIB + PTC[0, 2] / YZV[0, 1] * BETATA;
            }
            else
            {
                double RM = (GAMMA + GAMWAT) / GRAV;
                DUM = Math.PI * PILED * TRIB * Math.Sqrt(RM * Math.Abs(GMOD)) + PTC[0, 2] / YZV[0, 1] * BETATA;
            }
            DASH[1] = DUM;
            DAMP[2] = DUM;
        }

        /// <summary>
        /// Builds the transverse PY curve, shared by components 0 and 1 through YZV column 0 and
        /// PTD column 0, and fills PTC columns 0 and 1 with the same strengths. NOSPR 1 leaves
        /// component 0 empty, NOSPR 2 leaves component 1 empty, and any other value builds both.
        /// </summary>
        private void PYGC14(
            double PILED,
            double TRIB,
            int NOSPR,
            double[] YV,
            double[] PV,
            double[] PD)
        {
            var LCL = 0;
            var IDUM = 0;
            double VG = 0.0;
            double RM;

            NPTS[0] = 0;
            NPTS[1] = 0;
            // PU and YC are fields scaled in place, so the resulting curve depends on how many
            // times this has run on the element.
            PU = PU * TRIB * RL;
            double YC1 = 1.0625;
            // Deformations scale with (D / 1.0625)^(EL − 1): with PILED 2.125 and EL 1.5 the
            // factor is 2^0.5 ≈ 1.414, and with EL 1 it is 1 for any diameter.
            YC *= Math.Pow(PILED / YC1, EL - 1.0);
            for (var j = 0; j < NPY; j++)
            {
                YZV[j, 0] = YV[j] * YC;
            }
            VSIG[0] = YSIG;
            KGAP[0] = KGAPA;
            // Gap type 2 forces GAP to 0, so its gap strength falls back to TOLK below.
            if (KGAPA != 0 && KGAPA == 2) GAP = 0.0;
            if (KDEG == 1) DL = 0.0;
            DLAM[0] = DL;
            VSIGN[0] = 0.0;
            DLAM1[0] = 0.0;
            VSIG1[0] = 0.0;
            SCAL1[0] = 0.0;
            KD[0] = 0;
            // Component 0 is built unless NOSPR is 1.
            if (NOSPR != 1)
            {
                NPTS[0] = NPY;
                LINE[0] = 1;
                LUP[0] = 2;
                if (NPY == 1) LUP[0] = 10;
                LLOW[0] = 1;
                VUP[0] = YZV[0, 0];
                VLOW[0] = 0.0;
                ORIG[0] = 0.0;
                for (var j = 0; j < NPY; j++)
                {
                    PTC[j, 0] = PV[j] * PU;
                    PTD[j, 0] = PD[j] * PU;
                }
                if (KDEG == 1)
                    for (var j = 0; j < NPY; j++)
                        PTC[j, 0] = PTD[j, 0];
                if (KGAPA != 0)
                {
                    LINT[0] = 0;
                    IPRIM[0] = 0;
                    // Gap strength is GAP times the last lower-bound strength. INTR14 with KODE 1
                    // then finds the deformation VG where the curve first exceeds that strength,
                    // which sets the gap width VGAP, the positive extreme ORIG and the negative
                    // extreme −VG. Example: YZV {1,2}, PTC {10,20} and SGAP 15 give VG 1.5 on
                    // segment 2.
                    SGAP[0] = GAP * PTD[NPY - 1, 0];
                    if (SGAP[0] == 0.0) SGAP[0] = CM0.TOLK;
                    INTR14(YZV1(0), PTC1(0), NPY, 1, SGAP[0], 0.0, ref LCL, ref IDUM, ref VG);
                    LCLOSE[0] = LCL;
                    VGAP[0] = VG;
                    ORIG[0] = VG;
                    ORIGN[0] = -VG;
                    REV[0] = 0.0;
                    VCLOSE[0] = 0.0;
                    VINT[0] = 0.0;
                }
            }
            // Component 1 reuses LCL and VG from component 0, unless component 0 was skipped
            // (NOSPR 1); in that case it runs INTR14 itself on column 1.
            if (NOSPR != 2)
            {
                NPTS[1] = NPY;
                LINE[1] = 1;
                LUP[1] = 2;
                if (NPY == 1) LUP[1] = 10;
                LLOW[1] = 1;
                VUP[1] = YZV[0, 0];
                VLOW[1] = 0f;
                ORIG[1] = 0f;
                for (var j = 0; j < NPY; j++)
                {
                    PTC[j, 1] = PV[j] * PU;
                    PTD[j, 0] = PD[j] * PU;
                }
                if (KDEG == 1)
                    for (var j = 0; j < NPY; j++)
                        PTC[j, 1] = PTD[j, 0];
                if (KGAPA != 0)
                {
                    LINT[1] = 0;
                    IPRIM[1] = 0;
                    if (NOSPR == 1)
                    {
                        SGAP[0] = GAP * PTD[NPY - 1, 0];
                        if (SGAP[0] == 0.0) SGAP[0] = CM0.TOLK;
                        INTR14(YZV1(0), PTC1(1), NPY, 1, SGAP[0], 0.0, ref LCL, ref IDUM, ref VG);
                    }

                    LCLOSE[1] = LCL;
                    VGAP[1] = VG;
                    ORIG[1] = VG;
                    ORIGN[1] = -VG;
                    REV[1] = 0.0;
                    VCLOSE[1] = 0.0;
                }
            }
            // Dashpot constant shared by both transverse components: DMPL·TRIB, or
            // 4·D·TRIB·√(ρ·|GMOD|) with ρ = (GAMMA+GAMWAT)/GRAV, plus the initial slope of column
            // 0 times BETAL.
            double DUM = 0.0;
            if (DMPL > 0.0)
            {
                DUM = DMPL * TRIB + PTC[0, 0] / YZV[0, 0] * BETAL;
            }
            else
            {
                RM = (GAMMA + GAMWAT) / GRAV;
                DUM = 4.0 * PILED * TRIB * Math.Sqrt(RM * Math.Abs(GMOD)) + PTC[0, 0] / YZV[0, 0] * BETAL;
            }
            DASH[0] = DUM;
            DAMP[0] = DUM;
            DAMP[1] = DUM;
        }

        /// <summary>
        /// Builds the axial QZ curve into the same slots as TZGC14, with three differences:
        /// strengths scale by TUC·RA without TRIB, TUC is left unchanged, and the default dashpot
        /// is 1.7·D²·√(ρ·|GMOD|), with DMPA used unscaled when given.
        /// </summary>
        private void QZGC14(double PILED, double[] ZV, double[] QV, double[] QD)
        {
            NPTS[2] = NTZ;
            TUTR = TUT / TUC;
            double TUC1 = TUC * RA;
            for (var I = 0; I < NTZ; I++)
            {
                YZV[I, 1] = ZV[I] * ZC;
            }
            VSIG[1] = ZSIG;
            KGAP[1] = 0;
            if (KDEG == 1) DA = 0.0;
            DLAM[1] = DA;
            LINE[2] = 1;
            LUP[2] = 2;
            if (NTZ == 1) LUP[2] = 10;
            LLOW[2] = 1;
            VUP[2] = YZV[0, 1];
            VLOW[2] = 0f;
            ORIG[2] = 0f;
            for (var I = 0; I < NTZ; I++)
            {
                PTC[I, 2] = QV[I] * TUC1;
                PTD[I, 1] = QD[I] * TUC1;
            }
            VSIGN[1] = ZSIGN;
            DLAM1[1] = DA1;
            VSIG1[1] = ZSIG1;
            SCAL1[1] = SCAL;
            KD[2] = 0;
            if (KDEG == 1)
                for (var I = 0; I < NTZ; I++)
                {
                    PTC[I, 2] = PTD[I, 1];
                }
            double DUM = 0.0;
            if (DMPA > 0.0)
            {
                DUM = DMPA + PTC[0, 2] / YZV[0, 1] * BETAQA;
            }
            else
            {
                double R = (GAMMA + GAMWAT) / GRAV;
                DUM = 1.7 * PILED * PILED * Math.Sqrt(R * Math.Abs(GMOD)) + PTC[0, 2] / YZV[0, 1] * BETAQA;
            }
            DASH[1] = DUM;
            DAMP[2] = DUM;
        }

        /// <summary>
        /// Builds an orthonormal frame from an axis (DX, DY, DZ) and a reference angle in degrees.
        /// Row 2 is the unit axis, row 0 is the horizontal vector (−sinθ, cosθ, 0) crossed with the
        /// axis, and row 1 is the axis crossed with row 0, so row 0 × row 1 = row 2. For axis
        /// (0,0,1) and θ 0 the rows come out as the identity.
        /// </summary>
        public static void DCOS14(
            double DX,
            double DY,
            double DZ,
            double THETNF,
            double[,] DDCOS)
        {
            string[] SNAME = { "DCOS", "14  " };

            double DIRC3 = Math.Sqrt(DX * DX + DY * DY + DZ * DZ);
            // A length below TOLK² reports code −26 (identical node coordinates) and calls SSEXIT.
            if (DIRC3 < CM0.TOLK * CM0.TOLK) ZERROR(-26, SNAME, 2, 0);
            double DIRC31 = 1.0 / DIRC3;
            var DIRC1 = new double[3];
            DIRC1[0] = DX * DIRC31;
            DIRC1[1] = DY * DIRC31;
            DIRC1[2] = DZ * DIRC31;
            double F1 = Math.PI / 180.0;
            double THETN = THETNF * F1;
            var DIRC2 = new double[3] { -Math.Sin(THETN), Math.Cos(THETN), 0 };
            var DIRC3A = new double[3];
            // Fails inside CROS14 with code −27 when the axis is parallel to the horizontal
            // reference, because their cross product vanishes.
            CROS14(DIRC2, DIRC1, DIRC3A);
            double[] DIRC2A = new double[3];
            CROS14(DIRC1, DIRC3A, DIRC2A);
            for (var I = 0; I < 3; I++)
            {
                DDCOS[0, I] = DIRC3A[I];
                DDCOS[1, I] = DIRC2A[I];
                DDCOS[2, I] = DIRC1[I];
            }
        }

        /// <summary>
        /// Writes the normalised cross product A × B into C; a magnitude below TOLK² reports code
        /// −27. C must be a separate array from A and B, because C[0] is written before the later
        /// lines read A[0] and B[0].
        /// </summary>
        public static void CROS14(
            double[] A,
            double[] B,
            double[] C)
        {
            string[] SNAME = { "CROS", "14  " };

            C[0] = A[1] * B[2] - A[2] * B[1];
            C[1] = A[2] * B[0] - A[0] * B[2];
            C[2] = A[0] * B[1] - A[1] * B[0];
            double SQSM = 0.0;
            for (var I = 0; I < 3; I++)
            {
                SQSM += C[I] * C[I];
            }

            SQSM = Math.Sqrt(SQSM);
            if (SQSM < CM0.TOLK * CM0.TOLK) ZERROR(-27, SNAME, 2, 0);
            for (var I = 0; I < 3; I++)
            {
                C[I] /= SQSM;
            }
        }

        public void Initialization(ArrayList nodes)
        {
        }

        /// <summary>
        /// Returns in efac the fraction of the increment q that every active component can take
        /// before reaching its next curve breakpoint, with a floor of 0.001; iev is always 1.
        /// </summary>
        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            int ndof = NODF();

            EVNT09(ndof, q, ref efac, ref iev);
        }

        private void EVNT09(int NDF, double[] Q, ref double EFAC, ref int IEV)
        {
            EFAC = 1.0;
            IEV = 1;
            for (var I = 0; I < 3; I++)
            {
                if (NPTS[I] == 0) continue;
                // J maps the component to its shared curve data, so the gap type tested below is
                // that of the curve.
                int J = I;
                if (I > 0) J = I - 1;
                double FAC = 1.0;
                double UPDI = 0.0;
                for (var K = 0; K < 3; K++)
                {
                    UPDI += DCOS[I, K] * (Q[K] - Q[K + 3]);
                }

                // Components 0 and 1 are always checked. The axial one is skipped, keeping FAC 1,
                // when the transverse gap type is 2 and either transverse VCLOSE is non-zero; this
                // matches the branch in Stat that bypasses its curve.
                if (I < 2 || KGAP[0] != 2 || (VCLOSE[0] == 0.0 && VCLOSE[1] == 0.0))
                {
                    if (KGAP[J] == 0)
                    {
                        ENGP14(UPDI, VTOT[I], QUAD[I], ORIG[I], VUP[I], VLOW[I], ref FAC);
                    }
                    else
                    {
                        EGAP14(UPDI, VTOT[I], QUAD[I], REV[I], VUP[I], VLOW[I], IPRIM[I], ref FAC);
                    }
                }

                // Example: position 0.8 past ORIG, QUAD 1, VUP 1.0 and an increment of 0.5 give
                // FAC (1.0 − 0.8)/0.5 = 0.4, cutting the step to 40 %. The 0.001 floor keeps a
                // component sitting on a breakpoint from reducing the step to nothing.
                if (FAC < 0.001) FAC = 0.001;
                if (FAC >= EFAC) continue;
                EFAC = FAC;
            }
        }

        /// <summary>
        /// Same limit as ENGP14, but the position is measured from the reversal point REV while
        /// IPRIM is set, and from zero once the component is back on its primary curve.
        /// </summary>
        private void EGAP14(
            double DV,
            double VTOT,
            double QUAD,
            double REV,
            double VUP,
            double VLOW,
            int IPRIM,
            ref double FACG)
        {
            double FAC = 1.0;
            FACG = 1.0;
            double VTO = (VTOT - REV) * QUAD;
            if (IPRIM == 0) VTO = VTOT * QUAD;
            if (!(Math.Abs(DV) < CM0.TOLK))
            {
                DV = DV * QUAD;
                if (!(Math.Abs(DV) < CM0.TOLK))
                {
                    if (!(DV < 0))
                        FAC = (VUP - VTO) / DV;
                    else
                        FAC = (VLOW - VTO) / DV;
                    if (FAC >= 1.0) return;
                }
            }
            if (FAC < FACG) FACG = FAC;
        }

        /// <summary>
        /// Fraction of DV that fits before the next upper or lower breakpoint. The sign of QUAD
        /// turns global deformation into the local curve direction, and an increment below TOLK,
        /// before or after that scaling, leaves the factor at 1. A result of 1 or more returns 1; a
        /// smaller one, including a negative value from a position already past a bound, is passed
        /// on.
        /// </summary>
        public void ENGP14(double DV, double VTOT, double QUAD, double ORIG, double VUP, double VLOW, ref double FACG)
        {
            FACG = 1.0;
            double FAC = 1.0;
            double VTO = (VTOT - ORIG) * QUAD;
            if (!(Math.Abs(DV) < CM0.TOLK))
            {
                DV = DV * QUAD;
                if (!(Math.Abs(DV) < CM0.TOLK))
                {
                    if (!(DV < 0))
                        FAC = (VUP - VTO) / DV;
                    else
                        FAC = (VLOW - VTO) / DV;
                    if (FAC >= 1.0) return;
                }
            }
            if (FAC < FACG) FACG = FAC;
        }

        public void Rint(double[] Q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
        {
            int ndof = NODF();

            CsUtil.Zero(FE, ndof);

            var FX = new double[3];
            for (var i = 0; i < 3; ++i)
            {
                double sum = 0.0;
                for (var j = 0; j < 3; ++j)
                {
                    sum += DCOS[j, i] * STOT[j];
                }
                FE[i] = sum;
                FE[i + 3] = -sum;
            }
            if (time == 0f) return;
            for (var i = 0; i < 3; ++i)
            {
                FX[i] = 0.0;
                if (NPTS[i] == 0) continue;
                double DELV = 0.0;
                for (var j = 0; j < 3; ++j)
                {
                    DELV += DCOS[i, j] * (VEL[j] - VEL[j + 3]);
                }
                FX[i] = DAMP[i] * DELV;
            }
            for (var i = 0; i < 3; ++i)
            {
                double sum = 0.0;
                for (var j = 0; j < 3; ++j)
                {
                    sum -= DCOS[j, i] * FX[j];
                }
                FD[i] = sum;
                FD[i + 3] = -sum;
            }
        }

        /// <summary>
        /// Advances the stored state of each active component by the relative displacement in Q.
        /// KST is cleared first and set by NOGP14 or GAPS14, so it ends 1 when any component's
        /// tangent has moved away from the one last assembled by STIF09. ENVE14 then records
        /// extremes at TIME.
        /// </summary>
        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            int ndof = NODF();

            double TS = 0.0;
            KST = 0;
            for (var I = 0; I < 3; I++)
            {
                if (NPTS[I] == 0) continue;
                int J = I;
                if (I > 0) J = I - 1;
                TS = 1.0;
                // The axial component scales its compression side by TUTR, the ratio set by the
                // curve builder.
                if (I == 2) TS = TUTR;
                double DV = 0.0;
                for (var K = 0; K < 3; K++)
                {
                    DV += DCOS[I, K] * (Q[K] - Q[K + 3]);
                }
                var VSIGT = VSIG[J];
                // With LSDR[J] positive, sequences 2 up to LSDR[J] − 1 raise the degradation
                // threshold to 1e20, so no cyclic degradation triggers in them.
                if (LSDR[J] > 0 && CM0.NOSEQ > 1 && CM0.NOSEQ < LSDR[J])
                    VSIGT = 1.0e20;

                if (I < 2 || KGAP[0] != 2 || (VCLOSE[0] == 0.0 && VCLOSE[1] == 0.0))
                {
                    // The curve goes in as a copy of its PTC column, so a cyclic degradation of
                    // it is written back below.
                    double[] SC = PTC1(I);
                    if (KGAP[J] == 0)
                    {
                        NOGP14(DV, ref VTOT[I], ref STOT[I], YZV1(J), SC,
                            PTD1(J), NPTS[I], TS,
                            ref QUAD[I], ref ORIG[I], ref LINE[I], ref LUP[I],
                            ref LLOW[I], ref VUP[I], ref VLOW[I],
                            XKP[I], ref NCYC[I], ref VSUMP[I], ref VSUMN[I],
                            VSIGT, DLAM[J],
                            ref KST, VSIGN[J], DLAM1[J], VSIG1[J], SCAL1[J], ref KD[I],
                            ref VSUMP1[I], ref VSUMN1[I]);
                    }
                    else
                    {
                        GAPS14(DV, ref VTOT[I], ref STOT[I], YZV1(J), SC, PTD1(J),
                            NPTS[I], TS, ref QUAD[I], ref ORIG[I],
                            ref ORIGN[I], ref REV[I],
                            ref VUP[I], ref VLOW[I],
                            ref LINE[I], ref LUP[I], ref LLOW[I], ref LCLOSE[I], ref LINT[I],
                            ref IPRIM[I], SGAP[J], ref VGAP[I],
                            ref VCLOSE[I],
                            ref VINT[I], ref NCYC[I], ref VSUMP[I], ref VSUMN[I],
                            VSIGT, DLAM[J], DASH[J], ref DAMP[I], KGAP[J],
                            XKP[I], ref KST);
                    }
                    for (var K = 0; K < NPTS[I]; K++) PTC[K, I] = SC[K];
                }
                else
                {
                    // Bypassed axial component: its displacement is still tracked, but its force
                    // and dashpot are halved on every such call, so a force goes 100 → 50 → 25
                    // over two calls.
                    VTOT[2] += DV;
                    STOT[2] *= 0.5;
                    DAMP[2] *= 0.5;
                }
            }
            ENVE14(TIME);
        }

        /// <summary>
        /// Advances one gapless component on a piecewise-linear curve (V deformations, SC
        /// strengths, SD lower bounds). The local position VFAC is measured from ORIG along QUAD.
        /// LINE1 &gt; 0 means backbone segment LINE1 (10 past the last point), and a negative LINE1
        /// means an unloading branch at the initial slope that remembers segment −LINE1. VUP and
        /// VLOW bound the current stretch, and the loops walk from bound to bound until the rest of
        /// DV fits.
        /// </summary>
        private void NOGP14(double DV,
            ref double VTOT, ref double STOT, double[] V, double[] SC,
            double[] SD, int NPTS, double TUTR,
            ref double QUAD, ref double ORIG,
            ref int LINE1, ref int LUP, ref int LLOW, ref double VUP,
            ref double VLOW, double XKP, ref int NCYC, ref double VSUMP,
            ref double VSUMN, double VSIG, double DLAM,
            ref int KST, double VSIGN, double DLAM1, double VSIG1,
            double SCAL1, ref int KD, ref double VSUMP1, ref double VSUMN1)
        {
            var I2 = 0;
            double VFAC, STP, XK;
            int LSTAT = 0;
            // Converts the global state to local values: STP reverses the output conversion done
            // at the end, dividing by TUTR on the negative side when QUAD is ±1.
            VFAC = (VTOT - ORIG) * QUAD;
            double FACM = 1.0f;
            if (QUAD < 0f) FACM = 1.0f / TUTR;
            STP = STOT * FACM * QUAD;
            XK = SK14(V, SC, LINE1, NPTS);
            if (!(Math.Abs(DV) < CM0.TOLK))
            {
                DV = DV * QUAD;
                bool loading = !(DV < 0f);
                if (!loading)
                {
                    while (true)
                    {
                        // The remaining DV fits above VLOW, so unloading ends inside the current
                        // branch.
                        if (Math.Abs(DV) < CM0.TOLK || (VLOW - VFAC) / DV >= 1.0) break;
                        DV = DV - VLOW + VFAC;
                        STP += (VLOW - VFAC) * XK;
                        VFAC = VLOW;
                        // Every unloading branch runs at the initial slope SC[0]/V[0], whatever
                        // segment it left.
                        XK = SK14(V, SC, 1, NPTS);
                        // Already on an unloading branch and at its zero-force end, so the
                        // component reverses into loading the other way.
                        if (LINE1 < 0)
                        {
                            loading = true;
                            break;
                        }
                        // Leaving the backbone: KD marks the unload, LUP keeps the segment to
                        // return to, and VLOW is where force reaches zero at the initial slope.
                        // Example: V {1,2}, SC {10,15}, VFAC 1.5 and STP 12.5 give VLOW = 1.5 −
                        // 12.5/10 = 0.25 and VUP 1.5.
                        KD = 1;
                        LUP = LINE1;
                        LINE1 = -LINE1;
                        LLOW = 1;
                        VLOW = VFAC;
                        if (XK > 0f)
                            VLOW = VFAC - STP / XK;
                        VUP = VFAC;
                    }

                    // Zero-force crossing: ORIG moves to the current point, the local axis flips,
                    // and the rest of DV becomes loading from the start of segment 1 in the new
                    // direction.
                    if (loading)
                    {
                        KD = 0;
                        ORIG += VFAC * QUAD;
                        VFAC = 0.0;
                        STP = 0.0;
                        VUP = V[0];
                        LUP = 2;
                        if (NPTS == 1) LUP = 10;
                        LINE1 = 1;
                        VLOW = VFAC;
                        LLOW = -1;
                        QUAD = -QUAD;
                        DV = -DV;
                        LSTAT = 1;
                        // Cyclic degradation once both sides have passed VSIG: each strength moves
                        // DLAM of the way toward its lower bound, so DLAM 0.1, SC 100 and SD 60
                        // give 0.9·40 + 60 = 96. The sums reset, so the next cycle must reach VSIG
                        // again.
                        if (DLAM != 0.0 && !(DLAM < 0.0))
                        {
                            if (!(VSUMP < VSIG || VSUMN < VSIG))
                            {
                                for (var J = 0; J < NPTS; J++)
                                    SC[J] = (1.0 - DLAM) * (SC[J] - SD[J]) + SD[J];
                                NCYC = NCYC + 1;
                                VSUMP = 0.0;
                                VSUMN = 0.0;
                                XK = SK14(V, SC, LINE1, NPTS);
                            }
                        }
                        else if (DLAM < 0.0)
                        {
                            // A negative DLAM degrades by the factor 1 + DLAM. Before the first
                            // cycle it needs either side past its threshold; afterwards it only
                            // needs both sides to have moved at all.
                            bool degrade;
                            if (NCYC <= 0)
                                degrade = !(VSUMP < VSIG) || !(VSUMN < VSIGN);
                            else
                                degrade = VSUMP != 0.0 && VSUMN != 0.0;
                            if (degrade)
                            {
                                for (var J = 0; J < NPTS; J++)
                                    SC[J] = (1.0 + DLAM) * (SC[J] - SD[J]) + SD[J];
                                NCYC = NCYC + 1;
                                VSUMP = 0.0f;
                                VSUMN = 0.0f;
                                XK = SK14(V, SC, LINE1, NPTS);
                            }
                        }
                    }
                }

                if (loading)
                {
                    LSTAT = 1;
                    // Secondary degradation while reloading from an unloading branch, once the
                    // side being loaded has reached VSIG1. From segment 1 it applies only while
                    // STP ≤ SCAL1, and it re-places the point on the reduced first segment. From a
                    // higher segment, BINT14 first tests against SD; when reaching SD along the
                    // initial slope takes a positive step, SC is degraded and VUP and LUP move to
                    // where that line meets the new curve.
                    if (LINE1 <= 0 && KD == 1 && DLAM1 != 0.0)
                    {
                        int MT = 1;
                        if (QUAD < 0f && VSUMN1 >= VSIG1) MT = 2;
                        if (QUAD > 0f && VSUMP1 >= VSIG1) MT = 2;
                        if (MT == 2)
                        {
                            if (LINE1 == -1)
                            {
                                if (!(STP > SCAL1))
                                {
                                    KD = 0;
                                    for (var J = 0; J < NPTS; J++)
                                        SC[J] = (1.0 - DLAM1) * (SC[J] - SD[J]) + SD[J];
                                    XK = SC[0] / V[0];
                                    STP = XK * VFAC;
                                }
                            }
                            else
                            {
                                double SS = 0.0;
                                double VV = 0.0;
                                int LINEB = 0;
                                double XKB = 0.0;
                                var ISEIG1 = 1;
                                BINT14(SD, V, NPTS, ref SS, ref VV, ref STP, ref VFAC, ref LINEB, 1.0, ref XKB, ref ISEIG1);
                                if (ISEIG1 == 2)
                                {
                                    KD = 0;
                                    for (var J = 0; J < NPTS; J++)
                                        SC[J] = (1.0 - DLAM1) * (SC[J] - SD[J]) + SD[J];
                                    BINT14(SC, V, NPTS, ref SS, ref VUP, ref STP, ref VFAC, ref LUP, 1.0, ref XKB, ref ISEIG1);
                                    LLOW = 1;
                                }
                            }
                        }
                    }

                    // More than 100 segment crossings in one call report through CM0.SSEXIT and
                    // return without storing VTOT or STOT.
                    while (true)
                    {
                        I2++;
                        if (I2 > 100)
                        {
                            CM0.SSEXIT();
                            return;
                        }

                        if (Math.Abs(DV) < CM0.TOLK || (VUP - VFAC) / DV >= 1.0) break;
                        DV = DV - VUP + VFAC;
                        STP += XK * (VUP - VFAC);
                        VFAC = VUP;
                        // Stepping up: XK becomes segment LUP's slope, VUP the next point, and LUP
                        // the next number, becoming 10 after the last point. With V {1,2,3},
                        // crossing 1, 2 and 3 gives segments 2, 3 and then 10, where SK14 returns
                        // 0 and VUP is 1e25, so the loop stops.
                        XK = SK14(V, SC, LUP, NPTS);
                        if (LUP <= NPTS)
                        {
                            VUP = V[LUP - 1];
                            LLOW = -LUP;
                            LINE1 = LUP;
                            LUP = LUP + 1;
                            if (LUP > NPTS) LUP = 10;
                        }
                        else
                        {
                            VUP = 1.0e+25;
                            LLOW = -10;
                            LINE1 = 10;
                            LUP = 10;
                        }
                    }
                }
            }

            // Applies the remainder; on a backbone segment VLOW follows VFAC, so any reversal
            // starts unloading at once.
            VFAC += DV;
            STP += XK * DV;
            if (LINE1 > 0) VLOW = VFAC;
            // VSUMP and VSUMN hold the current excursion on each side, updated until they reach
            // the threshold and then held until a degradation resets them. VSIGN is a value
            // parameter, so setting it to VSIG affects only this comparison.
            if (LSTAT != 0)
            {
                if (DLAM > 0f) VSIGN = VSIG;
                if (!(QUAD < 0f))
                {
                    if (VSUMP < VSIG) VSUMP = VFAC;
                }
                else if (VSUMN < VSIGN) VSUMN = VFAC;
            }
            if (DLAM1 != 0.0)
            {
                if (QUAD > 0f && VSUMP1 < VSIG1) VSUMP1 = VFAC;
                if (QUAD < 0f && VSUMN1 < VSIG1) VSUMN1 = VFAC;
            }
            // Converts back to global values: with QUAD ≤ 0 the force is scaled by QUAD·TUTR. KST
            // is raised when the tangent, scaled the same way, differs from XKP by more than TOLK.
            VTOT = VFAC * QUAD + ORIG;
            STOT = STP;
            if (!(QUAD > 0f))
            {
                STOT = STP * QUAD * TUTR;
                if (Math.Abs(XK * TUTR - XKP) > CM0.TOLK) KST = 1;
            }
            else if (Math.Abs(XK - XKP) > CM0.TOLK)
            {
                KST = 1;
            }
        }

        /// <summary>
        /// Gap version of NOGP14. While IPRIM is 0 the component is on its primary curve, measured
        /// from 0; after a zero-force reversal IPRIM is 1 and positions are measured from REV.
        /// Reloading then follows the initial curve up to VGAP (marker LUP 11, slope 0 because SK14
        /// gives 0 for 11 when NPTS is below 11), stays flat to VCLOSE, follows the curve shifted
        /// by VCLOSE − VGAP, and rejoins the primary curve at VINT on segment LINT. KGAP 2 sets
        /// DAMP to 0 on the flat stretch and to half DASH after it.
        /// </summary>
        private void GAPS14(double DV, ref double VTOT,
            ref double STOT, double[] V, double[] SC, double[] SD, int NPTS,
            double TUTR, ref double QUAD, ref double ORIG, ref double ORIGN, ref double REV, ref double VUP,
            ref double VLOW, ref int LINE1, ref int LUP, ref int LLOW,
            ref int LCLOSE, ref int LINT, ref int IPRIM, double SGAP,
            ref double VGAP, ref double VCLOSE, ref double VINT, ref int NCYC,
            ref double VSUMP, ref double VSUMN, double VSIG, double DLAM,
            double DASH, ref double DAMP, double KGAP, double XKP, ref int KST)
        {
            double VX = 0.0;
            var I2 = 1;
            var IDUM = 1;
            var JSTAT = 0;
            double VFAC, STP, XK, VX1;
            int LSTAT = 0;

            VFAC = (VTOT - REV) * QUAD;
            if (IPRIM == 0) VFAC = VTOT * QUAD;
            double FACM = 1.0;
            if (QUAD < 0f) FACM = 1.0 / TUTR;
            STP = STOT * FACM * QUAD;
            XK = SK14(V, SC, LINE1, NPTS);
            if (!(Math.Abs(DV) < CM0.TOLK))
            {
                DV = DV * QUAD;
                if (DV < 0f) goto L701;
                LSTAT = 1;
                // A reload after a reversal resumes the gap path at L702; otherwise loading
                // follows the primary curve from L2001.
                if (IPRIM == 1) goto L702;

                L2001:
                if (Math.Abs(DV) < CM0.TOLK || (VUP - VFAC) / DV >= 1.0) goto L109;
                DV = DV - VUP + VFAC;
                // On backbone segments 0–NPTS or the tail 10, each crossed stretch adds its length
                // to that side's travel sum, VSUMP or VSUMN.
                if (LSTAT != 0)
                {
                    if (LINE1 == 10 || (LINE1 >= 0 && LINE1 <= NPTS))
                    {
                        if (QUAD > 0f)
                            VSUMP = VSUMP + VUP - VFAC;
                        if (QUAD < 0f)
                            VSUMN = VSUMN + VUP - VFAC;
                    }
                }

                STP += XK * (VUP - VFAC);
                VFAC = VUP;
                XK = SK14(V, SC, LUP, NPTS);
                if (LUP <= NPTS)
                {
                    VUP = V[LUP - 1];
                    LLOW = -LUP;
                    LINE1 = LUP;
                    LUP = LUP + 1;
                    if (LUP > NPTS) LUP = 10;
                    goto L2001;
                }

                // Past the last point: a flat tail with no upper bound.
                L2002:
                VUP = 1.0e+25;
                LLOW = -10;
                LINE1 = 10;
                LUP = 10;
                goto L2001;

                // Reload path, one segment per pass. VLOW tracks each crossed point, and JSTAT
                // keeps the segment just left so that L7009 can tell when the flat gap stretch has
                // ended.
                L702:
                if (Math.Abs(DV) < CM0.TOLK || (VUP - VFAC) / DV >= 1.0) goto L109;
                DV = DV - VUP + VFAC;
                STP += XK * (VUP - VFAC);
                VFAC = VUP;
                XK = SK14(V, SC, LUP, NPTS);
                VLOW = VFAC;
                LLOW = -LUP;
                JSTAT = LINE1;
                LINE1 = LUP;
                // While the gap is open (VCLOSE ≠ VGAP): below VGAP the path keeps climbing the
                // initial curve, on reaching VGAP it crosses the flat stretch, and after that it
                // follows the shifted curve.
                if (VCLOSE != VGAP)
                {
                    if (LUP <= NPTS && VFAC < VGAP) goto L711;
                    if (LUP == 11) goto L7002;
                    if (JSTAT == 11) goto L7009;
                }
                // At VINT on segment LINT, the shifted path meets the primary curve.
                if (LUP == LINT && Math.Abs(VFAC - VINT) < CM0.TOLK) goto L7111;
                goto L7010;

                // Next point of the unshifted curve, cut at VGAP; LUP 11 marks the point where the
                // flat stretch begins.
                L711:
                VUP = V[LUP - 1];
                LUP = LUP + 1;
                if (!(VUP < VGAP))
                {
                    LUP = 11;
                    VUP = VGAP;
                }
                goto L702;

                // The flat stretch ends at VCLOSE and continues with segment LCLOSE.
                L7002:
                VUP = VCLOSE;
                LUP = LCLOSE;
                if (KGAP == 2) DAMP = 0.0;
                goto L702;

                // Shifted breakpoints are the curve points moved by VCLOSE − VGAP, using the last
                // point once LUP passes NPTS. They are cut at VINT, so the path stops where it
                // meets the primary curve.
                L7009:
                if (VINT == VCLOSE) goto L7111;
                if (LUP > NPTS)
                    VUP = V[NPTS - 1] + VCLOSE - VGAP;
                else
                    VUP = V[LUP - 1] + VCLOSE - VGAP;
                LUP = LUP + 1;
                if (LUP > NPTS) LUP = 10;
                if (!(VUP < VINT))
                {
                    VUP = VINT;
                    LUP = LINT;
                }
                if (KGAP == 2) DAMP = 0.5 * DASH;
                goto L702;

                L7010:
                if (LUP > NPTS)
                    VUP = V[NPTS - 1] + VCLOSE - VGAP;
                else
                    VUP = V[LUP - 1] + VCLOSE - VGAP;
                LUP = LUP + 1;
                if (LUP > NPTS) LUP = 10;
                if (!(VUP < VINT))
                {
                    VUP = VINT;
                    LUP = LINT;
                }
                goto L702;

                // Back on the primary curve: VFAC becomes absolute by adding REV·QUAD, and loading
                // continues on the unshifted points from L2001.
                L7111:
                IPRIM = 0;
                VFAC += REV * QUAD;
                VLOW = VFAC;
                if (LUP == 10)
                    goto L2002;
                if (LUP > NPTS)
                    VUP = V[NPTS - 1];
                else
                    VUP = V[LUP - 1];
                LUP = LUP + 1;
                if (LUP > NPTS) LUP = 10;
                goto L2001;

                // Unloading. On segment 1 with LLOW 1, the component passes zero and loads the
                // other way from the origin. On the backbone, it starts an unloading branch whose
                // zero-force point is VFAC − STP/XK. At the end of a branch, it leaves the loop.
                L701:
                while (true)
                {
                    if (Math.Abs(DV) < CM0.TOLK || (VLOW - VFAC) / DV >= 1.0) goto L109;
                    DV = DV - VLOW + VFAC;
                    if (LINE1 == 1 && LLOW == 1)
                    {
                        STP = 0.0;
                        VFAC = 0.0;
                        QUAD = -QUAD;
                        DV = -DV;
                        LSTAT = 1;
                        goto L2001;
                    }

                    STP += (VLOW - VFAC) * XK;
                    VFAC = VLOW;
                    XK = SK14(V, SC, LLOW, NPTS);
                    if (LINE1 < 0) break;
                    LUP = LINE1;
                    LINE1 = -LINE1;
                    LLOW = 1;
                    VLOW = VFAC - STP / XK;
                    VUP = VFAC;
                    if (LUP == 11 && KGAP == 2) DAMP = 0.5 * DASH;
                }

                // Degradation after a full cycle also recomputes the gap point on the reduced
                // curve and widens ORIG and ORIGN to at least VGAP.
                if (DLAM != 0.0 && !(VSUMP < VSIG) && !(VSUMN < VSIG))
                {
                    for (var I = 0; I < NPTS; I++)
                    {
                        SC[I] = (1.0f - DLAM) * (SC[I] - SD[I]) + SD[I];
                    }
                    NCYC = NCYC + 1;
                    VSUMP = 0.0f;
                    VSUMN = 0.0f;
                    XK = SK14(V, SC, LINE1, NPTS);
                    INTR14(V, SC, NPTS, 1, SGAP, 0.0, ref LCLOSE, ref IDUM, ref VGAP);
                    if (ORIG < VGAP) ORIG = VGAP;
                    if (Math.Abs(ORIGN) < VGAP) ORIGN = -VGAP;
                }

                // REV becomes the absolute zero-force point, and ORIG and ORIGN keep the largest
                // and smallest REV seen.
                REV = VFAC * QUAD + REV;
                if (IPRIM == 0) REV = VFAC * QUAD;
                if (REV > ORIG) ORIG = REV;
                if (REV < ORIGN) ORIGN = REV;
                VFAC = 0.0;
                STP = 0.0;
                DV = -DV;
                IPRIM = 1;
                LSTAT = 1;
                // VX1 is ORIGN + VGAP for QUAD ≥ 1 and VGAP − ORIG otherwise, taken before QUAD is
                // flipped.
                if (!(QUAD < 1.0f))
                    VX1 = ORIGN + VGAP;
                else
                    VX1 = VGAP - ORIG;
                if (!(REV * QUAD <= VX1))
                {
                    INTR14(V, SC, NPTS, 2, 0.0, VX1, ref I2, ref IDUM, ref VX);
                    if (I2 == 0) VX = VGAP;
                    LINT = I2;
                    VINT = VX + REV * QUAD;
                    QUAD = -QUAD;
                    VCLOSE = (ORIGN - REV) * QUAD;
                    if (QUAD > 0f)
                        VCLOSE = (ORIG - REV) * QUAD;
                    if (I2 == 0) LINT = LCLOSE;
                    if (I2 == 0) VINT = VCLOSE;
                    LUP = 2;
                    if (NPTS == 1) LUP = 10;
                    VUP = V[0];
                    if (!(VUP <= VGAP))
                    {
                        LUP = 11;
                        VUP = VGAP;
                    }
                    LINE1 = 1;
                    LLOW = -1;
                    VLOW = VFAC;
                    goto L702;
                }

                VX1 = REV * QUAD;
                INTR14(V, SC, NPTS, 2, 0.0, VX1, ref I2, ref IDUM, ref VX);
                LINT = I2;
                VINT = VX + REV * QUAD;
                QUAD = -QUAD;
                VCLOSE = VGAP;
                LUP = 2;
                if (NPTS == 1) LUP = 10;
                VUP = V[0];
                LINE1 = 1;
                LLOW = -1;
                VLOW = VFAC;
                if (I2 == 0) IPRIM = 0;
                goto L702;
            }

            // Applies the remainder and stores the result: VTOT is measured from REV while IPRIM
            // is set and from 0 otherwise, and the force is converted as in NOGP14.
            L109:
            VFAC += DV;
            STP += XK * DV;
            // VLOW follows VFAC on backbone segments, except on segment 1 with LLOW 1.
            if (LINE1 != 1 || LLOW != 1)
                if (LINE1 > 0) VLOW = VFAC;
            if (LSTAT != 0)
            {
                if (LINE1 == 10 || (LINE1 >= 0 && LINE1 <= NPTS))
                {
                    if (QUAD > 0f)
                        VSUMP = VSUMP + DV;
                    else if (QUAD < 0f)
                        VSUMN = VSUMN + DV;
                }
            }
            VTOT = VFAC * QUAD + REV;
            if (IPRIM == 0) VTOT = VFAC * QUAD;
            STOT = STP;
            // KST is only raised here, so a change found by an earlier component stays set.
            if (QUAD > 0 && Math.Abs(XK - XKP) > CM0.TOLK) KST = 1;
            if (QUAD > 0) return;
            STOT = STP * QUAD * TUTR;
            if (Math.Abs(XK * TUTR - XKP) > CM0.TOLK) KST = 1;
        }

        /// <summary>
        /// Writes a numbered message built from the caller's two-part name, then one text per code,
        /// chosen by decade: 1–10, 11–20 less 10, and so on up to 41–50; codes above 50 print only
        /// the header. A negative KODD makes ILAST equal ILEV, so CM0.SSEXIT is called after the
        /// closing line, while a positive code returns to the caller. Example: −26 selects case 6
        /// of the 21–30 group.
        /// </summary>
        public static void ZERROR(
            int KODD,
            string[] NAMES,
            int NDIM,
            int LEN)
        {
            int ILAST;
            string[] LERRTYP = { "NFEP", " ERR", "OR N", "HO." };
            string[] LEK = { " SUB", "ROUT", "INE " };
            int ILEV = 1;
            int ILEVF = 0;
            int ICALL = KODD;
            if (ICALL < 0) ILAST = ILEV;
            else ILAST = ILEVF;
            ICALL = Math.Abs(ICALL);

            CM0.OutFile.WriteLine('*', 128);
            CM0.OutFile.Write(" " + LERRTYP[0] + LERRTYP[1] + LERRTYP[2] + LERRTYP[3] +
                ICALL.ToString() + LEK[0] + LEK[1] + LEK[2] + NAMES[0] + NAMES[1]);

            if (ICALL <= 10)
            {
                switch (ICALL)
                {
                    case 1:
                        CM0.OutFile.Write("* NFEP UNITS FLAG INCONSISTENT WITH INTRAS UNITS FLAG");
                        break;
                    case 2:
                        CM0.OutFile.Write("* " + LEN.ToString() + " ADDITIONAL EPROP STORAGE NEEDED");
                        break;
                    case 3:
                        CM0.OutFile.Write("* JSOIL INPUT PARAMETER MUST BE CLAYSAND,AUTO,SEMI,OR PROF. INPUT WAS " +
                                          LEN.ToString());
                        break;
                    case 4:
                        CM0.OutFile.Write("* PROFILE DEPTHS ARE NOT IN INCREASING ORDER");
                        break;
                    case 5:
                        CM0.OutFile.Write("* CHANGE IN SOIL TYPE MUST OCCUR AT THE SAME ELEVATION IN PROFILE");
                        break;
                    case 6:
                        CM0.OutFile.Write("* SOIL COMPONENT INPUT OPTION MUST BE LAT,AXL,OR TIP. INPUT VALUE WAS " +
                                          LEN.ToString());
                        break;
                    case 7:
                        CM0.OutFile.Write(
                            "* SOIL TYPE PARAMETER ITYPE1 MUST BE SOFT, STIF, LOOS, MEDI, OR DENS. INPUT VALUE WAS " +
                            LEN.ToString());
                        break;
                    case 8:
                        CM0.OutFile.Write("* AXIAL CLAY PARAMETERS K1,K2,K3 ARE NOT IN INCREASING ORDER");
                        break;
                    case 9:
                        CM0.OutFile.Write("* AXIAL CLAY SENS PARAMETER IS LT 1.0");
                        break;
                    case 10:
                        CM0.OutFile.Write("* AXIAL SAND SENS PARAMETER IS LT 1.0");
                        break;
                }
            }
            else if (ICALL <= 20)
            {
                ICALL = ICALL - 10;
                switch (ICALL)
                {
                    case 1:
                        CM0.OutFile.Write("* TIP CLAY PARAMETERS A1,A2,A3 ARE NOT IN INCREASING ORDER");
                        break;
                    case 2:
                        CM0.OutFile.Write("* TIP CLAY SENST PARAMETER IS LT 1.0");
                        break;
                    case 3:
                        CM0.OutFile.Write("* TIP SAND PHI VALUE IS ILLOGICAL");
                        break;
                    case 4:
                        CM0.OutFile.Write("* TIP SAND PARAMETERS A1,A2,A3 ARE NOT IN INCREASING ORDER");
                        break;
                    case 5:
                        CM0.OutFile.Write("* TIP SAND SENST PARAMETER IS LT 1.0");
                        break;
                    case 6:
                        CM0.OutFile.Write("* NPY AND NTZ = 0 FOR MATERIAL " + LEN.ToString());
                        break;
                    case 7:
                        CM0.OutFile.Write("* PROFILE POINT " + LEN.ToString() + " HAS NOT DEFINED TIP PROPERTIES AND TIP HAS BEEN REQUESTED");
                        break;
                    case 8:
                        CM0.OutFile.Write("* NO PY,TZ, OR QZ CURVES GENERATED FOR THIS ELEMENT");
                        break;
                    case 9:
                        CM0.OutFile.Write("* REQUESTED MATERIAL FOR THIS ELEMENT IS NOT IN LIBRARY");
                        break;
                    case 10:
                        CM0.OutFile.Write("* THIS ELEMENT DEPTH IS ILLOGICALLY 0.");
                        break;
                }
            }
            else if (ICALL <= 30)
            {
                ICALL -= 20;
                switch (ICALL)
                {
                    case 1:
                        CM0.OutFile.Write("* NELEMENT IS BELOW LAST PROFILE POINT");
                        break;
                    case 2:
                        CM0.OutFile.Write("* INODE,JNODE,OR KNODE ZERO FOR ELEMENT");
                        break;
                    case 3:
                        CM0.OutFile.Write("* MATERIAL UNSPECIFIED FOR ELEMENT " + LEN.ToString());
                        break;
                    case 4:
                        CM0.OutFile.Write("*  DEPTH FOR ELEMENT " + LEN.ToString() + " IS ABOVE PREVIOUS ELEMENT");
                        break;
                    case 5:
                        CM0.OutFile.Write("*  ELEMENT " + LEN.ToString() + " IS ABOVE MUDLINE");
                        break;
                    case 6:
                        CM0.OutFile.Write("* NODE J, K ARE IDENTICAL COORDINATES");
                        break;
                    case 7:
                        CM0.OutFile.Write("* VECTOR HAS ZERO LENGTH");
                        break;
                    case 8:
                        CM0.OutFile.Write("*  LATERAL CLAY, YC = ZERO FOR ELEMENT");
                        break;
                    case 9:
                        CM0.OutFile.Write("* STRENGTH GREATER THAN SPECIFIED CURVE");
                        break;
                    case 10:
                        CM0.OutFile.Write("* ILLOGICAL CURVE INTERSECTION ORIGIN");
                        break;
                }
            }
            else if (ICALL <= 40)
            {
                ICALL -= 30;
                switch (ICALL)
                {
                    case 1:
                        CM0.OutFile.Write("* CURVES DO NOT INTERSECT");
                        break;
                    case 2:
                        CM0.OutFile.Write("* LATERAL SAND, AS.LE.AC");
                        break;
                    case 3:
                        CM0.OutFile.Write("* LATERAL SAND, PHI.GE.180 DEGREES");
                        break;
                    case 4:
                        CM0.OutFile.Write("* LATERAL SAND, ALPHA.GE.180 DEGREES");
                        break;
                    case 5:
                        CM0.OutFile.Write("* LATERAL SAND, BETAM.GE.180 DEGREES");
                        break;
                    case 6:
                        CM0.OutFile.Write("* LATERAL SAND, TAN(BETA-PHI) = 0.");
                        break;
                    case 7:
                        CM0.OutFile.Write("* LATERAL SAND, CRITICAL DEPTH = 0.");
                        break;
                    case 8:
                        CM0.OutFile.Write("* LATERAL SAND, Y5-Y4.LT.TOLK**2");
                        break;
                    case 9:
                        CM0.OutFile.Write("* LATERAL SAND, Y1.GE.Y2");
                        break;
                    case 10:
                        CM0.OutFile.Write("* AXIAL CLAY, ZDC-ZMC.LT.TOLK");
                        break;
                }
            }
            else if (ICALL <= 50)
            {
                ICALL -= 40;
                switch (ICALL)
                {
                    case 1:
                        CM0.OutFile.Write("* AXIAL CLAY, ZRC-ZDC.LT.TOLK");
                        break;
                    case 2:
                        CM0.OutFile.Write("*AXIAL SAND, DELTA.GE.90 DEGREES");
                        break;
                    case 3:
                        CM0.OutFile.Write("* TIP CLAY, ZD-ZMC.LT.TOLK");
                        break;
                    case 4:
                        CM0.OutFile.Write("* TIP CLAY, ZR-ZD.LT.TOLK");
                        break;
                    case 5:
                        CM0.OutFile.Write("* TIP SAND, ZD-ZMC.LT.TOLK");
                        break;
                    case 6:
                        CM0.OutFile.Write("* TIP SAND, ZR-ZD.LT.TOLK");
                        break;
                    case 7:
                        CM0.OutFile.Write("* FIRST DEFORMATION POINT .LT. TOLK**2");
                        break;
                    case 8:
                        CM0.OutFile.Write("* DEFORMATION BETWEEN POINTS.LT.TOLK**2");
                        break;
                    case 9:
                        CM0.OutFile.Write("* STRENGTH GREATER THAN SPECIFIED CURVE");
                        break;
                    case 10:
                        CM0.OutFile.Write("* PILE DIAMETER .LT. TOLK**2");
                        break;
                }
            }

            CM0.OutFile.WriteLine('*', 128);
            if (ILAST == ILEV) CM0.SSEXIT();
        }

        /// <summary>
        /// Finds where curves cross. For KODE other than 2, it returns the deformation where curve
        /// (VA, SA) first exceeds strength SB, interpolated on that segment, with LINEA the segment
        /// number. For KODE 2, it returns where the curve meets a copy of itself shifted right by
        /// −VBSHFT, with LINEA and LINEB the segments on the original and on the copy. Fixed
        /// 10-entry work arrays hold NPTSA + 1 points.
        /// </summary>
        private void INTR14(
            double[] VA,
            double[] SA,
            int NPTSA,
            int KODE,
            double SB,
            double VBSHFT,
            ref int LINEA,
            ref int LINEB,
            ref double VINTA)
        {
            int I = 0;

            double[] V1 = new double[10];
            double[] S1 = new double[10];
            double[] V2 = new double[10];
            double[] S2 = new double[10];

            string[] SNAME = { "INTR", "14  " };

            if (KODE != 2)
            {
                bool found = false;
                for (int j = 0; j < NPTSA; j++)
                {
                    I = j;
                    if (SB < SA[j])
                    {
                        found = true;
                        break;
                    }
                }

                // No point stronger than SB reports code −29.
                if (!found) ZERROR(-29, SNAME, 2, 0);
                // SB below the first point is interpolated on the initial slope: VA[0] 1, SA[0] 10
                // and SB 4 give 0.4.
                if (I <= 0)
                {
                    VINTA = VA[0] * SB / SA[0];
                    LINEA = 1;
                    LINEB = 1;
                    return;
                }

                // Example: VA {1,2}, SA {10,20} and SB 15 stop at I 1 and give 1 + 1·5/10 = 1.5 on
                // segment 2.
                VINTA = (VA[I] - VA[I - 1]) * (SB - SA[I - 1]) / (SA[I] - SA[I - 1]);
                VINTA = VINTA + VA[I - 1];
                LINEA = I + 1;
                LINEB = 1;
                return;
            }

            if (VBSHFT > CM0.TOLK)
            {
                ZERROR(-30, SNAME, 2, 0);
            }

            if (!(Math.Abs(VBSHFT) > CM0.TOLK))
            {
                LINEA = 0;
                return;
            }

            bool softening = false;
            if (NPTSA != 1)
            {
                for (int j = 1; j < NPTSA; j++)
                {
                    I = j;
                    if (SA[j] <= SA[j - 1])
                    {
                        softening = true;
                        break;
                    }
                }
            }

            // Rising curve: the copy reaches the last strength at VA[last] − VBSHFT, where the
            // original is already flat, so that point is the crossing on tail 10.
            if (!softening)
            {
                VINTA = VA[NPTSA - 1] - VBSHFT;
                LINEA = 10;
                LINEB = NPTSA;
                return;
            }

            // The original curve gets a flat extension to 1e25, and the copy starts from (−VBSHFT,
            // 0), so its first segment is the initial slope.
            for (var j = 0; j < NPTSA; j++)
            {
                V1[j] = VA[j];
                S1[j] = SA[j];
                V2[j + 1] = VA[j] - VBSHFT;
                S2[j + 1] = SA[j];
            }

            int NPTSB = NPTSA + 1;
            V1[NPTSB - 1] = 1.0e25;
            S1[NPTSB - 1] = SA[NPTSA - 1];
            V2[0] = -VBSHFT;
            S2[0] = 0f;

            // From the first non-rising segment on, each original segment j (V1[j−1]..V1[j]) is
            // paired with every shifted segment y that overlaps it, and the two lines are
            // intersected.
            for (var j = I; j < NPTSB; j++)
            {
                LINEA = j + 1;
                for (var y = 1; y < NPTSB; y++)
                {
                    if (V2[y - 1] > V1[j])
                        break;
                    if (V2[y] < V1[j - 1])
                        continue;
                    LINEB = y;
                    var XKA = SK14(VA, SA, LINEA, NPTSA);
                    var XKB = SK14(VA, SA, LINEB, NPTSA);
                    var AKBA = XKA - XKB;
                    if (Math.Abs(AKBA) <= CM0.TOLK)
                        continue;
                    // Line intersection: XKA(v − V1[j]) + S1[j] = XKB(v − V2[y]) + S2[y], solved
                    // for v; pairs of equal slope were skipped just above.
                    VINTA = XKA * V1[j] - XKB * V2[y] - S1[j] + S2[y];
                    VINTA = VINTA / AKBA;
                    // A crossing is accepted only inside both segments, with TOLK slack on the
                    // shifted one.
                    if (VINTA > V1[j] || VINTA < V1[j - 1]) continue;
                    if (VINTA - CM0.TOLK > V2[y] || VINTA + CM0.TOLK < V2[y - 1]) continue;
                    goto L12;
                }
            }
            // No crossing reports code −31.
            ZERROR(-31, SNAME, 2, 0);

            // Segment numbers past NPTSA map to the tail marker 10.
            L12: if (LINEA > NPTSA) LINEA = 10;
        }

        /// <summary>
        /// Moves from point (vp, sp) by alph times the initial-slope step (v[0], s1[0]) until
        /// meeting the curve (v, s1·scale). It tries each segment j and takes the first whose hit
        /// point vtop lies in [v[j−1], v[j]), returning LINE1 = j + 1 and that slope; otherwise it
        /// meets the flat tail (LINE1 10, slope 0). With kod 1 it only reports, setting kod to 2
        /// when alph is positive; with any other kod, a non-negative alph gives the meeting point
        /// in ss and vv.
        /// </summary>
        public static void BINT14(
            double[] s1, double[] v, int npts, ref double ss, ref double vv,
            ref double sp, ref double vp, ref int LINE1, double scale, ref double xk,
            ref int kod)
        {
            double[] shift = new double[npts];
            // At or before the first deformation point nothing is computed, and every ref value
            // keeps its input.
            if (vp <= v[0]) return;
            for (var i = 0; i < npts; ++i)
            {
                shift[i] = s1[i] * scale;
            }

            double alph = 0.0;
            double akap = 0.0;
            for (var j = 1; j < npts; ++j)
            {
                akap = (shift[j] - shift[j - 1]) / (v[j] - v[j - 1]);
                // Solves sp + alph·s1[0] = shift[j−1] + akap·(vp + alph·v[0] − v[j−1]) for alph.
                alph = (sp - shift[j - 1] - akap * (vp - v[j - 1])) / (akap * v[0] - s1[0]);
                double vtop = vp + alph * v[0];
                if (vtop >= v[j - 1] && vtop < v[j])
                {
                    LINE1 = j + 1;
                    xk = akap;
                    goto L32;
                }
            }
            alph = (sp - shift[npts - 1]) / (-s1[0]);
            LINE1 = 10;
            xk = 0.0;

            L32:
            if (kod == 1)
            {
                if (alph > 0.0) kod = 2;
            }
            else if (!(alph < 0.0))
            {
                ss = sp + alph * s1[0];
                vv = vp + alph * v[0];
            }
        }

        /// <summary>
        /// Keeps the running maxima and minima of VTOT and STOT per component, with the TIME each
        /// was reached; ties keep the earlier time.
        /// </summary>
        public void ENVE14(double TIME)
        {
            for (var i = 0; i < 3; i++)
            {
                if (!(VMAX[i] >= VTOT[i]))
                {
                    VMAX[i] = VTOT[i];
                    TVMAX[i] = TIME;
                }
                if (!(VMIN[i] <= VTOT[i]))
                {
                    VMIN[i] = VTOT[i];
                    TVMIN[i] = TIME;
                }
                if (!(SMAX[i] >= STOT[i]))
                {
                    SMAX[i] = STOT[i];
                    TSMAX[i] = TIME;
                }
                if (!(SMIN[i] <= STOT[i]))
                {
                    SMIN[i] = STOT[i];
                    TSMIN[i] = TIME;
                }
            }
        }

        /// <summary>
        /// Assembles the element stiffness into FK through STIF09; the INDFK result stays local.
        /// </summary>
        public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
        {
            int ndof = NODF();
            int INDFK = 0;

            STIF09(ISTEP, ndof, CDKO, CDKT, FK, ref INDFK, ISTFC);
        }

        /// <summary>
        /// Builds K = Σ XK·dᵢdᵢᵀ over active components, where dᵢ is row i of DCOS and XK the
        /// tangent of the current segment, then expands it to [[K, −K], [−K, K]] for the two nodes.
        /// Each XK is saved in XKP, which NOGP14 and GAPS14 compare against when raising KST.
        /// </summary>
        public void STIF09(int ISTEP, int NDOF, double CDKO, double CDKT, double[] FK, ref int INDFK, int ISTFC)
        {
            INDFK = 0;
            double[,] SK = new double[6, 6];
            for (var I = 0; I < 3; I++)
            {
                for (var J = I; J < 3; J++)
                {
                    SK[I, J] = 0.0;
                }
            }

            for (var I = 0; I < 3; I++)
            {
                if (NPTS[I] == 0) continue;
                int J = I;
                if (I > 0) J = I - 1;
                double XK = SK14(YZV1(J), PTC1(I), LINE[I], NPTS[I]);
                // The axial compression side uses the TUTR-scaled slope, the same value NOGP14
                // compares.
                if (I == 2 && QUAD[2] < 0.0) XK *= TUTR;
                XKP[I] = XK;
                // For ISTEP > 0 the dashpot adds CDKT·DAMP to the spring tangent; XKP is stored
                // before that, so damping never affects the KST test.
                if (ISTEP > 0) XK += CDKT * DAMP[I];
                for (var K = 0; K < 3; K++)
                {
                    for (var L = K; L < 3; L++)
                    {
                        SK[K, L] += XK * DCOS[I, K] * DCOS[I, L];
                    }
                }
            }

            for (var I = 0; I < 3; I++)
            {
                for (var J = I; J < 3; J++)
                {
                    double VAL = SK[I, J];
                    SK[I, J + 3] = -VAL;
                    SK[J, I + 3] = -VAL;
                    SK[I + 3, J + 3] = VAL;
                }
            }

            // ISTFC 0 returns only the change since the previous assembly, with SKP holding the
            // last packed upper triangle (21 values for NDOF 6: (0,0) is 0, (0,5) is 5, (1,1) is
            // 6). Any other ISTFC returns the full matrix. Both mirror into FK as a symmetric
            // row-major NDOF × NDOF array.
            if (ISTFC == 0)
            {
                int K = -1;
                for (var I = 0; I < NDOF; I++)
                {
                    for (var J = I; J < NDOF; J++)
                    {
                        K++;
                        double VAL = SK[I, J];
                        double DIFF = VAL - SKP[K];
                        FK[I * NDOF + J] = DIFF;
                        FK[J * NDOF + I] = DIFF;
                        SKP[K] = VAL;
                    }
                }
            }
            else
            {
                int K = 0;
                for (var I = 0; I < NDOF; I++)
                {
                    for (var J = I; J < NDOF; J++)
                    {
                        double VAL = SK[I, J];
                        FK[I * NDOF + J] = VAL;
                        FK[J * NDOF + I] = VAL;
                        SKP[K] = VAL;
                        K++;
                    }
                }
            }

            // The stiffness now matches the state, so the reform flag is cleared.
            KST = 0;
        }

        private double SK14(double[] V, double[] S, int LINE1, int NPTS)
        {
            if (LINE1 > 1)
            {
                if (LINE1 <= NPTS)
                {
                    double DV = V[LINE1 - 1] - V[LINE1 - 2];
                    return (S[LINE1 - 1] - S[LINE1 - 2]) / DV;
                }
                return 0.0;
            }
            return S[0] / V[0];
        }

        /// <summary>
        /// Writes only a heading, and only when kpr is non-zero, clearing pHeader when it was set.
        /// </summary>
        public void Outs(int kpr, double time, ref bool pHeader)
        {
            if (kpr == 0) return;
            if (pHeader) pHeader = false;
            CM0.OutFile.WriteLine("PSAS Elements");
        }

        /// <summary>
        /// Returns dvele zeroed over NODF() entries.
        /// </summary>
        public void Mdse(double[] dvele)
        {
            int ndof = NODF();

            CsUtil.Zero(dvele, ndof);
        }

        /// <summary>
        /// Computes K·(node I − node J) for DVELE from the current tangents, without damping and
        /// without touching XKP. It mirrors the 3×3 upper triangle into a full block, then
        /// overwrites DVELE with the force pair, node J the negative of node I.
        /// </summary>
        private void MDSE09(double[] DVELE, int NDOF)
        {
            double[,] SK = new double[6, 6];
            double[] F = new double[6];
            double XK;
            for (var I = 0; I < 3; I++)
            {
                for (var J = I; J < 3; J++)
                {
                    SK[I, J] = 0.0;
                }
            }

            for (var I = 0; I < 3; I++)
            {
                if (NPTS[I] == 0) continue;
                int J = I;
                if (I > 0) J = I - 1;
                XK = SK14(YZV1(J), PTC1(I), LINE[I], NPTS[I]);
                if (I == 2 && QUAD[2] < 0.0) XK *= TUTR;
                for (var K = 0; K < 3; K++)
                {
                    for (var L = K; L < 3; L++)
                    {
                        SK[K, L] += XK * DCOS[I, K] * DCOS[I, L];
                    }
                }
            }

            for (var I = 0; I < 3; I++)
            {
                for (var J = I; J < 3; J++)
                {
                    SK[J, I] = SK[I, J];
                }
            }

            for (var I = 0; I < 3; I++)
            {
                double sum = 0.0;
                for (var J = 0; J < 3; J++)
                {
                    sum += SK[I, J] * (DVELE[J] - DVELE[J + 3]);
                }
                F[I] = sum;
                F[I + 3] = -sum;
            }

            for (var I = 0; I < 6; I++)
            {
                DVELE[I] = F[I];
            }
        }

        /// <summary>
        /// Returns in FZ the dashpot forces for velocity VEL and acceleration ACC, zeroing FZ
        /// first.
        /// </summary>
        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
        {
            int ndof = NODF();

            CsUtil.Zero(FZ, ndof);
            RDYN09(ndof, VEL, ACC, FZ, C7, C8);
        }

        private void RDYN09(int NDOF, double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
        {
            var FX = new double[3];
            double C71 = 1.0 + C7;
            for (var i = 0; i < 3; i++)
            {
                FX[i] = 0.0;
                if (NPTS[i] == 0) continue;
                double DELV = 0.0;
                for (var j = 0; j < 3; j++)
                {
                    DELV += DCOS[i, j] * ((VEL[j] - VEL[j + 3]) * C71 + (ACC[j] - ACC[j + 3]) * C8);
                }
                FX[i] = DAMP[i] * DELV;
            }

            for (var i = 0; i < 3; i++)
            {
                double sum = 0.0;
                for (var j = 0; j < 3; j++)
                {
                    sum += DCOS[j, i] * FX[j];
                }
                FZ[i] = sum;
                FZ[i + 3] = -sum;
            }
        }

        public void WMFNew(WriteBinary file)
        {
        }

        /// <summary>
        /// Saves STOT then VTOT as six values under group type 9, then the axial capacity cap =
        /// −PTC[last,2]·TUTR from the last axial point (index 0 when there are none); 500 with TUTR
        /// 0.6 gives −300. The capacity writer is opened on first use and kept for all elements.
        /// </summary>
        public void WMFss(SsWriteElementForces file)
        {
            int nval = 6;
            double[] vals = new double[nval];
            for (var i = 0; i < 3; i++)
            {
                vals[i] = STOT[i];
                vals[i + 3] = VTOT[i];
            }

            file.SaveElementPst(ThisGroupType, 0, null, nval, vals, 0);

            int last = Math.Max(NPTS[2] - 1, 0);
            double cap = -PTC[last, 2] * TUTR;
            if (WriteSsPsasCap == null)
            {
                WriteSsPsasCap = new SsWritePsasCapacity();
                WriteSsPsasCap.Open();
            }
            WriteSsPsasCap.SavePsas(cap, PTC[last, 2]);
        }
    }
}
