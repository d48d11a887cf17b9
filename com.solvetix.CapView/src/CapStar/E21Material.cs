using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CapStar
{
    /// <summary>
    /// Nonlinear material record: curvature, section code, fixed blank filler, failure code, then
    /// general-option data when needed, and tube data last.
    /// </summary>
    public class E21Material : BeamColumnMaterial, IEqual, IWrite
    {
        public E21Material()
        {
        }

        public E21Material(DrGenericMaterial genMat,
            DrGenericMember mem,
            bool generalOption,
            int               ssVersion,
            bool usePCAxis)
            : base(genMat, mem, generalOption, ssVersion, usePCAxis)
        {
        }

        public int Write(StreamWriter outFile, int elemType)
        {
            outFile.Write("{0, 2:G}",(object)curvature);

            WriteSectionCode(outFile);

            // Fixed-width filler that keeps the failure code at its column; its length must not
            // change.
            outFile.Write("    0                                                            ");
            //1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890123456
            
            WriteFailCode(outFile);

            // WriteSectionCode has already set GeneralOption for every non-tube section, so only a
            // tube without the option skips this block.
            if (SecType != CapCodes.SECTION_TYPE_TUBE
                || GeneralOption)
            {
                WriteGeneralOption(outFile, false);
            }
            
            WriteSecTube(outFile);
            
            return 0;
        }

        public override int WriteSectionCode(StreamWriter outFile)
        {
            // Code 4 is used only for a tube without the general option. Every other case writes
            // 3, and any non-tube section also forces GeneralOption to true as a side effect.
            int sectionCode = 3;
            
            switch (SecType)
            {
                // v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v
                case CapCodes.SECTION_TYPE_TUBE:
                    if (!GeneralOption)
                    {
                        sectionCode = 4;
                    }

                    break;
                // ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^
                default:
                    GeneralOption = true;
                    break;
            }

            outFile.Write("{0, 3:G}",(object)sectionCode);

            return sectionCode;
        }
    }
}
