/*
 * Describes a PGB cross-section by mapping named dimensions onto the inherited fields Bf, Tf, D,
 * Tw, Ri and K, and supplies its geometry to the hydro force code. The buoyancy, entrapped-water
 * and drag values all treat the shape as a Depth by FlangeWidth rectangle. Areas are converted to
 * the diameter of a circle of equal area through sqrt(4A/π).
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecPGB : SecAISC
    {
        /// <summary>
        /// new hides the base constant, so code reading SubType through a SecAISC reference sees
        /// the base value; the constructors therefore also store 12 in SecType.
        /// </summary>
        public new const int SubType = 12;
        public new const string TypeLabel = "PGB";

        public SecPGB()
        {
            SecType = SubType;
        }

        public SecPGB(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
        /// FilletRadius is not among the arguments and keeps its default.
        /// </summary>
        public SecPGB(double depth, double sideThhk, double flangeWdth, double flangeThk, double webThk)
        {
            SecType = SubType;
            Depth = depth;
            Sidethickness = sideThhk;
            FlangeWidth = flangeWdth;
            FlangeThickness = flangeThk;
            WebThickness = webThk;
        }

        /// <summary>
        /// The Sacs letters alias the same fields as the named properties below, so setting SacsC
        /// changes Depth.
        /// </summary>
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
        /// Stored in K, the same field SacsF reads.
        /// </summary>
        public double Sidethickness
        {
            get { return K; }
            set { K = value; }
        }

        //SubType = 12
        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            s.SetPGB(Depth, Sidethickness, FlangeWidth, FlangeThickness, WebThickness);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //SubType = 12
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // Gives the space left inside the outline after the steel. Example: Depth 1,
            // FlangeWidth 0.5 and steel area 0.1 give sqrt(0.4 × 4/π) ≈ 0.714.
            return Math.Sqrt((Depth * FlangeWidth - GetAxialArea()) * 4 / Math.PI);
        }
        //SubType = 12
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            // Marine growth widens both outline dimensions by mgInDiam before the equal-area
            // conversion.
            return Math.Sqrt((Depth + marineGrowthInDiam) * (FlangeWidth + marineGrowthInDiam) * 4 / Math.PI);
        }
        //SubType = 12
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // Plain rectangle perimeter of the grown outline.
            return (Depth + marineGrowthInDiam + FlangeWidth + marineGrowthInDiam) * 2;
        }

        //SubType = 12
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            return GetEquivalentWidthForDrag(angleInDegFromAxis2,
                                                     Depth + marineGrowthInDiam,
                                                     FlangeWidth + marineGrowthInDiam);
        }

    } //End of class SecPGB
}  //End of namespace
