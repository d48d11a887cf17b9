/*
 * Holds another plate element kind with two sets of section properties, scale factors, working
 * arrays, nodal forces, stresses and stiffness blocks, most of them in pairs suffixed 1 and 2.
 * Copying uses the same layers as CsPlate: SetPlat3State takes the scalar properties, location
 * array and node names, then calls UpdateState for the arrays; UpdateStiffness takes KRIP and the
 * stiffness blocks. SetStatOnly also takes the base Name, IMEM and Group, SetAll adds stiffness,
 * and Update refreshes arrays and stiffness only.
 */
using System;
using com.solvetix.Objects;

using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CsPlate3 : CsObject
    {
        /// <summary>
        /// Fixes Qt and FNodes at 3*8 = 24 entries; UpdateState copies FNodes with that same
        /// length.
        /// </summary>
        public const int INDOF = 8;

        public string[]     NODEQ = new string[4];
        /// <summary>
        /// Defaults to 4 and is copied from the source, but it does not size NODEQ or XY, which
        /// stay at four nodes.
        /// </summary>
        public int          NODES = 4;
        public double       THICK;
        public int          KTHO;
        public double       YModul;
        public double       PRatio;
        public double       WDen;
        public double       Area1;
        public double       Area2;
        public double       Ixx1;
        public double       Iyy1;
        public double       Ixy1;
        public double       Ixx2;
        public double       Iyy2;
        public double       Ixy2;
        /// <summary>
        /// These default to 1 and are overwritten by SetPlat3State from the source.
        /// </summary>
        public double       StrtSF = 1;
        public double       BendSF = 1;
        public double       SherSF = 1;
        public double       TwstSF = 1;
        
        public int          KRIP;

        public double [,]   XY          = new double[2,4];
        public double[]     Qt          = new double[3*INDOF];
        public double[,]    dcos        = new double[3,3];
        public double [,]   STAI1       = new double[3,6];
        public double [,]   STAI2       = new double[3,6];
        public double [,]   BdAI1       = new double[9,9];
        public double [,]   BdAI2       = new double[9,9];
        public double [,]   TsAI1       = new double[3,3];
        public double [,]   TsAI2       = new double[3,3];
        public double[]     FNodes      = new double[3*INDOF];
        public double[,]    StrsS       = new double[3,2];
        public double[,]    StrsB       = new double[5,2];
        public double[,]    SKPS        = new double[8,8];
        public double [,]   SKPB1       = new double[9,9];
        public double [,]   SKPB2       = new double[9,9];
        public double [,]   SKPT1       = new double[3,3];
        public double [,]   SKPT2       = new double[3,3];

        public CsPlate3(CsGroup group)   : base (group) { }            

        /// <summary>
        /// base(p) runs first and takes Name, IMEM and the same Group; the state and stiffness
        /// calls then take every other declared field from p.
        /// </summary>
        public CsPlate3(CsPlate3 p)  : base (p)
        {
            this.SetPlat3State(p);
            this.UpdateStiffness(p);
        }

        /// <summary>
        /// The CsObject cast succeeds for any element, so an object that is not a CsPlate3 gets
        /// Name, IMEM and Group set before SetPlat3State throws InvalidCastException.
        /// </summary>
        public void SetStatOnly(object o)
        {
            this.Set((CsObject) o);
            this.SetPlat3State(o);
        }
        public void SetAll(object o)
        {
            this.SetStatOnly(o);
            this.UpdateStiffness(o);
        }
        /// <summary>
        /// Both sets of section properties are copied together; ndkodlm comes from CsUtil.NewCopy
        /// and NODEQ goes through CsUtil.CopyTo.
        /// </summary>
        public void SetPlat3State(object o)
        {
            CsPlate3 q = (CsPlate3) o;
            
            this.IMEM               = q.IMEM;
            this.KST                = q.KST;
            this.ndkodlm            = CsUtil.NewCopy(q.ndkodlm);            
            CsUtil.CopyTo(this.NODEQ, q.NODEQ);
            this.THICK              = q.THICK;
            this.KTHO               = q.KTHO;
            this.NODES              = q.NODES;
            this.YModul             = q.YModul;
            this.PRatio             = q.PRatio;
            this.WDen               = q.WDen;
            this.StrtSF             = q.StrtSF;
            this.SherSF             = q.SherSF;
            this.BendSF             = q.BendSF;
            this.TwstSF             = q.TwstSF;
            
            this.Area1              = q.Area1;
            this.Ixx1               = q.Ixx1;
            this.Iyy1               = q.Iyy1;
            this.Ixy1               = q.Ixy1;
            this.Area2              = q.Area2;
            this.Ixx2               = q.Ixx2;
            this.Iyy2               = q.Iyy2;
            this.Ixy2               = q.Ixy2;
            
            this.UpdateState(q);
        }

        /// <summary>
        /// Leaves the scalar properties, node names and location array as they are.
        /// </summary>
        public void Update(object b)
        {
            this.UpdateState(b);
            this.UpdateStiffness(b);
        }
        
        /// <summary>
        /// Each call gives this object's array first and the source's second, with the allocation
        /// sizes; only Qt is passed without one.
        /// </summary>
        public void UpdateState(object o)
        {
            CsPlate3 q          = (CsPlate3) o;

            CsUtil.CopyTo(this.XY, q.XY, 2, 4);			
            CsUtil.CopyTo(this.dcos, q.dcos, 3, 3);
            CsUtil.CopyTo(this.Qt, q.Qt);            
            CsUtil.CopyTo(this.STAI1, q.STAI1, 3, 6);
            CsUtil.CopyTo(this.STAI2, q.STAI2, 3, 6);
            CsUtil.CopyTo(this.BdAI1, q.BdAI1, 9, 9);
            CsUtil.CopyTo(this.BdAI2, q.BdAI2, 9, 9);
            CsUtil.CopyTo(this.TsAI1, q.TsAI1, 3, 3);
            CsUtil.CopyTo(this.TsAI2, q.TsAI2, 3, 3);
            CsUtil.CopyTo(this.FNodes, q.FNodes, 3*INDOF);
            CsUtil.CopyTo(this.StrsS, q.StrsS, 3, 2);
			CsUtil.CopyTo(this.StrsB, q.StrsB, 5, 2);
		}
 
        /// <summary>
        /// The stiffness blocks mirror the pairs in UpdateState: one 8x8 block, plus 9x9 and 3x3
        /// blocks for sets 1 and 2.
        /// </summary>
        public void UpdateStiffness(object o)
        {
            CsPlate3 q          = (CsPlate3) o;

            this.KRIP			= q.KRIP;
            CsUtil.CopyTo(this.SKPS, q.SKPS, 8, 8);
            CsUtil.CopyTo(this.SKPB1, q.SKPB1, 9, 9);
            CsUtil.CopyTo(this.SKPB2, q.SKPB2, 9, 9);
            CsUtil.CopyTo(this.SKPT1, q.SKPT1, 3, 3);
            CsUtil.CopyTo(this.SKPT2, q.SKPT2, 3, 3);
        }
        
    }
}
