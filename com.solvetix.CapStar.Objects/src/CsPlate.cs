/*
 * Holds a plate element's properties, stress-related working arrays and stiffness matrices, and
 * copies them from another CsPlate in layers. SetPlateState takes the scalar properties, location
 * array and node names, then calls UpdateState for the stress arrays; UpdateStiffness takes KRIP
 * and the stiffness matrices. SetStatOnly adds the base Name, IMEM and Group to the state, SetAll
 * adds stiffness too, and Update refreshes arrays and stiffness without touching the properties.
 */
using System;
using com.solvetix.Objects;

using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CsPlate : CsObject
    {
        /// <summary>
        /// Sets Qt's length to 3*8 = 24 and QB1's middle dimension, and UpdateState passes the same
        /// constant, so changing it keeps allocation and copy sizes in step.
        /// </summary>
        public const int INDOF = 8;

        public string[]     NODEQ = new string[4];
        public int          AnalysisType = 3;
        public double       THICK;
        public int          KTHO;
        public double       YoungsModulus;
        public double       PoissonRatio;
        public double       WDen;
        public double       ShearFactor = 1;
        public int          KRIP;

        // for stress calcs
        public double [,]   STRN            = new double[4,5];
        public double[]     EFSIG           = new double[5];		
        public double[,]    XY		        = new double[2,4];
        public double[]     Qt              = new double[3*INDOF];
        public double[,,]   QB1	            = new double[4,INDOF,5];
        public double[,,]   QB2	            = new double[2,4,5];
        public double[]     FAC             = new double[5];		
        public double[,]    SIGD            = new double[4,4];
        public double[,]    ST	            = new double[4,5];
        public double[,]	dcos            = new double [3,3];
        public double [,]   ainv1           = new double[9,9];
        public double [,]   ainv2           = new double[9,9];
        public double [,]   C_DEP           = new double[4,4];
        public double [,]   SKPQ	        = new double[8,8];
        public double [,]   SKPP1	        = new double[9,9];
        public double [,]   SKPP2           = new double[9,9];

        /// <summary>
        /// Only Group is set; every array starts zero-filled.
        /// </summary>
        public CsPlate(CsGroup group): base(group)
        {
        }

        public CsPlate(CsPlate p)  : base (p)
        {
            this.SetPlateState(p);
            this.UpdateStiffness(p);
        }

        /// <summary>
        /// Set runs before the CsPlate cast in SetPlateState, so an object that is a CsObject but
        /// not a CsPlate gets Name, IMEM and Group updated and then throws InvalidCastException.
        /// </summary>
        public void SetStatOnly(object o)
        {
            this.Set((CsObject) o);
            this.SetPlateState(o);
        }

        public void SetAll(object o)
        {
            this.SetStatOnly(o);
            this.UpdateStiffness(o);
        }

        /// <summary>
        /// ndkodlm is taken from CsUtil.NewCopy instead of being assigned the source's field; KRIP
        /// and the stiffness arrays wait for UpdateStiffness.
        /// </summary>
        public void SetPlateState(object o)
        {
            CsPlate q = (CsPlate) o;            
            
            this.IMEM           = q.IMEM;
            this.KST			= q.KST;
            this.ndkodlm        = CsUtil.NewCopy(q.ndkodlm);            
            CsUtil.CopyTo(this.NODEQ, q.NODEQ);
            this.THICK			= q.THICK;
            this.KTHO			= q.KTHO;
            this.AnalysisType	= q.AnalysisType;
            this.YoungsModulus  = q.YoungsModulus;
            this.PoissonRatio   = q.PoissonRatio;
            this.ShearFactor    = q.ShearFactor;
            this.WDen           = q.WDen;

            this.UpdateState(q);
        }

        public void Update(object b)
        {
            this.UpdateState(b);
            this.UpdateStiffness(b);
        }

        /// <summary>
        /// Each CopyTo call takes this object's array first and the source's second, with the sizes
        /// used at allocation; Qt is passed without a size.
        /// </summary>
        public void UpdateState(object o)
        {
            CsPlate q           = (CsPlate) o;

            CsUtil.CopyTo(this.STRN, q.STRN, 4, 5);
            CsUtil.CopyTo(this.EFSIG, q.EFSIG, 5);            
            CsUtil.CopyTo(this.XY, q.XY, 2, 4);			
            CsUtil.CopyTo(this.dcos, q.dcos, 3, 3);
            CsUtil.CopyTo(this.Qt, q.Qt);
            CsUtil.CopyTo(this.QB1, q.QB1, 4, INDOF, 5);
            CsUtil.CopyTo(this.QB2, q.QB2, 2, 4, 5);
            CsUtil.CopyTo(this.FAC, q.FAC, 5);			
            CsUtil.CopyTo(this.SIGD, q.SIGD, 4, 4);
            CsUtil.CopyTo(this.ST, q.ST, 4, 5);
            CsUtil.CopyTo(this.ainv1, q.ainv1, 9, 9);
            CsUtil.CopyTo(this.ainv2, q.ainv2, 9, 9);
        } 	

        /// <summary>
        /// C_DEP is copied here with the stiffness matrices, not in UpdateState.
        /// </summary>
        public void UpdateStiffness(object o)
        {
            CsPlate q           = (CsPlate) o;

            this.KRIP			= q.KRIP;
            CsUtil.CopyTo(this.C_DEP, q.C_DEP, 4, 4);
            CsUtil.CopyTo(this.SKPQ, q.SKPQ, 8, 8);
            CsUtil.CopyTo(this.SKPP1, q.SKPP1, 9, 9);
            CsUtil.CopyTo(this.SKPP2, q.SKPP2, 9, 9);
        }
    }
}
