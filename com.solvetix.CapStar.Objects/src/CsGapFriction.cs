/*
 * Stores one gap-friction element's input parameters, its changing state and its stiffness, and
 * copies them from another instance in three groups. SetGapState copies identity and parameter
 * fields, then calls UpdateState to copy the state group: codes, direction cosines, forces,
 * extrema and vectors. UpdateStiffness copies only KDOP and SKP. SetAll runs the base Set, then
 * SetGapState, then UpdateStiffness. Update skips the parameter group and the base class.
 * CsNodalForce is a plain holder for one node's force and moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapStar.Util;


namespace com.solvetix.CapStar.Objects
{
    /// <summary>
    /// Gap-Friction Element class
    /// </summary>
    public class CsGapFriction : CsObject
    {
        public string NODN;
        public string NODM;

        public int MTYP;
        public int KTHO;
        public int KODN, KODPN;
        public int KODF, KODPF;
        public int IFIX;
        public int KODU;

        public double TOLA;
        public double SKPN;
        public double COSA, SINA, COSAP, SINAP;
        public double VN, VFX, VFY;
        public double SN, SFX, SFY;
        public double VOB, VOT;
        public double RADIUS, THETA;

        /// <summary>
        /// A 3-by-3 array that UpdateState fills in place and never replaces, so any outside
        /// reference to it sees the copied values.
        /// </summary>
        public double[,] DCS = new double[3, 3];
        public Double3D RV = new Double3D();
        public Double3D RS = new Double3D();
        public double[] SNEN = new double[2], SFEN = new double[2];
        public double[] VNEN = new double[2], VFEN = new double[2];
        public double[] TNEN = new double[4], TFEN = new double[4];
        
        public Double3D RSMX = new Double3D(), RSMN = new Double3D();
        public Double3D RVMX = new Double3D(), RVMN = new Double3D();
        /// <summary>
        /// These hold six entries each, and UpdateState copies exactly six into each.
        /// </summary>
        public double[] TRMX = new double[6], TRMN = new double[6];
        
        public Double3D PCTR = new Double3D();
        public Double3D PN = new Double3D();
        public Double3D VECN0 = new Double3D();

        public int KDOP;    // Gap option
        public double GapClr;
        public double K1; // initial stiffness of loading Slope1
        public double YF1I; // initial yield force 1
        public double K2; // secondary stiffness
        public double YF2I; // second yield point
        public double K3; // third stiffness

        public double Ktang; // Nonlinear tangent stiffness

        // Simplified Friction Model Parameters                
        public double FCoeff; // Friction coefficient
        /// <summary>
        /// UpdateStiffness copies SKP.Length entries (six) from the source, so the source array
        /// must hold at least six.
        /// </summary>
        public double[] SKP = new double[6]; // 6D-Stiffness matrix, only the diagonal terms are used

        public double Krx, Kry, Krz; // Rotational Stifness

        public double FCoeffV; // Coulomb friction coefficient with Velocity and pressure-dependence
        public double FCoeffVelContact; // Coulomb friction coefficient with Velocity dependence (for contact-aware contact friction)

        public CsGapFriction(CsGroup group)
            : base(group)
        {
            
        }

        /// <summary>
        /// The base copy comes first, then the gap parameters with their state, then KDOP and SKP,
        /// so every group is taken from g.
        /// </summary>
        public CsGapFriction(CsGapFriction g)
            : base(g)
        {
            // copy values
            SetGapState(g);
            UpdateStiffness(g);
        }

        /// <summary>
        /// Runs the base Set, then the parameter and state copy, and leaves KDOP and SKP as they
        /// were.
        /// </summary>
        public void SetStatOnly(object o)
        {
            Set((CsObject)o);
            SetGapState(o);
        }
        /// <summary>
        /// Same as SetStatOnly, with KDOP and SKP copied as a last step.
        /// </summary>
        public void SetAll(object o)
        {
            SetStatOnly(o);
            UpdateStiffness(o);
        }

        public void SetGapState(object o)
        {
            // Throws InvalidCastException if o is another type. A null o passes the cast and then
            // fails with NullReferenceException at the first field read.
            CsGapFriction g = (CsGapFriction)o;

            IMEM = g.IMEM;
            KST = g.KST;
            // ndkodlm is reassigned from CsUtil.NewCopy, while the arrays and vectors in
            // UpdateState are filled into the existing objects.
            ndkodlm = CsUtil.NewCopy(g.ndkodlm);

            NODN = g.NODN;
            NODM = g.NODM;
            MTYP = g.MTYP;
            KTHO = g.KTHO;
            TOLA = g.TOLA;
            RADIUS = g.RADIUS;
            THETA = g.THETA;
            GapClr = g.GapClr;

            K1 = g.K1;
            YF1I = g.YF1I;
            K2 = g.K2;
            YF2I = g.YF2I;
            K3 = g.K3;
            Ktang = g.Ktang;
            FCoeffV = g.FCoeffV;
            Krx = g.Krx;
            Kry = g.Kry;
            Krz = g.Krz;
            FCoeffVelContact = g.FCoeffVelContact;
            FCoeff = g.FCoeff;

            // The state group is copied after the parameters, so this method copies everything
            // except KDOP and SKP.
            UpdateState(g);
        }

        /// <summary>
        /// Copies state and stiffness but not the parameter fields or the base-class data.
        /// </summary>
        public void Update(object b)
        {
            UpdateState(b);
            UpdateStiffness(b);
        }

        public void UpdateState(object o)
        {
            CsGapFriction s = (CsGapFriction)o;

            KODN = s.KODN;
            KODPN = s.KODPN;
            KODF = s.KODF;
            KODPF = s.KODPF;
            IFIX = s.IFIX;
            KODU = s.KODU;

            CsUtil.CopyTo(DCS, s.DCS, 3, 3);
            SKPN = s.SKPN;
            COSA = s.COSA;
            SINA = s.SINA;
            COSAP = s.COSAP;
            SINAP = s.SINAP;
            VN = s.VN;
            VFX = s.VFX;
            VFY = s.VFY;
            SN = s.SN;
            SFX = s.SFX;
            SFY = s.SFY;
            RV.Set(s.RV);
            RS.Set(s.RS);
            VOB = s.VOB;
            VOT = s.VOT;

            // Each count matches the array size: 2 for SNEN, SFEN, VNEN and VFEN, and 4 for TNEN
            // and TFEN.
            CsUtil.CopyTo(SNEN, s.SNEN, 2);
            CsUtil.CopyTo(SFEN, s.SFEN, 2);
            CsUtil.CopyTo(VNEN, s.VNEN, 2);
            CsUtil.CopyTo(VFEN, s.VFEN, 2);
            CsUtil.CopyTo(TNEN, s.TNEN, 4);
            CsUtil.CopyTo(TFEN, s.TFEN, 4);

            RSMX.Set(s.RSMX);
            RSMN.Set(s.RSMN);
            RVMX.Set(s.RVMX);
            RVMN.Set(s.RVMN);
            CsUtil.CopyTo(TRMX, s.TRMX, 6);
            CsUtil.CopyTo(TRMN, s.TRMN, 6);
            
            PCTR.Set(s.PCTR);
            PN.Set(s.PN);
            VECN0.Set(s.VECN0);
        }

        public void UpdateStiffness(object o)
        {
            CsGapFriction g = (CsGapFriction)o;
            KDOP = g.KDOP;
            CsUtil.CopyTo(SKP, g.SKP, SKP.Length);
        }
    }

    public class CsNodalForce
    {
        public string NodeName;
        /// <summary>
        /// -1 marks a node whose id has not yet been assigned.
        /// </summary>
        public int NodeId = -1;
        public Double3D Force;
        public Double3D Moment;

        public CsNodalForce()
        {
            
        }
    }
}
