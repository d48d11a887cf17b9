/*
 * Writes a linear-beam section as one fixed-width line chosen by the section Type, followed by the
 * hydrodynamic data from Hydro. Tube sections give diameter and wall thickness. AISC and general
 * sections give area, principal inertias, torsion constant and a principal angle rotated by the
 * member's own roll angle.
 */
using System;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar;

public class E02Section : DcSsLbSection, IEqual, IWrite
{
    public E02Section(int ssVersion)
        : base(ssVersion)
    {
    }

    public E02Section(DrGenericMember elem, DfEditMacro em, int ssVersion)
        : base(elem, em, ssVersion)
    {
    }

    public override void ConvertFrom(DrGenericMember elem)
    {
        base.ConvertFrom(elem);
    }

    public bool Equal(object sec)
    {
        if (!(sec is SsLbSection))
        {
            return false;
        }
        return Equals((SsLbSection)sec);
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
        // Types other than 0, 1 and 2 write no section line, but the Hydro data is still written,
        // so that section's output is one line shorter.
        switch (Type)
        {
            case 0:
                WriteTube(outFile);
                break;
            case 1:
                WriteAisc(outFile);
                break;
            case 2:
                WriteGeneral(outFile);
                break;
        }
        Hydro.Write(outFile);
        return 0;
    }

    private void WriteTube(StreamWriter outFile)
    {
        outFile.Write("     ");
        outFile.Write(To10Chars(Tube.OutsideDiameter));
        outFile.Write(To10Chars(Tube.WallThickness));
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        outFile.Write(To10Chars(0.0));
        outFile.Write(To10Chars(0.0));
        outFile.WriteLine(To10Chars(0.0));
    }

    private void WriteAisc(StreamWriter outFile)
    {
        outFile.Write("     ");
        outFile.Write(To10Chars(AISC.GetAxialArea()));
        // The second field is zero for AISC and general sections, while tubes put the wall
        // thickness there.
        outFile.Write(To10Chars(0.0));
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        Double3D principalAxesMomentOfInertiaAndAngle = AISC.GetPrincipalAxesMomentOfInertiaAndAngle();
        outFile.Write(To10Chars(principalAxesMomentOfInertiaAndAngle.X));
        outFile.Write(To10Chars(principalAxesMomentOfInertiaAndAngle.Y));
        outFile.Write(To10Chars(AISC.GetTorsionOfInertia()));
        // The member angle is stored in degrees and converted to radians before being added to the
        // principal-axis angle Z; for example 90 degrees adds about 1.5708 to Z.
        double val = principalAxesMomentOfInertiaAndAngle.Z + Elem.AngleInDegMSR * Math.PI / 180.0;
        outFile.WriteLine(To10Chars(val));
    }

    private void WriteGeneral(StreamWriter outFile)
    {
        outFile.Write("     ");
        outFile.Write(To10Chars(General.AreaAxial));
        outFile.Write(To10Chars(0.0));
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        Double3D principalAxesMomentOfInertiasAndAngle = General.GetPrincipalAxesMomentOfInertiasAndAngle();
        outFile.Write(To10Chars(principalAxesMomentOfInertiasAndAngle.X));
        outFile.Write(To10Chars(principalAxesMomentOfInertiasAndAngle.Y));
        outFile.Write(To10Chars(General.TorsionOfInertia));
        double val = principalAxesMomentOfInertiasAndAngle.Z + Elem.AngleInDegMSR * Math.PI / 180.0;
        outFile.WriteLine(To10Chars(val));
    }
}
