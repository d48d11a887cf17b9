/*
 * Reads the static-analysis block of a CapStar input deck one analysis segment at a time, and
 * writes every value to the output text file with labels and code legends. Get reads a segment
 * count. For each segment it then fills an InpStatInc from a fixed run of lines: solution
 * parameters, optional stepping and iteration vectors, stiffness and output controls, convergence
 * criteria, optional restepping criteria, load-pattern factors and displacement-pattern factors.
 * Zero or inconsistent entries are replaced by defaults before they are echoed, and two invalid
 * combinations stop the read with a null result. Reading also sets the shared CM0.STEPI and may
 * switch on CmWAT self-weight, buoyancy and current flags.
 */
using System;
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Main;


namespace com.solvetix.CapStar.Input
{
    /// <summary>
    /// Uses the base class's InpFile reader and OutFile writer. The reader is consumed strictly
    /// line by line, so the order of reads in Get must match the deck layout exactly, or every
    /// later field lands in the wrong place.
    /// </summary>
    public class ReadStatic : ReadCapStarInput
    {
        /// <summary>
        /// Passes the input reader and output writer to the base class and holds no other state.
        /// </summary>
        public ReadStatic(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
        {
        }

        //===========================================================

        // ============ COMPLETED  ===============================
        public InpStat Get()
        {
            // The result gets one InpStatInc per segment. If any segment fails a check, Get
            // returns null and the segments already read are dropped with the discarded InpStat.
            InpStat stat = new InpStat();
            string[] datsa;
            int iis;
            OutFile.WriteLine(" STATIC ANALYSIS");

            // The first line holds the segment count. A count of zero returns an empty InpStat
            // after only the header and the count are echoed.
            datsa = InpFile.GetNextLineDataInArray();
            iis = StringUtil.ToInt(datsa, 0);
            OutFile.WriteLine("     Number of Analysis Segments .................... = " + iis);

            for (int seg = 0; seg < iis; seg++)
            {
                InpStatInc Inc = new InpStatInc();
                // Each segment starts with one line of 13 fields in fixed column order, indices 0
                // to 12.
                datsa = InpFile.GetNextLineDataInArray();
                Inc.ktys = StringUtil.ToInt(datsa, 0);
                Inc.knms = StringUtil.ToInt(datsa, 1);
                Inc.disi = StringUtil.ToDouble(datsa, 2);
                Inc.ndnm = StringUtil.ToInt(datsa, 3);
                Inc.kdir = StringUtil.ToInt(datsa, 4);
                Inc.stepi = StringUtil.ToDouble(datsa, 5);
                // The step factor of the segment just read is copied into the shared CM0.STEPI, so
                // after several segments it holds the last segment's value.
                CM0.STEPI = Inc.stepi;
                Inc.maxst = StringUtil.ToInt(datsa, 6);
                Inc.kevent = StringUtil.ToInt(datsa, 7);
                Inc.ktyi = StringUtil.ToInt(datsa, 8);
                Inc.knmi = StringUtil.ToInt(datsa, 9);
                Inc.maxit = StringUtil.ToInt(datsa, 10);
                Inc.iquit = StringUtil.ToInt(datsa, 11);
                Inc.fquit = StringUtil.ToDouble(datsa, 12);

                // Fields that apply only to certain modes are zeroed otherwise, so later tests
                // need not check the mode again. For example, ktys=1 with knms=3 and ndnm=2
                // becomes knms=0 and then ndnm=0, so no stepping vector lines are read.
                if (Inc.ktys != 2)
                    Inc.knms = 0;
                if (Inc.knms != 1 && Inc.knms != 2)
                    Inc.disi = 0.0;
                if (Inc.knms != 3)
                    Inc.ndnm = 0;
                // With specified stepping vectors (knms=3), at least one vector is assumed: ndnm=0
                // becomes 1, and one vector block is then expected in the input.
                if (Inc.knms == 3)
                    if (Inc.ndnm == 0)
                        Inc.ndnm = 1;
                // The iteration parameter is kept only for iteration type 2.
                if (Inc.ktyi != 2)
                    Inc.knmi = 0;
                // Direction code 2 requires knms=3. Otherwise a message is echoed and the whole
                // read returns null, leaving the rest of the deck unread.
                if (Inc.knms != 3)
                    if (Inc.kdir == 2)
                    {
                        OutFile.WriteLine("     kdir = 2 and knms not = 3 is a no-no!");
                        return null;
                    }

                // The echo prints the normalised values, not the raw input, each followed by the
                // legend of its codes.
                OutFile.WriteLine("\n *** SOLUTION SPECIFICATION");
                OutFile.WriteLine("     Step Type            ........................... = " + Inc.ktys);
                OutFile.WriteLine("          1: load stepping.");
                OutFile.WriteLine("          2: displacement stepping");
                // The stepping parameter, segment value and vector count are echoed only for
                // displacement stepping, in line with the zeroing above.
                if (Inc.ktys == 2)
                {
                    OutFile.WriteLine("     Stepping Parameter ............................. = " + Inc.knms);
                    OutFile.WriteLine("          1: Euclidean norm.");
                    OutFile.WriteLine("          2: maximum value.");
                    OutFile.WriteLine("          3: specified stepping vector(s).");
                    OutFile.WriteLine("     Segment Value .................................. = " + Inc.disi);
                    OutFile.WriteLine("     No. of Stepping Vectors ........................ = " + Inc.ndnm);
                }
                OutFile.WriteLine("     Step Direction Code ............................ = " + Inc.kdir);
                OutFile.WriteLine("          1: increase load magnitude each step.");
                OutFile.WriteLine("          2: increase scalar displacement using (critical) step vector");
                OutFile.WriteLine("          3: increase scalar displacement using direction vector.");
                OutFile.WriteLine("          4: determine sign of load increment using bergans current stiffness parameter.");
                OutFile.WriteLine("     Initial Step Factor for Segment   .............. = " + Inc.stepi);
                OutFile.WriteLine("     Maximum Number of Steps ........................ = " + Inc.maxst);
                OutFile.WriteLine("     Element Event Code ............................. = " + Inc.kevent);
                OutFile.WriteLine("          0: no event check.");
                OutFile.WriteLine("          1: event check, no limit on number of events.");
                OutFile.WriteLine("       gt 1: check events, up to n events in any step.");
                OutFile.WriteLine("     Iteration Type ................................. = " + Inc.ktyi);
                OutFile.WriteLine("          1: constant load.");
                OutFile.WriteLine("          2: constant scalar displacement.");
                // This block is printed only when the step type is 2; its test is on ktys, not on
                // the iteration type.
                if (Inc.ktys == 2)
                {
                    OutFile.WriteLine("     Iteration Parameter ............................ = " + Inc.knmi);
                    OutFile.WriteLine("          1: constant work");
                    OutFile.WriteLine("          2: constant arc length");
                    OutFile.WriteLine("          3: critical stepping vector");
                    OutFile.WriteLine("          4: iteration vector.");
                }
                OutFile.WriteLine("     Max. No. of Iterations Per Step ................ = " + Inc.maxit);
                OutFile.WriteLine("     Termination Code ............................... = " + Inc.iquit);
                OutFile.WriteLine("          0: if maxit is exceeded, restep");
                OutFile.WriteLine("          1: if maxit is exceeded, stop");
                OutFile.WriteLine("          2: if maxit is exceeded, continue.");
                OutFile.WriteLine("\t\t\tTermination Load Factor ........................ = " + Inc.fquit);
                OutFile.WriteLine("\t          : Stop if macro load factor <= fquit");

                // numcom counts ndnm stepping vectors, plus one for direction code 3 and one for
                // iteration parameter 4. For example, knms=3, ndnm=2, kdir=3 and knmi=4 give 4.
                // Below, only stepping and iteration vectors are read; the kdir=3 increment only
                // decides whether the section is entered.
                int numcom = Inc.ndnm;
                if (Inc.kdir == 3)
                    numcom = numcom + 1;
                if (Inc.knmi == 4)
                    numcom = numcom + 1;
                if (numcom > 0)
                {
                    // Stepping vectors are read only when ndnm>0, and the normalisation above
                    // leaves that possible only for knms=3.
                    if (Inc.ndnm > 0)
                    {
                        // At least six entries: index 5 holds the iteration vector's count.
                        Inc.nvgc = new int[Math.Max(Inc.ndnm, 6)];
                        // faci holds one increment scale factor per stepping vector, in input
                        // order.
                        Inc.faci = new double[Inc.ndnm];
                        for (int i = 0; i < Inc.ndnm; i++)
                        {
                            // Each stepping vector starts with a header line: the number of vector
                            // generating commands, then the scale factor.
                            datsa = InpFile.GetNextLineDataInArray();
                            // Nodal Displacement Vector No K
                            int num = StringUtil.ToInt(datsa, 0);
                            double fac = StringUtil.ToDouble(datsa, 1);
                            // More than 20 terms in one vector aborts the whole read with null.
                            if (num > 20)
                            {
                                OutFile.WriteLine("     Max. no. of vector terms is 20");
                                return null;
                            }
                            Inc.nvgc[i] = num;
                            // A zero scale factor defaults to 1.0.
                            if (fac == 0.0)
                                fac = 1.0;
                            Inc.faci[i] = fac;
                            OutFile.WriteLine("     Stepping Vector Number " + (i + 1));
                            OutFile.WriteLine("     Number of Vector Generating Commands = " + num);
                            OutFile.WriteLine("     Increment Scale Factor     = " + fac);
                            OutFile.WriteLine("     node    dof     factor");
                            // Node names, DOF numbers and factors are kept as three parallel
                            // arrays of length num, filled one entry per following line.
                            double[] fm = new double[num];
                            string[] nm = new string[num];
                            int[] dof = new int[num];
                            for (int j = 0; j < num; j++)
                            {
                                // Each command line holds a node name (kept as text), a DOF number
                                // and a factor.
                                datsa = InpFile.GetNextLineDataInArray();
                                string n = StringUtil.ToString(datsa, 0);
                                int d = StringUtil.ToInt(datsa, 1);
                                double f = StringUtil.ToDouble(datsa, 2);
                                nm[j] = n;
                                dof[j] = d;
                                fm[j] = f;
                                OutFile.WriteLine(n + " " + d + " " + f);
                            }
                            // The three lists grow together, one entry per vector, with stepping
                            // vectors first in input order. Index i of svFac, svDOF and svNode
                            // therefore refers to the same vector.
                            Inc.svFac.Add(fm);
                            Inc.svDOF.Add(dof);
                            Inc.svNode.Add(nm);
                            OutFile.WriteLine("");
                        }
                    }
                    // The iteration vector uses the same line layout as a stepping vector. Its
                    // command count is stored at nvgc index 5, the slot the array size above
                    // reserves.
                    if (Inc.knmi == 4)
                    {
                        datsa = InpFile.GetNextLineDataInArray();
                        int num = StringUtil.ToInt(datsa, 0);
                        double fac = StringUtil.ToDouble(datsa, 1);
                        Inc.nvgc[5] = num;

                        OutFile.WriteLine("     Iteration Vector");
                        OutFile.WriteLine("     number of vector generating commands = " + num);
                        OutFile.WriteLine("     node    dof     factor");

                        double[] fm = new double[num];
                        string[] nm = new string[num];
                        int[] dof = new int[num];

                        for (int j = 0; j < num; j++)
                        {
                            datsa = InpFile.GetNextLineDataInArray();

                            string n = StringUtil.ToString(datsa, 0);
                            int d = StringUtil.ToInt(datsa, 1);
                            double f = StringUtil.ToDouble(datsa, 2);
                            nm[j] = n;
                            dof[j] = d;
                            fm[j] = f;
                            OutFile.WriteLine(n + " " + d + " " + f);
                        }
                        // Appended after the stepping vectors, so within this segment the
                        // iteration vector is the last entry of each list.
                        Inc.svFac.Add(fm);
                        Inc.svDOF.Add(dof);
                        Inc.svNode.Add(nm);
                        OutFile.WriteLine("");
                    }
                } // end for numcom > 0

                //     *******STIFFNESS STATE OUTPUT
                datsa = InpFile.GetNextLineDataInArray();
                Inc.kufs = StringUtil.ToInt(datsa, 0);       // calcStiffnesMAtrixStep
                Inc.kufi = StringUtil.ToInt(datsa, 1);      // calcStiffnesMAtrixIter
                Inc.kbfgs = StringUtil.ToInt(datsa, 2);       // only for dynamics
                Inc.kufsd = StringUtil.ToInt(datsa, 3);     // formMatrEquiMaxIter
                Inc.kprin = StringUtil.ToInt(datsa, 4);         //printResponseCode
                Inc.KPSAVN = StringUtil.ToInt(datsa, 5);       // only for dynamics if>0stTransHisStep
                Inc.ARCLI = StringUtil.ToDouble(datsa, 6);  // only for dynamics
                Inc.STPSZI = StringUtil.ToDouble(datsa, 7);   // only for dynamcis

                // Zero means unset. Step and iteration stiffness updates default to 1, and the
                // state update limit defaults to maxit; for example, maxit=10 with kufsd=0 gives
                // kufsd=10.
                if (Inc.kufs == 0) Inc.kufs = 1;
                if (Inc.kufsd == 0) Inc.kufsd = Inc.maxit;
                if (Inc.kufi == 0) Inc.kufi = 1;

                OutFile.WriteLine("\n *** STIFFNESS, STATE AND OUTPUT CONTROL");
                OutFile.WriteLine("     Step Control for Stiffness Update .............. = " + Inc.kufs);
                OutFile.WriteLine("     Iteration Control for Stiffness Update ......... = " + Inc.kufi);
                OutFile.WriteLine("     Iteration Control for State Update ............. = " + Inc.kufsd);
                OutFile.WriteLine("     Results Print Code ............................. = " + Inc.kprin);
                OutFile.WriteLine("          0: no printed output.");
                OutFile.WriteLine("          1: print at end of analysis segment only.");
                OutFile.WriteLine("          2: print at every step.");
                OutFile.WriteLine("          3: print at every iteration.");

                //     *******CONVERGENCE CRITERIA
                datsa = InpFile.GetNextLineDataInArray();
                // The convergence line holds nine fields in fixed order.
                Inc.inrm = StringUtil.ToInt(datsa, 0);
                Inc.mocd = StringUtil.ToInt(datsa, 1);
                Inc.tolf = StringUtil.ToDouble(datsa, 2);
                Inc.tolfl = StringUtil.ToDouble(datsa, 3);
                Inc.unbls = StringUtil.ToDouble(datsa, 4);
                Inc.maxls = StringUtil.ToInt(datsa, 5);
                Inc.upls = StringUtil.ToDouble(datsa, 6);
                Inc.bmls = StringUtil.ToDouble(datsa, 7);
                Inc.tols = StringUtil.ToDouble(datsa, 8);
                // At least one line search is allowed, and a zero last-step tolerance falls back
                // to tolf; for example, tolf=0.001 with tolfl=0 gives tolfl=0.001.
                if (Inc.maxls == 0) Inc.maxls = 1;
                if (Inc.tolfl == 0.0) Inc.tolfl = Inc.tolf;
                OutFile.WriteLine("\n *** CONVERGENCE CRITERIA");
                OutFile.WriteLine("     Unbalance Type ................................. = " + Inc.inrm);
                OutFile.WriteLine("         0: maximum value.");
                OutFile.WriteLine("         1: euclidean norm.");
                OutFile.WriteLine("     Moment Code for Unbalance ...................... = " + Inc.mocd);
                OutFile.WriteLine("         0: ignore moments.");
                OutFile.WriteLine("         1: include moments.");
                OutFile.WriteLine("     Unbalance Tolerance, for All Except Last Step .. = " + Inc.tolf);
                OutFile.WriteLine("     Unbalance Tolerance for Last Step .............. = " + Inc.tolfl);
                OutFile.WriteLine("     Unbalance for Step Magnitude Scaling ........... = " + Inc.unbls);
                OutFile.WriteLine("        0.: no scaling.");
                OutFile.WriteLine("     gt 0.: linear scaling until unbalance less than value.");
                OutFile.WriteLine("     Maximum No. of Line Searches in Iteration Phase. = " + Inc.maxls);
                OutFile.WriteLine("     Upper Search Limit ............................. = " + Inc.upls);
                OutFile.WriteLine("     Lower Search Limit ............................. = " + Inc.bmls);
                OutFile.WriteLine("     Convergence Tolerance for Line Search .......... = " + Inc.tols);


                // stpmax starts at 1.0 so it has a value even when the restepping line is absent.
                Inc.stpmax = 1.0;
                // A restepping line is read only when the termination code is 0. For other codes,
                // the next line is read as the self-weight, buoyancy and current factor line
                // instead.
                if (Inc.iquit == 0) {
                    datsa = InpFile.GetNextLineDataInArray();
                    Inc.dnfac = StringUtil.ToDouble(datsa, 0);
                    Inc.stpmin = StringUtil.ToDouble(datsa, 1);
                    Inc.lquit = StringUtil.ToInt(datsa, 2);
                    Inc.minit = StringUtil.ToInt(datsa, 3);
                    Inc.upfac = StringUtil.ToDouble(datsa, 4);
                    Inc.stpmax = StringUtil.ToDouble(datsa, 5);
                    Inc.itpr = StringUtil.ToInt(datsa, 6);
                    Inc.grace = StringUtil.ToDouble(datsa, 7);
                    Inc.wtfac = StringUtil.ToDouble(datsa, 8);
                    Inc.tolmax = StringUtil.ToDouble(datsa, 9);
               
                    // Zero fields are replaced by the defaults printed below.
                    if (Inc.dnfac == 0.0) Inc.dnfac = 0.25;
                    if (Inc.stpmin == 0.0) Inc.stpmin = 0.0156;
                    if (Inc.upfac == 0.0) Inc.upfac = 4.0;
                    if (Inc.stpmax == 0.0) Inc.stpmax = 1.0;
                    if (Inc.wtfac == 0.0) Inc.wtfac = 1.0;
                    // Prediction is never set to start at iteration 1: itpr=1 is raised to 2,
                    // while 0 keeps prediction off.
                    if (Inc.itpr == 1) Inc.itpr = 2;
                    // A tolmax not greater than tolf is replaced by 1.0E+20; for example,
                    // tolf=0.01 with tolmax=0 gives 1.0E+20.
                    if (Inc.tolmax <= Inc.tolf) Inc.tolmax = 1.0E+20;

                    OutFile.WriteLine(" *** RESTEPPING CRITERIA ***");
                    OutFile.WriteLine("     Step Size Reduction Factor ..................... = " + Inc.dnfac);
                    OutFile.WriteLine("     Minimum Allowable Step Size .................... = " + Inc.stpmin);
                    OutFile.WriteLine("     Termination Code ............................... = " + Inc.lquit);
                    OutFile.WriteLine("          0: if minimum step is reached continue.");
                    OutFile.WriteLine("          n: if more than n attempts are made to reduce");
                    OutFile.WriteLine("             step size below minimum then quit.");
                    OutFile.WriteLine("     Lower Limit on No. of Iterations ............... = " + Inc.minit);
                    OutFile.WriteLine("     Step Size Increase Factor ...................... = " + Inc.upfac);
                    OutFile.WriteLine("     Maximum Allowable Step Size .................... = " + Inc.stpmax);
                    OutFile.WriteLine("     Convergence Prediction Code .................... = " + Inc.itpr);
                    OutFile.WriteLine("          0: no prediction.");
                    OutFile.WriteLine("          n: start prediction at iteration n.");
                    OutFile.WriteLine("     Grace Ratio .................................... = " + Inc.grace);
                    OutFile.WriteLine("     Weighting Factor for Iteration Prediction ...... = " + Inc.wtfac);
                }

                // A negative step count is replaced by its magnitude, after the raw value has
                // already been echoed above.
                Inc.maxst = Math.Abs(Inc.maxst);

                // This line holds the self-weight, buoyancy and current scaling factors in that
                // order.
                datsa = InpFile.GetNextLineDataInArray();
                // double.Parse reads directly from the array, so a short line raises an index
                // exception and non-numeric text raises a format exception. Parsing uses the
                // current culture.
                double fscWT = double.Parse(datsa[0]);
                double fscBUOY = double.Parse(datsa[1]);
                double fscCRNT = double.Parse(datsa[2]);

                OutFile.WriteLine("\n *** STATIC SELFWEIGHT, BUOYANCY, AND CURRENT FORCE PATTERN PARTICIAPTION FACTORS\n");
                OutFile.WriteLine("     Self Weight Scaling Factor    = " + fscWT);
                OutFile.WriteLine("     Buoyance Scaling Factor       = " + fscBUOY);
                OutFile.WriteLine("     Static Current Scaling Factor = " + fscCRNT);

                // A nonzero factor switches on the matching shared CmWAT flag only while that flag
                // is still 0, so a value set elsewhere is kept. The current flag takes
                // CM0.StaticCurrentCode rather than 1.
                if (fscWT != 0.0 && CmWAT.KGSWT == 0)
                    CmWAT.KGSWT = 1;
                if (fscBUOY !=0.0 && CmWAT.KGBUOY == 0)
                    CmWAT.KGBUOY = 1;
                if (fscCRNT != 0.0 && CmWAT.KGCRNT == 0)
                    CmWAT.KGCRNT = CM0.StaticCurrentCode;
                // This line holds the number of named nodal force patterns; a line with a name and
                // a factor follows for each.
                datsa = InpFile.GetNextLineDataInArray();
                iis = StringUtil.ToInt(datsa, 0);
                // Three extra slots follow the named patterns for gravity, buoyancy and current.
                // For example, 2 named patterns give arrays of 5, with the fixed entries at
                // indices 2, 3 and 4.
                int ive = iis + 3;
                Inc.facilName = new string[ive];
                Inc.facil = new double[ive];
                if (iis > 0)
                {
                    OutFile.WriteLine("\n *** STATIC NODAL FORCE PATTERN PARTICIAPTION FACTORS\n");
                    OutFile.WriteLine("     Number Name Factor");
                }
                for (int i = 0; i < iis; i++)
                {
                    datsa = InpFile.GetNextLineDataInArray();
                    // The name is taken as the raw first field, without conversion.
                    Inc.facilName[i] = datsa[0];
                    Inc.facil[i] = StringUtil.ToDouble(datsa, 1);
                    OutFile.WriteLine("        " + (i + 1) + " " + datsa[0] + " " + Inc.facil[i]);
                }

                // The fixed entries are added even when their factors are zero, so every segment
                // carries all three after its named patterns.
                Inc.facilName[iis] = "GravityFACG";
                Inc.facil[iis] = fscWT;
                iis = iis + 1;
                Inc.facilName[iis] = "BuoyancyFACB";
                Inc.facil[iis] = fscBUOY;
                iis = iis + 1;
                Inc.facilName[iis] = "CurrentFACC";
                Inc.facil[iis] = fscCRNT;
                iis = iis + 1;
                // The counter is reused for the displacement pattern count read from this line.
                datsa = InpFile.GetNextLineDataInArray();
                iis = StringUtil.ToInt(datsa, 0);
                // Unlike the force patterns, no fixed entries are added, so a count of zero gives
                // empty arrays.
                Inc.facildName = new string[iis];
                Inc.facild = new double[iis];
                if (iis > 0)
                {
                    OutFile.WriteLine("\n *** STATIC NODAL DISPLACEMENT PATTERN PARTICIAPTION FACTORS\n");
                    OutFile.WriteLine("     Number Name Factor");
                }
                for (int i = 0; i < iis; i++)
                {
                    datsa = InpFile.GetNextLineDataInArray();
                    Inc.facildName[i] = datsa[0];
                    Inc.facild[i] = StringUtil.ToDouble(datsa, 1);
                    OutFile.WriteLine("        " + (i + 1) + " " + datsa[0] + " " + Inc.facild[i]);
                }
                // The segment is added only after all of its lines have been read and checked.
                stat.Inc.Add(Inc);

            }

            return stat;
        }
    }
}
