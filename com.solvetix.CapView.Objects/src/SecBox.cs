/*
 * Describes a rectangular hollow (box) section by its outside depth, outside flange width and the
 * web and flange wall thicknesses, kept in the base fields D, Bf, Tw and Tf. Two sets of named
 * properties (the Sacs letters and the descriptive names) read and write the same four fields, so
 * either set may be used to enter data. The same dimensions feed the general section built for
 * stiffness, the hydrodynamic sizes (entrapped water, buoyancy, circumference, drag width), the
 * AISC slenderness ratios, a torsion constant and the pressure end force.
 */
using System;

namespace com.solvetix.CapView.Objects
{

public class SecBox : SecAiscDoubleSymmetry {
    public const int SubType = 4;
    public const String TypeLabel = "Box(RHS)";

    public SecBox() {
        SecType = SubType;
    }

    public SecBox(SecAISC s) : base(s) {
        SecType = SubType;
    }

    public SecBox(double aDepth, double at, double b, double bt) {
        SecType = SubType;
        Depth = aDepth;
        WebThickness = at;
        FlangeWidth = b;
        FlangeThickness = bt;
    }

    public double SacsA 
    {
        get { return D; }
        set { D = value; }
    }

    public double SacsB 
    {
        get { return Tw; }
        set { Tw = value; }
    }

    public double SacsC 
    {
        get { return Bf; }
        set { Bf = value; }
    }

    public double SacsD 
    {
        get { return Tf; }
        set { Tf = value; }
    }

    public double Depth 
    {
        get { return D; }
        set { D = value; }
    }

    public double WebThickness 
    {
        get { return Tw; }
        set { Tw = value; }
    }

    public double FlangeWidth 
    {
        get { return Bf; }
        set { Bf = value; }
    }

    public double FlangeThickness 
    {
        get { return Tf; }
        set { Tf = value; }
    }

    public override SecGeneral GetSecGen() {
        SecGeneral sec = new SecGeneral();
        // WebThickness goes to SetBox's at argument and FlangeThickness to bt, so the order here
        // must match that signature.
        sec.SetBox(Depth, WebThickness, FlangeWidth, FlangeThickness);
        return sec;
    }

    public override String GetTypeLabel() {
        return TypeLabel;
    }

    /// <summary>
    /// Diameter of a circle with the same area as the clear inside rectangle. For example, Depth
    /// 0.5, FlangeThickness 0.02, FlangeWidth 0.3 and WebThickness 0.02 give 0.46 × 0.26 = 0.1196,
    /// and sqrt(4 × 0.1196 / π) ≈ 0.390.
    /// </summary>
    public override double GetEquivalentInternalDiameterForEntrappedWater() {
        return Math.Sqrt(4 * (Depth - 2 * FlangeThickness)*(FlangeWidth - 2 *
                WebThickness) / System.Math.PI);
    }
    /// <summary>
    /// Marine growth is added once to each outside dimension before the rectangle is turned into a
    /// circle of equal area.
    /// </summary>
    public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam) {
        return Math.Sqrt(4 * (Depth + marineGrowthInDiam) * (FlangeWidth +
                marineGrowthInDiam) / System.Math.PI);
    }
    public override double GetOutsideCircumferenceLength(double marineGrowthInDiam) {
        return (Depth + marineGrowthInDiam + FlangeWidth +
                marineGrowthInDiam) * 2;
    }
    /// <summary>
    /// The base overload takes the angle first, then the two grown outside dimensions.
    /// </summary>
    public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2) {
        return GetEquivalentWidthForDrag(angleInDegFromAxis2, Depth + marineGrowthInDiam,
                                         FlangeWidth + marineGrowthInDiam);
    }

    public double GetFlangeInnerWidth() {
        // The flat width of the AISC width-to-thickness ratios: the outside width less three
        // thicknesses, as AISC takes it when the corner radius is not known. The clear width, less
        // two, is what the data check, the entrapped water and the inside pressure use.
        return FlangeWidth - 3 * WebThickness;
    }
    public double GetFlangeInnerWidthToThickness() {
        return GetFlangeInnerWidth() / FlangeThickness;
    }
    public override double GetWebInnerDepth() {
        return Depth - 3 * FlangeThickness;
    }
    public double GetWebInnerDepthToWebThickness() {
        return GetWebInnerDepth() / WebThickness;
    }
    /// <summary>
    /// t0 is the mean wall thickness, and (Depth - FlangeThickness) by (FlangeWidth - WebThickness)
    /// is the rectangle through the mid-thickness of the walls.
    /// </summary>
    public override double GetTorsionalConstantC() {
        double t0 = (FlangeThickness + WebThickness) / 2;
        return 2 * (Depth - FlangeThickness) * (FlangeWidth - WebThickness) *
                t0 - 3.862833058845931 * t0 * t0 * t0;
    }
    /// <summary>
    /// The outside pressure acts on the full outside rectangle and the inside pressure on the clear
    /// inside rectangle. Both terms are added, and a zero pressure adds nothing.
    /// </summary>
    public override double GetPressureForce(double outsidePressure, double insidePressure) {
        double p = 0;
        if (outsidePressure != 0) {
            p += outsidePressure * FlangeWidth * Depth;
        }
        if (insidePressure != 0) {
            p += insidePressure * (FlangeWidth - 2 * WebThickness) * (Depth - 2 * FlangeThickness);
        }
        return p;
    }

    /// <summary>
    /// Only the first failing check is reported, with the flange thickness tested before the web. A
    /// null return means both clear dimensions are zero or more.
    /// </summary>
    public override String GetDataCheckMessage() {
        //Remember not to change any entered values, let the user adjust it.
        if (Depth - 2 * FlangeThickness < 0) {
            return "Box's flange thinkness is too large for the given depth height.";
        }
        if (FlangeWidth - 2 * WebThickness < 0) {
            return "Box's web thinkness is too large for the given flange width.";
        }
        return null;
    }
}
}
