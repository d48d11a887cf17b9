/*
 * Supplies RainflowFatigueSCF.cfg as the configuration file name to FileFatigueSCF through the
 * GetConfigurationFileName override.
 */
using System;
namespace com.solvetix.SpecialFiles
{
    public class FileFatigueSCFConfigRainflow : FileFatigueSCF
    {
        private const String ConfigurationFileName = "RainflowFatigueSCF.cfg";

        public FileFatigueSCFConfigRainflow(String path) : base(path)
        {
        }

        public override String GetConfigurationFileName()
        {
            return ConfigurationFileName;
        }
    }
}
