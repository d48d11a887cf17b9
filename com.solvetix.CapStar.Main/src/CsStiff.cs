/*
 * Assembles element stiffness into a skyline working array (bigkd), copies the changed columns
 * into bigk, and passes bigk to CsMath.optspd; it also finds event step factors and applies
 * BFGS-style vector updates. fstif is the entry point: it calls stifd1 or stifst, which assemble
 * through stiffb and stiffbMS, then calls reserv. All arrays share the profile addressing in na,
 * where na[k] is the index of column k's diagonal. jcol carries the lowest changed equation, so
 * later steps only touch columns from there on.
 */
using System;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Main
{
	/// <summary>
	/// Holds only static routines; the private constructor prevents instances.
	/// </summary>
	public class CsStiff
	{
		private CsStiff()
		{

		}

		/// <summary>
		/// Reassembles into bigkd for an event step and never writes bigk. A nonzero istfc clears
		/// bigkd and reforms every element (kevar = NTELS). Otherwise only the first kevar
		/// elements, counted across all groups, are candidates, and those with GetKST() of 0 are
		/// skipped. On the first step before any iteration they are still reformed if cdk or td is
		/// nonzero. kevar is 0 on return.
		/// </summary>
		public static int stifd1(double [] bigk,double [] bigkd,int [] na,double [] FMASS,
			int neq,int nsto,int istfc,ref int jcol,ref int kevar,double delta, double dampm)
		{
			if (istfc != 0) CsUtil.Zero(bigkd,nsto);
			jcol = neq;
			int ncount = 0;
			if (istfc != 0) kevar = CM0.NTELS;
            foreach (CsGroup objGroup in CM0.ElementGroups)
            {
                int ndofg = objGroup.ndof;
                double cdk = objGroup.dko * CmINTCON.C2;
                // td subtracts delta, so a group whose dkt*C2 equals delta gets td of 0.
                double td = ( objGroup.dkt * CmINTCON.C2) - delta;
                double[] fk = new double[ndofg * ndofg];
                
                foreach(IElement element in objGroup.ElementList)
                {
                    // Stif runs on a copy; the element takes the new state through UpdateStiffness
                    // only after assembly.
                    IElement objStiffUpdated = (IElement)element.DuplicateObject();
                    ncount++;
                    if (istfc == 0)
                    {
                        if (ncount > kevar) continue;
                        if (CM0.ISTEP == 1 && CM0.KITRN == 0)
                        {
                            if (cdk == 0.0 && td == 0.0 &&
                                element.GetKST() == 0) continue;
                        }
                        else if (element.GetKST() == 0)
                        {
                            continue;
                        }
                    }
                    objStiffUpdated.Stif(CM0.ISTEP, cdk, td, fk, istfc);
                    int[] lm = element.GetLM();
                    stiffb(bigkd, fk, na, lm, ndofg, neq,ref jcol);
                    element.UpdateStiffness(objStiffUpdated);
                }
            }
								
			// Before any iteration on step 0 or 1, each nonzero nodal mass adds mass*(C1 +
			// C2*dampm) to its diagonal and lowers jcol. Example: mass 2, C1 3, C2 0.5, dampm 0.1
			// gives 2*3.05 = 6.1.
			if (CM0.ISTEP <= 1 && CM0.KITRN == 0)
			{
				double d = CmINTCON.C1 + (CmINTCON.C2 * dampm);
				for(int i=0; i< neq; i++)
				{
					int d1 = na[i];
					double damp = FMASS[i];
					double q = bigkd[d1];
					if (q == 0) q = 1e-8;
					if(damp != 0)
					{
						if (i < jcol) jcol = i;
						q = bigkd[d1] + (damp * d);
						bigkd[d1] = q;
					}
				}
			}
			kevar = 0;
			return 0;
		}

		/// <summary>
		/// Calls CM0.GetSlavedNodes on the location vector, then assembles through stiffbMS.
		/// </summary>
		public static int stiffb(double [] bigk,double[] fk,int [] na,int [] lm,int ndof,int neq,ref int jcol)
		{
			bool ms = false;// mult-point compatible flag
			CM0.GetSlavedNodes(lm, ndof, neq, ref ms);
			return stiffbMS(bigk, fk, na, lm, ndof, neq, ref jcol);
		}

        /// <summary>
        /// Adds fk, with entry (i,j) stored at j*ndof+i, into the upper triangle of the skyline
        /// array. A global number at or above neq is constrained and skipped. Entry (r,c) with
        /// r&lt;=c sits at na[c]-c+r; for example, na[5]=20 puts row 3 of column 5 at index 18.
        /// jcol drops to the smallest free equation met.
        /// </summary>
        public static int stiffbMS(double[] bigk, double[] fk, int[] na, int[] lm, int ndof, int neq, ref int jcol)
        {
            for (int i = 0; i < ndof; i++)
            {
                int global_i = lm[i];
                if (global_i < neq)// it is free
                {
                    if (global_i < jcol) jcol = global_i;
                    for (int j = 0; j < ndof; j++)
                    {
                        int global_j = lm[j];
                        // Keeping only global_j >= global_i adds each symmetric pair once.
                        if (global_j >= global_i && global_j < neq)
                        {
                            int ij = j * ndof + i;
                            int global_ij = na[global_j] - global_j + global_i;
                            bigk[global_ij] += fk[ij];
                        }
                    }
                }
            }
            return 0;
        }

		/// <summary>
		/// Like stifd1 but uses the caller's c2 and no delta shift. An element is reformed when
		/// istfc is nonzero, or when it lies within the first kevar elements and has a nonzero
		/// GetKST().
		/// </summary>
		public static int stifst(double [] bigkd, int [] na,int neq,int nsto,ref int jcol,
			ref int kevar,int istep,int istfc,double c2)
		{
			if (istfc!=0) CsUtil.Zero(bigkd,nsto);
			jcol = neq;
			int ncount = 0;
			if (istfc!=0) kevar=CM0.NTELS;
			foreach (FeGroup grp in CM0.ElementGroups)
			{
				int ndofg = grp.ndof;
                double cdk = grp.dko * c2;
                double td = grp.dkt * c2;
                double[] fk = new double[ndofg * ndofg];
				foreach (IElement element in grp.ElementList)
				{
                    IElement objStiffUpdated = (IElement)element.DuplicateObject();
					ncount++;
					if ( !((istfc!=0) || (ncount <= kevar && element.GetKST() != 0)) )
						continue;
                    objStiffUpdated.Stif(istep, cdk, td, fk, istfc);
					int [] lm = element.GetLM();
                    stiffb(bigkd, fk, na, lm, grp.ndof, neq,ref jcol);
                    element.UpdateStiffness(objStiffUpdated);
                }
			}
			// At step 0 no diagonal is left exactly zero.
			if (istep==0)
			{
				for(int i=0; i<neq; i++)
				{
					int d = na[i];
                    if (bigkd[d] == 0) bigkd[d] = 1e-8;
				}
			}
			kevar=0;
			return 0;
		}

        /// <summary>
        /// When kevar is nonzero, stiffness is reformed. A nonzero time with kevent other than -1
        /// marks an event step, which stifd1 assembles only when kevent is 0; any other case runs
        /// stifst. Then istfc is cleared, NSTREF is incremented, reserv copies from column jcol,
        /// and optspd runs in mode 1. When indpd is set, jcol is capped at ldof and rows start at
        /// 0. ndiag counts the negative diagonals of bigk that remain.
        /// </summary>
        public static int fstif(double[] bigk, double[] bigkd, int[] na, double[] fmass, ref int indpd,
            int ldof, double[] effl, int[] lbc, int kevent, ref int kevar, int istep, ref int istfc,
            int neq, int nsto, ref int jcol, ref int ndiag, double c2, double time, double dampm, double delta)
        {
            int nbrow = nsto / 2;
            if (kevar != 0)
            {
                if (time != 0.0 && kevent != -1)
                {
                    if (kevent == 0)
                        stifd1(bigk, bigkd, na, fmass, neq, nsto, istfc, ref jcol, ref kevar, delta, dampm);
                }
                else
                {
                    stifst(bigkd, na, neq, nsto, ref jcol, ref kevar, istep, istfc, c2);
                    CM0.OutFile.WriteLine("     Stiffness Formed");
                }
                istfc = 0;
                CM0.NSTREF++;
                int jrow = jcol;
                if (indpd != 0)
                {
                    indpd = 0;
                    if (jcol > ldof) jcol = ldof;
                    jrow = 0;
                }
                reserv(bigk, bigkd, na, nsto, neq, jcol, jrow);
                CsMath.optspd(bigk, effl, na, lbc, neq, jcol, jrow, 1);
                ndiag = 0;
                for (int i = 0; i < neq; i++)
                {
                    int d = na[i];
                    if (bigk[d] < 0.0) ndiag = ndiag + 1;
                }
            }
            // Reached with indpd set only when kevar was 0 on entry; everything from column
            // min(neq, ldof) is reprocessed.
            if (indpd != 0)
            {
                jcol = neq;
                indpd = 0;
                if (jcol > ldof) jcol = ldof;
                int jrow = 0;
                reserv(bigk, bigkd, na, nsto, neq, jcol, jrow);
                CsMath.optspd(bigk, effl, na, lbc, neq, jcol, jrow, 1);
                ndiag = 0;
                for (int i = 0; i < neq; i++)
                {
                    int d = na[i];
                    if (bigk[d] < 0.0) ndiag = ndiag + 1;
                }
            }
            return 0;
        }

		/// <summary>
		/// Copies aa into a: all nsto entries when jcol is below 1, otherwise each column from
		/// jcol, starting at row max(jrow, top of column) and ending at the diagonal. Example:
		/// na[2]=5 and na[3]=9 give a column of 4 entries; jrow 0 copies indices 6..9, while jrow 2
		/// copies 8..9.
		/// </summary>
		private static int reserv(double [] a,double[] aa,int [] na,int nsto,int neq,
			int jcol,int jrow)
		{
			if (jcol < 1)
			{
				for (int i=0; i<nsto; i++)
				{
					a[i]=aa[i];
				}
			}
			else
			{
				int jp=na[jcol-1];
				for(int i=jcol; i< neq; i++)
				{
					int ip=na[i];
					int idif=ip-jp;
					int k=i-jrow+1;
					if (idif > k) idif=k;
					for (int j=ip-idif+1; j<=ip; j++)
					{
						a[j]=aa[j];
					}
					jp=ip;
				}
			}
			return 0;
		}

		/// <summary>
		/// Runs optspd in mode 2 on effl, and also on ra when itype is 2, with column and row
		/// starts of 0.
		/// </summary>
		public static int dissol(double[] bigk,double[] effl,double []ra,int [] na,int [] lbc,
			int itype,int neq,int nsto)
		{
			int nbrow = nsto/2;
			int lrow = 0;
			CsMath.optspd(bigk,effl,na,lbc,neq,lrow,lrow,2);
			if (itype==2)
			{
				CsMath.optspd(bigk,ra,na,lbc,neq,lrow,lrow,2);
			}
			return 0;
		}

		/// <summary>
		/// Keeps the smallest Evnt factor below 1.0, together with its group index, element index
		/// within the group and event code. Ties keep the earlier element; if no factor is below
		/// 1.0, ievgr, ievel and ievnt keep their incoming values. A nonzero dislim then caps the
		/// largest absolute increment: dislim 0.01 with a maximum of 0.04 gives 0.25, which wins
		/// only if smaller and is reported as event 6 at group 0, element 0.
		/// </summary>
		public static int sevent(double[] ddis,double [] vel,double [] acc, double dislim,
			int neq,int isduf,int istat,int istep,ref double evfac,ref int ievnt,
			ref int ievel,ref int ievgr)
		{
			evfac = 1.0;
			double evfac1 = 1.0;
			int ievent = 0;
			int indgr = -1;
			foreach (FeGroup grp in CM0.ElementGroups)
			{
				indgr++;
				int indel = -1;
				int ndof=grp.ndof;
				double [] dse=new double[ndof];
				double [] vele=new double[ndof];
				double [] acce=new double[ndof];
				foreach (IElement element in grp.ElementList)
				{
					indel=indel+1;
					int [] lm = element.GetLM();
					eldva(ddis,vel,acc,lm,grp.ndof,neq,istep,dse,vele,acce);
					evfac1 = 1.0;
					element.Evnt(dse,ref evfac1,ref ievent);
					if (evfac > evfac1)
					{
						evfac = evfac1;
						ievgr = indgr;
						ievel = indel;
						ievnt = ievent;
					}
				}
			}
			if (dislim == 0) return 0;
			double dmax = 0.0;
			for (int i=0; i<neq; i++)
			{
				double d2 = Math.Abs(ddis[i]);
				if (d2 > dmax) dmax=d2;
			}

			if (dmax <= dislim) return 0;
			evfac1 = dislim/dmax;
			//Changed to evfac from evfac1 for check below so that incremental set back
			//factor in evnt can affect elastic to inelastic transition.
			if(evfac1 >= evfac) return 0;
			evfac = evfac1;
			ievgr = 0;
			ievel = 0;
			ievnt = 6;
			return 0;
		}

		/// <summary>
		/// Indexes through lm directly, so every array must cover each index in lm. Velocities and
		/// accelerations are gathered only when istep is above 0.
		/// </summary>
		public static int eldva(double[] dis,double[] vel,double[] acc,int[] lm,int ndof,
			int neq,int istep, double[] dise,double[] vele,double[] acce)
		{
			int id=1;
			if (istep > 0) id=0;
			for (int i=0; i<ndof; i++)
			{
				int jd = lm[i];
				if (id != 1)
				{
					acce[i]=acc[jd];
					vele[i]=vel[jd];
				}
				dise[i]=dis[jd];
			}
			return 0;
		}
									   
		/// <summary>
		/// The ru update uses urot column 0; the ra update uses column 1.
		/// </summary>
		public static int modstf(int nitbf,int  neq,double [] ri,double [] dis,double [] ru,
			double [] ra,int itype,int itask)
		{
			bfgs(nitbf,neq,ri,dis,ru,itask,1);
			if (itype==2) bfgs(nitbf,neq,ri,dis,ra,itask,2);
			return 0;
		}

		/// <summary>
		/// urot, dup and dudp start zeroed on every call and hold 20 slots, so nitbf may not exceed
		/// 20. Task 2 runs forward, adding dudp scaled by urot minus dup times dudp·r. Any other
		/// task runs backward, subtracting dudp scaled by dup times dudp·r and saving that scale in
		/// urot.
		/// </summary>
		private static int bfgs(int nitbf,int neq,double [] ri,double [] dis,double [] r,int itask,int ivec)
		{
			double [,] urot=new double [20,2];
			double [] dup=new double [20];
			double [] dudp=new double [neq];
			if (itask==2)
			{
				for (int i=0; i<nitbf; i++)
				{
					double crot=urot[i,ivec-1]-(dup[i]*CsUtil.Vdot(dudp,r,neq));
					for (int j=0; j<neq; j++)
					{
						r[j]=r[j]+dudp[j]*crot;
					}
				}
		
			}
			else
			{
				if(ivec == 2) 
				{
					CM0.OutFile.WriteLine("     bfgs stiffness modification");
					dup[nitbf-1] = 1.0/CsUtil.Vdot(ri,dis,neq);
				}
				for (int i=0; i<nitbf; i++) 
				{
					int j=nitbf-1-i;
					double crot=dup[j]*(CsUtil.Vdot(dudp,r,neq));
					urot[j,ivec-1]=crot;
					for (int k=0; k<neq; k++)
					{
						r[k]=r[k]-(dudp[k]*crot);
					}
				}

			}
			return 0;
		}
	}
}
