/*
 * Holds one structural member's input: end node names, section and material names, wave-load,
 * buoyancy and marine-growth settings, K factors, load factor and unbraced lengths, a tube
 * section, a general section and one MemberCan per end. SetDefaults, SetMember and the copy
 * constructor reset or fill it, and a family of equality methods compares it at different depths,
 * from table rows up to full identity. Buoyancy is stored in the CAP_ numbering and translated to
 * and from the unprefixed numbering by two static maps. IsMatched and Update share numeric codes
 * so a filter and a bulk edit address the same settings, and static helpers sort a value into six
 * colour bands.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
    public class GenericMember : Entity {
        public string NodeI, NodeJ, NodeK;
        public int SecType;
        public string SecName, MaterialName;

        public bool IsDragCLocal, IsDragTCLocal, IsInertiaCLocal, IsAddedMassCLocal;
        public WaveLoadCoeffs WaveCoeffs = new WaveLoadCoeffs();
        /// <summary>
        /// Held in the CAP_ numbering below, not the unprefixed one. The default is
        /// CAP_CONSTANT_BUOY_FLOODED (4), which SetDefaults also restores.
        /// </summary>
        public int BuoyancyType = CAP_CONSTANT_BUOY_FLOODED;
        public double DamageReduction, AngleInDegMSR;
        public bool IsMarineGrowthLocal;
        public double MarineGrowth;

        public string CatenaryName;
        public int GeomStiffness, SaveTimeHistory, RenderOption;
        /// <summary>
        /// GeomStiffness values: no geometric stiffness, geometric stiffness included.
        /// </summary>
        public const int GS_LINEAR = 0, GS_GEOMETRIC = 1;
        /// <summary>
        /// SecType of a general (solid) section.
        /// </summary>
        public enum SectionType { SOLID_SECTION = 2 }
        public double InitialForce, Distance2SecBase;
        public bool IsLocalK, IsLocalCm, IsLocalLoadFactor, IsLocalYieldStress;
        /// <summary>
        /// KY and KZ start at 0.9, the same value SetDefaults restores.
        /// </summary>
        public double KY = 0.9, KZ = 0.9, CmYTypeValue, CmZTypeValue, LoadFactor, YieldStress;
        public double UnbracedLengthY, UnbracedLengthZ, RingSpacing, InnerPipeDiam;

        public int StrengthType;

        /// <summary>
        /// Both section objects exist from construction, but only Tube takes part in the equality
        /// checks.
        /// </summary>
        public SecTube Tube = new SecTube();
        public SecGeneral GeneralSecT = new SecGeneral();

        /// <summary>
        /// One MemberCan per end; their EndRelease flags are what IsMatched and Update read and
        /// write for parameterType 1.
        /// </summary>
        public MemberCan CanI = new MemberCan(), CanJ = new MemberCan();

        /// <summary>
        /// Unprefixed buoyancy codes, returned by SeaStarBuoyancyType. Here 0 is
        /// VARIABLE_BUOY_NOT_FLOODED, whereas 0 in the CAP_ numbering is CAP_NO_BUOYANCY, so a
        /// stored value must not be read in the wrong scheme.
        /// </summary>
        public const int NO_BUOYANCY = -1;

        public const int VARIABLE_BUOY_NOT_FLOODED = 0;
        public const int VARIABLE_BUOY_FLOODED = 1;

        public const int REFINED_BUOY_NOT_FLOODED = 2;
        public const int REFINED_BUOY_FLOODED = 3;

        public const int CONSTANT_BUOY_NOT_FLOODED = 10;
        public const int CONSTANT_BUOY_FLOODED = 11;

        /// <summary>
        /// CAP_ buoyancy codes, the numbering held in BuoyancyType; codes 5 and 6 have no
        /// unprefixed counterpart.
        /// </summary>
        public const int CAP_NO_BUOYANCY = 0;
        public const int CAP_VARIABLE_BUOY_NOT_FLOODED = 1;
        public const int CAP_VARIABLE_BUOY_FLOODED = 2;
        public const int CAP_CONSTANT_BUOY_NOT_FLOODED = 3;
        public const int CAP_CONSTANT_BUOY_FLOODED = 4;
        public const int CAP_NO_BUOY_INVARIED_FLUID = 5;
        public const int CAP_NO_BUOY_VARIED_FLUID = 6;
        public const int CAP_REFINED_BUOY_NOT_FLOODED = 7;
        public const int CAP_REFINED_BUOY_FLOODED = 8;

        public GenericMember() { }

        /// <summary>
        /// The gap fields are copied only when m is non-null, since SetMember itself dereferences
        /// m.
        /// </summary>
        public GenericMember(GenericMember m) : base(m) {
            if (m != null) SetMember(m);
        }

        /// <summary>
        /// base.Set always runs; member fields change only when o is a GenericMember.
        /// </summary>
        public override void Set(Object o) {
            base.Set(o);
            if (o is GenericMember) {
                SetMember((GenericMember)o);
            }
        }

        /// <summary>
        /// m must be non-null. Tube, GeneralSecT, WaveCoeffs, CanI and CanJ are replaced by new
        /// instances built from m's, not assigned by reference, so this member does not hold m's
        /// own instances of those five objects.
        /// </summary>
        public void SetMember(GenericMember m) {
            Name = m.Name;
            NodeI = m.NodeI;
            NodeJ = m.NodeJ;
            NodeK = m.NodeK;
            MaterialName = m.MaterialName;
            SecName = m.SecName;
            SecType = m.SecType;
            Tube = new SecTube(m.Tube);
            GeneralSecT = new SecGeneral(m.GeneralSecT);
            WaveCoeffs = new WaveLoadCoeffs(m.WaveCoeffs);
            IsDragCLocal = m.IsDragCLocal;
            IsDragTCLocal = m.IsDragTCLocal;
            IsInertiaCLocal = m.IsInertiaCLocal;
            IsAddedMassCLocal = m.IsAddedMassCLocal;
            BuoyancyType = m.BuoyancyType;
            DamageReduction = m.DamageReduction;
            IsMarineGrowthLocal = m.IsMarineGrowthLocal;
            MarineGrowth = m.MarineGrowth;
            AngleInDegMSR = m.AngleInDegMSR;
            InnerPipeDiam = m.InnerPipeDiam;
            CatenaryName = m.CatenaryName;
            GeomStiffness = m.GeomStiffness;
            InitialForce = m.InitialForce;
            SaveTimeHistory = m.SaveTimeHistory;
            IsLocalK = m.IsLocalK;
            IsLocalCm = m.IsLocalCm;
            IsLocalLoadFactor = m.IsLocalLoadFactor;
            IsLocalYieldStress = m.IsLocalYieldStress;
            KY = m.KY;
            KZ = m.KZ;
            CmYTypeValue = m.CmYTypeValue;
            CmZTypeValue = m.CmZTypeValue;
            LoadFactor = m.LoadFactor;
            YieldStress = m.YieldStress;
            UnbracedLengthY = m.UnbracedLengthY;
            UnbracedLengthZ = m.UnbracedLengthZ;
            RingSpacing = m.RingSpacing;
            StrengthType = m.StrengthType;
            RenderOption = m.RenderOption;
            Distance2SecBase = m.Distance2SecBase;
            CanI = new MemberCan(m.CanI);
            CanJ = new MemberCan(m.CanJ);
        }

        /// <summary>
        /// Tube and GeneralSecT get fresh instances, whereas WaveCoeffs, CanI and CanJ are reset in
        /// place through their own SetDefaults. SaveTimeHistory defaults to 1, not 0.
        /// </summary>
        public void SetDefaults() {
            base.SetDefaults();
            NodeI = null;
            NodeJ = null;
            NodeK = null;
            MaterialName = null;
            SecName = null;
            SecType = 0;
            Tube = new SecTube();
            GeneralSecT = new SecGeneral();
            WaveCoeffs.SetDefaults();
            IsDragCLocal = false;
            IsDragTCLocal = false;
            IsInertiaCLocal = false;
            IsAddedMassCLocal = false;
            BuoyancyType = CAP_CONSTANT_BUOY_FLOODED;
            DamageReduction = 0;
            IsMarineGrowthLocal = false;
            MarineGrowth = 0;
            AngleInDegMSR = 0;
            InnerPipeDiam = 0;
            CatenaryName = null;
            GeomStiffness = 0;
            InitialForce = 0;
            SaveTimeHistory = 1;
            IsLocalK = false;
            IsLocalCm = false;
            IsLocalLoadFactor = false;
            IsLocalYieldStress = false;
            KY = 0.9;
            KZ = 0.9;
            CmYTypeValue = 0;
            CmZTypeValue = 0;
            LoadFactor = 0;
            YieldStress = 0;
            UnbracedLengthY = 0;
            UnbracedLengthZ = 0;
            RingSpacing = 0;
            StrengthType = 0;
            RenderOption = 0;
            Distance2SecBase = 0;

            CanI.SetDefaults();
            CanJ.SetDefaults();
        }

        /// <summary>
        /// No Id check: passes the base Equals, then Name, the input data and both cans at full
        /// depth.
        /// </summary>
        public bool EqualD(GenericMember m) {
            if (!Equals(m)) return false;
            if (!Equal1(m)) return false;
            return true;
        }

        /// <summary>
        /// Treats null, "0" and blank strings alike as no K node and returns null; "0" is matched
        /// exactly, so " 0 " comes back unchanged.
        /// </summary>
        public string GetNodeK() {
            if (NodeK == null) return null;
            if (NodeK.Equals("0") || NodeK.Trim().Length == 0) {
                return null;
            }
            return NodeK;
        }

        /// <summary>
        /// Full comparison: same type, same Id, then Equal1 (Name, all input data and both cans
        /// through EqualD).
        /// </summary>
        public override bool Equal(HasName n1) {
            if (!(n1 is GenericMember)) {
                return false;
            }
            GenericMember g = (GenericMember)n1;
            if (Id != g.Id) {
                return false;
            }
            if (!Equal1(g)) return false;
            return true;
        }

        /// <summary>
        /// Same as Equal except the cans are skipped: Id plus Equal0.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName n1) {
            if (!(n1 is GenericMember)) {
                return false;
            }
            GenericMember g = (GenericMember)n1;
            if (Id != g.Id) {
                return false;
            }
            if (!Equal0(g)) return false;
            return true;
        }

        /// <summary>
        /// Name is the only field Equal0 adds on top of the input-data comparison.
        /// </summary>
        private bool Equal0(GenericMember m) {
            if (!CapObject.EqualD(Name, m.Name)) {
                return false;
            }
            return EqualForInputData0(m);
        }

        private bool EqualForInputData0(GenericMember m) {
            if (!CapObject.EqualD(NodeI, m.NodeI) ||
                !CapObject.EqualD(NodeJ, m.NodeJ)) return false;
            if (!EqualForInputDataWithoutIJ(m)) return false;
            return true;
        }

        /// <summary>
        /// Compares everything except Name and the two end nodes. Fields behind an Is...Local flag
        /// are compared only when the flag is set, after the flags themselves must match. So two
        /// members with IsDragCLocal false and drag coefficients 0.7 and 1.2 still compare equal.
        /// </summary>
        private bool EqualForInputDataWithoutIJ(GenericMember m) {
            if (!CapObject.EqualD(NodeK, m.NodeK) ||
                !CapObject.EqualD(MaterialName, m.MaterialName) ||
                !CapObject.EqualD(SecName, m.SecName)) return false;
            if (SecType != m.SecType || StrengthType != m.StrengthType ||
                RenderOption != m.RenderOption) return false;
            if (!Tube.EqualD(m.Tube)) return false;
            if (IsDragCLocal != m.IsDragCLocal ||
                IsDragTCLocal != m.IsDragTCLocal ||
                IsInertiaCLocal != m.IsInertiaCLocal ||
                IsAddedMassCLocal != m.IsAddedMassCLocal) {
                return false;
            }
            if (IsDragCLocal && !CapObject.EqualD(WaveCoeffs.Drag, m.WaveCoeffs.Drag)) return false;
            if (IsDragTCLocal && !CapObject.EqualD(WaveCoeffs.DragTangential, m.WaveCoeffs.DragTangential)) return false;
            if (IsInertiaCLocal && !CapObject.EqualD(WaveCoeffs.Inertia, m.WaveCoeffs.Inertia)) return false;
            if (IsAddedMassCLocal && !CapObject.EqualD(WaveCoeffs.AddedMass, m.WaveCoeffs.AddedMass)) return false;
            if (BuoyancyType != m.BuoyancyType ||
                !CapObject.EqualD(DamageReduction, m.DamageReduction) ||
                !CapObject.EqualD(AngleInDegMSR, m.AngleInDegMSR)) {
                return false;
            }

            // Marine growth follows the same flag-gated rule.
            if (IsMarineGrowthLocal != m.IsMarineGrowthLocal) return false;
            if (IsMarineGrowthLocal && !CapObject.EqualD(MarineGrowth, m.MarineGrowth)) return false;
            if (!CapObject.EqualD(CatenaryName, m.CatenaryName)) return false;
            if (GeomStiffness != m.GeomStiffness ||
                !CapObject.EqualD(InitialForce, m.InitialForce) ||
                SaveTimeHistory != m.SaveTimeHistory) {
                return false;
            }
            // && binds tighter than ||. The check fails when the flags differ, or when both are
            // set and either K value differs; with the flag clear, KY and KZ are ignored.
            if (IsLocalK != m.IsLocalK ||
                IsLocalK && (!CapObject.EqualD(KY, m.KY) ||
                             !CapObject.EqualD(KZ, m.KZ))) {
                return false;
            }
            // Cm values are compared exactly, not through CapObject.EqualD.
            if (IsLocalCm != m.IsLocalCm ||
                IsLocalCm && (this.CmYTypeValue != m.CmYTypeValue ||
                              CmZTypeValue != m.CmZTypeValue)) {
                return false;
            }
            if (IsLocalLoadFactor != m.IsLocalLoadFactor ||
                IsLocalLoadFactor && !CapObject.EqualD(LoadFactor, m.LoadFactor)) {
                return false;
            }
            if (IsLocalYieldStress != m.IsLocalYieldStress ||
                IsLocalYieldStress && !CapObject.EqualD(YieldStress, m.YieldStress)) {
                return false;
            }
            if (!CapObject.EqualD(UnbracedLengthY, m.UnbracedLengthY) ||
                !CapObject.EqualD(UnbracedLengthZ, m.UnbracedLengthZ) ||
                !CapObject.EqualD(RingSpacing, m.RingSpacing) ||
                !CapObject.EqualD(InnerPipeDiam, m.InnerPipeDiam) ||
                !CapObject.EqualD(Distance2SecBase, m.Distance2SecBase)) return false;
            return true;
        }

        public bool EqualForIJSwapped(GenericMember m) {
            return CapObject.EqualD(NodeI, m.NodeI) && CapObject.EqualD(NodeJ, m.NodeJ) ||
                   CapObject.EqualD(NodeI, m.NodeJ) && CapObject.EqualD(NodeJ, m.NodeI);
        }

        /// <summary>
        /// Accepts a member drawn the other way round, then compares the rest without Name. The
        /// cans are compared as stored, CanI with m.CanI, through their EqualForInputData.
        /// </summary>
        public bool EqualForInputDataAllowIJSwapped(GenericMember m) {
            if (!EqualForIJSwapped(m)) return false;
            if (!EqualForInputDataWithoutIJ(m)) return false;
            if (!CanI.EqualForInputData(m.CanI) || !CanJ.EqualForInputData(m.CanJ)) return false;
            return true;
        }

        /// <summary>
        /// Equal0 plus both cans through EqualD; shared by Equal and EqualD.
        /// </summary>
        private bool Equal1(GenericMember m) {
            if (!Equal0(m)) return false;
            if (!CanI.EqualD(m.CanI) || !CanJ.EqualD(m.CanJ)) return false;
            return true;
        }
        
        public int SeaStarBuoyancyType() {
            return SeaStarBuoyancyType(BuoyancyType);
        }

        /// <summary>
        /// Maps a CAP_ code to the unprefixed code, e.g. CAP_REFINED_BUOY_NOT_FLOODED (7) gives
        /// REFINED_BUOY_NOT_FLOODED (2). CAP_NO_BUOY_INVARIED_FLUID (5), CAP_NO_BUOY_VARIED_FLUID
        /// (6) and any unknown value throw.
        /// </summary>
        public static int SeaStarBuoyancyType(int index) {
            switch (index) {
                case CAP_NO_BUOYANCY:
                    return GenericMember.NO_BUOYANCY;
                case CAP_VARIABLE_BUOY_NOT_FLOODED:
                    return GenericMember.VARIABLE_BUOY_NOT_FLOODED;
                case CAP_VARIABLE_BUOY_FLOODED:
                    return GenericMember.VARIABLE_BUOY_FLOODED;
                case CAP_CONSTANT_BUOY_NOT_FLOODED:
                    return GenericMember.CONSTANT_BUOY_NOT_FLOODED;
                case CAP_CONSTANT_BUOY_FLOODED:
                    return GenericMember.CONSTANT_BUOY_FLOODED;
                case CAP_REFINED_BUOY_NOT_FLOODED:
                    return GenericMember.REFINED_BUOY_NOT_FLOODED;
                case CAP_REFINED_BUOY_FLOODED:
                    return GenericMember.REFINED_BUOY_FLOODED;
                default:
                    throw new Exception("No SeaStar corresdpoing buoyancy flag can be found for CAP buoyancy type of " + index.ToString());
            }
        }

        /// <summary>
        /// Reverse map. Unlike SeaStarBuoyancyType it never throws and sends any unknown code to
        /// CAP_NO_BUOYANCY, so nothing maps back to CAP codes 5 or 6.
        /// </summary>
        public static int CapBuoyancyType(int seaStarType) {
            switch (seaStarType) {
                case GenericMember.NO_BUOYANCY:
                    return CAP_NO_BUOYANCY;
                case GenericMember.VARIABLE_BUOY_NOT_FLOODED:
                    return CAP_VARIABLE_BUOY_NOT_FLOODED;
                case GenericMember.VARIABLE_BUOY_FLOODED:
                    return CAP_VARIABLE_BUOY_FLOODED;
                case GenericMember.CONSTANT_BUOY_NOT_FLOODED:
                    return CAP_CONSTANT_BUOY_NOT_FLOODED;
                case GenericMember.CONSTANT_BUOY_FLOODED:
                    return CAP_CONSTANT_BUOY_FLOODED;
                case GenericMember.REFINED_BUOY_NOT_FLOODED:
                    return CAP_REFINED_BUOY_NOT_FLOODED;
                case GenericMember.REFINED_BUOY_FLOODED:
                    return CAP_REFINED_BUOY_FLOODED;
                default:
                    return CAP_NO_BUOYANCY;
            }
        }

        /// <summary>
        /// Case-sensitive prefix test on Name; Name must be non-null.
        /// </summary>
        public bool IsJointLinkMember() {
            return Name.StartsWith("JntFlx");
        }

        /// <summary>
        /// Checks NodeI and NodeJ only, never NodeK; nodeName must be non-null.
        /// </summary>
        public bool ContainThisNode(String nodeName) {
            return nodeName.Equals(NodeI) || nodeName.Equals(NodeJ);
        }
        /// <summary>
        /// parameterType selects a group: 0 the section type (value1 0 to 2), 1 an end-release
        /// pattern on CanI and CanJ (0 to 11), 2 the unbraced lengths (0 to 3). Any other type or
        /// code returns false.
        /// </summary>
        public bool IsMatched(int parameterType, int value1) {
            bool isMatch = false;
            switch (parameterType) {
                case 0:
                    if (value1 == 0) isMatch = SecType == 0;
                    else if (value1 == 1) isMatch = 1 == SecType;
                    else if (value1 == 2) isMatch = 2 == SecType;
                    break;

                case 1:
                    // Codes pair with Update's: 1 to 4 test both ends, 5 to 10 a single end, and
                    // 11 only the first flag of CanI.
                    if (value1 == 0) isMatch = CanI.EndRelease.IsAllFalse() && CanJ.EndRelease.IsAllFalse();
                    else if (value1 == 1) isMatch = CanI.EndRelease.IsNoRestraintAgainstRotation() && CanJ.EndRelease.IsNoRestraintAgainstRotation();
                    else if (value1 == 2) isMatch = CanI.EndRelease.IsFullyPinned() && CanJ.EndRelease.IsFullyPinned();
                    else if (value1 == 3) isMatch = CanI.EndRelease.IsFullyPinned() && CanJ.EndRelease.IsNoRestraintAgainstRotation();
                    else if (value1 == 4) isMatch = CanI.EndRelease.IsNoRestraintAgainstRotation() && CanJ.EndRelease.IsFullyPinned();
                    else if (value1 == 5) isMatch = CanI.EndRelease.IsAllTrue();
                    else if (value1 == 6) isMatch = CanJ.EndRelease.IsAllTrue();
                    else if (value1 == 7) isMatch = CanI.EndRelease.IsNoRestraintAgainstRotation();
                    else if (value1 == 8) isMatch = CanJ.EndRelease.IsNoRestraintAgainstRotation();
                    else if (value1 == 9) isMatch = CanI.EndRelease.IsFullyPinned();
                    else if (value1 == 10) isMatch = CanJ.EndRelease.IsFullyPinned();
                    else if (value1 == 11) isMatch = CanI.EndRelease.Data[0];
                    break;

                case 2:
                    // Codes 0 and 1 test for zero through EqualUnderDisplay; 2 and 3 test for a
                    // strictly positive length.
                    if (value1 == 0) isMatch = ObjectUtil.EqualUnderDisplay(UnbracedLengthY, 0);
                    else if (value1 == 1) isMatch = ObjectUtil.EqualUnderDisplay(UnbracedLengthZ, 0);
                    else if (value1 == 2) isMatch = UnbracedLengthY > 0;
                    else if (value1 == 3) isMatch = UnbracedLengthZ > 0;
                    break;
                    
            }
            return isMatch;
        }

        /// <summary>
        /// Applies the setting that IsMatched tests for the same codes and reports the outcome. It
        /// returns 1 when applied, −2 for section type (never changed here), −31 or −32 for an
        /// unsupported end-release or length code, and 0 for any other parameterType.
        /// </summary>
        public int Update(int parameterType, int value1) {
            int rst = 0;
            if (parameterType == 0) {
                rst = -2;
            } else if (parameterType == 1) {
                rst = 1;
                // Each six-flag Set writes one end's release array: code 1 sets the last two flags
                // on both ends, code 2 the last three, and codes 3 and 4 split those two patterns
                // between the ends.
                if (value1 == 0) {
                    CanI.EndRelease.Set(false);
                    CanJ.EndRelease.Set(false);
                } else if (value1 == 1) {
                    CanI.EndRelease.Set(false, false, false, false, true, true);
                    CanJ.EndRelease.Set(false, false, false, false, true, true);
                } else if (value1 == 2) {
                    CanI.EndRelease.Set(false, false, false, true, true, true);
                    CanJ.EndRelease.Set(false, false, false, true, true, true);
                } else if (value1 == 3) {
                    CanI.EndRelease.Set(false, false, false, true, true, true);
                    CanJ.EndRelease.Set(false, false, false, false, true, true);
                } else if (value1 == 4) {
                    CanI.EndRelease.Set(false, false, false, false, true, true);
                    CanJ.EndRelease.Set(false, false, false, true, true, true);
                } else if (value1 == 5) {
                    CanI.EndRelease.Set(true);
                } else if (value1 == 6) {
                    CanJ.EndRelease.Set(true);
                } else if (value1 == 7) {
                    CanI.EndRelease.Set(false, false, false, false, true, true);
                } else if (value1 == 8) {
                    CanJ.EndRelease.Set(false, false, false, false, true, true);
                } else if (value1 == 9) {
                    CanI.EndRelease.Set(false, false, false, true, true, true);
                } else if (value1 == 10) {
                    CanJ.EndRelease.Set(false, false, false, true, true, true);
                } else if (value1 == 11) {
                    // Sets only the first flag and leaves the other entries of CanI's array as
                    // they were.
                    CanI.EndRelease.Data[0] = true;
                } else {
                    rst = -31;
                }

            } else if (parameterType == 2) {
                // Only resetting a length to zero is supported; IsMatched's codes 2 and 3 have no
                // counterpart here and return −32.
                rst = 1;
                if (value1 == 0) {
                    UnbracedLengthY = 0;
                } else if (value1 == 1) {
                    UnbracedLengthZ = 0;
                } else {
                    rst = -32;
                }
            }
            return rst;
        }

        /// <summary>
        /// Degrees to radians, so 90 gives π/2 ≈ 1.5708; zero returns exactly 0 without the
        /// multiplication.
        /// </summary>
        public double AngleInRadMSR() {
            if (AngleInDegMSR == 0) {
                return 0;
            } else {
                return AngleInDegMSR * Math.PI / 180;
            }
        }

        /// <summary>
        /// Upper bounds are inclusive: 150 gives 0, 150.1 gives 1, 500 gives 4 and 501 gives 5.
        /// Negative values fall in band 0, and NaN fails every test and lands in band 5.
        /// </summary>
        public static int GetLorIndex(double lor) {
            if (lor <= 150) {
                return 0;
            } else if (lor <= 200) {
                return 1;
            } else if (lor <= 250) {
                return 2;
            } else if (lor <= 300) {
                return 3;
            } else if (lor <= 500) {
                return 4;
            } else {
                return 5;
            }
        }

        /// <summary>
        /// Overload choice follows the argument type: an int literal such as GetLorColor(150) binds
        /// to the index overload below and returns Red, not the Green the 150 band would give.
        /// </summary>
        public static System.Drawing.Color GetLorColor(double lor) {
            return GetLorColor(GetLorIndex(lor));
        }
        /// <summary>
        /// Indexes 0 to 4 map to green, blue, yellow, orange and purple; any other index, negative
        /// included, gives red.
        /// </summary>
        public static System.Drawing.Color GetLorColor(int idx) {
            if (idx == 0) {
                return System.Drawing.Color.Green;
            } else if (idx == 1) {
                return System.Drawing.Color.Blue;
            } else if (idx == 2) {
                return System.Drawing.Color.Yellow;
            } else if (idx == 3) {
                return System.Drawing.Color.Orange;
            } else if (idx == 4) {
                return System.Drawing.Color.Purple;
            } else {
                return System.Drawing.Color.Red;
            }
        }
    }
}
