/*
 * Helpers for a constant-step dynamic analysis, all static and working on the shared state in CM0,
 * CM1, CmCONSET, CmINTCON, CmINTGRH, CmPPFILE and CmOUTSET. dynset resets the step counter, time
 * and output counters and maps applied force and displacement records to equation numbers; dynmbc
 * later reads those equation numbers. intk derives the Newmark-type integration constants from
 * BETA, DELTA and DT, and rdynam uses C7 and C8 from them. dynini advances one time step and
 * raises the stiffness and state flags, which iupdat then sets for each iteration. respd1 and
 * rdynam assemble internal, viscous and dynamic forces element by element, and unbaln combines the
 * force vectors into the unbalanced force and its norm. prtset schedules output by step count, and
 * envup keeps the displacement envelopes.
 */
using System;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Util;
using System.Collections;

namespace com.solvetix.CapStar.Main
{
    public class CsDynamic
    {
        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private CsDynamic() { }

        public static void prtset(int NSI, ref int KPJ, ref int KPE, InpDynConstStep iDyn)
        {

            // Each NN counter holds the next NSI at which its output fires. dynset seeds it with
            // its interval, and each time it fires it moves ahead by that interval. For example,
            // NITHJ = 5 gives KPJ = 1 at NSI 5, 10, 15 and so on.
            if (NSI == CmCONSET.NNTHJ)
            {
                KPJ = 1;
                CmCONSET.NNTHJ = CmCONSET.NNTHJ + iDyn.NITHJ;
            }

            if (NSI == CmCONSET.NNTHE)
            {
                KPE = 1;
                CmCONSET.NNTHE = CmCONSET.NNTHE + iDyn.NITHE;
            }
            if (NSI == CmCONSET.NNENV)
            {
                CmCONSET.KENV = 1;
                CmCONSET.NNENV = CmCONSET.NNENV + iDyn.NIENV;
            }
            if (NSI == CmCONSET.NNSAVE)
            {
                CmCONSET.KKSAVE = 1;
                CmCONSET.NNSAVE = CmCONSET.NNSAVE + iDyn.KSAVE;
            }
            // NNPPS is seeded from NPPS in dynset and advanced by the same interval here.
            if (NSI == CmPPFILE.NNPPS)
            {
                CmPPFILE.KKPPS = 1;
                CmPPFILE.NNPPS = CmPPFILE.NNPPS + iDyn.NPPS;
            }

            return;
        }

        public static void unbaln(ArrayList Nodes ,
      double[] EFFL, double[] RI, double[] RV,
      double[] RU, double[] RA,
      int[] LIST, int[] IMUG, double[] FM,
      double[] VEL, double[] ACC, int NEQ, ref double RNORM,
      int NSDR, int NSDN, int NSDGC, int KACCOR, int KEVENT, InpDyn iDyn)
        {
            int NNODES = Nodes.Count;
            int NNN = 0;
            // Runs at most twice. After the first pass, if KACCOR != 1, KEVENT != 0 and this is
            // the first pass, accelerations are corrected and the unbalanced force is computed
            // again with them; NNN = 1 makes the second pass return.
            while (true)
            {
                //compute unbalanced force to RU
                for (int IDOF = 0; IDOF < NEQ; IDOF++)
                {
                    // Where IMUG is 1 the inertia and mass-damping term is left out of the
                    // effective load for that DOF.
                    int KIMU =  IMUG[IDOF];
                    double EFUBAL = EFFL[IDOF] ;
                    if (KIMU != 1)     // EFUBAL : effective load
                        EFUBAL = EFUBAL - FM[IDOF]*(iDyn.DAMPM*VEL[IDOF]+ACC[IDOF]);
                    // Example: EFFL = 10, FM = 2, DAMPM = 0.1, VEL = 5, ACC = 1 gives EFUBAL = 10
                    // - 2*(0.5 + 1) = 7. Then with RI = -3, RV = 0, RA = -2 and DELTA = 0.1, RU =
                    // 7 - 3 + 0 - 0.1*(-3 + 2) = 4.1.
                    RU[IDOF] = EFUBAL + RI[IDOF]  +  RV[IDOF]
                      - iDyn.DELTA*(RI[IDOF]-RA[IDOF]);
                }

                // put 0 at unbalanced force of nodes with prescribed displ
                if (NSDR > 0 && NSDN > 0 && NSDGC > 0)
                {
                    // Prescribed DOFs (LIST > 0) are zeroed only when NSDR, NSDN and NSDGC are all
                    // positive; otherwise their RU counts in the norm.
                    for (int IDOF = 0; IDOF < NEQ; IDOF++)
                    {
                        if (LIST[IDOF] > 0)
                            RU[IDOF] = 0d;
                    }
                }

                //compute unbalanced force norm
                double RMAX;
                double RSUM = 0d;
                RNORM = 0d;
                // IMUNB == 0 takes the norm over the first three ndkod entries of each node,
                // skipping entries at or above NEQ. Any other IMUNB uses all NEQ equations. In
                // both cases ITUNB != 0 gives the Euclidean norm and ITUNB == 0 the largest
                // absolute value.
                if (iDyn.IMUNB == 0)
                {
                    if (iDyn.ITUNB != 0)
                    {
                        for (int INODE = 0; INODE < NNODES; INODE++)
                        {
                            CsNode aNode = (CsNode)Nodes[INODE];

                            for (int N = 0; N < 3; N++)
                            {
                                int NI = aNode.ndkod[N];
                                if (NI >= NEQ) continue;
                                RSUM = RSUM + RU[NI] * RU[NI];
                            }
                        }
                        RNORM = System.Math.Sqrt(RSUM);
                    }
                    else
                    {
                        for (int INODE = 0; INODE < NNODES; INODE++)
                        {
                            CsNode aNode = (CsNode)Nodes[INODE];

                            for (int N = 0; N < 3; N++)
                            {
                                int NI = aNode.ndkod[N];
                                if (NI >= NEQ) continue;
                                // RSUM is reused here to hold one component's absolute value, not
                                // a running sum.
                                RSUM = Math.Abs(RU[NI]);
                                if (RSUM > RNORM)
                                    RNORM = RSUM;
                            }
                        }
                    }
                }
                else if (iDyn.ITUNB != 0)
                {
                    for (int N = 0; N < NEQ; N++)
                    {
                        RSUM = RSUM + RU[N] * RU[N];
                    }
                    RNORM = Math.Sqrt(RSUM);

                }
                else
                {
                    for (int N = 0; N < NEQ; N++)
                    {
                        RMAX = Math.Abs(RU[N]);
                        if (RMAX > RNORM)
                            RNORM = RMAX;
                    }
                }
                //CHANGING THE ACCELERATION
                if ((KACCOR == 1) || (KEVENT == 0) || (NNN == 1))
                    return;
                // Correction: ACC += RU/FM for DOFs with nonzero mass whose IMUG is not 1;
                // zero-mass DOFs keep their acceleration. With RU = 4.1 and FM = 2, ACC rises by
                // 2.05.
                NNN = 1;
                for (int IDOF = 0; IDOF < NEQ; IDOF++)
                {
                    if (IMUG[IDOF] != 1)
                    {
                        if (FM[IDOF] != 0d)
                        {
                            ACC[IDOF] = ACC[IDOF] + RU[IDOF] / FM[IDOF];
                        }
                    }
                }

                // BACK TO THE BEGINNING
            }
        }

        public static void respd1(double[] DDIS, double[] VEL, double[] ACC, double[] RI, double[] RV,
        ref int kevar, int istep, ref int kpr, double time, int islcap, int ISDUF)
        {
            int NEQ = CM0.NEQ;
            int NEQQ =  CM0.NEQQ;
            // RI and RV are cleared over NEQQ, so after the loop they hold only this call's
            // element sums.
            for (int N = 0; N < NEQQ; N++)
            {
                RI[N] = 0d;
                RV[N] = 0d;
            }

            // Unless ISDUF is 1, element state is synchronised with the CM1 snapshot. With ISTAT
            // == 1 the current groups are copied into the snapshot, which is created on first use.
            // Otherwise the current groups are restored from the snapshot, and nothing happens if
            // no snapshot exists yet.
            if (ISDUF != 1)
            {
                if (CM0.ISTAT == 1)
                {
                    if (CM1.ElementGroupsNT12 == null) CM1.ElementGroupsNT12 = CsElements.Copy(CM0.ElementGroups);
                    else CsElements.UpdateState(CM0.ElementGroups, CM1.ElementGroupsNT12);
                }
                else
                {
                    CsElements.UpdateState(CM1.ElementGroupsNT12, CM0.ElementGroups);
                }
            }

            // kpr ends as the 1-based index of the last group, which is the group count, or 0 when
            // there are no groups.
            kpr = 0;
            int kevarCounter = 0;
            int counter = 0;
            foreach (object group in CM0.ElementGroups)
            {
                FeGroup aGroup = (FeGroup)group;

                counter = counter + 1;
                kpr = counter;    // kpr is for stif call in nlstif. index for group kept on hand
                int NDEG = aGroup.ndof;
                // These work arrays are sized by the group's ndof and are reused by every element
                // of the group.
                double[] ED0 = new double[NDEG];
                double[] ED1 = new double[NDEG];
                double[] ED2 = new double[NDEG];
                double[] ER0 = new double[NDEG];
                double[] ER1 = new double[NDEG];

                foreach (IElement oElement1 in aGroup.ElementList)
                {
                    kevarCounter++; // Increment the loop counter

                    int[] LMU = oElement1.GetLM();
                    CsStiff.eldva(DDIS, VEL, ACC, LMU, NDEG, NEQ, istep, ED0, ED1, ED2);
                    // With islcap == 1 the element motion is zeroed, so Stat and Rint see no
                    // displacement, velocity or acceleration.
                    if (islcap == 1)
                    {
                        for (int IXYZ = 0; IXYZ < NDEG; IXYZ++)
                        {
                            ED0[IXYZ] = 0d;
                            ED1[IXYZ] = 0d;
                            ED2[IXYZ] = 0d;
                        }
                    }

                    oElement1.Stat(ED0, ED1, ED2, time);
                    oElement1.Rint(ED0, ED1, ER0, ER1, time, 0);
                    CsStatic.elfrc(RI, ER0, -1, LMU, NDEG, NEQ);
                    CsStatic.elfrc(RV, ER1, 1, LMU, NDEG, NEQ);
                    // kevar gets the running 1-based element count, across all groups, of the last
                    // element whose KST is nonzero. It is left unchanged if there is none. For
                    // groups of 3 and 4 elements where only the 2nd element of group 2 has nonzero
                    // KST, kevar = 5.
                    if (oElement1.GetKST() == 0)
                        continue;
                    kevar = kevarCounter;
                }
            }
        }

        public static void envup(int NEQ, double[] DIS, double[] DISENP, double[] TIMEP,
     double[] DISENN, double[] TIMEN, double TIME)
        {
            double DISI;
            // Keeps a per-equation maximum and minimum with their times. The continue means a
            // value that raises the maximum is not also tested against the minimum. For example,
            // with bounds 2 and -1, DIS = 3 sets the maximum to 3 and DIS = -4 sets the minimum to
            // -4.
            for (int N = 0; N < NEQ; N++)
            {
                DISI = DIS[N];
                if (DISI > DISENP[N])
                {
                    DISENP[N] = DISI;
                    TIMEP[N] = TIME;
                    continue;
                }
                if (DISI < DISENN[N])
                {
                    DISENN[N] = DISI;
                    TIMEN[N] = TIME;
                }
            }
            return;
        }

        /// <summary>
        /// iupdat updates K and results (Step 6 in CapStar p 6-2 ~ 6-3)
        /// </summary>
        /// <param name="NIT"></param>
        /// <param name="NTIM"></param>
        /// <param name="NSI"></param>
        /// <param name="KUF"></param>
        /// <param name="KTSUF"></param>
        /// <param name="KSUF"></param>
        /// <param name="JSDUF"></param>
        /// <param name="KKUF"></param>
        /// <param name="KKTSUF"></param>
        /// <param name="KKSUF"></param>
        /// <param name="IISDUF"></param>
        /// <param name="JJSDUF"></param>
        /// <param name="iDyn"></param>
        public static void iupdat(int NIT, int NTIM, int NSI, int KUF, int KTSUF, int KSUF, int JSDUF,
                                  ref int KKUF, ref int KKTSUF, ref int KKSUF, ref int IISDUF, ref int JJSDUF, InpDyn iDyn)
        {
            // Sets CM0.ISTIF. With KUF == 0, the time step NTIM must hit the KKTSUF schedule (when
            // KTSUF != 0) and the iteration NSI must hit the KKSUF schedule. Otherwise NIT must
            // hit the KKUF schedule. Each schedule restarts at 1 and then adds its interval, so
            // KTSUF = 3 updates at NTIM 1, 4, 7.
            bool updateStiffness = true;
            if (KUF == 0)
            {
                if (KTSUF != 0)
                {
                    if (NTIM == 1)
                        KKTSUF = 1;
                    else if (NTIM != KKTSUF)
                        updateStiffness = false;

                    if (updateStiffness)
                    {
                        CM0.ISTIF = 1;
                        KKTSUF = KKTSUF + KTSUF;
                    }
                }
                if (updateStiffness)
                {
                    if (NSI == 1)
                        KKSUF = 1;
                    else if (NSI != KKSUF)
                        updateStiffness = false;

                    if (updateStiffness)
                        KKSUF = KKSUF + KSUF;
                }
            }
            else
            {
                if (NIT == 1)
                    KKUF = 1;
                else if (NIT != KKUF)
                    updateStiffness = false;

                if (updateStiffness)
                    KKUF = KKUF + KUF;
            }
            // The flag is set here from updateStiffness, whatever was assigned to it above.
            CM0.ISTIF = updateStiffness ? 1 : 0;

            // ISTAT starts at 0. With ISDUF == 0 it is 1 on the time steps 1, 1 + JSDUF and so on,
            // and the early return leaves it 0 on other steps. Otherwise it is 1 on iterations 1,
            // 1 + ISDUF and so on.
            CM0.ISTAT = 0;
            if (iDyn.ISDUF == 0)
            {
                if (NTIM == 1)
                {
                    JJSDUF = 1;
                }
                else if (NTIM != JJSDUF)
                {
                    return;
                }
                JJSDUF = JJSDUF + JSDUF;
                CM0.ISTAT = 1;
            }
            else if (NIT == 1)
            {
                IISDUF = 1;
                IISDUF = IISDUF + iDyn.ISDUF;
                CM0.ISTAT = 1;
            }
            else if (NIT == IISDUF)
            {
                IISDUF = IISDUF + iDyn.ISDUF;
                CM0.ISTAT = 1;
            }
        }

        public static void envdmp() { ; }

        public static void pstdmp(double RTIME) { ; }

        public static void rdynam(double[] DDIS, double[] VEL, double[] ACC, double[] RI,
     double[] RV, double[] RZ, int NSI)
        {
            // RZ and, on the first iteration, RI and RV are cleared over NEQQ, while assembly
            // passes CM0.NEQ.
            int NEQ = CM0.NEQQ;

            // zero out the force vector.
            CsUtil.Zero(RZ, NEQ);
            // RI and RV are cleared and reassembled only when NSI is 1, so later iterations reuse
            // the first iteration's internal and viscous forces while RZ is rebuilt every call.
            if (NSI == 1)
            {
                // zero out the two forces when it is the 1st cycle of iteration
                for (int N = 0; N < NEQ; N++)
                {
                    RI[N] = 0d;                   //C  RI : internal force
                    RV[N] = 0d;                   //C  RV : Viscous damping force
                }
            }


            //C.....COMPUTING THE DYNAMIC FORCE SRZ FOR EACH ELEMENT
            //C COMPUTING THE FORCE VECTOR DUE TO THE INERTIA AND VISCOUS DAMPING FO
            foreach (FeGroup group in CM0.ElementGroups)
            {
                int NDEG = group.ndof;
                double[] ED0 = new double[NDEG];
                double[] ED1 = new double[NDEG];
                double[] ED2 = new double[NDEG];
                double[] ERZ = new double[NDEG];
                double[] ERI = new double[NDEG];
                double[] ERV = new double[NDEG];

                foreach (IElement aElement in group.ElementList)
                {
                    int[] LMU = aElement.GetLM();
                    CsStiff.eldva(CM0.DDIS, VEL, ACC, LMU, group.ndof, CM0.NEQ, CM0.ISTEP, ED0, ED1, ED2);
                    // C7 and C8 come from intk and change when intk rescales for a new DT.
                    aElement.Rdyn(ED1, ED2, ERZ, CmINTCON.C7, CmINTCON.C8);
                    CsStatic.elfrc(RZ, ERZ, 1, LMU, NDEG, CM0.NEQ);
                    if (NSI != 1)
                        continue;
                    aElement.Rint(ED0, ED1, ERI, ERV, CM0.TIME, 0);
                    CsStatic.elfrc(RI, ERI, -1, LMU, NDEG, CM0.NEQ);
                    CsStatic.elfrc(RV, ERV, 1, LMU, NDEG, CM0.NEQ);
                }
            }

            return;
        }

        public static void dynini(ref double TIME, ref double DT, ref int ISTEP, ref int ISTF, ref int KPJ, ref int KPE, InpDyn iDyn)
        {
            // Advances one step. Forcing ISTAT and ISTIF to 1 makes the step start with state and
            // stiffness updates, and the output flags cleared here are raised again by prtset.
            TIME = TIME + DT;
            ISTEP = ISTEP + 1;
            ISTF = 0;
            CM0.ISTAT = 1;
            CM0.ISTIF = 1;
            CM0.ISUBST = 0;
            CM0.ISAVE = 0;
            CM0.IREAD = 0;
            CM0.NSUB = 0;

            KPJ = 0;
            KPE = 0;
            CmCONSET.KENV = 0;
            CmCONSET.KKSAVE = 0;
            CmPPFILE.KKPPS = 0;
        }

        public static void envint() { ; }

        public static void dynmbc(int[] LBC, int[] LBCP,
                  ref int INDPD, ref int LDOF, InpDynConstStep iDyn)
        {

            // 'NEQ" is equation numbers of no-displacement Prescribed on Nodes
            for (int N = 0; N < CM0.NEQ; N++)
            {
                // LBC is rebuilt from scratch: 0 everywhere, then 1 at each
                // prescribed-displacement equation, using the EquationNo values filled in by
                // dynset.
                LBC[N] = 0;
            }

            foreach (ApplyRecord aDiRecord in iDyn.ApplyDisplacementList)
            {
                LBC[aDiRecord.EquationNo] = 1;
            }

            CsLoads.SetModbc(LBC, CM0.NEQ, LBCP, ref INDPD, ref LDOF);
        }

        public static void intk(int M, ref InpDynConstStep iDyn)
        {
            double C3;
            // M == 1 computes every constant. A BETA of 0 is replaced by 0.25(1 + DELTA)^2 and
            // written back into iDyn. For DELTA = 0.1 and DT = 0.01: BETA = 0.3025, GAMA = 0.6, C1
            // ≈ 33058, C2 ≈ 198.35, C6 ≈ 0.653, C7 ≈ 0.983.
            if (M == 1)
            {
                CmINTGRH.DTO = iDyn.DT;
                if (iDyn.BETA == 0d)
                    iDyn.BETA = 0.25d * (1.0d + iDyn.DELTA) * (1.0d + iDyn.DELTA);
                CmINTCON.GAMA = 0.5d + iDyn.DELTA;
                C3 = 1.0d / (iDyn.BETA * iDyn.DT);
                CmINTCON.C1 = C3 / iDyn.DT;
                CmINTCON.C2 = C3 * CmINTCON.GAMA;
                CmINTCON.C3 = 1.0d;
                CmINTCON.C4 = 0.0d;
                CmINTCON.C5 = C3;
                CmINTCON.C6 = 0.5d / iDyn.BETA - 1.0d;
                CmINTCON.C7 = CmINTCON.GAMA / iDyn.BETA - 1.0d;
                CmINTCON.C8 = (0.5d * CmINTCON.GAMA / iDyn.BETA - 1.0d) * iDyn.DT;
                CmINTCON.C9 = CmINTCON.C1;
                CmINTCON.C10 = -CmINTCON.C5;
                CmINTCON.C11 = -CmINTCON.C6 - 1.0d;
                CmINTCON.C12 = CmINTCON.C2;
                CmINTCON.C13 = -CmINTCON.C7 - 1.0d;
                CmINTCON.C14 = -CmINTCON.C8;
                CmINTCON.C15 = 1.0d;
                CmINTCON.C16 = 0.0d;
                CmINTCON.C17 = 0.0d;
            }
            else
            {
                // For a later DT, the constants are rescaled by DTT1 = old DT / new DT instead of
                // being recomputed: C1 by DTT1², C2 and C5 by DTT1, C8 by 1/DTT1. C6 and C7 do not
                // depend on DT. Halving DT multiplies C1 by 4. This needs an earlier M == 1 call
                // so that DTO is set.
                double DTT1 = CmINTGRH.DTO / iDyn.DT;
                CmINTCON.C1 = CmINTCON.C1 * DTT1 * DTT1;
                CmINTCON.C2 = CmINTCON.C2 * DTT1;
                CmINTCON.C5 = CmINTCON.C5 * DTT1;
                CmINTCON.C8 = CmINTCON.C8 / DTT1;
                CmINTCON.C9 = CmINTCON.C1;
                CmINTCON.C10 = -CmINTCON.C5;
                CmINTCON.C12 = CmINTCON.C2;
                CmINTCON.C14 = -CmINTCON.C8;
                CmINTGRH.DTO = iDyn.DT;
            }
            return;
        }

        public static void dynset(int NTELS, ref double RNORM, ref double TINC, int[] INT, int KEVENT, InpDynConstStep iDyn)
        {
            // The output counters start at their intervals, so the first output fires at NSI equal
            // to the interval.
            CM0.ISTEP = 0;
            CM0.ISTFC = 1;
            CM0.KEVAR = NTELS;
            CmCONSET.NNTHJ = iDyn.NITHJ;
            CmCONSET.NNTHE = iDyn.NITHE;
            CmCONSET.NNENV = iDyn.NIENV;
            CmCONSET.NNSAVE = iDyn.KSAVE;
            CM0.TIME = CmCONSET.TSTART;
            // TINC becomes an absolute time: TSTART = 2 and TINC = 0.5 give 2.5.
            TINC = CM0.TIME + TINC;
            CM0.KITRN = 0;
            RNORM = 0.0d;
            // PPFILE parameters
            CmPPFILE.NNPPS = iDyn.NPPS;

            // When KEVENT is nonzero, the output times are shifted by TSTART so they compare
            // against absolute time.
            if (KEVENT != 0)
            {
                CmOUTSET.TTTHJ = CmOUTSET.TTTHJ + CmCONSET.TSTART;
                CmOUTSET.TTTHE = CmOUTSET.TTTHE + CmCONSET.TSTART;
                CmOUTSET.TTENV = CmOUTSET.TTENV + CmCONSET.TSTART;
                CmOUTSET.TTSAVE = CmOUTSET.TTSAVE + CmCONSET.TSTART;
                CmPPFILE.TTPPS = CmPPFILE.TTPPS + CmCONSET.TSTART;
            }

            // Any nonzero NGAR sets the first three entries of INT to 3.
            if ( CmLOADCN.NGAR != 0 )
            {
                for (int IPR = 0; IPR < 3; IPR++)
                {
                    INT[IPR] = 3;
                }
            }

            foreach (ApplyRecord aForcaRecord in iDyn.ApplyForceRecordList)
            {
                CsNode aNode = CM0.GetNode(aForcaRecord.NodeName);
                if (aNode == null)
                    throw new Exception("Dynamic load is applied to an undefined node - " + aForcaRecord.NodeName);

                // Direction is 1-based and indexes ndkod, so Direction 1 maps to ndkod[0].
                aForcaRecord.EquationNo = aNode.ndkod[aForcaRecord.Direction - 1];
            }

            for (int IF0 = 0; IF0 < iDyn.ApplyDisplacementList.Count; IF0++)
            {
                ApplyRecord aDispRecord = (ApplyRecord)iDyn.ApplyDisplacementList[IF0];
                // This loop has no null check, so an undefined node name here ends in a
                // NullReferenceException at the ndkod access instead of the message used for
                // forces.
                CsNode aNode = CM0.GetNode(aDispRecord.NodeName);
                aDispRecord.EquationNo = aNode.ndkod[aDispRecord.Direction - 1];
            }

            return;
        }
    }
}
