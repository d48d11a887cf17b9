using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Main;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using static com.solvetix.UtilG.VectorUtil;

namespace com.solvetix.CapStar.Main
{
	/// <summary>
	/// Summary description for CsStatic.
	/// </summary>
	public class CsStatic
	{
		private CsStatic()
		{
			
		}
	
	/// <summary>
	/// Dot product of the first ndof entries.
	/// </summary>
	public static double DOTP(double[] v1, double[] v2, int ndof)
	{		
		return VectorUtil.DotProduct(v1, v2, ndof);	
	}

	/// <summary> 
	/// UNBAL  new version   3/9/01
	/// new residual including boundary reactions replacing 5.5.12
	/// known forces applied at first iteration  4/13/00
	/// cyclic code added.  AUGUST 1986
	/// </summary>
	/// <param name="r"> applied plus internal force</param>
	/// <param name="ri">applied force only</param> 
	/// <param name="ru">unbalance returned</param> 
	/// <param name="list"> list for checking if dof is fixed</param>
	/// <param name="neq"> active degree of freedom </param> 
		public static int unbal(double[] r, double[] ri, double[] ru, int[] list, int neq)
		{
			for (int i = 0; i < neq; i++)
			{
				double s = 0d;
				// Only free dofs (list <= 0) carry unbalance; fixed dofs get 0. Entry neq is the
				// spare slot and is also zeroed.
				if (list[i] <= 0)
				{
					s = r[i] + ri[i];
				}
				ru[i] = s;
			}
			ru[neq] = 0.0;
		return(0); 
	}

	/// <summary>
	/// NORM  new version   3/9/01
	/// </summary>
	/// <param name="rnorm"> residual vector norm</param>
	/// <param name="vec"> vector to be checked</param>
	/// <param name="r">  applied force first, then internal force </param> 
	/// <param name="ri">applied force </param> 
	/// <param name="neq"> active degree of freedom </param> 
	/// <param name="Nodes">node list</param> 
	/// <param name="inrm"> type of norm to be calculated</param> 
	/// <param name="mocd">rotational degree of freedom only if value is 1</param> 
	public static int norm(ref double rnorm, double[] vec, double[] r, double[] ri, double[] bigk, int[] na, 
		int neq, ArrayList Nodes, int inrm, int mocd)
		{
            int nnodes = Nodes.Count;

			// inrm 0 gives the max absolute entry over node translations, plus rotations when mocd
			// != 0. Equation codes >= neq mark restrained dofs and are skipped.
			if (inrm == 0)
			{
				rnorm = 0.0;
				for (int i = 0; i < nnodes; i++) 
				{
					CsNode n = (CsNode)Nodes[i];	
					for (int j = 0; j < 3; j++) 
					{
						int k = n.ndkod[j];
						if (k < neq)
						{
							double dum = Math.Abs(vec[k]);
							if (dum > rnorm)
							{
								rnorm = dum;
							}
						}
					}
					if (mocd != 0) 
					{
						for (int j = 3; j < 6; j++) 
						{
							int k = n.ndkod[j];
							if (k < neq) 
							{
								double dum = Math.Abs(vec[k]);
								if (dum > rnorm)
								{
									rnorm = dum;
								}
							}
						}
					}
				}
			}
			else
			{
				double eps = 0.001;
				double x;
				double y;
				if (inrm != 1) 
				{
				double rnorm1 = 0.0;
				double rnorm2 = 0.0;
				double rnorm3 = 0.0;
				for (int i = 0; i < neq; i++) 
				{
					int j = na[i];
					double diag = Math.Abs(bigk[j]);
					// Each term is weighted by 1/|K diagonal|, with the diagonal floored at eps so
					// zero pivots cannot blow up. The vector norm is measured against the larger
					// of the two force energies, which is itself floored at eps.
					double dum = 1.0/Math.Max(diag, eps);
					rnorm1 += dum * r[i] * r[i];
					rnorm2 += dum * ri[i] * ri[i];
					rnorm3 += dum * vec[i] * vec[i];
				}
				if (rnorm1 < rnorm2) 
				{
					if (rnorm2 < eps) 
					{
						rnorm2 = eps;
					}
					rnorm = Math.Sqrt(rnorm3/rnorm2);
				}
				else
				{
					if (rnorm1 < eps) 
					{
						rnorm1 = eps;
					}
					rnorm = Math.Sqrt(rnorm3/rnorm1);
				}
				}

				// The Euclidean norms of vec and ri over node dofs are always computed. They are
				// only used when inrm is 1.
				x = 0.0;
                y = 0.0;
				for (int i = 0; i < nnodes; i++) 
				{
					CsNode nd = (CsNode)Nodes[i];	
					for (int j = 0; j < 3; j++) 
					{
						int k = nd.ndkod[j];
						if (k < neq)
						{
							x = x + vec[k] * vec[k];
                            y = y + ri[k] * ri[k];
						}
					}
					if (mocd != 0) 
					{
						for (int j = 3; j < 6; j++) 
						{
							int k = nd.ndkod[j];
							if (k < neq) 
							{
								x = x + vec[k] * vec[k];
                                y = y + ri[k] * ri[k];
							}
						}
					}
				}
				
				x = Math.Sqrt(x);
				y = Math.Sqrt(y);
				if (inrm == 1) 
				{
					rnorm = x;
                }
			}
			return(0);
	}
	
	/// <summary>
	/// STUP
	/// </summary>
	/// <param name="dalfa"> alfa value one iteration back </param>
	/// <param name="upalfa"> alfa value 2 iterations back </param>
	/// <param name="alfa"> current (1-alfa) value (1-total load factor) </param>
	/// <param name="neq"> active degree of freedom </param>
	public static int stup(double[] ddis, ref double dalfa, double[] updis, ref double upalfa, double[] dis, double alfa, int neq)
		{
			CsUtil.Zero(ddis, neq);
			ddis[neq] = 0.0;
			dalfa =0.0;
			// save the displacements and alfa from one iteration back
			CsUtil.CopyTo(updis,dis,neq);
			upalfa = alfa; 
		return(0);
	}

	/// <summary> 
	/// NUPDAT
	/// since IT changes with ievnt or ibfg, increments should be based on kkuf  kkuf is the counter  kuf is the increment  4/13/00
	/// </summary>
	/// <param name="nit">iteration number</param> 
	/// <param name="kuf">if this is zero, kkuf will be used</param> 
	/// <param name="ksuf">if this is zero, kkksuf will be used</param> 
	/// <param name="isduf">if this is zero, iisduf willbe used</param>
	/// <param name="nsi">if this is zero, KNSI will be used</param>
	/// <param name="istif">tangent stiffness indicator: 0 or -1 for  input, 1 for exit</param>
	/// <param name="istat">state or geometry update code</param>
	/// <param name="ibfgs">if this is zero, BFGS will be turned off</param>
	/// <param name="nitbf">bfgs iteration counter: zero or positive for input</param>
	/// <param name="ievnt">variable event occured</param>
	/// <param name="kksuf">initial value 1</param>
	/// <param name="kkuf">initial value 1</param>
	/// <param name="iisduf">if this is 0, ISDUF will be 0 (both are counters)</param>
		public static int nupdat(
			int nit, int kuf, int ksuf, int isduf, int nsi,
			ref int istif, ref int istat, int ibfgs, ref int nitbf, 
			int ievnt, ref int kksuf, ref int kkuf, ref int iisduf)
		{
				if (kuf == 0) 
				{
					if (nsi == 1) 
					{
						// When a refresh is due, the next refresh iteration is pushed ahead by the
						// interval. Example: kuf=3 on nit=1 gives kkuf=4. Each refresh also resets
						// the BFGS counter.
						kksuf = 1;
						kksuf = kksuf + ksuf;
						istif = 1;
						nitbf = 0;
					}
					else if (nsi == kksuf) 
					{
						kksuf = kksuf + ksuf;
						istif = 1;
						nitbf = 0;
					}
					else
					{
						if (ievnt != 0) 
						{
							istif = 1;
							nitbf = 0;
						}
						else
						{
							istif = 0;
							if (ibfgs != 0) 
							{
								// Between refreshes the tangent is kept (istif 0). With BFGS on,
								// istif is -1 and the BFGS count rises instead.
								istif = -1;
								nitbf = nitbf + 1;
							}   
						}
					}
				}
				else
				{
					if (nit != 1) 
					{
						if (nit != kkuf) 
						{
							if (ievnt != 0) 
							{
								istif = 1;
								nitbf = 0;
							}
							else
							{
								istif = 0;
								if (ibfgs != 0) 
								{
									istif = -1;
									nitbf = nitbf + 1;
								}  
							}
						} 
						else
						{
							kkuf = kkuf + kuf;
							istif = 1;
							nitbf = 0;
						}
					}
					else
					{
						kkuf = 1;
						kkuf = kkuf + kuf;
						istif = 1;
						nitbf = 0;
					}
				}
				// An isduf of 1 leaves istat untouched. Otherwise istat is set to 1 on event
				// iterations and every isduf iterations.
				if (isduf == 1) 
				{
					return(0);
				}
				if (nit != 1) 
				{
					if (nit != iisduf) 
					{
						if (ievnt != 0) 
						{
							istat = 1;
						}
						else
						{
							istat = 0;
						}
					}
					else
					{
						iisduf = iisduf + isduf;
						istat = 1;
					}
				}
				else
				{
					if (ievnt != 0) 
					{
						istat = 1;
					}
					else
					{
						iisduf = 1;
						iisduf = iisduf + isduf;
						istat = 1;
					}
				}
		return(0);
	}
	/// <summary> 
	/// STSAVE
	/// </summary>
	/// <param name="itask"> if 2, recall on recycled step</param>
	public static int stsave(int itask)
		{
			// if restart file was written on this iteration,
			//be sure that iteration gets recorrected.  12/14/90
			if (itask == 2) 
			{
				CsElements.Copy(CM1.ElementGroups, CM0.ElementGroups);
				CsUtil.CopyTo(CM0.DIS, CM1.DIS, CM0.NEQQ);
				CsUtil.CopyTo(CM0.RU, CM1.RU, CM0.NEQQ);
				CM0.ALFA = CM1.ALFA;
				CM0.OutFile.WriteLine("     State at beginning of step recovered");
				return(0);
			}
			// The first save allocates the CM1 snapshot. Later saves overwrite it in place.
			if (CM1.ElementGroups == null) {
				CM1.ElementGroups = CsElements.Copy(CM0.ElementGroups);
			}
			else {
				CsElements.Copy(CM0.ElementGroups, CM1.ElementGroups);
			}

			if (CM1.DIS == null)
				CM1.DIS = new double[CM0.NEQQ];
			CsUtil.CopyTo(CM1.DIS, CM0.DIS, CM0.NEQQ);

			if (CM1.RU == null)
				CM1.RU = new double [CM0.NEQQ];
			CsUtil.CopyTo(CM1.RU, CM0.RU, CM0.NEQQ);
			
			CM1.ALFA = CM0.ALFA;
			CM0.ISAVE = 1;
			CM0.OutFile.WriteLine("     State saved for possible restep");
			return(0);
	}
	/// <summary>
	/// DSTP
	/// </summary>
	/// <param name="nit">iteration number</param>
	/// <param name="ddis">incremental displacement vector</param>
	/// <param name="stpsz">input step size</param>
	/// <param name="incld">present dot product method</param>
	/// <param name="itask">acceleration method: 2 for accelerations calculated in stepres</param>
	/// <param name="dtot">	
	///				dtot(1)		translation along x direction
	///				dtot(2)		translation along y direction
	///				dtot(3)		translation along z direction
	///				dtot(4)		rotation about the x axis
	///				dtot(5)		rotation about the y axis
	///				dtot(6)		rotation about the z axis
	///				dtot(7)		total of dtot(1-6)
	///				dtot(8)		present dot product method
	/// </param>
	/// <param name="dacc"> accumulation of displacement statistics </param>
	/// <param name="dstep"> Ttotal of each step </param>
	/// <param name="inc"> Input statment for incremental data</param>
	public static int dstp(int nit, double[] ddis, double stpsz, double[] incld, int itask, double[] dtot, double[] dacc, double[] dstep,
		InpStatInc inc)  
		{
			double dum;
			double x;
			int[] ncodd;
			double[] fac;

			// itask 2 accumulates this iteration's measure into dacc and keeps dstep as the
			// remaining target, dtot - dacc. Otherwise the first iteration sets the targets and
			// later iterations record dtot directly.
			if (itask == 2) 
			{
				if (nit != 1) 
				{
					if (inc.knmi != 1) 
					{
						if (inc.knmi != 2) 
						{
							if (inc.knmi != 3) 
							{
								dum = 0.0;
								ncodd = (int[])inc.ivEqn[5];
								fac = (double[])inc.ivFac[5];
								for (int i = 0; i < inc.nvgc[5]; i++) 
								{
									int id = ncodd[i];
									dum = dum + ddis[id] * fac[i];
								}
								dacc[7] = dum + dacc[7];
								dstep[7] = dtot[7] - dacc[7];
							}
							else
							{
								for (int ic = 0; ic < inc.ndnm; ic++) 
								{
									dum = 0.0;
									ncodd = (int[])inc.svEqn[ic];
									fac = (double[])inc.svFac[ic];
									for (int i = 0; i < inc.nvgc[ic]; i++) 
									{
										int id = ncodd[i];
										dum = dum + ddis[id] * fac[i];
									}
									dacc[ic] = dum + dacc[ic];
									dstep[ic] = dtot[ic] - dacc[ic];
								}
							}
						}
						else
						{
							dacc[4] = Math.Sqrt(CsUtil.Vdot(ddis,ddis, CM0.NEQ)) + dacc[4];
							dstep[4] = dtot[4] - dacc[4];
						}
					}
					else
					{
						dacc[6] = CsUtil.Vdot(ddis, incld, CM0.NEQ) + dacc[6];
						dstep[6] = dtot[6] - dacc[6];
					}
				}
				else 
				{
					if (inc.knms != 1) 
					{
						if (inc.knms != 2) 
						{
							for (int i = 0; i < inc.ndnm;i++) 
							{
								ncodd = (int[])inc.svEqn[i];
								fac = (double[])inc.svFac[i];
								dum = 0.0;
								for (int j = 0; j < inc.nvgc[i]; j++) 
								{
									int k = ncodd[j];
									dum = dum + ddis[k] * fac[j];
								}
								dacc[i] = dum + dacc[i];
								dstep[i] = dtot[i] - dacc[i];
							}
						}
						else
						{
							dum = 0;
							for (int l = 0; l < CM0.NEQ; l++) 
							{
								x = Math.Abs(ddis[l]);
								if (x > dum) 
								{
									dum = x;
								}
							}
							dacc[5] = dum + dacc[5];
						}
					}
					else
					{
						dum = CsUtil.Vdot(ddis,ddis, CM0.NEQ);
						dum = Math.Sqrt(dum);
						dacc[4] = dacc[4] + dum;
					}
				}
			}
			else // itask not 2
			{
				if (nit != 1) // not first iteration
				{
					if (inc.knmi != 1) 
					{
						if (inc.knmi != 2) 
						{
							if (inc.knmi != 3) 
							{
								dum=0.0;
								ncodd = (int[])inc.ivEqn[5];
								fac = (double[])inc.ivFac[5];
								for (int i = 0; i < inc.nvgc[5]; i++) 
								{
									int id = ncodd[i];
									dum = dum + ddis[id] * fac[i];
								}
								dtot[7] = dum;
								dacc[7] = 0.0;
								dstep[7] = 0.0;
							}
							else
							{
								for (int ic = 0; ic < inc.ndnm; ic++) 
								{
									ncodd = (int[])inc.svEqn[ic];
									fac = (double[])inc.svFac[ic];
									dum = 0.0;
									for (int i = 0; i < inc.nvgc[ic]; i++) 
									{
										int id = ncodd[i];
										dum = dum + ddis[id] * fac[i];
									}
									dtot[ic] = dum;
									dacc[ic] = 0.0;
									dstep[ic] = 0.0;
								}
							}
						}							
						else
						{
							dtot[4] = CsUtil.Vdot(ddis,ddis, CM0.NEQ);
							dacc[4] = 0.0;
						}
					}
					else
					{
						dtot[6] = CsUtil.Vdot(ddis,incld, CM0.NEQ);
						dacc[6] = 0.0;
						dstep[6] = 0.0;
					}
				}
				else // first iteration
				{
					// The base step size is fixed on step 1 from the arc length, or from STEPI
					// when no arc length is given. Example: STEPI=2, stpsz=1 gives
					// dstep[4]=DSTEP5/2.
					if (CM0.NSTEP == 1) 
					{
						if (CM0.ARCL == 0.0) 
						{
							CM0.DSTEP5 = CM0.STEPI;
						}
						else
						{
							CM0.DSTEP5 = CM0.ARCL;
						}
					}

					CsUtil.Zero(dtot, 8);
					dstep[4] = CM0.DSTEP5;

					if (inc.knms == 3) 
					{
						for (int i = 0; i < inc.ndnm; i++)
						{
							dtot[i] = inc.faci[i] * stpsz;
							dacc[i] = 0.0;
							dstep[i] = dtot[i];
						}
					}
					else
					{
						dtot[4] = CM0.DISI * stpsz;
						dacc[4] = 0.0;
						dstep[4] = CM0.DSTEP5 * stpsz/CM0.STEPI;
						dtot[5] = CM0.DISI * stpsz;
						dacc[5] = 0.0;
						dstep[5] = dtot[5];
					}
				}
			}
		return(0);
	}
	/// <summary>
	/// SCALE adopted from New CAPS
	/// </summary>
	/// <param name="ra">working vector determined in this program</param>
	/// <param name="ru">unblance determined in this program</param>
	/// <param name="rinc">determined in stepres and input of CMASTR common block</param>
	/// <param name="ri">determined in stepres</param>
	/// <param name="neq">degree of freedom</param>
	/// <param name="nit">iteration number</param>
	/// <param name="kexec">abort code</param>
	/// <param name="alfa"> current value (1-total load factor)</param>
	/// <param name="ddalfa">total load factor : smallest value allowed</param>
	/// <param name="ncvec">Number of critical vector</param>
	/// <param name="dstep">Total of each step</param>
	/// <param name="step"> Value of Statement D</param>
	/// <param name="inc">Statment D data</param>
	public static int scale(double[] ra, double[] ru, double[] rinc, double[] ri, int neq, int nit, ref int kexec, double alfa,
		ref double ddalfa, ref int ncvec, double[] dstep, double step, InpStatInc inc) 
		{
			int ktys = inc.ktys;
			int knms = inc.knms;
			int kdir = inc.kdir;
			int[] nvgc = inc.nvgc;
			int ktyi = inc.ktyi;
			int knmi = inc.knmi;
			int ndnm = inc.ndnm;

			double ax = 0;
			double axx = 0;
			double ddddd = 0;
			double cdd = 0;
			double cd = 0;
			double dummy = 0;
			int n7 = 0;
			int nn = 0;
			int[] ictw;
			double[] fctw;
			double[] scale = inc.faci;        
            double factor = 1.0;    
            double rv1r2 = 0;  
            double rv2r2 = 0;      
            double wx = 0;         
            double alfab1 = 1.0;
			double deltadell = 1;  

				if (nit == 1) 
				{
					if (ktys == 1) 
					{
						return(0);
					}
						double wRev, amsave;
						amsave = 0.0;    
						bool accepted = false;
						// Each rule tries the positive root or direction first and the negative
						// one on the second pass. The loop breaks out as soon as the direction
						// check accepts a candidate.
						for (int iieq = 1; iieq <= 2; iieq++)
						{
							switch (knms) 
							{
								case 1:

									if (iieq == 1)
									{
										rv2r2 = CsUtil.Vdot(ra, ra, neq);    
										if (CM0.NSTEP == 1 && CM0.ARCL == 0.0) 
                                        {
                                            // On the first step with no arc length given, the
                                            // input size is scaled by |ra| and stored as the arc
                                            // length for later steps.
                                            dstep[4] = dstep[4] * Math.Sqrt(rv2r2);
                                            CM0.ARCL = dstep[4];
                                            CM0.DSTEP5 = dstep[4];
                                        } 
										rv1r2 = CsUtil.Vdot(ru, ra, neq) * 2;             
										wx = CsUtil.Vdot(ru, ru, neq) - dstep[4] * dstep[4];       
										amsave = rv1r2 * rv1r2 - 4.0 * rv2r2 * wx;            
                                        // A negative discriminant means no load factor puts the
                                        // point on the sphere. ru's contribution is scaled down by
                                        // factor and the discriminant is forced to zero, so the
                                        // single tangent root is used.
                                        if (amsave < 0) 
										{ // if landing out of the sphere     
											double wRev2 = dstep[4] * dstep[4];  
											factor = Math.Sqrt(-4.0*rv2r2*wRev2/(rv1r2*rv1r2 - 4.0*rv2r2*
                                                (wx + wRev2)));
                                            rv1r2 = rv1r2 * factor;   
                                            amsave = 0;    
                                        }
									}
									else
                                    {
                                        alfab1 = -1.0;  
									}

									// Quadratic root for the load increment from |ru + d*ra| =
									// dstep[4]: the first pass takes the + root, the second the -
									// root. Example: ra=(1,0), ru=(0,0), dstep[4]=2 gives rv2r2=1,
									// rv1r2=0, wx=-4, amsave=16, so ddalfa=+2 and then -2.
									ddalfa = (-rv1r2 + alfab1 * Math.Sqrt(amsave))/(2.0*rv2r2); 
									break;
                                    
								case 2:
									
									wRev = 1.0e10;
									double rv5 = dstep[5];
									if (iieq == 2) 
                                        rv5 = -dstep[5];
									
									// This loop runs over the equations 0 to neq-1. It keeps the
									// equation whose ratio gives the smallest magnitude, so no
									// entry overshoots the target; the 1.0e10 start value stands
									// when every ra entry is zero.
									for (int i = 0; i < neq; i++)  
									{
										if (ra[i] != 0)
										{
											ddalfa = (rv5-ru[i])/ra[i];
											if (Math.Abs(ddalfa) < Math.Abs(wRev))
                                                wRev = ddalfa;
										}
									}
									ddalfa = wRev;
									break;
                        
								case 3: 
									alfab1 = 1.0;    
									if (iieq == 1)
									{
										wRev = 0.0;
										ncvec = 1; 
										int n5 = inc.ndnm;  
										for (int i = 0; i < n5; i++) 
										{
											ax = 0.0;             
											axx = 0.0;            
											n7 = nvgc[i];
											ictw = (int[])inc.svEqn[i];
											fctw = (double[])inc.svFac[i];
											for (int ifac = 0; ifac < n7; ifac++) 
											{
												nn = ictw[ifac];     
												ax += fctw[ifac] * ra[nn];     
												axx += fctw[ifac] * ru[nn];     
											}
											// The controlling vector is the one whose response per
											// unit load, scaled by its input factor, is largest in
											// magnitude.
											ddddd = ax/scale[i];  
											if (Math.Abs(ddddd) > Math.Abs(wRev)) 
											{          
												ncvec = i;     
												cdd = ax;     
												cd = axx; 
												wRev = ddddd;      
											}
										}
									}
									else
                                    {
                                        alfab1 = -1.0;  
									}

									// ncvec is 0-based here, so dstep is indexed ncvec. Later
									// svEqn and nvgc lookups use ncvec unchanged.
									ddalfa = (alfab1 * dstep[ncvec] - cd)/cdd;    
									break;
							}

							if (kdir != 1)
							{
								if (CM0.KDIR == 2) 
								{ // on first iteration (kdir not equal 1 and cm0.kdir = 2), 
								    // either one of these two needs to be accomplished if cm000->kdir=2
									// was changed to cm000->kdir=1 or nstep=1 with cm00->kdir=2
									dummy = 0.0;
									nn = ncvec;
									n7 = nvgc[nn];
									ictw = (int[])inc.svEqn[nn];
									fctw = (double[])inc.svFac[nn];
									
									for (int ifac = 0; ifac < n7; ifac++)
									{
										int ifn = ictw[ifac];    //    changed 2/8/00  to get it stop over shooting
										dummy = dummy + fctw[ifac] * (ru[ifn] + ddalfa * ra[ifn]);       
									}
									if (dummy >= 0.0)
									{
										accepted = true;
										break;
									}
								}
								else
								{
									if (CM0.KDIR == 3) 
                                    {
										wRev = 0.0;
										for (int i = 0; i < nvgc[4]; i++) 
                                        {
                                            nn = CM0.ISV[i, 4];
											wRev = wRev + CM0.SSV[i, 4] * (ru[nn] + ddalfa * ra[nn]);
                                        }
										if (!(wRev < 0.0))
										{
											accepted = true;
											break;
										}
									}
									else
									{
										CM0.CSP = 1.0;
										rv2r2 = DotProduct(ra, ra, neq);
										if (CM0.NSTEP != 1 || nit != 1) 
                                        {
                                            dummy = DotProduct(rinc, ra, neq) / rv2r2;
                                            double minDummy = 1.0e-6;
                                            // A near-zero current stiffness parameter is clamped
                                            // to ±999999 and keeps its sign, so the ratio to CSPI
                                            // stays finite.
                                            if (Math.Abs(dummy) < minDummy)
                                            {
                                                if (dummy < 0.0)
                                                    CM0.CSP = -999999.0;
                                                else
                                                    CM0.CSP = 999999.0;
                                            }
                                            else
                                                CM0.CSP = dummy / CM0.CSPI;
                                                if (!(iieq == 1 && CM0.NDIAG > 0)) { 
                                                    CM0.CSPO = CM0.CSP;
                                                    CM0.DDALFO = ddalfa;
                                                    CM0.NDIAGO = CM0.NDIAG;

											        accepted = true;
											        break;
                                                }
											
										}
                                        else if (!(ddalfa < 0.0)) {
                                                // The first step's first iteration sets CSPI as the
                                                // reference that later stiffness parameters are
                                                // divided by.
                                                CM0.CSPI = DotProduct(ra, rinc, neq) / rv2r2;
                                                CM0.CSP = 1.0;
                                                CM0.CSPO = CM0.CSP;
                                                CM0.DDALFO = ddalfa;
                                                CM0.NDIAGO = CM0.NDIAG;

                                                accepted = true;
                                                break;
                                        }
									}
								}
							}
							else 
							{
								if (ddalfa >= 0.0)
								{
									accepted = true;
									break;
								}
							}
						}
						
						if (!accepted)
						{
							CM0.OutFile.WriteLine(" Unbalance too large to accomodate specified step size");
							kexec = 1;
							return(1);
						}

						if (knms == 3 && ndnm > 1)
						{
							CM0.OutFile.WriteLine("    Critical Vector =" + ncvec.ToString());
						}

						//     displacement incrementation first iteration        
						deltadell = 1.0 - alfa;  
						// The increment may not exceed the load still left, 1 - alfa. Example:
						// alfa=0.7 caps ddalfa at 0.3.
						if (ddalfa >= deltadell)
                            ddalfa = deltadell;
						for (int i = 0; i < neq; i++) 
						{
							// This uses CM0.DDALFA, not the local ddalfa computed and clipped
							// above, and it multiplies ru by the sphere factor, which stays 1.0
							// unless the sphere case was hit.
							ru[i] = factor * ru[i] + CM0.DDALFA * ra[i];
						} 
						return(0);
				}
				else 
				{
					// beginning of calculation for iteration NE1          
					if (ktyi == 1) 
					{
						// With ktyi 1 the load increment on later iterations is fixed at the input
						// step value, and ru is left unchanged.
						ddalfa = step;
						return(0);
					}
					else
					{
						// calculate variational expressions
						ax = 0.0;         
						axx = 0.0;       
						n7 = 0;
						switch (knmi)
						{
							case 1:
								ddalfa = (dstep[6] - CsUtil.Vdot(rinc, ru, neq)) / CsUtil.Vdot(rinc, ra, neq);
								break;

							case 2:
								rv2r2 = DOTP(ra, ra, neq);   
								for (int i = 0; i < neq; i++) 
								{
									// ri is used as scratch here and holds the total step
									// displacement DDIS+ru, so its earlier contents are lost.
									ri[i] = CM0.DDIS[i] + ru[i];
								}
								rv1r2 = 2.0 * DOTP(ri, ra, neq);    
								wx = DOTP(ri, ri, neq) - dstep[4] * dstep[4];       
								double amsave = rv1r2*rv1r2 - 4.0 * rv2r2 * wx;  
								// On later iterations a miss of the sphere is not rescued as it is
								// on the first iteration; the step is aborted through kexec.
								if (amsave < 0)
								{	// if landing out of the sphere        
									kexec =1;
									return(1);
								}
								double rt = Math.Sqrt(amsave)/(2.0*rv2r2);
								double alfaMid = -rv1r2/(2.0*rv2r2); 
								double alfaIt1 = alfaMid + rt; 
								double alfaIt2 = alfaMid - rt; 
								for (int i = 0; i < neq; i++) 
								{
									ri[i] = ri[i] + alfaIt1 * ra[i];
								}
								double rv1r2pq = DOTP(ri, CM0.DDIS, neq);    
								double wRev1 = Math.Sqrt(DOTP(ri, ri, neq)); 
								double dxl = Math.Sqrt(DOTP(CM0.DDIS, CM0.DDIS, neq));
								double cosTheta1 = 0.0;
								double cosTheta2 = 0.0;
								if (Math.Abs(wRev1 * dxl) > 0)
                                {
                                    cosTheta1 = rv1r2pq/(wRev1 * dxl);   
                                } else
								{		// cannot normalize the vector
									kexec = 1; 
									break;
								}
								for (int i = 0; i < neq; i++) 
								{
									ri[i] = ri[i] + (alfaIt2 - alfaIt1) * ra[i];
								}
								rv1r2pq = DOTP(ri, CM0.DDIS, neq);    
								wRev1 = Math.Sqrt(DOTP(ri, ri, neq)); 
								if (Math.Abs(wRev1 * dxl) > 0)
                                {
                                    cosTheta2 = rv1r2pq/(wRev1 * dxl);   
                                } else
								{		// cannot normalize the vector
									kexec = 1; 
									break;
								}
								//    take the smaller alfa increment if cos is positive, o/w take the larger 
								if (cosTheta1 >= 0.0)
								{
									if (cosTheta2 >= 0.0)
									{ 
										double zzz = -wx/rv1r2;            
										double diffr1 = System.Math.Abs(zzz - alfaIt1);     
										double diffr2 = System.Math.Abs(zzz - alfaIt2);     
										if (diffr1 <= diffr2)
                                        {
                                            CM0.DDALFA = alfaIt1;
                                        } else
                                        {
                                            CM0.DDALFA = alfaIt2;
                                        }
                                    }
									else
                                    {
										CM0.DDALFA = alfaIt1;
									}
								}
								else
								{
									if (cosTheta2 >= 0.0) {
										CM0.DDALFA = alfaIt2;
									}
									else
									{    
										kexec = 1;
										CM0.DDALFA = 0.0;
									}
								}
								break;

							case 3:
								n7 = nvgc[ncvec];
								ictw = (int[])inc.svEqn[ncvec];
								fctw = (double[])inc.svFac[ncvec];
								for (int ifac = 0; ifac < n7; ifac++) 
								{
									nn = ictw[ifac];     
									ax += fctw[ifac] * ra[nn];     
									axx += fctw[ifac] * ru[nn];     
								}
								ddalfa = (dstep[ncvec] - axx) / ax;  
								break;
							case 4:
								n7 = nvgc[6];
								ictw = (int[])inc.ivEqn[0];
								fctw = (double[])inc.ivFac[0];
								// This loop runs 0..n7-1 over ivEqn[0], with its count
								// taken from nvgc[6].
								for (int ifac = 0; ifac < n7; ifac++) 
								{
									nn = ictw[ifac];     
									ax += fctw[ifac] * ra[nn];     
									axx += fctw[ifac] * ru[nn];     
								}
								ddalfa = (dstep[7] - axx) / ax;  
								break;
						}
        
						for (int i = 0; i < neq; i++) 
						{
							ru[i] = ru[i] + ddalfa * ra[i];
						}

						return(0);
					}
				}
		}

		/// <summary>
		/// RESPON
		/// </summary>
		/// <param name="ddis">displacement within a step</param>
		/// <param name="ri">internal load vector</param>
		/// <param name="isduf">if this is zero, the element state will be saved in certain iterations</param>
		/// <param name="istat">determine whether the state is to be updated</param>
		/// <param name="ls">ls == 1: called by FORM.  ls > 1: called by frqsol or tranfr</param>
		/// <param name="neq">degree of freedom</param>
		/// <param name="kevar">updated element data</param>
		/// <param name="istep">calculation step</param>
		/// <param name="kpr">total number of open grout indicator</param>
		/// <param name="time">current step</param>
		/// <param name="IFLAG">If -1, apply anti-symmetrical load</param>
		public static int  respon(double[] ddis, double[] ri,  
			int isduf, ref int istat, int ls, int neq, ref int kevar,  
			int istep, ref int kpr, double time,
			int IFLAG) {
			int neqp1 = CM0.NEQQ;
			double[] vel = CMDyn.VEL;
			double[] acc = CMDyn.ACC;

			// initialize internal forces
		CsUtil.Zero(ri, neqp1);

			// For ls > 1, and for iterations without a state update, element state is rolled back
			// from the NT12 copy. With istat 1 the current state is copied there instead.
			if (ls > 1) {
				CsElements.UpdateState(CM1.ElementGroupsNT12, CM0.ElementGroups);
			}
			else if (isduf != 1)	{
				if (istat == 1) {
					if (CM1.ElementGroupsNT12 == null) {
						CM1.ElementGroupsNT12 = CsElements.Copy(CM0.ElementGroups);
					}
					else {
						CsElements.UpdateState(CM0.ElementGroups, CM1.ElementGroupsNT12);
					}
				}
				else {
					CsElements.UpdateState(CM1.ElementGroupsNT12, CM0.ElementGroups);
				} 	
			}

			kpr = 0;
            int elIndex = 0;
			for (int i = 0; i < CM0.ElementGroups.Count; i ++) {
				FeGroup g = (FeGroup) CM0.ElementGroups[i];
					kpr = i + 1;
					int ndof = g.ndof;
					double[] rel = new double[ndof];
					double[] vel_el = new double[ndof];
					double[] acc_el = new double[ndof];
					double[] rint = new double[ndof];
					double[] rdum = new double[ndof];
						
					for (int j = 0; j < g.ElementList.Count; j ++) {
						IElement el = (IElement) g.ElementList[j];
						// The copy taken before Stat/Rint is handed to UpdateStiffness, which gets
						// the state from before this iteration's response.
						IElement ele = el.DuplicateObject();
                        elIndex++;
						int[] lm = el.GetLM();
						if (IFLAG != 1) {
							CsStiff.eldva(ddis, vel, acc, lm, g.ndof, neq, istep, rel, vel_el, acc_el);
							el.Stat(rel, vel_el, acc_el, time);
						}
						el.Rint(rel, vel_el, rint, rdum, time, IFLAG);
                        el.UpdateStiffness(ele); 
                        // Element forces enter the global vector with sign -1. kevar ends as the
                        // last element, in running 1-based order, that reports a nonzero KST.
                        elfrc(ri, rint, -1, lm, g.ndof, neq);
						if (el.GetKST() != 0) {
							kevar = elIndex;
						}
					}
			}
			// istat is cleared so that a later call does not update the state again unless nupdat
			// sets it.
			istat=0;
			
			return(0);
	}

		/// <summary>
		/// ELFRC
		/// </summary>
		/// <param name="ndof"> ex, 12 for 6-dof frame in global coords</param>
		public static int elfrc(double[] vecglo, double[] vecloc, int icode, 
		    int[] lm, int ndof, int neq) {
			int i;
			double factor = 0;
			bool slaved;
			
			// initialize
			factor = icode;
			int n = ndof;

			for (int j = 0; j < n; j ++) 
			{
				i = lm[j];
				// Element dofs with an equation number >= neq are restrained, and their forces are
				// dropped.
				if (i < neq)
				{
					vecglo[i] =  vecglo[i] + factor * vecloc[j];
				}
			}
			slaved = false;
			CM0.GetSlavedNodes(lm, ndof, neq, ref slaved);

			return(0);

	}

	} // ends CsStatic.
}
