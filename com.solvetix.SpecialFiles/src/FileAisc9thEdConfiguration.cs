/*
 * Configuration for AISC 9th edition checks with its own file name and header text.
 * WriteHeaderInfoTo writes the code check type and the applicable sections as comment lines, then
 * passes the same type to the base writer.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Configuration for AISC 9th edition checks. Only ASD exists, so a stored code check type
    /// other than 0 throws in WriteHeaderInfoTo.
    /// </summary>
    public class FileAisc9thEdConfiguration : FileAiscCodeCheckConfiguration
    {
        private const string ConfigurationFileName = "AiscCodeCheck9thEd.cfg";
        /// <summary>
        /// Indexed by GetCodeCheckType, so there must be one entry for each stored type that can be
        /// written.
        /// </summary>
        public static string[] CodeCheckTypes = new string[] { "AISC 9th edition (1989) ASD Load" };
        /// <summary>
        /// Indexed by GetApplicableType, whose value must lie between 0 and 4 for these five
        /// entries.
        /// </summary>
        public static string[] ApplicationSections = new String[] { "All AISC Section Members with CC Implementation", "Selected AISC Section Members", "Selected Regular Tubular Members (not including AISC Tube Section)", "All Members with AISC Code Check Implementation", "Selected Members with AISC Code Check Implementation" };

        public override string GetConfigurationFileName()
        {
            return ConfigurationFileName;
        }

        public FileAisc9thEdConfiguration(string path)
            : base(path)
        {
        }

        public FileAisc9thEdConfiguration(FileAiscCodeCheckConfiguration fc)
            : base(fc)
        {
        }

        public override void WriteHeaderInfoTo(WriteToTextFile fileIR)
        {
            int ccType = GetCodeCheckType();
            fileIR.WriteLine("//Code Check Type: " + CodeCheckTypes[ccType]);
            fileIR.WriteLine("//Applicable Sections: " + ApplicationSections[GetApplicableType()]);
            // The type read above is passed on, so the base class writes its part for the same
            // type.
            base.WriteHeaderInfoTo(fileIR, ccType);
        }
    }
}
