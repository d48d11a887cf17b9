/*
 * Holds AISC code check settings as named entries in the inherited Prop store, with a getter and a
 * setter per setting and a default returned when an entry is absent. A subclass supplies the
 * settings file name, which the path constructor appends to the given directory. The subclass also
 * supplies the report header through the one-argument WriteHeaderInfoTo. The two-argument overload
 * writes the shared header lines, choosing ASD or LRFD factors by the code check type.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    public abstract class FileAiscCodeCheckConfiguration : FileCodeCheckConfigBase0
    {
        /// <summary>
        /// These strings are the keys each setting is stored under in Prop; renaming one means
        /// values saved earlier are no longer found under it.
        /// </summary>
        public const string Gravity_Load_Step = "Gravity Load Step";
        public const string Dead_Load_Step = "Dead Load Step";
        public const string Allowable_Stress_Increase_Factor = "Allowable Stress Increase Factor";
        public const string Gravity_LRFD_Factor = "Gravity LRFD Factor";
        public const string Gravity_ASD_Factor = "Gravity ASD Factor"; 
        public const string Dead_Load_LRFD_Factor = "Dead Load LRFD Factor";
        public const string Dead_Load_ASD_Factor = "Dead Load ASD Factor"; 
        public const string Live_Load_LRFD_Factor = "Live Load LRFD Factor";
        public const string Live_Load_ASD_Factor = "Live Load ASD Factor";
        public const string Global_Override_K_Flag = "Global Override K Flag";
        public const string Global_Override_K = "Global Override K";
        public const string NUMBER_OF_CHECK_POINTS = "Number of Check Points";
        public const string CODE_CHECK_TYPE = "Code Check type";
        public const string APPLICABLE_TYPE = "Applicable Type";

        /// <summary>
        /// This is called from the path constructor before the subclass's own constructor body has
        /// run, so an override must not depend on instance fields set there.
        /// </summary>
        public abstract string GetConfigurationFileName();

        /// <summary>
        /// The settings file is the subclass's file name inside path, joined with a backslash.
        /// </summary>
        public FileAiscCodeCheckConfiguration(string path) : base (path)
        {
            Prop.FileName = path + "\\" + GetConfigurationFileName();
        }

        /**
         * copy constructor
         */
        public FileAiscCodeCheckConfiguration(FileAiscCodeCheckConfiguration fc) : base(fc)
        {
        }

        public void SetGravityLoadStep(int ls)
        {
            Prop.Put (Gravity_Load_Step, ls);
        }

        /// <summary>
        /// Defaults when unset: both load steps are 0, every amplification and stress increase
        /// factor is 1.0, and the override K is 1.0 with the override off. The check point count
        /// defaults to five, and the code check and applicable types to 0.
        /// </summary>
        public int GetGravityLoadStep()
        {
            return Prop.GetInt (Gravity_Load_Step, 0);
        }

        public void SetDeadLoadStep(int ls)
        {
            Prop.Put (Dead_Load_Step, ls);
        }

        public int GetDeadLoadStep()
        {
            return Prop.GetInt (Dead_Load_Step, 0);
        }

        public void SetAllowableStressIncreaseFactor(double factor)
        {
            Prop.Put (Allowable_Stress_Increase_Factor, factor);
        }

        public double GetAllowableStressIncreaseFactor()
        {
            return Prop.GetDouble(Allowable_Stress_Increase_Factor, 1.0);
        }

        public void SetGravityLRFDFactor(double factor)
        {
            Prop.Put (Gravity_LRFD_Factor, factor);
        }

        public double GetGravityLRFDFactor()
        {
            return Prop.GetDouble(Gravity_LRFD_Factor, 1.0);
        }

        public void SetGravityASDFactor(double factor)
        {
            Prop.Put (Gravity_ASD_Factor, factor);
        }

        public double GetGravityASDFactor()
        {
            return Prop.GetDouble(Gravity_ASD_Factor, 1.0);
        }

        public void SetDeadLoadLRFDFactor(double factor)
        {
            Prop.Put (Dead_Load_LRFD_Factor, factor);
        }

        public double GetDeadLoadLRFDFactor()
        {
            return Prop.GetDouble(Dead_Load_LRFD_Factor, 1.0);
        }
        public void SetDeadLoadASDFactor(double factor)
        {
            Prop.Put (Dead_Load_ASD_Factor, factor);
        }

        public double GetDeadLoadASDFactor()
        {
            return Prop.GetDouble(Dead_Load_ASD_Factor, 1.0);
        }

        public void SetLiveLoadLRFDFactor(double factor)
        {
            Prop.Put (Live_Load_LRFD_Factor, factor);
        }

        public double GetLiveLoadLRFDFactor()
        {
            return Prop.GetDouble(Live_Load_LRFD_Factor, 1.0);
        }

        public void SetLiveLoadASDFactor(double factor)
        {
            Prop.Put (Live_Load_ASD_Factor, factor);
        }

        public double GetLiveLoadASDFactor()
        {
            return Prop.GetDouble(Live_Load_ASD_Factor, 1.0);
        }

        public bool IsGlobalOverrideK()
        {
            // The flag is stored as 1 or 0; any non-zero stored value reads as on.
            return Prop.GetInt(Global_Override_K_Flag, 0) != 0;
        }

        public void SetGlobalOverrideKFlag(bool flag)
        {
            Prop.Put(Global_Override_K_Flag, flag ? 1 : 0);
        }

        public void SetGlobalOverrideK(double kfactor)
        {
            Prop.Put (Global_Override_K, kfactor);
        }

        public double GetGlobalOverrideK()
        {
            return Prop.GetDouble(Global_Override_K, 1.0);
        }

        public void SetNumberOfCheckPoints(int nop)
        {
            Prop.Put (NUMBER_OF_CHECK_POINTS, nop);
        }

        public int GetNumberOfCheckPoints()
        {
            return Prop.GetInt(NUMBER_OF_CHECK_POINTS, 5);
        }

        public void SetCodeCheckType(int ccType)
        {
            Prop.Put (CODE_CHECK_TYPE, ccType);
        }

        /// <summary>
        /// WriteHeaderInfoTo treats type 0 as ASD and every other value as LRFD; the value is not
        /// range-checked here.
        /// </summary>
        public int GetCodeCheckType()
        {
            return Prop.GetInt(CODE_CHECK_TYPE, 0);
        }

        public void SetApplicableType(int aType)
        {
            Prop.Put (APPLICABLE_TYPE, aType);
        }

        public int GetApplicableType()
        {
            // The applicable type is stored as a plain index; the subclass's list of section
            // choices gives each value its meaning.
            return Prop.GetInt(APPLICABLE_TYPE, 0);
        }

        /// <summary>
        /// Empty here; FileAisc14thEdConfiguration overrides it to write its own lines and then
        /// call the two-argument overload.
        /// </summary>
        public virtual void WriteHeaderInfoTo (WriteToTextFile fileIR)
        {

        }

        /// <summary>
        /// Every line written starts with //. Type 0 selects the ASD amplification factors and any
        /// other value the LRFD ones, while the gravity and dead load steps are the same for both.
        /// </summary>
        public virtual void WriteHeaderInfoTo(WriteToTextFile fileIR, int codeCheckType)
        {
            fileIR.WriteLine("//Allowable Stress Increase Factor = " + GetAllowableStressIncreaseFactor().ToString());
            fileIR.WriteLine("//Analysis Response Amplication Factors:");
            if (codeCheckType == 0)
            {
                fileIR.WriteLine("//  Gravity/buoyancy Load Amplification Factor = " + GetGravityASDFactor().ToString() + " at Load Step = " + GetGravityLoadStep().ToString());
                fileIR.WriteLine("//              Dead Load Amplification Factor = " + GetDeadLoadASDFactor().ToString() + " at Load Stpe = " + GetDeadLoadStep().ToString());
                fileIR.WriteLine("//              Live Load Amplification Factor = " + GetLiveLoadASDFactor().ToString());
            }
            else
            {
                fileIR.WriteLine("//  Gravity/buoyancy Load Amplification Factor = " + GetGravityLRFDFactor().ToString() + " at Load Step = " + GetGravityLoadStep().ToString());
                fileIR.WriteLine("//              Dead Load Amplification Factor = " + GetDeadLoadLRFDFactor().ToString() + " at Load Stpe = " + GetDeadLoadStep().ToString());
                fileIR.WriteLine("//              Live Load Amplification Factor = " + GetLiveLoadLRFDFactor().ToString());
            }

            // When the override is off, the K value itself is not written.
            if (IsGlobalOverrideK())
            {
                fileIR.WriteLine("//Override all member K values to " + GetGlobalOverrideK().ToString());
            }
            else
            {
                fileIR.WriteLine("//No global K value override");
            }

            fileIR.WriteLine("//First and Last Check Check Load Steps: " + GetFirstLoadStep().ToString() + " and " + GetLastLoadStep().ToString());
            fileIR.WriteLine("//Number of Check Points along Member = " + GetNumberOfCheckPoints().ToString());
        }
    }


}
