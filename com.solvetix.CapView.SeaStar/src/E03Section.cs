/*
 * Writes a section for element type 3 as one fixed-width line chosen by Type, followed by the
 * Hydro data. Unlike E02Section, each line starts with a 5-wide flag (1 for tubes, 0 otherwise).
 * The torsion constant comes before the inertias, the inertias are written Y then X, and two
 * 5-wide shear area ratios are added.
 */
using System;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar;

public class E03Section : DcSsLbSection, IEqual, IWrite
{
    public E03Section(int ssVersion): base(ssVersion)
    {
    }

    public E03Section(DrGenericMember elem, DfEditMacro editMacro, int ssVersion): base(elem, editMacro, ssVersion)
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

    public virtual int Write(StreamWriter outFile, int grpElemType)
    {
        WriteSec(outFile);
        Hydro.Write(outFile);
        return 0;
    }

    protected void WriteSec(StreamWriter outFile)
    {
        // Types other than 0, 1 and 2 write no section line.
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
    }

    protected void WriteTube(StreamWriter outFile)
    {
        outFile.Write("{0, 5:G}", 1);
        outFile.Write(To10Chars(Tube.OutsideDiameter));
        outFile.Write(To10Chars(Tube.WallThickness));
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        outFile.Write(To10Chars(Tube.GetTorsionOfInertia()));
        outFile.Write("                    ");
        // Tubes take both shear ratios from the edit macro when one is set; otherwise they write
        // the tube's AreaShear value twice.
        if (editMacro != null)
        {
            outFile.Write(To5Chars(editMacro.ShearAreaRatio));
            outFile.WriteLine(To5Chars(editMacro.ShearAreaRatio));
        }
        else
        {
            outFile.Write(To5Chars(Tube.AreaShear));
            outFile.WriteLine(To5Chars(Tube.AreaShear));
        }
    }

    protected void WriteAisc(StreamWriter outFile)
    {
        outFile.Write("{0, 5:G}", 0);
        double axialArea = AISC.GetAxialArea();
        outFile.Write(To10Chars(axialArea));
        outFile.Write("          ");
        Double3D principalAxesMomentOfInertiaAndAngle = AISC.GetPrincipalAxesMomentOfInertiaAndAngle();
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        outFile.Write(To10Chars(AISC.GetTorsionOfInertia()));
        outFile.Write(To10Chars(principalAxesMomentOfInertiaAndAngle.Y));
        outFile.Write(To10Chars(principalAxesMomentOfInertiaAndAngle.X));
        // Each shear ratio is the shear area divided by the axial area, passed through
        // ShearAreaRatio; for example, shear area 4 over axial area 10 gives 0.4.
        double sr = AISC.GetShearArea2() / axialArea;
        sr = ShearAreaRatio(sr);
        outFile.Write(To5Chars(sr));
        sr = AISC.GetShearArea3() / axialArea;
        sr = ShearAreaRatio(sr);
        outFile.Write(To5Chars(sr));
        // The member angle in degrees is converted to radians and added to the principal-axis
        // angle Z.
        double val = principalAxesMomentOfInertiaAndAngle.Z + Elem.AngleInDegMSR * Math.PI / 180.0;
        outFile.WriteLine(To10Chars(val));
    }

    private double ShearAreaRatio(double sr)
    {
        // A zero or negative ratio defaults to 5/6 (about 0.833). Very large values, such as the
        // infinity from a positive shear area over a zero axial area, are capped at 1E+98.
        if (sr <= 0.0)
        {
            sr = 5.0 / 6.0;
        }
        if (sr > 1E+98)
        {
            sr = 1E+98;
        }
        return sr;
    }

    protected void WriteGeneral(StreamWriter outFile)
    {
        outFile.Write("{0, 5:G}", 0);
        outFile.Write(To10Chars(General.AreaAxial));
        outFile.Write("          ");
        outFile.Write(To10Chars(Hydro.SH.RiserIntD));
        outFile.Write(To10Chars(General.TorsionOfInertia));
        Double3D principalAxesMomentOfInertiasAndAngle = General.GetPrincipalAxesMomentOfInertiasAndAngle();
        outFile.Write(To10Chars(principalAxesMomentOfInertiasAndAngle.Y));
        outFile.Write(To10Chars(principalAxesMomentOfInertiasAndAngle.X));
        outFile.Write(To5Chars(GetShearAreaRatio(General.AreaShear2, General.AreaAxial)));
        outFile.Write(To5Chars(GetShearAreaRatio(General.AreaShear3, General.AreaAxial)));
        double val = principalAxesMomentOfInertiasAndAngle.Z + Elem.AngleInDegMSR * Math.PI / 180.0;
        outFile.WriteLine(To10Chars(val));
    }

    /// <summary>
    /// Unlike ShearAreaRatio, a zero shear area stays 0 instead of defaulting to 5/6. A nonzero
    /// shear area with a zero axial area throws, and results of 1E+98 or more are capped; for
    /// example, 3 over 12 gives 0.25.
    /// </summary>
    private double GetShearAreaRatio(double shearArea, double axialArea)
    {
        double ratio = shearArea;
        if (ratio != 0.0)
        {
            if (axialArea == 0.0)
            {
                throw new Exception("Section Data Error: CAP cannot accept the case where a shear area is non-zero while axial area is zero.");
            }
            ratio /= axialArea;
        }
        if (ratio < 1E+98)
        {
            return ratio;
        }
        return 1E+98;
    }
}
