/*
 * Describes a channel section by depth, flange width, web thickness, flange thickness, the value
 * kept in K and the fillet radius Ri, with named properties that alias those base fields. The
 * centroid's distance from the back of the web is recomputed from the current dimensions whenever
 * it is needed. That distance feeds the general section built for stiffness and the points at
 * which combined axial and bending stresses are found. The channel is treated as open, so it holds
 * no entrapped water and takes only an outside pressure term.
 */
using System;

namespace com.solvetix.CapView.Objects
{

public class SecChannel : SecAiscSingleSymmetry {
    /// <summary>
    /// Holds the result of the last GetCentroidDistanceToLeftWebEdge call and is overwritten on
    /// each call.
    /// </summary>
    private double CentroidDistanceToLeftWebEdge;

    public const int SubType = 5;
    public const String TypeLabel = "Channel";

    public SecChannel() {
        SecType = SubType;
    }

    public SecChannel(SecAISC s) : base(s) {
        SecType = SubType;
    }

    /// <summary>
    /// The e2s argument is stored in K, but GetSecGen does not read K.
    /// </summary>
    public SecChannel(double aDepth, double bWidth,
            double cWebt, double dFt, double e2s) {
        SecType = SubType;
        D = aDepth;
        Bf = bWidth;
        Tw = cWebt;
        Tf = dFt;
        K = e2s;
    }

    public double SacsA 
    {
        get { return D; }
        set { D = value; }
    }
    public double SacsB 
    {
        get { return Bf; }
        set { Bf = value; }
    }

    public double SacsC 
    {
        get { return Tw; }
        set { Tw = value; }
    }

    public double SacsD 
    {
        get { return Tf; }
        set { Tf = value; }
    }

    public double SacsE 
    {
        get { return K; }
        set { K = value; }
    }

    public double SacsF 
    {
        get { return Ri; }
        set { Ri = value; }
    }

    public double Depth 
    {
        get { return D; }
        set { D = value; }
    }

    public double FlangeWidth 
    {
        get { return Bf; }
        set { Bf = value; }
    }

    public double WebThickness 
    {
        get { return Tw; }
        set { Tw = value; }
    }

    public double FlangeThickness 
    {
        get { return Tf; }
        set { Tf = value; }
    }

    public double FilletRadius 
    {
        get { return Ri; }
        set { Ri = value; }
    }

    public override SecGeneral GetSecGen() {
        SecGeneral sec = new SecGeneral();
        double cd = GetCentroidDistanceToLeftWebEdge();
        // The centroid passed here is the one GetCentroidDistanceToLeftWebEdge works out from the
        // current dimensions, not K.
        sec.SetCHL(SacsA, SacsB, SacsC, SacsD, cd);
        return sec;
    }

    public override String GetTypeLabel() {
        return TypeLabel;
    }

    public override double GetEquivalentInternalDiameterForEntrappedWater() {
        //only consider the situation that outside water is free to come to
        //inside, and it is filled up.
        return 0;
    }
    /// <summary>
    /// With no marine growth the gross area from GetAxialArea is used. Otherwise every dimension,
    /// thicknesses included, grows by the full marineGrowthInDiam, and two flanges plus the web
    /// between them give the area, which is then turned into the diameter of a circle of equal
    /// area.
    /// </summary>
    public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam) {
        double area = 0;
        if (marineGrowthInDiam <= 0) {
            area = GetAxialArea();
        } else {
            double aDepth = Depth + marineGrowthInDiam;
            double bWidth = FlangeWidth + marineGrowthInDiam;
            double cWebt = WebThickness + marineGrowthInDiam;
            double dFt = FlangeThickness + marineGrowthInDiam;
            area = 2 * dFt * bWidth + (aDepth - 2 * dFt) * cWebt;
        }
        return Math.Sqrt(4 * area / System.Math.PI);
    }
    /// <summary>
    /// insidePressure is not used. The outside pressure acts on the same web-plus-flanges area that
    /// GetEquivalentOutsideDiameterForBuoyancy builds.
    /// </summary>
    public override double GetPressureForce(double outsidePressure, double insidePressure) {
        double p = 0;
        if (outsidePressure != 0) {
            p += outsidePressure * ((Depth - FlangeThickness - FlangeThickness) *
                    WebThickness + (FlangeWidth + FlangeWidth) * FlangeThickness);
        }
        return p;
    }
    /// <summary>
    /// The perimeter is twice the sum of the grown depth, the grown flange width and the difference
    /// FlangeThickness minus WebThickness.
    /// </summary>
    public override double GetOutsideCircumferenceLength(double marineGrowthInDiam) {
        return (Depth + marineGrowthInDiam + (FlangeWidth + marineGrowthInDiam) +
                (FlangeThickness - WebThickness)) * 2;
    }
    public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2) {
        return GetEquivalentWidthForDrag(angleInDegFromAxis2, Depth + marineGrowthInDiam,
                                         FlangeWidth + marineGrowthInDiam);
    }

    public double GetWidthUnsupported() {
        return FlangeWidth - WebThickness;
    }

    public double GetDepthUnsupported() {
        return Depth - FlangeThickness - FlangeThickness;
    }

    public double GetWebInnerDepth2Thickness() {
        return GetWebInnerDepth() / WebThickness;
    }

    /// <summary>
    /// This is the distance between the mid-planes of the two flanges.
    /// </summary>
    public double Geth0() {
        return Depth - FlangeThickness;
    }

    /**
     * This has not been verified.
     * @return 
     */
    public double GetIycForCompressionFlange() {
        return 0;
    }

    /// <summary>
    /// The centroid is the area-weighted mean of the web at WebThickness/2 and the two flanges at
    /// FlangeWidth/2. For example, Depth 0.3, FlangeThickness 0.015, WebThickness 0.01 and
    /// FlangeWidth 0.1 give a = 0.0027 and b = 0.003, so the distance is (0.00015 + 0.0000135) /
    /// 0.0057 ≈ 0.0287.
    /// </summary>
    public double GetCentroidDistanceToLeftWebEdge() {
        // Worked out on every call, so it follows later dimension changes.
        double a = (Depth - 2 * FlangeThickness) * WebThickness;
        double b = 2 * FlangeWidth * FlangeThickness;
        CentroidDistanceToLeftWebEdge = (b * FlangeWidth / 2 + a * WebThickness / 2) / (a + b);
        return CentroidDistanceToLeftWebEdge;
    }

    public override double GetWarpingConstantCw() {
        double h0 = Geth0();
        double bkn = WebThickness;
        double b1 = FlangeWidth;
        double tf = FlangeThickness;
        double d = b1 - 0.5 * tf;
        // The flange length d is reduced by half a flange thickness, and the bracket subtracts a
        // term that shrinks as h0·tf/(d·bkn) grows.
        return (h0 * h0 * d * d * d * bkn) * ((1d / 6) - (1 / (8 + 4 * h0 * tf / d / bkn)));
    }

    /// <summary>
    /// The method returns seven values. Index 0 is the axial stress alone. Indexes 1 and 2 add and
    /// subtract the M22 stress at half the depth. Indexes 3 to 6 then add the M33 stress at the
    /// flange tip (FlangeWidth - d) and at the web back (d) to each of those two. An Ag of zero or
    /// less falls back to the gross area.
    /// </summary>
    public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag) {
        double[] s = new double[7];
        if (Ag <= 0) {
            Ag = GetAxialArea();
        }

        s[0] = secForces.Pr / Ag;
        double c = Depth / 2;
        double I = GetMomentOfInertia22();
        double fic = (secForces.M22) * ((c) / (I));
        s[1] = s[0] + fic;
        s[2] = s[0] - fic;

        double d = GetCentroidDistanceToLeftWebEdge();
        double foc = (secForces.M33) * ((1d) / (GetMomentOfInertia33()));

        s[3] = s[1] - foc * (FlangeWidth - d);
        s[4] = s[1] + foc * (d);
        s[5] = s[2] - foc * (FlangeWidth-d);
        s[6] = s[2] + foc*d;

        return s;
    }

    /// <summary>
    /// The full width of both flanges is counted, including the part that overlaps the web.
    /// </summary>
    public double GetFlangeArea() {
        return FlangeThickness * 2 * FlangeWidth;
    }
}
}
