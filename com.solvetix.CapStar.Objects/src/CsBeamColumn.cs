using System;
using System.Collections.Generic;

using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    /**
     * CsBeamColumn - Elastic-plastic beam-column(3D) functions.
     *  
     * Translated from Capacity Fortran code CAP309-P011.CSS LINES: 31161 - 35223
     * Refer to MANUAL 'L13' 
     */
    public class CsBeamColumn : CsBeamBase
    {
        /**
         * Dimensions of Variables Referenced in Program
         * ----------------------------
         * BSYS(2,2),BSZS(2,2),TSSS(2,2),AXSS(2,2),AXFO(2,2)
         * STF(3,4),ANGI(2),ANGJ(2),KODY(2,2),BMY(3,2),BMZ(3,2),TSM(3,2)
         * AXF(3,2),CPD(8),SP(12),TSP(12),SN(12),TSN(12),DP(8),TDP(8),DN(8)
         * TDN(8),DX(2),DZ(2),RELDIS(3),A(12,6),BMINIT(2,2),SKE(6,6),BMK(12)
         * Q1(12),SKF(6,6),KY(2),DCOS1(3,3)
         * DCOSI(3,3),E(6),XYZ(3,2),XYZI(3,2),QSSAVE(6),IFAIL(2),IFAILC(6),
         * KYP(2),SKP(78)
         */

        public int KTYP;      // second order displacement effects type   
        public int KGEOM;     // geometric stiffness type                 
        public int KOUT;      // plane output control                     
        public int IECC;      // eccentricity control                     
        /// <summary>
        /// column end forces (force/moment,2,3); symmetrical about I and J.
        /// </summary>
        public double[,] BSYS = new double[2, 2];
        /// <summary>
        /// column end forces (force/moment,2,3); symmetrical about I and J.
        /// </summary>
        public double[,] BSZS = new double[2, 2];
        /// <summary>
        /// column end forces (force/moment,2,3); symmetrical about I and J.
        /// </summary>
        public double[,] TSSS = new double[2, 2];
        /// <summary>
        /// column end forces (force/moment,2,3); symmetrical about I and J.
        /// </summary>
        public double[,] AXSS = new double[2, 2];
        /// <summary>
        /// column end forces (force/moment,2,3); symmetrical about I and J.
        /// </summary>
        public double[,] AXFO = new double[2, 2];
        /// <summary>
        /// fix-end stiffness table for Y(1,n),Z(2,n) and T(3,n)
        /// </summary>
        public double[,] STF = new double[3, 4];
        public double[,] A = new double[12, 6];
        public double[] ANGI = new double[2];     // local angles of discontinuity                 
        public double[] ANGJ = new double[2];     // local angles of discontinuity                 
        public double[,] BMY = new double[3, 2];
        public double[,] BMZ = new double[3, 2];
        public double[,] TSM = new double[3, 2];
        public double[,] AXF = new double[3, 2];
        public double FL;           // length of element                            
        public double FLT;          // total length (FL + ends)                     
        public double[] CPD = new double[8];      // total plastic and permanent deformations     
        public double[] SP = new double[12];      // maximum effective bending moments(answer)    
        public double[] TSP = new double[12];     // time at maximum bord.moments(answer)(12,2)   
        public double[] SN = new double[12];      // minimum effective bending moments(answer)    
        public double[] TSN = new double[12];     // time at minimum bord.moments(answer)(12,2)   
        public double[] DP = new double[8];       // maximum plastic, actual deformations(ans)    
        public double[] TDP = new double[8];      // time at max plast,act.deform.(answer)(8,2)           
        public double[] DN = new double[8];       // minimum plastic, actual deformations(ans)    
        public double[] TDN = new double[8];      // time at min plast,act.deform.(answer)(8,2)           
        public double FINIT;        // initial axial load in member                 
        public double TINIT;        // initial torque in member                     
        public double ATOL;         // tolerance in auto proportion of stiffness    
        /// <summary>
        /// real displacements of element ends
        /// </summary>
        public double[] DX = new double[2];
        /// <summary>
        /// real displacements of element ends
        /// </summary>
        public double[] DZ = new double[2];

        public double[] RELDIS = new double[3];   // number of internal releases & 4 possible      
        public double[,] BMINIT = new double[2, 2]; // initial bond moments at the element ends     
        public double[,] SKE = new double[6, 6];   // elastic local stiffness matrix               
        public double[] BMK = new double[12];     // total bond moment                            
        public double[] Q1 = new double[12];      // element relative displacement                
        public double[,] SKF = new double[6, 6];   // stiffness matrix of elements for FAILURE     
        public string NSI;          // name of I end joint
        public string NSJ;          // name of J end joint	
        public int KEVNT;         // current DYNAMIC load type event index.number 
        /// <summary>
        /// bond moments releases control
        /// </summary>
        public int[] KY = new int[2];
        public int KBCMS;          // plastic bond moments control 
        public double PcplAxisAng;  // principal axis angle
        /// <summary>
        /// element direction cosines (internal use only)
        /// </summary>
        public double[,] DCOSI = new double[3, 3];
        /// <summary>
        /// element direction cosines (internal use only)
        /// </summary>
        public double[,] DCOS1 = new double[3, 3];
        /// <summary>
        /// principle local axis
        /// </summary>
        public double[] E = new double[6];
        /// <summary>
        /// element end coordinates (internal use only)
        /// </summary>
        public double[,] XYZI = new double[3, 2];
        /// <summary>
        /// element end coordinates (internal use only)
        /// </summary>
        public double[,] XYZ = new double[3, 2];
        public double[] QSSAVE = new double[6];   // buffer for element resisting forces           
        /// <summary>
        /// element end fail flag
        /// </summary>
        public int[] IFAIL = new int[2];
        /// <summary>
        /// AISC element fail control,AISC element fail control
        /// </summary>
        public int[] IFAILC = new int[6];
        public int KOD;           // AISC failure counter, conti. buckling control
        public int KODYX;         // conti. buckling control                      
        public int KODYS;         // conti. buckling control                      
        public int IYLDB;         // yield stress in bending                      
        public int IYLDP;         // yield stress in compression                  
        public int NRDS;          // AISC stiffness modifi.control                
        public int KSD;
        public int IFL;           // AISC failure counter                         
        public double SL;           // slenderness ratio                            
        public double[] FAILDT = new double[6];   // AISC failure date
        public double DU1X;         // earthquake displacement in X                 
        public double DU1Y;         // earthquake displacement in Y                 
        public double DU1Z;         // earthquake displacement in Z                 
        public double SDAMP;        // damping modulus                              
        public double PYP;          // max yielding axial load in tension           
        public double PYN;          // max yielding axial load in compression       
        public double OREL;         // Orientation of element end connection        
        public double EALE;         // area of plastic effectiveness                
        public double EALEP;        // area of plastic effectiveness (OLD)          
        public double EALEB;        // Area of plastic effectiveness in tension     
        public double EALEB1;       // Area of plastic effectiveness in compress    
        public double PT1;          // Max yielding load in tension(positive)       
        public double PB1;          // Max yielding load in compression(negative)   
        public double ECS;          // elastic compression strength                 
        public double ECF;          // elastic compression factor                   
        public double THICK;        // Thickness of element wall                    
        public double DIAM;         // Diameter of element                          
        public double DJOINT;       // diameter of joint                            
        public double DLAST;        // diam.plastic hinge attached to end           
        public double EALEFF;       // area of plastic effectiveness                
        public int KODPS;         // element initial stiff.modification control   
        public double PL;           // The length of plastic hinge zone             
        public double PLAST;        // column plastification beyond buckling load    
        public double PCRIT;        // critical load                                
        public double VZERO;        // initial total strain energy                  
        public double ES;           // work done by residual stresses               
        public double EF;           // work done by loading                         
        public double EH;           // plastic hinges attached ends of stencil      
        public double ER1;          // instantaneous energy & thermal dissipation   
        public double ER2;          // thermal dissipation energy                   
        public double TER;          // net energy at the moment                     
        public double SUMER;        // thermal dissipation between sign changes     
        public double SDFO;         // first order column axial load                
        public double SEP;          // strain energy of plastic deformation         
        public double VTOT;         // normalized total strain energy               
        public double VPACP;        // normalized plastic total strain energy       
        public double VBUCK;        // normalized total energy of buck.co.          
        public double VBUCEN;       // buckling energy                              
        public double XNUE;         // energy damage index                          
        public double XNUP;         // plastic damage index                         
        public double XNUN;         // low cycle reserved index                     
        public double TVBUCN;       // time of transition                           
        public double TXNUP;        // time of the last positive reserved index     
        public double TXNUN;        // time of the last negative reserved index     
        public double WFAC;         // Web buckling factor                          
        public double TOLY;         // tolerance of individual plastic deformation  
        public double TOLU;         // tolerance of total deformation               
        public double BDIAM;        // Bolted end connection diameter.              
        public double PSR;          // Stiff plate(not auto hinge) area             
        public int IREDC;         // AISC LRFD/ASD flag                           
        public int IREDCT;        // AISC LRFD/ASD flag same for all elem.        
        public double PHIC;         // companion to IREDCD                          
        public double PHIB;         // Resistance factor for flexure                
        public double EMCM;         // end moment(moment at the end opposite first one)
        public double YSTR;         // yield stress                                 
        public double YMOD;         // Young's modulus                              
        public int[] KYP = new int[2];
        public double[] SKP = new double[78]; // stiff.mod.for stiffness matrix. (=almost SKE)  
        public double RKVAL;        // RKVAL=.5*DSQRT(.95/SUMER)                    
        public int[,] KODY = new int[2, 2]; // stiffness control at element ends                

        public int ElementType = 5;

        /**
         * Constructor for beam-column.
         */
        public CsBeamColumn(CsGroup group)
            : base(group)
        {

        }

        /// <summary>
        /// Copy constructor: the base copy runs first, then the member state, then the
        /// stiffness-modification data, so the new element holds a full copy of b.
        /// </summary>
        public CsBeamColumn(CsBeamColumn b)
            : base(b)
        {
            SetBeamColumnStat(b);
            UpdateStiffness(b);
        }

        /// <summary>
        /// Copies the base object and the member state but not KODPS, KYP or SKP; use SetAll when
        /// the stiffness modification must follow too.
        /// </summary>
        public void SetStatOnly(Object o)
        {
            Set((CsObject)o);
            this.SetBeamColumnStat(o);
        }

        public void SetAll(Object o)
        {
            SetStatOnly(o);
            UpdateStiffness(o);
        }

        /**
         * COPY, IELCO 
         */
        public void SetBeamColumnStat(Object o)
        {
            // The cast throws InvalidCastException when o is not a CsBeamColumn, so callers must
            // pass the same element type.
            CsBeamColumn b = (CsBeamColumn)o;
            this.Name = b.Name;
            this.NodeIName = b.NodeIName;
            this.NodeJName = b.NodeJName;
            this.NodeKName = b.NodeKName;
            KTYP = b.KTYP;
            KGEOM = b.KGEOM;
            KOUT = b.KOUT;
            IECC = b.IECC;
            CsUtil.CopyTo(BSYS, b.BSYS, 2, 2);
            CsUtil.CopyTo(BSZS, b.BSZS, 2, 2);
            CsUtil.CopyTo(TSSS, b.TSSS, 2, 2);
            CsUtil.CopyTo(AXSS, b.AXSS, 2, 2);
            CsUtil.CopyTo(AXFO, b.AXFO, 2, 2);
            CsUtil.CopyTo(STF, b.STF, 3, 4);
            ATOL = b.ATOL;
            CsUtil.CopyTo(ANGI, b.ANGI, 2);
            CsUtil.CopyTo(ANGJ, b.ANGJ, 2);
            CsUtil.CopyTo(DCOSI, b.DCOSI, 3, 3);
            // A return code of 2 from CopyTo makes E null here, so later readers of E must allow
            // for null.
            if (CsUtil.CopyTo(this.E, b.E, 6) == 2)
            {
                this.E = null; // for backward compatibility
            }
            CsUtil.CopyTo(XYZI, b.XYZI, 3, 2);
            this.NRDS = b.NRDS;
            this.KSD = b.KSD;
            this.EALE = b.EALE;
            this.EALEP = b.EALEP;
            this.EALEB = b.EALEB;
            this.EALEB1 = b.EALEB1;
            this.PT1 = b.PT1;
            this.PB1 = b.PB1;
            this.ECS = b.ECS;
            this.ECF = b.ECF;
            this.THICK = b.THICK;
            this.DIAM = b.DIAM;
            this.WFAC = b.WFAC;
            this.TOLY = b.TOLY;
            this.TOLU = b.TOLU;
            this.BDIAM = b.BDIAM;
            this.PSR = b.PSR;
            this.IREDC = b.IREDC;
            this.IREDCT = b.IREDCT;
            this.PHIC = b.PHIC;
            this.PHIB = b.PHIB;
            this.EMCM = b.EMCM;
            this.YSTR = b.YSTR;
            this.YMOD = b.YMOD;
            this.RKVAL = b.RKVAL;
            this.ElementType = b.ElementType;
            // UpdateState runs last, so the response state and envelopes also come over from b,
            // not only the input data.
            UpdateState(b);
        }

        /**
         * COPY
         */
        public void Update(Object b)
        {
            // Copies response state and stiffness modification but none of the input data set in
            // SetBeamColumnStat.
            UpdateState(b);
            UpdateStiffness(b);
        }

        /**
         * COPY,IELCO, CONAL
         */
        public void UpdateState(Object o)
        {
            CsBeamColumn b = (CsBeamColumn)o;
            this.FL = b.FL;
            this.FLT = b.FLT;
            CsUtil.CopyTo(CPD, b.CPD, 8);
            CsUtil.CopyTo(SP, b.SP, 12);
            // The same SP copy is made twice; the second has no further effect.
            CsUtil.CopyTo(SP, b.SP, 12);
            CsUtil.CopyTo(TSP, b.TSP, 12);
            CsUtil.CopyTo(SN, b.SN, 12);
            CsUtil.CopyTo(TSN, b.TSN, 12);
            CsUtil.CopyTo(DP, b.DP, 8);
            CsUtil.CopyTo(TDP, b.TDP, 8);
            CsUtil.CopyTo(DN, b.DN, 8);
            CsUtil.CopyTo(TDN, b.TDN, 8);
            CsUtil.CopyTo(DX, b.DX, 2);
            CsUtil.CopyTo(DZ, b.DZ, 2);
            CsUtil.CopyTo(RELDIS, b.RELDIS, 3);
            CsUtil.CopyTo(BMINIT, b.BMINIT, 2, 2);
            this.FINIT = b.FINIT;
            this.TINIT = b.TINIT;
            CsUtil.CopyTo(A, b.A, 12, 6);
            CsUtil.CopyTo(SKE, b.SKE, 6, 6);
            CsUtil.CopyTo(BMK, b.BMK, 12);
            CsUtil.CopyTo(Q1, b.Q1, 12);
            CsUtil.CopyTo(SKF, b.SKF, 6, 6);
            CsUtil.CopyTo(KY, b.KY, 2);
            this.KEVNT = b.KEVNT;
            this.KBCMS = b.KBCMS;
            CsUtil.CopyTo(DCOS1, b.DCOS1, 3, 3);
            CsUtil.CopyTo(XYZ, b.XYZ, 3, 2);
            CsUtil.CopyTo(KODY, b.KODY, 2, 2);
            CsUtil.CopyTo(BMY, b.BMY, 3, 2);
            CsUtil.CopyTo(BMZ, b.BMZ, 3, 2);
            CsUtil.CopyTo(TSM, b.TSM, 3, 2);
            CsUtil.CopyTo(AXF, b.AXF, 3, 2);
            CsUtil.CopyTo(QSSAVE, b.QSSAVE, 6);
            CsUtil.CopyTo(IFAIL, b.IFAIL, 2);
            CsUtil.CopyTo(IFAILC, b.IFAILC, 6);
            this.KOD = b.KOD;
            this.KODYX = b.KODYX;
            this.KODYS = b.KODYS;
            this.IYLDB = b.IYLDB;
            this.IYLDP = b.IYLDP;
            this.IFL = b.IFL;
            this.SL = b.SL;
            this.DU1X = b.DU1X;
            this.DU1Y = b.DU1Y;
            this.DU1Z = b.DU1Z;
            this.SDAMP = b.SDAMP;
            this.PYP = b.PYP;
            this.PYN = b.PYN;
            this.OREL = b.OREL;
            this.DJOINT = b.DJOINT;
            this.DLAST = b.DLAST;
            this.EALEFF = b.EALEFF;
            this.PL = b.PL;
            this.PLAST = b.PLAST;
            this.PCRIT = b.PCRIT;
            this.VZERO = b.VZERO;
            this.ES = b.ES;
            this.EF = b.EF;
            this.EH = b.EH;
            this.ER1 = b.ER1;
            this.ER2 = b.ER2;
            this.TER = b.TER;
            this.SUMER = b.SUMER;
            this.SDFO = b.SDFO;
            this.SEP = b.SEP;
            this.VTOT = b.VTOT;
            this.VPACP = b.VPACP;
            this.VBUCK = b.VBUCK;
            this.VBUCEN = b.VBUCEN;
            this.XNUE = b.XNUE;
            this.XNUP = b.XNUP;
            this.XNUN = b.XNUN;
            this.TVBUCN = b.TVBUCN;
            this.TXNUP = b.TXNUP;
            this.TXNUN = b.TXNUN;
            CsUtil.CopyTo(FAILDT, b.FAILDT, 6);
            // The base-class state is copied after this class's fields.
            UpdateStateCsBeamBase(b);
        }

        /**
         * UpdateStiffness, SKSTER 204 - 216.
         */
        public void UpdateStiffness(Object o)
        {
            CsBeamColumn b = (CsBeamColumn)o;
            this.KODPS = b.KODPS;
            CsUtil.CopyTo(KYP, b.KYP, 2);
            // Copies SKP.Length entries, so both elements must hold SKP arrays of the same length.
            CsUtil.CopyTo(SKP, b.SKP, SKP.Length);
        }

        /**
         * CsFortran Line:storkf204 - 209.
         * STFSI0(JOD,ISTF,SKF) = JOD is the beam column member number [1..NBLEL].
         * CT06:FRAK2, CsFortran Line 29744 - 29761
         * FRAK21 = FRAK2 for the element AISC(LRFD) buckling failure.
         */
        static protected void FRAK21(int[] IFAILC, int NRDS, double[,] SKE, double[,] SK)
        {
            // NRDS is read as a percentage, so 25 gives R = 0.25.
            double R = NRDS / 100d;
            for (int I = 0; I < 6; I++)
            {
                // Only the diagonal of SK is written, and by default each term is the negated,
                // scaled elastic value. Code 4 keeps the sign, and code 5 puts in a near-zero
                // stiffness of 1e-8 instead of an exact zero, which keeps SK from being singular.
                SK[I, I] = -R * SKE[I, I];
                if (IFAILC[I] == 4)
                {
                    SK[I, I] = R * SKE[I, I];
                }
                if (IFAILC[I] == 5)
                {
                    SK[I, I] = 1.0e-8d;
                }
            }
        }

        /**
         * CY02:ESTF.FOR, CT06:ESTIF3
         */
        public static void ESTF21(int m, double[,] STF, double[,] SK)
        {
            // The bending stiffness is 4k on the diagonal and -2k off the diagonal for each plane,
            // with k taken from STF row m. For example STF[m,0] = 10 gives 40 and -20. Torsion and
            // axial terms go on the diagonal only.
            SK[0, 0] = 4.0 * STF[m, 0];
            SK[0, 1] = -SK[0, 0] / 2.0;
            SK[1, 0] = SK[0, 1];
            SK[1, 1] = SK[0, 0];
            SK[2, 2] = 4.0 * STF[m, 1];
            SK[2, 3] = -SK[2, 2] / 2.0;
            SK[3, 2] = SK[2, 3];
            SK[3, 3] = SK[2, 2];
            SK[4, 4] = STF[m, 2];
            SK[5, 5] = STF[m, 3];
            return;
        }

        /**
         *
         * FMPK21, IYBET, STPD.FOR, SKSTEP, IYBET, STPD.FOR
         * m is m End.
         */
        protected void FMPK21(int m, double[,] SK, double[,] PS, double[,] PTK, double[,] PKP)
        {
            // Builds the plastic flow terms for end m. Row 0 of PTK and PS is yield surface 1 and
            // row 1 is surface 2; KODY[m,n] != 0 marks surface n as active. PKP gets the inverse
            // of the 1x1 or 2x2 matrix PS'·SK·PS.
            double TOL = 1.0e-6d;
            double SUM1 = 0.0;
            double SUU = 0.0;
            double PK2 = 0.0;
            // PKP is cleared first, so an inactive surface leaves a zero row and column.
            CsUtil.Zero(PKP, 2, 2);
            if (KODY[m, 0] != 0)
            {
                GRAD21(BMY[m, 0], BMZ[m, 0], TSM[m, 0], AXF[m, 0], 
                       BSYS[m, 0], BSZS[m, 0], TSSS[m, 0], AXSS[m, 0],
                       AXFO[m, 0], PS, 1, KTYP);
                // SK is treated as block diagonal in 2x2 blocks (Y, Z, then torsion/axial), so
                // only those blocks enter PS'·SK.
                for (int N = 0; N < 3; N++)
                {
                    int IA = 2 * N;
                    int J = IA;
                    for (int K = 0; K < 2; K++)
                    {
                        int I = IA;
                        SUM1 = 0.0;
                        for (int L = 0; L < 2; L++)
                        {
                            SUM1 = SUM1 + PS[I, 0] * SK[I, J];
                            I++;
                        }
                        PTK[0, J] = SUM1;
                        J++;
                    }
                }
                SUU = 0.0;
                for (int M = 0; M < 6; M++)
                {
                    SUU = SUU + PTK[0, M] * PS[M, 0];
                }
                // When SUU is zero this gives infinity, because no guard is applied.
                PKP[0, 0] = 1.0d / SUU;
            }
            if (KODY[m, 1] != 0)
            {
                GRAD21(BMY[m, 1], BMZ[m, 1], TSM[m, 1], AXF[m, 1],
                       BSYS[m, 1], BSZS[m, 1], TSSS[m, 1], AXSS[m, 1],
                       AXFO[m, 1], PS, 2, KTYP);
                for (int N = 0; N < 3; N++)
                {
                    int IA = 2 * N;
                    int J = IA;
                    for (int K = 0; K < 2; K++)
                    {
                        int I = IA;
                        SUM1 = 0.0;
                        for (int L = 0; L < 2; L++)
                        {
                            SUM1 = SUM1 + PS[I, 1] * SK[I, J];
                            I++;
                        }
                        PTK[1, J] = SUM1;
                        J++;
                    }
                }
                PK2 = 0.0;
                for (int M = 0; M < 6; M++)
                {
                    PK2 = PK2 + PTK[1, M] * PS[M, 1];
                }
                PKP[1, 1] = 1.0d / PK2;
                // When both surfaces are active, the coupling term SUM1 decides between a full 2x2
                // inverse and the decoupled form.
                if (KODY[m, 0] + KODY[m, 1] == 2)
                {
                    SUM1 = 0.0;
                    for (int M = 0; M < 6; M++)
                    {
                        SUM1 = SUM1 + PTK[0, M] * PS[M, 1];
                    }
                    for (int N = 0; N < 2; N++)
                    {
                        // Bending counts as significant only when a normalized moment exceeds TOL;
                        // otherwise the coupled inverse is skipped. BSYS and BSZS must be positive
                        // for the square root.
                        double VALUAY = Math.Abs(BMY[m, N]) / Math.Sqrt(BSYS[m, N]);
                        double VALUAZ = Math.Abs(BMZ[m, N]) / Math.Sqrt(BSZS[m, N]);
                        if (VALUAY > TOL || VALUAZ > TOL)
                        {
                            double DETKP= SUU * PK2 - SUM1 * SUM1;
                            // A singular 2x2 matrix leaves the loop and falls through to the
                            // decoupled diagonal form below.
                            if (DETKP == 0.0)
                            {
                                break;
                            }
                            PKP[0, 0] = PK2 / DETKP;
                            PKP[0, 1] = -SUM1 / DETKP;
                            PKP[1, 0] = PKP[0, 1];
                            PKP[1, 1] = SUU / DETKP;
                            return;
                        }
                    }
                    // In the decoupled fallback the coupling is added to each diagonal term and
                    // the off-diagonal terms stay zero.
                    PKP[0, 0] = 1.0d / (SUU + SUM1);
                    PKP[0, 1] = 0.0;
                    PKP[1, 0] = 0.0;
                    PKP[1, 1] = 1.0d / (PK2 + SUM1);
                }
            }
            return;
        }

        /**
         * CT06:ELOAD line 29703-29714.
         */
        static protected void ELOAD2(double Z1, double Z2, double[] CurLd)
        {

            // Lumps each of the first three load terms at one end, picked by comparing Z1 and Z2.
            // When Z1 equals Z2 the load stays split.
            for (int I = 0; I < 3; I++)
            {
                int J = I + 6;
                if (Z1 > Z2)
                {
                    CurLd[I] += CurLd[J];
                    CurLd[J] = 0.0;
                }
                else if (Z1 < Z2)
                {
                    CurLd[J] += CurLd[I];
                    CurLd[I] = 0.0;
                }
            }

            // Terms 3-5 and 9-11 are always zeroed, so moment load terms are dropped.
            for (int I = 3; I < 6; I++)
            {
                CurLd[I] = 0.0;
                CurLd[I + 6] = 0.0;
            }
        }

        /**
         * Adds the local load vector wfl, scaled by sf, to the bond moments bmk.
         */
        protected static void AddLocalLoadTo(double[] bmk, double sf, double[] wfl)
        {
            // A zero scale adds nothing. A scale of 1 skips the multiply but gives the same result
            // as the general branch.
            if (sf == 0.0) return;
            //CT06:ELOAD: sf = WP = MagPressure (Water Pressure).
            if (sf == 1.0)
            {
                // This reorders the load terms into bond-moment order at each end; end J uses the
                // same pattern offset by 6.
                bmk[0] += wfl[4];
                bmk[1] += wfl[5];
                bmk[2] += wfl[3];
                bmk[3] += wfl[1];
                bmk[4] += wfl[2];
                bmk[5] += wfl[0];
                bmk[6] += wfl[10];
                bmk[7] += wfl[11];
                bmk[8] += wfl[9];
                bmk[9] += wfl[7];
                bmk[10] += wfl[8];
                bmk[11] += wfl[6];
            }
            else
            {
                bmk[0] += sf * wfl[4];
                bmk[1] += sf * wfl[5];
                bmk[2] += sf * wfl[3];
                bmk[3] += sf * wfl[1];
                bmk[4] += sf * wfl[2];
                bmk[5] += sf * wfl[0];
                bmk[6] += sf * wfl[10];
                bmk[7] += sf * wfl[11];
                bmk[8] += sf * wfl[9];
                bmk[9] += sf * wfl[7];
                bmk[10] += sf * wfl[8];
                bmk[11] += sf * wfl[6];
            }
        }

        /**
         * CT06, line 30389
         * @param BMK = BMK target array length is n.
         */
        public static void UpdateEnvelopes(double[] BMK, int n, double time,
                double[] SP, double[] TSP, double[] SN, double[] TSN)
        {
            // The element-wise running maximum and minimum of BMK, each stored with the time it
            // first occurred. A tie does not update the time. SP and SN must start at values BMK
            // can pass, or they never change.
            for (int I = 0; I < n; I++)
            {
                double val = BMK[I];
                if (val > SP[I])
                {
                    SP[I] = val;
                    TSP[I] = time;
                }
                if (val < SN[I])
                {
                    SN[I] = val;
                    TSN[I] = time;
                }
            }
        }
        /**
        * CT06, line 27504
         * Called by:Step21,Step22.
        */
        protected static double RMiOMj(double fmi22, double fmi33, 
                double fmj22, double fmj33)
        {
            // Returns the ratio of the smaller to the larger governing end moment. When the J-end
            // 33 moment governs and its magnitude is 0.0001 or less, the result stays 0. Some
            // other branches divide without this guard.
            double AMi22 = Math.Abs(fmi22);
            double AMi33 = Math.Abs(fmi33);
            double AMj22 = Math.Abs(fmj22);
            double AMj33 = Math.Abs(fmj33);
            double RMiOMj = 0.0;
            if (AMi22 > AMi33)
            {
                if (AMi22 > AMj22)
                {
                    if (AMi22 > AMj33)
                    {
                        RMiOMj = fmj22 / fmi22;
                    }
                    else
                    {
                        if (AMj33 > 0.0001)
                        {
                            RMiOMj = fmi33 / fmj33;
                        }
                    }
                }
                else
                {
                    if (AMj22 > AMj33)
                    {
                        RMiOMj = fmi22 / fmj22;
                    }
                    else
                    {
                        if (AMj33 > 0.0001)
                        {
                            RMiOMj = fmi33 / fmj33;
                        }
                    }
                }
            }
            else
            {
                if (AMi33 > AMj22)
                {
                    if (AMi33 > AMj33)
                    {
                        RMiOMj = fmj33 / fmi33;
                    }
                    else
                    {
                        if (AMj33 > 0.0001)
                        {
                            RMiOMj = fmi33 / fmj33;
                        }
                    }
                }
                else
                {
                    if (AMj22 > AMj33)
                    {
                        RMiOMj = fmi22 / fmj22;
                    }
                    else
                    {
                        if (AMj33 > 0.0001)
                        {
                            RMiOMj = fmi33 / fmj33;
                        }
                    }
                }
            }
            return RMiOMj;
        }

        /**
         * CT06:VALU21, value of the yield function at an element end.
         */
        protected static double VALU21(double BMY, double BMZ, double TSM, double AXF,
                double BSYS, double BSZS, double TSSS, double AXSS,
                double AXFO, int KTYP)
        {
            // KTYP 1 is the quadratic surface. Any other KTYP takes the square root of the moment
            // sum and adds the axial term. The value is 1 on the yield surface; AXFO shifts the
            // axial centre.
            if (KTYP == 1)
            {
                return BMY * BMY / BSYS + BMZ * BMZ / BSZS + TSM * TSM / TSSS
                        + (AXF - AXFO) * (AXF - AXFO) / AXSS;
            }
            else
            {
                return Math.Sqrt(BMY * BMY / BSYS + BMZ * BMZ / BSZS + TSM * TSM / TSSS)
                        + (AXF - AXFO) * (AXF - AXFO) / AXSS;
            }
        }

        /**
         * CT06:BACT21.
         */
        protected static double BACT21(double BMY, double BMZ, double TSM, double AXF,
                double BMYI, double BMZI, double TSMI, double AXFI,
                double BSYS, double BSZS, double TSSS, double AXSS, double AXFO,
                int KODY, int KTYP, int IMEM)
        {
            double epsilon = 1.0e-14d;

            //0.1D-13
            double TOL = 1.0e-3d;

            //1.D-3
            double VA = -1.0e-10d;
            // Finds the scale λ so that the state plus λ times the increment lies on the yield
            // surface. A zero increment returns 1.
            double AS = BMYI * BMYI + BMZI * BMZI + TSMI * TSMI + AXFI * AXFI;
            if (Math.Abs(AS) < epsilon)
            {
                return 1.0d;
            }
            if (KTYP == 1)
            {
                // For KTYP 1 this is the positive root of AS·λ² + 2B·λ + C = 0. KODY 1 means the
                // state is already on the surface, so C is forced to 0. A negative discriminant is
                // clamped to 0.
                AS = BMYI * BMYI / BSYS + BMZI * BMZI / BSZS + TSMI * TSMI / TSSS
                        + AXFI * AXFI / AXSS;
                double B = BMY * BMYI / BSYS + BMZ * BMZI / BSZS + TSM * TSMI / TSSS
                        + (AXF - AXFO) * AXFI / AXSS;
                double C = BMY * BMY / BSYS + BMZ * BMZ / BSZS + TSM * TSM / TSSS
                        + (AXF - AXFO) * (AXF - AXFO) / AXSS - 1.0d;
                if (KODY == 1)
                {
                    C = 0.0;
                }
                double SD = B * B - AS * C;
                if (SD < 0.0)
                {
                    SD = 0.0;
                }
                else if (VA > SD)
                {
                    SD = 0;
                }
                return (-B + Math.Sqrt(SD)) / AS;
            }

            // For the other surfaces this bisects between the current state (inside) and state
            // plus increment (outside) until the surface value is within TOL of 1. The result is
            // the projection of the step onto the increment, over its squared length.
            double BMYU = BMY + BMYI;
            double BMZU = BMZ + BMZI;
            double TSMU = TSM + TSMI;
            double AXFU = AXF + AXFI;
            double BMYL = BMY;
            double BMZL = BMZ;
            double TSML = TSM;
            double AXFL = AXF;
            double ITER = 0.0;
            while (true)
            {
                double UM = 0.5d * (BMYL + BMYU);
                double DM = 0.5d * (BMZL + BMZU);
                double EM = 0.5d * (TSML + TSMU);
                double FM = 0.5d * (AXFL + AXFU);
                double VAL = VALU21(UM, DM, EM, FM, BSYS, BSZS, TSSS, AXSS, AXFO, KTYP);
                if (Math.Abs(VAL - 1.0d) <= TOL)
                {
                    return (BMYI * (UM - BMY) + BMZI * (DM - BMZ) + TSMI * (EM - TSM)
                        + AXFI * (FM - AXF)) 
                        / AS;
                }
                ITER += 1.0d;
                // The condition reduces to ITER >= 100. After that the process exits through
                // SSEXIT.
                if (ITER >= 80.0d && ITER >= 100.0d)
                {
                    // MAXIMUM ITERATIONS EXCEEDED
                    CM0.SSEXIT();
                }
                if (VAL <= 1.0d)
                {
                    BMYL = UM;
                    BMZL = DM;
                    TSML = EM;
                    AXFL = FM;
                }
                else
                {
                    BMYU = UM;
                    BMZU = DM;
                    TSMU = EM;
                    AXFU = FM;
                }
            }
        }

        /// <summary>
        /// CT06:LMBD21.
        /// </summary>
        protected static void LMBD21(double[] DV, int KOD1, int KOD2, 
                        double[,] PTK, double[,] PKP, double[] PDM)
        {
            // Plastic multipliers for the two yield surfaces: PTK·DV scaled by PKP. The coupled
            // form is used only when both surfaces are active.
            PDM[0] = 0.0;
            PDM[1] = 0.0;
            double AS= 0.0;
            if (KOD1 != 0)
            {
                for (int N = 0; N < 6; N++)
                {
                    AS = AS + PTK[0, N] * DV[N];
                }
                PDM[0] = PKP[0, 0] * AS;
            }
            if (KOD2 != 0)
            {
                double B= 0.0;
                for (int N = 0; N < 6; N++)
                {
                    B = B + PTK[1, N] * DV[N];
                }
                PDM[1] = PKP[1, 1] * B;
                if (KOD1 + KOD2 == 2)
                {
                    // The symmetric PKP[0,1] is used for both off-diagonal terms.
                    PDM[0] = PKP[0, 0] * AS + PKP[0, 1] * B;
                    PDM[1] = PKP[0, 1] * AS + PKP[1, 1] * B;
                }
            }
        }

        /// <summary>
        /// CT06: DFRM21.
        /// </summary>
        protected static void DFRM21(double[] DV, double[] PDM, double[,] PS, double[] DVE, double[] DVP)
        {
            // Splits the deformation increment into its plastic part, PS times the multipliers,
            // and its elastic remainder.
            for (int I = 0; I < 6; I++)
            {
                DVP[I] = 0.0;
            }
            for (int N = 0; N < 2; N++)
            {
                double A = PDM[N];
                if (A != 0.0)
                {
                    for (int M = 0; M < 6; M++)
                    {
                        DVP[M] = DVP[M] + PS[M, N] * A;
                    }
                }
            }
            for (int M = 0; M < 6; M++)
            {
                DVE[M] = DV[M] - DVP[M];
            }
        }

        /// <summary>
        /// CT06:FORC21.
        /// </summary>
        protected static void FORC21(int KOD, double[] DV, double[] BMYI, double[] BMZI, double[] TSMI, double[] AXFI, double[,] SK)
        {
            // Force increments are taken from the 2x2 diagonal blocks of SK. The blocks are
            // written into the eight-entry ds buffer, which is then unpacked to the end arrays.
            double[] ds = GetDS(BMYI, BMZI, TSMI, AXFI);
            for (int N = 0; N < 3; N++)
            {
                int IA = 2 * N;
                int J = IA;
                for (int K = 0; K < 2; K++)
                {
                    int I=IA;
                    double SUM1= 0.0;
                    for (int L = 0; L < 2; L++)
                    {
                        SUM1 = SUM1 + SK[J, I] * DV[I];
                        I++;
                    }
                    ds[J] = SUM1;
                    J++;
                }
            }
            // Unless KOD is 2, the axial entries are overwritten from the torsion entries and
            // TSMI[1] is set from TSMI[0]. Changing the order of these three assignments changes
            // the result.
            if (KOD != 2)
            {
                ds[7] = ds[5];
                ds[6] = ds[7];
                ds[5] = ds[4];                
            }
            SetFromDS(ds, BMYI, BMZI, TSMI, AXFI);            
        }
        /// <summary>
        /// CT06: BCAL21.
        /// </summary>
        protected static void BCAL21(ref double BMY, ref double BMZ, ref double TSM, ref double AXF,
                double BSYS, double BSZS, double TSSS, double AXSS, double AXFO, int KTYP)
        {
            double TOL = 1.0e-14;

            // Scales the end forces back onto the yield surface. KTYP 1 divides by the square root
            // of the surface value. KTYP 2 solves AS·λ² + AB·λ = 1 for λ, and with no axial excess
            // takes λ = 1/AB. Other KTYP values leave the forces unchanged.
            if (KTYP == 1)
            {
                double VA = VALU21(BMY, BMZ, TSM, AXF, BSYS, BSZS, TSSS, AXSS, AXFO, KTYP);
                VA = Math.Sqrt(VA);
                BMY = BMY / VA;
                BMZ = BMZ / VA;
                TSM = TSM / VA;
                AXF = (AXF - AXFO) / VA + AXFO;
                return;
            }
            else if (KTYP == 2)
            {
                double AS= (AXF - AXFO) * (AXF - AXFO) / AXSS;
                double AB= Math.Sqrt(BMY * BMY / BSYS + BMZ * BMZ / BSZS + TSM * TSM / TSSS);
                double DL = 0.0;
                if (AS > TOL)
                {
                    DL = 0.5d * (-AB + Math.Sqrt(AB * AB + 4.0d * AS)) / AS;
                }
                else
                {
                    DL = 1.0d / AB;
                }
                BMY = DL * BMY;
                BMZ = DL * BMZ;
                TSM = DL * TSM;
                AXF = DL * (AXF - AXFO) + AXFO;
            }
        }

        /// <summary>
        /// 23:Steel Member Principle Buckling Strength, var axial load(tension+compression)
        /// </summary>
        /// <param name="pCr"></param>
        /// <param name="endMom"></param>
        /// <param name="oDiam"></param>
        /// <param name="thick"></param>
        /// <param name="IREDC"></param>
        /// <param name="gRc"></param>
        /// <param name="gRb"></param>
        /// <param name="Cm0"></param>
        /// <param name="YS"></param>
        /// <param name="YM"></param>
        /// <param name="klengh"></param>
        protected static void EMPCrit21(ref double pCr, double endMom, 
                double oDiam, double thick,
                int IREDC, double gRc, double gRb, double Cm0,
                double YS, double YM, double klengh)
        {

            // CT06 BF03:
            // * CALCULATES THE CRITICAL AXIAL LOAD IN COMPRESSION INCLUDIN THE
            // * HINGE ELEMENTS
            // *                                                  
            // *      ATUBE = AREA OF THE SECTION                         
            // *      ITUBE = MOMENT OF INERTIA OF THE SECTION            
            // *      RG =    RADIUS OF GYRATION OF THE TUBE              
            // * WE DEFINE THE INSCRIBED DIAMETER AS THE DIFFERENCE         
            // * BETWEEN THE OUTER AND TWICE THE WALL THICKNESS
			// *
            double Cm = Cm0;
            // The inner diameter is D - 2t, for example 1.0 - 2·0.025 = 0.95.
            double diamI = oDiam - 2.0d * thick;
            double tubeArea = TubeNetArea(oDiam, diamI); //ATUBE
            double tubeI = TubeI(oDiam, diamI); //ITUBE
            double radGyr = Math.Sqrt(tubeI / tubeArea); //RG;
			// *      CALCULATES THE SECTION MODULE OF THE TUBE                   
		    double SecMod = tubeI / oDiam * 2.0d;
            // This is the bending stress from the end moment, taken about one axis only; the other
            // component is passed as 0.
            double E = endMom/SecMod;
            double lambda = klengh / radGyr;
		    double dLambda1=DLambdaApiLRFDEqD2d2d2c(lambda, YS, YM);
            double DRatio = oDiam/thick; //R21 = DIAM/SEWA
            double ZPSecMod = TubeZ(oDiam, diamI);
            double Fe = EulerBucklingStress(lambda, YM);
            double Fey=0.0;
 
            // IREDC -1 selects ISO 19902 and -2 selects API LRFD. Any other value leaves pCr as
            // given apart from the final sign and area scaling.
            if (IREDC == -1) {
                // THE ELASTIC BUCKLING UNIT STRESS IN COMPRESSION IS COMPARED
                // WITH THE YIELD STRESS(CRITICAL STRESS)
                Fey = DISOfxe(YM, DRatio);  //FEY
                double FyMod = DISOfyc(YS, Fey); //FYMOD
                double BCritRisk = PcrISO(dLambda1 * dLambda1) * FyMod;
                // Cm0 of -2 asks for Cm to be derived. The first pass uses the incoming load as
                // stress, -pCr over area, and the second pass repeats the calculation with the
                // capacity just found.
                if (Cm0 == -2.0d) {
                    Cm = CmTypeC(-pCr / tubeArea, Fe);
                }
                double Fibr = FbnIso19902Eq13d2d13(YS, ZPSecMod, SecMod, DRatio, YM); // Eq13.2-13 FIBR
                //  CALCULATES THE BUCKLING STRENGTH UNDER SIMULTANEOUS FORCES; 
                //  PCR Critical Axial Load, P
                pCr = PISO19902Eq13d3d3(E, 0, BCritRisk, Fibr, gRc, gRb, Cm, Cm, Fe, Fe);
                double pCritLimit = PISO19902Eq13d3d4(FyMod, E, 0, YS, Fibr, gRc, gRb);
                // The result is the lower of the interaction capacity and the yield-limited
                // capacity.
                if (pCr > pCritLimit)  pCr = pCritLimit;
                // CT06: ISO ADD
                if (Cm0 == -2.0d) {
                    Cm = CmTypeC(pCr, Fe);
                    pCr = PISO19902Eq13d3d3(E, 0, BCritRisk, Fibr, gRc, gRb, Cm, Cm, Fe, Fe);
                    pCritLimit = PISO19902Eq13d3d4(FyMod, E, 0, YS, Fibr, gRc, gRb);
                    if (pCr > pCritLimit) pCr = pCritLimit;
                }
            } else if (IREDC == -2) { // API LRFD
                // CALCULATES THE AVERAGE COMPRESSIVE STRESS
                double Fcn = FcnApiLRFDEqD2d2d2(dLambda1, YS);
                // CALCULATES THE AVERAGE BENDING STRESS
                double Fbn = FbnApiLRFDEqD2d3d2(YS, ZPSecMod, SecMod, DRatio, YM);
                if (Cm0 == -2.0d) {
                    // For API the Euler stress is scaled by gRc when Cm is derived.
                    Cm = CmTypeC(-pCr / tubeArea, gRc * Fe);
                }
                pCr = PApiLRFDEqD3d2d1(E, 0, Fcn, Fbn, Fe, Fe, gRc, gRb, Cm, Cm);
                double pcrLimit = PApiLRFDEqD3d2d2(E, 0, Fcn, Fbn, gRc, gRb);
                if (pCr > pcrLimit)
                    pCr = pcrLimit;
                // CT06: API ADD
                if (Cm0 == -2.0d) {
                    Cm = CmTypeC(pCr, gRc * Fe);
                    pCr = PApiLRFDEqD3d2d1(E, 0, Fcn, Fbn, Fe, Fe, gRc, gRb, Cm, Cm);
                    pcrLimit = PApiLRFDEqD3d2d2(E, 0, Fcn, Fbn, gRc, gRb);                    
                    if (pCr > pcrLimit) 
                        pCr = pcrLimit;
                }
            }
			//CT06:ENDIF
            pCr = -pCr * tubeArea;
        }

        protected static double CmTypeC(double faPositiveInCompression, double Fe) {
             //    *    PTE ADDITIONAL CASES FOR ISO ASD 
             //*     Eq. 13.2-30 Cm(x)
              double Cm = 0.85d;
              // Cm = 1 - 0.4·fa/Fe, capped at 0.85. For example fa/Fe = 0.5 gives 0.8. Zero or
              // tension keeps 0.85.
              if (faPositiveInCompression > 0.0d) {
                  Cm = 1.0d - 0.4d * faPositiveInCompression / Fe;
                  if (Cm > 0.85d)
                      Cm = 0.85d;
              }
              return Cm;
        }


        /// <summary>
        /// Sets the compressive yield load to FCR0 and scales the related values.
        /// </summary>
        /// <param name="FCR0"></param>
        protected void EmSetPro(double FCR0) {
            // PYN must not be zero. The tension values PYP and PT1 are not scaled.
            double RATIO = FCR0 / this.PYN;
            this.PYN = FCR0;
            this.PB1*=RATIO;
            this.EALEB*=RATIO;
            this.EALEB1*=RATIO;
        }


        /**
         * THE CRITICAL CAPACITY OF AISC
         */
        public static double PcrAISC(double dLambda2) {

            // dLambda2 is the squared slenderness. For example 1.0 gives 0.658, and 4.0 gives
            // 0.219.
            if (dLambda2 <= 2.25d) {
                return Math.Pow(0.658d, dLambda2);
            } else {
                return 0.877d / dLambda2;
            }
        }


        protected static double TubeNetArea(double oDiam, double di) {
            return Math.PI*(oDiam*oDiam - di*di)/4.0d;
        }
        static protected double TubeI(double oDiam, double di) {
            double a2 = oDiam * oDiam;
            double b2 = di * di;
            return Math.PI * (a2 * a2 - b2 * b2) / 64.0d;
        }
        /// <summary>
        /// Plastic section modulus of the tube.
        /// </summary>
        /// <param name="oDiam"></param>
        /// <param name="di"></param>
        /// <returns></returns>
        static protected double TubeZ(double oDiam, double di) {
            // Z = (D³ - d³)/6.
            return (oDiam * oDiam * oDiam - di * di * di) / 6.0d;
        }
        /// <summary>
        /// CT06:(BF03)FEXE(CSS 28555)
        /// euler,This return = eulerBucklingStress
        /// </summary>
        /// <param name="kLor"></param>
        /// <param name="youngsModulus"></param>
        /// <returns></returns>
        protected static double EulerBucklingStress(double kLor, double youngsModulus) {
            // The stress is π²E/(KL/r)². A zero slenderness gives infinity.
            return Math.PI * Math.PI * youngsModulus/kLor/kLor;
        }
        /**
         * API RP-2A LRFD 3d2d2(2-EE-25/5)
         */
        protected static double FcnApiLRFDEqD2d2d2(double lambda, double Fy) {
            double lambda2 = lambda * lambda;
            // For example λ = 1 gives 0.75·Fy. At λ² = 2 both branches give 0.5·Fy.
            if (lambda2 < 2.0d) {
                return (1.0d - 0.25d * lambda2) * Fy;
            } else {
                return Fy / lambda2;
            }
        }
        protected static double FbnApiLRFDEqD2d3d2(double Fy, double ZPSecMod, double SecMod, double Dot, double E) {
            // The limits on D/t are 216000/Fy and twice that, with a cutoff of 300. Above 300 the
            // strength is 0.
            double D1 = 216000.0d / Fy;
            double Fbn = ZPSecMod / SecMod * Fy;
            if (Dot <= D1) {
                return Fbn;
            }
            double D2 = 2.0d * D1;
            double term3 = Fy / E * Dot;
            if (Dot <= D2) {
                return (1.13d - 2.58d * term3) * Fbn;
            } else if (Dot <= 300.0d) {
                return (0.94d - 0.76d * term3) * Fbn;
            } else {
                return 0;
            }
        }
        protected static double DLambdaApiLRFDEqD2d2d2c(double kLor, double Fy, double YM) {
            return kLor / Math.PI * Math.Sqrt(Fy / YM);
        }


        /// <summary>   
        /// CT06-3d2d0-5 (API CRC) (LRFD in-plane)   * DO THE PILE INTERACTION EQUATIONS  FOR CRC,API POTENTIAL
        /// </summary>
        /// <param name="fby">fby compressive bending stress</param>
        /// <param name="fbz">fbz Compressive bending stress</param>
        /// <param name="Fcn">Fcn= Critical compressive stress.</param>
        /// <param name="Fbn">Fbn= Critical bending stress  Fbn/in-plane</param>
        /// <param name="Fey">Euler buckling stress about y</param>
        /// <param name="Fez">Euler buckling stress about z</param>
        /// <param name="phic">PHIC</param>
        /// <param name="phib">PHIB</param>
        /// <param name="Cmy">Cmy(m)</param>
        /// <param name="Cmz">Cmz(m)</param>
        /// <returns></returns>
        protected static double PApiLRFDEqD3d2d1(double fby, double fbz, double Fcn, double Fbn, 
                      double Fey, double Fez, double phic, double phib, 
                      double Cmy, double Cmz)  {
            double pl = PlApiLRFDEqD3d2d1(fby, fbz, Fcn, Fbn, phic, phib, Cmy, Cmz);
            //PCR in-plane
            if (pl <= 0.0) {
                return 0.0;
            }
            double delta;
            // Fixed-point iteration: pl is divided by the interaction value until it lies within
            // 0.5% of 1. No iteration cap is applied, and the final division applies one more
            // correction.
            while(true) {
                delta = DIrApiLRFDEqD3d2d1(pl, fby, fbz, Fcn, Fbn, Fey, Fez, phic, phib, Cmy, Cmz);
                if (delta <= 0.0) {
                    return 0.0;
                }
                if (!(delta < 0.995) && !(delta > 1.005)) break;
                    pl = pl / delta;
            }
            return pl / delta;
        }

        protected static double PlApiLRFDEqD3d2d1(double fby, double fbz, double Fcn, double Fbn, double phic, double phib, double Cmy, double Cmz) {
            double sigmaY = Cmy * fby;
            double sigmaZ = Cmz * fbz;
            // CT06:(3d2d0-3)(API CRC) PL=AXIAL LOAD
            double ratio = Math.Sqrt(sigmaY * sigmaY + sigmaZ * sigmaZ) / phib / Fbn;
            if (ratio >= 1.0) {
                return 0.0;
            }
            return Fcn * phic * (1.0 - ratio);
        }

        protected static double DIrApiLRFDEqD3d2d1(double fc, double fby, double fbz, double Fcn, double Fbn,
                double Fey, double Fez, double phic, double phib, double Cmy, double Cmz) {
            double ratio1 = fc / phic;
            double ratioCir = ratio1 / Fey;
            // A load at or above the Euler load, after the resistance factor, makes the
            // amplification undefined, so 0 is returned.
            if (ratioCir >= 1.0) {
                return 0.0;
            }
            double ratioCiz = ratio1 / Fez;
            if (ratioCiz > 1.0) {
                return 0.0;
            }
            double value1 = Cmy * fby / (1.0 - ratioCir);
            double value2 = Cmz * fbz / (1.0 - ratioCiz);
            double BendingSigma = Math.Sqrt(value1 * value1 + value2 * value2);
            double pRatio = fc / Fcn / phic;
            double betaRatio = BendingSigma / phib / Fbn;
            return pRatio + betaRatio;
        }

        /// <summary>
        ///  CRC. API. FCR03=FC+FB;( 3d2d2)
        /// </summary>
        /// <param name="fby">fby compressive bending stress</param>
        /// <param name="fbz">fbz Compressive bending stress</param>
        /// <param name="Fxc">Critical compressive stress, FC</param>
        /// <param name="Fbn">Fbn= Critical bending stress  Fbn/in-plane</param>
        /// <param name="phic">PHIC</param>
        /// <param name="phib">PHIB</param>
        /// <returns></returns>
        protected static double PApiLRFDEqD3d2d2(double fby, double fbz, double Fxc, double Fbn, double phic, double phib) {
            double value = Math.Sqrt(fby * fby + fbz * fbz) / phib / Fbn;
            if (value >= 1.0) {
                return 0.0;
            }
            // The cosine form gives the full phic·Fxc at zero bending and 0 at the bending limit.
            return Math.Acos(value) * 2.0d / Math.PI * phic * Fxc;
        }

        // do interaction formulas CT06:BF03
        protected static double PISO19902Eq13d3d4(double fyc, double sby, double sbz, double fy, double fb, double gRc, double gRb) {
            double value = gRb / fb * Math.Sqrt(sby * sby + sbz * sbz);
            if (value >= 1.0) {
                return 0.0;
            }
            return fyc/gRc * (1.0 - value);
        }


        /// <summary>
        /// Elastic local buckling stress of the tube wall.
        /// </summary>
        /// <param name="E"></param>
        /// <param name="dot"></param>
        /// <returns></returns>
        public static double DISOfxe(double E, double dot) {
            double APOIS = 0.3;
            // This is 2·0.3·E/(D/t) with Poisson's ratio fixed at 0.3. For example E = 200000 and
            // D/t = 40 gives 3000.
            return 2.0d * APOIS * E / dot;
        }

        public static double DISOfyc(double fy, double fxe) {
            double data = fy / fxe;
            // The reduction applies only when Fy/Fxe is above 0.17.
            if (data > 0.17d) {
                return (1.047d - 0.274d * data) * fy;
            }
            return fy;
        }

        /// <summary>
        /// ISO 19902 Eq. 13.2-13, bending strength.
        /// </summary>
        protected static double FbnIso19902Eq13d2d13(double Fy, double ZPSecMod, double SESecMod, double Dot, double E) {
            double term = Fy / E * Dot;
            double Fbn = ZPSecMod / SESecMod * Fy;
            if (term <= 0.0517d) {
                return Fbn;
            }
            if (term <= 0.1034d) {
                return (1.13d - 2.58d * term) * Fbn;
            }
            if (term <= 120.0d * Fy / E) {
                return (0.94d - 0.76d * term) * Fbn;
            }
            return 0.0;
        }

        /**
         * THE CRITICAL CAPACITY OF ISO
         */
        public static double PcrISO(double dLambda2) {
            // At λ² = 1.7956 the two branches meet at about 0.501.
            if (dLambda2 <= 1.7956d) {
                return 1.0d - 0.278d * dLambda2;
            }
            return 0.9d / dLambda2;
        }


        /**
         * Axial load limit of the ISO 19902 interaction equation for the given bending stresses.
         * @param sby (m22)
         * @param sbz (m33)
         * @param fc
         * @param fb
         * @param gRc gRc = Resistance factor for axial compression 
         * @param gRb gRb = Resistance factor for flexural bending
         * @param Cmy
         * @param Cmz
         * @return pL(axial load)
         */
        protected static double PLimitISO19902Eq13d3d3(double sby, double sbz, double fc, double fb, 
                double gRc, double gRb, double Cmy, double Cmz) {
            double value1 = Cmy * sby;
            double value2 = Cmz * sbz;
            double value = gRb / fb * Math.Sqrt(value1 * value1 + value2 * value2);
            if (value >= 1.0)
                return 0.0;
            return fc / gRc * (1.0 - value);
        }


        /// <summary>
        /// CT06-BF03(ISO 19902)
        /// RETURNS THE INTERACTION EQUATION VALUE 13.3-3 FOR ISO
        /// </summary>
        /// <param name="sc">Axial Load</param>
        /// <param name="sby"></param>
        /// <param name="sbz"></param>
        /// <param name="fc"></param>
        /// <param name="fb"></param>
        /// <param name="gRc">gRc = resistance factor for axial </param>
        /// <param name="gRb">gRb = resistance factor for flexural</param>
        /// <param name="Cmy"></param>
        /// <param name="Cmz"></param>
        /// <param name="fey"></param>
        /// <param name="fez"></param>
        /// <returns></returns>
        protected static double DIrISO19902Eq13d3d3(double sc, double sby, double sbz, double fc, double fb,
                    double gRc, double gRb, double Cmy, double Cmz, double fey, double fez) {
            double value = sc / fey;
            if (value >= 1.0) {
                return 0.0;
            }
            double value2 = sc / fez;
            if (value2 >= 1.0) {
                return 0.0;
            }
            double m2 = Cmy * sby / (1.0 - value);
            double m3 = Cmz * sbz / (1.0 - value2);
            double m1 = Math.Sqrt(m2 * m2 + m3 * m3); 
            return gRc * sc / fc + gRb / fb * m1;
        }

        /// <summary>
        /// DO THE PILE INTERACTION EQUATIONS FOR ISO, Eq. 13.3-3
        /// </summary>
        /// <param name="sby">Bending Stress in Y(m22)</param>
        /// <param name="sbz">Bending Stress in Z(m33)</param>
        /// <param name="fc">critical compressive stress</param>
        /// <param name="fb">bending strength</param>
        /// <param name="gRc">resistance factor for axial compression</param>
        /// <param name="gRb">resistance factor for flexure</param>
        /// <param name="Cmy"></param>
        /// <param name="Cmz"></param>
        /// <param name="fey"></param>
        /// <param name="fez"></param>
        /// <returns>value of pc</returns>
        protected static double PISO19902Eq13d3d3(double sby, double sbz, double fc, double fb,
                      double gRc, double gRb, double Cmy, double Cmz, double fey, double fez) {

            // 2 minimum capacity of an axial load
            double pc = PLimitISO19902Eq13d3d3(sby, sbz, fc, fb, gRc, gRb, Cmy, Cmz);
            if (pc <= 0.0) {
                return 0.0;
            }
            double value;
            // Same fixed-point scheme as the API version, with a 0.1% band and no iteration cap. A
            // returned 0 means no capacity.
            while(true) {
                value = DIrISO19902Eq13d3d3(pc, sby, sbz, fc, fb, gRc, gRb, Cmy, Cmz, fey, fez);
                if (value <= 0) {
                    return 0.0;
                }
                if (!(value < 0.999) && !(value > 1.001)) // solving for pc
                    break;
                pc = pc / value;
            }
            return pc / value;
        }


        /// <summary>
        /// QTRAN 
        /// Transforms Q by the direction cosines into DQ.
        /// </summary>
        protected static void QTRAN(double[,] DCOS, double[] Q, double[] DQ, int KOD) {
            int N1 = 1;
            int NN = 4;
            int NA = 1;
            int NB = 1;
            int NC = 3;
            // KOD 1 rotates all four 3-component groups through all three rows. KOD 3 rotates only
            // groups 2 and 4 and writes row 0 only. Any other value rotates groups 1 and 3 through
            // all rows.
            if (KOD == 3) {
                N1 = 2;
                NN = 4;
                NA = 2;
                NC = 1;
            } else if (KOD != 1) {
                NN = 3;
                NA = 2;
            }
            for (int N = N1; N <= NN; N += NA) {
                int NK = 3 * N - 3;
                for (int J = NB - 1; J < NC; J++) {
                    int M1 = NK;
                    double UU = 0.0;
                    for (int M = 0; M < 3; M++) {
                        UU = UU + DCOS[J, M] * Q[M1];
                        M1++;
                    }
                    DQ[3 * N - 3 + J] = UU;
                }
            }
            return;
        }


        /// <summary>
        /// CS10 (COORD) CALCULATES THE DIRECTION COSINES OF A LINE
        /// with rotated axes
        /// </summary>
        /// <param name="CML"></param>
        /// <param name="DQ"></param>
        /// <param name="SDCOS"></param>
        /// <returns></returns>
        protected static void DCOSS(ref double CML, double[] DQ, double[,] SDCOS) {
            double TOL = 1.0e-6;
            // CML becomes the deformed chord length, the original length plus the relative end
            // displacements. With negligible transverse movement an identity matrix is returned.
            double valueCML = CML + DQ[6] - DQ[0];
            double valueDQ = DQ[7] - DQ[1];
            double valueSDCOS = DQ[8] - DQ[2];
            double value = valueDQ * valueDQ + valueSDCOS * valueSDCOS;
            CML = Math.Sqrt(valueCML * valueCML + value);
            value = Math.Sqrt(value);
            if (value < TOL) {
                for (int I = 0; I < 3; I++) {
                    for (int M = 0; M < 3; M++) {
                        SDCOS[I, M] = 0.0;
                    }
                    SDCOS[I, I] = 1.0;
                }
                return;
            }
            SDCOS[0, 0] = valueCML / CML;
            SDCOS[0, 1] = valueDQ / CML;
            SDCOS[0, 2] = valueSDCOS / CML;
            double COSO = -valueSDCOS / value;
            double SINO = valueDQ / value;
            double COSA = SDCOS[0, 0];
            // Rotation about the axis normal to the chord and the x axis, in Rodrigues form, built
            // from the chord cosines.
            SDCOS[1, 2] = COSO * SINO * (1.0 - COSA);
            COSO = COSO * COSO;
            SINO = SINO * SINO;
            SDCOS[1, 1] = COSO + SINO * COSA;
            SDCOS[2, 2] = SINO + COSO * COSA;
            SDCOS[1, 0] = -SDCOS[0, 1];
            SDCOS[2, 0] = -SDCOS[0, 2];
            SDCOS[2, 1] = SDCOS[1, 2];
            return;
        }

        /// <summary>
        /// CT06 (BF03/IYBET.FOR):CALL MULT13(PSTAT,SDCOS,PT,3 release matrix )
        /// </summary>
        protected static void MULT13(double[,] A, double[,] B, double[,] C, int N) {
            CsUtil.Multiply(A, B, N, N, N, C);
        }

        /// <summary>
        /// Rotated Local AXIS (MNTX & SEC): Apply Secondary Rotation(Alignment 
        /// Angle about Local Axis by Angle Rotation Method)
        /// </summary>
        /// <param name="T">Primary Stiffness Matrix (member concentric D-coefficient)</param>
        /// <param name="secangInRad">rotation angle in radians</param>
        public static void SecRot(double[,] T, double secangInRad) {
            if (secangInRad == 0.0) return;
            // T is copied first, because the product is written back into T.
            double[,] detSec = new double[3, 3];
            double[,] t1 = new double[3,3];
            for (int i=0; i < 3; i++) {
                for (int j=0; j < 3; j++) {
                    t1[i,j] = T[i,j];
                    detSec[i,j] = 0.0;
                }
            }
            detSec[0, 0] = 1.0;
            detSec[1, 1] = Math.Cos(secangInRad);             
            detSec[2, 2] = detSec[1, 1];
            detSec[1, 2] = Math.Sin(secangInRad);             
            detSec[2, 1] = -detSec[1, 2];
            //CT06:CALL MULT13(SECT11,T,SECT1,3)
            MULT13(detSec, t1, T, 3);
        }


        /// <summary>
        /// CS31: DCOSR CALCULATES DIRECTION COSINES OF AN ELEMENT RELEASE
        /// </summary>
        protected static void DCOSR(double AR, double[,] RDCOS) {
            //  FORMATION OF TRANSFORMATION MATRIX FOR RELEASES
            //  RELEASED ABOUT X-AXIS
            RDCOS[0,0] = 1.0;
            RDCOS[0,1] = 0.0;
            RDCOS[0,2] = 0.0;
            RDCOS[1,0] = 0.0;
            RDCOS[1,1] = Math.Cos(AR);
            RDCOS[1,2] = Math.Sin(AR);
            RDCOS[2,0] = 0.0;
            RDCOS[2,1] = -RDCOS[1,2];
            RDCOS[2,2] = RDCOS[1,1];
            return;
        }
        

        /// <summary>
        /// CT06:GCROS08 by BF03
        /// </summary>
        protected static void GCROS08(ref double P, double E1, double E2, double P1, 
                      double P2, double D1, double D2) {
            // Intersection of two lines of slope E1 and E2 through (D1,P1) and (D2,P2). Equal
            // slopes divide by zero.
            double R1 = P1 - E1 * D1;
            double R2 = P2 - E2 * D2;
            P = (R2 - R1) / (E1 - E2);
            P = E2 * P + R2;
            return;
        }



        protected static double[] GetDS(double[] BMYI, double[] BMZI, double[] TSMI, double[] AXFI) {
            return new double[] { BMYI[0], BMYI[1], BMZI[0], BMZI[1], TSMI[0], TSMI[1], AXFI[0], AXFI[1] };
        }

        protected static void SetFromDS(double[] DS, double[] BMYI, double[] BMZI, double[] TSMI, double[] AXFI) {
              BMYI[0] = DS[0];
              BMYI[1] = DS[1];
              BMZI[0] = DS[2];
              BMZI[1] = DS[3];
              TSMI[0] = DS[4];
              TSMI[1] = DS[5];
              AXFI[0] = DS[6];
              AXFI[1] = DS[7];
        }

        /// <summary>
        /// CT06:GRAD21.
        /// </summary>
        private void GRAD21(double BMY, double BMZ, double TSM, double AXF, 
                    double BSYS, double BSZS, double TSSS, double AXSS,
                    double AXFO, double[,] PS, int KOD, int KTYP)
        {
            // Gradient of the yield function for surface KOD, written into column 0 or 1 of PS.
            // Rows 1 and 3 of column 0, and rows 0 and 2 of column 1, are zero.
            double TOL = 1.0e-6d;
            if (KTYP == 1)
            {
                if (KOD == 2)
                {
                    PS[0, 1] = 0.0;
                    PS[1, 1] = 2.0d * BMY / BSYS;
                    PS[2, 1] = 0.0;
                    PS[3, 1] = 2.0d * BMZ / BSZS;
                    PS[4, 1] = 2.0d * TSM / TSSS;
                    PS[5, 1] = 2.0d * (AXF - AXFO) / AXSS;
                    return;
                }
                PS[0, 0] = 2.0d * BMY / BSYS;
                PS[1, 0] = 0.0;
                PS[2, 0] = 2.0d * BMZ / BSZS;
                PS[3, 0] = 0.0;
                PS[4, 0] = 2.0d * TSM / TSSS;
                PS[5, 0] = 2.0d * (AXF - AXFO) / AXSS;
                return;
            }
            double AGPLS = (AXF - AXFO) * (AXF - AXFO) / AXSS;
            // When the axial term is close to 1, it is kept at 1 - TOL so the amplification 1/(1 -
            // a) stays finite, at most 1e6.
            if (Math.Abs(1.0d - AGPLS) < TOL)
            {
                AGPLS = 1.0d - TOL;
            }
            AGPLS = 1.0d / (1.0d - AGPLS);
            if (KOD == 2)
            {
                PS[0, 1] = 0.0;
                PS[1, 1] = AGPLS * BMY / BSYS;
                PS[2, 1] = 0.0;
                PS[3, 1] = AGPLS * BMZ / BSZS;
                PS[4, 1] = AGPLS * TSM / TSSS;
                PS[5, 1] = 2.0d * (AXF - AXFO) / AXSS;
                return;
            }
            PS[0, 0] = AGPLS * BMY / BSYS;
            PS[1, 0] = 0.0;
            PS[2, 0] = AGPLS * BMZ / BSZS;
            PS[3, 0] = 0.0;
            PS[4, 0] = AGPLS * TSM / TSSS;
            PS[5, 0] = 2.0d * (AXF - AXFO) / AXSS;
        }

    }
}
