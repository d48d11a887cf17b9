/*
 * Describes a PGD cross-section, with two flanges joined by two webs, storing WebDistance in the
 * inherited K field. It supplies hydrodynamic geometry and several design quantities for the
 * section. Hydro values come from a closed inner box of height Depth − 2·FlangeThickness and width
 * WebDistance − WebThickness, plus a Depth by FlangeWidth outline; each area is turned into an
 * equal-area circle diameter. The torsional and warping constants, slenderness ratios and stresses
 * build on inherited section properties such as GetAxialArea, GetMomentOfInertia33 and the elastic
 * section moduli.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecPGD : SecAiscDoubleSymmetry
    {
        public new const int SubType = 11;
        public new const string TypeLabel = "PGD";

        public SecPGD()
        {
            SecType = SubType;
        }

        public SecPGD(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
        /// The parameter order here differs from GetSecGen's call to SetPGD, which passes
        /// WebDistance last and leaves out the fillet radius.
        /// </summary>
        public SecPGD(double aDepth, double at,
                          double exWidth, double bt,
                          double ccWidth, double filletRadius)
        {
            SecType = SubType;
            Depth = aDepth;
            WebThickness = at;
            FlangeWidth = exWidth;
            FlangeThickness = bt;
            WebDistance = ccWidth;
            Ri = filletRadius;
        }

        public double SacsA
        {
            get { return Bf; }
            set { Bf = value; }
        }
        public double SacsB
        {
            get { return Tf; }
            set { Tf = value; }
        }
        public double SacsC
        {
            get { return D; }
            set { D = value; }
        }
        public double SacsD
        {
            get { return Tw; }
            set { Tw = value; }
        }
        public double SacsE
        {
            get { return Ri; }
            set { Ri = value; }
        }
        public double SacsF
        {
            get { return K; }
            set { K = value; }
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
        public double FilletRadius
        {
            get { return Ri; }
            set { Ri = value; }
        }
        /// <summary>
        /// Kept in K, so SacsF returns the same value.
        /// </summary>
        public double WebDistance
        {
            get { return K; }
            set { K = value; }
        }

        //SubType = 11
        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            s.SetPGD(Depth, WebThickness, FlangeWidth, FlangeThickness, WebDistance);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //SubType = 11
        private double InternalSpaceArea()
        {
            // Example: Depth 1, FlangeThickness 0.05, WebDistance 0.4 and WebThickness 0.02 give
            // 0.9 × 0.38 = 0.342.
            return (Depth - 2 * FlangeThickness) * (WebDistance - WebThickness);
        }
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // The 0.342 from the example above becomes sqrt(0.342 × 4/π) ≈ 0.660.
            return Math.Sqrt(InternalSpaceArea() * 4 / Math.PI);
        }
        //SubType = 11
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            double area = 0;
            // Only an exact zero takes this branch; any other value, including a negative one,
            // uses the grown-outline formula.
            if (marineGrowthInDiam == 0)
            {
                area = InternalSpaceArea() + GetAxialArea();

            }
            else
            {
                // Grown outline minus two side recesses, each of height Depth − 2·FlangeThickness
                // − mg and width (FlangeWidth − WebDistance)/2 − WebThickness.
                area = (Depth + marineGrowthInDiam) * (FlangeWidth + marineGrowthInDiam) 
                       - 2 * (Depth - 2 * FlangeThickness - marineGrowthInDiam) * ((FlangeWidth - WebDistance) / 2 - WebThickness);
            }
            return Math.Sqrt(area * 4 / Math.PI);
        }
        //SubType = 11
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // Twice the sum of the grown depth, the grown flange width and the term FlangeWidth −
            // WebDistance − 2·WebThickness.
            return (Depth + marineGrowthInDiam
                    + (FlangeWidth + marineGrowthInDiam)
                    + (FlangeWidth - WebDistance - WebThickness - WebThickness))
                   * 2;
        }

        //SubType = 11
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            return GetEquivalentWidthForDrag(angleInDegFromAxis2,
                                                     Depth + marineGrowthInDiam,
                                                     FlangeWidth + marineGrowthInDiam);
        }
        public override double GetTorsionalConstantC()
        {
            // t averages the flange and web thicknesses; the formula reads SacsF, which is
            // WebDistance.
            double t = (Tf + Tw) / 2;
            return 2 * (D - Tf) * SacsF * t - 3.862833058845931 * t * t * t;
        }
        public override double GetWarpingConstantCw()   //Ipch.26561
        {
            // h0 is Depth − FlangeThickness, the spacing between the flange mid-thickness lines.
            double h0 = Geth0();
            return GetMomentOfInertia33() * h0 * h0 / 4;
        }

        public double Geth0()
        {
            return Depth - FlangeThickness;
        }
        public double GetHalfFlangeWidth2Thickness()
        {
            return FlangeWidth / 2 / FlangeThickness;
        }
        public double GetWebInnerDepth2Thickness()
        {
            return (Depth - 2 * (FlangeThickness + FilletRadius)) / WebThickness;
        }
        public double GetIycForCompressionFlange()
        {
            return FlangeThickness * FlangeWidth * FlangeWidth * FlangeWidth / 12;
        }
        public double Geth()
        {
            // IsBuiltupSec decides whether the fillet radius is taken off the web height.
            return IsBuiltupSec()
                       ? (Depth - 2 * FlangeThickness)
                       : (Depth - 2 * (FlangeThickness + FilletRadius));
        }

        //Only for cross-sectional area greater than a circular cylinder with same diameter as depth D of the shape.
        public override double GetPressureForce(double outsidePressure, double insidePressure)
        {
            double force = 0;
            if (outsidePressure != 0)
            {
                // Outside pressure acts on the full FlangeWidth × Depth outline; a pressure of 10
                // with FlangeWidth 0.5 and Depth 1 adds 5.
                force += outsidePressure * FlangeWidth * Depth;
            }
            if (insidePressure != 0)
            {
                // Inside pressure is added with the same sign, over the inner box area.
                force += insidePressure * GetInnerHollowBoxWidth() * GetInnerHollowBoxHeight();
            }
            return force;
        }

        public double GetInnerHollowBoxHeight()
        {
            return Depth - FlangeThickness - FlangeThickness;
        }
        public double GetInnerHollowBoxWidth()
        {
            return WebDistance - WebThickness;
        }

        public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            // A zero or negative Ag falls back to the section's own axial area.
            if (Ag <= 0) Ag = GetAxialArea();
            double Se22 = GetElasticSM22();
            double Se33 = GetElasticSM33();
            // Reuses the SecWFBase stress routine with this shape's elastic section moduli.
            return SecWFBase.GetStressesAtPointsOfInterest(secForces, Ag, Se22, Se33);
        }

        public double GetFlangeArea()
        {
            // Covers both flanges.
            return FlangeThickness * 2 * FlangeWidth;
        }
    }//End of class SecPGD
}  //End of namespace
