/*
 * Computes the stiffness, internal force, damping and dynamic forces, and the stress output for a
 * four-node shell element. The element joins a membrane quadrilateral, which acts on global
 * entries 0–11, to a bending part made of two triangles: nodes 0-1-2 and 0-2-3. Init must run
 * first. It fixes the local frame dcos, the planar coordinates XY and the equation list, stores
 * 2×2 Gauss data plus a centre point in QB1/QB2/FAC, saves C_DEP, and inverts the triangle
 * matrices ainv1/ainv2. Stif, Stat, Rint and Rdyn then map global vectors to local values, work on
 * the membrane or the triangles, and map results back with the transposed maps. AnalysisType 1
 * runs only the membrane branches, 2 only the bending branches, and 3 both.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;

// FePlate
namespace com.solvetix.CapStar.Elements
{
    /// <summary>
    /// Per-element state lives in inherited arrays such as dcos, XY, QB1, QB2, FAC, ST, STRN,
    /// EFSIG, SKPQ, SKPP1, SKPP2, ainv1 and ainv2. Init fills them, and the calculation methods
    /// below read them.
    /// </summary>
    public class FePlate : CsPlate, IElement
    {

        /*
         * this group is identical to 4-node quad group 6 with plybending added 
         * see group 6 for element geometry 
         */

        public const int ThisGroupType = 7;
        /// <summary>
        /// 24 element equations, 4 nodes with six each: entries 0–11 hold each node's first three
        /// codes and entries 12–23 its ndkod[3..5], both node by node.
        /// </summary>
        public const int ThisNDF = 24;
        /// <summary>
        /// Membrane size is 4 nodes × 3 global components. TMatrix maps these 12 values to 8 local
        /// in-plane values: the x of nodes 0–3, then their y.
        /// </summary>
        public const int QuadNDF = 12;
        /// <summary>
        /// Each bending triangle has 9 local values: three normal components of the vertex
        /// translations, then two groups of three projections of the vertices' entries 12–23.
        /// </summary>
        public const int PlateNDF = 9;

        // input:
        // MODEL=1 FOR PLANE STRESS =2 FOR PLANE STRAIN 
        // NCS =1 USE CO CENTER OF MASS OF QUAD 
        public int IPLN = 1;

        public const int ThisDataSizeInBytes = 4 * 90;

        public const int NODES = 4;
        public const int IORDR = 2;
        public const int IORDS = 2;
        public const int MODEL = 4;
        public const int NCS = 3;
        public const int NS = 1;
        /// <summary>
        /// NINT counts the Gauss points that Stif, Rint and Rdyn loop over. NINT1 adds the centre
        /// point kept in slot 4, which Stat updates and Outs prints as the OUT row.
        /// </summary>
        public const int NINT = 4;
        public const int NINT1 = 5;

        /// <summary>
        /// INO and JNO are offsets into GRS/GWT. Init sets both to NST[1] = 1, so the 2-point rule
        /// is read from entries 1 and 2.
        /// </summary>
        public int INO = 1;
        public int JNO = 1;

        /// <summary>
        /// These scratch arrays are static and so shared by every FePlate. Each method must clear
        /// or rebuild whatever it reads, and nothing in them belongs to a particular element. vl,
        /// al and fl have 9 slots, enough for 8 quad values or 9 triangle values.
        /// </summary>
        private static double[,] sks = new double[8, QuadNDF]; //double sks[8*12];
        /// <summary>
        /// STIF3B uses only the first 12 rows, for the 12×12 product Tᵀ·sk·T.
        /// </summary>
        private static double[,] skt = new double[3 * 8, QuadNDF]; // double skt[144 * 12];
        /// <summary>
        /// An 8×12 map from the 12 global translation entries to the local x of nodes 0–3 (rows
        /// 0–3) and their local y (rows 4–7).
        /// </summary>
        private static double[,] TMatrix = new double[8, QuadNDF];  // double TMatrix[12*8]; // transposed
        private static double[,] sk = new double[8, 8]; // double sk[8*8];
        private static double[,] cm = new double[4, 4];
        private static double[] e = new double[4];
        private static double[] s = new double[4];
        private static double[] vl = new double[3 * 3];
        private static double[] al = new double[3 * 3];
        private static double[] fl = new double[3 * 3];

        /// <summary>
        /// The 2×2 Jacobian that SHAPE3 fills for each evaluation point.
        /// </summary>
        private static double[,] sj = new double[2, 2];


        /// <summary>
        /// NST[n-1] is where the n-point rule starts in GRS and GWT: 1 point at index 0, 2 points
        /// at 1–2, 3 at 3–5, 4 at 6–9 and 5 at 10–14.
        /// </summary>
        public static int[] NST = { 0, 1, 3, 6, 10 };

        /// <summary>
        /// Gauss–Legendre abscissae on [-1, 1] for the rules of 1 to 5 points, packed as NST
        /// describes.
        /// </summary>
        public static double[] GRS=
        {0.0,
        	0.5773502691, -0.5773502691,
        	0.7745966692, 0.0, -0.7745966692,
        	0.8611363116, 0.3399810436,-0.3399810436, -0.8611363116,
        	0.9061798459, 0.5384693101, 0.0, -0.5384693101, -0.9061798459
        };
        /// <summary>
        /// Matching Gauss–Legendre weights. Each rule sums to 2, e.g. 0.5556 + 0.8889 + 0.5556 for
        /// three points.
        /// </summary>
        public static double[] GWT = 
        {
            2.0,
    		1.0, 1.0,
    		0.5555555556, 0.8888888889, 0.5555555556,
    		0.3478548451, 0.6521451549, 0.6521451549, 0.3478548451,
    		0.2369268851, 0.4786286705,0.5688888889, 0.4786286705, 0.2369268851
        };

        /// <summary>
        /// Natural coordinates of the element centre. Init passes the same values as the literals
        /// 0.0, 0.0 when it builds the fifth point.
        /// </summary>
        public const double ro = 0, so = 0;
        public FePlate(FeGroup group) : base(group)
        { }
        /// <summary>
        /// Copy constructor used by DuplicateObject. The cast throws InvalidCastException when P is
        /// not a CsPlate.
        /// </summary>
        public FePlate(IElement P) : base((CsPlate)P)
        {

        }

        /// <summary>
        /// Returns a new element built by the copy constructor. Which state is carried over is
        /// decided by the CsPlate copy constructor.
        /// </summary>
        public IElement DuplicateObject()
        {
            return new FePlate(this);
        }

        /// <summary>
        /// The explicit IElement members from here on only forward to the CsPlate implementations,
        /// so calls through the interface behave like calls on the base class.
        /// </summary>
        string IElement.GetName()
        {
            return base.GetName();
        }

        int IElement.GetIMEM()
        {
            return base.GetIMEM();
        } // data extractor

        void IElement.WriteBasic(WriteBinary file)
        {
            base.WriteBasic(file);
        }
        int IElement.GetKST()
        {
            return base.GetKST();
        }

        int[] IElement.GetLM()
        {
            return base.GetLM();
        }
        int IElement.GroupType()
        {
            return base.GroupType();
        }

        int IElement.NODF()
        {
            return base.NODF();
        }

        void IElement.SetAll(object o)
        {
            base.SetAll(o);
        }

        void IElement.SetStatOnly(object o)
        {
            base.SetStatOnly(o);
        }

        void IElement.Update(object o)
        {
            base.Update(o);
        }

        void IElement.UpdateState(object o)
        {
            base.UpdateState(o);
        }

        void IElement.UpdateStiffness(object o)
        {
            base.UpdateStiffness(o);
        }

        /// <summary>
        /// Rebuilds TMatrix from this element's dcos. TMatrix is static, so STIF3B calls this each
        /// time before using it; otherwise the frame of the last element set up would be used.
        /// </summary>
        private void UpdateQuadTMatrix()
        {
            CsUtil.Zero(TMatrix, NODES * 2, ThisNDF / 2);
            for (int A = 0; A < 3; A++)
            {
                int n = A;
                for (int i = 0; i < NODES; i++)
                {
                    // Column n = 3*i + A selects component A of node i's translation. For example,
                    // node 2 with component 1 gives column 7, so TMatrix[2,7] = dcos[0,1] and
                    // TMatrix[6,7] = dcos[1,1].
                    TMatrix[i, n] = dcos[0, A];
                    TMatrix[i + 4, n] = dcos[1, A];
                    n += 3;
                }
            }
        }
        // transform these 3-d stiffnesses into global 3-d for aparticular element
        // can't assemble into 2-d structure directly yet since assembly is about one rectangular array
        // Resulting element stiffness which is 8*8=64 representing 4 nodes x 2 forces per node = 8  into 
        // 4 nodes x 3 forces/node = pick up two more forces for each node  as 12 total

        public void Init(int[] na, int iel)
        {
            // Init must run before Stif, Stat, Rint or Rdyn, because they all read what it stores.
            // The local frame comes from the PointT positions of the first three nodes.
            KST = 1;
            IMEM = iel;
            ndkodlm = new int[Group.ndof];
            Double3D p1 = CM0.GetNode(NODEQ[0]).PointT;
            Double3D p2 = CM0.GetNode(NODEQ[1]).PointT;
            Double3D p3 = CM0.GetNode(NODEQ[2]).PointT;

            // The rotation is transposed before it is copied. After that, rows 0 and 1 of dcos
            // give the in-plane components used by the membrane, and row 2 gives the normal
            // component used by the triangles.
            RotationMatrix R1 = new RotationMatrix(p1, p2, p3, 0);
            R1.Transpose();
            CsUtil.CopyTo(dcos, R1.v, 3, 3);

            CsUtil.Zero(TMatrix, NODES * 2, ThisNDF / 2);

            UpdateQuadTMatrix();

            // fetch values at 4th node and rotate coordinates using previous rotation into a global coordinate frame

            Double3D p4 = CM0.GetNode(NODEQ[3]).PointT;

            // transform from global to the local planar frame

            XY[0, 0] = 0;
            // Node 0 is the origin of the planar frame. Node 1's local y is set to zero rather
            // than computed, so node 1 is placed on the local x axis.
            XY[1, 0] = 0;

            Double3D pt = p2 - p1;
            // note that this transformation matrix is defined such that  Ax = y; transformation rules require that we compute inv AX = y
            // and since A is symmetrix inv AX =  transpose X y which is what we are doing here
            double[] pt1 = CsUtil.Multiply(dcos, pt.ToArray(), 3, 3);

            // Only the first two components of dcos·(p − p1) are kept. Any part along dcos row 2,
            // such as a fourth node off the plane of the first three, is dropped from XY.
            XY[0, 1] = pt1[0];
            XY[1, 1] = 0;

            pt = p3 - p1;
            // note that this transformation matrix is defined such that  Ax = y; transformation rules require that we compute inv AX = y
            // and since A is symmetrix inv AX =  transpose X y which is what we are doing here
            pt1 = CsUtil.Multiply(dcos, pt.ToArray(), 3, 3);

            XY[0, 2] = pt1[0];
            XY[1, 2] = pt1[1];

            pt = p4 - p1;
            pt1 = CsUtil.Multiply(dcos, pt.ToArray(), 3, 3);

            XY[0, 3] = pt1[0];
            XY[1, 3] = pt1[1];

            // assemble equation numbers for this group
            int n = 0;
            // Node i's codes 0..2 go to entries 3i..3i+2 and its codes 3..5 to entries
            // 12+3i..14+3i. For example, node 2 with j = 1 lands at 7 and 19. GlobalToLocalQuad,
            // TMatrix and the Plate maps all index this layout.
            for (int i = 0; i < NODES; i++)
            {
                CsNode node = CM0.GetNode(NODEQ[i]);

                for (int j = 0; j < 3; j++)
                {
                    ndkodlm[n] = node.ndkod[j];
                    ndkodlm[n + ThisNDF / 2] = node.ndkod[j + 3];
                    n++;
                }
            }

            // assemble
            CM0.sband(na, ndkodlm, Group.ndof);

            // stress analysis?

            if (AnalysisType == 1 || AnalysisType == 3)
            {

                // transform into local planar frame

                double[] Q1 = new double[8];

                // Membrane data are built from the current totals Qt, mapped to the 8 local
                // in-plane values (x of nodes 0–3, then y).
                GlobalToLocalQuad(Qt, Q1);

                // With INO = JNO = 1, ii and jj run over 2 and 3. GRS[ii-1] then picks
                // ±0.5773502691 with weight 1.0: a 2×2 Gauss rule whose points are stored in MODN
                // order 0..3.
                INO = NST[1];
                JNO = NST[1];
                int MODN = 0;
                int ii = 0, jj = 0;
                double[,] B1 = new double[3, 8];
                double[,] XN = new double[2, 4];
                double v_DETJ = 0;

                for (int L = 1; L <= IORDR; L++)
                {
                    ii = INO + L;
                    for (int N = 1; N <= IORDS; N++)
                    {
                        jj = JNO + N;

                        // compute matrices for strain-displacement computation and for Jacobian mapping from {xi, eta] to (x,y)
                        SHAPE3(GRS[ii - 1], GRS[jj - 1], XY, XN, ref v_DETJ);
                        // SHAPE3 fills XN with dN/dx and dN/dy at (r, s) and returns detJ. DISGR3
                        // then forms the 3×8 strain rows B1 from XN and Q1.
                        DISGR3(XN, Q1, B1);

                        // check for EFAC not zero

                        if (Math.Abs(v_DETJ) <= 1.0E-8)
                        {
                            // A near-singular mapping (|detJ| ≤ 1e-8) stops the run with the
                            // element name. SHAPE3 itself rejects only an exactly zero
                            // determinant.
                            throw new Exception("The following Plate element doesn't have a valid set of four nodes. Element name = " + Name);

                        }

                        // QB2 and QB1 keep XN and B1 in slot MODN, so the later methods reuse them
                        // without evaluating shape functions again.
                        for (int K = 0; K < 4; K++)
                            for (int i = 0; i < 2; i++)
                                QB2[i, K, MODN] = XN[i, K];

                        for (int K = 0; K < NODES * 2; K++)
                            for (int i = 0; i < 3; i++)
                                QB1[i, K, MODN] = B1[i, K];

                        // Integration factor = weight_r × weight_s × detJ × THICK. For a 2×2
                        // square (detJ = 1, as traced in SHAPE3) each point gets 1·1·1·THICK, and
                        // the four sum to area 4 × THICK.
                        FAC[MODN] = GWT[ii - 1] * GWT[jj - 1] * v_DETJ * THICK;
                        MODN++;
                    } // jj
                } // ii

                // compute one more point for initial stresses
                // this initial stress is computed at the center of gravity, which for a QUAD4 mesh results in a first order calculation.

                SHAPE3(0.0, 0.0, XY, XN, ref v_DETJ);
                // After the loop MODN is 4, so the centre point's XN and B1 go into slot 4. No FAC
                // is set for this slot, and its B1 is read only by Stat.
                DISGR3(XN, Q1, B1);

                if (Math.Abs(v_DETJ) <= 1.0e-8)
                {
                    throw new Exception("The following Plate element doesn't have a valid set of four nodes (with zero Jacobian). Element name = " + Name);
                }


                for (int K = 0; K < 4; K++)
                    for (int i = 0; i < 2; i++)
                        QB2[i, K, MODN] = XN[i, K];

                for (int K = 0; K < 8; K++)
                    for (int i = 0; i < 3; i++)
                        QB1[i, K, MODN] = B1[i, K];
                // stresses at  center which is at ro = 0, so = 0, initial stresses are computed here
                //  and recomputed for each future step.


                CMAT34(C_DEP); // save the initial material properties
            }

            // structure analysis
            if (AnalysisType == 2 || AnalysisType == 3)
            {
                // Bending needs ainv1 and ainv2, the inverted 9×9 matrices for triangles 0-1-2 and
                // 0-2-3. They are computed once here from XY.
                SetAINV1(ainv1);
                SetAINV2(ainv2);
            }
        }

        /// <summary>
        /// Fills DEL from YoungsModulus and PoissonRatio. IPLN 1 gives a 3×3 plane-stress matrix;
        /// IPLN 2 or 3 gives a 4×4 matrix with a further normal component at index 3. Any other
        /// IPLN leaves only the 4×4 zeroing. The caller's array must be at least mdim square.
        /// Example, IPLN 1 with E = 200 and ν = 0.25: DEL[0,0] = 200/0.9375 ≈ 213.3, DEL[0,1] ≈
        /// 53.3 and DEL[2,2] = 80.
        /// </summary>
        private void CMAT34(double[,] DEL)
        {
            int mdim = 4;
            if (IPLN == 1)
            {
                mdim = 3;
            }
            CsUtil.Zero(DEL, mdim, mdim);

            //
            // GET THE PLANE STRESS OPTION
            //

            if (IPLN == 1)
            {
                DEL[0, 0] = YoungsModulus / (1.0 - PoissonRatio *PoissonRatio);
                DEL[1, 1] = DEL[0, 0];
                DEL[0, 1] = DEL[0, 0] * PoissonRatio;// DEL1 * VPOIS
                DEL[1, 0] = DEL[0, 1];

                DEL[2, 2] = YoungsModulus / (2.0 * (1.0 + PoissonRatio));// SHEAR
                return;
            }


            //
            //  3-D WITH PLANE STRAIN SETUP
            //
            if (IPLN == 2 || IPLN == 3)
            {
                // Plane-strain form. The three normal diagonals get E(1−ν)/((1+ν)(1−2ν)), the
                // couplings between them get DEL[0,0]·ν/(1−ν), and the shear term is E/(2(1+ν)). ν
                // = 0.5 divides by zero.
                DEL[0, 0] = YoungsModulus * (1.0 - PoissonRatio) / ((1.0 + PoissonRatio) * (1.0 - 2.0 * PoissonRatio));
                DEL[1, 1] = DEL[0, 0];
                DEL[2, 2] = 0.5 * YoungsModulus / (1.0 + PoissonRatio);
                DEL[3, 3] = DEL[0, 0];
                DEL[0, 1] = DEL[0, 0] * PoissonRatio / (1.0 - PoissonRatio);
                DEL[0, 3] = DEL[0, 1];
                DEL[1, 0] = DEL[0, 1];
                DEL[1, 3] = DEL[0, 1];
                DEL[3, 0] = DEL[0, 1];
                DEL[3, 1] = DEL[0, 1];
            }

        }

        /// <summary>
        /// Evaluates the bilinear quad at natural point (R, S). Rows 0 and 1 of dndrs are dN/dr and
        /// dN/ds for nodes 0–3, which sit at (1,−1), (1,1), (−1,1) and (−1,−1). sj is the Jacobian,
        /// SJI its inverse, and XN = SJI·dndrs. Example: XY = (0,0), (2,0), (2,2), (0,2) at R = S =
        /// 0 gives sj = [[0,−1],[1,0]] and DETJ = 1.
        /// </summary>
        private void SHAPE3(double R, double S, double[,] X, double[,] XN, ref double DETJ)
        {
            double RP1 = 1.0 + R;
            double RM1 = 1.0 - R;
            double SP1 = 1.0 + S;
            double SM1 = 1.0 - S;

            // Only the first two rows and four columns are filled and read.
            double[,] dndrs = new double[8, 8];
            dndrs[0, 0] = 0.25 * SM1;
            dndrs[0, 1] = 0.25 * SP1;
            dndrs[0, 2] = -dndrs[0, 1];
            dndrs[0, 3] = -dndrs[0, 0];

            dndrs[1, 0] = -0.25 * RP1;
            dndrs[1, 1] = -dndrs[1, 0];
            dndrs[1, 2] = 0.25 * RM1;
            dndrs[1, 3] = -dndrs[1, 2];

            CsUtil.Zero(sj, 2, 2);
            // compute sj = dn/drs *x,y
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                {
                    double sum = 0;
                    for (int ii = 0; ii < NODES; ii++)
                    {
                        sum = sum + dndrs[i, ii] * X[j, ii];
                    }

                    // sj[i,j] is the derivative of coordinate j along natural direction i: row 0
                    // holds dx/dr and dy/dr, row 1 holds dx/ds and dy/ds.
                    sj[i, j] = sum;
                }

            DETJ = sj[0, 0] * sj[1, 1] - sj[0, 1] * sj[1, 0];
            // Exact zero only. Init applies its 1e-8 tolerance after this method returns.
            if (DETJ == 0)
            {
                throw new Exception(" *** FATAL ERROR !!! THE FOLLOWING ELEMENT HAS A ZERO DETERMINANT.  CHECK ITS SHAPE AND AREA. ELEMENT NAME = " + Name);
            }

            // Closed-form 2×2 inverse: swap the diagonal, negate the off-diagonal terms and divide
            // everything by DETJ.
            double[,] SJI = new double[2, 2];
            SJI[0, 0] = sj[1, 1] / DETJ;
            SJI[0, 1] = -sj[0, 1] / DETJ;
            SJI[1, 0] = -sj[1, 0] / DETJ;
            SJI[1, 1] = sj[0, 0] / DETJ;

            // compute dxdrs

            for (int i = 0; i < 2; i++)
                for (int ii = 0; ii < NODES; ii++)
                {
                    double sum = 0;
                    for (int j = 0; j < 2; j++)
                    {
                        sum = sum + SJI[i, j] * dndrs[j, ii];
                    }
                    // XN row 0 is dN/dx and row 1 is dN/dy for each of the four nodes.
                    XN[i, ii] = sum;

                } // ii
        }

        /// <summary>
        /// Builds the 3×8 strain rows B1 for one point. Columns 0–3 act on the local x
        /// displacements of nodes 0–3 and columns 4–7 on their y. Because the displacement
        /// gradients from q1 are included, B1 reflects the current deformation. With q1 all zero it
        /// reduces to row 0 = dN/dx on x, row 1 = dN/dy on y, and row 2 = dN/dy on x plus dN/dx on
        /// y.
        /// </summary>
        private void DISGR3(double[,] XN, double[] q1, double[,] B1)
        {
            double[] DISTS = new double[2];
            double[] DISTR = new double[2];

            double sum;

            // x-displacement (C-1)
            for (int i = 0; i < 2; i++)
            {
                double sum1 = 0.0;
                double sum2  = 0.0;
                for (int ii = 0; ii < NODES; ii++)
                {
                    // compute x-displacements
                    double PSI = XN[i, ii];
                    sum1 = sum1 + PSI * q1[ii];
                    // compute y-displacements
                    sum2 = sum2 + PSI * q1[ii + NODES];
                }

                // DISTS[i] is d(u_x)/d(x_i) and DISTR[i] is d(u_y)/d(x_i) at this point, summed
                // over the four nodes.
                DISTS[i] = sum1;    // X-DIRECTIONAL DISPLACEMENTS gradient for this gauss point
                DISTR[i] = sum2;    // Y-DIRECTIONAL DISPLACEMENTS gradient for this gauss point
            }


            // Only the first three rows are filled and read.
            double[,] B = new double[2 * 2, NODES];

            // Row 0 pairs (1 + du_x/dx, du_y/dx) with d/dx. Row 1 pairs (du_x/dy, 1 + du_y/dy)
            // with d/dy. Row 2 mixes both for the shear term.
            B[0, 0] = 1.0 + DISTS[0];
            B[0, 1] = 0.0;
            B[0, 2] = DISTR[0];
            B[0, 3] = 0.0;
            B[1, 0] = 0.0;
            B[1, 1] = DISTS[1];
            B[1, 2] = 0.0;
            B[1, 3] = 1.0 + DISTR[1];

            B[2, 0] = DISTS[1];
            B[2, 1] = 1.0 + DISTS[0];
            B[2, 2] = 1.0 + DISTR[1];
            B[2, 3] = DISTR[0];

            // = res(i) =sum over j of B(i,j)*XN(J,res) which is the gradient times the shape function for that gauss point
            for (int i = 0; i < 2 + 1; i++)
                for (int ii = 0; ii < NODES; ii++)
                {
                    sum = 0;
                    double sum2 = 0;
                    for (int j = 0; j < 2; j++)
                    {
                        sum = sum + B[i, j] * XN[j, ii];
                        sum2 = sum2 + B[i, j + 2] * XN[j, ii];
                    }
                    B1[i, ii] = sum;
                    B1[i, ii + NODES] = sum2;
                }
        }


        /// <summary>
        /// Writes 45 values in a fixed order that any reader must match. First ST, then STRN, each
        /// as 5 points × 4 components with the point index outer (points 0–3 Gauss, 4 centre). Last
        /// come the 5 EFSIG values.
        /// </summary>
        public void WMFNew(WriteBinary file)
        {
            for (int j = 0; j < 5; j++)
                for (int i = 0; i < NODES; i++)
                {
                    file.Write(ST[i, j]);
                }

            for (int j = 0; j < 5; j++)
                for (int i = 0; i < NODES; i++)
                {
                    file.Write(STRN[i, j]);

                }

            for (int j = 0; j < 5; j++)
            {
                file.Write(EFSIG[j]);
            }
        }

        /// <summary>
        /// Writes nothing for this element type.
        /// </summary>
        public void WMFss(SsWriteElementForces file)
        {
        }


        // local global transform
        // get [QB2]  = dndx for quad element (2x4) for gauss point k
        // sks = sigma*qb2 4x2 (2 stresses only exist)  sks[8x12] = QB2 matrix = dndx  premultiply by sigma or derivative

        // T matrix * sk sigma = element global result sk[8x12] * T [12x8]

        // this and has the effect of converting the nodal displacements which are in x,y 
        // into the planar strains which are in r,s sense.


        // strain is however computed via x,y nodal displacements.
        // [QB1[3x8]} = dndx from previous page transposed and multiplied by 4 strains, thteae access 2 stresses: = Bmatrix
        //
        // strains are then converted into stresses for the group which will consist of 2
        // in plane strains and 2 stresses but for this element we have 2 transverse shear stresses that will mean something
        // as well. Have max out these with 4 values.
        //

        public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
        {
            // FK is the full Group.ndof × Group.ndof element matrix, stored row by row (entry
            // i*ndof + j). It is cleared first because STIF3B assigns the 12×12 translation block
            // and ComputeFK then adds the bending terms. Calling them in the other order would let
            // STIF3B overwrite bending terms in that block.
            CsUtil.Zero(FK, Group.ndof * Group.ndof);

            if (AnalysisType == 1 || AnalysisType == 3)
            {
                CsUtil.Zero(sk, 8, 8);
                // The fourth row is not used; only rows 0–2 are copied and multiplied.
                double[,] B1 = new double[4, 8];

                // Only the four Gauss points are integrated; the centre point in slot 4 adds
                // nothing to the stiffness.
                for (int K = 0; K < 4; K++)
                {
                    for (int i = 0; i < NODES * 2; i++)
                        for (int j = 0; j < 3; j++)
                            B1[j, i] = QB1[j, i, K];
                    double FACK = FAC[K];

                    double[,] DEL = new double[3, 3];
                    // A fresh elastic matrix at each point, so the scaling below never compounds
                    // from one point to the next.
                    CMAT34(DEL); // copy DEL out of routine so we can update it. CMAT34 1st execution should return initial mat

                    // CDKO,CDKT > 0 IF THIS IS A LOAD CONTROL TYPE CALCULATION  
                    if (ISTEP > 0)
                    {
                        // Applies only from step 1 on, and only when a factor is nonzero: DEL
                        // becomes (1 + CDKT)·DEL + CDKO·C_DEP. For example, CDKT = 0.1 and CDKO =
                        // 0 raise every term by 10%.
                        if (CDKT != 0 || CDKO != 0)
                        {
                            double v = 1.0 + CDKT;
                            for (int i = 0; i < 3; i++)

                                for (int j = 0; j < 3; j++)
                                {
                                    DEL[i, j] = v * DEL[i, j] + CDKO * C_DEP[i, j];
                                } // end j loop
                        }// end if
                    }// end if


                    double[] SS = new double[3];

                    // SS = FACK·DEL·(B1 column N), then sk[M,N] += (B1 column M)·SS for M ≥ N.
                    // Only the lower triangle is summed; STIF3B mirrors it.
                    for (int N = 0; N < NODES * 2; N++)
                    {
                        for (int i = 0; i < 3; i++)
                            SS[i] = FACK * (DEL[i, 0] * B1[0, N] + DEL[i, 1] * B1[1, N] + DEL[i, 2] * B1[2, N]);

                        for (int M = N; M < NODES * 2; M++)
                        {
                            sk[M, N] = sk[M, N] + B1[0, M] * SS[0] + B1[1, M] * SS[1] + B1[2, M] * SS[2];
                        }
                    }

                } // end k  loop  
                  // transnform to global frame and assemble into element sarray
                STIF3B(FK, sk, ISTFC);
            }            // end structural non planar coordinates


            if (AnalysisType == 2 || AnalysisType == 3)
            {
                // Both bending moduli are scaled by 1 + CDKT + CDKO. Unlike the membrane branch,
                // this applies at any ISTEP.
                double def_fac = 1.0 + CDKT + CDKO;

                // m_BulkModulus holds E/(2(1+ν))·def_fac and m_ShearModulus holds
                // E·THICK³/(12(1−ν²))·def_fac. They reach SetBDB1/2 as the arguments G and D
                // respectively.
                double m_BulkModulus = 0.5 * YoungsModulus / (1.0 + PoissonRatio) * def_fac;
                double m_ShearModulus = YoungsModulus * THICK * THICK * THICK / 12.0d / (1.0 - PoissonRatio * PoissonRatio) * def_fac;

                double[,] m_BDB = new double[PlateNDF, PlateNDF];

                SetBDB1(m_ShearModulus, m_BulkModulus, m_BDB);

                // A 9 × ndof map from global entries to triangle 1's local values (nodes 0, 1, 2).
                double[,] m_PlateMatrix1 = new double[PlateNDF, Group.ndof];
                SetPlate1Matrix(m_PlateMatrix1);

                // Adds Pᵀ·Ainvᵀ·BDB·Ainv·P for triangle 1 into FK and keeps SKPP1 as that
                // triangle's previous value.
                ComputePlateSKintoFK(ISTFC, m_BDB, ainv1, m_PlateMatrix1, SKPP1, FK);

                // This second call is slightly different.
                SetBDB2(m_ShearModulus, m_BulkModulus, m_BDB);

                // Cleared before refilling because triangle 2 writes different columns (nodes 0,
                // 2, 3). Triangle 1's leftover entries would otherwise stay in the map.
                CsUtil.Zero(m_PlateMatrix1, PlateNDF, Group.ndof);
                SetPlate2Matrix(m_PlateMatrix1);

                ComputePlateSKintoFK(ISTFC, m_BDB, ainv2, m_PlateMatrix1, SKPP2, FK);
            }

            // KST returns to 0 once the element matrix is built; Init set it to 1.
            KST = 0;
        }


        /// <summary>
        /// Forms one triangle's 9×9 local stiffness, Ainvᵀ·BDB·Ainv. It passes this to ComputeFK
        /// with the triangle's map pMatrix and its previous-value store skpp, and ComputeFK adds
        /// the transformed result into FK.
        /// </summary>
        private void ComputePlateSKintoFK(int ISTFC, double[,] bdb, double[,] ainv,
                                          double[,] pMatrix, double[,] skpp, double[] FK)
        {
            double[,] sk_bend1_TEMP = new double[PlateNDF, PlateNDF];
            double[,] skTemp = new double[PlateNDF, PlateNDF];

            // ( BDB * Ainv )
            CsUtil.Multiply(bdb, ainv, PlateNDF, PlateNDF, PlateNDF, skTemp);
            // (Ainv_T * BDB * Ainv )
            CsUtil.Multiply4aTb(ainv, skTemp, PlateNDF, PlateNDF, PlateNDF, sk_bend1_TEMP);

            ComputeFK(FK, pMatrix, sk_bend1_TEMP, skpp, PlateNDF, Group.ndof, ISTFC);
        }

        /// <summary>
        /// Rows 0–2 take the normal component (dcos row 2) of the translations of nodes 0, 1 and 2
        /// (columns 0–8). Rows 3–5 take dcos row 1 of the same nodes' entries 12–20, and rows 6–8
        /// take dcos row 0 of those entries. Only these 27 entries are written, so the array must
        /// start zeroed. GlobalToLocalPlate1 applies the same map to vectors.
        /// </summary>
        private void SetPlate1Matrix(double[,] pMatrix)
        {
            pMatrix[0, 0] = dcos[2, 0];   // (1,1)
            pMatrix[0, 1] = dcos[2, 1];   // (1,2)
            pMatrix[0, 2] = dcos[2, 2];   // (1,3)
            pMatrix[1, 3] = dcos[2, 0];   // (2,4)
            pMatrix[1, 4] = dcos[2, 1];   // (2,5)
            pMatrix[1, 5] = dcos[2, 2];   // (2,6)
            pMatrix[2, 6] = dcos[2, 0];   // (3,7)  
            pMatrix[2, 7] = dcos[2, 1];   // (3,8)
            pMatrix[2, 8] = dcos[2, 2];   // (3,9)
            pMatrix[3, 12] = dcos[1, 0];  // (4,13)
            pMatrix[3, 13] = dcos[1, 1];  // (4,14)
            pMatrix[3, 14] = dcos[1, 2];  // (4,15)
            pMatrix[4, 15] = dcos[1, 0];  // (5,16)
            pMatrix[4, 16] = dcos[1, 1];  // (5,17)
            pMatrix[4, 17] = dcos[1, 2];  // (5,18)
            pMatrix[5, 18] = dcos[1, 0];  // (6,19)
            pMatrix[5, 19] = dcos[1, 1];  // (6,20)
            pMatrix[5, 20] = dcos[1, 2];  // (6,21)
            pMatrix[6, 12] = dcos[0, 0];  // (7,13)
            pMatrix[6, 13] = dcos[0, 1];  // (7,14)
            pMatrix[6, 14] = dcos[0, 2];  // (7,15)
            pMatrix[7, 15] = dcos[0, 0];  // (8,16)
            pMatrix[7, 16] = dcos[0, 1];  // (8,17)
            pMatrix[7, 17] = dcos[0, 2];  // (8,18)
            pMatrix[8, 18] = dcos[0, 0];  // (9,19)
            pMatrix[8, 19] = dcos[0, 1];  // (9,20)
            pMatrix[8, 20] = dcos[0, 2];  // (9,21)
        }

        /// <summary>
        /// Same pattern for triangle 2, nodes 0, 2 and 3: translation columns 0–2, 6–8 and 9–11,
        /// and entries 12–14, 18–20 and 21–23. GlobalToLocalPlate2 applies the same map to vectors.
        /// </summary>
        private void SetPlate2Matrix(double[,] pMatrix)
        {
            pMatrix[0, 0] = dcos[2, 0];   // (1,1)
            pMatrix[0, 1] = dcos[2, 1];   // (1,2)
            pMatrix[0, 2] = dcos[2, 2];   // (1,3)
            pMatrix[1, 6] = dcos[2, 0];   // (2,7)
            pMatrix[1, 7] = dcos[2, 1];   // (2,8)
            pMatrix[1, 8] = dcos[2, 2];   // (2,9)
            pMatrix[2, 9] = dcos[2, 0];   // (3,10)
            pMatrix[2, 10] = dcos[2, 1];  // (3,11)
            pMatrix[2, 11] = dcos[2, 2];  // (3,12)
            pMatrix[3, 12] = dcos[1, 0];  // (4,13)
            pMatrix[3, 13] = dcos[1, 1];  // (4,14)
            pMatrix[3, 14] = dcos[1, 2];  // (4,15)
            pMatrix[4, 18] = dcos[1, 0];  // (5,19)
            pMatrix[4, 19] = dcos[1, 1];  // (5,20)
            pMatrix[4, 20] = dcos[1, 2];  // (5,21)
            pMatrix[5, 21] = dcos[1, 0];  // (6,22)
            pMatrix[5, 22] = dcos[1, 1];  // (6,23)
            pMatrix[5, 23] = dcos[1, 2];  // (6,24)
            pMatrix[6, 12] = dcos[0, 0];  // (7,13)
            pMatrix[6, 13] = dcos[0, 1];  // (7,14)
            pMatrix[6, 14] = dcos[0, 2];  // (7,15)
            pMatrix[7, 18] = dcos[0, 0];  // (8,19)
            pMatrix[7, 19] = dcos[0, 1];  // (8,20)
            pMatrix[7, 20] = dcos[0, 2];  // (8,21)
            pMatrix[8, 21] = dcos[0, 0];  // (9,22)
            pMatrix[8, 22] = dcos[0, 1];  // (9,23)
            pMatrix[8, 23] = dcos[0, 2];  // (9,24)
        }

        /// <summary>
        /// Turns a local indof × indof matrix sk into Tᵀ·sk·T, with tMatrix as T (indof × ndf), and
        /// adds it into FK. With ISTFC = 0, sk is replaced by its change since the previous call
        /// (sk − skp) and the new sk is saved in skp. Otherwise sk is saved and used whole. Either
        /// way only the lower triangle of sk is read and mirrored, and sk is overwritten.
        /// </summary>
        private void ComputeFK(double[] FK, double[,] tMatrix, double[,] sk, double[,] skp, int indof, int ndf, int ISTFC)
        {
            double sum = 0; // main diag sum

            //
            // transform into global coordinates

            // subtract previous element stiffness matrix from current value
            // store the new current value

            if (ISTFC == 0)
            {
                for (int j = 0; j < indof; j++)
                    for (int i = j; i < indof; i++)
                    {
                        // Example: if the previous call stored 5.0 and this one computes 5.2, then
                        // 0.2 is assembled and 5.2 is kept for the next call.
                        sum = sk[i, j] - skp[i, j];
                        skp[i, j] = sk[i, j];
                        sk[i, j] = sum;
                        if (j != i)
                            sk[j, i] = sum;
                    }
            }
            else
            {
                for (int j = 0; j < indof; j++)
                    for (int i = j; i < indof; i++)
                    {
                        skp[i, j] = sk[i, j];
                        if (j != i)
                        {
                            sk[j, i] = sk[i, j];
                        }
                    }
            }

            double[,] tMatrixTheta = new double[indof, ndf];
            double[,] sktPrime = new double[ndf, ndf];

            // tMatrixTheta = ( sk * tMatrix ) 
            CsUtil.Multiply(sk, tMatrix, indof, indof, ndf, tMatrixTheta);

            // accounts for all nodal forces to arise by (Tt * f)
            //this adds in the remainder of the element stiffness matrix with respect to the other forces 

            // sk' = TtSkT
            CsUtil.Multiply4aTb(tMatrix, tMatrixTheta, indof, ndf, ndf, sktPrime);

            // S O L U T I O N     S T O R A G E  - full

            for (int j = 0; j < ndf; j++)
                for (int i = j; i < ndf; i++)
                {
                    // Accumulates with +=, so FK must already hold what should stay in it: zeros
                    // or the membrane block.
                    FK[i * ndf + j] = FK[i * ndf + j] + sktPrime[i, j];
                    if (j != i)
                        FK[j * ndf + i] = FK[j * ndf + i] + sktPrime[i, j];
                }
        }

        /// <summary>
        /// Finishes the membrane matrix. It uses the same previous-value logic as ComputeFK, with
        /// SKPQ for the 8×8 local matrix, then forms Tᵀ·sk·T with the 8×12 TMatrix. Unlike
        /// ComputeFK it assigns rather than adds into the leading 12×12 block of FK, so it must run
        /// before the bending terms are added.
        /// </summary>
        private void STIF3B(double[] FK, double[,] sk, int ISTFC)
        {
            double SUM;
            //  TRANSFORM INTO GLOBAL COORDINATES
            //
            if (ISTFC == 0)
            {
                for (int J = 0; J < 8; J++)
                    for (int i = J; i < 8; i++)
                    {
                        SUM = sk[i, J] - SKPQ[i, J];
                        SKPQ[i, J] = sk[i, J];
                        sk[i, J] = SUM;
                        if (J != i)
                            sk[J, i] = SUM;
                    }
            }
            else
            {
                for (int J = 0; J < 8; J++)
                    for (int i = J; i < 8; i++)
                    {
                        SKPQ[i, J] = sk[i, J];
                        if (J != i)
                        {
                            sk[J, i] = sk[i, J];
                        }
                    }
            }

            // TMatrix is static, so it is rebuilt from this element's dcos before use.
            UpdateQuadTMatrix();
            // first compute S*[T]
            // stored as a QuadNDF by QuadNDF
            CsUtil.Zero(sks, 8, QuadNDF);
            CsUtil.Multiply(sk, TMatrix, 8, 8, QuadNDF, sks);

            // now compute [T~]*S*[T]
            CsUtil.Zero(skt, QuadNDF, QuadNDF);
            CsUtil.Multiply4aTb(TMatrix, sks, 8, QuadNDF, QuadNDF, skt);

            // store this in the FK array
            int IQD = Group.ndof;
            // Covers rows and columns 0–11 only. The stride Group.ndof places the block correctly
            // inside the full matrix.
            for (int j = 0; j < QuadNDF; j++)
                for (int i = j; i < QuadNDF; i++)
                {
                    FK[i * IQD + j] = skt[i, j];
                    
                    if (j != i)
                       FK[j * IQD + i] = skt[i, j];
                }
        }


        public void Initialization(ArrayList nodes)
        {
        }

        /// <summary>
        /// Always reports no event: efac is set to 1.0 and iev to 0 whatever q holds.
        /// </summary>
        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            efac = 1.0;
            iev = 0;
        }


        /// <summary>
        /// l[i] and l[i+4] are the dcos row 0 and row 1 projections of node i's translation
        /// g[3i..3i+2]. Entries 12–23 of g are not read, and l needs at least 8 slots.
        /// </summary>
        private void GlobalToLocalQuad(double[] g, double[] l)
        {
            int m = 0;
            for (int i = 0; i < 4; i++)
            {
                l[i] = dcos[0, 0] * g[m] + dcos[0, 1] * g[1 + m] + dcos[0, 2] * g[2 + m];
                l[i + 4] = dcos[1, 0] * g[m] + dcos[1, 1] * g[1 + m] + dcos[1, 2] * g[2 + m];
                m = m + 3;

            }
        }
        /// <summary>
        /// Applies the SetPlate1Matrix map to a vector. l[0..2] are the normal components of the
        /// translations of nodes 0–2; l[3..5] and l[6..8] are the dcos row 1 and row 0 projections
        /// of their entries 12–20.
        /// </summary>
        private void GlobalToLocalPlate1(double[] g, double[] l)
        {
            l[0] = dcos[2, 0] * g[0] + dcos[2, 1] * g[1] + dcos[2, 2] * g[2];
            l[1] = dcos[2, 0] * g[3] + dcos[2, 1] * g[4] + dcos[2, 2] * g[5];
            l[2] = dcos[2, 0] * g[6] + dcos[2, 1] * g[7] + dcos[2, 2] * g[8];
            l[3] = dcos[1, 0] * g[12] + dcos[1, 1] * g[13] + dcos[1, 2] * g[14];
            l[4] = dcos[1, 0] * g[15] + dcos[1, 1] * g[16] + dcos[1, 2] * g[17];
            l[5] = dcos[1, 0] * g[18] + dcos[1, 1] * g[19] + dcos[1, 2] * g[20];
            l[6] = dcos[0, 0] * g[12] + dcos[0, 1] * g[13] + dcos[0, 2] * g[14];
            l[7] = dcos[0, 0] * g[15] + dcos[0, 1] * g[16] + dcos[0, 2] * g[17];
            l[8] = dcos[0, 0] * g[18] + dcos[0, 1] * g[19] + dcos[0, 2] * g[20];
        }
        /// <summary>
        /// Same as GlobalToLocalPlate1 for nodes 0, 2 and 3, reading translations 0–2, 6–11 and
        /// entries 12–14 and 18–23.
        /// </summary>
        private void GlobalToLocalPlate2(double[] g, double[] l)
        {
            l[0] = dcos[2, 0] * g[0] + dcos[2, 1] * g[1] + dcos[2, 2] * g[2];
            l[1] = dcos[2, 0] * g[6] + dcos[2, 1] * g[7] + dcos[2, 2] * g[8];
            l[2] = dcos[2, 0] * g[9] + dcos[2, 1] * g[10] + dcos[2, 2] * g[11];
            l[3] = dcos[1, 0] * g[12] + dcos[1, 1] * g[13] + dcos[1, 2] * g[14];
            l[4] = dcos[1, 0] * g[18] + dcos[1, 1] * g[19] + dcos[1, 2] * g[20];
            l[5] = dcos[1, 0] * g[21] + dcos[1, 1] * g[22] + dcos[1, 2] * g[23];
            l[6] = dcos[0, 0] * g[12] + dcos[0, 1] * g[13] + dcos[0, 2] * g[14];
            l[7] = dcos[0, 0] * g[18] + dcos[0, 1] * g[19] + dcos[0, 2] * g[20];
            l[8] = dcos[0, 0] * g[21] + dcos[0, 1] * g[22] + dcos[0, 2] * g[23];
        }


        /// <summary>
        /// Transpose of GlobalToLocalQuad: adds dcos[0,j]·l[i] + dcos[1,j]·l[i+4] into g[3i+j].
        /// Because it accumulates, callers clear g first; Rint zeroes FE and FD, and Rdyn zeroes
        /// FZ.
        /// </summary>
        private void LocalToGlobalQuad(double[] l, double[] g)
        {
            for (int j = 0; j < 3; j++)
            {
                int m = 0;
                for (int i = 0; i < 4; i++)
                {
                    g[j + m] += dcos[0, j] * l[i] + dcos[1, j] * l[i + 4];
                    m = m + 3;
                }
            }
        }
        /// <summary>
        /// Transpose of GlobalToLocalPlate1, accumulated with +=. Each of entries 12–20 receives
        /// both its dcos row 1 and its row 0 contribution.
        /// </summary>
        private void LocalToGlobalPlate1(double[] l, double[] g)
        {
            g[0] += dcos[2, 0] * l[0];
            g[1] += dcos[2, 1] * l[0];
            g[2] += dcos[2, 2] * l[0];
            g[3] += dcos[2, 0] * l[1];
            g[4] += dcos[2, 1] * l[1];
            g[5] += dcos[2, 2] * l[1];
            g[6] += dcos[2, 0] * l[2];
            g[7] += dcos[2, 1] * l[2];
            g[8] += dcos[2, 2] * l[2];
            g[12] += dcos[1, 0] * l[3] + dcos[0, 0] * l[6];
            g[13] += dcos[1, 1] * l[3] + dcos[0, 1] * l[6];
            g[14] += dcos[1, 2] * l[3] + dcos[0, 2] * l[6];
            g[15] += dcos[1, 0] * l[4] + dcos[0, 0] * l[7];
            g[16] += dcos[1, 1] * l[4] + dcos[0, 1] * l[7];
            g[17] += dcos[1, 2] * l[4] + dcos[0, 2] * l[7];
            g[18] += dcos[1, 0] * l[5] + dcos[0, 0] * l[8];
            g[19] += dcos[1, 1] * l[5] + dcos[0, 1] * l[8];
            g[20] += dcos[1, 2] * l[5] + dcos[0, 2] * l[8];
        }

        /// <summary>
        /// Transpose of GlobalToLocalPlate2, accumulated into g.
        /// </summary>
        private void LocalToGlobalPlate2(double[] l, double[] g)
        {
            g[0] += dcos[2, 0] * l[0];
            g[1] += dcos[2, 1] * l[0];
            g[2] += dcos[2, 2] * l[0];
            g[6] += dcos[2, 0] * l[1];
            g[7] += dcos[2, 1] * l[1];
            g[8] += dcos[2, 2] * l[1];
            g[9] += dcos[2, 0] * l[2];
            g[10] += dcos[2, 1] * l[2];
            g[11] += dcos[2, 2] * l[2];
            g[12] += dcos[1, 0] * l[3] + dcos[0, 0] * l[6];
            g[13] += dcos[1, 1] * l[3] + dcos[0, 1] * l[6];
            g[14] += dcos[1, 2] * l[3] + dcos[0, 2] * l[6];
            g[18] += dcos[1, 0] * l[4] + dcos[0, 0] * l[7];
            g[19] += dcos[1, 1] * l[4] + dcos[0, 1] * l[7];
            g[20] += dcos[1, 2] * l[4] + dcos[0, 2] * l[7];
            g[21] += dcos[1, 0] * l[5] + dcos[0, 0] * l[8];
            g[22] += dcos[1, 1] * l[5] + dcos[0, 1] * l[8];
            g[23] += dcos[1, 2] * l[5] + dcos[0, 2] * l[8];
        }

        /// <summary>
        /// Adds the step increment Q to the running totals Qt. It then updates strains, stresses
        /// and effective stress at all five membrane points from the incremental strains B1·q1.
        /// Bending results are not updated here.
        /// </summary>
        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            // add incremental displacements to totals
            for (int i = 0; i < Group.ndof; i++)
                Qt[i] += Q[i];

            //  JACOBIAN FOR THIS STEP 
            //  COMPUTE STRESSES AND AVERAGE STRESS


            double[] q1 = new double[8];

            // Incremental, not total, displacements are used here. MRES34 adds to STRN and ST, so
            // totals would count earlier steps again.
            GlobalToLocalQuad(Q, q1);

            double[] qt1 = new double[8];
            GlobalToLocalQuad(Qt, qt1);

            // e is static and shared; clearing it makes the fourth slot start at zero.
            CsUtil.Zero(e, NODES);

            if (AnalysisType == 1 || AnalysisType == 3)
            {
                // NINT1 = 5 includes the centre point in slot 4, the one Outs prints on the OUT
                // line.
                for (int k = 0; k < NINT1; k++)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        e[i] = 0.0;
                        for (int jj = 0; jj < 8; jj++)
                        {
                            e[i] = e[i] + QB1[i, jj, k] * q1[jj];
                        }
                    }

                    MRES34(TIME, k, e);
                }
            }

        } // end method statcs

        /// <summary>
        /// DST = DEL·DSR over the nonzero pattern CMAT34 builds: three components for IPLN 1, or
        /// four for IPLN 2 or 3 with the normal component at index 3.
        /// </summary>
        private void ELDMRZ(double[,] DEL, double[] DSR, double[] DST)
        {
            //C-----------------------------------------------------
            //      COMPUTE DST = (D-matrix) DSR FOR PLATE BENDING
            //C-----------------------------------------------------

            if (IPLN == 1)
            {
                DST[0] = DEL[0, 0] * DSR[0] + DEL[0, 1] * DSR[1];
                DST[1] = DEL[0, 1] * DSR[0] + DEL[1, 1] * DSR[1];
                DST[2] = DEL[2, 2] * DSR[2];
            }
            else if (IPLN == 2 || IPLN == 3)
            {
                DST[0] = DEL[0, 0] * DSR[0] + DEL[0, 1] * DSR[1] + DEL[0, 3] * DSR[3];
                DST[1] = DEL[1, 0] * DSR[0] + DEL[1, 1] * DSR[1] + DEL[1, 3] * DSR[3];
                DST[2] = DEL[2, 2] * DSR[2];
                DST[3] = DEL[3, 0] * DSR[0] + DEL[3, 1] * DSR[1] + DEL[3, 3] * DSR[3];
            }
        }

        /// <summary>
        /// Adds DEL·DSR to the stored stress column ST[., jo]. Stresses are therefore running
        /// totals built from strain increments.
        /// </summary>
        private void RSPMRZ(double[] DSR, double[,] DEL, int jo)
        {
            int mdb = 4;
            if (IPLN == 1)
            {
                // For plane stress the fourth stress is neither computed nor added.
                mdb = 3; // 3 summed stresses for plane stress/strain resulatnt forces
            }

            double[] dst = new double[mdb];
            ELDMRZ(DEL, DSR, dst);

            for (int i = 0; i < mdb; i++)
            {
                ST[i, jo] = ST[i, jo] + dst[i];
            }
        }

        /// <summary>
        /// Adds the strain increment E to STRN and the matching stress to ST, then recomputes EFSIG
        /// for point jo from the four stored stresses.
        /// </summary>
        private void MRES34(double TIME, int jo, double[] E)
        {
            // The fourth strain is forced to zero before it is accumulated.
            E[NODES - 1] = 0.0; //dims of dsr
            for (int i = 0; i < 4; i++)
                STRN[i, jo] = STRN[i, jo] + E[i];


            RSPMRZ(E, C_DEP, jo); //C_DEP default initial mat

            // HYD is minus the mean normal stress, so SIG1, SIG2 and SIG4 are deviatoric; SIG3 is
            // shear and counts twice. Uniaxial example ST = (σ, 0, 0, 0): HYD = −σ/3, deviators
            // 2σ/3, −σ/3 and −σ/3, SQ = 2σ²/3, so EFSIG = |σ|.
            double HYD = -(ST[0, jo] + ST[1, jo] + ST[3, jo]) / 3.0;
            double SIG1 = ST[0, jo] + HYD;
            double SIG2 = ST[1, jo] + HYD;
            double SIG3 = ST[2, jo];
            double SIG4 = ST[3, jo] + HYD;

            double SQ = SIG1 * SIG1 + SIG2 * SIG2 + SIG4 * SIG4 + 2.0 * SIG3 * SIG3;

            EFSIG[jo] = Math.Sqrt(1.5 * SQ);

        }

        /// <summary>
        /// Builds the internal force FE from stored state and, where damping applies, the damping
        /// force FD. Membrane forces are the sum of B1ᵀ·(ST·FAC) over the four Gauss points, mapped
        /// back to global translations. Bending forces apply each triangle's Ainvᵀ·BDB·Ainv to the
        /// totals Qt. FD is built the same way from velocities with Group.dko and Group.dkt and
        /// enters with a negative sign.
        /// </summary>
        public void Rint(double[] q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
        {
            int ndf = Group.ndof;
            CsUtil.Zero(FE, ndf);

            double row = 0;
            double onethird = 0;
            double bending = 0;
            double FAC1 = 0;

            if (AnalysisType == 1 || AnalysisType == 3)
            {
                CsUtil.Zero(fl, 8);
                CsUtil.Zero(s, 4);

                // Only the first three stress components take part, matching B1's three rows;
                // ST[3,K] does not contribute.
                for (int K = 0; K < 4; K++)
                {
                    FAC1 = FAC[K];
                    for (int J = 0; J < 3; J++)
                    {
                        // ST holds the totals that Stat accumulated through MRES34, here weighted
                        // by the point's FAC.
                        s[J] = ST[J, K] * FAC1;
                    }

                    // store x and y force parts -- doing Bt*brs
                    for (int J = 0; J < 8; J++)
                    {
                        row = 0.0;
                        for (int I = 0; I < 3; I++)
                        { row = row + QB1[I, J, K] * s[I]; }

                        fl[J] = fl[J] + row;
                    } // end i loop
                }// end k loop

                // fl holds the x forces of nodes 0–3 in slots 0–3 and their y forces in slots 4–7.
                LocalToGlobalQuad(fl, FE);
            }

            // reset for element transform
            onethird = 0.0;
            bending = 0.0;
            if (AnalysisType == 2 || AnalysisType == 3)
            {
                // onethird holds E/(2(1+ν)) and bending holds E·THICK³/(12(1−ν²)). They go to the
                // triangle routines as G and D.
                onethird = 0.5 * YoungsModulus / (1.0 + PoissonRatio);
                bending = YoungsModulus * THICK * THICK * THICK / 12.0 / (1.0 - PoissonRatio * PoissonRatio);

                // Bending forces come from the stored totals Qt, added to FE after the membrane
                // part.
                ComputeLocalForce1IntoGlobal(bending, onethird, Qt, FE);
                ComputeLocalForce2IntoGlobal(bending, onethird, Qt, FE);
            }


            // At time 0 or with IFLAG 1 only FE is produced, and FD is returned untouched, not
            // even zeroed.
            if (time == 0 || IFLAG == 1)
                return;

            CsUtil.Zero(FD, ndf);

            // With both damping factors zero, FD stays all zero.
            if ((Group.dko == 0.0) && (Group.dkt == 0.0))
            {
                return;
            }

            if (AnalysisType == 1 || AnalysisType == 3)
            {
                CsUtil.Zero(e, 4);

                // vl is static with 9 slots; the quad uses the first 8.
                GlobalToLocalQuad(VEL, vl);
                CsUtil.Zero(fl, 8);

                for (int k = 0; k < 4; k++)
                {
                    FAC1 = FAC[k];

                    for (int i = 0; i < 3; i++)
                    {
                        e[i] = 0.0;
                        SIGD[i, k] = 0.0;
                        for (int j = 0; j < 8; j++)
                        {
                            e[i] = e[i] + QB1[i, j, k] * vl[j];
                        }

                    }
                    CsUtil.Zero(cm, 4, 4);
                    CMAT34(cm); // 4x4

                    row = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        row = 0.0;
                        for (int j = 0; j < 3; j++)
                        {
                            // Damping stress = (dko·C_DEP + dkt·current CMAT34 matrix)·strain
                            // rate. It is kept in SIGD for each point.
                            row = row + (C_DEP[i, j] * Group.dko + cm[i, j] * Group.dkt) * e[j];
                        }
                        SIGD[i, k] = SIGD[i, k] + row;
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        // Negated here, so FD carries the opposite sign from FE.
                        s[i] = -SIGD[i, k] * FAC1;
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        row = 0.0;
                        for (int i = 0; i < 3; i++)
                        { row = row + QB1[i, j, k] * s[i]; }
                        fl[j] = fl[j] + row;
                    }

                }

                LocalToGlobalQuad(fl, FD);
            }
            //0000000000000000000000000000000000000000000000000000000000000000000000
            //0000000000000      STRUCTURAL ANALYSIS PORTION      000000000000000000
            //0000000000000000000000000000000000000000000000000000000000000000000000

            if (AnalysisType == 2 || AnalysisType == 3)
            {
                // The bending part gets the same negation: both moduli are scaled by −(dko + dkt)
                // before the triangle forces are formed from velocities.
                bending = -bending * (Group.dko + Group.dkt);
                onethird = -onethird * (Group.dko + Group.dkt);

                GlobalToLocalPlate1(VEL, vl);

                double[,] m_BDB = new double[PlateNDF, PlateNDF];
                double[] m_ForceLocal = new double[PlateNDF];

                SetBDB1(bending, onethird, m_BDB);
                ComputeLocalForce(ainv1, m_BDB, vl, m_ForceLocal);
                LocalToGlobalPlate1(m_ForceLocal, FD);

                SetBDB2(bending, onethird, m_BDB);

                GlobalToLocalPlate2(VEL, vl);
                ComputeLocalForce(ainv2, m_BDB, vl, m_ForceLocal);
                LocalToGlobalPlate2(m_ForceLocal, FD);
            }

        } // end method Rint 




        /// <summary>
        /// Internal force of triangle 1 (nodes 0, 1, 2). It maps qt to the 9 local values, applies
        /// Ainvᵀ·BDB·Ainv with moduli D and G, and adds the result back into fe.
        /// </summary>
        private void ComputeLocalForce1IntoGlobal(double D, double G, double[] qt, double[] fe)
        {
            double[,] m_BDB = new double[PlateNDF, PlateNDF];
            double[] m_ForceLocal = new double[PlateNDF];

            SetBDB1(D, G, m_BDB);

            double[] qt1 = new double[PlateNDF];
            GlobalToLocalPlate1(qt, qt1);

            ComputeLocalForce(ainv1, m_BDB, qt1, m_ForceLocal);
            LocalToGlobalPlate1(m_ForceLocal, fe);
        }


        /// <summary>
        /// Same as ComputeLocalForce1IntoGlobal for triangle 2 (nodes 0, 2, 3), using ainv2 and
        /// SetBDB2.
        /// </summary>
        private void ComputeLocalForce2IntoGlobal(double D, double G, double[] qt, double[] fe)
        {
            double[,] m_BDB = new double[PlateNDF, PlateNDF];
            double[] m_ForceLocal = new double[PlateNDF];

            SetBDB2(D, G, m_BDB);

            double[] qt1 = new double[PlateNDF];
            GlobalToLocalPlate2(qt, qt1);

            ComputeLocalForce(ainv2, m_BDB, qt1, m_ForceLocal);
            LocalToGlobalPlate2(m_ForceLocal, fe);
        }

        /// <summary>
        /// Computes fLocal = Ainvᵀ·(BDB·(Ainv·qt)). fLocal first holds the intermediate Ainv·qt and
        /// is then overwritten with the result, so only one temporary (temp4) is needed.
        /// </summary>
        private void ComputeLocalForce(double[,] ainv, double[,] bdb, double[] qt, double[] fLocal)
        {
            double[] temp4 = new double[PlateNDF];//temp4 = AInv *  qt1
            CsUtil.Multiply(ainv, qt, PlateNDF, PlateNDF, fLocal);
            // Temp5 = D * Qt1
            CsUtil.Multiply(bdb, fLocal, PlateNDF, PlateNDF, temp4);
            // m_ForceLocal = fLocal = Ainv_T * D * Qt1
            CsUtil.Multiply4aTb(ainv, temp4, PlateNDF, PlateNDF, fLocal);
        }

        /// <summary>
        /// Prints one element's results to CM0.OutFile. The header is printed once per group, since
        /// pHeader is cleared by reference. Then comes an OUT line for the centre point (slot 4)
        /// and, when KTHO is 2, one line per Gauss point. The yield-state column is always printed
        /// as 0.
        /// </summary>
        public void Outs(int kpr, double time, ref bool pHeader)
        {
            // Nothing is printed when kpr or KTHO is 0.
            if (kpr == 0 || KTHO == 0)
                return;
            if (pHeader)
            {
                CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr.ToString() + " (Linear Plate Bending Elements), time = " + time.ToString());
                CM0.OutFile.WriteLine("     ELEM  GAUSS YIELD  -------------------STRESS--------------------   --------------------STRAIN-------------------");
                CM0.OutFile.WriteLine("     NAME  POINT STATE      SIG11       SIG22       SIG12       SIG33       STR11       STR22       STR12       STR33     EFF.SIG");

                pHeader = false;
            }

            // assumes this is executed before the next computation of statcs and therefor the: 
            // data held at each point in the data structures of interest correspond to the gauss-points values for the last time step
            CM0.OutFile.WriteLine(o11(Name) + "  OUT " + o6(0) + o11(ST[0, 4]) + " " + o11(ST[1, 4]) + " "
            + o11(ST[2, 4]) + " " + o11(ST[3, 4]) + " " + o11(STRN[0, 4]) + " "
            + o11(STRN[1, 4]) + " " + o11(STRN[2, 4]) + " " + o11(STRN[3, 4]) + " "
            + o11(EFSIG[4]));

            if (KTHO == 2)
            {
                // print all 4 center gauss points in this element
                for (int j = 0; j < 4; j++)
                {
                    CM0.OutFile.WriteLine(o11(Name) + o6(j + 1) + o6(0) + o11(ST[0, j]) + " " + o11(ST[1, j]) + " " + o11(ST[2, j]) + " " + o11(ST[3, j]) + " "
                        + o11(STRN[0, j]) + " " + o11(STRN[1, j]) + " " + o11(STRN[2, j]) + " " + o11(STRN[3, j]) + " " + o11(EFSIG[j]));
                }
            }
        }

        private static string o11(double v)
        {
            return CsUtil.Out11(v);
        }

        private static string o6(int v)
        {
            return CsUtil.Out6(v);
        }

        /// <summary>
        /// Overload for the element name: it passes width 10 to CsUtil.Out, while the numeric
        /// overload calls CsUtil.Out11.
        /// </summary>
        private static string o11(string v)
        {
            return CsUtil.Out(v, 10);
        }

        /// <summary>
        /// Fills the first NODF() entries of dvele with zeros and does nothing else.
        /// </summary>
        public void Mdse(double[] dvele)
        {
            int ndf = NODF(); // handle variable numbers of degrees of freedom
            CsUtil.Zero(dvele, ndf);

        }

        /// <summary>
        /// Builds the dynamic resisting force FZ from the combination C3·v + C8·a, where C3 = 1 +
        /// C7, with the damping factors dko and dkt. The membrane part follows Rint's damping loop,
        /// but with a positive sign and with acceleration included. The bending part scales G and D
        /// by dko + dkt.
        /// </summary>
        public void Rdyn(
        double[] VEL, double[] ACC, double[] FZ,
        double C7, double C8)
        {
            int ndf = NODF();
            CsUtil.Zero(FZ, ndf);

            double RPIJ;
            double C3 = 1.0 + C7;

            // These locals hide the static cm, e and s fields within this method.
            double[,] cm = new double[4, 4];
            double[] e = new double[4];

            double row;

            double[] s = new double[4];

            if (AnalysisType == 1 || AnalysisType == 3)
            {


                // The local vl, al and fl exist only inside this block. The bending block below
                // uses the static 9-slot vl and al fields instead.
                double[] vl = new double[3 * NODES];
                double[] al = new double[3 * NODES];

                CsUtil.Zero(vl, 3 * NODES);
                CsUtil.Zero(al, 3 * NODES);

                GlobalToLocalQuad(VEL, vl);
                GlobalToLocalQuad(ACC, al);

                double[] fl = new double[3 * NODES];
                CsUtil.Zero(fl, 3 * NODES);

                for (int K = 0; K < 4; K++)
                {
                    // CMAT34 is called at every point, although its result does not depend on the
                    // point.
                    CMAT34(cm);

                    for (int i = 0; i < 3; i++)
                    {
                        row = 0.0;
                        for (int jj = 0; jj < 8; jj++)
                        {
                            // Example: with C7 = 0.1 and C8 = 0.5, each local value contributes
                            // 1.1·v + 0.5·a to the strain.
                            row = row + QB1[i, jj, K] * (C3 * vl[jj] + C8 * al[jj]);
                        }
                        e[i] = row;
                    }

                    RPIJ = FAC[K];
                    for (int i = 0; i < 3; i++)
                    {
                        row = 0.0;
                        for (int j = 0; j < 3; j++)
                        {
                            row = row + (C_DEP[i, j] * Group.dko + cm[i, j] * Group.dkt) * e[j];
                        }
                        s[i] = row * RPIJ;
                    }

                    for (int jj = 0; jj < 8; jj++)
                    {
                        row = 0.0;
                        for (int i = 0; i < 3; i++)
                        {
                            row = row + QB1[i, jj, K] * s[i];
                        }

                        fl[jj] = fl[jj] + row;
                    }
                } // end k loop

                LocalToGlobalQuad(fl, FZ);
            } // end structures analysis


            if (AnalysisType == 2 || AnalysisType == 3)
            {
                // The sum of both damping factors scales G and D. When both are zero, BDB is all
                // zero and FZ gets no bending contribution.
                double GwallQty = (Group.dko + Group.dkt); // GammaWall

                double G = 0.5 * YoungsModulus / (1.0 + PoissonRatio) * GwallQty;
                double D = YoungsModulus * THICK * THICK * THICK / 12.0 / (1.0 - PoissonRatio * PoissonRatio) * GwallQty;



                GlobalToLocalPlate1(VEL, vl);
                GlobalToLocalPlate1(ACC, al);

                {
                    for (int i = 0; i < PlateNDF; i++)
                    {
                        // vl is overwritten in place with C3·v + C8·a before the forces are
                        // formed.
                        vl[i] = C3 * vl[i] + C8 * al[i];
                    }

                    double[,] m_BDB = new double[PlateNDF, PlateNDF];

                    double[] m_ForceLocal = new double[PlateNDF];

                    SetBDB1(D, G, m_BDB);
                    ComputeLocalForce(ainv1, m_BDB, vl, m_ForceLocal);
                    LocalToGlobalPlate1(m_ForceLocal, FZ);

                    SetBDB2(D, G, m_BDB);

                    // Recomputed for triangle 2, because its local values draw on nodes 0, 2 and
                    // 3.
                    GlobalToLocalPlate2(VEL, vl);
                    GlobalToLocalPlate2(ACC, al);

                    for (int i = 0; i < PlateNDF; i++)
                    {
                        vl[i] = C3 * vl[i] + C8 * al[i];
                    }

                    ComputeLocalForce(ainv2, m_BDB, vl, m_ForceLocal);
                    LocalToGlobalPlate2(m_ForceLocal, FZ);
                }
            } // end structures part of this method

        } // end of method


        /// <summary>
        /// Sets up triangle 1 (nodes 0, 1, 2). Coordinates relative to its centroid give the area
        /// and second moments through TRI_INT_CG, and SetBDB combines them with D, G, THICK,
        /// ShearFactor and PoissonRatio. Example: vertices (0,0), (2,0), (2,2) have centroid (4/3,
        /// 2/3), AREA = 2 and X = Y = 4/9.
        /// </summary>
        private void SetBDB1(double D, double G, double[,] BDB)
        {
            double AREA = 0.0;
            double X = 0, Y = 0, XYI = 0;
            double X_0 = (XY[0, 0] + XY[0, 1] + XY[0, 2]) / 3.0;
            double Y_0 = (XY[1, 0] + XY[1, 1] + XY[1, 2]) / 3.0;
            double X1A = XY[0, 0] - X_0;
            double Y1A = XY[1, 0] - Y_0;

            double X2A = XY[0, 1] - X_0;
            double Y2A = XY[1, 1] - Y_0;

            double X3A = XY[0, 2] - X_0;
            double Y3A = XY[1, 2] - Y_0;

            TRI_INT_CG(ref AREA, ref X, ref Y, ref XYI, X1A, Y1A, X2A, Y2A, X3A, Y3A);
            SetBDB(PoissonRatio, D, G, THICK, ShearFactor, AREA, X, Y, BDB);
        }

        /// <summary>
        /// Same as SetBDB1 for triangle 2 (nodes 0, 2, 3). This is the same vertex choice as
        /// SetAINV2 and SetPlate2Matrix, which keeps the three consistent.
        /// </summary>
        private void SetBDB2(double D, double G, double[,] BDB)
        {
            double AREA = 0.0;
            double X = 0, Y = 0, XYI = 0;

            double X_0 = (XY[0, 0] + XY[0, 2] + XY[0, 3]) / 3.0;
            double Y_0 = (XY[1, 0] + XY[1, 2] + XY[1, 3]) / 3.0;

            double X1A = XY[0, 0] - X_0;
            double Y1A = XY[1, 0] - Y_0;

            double X2A = XY[0, 2] - X_0;
            double Y2A = XY[1, 2] - Y_0;

            double X3A = XY[0, 3] - X_0;
            double Y3A = XY[1, 3] - Y_0;

            TRI_INT_CG(ref AREA, ref X, ref Y, ref XYI, X1A, Y1A, X2A, Y2A, X3A, Y3A);
            SetBDB(PoissonRatio, D, G, THICK, ShearFactor, AREA, X, Y, BDB);
        }


        // Time to put the bending stiffness together for the local trigular components for the quad4
        private void SetBDB(double V, double D, double G, double TH, double SH, double AREA, double X, double Y, double[,] BDB)
        {
            // Clears then fills the 9×9 matrix. The off-diagonal entries come in matching pairs
            // ([1,3]/[3,1], [2,6]/[6,2], [5,7]/[7,5], [4,8]/[8,4]), so BDB is symmetric, which
            // ComputeFK's lower-triangle read relies on.
            CsUtil.Zero(BDB, PlateNDF, PlateNDF);

            // BBB = ShearFactor·THICK·G·AREA scales the shear entries; DD = D·AREA scales the
            // bending entries.
            double BBB = SH * TH * G * AREA;

            BDB[1, 1] = BBB;    // S13 AND 3 3
            BDB[1, 3] = BBB;
            BDB[2, 2] = BBB;    // S23 AND 3 3
            BDB[3, 1] = BBB;    // S13 AND 31
            BDB[3, 3] = BBB;
            BDB[6, 6] = BBB;
            // *** BENDING STIFFNESS

            double DD = D * AREA;
            double VD = V * DD;

            BDB[4, 4] = DD;
            BDB[8, 8] = DD;
            // *** TWISTING + SHEARING STIFFNESS

            double T1 = 0.5 * (1.0 - V) * DD;
            // T2 adds a shear term weighted by the second moments. For the triangle traced in
            // SetBDB1, X + Y = 8/9, so T2 = (2/9)·SH·TH·G.
            double T2 = 0.25 * SH * TH * G * (X + Y);

            BDB[5, 5] = T1 + T2;
            BDB[7, 7] = T1 + T2;
                                 // *** BENDING - TWISTING COUPLING TERMS
            BDB[2, 6] = -BBB;
            // The remaining couplings are −T1 + T2 between slots 5 and 7, and −ν·DD between slots
            // 4 and 8.
            BDB[5, 7] = -T1 + T2;
            BDB[6, 2] = -BBB;
            BDB[7, 5] = -T1 + T2;
            BDB[4, 8] = -VD;
            BDB[8, 4] = -VD;
        }

        /// <summary>
        /// Builds the 9×9 matrix A for triangle 1 from centroid-relative vertex coordinates and
        /// inverts it in place, so the array holds A⁻¹ afterwards. The determinant is computed and
        /// then discarded.
        /// </summary>
        private void SetAINV1(double[,] AINV)
        {
            double X_0 = (XY[0, 0] + XY[0, 1] + XY[0, 2]) / 3.0;
            double Y_0 = (XY[1, 0] + XY[1, 1] + XY[1, 2]) / 3.0;

            double X1A = XY[0, 0] - X_0;
            double Y1A = XY[1, 0] - Y_0;

            double X2A = XY[0, 1] - X_0;
            double Y2A = XY[1, 1] - Y_0;

            double X3A = XY[0, 2] - X_0;
            double Y3A = XY[1, 2] - Y_0;

            SetA(X1A, Y1A, X2A, Y2A, X3A, Y3A, AINV);
            double DET = 0;
            MAINV1(AINV, 9, ref DET);
        }


        /// <summary>
        /// Same as SetAINV1 for triangle 2. The vertex order matches SetBDB2 and SetPlate2Matrix.
        /// </summary>
        private void SetAINV2(double[,] AINV)
        {
            double X_0 = (XY[0, 0] + XY[0, 2] + XY[0, 3]) / 3.0;
            double Y_0 = (XY[1, 0] + XY[1, 2] + XY[1, 3]) / 3.0;

            double X1A = XY[0, 0] - X_0;
            double Y1A = XY[1, 0] - Y_0;

            double X2A = XY[0, 2] - X_0;
            double Y2A = XY[1, 2] - Y_0;

            double X3A = XY[0, 3] - X_0;
            double Y3A = XY[1, 3] - Y_0;

            SetA(X1A, Y1A, X2A, Y2A, X3A, Y3A, AINV);
            double DET = 0;
            MAINV1(AINV, 9, ref DET);
        }


        /// <summary>
        /// Row k (k = 0..2) evaluates [1, x, y, 0, −x²/2, −xy/2, 0, xy/2, y²/2] at vertex k. Rows
        /// 3–5 evaluate [0,0,0,1,x,y,0,0,0] and rows 6–8 evaluate [0,…,0,1,x,y]. A therefore maps
        /// the nine coefficients to the nine local values in the order GlobalToLocalPlate1/2
        /// produce them: normal translations, then the row 1 projections, then the row 0
        /// projections.
        /// </summary>
        private void SetA(double X1A, double Y1A, double X2A, double Y2A, double X3A, double Y3A, double[,] AINV)
        {
            AINV[0, 0] = 1.0;
            AINV[0, 1] = X1A;
            AINV[0, 2] = Y1A;
            AINV[0, 3] = 0.0;
            double XYA = 0.5 * X1A * Y1A;
            AINV[0, 4] = -0.5 * X1A * X1A;
            AINV[0, 5] = -XYA;
            AINV[0, 6] = 0.0;
            AINV[0, 7] = XYA;
            AINV[0, 8] = 0.5 * Y1A * Y1A;

            AINV[1, 0] = 1.0;
            AINV[1, 1] = X2A;
            AINV[1, 2] = Y2A;
            AINV[1, 3] = 0.0;
            XYA = 0.5 * X2A * Y2A;
            AINV[1, 4] = -0.5 * X2A * X2A;
            AINV[1, 5] = -XYA;
            AINV[1, 6] = 0.0;
            AINV[1, 7] = XYA;
            AINV[1, 8] = 0.5 * Y2A * Y2A;

            AINV[2, 0] = 1.0;
            AINV[2, 1] = X3A;
            AINV[2, 2] = Y3A;
            AINV[2, 3] = 0.0;
            XYA = 0.5 * X3A * Y3A;
            AINV[2, 4] = -0.5 * X3A * X3A;
            AINV[2, 5] = -XYA;
            AINV[2, 6] = 0.0;
            AINV[2, 7] = XYA;
            AINV[2, 8] = 0.5 * Y3A * Y3A;
            //      
            AINV[3, 0] = 0.0;
            AINV[3, 1] = 0.0;
            AINV[3, 2] = 0.0;
            AINV[3, 3] = 1.0;
            AINV[3, 4] = X1A;
            AINV[3, 5] = Y1A;
            AINV[3, 6] = 0.0;
            AINV[3, 7] = 0.0;
            AINV[3, 8] = 0.0;

            AINV[4, 0] = 0.0;
            AINV[4, 1] = 0.0;
            AINV[4, 2] = 0.0;
            AINV[4, 3] = 1.0;
            AINV[4, 4] = X2A;
            AINV[4, 5] = Y2A;
            AINV[4, 6] = 0.0;
            AINV[4, 7] = 0.0;
            AINV[4, 8] = 0.0;

            AINV[5, 0] = 0.0;
            AINV[5, 1] = 0.0;
            AINV[5, 2] = 0.0;
            AINV[5, 3] = 1.0;
            AINV[5, 4] = X3A;
            AINV[5, 5] = Y3A;
            AINV[5, 6] = 0.0;
            AINV[5, 7] = 0.0;
            AINV[5, 8] = 0.0;

            AINV[6, 0] = 0.0;
            AINV[6, 1] = 0.0;
            AINV[6, 2] = 0.0;
            AINV[6, 3] = 0.0;
            AINV[6, 4] = 0.0;
            AINV[6, 5] = 0.0;
            AINV[6, 6] = 1.0;
            AINV[6, 7] = X1A;
            AINV[6, 8] = Y1A;

            AINV[7, 0] = 0.0;
            AINV[7, 1] = 0.0;
            AINV[7, 2] = 0.0;
            AINV[7, 3] = 0.0;
            AINV[7, 4] = 0.0;
            AINV[7, 5] = 0.0;
            AINV[7, 6] = 1.0;
            AINV[7, 7] = X2A;
            AINV[7, 8] = Y2A;

            AINV[8, 0] = 0.0;
            AINV[8, 1] = 0.0;
            AINV[8, 2] = 0.0;
            AINV[8, 3] = 0.0;
            AINV[8, 4] = 0.0;
            AINV[8, 5] = 0.0;
            AINV[8, 6] = 1.0;
            AINV[8, 7] = X3A;
            AINV[8, 8] = Y3A;
        }

        /// <summary>
        /// Shifts three arbitrary vertices to their centroid and returns the area and second
        /// moments from TRI_INT_CG.
        /// </summary>
        private void TRI_INT(ref double AREA, ref double X, ref double Y, ref double XY,
                             double X1, double Y1, double X2, double Y2, double X3, double Y3)
        {
            double X_0 = (X1 + X2 + X3) / 3.0;
            double Y_0 = (Y1 + Y2 + Y3) / 3.0;

            double X1A = X1 - X_0;
            double Y1A = Y1 - Y_0;

            double X2A = X2 - X_0;
            double Y2A = Y2 - Y_0;

            double X3A = X3 - X_0;
            double Y3A = Y3 - Y_0;

            TRI_INT_CG(ref AREA, ref X, ref Y, ref XY, X1A, Y1A, X2A, Y2A, X3A, Y3A);
        }


        /// <summary>
        /// Expects coordinates already relative to the centroid. X, Y and XY are AREA/12 times the
        /// sums of x², y² and xy. For centroid-based coordinates these equal the integrals of x²,
        /// y² and xy over the triangle.
        /// </summary>
        private void TRI_INT_CG(ref double AREA, ref double X, ref double Y, ref double XY,
                                double X1A, double Y1A, double X2A, double Y2A, double X3A, double Y3A)

        {
            AREA = 0.5 * (X2A * Y3A + X3A * Y1A + X1A * Y2A - X1A * Y3A - X2A * Y1A - X3A * Y2A);
            // Taking the absolute value makes clockwise and counter-clockwise vertex orders give
            // the same area.
            AREA = Math.Abs(AREA);
            double AREA12 = AREA / 12.0;
            X = AREA12 * (X1A * X1A + X2A * X2A + X3A * X3A);
            Y = AREA12 * (Y1A * Y1A + Y2A * Y2A + Y3A * Y3A);
            XY = AREA12 * (X1A * Y1A + X2A * Y2A + X3A * Y3A);
        }


        /// <summary>
        /// Inverts the N1 × N1 matrix A in place by Gauss–Jordan elimination, pivoting on the
        /// largest absolute entry in each column, and returns the determinant in DET. Row swaps are
        /// recorded in IPIV and undone at the end as column swaps in reverse order. Example: A =
        /// [[0,2],[1,0]] swaps rows, gives DET = −2 and ends as [[0,1],[0.5,0]], which is its
        /// inverse.
        /// </summary>
        private void MAINV1(double[,] A, int N1, ref double DET)
        {

            int[] IPIV = new int[N1];

            int IPIVOT = 0;

            DET = 1.0;

            double T = 0;
            int NW = N1;

            double AM = 0;

            for (int K = 0; K < NW; K++)
            {
                AM = 0.0;

                IPIVOT = 0;
                for (int L = K; L < NW; L++)
                {
                    T = Math.Abs(A[L, K]);
                    if (AM < T)
                    {
                        AM = T;
                        IPIVOT = L;
                    }
                }
                AM = A[IPIVOT, K];
                IPIV[K] = IPIVOT;

                if (IPIVOT != K)
                {
                    for (int L = 0; L < NW; L++)
                    {
                        T = A[IPIVOT, L];
                        A[IPIVOT, L] = A[K, L];
                        A[K, L] = T;
                    }

                    // Each row swap flips the determinant's sign; DET is then multiplied by the
                    // pivot value itself.
                    DET = -DET;
                }

                DET = DET * AM;

                // Setting the pivot to 1 before dividing the row leaves 1/AM in that slot, the
                // inverse's entry, so no second matrix is needed.
                A[K, K] = 1.0;

                for (int L = 0; L < NW; L++)
                {
                    A[K, L] = A[K, L] / AM;
                }

                for (int M = 0; M < NW; M++)
                {
                    if (M != K)
                    {
                        // A[M,K] is zeroed first, so the update below leaves −T/AM there, which is
                        // again the inverse's entry.
                        T = A[M, K];
                        A[M, K] = 0.0;
                        for (int L = 0; L < NW; L++)
                        {
                            A[M, L] = A[M, L] - A[K, L] * T;
                        }
                    }
                }
            }

            IPIVOT = 0;
            // L runs from NW − 2 down to 0. The last column needs no undo, since its pivot search
            // looks at a single row.
            for (int K = 0; K < NW - 1; K++)
            {
                int L = NW - K - 2;
                IPIVOT = IPIV[L];
                if (IPIVOT != L)
                {
                    for (int M = 0; M < NW; M++)
                    {
                        T = A[M, IPIVOT];
                        A[M, IPIVOT] = A[M, L];
                        A[M, L] = T;
                    }
                }
            }
        }

    } // end class
} // end namespace
