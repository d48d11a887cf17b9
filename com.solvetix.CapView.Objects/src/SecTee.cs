/*
 * Models a tee section, a flange across the top of a web, on top of the SecAISC base, keeping its
 * dimensions in the inherited fields D, Bf, Tw, Tf, K and Ri. Two sets of properties alias those
 * same fields. The dimensions feed the tee-specific results: warping constant, shear-centre
 * offset, buoyancy and drag equivalents with marine growth, stresses at five points, and
 * interaction ratios. GetCentroidDistanceToTopEdge is shared by the shear-centre, section-modulus
 * and stress methods. Area and moments of inertia come from base methods such as GetAxialArea and
 * GetMomentOfInertia22/33.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary> Summary description for SecTee.
    /// </summary>
    public class SecTee : SecAISC
    {
        /// <summary>
        /// Each constructor writes this value into SecType after any base construction, so the
        /// object reports itself as a tee.
        /// </summary>
        public const int SubType = 6;
        public const string TypeLabel = "Tee";

        public SecTee()
        {
            SecType = SubType;
        }
        /// <summary>
        /// SecType is assigned after the base copy, so the result is typed as a tee whatever the
        /// source's SecType was.
        /// </summary>
        public SecTee(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }
        /// <summary>
        /// Arguments map in order to depth, flange width, web thickness, flange thickness and K.
        /// The fillet radius Ri is left at whatever the base constructor gives it.
        /// </summary>
        public SecTee(double aDepth,
                        double bWidth,
                        double cWebt,
                        double dFt,
                        double eBttm
            )
        {
            SecType = SubType;

            Depth = aDepth;
            TopFlangeWidth = bWidth;
            WebThickness = cWebt;
            FlangeThickness = dFt;
            K = eBttm;
        }

        #region Access Modifier

        /// <summary>
        /// The Sacs properties read and write the same inherited fields as Depth, TopFlangeWidth,
        /// WebThickness, FlangeThickness and FilletRadius, so setting either name changes both.
        /// SacsE is the only accessor for K in this class.
        /// </summary>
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

        public double TopFlangeWidth
        {
            get { return Bf; }
            set { Bf = value; }
        }

        public double FlangeThickness
        {
            get { return Tf; }
            set { Tf = value; }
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

        #endregion Access Modifier

        public override SecGeneral GetSecGen()
        {
            SecGeneral sg = new SecGeneral();
            // ybar is the distance I22/S22, and it stays 0 when S22 is zero to avoid a division by
            // zero. For example, I22 = 100 and S22 = 20 give 5. It goes by ref, so SetTee may
            // rewrite it, but the value is not used afterwards.
            double ybar = 0;
            if (S22 != 0) ybar = I22 / S22;
            sg.SetTee(SacsA, SacsB, SacsC, SacsD, ref ybar);
            return sg;
        }

        public override string GetTypeLabel()
        {
            return TypeLabel;
        }

        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            return 0; // no entrapped water
        }

        /// <summary> Returns the equivalent outside diameter for buoyancy calculation.
        /// Marine growth thickness is included.
        /// </summary>
        /// <returns> the equivalent outside diameter for buoyance.
        /// </returns>
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            double area = 0;
            // With no growth the true axial area is used. Otherwise each dimension is widened by
            // the full growth amount and the tee area is rebuilt from those widened values.
            if (marineGrowthInDiam <= 0)
            {
                area = GetAxialArea();
            }
            else
            {
                double dg = Depth + marineGrowthInDiam;
                double bg = TopFlangeWidth + marineGrowthInDiam;
                double tw = WebThickness + marineGrowthInDiam;
                double tf = FlangeThickness + marineGrowthInDiam;

                // Flange area plus the web below the flange. Example: depth 10, width 8, tw 1, tf
                // 1 and growth 1 give 2×9 + (11−2)×2 = 36.
                area = tf * bg + (dg - tf) * tw;
            }
            // Diameter of the circle with the same area, sqrt(4A/π). An area of 36 gives about
            // 6.77.
            return Math.Sqrt(area * 4 / Math.PI);
        }

        /// <summary> Returns the equivalent outside circumference length (perimeter).
        /// Marine growth thickness is included.
        /// </summary>
        /// <returns> the equivalent outside perimeter.
        /// </returns>
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // Uses the perimeter of the enclosing rectangle, not the tee outline. Example: depth
            // 10, width 8 and growth 1 give 2×(11+9) = 40.
            return ((Depth + marineGrowthInDiam) + (TopFlangeWidth + marineGrowthInDiam)) * 2;
        }

        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam,
                                                         double angleInDegFromAxis2)
        {
            // Note the argument order of the base overload: angle first, then the grown depth and
            // grown width.
            return GetEquivalentWidthForDrag(angleInDegFromAxis2, Depth + marineGrowthInDiam, TopFlangeWidth + marineGrowthInDiam);
        }

        public override double GetWarpingConstantCw()
        {
            double b = TopFlangeWidth, bb = b * b, bbb = bb * b;
            double t = FlangeThickness, tt = t * t, ttt = tt * t;
            double h = Depth, h2 = h * h, h3 = h2 * h;
            double tw = WebThickness, tw2 = tw * tw, tw3 = tw2 * tw;
            // Uses only the flange b^3 t^3 / 144 term and the web h^3 tw^3 / 144 term; the intermediate
            // squares that are not used do not change the result.
            double cw = (bbb * ttt) / 144.0 + (h3 * tw3) / 144.0;

            return cw;
        }

        public override double GetShearCenterToCentroidInLocalY()
        {
            double tf2 = Tf / 2.0;
            // The shear centre is taken at mid-thickness of the flange, so the offset is the
            // centroid depth minus tf/2.
            return GetCentroidDistanceToTopEdge() - tf2;
        }

        public double GetCentroidDistanceToTopEdge()
        {
            // Computed from the current dimensions. The flange part excludes the web width, so
            // the web is taken over the full depth and no area is counted twice.
            double a1 = FlangeThickness * (TopFlangeWidth - WebThickness);
            double a2 = WebThickness * Depth;
            // Example: tf 1, width 8, tw 1, depth 10 give a1 = 7 and a2 = 10, so ybar = (7×0.5 +
            // 10×5)/17 ≈ 3.15 below the top edge.
            return ((a1 * FlangeThickness / 2 + a2 * Depth / 2) / (a1 + a2));
        }

        public override double GetShearCenterToCentroidInLocalX()
        {
            return 0;
        }

        public Double2D GetSxcSxt(double[] stresses)
        {
            double I = GetMomentOfInertia22();
            double ybar = GetCentroidDistanceToTopEdge();
            // Top-fibre modulus I/ybar and bottom-fibre modulus I/(Depth−ybar). This needs ybar
            // strictly between 0 and Depth.
            double sxt = I / ybar;
            double sxb = I / (Depth - ybar);

            // stresses must hold at least three entries laid out as in
            // GetStressesAtPointsOfInterest. The modulus of the fibre with negative stress comes
            // first, top checked before bottom. If neither stress is negative, the smaller modulus
            // comes first.
            if (stresses[1] < 0)
            {
                return new Double2D(sxt, sxb);
            }
            else if (stresses[2] < 0)
            {
                return new Double2D(sxb, sxt);
            }
            else if (sxt > sxb)
                return new Double2D(sxb, sxt);
            else
                return new Double2D(sxt, sxb);
        }

        /// <summary>Returns the stresses at the points of interest of the section.</summary>
        /// <param name="secForces"></param>
        /// <param name="Ag"></param>
        public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            double[] ss = new double[5];
            // A non-positive Ag falls back to the section's own axial area, so callers can pass 0
            // for the gross section.
            if (Ag <= 0) Ag = GetAxialArea();
            ss[0] = secForces.Pr / Ag;
            double ybar = GetCentroidDistanceToTopEdge();
            double Icx = GetMomentOfInertia22();
            double faM1 = secForces.M22 / Icx;
            // Index 1 is the top edge at distance ybar and index 2 is the bottom edge at
            // Depth−ybar, with opposite signs. Example: axial 5, M22/I = 0.5 and ybar 3 with depth
            // 10 give 6.5 and 1.5.
            ss[1] = ss[0] + faM1 * (ybar);
            ss[2] = ss[0] - faM1 * (Depth - ybar);

            // Indexes 3 and 4 are the two flange tips, half the flange width from the axis. The
            // minor-axis bending stress is taken off and added on to the top-edge stress.
            double M1 = secForces.M33 * TopFlangeWidth / 2 / GetMomentOfInertia33();
            ss[3] = ss[1] - M1;
            ss[4] = ss[1] + M1;
            return ss;
        }

        public override double[] GetMaxUrFromPointsOfInterest(Sec6Forces secForces,
                                                             double Fca,
                                                             double Mcax,
                                                             double Mcay)
        {
            double Ag = GetAxialArea();
            // The ratios are axial stress over Fca and moments over their capacities, combined in
            // the same pattern as the stress points. Index 0 is the sum, index 1 is the
            // difference, and indexes 2 and 3 take the M33 ratio off and add it onto index 0.
            double ar = secForces.Pr / Ag / Fca;

            double ybar = GetCentroidDistanceToTopEdge();
            double Icx = GetMomentOfInertia22();
            double br = secForces.M22 / Mcax;

            double[] sa = new double[4];
            sa[0] = ar + br;
            double ss = Math.Abs(sa[0]);
            sa[1] = ar - br;
            double cr = secForces.M33 / Mcay;
            sa[2] = sa[0] - cr;
            sa[3] = sa[0] + cr;
            return sa;
        }

        public override double GetU()
        {
            // Threshold is two thirds of the depth. With depth 12 the threshold is 8, so width 6
            // gives 0.85 and width 8 gives 0.9.
            return TopFlangeWidth < Depth * (2.0 / 3.0) ? 0.85 : 0.9;
        }

        public double GetHalfFlangeWidth2Thickness()
        {
            // Half the flange width over its thickness. Example: width 8 and thickness 0.5 give 8.
            return TopFlangeWidth / 2 / FlangeThickness;
        }

        public double GetFlangeArea()
        {
            return FlangeThickness * TopFlangeWidth;
        }
    }
}
