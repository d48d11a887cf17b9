using System;
namespace com.solvetix.SpecialFiles
{
    public class FileFatigueSCFConfigSpectral : FileFatigueSCF
    {
        private const String ConfigurationFileName = "SpectralFatigueSCF.cfg";

        public FileFatigueSCFConfigSpectral(String path) : base(path)
        {
        }

        /// <summary>
        /// Supplies the spectral file name so the base class can locate this configuration.
        /// </summary>
        public override String GetConfigurationFileName()
        {
            return ConfigurationFileName;
        }
    }
}
