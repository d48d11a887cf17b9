/*
 * Models a solid rectangular section whose depth and width live in the base fields D and Bf. It
 * works out the buoyancy diameter, perimeter and drag width with marine growth added to each side,
 * a torsional constant from an interpolated beta table, and point stresses. The stress work is
 * handed to a shared routine using this section's elastic moduli.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Solid rectangle. Depth is stored in D and Width in Bf.
    /// </summary>
    public class SecRectangular : SecAiscDoubleSymmetry
    {
        /// <summary>
        /// Hides the base SubType. Every constructor writes it into SecType, so a section copied
        /// from another subtype also becomes rectangular.
        /// </summary>
        public new const int SubType = 7;
        public new const string TypeLabel = "Rectangular";

        public SecRectangular()
        {
            SecType = SubType;
        }

        public SecRectangular(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        public SecRectangular(double hight3, double width2)
        {
            SecType = SubType;
            Depth = hight3;    //Height = hight3
            Width = width2; //Width = width2
        }

        /// <summary>
        /// SacsA and Depth both read and write D, and SacsC and Width both use Bf, so setting
        /// either name changes the other.
        /// </summary>
        public double SacsA
        {
            get { return D; }
            set { D = value; }
        }
        public double SacsC
        {
            get { return Bf; }
            set { Bf = value; }
        }

        //ReliabilityCap.AISC module output
        public double Depth
        {
            get { return D; }
            set { D = value; }
        }
        public double Width
        {
            get { return Bf; }
            set { Bf = value; }
        }

        //SubType = 7
        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            s.SetRectangular(Depth,Width);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //SubType = 7
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // A solid section traps no water.
            return 0;
        }
        //SubType = 7
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            // Gives the diameter of the circle with the same area as the grown rectangle: depth 2,
            // width 1 and no growth give an area of 2 and a diameter of sqrt(8/π) ≈ 1.60.
            return Math.Sqrt((Depth + marineGrowthInDiam) * (Width + marineGrowthInDiam) * 4 / Math.PI);
        }
        //SubType = 7
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // With depth 2, width 1 and no growth, the perimeter is (2 + 1) * 2 = 6.
            return (Depth + marineGrowthInDiam + Width + marineGrowthInDiam) * 2;
        }

        //SubType = 7
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            // Calls the three-argument overload with the angle first, then the grown depth and
            // width.
            return GetEquivalentWidthForDrag(angleInDegFromAxis2,
                                                     Depth + marineGrowthInDiam,
                                                     Width + marineGrowthInDiam);
        }

        public override double GetTorsionalConstantC()
        {
            double height = Depth;
            double width = Width;
            // Swapped so that height is the longer side and alpha is at least 1.
            if (height < width)
            {
                height = Width;
                width = Depth;
            }
            // Beta comes from a table of aspect ratios, linearly interpolated; for example, alpha
            // 1.25 gives 0.1685.
            double B = 0.141;
            double alpha = height / width;
            // Ratios are tested from the largest down, so each alpha lands in the first band whose
            // lower bound it exceeds. Alpha exactly 2 uses the 1.5–2 band and gets 0.229, the same
            // as that band's end. If both sides are 0, alpha is NaN, every test fails, and the
            // result is 0.
            if (alpha > 10)
            {
                // Above a ratio of 10, a closed form replaces the table.
                B = 1.0 / 3.0 - 0.21 / alpha * (1 - 1.0 / (12 * Math.Pow(alpha, 4)));
            }
            else if (alpha > 6)
            {
                B = GetBeta(alpha, 6, 0.299, 10, 0.312);
            }
            else if (alpha > 5)
            {
                B = GetBeta(alpha, 5, 0.291, 6, 0.299);
            }
            else if (alpha > 4)
            {
                B = GetBeta(alpha, 4, 0.281, 5, 0.291);
            }
            else if (alpha > 3)
            {
                B = GetBeta(alpha, 3, 0.263, 4, 0.281);
            }
            else if (alpha > 2.5)
            {
                B = GetBeta(alpha, 2.5, 0.249, 3, 0.263);
            }
            else if (alpha > 2)
            {
                B = GetBeta(alpha, 2, 0.229, 2.5, 0.249);
            }
            else if (alpha > 1.5)
            {
                B = GetBeta(alpha, 1.5, 0.196, 2, 0.229);
            }
            else if (alpha > 1)
            {
                B = GetBeta(alpha, 1, 0.141, 1.5, 0.196);
            }
            else B = 0.141;

            // J = beta * h * b^3; a 1 x 1 square gives 0.141.
            return B * height * width * width * width;
        }
        /// <summary>
        /// At aob equal to aob2 this returns beta2, which is the next band's beta1, so beta has no
        /// jumps between bands.
        /// </summary>
        private double GetBeta(double aob, double aob1, double beta1, double aob2, double beta2)
        {
            // Linear interpolation between (aob1, beta1) and (aob2, beta2).
            return ((aob - aob1) / (aob2 - aob1) * (beta2 - beta1) + beta1);
        }

        public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            // A non-positive Ag is replaced by the gross axial area. Both elastic moduli then go
            // to the shared SecWFBase routine, which decides the layout of the returned stresses.
            if (Ag <= 0) Ag = GetAxialArea();
            double Se22 = GetElasticSM22();
            double Se33 = GetElasticSM33();
            return SecWFBase.GetStressesAtPointsOfInterest(secForces, Ag, Se22, Se33);
        }
    } //End of class SecRectangular
} //End of namespace
