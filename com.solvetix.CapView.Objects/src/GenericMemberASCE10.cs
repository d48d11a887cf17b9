/*
 * Holds one member's settings for an ASCE 10 steel-member check and turns them into effective
 * values. The settings are member type, concentric-load and restraint codes, special check, Fu/Fy
 * ratio, an associated X-brace name, and I-end and J-end connections. A stored code of 0 means
 * Default and is resolved from the member type when read. The static name arrays give combo-box
 * texts whose index equals the stored code, and their default entry is labelled with the resolved
 * choice. While JMirrorToI is 1, the J-end getters return the I-end results. Update,
 * GetLabelAndType and IsMatched share the parameter numbers 0–9 of ParameterType, so a UI label
 * becomes a number and value text, is applied with Update and is tested with IsMatched.
 */
using System.Drawing;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GenericMemberASCE10 : HasName
    {
        // Member Type
        public static string[] MemberTypeNames = new string[] { "No Check", "Leg Member", "Other Member",
            "Redundant Member", "Guys", "Conductors(No Code Check)", "Shield Wires(No Code Check)"};

        /// <summary>
        /// Index into MemberTypeNames. A value of 0 resolves the concentric-load and restraint
        /// defaults to their non-leg choices and makes IsAStressedMember false.
        /// </summary>
        public int MemberType = 0; // 0 - none, 1 - LegMember, 2 - MainMember, 3 - SubMember, 4 - Guys, 5 - Conductors, 6 - Shield

        /// <summary>
        /// The parameterType numbers of GetLabelAndType, Update and IsMatched.
        /// </summary>
        public enum ParameterType
        {
            /// <summary>
            /// Update and IsMatched switch on these raw numbers and GetLabelAndType returns them,
            /// so renumbering an entry here without changing all three breaks the link between
            /// label, setter and test.
            /// </summary>
            MemberType = 0, ConcentricLoad = 1, RestraintCode = 2, SpecialCheck = 3, ConnectionI = 4,
            ConnectionJ = 5, AssociatedXBrace = 6, An2AgI = 7, An2AgJ = 8, JMirrorToI = 9
        }
        /// <summary>
        /// Values of MemberType, in the order of MemberTypeNames. XBrace has no entry in
        /// MemberTypeNames (this version offers no X-brace member type), so no member is one.
        /// </summary>
        public enum MemberTypeType
        {
            None = 0, Leg = 1, Other = 2, Redundant = 3, Guys = 4, Conductors = 5, ShieldWires = 6, XBrace = 7
        }
        /// <summary>
        /// Values of RestraintCode (RestraintCodeNames) named by the members each suits: Redundant
        /// is "unrestrained against rotation at both ends" (3.7-8), Other "partially restrained at
        /// one end" (3.7-9), Leg "partially restrained at both ends" (3.7-10).
        /// </summary>
        public enum RestraintCodeType
        {
            /// <summary>
            /// GetRestraintCodeDefault gives Leg (3) for leg members and Redundant (1) for every
            /// other type, so Other (2) is reached only when set explicitly.
            /// </summary>
            Default = 0, Redundant = 1, Other = 2, Leg = 3
        }
        /// <summary>
        /// Values of the connection side, in the order of ConnectionSideNames. X (an X-brace
        /// crossing) has no entry in ConnectionSideNames.
        /// </summary>
        public enum ConnectionISideType
        {
            /// <summary>
            /// GetFt gives full fy for BothFaces and Continuing, and NeedToDrawI/NeedToDrawJ skip a
            /// resolved side of Continuing.
            /// </summary>
            Default = 0, ShortFace = 1, LongFace = 2, BothFaces = 3, Continuing = 4, X = 5
        }
        /// <summary>
        /// Same numbers as the matching MemberTypeType values and MemberTypeNames indexes; the
        /// default and stress tests compare MemberType against these.
        /// </summary>
        public const int MemberType_Leg = 1;
        public const int MemberType_Other = 2;
        public const int MemberType_Redundant = 3;

        // Concentric Loading Code
        public static string[] ConcentricLoadCodeNames = new string[] { "Default", "Concentric Load at Both Ends(3.7-5)",
            "Concentric Load at One End Only(3.7-6)", "Eccentricities at Both Ends(3.7-7)" };

        /// <summary>
        /// A value of 0 (Default) is resolved by GetConcentricLoadCode: legs get 1 and every other
        /// type gets 3. Nonzero values index ConcentricLoadCodeNames.
        /// </summary>
        public int ConcentricLoadCode = 0; // follows ASCE 10-97 Table 14

        // Restraint Type
        public static string[] RestraintCodeNames = new string[] { "Default",                                     "Unrestrained Against Rotation at Both Ends(3.7-8)",
            "Partially Restrained at One End(3.7-9)",
            "Partially Restrained at Both Ends(3.7-10)" };

        /// <summary>
        /// A value of 0 is resolved through GetRestraintCodeDefault: legs get 3 and others get 1.
        /// Nonzero values index RestraintCodeNames.
        /// </summary>
        public int RestraintCode = 0; // follows ASCE 10-97 Table 15

        /// <summary>
        /// SetFu2Fy turns 0.0 into Fu2FyDEF, but assigning this field directly bypasses that.
        /// </summary>
        public double Fu2Fy = Fu2FyDEF;

        // Tensile ultimate to yield ratio for A36
        public const double Fu2FyDEF = 1.4;

        // Special check in ASCE 10 9.2.1,  0: no , 1: tension only, 2: compression only
        // default (0) means it is automatically computed.
        public int SpecialCheckType = 0;

        // JMirrorToI
        public int JMirrorToI = 1; // 0 means no, otherwise, yes.

        // Special check in ASCE 10 9.2.1
        public static string[] SpecialCheckNames = new string[] { "Default(Tension and Compression)", "Tension Only", "Compression Only" };

        // ConnectionI and ConnectionJ
        public static string[] ConnectionSideNames = new string[]   { "Default", "Short Face", "Long Face",
                                                                        "Both Faces", "Continuing" };

        /// <summary>
        /// The J-end getters read this instead of ConnectionJ while JMirrorToI is 1.
        /// </summary>
        public GenericMemberASCE10Connect ConnectionI = new GenericMemberASCE10Connect();

        /// <summary>
        /// Read by GetAn2AgJ, GetNoOfBoltsJ and GetConnectionSideJ only when JMirrorToI is not 1,
        /// and by NeedToDrawJ only when it is 0. SetAn2AgJ and Update still write it while
        /// mirrored.
        /// </summary>
        public GenericMemberASCE10Connect ConnectionJ = new GenericMemberASCE10Connect();

        /// <summary>
        /// Update can only clear this (value 0), and IsMatched tests only whether it is null, not
        /// which name it holds.
        /// </summary>
        public string AssociatedXBraceName = null; // a vbrace must be X

        /// <summary>
        /// Written by SetAn2AgI, SetAll and Update parameter 7.
        /// </summary>
        public double GetAn2AgI()
        {
            return ConnectionI.GetAn2Ag();
        }

        /// <summary>
        /// True only for Leg (1) and Other (2); Redundant, guys, conductors, shield wires and 0 are
        /// all excluded.
        /// </summary>
        public bool IsAStressedMember()
        {
            return (MemberType == MemberType_Leg || MemberType == MemberType_Other);
        }

        /// <summary>
        /// Mirrors only when JMirrorToI is exactly 1; 0 or any other value reads ConnectionJ.
        /// </summary>
        public double GetAn2AgJ()
        {
            if (JMirrorToI == 1) return GetAn2AgI();
            return ConnectionJ.GetAn2Ag();
        }

        public int GetNoOfBoltsI()
        {
            return ConnectionI.GetNoOfBolts();
        }

        /// <summary>
        /// Same mirroring rule as GetAn2AgJ.
        /// </summary>
        public int GetNoOfBoltsJ()
        {
            if (JMirrorToI == 1) return GetNoOfBoltsI();
            return ConnectionJ.GetNoOfBolts();
        }

        /// <summary>
        /// The search starts at 1, so "No Check" and any unknown name both give 0. The comparison
        /// is case-sensitive, and a null name throws NullReferenceException because Equals is
        /// called on it.
        /// </summary>
        public static int GetMemberType(string memberTypeName)
        {
            for (int i = 1; i < MemberTypeNames.Length; i++)
            {
                if (memberTypeName.Equals(MemberTypeNames[i])) return i;
            }
            return 0;
        }


        /// <summary>
        /// 3.3.3 IP A
        /// </summary>
        /// <returns></returns>
        public bool IsBehaveLikeTruss()
        {
            return false;
        }


        /// <summary>
        /// Example: MemberType 1 with code 0 gives 1, MemberType 3 with code 0 gives 3, and a
        /// stored 2 is returned as is. Negative codes are treated like 0.
        /// </summary>
        public int GetConcentricLoadCode()
        {
            if (ConcentricLoadCode > 0) return ConcentricLoadCode;
            return GetConcentricLoadCodeDefault(MemberType);
        }

        public static int GetConcentricLoadCode(string cLoadCodeName)
        {
            for (int i = 1; i < ConcentricLoadCodeNames.Length; i++)
            {
                if (cLoadCodeName.Equals(ConcentricLoadCodeNames[i])) return i;
            }
            return 0;
        }

        static int GetConcentricLoadCodeDefault(int memberType)
        {
            if (memberType == MemberType_Leg) return 1;
            return 3;
        }

        /// <summary>
        /// Member types 1 to 3 get a fresh copy whose first entry names the resolved default. For
        /// example, type 1 gives "Default/Concentric Load at Both Ends(3.7-5)" and type 2 gives
        /// "Default/Eccentricities at Both Ends(3.7-7)". Other types get the static array itself,
        /// so changing the result would change ConcentricLoadCodeNames.
        /// </summary>
        public static string[] GetConcentricLoadCombox(int memType)
        {
            if (memType > 0 && memType < 4)
            {
                string[] defaultedComboxStrings = new string[4];
                defaultedComboxStrings[0] = ConcentricLoadCodeNames[0];
                defaultedComboxStrings[1] = ConcentricLoadCodeNames[1];
                defaultedComboxStrings[2] = ConcentricLoadCodeNames[2];
                defaultedComboxStrings[3] = ConcentricLoadCodeNames[3];
                int index = GetConcentricLoadCodeDefault(memType);
                // The index from GetConcentricLoadCodeDefault is 1 or 3, so it always falls inside
                // the four copied entries.
                defaultedComboxStrings[0] += "/" + defaultedComboxStrings[index];
                return defaultedComboxStrings;
            }
            return ConcentricLoadCodeNames;
        }

        /// <summary>
        /// Same resolution as GetConcentricLoadCode: a leg member with code 0 gives 3, and any
        /// other type gives 1.
        /// </summary>
        public int GetRestraintCode()
        {
            if (RestraintCode > 0) return RestraintCode;
            return GetRestraintCodeDefault(MemberType);
        }

        public static int GetRestraintCodeDefault(int memberType)
        {
            if (memberType == MemberType_Leg) return 3;
            return 1;
        }

        /// <summary>
        /// "Default" and unknown names give 0; matching is exact and case-sensitive.
        /// </summary>
        public static int GetRestraintCode(string restraintCodeName)
        {
            for (int i = 1; i < ConcentricLoadCodeNames.Length; i++)
            {
                if (restraintCodeName.Equals(RestraintCodeNames[i])) return i;
            }
            return 0;
        }

        /// <summary>
        /// Type 1 labels the first entry "Default/Partially Restrained at Both Ends(3.7-10)", while
        /// types 2 and 3 label it "Default/Unrestrained Against Rotation at Both Ends(3.7-8)".
        /// Other types get the static RestraintCodeNames array itself.
        /// </summary>
        public static string[] GetRestraintCodeCombo(int memType)
        {
            if (memType > 0 && memType < 4)
            {
                string[] defaultedComboxStrings = new string[4];
                defaultedComboxStrings[0] = RestraintCodeNames[0];
                defaultedComboxStrings[1] = RestraintCodeNames[1];
                defaultedComboxStrings[2] = RestraintCodeNames[2];
                defaultedComboxStrings[3] = RestraintCodeNames[3];
                int index = GetRestraintCodeDefault(memType);
                defaultedComboxStrings[0] += "/" + defaultedComboxStrings[index];
                return defaultedComboxStrings;
            }
            return RestraintCodeNames;
        }

        /// <summary>
        /// Gives 1 for "Tension Only", 2 for "Compression Only" and 0 for anything else, matching
        /// SpecialCheckType's numbering.
        /// </summary>
        public static int GetSpecialCheckType(string sCodeTypeName)
        {
            for (int i = 1; i < SpecialCheckNames.Length; i++)
            {
                if (sCodeTypeName.Equals(SpecialCheckNames[i])) return i;
            }
            return 0;
        }

        /// <summary>
        /// The connection resolves its stored side using this member's type.
        /// </summary>
        public int GetConnectionSideI()
        {
            return ConnectionI.GetConnectionSide(MemberType);
        }

        public int GetConnectionSideJ()
        {
            if (JMirrorToI == 1) return GetConnectionSideI();
            return ConnectionJ.GetConnectionSide(MemberType);
        }

        /// <summary>
        /// Draws only when the resolved side is not 4 (Continuing) and the connection's
        /// AutoComputeCode is 1.
        /// </summary>
        public bool NeedToDrawI()
        {
            return GetConnectionSideI() != 4 && ConnectionI.AutoComputeCode == 1;
        }

        public bool NeedToDrawJ()
        {
            if (JMirrorToI == 0) return GetConnectionSideJ() != 4 && ConnectionJ.AutoComputeCode == 1;
            return NeedToDrawI();
        }

        public GenericMemberASCE10()
        {
            // set to default in declaration.
        }

        public GenericMemberASCE10(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Field initializers run before this body, so ConnectionI and ConnectionJ already exist
        /// when SetBasic copies into them.
        /// </summary>
        public GenericMemberASCE10(GenericMemberASCE10 gmc)
        {
            SetBasic(gmc);
        }

        public GenericMemberASCE10(string[] strs)
        {
            SetAll(strs);
        }

        /// <summary>
        /// Column 0 is the name, column 1 the I-end An/Ag and column 3 Fu/Fy. Column 2 is not read,
        /// no J-end data are set, and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public void SetAll(string[] rowDataStr)
        {
            Name = rowDataStr[0];
            int nStr = rowDataStr.Length;

            if (nStr > 1)
            {
                SetAn2AgI(ObjectUtil.ToDouble(rowDataStr[1]));
            }
            if (nStr > 3)
            {
                // Routed through SetFu2Fy, so a parsed 0.0 becomes Fu2FyDEF.
                SetFu2Fy(ObjectUtil.ToDouble(rowDataStr[3]));
            }
        }

        /// <summary>
        /// Copies every setting, including Name; the two connections are copied through their own
        /// SetBasic via SetTemplateProperties.
        /// </summary>
        public void SetBasic(GenericMemberASCE10 gmc)
        {
            Name = gmc.Name;
            MemberType = gmc.MemberType;
            ConcentricLoadCode = gmc.ConcentricLoadCode;
            RestraintCode = gmc.RestraintCode;
            SpecialCheckType = gmc.SpecialCheckType;
            Fu2Fy = gmc.Fu2Fy;
            AssociatedXBraceName = gmc.AssociatedXBraceName;
            SetTemplateProperties(gmc);
        }

        /// <summary>
        /// Copies only the two connections and JMirrorToI, leaving name, member type and codes
        /// unchanged.
        /// </summary>
        public void SetTemplateProperties(GenericMemberASCE10 gmc)
        {
            ConnectionI.SetBasic(gmc.ConnectionI);
            ConnectionJ.SetBasic(gmc.ConnectionJ);
            JMirrorToI = gmc.JMirrorToI;
        }

        /// <summary>
        /// Name is not checked. JMirrorToI must be 1 because that is its default.
        /// </summary>
        public bool IsAllDefault()
        {
            return MemberType == 0 && ConcentricLoadCode == 0 && RestraintCode == 0 && SpecialCheckType == 0 &&
                Fu2Fy == GenericMemberASCE10.Fu2FyDEF && AssociatedXBraceName == null &&
                JMirrorToI == 1 &&
                  ConnectionI.IsAllDefault() && ConnectionJ.IsAllDefault();
        }


        public void SetToDefaults()
        {
            MemberType = 0;
            ConcentricLoadCode = 0;
            RestraintCode = 0;
            SpecialCheckType = 0;
            Fu2Fy = Fu2FyDEF;
            JMirrorToI = 1; // like 1:1
            AssociatedXBraceName = null;
            ConnectionI.SetToDefaults();
            ConnectionJ.SetToDefaults();
        }


        /// <summary>
        /// Name is not compared, and casting to object makes the null test a plain reference check.
        /// ConnectionJ is compared only when JMirrorToI is 0.
        /// </summary>
        public bool EqualUnderDisplay(GenericMemberASCE10 gmc)
        {
            if ((object)gmc == null) return false;
            if (MemberType != gmc.MemberType || ConcentricLoadCode != gmc.ConcentricLoadCode || RestraintCode != gmc.RestraintCode) return false;
            if (SpecialCheckType != gmc.SpecialCheckType || JMirrorToI != gmc.JMirrorToI) return false;
            if (!ObjectUtil.EqualUnderDisplay(Fu2Fy, gmc.Fu2Fy)) return false;
            if (!ObjectUtil.Equal(AssociatedXBraceName, gmc.AssociatedXBraceName)) return false;

            if (!ConnectionI.EqualUnderDisplay(gmc.ConnectionI)) return false;
            if (JMirrorToI == 0)
            {
                if (!ConnectionJ.EqualUnderDisplay(gmc.ConnectionJ)) return false;
            }
            return true;
        }

        public void SetAn2AgI(double vAn2Ag)
        {
            ConnectionI.SetAn2Ag(vAn2Ag);
        }

        /// <summary>
        /// Sets the J end even while mirrored; GetAn2AgJ ignores this value while JMirrorToI is 1.
        /// </summary>
        public void SetAn2AgJ(double vAn2Ag)
        {
            ConnectionJ.SetAn2Ag(vAn2Ag);
        }

        /// <summary>
        /// A value of 0.0 is taken as unset: 0.0 stores 1.4, while 1.2 is kept.
        /// </summary>
        public void SetFu2Fy(double vFu2Fy)
        {
            if (vFu2Fy == 0.0) Fu2Fy = Fu2FyDEF;
            else Fu2Fy = vFu2Fy;
        }


        // 0 for member type, 1 for load code, 2 for restraint, 3 for spec check, 4 - 8 for connection and association
        public int Update(int parameterType, int value1)
        {
            // Returns 1 on success, -5 when case 6 gets a nonzero value (a brace name can only be
            // cleared here), and -99 for an unknown parameter type. Values are stored without
            // range checks.
            switch (parameterType)
            {
                case 0: MemberType = value1; break;
                case 1: ConcentricLoadCode = value1; break;
                case 2: RestraintCode = value1; break;
                case 3: SpecialCheckType = value1; break;
                case 4: ConnectionI.ConnectionSide = value1; break;
                case 5: ConnectionJ.ConnectionSide = value1; break;
                case 6:
                    if (value1 == 0)
                        AssociatedXBraceName = null;
                    else return -5;
                    break;
                // value1 is a list index into 1, 0.95, 0.9, 0.85, 0.8, 0.75 and 0. Any other index
                // leaves An2Ag unchanged and still returns 1.
                case 7:
                    if (value1 == 0) ConnectionI.An2Ag = 1;
                    else if (value1 == 1) ConnectionI.An2Ag = 0.95;
                    else if (value1 == 2) ConnectionI.An2Ag = 0.9;
                    else if (value1 == 3) ConnectionI.An2Ag = 0.85;
                    else if (value1 == 4) ConnectionI.An2Ag = 0.8;
                    else if (value1 == 5) ConnectionI.An2Ag = 0.75;
                    else if (value1 == 6) ConnectionI.An2Ag = 0;
                    break;
                // Same index table for the J end, written even while JMirrorToI is 1.
                case 8:
                    if (value1 == 0) ConnectionJ.An2Ag = 1;
                    else if (value1 == 1) ConnectionJ.An2Ag = 0.95;
                    else if (value1 == 2) ConnectionJ.An2Ag = 0.9;
                    else if (value1 == 3) ConnectionJ.An2Ag = 0.85;
                    else if (value1 == 4) ConnectionJ.An2Ag = 0.8;
                    else if (value1 == 5) ConnectionJ.An2Ag = 0.75;
                    else if (value1 == 6) ConnectionJ.An2Ag = 0;
                    break;
                // Stored as given: GetAn2AgJ mirrors only on 1, while NeedToDrawJ uses the J end
                // only on 0.
                case 9: JMirrorToI = value1; break;
                default:
                    return -99; // unknown parameterType
            }
            return 1;
        }

        // 0 for member type, 1 for load code, 2 restraint, 
        // 4 - 8 for connection and association
        public static StringIntPair GetLabelAndType(string parameterLabel, int value1)
        {
            // In the X-brace and An/Ag branches, a value with no matching entry leaves s as
            // "Default".
            int t = 0;
            string s = "Default";
            if (parameterLabel.Equals("Member Type"))
            {
                t = 0;
                // The name arrays are indexed directly, so a value outside an array throws
                // IndexOutOfRangeException (for example 7, MemberTypeType.XBrace).
                s = GenericMemberASCE10.MemberTypeNames[value1];
            }
            else if (parameterLabel.Equals("Concentric Load Code"))
            {
                t = 1;
                s = GenericMemberASCE10.ConcentricLoadCodeNames[value1];
            }
            else if (parameterLabel.Equals("Restraint Code"))
            {
                t = 2;
                s = GenericMemberASCE10.RestraintCodeNames[value1];
            }
            else if (parameterLabel.Equals("Special Check"))
            {
                t = 3;
                s = GenericMemberASCE10.SpecialCheckNames[value1];
            }
            else if (parameterLabel.Equals("I End Connection Side"))
            {
                t = 4;
                s = GenericMemberASCE10.ConnectionSideNames[value1];
            }
            else if (parameterLabel.Equals("J End Connection Side"))
            {
                t = 5;
                s = GenericMemberASCE10.ConnectionSideNames[value1];
            }
            else if (parameterLabel.Equals("Associated X Brace"))
            {
                t = 6;
                if (value1 == 0) s = "NULL";
                else if (value1 == 1) s = "a qualified brace";
            }
            else if (parameterLabel.Equals("An/Ag(I)"))
            {
                t = 7;
                if (value1 == 0) s = "1";
                else if (value1 == 1) s = "0.95";
                else if (value1 == 2) s = "0.9";
                else if (value1 == 3) s = "0.85";
                else if (value1 == 4) s = "0.8";
                else if (value1 == 5) s = "0.75";
                else if (value1 == 6) s = "0";
            }
            else if (parameterLabel.Equals("An/Ag(J)"))
            {
                t = 8;
                if (value1 == 0) s = "1";
                else if (value1 == 1) s = "0.95";
                else if (value1 == 2) s = "0.9";
                else if (value1 == 3) s = "0.85";
                else if (value1 == 4) s = "0.8";
                else if (value1 == 5) s = "0.75";
                else if (value1 == 6) s = "0";
            }
            else if (parameterLabel.Equals("J Connection Mirror to I Connection"))
            {
                t = 9;
                if (value1 == 0) s = "0";
                else s = "1";
            }

            else
            {
                // An unknown label shows a message box and returns type -2 with text "Default".
                // Update rejects -2 with -99, and IsMatched gives false for it.
                System.Windows.Forms.MessageBox.Show("Option '" + parameterLabel + "' is not yet implemented.");
                t = -2;
            }

            return new StringIntPair(s, t);
        }

        // 0 for member type, 1 for load code, 2 restraint,
        // 4 - 8 for connection and association
        public bool IsMatched(int parameterType, int value1)
        {
            // An unknown parameter type leaves b false.
            bool b = false;
            switch (parameterType)
            {
                case 0: b = (MemberType == value1); break;
                // Cases 1, 2, 4 and 5 compare resolved values, while cases 0 and 3 compare stored
                // ones. So a leg with stored codes 0 matches load code 1 and restraint 3 but not
                // 0.
                case 1: b = (GetConcentricLoadCode() == value1); break;
                case 2: b = (GetRestraintCode() == value1); break;
                case 3: b = (SpecialCheckType == value1); break;
                case 4: b = (GetConnectionSideI() == value1); break;
                case 5: b = (GetConnectionSideJ() == value1); break;
                // Uses the same 0 "NULL" and 1 "a qualified brace" coding as GetLabelAndType.
                case 6: b = (value1 == 0 && AssociatedXBraceName == null)
                     || (value1 == 1 && AssociatedXBraceName != null);
                    break;
                // Same index table as Update case 7, compared exactly; an An2Ag value outside the
                // table matches no index.
                case 7: b = (value1 == 0 && (ConnectionI.An2Ag == 1))
                    || (value1 == 1 && (ConnectionI.An2Ag == 0.95))
                    || (value1 == 2 && (ConnectionI.An2Ag == 0.9))
                    || (value1 == 3 && (ConnectionI.An2Ag == 0.85))
                    || (value1 == 4 && (ConnectionI.An2Ag == 0.8))
                    || (value1 == 5 && (ConnectionI.An2Ag == 0.75))
                    || (value1 == 6 && (ConnectionI.An2Ag == 0)); break;
                case 8: b = (value1 == 0 && (ConnectionJ.An2Ag == 1))
                    || (value1 == 1 && (ConnectionJ.An2Ag == 0.95))
                    || (value1 == 2 && (ConnectionJ.An2Ag == 0.9))
                    || (value1 == 3 && (ConnectionJ.An2Ag == 0.85))
                    || (value1 == 4 && (ConnectionJ.An2Ag == 0.8))
                    || (value1 == 5 && (ConnectionJ.An2Ag == 0.75))
                    || (value1 == 6 && (ConnectionJ.An2Ag == 0)); break;
                // The stored value is compared directly, so a JMirrorToI of 2 matches neither 0
                // nor 1.
                case 9: b = (this.JMirrorToI == value1); break;
            }
            return b;
        }

        public Color GetMemberTypeDisplayColor()
        {
            return GetMemberTypeDisplayColor(MemberType);
        }

        /// <summary>
        /// Types 0, 6 and any unknown value stay black, so shield wires are drawn like unchecked
        /// members.
        /// </summary>
        public static Color GetMemberTypeDisplayColor(int memberType)
        {
            Color c = Color.Black;
            if (memberType == 1) c = Color.Brown;
            else if (memberType == 2) c = Color.Blue;
            else if (memberType == 3) c = Color.Green;
            else if (memberType == 4) c = Color.Orange;
            else if (memberType == 5) c = Color.Gray;
            return c;
        }

        public Color GetSpecialCheckDisplayColor()
        {
            return GetSpecialCheckDisplayColor(SpecialCheckType);
        }

        /// <summary>
        /// 0 (default) and unknown values stay black.
        /// </summary>
        public static Color GetSpecialCheckDisplayColor(int specialCheckType)
        {
            Color c = Color.Black;
            if (specialCheckType == 1) c = Color.Blue;
            else if (specialCheckType == 2) c = Color.Green;
            return c;
        }

        // get Ft, 3.7.5
        public double GetFt(GenericMemberASCE10Connect connection, double fy)
        {
            // The connection resolves its side using this member's type; mirroring is not applied
            // here, so the caller chooses which end's connection to pass.
            int s = connection.GetConnectionSide(this.MemberType);
            // Both faces (3) or continuing (4) give full fy, and other sides give 0.9 fy; for
            // example, fy 36 gives 32.4.
            if (s == 3 || s == 4) return fy;
            return 0.9 * fy;
        }
    }
}
