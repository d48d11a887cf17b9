/*
 * Holds the bolt layout and area inputs of one member end connection and turns them into
 * net-section and block-shear capacities. UpdateAnAvAt chooses ComputeResultsManual, which uses
 * the stored An2Ag, Av and At, or ComputeResultsAuto, which derives them from the bolt geometry.
 * In the auto path the side is resolved first, then ComputeTh gives the hole count to deduct.
 * ComuteAnPt and ComuteAvAtPr then test each failure path of the current ConfiguerationType and
 * keep the lowest force, logging every path with a colour label in parallel lists. The
 * string-keyed SortedList that results is copied back into An2Ag, Av and At by
 * UpdateAnAvAt(SortedList). Hole sizes and bolt diameters are derived in feet, and the copy,
 * default and equality helpers all walk the same field set.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Mutable set of connection inputs with public fields; each compute method reads the fields as
    /// they stand at the moment of the call.
    /// </summary>
    public class GenericMemberASCE10Connect
    {
        /// <summary>
        /// ConnectionSide value meaning both legs are bolted; equals the index of "Both Faces" in
        /// ConnectionSideNames. It makes ComuteAvAtPr halve the bolt count and double its result,
        /// and ComuteAnPt deduct holes in both legs.
        /// </summary>
        public const int BOTH_LEGS = 3;
        /// <summary>
        /// Index of "Continuing" in ConnectionSideNames; ComputeResultsAuto returns null for it and
        /// ConfigurationTypelabel prints "Continuing" instead of a layout name.
        /// </summary>
        public const int CONTINUING = 4;

        /// <summary>
        /// Indexed by BoltType; GetBoltShearStrengthInKipForThroughThreadss has table values only
        /// for indices 0 and 1.
        /// </summary>
        public static string[] BoltTypeNames = new string[] { "ASTM A394 Type 0", "ASTM A394 Type 1" };
        /// <summary>
        /// Indexed by ConfiguerationType 0 to 7 when the resolved side is BOTH_LEGS;
        /// ConfigurationTypelabel throws IndexOutOfRangeException for an index outside that range.
        /// </summary>
        public static string[] TwoLegConfigurationNames = new string[] { "ONE ROW BOTH FACES", "ONE ROW BOTH FACES DIAGONAL", "TWO ROWS BOTH FACES", "TWO ROWS BOTH FACES ZIG ZAG", "THREE ROWS BOTH FACES","THREE ROWS BOTH FACES ZIG ZAG","FOUR ROWS BOTH FACES ZIG ZAG","FIVE ROWS BOTH FACES ZIG ZAG" };
        /// <summary>
        /// Indexed by ConfiguerationType 0 to 7 for every side except BOTH_LEGS and CONTINUING;
        /// same eight positions as the two-leg names.
        /// </summary>
        public static string[] OneLegConfigurationNames = new string[] { "ONE ROW", "ONE ROW DIAGONAL", "TWO ROWS", "TWO ROWS ZIG ZAG", "THREE ROWS", "THREE ROWS ZIG ZAG","FOUR ROWS ZIG ZAG","FIVE ROWS ZIG ZAG" };
        /// <summary>
        /// Entry 0 stands for the member-type default from GetConnectionSideDefault;
        /// GetConnectionSide(string) starts its search at 1, and GetConnectionSideComBo rewrites
        /// this entry for display.
        /// </summary>
        public static string[] ConnectionSideNames = new string[] { "Default", "Short Face", "Long Face", "Both Faces", "Continuing" };

        /// <summary>
        /// Zero defers to GetConnectionSideDefault; GetConnectionSide(int) returns any positive
        /// value unchanged.
        /// </summary>
        public int ConnectionSide = 0; //: For AngleOneLeg (Equal or Unequal) ==> 1 =  Short Legs; 2 = Long Legs  or for similarly connected 
        /// <summary>
        /// EqualUnderDisplay ignores the bolt layout when this is 1, GetBearingStressesS4d4 returns
        /// data only when it is 1, and GetNoOfBolts returns -1 when it is 0.
        /// </summary>
        public int AutoComputeCode = 0; //-1 N/A; 0 Yes; 1 No

        /// <summary>
        /// Default An/Ag shared by the field initializer, SetToDefaults and IsAllDefault, so a new
        /// object counts as all-default.
        /// </summary>
        public const double An2AgDEF = 1d;
        /// <summary>
        /// Net-to-gross area ratio; overwritten from the "An2Ag" result by UpdateAnAvAt(SortedList)
        /// and multiplied by the section area in ComputeResultsManual.
        /// </summary>
        public double An2Ag = 1;
        /// <summary>
        /// Shear area fed to GetRuptureForceE3d10d1 in manual mode; overwritten from "Av_Eq3d10d1"
        /// in auto mode.
        /// </summary>
        public double Av = 0;
        /// <summary>
        /// Tension area paired with Av in the rupture force; overwritten from "At_Eq3d10d1" in auto
        /// mode.
        /// </summary>
        public double At = 0;

        /// <summary>
        /// Selects the formula set in ComuteAnPt, ComuteAvAtPr and ComputeTh and indexes the name
        /// arrays, which have entries 0 to 7. Stagger terms appear for 1, 3, 5, 6 and 7.
        /// </summary>
        public int ConfiguerationType = 0; //0 SinglerRow ; 1 SingleRowStaggered; 2 TwoRow; 3 2RowStaggered; 4  3Row; 5 3RowStaggered, 6::4Row
        public int BoltType = 0; // Type index
        /// <summary>
        /// Index 0 to 4 into the diameter table of GetBoltNominalDiameterInFt; any other value
        /// gives a diameter of 0.
        /// </summary>
        public int BoltDiamType = 0;
        /// <summary>
        /// Stored hole diameter; when not positive, GetDhInFt derives one from the bolt diameter or
        /// from De.
        /// </summary>
        public double Dh = 0;
        /// <summary>
        /// Returned first by GetDeInFt, which the auto computation uses as the per-hole deduction;
        /// when not positive it is derived from Dh or the bolt diameter.
        /// </summary>
        public double De = 0;
        /// <summary>
        /// Row count used by ComputeTh and as the divisor in GetNoOfBoltsPerRow; ComuteAnPt and
        /// ComuteAvAtPr work from NoOfBolts instead.
        /// </summary>
        public int NoOfRows = 0;
        //------------------------
        public int NoOfBolts = 0;
        /// <summary>
        /// Only exactly 1 counts as staggered: ComputeTh returns the unreduced row count for any
        /// other value, and GetEffective1LongitudinalHoleSpacing doubles the pitch only for 1.
        /// </summary>
        public int Staggered = 0; // 1 Stagger_1 Yes; 0 No

        public double fDistanceToToEdge = 0; // f f DistanceToToEdge, Diagram uses f not 1.5*Bolt diameter
        public double eDistanceToEnd = 0; // eDistanceToEndDef; //1-1/8 >= 1.5d
        /// <summary>
        /// Gauge g in the stagger term s²/(4g); when it is not positive the term is set to 0 and
        /// ComputeTh skips the stagger reduction.
        /// </summary>
        public double g1Transvere = 0; // Spacing of all bolts in row 1 in inches
        /// <summary>
        /// Pitch s; it is squared in the stagger term and multiplied by bolt counts in every shear
        /// length.
        /// </summary>
        public double s1Longitudinal = 0; // Spacing of all bolt in column 1 in inches.
        //--------------------
        public GenericMemberASCE10Connect() { }
        /// <summary>
        /// Copies every field through SetBasic; a null argument throws NullReferenceException.
        /// </summary>
        public GenericMemberASCE10Connect(GenericMemberASCE10Connect gmc)
        {
            SetBasic(gmc);
        }

        /// <summary>
        /// Copies all 17 instance fields. A new field must be added here and in IsAllDefault and
        /// SetToDefaults, and in EqualUnderDisplay if it changes results.
        /// </summary>
        public void SetBasic(GenericMemberASCE10Connect gmc)
        {
            ConnectionSide = gmc.ConnectionSide;
            AutoComputeCode = gmc.AutoComputeCode;
            An2Ag = gmc.An2Ag;
            Av = gmc.Av;
            At = gmc.At;

            ConfiguerationType = gmc.ConfiguerationType;
            BoltType = gmc.BoltType; // Type index
            BoltDiamType = gmc.BoltDiamType;
            Dh = gmc.Dh;
            De = gmc.De;
            NoOfRows = gmc.NoOfRows;
            NoOfBolts = gmc.NoOfBolts;
            Staggered = gmc.Staggered;

            fDistanceToToEdge = gmc.fDistanceToToEdge;
            eDistanceToEnd = gmc.eDistanceToEnd;
            g1Transvere = gmc.g1Transvere;
            s1Longitudinal = gmc.s1Longitudinal;
        }

        /// <summary>
        /// True only when every field holds the value SetToDefaults assigns. Doubles are compared
        /// with exact ==, so a computed ratio of 0.9999999 counts as non-default.
        /// </summary>
        public bool IsAllDefault()
        {
            return ConnectionSide == 0 &&
            AutoComputeCode == 0 &&
            An2Ag == An2AgDEF &&
            Av == 0 &&
            At == 0 &&
            ConfiguerationType == 0 &&
            BoltType == 0 &&
            BoltDiamType == 0 &&
            Dh == 0 &&
            De == 0 &&
            NoOfRows == 0 &&
            NoOfBolts == 0 &&
            Staggered == 0 &&
            fDistanceToToEdge == 0 &&
            eDistanceToEnd == 0 &&
            g1Transvere == 0 &&
            s1Longitudinal == 0;
        }

        /// <summary>
        /// Restores the state of a freshly constructed object, after which IsAllDefault returns
        /// true.
        /// </summary>
        public void SetToDefaults()
        {
            ConnectionSide = 0;
            AutoComputeCode = 0;
            An2Ag = An2AgDEF;
            Av = 0;
            At = 0;

            ConfiguerationType = 0;
            BoltType = 0; // Type index
            BoltDiamType = 0;
            Dh = 0;
            De = 0;
            NoOfRows = 0;
            NoOfBolts = 0;
            Staggered = 0;

            fDistanceToToEdge = 0;
            eDistanceToEnd = 0;
            g1Transvere = 0;
            s1Longitudinal = 0;
        }

        /// <summary>
        /// Compares in stages. Manual entries (AutoComputeCode 1) are judged only by side, code and
        /// the three area values; the bolt layout fields count only when the layout is auto
        /// computed.
        /// </summary>
        public bool EqualUnderDisplay(GenericMemberASCE10Connect gmc)
        {
            if (ConnectionSide != gmc.ConnectionSide
                || AutoComputeCode != gmc.AutoComputeCode)
                return false;

            // Doubles go through ObjectUtil.EqualUnderDisplay instead of ==, while the integer
            // codes are compared exactly.
            if (!ObjectUtil.EqualUnderDisplay(An2Ag, gmc.An2Ag)
                || !ObjectUtil.EqualUnderDisplay(Av, gmc.Av)
                || !ObjectUtil.EqualUnderDisplay(At, gmc.At))
                return false;

            // Both objects share AutoComputeCode here, since unequal codes already returned false.
            if (AutoComputeCode == 1)  // If No (Manual)
                return true;

            if (ConfiguerationType != gmc.ConfiguerationType
                || BoltDiamType != gmc.BoltDiamType)
                return false;

            if (BoltType != gmc.BoltType
                || NoOfRows != gmc.NoOfRows
                || NoOfBolts != gmc.NoOfBolts
                || Staggered != gmc.Staggered)
                return false;

            if (!ObjectUtil.EqualUnderDisplay(Dh, gmc.Dh)
                || !ObjectUtil.EqualUnderDisplay(De, gmc.De))
                return false;

            if (!ObjectUtil.EqualUnderDisplay(fDistanceToToEdge, gmc.fDistanceToToEdge)
            || !ObjectUtil.EqualUnderDisplay(eDistanceToEnd, gmc.eDistanceToEnd))
                return false;

            if (!ObjectUtil.EqualUnderDisplay(g1Transvere, gmc.g1Transvere)
                || !ObjectUtil.EqualUnderDisplay(s1Longitudinal, gmc.s1Longitudinal))
                return false;

            return true;
        }

        /// <summary>
        /// Sets An/Ag equal to vAnAg vAnAg is not equal to 0, otherwise, sets An/Ag = 1
        /// </summary>
        /// <param name="vAn2Ag">Value to set An2Ag to or 1 if parameter is 0. </param>
        public void SetAn2Ag(double vAn2Ag)
        {
            // Only exactly zero maps to 1; a negative argument is stored unchanged, although
            // GetAn2Ag later reports it as 1.
            if (vAn2Ag == 0)
                An2Ag = 1;
            else
                An2Ag = vAn2Ag;
            return;
        }

        public double GetBoltNominalDiameterInFt()
        {
            return GetBoltNominalDiameterInFt(BoltDiamType);
        }

        /// <summary>
        /// Maps index 0 to 4 to 1/2, 5/8, 3/4, 7/8 and 1 inch divided by 12, so index 2 gives 0.75
        /// / 12 = 0.0625. Any other index gives 0, which GetDeInFt and GetDhInFt treat as unknown.
        /// </summary>
        public static double GetBoltNominalDiameterInFt(int boltDiamType)
        {
            if (boltDiamType == 0)
                return 0.5d / 12d;
            if (boltDiamType == 1)
                return 0.625d / 12d; 
            if (boltDiamType == 2)
                return 0.75d / 12d; 
            if (boltDiamType == 3)
                return 0.875d / 12d; 
            if (boltDiamType == 4)
                return 1d / 12d;

            return 0;
        }

        /// <summary>
        /// Falls back in order: stored De, then Dh plus 1/16 inch, then nominal diameter plus 1/8
        /// inch, all in feet. Example: De 0, Dh 0 and BoltDiamType 2 give 0.0625 + 0.0104 = 0.0729.
        /// With nothing known it returns De itself, which is then 0 or negative.
        /// </summary>
        public double GetDeInFt()
        {
            if (De > 0)
                return De;
            if (Dh > 0)
                return Dh + 0.0625d / 12d;

            double nd = GetBoltNominalDiameterInFt(BoltDiamType);
            if (nd > 0)
                return nd + 2 * 0.0625d / 12d;
            
            
            // there is not enough information to compute this parameter.
            return De;
        }

        /// <summary>
        /// Tries the nominal diameter plus 1/16 inch before De minus 1/16 inch; GetDeInFt instead
        /// prefers Dh over the diameter. Example: Dh 0 and BoltDiamType 1 give 0.0521 + 0.0052 =
        /// 0.0573. With nothing known it returns Dh itself.
        /// </summary>
        public double GetDhInFt()
        {
            if (Dh > 0)
                return Dh;

            double nd = GetBoltNominalDiameterInFt(BoltDiamType);
            if(nd > 0)
                return nd + 0.0625d / 12d;
            
            if (De > 0)
                return De- 0.0625d / 12d;

            // there is not enough information to compute this parameter.
            return Dh;
        }

        /// <summary>
        /// Table lookup by BoltType (0 or 1) and BoltDiamType (0 to 4). Values rise with diameter,
        /// and each type 1 entry exceeds the type 0 entry of the same diameter. Any other
        /// combination returns 0.
        /// </summary>
        public double GetBoltShearStrengthInKipForThroughThreadss()
        {
            if (BoltType == 0)
            {
                if (BoltDiamType == 0)
                    return 6.95;
                if (BoltDiamType == 1)
                    return 11.15;
                if (BoltDiamType == 2)
                    return 16.65;
                if (BoltDiamType == 3)
                    return 23.15;
                if (BoltDiamType == 4)
                    return 30.40;
            }
            else if(BoltType == 1)
            {
                if (BoltDiamType == 0)
                    return 9.35;
                if (BoltDiamType == 1)
                    return 15.05; 
                if (BoltDiamType == 2)
                    return 22.45 ;
                if (BoltDiamType == 3)
                    return 31.15; 
                if (BoltDiamType == 4)
                    return 41;
            }
            return 0;
        }

        /// <summary>
        /// In auto mode the computed An2Ag, Av and At overwrite this object's fields.
        /// ComputeResultsAuto returns null for a continuing side, and the fields are then left as
        /// they were. memCC supplies Fu2Fy and MemberType, so it must not be null.
        /// </summary>
        public void UpdateAnAvAt(double fyMem, double ftMem,SecAISC angleSec1, GenericMemberASCE10 memCC, bool autoCompute)
        {
            SortedList results =null;
            if (autoCompute)
            {
                results = ComputeResultsAuto(fyMem, ftMem, angleSec1, memCC.Fu2Fy, memCC.MemberType);
                if (results != null)
                { 
                    UpdateAnAvAt(results);
                }
            }
            else
            {
                results = ComputeResultsManual(fyMem, ftMem, angleSec1, memCC.Fu2Fy);
            }
        }

        /// <summary>
        /// Copies only the keys present, so a manual result built with a non-positive An2Ag leaves
        /// An2Ag unchanged. Each value must be a boxed double, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void UpdateAnAvAt(SortedList results)
        {
            if (results.Contains("An2Ag"))
                An2Ag = (double)results["An2Ag"];
            if (results.Contains("Av_Eq3d10d1"))
                Av = (double)results["Av_Eq3d10d1"];
            if (results.Contains("At_Eq3d10d1"))
                At = (double)results["At_Eq3d10d1"];
        }

        /// <summary>
        /// Uses the stored An2Ag, Av and At instead of the bolt geometry. With An2Ag 0.85 and
        /// section area 2.0, Pt is 1.7 * ftMem. The block-shear keys are added only when Av or At
        /// is positive.
        /// </summary>
        public SortedList ComputeResultsManual(double fyMem, double ftMem, SecAISC angleSec1, double fu2Fy)
        {
            SortedList results = new SortedList();
            if (An2Ag > 0)
            {
                double An2 = An2Ag * angleSec1.GetAxialArea();
                double pt = ftMem * An2; // Tensile yield capacity; Eq. 3.10-1;
                results.Add("An2Ag", An2Ag);
                results.Add("Pt_Eq3d10d1", pt);
            }
            if (Av > 0 || At > 0) // Block Shear Capacity Eqq. 3.10-2 and 3.10-3
            {
                // Rupture force from the entered areas, stored under P_Eq3d10d1 next to the areas
                // it was computed from.
                double pr = GetRuptureForceE3d10d1(Av, At, fu2Fy, fyMem);
                results.Add("Av_Eq3d10d1", Av);
                results.Add("At_Eq3d10d1", At);
                results.Add("P_Eq3d10d1", pr);
            }
            return results;
        }

        /// <summary>
        /// Derives net area and block shear from the bolt layout. It resolves the side, gets the
        /// deduction count Th from ComputeTh and removes Th holes from the gross area. It then lets
        /// ComuteAnPt and ComuteAvAtPr pick the governing paths. Returns null for CONTINUING;
        /// otherwise every key is added once, so SortedList.Add never meets a duplicate.
        /// </summary>
        public SortedList ComputeResultsAuto(double fyMem, double ftMem, SecAISC angleSec1, double fu2Fy, int memberType)
        {
            int connectSide = GetConnectionSide(memberType);
            // Nothing is computed for a continuing member; UpdateAnAvAt then leaves the fields
            // alone.
            if (connectSide == 4)
                return null;

            SortedList results = new SortedList();

            double nrows = NoOfRows;
            double tf = 0;
            if (angleSec1 != null)
                tf = angleSec1.Tf;

            // X is the effective number of hole widths to deduct and Y the stagger ratio; an
            // unstaggered layout gives (NoOfRows, 0).
            Double2D ThSgd = ComputeTh(memberType);
            results.Add("Th", ThSgd.X);
            results.Add("Sgd", ThSgd.Y);
            
            // The per-hole width comes from GetDeInFt, not GetDhInFt. Example: area 2.0, tf 0.25,
            // Th 2 and dh 0.07 give an = 2.0 - 0.035 = 1.965.
            double dh = GetDeInFt();
            double ag = angleSec1.GetAxialArea();
            double an = angleSec1.GetAxialArea() - tf * ThSgd.X * dh;
            // For side 1 on a section whose D and Bf differ, |D - Bf| * Tf is removed as well; D
            // 4, Bf 3 and Tf 0.25 take off another 0.25.
            if (connectSide == 1 && angleSec1.D != angleSec1.Bf)
            {
                an = an - System.Math.Abs(angleSec1.D - angleSec1.Bf) * angleSec1.Tf;
            }
            double an2ag = an /ag;
            // Th-based tensile capacity; it is compared below with the lowest path force from
            // ComuteAnPt.
            double pt = ftMem * an; // Tensile yield capacity; Eq. 3.10-1;

            // Values kept when the side is not 1, 2 or 3: a new Double3D for block shear, and the
            // Th-based an and pt.
            Double3D  avAtPr = new Double3D();
            Double2D anPt = new Double2D(an, pt);

            // Parallel lists: entry i of a names list labels entry i of the matching data list,
            // with one pair per path evaluated.
            ArrayList  avAtPrTestNames = new ArrayList();
            ArrayList avAtPrTestDataList = new ArrayList();

            ArrayList anPtNames = new ArrayList();
            ArrayList anPtDataList = new ArrayList();

            if (connectSide == 1 || connectSide == 2 || connectSide == 3)
            {
                double bhr = GetDeInFt();
                // Both helpers append every path they evaluate to their list pair and return the
                // path with the smallest force; bhr is the same GetDeInFt width used above.
                avAtPr = ComuteAvAtPr(connectSide, tf, bhr, fu2Fy, fyMem, avAtPrTestNames, avAtPrTestDataList);
                anPt = ComuteAnPt(connectSide, tf, bhr, ag, fyMem, anPtNames, anPtDataList);
            }
            results.Add("Av_Eq3d10d1", avAtPr.X);
            results.Add("At_Eq3d10d1", avAtPr.Y);
            results.Add("P_Eq3d10d1", avAtPr.Z);
            results.Add("AvAtPrNames", avAtPrTestNames);
            results.Add("AvAtPrDataList", avAtPrTestDataList);
            
            // Add "An2Ag" and Pt_Eq3d10d1 to results
            if (pt <= anPt.Y)
            {
                // The Th-based pt governs when it does not exceed the lowest ComuteAnPt force.
                // Otherwise that path's area divided by ag becomes An2Ag. pt uses ftMem, while the
                // path forces use fyMem.
                results.Add("An2Ag", an2ag);
                results.Add("Pt_Eq3d10d1", pt);

            }else
            {
                results.Add("An2Ag", anPt.X / ag);
                results.Add("Pt_Eq3d10d1", anPt.Y);
            }
            results.Add("AnPtNames", anPtNames);
            results.Add("AnPtDataList", anPtDataList);

            // Bolt checks use fu = fu2Fy * fyMem and an axial force of 0.0. Because
            // GetBearingStressesS4d4 returns null for a non-positive force, S4.4 holds null.
            double fub = fu2Fy * fyMem;
            double axialForce = 0.0;
            Double2D pft = GetBearingStressesS4d4(fub, tf, axialForce);
            results.Add("S4.4", pft);

            // S4.5.1 is added only for member types 1 to 3: types 1 and 2 use the force-based
            // limits, type 3 the redundant limits, and other types get no S4.5.1 key.
            if(memberType == 1 || memberType == 2)
            {
                Double2D bclset = GetS4d5d1ForStressedMember(axialForce, fub, tf);
                results.Add("S4.5.1", bclset);
            } else if (memberType == 3)
            {
                Double2D bcerSet = GetS4d5d1ForRedundantMember(tf);
                results.Add("S4.5.1", bcerSet);
            }

            // S4.5.2 is 0 when GetNoOfBoltsPerRow gives one bolt or fewer.
            double smin = GetS4d5d2smin(axialForce, fub, tf);
            results.Add("S4.5.2", smin);

            return results;
        }
        /// <summary>
        /// Appends one labelled (An, Pt) pair, so the names and data lists stay the same length.
        /// </summary>
        private void AddAnDataToList(String colorName, double an, double pt, ArrayList anPtNames, ArrayList anPtDataList)
        {
            anPtNames.Add(colorName);
            anPtDataList.Add(new Double2D(an,pt));
        }

        /// <summary>
        /// Doubles the pitch only when Staggered is 1, so s1Longitudinal 1.5 gives 3.0.
        /// </summary>
        public double GetEffective1LongitudinalHoleSpacing()
        {
            if (Staggered == 1) // Staggered == Yes
                return 2 * s1Longitudinal;
            return  s1Longitudinal;
        }


        /// <summary>
        /// Net-section paths for the current ConfiguerationType. Each branch first sets the
        /// straight path across the section unconditionally, then replaces it with any zigzag path
        /// of lower Pt. Every path is logged through AddAnDataToList, including those that do not
        /// govern.
        /// </summary>
        private Double2D ComuteAnPt(int connectSide, double tf, double dh, double ag, double fyMem, 
            ArrayList anPtNames, ArrayList anPtDataList)
        {
            // Gross-area starting value; each configuration branch below overwrites it with its
            // straight path.
            Double2D anpt = new Double2D(ag, fyMem * ag);
            // One-leg paths use 90% of fyMem, both-leg paths the full fyMem.
            double fymEccentric = 0.9 * fyMem;
            
            double fDTE = fDistanceToToEdge;
            double eDTE = eDistanceToEnd;
            double g1T = g1Transvere;
            int nb = NoOfBolts;
            double s1L = s1Longitudinal;
            
            // Stagger term s²/(4g) added once per diagonal segment of a path; s 2 and g 1.5 give 4
            // / 4 / 1.5 = 0.667. With g not positive it stays 0, so zigzag paths then only add
            // hole deductions.
            double dStaggeredAdjustment = 0;
            if (g1T > 0)
                dStaggeredAdjustment = (s1L * s1L) / 4 / g1T;

            if (connectSide == GenericMemberASCE10Connect.BOTH_LEGS)
            {
                // Bolts per leg by integer division, so 7 bolts give 3.
                int nRows = nb/2;

                // Both-leg branch: holes are deducted in both legs, so the straight paths of one,
                // two and three rows count 2, 4 and 6 holes.
                if (ConfiguerationType == 0)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                }else if (ConfiguerationType == 1)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    // With nb 6 and nRows 3 this is ag + (2 * adj - 4 * dh) * tf: two stagger
                    // terms against four holes.
                    double An1 = ag + (((nRows - 1) * dStaggeredAdjustment) - (nRows + 1) * dh) * tf;
                    double Pt1 = fyMem * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);


                    // Keeps the lower force; on a tie the earlier path stays.
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);

                    // Path through all nb holes with nb - 2 stagger terms; nb 6 gives ag + (4 *
                    // adj - 6 * dh) * tf.
                    double An2 = ag + (((nb - 2) * dStaggeredAdjustment) - (nb) * dh) * tf;
                    double Pt2 = fyMem * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);

                } else if (ConfiguerationType == 2)
                {
                    anpt.X = ag - 4 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                } else if (ConfiguerationType == 3)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    // Zigzag paths trade stagger terms for extra holes: one term against three
                    // holes, then two against four. Each is compared with the current minimum, so
                    // the result is the lowest of all paths.
                    double An1 = ag + ((dStaggeredAdjustment - 3 * dh) * tf); 
                    double Pt1 = fyMem * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (2 * dStaggeredAdjustment - 4 * dh) * tf;
                    double Pt2 = fyMem * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);

                } else if (ConfiguerationType == 4)
                {
                    anpt.X = ag - 6 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                } else if (ConfiguerationType == 5)
                {
                    // Three staggered rows on both legs: straight path across four holes, then
                    // zigzag paths with 4, 1 and 3 stagger terms.
                    anpt.X = ag - 4 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Dark Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (4 * dStaggeredAdjustment - 6 * dh) * tf;
                    double Pt1 = fyMem * An1;
                    AddAnDataToList("Pink", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (dStaggeredAdjustment - 2 * dh) * tf;
                    double Pt2 = fyMem * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);
                    double An3 = ag + (3 * dStaggeredAdjustment - 5 * dh) * tf;
                    double Pt3 = fyMem * An3;
                    AddAnDataToList("Light Red", An3, Pt3, anPtNames, anPtDataList);
                    if (anpt.Y > Pt3)
                        anpt.Set(An3, Pt3);

                } else if (ConfiguerationType == 6)
                {
                    // Four-row both-leg layout: straight path across four holes, then four zigzag
                    // paths with 2, 1, 6 and 4 stagger terms.
                    anpt.X = ag - 4 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Dark Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (2 * dStaggeredAdjustment - 6 * dh) * tf;
                    double Pt1 = fyMem * An1;
                    AddAnDataToList("Yellow", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (dStaggeredAdjustment - 4 * dh) * tf;
                    double Pt2 = fyMem * An2;
                    AddAnDataToList("Dark Blue", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);
                    double An3 = ag + (6 * dStaggeredAdjustment - 8 * dh) * tf;
                    double Pt3 = fyMem * An3;
                    AddAnDataToList("Light Blue", An3, Pt3, anPtNames, anPtDataList);
                    if (anpt.Y > Pt3)
                        anpt.Set(An3, Pt3);
                    double An4 = ag + (4 * dStaggeredAdjustment - 7 * dh) * tf;
                    double Pt4 = fyMem * An4;
                    AddAnDataToList("Orange", An4, Pt4, anPtNames, anPtDataList);
                    if (anpt.Y > Pt4)
                        anpt.Set(An4, Pt4);

                }else if (ConfiguerationType == 7)
                {
                    // Five-row both-leg layout: straight path across six holes, then six zigzag
                    // paths; the lowest Pt of the seven is kept.
                    anpt.X = ag - 6 * dh * tf;
                    anpt.Y = fyMem * anpt.X;
                    AddAnDataToList("Dark Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (2 * dStaggeredAdjustment - 7 * dh) * tf;
                    double Pt1 = fyMem * An1;
                    AddAnDataToList("Dark Blue", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (4 * dStaggeredAdjustment - 8 * dh) * tf;
                    double Pt2 = fyMem * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);
                    double An3 = ag + (dStaggeredAdjustment - 5 * dh) * tf;
                    double Pt3 = fyMem * An3;
                    AddAnDataToList("Green", An3, Pt3, anPtNames, anPtDataList);
                    if (anpt.Y > Pt3)
                        anpt.Set(An3, Pt3);
                    double An4 = ag + (8 * dStaggeredAdjustment - 10 * dh) * tf;
                    double Pt4 = fyMem * An4;
                    AddAnDataToList("Purple", An4, Pt4, anPtNames, anPtDataList);
                    if (anpt.Y > Pt4)
                        anpt.Set(An4, Pt4);
                    double An5 = ag + (7 * dStaggeredAdjustment - 9 * dh) * tf;
                    double Pt5 = fyMem * An5;
                    AddAnDataToList("Light Blue", An5, Pt5, anPtNames, anPtDataList);
                    if (anpt.Y > Pt5)
                        anpt.Set(An5, Pt5);
                    double An6 = ag + (5 * dStaggeredAdjustment - 8 * dh) * tf;
                    double Pt6 = fyMem * An6;
                    AddAnDataToList("Pink", An6, Pt6, anPtNames, anPtDataList);
                    if (anpt.Y > Pt6)
                        anpt.Set(An6, Pt6);
                }
            }else
            {
                // One-leg branch: the same path structure with about half the hole counts, and
                // forces at 0.9 * fyMem.
                if (ConfiguerationType == 0)
                {
                    anpt.X = ag - dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                }else if (ConfiguerationType == 1)
                {
                    anpt.X = ag - dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    // Diagonal through all nb holes of the row with nb - 1 stagger terms; nb 4
                    // gives ag + (3 * adj - 4 * dh) * tf.
                    double An1 = ag + ((nb - 1.0) * dStaggeredAdjustment - nb * dh) * tf;
                    double Pt1 = fymEccentric * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);
                    
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                } else  if (ConfiguerationType == 2)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                } else  if (ConfiguerationType == 3)
                {
                    anpt.X = ag - dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (dStaggeredAdjustment - 2 * dh) * tf;
                    double Pt1 = fymEccentric * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                } else if (ConfiguerationType == 4)
                {
                    anpt.X = ag - 3 * dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                }else if (ConfiguerationType == 5)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (2 * dStaggeredAdjustment - 3 * dh) * tf;
                    double Pt1 = fymEccentric * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (dStaggeredAdjustment - 2 * dh) * tf;
                    double Pt2 = fymEccentric * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);

                } else if (ConfiguerationType == 6)
                {
                    anpt.X = ag - 2 * dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Dark Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (dStaggeredAdjustment - 3 * dh) * tf;
                    double Pt1 = fymEccentric * An1;
                    AddAnDataToList("Orange", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    double An2 = ag + (3 * dStaggeredAdjustment - 4 * dh) * tf;
                    double Pt2 = fymEccentric * An2;
                    AddAnDataToList("Light Red", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);

                }else if (ConfiguerationType == 7)
                {
                    anpt.X = ag - 3 * dh * tf;
                    anpt.Y = fymEccentric * anpt.X;
                    AddAnDataToList("Dark Red", anpt.X, anpt.Y, anPtNames, anPtDataList);
                    double An1 = ag + (2 * dStaggeredAdjustment - 4 * dh) * tf;
                    double Pt1 = fymEccentric * An1;
                    AddAnDataToList("Blue", An1, Pt1, anPtNames, anPtDataList);
                    if (anpt.Y > Pt1)
                        anpt.Set(An1, Pt1);
                    
                    double An2 = ag + (4 * dStaggeredAdjustment - 5 * dh) * tf;
                    double Pt2 = fymEccentric * An2;
                    AddAnDataToList("Orange", An2, Pt2, anPtNames, anPtDataList);
                    if (anpt.Y > Pt2)
                        anpt.Set(An2, Pt2);
                    
                    double An3 = ag + (dStaggeredAdjustment - 3 * dh) * tf;
                    double Pt3 = fymEccentric * An3;
                    AddAnDataToList("Green", An3, Pt3, anPtNames, anPtDataList);
                    if (anpt.Y > Pt3)
                        anpt.Set(An3, Pt3);
                }
            }
            return anpt;
        }

        /// <summary>
        /// Appends one labelled (Av, At, Pr) triple; the names and data lists grow together.
        /// </summary>
        private void AddAvAtPrDataToList(String colorName, double av, double at, double pr, ArrayList avAtNames, ArrayList avAtDataList)
        {
            avAtNames.Add(colorName);
            avAtDataList.Add(new Double3D(av, at, pr));
            
        }

        /// <summary>
        /// Block-shear paths for the current ConfiguerationType; returns the (Av, At, Pr) triple
        /// with the lowest Pr and logs every path evaluated. For BOTH_LEGS the calculation runs on
        /// one leg with half the bolts, and the result is doubled at the end.
        /// </summary>
        private Double3D ComuteAvAtPr(int connectSide, double tf, double dh, double fu2Fy, double fyMem, 
            ArrayList avAtPrNames, ArrayList avAtPrDataList)
        {
            Double3D avAtPr = new Double3D();

            double fDTE = fDistanceToToEdge;
            double eDTE = eDistanceToEnd;
            double g1T = g1Transvere;
            int nb = NoOfBolts;
            // Integer division, so 7 bolts on both legs are treated as 3 per leg.
            if (connectSide == 3)
                nb = NoOfBolts / 2;
            double s1L = s1Longitudinal;
            double dStaggeredAdjustment = 0;
            if (g1T > 0)
                dStaggeredAdjustment = (s1L * s1L) / 4 / g1T;


            if (ConfiguerationType == 0)
            {
                // Single line: the shear length is e plus nb - 1 pitches, less nb - 0.5 holes,
                // with no tension area. Example: e 1.5, s 3, nb 3, dh 0.75 and tf 0.25 give (1.5 +
                // 6 - 1.875) * 0.25 = 1.406.
                avAtPr.X = (eDTE + (nb - 1) * s1L - (nb - 0.5) * dh) * tf;
                avAtPr.Y = 0;
                avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                
            } else if (ConfiguerationType == 1)
            {
                // The staggered formula needs at least two bolts and a positive gauge; otherwise
                // the single-line formula is used.
                if (nb > 1 && g1T > 0)
                {
                    // Shear on two edges (2e) with one hole deducted; the tension crosses nb - 1
                    // diagonal segments, each g + adj - dh.
                    avAtPr.X = (2 * eDTE + (nb - 1) * s1L - dh) * tf;
                    avAtPr.Y = ((nb - 1) * (g1T + dStaggeredAdjustment - dh)) * tf;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Red", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                }
                else
                {
                    avAtPr.X = (eDTE + (nb - 1) * s1L - (nb - 0.5) * dh) * tf;
                    avAtPr.Y = 0;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                }
            } else if (ConfiguerationType == 2)
            {
                // Yellow: shear along one line of nb / 2 bolts, and tension from f across one
                // gauge less 1.5 holes. nb 6 gives e + 2s - 2.5 dh.
                avAtPr.X = (eDTE + (nb / 2.0 - 1.0) * s1L - (nb / 2.0 - 0.5) * dh) * tf;
                avAtPr.Y = ((fDTE + g1T - 1.5 * dh) * tf);
                avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);

                // Light Blue: shear along both lines, and tension across one gauge less one hole;
                // the smaller Pr of the two paths is kept.
                double avn = (2 * eDTE + (nb - 2) * s1L - (nb - 1) * dh) * tf;
                double atn = (g1T - dh) * tf;
                double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                AddAvAtPrDataToList("Light Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                
                if (prn < avAtPr.Z) 
                    avAtPr.Set(avn, atn, prn); 
 
            } else if (ConfiguerationType == 3)
            {
                // Math.Round defaults to banker's rounding: nb 5 gives nr1 = round(1.5) = 2 and
                // nr2 = round(2.5) = 2, and nb 7 gives 2 and 4.
                double nr1 = System.Math.Round((double)nb / 2.0 - 1.0);
                double nr2 = System.Math.Round((double)nb / 2.0);
                avAtPr.X = (eDTE + (nr1) * (2 * s1L) - (nr2 - 0.5) * dh) * tf;
                // When g1Transvere is not positive, At keeps its value from new Double3D() and the
                // second path is skipped.
                if (g1T > 0)
                {
                    avAtPr.Y = (fDTE + g1T + dStaggeredAdjustment - 1.5 * dh) * tf;
                }
                avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                if (g1T > 0)
                {
                    
                    // Two-edge shear with 2 * nb - 3 pitches; the tension crosses one gauge plus
                    // one stagger term, less one hole.
                    double avn = (2 * eDTE + (2 * nb - 3) * s1L - (nb - 1) * dh) * tf;
                    double atn = (g1T + dStaggeredAdjustment - dh) * tf;
                    double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                    
                    if (prn < avAtPr.Z)
                        avAtPr.Set(avn, atn, prn);
                }
            } else if (ConfiguerationType == 4)
            {
                // Three lines of nb / 3 bolts each; the 3.0 forces floating division, so nb 7
                // gives 2.333. Tension runs from f across two gauges less 2.5 holes.
                avAtPr.X = (eDTE + (nb / 3.0 - 1) * s1L - (nb / 3.0 - 0.5) * dh) * tf;
                avAtPr.Y = ((fDTE + 2.0 * g1T - 2.5 * dh) * tf);
                avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                
                // Shear along two lines holding 2 * nb / 3 bolts; tension across two gauges less
                // two holes.
                double avn = (2 * eDTE + (2 * nb / 3.0 - 2) * s1L - (2 * nb / 3.0 - 1) * dh) * tf;
                double atn = (2 * (g1T - dh)) * tf;
                double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                AddAvAtPrDataToList("Light Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                if (prn < avAtPr.Z)
                    avAtPr.Set(avn, atn, prn);

            } else if (ConfiguerationType == 5) // 3RowStaggered
            {
                int rem = 0;
                // The remainder of nb / 3 picks the formula set; the quotient returned by DivRem
                // is discarded.
                System.Math.DivRem(nb, 3, out rem);
                if (rem == 0)  // nb is divisible by 3
                {
                    // Example nb 6: Av = (2e + 4s - 3 dh) * tf and At = 2 * (g + adj - dh) * tf.
                    avAtPr.X = (2.0 * eDTE + (4.0 * nb / 3.0 - 4) * s1L - (2.0 * nb / 3.0 - 1) * dh) * tf;
                    avAtPr.Y = (2.0 * (g1T + dStaggeredAdjustment - dh)) * tf;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                    
                    double avn = (eDTE + (2.0 * nb / 3.0 - 2) * s1L - (nb / 3.0 - 0.5) * dh) * tf;
                    double atn = (fDTE + 2 * (g1T + dStaggeredAdjustment) - 2.5 * dh) * tf;
                    double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                    if (prn < avAtPr.Z)
                        avAtPr.Set(avn, atn, prn);

                    // Reuses the single-edge shear area with a tension path that carries only one
                    // stagger term.
                    double avn2 = avn;
                    double atn2 = (fDTE + 2 * g1T + dStaggeredAdjustment - 1.5 * dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Green", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2); 
               } else  // nb is not divisible by 3, nb is 3k + 1 or 3k + 2
                {
                    // Fractional terms cover the bolts left over; nb 7 gives (28/3 - 2.667) s =
                    // 6.667 s and (14/3 - 0.333) dh = 4.333 dh.
                    avAtPr.X = (2.0 * eDTE + (4.0 * nb / 3.0 - 2.0 - 2.0 / 3.0) * s1L - (2 * nb / 3.0 - 1.0 / 3.0) * dh) * tf;
                    double avAdj = avAtPr.X;
                    avAtPr.Y = (2.0 * (g1T + dStaggeredAdjustment - dh)) * tf;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                    
                    double avn = (eDTE + (2.0 * nb / 3.0 - 1 - 1.0 / 3.0) * s1L - (nb / 3.0 - 0.1667) * dh) * tf;
                    double atn = (fDTE + 2.0 * (g1T + dStaggeredAdjustment) - 2.5 * dh) * tf;
                    double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                    if (prn < avAtPr.Z)
                        avAtPr.Set(avn, atn, prn);

                    double avn2 = avAdj;
                    // Orange keeps the two-edge shear area, but its tension crosses two gauges
                    // less one hole, with no stagger or edge term.
                    double atn2 = (2 * g1T - dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Orange", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2);

                    double avn3 = avn;
                    double atn3 = (fDTE + 2 * g1T - 1.5 * dh) * tf;
                    double prn3 = GetRuptureForceE3d10d1(avn3, atn3, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Purple", avn3, atn3, prn3, avAtPrNames, avAtPrDataList);
                    if (prn3 < avAtPr.Z)
                        avAtPr.Set(avn3, atn3, prn3);
                }

            } else if (ConfiguerationType == 6) // 4Row
            {
                // Two-edge shear shared by the first two paths; they differ only in tension, 3g +
                // adj - 2 dh against 3 * (g + adj - dh).
                avAtPr.X = (2.0 * eDTE + (nb - 3) * s1L - (nb / 2.0 - 1) * dh) * tf;
                avAtPr.Y = (3.0 * g1T + dStaggeredAdjustment - 2 * dh) * tf;
                avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);

                double avn = avAtPr.X;
                double atn = 3 * (g1T + dStaggeredAdjustment - dh) * tf;
                double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                AddAvAtPrDataToList("Dark Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                if (prn < avAtPr.Z)
                    avAtPr.Set(avn, atn, prn);

                int leftOver = 0;
                // nb divisible by 4 gives two more single-edge paths; otherwise a third one with
                // no stagger term (Green) is tried as well.
                System.Math.DivRem(nb, 4, out leftOver);
                if (leftOver == 0)
                {
                    // Example nb 8: (e + 2s - 1.5 dh) * tf.
                    double avn2 = (eDTE + (nb / 2.0 - 2) * s1L - (nb / 4.0 - 0.5) * dh) * tf; 
                    double atn2 = (fDTE + 3.0 * (g1T + dStaggeredAdjustment) - 3.5 * dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2);
                    double avn3 = avn2;
                    double atn3 = (fDTE + 3.0 * g1T + dStaggeredAdjustment - 2.5 * dh) * tf;
                    double prn3 = GetRuptureForceE3d10d1(avn3, atn3, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Purple", avn3, atn3, prn3, avAtPrNames, avAtPrDataList);
                    if (prn3 < avAtPr.Z)
                        avAtPr.Set(avn3, atn3, prn3);
                }
                else  // nb is not divisible by 4
                {
                    double avn2 = (eDTE + (nb / 2.0 - 1) * s1L - (nb / 4.0) * dh) * tf;
                    double atn2 = (fDTE + 3.0 * (g1T + dStaggeredAdjustment) - 3.5 * dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2);
                    double avn3 = avn2;
                    double atn3 = (fDTE + 3.0 * g1T + dStaggeredAdjustment - 2.5 * dh) * tf;
                    double prn3 = GetRuptureForceE3d10d1(avn3, atn3, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Purple", avn3, atn3, prn3, avAtPrNames, avAtPrDataList);
                    if (prn3 < avAtPr.Z)
                        avAtPr.Set(avn3, atn3, prn3);
                    double avn4 = avn2;
                    double atn4 = (fDTE + 3.0 * g1T - 1.5 * dh) * tf;
                    double prn4 = GetRuptureForceE3d10d1(avn4, atn4, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Green", avn4, atn4, prn4, avAtPrNames, avAtPrDataList);
                    if (prn4 < avAtPr.Z)
                        avAtPr.Set(avn4, atn4, prn4);

                }
            }  else if (ConfiguerationType == 7)
            {
                // The remainder of nb / 5 selects the formula set; remainders 0 and 3 each have
                // their own paths.
                int rem2 = 0;
                System.Math.DivRem(nb, 5, out rem2);

                if (rem2 == 0)
                {
                    // Example nb 10: (2e + 4s - 3 dh) * tf, shared by Yellow and Dark Blue.
                    avAtPr.X = (2 * eDTE + (4 * nb / 5.0 - 4) * s1L - (2 * nb / 5.0 - 1) * dh) * tf;
                    double avAdj = avAtPr.X;
                    avAtPr.Y = (4 * g1T + 2 * dStaggeredAdjustment - 3 * dh) * tf;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                    
                    double avn = avAdj;
                    double atn = (4 * (g1T + dStaggeredAdjustment) - 4 * dh) * tf;
                    double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Dark Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                    if (prn < avAtPr.Z)
                        avAtPr.Set(avn, atn, prn);

                    // Single-edge shear for the remaining paths; they differ only in how many
                    // stagger terms and holes the tension crosses.
                    double avn2 = (eDTE + (2 * nb / 5.0 - 2) * s1L - (nb / 5.0 - 0.5) * dh) * tf;
                    double atn2 = (fDTE + 4 * (g1T + dStaggeredAdjustment) - 4.5 * dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Green", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2);
                    double avn3 = avn2;
                    double atn3 = (fDTE + 4 * g1T + 3 * dStaggeredAdjustment - 3.5 * dh) * tf;
                    double prn3 = GetRuptureForceE3d10d1(avn3, atn3, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Light Blue", avn3, atn3, prn3, avAtPrNames, avAtPrDataList);
                    if (prn3 < avAtPr.Z)
                        avAtPr.Set(avn3, atn3, prn3);
                    double avn4 = avn3;
                    double atn4 = (fDTE + 4 * g1T + dStaggeredAdjustment - 2.5 * dh) * tf;
                    double prn4 = GetRuptureForceE3d10d1(avn4, atn4, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Orange", avn4, atn4, prn4, avAtPrNames, avAtPrDataList);
                    if (prn4 < avAtPr.Z)
                        avAtPr.Set(avn4, atn4, prn4);
                    double avn5 = avn4;
                    double atn5 = (fDTE + 4 * g1T + 2 * dStaggeredAdjustment - 3.5 * dh) * tf;
                    double prn5 = GetRuptureForceE3d10d1(avn5, atn5, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Purple", avn5, atn5, prn5, avAtPrNames, avAtPrDataList);
                    if (prn5 < avAtPr.Z)
                        avAtPr.Set(avn5, atn5, prn5); 
                }else if (rem2 == 3)
                {
                    
                    // Example nb 8: 32/5 - 2.4 = 4 pitches and 16/5 - 0.2 = 3 holes.
                    avAtPr.X = (2 * eDTE + (4 * nb / 5.0 - 2.0 - 0.4) * s1L - (2 * nb / 5.0 - 0.2) * dh) * tf;
                    double avAdj = avAtPr.X;
                    avAtPr.Y = (4 * g1T - 2 * dh) * tf;
                    avAtPr.Z = GetRuptureForceE3d10d1(avAtPr.X, avAtPr.Y, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Yellow", avAtPr.X, avAtPr.Y, avAtPr.Z, avAtPrNames, avAtPrDataList);
                    
                    double avn = avAdj;
                    double atn = (4 * (g1T + dStaggeredAdjustment) - 4 * dh) * tf;
                    double prn = GetRuptureForceE3d10d1(avn, atn, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Dark Blue", avn, atn, prn, avAtPrNames, avAtPrDataList);
                    if (prn < avAtPr.Z)
                        avAtPr.Set(avn, atn, prn);

                    // Example nb 8: 3.2 - 1.2 = 2 pitches and 1.6 - 0.1 = 1.5 holes.
                    double avn2 = (eDTE + (2.0 * nb / 5 - 1.2) * s1L - (nb / 5.0 - 0.1) * dh) * tf;
                    double atn2 = (fDTE + 4 * (g1T + dStaggeredAdjustment) - 4.5 * dh) * tf;
                    double prn2 = GetRuptureForceE3d10d1(avn2, atn2, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Green", avn2, atn2, prn2, avAtPrNames, avAtPrDataList);
                    if (prn2 < avAtPr.Z)
                        avAtPr.Set(avn2, atn2, prn2);
                    double avn3 = avn2;
                    double atn3 = (fDTE + 4 * g1T - 2.5 * dh) * tf;
                    double prn3 = GetRuptureForceE3d10d1(avn3, atn3, fu2Fy, fyMem);
                    AddAvAtPrDataToList("Orange", avn3, atn3, prn3, avAtPrNames, avAtPrDataList);
                    if (prn3 < avAtPr.Z)
                        avAtPr.Set(avn3, atn3, prn3);
                }
            }

            // The per-leg result is multiplied by 2.0 to undo the halved nb; the logged path
            // entries stay per leg.
            if (connectSide == 3)
                return avAtPr * 2.0;
            else
                return avAtPr;
        }

        /// <summary>
        /// Pr = (0.6 * Av * fu2Fy + At) * fyMem, so the shear area is weighted by 0.6 * fu2Fy and
        /// the tension area by 1. Example: Av 1.5, At 0.5, fu2Fy 1.2 and fyMem 50 give (1.08 + 0.5)
        /// * 50 = 79.
        /// </summary>
        public static double GetRuptureForceE3d10d1(double Av1, double At1, double fu2Fy, double fyMem)
        {
            return (0.6 * Av1 * fu2Fy + At1) * fyMem;
        }

        /// <summary>
        /// Returns (Th, Sgd): the effective number of hole widths deducted across the section, and
        /// s²/(4 g d) with d from GetDeInFt. An unstaggered layout, or a non-positive pitch or
        /// gauge, returns (NoOfRows, 0).
        /// </summary>
        private Double2D ComputeTh(int memberType)
        {
            int nRows = this.NoOfRows;
            Double2D thSgd = new Double2D(nRows, 0);

            if (Staggered == 0)
                return thSgd;

            double st = s1Longitudinal; 
            double f = g1Transvere;
            if (st <= 0 || f <= 0)
                return thSgd;
            int nb = this.NoOfBolts;
            int nr = nRows;
            // For both legs the rule runs on one leg's rows, and the count is doubled at the end.
            bool conSame = GetConnectionSide(memberType) == GenericMemberASCE10Connect.BOTH_LEGS;
            if (conSame)
                nr = nRows / 2;

            // Lower bound of 1; configurations with no branch below keep it.
            double nrEffective = 1;
            double d = GetDeInFt();
            // Example: s 2, g 2 and d 0.5 give 4 / 4 / 2 / 0.5 = 1, so each diagonal gives back
            // one full hole.
            double sgdEffective = st * st / 4.0 / f / d;
            if (ConfiguerationType == 1)
            {
                double nrEffectiveTemp;
                // Example: nr 4 and Sgd 0.5 give 4 - 0.5 * 3 = 2.5, which is above the floor of 1.
                nrEffectiveTemp = nr - sgdEffective * (nr - 1);
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;
            }
            else if (ConfiguerationType == 3)
            {
                double nrEffectiveTemp;
                nrEffectiveTemp = nr - sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;
            }
            else if (ConfiguerationType == 5)
            {
                // Floor of 2; the larger of the floor and the reduced count is kept.
                nrEffective = 2;
                double nrEffectiveTemp;

                nrEffectiveTemp = nr - 2 * sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;
            }
            else if (ConfiguerationType == 6)
            {
                nrEffective = 2;
                double nrEffectiveTemp;

                nrEffectiveTemp = nr - 3 * sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;

                // Second candidate that does not depend on nr; the largest of the floor and both
                // candidates is kept.
                nrEffectiveTemp = 3 - 2 * sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;
            }
            else if (ConfiguerationType == 7)
            {
                nrEffective = 3;
                double nrEffectiveTemp;

                nrEffectiveTemp = nr - 4 * sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;

                nrEffectiveTemp = 4 - 3 * sgdEffective;
                if (nrEffectiveTemp > nrEffective)
                    nrEffective = nrEffectiveTemp;
            }

            // The both-leg result is doubled, so 2.5 per leg gives Th 5.
            if (!conSame)
                return new Double2D(nrEffective, sgdEffective);
            else
                return new Double2D(2.0 * nrEffective, sgdEffective);
        }

        /// <summary>
        /// Returns null when the force is not positive or AutoComputeCode is not 1. Otherwise it
        /// returns (force / d / t / NoOfBolts, 1.5 * fu), with d the nominal bolt diameter. A zero
        /// diameter or bolt count gives infinity rather than an exception, because the division is
        /// in double.
        /// </summary>
        public Double2D GetBearingStressesS4d4(double fu, double tf, double axialForce)
        {
            double forcePerBolt = System.Math.Abs(axialForce);
            if (forcePerBolt <= 0)
                return null;
            if (AutoComputeCode != 1)
                return null;
            double limitState374 = 1.5 * fu;
            return new Double2D(forcePerBolt / GetBoltNominalDiameterInFt() / tf / NoOfBolts, limitState374);
        }

        /// <summary>
        /// Integer division, so 7 bolts over 2 rows give 3; with 0 or 1 rows the full bolt count is
        /// returned.
        /// </summary>
        public int GetNoOfBoltsPerRow()
        {
            int nBoltsRow = NoOfBolts;
            if(NoOfRows > 1)
                 nBoltsRow= NoOfBolts/NoOfRows;

            return nBoltsRow;
        }

        /// <returns> S4.5-1; 2.) KAvgForceBearing and 4) if(nbPerRow > 1) %3-bolt spacing </returns>
        public Double2D GetS4d5d1ForStressedMember(double axialForce, double fu, double t)
        {
            // Takes the largest of the force term, 1.3 d and t + d/2; the second value is 0.85 of
            // that plus 1/16 inch. Example: d 0.0625, t 0.03, no force and NoOfBolts positive give
            // 0.08125 and 0.0743. The force term evaluates as (1.2 * F / fu) * t.
            double forcePerBolt = System.Math.Abs(axialForce) / NoOfBolts;
            double lcal = 1.2 * forcePerBolt / fu * t;
            
            double nomDia = GetBoltNominalDiameterInFt();
            double limit1 = 1.3 * nomDia;
            if(lcal < limit1)
                lcal = limit1;

            double limit2 = t + nomDia / 2.0;
            if (lcal < limit2)
                lcal = limit2;

            double limit3 = .85 * lcal;
            limit3 += 0.0625d / 12d;

            return new Double2D(lcal, limit3);
        }

        /// <returns> S4.5-1; 2.) KAvgForceBearing and 4) if(nbPerRow > 1) %3-bolt spacing </returns>
        public Double2D GetS4d5d1ForRedundantMember(double t)
        {

            // Same structure without the force term: max(1.2 d, t + d/2), then 0.85 of that plus
            // 1/16 inch.
            double nomDia = GetBoltNominalDiameterInFt();
            double limit1 = 1.2 * nomDia;
            double limit2 = t + nomDia / 2.0;
            if (limit1 < limit2)
                limit1 = limit2;

            double limit3 = 0.85 * limit1;
            limit3 += 0.0625d / 12d;

            return new Double2D(limit1, limit3);
        }

        public double GetS4d5d2smin(double axialForce, double fu, double t)
        {
            
            // Rows of one bolt or fewer need no spacing, reported as 0.
            if(GetNoOfBoltsPerRow() <= 1)
                return 0;
            
            double forcePerBolt = System.Math.Abs(axialForce) / NoOfBolts;
            double nomDia = GetBoltNominalDiameterInFt();
            // Operator order gives (1.2 * F / fu) * t + 0.6 d, where F is the force per bolt.
            return 1.2 * forcePerBolt / fu * t + 0.6 * nomDia;
        }

        /// <summary>
        /// Case-sensitive match starting at index 1, so "Default" and unknown names both give 0,
        /// which GetConnectionSide(int) resolves to the member-type default. A null name throws
        /// NullReferenceException.
        /// </summary>
        public static int GetConnectionSide(String connectionSideName)
        {
            for (int n = 1; n < ConnectionSideNames.Length; n++)
            {
                if(connectionSideName.Equals(ConnectionSideNames[n]))
                    return n;
            }
            return 0;
        }

        /// <summary>
        /// Member type 1 defaults to BOTH_LEGS; every other type defaults to side 1.
        /// </summary>
        public static int GetConnectionSideDefault(int memberType)
        {
            if (memberType == 1)
                return GenericMemberASCE10Connect.BOTH_LEGS;
            else
            return 1;
        }

        /// <summary>
        /// Any positive ConnectionSide is returned as is, including values beyond the names array.
        /// </summary>
        public int GetConnectionSide(int memberType)
        {
            if (ConnectionSide > 0)
                return ConnectionSide;
            return GetConnectionSideDefault(memberType);
        }

        /// <summary>
        /// For member types 1 to 4 returns a new array whose first entry also names the default:
        /// type 1 gives "Default/Both Faces" and type 2 "Default/Short Face". Other types get the
        /// shared static array itself, so a caller that edits it changes ConnectionSideNames.
        /// </summary>
        public static string[] GetConnectionSideComBo(int memType)
        {
            if (memType > 0 && memType < 5)
            {
                
                int defIndex = GetConnectionSideDefault(memType);
                string[] comboNam = new string[5];
                comboNam[0] = ConnectionSideNames[0];
                comboNam[1] = ConnectionSideNames[1];
                comboNam[2] = ConnectionSideNames[2];
                comboNam[3] = ConnectionSideNames[3];
                comboNam[4] = ConnectionSideNames[4];
                comboNam[0] = comboNam[0] + "/" + comboNam[defIndex];
                return comboNam;
            }
            return ConnectionSideNames;
        }

        public string ToStringShortReport(int memberType)
        {
            // Two lines separated by a blank line, with CRLF breaks; the label throws on a
            // non-continuing side when ConfiguerationType is outside 0 to 7.
            String rep = "Configuration: " + ConfigurationTypelabel(memberType) + "\r\n";
            rep = rep + "\r\n";
            rep = rep + "Number of Bolts = " + NoOfBolts.ToString();
            return rep;
        }

        /// <summary>
        /// Returns -1 when AutoComputeCode is 0; otherwise the stored count.
        /// </summary>
        public int GetNoOfBolts()
        {
            if (AutoComputeCode == 0)
                return -1;
            return NoOfBolts;
        }

        /// <summary>
        /// BOTH_LEGS is checked before CONTINUING; every other side, including 1, 2 and unknown
        /// positive values, uses the one-leg names.
        /// </summary>
        public String ConfigurationTypelabel(int memberType)
        {
            int connectSide = GetConnectionSide(memberType);
            if (connectSide == GenericMemberASCE10Connect.BOTH_LEGS)
                return GenericMemberASCE10Connect.TwoLegConfigurationNames[ConfiguerationType];
            if (connectSide == GenericMemberASCE10Connect.CONTINUING)
                return "Continuing";
            
            return OneLegConfigurationNames[ConfiguerationType];
        }

        /// <summary>
        /// Non-positive ratios read as 1.0, the same value SetAn2Ag stores for an argument of 0.
        /// </summary>
        public double GetAn2Ag()
        {
            if (An2Ag <= 0)
                return 1.0;
            else return An2Ag;
        }

    }
}
