namespace com.solvetix.CapView.Objects
{
	using com.solvetix.UtilG;
	using System;

	/// <summary>
	/// Event-to-event dynamic run settings. The char fields hold small integer codes such as
	/// (char)2, not printable characters.
	/// </summary>
	public class MacroDyn1 : MacroDyn
	{
		//param lines 1,2,3,
		public char ktyp   ; /* Dynamic integration algorithm [1,5];  Default 2 */
		public char icor   ; /* Iteration or correction option [1,2]; Default 1  */
		public double dtmin; /*Minimum time step: third order algorithm; Default 0.125 */
		public double dtmax; /*Maximum time step: third order algorithm; Default 1.0 */
		public double cred ; /*Time step reduction factor for bad convergence; Default 0.25 (Suggested 0.1 to 0.5) */
		public double cinc ; /*Time step increment factor for good convergence; Default 4.00 (Suggested 2.0 to 10.0) */
		public double tolup; /*Factor to decrease TOL due to good convergence; Default 10.0 (Suggested 2.0 to 10.0)  */
		public double tolow; /*Factor to increase TOL due to bad convergence; Default 10.0(Suggested 1.0 to 3.0)  */
		public char imom   ; /* Include approximate bedrock radiation damping; Default 0  */
		public double capfac;/*Factor to convert vertical Cap-star results to horizontal Earthquake Responses;Default 0.05  */
		public double tproc; /*End time for Cap-star processor; Default 4.00  */
		public int nstep   ; /*Maximum number of steps; Default 1500 */
		public double tinc ; /*End time for dynamic integration; Default 75000.0  */
		public double tol  ; /*Dynamic convergence parameter (kN); Default 400.0 (Suggested 4% to 6% of 1 iteration Fmax)  */
		public double dismax;/*Parameter to check diverging system (m); Default 10.0  */
		public double dislim;/* Dynamic cycle limit parameter (m); Default 0.00  */
		public int maxsub  ; /*Maximum number of subdivisions; Default 0  */
		public double capvel;/*Material threshold for creep integration; Default 0.0001 (Suggested 0.0 to 0.001)  */
		public int  nunb   ; /*Print dynamic unbalance u. Positive integer or 0; Default 0  */
		public int nithj   ; /*Interval; Default 0*/ 
		public double tithj; /*Interval for xfin, xfout; Default 0.00 */
		public int nithe   ; /*Interval;Default 0 */ 
		public double tithe; /*Interval for xejh, xdfh, xelh, xrih, xfcch and xfvmh; Default 0.00 */
		public int nienv   ; /*Interval;Default 0 */
		public double tienv; /*Interval for envx and envf; Default 0.00 */
		public int nisave  ; /*Interval;Default 0 */ 
		public double tisave; /*Interval for dumps; Default 0.00 */
		public char npps   ; /*Type of interval. [0,1];Default 0*/
		public int  nppsValue; /*Interval*/
		public double tpsave; /*Interval for postscript plot file*/

		public MacroDyn1():base()
		{
			SetDefaults();	
		}

		/// <summary>
		/// No null guard is done here, and SetNew dereferences m. A null source therefore throws.
		/// </summary>
		public MacroDyn1(MacroDyn1 m) : base(m)
		{
			SetNew(m);
		}

		/// <summary>
		/// kodenv and kedump are declared in MacroDyn but are copied only here, not in
		/// MacroDyn.SetNew.
		/// </summary>
		private void SetNew(MacroDyn1 m)
		{
			this.ktyp   = m.ktyp;
			this.icor   = m.icor;
			this.kodenv = m.kodenv;
			this.kedump = m.kedump;
			this.dtmin  = m.dtmin;
			this.dtmax  = m.dtmax;
			this.cred   = m.cred;
			this.cinc   = m.cinc;
			this.tolup  = m.tolup;
			this.tolow  = m.tolow;
			this.imom   = m.imom;
			this.capfac = m.capfac;
			this.tproc  = m.tproc;
			this.nstep  = m.nstep;
			this.tinc   = m.tinc;
			this.tol    = m.tol;
			this.dismax = m.dismax;
			this.dislim = m.dislim;
			this.maxsub = m.maxsub;
			this.capvel = m.capvel;
			this.nunb   = m.nunb;
			this.nithj  = m.nithj;
			this.tithj  = m.tithj;
			this.nithe  = m.nithe; 
			this.tithe  = m.tithe;
			this.nienv  = m.nienv;
			this.tienv  = m.tienv;
			this.nisave = m.nisave;
			this.tisave = m.tisave;
			this.npps   = m.npps;
			this.nppsValue = m.nppsValue;
			this.tpsave = m.tpsave;
		}

		/// <summary>
		/// Sets Type to 3, and that value selects this macro's TYPESTR entry.
		/// </summary>
		public override void SetDefaults()
		{
			base.SetDefaults();
			Type = 3;
			MacTitle="Event-To-Event Default Dynamic Analysis";
			ktyp   = (char)2;
			icor   = (char)1; 
			kodenv = '\0';
			kedump = (char)1;
			dtmin  = 0.125;
			dtmax  = 1.0;
			cred   = 0.25;  //.1 - .5
			cinc   = 4.0; // 2 - 10 
			tolup  = 10;    // 2 - 10
			tolow  = 10 ;   // 1 - 3,  
			imom   = '\0';
			capfac = 0.05; //
			tproc  = 4.0;
			nstep  = 1500;
			tinc   = 75000;
			tol    = 400;  //only really 2-4 % force np iterations=1
			dismax = 10.0;
			dislim = 0.0;
			maxsub = 0 ;
			capvel = 0.0001;
			nunb   = 0;
			nithj  = 0;
			tithj  = 0.0;
			nithe  = 0; 
			tithe  = 0;
			nienv  = 0;
			tienv  = 0;
			nisave = 0;
			tisave = 0;
			npps   = '\0';
			nppsValue = 0;
			tpsave = 0;
		}

		/// <summary>
		/// Returns false for any macro that is not a MacroDyn1. The base MacroDyn fields are
		/// compared last, after the cheaper parameter checks.
		/// </summary>
		public override bool EqualD(Macro macro)
		{
			if (macro is MacroDyn1)
			{
				MacroDyn1 m = (MacroDyn1)macro;
			
				if (this.ktyp   != m.ktyp  ||
					this.icor   != m.icor )	return false;
				if (this.kodenv != m.kodenv ||
					this.kedump != m.kedump ||
					!EqualD(this.dtmin ,m.dtmin  )||
					!EqualD(this.dtmax ,m.dtmax  )||
					!EqualD(this.cred  ,m.cred   )||
					!EqualD(this.cinc  ,m.cinc   )||
					!EqualD(this.tolup ,m.tolup  )||
					!EqualD(this.tolow ,m.tolow   ))	return false;
				if (this.imom   != m.imom    ||
					!EqualD(this.capfac  ,m.capfac    )||
					!EqualD(this.tproc ,m.tproc   )||     
					this.nstep  != m.nstep )	return false;

				if (!EqualD(this.tinc    ,m.tinc    ) ||
					!EqualD(this.tol     ,m.tol     ) ||
					!EqualD(this.dismax  ,m.dismax  ) ||
					!EqualD(this.dislim  ,m.dislim  ) ||
					this.maxsub != m.maxsub || 
					!EqualD(this.capvel  ,m.capvel  ) ||
					this.nunb   != m.nunb   )return false;


				if (this.nithj != m.nithj ||  
					!EqualD(this.tithj  ,m.tithj)||
					this.nithe != m.nithe || 
					!EqualD(this.tithe  ,m.tithe)||
					this.nienv != m.nienv || 
					!EqualD(this.tienv  ,m.tienv)||
					this.nisave != m.nisave || 
					!EqualD(this.tisave  ,m.tisave)||
					this.npps != m.npps || 
					this.nppsValue != m.nppsValue || 
					!EqualD(this.tpsave , m.tpsave))return false;


				if (!base.EqualD(macro)) return false;


			return true;

			} else return false;
		}
	
	} // class
}
