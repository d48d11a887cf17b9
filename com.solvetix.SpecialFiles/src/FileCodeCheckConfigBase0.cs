/*
 * Two configuration base classes store code check settings in the inherited Prop store, each under
 * a key string with a default used when the key is absent. FileCodeCheckConfigBase0 holds the
 * first and last load steps, with overloads that cap a stored step at a caller's maximum.
 * FileCodeCheckConfigBase adds wave and elevation values, the member and joint check switches with
 * their code names, hydrostatic and strength settings, the displaced position flag and a minimum
 * joint capacity percentage. The two check switches are also exposed as a single index, and
 * GetCodeCheckIndex and SetCodeCheckIndex convert between the pair and that index.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Base class for those configuration files with load steps used in code checks
    /// </summary>
    public class FileCodeCheckConfigBase0 : FileConfiguration
    {
        /// <summary>
        /// These strings are the keys passed to Prop, so renaming one loses access to values stored
        /// under the old key.
        /// </summary>
        public const String Code_Check_First_Load_Step = "Code Check First Load Step";
        public const String Code_Check_Last_Load_Step = "Code Check Last Load Step";

        public FileCodeCheckConfigBase0(String path) : base(path)
        {
        }

        public FileCodeCheckConfigBase0(FileCodeCheckConfigBase0 fc) : base(fc)
        {
        }

        public int GetFirstLoadStep()
        {
            return this.Prop.GetInt(Code_Check_First_Load_Step, 0);
        }

        public int GetFirstLoadStep(int maxLS)
        {
            // Only the upper bound is enforced: with maxLS 10 a stored 15 becomes 10, while
            // negative values pass unchanged; an unset step reads 0.
            int loadStep = this.Prop.GetInt(Code_Check_First_Load_Step, 0);
            if (loadStep > maxLS)
            {
                loadStep = maxLS;
            }
            return loadStep;
        }

        /// <summary>
        /// Without a maximum, an unset last step reads 0 rather than the last available step.
        /// </summary>
        public int GetLastLoadStep()
        {
            return this.Prop.GetInt(Code_Check_Last_Load_Step, 0);
        }

        public int GetLastLoadStep(int maxLS)
        {
            // Unlike the first step, an unset last step defaults to maxLS, so with nothing stored
            // and maxLS 10 the range ends at 10; a stored 12 is also capped to 10.
            int loadStep = this.Prop.GetInt(Code_Check_Last_Load_Step, maxLS);
            if (loadStep > maxLS)
            {
                loadStep = maxLS;
            }
            return loadStep;
        }

        public void SetFirstLoadStep(int ls)
        {
            this.Prop.Put(Code_Check_First_Load_Step, ls);
        }

        public void SetLastLoadStep(int ls)
        {
            this.Prop.Put(Code_Check_Last_Load_Step, ls);
        }
    }


    /// <summary>
    /// Base class for those configuration files with wave info used in code checks
    /// </summary>
    public class FileCodeCheckConfigBase : FileCodeCheckConfigBase0
    {
        /// <summary>
        /// The "(Ft)" text is part of the stored key; the getters return the stored numbers with no
        /// unit conversion.
        /// </summary>
        public const String Code_Check_Wave_Height = "Code Check Wave Height (Ft)";
        public const String Code_Check_Wave_Length = "Code Check Wave Length (Ft)";
        public const String Code_Check_Water_Surface_Elev = "Code Check Water Surface Elevation (Ft)";
        public const String Code_Check_Mudline_Elev = "Code Check Mudline Elevation (Ft)";

        public const String Perform_Member_Code_Check = "Perform Member Code Check";
        public const String Perform_Joint_Code_Check = "Perform Joint Code Check";
        public const String Member_Code_Check_Code = "Member Code Check Code";
        public const String Joint_Code_Check_Code = "Joint Code Check Code";

        public const String Hydrostatic_Check = "Hydrostatic Check";
        public const String Use_Stub_For_Member_Check = "Use Stub Properties for Member Check";

        public const String Load_Step_Strength = "Load Step for Strength";
        public const String ASIF_Strength = "ASIF for Strength";

        public const String Displaced_Position = "Displaced Position";

        public const String Minimum_Capacity_Percentage_Limit = "Minimum Capacity Percentage Limit";

        public FileCodeCheckConfigBase(String path) : base(path)
        {
        }

        public FileCodeCheckConfigBase(FileCodeCheckConfigBase fc) : base(fc)
        {
        }

        public Double GetWaterSurfaceElevation()
        {
            return this.Prop.GetDouble(Code_Check_Water_Surface_Elev, 0.0);
        }

        public void SetWaterSurfaceElevation(Double wse)
        {
            this.Prop.Put(Code_Check_Water_Surface_Elev, wse);
        }

        public Double GetMudlineElevation()
        {
            return this.Prop.GetDouble(Code_Check_Mudline_Elev, 0.0);
        }

        public void SetMudlineElevation(Double me)
        {
            this.Prop.Put(Code_Check_Mudline_Elev, me);
        }

        public Double GetWaveLength()
        {
            return this.Prop.GetDouble(Code_Check_Wave_Length, 0.0);
        }

        public void SetWaveLength(Double wl)
        {
            this.Prop.Put(Code_Check_Wave_Length, wl);
        }

        public Double GetWaveHeight()
        {
            return this.Prop.GetDouble(Code_Check_Wave_Height, 0.0);
        }

        public void SetWaveHeight(Double wh)
        {
            this.Prop.Put(Code_Check_Wave_Height, wh);
        }

        public bool PerformJointCodeCheck()
        {
            return this.Prop.GetBool(Perform_Joint_Code_Check, false);
        }

        public void SetPerformJointCodeCheck(bool jcc)
        {
            this.Prop.Put(Perform_Joint_Code_Check, jcc);
        }

        public bool PerformMemberCodeCheck()
        {
            // Member checks default to on and joint checks to off, so a new configuration reports
            // index 0.
            return this.Prop.GetBool(Perform_Member_Code_Check, true);
        }

        public void SetUseStubForMemberCheck(bool yes)
        {
            this.Prop.Put(Use_Stub_For_Member_Check, yes);
        }

        public bool UseStubForMemberCheck()
        {
            return this.Prop.GetBool(Use_Stub_For_Member_Check, false);
        }

        public void SetUseDisplacedPosition(bool yes)
        {
            this.Prop.Put(Displaced_Position, yes);
        }

        public bool UseDisplacedPosition()
        {
            return this.Prop.GetBool(Displaced_Position, false);
        }

        /// <summary>
        /// Maps the two switches to an index: member only gives 0, joint only 1, both 2, and
        /// neither 3.
        /// </summary>
        public int GetCodeCheckIndex()
        {
            if (PerformMemberCodeCheck())
            {
                if (PerformJointCodeCheck())
                {
                    return (2);
                }
                else
                {
                    return (0);
                }
            }
            else
            {
                if (PerformJointCodeCheck())
                {
                    return (1);
                }
                else
                {
                    return (3);
                }
            }
        }

        public void SetPerformMemberCodeCheck(bool mcc)
        {
            this.Prop.Put(Perform_Member_Code_Check, mcc);
        }

        public String GetMemberCodeCheckCode()
        {
            // No default is passed, so what an unset code returns depends on Prop.GetString.
            return this.Prop.GetString(Member_Code_Check_Code);
        }

        public void SetMemberCodeCheckCode(String code)
        {
            this.Prop.Put(Member_Code_Check_Code, code);
        }

        public String GetJointCodeCheckCode()
        {
            return this.Prop.GetString(Joint_Code_Check_Code);
        }

        public void SetHydrostaticCheck(int type)
        {
            this.Prop.Put(Hydrostatic_Check, type);
        }

        public int GetHydrostaticCheckType()
        {
            // Defaults to type 1, not 0, when unset.
            return this.Prop.GetInt(Hydrostatic_Check, 1);
        }

        public void SetJointCodeCheckCode(String code)
        {
            this.Prop.Put(Joint_Code_Check_Code, code);
        }

        public int GetLoadStepForStrength(int maxLS)
        {
            // Capped like the load step overloads: an unset step reads 0 and values above maxLS
            // are cut to maxLS.
            int loadStep = this.Prop.GetInt(Load_Step_Strength, 0);
            if (loadStep > maxLS)
            {
                loadStep = maxLS;
            }
            return loadStep;
        }

        public void SetLoadStepForStrength(int ls)
        {
            this.Prop.Put(Load_Step_Strength, ls);
        }

        public Double GetAsifForStrength()
        {
            return this.Prop.GetDouble(ASIF_Strength, 1.0);
        }

        public void SetAsifForStrength(Double asif)
        {
            this.Prop.Put(ASIF_Strength, asif);
        }

        public void SetCodeCheckIndex(int index)
        {
            // Inverse of GetCodeCheckIndex. Index 3 and any other value, negative ones included,
            // turn both checks off, so SetCodeCheckIndex(7) followed by GetCodeCheckIndex returns
            // 3.
            switch (index)
            {
                case 0:
                    {
                        // Both switches are written on every path, so no earlier switch value
                        // survives a call.
                        SetPerformMemberCodeCheck(true);
                        SetPerformJointCodeCheck(false);
                        break;
                    }
                case 1:
                    {
                        SetPerformMemberCodeCheck(false);
                        SetPerformJointCodeCheck(true);
                        break;
                    }
                case 2:
                    {
                        SetPerformMemberCodeCheck(true);
                        SetPerformJointCodeCheck(true);
                        break;
                    }
                default:
                    {
                        SetPerformMemberCodeCheck(false);
                        SetPerformJointCodeCheck(false);
                        break;
                    }
            }
        }

        public void SetMinimumJointCapacityLimitInPercentage(Double percentage)
        {
            this.Prop.Put(Minimum_Capacity_Percentage_Limit, percentage);
        }

        public Double GetMinimumJointCapacityLimitInPercentage()
        {
            return this.Prop.GetDouble(Minimum_Capacity_Percentage_Limit, 0.0);
        }
    }
}
