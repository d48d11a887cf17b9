/*
 * Holds a four-node element's properties, stress working arrays and one stiffness matrix, copied
 * from another CsQuad in the same layers as the plate classes. Unlike CsPlate, RO, SO and C_DEP
 * travel with the state arrays, so Update and SetStatOnly both refresh them, and UpdateStiffness
 * takes only KRIP and SKP.
 */
using System;

using com.solvetix.Objects;

using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
	public class CsQuad : CsObject
	{
		/// <summary>
		/// Here INDOF sizes only QB1's middle dimension; Q1 has a fixed 8 entries.
		/// </summary>
		public const int INDOF = 8;


		public string[]     NODEQ = new string[4];
		public double       THICK;
		public int		    MTYP;
		public int		    KGEOM;
		public double	    RO, SO;
		public int		    KTHO;
		public double       YoungsModulus;
		public double	    PoissonRatio;
		public double	    ErrTol;
		public double	    AngleTol;
		public int		    KRIP;

		// for stress calcs
		public double [,]   STRN	    = new double[4,5];
		public double[]     EFSIG	    = new double[5];		
		public double[,]    XY		    = new double[2,4];
		public double[]     Q1          = new double[8];
		public double[,,]   QB1	        = new double[4,INDOF,5];
		public double[,,]   QB2	        = new double[2,4,5];
		public double[,]    QB3	        = new double[4,5];
		public double[]     FAC         = new double[5];		
		public double[,]    SIGD        = new double[4,4];
		public double[,]    ST	        = new double[4,5];
		public double[,]    dcos        = new double [3,3];
		public double [,]   C_DEP       = new double[4,4];
		public double [,]   SKP	        = new double[8,8];

		public CsQuad(CsGroup group) : base(group)
		{
		}

		/// <summary>
		/// base(q) takes Name, IMEM and the shared Group first; the state and stiffness calls then
		/// take every other declared field from q.
		/// </summary>
		public CsQuad(CsQuad q) : base (q)
		{
			SetQuadState(q);
			UpdateStiffness(q);
		}

		/// <summary>
		/// An object that is a CsObject but not a CsQuad gets Name, IMEM and Group set before
		/// SetQuadState throws InvalidCastException.
		/// </summary>
		public void SetStatOnly (object o)
		{
			this.Set((CsObject) o);
			SetQuadState(o);
		}

		public void SetAll(object o)
		{
			SetStatOnly(o);
			UpdateStiffness(o);
		}

		public void SetQuadState(object o)
		{
			CsQuad q = (CsQuad) o;
			
			this.IMEM				= q.IMEM;
			this.KST				= q.KST;
			this.ndkodlm            = CsUtil.NewCopy(q.ndkodlm);			
			CsUtil.CopyTo(this.NODEQ, q.NODEQ);
			this.THICK				= q.THICK;
			this.MTYP				= q.MTYP;
			this.KGEOM				= q.KGEOM;
			
			this.KTHO				= q.KTHO;
			this.YoungsModulus		= q.YoungsModulus;
			this.PoissonRatio       = q.PoissonRatio;
			this.ErrTol				= q.ErrTol;
			this.AngleTol			= q.AngleTol;
	
			UpdateState(q);
		}

		public void Update(object b)
		{
			this.UpdateState(b);
			this.UpdateStiffness(b);
		}

		/// <summary>
		/// Copies C_DEP along with the stress arrays, so it is refreshed even when UpdateStiffness
		/// is not called; Q1 is passed without a size.
		/// </summary>
		public void UpdateState (object o)
		{
			CsQuad q = (CsQuad) o;

			this.RO					= q.RO;
			this.SO					= q.SO;
			CsUtil.CopyTo(this.STRN, q.STRN, 4, 5);
			CsUtil.CopyTo(this.EFSIG, q.EFSIG, 5);
			
			CsUtil.CopyTo(this.XY, q.XY, 2, 4);
			CsUtil.CopyTo(this.dcos, q.dcos, 3, 3);
			CsUtil.CopyTo(this.Q1, q.Q1);
			CsUtil.CopyTo(this.QB1, q.QB1, 4, INDOF, 5);
			CsUtil.CopyTo(this.QB2, q.QB2, 2, 4, 5);
			CsUtil.CopyTo(this.QB3, q.QB3, 4, 5);
			CsUtil.CopyTo(this.FAC, q.FAC, 5);
			
			CsUtil.CopyTo(this.SIGD, q.SIGD, 4, 4);
			CsUtil.CopyTo(this.ST, q.ST, 4, 5);
			CsUtil.CopyTo(this.C_DEP, q.C_DEP, 4, 4);
		} 
	
		public void UpdateStiffness(object o)
		{
			CsQuad q = (CsQuad) o;

			this.KRIP				= q.KRIP;
			CsUtil.CopyTo(this.SKP, q.SKP, 8, 8);
		}
	}
}
