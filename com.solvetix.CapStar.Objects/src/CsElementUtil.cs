using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    /// <summary>
    /// This class contains utility functions used by various CapStar elements.
    /// </summary>
    public class CsElementUtil
    {

        /// <summary>
        /// Gauss-Legendre abscissae for 1 to 4 points, one rule per column. Column n-1 holds the
        /// n-point rule in its first n rows and the unused rows stay zero. For example, column 1 is
        /// +/-0.5773502692, the two-point rule.
        /// </summary>
        public static double[,] GRS = { { 0, 0.5773502692, 0.7745966692, 0.8611363116 }, { 0, (-0.5773502692), 0, 0.3399810436 }, { 0, 0, (-0.7745966692), (-0.3399810436) }, { 0, 0, 0, (-0.8611363116) } };
        /// <summary>
        /// Weights matching GRS column by column, so the weights in each column sum to 2, the
        /// length of the interval [-1, 1]. For example, column 2 gives 0.5556 + 0.8889 + 0.5556 =
        /// 2.
        /// </summary>
        public static double[,] GWT = { { 2, 1, 0.5555555556, 0.3478548451 }, { 0, 1, 0.8888888888, 0.6521451549 }, { 0, 0, 0.5555555556, 0.6521451549 }, { 0, 0, 0, 0.3478548451 } };

        public CsElementUtil()
        {
        }

        /// <summary>
        /// Scales the per-unit coefficient tables in CmD3WAVE into force coefficients for a
        /// circular section of diameter WDC and water mass density WMASS. The drag and lift tables
        /// always have 12 entries.
        /// </summary>
        public static void D3WT07(double WDC, double WMASS)
        {
            // Half the diameter times the density, the same rho*d/2 factor used for CmWAVE.CDT.
            double XC = 0.5 * WDC * WMASS;
            // 0.7853981633974483 is pi/4, so this gives rho*pi*d^2/4*CM, the displaced mass per
            // unit length times the inertia coefficient.
            CmD3WAVE.CMT3D = 0.7853981633974483 * WDC * WDC * WMASS * CmD3WAVE.CM3D;

            for (int I = 0; I < 12; I++)
            {
                CmD3WAVE.CDT3D[I] = XC * CmD3WAVE.CD3D[I];
                CmD3WAVE.CLT3D[I] = XC * CmD3WAVE.CL3D[I];
            }
        }


        /// <summary>
        /// Converts a distributed load sampled at ND equally spaced points into end reactions and
        /// fixed-end moments for one element. Loads are read from F in pairs of transverse
        /// components, with a stride of 2 per point. Results go into RF, 12 entries per element. ND
        /// must be at least 2, because FF = ND-1 is a divisor.
        /// </summary>
        public static void FIXMOM(double[] F, double XL, double[] RF, int ND)
        {
            double[] COEF = new double[ND];
           
            // Only one element is processed, so the outer loop runs once and I1 stays 0 while RF
            // is written.
            int fe = 1;
            int tr = ND - 1;
            double FF = tr;
            double e2 = FF * FF;
            double e3 = FF * e2;
            double e4 = FF * e3;
            double e5 = 3.0 * FF + 1.0;
            double XL2 = XL * XL;
            int fexp = fe * 2;
            int ndp1 = ND + 1;
            int I1;

            // Interior weights for the moment integral, normalised by (ND-1)^4. The end weights
            // are set after this loop because they use a different formula.
            for (int I = 1; I < tr; I++)
            {
                double EI = I + 1;       //# edited for 0-based indexing
                double DD = FF - EI;
                double CC = EI - 2.0;   //# edited for 0-based indexing
                double BB = FF - CC;
                COEF[I] = ((EI * DD * DD + CC * BB * BB) * 0.5 + (DD * (3.0 * EI - FF) - BB * (3.0 * CC - FF)) * 5.0 / 24.0) / e4;
            }

            COEF[0] = (10.0 * (e2 - FF) + 3.0) / (60.0 * e4);       //# edited for 0-based indexing
            COEF[ND - 1] = (5.0 * FF - 3.0) / (60.0 * e4);          //# edited for 0-based indexing

            I1 = 0;

            for (int IE = 1; IE <= fe; IE++)
            {
                // With fe = 1 this makes IJ start at -1. Adding fexp gives the first sample index
                // 0 in the F reads below.
                int IJ = 2 * IE - fexp - 1;
                double TEMP;

                // L = 1 and 2 handle the two transverse components stored side by side in F.
                for (int L = 1; L <= 2; L++)
                {
                    double z = F[fexp + IJ - 1];
                    double w = F[fexp * ND + IJ - 1];
                    // Starting values subtract half of the first and last samples. This turns the
                    // plain sum over J into the trapezoid rule, where the end points carry half
                    // weight.
                    double y = -0.5 * (z + w);
                    double x = (z - e5 * w) / 6.0;
                    double t = 0.0;
                    double t2 = 0.0;
                    int I = IJ + fexp;

                    for (int J = 1; J <= ND; J++)
                    {
                        double v = F[I - 1];
                        y = y + v;
                        x = x + (J - 1) * v;
                        t = t + COEF[J - 1] * v;
                        // COEF is applied in reverse order here, giving the mirror-image moment at
                        // the other end.
                        t2 = t2 + COEF[ndp1 - J - 1] * v;
                        I = I + fexp;
                    }

                    double zw = t - t2 - x / e2;
                    double xy = -y / FF - zw;
                    int LL = I1 + L;
                    // Layout per element: slots 1-3 are forces at node I, 4-6 are moments at node
                    // I, 7-9 are forces at node J and 10-12 are moments at node J. LL = 1 or 2
                    // picks the local y or z component.
                    RF[LL + 9] = t2 * XL2;
                    RF[LL + 3] = t * XL2;
                    RF[LL + 6] = zw * XL;
                    RF[LL + 0] = xy * XL;
                    IJ = IJ + 1;
                }

                // Swap with a sign change: a load along local y produces a moment about local z,
                // and a load along z produces a moment about -y. Without this the moments would
                // land on the wrong axes.
                TEMP = RF[I1 + 4];
                RF[I1 + 4] = RF[I1 + 5];
                RF[I1 + 5] = -TEMP;
                TEMP = RF[I1 + 11];
                RF[I1 + 11] = RF[I1 + 10];
                RF[I1 + 10] = -TEMP;

                // Axial slots are cleared here. FIXAXL fills RF[0] and RF[6] separately
                // afterwards, so this must run before it.
                RF[I1 + 0] = 0;
                RF[I1 + 3] = 0;
                RF[I1 + 6] = 0;
                RF[I1 + 9] = 0;
                I1 = I1 + 12;
            }
        }



        /// <summary>
        /// Lumps a segment-wise load (3 global components at NDIV+1 points, stride 3) into the
        /// force at the start node, WFL[0..2], and the first moment about it, WFL[3..5]. NDIV must
        /// be positive.
        /// </summary>
        public static void ADDFOR(double[] F, double DL, double[] WFL, int NDIV)
        {
            double DLDIV = DL / NDIV;
            double DLDIV2 = DLDIV / NDIV;
            int NDIV3 = 3 * NDIV;
            double[] ASUM1 = new double[3];
            double[] ASUM2 = new double[3];

            for (int I = 0; I < 3; I++)
            {
                ASUM1[I] = 0.0;
                ASUM2[I] = 0.0;
                // End-point terms of the trapezoid moment sum. The last point sits at NDIV
                // segments and gets half weight, with a 1/6 correction for the linear variation
                // inside each segment.
                WFL[I + 3] = F[I] / 6.0 + (NDIV / 2.0 - 0.16666666666666666) * F[NDIV3 + I];
                WFL[I] = (F[I] + F[NDIV3 + I]) / 2.0;
            }

            if (NDIV > 1)
            {
                // Interior points, from index 1 to NDIV-1, contribute full weight. S is the
                // point's distance from the start in segment units.
                for (int I = 2; I <= NDIV; I++)
                {
                    int K = 3 * (I - 1);
                    double S = I - 1;

                    for (int J = 0; J < 3; J++)
                    {
                        int KJ = K + J;
                        ASUM1[J] = ASUM1[J] + F[KJ] * S;
                        ASUM2[J] = ASUM2[J] + F[KJ];
                    }
                }
            }

            for (int I = 0; I < 3; I++)
            {
                // The moment is computed first because the force line below subtracts it. Swapping
                // these two lines would change the result.
                WFL[I + 3] = -1.0 * (WFL[I + 3] + ASUM1[I]) * DLDIV2;
                WFL[I] = -1.0 * (WFL[I] + ASUM2[I]) * DLDIV - WFL[I + 3];
            }
        }

        /// <summary>
        /// Trapezoid integral of the axial load over ND points spaced XL/(ND-1), split equally
        /// between the two ends. For example, with ND=3, XL=2 and F all 1, SUM = 0.5+1+0.5 = 2, so
        /// RF[0] = RF[6] = -1.
        /// </summary>
        public static void FIXAXL(double[] F, double XL, double[] RF, int ND)
        {
            double SUM;

            int NDM1 = ND - 1;    //# added for 0 base indexing edit
            double DLDIV = XL / NDM1;
            SUM = 0.0;

            for (int J = 0; J < ND; J++)
            {
                double DLX = DLDIV;                    //# .. Ends are half width segments
                if (J == 0 || J == ND - 1)      //# added for 0 base indexing edit
                {
                    DLX = DLDIV / 2.0;
                }
                SUM = SUM + DLX * F[J];
            }

            RF[0] = -(SUM / 2.0);
            RF[6] = RF[0];
        }

        /// <summary>
        /// Same axial trapezoid split as FIXAXL, but applied per global component with stride 3. It
        /// adds to WFL rather than overwriting it, so it must run after ADDFOR.
        /// </summary>
        public static void ADDAXL(double[] F, double DL, double[] WFL, int NDIV)
        {
            double DLDIV = DL / NDIV;
            int ND = NDIV + 1;

            for (int I = 0; I < 3; I++)
            {
                double SUM = 0.0;

                for (int J = 0; J < ND; J++)
                {
                    double DLX = DLDIV;

                    if (J == 0 || J == ND - 1)
                        DLX = DLDIV / 2;

                    int KK = J * 3 + I;
                    SUM = SUM + DLX * F[KK];
                }

                WFL[I] = -SUM / 2.0 + WFL[I];
                WFL[I + 3] = -SUM / 2.0 + WFL[I + 3];
            }
        }


        /// <summary>
        /// Steady current drag and skin friction on one element. The element is split into NDIV
        /// segments and loads are sampled at NDIV+1 points. Results go into CFL, which is always
        /// cleared first. IWAVE selects the sampling layout: 1 is local with 2 components and
        /// fixed-end moments, and 2 is global with 3 components and lumped loads.
        /// </summary>
        public static void wcurnt(double[] CFL, int NDIV, CsWaveForceCoeff wf, double[,] XYZI, double DL, double[] QT, int NDOF, int IWAVE, double[,] T)
        {
            int RTT;
            double[] DDL, QQL;
            CsUtil.Zero(CFL, NDOF);
            int NDOFH = NDOF/2;
            double[,] XYZ0 = new double[3, 2];
            CsUtil.CopyTo(XYZ0, XYZI, 3, 2);

            // Only current mode 2 uses the displaced node positions. Otherwise the geometry stays
            // at the input coordinates.
            if (CmWAT.KGCRNT == 2)
            {
                if (QT != null)
                {
                    for (int I = 0; I < 3; I++)
                    {
                        XYZ0[I, 0] = XYZ0[I, 0] + QT[I];
                        XYZ0[I, 1] = XYZ0[I, 1] + QT[I + NDOFH];
                    }
                }
            }
            double zlimbw = CmWAT.WLEV;
            double z1 = XYZ0[2, 0];
            double z2 = XYZ0[2, 1];

            // The element is skipped only when both ends are above the water level. A partly wet
            // element is handled point by point below.
            if (z1 > zlimbw && z2 > zlimbw)
                return;    //  dry element

            CmWAVE.CDT = 0.5 * wf.WDIAM * CmWAT.WMAS * wf.CD;  // =rho*cd*d/2
            double SF2 = 0.5 * Math.PI * wf.WDIAM * CmWAT.WMAS * wf.CDS;  // =rho*csd*pi*d/2
            D3WT07(wf.WDIAM, CmWAT.WMAS);
            // NDIV+1 sample points, and the buffers hold 3 values per point.
            int NDIP23 = NDIV + 1;
            int NDIP23T3 = 3 * NDIP23 - 1;
            DDL = new double[NDIP23T3 + 1];
            double[] ALM = new double[3];
            double[] BL2 = new double[3];

            for (int I = 0; I < 3; I++)
            {
                ALM[I] = XYZ0[I, 1] - XYZ0[I, 0];  //#Edited for 0 indexing
                // Unit direction along the element, assuming DL equals the end-to-end length.
                BL2[I] = ALM[I] / DL;              //#Edited for 0 indexing
                ALM[I] = ALM[I] / NDIV;
            }

            QQL = new double[NDIP23T3 + 1];
            double[] XYZ1 = new double[3];

            #region  DO 190
            for (int II = 1; II <= NDIP23; II++)
            {
                for (int I = 0; I < 3; I++)
                {
                    XYZ1[I] = XYZ0[I, 0] + (II - 1.0) * ALM[I];  //#Edited for 0 indexing
                }

                double za = XYZ1[2];

                // Points above the water level leave their DDL and QQL entries at zero, so only
                // the wet part carries load.
                if (za <= zlimbw) //# edited all of the loop internals for 0-base indexing
                {
                    // Depth below the water level, used to look up the current profile.
                    double zz = System.Math.Abs(za - zlimbw);
                    int NCP = CM0.StaticCurrentProfile.Count;
                    Double5D double2d = (Double5D)CM0.StaticCurrentProfile[0];
                    Double5D double1d = double2d;
                    bool found = false;

                    // Looks for the first profile row deeper than zz, with double1d as the row
                    // above it. If zz is below the last row, found stays false and this point gets
                    // no current load.
                    for (int I = 1; I < NCP; I++)
                    {
                        double2d = (Double5D)CM0.StaticCurrentProfile[I];

                        if (zz <= double2d.Data[0])
                        {
                            found = true;
                            break;
                        }
                        double1d = double2d;
                    }

                    double[] restr = new double[3];

                    if (found)
                    {
                        double ZSRED = 0.0;
                        // Guards against two rows at the same depth, which would give a division
                        // by zero. In that case the upper row's value is used.
                        if (double2d.Data[0] != double1d.Data[0])
                            ZSRED = (zz - double1d.Data[0]) / (double2d.Data[0] - double1d.Data[0]);

                        for (int J = 0; J < 3; J++)
                        {
                            int JJ = J + 1;
                            // Data[1..3] are direction components and Data[4] scales them. For
                            // example, a direction (1,0,0) with scale 0.5 gives 0.5 in x.
                            double V1 = double1d.Data[JJ] * double1d.Data[4];
                            double V2 = double2d.Data[JJ] * double2d.Data[4];
                            restr[J] = V1 + (V2 - V1) * ZSRED;
                        }

                        int ISTO;
                        if (IWAVE == 2)
                        {
                            ISTO = (II - 1) * 3;
                            RTT = ISTO;
                        }
                        else
                        {
                            ISTO = (II - 1) * 2;
                            RTT = II - 1;
                        }

                        double[] VECTT = new double[3];
                        CsUtil.CopyTo(VECTT, restr, 3);

                        double[] VTAN=new double[4];
                        // The double cross product (BL2 x v) x BL2 removes the axial part and
                        // keeps the velocity normal to the member. VTAN has a fourth slot, which
                        // the calls below read as the normal speed.
                        CsUtil.crosa(BL2, restr, VTAN);
                        CsUtil.crosa(VTAN, BL2, VTAN);
                        CsUtil.CopyTo(restr, VTAN, 3);

                        // Local layout: rows 1 and 2 of T rotate the normal velocity into the
                        // element's transverse axes.
                        if (IWAVE == 1)
                        {
                            for (int I = 1; I < 3; I++)
                            {
                                double SUMAA = 0.0;

                                for (int J = 0; J < 3; J++)
                                {
                                    SUMAA = SUMAA + T[I, J] * restr[J];
                                }
                                VTAN[I] = SUMAA;
                            }

                            if (CmD3WAVE.IETYPE != 7)
                            {
                                for (int I = 1; I < 3; I++)
                                {
                                    int II1 = ISTO + I - 1;
                                    // Quadratic drag, CDT * v_i * |v|, stored 2 per point to match
                                    // FIXMOM's stride.
                                    DDL[II1] = CmWAVE.CDT * VTAN[I] * VTAN[3];
                                }
                            }
                            else
                            {
                                // ISTO-1 is -1 at the first point. This layout depends on the
                                // local storage used by D3WC07.
                                int II1 = ISTO -1;//#edited for .NET range

                                DDL[II1 + 1] = 0.0;
                                DDL[II1 + 2] = 0.0;

                                double DD23 = System.Math.Sqrt(VTAN[1] * VTAN[1] + VTAN[2] * VTAN[2]); 
                                if (DD23 > 0)
                                {
                                    // D3WC07 works on a 3-value array, whose slots 1 and 2 are then
                                    // written into DDL.
                                    double[] DDLx = new double[3];
                                    CmD3WAVE.D3WC07(DDLx, VTAN, DD23, VTAN[3]);
                                    DDL[II1 + 1] = DDLx[1];
                                    DDL[II1 + 2] = DDLx[2];
                                }
                            }
                        }
                        else
                        {
                            if (CmD3WAVE.IETYPE != 7)
                            {
                                for (int I = 0; I < 3; I++)  //#Edited for .NET range. Also removed symbolic ISTO
                                {
                                    DDL[I + ISTO] = CmWAVE.CDT * restr[I] * VTAN[3];
                                }      
                            }
                            else
                            {
                                DDL[ISTO] = 0.0;
                                DDL[ISTO+1] = 0.0;
                                DDL[ISTO+2] = 0.0;

                                double DD23 = System.Math.Sqrt(VTAN[1] * VTAN[1] + VTAN[2] * VTAN[2]);
                                if (DD23 > 0)
                                {
                                    double[] DDLx = CsUtil.NewDoubleArray(DDL, ISTO, 3);
                                    CmD3WAVE.D3WC07(DDLx, VTAN, DD23, VTAN[3]);
                                    CsUtil.SetDataToDoubleArray(DDL, ISTO, DDLx);
                                }
                            }
                        }

                        // Skin friction acts on the tangential flow, using the untouched current
                        // copy VECTT rather than the normal part.
                        if (SF2 != 0)
                        {
                            for (int I = 0; I < 3; I++)
                            {
                                double SUMAA = 0.0;

                                for (int J = 0; J < 3; J++)
                                {
                                    SUMAA = SUMAA + T[I, J] * VECTT[J];
                                }
                                VTAN[I] = SUMAA;
                            }

                            // Signed quadratic, v*|v|, so the friction follows the flow direction.
                            QQL[RTT] = SF2 * VTAN[0] * System.Math.Abs(VTAN[0]);

                            // In global mode the local axial force is rotated back with T
                            // transposed into 3 global components.
                            if (IWAVE == 2)
                            {
                                VTAN[0] = QQL[RTT];
                                VTAN[1] = 0;
                                VTAN[2] = 0;

                                for (int I = 0; I < 3; I++)
                                {
                                    double SUMAA = 0.0;

                                    for (int J = 0; J < 3; J++)
                                    {
                                        SUMAA = SUMAA + T[J, I] * VTAN[J];
                                    }
                                    QQL[RTT + I] = SUMAA;
                                }
                            }
                        }
                    } //# profile interval found
                } //# ZA 
            } //# DO 190
            #endregion


            // Local mode uses fixed-end moments, and global mode uses lumped force and moment at
            // the start node.
            if (IWAVE == 1)
            {
                FIXMOM(DDL, DL, CFL, NDIP23);
            }

            if (IWAVE == 2)
            {
                ADDFOR(DDL, DL, CFL, NDIV);
            }

            if (SF2 != 0)
            {
                if (IWAVE == 1)
                {
                    FIXAXL(QQL, DL, CFL, NDIP23);
                }

                if (IWAVE == 2)
                {
                    ADDAXL(QQL, DL, CFL, NDIV);
                }
            }

            // Linear ramp, s = TIME/RTIME. For example, at TIME = 0.25*RTIME the loads are
            // scaled by 0.25.
            if (CmRAMP.RTIME > 0 && CM0.TIME < CmRAMP.RTIME)
            {
                double s = CM0.TIME / CmRAMP.RTIME;
                VectorUtil.MultipleInto(CFL, s);
            }
        }


        /// <summary>
        /// Builds a direction cosine matrix from three nodes. Row 0 points from node3J toward
        /// node1N, row 2 is the normal of the plane through the three nodes, and row 1 completes a
        /// right-handed set. The nodes must not be collinear, or len is zero.
        /// </summary>
        public static void SetDCOS3Nodes(double[,] DCS, Double3D node1N, Double3D node2I, Double3D node3J)
        {
            //  Based on nodes where Z is normal
            // 1  Edit Oct-15-2002 Sign of DCS3(1,2) and (1,3) was reversed
            //           Used original Plotwind code here as reference.
            // 2 Changed to dot/cross products

            Double3D v1 = node1N - node2I;
            // Both vectors are normalised, so the cross product length depends only on the angle
            // between them.
            v1.NormalizeItSelf();

            Double3D v2 = node1N - node3J;
            v2.NormalizeItSelf();

            DCS[0,0] = v2.X;
            DCS[0,1] = v2.Y;
            DCS[0,2] = v2.Z;   // change 1

            double cx = v1.Y * v2.Z - v1.Z * v2.Y;
            double cy = v1.Z * v2.X - v1.X * v2.Z;
            double cz = v1.X * v2.Y - v1.Y * v2.X;

            double len = System.Math.Sqrt(cx * cx + cy * cy + cz * cz);

            DCS[2, 0] = cx/len;
            DCS[2, 1] = cy / len;
            DCS[2, 2] = cz / len;

            // Row 1 = row 2 x row 0. Row 0 lies in the plane and row 2 is normal to it, so row 1
            // is also unit length.
            DCS[1, 0] = DCS[2, 1] * DCS[0, 2] - DCS[2, 2] * DCS[0, 1];
            DCS[1, 1] = DCS[2, 2] * DCS[0, 0] - DCS[2, 0] * DCS[0, 2];
            DCS[1, 2] = DCS[2, 0] * DCS[0, 1] - DCS[2, 1] * DCS[0, 0];
        }


        /// <summary>
        /// This function is used by Rigidbuoy element. It is intended to give the sense of rotation to the buoy as a function of the wave surface. 
        /// </summary>
        /// <param name="DCS"></param>
        /// <param name="PN"></param>
        /// <param name="PCTR"></param>
        /// <param name="VOB"></param>
        /// <param name="RADIUS"></param>
        /// <param name="THETA"></param>
        /// <param name="VECN0"></param>
        public static void update05(double[,] DCS, Double3D PN, Double3D PCTR, ref double VOB, double RADIUS, double THETA, Double3D VECN0)
        {
            // Re-aims the body's z axis from PN toward PCTR, keeping x as close as possible to the
            // old x axis. VOB returns the distance beyond RADIUS, or 0 when the tilt is not
            // applied.
            Double3D NEWZ = PCTR - PN;
            double VNEWZ;
            Double3D NEWY = new Double3D();
            Double3D NEWX = new Double3D();

            VNEWZ = NEWZ.Magnitude();

            VOB = VNEWZ - RADIUS;

            // When the point is within RADIUS the orientation is left unchanged and VOB is 0.
            if (VOB <= 0)
            {
                VOB = 0;
                return;
            }

            // Only reached if RADIUS is negative. In that case the old z axis is kept, which
            // avoids dividing by zero.
            if (VNEWZ <= 0)
            {
                NEWZ.X = DCS[2, 0];   //#Edited for 0 indexing
                NEWZ.Y = DCS[2, 1];   //#Edited for 0 indexing
                NEWZ.Z = DCS[2, 2];   //#Edited for 0 indexing
            }
            else
            {
                NEWZ = NEWZ / VNEWZ;
            }

            NEWX.X = DCS[0, 0];       //#Edited for 0 indexing
            NEWX.Y = DCS[0, 1];       //#Edited for 0 indexing
            NEWX.Z = DCS[0, 2];       //#Edited for 0 indexing
            NEWY.X = DCS[1, 0];       //#Edited for 0 indexing
            NEWY.Y = DCS[1, 1];       //#Edited for 0 indexing
            NEWY.Z = DCS[1, 2];       //#Edited for 0 indexing

            // Acos returns a value in [0, pi], so the lower bound test always holds. Only THETA
            // limits the tilt.
            double ANG = System.Math.Acos(VECN0.DotProduct(NEWZ));

            if (ANG >= 0 && ANG <= THETA)
            {
                // Re-orthogonalise: y = z x oldx, then x = y x z. This gives a right-handed frame
                // with the new z. The code assumes the new z is not parallel to the old x.
                NEWY = NEWZ.CrossProduct(NEWX);
                NEWY = NEWY / NEWY.Magnitude();
                NEWX = NEWY.CrossProduct(NEWZ);
                DCS[0, 0] = NEWX.X;
                DCS[1, 0] = NEWY.X;
                DCS[2, 0] = NEWZ.X;//#Edited for 0 indexing
                DCS[0, 1] = NEWX.Y;
                DCS[1, 1] = NEWY.Y;
                DCS[2, 1] = NEWZ.Y;//#Edited for 0 indexing
                DCS[0, 2] = NEWX.Z;
                DCS[1, 2] = NEWY.Z;
                DCS[2, 2] = NEWZ.Z;//#Edited for 0 indexing
            }
            else
            {
                VOB = 0.0;
            }
        }




        /// <summary>
        /// Wave and current loads on one element for the active wave type. The result in WFL is
        /// always cleared first. The node positions used depend on the displacements QT when IRDQ
        /// is set, while XYZ0 stays at the input positions.
        /// </summary>
        public static void wforce(double[] WFL, double TIME, int NDIV, CsWaveForceCoeff wf, double WDC, double[,] XYZ, double DL, double[] QT, double[] VEL, double[] ACC, int NDOF, int IWAVE, double[,] T)
        {
            double CUWA, CUWB, H;
            int ICATOR;
            double[,] XYELM;

            // XYZ(JJ,II) JJ is 1 for coordinates of end nodes
            //         II = 1 for Node I, II = 2 Node J
            CsUtil.Zero(WFL);

            // The Gauss tables are copied in every call, before the early returns, so CsWGAUSS
            // always holds the standard rules.
            CsUtil.CopyTo(CsWGAUSS.GRSS, GRS, 4, 4);
            CsUtil.CopyTo(CsWGAUSS.GWTT, GWT, 4, 4);

            // With no diameter there is no load, so WFL stays zero.
            if (WDC <= 0) /* then   %There is no Buoyancy on member, therefore no wave forces */
                return;


            int NDOFH = NDOF / 2;
            double[] XYZSTC1 = new double[3];
            double[] XYZSTC2 = new double[3];

            for (int I = 0; I < 3; I++)
            {
                XYZSTC1[I] = XYZ[I, 0];
                XYZSTC2[I] = XYZ[I, 1];
            }

            if (CmWAVE.IRDQ != 0)
            {
                for (int I = 0; I < 3; I++)
                {
                    XYZSTC1[I] = XYZSTC1[I] + QT[I];
                    XYZSTC2[I] = XYZSTC2[I] + QT[I + NDOFH];
                }
            }

            double[,] XYZ0 = new double[3, 2];
            CsUtil.CopyTo(XYZ0, XYZ, 3, 2);

            CUWA = CmWAVE.CUWA;      // Final change 1/28/2007 to remove regional z-limit capability
            CUWB = CmWAVE.CUWB;
            // The upper wave cut limit is capped at the grid's cut level.
            if ((CUWB - CmGRID.CUTLEV > 0.0))   // This case would give an upper limit when the water surf
            {
                CUWB = CmGRID.CUTLEV;           // elevation is higher than the defined upper limit for wave calc
            }

            ICATOR = 1;

            CmWAVE.OVRCHK(XYZSTC1, XYZSTC2, CUWA, CUWB, ref ICATOR);

            // OVRCHK sets ICATOR to 1 when the whole element lies above the cut range.
            if (ICATOR == 1)   // Entire element above the cut-off elevation & no hydrodynamic force is calculated
                return;

            double[] WRKL1 = new double[3];
            double[] WRKL2 = new double[3];
            double[] WRKVL1 = new double[3];
            double[] WRKVL2 = new double[3];
            double[] BL2 = new double[3];
            double[] VELM1 = new double[3];
            double[] VELM2 = new double[3];
            double[] ACCM = new double[3];
            double tf = CmWAT.WMAS;       // weight of water, unit   6/5/2011 makes presumption weight density is used
            CmWAVE.CDT = 0.5 * WDC * tf * wf.CD;
            CmWAVE.CMT = Math.PI/4.0 * wf.CM * WDC * WDC * tf;    // CM// * rho *d*d* pi/4
            CmWAVE2.CKMT = Math.PI/4.0 * wf.CKM * WDC * WDC * tf;
            CmWAVE2.CDSKIN = Math.PI/2.0 * WDC * tf * wf.CDS;

            D3WT07(WDC, tf);    // We're assuming the same WDC & WMAS as before.

            for (int I = 0; I < 3; I++)
            {
                BL2[I] = (XYZSTC2[I] - XYZSTC1[I]) / DL;
            }

            // At TIME 0 the relative velocity and added mass terms are left at zero.
            if (TIME != 0)
            {
                for (int I = 0; I < 3; I++)
                {
                    VELM2[I] = VEL[I + NDOFH] - VEL[I];
                }

                if (CmWAVE.IADMAS != 0)
                {
                    double XNDIV = NDIV;

                    for (int I = 0; I < 3; I++)
                    {
                        // Per-segment steps for the displaced element (WRKL) and the input element
                        // (WRKVL), plus unit directions. These are passed on for added mass
                        // interpolation.
                        WRKL2[I] = XYZSTC2[I] - XYZSTC1[I];
                        WRKL1[I] = WRKL2[I] / DL;
                        WRKL2[I] = WRKL2[I] / XNDIV;
                        WRKVL2[I] = XYZ0[I, 1] - XYZ0[I, 0];
                        WRKVL1[I] = WRKVL2[I] / DL;
                        WRKVL2[I] = WRKVL2[I] / XNDIV;
                    }

                    for (int I = 0; I < 3; I++)
                    {
                        ACCM[I] = (ACC[I + NDOFH] - ACC[I]) / XNDIV;
                        VELM1[I] = (VEL[I + NDOFH] - VEL[I]) / XNDIV;
                    }
                }
            }

            XYELM = new double[3, 2];

            for (int I = 0; I < 3; I++)
            {
                XYELM[I, 0] = XYZSTC1[I];
                XYELM[I, 1] = XYZSTC2[I];
            }

            for (int I = 0; I < 3; I++)
            {
                WFL[I] = 0.0;
                WFL[I + 3] = 0.0;
            }

            #region Now distribute the nodal values along the member
            if (CmWAVE.IWTY == 3)       //% Current @CURRNT
            {
                CURNT(XYZSTC1, XYZSTC2, BL2, T, VEL, VELM2, TIME, DL, IWAVE, CmGRID.CUTLEV, WFL, XYZ0, ACCM, VELM1, WRKL1, WRKVL1, WRKL2, WRKVL2, NDOF, ACC);
            }
            else if (CmWAVE.IWTY == 1)  //% @AIRY
            {
                Airy.AIRY(XYELM, BL2, T, VEL, VELM2, TIME, DL, IWAVE, CmGRID.CUTLEV, WFL, XYZ0, ACCM, VELM1, WRKL1, WRKVL1, WRKL2, WRKVL2, NDOF, ACC);

            }
            else if (CmWAVE.IWTY == 5)                 //% Stream function
                CmSTREAM.SFKIN(XYELM, BL2, T, VEL, VELM2, TIME, DL, IWAVE, CmGRID.CUTLEV, WFL, XYZ0, ACCM, VELM1, WRKL1, WRKVL1, WRKL2, WRKVL2, NDOF, ACC);
            #endregion

            #region  Apply ramping function when RAMP time is defined
            // All twelve end loads, forces and moments at both nodes, are ramped.
            if (CmRAMP.NORAMP > 0)
            {
                H = CmRAMP.GetSF(TIME);

                if (H != 1.0)
                {
                    for (int I = 0; I < 12; I++)
                    {
                        WFL[I] = WFL[I] * H;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// CURNT.m Modified the forced calculation at each section to account for the added mass due to the structure [05/21/01]
        /// Modified the velocity and acceleration used in the force calculation at each gaussian quadrature,
        /// based on the linear interpolation which we assume for the CFD/capstar coupling and the observation from the total time histroy data.
        /// Added calculation of skin friction up to the calm water surface and the formula for the force along the
        /// axial direction (fixed tension assumed) for general element orientation in 3D.
        /// </summary>
        /// <param name="XYZC1"></param>
        /// <param name="XYZC2"></param>
        /// <param name="DCOSM"></param>
        /// <param name="T"></param>
        /// <param name="VEL"></param>
        /// <param name="DV"></param>
        /// <param name="TIME"></param>
        /// <param name="SLMEMB"></param>
        /// <param name="IWAVE"></param>
        /// <param name="CUTLEV"></param>
        /// <param name="WFL"></param>
        /// <param name="XYZI"></param>
        /// <param name="DA"></param>
        /// <param name="DVI"></param>
        /// <param name="DC"></param>
        /// <param name="DCI"></param>
        /// <param name="DQ"></param>
        /// <param name="DQI"></param>
        /// <param name="NDOF"></param>
        /// <param name="ACC"></param>
        public static void CURNT(double[] XYZC1, double[] XYZC2, double[] DCOSM, double[,] T, double[] VEL, double[] DV, double TIME,
                           double SLMEMB, int IWAVE, double CUTLEV, double[] WFL,
                           double[,] XYZI, double[] DA, double[]DVI, double[] DC, double[]DCI, double[]DQ, double[]DQI, int NDOF, double[] ACC)
        {
            // Current and added mass forces on one element, accumulated into WFL. The loads are
            // integrated by Gauss points over the wet segment found by CUTOFF. Extra loads go to
            // the end nodes when ICAT or JCAT is set.
            double ZATCURA, ZBTCURB;

            ZATCURA=CmWAT.WLEV;     //   reset the calm water level for now
            ZBTCURB=CmWAT.WLEV;

            double ZATCUR1=XYZC1[2];   //#edited for zero indexing
            double ZBTCUR2=XYZC2[2];   //#edited for zero indexing

            // Find out if any direction is constant. If so, use the value for all Gaussian points.

            int IDCON=2;
            // IDCON ends as the last axis where the element has a real extent (over 1e-6).
            // Positions along the element are then measured on that axis, which avoids dividing by
            // zero for elements aligned with a coordinate axis.
            double[] ALM=new double [3];

            for (int I=0;I<3;I++)  //#Edited for .Net zero indexing
            {
	          ALM[I]=XYZC2[I]-XYZC1[I];
	          if(System.Math.Abs(ALM[I])>0.000001)
                      IDCON=I;
            }

	        //  Check if the nodes or segments are totally out of water,
	        //  or only partially in the water.  25-June-2007

            int IOVR=1;     //     %  Preset to say nothing is out of water

            if (CmWAVE.PTWET(ZATCUR1, ZATCURA))    // % Node 0 is in the air
            {
                if (CmWAVE.PTWET(ZBTCUR2, ZBTCURB)) // %  Node I is in air too.   IOVR=-1 say entire element
                {
                    IOVR = -1;
                }
                else
                {
                    IOVR=0;     //  Node 0 in air, Node J in the water, set IOVR=0 for partial wetting
                    CmWAVE2.JCAT = 0;
                }
            }
            else       //      % Node 0 in the water, check for node, possibly partial, in air
            {
                CmWAVE2.ICAT = 0;      // % default value of 0 for no above water contribution

                if (CmWAVE.PTWET(ZBTCUR2, ZBTCURB))
                {
                    IOVR = 0;
                }
                else
                {
                    CmWAVE2.JCAT = 0;   // %  Default value for Structure not in air at Node J
                }
            }

            // Loads are computed only when IOVR is not 1, and IOVR stays 1 only if PTWET is false
            // at both nodes. Per the comments above, true means the node is in the air.
            if (IOVR!=1)   // The entire element may or may not be wet.  At least some of it is wet.
            {
                double[] CSUTWAT = new double[3];
                double[] TOT = new double[3];
                double[] VW = new double[3];
                double[] ACC1 = new double[3];
                double TFACT = 1.0;

	          // Now include a linear multiplier to include the effect of non-impulse
              // ramp of velocity and acceleration

              if (CmRAMP.RTIME!=0 && TIME<CmRAMP.RTIME)
	            TFACT=TIME/CmRAMP.RTIME;

                int IDMM1 = 1;
                double[] RCU = new double[3];
                double[] RCUD = new double[3];

	              // Check if there is a cut-off an element end and the limiting coordinate
	              // Return the starting and end point coordinates on the water surface
	              
                    CmWAVE.CUTOFF(XYZC1, XYZC2, CmWAVE.CUWA, CUTLEV, RCU, RCUD, ref IDMM1);


                    // IDMM1 == 1 from CUTOFF means no wet segment, so no friction or drag is
                    // added.
                    if (IDMM1 != 1)
                    {
                        // Water surface intersect with the element
                        // calculate the water friction contribution on the segment

                        double restr=0.0; double sumaa=0.0; double[] DCSEG=new double[3]; double[] RL=new double[3];

                        for (int I=0;I<3;I++)
                        {
                            DCSEG[I]=RCU[I];

                            // restr is the distance from node 1 to the start of the wet segment.
                            // sumaa is the length of the wet segment.
                            restr=restr+(XYZC1[I]-DCSEG[I])*(XYZC1[I]-DCSEG[I]);

                            RL[I]=RCUD[I]-RCU[I];
                            sumaa=sumaa+RL[I]*RL[I];
                        }

                        restr=System.Math.Sqrt(restr);
                        sumaa=System.Math.Sqrt(sumaa);
                        int nseg=0;
                        CmWAVE.CURSEG(CmWAT.WLEV,RCU,RCUD,CmWAVE.CLEV, CmWAVE.NCPTS1, CmGAUSS.SEGFAC, ref nseg);

                        // CSF method of calculating skin friction on the segment

                        for (int I = 0; I <= nseg; I++)
                        {
                            // SEGFAC gives each sub-segment's fraction of the wet length. nseg is
                            // set by CURSEG and the loop includes index nseg.
                            double SL = CmGAUSS.SEGFAC[I] * sumaa;
                            double SG = 0;

                            for (int J = 0; J < CmGAUSS.NGAUSS; J++)
                            {
                                // Maps the Gauss abscissa from [-1, 1] to [0, SEGFAC]. For
                                // example, a point at 0 with SEGFAC 0.5 gives 0.25 of the segment.
                                SG = CmGAUSS.SEGFAC[I] * (1 + CmGAUSS.GRS[J, CmGAUSS.NGAUSS - 1]) / 2;
                                CmGAUSS.SG[J] = restr + SG * sumaa;
                                double[] ZQG = new double[3];

                                for (int K = 0; K < 3; K++)
                                {
                                    ZQG[K] = DCSEG[K] + SG * RL[K];
                                    CSUTWAT[K] = 0;
                                    TOT[K] = 0;
                                }

                                CmWAVE.curent(-1 * (ZQG[2] - CmWAT.WLEV), CSUTWAT);

                                // We should be calculating the skin friction based on relative velocity meaning CUT-VEL
                                // at each Gosssian depth.  In order to derive the velocity value at different point along the
                                // interface, the relationship of DV & VEL should be derived. In the following method, a linear
                                // relationship is assumed. Because we are treating each gaussian quadrature point as the node
                                // we dont need any modification for the node velocity.

                                SG = (ZQG[IDCON] - XYZC1[IDCON]) / ALM[IDCON];

                                // The structure velocity is interpolated linearly from node 1,
                                // with SG as the fraction along the element on axis IDCON.
                                for (int K = 0; K < 3; K++)
                                {
                                    VW[K] = VEL[K] + SG * DV[K];
                                }

                                bool CDRY = CSUTWAT[0] == 0.0 && CSUTWAT[1] == 0.0 && CSUTWAT[2] == 0.0;
                                // The relative velocity is used only after the first step and when
                                // IRUV is set.
                                if (TIME != 0 && CmWAVE.IRUV != 0)
                                {
                                    for (int K = 0; K < 3; K++)
                                    {
                                        CSUTWAT[K] = CSUTWAT[K] - VW[K];
                                    }
                                }
                                // End modification on U-V calculation
                                CmGAUSS.FORCED(CSUTWAT, TOT, VW, J, DCOSM, T, IWAVE, TFACT);

                                // Added to account for elements completely out of water or partially submerged. 25-June-2007
                                if (CmWAVE.IADMAS != 0)  // Add mass switch
                                {
                                    double[] XYZI2 = new double[3];
                                    double[] DQ2 = new double[3];
                                    double[] ACC2 = new double[3];
                                    double[] VEL2 = new double[3];
                                    double XY = 1 + J;

                                    for (int K = 0; K < 3; K++)
                                    {
                                        XYZI2[K] = XYZI[K, 0] + (XY - 1) * DQI[K];
                                        DQ2[K] = XYZC1[K] + (XY - 1) * DQ[K];
                                        ACC2[K] = ACC[K] + (XY - 1) * DA[K];
                                        VEL2[K] = VEL[K] + (XY - 1) * DVI[K];
                                    }

                                    int IZERO = 1;
                                    // Added mass cases: a wet point with flow gives +1, and a
                                    // point above the water with no flow gives -1 (removal). The
                                    // other cases add nothing.
                                    if (!CDRY)
                                        IZERO = 0;

                                    double ZX = XYZI2[2];
                                    double CUTADM1 = 0.0;

                                    if (ZX < CmWAT.WLEV && IZERO == 1)
                                        CUTADM1 = 0;

                                    if (ZX >= CmWAT.WLEV && IZERO == 0)
                                        CUTADM1 = 0;

                                    if (ZX < CmWAT.WLEV && IZERO == 0)
                                        CUTADM1 = 1;

                                    if (ZX >= CmWAT.WLEV && IZERO == 1)
                                        CUTADM1 = -1;

                                    if (CUTADM1 != 0.0 && CmWAVE2.CKMT != 0.0)
                                        CmGAUSS.FORCAM(CUTADM1, ACC2, J, DC, DCI, T, IWAVE, CmWAVE2.CKMT);

                                }
                            }
                            // if structural member is completely out of the water, IOVR=-1
                            // then the water surface is too high. The element should be ignored in the calculation.

                            if (IWAVE == 1)
                            {
                                // Integrated sub-segment loads are spread to the nodes with the
                                // same local or global layout as wcurnt.
                                CmGAUSS.wfixm(SLMEMB, SL, WFL);
                            }
                            else if (IWAVE == 2)
                            {
                                CmGAUSS.wfixv(SLMEMB, SL, WFL);
                            }

                            // Moves the start distance and point on to the next sub-segment.
                            restr += SL;

                            for (int K = 0; K < 3; K++)
                            {
                                DCSEG[K] = DCSEG[K] + CmGAUSS.SEGFAC[I] * RL[K];
                            }
                        }
                    }


                // This CURNT loop adds the force from the above water wave force to the
	            // bottom node when (ICAT=1) or the top node when (JCAT=1)
	            //  WFL is cumulative sum of skin friction (side forces) curent and all others
                
                if (CmWAVE2.ICAT == 1 || CmWAVE2.JCAT == 1)
                {
                    if (CmWAVE2.IEMT == 1)
                    {
                        if (CmWAVE2.ICAT == 1)
                        {
                            double[] tr;

                            for (int I = 0; I < 3; I++)
                            {
                                CSUTWAT[I] = 0;
                                TOT[I] = 0;
                            }

                            CmWAVE.curent(-1 * (XYZC1[2] - CmWAT.WLEV), CSUTWAT);

                            for (int I = 0; I < 3; I++)
                            {
                                VW[I] = VEL[I];
                                ACC1[I] = ACC[I];
                            }

                            tr = new double[3];
                            CmWAVE2.forcep(CSUTWAT, TOT, VW, ACC1, tr, T, IWAVE);

                            if (IWAVE == 1)
                            {
                                WFL[0] = WFL[0] + TFACT * tr[0];
                            }
                            else if (IWAVE == 2)
                            {
                                WFL[0] = WFL[0] + TFACT * tr[0];
                                WFL[1] = WFL[1] + TFACT * tr[1];
                                WFL[2] = WFL[2] + TFACT * tr[2];
                            }
                        }

                        if (CmWAVE2.JCAT == 1)
                        {
                            double[] tr;

                            for (int I = 0; I < 3; I++)
                            {
                                CSUTWAT[I] = 0;
                                TOT[I] = 0;
                            }

                            CmWAVE.curent(-1 * (XYZC2[2] - CmWAT.WLEV), CSUTWAT);

                            int NDOFH1 = NDOF / 2;

                            for (int I = 0; I < 3; I++)
                            {
                                VW[I] = VEL[I + NDOFH1];
                                ACC1[I] = ACC[I + NDOFH1];
                            }

                            tr = new double[3];
                            CmWAVE2.forcep(CSUTWAT, TOT, VW, ACC1, tr, T, IWAVE);

                            if (IWAVE == 1)
                            {
                                WFL[6] = WFL[6] + TFACT * tr[0];
                            }
                            else if (IWAVE == 2)
                            {
                                WFL[6] = WFL[6] + TFACT * tr[0];
                                WFL[7] = WFL[7] + TFACT * tr[1];
                                WFL[8] = WFL[8] + TFACT * tr[2];
                            }
                        }
                    }
                }
            }
        }
    }
}
