/*
 * AISC 14th edition variant of the code check configuration. It names the settings file
 * AiscCodeCheck.cfg and writes header lines that spell out the stored code check type and
 * applicable section choice, followed by the shared lines from the base class.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    public class FileAisc14thEdConfiguration : FileAiscCodeCheckConfiguration
    {
        private const string ConfigurationFileName = "AiscCodeCheck.cfg";
        /// <summary>
        /// Index 0 is ASD and 1 LRFD, matching the base class, which uses ASD factors for type 0
        /// and LRFD for any other value.
        /// </summary>
        public static string[] CodeCheckTypes = new string[] { "AISC 14th edition (2010) ASD Load", "AISC 14th edition (2010) LRFD Load" };
        public static string[] ApplicationSections = new String[] { "All AISC Section Members with CC Implementation", "Selected AISC Section Members", "Selected Regular Tubular Members (not including AISC Tube Section)", "All Members with AISC Code Check Implementation", "Selected Members with AISC Code Check Implementation" };

        public override string GetConfigurationFileName()
        {
            return ConfigurationFileName;
        }

        public FileAisc14thEdConfiguration(string path)
            : base(path)
        {
        }

        public FileAisc14thEdConfiguration(FileAiscCodeCheckConfiguration fc)
            : base(fc)
        {
        }

        public override void WriteHeaderInfoTo(WriteToTextFile fileIR)
        {
            int ccType = GetCodeCheckType();
            // The stored code check and applicable types index these arrays directly, so they must
            // lie in 0 to 1 and 0 to 4 respectively.
            fileIR.WriteLine("//Code Check Type: " + CodeCheckTypes[ccType]);
            fileIR.WriteLine("//Applicable Sections: " + ApplicationSections[GetApplicableType()]);
            base.WriteHeaderInfoTo(fileIR, ccType);
        } 
    }
}
