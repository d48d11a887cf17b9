/*
 * Builds and writes the SeaStar linear beam element record. The first fixed-width line holds node,
 * material, section, fatigue, geometric-stiffness, catenary, initial-force, buoyancy, eccentricity
 * and release data, and optional hinge, moment and deformation lines follow it. The moments and
 * deformations come from the constructor, and the edit macro steers fatigue and stiffness output.
 * Write also sets hinge flags on the element, and they stay set after the call.
 */
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.SeaStar;

public class E03LinearBeam : SsLinearBeam, IWrite
{
    private int SeaStarVersion;

    private EditMacro editMacro;

    public E03LinearBeam()
    {
    }

    public E03LinearBeam(GenericMember generic, DfEditMacro em, int ssVersion, Double12D moments, Double12D deformations)
        : base(generic)
    {
        Moments = moments;
        Deformations = deformations;
        NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
        SeaStarVersion = ssVersion;
        editMacro = em;
    }

    public override int PrintResultsForFatigue()
    {
        int resultsForFatigue = base.PrintResultsForFatigue();
        // In analysis mode 1 a fatigue code of 1 from the base class becomes 0; other codes pass
        // through unchanged.
        if (resultsForFatigue == 1 && editMacro.AnalysisMode == 1)
        {
            resultsForFatigue = 0;
        }
        return resultsForFatigue;
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
        // Each failed node lookup (a negative number) adds one error. The line is still written
        // with the negative number, and the count is returned.
        int errorCount = 0;
        int nodeINumber = NodeNumber(NodeI);
        if (nodeINumber < 0)
        {
            errorCount++;
        }
        int nodeJNumber = NodeNumber(NodeJ);
        if (nodeJNumber < 0)
        {
            errorCount++;
        }
        int nodeKNumberWithError = DbScreen.Node.GetNodeKNumberWithError(NodeK);
        if (nodeKNumberWithError < 0)
        {
            errorCount++;
        }
        outFile.Write("{0, 5:G}", ObjectNumber);
        outFile.Write("{0, 5:G}", nodeINumber);
        outFile.Write("{0, 5:G}", nodeJNumber);
        outFile.Write("{0, 5:G}", 1);
        outFile.Write("{0, 5:G}", nodeKNumberWithError);
        outFile.Write("{0, 5:G}", MatNo);
        outFile.Write("{0, 5:G}", SecNo);
        // In analysis mode 2 the fatigue column is forced to 1 without calling
        // PrintResultsForFatigue.
        int fatigueCode = 1;
        if (editMacro.AnalysisMode != 2)
        {
            fatigueCode = PrintResultsForFatigue();
        }
        outFile.Write("{0, 5:G}", fatigueCode);
        // Either override constant wins over the element's own GeometricStiffness, which is used
        // only when neither matches.
        if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ONLY)
        {
            outFile.Write("{0, 5:G}", 0);
        }
        else if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ANDBENDING)
        {
            outFile.Write("{0, 5:G}", 1);
        }
        else
        {
            outFile.Write("{0, 5:G}", (GeometricStiffness != 0) ? 1 : 0);
        }
        double num5 = 0.0;
        double num6 = 0.0;
        xGenericMemberASCE10 xGenericMemberASCE = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(genMember.Name);
        if (xGenericMemberASCE != null && xGenericMemberASCE.IsBehaveLikeTruss())
        {
            Hingei.Data[4] = true;
            Hingei.Data[5] = true;
            Hingej.Data[4] = true;
            Hingej.Data[5] = true;
        }
        // With the special code on, tension-only members get the X hinge at end I. Otherwise
        // special check type 1 puts a small negative value in the first trailing field, and type 2
        // puts a small positive value in the second.
        if (editMacro.ASC10ESpecialSeaStarCode != 0)
        {
            if (DB2SeaStar.ASCE10TensionOnlyMembers.Contains(genMember.Name))
            {
                Hingei.X = true;
            }
            else if (xGenericMemberASCE != null)
            {
                if (xGenericMemberASCE.SpecialCheckType == 1)
                {
                    num5 = -0.0001;
                }
                else if (xGenericMemberASCE.SpecialCheckType == 2)
                {
                    num6 = 0.0001;
                }
            }
        }
        if (DbScreen.GetSpecialSeaStarMemberActionCode(genMember.Name) == 0)
        {
            Hingei.Data[0] = true;
        }
        int releaseCode = base.EndRelease ? 1 : 0;
        outFile.Write("{0, 5:G}", 0);
        outFile.Write("{0, 5:G}", NoCatenary);
        double initialForce = InitForce;
        // A zero initial force falls back to the eighth moment component, Moments.Data[7].
        if (initialForce == 0.0 && Moments != null)
        {
            initialForce = Moments.Data[7];
        }
        outFile.Write(To10Chars(initialForce));
        outFile.Write("{0, 2:G}", Buoy);
        // Version 0 gives the eccentricity number two columns; later versions give it three.
        if (SeaStarVersion == 0)
        {
            outFile.Write("{0, 2:G}", EccNo);
        }
        else
        {
            outFile.Write("{0, 3:G}", EccNo);
        }
        // The release code starts from EndRelease (0 or 1). It becomes 1 when any moment is
        // nonzero and 2 when any deformation is nonzero, and the deformation check wins. For
        // example, EndRelease false with nonzero deformations gives 2.
        if (Moments != null && !Moments.EqualZero())
        {
            releaseCode = 1;
        }
        if (Deformations != null && !Deformations.EqualZero())
        {
            releaseCode = 2;
        }
        outFile.Write("{0, 2:G}", releaseCode);
        outFile.Write("        ");
        outFile.Write(To10Chars(num5));
        outFile.Write(To10Chars(num6));
        outFile.WriteLine("");
        if (releaseCode > 0)
        {
            // The hinge line is written whenever the release code is positive, but the twelve
            // moments follow on it only when they are nonzero.
            outFile.Write("    {0, 6:G}    {1, 6:G}", Hingei.ToString(), Hingej.ToString());
            if (Moments != null && !Moments.EqualZero())
            {
                for (int i = 0; i < 12; i++)
                {
                    outFile.Write(To10Chars(Moments.Data[i]));
                }
            }
            outFile.WriteLine("");
            if (releaseCode == 2)
            {
                if (Deformations != null && !Deformations.EqualZero())
                {
                    outFile.Write("                    ");
                    for (int j = 0; j < 12; j++)
                    {
                        outFile.Write(To10Chars(Deformations.Data[j]));
                    }
                }
                outFile.WriteLine("");
            }
        }
        if (errorCount > 0)
        {
            MessageBox.Show("An error is found in a linear beam element with SeaStar ID " + ObjectNumber);
        }
        return errorCount;
    }

    protected int NodeNumber(string nodeName)
    {
        return DbScreen.Node.GetNodeNumberWithError(nodeName);
    }
}
