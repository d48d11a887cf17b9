using System;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Fatigue SCF settings with the code check load step range, kept in a file that each kind of
    /// fatigue analysis names through GetConfigurationFileName.
    /// </summary>
    public class FileFatigueSCF : FileCodeCheckConfigBase0
    {
        private const String ConfigurationFileName = "FatigueSCF.cfg";

        public FileFatigueSCF(String path) : base(path)
        {
            Prop.FileName = path + "\\" + GetConfigurationFileName();
        }

        public virtual String GetConfigurationFileName()
        {
            return ConfigurationFileName;
        }

        // SCF generation settings (CapView code check): base step -1 is the step before the first
        // dynamic step; override 0 keeps each joint's classification; option 0 keeps the largest
        // SCF over the steps.
        public const String Base_Load_Step = "SCF Base Load Step";
        public const String Joint_Classification_Override = "SCF Joint Classification Override";
        public const String Calculation_Option = "SCF Calculation Option";

        public int GetBaseLoadStep()
        {
            return Prop.GetInt(Base_Load_Step, -1);
        }

        public void SetBaseLoadStep(int ls)
        {
            Prop.Put(Base_Load_Step, ls);
        }

        public int GetJointClassificationOverride()
        {
            return Prop.GetInt(Joint_Classification_Override, 0);
        }

        public void SetJointClassificationOverride(int jcOverride)
        {
            Prop.Put(Joint_Classification_Override, jcOverride);
        }

        public int GetCalculationOption()
        {
            return Prop.GetInt(Calculation_Option, 0);
        }

        public void SetCalculationOption(int option)
        {
            Prop.Put(Calculation_Option, option);
        }

        /// <summary>
        /// The settings as "//" comment lines of an SCF data file.
        /// </summary>
        public void WriteComments(com.solvetix.UtilG.WriteToTextFile file)
        {
            file.WriteLine("//" + Base_Load_Step + " = " + GetBaseLoadStep());
            file.WriteLine("//" + Joint_Classification_Override + " = " + GetJointClassificationOverride());
            file.WriteLine("//" + Calculation_Option + " = " + GetCalculationOption());
        }
    }
}
