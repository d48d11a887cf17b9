/*
 * Holds the settings of one static solution segment as public fields, filled by a constructor that
 * picks a preset (standard, pushover, or one of the NESC wind, temperature and self-weight cases)
 * or by copying another segment. Three groups of index-aligned arrays, each with its own count,
 * hold a name, a flag char and a factor per load case for nodal forces, nodal displacements and
 * temperatures. The Update methods rebuild a group from a new list of case names through
 * SortedLists: known cases keep their values, new names enter at zero, and the rebuilt arrays
 * follow sorted key order. EqualD compares two segments field by field, and NewList deep-copies a
 * list of segments together with their stepping vectors.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Derives from Macro. The base constructors and BasicEquals deal with the Macro part, so the
    /// members here only handle this class's own fields.
    /// </summary>
    public class MacroStatSegment : Macro
    {
        /// <summary>
        /// Preset selectors for the int constructor. Any value other than PUSHOVER first gets
        /// SetDefaults, and only the three NESC values get further overrides, so an unknown number
        /// ends up with the STANDARD settings.
        /// </summary>
        public static readonly int STANDARD = 0;
        public static readonly int PUSHOVER = 1;
        public static readonly int NESC_WIND = 2;
        public static readonly int NESC_TEMPERATURE = 3;
        public static readonly int NESC_SELF_WEIGHT = 4;

        public char ktys, kpas;// Load vector 
        public double disi; //Displacement
        public int nves; // no. of stepping vectors
        public int nvesLast;
        /// <summary>
        /// Holds MacroSteppingVector items. SetNew and EqualD cast every element to that type, so
        /// putting any other type in the list makes them throw InvalidCastException.
        /// </summary>
        public ArrayList steppingVector = new ArrayList();//vectors in steppingvector
        public char kdir;
        public double stepi; // step size
        public int maxst; // max. steps
        public char ievent; // off = u = 0; on = p = 1
        public int ieventNo;
        public char ktyi; // iteration type
        public char kpai; // method
        public int maxit; // max iteration  for each step
        public char iquit = (char)1; //quit if too many iteration in a single step
        public int kufs; //reassemble frequency
        public int kufi; // reassemble frequency for iteration
        public char kbfgs; //update frequency
        public int kufsd; //reassemble frequency for direction factor
        public double arcl; // arc length
        public double stpsze; // starting arc length

        public char kprin;// print frequency
        public char ksave;// member outputs are save for last step only
        public char kpsav;// save stride
        public char kesave;// kesave
        public int kpsavn;// user defined save steps
        public double paccf; // acceleration factor
        public char inrm; // normalization
        public char mocd; //modified displacement control
        public double tol; // tolerance in displacements
        public double tolf; // base tolerance in force norms - as a fraction of load ref norm
        public double unbls;
        public int maxls;//no. of line searches
        public double upls;//upper bound for line searches
        public double bmls;//beta multiplier in the line searches
        public double tols;//tolerance in the line search iteration
        public int nunb;//no. of steps to wait before checking the increasing norm and
        //diverging iteration - 0 means no check
        public double dnfac;//min. scale factor for load increment
        public double stpmin;//min load increment for step cutting
        public char lquit; //to quit or not in answer to Bad Load Increment
        public int lquitcount;//to quit or not in answer to Bad Load Increment
        public int minit; //no. of initial iteration to be done before convergence check
        public double upfac;// upper bound for increase in load increment
        public double stpmax;// max load increment
        public char itrp; // to stop or not when iteration has not converged
        public int itrpcount;// steps to take without convergence
        public double grace;// grace factor for the first step
        public double wtfac; // Weight factor for the combined energy convergence condition
        public double tolmax; // Max unbalance in solution
        public int ides;//print information for determinant search pertinent to lanczos method


        /// <summary>
        /// Force-case group: the count gives how many entries of the three arrays below are in use,
        /// and entry i of the name, flag and factor arrays all describe the same case. SetDefaults
        /// leaves the arrays null with a count of zero; the loops here run only up to the count, so
        /// null arrays are never indexed while the count is zero.
        /// </summary>
        public int ndlFFcrcount;
        public char[] ndlFFcrCh;
        public string[] ndlFFcrStr;
        public double[] ndlFFcr;
        /// <summary>
        /// Displacement-case group, with the same layout and count rule as the force group;
        /// UpdateNodalLoadDisplacements rebuilds it.
        /// </summary>
        public int ndlDFcrcount;
        public char[] ndlDFcrCh;
        public string[] ndlDFcrStr;
        public double[] ndlDFcr;
        /// <summary>
        /// Temperature-case group, same layout again; names, flags and factors sit in ndlTFNames,
        /// ndlTFChks and ndlTFSFs, and UpdateNodalLoadTemperatures rebuilds it.
        /// </summary>
        public int ndlTFCount;
        public char[] ndlTFChks;
        public string[] ndlTFNames;
        public double[] ndlTFSFs;
        public char weight;
        public double facsw;
        public char buoyancy;
        public double facby;
        public char statCurrent;
        public double facic;

        /// <summary>
        /// Read through GetWindLoadAppliedFactor: zero means WindSF is ignored and the factor is
        /// 0.0; any other value returns WindSF.
        /// </summary>
        public int IsWindApplied;
        public double WindSF;

        public MacroStatSegment() : base()
        {
            this.SetDefaults();
        }

        /// <summary>
        /// Deep copy: SetNew gives this object its own arrays and its own stepping vectors, so
        /// later edits to the copy's arrays or vectors do not reach m.
        /// </summary>
        public MacroStatSegment(MacroStatSegment m) : base(m)
        {
            this.SetNew(m);
        }

        /// <summary>
        /// Picks a preset by number. For example, NESC_TEMPERATURE runs SetDefaults, then sets
        /// maxst 100, paccf 1, iquit 0 and kpsavn 0, and finally stepi 0.5 and tol 0.0001.
        /// </summary>
        public MacroStatSegment(int defaultCase) : base()
        {
            if (defaultCase == PUSHOVER)
            {
                // SetDefaultsForPushover calls SetDefaults itself, so this branch needs no
                // separate reset.
                this.SetDefaultsForPushover();
            }
            else
            {
                this.SetDefaults();
                // Overrides shared by the three NESC cases come first; the case-specific values
                // below then replace stepi and tol.
                if (defaultCase == NESC_WIND || defaultCase == NESC_TEMPERATURE || defaultCase == NESC_SELF_WEIGHT)
                {
                    kpsavn = 0;
                    paccf = 1;
                    maxst = 100;
                    iquit = (char)0;
                    kpsavn = 0;
                    if (defaultCase == NESC_TEMPERATURE)
                    {
                        stepi = 0.5;
                        tol = 0.0001;
                    }
                    else if (defaultCase == NESC_WIND)
                    {
                        stepi = 1.0;
                        tol = 0.1;
                    }
                    else if (defaultCase == NESC_SELF_WEIGHT)
                    {
                        // Only the self-weight case changes kufi, from the default 6 to 1.
                        kufi = 1;
                        stepi = 1.0;
                        tol = 0.1;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every field of m. The arrays are re-created with the count as their length, so
        /// m's arrays must hold at least that many entries or the copy loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void SetNew(MacroStatSegment m)
        {
            this.ktys = m.ktys; this.kpas = m.kpas; this.disi = m.disi;
            this.nves = m.nves; this.nvesLast = m.nvesLast; 
            // Builds new MacroSteppingVector objects instead of sharing m's list or its elements.
            this.steppingVector = MacroSteppingVector.NewList(m.steppingVector);
            this.kdir = m.kdir; this.stepi = m.stepi; this.maxst = m.maxst; this.ievent = m.ievent; this.ieventNo = m.ieventNo; this.ktyi = m.ktyi;
            this.kpai = m.kpai; this.maxit = m.maxit; this.iquit = m.iquit; this.kufs = m.kufs; this.kufi = m.kufi; this.kbfgs = m.kbfgs; this.kufsd = m.kufsd;
            this.arcl = m.arcl; this.stpsze = m.stpsze; this.kprin = m.kprin;
            this.ksave = m.ksave; this.kpsav = m.kpsav; this.kesave = m.kesave; this.kpsavn = m.kpsavn;
            this.paccf = m.paccf; this.inrm = m.inrm; this.mocd = m.mocd; this.tol = m.tol;
            this.tolf = m.tolf; this.unbls = m.unbls; this.maxls = m.maxls; this.upls = m.upls; this.bmls = m.bmls; this.tols = m.tols; this.nunb = m.nunb;
            this.dnfac = m.dnfac; this.stpmin = m.stpmin; this.lquit = m.lquit; this.lquitcount = m.lquitcount;
            this.minit = m.minit;
            this.upfac = m.upfac;
            this.stpmax = m.stpmax; this.itrp = m.itrp; this.itrpcount = m.itrpcount;
            this.grace = m.grace; this.wtfac = m.wtfac; this.tolmax = m.tolmax;
            this.ides = m.ides;

            // With a count of zero the arrays become empty rather than null, as they would be
            // after SetDefaults. The loops here and in EqualD treat both the same because they run
            // only up to the count.
            this.ndlFFcrcount = m.ndlFFcrcount;
            this.ndlFFcr = new double[ndlFFcrcount];
            this.ndlFFcrCh = new char[ndlFFcrcount];
            this.ndlFFcrStr = new string[ndlFFcrcount];
            for (int i = 0; i < ndlFFcrcount; i++)
            {
                this.ndlFFcr[i] = m.ndlFFcr[i]; this.ndlFFcrCh[i] = m.ndlFFcrCh[i]; this.ndlFFcrStr[i] = m.ndlFFcrStr[i];
            }
            this.ndlDFcrcount = m.ndlDFcrcount;
            this.ndlDFcr = new double[ndlDFcrcount];
            this.ndlDFcrCh = new char[ndlDFcrcount];
            this.ndlDFcrStr = new string[ndlDFcrcount];
            for (int i = 0; i < ndlDFcrcount; i++)
            {
                this.ndlDFcr[i] = m.ndlDFcr[i]; this.ndlDFcrCh[i] = m.ndlDFcrCh[i]; this.ndlDFcrStr[i] = m.ndlDFcrStr[i];
            }
            this.ndlTFCount = m.ndlTFCount;
            this.ndlTFSFs = new double[ndlTFCount];
            this.ndlTFChks = new char[ndlTFCount];
            this.ndlTFNames = new string[ndlTFCount];
            for (int i = 0; i < ndlTFCount; i++)
            {
                this.ndlTFSFs[i] = m.ndlTFSFs[i]; this.ndlTFChks[i] = m.ndlTFChks[i]; this.ndlTFNames[i] = m.ndlTFNames[i];
            }
            this.weight = m.weight; this.facsw = m.facsw;
            this.buoyancy = m.buoyancy; this.facby = m.facby;
            this.statCurrent = m.statCurrent;
            this.facic = m.facic;
            this.IsWindApplied = m.IsWindApplied;
            this.WindSF = m.WindSF;
        }

        /// <summary>
        /// Resets every field to the standard preset. The stepping-vector list is cleared in place
        /// rather than replaced, and each load-case group falls back to count zero with null
        /// arrays. The int constructor and the pushover preset both start from here.
        /// </summary>
        public void SetDefaults()
        {
            this.ktys = (char)0; this.kpas = (char)0; this.disi = 0;
            this.nves = 0; this.nvesLast = 0; this.steppingVector.Clear();
            this.kdir = (char)0; this.stepi = 1; this.maxst = 1; this.ievent = (char)0; this.ieventNo = 0; this.ktyi = (char)0;
            this.kpai = (char)0; this.maxit = 5; this.iquit = (char)1; this.kufs = 1; this.kufi = 6; this.kbfgs = (char)0; this.kufsd = 6; this.arcl = 0; this.stpsze = 0;
            this.kprin = (char)0; this.ksave = (char)0; this.kpsav = (char)1; this.kesave = (char)1; this.kpsavn = 1;
            this.paccf = 0; this.inrm = (char)1; this.mocd = (char)0; this.tol = 10;
            this.tolf = 0; this.unbls = 0; this.maxls = 0; this.upls = 0; this.bmls = 0; this.tols = 0; this.nunb = 0;
            this.dnfac = 0.25; this.stpmin = 0.015625; this.lquit = (char)1; this.lquitcount = 1;
            this.minit = 2;
            this.upfac = 4;
            this.stpmax = 1;
            this.itrp = (char)0; this.itrpcount = 0; this.grace = 0.5; this.wtfac = 1; this.tolmax = 0;
            this.ides = 3;

            this.ndlFFcrcount = 0;
            this.ndlFFcrCh = null;
            this.ndlFFcrStr = null;
            this.ndlFFcr = null;

            this.ndlDFcrcount = 0;
            this.ndlDFcrCh = null;
            this.ndlDFcrStr = null;
            this.ndlDFcr = null;

            this.ndlTFCount = 0;
            this.ndlTFChks = null;
            this.ndlTFNames = null;
            this.ndlTFSFs = null;

            this.weight = (char)0; this.facsw = 0;
            this.buoyancy = (char)0; this.facby = 0;
            this.statCurrent = (char)0; this.facic = 0;

            this.IsWindApplied = 0;
            this.WindSF = 0;
        }

        /// <summary>
        /// Runs SetDefaults first, then overwrites only the listed fields. Fields not named here,
        /// such as kufs and minit, keep their standard values of 1 and 2.
        /// </summary>
        public void SetDefaultsForPushover()
        {
            this.SetDefaults();
            this.ktys = (char)1; this.kpas = (char)0; this.disi = 1; this.kdir = (char)3;
            this.ktyi = (char)1; this.kpai = (char)1; this.maxit = 12; this.kufi = 13; this.kufsd = 13; this.stepi = 0.1;
            this.maxst = 300; this.kpsav = (char)1; this.kesave = (char)0; this.inrm = (char)2;
            this.tol = 0.001; this.nunb = 20; this.stpmin = 0.00391; this.stpmax = 1.0;
            this.grace = 0; this.wtfac = 0; this.lquitcount = 2; this.itrp = (char)1; this.itrpcount = 2;
            this.stpsze = 0.1;
        }
        
        /// <summary>
        /// Unlike the other presets this does not call SetDefaults. It changes only the listed
        /// fields, and every other field, including the load-case groups and the stepping vectors,
        /// keeps whatever value it held before the call.
        /// </summary>
        public void SetDefaultsForLatticeTower()
        {
            this.tol = 0.1;
            this.stepi = 1.0;
            this.maxst = 1000;
            this.maxit = 5;
            this.kufi = 1;
            this.kufsd = 6;
            this.iquit = (char)(0x0);
            this.inrm = (char)(0x0);
            this.kpsavn = 0;
            this.paccf = 1;
            this.stpmin = 0.01;
            this.lquit = (char)(0x0);
        }

        /// <summary>
        /// Returns false for any object that is not a MacroStatSegment or fails Macro's
        /// BasicEquals. It then compares this class's fields group by group and returns false at
        /// the first difference. Doubles go through CapObject.EqualD, ints and chars through !=,
        /// and the stepping vectors and the three load-case groups are compared position by
        /// position.
        /// </summary>
        public override Boolean EqualD(Macro macro)
        {
            if (!(macro is MacroStatSegment)) return false;
            if (!this.BasicEquals(macro)) return false;

            MacroStatSegment m = (MacroStatSegment)macro;

            if (ktys != m.ktys || kpas != m.kpas || !CapObject.EqualD(disi, m.disi) || nves != m.nves || nvesLast != m.nvesLast)
                return false;
            // Stepping vectors are matched by list position, so two segments with the same vectors
            // in a different order count as unequal.
            if (steppingVector.Count != m.steppingVector.Count) return false;
            for (int i = 0; i < steppingVector.Count; i++)
            {
                if (!((MacroSteppingVector)steppingVector[i]).EqualD((MacroSteppingVector)m.steppingVector[i])) return false;
            }
            if (kdir != m.kdir || !CapObject.EqualD(stepi, m.stepi) || maxst != m.maxst || ievent != m.ievent || ieventNo != m.ieventNo ||
                ktyi != m.ktyi)
                return false;
            if (kpai != m.kpai || maxit != m.maxit || iquit != m.iquit || kufs != m.kufs || kufi != m.kufi)
                return false;
            if (kbfgs != m.kbfgs || kufsd != m.kufsd || !CapObject.EqualD(arcl, m.arcl))
                return false;
            if (!CapObject.EqualD(stpsze, m.stpsze) || kprin != m.kprin ||
                ksave != m.ksave || kpsav != m.kpsav || kesave != m.kesave || kpsavn != m.kpsavn || !CapObject.EqualD(paccf, m.paccf))
                return false;

            if (inrm != m.inrm || mocd != m.mocd || !CapObject.EqualD(tol, m.tol) ||
                !CapObject.EqualD(tolf, m.tolf) || !CapObject.EqualD(unbls, m.unbls) || maxls != m.maxls || !CapObject.EqualD(upls, m.upls) ||
                !CapObject.EqualD(bmls, m.bmls) || !CapObject.EqualD(tols, m.tols) ||
                nunb != m.nunb)
                return false;

            if (!CapObject.EqualD(dnfac, m.dnfac) || !CapObject.EqualD(stpmin, m.stpmin) ||
                lquit != m.lquit || lquitcount != m.lquitcount || minit != m.minit || !CapObject.EqualD(upfac, m.upfac))
                return false;

            if (!CapObject.EqualD(stpmax, m.stpmax) || itrp != m.itrp || itrpcount != m.itrpcount ||
                !CapObject.EqualD(grace, m.grace) || !CapObject.EqualD(wtfac, m.wtfac) || !CapObject.EqualD(tolmax, m.tolmax) ||
                ides != m.ides)
                return false;

            // Each case is matched by its index, so the same cases stored in a different order
            // compare as unequal. After an Update method has rebuilt a group, its cases are in
            // sorted order.
            if (ndlFFcrcount != m.ndlFFcrcount) return false;
            for (int i = 0; i < ndlFFcrcount; i++)
            {
                // The flag char is widened to double so it can use the numeric CapObject.EqualD;
                // names go through its string overload.
                if (!(CapObject.EqualD(ndlFFcr[i], m.ndlFFcr[i]) && CapObject.EqualD((double)ndlFFcrCh[i], (double)m.ndlFFcrCh[i]) &&
                    (CapObject.EqualD(ndlFFcrStr[i], m.ndlFFcrStr[i]))))
                    return false;
            }

            if (ndlDFcrcount != m.ndlDFcrcount) return false;
            for (int i = 0; i < ndlDFcrcount; i++)
            {
                if (!(CapObject.EqualD(ndlDFcr[i], m.ndlDFcr[i]) && CapObject.EqualD((double)ndlDFcrCh[i], (double)m.ndlDFcrCh[i]) &&
                    (CapObject.EqualD(ndlDFcrStr[i], m.ndlDFcrStr[i]))))
                    return false;
            }

            if (ndlTFCount != m.ndlTFCount) return false;
            for (int i = 0; i < ndlTFCount; i++)
            {
                if (!(CapObject.EqualD(ndlTFSFs[i], m.ndlTFSFs[i]) && CapObject.EqualD((double)ndlTFChks[i], (double)m.ndlTFChks[i]) &&
                    (CapObject.EqualD(ndlTFNames[i], m.ndlTFNames[i]))))
                    return false;
            }

            if (!CapObject.EqualD((double)weight, (double)m.weight) || !CapObject.EqualD(facsw, m.facsw) ||
                buoyancy != m.buoyancy || !CapObject.EqualD(facby, m.facby) ||
                statCurrent != m.statCurrent || !CapObject.EqualD(facic, m.facic))
                return false;

            return true;
        }

        /// <summary>
        /// Deep-copies each segment through the copy constructor into a new list. An element of
        /// another type throws InvalidCastException from the foreach cast.
        /// </summary>
        public static ArrayList NewList(ArrayList aList)
        {
            ArrayList b = new ArrayList();
            foreach (MacroStatSegment ss in aList) b.Add(new MacroStatSegment(ss));
            return b;
        }

        /// <summary>
        /// Copies indexes start up to but not including end to the same positions in charTo, so
        /// start 2 and end 5 copy elements 2, 3 and 4. Both arrays must be at least end long, and
        /// start at or after end copies nothing.
        /// </summary>
        public static void Shift(char[] charTo, char[] charFrom, int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                charTo[i] = charFrom[i];
            }
        }

        /// <summary>
        /// Same index-for-index copy as the char overload, for double arrays.
        /// </summary>
        public static void Shift(double[] doubleTo, double[] doubleFrom, int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                doubleTo[i] = doubleFrom[i];
            }
        }

        /// <summary>
        /// Same index-for-index copy as the char overload, for string arrays.
        /// </summary>
        public static void Shift(string[] stringTo, string[] stringFrom, int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                stringTo[i] = stringFrom[i];
            }
        }

        /// <summary>
        /// The loop starts at 0, so the first character of from is copied to charTo[start].
        /// </summary>
        public static void Set(char[] charTo, int start, string from)
        {
            // charTo needs room for start plus from.Length entries, and a null from throws
            // NullReferenceException. For example, start 3 with "ab" writes charTo[3] and
            // charTo[4].
            int len = from.Length;
            char[] chars = from.ToCharArray();
            for (int i = 0; i < from.Length; i++)
            {
                charTo[start + i] = chars[i];
            }
        }

        /// <summary>
        /// For each force case whose name is a key in loadList, sets the flag to 1 and takes the
        /// mapped value as the factor. Cases missing from loadList keep their old flag and factor,
        /// and keys with no matching case are ignored. The mapped values must be boxed doubles, or
        /// the unboxing cast throws InvalidCastException.
        /// </summary>
        public void Set(SortedList loadList)
        {
            int len = this.ndlFFcrcount;
            for (int i = 0; i < len; i++)
            {
                if (loadList.Contains(ndlFFcrStr[i]))
                {
                    ndlFFcrCh[i] = (char)(0x1);
                    ndlFFcr[i] = (double)loadList[ndlFFcrStr[i]];
                }
            }
        }

        /// <summary>
        /// Merges the old case arrays with a new list of names into the two SortedLists passed in,
        /// keyed by name. Kept cases bring their factor and flag, new names get 0.0 and flag 0, and
        /// old names missing from the new list are dropped. For example, old {A,B} and new {B,C}
        /// give B with its old values and C at zero, and the result is true. The caller must pass
        /// empty lists, because SortedList.Add throws ArgumentException on a key it already holds.
        /// </summary>
        public static bool UpdateLoadArrays(IList newForceCases, int ndlFFcrcount, string[] ndlFFcrStr, double[] ndlFFcr, char[] ndlFFcrCh,
                                           SortedList factors, SortedList locals)
        {
            // A count mismatch alone reports a change. When the counts are equal, a change is
            // found only through a dropped or an added name.
            bool wasModified = (newForceCases.Count != ndlFFcrcount);
            for (int i = 0; i < ndlFFcrcount; i++)
            {
                string forceCase = ndlFFcrStr[i];
                if (newForceCases.Contains(forceCase))
                {
                    // If an old name occurs twice, the first index wins, since the later
                    // occurrence is skipped here.
                    if (!factors.Contains(forceCase))
                    {
                        factors.Add(forceCase, ndlFFcr[i]);
                        locals.Add(forceCase, ndlFFcrCh[i]);
                    }
                }
                else wasModified = true;
            }
            // Runs after the old arrays have been read, so names already taken from them keep
            // their values instead of being reset to zero.
            foreach (string newCase in newForceCases)
            {
                if (!factors.Contains(newCase))
                {
                    wasModified = true;
                    factors.Add(newCase, 0.0);
                    locals.Add(newCase, (char)(0x0));
                }
            }
            return wasModified;
        }
        
        /// <summary>
        /// Rebuilds the force group from a new case list through UpdateLoadArrays. The arrays are
        /// replaced only when that call reports a change, so an unchanged list leaves the existing
        /// arrays and their order as they were. Returns whether anything changed.
        /// </summary>
        public bool UpdateNodalLoadForces(IList newForceCases)
        {
            SortedList newForceFactors = new SortedList();
            SortedList newForceLocals = new SortedList();
            bool modified = MacroStatSegment.UpdateLoadArrays(newForceCases, this.ndlFFcrcount, this.ndlFFcrStr, this.ndlFFcr, this.ndlFFcrCh,
                                                              newForceFactors, newForceLocals);
            if (modified)
            {
                // The new arrays follow the SortedList's sorted keys. For example, old {B,A} and
                // new {A,C} yield A with its old values, then C at zero.
                ndlFFcrcount = newForceFactors.Count;
                char[] chars = new char[ndlFFcrcount];
                double[] doubles = new double[ndlFFcrcount];
                String[] strings = new String[ndlFFcrcount];
                for (int i = 0; i < ndlFFcrcount; i++)
                {
                    strings[i] = (string)newForceFactors.GetKey(i);
                    doubles[i] = (double)newForceFactors[strings[i]];
                    chars[i] = (char)newForceLocals[strings[i]];
                }
                this.ndlFFcrCh = chars;
                this.ndlFFcr = doubles;
                this.ndlFFcrStr = strings;
            }
            return modified;
        }

        /// <summary>
        /// Same rebuild as UpdateNodalLoadForces, applied to the displacement group.
        /// </summary>
        public bool UpdateNodalLoadDisplacements(IList newDisplCases)
        {
            SortedList newDisplFactors = new SortedList();
            SortedList newDisplLocals = new SortedList();
            bool modified = MacroStatSegment.UpdateLoadArrays(newDisplCases, this.ndlDFcrcount, this.ndlDFcrStr, this.ndlDFcr, this.ndlDFcrCh,
                                                              newDisplFactors, newDisplLocals);
            if (modified)
            {
                ndlDFcrcount = newDisplFactors.Count;
                char[] chars = new char[ndlDFcrcount];
                double[] doubles = new double[ndlDFcrcount];
                String[] strings = new String[ndlDFcrcount];
                for (int i = 0; i < ndlDFcrcount; i++)
                {
                    strings[i] = (string)newDisplFactors.GetKey(i);
                    doubles[i] = (double)newDisplFactors[strings[i]];
                    chars[i] = (char)newDisplLocals[strings[i]];
                }
                this.ndlDFcrCh = chars;
                this.ndlDFcr = doubles;
                this.ndlDFcrStr = strings;
            }
            return modified;
        }

        /// <summary>
        /// Same rebuild as UpdateNodalLoadForces, applied to the temperature group.
        /// </summary>
        public bool UpdateNodalLoadTemperatures(IList newTemperatureCases)
        {
            SortedList newTemperatureFactors = new SortedList();
            SortedList newTemperatureLocals = new SortedList();
            bool modified = MacroStatSegment.UpdateLoadArrays(newTemperatureCases, this.ndlTFCount, this.ndlTFNames, this.ndlTFSFs, this.ndlTFChks,
                                                              newTemperatureFactors, newTemperatureLocals);
            if (modified)
            {
                ndlTFCount = newTemperatureFactors.Count;
                char[] chars = new char[ndlTFCount];
                double[] doubles = new double[ndlTFCount];
                String[] strings = new String[ndlTFCount];
                for (int i = 0; i < ndlTFCount; i++)
                {
                    strings[i] = (string)newTemperatureFactors.GetKey(i);
                    doubles[i] = (double)newTemperatureFactors[strings[i]];
                    chars[i] = (char)newTemperatureLocals[strings[i]];
                }
                this.ndlTFChks = chars;
                this.ndlTFSFs = doubles;
                this.ndlTFNames = strings;
            }
            return modified;
        }

        private bool Exist(String loadCase, object[] loadCases)
        {
            return Exist(loadCase, loadCases, loadCases.Length);
        }

        /// <summary>
        /// Linear search through the first length entries using string Equals. loadCase must not be
        /// null when length is above zero, and a non-string entry throws InvalidCastException.
        /// </summary>
        private bool Exist(String loadCase, object[] loadCases, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (loadCase.Equals(((String)loadCases[i]))) return true;
            }
            return false;
        }

        /// <summary>
        /// For example, IsWindApplied 1 with WindSF 0.8 returns 0.8, while IsWindApplied 0 returns
        /// 0.0 whatever WindSF holds.
        /// </summary>
        public double GetWindLoadAppliedFactor()
        {
            if (this.IsWindApplied == 0)
                return 0.0;
            return this.WindSF;
        }

        /// <summary>
        /// Adds sf to the factor of the first force case named ndName and sets its flag to 1. For
        /// example, a factor of 0.5 plus sf 0.25 becomes 0.75. Returns false and changes nothing
        /// when the name array is null or empty, or when no name matches.
        /// </summary>
        public bool AddScaleFactorToNodalForce(string ndName, double sf)
        {
            if
                (ndlFFcrStr == null || ndlFFcrStr.Length == 0)
                return false;

            for
                (int i = 0; i < ndlFFcrStr.Length; i++)
            {
                // ndName must not be null, because Equals is called on it.
                if (ndName.Equals(ndlFFcrStr[i]))
                {
                    ndlFFcr[i] += sf;
                    ndlFFcrCh[i] = (char)(0x1);
                    return true;
                }
            }
            return false;
        }
    }
}
