using System;
using System.Windows.Forms;
using System.Collections;

using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Main
{
    public class CsLoads
    {
        private CsLoads() { }
        /// <summary>
        /// Adds fac times each (DOF, SF) pair. Repeated DOFs accumulate. A zero factor or a null
        /// list leaves vec unchanged.
        /// </summary>
        private static int UpdateLoad(double[] vec, ArrayList nfList, double fac)
        {
            // static member
            if (fac == 0  || nfList == null)
            {
                return 0;
            }
            foreach (IntDouble ia in nfList)
            {
                vec[ia.DOF] += fac * ia.SF;
            }
            return 0;
        }
        /// <summary>
        /// The dense overload adds fac times the whole vector. Its length is taken from vec, so
        /// nfList must be at least as long.
        /// </summary>
        private static int UpdateLoad(double[] vec, double[] nfList, double fac)
        {
            // static member
            if (fac == 0 || nfList == null)
            {
                return 0;
            }

            int NEQ = vec.Length;
            for (int i = 0; i < NEQ; ++i)
            {
                vec[i] += fac * nfList[i];
            }
            return 0;
        }


        private static ArrayList GetNodalLoad(string loadName)
        {
            int index = CM0.GetNFLoadIndex(loadName);
            if (index < 0)
            {
                return null;
            }

            return (ArrayList)CM0.NodalForceGroups[index];

        }
        private static ArrayList GetNodalDisp(string loadName)
        {
            int index = CM0.GetNDLoadIndex(loadName);
            if (index < 0)
            {
                return null;
            }

            return (ArrayList)CM0.NodalDisplacementGroups[index];

        }

        /// <summary>
        /// Adds every named load group at its factor. It always returns 1, so the early return in
        /// incld is never taken.
        /// </summary>
        private static int AppliedNodalLoad(double[] vec)
        {

            for (int i = 0; i < CMLoads.facil.Length; ++i)
            {
                double factor = CMLoads.facil[i];
                UpdateLoad(vec, CMLoads.facilName[i], factor);
            }
            return 1;
        }

        /// <summary>
        /// A named nodal-force group takes precedence. Otherwise the three reserved names select
        /// the gravity, buoyancy or current vector and also record the factor used for them.
        /// </summary>
        private static void UpdateLoad(double[] vec, string loadName, double fac)
        {
            if (fac == 0.0)
            {
                return;
            }           
            ArrayList list = GetNodalLoad(loadName);
            if (list != null)
            {

                UpdateLoad(vec, list, fac);
            }
            else if ("GravityFACG".Equals(loadName))
            {
                UpdateLoad(vec, CM0.STWT, fac);
                CmGBFAC.FACG = fac;
            }
            else if ("BuoyancyFACB".Equals(loadName))
            {
                UpdateLoad(vec, CM0.BUOY, fac);
                CmGBFAC.FACB = fac;
            }
            else if ("CurrentFACC".Equals(loadName))
            {
                UpdateLoad(vec, CM0.CURLD, fac);
                CmGBFAC.FACC = fac;
            }

        }
        

        //     .. Formal Parameters ..

        // ARGUMENT DISCRIPTION
        // INPUT ARGUMENTS
        // ---------------
        // DIS = THE NODAL DISPLACEMENT VECTOR.
	    // SPDIS,OTHERWISE.
	    // ALPHA = EXTENTION FACTOR TO BE USED ON THE LOADS, EQUILIB-

        // OUTPUT ARGUMENTS
        // ----------------
	    // LOADA = THE MODIFIED LOADS FOR THE EXTENSION PART OF A
	    //         LOAD SPECIFIED INCREMENT.

        public static int extld(double[] vec, double[] facal, double alpha)
        {


            // Combined factor per group: facil × alpha + facal. For example, facil 2, alpha 0.5
            // and facal 1 give 2.
            CsUtil.Zero(vec, CM0.NEQ);


            int nn = 0;
            if (CMLoads.facil != null)
            {
                nn = CMLoads.facil.Length;
                for (int nd = 0; nd < nn; ++nd)
                {
                    double fac = CMLoads.facil[nd] * alpha + facal[nd];                    
                    UpdateLoad(vec, CMLoads.facilName[nd], fac);
                }
            }
           
            // Wt, buoy and CURLD does not change over step.

            CM0.OutFile.WriteLine("     External Static Load Formed");

            return 0;
        }




        //     .. Formal Parameters ..

        // ARGUMENT DISCRIPTION
        // INPUT ARGUMENTS
        // ---------------
        // RVEC = LOADS FOR ALL THE SPECIFIED INCREMENTS.
	    // PDPAT  = INPUT PRESCRIBED DISPLACEMENT VECTOR * FACTOR 1.
	    // FORLD  = VECTOR OF LOADS.
	    // WTLD   = VECTOR OF STEEL WEIGHTS.
	    // BDLD   = VECTOR OF BUOYANCY FORCES.
	    // CULD   = VECTOR OF CURRENT LOADS.
	    // FACTOR = PRE-DETERMINED INCREMENTAL LOAD FACTORS.
	    // FACG   = FACG.  CONSTANT PRESTRESS FACTOR 2.
        // FACC   = FACC.  CAPSTAR CURRENT LOAD FACTOR 4.
        // FACB   = FACB.  CAPSTAR BUOYANCY LOAD FACTOR 3.

        // INPUT AND OUTPUT ARGUMENTS
        // --------------------------
        // RLOAD  = TRUE LOADS FOR INCREMENTAL LOAD APPLICATION.

        public static int incld(double[] vec)
        {

            // Zero all variables.
            CsUtil.Zero(vec, CM0.NEQ);

            // Resets the load factor to 1 before the increment load is built.
            CM0.FFAC = 1.0;

            // 1. Store Nodal load data into RVEC

            if (AppliedNodalLoad(vec) == 0)
            {
                return 0;
            }

            CM0.OutFile.WriteLine("     Increment Load Formed");

            // Prescribed displacements

            for (int i = 0; i < CM0.NEQ; ++i)
            {
                // Prescribed equations receive the prescribed value itself, overwriting any force
                // accumulated there.
                if (CM0.LBC[i] == 1)
                {
                    vec[i] = CM0.PDPAT[i];
                }
            }


            

            return 1;
        }


        /// <summary>
        /// itask 1 adds a step of the load, clipped so the cumulative factor alfa never passes 1.
        /// For example, alfa 0.9 and stsz 0.2 give ddalfa 0.1. Any other itask copies vec into ra.
        /// </summary>
        public static int stpld(double[] vec, double[] ra, double[] ru,
            int neq, double stsz, int itask, double alfa, ref double ddalfa)
        {


            
            if (itask == 1)
            {                
                //  "STEP BY STEP SOLUTION PROCEDURE"
                ddalfa = stsz;
                double value = 1.0 - alfa;
                if (ddalfa >= value)
                {
                    ddalfa = value;
                }

                // Fill Nodal Loads
                for (int i = 0; i < neq; ++i)
                {
                    ru[i] += ddalfa * vec[i];
                }
                CM0.OutFile.WriteLine("     Step Load Formed");
            }
            else
            {
                //  "ARBITRARY LOAD SCALE PROCEDURE"
                CsUtil.CopyTo(ra, vec, neq);
                CM0.OutFile.WriteLine("     Arbitrary load formed");
            }

            return 0;

        }

        // Find prescribed displacements. default is 0.  put into pdpat.
        public static int pdset(double[] vec,
            double[] pdpat,
            int[] lbc, int[] lbcp, ref int indpd, ref int ldof, int neq)
        {
            // !***********************************************!
            // !    lbcp    |      lbc
            // ! Free  0    | Free 0
            // ! PD   1    | PD   1
            // ! OBF -NA   | OBF -NA        
            // !***********************************************!

            double a = 1e+10;

            // clear
            for (int id = 0; id < neq; ++id)
            {
                lbc[id] = 0;
            }


            int iend = CMLoads.facild.Length;
            // With no displacement groups, pdpat keeps its earlier values.
            if (iend > 0)
            {
                CsUtil.Zero(pdpat, neq);
                for (int iimax = 0; iimax < iend; ++iimax)
                {
                    double factor = CMLoads.facild[iimax];
                    ArrayList pd = GetNodalDisp(CMLoads.facildName[iimax]);

                    if (pd != null)
                    {
                        foreach (IntDouble ia in pd)
                        {
                            int dof = ia.DOF;
                            double dispVal = ia.SF;
                            // An entry of 1e10 marks the DOF as not prescribed by this group and
                            // is skipped.
                            if (dispVal != a)
                            {
                                // The first group to prescribe a DOF clears any earlier value in
                                // vec. Later groups add to it.
                                if (lbc[dof] == 0) 
                                {
                                    vec[dof] = 0.0;
                                }
                                lbc[dof] = 1;
                                vec[dof] += dispVal * factor;                                
                            }
                        }
                    }
                }

                // store for time history.
                for (int ix = 0; ix < neq; ++ix)
                {
                    if (lbc[ix] != 0) 
                    {
                        pdpat[ix] = vec[ix];                       
                    }
                }
            }

            SetModbc(lbc, neq, lbcp, ref indpd, ref ldof);

            return 0;
        }
        /// <summary>
        /// indpd is set to 1 and ldof to the first DOF whose prescribed flag differs from the
        /// previous step. If nothing changed, ldof stays at neq. The comparison must run before
        /// lbcp is overwritten and before modbc rewrites lbc.
        /// </summary>
        public static void SetModbc(int[] lbc, int neq, int[] lbcp, ref int indpd, ref int ldof)
        {

            // !
            // !    lbcp    |      lbc
            // ! Free  0    | Free 0
            // ! PD   1    | PD   1
            // ! OBF -NA   | OBF -NA
            // !***********************************************!

            indpd = 0;
            ldof = neq;
            for (int id = 0; id < neq; ++id)
            {
                int lbcpx = lbcp[id];
                int lbcx = lbc[id];
                if (lbcpx != lbcx)
                {
                    indpd = 1;
                    ldof = id;
                    break;
                }
            }

            // Save Prescribed DOF for the next step.
            for (int id = 0; id < neq; ++id)
            {
                lbcp[id] = lbc[id];
            }

            modbc(lbc, neq);
            return;
        }


        /* Subroutine */
        public static int modbc(int[] list, int neq)
        {

// ARGUMENT DISCRIPTION
// INPUT ARGUMENTS
// ------------------------
// NEQ    = DEGREE OF FREEDOM.
// LIST   = FREE FLAG.

/*
 1st creates a negative mask to identify a series of cosecutive
 prescribed displacement. The mask is an array with number of 
 total degree of freedom. Each  consecutive pd are identified 
 with negative no. equal to the last pd no. in the list. The
 prescribed dof li (li = -1) are followed by a positive no.
 equal to the last pd no in the list. This identifies each
 consecutive free nodal dofs. ie. non prescribed dofs.
*/


            int ni = 0;
            int mf = 1;
            // The first entry decides whether the first run is free or prescribed. neq must be at
            // least 1.
            bool zeroRun = list[mf - 1] == 0;
            while (true)
            {
                if (zeroRun)
                {
                    for (int i = mf; i <= neq; ++i)
                    {
                        if (list[i - 1] != 0)
                        {
                            break;
                        }
                        ni = i;
                    }

                    for (int i = mf; i <= ni; ++i)
                    {
                        list[i - 1] = -ni;
                    }
                }
                else
                {
                    for (int i = mf; i <= neq; ++i)
                    {
                        if (list[i - 1] == 0)
                        {
                            break;
                        }
                        ni = i;
                    }

                    for (int i = mf; i <= ni; ++i)
                    {
                        list[i - 1] = ni + 1;
                    }
                }

                if (ni >= neq)
                {
                    return 0;
                }

                mf = ni + 1;
                zeroRun = !zeroRun;
            }
        }


    }// end of class
}// end of namespace
