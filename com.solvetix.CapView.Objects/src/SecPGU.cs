/*
 * Describes a PGU cross-section with unequal top and bottom flanges, reusing the inherited fields
 * Ri and Ra for the bottom flange width and thickness. Besides hydro geometry for an open shape,
 * it computes elastic and plastic neutral-axis depths from the top, a shear-center offset and
 * stresses at seven points. All of these are built from three plate areas: the top flange, the web
 * between the flanges and the bottom flange. The elastic centroid is cached in a private field.
 * Gethc, the stress method and the shear-center offset all read it through
 * GetCentroidDistanceFromTopForElastic.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    //All members are protected from CapObject Class
    public class SecPGU : SecAISC
    {
        public new const int SubType = 13;
        public new const string TypeLabel = "PGU";

        public SecPGU()
        {
            SecType = SubType;
        }

        public SecPGU(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
        /// The argument order follows the SACS letters A to F: top flange width, top flange
        /// thickness, depth, web thickness, bottom flange width, bottom flange thickness.
        /// </summary>
        public SecPGU(double fw, double ft, double d, double wt, double wsBw, double rBt)
        {
            SecType = SubType;
            Bf = fw;    //FlangeWidth = fw;
            Tf = ft;    //FlangeThickness = ft;
            D = d;    //Depth = d;
            Tw = wt;    //WebThickness = wt;
            Ri = wsBw;  //BottomFlangeWidth = wsBw;
            Ra = rBt;   //BottomFlangeThickness = rBt;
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
            get { return Ra; }
            set { Ra = value; }
        }
        //ReliabilityCap.AISC module output parameters
        public double TopFlangeWidth
        {
            get { return Bf; }
            set { Bf = value; }
        }
        public double TopFlangeThickness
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
        public double BottomFlangeWidth
        {
            get { return Ri; }
            set { Ri = value; }
        }
        public double BottomFlangeThickness
        {
            get { return Ra; }
            set { Ra = value; }
        }

        //subType = 13
        public override SecGeneral GetSecGen()
        {
            SecGeneral s = new SecGeneral();
            s.SetPGU(TopFlangeWidth, TopFlangeThickness, Depth, WebThickness, BottomFlangeWidth, BottomFlangeThickness);
            return s;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }
        //subType = 13
        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            // An open section traps no water, so the internal diameter is zero.
            return 0;
        }

        //subType = 13
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            double totalArea = 0;
            // Zero or negative growth uses the steel area itself as the displaced area.
            if (marineGrowthInDiam <= 0)
            {
                totalArea = GetAxialArea();
            }
            else
            {
                double d = Depth + marineGrowthInDiam;
                double wt = WebThickness + marineGrowthInDiam;
                double fw1 = TopFlangeWidth + marineGrowthInDiam;
                double ft1 = TopFlangeThickness + marineGrowthInDiam;
                double fw2 = BottomFlangeWidth + marineGrowthInDiam;
                double ft2 = BottomFlangeThickness + marineGrowthInDiam;
                // Each plate width and thickness grows by mg, and the web height is taken between
                // the grown flanges. Example: flanges 10 by 1, Depth 20, web 0.5 and mg 0.1 give
                // 1.1×10.1×2 + 17.9×0.6 = 22.22 + 10.74 = 32.96.
                totalArea = ft1 * fw1 + ft2 * fw2 + (d - ft1 - ft2) * wt;
            }
            return Math.Sqrt(totalArea * 4 / Math.PI);
        }

        //subType = 13
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // The two web sides each count the grown depth. Each flange adds its grown width plus
            // an underside length of its width minus the web thickness.
            return 2 * (Depth + marineGrowthInDiam)
                   + (TopFlangeWidth + marineGrowthInDiam)
                   + (TopFlangeWidth - WebThickness)
                   + (BottomFlangeWidth + marineGrowthInDiam)
                   + (BottomFlangeWidth - WebThickness);
        }

        public double GetLargestFlangeWidth()
        {
            return (TopFlangeWidth > BottomFlangeWidth) ? TopFlangeWidth : BottomFlangeWidth;
        }

        //SubType = 13
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            // The wider flange sets the drag width.
            return GetEquivalentWidthForDrag(angleInDegFromAxis2,
                                                     Depth + marineGrowthInDiam,
                                                     GetLargestFlangeWidth() + marineGrowthInDiam);
        }

        public double GetWebInnerDepth2Thickness()
        {
            return (Depth - TopFlangeThickness - BottomFlangeThickness) / WebThickness;
        }

        /// <summary>
        /// Twice the elastic centroid depth measured from the top face.
        /// </summary>
        public double Gethc()
        {
            return GetCentroidDistanceFromTopForElastic() * 2;
        }
        /// <summary>
        /// Zero means not yet computed; the first nonzero result is kept and returned on later
        /// calls without recomputing.
        /// </summary>
        private double CentroidDistanceFromTopForElastic;
        public double GetCentroidDistanceFromTopForElastic()
        {
            if (CentroidDistanceFromTopForElastic != 0)
                return CentroidDistanceFromTopForElastic;

            double area1 = TopFlangeThickness * TopFlangeWidth;
            double area2 = WebThickness * (Depth - TopFlangeThickness -BottomFlangeThickness);
            double area3 = BottomFlangeWidth * BottomFlangeThickness;
            // Sums first moments about the top face, with the web centroid at (Depth +
            // TopFlangeThickness − BottomFlangeThickness)/2. Example: flanges 10 by 1, Depth 20
            // and web 0.5 give areas 10, 9 and 10. Their moments total 5 + 90 + 195 = 290, so the
            // centroid is 290/29 = 10 from the top.
            double total = area1 * TopFlangeThickness / 2 + area2 * (Depth + TopFlangeThickness - BottomFlangeThickness) / 2 + area3 * (Depth - BottomFlangeThickness / 2);
            CentroidDistanceFromTopForElastic = total / (area1 + area2 + area3);
            return CentroidDistanceFromTopForElastic;
        }
        /// <summary>
        /// Twice the plastic neutral-axis depth into the web.
        /// </summary>
        public double Gethp()
        {
            return GetCentroidDistanceFromTopForPlastic() * 2;
        }
        public double GetCentroidDistanceFromTopForPlastic()
        {
            double area1 = TopFlangeThickness * TopFlangeWidth;
            double area2 = WebThickness * (Depth - TopFlangeThickness - BottomFlangeThickness);
            double area3 = BottomFlangeWidth * BottomFlangeThickness;

            // With the symmetric example above, total 29 lies between 20 and 38, so the result is
            // (29 − 20)/1 = 9.
            double total = area1 + area2 + area3;
            double area = area1 + area1;
            // The clamps keep the result between 0 and the clear web height area2/WebThickness; a
            // top flange holding more than half the area gives 0.
            if (total < area) total = area;
            if (total > (area2 + area2 + area)) total = area2 + area2 + area;

            // Depth into the web below the top flange: (total - 2*area1)/(2*Tw).
            return (total - area1 - area1) / (2 * WebThickness);
        }

        public double GetTotalFlangeArea()
        {
            return TopFlangeWidth * TopFlangeThickness + BottomFlangeWidth * BottomFlangeThickness;
        }

        public double Geth0()
        {
            // Spacing between the flange mid-thickness lines.
            return (Depth - (TopFlangeThickness + BottomFlangeThickness) / 2);
        }

        public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            double[] s1 = new double[7];
            if (Ag <= 0) Ag = GetAxialArea();
            // Index 0 is the axial stress. Indices 1 and 2 add major-axis bending at the top and
            // bottom faces. Indices 3 to 6 then add minor-axis bending at ±TopFlangeWidth/2 on
            // each face.
            s1[0] = secForces.Pr / Ag;
            double h1 = GetCentroidDistanceFromTopForElastic();
            double I22 = GetMomentOfInertia22();
            // M22 / I22 is the stress per unit distance from the centroid; the top face lies h1
            // away and the bottom face Depth − h1 away.
            double M = secForces.M22 / I22;
            s1[1] = s1[0] + M * h1; //w11
            s1[2] = s1[0] - M * (Depth - h1);  //w22

            double I33 = GetMomentOfInertia33();
            // The top and bottom corners both use half the top flange width.
            double S = secForces.M33 * TopFlangeWidth / 2 / I33;
            s1[3] = s1[1] - S; //x1
            s1[4] = s1[1] + S;  //x2

            s1[5] = s1[2] - S; //x3
            s1[6] = s1[2] + S; //x4            

            return s1;
        }
        public override double GetWarpingConstantCw()   //Ipch.26561  iii
        {
            // Iyc and Iyt here are only the cubes of the flange widths; the average thickness t
            // and the 1/12 factor are applied in the return expression.
            double t = (TopFlangeThickness + BottomFlangeThickness) / 2;
            double Iyc = TopFlangeWidth * TopFlangeWidth * TopFlangeWidth;
            double Iyt = BottomFlangeWidth * BottomFlangeWidth * BottomFlangeWidth;
            double h0 = Geth0();
            return t * h0 * h0 / 12 * Iyc * Iyt / (Iyc + Iyt);
        }
        // Calculates the distance from the shear center to the centroid along the local y axis.
        //Positive number indicate that shear center is above the centroid
        // TAKEN FROM AISC STEEL MANUAL VOL 1, x.xii and iii Pages 2-52 and 2-53
        public override double GetShearCenterToCentroidInLocalY()
        {
            // Identical flanges make the shape symmetric, so the shear center and the centroid
            // coincide.
            if (BottomFlangeWidth == TopFlangeWidth &&
                BottomFlangeThickness == TopFlangeThickness) return 0;  //no need for calculations
            double Iyc = TopFlangeThickness * TopFlangeWidth * TopFlangeWidth * TopFlangeWidth;
            double Iyt = BottomFlangeThickness * BottomFlangeWidth * BottomFlangeWidth * BottomFlangeWidth;
            double h0 = Geth0();
            // ybc is the shear-center depth from the top face: h0 is split in proportion to the
            // flange stiffnesses, then shifted by half the top flange thickness. A stiffer top
            // flange therefore moves it toward the top.
            double ybc = h0 * Iyt / (Iyc + Iyt) + TopFlangeThickness / 2;
            return GetCentroidDistanceFromTopForElastic() - ybc;
        }

    } //End of class SecPGU
} // End of namespace
