/*
 * Writes a SeaStar inelastic beam-column material: curvature, section code, a fixed blank block
 * and the fail code, then either tube data or general-option data.
 */
using System.IO;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.SeaStar;

public class E04Material : BeamColumnMaterial, IEqual, IWrite
{
    private bool stiffenJEnd;

    public E04Material()
    {
    }

    public E04Material(DrGenericMaterial genMat, DrGenericMember mem, bool generalOption, int ssVersion, bool usePCAxis)
        : base(genMat, mem, generalOption, ssVersion, usePCAxis)
    {
        // Members whose name starts with JntFlx are flagged, and the flag is passed to
        // WriteGeneralOption.
        stiffenJEnd = mem.Name.StartsWith("JntFlx");
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
        outFile.Write("{0, 2:G}", curvature);
        WriteSectionCode(outFile);
        outFile.Write("    0                                                            ");
        WriteFailCode(outFile);
        // Only SecType 0 without the general option writes tube data; every other case uses the
        // general-option writer.
        if (SecType == 0 && !GeneralOption)
        {
            WriteSecTube(outFile);
        }
        else
        {
            WriteGeneralOption(outFile, stiffenJEnd);
        }
        return 0;
    }
}
