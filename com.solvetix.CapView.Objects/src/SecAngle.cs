/*
 * Models a rolled angle (L-shaped) section and derives its engineering properties from the two leg
 * lengths and thickness held in the base fields D, Bf, Tf, Tw and Ri. SetAngleAllProperties fills
 * a SecGeneral in a fixed order: area, centroid, shear areas, moments of inertia, then moduli and
 * principal values. Along the way it also stores the centroid distances, product of inertia and
 * principal moduli in this instance. Getters treat a zero cached field as "not computed" and
 * recompute on demand, so the instance is both producer and cache. Rotate and
 * ResetAngleAllProperties redo those properties about axes turned by an angle, and the remaining
 * methods feed axial, bending, buckling and marine load checks.
 */
using System;
using com.solvetix;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Summary description for SecAngle.
    /// </summary>
    public class SecAngle : SecAiscUnsymmetry
    {
        /// <summary>
        /// Written into SecType by every constructor so the base class can tell this section kind
        /// apart.
        /// </summary>
        public const int SubType = 3;
        /// <summary>
        /// Returned by GetTypeLabel.
        /// </summary>
        public const string TypeLabel = "Angle";

        /// <summary>
        /// Filled by SetAngleOtherProperties or lazily by GetCentroidDistanceToWebEdge; zero means
        /// not yet computed.
        /// </summary>
        private double CentroidDistanceToSideEdge; //section center from lower left cornor in x
        /// <summary>
        /// Filled by SetAngleOtherProperties or lazily by GetCentroidDistanceToFlangeEdge; zero
        /// means not yet computed.
        /// </summary>
        private double CentroidDistanceToBottomEdge; //section center from lower left cornor in y
        /// <summary>
        /// Product of inertia about the centroidal axes, written by SetAngleOtherProperties; GetIxy
        /// recomputes it while it is zero.
        /// </summary>
        private double Ixy;
        /// <summary>
        /// Larger principal moment of inertia; together with Iz it is cached and recomputed by
        /// GetPrincipalMomentsOfInertia when either is zero.
        /// </summary>
        public double Iw;
        public double Iz;
        public double SwDepthTip;
        /// <summary>
        /// SwDepthTip and SwFlangeTip are section moduli about the major principal axis at the two
        /// leg tips, set by SetAngleOtherProperties.
        /// </summary>
        public double SwFlangeTip;
        /// <summary>
        /// SzTip and SzAnkle are section moduli about the minor principal axis at a leg tip and at
        /// the heel.
        /// </summary>
        public double SzTip;
        public double SzAnkle;
        #region Constructure
        public SecAngle()
        {
            SecType = SubType;
        }
        public SecAngle(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }
        /// <summary>
        /// Equal-thickness angle: one thickness goes into both Tf and Tw; the fillet radius Ri is
        /// left at its default.
        /// </summary>
        public SecAngle(double aDepth, double bWidth, double cThickness)
        {
            SecType = SubType;
            D = aDepth;
            Bf = bWidth;
            Tf = cThickness;
            Tw = cThickness;
        }
        #endregion

        #region Get and Set In SACS convention
        /// <summary>
        /// Gets or sets A  is longer leg depth (inches)
        /// </summary>
        public double SacsA
        {
            get { return D; }
            set { D = value; }
        }

        /// <summary>
        /// Gets or sets B  is shorter leg width (inches)
        /// </summary>
        public double SacsB
        {
            get { return Bf; }
            set { Bf = value; }
        }

        /// <summary>
        /// Gets or sets C  is thickness (inches)
        /// </summary>
        public double SacsC
        {
            get { return Tf; }
            // Sets both thicknesses, unlike FlangeThickness and WebThickness, which set only one,
            // so later formulas that mix Tf and Tw stay consistent.
            set { Tf = value; Tw = value; }
        }

        /// <summary>
        /// Gets or sets F  is radius (inches)
        /// </summary>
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
        #endregion Get and Set In SACS convention

        #region Properties calculations
        /// <summary>
        /// Builds a fresh SecGeneral each call; as a side effect it also refreshes this instance's
        /// cached centroid, Ixy, Iw, Iz, Sw and Sz fields.
        /// </summary>
        public override SecGeneral GetSecGen()
        {
            SecGeneral gen = new SecGeneral();
            SetAngleAllProperties(gen, this.SacsA, this.SacsB, this.SacsC);
            return gen;
        }

        /// <summary>
        /// Only when Ixy is still zero does it run the full property pass, whose useful output here
        /// is the Ixy field it writes; the temporary SecGeneral is discarded.
        /// </summary>
        public double GetIxy()
        {
            if (Ixy == 0)
            {
                SecGeneral gen = new SecGeneral();
                SetAngleAllProperties(gen, this.SacsA, this.SacsB, this.SacsC);
            }
            return this.Ixy;
        }

        /// <summary>
        /// Centroid x measured from the outer face of the vertical leg, splitting the shape into
        /// the full horizontal leg and the rest of the vertical leg. Example: depth 6, width 4,
        /// thickness 0.5 gives aa = 2, bb = 2.75 and (2·2 + 2.75·0.25)/4.75 ≈ 0.987.
        /// </summary>
        public double GetCentroidDistanceToWebEdge()
        {
            if (this.CentroidDistanceToSideEdge == 0)
            {
                double aa = this.FlangeThickness * this.FlangeWidth;
                double bb = this.WebThickness * (this.Depth - this.FlangeThickness);
                this.CentroidDistanceToSideEdge = (aa * this.FlangeWidth / 2 + bb * this.WebThickness / 2) / (aa + bb);
            }
            return this.CentroidDistanceToSideEdge;
        }



        /// <summary>
        /// Centroid y from the outer face of the horizontal leg, now splitting into the full
        /// vertical leg and the remainder of the horizontal leg. For 6 × 4 × 0.5: aa = 1.75, bb = 3
        /// and (1.75·0.25 + 3·3)/4.75 ≈ 1.987.
        /// </summary>
        public double GetCentroidDistanceToFlangeEdge()
        {
            if (this.CentroidDistanceToBottomEdge == 0)
            {
                double aa = this.FlangeThickness * (this.FlangeWidth - this.WebThickness);
                double bb = this.WebThickness * this.Depth;
                this.CentroidDistanceToBottomEdge =
                    (aa * this.FlangeThickness / 2 + bb * this.Depth / 2) / (aa + bb);
            }
            return this.CentroidDistanceToBottomEdge;
        }

        /// <summary>
        /// Finds the line parallel to the vertical leg that splits the area in half, measured from
        /// its outer face. If the vertical leg alone holds half the area, the line lies inside its
        /// thickness; otherwise it lies in the horizontal leg. For 6 × 4 × 0.5: center = 2.375 ≤ bb
        /// = 3, so 2.375/3·0.5 ≈ 0.396.
        /// </summary>
        public double GetAreaCenterDistanceToWebEdge()
        {
            double L1 = this.FlangeWidth - this.WebThickness;
            double aa = this.FlangeThickness * L1;
            double bb = this.WebThickness * this.Depth;
            double center = (aa + bb) / 2;
            if (bb >= center)
            {
                return center / bb * this.WebThickness;
            }
            return this.WebThickness + (center - bb) / aa * L1;
        }

        /// <summary>
        /// Same equal-area split but perpendicular to the vertical leg, measured from the outer
        /// face of the horizontal leg. For 6 × 4 × 0.5: aa = 2 &lt; center 2.375, so 0.5 +
        /// 0.375/2.75·5.5 = 1.25.
        /// </summary>
        public double GetAreaCenterDistanceToFlangeEdge()
        {
            double aa = this.FlangeThickness * this.FlangeWidth;
            double L1 = this.Depth - this.FlangeThickness;
            double bb = this.WebThickness * L1;
            double center = (aa + bb) / 2;
            if (aa >= center)
            {
                return center / aa * this.FlangeThickness;
            }
            return this.FlangeThickness + (center - aa) / bb * L1;
        }

        /// <summary>
        /// Needs gen already holding AreaAxial, MomentOfInertia22 and MomentOfInertia33, so it must
        /// run after the area and inertia steps of SetAngleAllProperties.
        /// </summary>
        public void SetAngleOtherProperties(SecGeneral gen, double aDepth, double bWidth, double cThickness, double dBttm,
                                            double eLeft)
        {

            // Elastic moduli divide by the distance from the centroid to the far leg tip in each
            // direction.
            gen.ElasticSecModulus22 = gen.MomentOfInertia22 / (aDepth - dBttm);
            gen.ElasticSecModulus33 = gen.MomentOfInertia33 / (bWidth - eLeft);

            double temp = cThickness;
            // aS is the horizontal leg's share of the area; above one half, the plastic neutral
            // axis lies within that leg's thickness at the height temp where the area below equals
            // half the total.
            double aS = bWidth * cThickness / gen.AreaAxial;
            if (aS > 0.5)
            {
                temp = cThickness * 0.5 / aS;
                gen.PlasticSecModulus22 = aDepth * cThickness * (aDepth / 2 - temp) + (bWidth - cThickness) *
                    (temp * temp + (cThickness - temp) * (cThickness - temp)) / 2;

            }
            else
            {
                // Since aS·AreaAxial/cThickness equals bWidth, this reduces to (aDepth − bWidth +
                // cThickness)/2. For 6 × 4 × 0.5 that is 1.25, the same line
                // GetAreaCenterDistanceToFlangeEdge finds.
                temp = (aDepth - aS * gen.AreaAxial / cThickness + cThickness) / 2;
                // Sums first moments about the plastic neutral axis: vertical leg above it,
                // vertical leg between it and the horizontal leg, and the horizontal leg itself.
                // For 6 × 4 × 0.5: 5.64 + 0.14 + 2 ≈ 7.78.
                gen.PlasticSecModulus22 = (aDepth - temp) * cThickness * (aDepth - temp) / 2 + (temp - cThickness) * cThickness * (temp - cThickness) / 2 +
                                        bWidth * cThickness * (temp - cThickness / 2);
            }

            double temp1 = cThickness;
            // Mirrors the block above with the legs swapped: aL is the vertical leg's area share,
            // and temp1 is the neutral axis measured across the width.
            double aL = aDepth * cThickness / gen.AreaAxial;
            if (aL > 0.5)
            {
                temp1 = cThickness * 0.5 / aL;
                gen.PlasticSecModulus33 = bWidth * cThickness * (bWidth / 2 - temp1) + (aDepth - cThickness) *
                    (temp1 * temp1 + (cThickness - temp1) * (cThickness - temp1)) / 2;
            }
            else
            {
                temp1 = (bWidth - aL * gen.AreaAxial / cThickness + cThickness) / 2;
                gen.PlasticSecModulus33 = (bWidth - temp1) * cThickness * (bWidth - temp1) / 2 + (temp1 - cThickness) * cThickness * (temp1 - cThickness) / 2 +
                                        aDepth * cThickness * (temp1 - cThickness / 2);
            }
            gen.ElasticSecModulus11 = gen.TorsionOfInertia / cThickness;//Note: looks like SACS result is wrong.
            // Torsional plastic modulus from the shorter leg length plus two thirds of the
            // thickness, times the thickness squared.
            gen.PlasticSecModulus11 = (Math.Min(aDepth, bWidth) + 2 * cThickness / 3) * cThickness * cThickness;
            // Caches the centroid passed in, replacing any values the lazy centroid getters
            // computed.
            this.CentroidDistanceToSideEdge = eLeft;
            this.CentroidDistanceToBottomEdge = dBttm;

            double t2 = cThickness * cThickness;
            // Product of inertia of the two legs about the outer corner, moved to the centroid by
            // subtracting area times both centroid offsets.
            double part1 = t2 / 4 * (aDepth * aDepth + bWidth * bWidth - t2);
            this.Ixy = part1 - gen.AreaAxial * eLeft * dBttm;
            gen.MomentOfInertia23 = this.Ixy;

            double aMI22 = gen.MomentOfInertia22;
            double aMI33 = gen.MomentOfInertia33;

            // The X and Y of the result are stored as the principal moments Iw and Iz, and Z is
            // the rotation angle used for the sine and cosine below.
            Double3D d3 = SecBasic.GetPrincipalAxesMomentOfInertiaAndAngle(aMI22, aMI33, this.Ixy);
            this.Iw = d3.X;
            this.Iz = d3.Y;
            double aAngle = d3.Z;
            double sinT = Math.Sin(aAngle);
            double cosT = Math.Cos(aAngle);
            double halfT = cThickness / 2;

            //Now calculate Sz. We have to figure which leg is longer (not necessery to be A)
            if (aDepth >= bWidth)
            {
                // Projects the heel corner offset onto the minor principal axis; dividing Iz by
                // that distance gives the modulus at the heel. The longer-leg test picks which
                // corner offsets project onto which axis.
                double area = eLeft * cosT + dBttm * sinT; //area along z axist
                this.SzAnkle = Iz / area;//The smallest

                area = (aDepth - dBttm) * sinT - (eLeft - halfT) * cosT;
                this.SzTip = Iz / area;
                //Now for Sw calculation
                area = (aDepth - dBttm) * cosT + (eLeft - halfT) * sinT; //area along w axist
                // Distance from the major axis to the vertical-leg tip, at mid-thickness of that
                // leg, gives SwDepthTip; the next step does the same for the horizontal-leg tip.
                this.SwDepthTip = Iw / area;

                area = (bWidth - eLeft) * sinT + (dBttm - halfT) * cosT; //area along z axist

                this.SwFlangeTip = Iw / area;
            }
            else
            {//need to switch A and B, C and D        
                // With the horizontal leg longer, sine and cosine swap roles in the heel and tip
                // projections. The Sw distances keep the same expressions as the other branch,
                // only in a different order.
                double area = eLeft * sinT + dBttm * cosT; //area along z axist
                this.SzAnkle = Iz / area;//The smallest  

                area = (bWidth - eLeft) * cosT - (dBttm - halfT) * sinT;
                this.SzTip = Iz / area;

                //Now for Sw calculation
                area = (bWidth - eLeft) * sinT + (dBttm - halfT) * cosT; //area along z axist
                this.SwFlangeTip = Iw / area;

                //Now for Sw calculation
                area = (aDepth - dBttm) * cosT + (eLeft - halfT) * sinT; //area along w axist
                this.SwDepthTip = Iw / area;
            }

        }

        /// <summary>
        /// Order matters: the centroid must exist before the inertias, and the inertias before
        /// SetAngleOtherProperties uses them. The comment on SetAngleMShearAreas marks its own
        /// dependencies.
        /// </summary>
        public void SetAngleAllProperties(SecGeneral gen, double aDepth, double bWidth, double cThickness)
        {
            gen.AreaAxial = SecGeneral.GetAreaForAngle(aDepth, bWidth, cThickness);

            double left = 0, dBttm = 0;
            gen.GetAngleCentroid(aDepth, bWidth, cThickness, ref left, ref dBttm);
            gen.SetAngleMShearAreas(aDepth, bWidth, cThickness);//need MIs, shear area and areaAxial
            gen.SetAngleMomentOfInertias(aDepth, bWidth, cThickness, dBttm, left);
            this.SetAngleOtherProperties(gen, aDepth, bWidth, cThickness, dBttm, left);

        }

        /// <summary>
        /// This is used internally, It's called when axes rotate.
        /// </summary>
        /// <param name="gen"></param>
        /// <param name="aDepth"></param>
        /// <param name="bWidth"></param>
        /// <param name="cThickness"></param>
        /// <param name="angleInRad"></param>
        public void ResetAngleAllProperties(SecGeneral gen, double aDepth, double bWidth, double cThickness, double angleInRad)
        {
            // Always computes the unrotated properties first; for a zero angle these are the final
            // result.
            SetAngleAllProperties(gen, aDepth, bWidth, cThickness);
            if (angleInRad == 0)
            {
                return;
            }
            // Recomputes the centroid, because SetAngleAllProperties keeps it only in locals and
            // this instance's fields.
            double left = 0, dBttm = 0;
            gen.GetAngleCentroid(aDepth, bWidth, cThickness, ref left, ref dBttm);

            // Calls the overload with an angle, which rotates the values gen already holds instead
            // of recomputing them from scratch.
            this.SetAngleOtherProperties(gen, aDepth, bWidth, cThickness, dBttm, left, angleInRad);
        }

        /// <summary>
        /// Works in place on a gen that already holds the unrotated properties, so calling it twice
        /// compounds the rotation.
        /// </summary>
        public void SetAngleOtherProperties(SecGeneral gen, double aDepth, double bWidth, double cThickness,
                                            double dBttm, double eLeft, double angleInRad)
        {

            double cosT = Math.Cos(angleInRad);
            double sinT = Math.Sin(angleInRad);
            double cosT2 = cosT * cosT;
            double sinT2 = sinT * sinT;
            double sin2T = 2 * sinT * cosT;
            double cos2T = cosT2 - sinT2;


            // Shear areas receive squared cosine and sine, while the inertias receive double-angle
            // terms, as the usual inertia transformation uses.
            SecBasic.RotateApprox(ref gen.AreaShear2, ref gen.AreaShear3, cosT2, sinT2);
            SecBasic.RotateMomentsOfInertia(ref gen.MomentOfInertia22, ref gen.MomentOfInertia33, ref gen.MomentOfInertia23, cos2T, sin2T);

            //now find smaller moment of inertias.
            double aDist = aDepth - dBttm;
            // First corner: the outer edge at the tip of the vertical leg, relative to the
            // centroid.
            double bDist = -eLeft;

            double z, y;
            // The corner's coordinates in the rotated frame, as absolute distances from the new
            // axes.
            double z1 = Math.Abs(bDist * cosT + aDist * sinT);
            double y1 = Math.Abs(-bDist * sinT + aDist * cosT);
            double bCal = bWidth - eLeft;
            // Second corner: the bottom edge at the tip of the horizontal leg.
            aDist = -dBttm;
            double z2 = Math.Abs(bCal * cosT + aDist * sinT);
            double y2 = Math.Abs(-bCal * sinT + aDist * cosT);

            // Only these two tips are compared; the larger distance from each rotated axis sets
            // the elastic modulus.
            if (y1 < y2)
            {
                y = y2;
            }
            else
            {
                y = y1;
            }

            // I22 about the rotated axis divided by the farthest tip distance y.
            gen.ElasticSecModulus22 = gen.MomentOfInertia22 / y;

            if (z1 < z2)
            {
                z = z2;
            }
            else
            {
                z = z1;
            }
            gen.ElasticSecModulus33 = gen.MomentOfInertia33 / z;

            //Now plastic 
            Double2D p1 = new Double2D(-bWidth / 4, -aDepth / 4);
            // Three reference points, at a quarter of each leg length, are rotated. Before
            // rotation, p2 to p1 spans bWidth in X and p2 to p3 spans aDepth in Y.
            p1.Rotate(cosT, sinT);
            Double2D p2 = new Double2D(bWidth - bWidth / 4, -aDepth / 4);
            p2.Rotate(cosT, sinT);
            Double2D p3 = new Double2D(-bWidth / 4, aDepth - aDepth / 4);
            p3.Rotate(cosT, sinT);
            y2 = p3.Y - p2.Y;
            // Approximate plastic modulus: the whole area times a quarter of the rotated span,
            // which at the unrotated spacing is AreaAxial·aDepth/4.
            gen.PlasticSecModulus22 = gen.AreaAxial * y2 / 4;

            z2 = p2.X - p1.X;
            // Same approximation about axis 3, using the rotated horizontal span between p1 and
            // p2.
            gen.PlasticSecModulus33 = gen.AreaAxial * z2 / 4;

        }

        public override string GetTypeLabel() { return TypeLabel; }




        /// <summary>
        /// Zero I23 is taken as not yet computed and triggers Calculate before the field is read.
        /// </summary>
        public override double GetMomentOfInertia23()
        {
            if (this.I23 == 0)
            {
                this.Calculate();
            }
            return this.I23;
        }


        #endregion

        #region Functions to process program
        /// <summary>
        /// Used for calculate K (effective length ratio)
        /// </summary>
        /// <returns></returns>
        public double GetWidthUnsupported()
        {
            // Horizontal leg length clear of the vertical leg's thickness.
            return this.FlangeWidth - this.WebThickness;
        }
        /// <summary>
        /// Used for calculate K (effective length ratio)
        /// </summary>
        /// <returns></returns>
        public double GetDepthUnsupported()
        {
            // Vertical leg length clear of the horizontal leg's thickness.
            return this.Depth - this.FlangeThickness;
        }
        /// <summary>
        /// Used for strength kontrole. Global buckling. Axial Comp.  detemine load coefficient
        /// </summary>
        /// <returns></returns>
        public double Get_bot()
        {
            // Width-to-thickness ratio of the horizontal leg.
            return this.FlangeWidth / this.FlangeThickness;
        }

        /// <summary>
        /// Used for strength kontrole. Global buckling. Axial Comp.  detemine load coefficient
        /// </summary>
        /// <returns></returns>
        public double Get_hotw()
        {
            // Depth-to-thickness ratio of the vertical leg.
            return this.Depth / this.WebThickness;
        }

        /// <summary>
        /// Used for strength kontrole. Global buckling. Axial Comp.  detemine load coefficient
        /// </summary>
        /// <param name="unBracedLength">in Foot per https://www.aisc.org/globalassets/aisc/manual/v15.0_manual_specsupplement_final.pdf</param>
        /// <returns></returns>
        public double GetKLrAISC2010E5d3b(double k, double unBracedLength)
        {
            double radiusOfGyration = 0;
            // Uses radius of gyration 33 when the vertical leg is longer, otherwise radius 22.
            if (this.Depth > this.FlangeWidth)
            {
                radiusOfGyration = this.GetRadiusOfGyration33();
            }
            else
            {
                radiusOfGyration = this.GetRadiusOfGyration22();
            }
            // klrr is the plain slenderness L/r; klrt applies the effective length factor k.
            double klrr = unBracedLength / radiusOfGyration;
            double klrt = k * klrr;
            double klr = 0;
            // Piecewise modified slenderness: L/r = 50 gives 60 + 40 = 100, and L/r = 100 gives
            // 145.
            if (klrr <= 75)
            {
                klr = 60 + 0.8 * klrr;
            }
            else
            {
                klr = 45 + klrr;
            }
            // The result is never below k·L/r: with k = 2 and L/r = 60, the modified 108 is raised
            // to 120.
            if (klr < klrt)
            {
                klr = klrt;
            }
            return klr;
        }

        public override double GetEquivalentInternalDiameterForEntrappedWater()
        {
            return 0;
        }
        /// <summary>
        /// Used for buoyance calculation.
        /// </summary>
        /// <param name="marineGrowthInDiam"></param>
        public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            // Returns the diameter of a circle with the same area: an area of 4.75 gives
            // sqrt(4.75·4/π) ≈ 2.46.
            double area = 0;
            if (marineGrowthInDiam <= 0)
            {
                area = this.GetAxialArea();
                return Math.Sqrt(area * 4 / Math.PI);
            }
            // Marine growth is added to every leg length and thickness before recomputing the
            // L-shaped area.
            double depth1 = this.Depth + marineGrowthInDiam;
            double width1 = this.FlangeWidth + marineGrowthInDiam;
            double thick1 = this.WebThickness + marineGrowthInDiam;
            double thick2 = this.FlangeThickness + marineGrowthInDiam;
            area = thick2 * width1 + (depth1 - thick2) * thick1;
            return Math.Sqrt(area * 4 / Math.PI);
        }
        /// <summary>
        /// Used for buoyance calculation.
        /// </summary>
        public override double GetPressureForce(double outsidePressure, double insidePressure)
        {
            double force = 0;
            if (outsidePressure != 0)
            {
                // Zero when outsidePressure is zero; otherwise the leg area (Depth + FlangeWidth −
                // FlangeThickness)·FlangeThickness, built from flange thickness only.
                force = (this.Depth + this.FlangeWidth - this.FlangeThickness) * this.FlangeThickness;
            }
            return force;
        }

        //Following are used for marine hydrodynamic force calculation
        /// <summary>
        /// Outside even.
        /// </summary>
        public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            // Twice the sum of the two leg lengths, each enlarged by the marine growth.
            return (this.Depth + marineGrowthInDiam + (this.FlangeWidth + marineGrowthInDiam)) * 2;
        }

        /// <summary>
        /// Same as outside even.
        /// </summary>
        public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            // Delegates to the base overload that takes an angle and two outer dimensions, passing
            // legs enlarged by the growth.
            return this.GetEquivalentWidthForDrag(angleInDegFromAxis2, this.Depth + marineGrowthInDiam, this.FlangeWidth + marineGrowthInDiam);
        }
        /// <summary>
        /// Kn value.
        /// </summary>
        /// <returns></returns>
        public override double GetU()
        {
            return 0.8;
        }
        public override double GetWarpingConstantCw()
        {
            // Centerline leg lengths, each measured to mid-thickness of the other leg.
            double d1 = this.Depth - this.FlangeThickness / 2;
            double b1 = this.FlangeWidth - this.WebThickness / 2;
            double tw = this.WebThickness * this.WebThickness * this.WebThickness;
            double tf = this.FlangeThickness * this.WebThickness * this.WebThickness;
            // Sums a thickness-cubed term times a centerline length cubed for each leg, divided by
            // 36.
            return (tw * d1 * d1 * d1 + tf * b1 * b1 * b1) / 36;


        }

        /// <summary>
        /// This is used for axial strength check cl has to set before calling.
        /// </summary>
        /// <returns>returns aFca Fca2 Fca3</returns>
        public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            // Index 0 is the uniform axial stress; indexes 1 to 3 add bending at the vertical-leg
            // tip, the heel and the horizontal-leg tip.
            double[] stresses = new double[4];

            // A non-positive Ag falls back to the section's own axial area.
            if (Ag <= 0)
            {
                Ag = this.GetAxialArea();
            }
            stresses[0] = secForces.Pr / Ag;
            double mi22 = this.GetMomentOfInertia22();

            double a1 = secForces.M22 / mi22;
            double a2 = secForces.M33 / this.GetMomentOfInertia33();
            double d1 = this.GetCentroidDistanceToFlangeEdge();
            double d2 = this.GetCentroidDistanceToWebEdge();
            // Fibre offsets come from the lazy centroid getters: Depth − d1 above and d1 below
            // along the depth, d2 and FlangeWidth − d2 along the width.
            stresses[1] = stresses[0] + a1 * (this.Depth - d1) + a2 * d2;
            stresses[2] = stresses[0] - a1 * d1 + a2 * d2;
            stresses[3] = stresses[0] - a1 * d1 - a2 * (this.FlangeWidth - d2);

            return stresses;

        }
        /// <summary>
        /// This is used for strength check.
        /// </summary>
        /// <param name="secForces">Strength check array</param>
        /// <param name="Fca">critical stresses</param>
        /// <param name="Mcax">bending strength</param>
        /// <param name="Mcay">bending strength in 2</param>
        /// <returns></returns>
        public override double[] GetMaxUrFromPointsOfInterest(Sec6Forces secForces, double Fca, double Mcax, double Mcay)
        {
            // The three sign patterns match points 1 to 3 of GetStressesAtPointsOfInterest.
            // Example: Ur1 = 0.3, Ur2 = 0.2 and Ur3 = 0.1 give 0.6, 0.2 and 0.0.
            double Ur1 = secForces.Pr / Fca;
            double Ur2 = secForces.M22 / Mcax;
            double Ur3 = secForces.M33 / Mcay;
            return new double[] {
                Math.Abs(Ur1 + Ur2 + Ur3),
                Math.Abs(Ur1 - Ur2 + Ur3),
                Math.Abs(Ur1 - Ur2 - Ur3)
            };
        }


        /// <summary>
        /// Used for check width thickness ratio
        /// </summary>
        public double RatioOfLongerToShorterLegs()
        {
            // Always at least 1, whichever leg is longer; equal legs give 1.
            if (this.Depth > this.FlangeWidth)
            {
                return this.Depth / this.FlangeWidth;
            }
            return this.FlangeWidth / this.Depth;
        }

        public Double2D GetPrincipalMomentsOfInertia()
        {
            // Recomputes when either cached value is zero, using Mohr's circle: average ±
            // sqrt(half-difference² + Ixy²). Example: I22 = 10, I33 = 4 and Ixy = 4 give 12 and 2.
            if (Iw == 0 || Iz == 0)
            {
                double MI22 = this.GetMomentOfInertia22();
                double MI33 = this.GetMomentOfInertia33();
                double MI23 = this.GetIxy();
                double avg = (MI22 + MI33) / 2;
                double sub = (MI22 - MI33) / 2;
                double part1 = Math.Sqrt(sub * sub + MI23 * MI23);
                Iw = avg + part1;
                Iz = avg - part1;

            }
            return new Double2D(this.Iw, this.Iz);
        }

        public double GetRadiusOfGyrationMinorPrincipal()
        {

            Double2D MIs = this.GetPrincipalMomentsOfInertia();
            return this.GetRadiusOfGyrationMinorPrincipal(MIs.Y);
        }

        public double GetRadiusOfGyrationMinorPrincipal(double Iz)
        {
            // sqrt(Iz / area): Iz = 2 with area 4.75 gives about 0.649.
            return Math.Sqrt(Iz / this.GetAxialArea());
        }

        /// <summary>
        /// AISC table F7.1
        /// </summary>
        /// <returns>bw</returns>
        public double GetBwCF10d1()
        {
            // Equal legs return 0 at once without using the table.
            if (this.FlangeWidth == this.Depth) { return 0; }
            double aRatio = 1;
            double aWidth = this.FlangeWidth;
            // aRatio is the longer leg over the shorter one, and aWidth is the longer leg, which
            // scales the tabulated fraction.
            if (this.FlangeWidth < this.Depth)
            {
                aRatio = this.Depth / this.FlangeWidth;
                aWidth = this.Depth;
            }
            else
            {
                aRatio = this.FlangeWidth / this.Depth;
            }

            int i, j;
            int c = LengthRatios.Length;
            // Finds the first tabulated ratio above aRatio and interpolates linearly between it
            // and the entry before it. For ratio 1.5 with a 6 leg, entries 8 and 9 give 0.52·6 =
            // 3.12.
            for (i = 1; i < c - 1; i++)
            {
                if (aRatio < LengthRatios[i])
                {
                    j = i;
                    i = j - 1;
                    return (BwRatios[i] + (BwRatios[j] - BwRatios[i]) / (LengthRatios[j] - LengthRatios[i]) * (aRatio
                        - LengthRatios[i])) * aWidth;
                }
            }
            // Ratios at or beyond the second-to-last entry use the last segment, which
            // extrapolates linearly past the table's end.
            i = c - 2;
            j = c - 1;
            return (BwRatios[i] + (BwRatios[j] - BwRatios[i]) / (LengthRatios[j] - LengthRatios[i]) * (aRatio - LengthRatios[i])) * aWidth;
        }

        public double GetSx()
        {
            return this.GetElasticSM22();
        }

        /// <summary>
        /// https://www.aisc.org/globalassets/aisc/manual/v15.0_manual_specsupplement_final.pdf F10.3
        /// </summary>
        /// <returns></returns>
        public Double2D GetSxcSxt(double[] stresses)
        {
            //Different because axis 2 could faced differently
            double I2 = this.GetMomentOfInertia22();
            // The modulus to the horizontal leg's outer face is I22/distance; to the vertical-leg
            // tip it is I22/(Depth − distance).
            double distance = this.GetCentroidDistanceToFlangeEdge();
            double tensionedSM = I2 / distance;
            double lastSM = I2 / (this.Depth - distance);
            // Sign of point 1, the vertical-leg tip, picks the order: when it is negative, X holds
            // the tip modulus; otherwise X holds the modulus at the horizontal leg's face.
            if (stresses[1] < 0)
            {
                return new Double2D(lastSM, tensionedSM);
            }
            else
            {
                return new Double2D(tensionedSM, lastSM);
            }
        }

        public double GetSy()
        {
            return this.GetElasticSM33();
        }

        /// <summary>
        /// https://www.aisc.org/globalassets/aisc/manual/v15.0_manual_specsupplement_final.pdf F10.3
        /// </summary>
        /// <returns></returns>
        public Double2D GetSycSyt(double[] stresses)
        {
            //Different because axis 2 could faced differently
            double I2 = this.GetMomentOfInertia33();
            // The modulus to the vertical leg's outer face is I33/distance; to the horizontal-leg
            // tip it is I33/(FlangeWidth − distance).
            double distance = this.GetCentroidDistanceToWebEdge();
            double tensionedSM = I2 / distance;
            double lastSM = I2 / (this.FlangeWidth - distance);
            // Order is the reverse of GetSxcSxt: a negative stress at point 1 puts the
            // vertical-face modulus in X, otherwise the horizontal-tip modulus.
            if (stresses[1] < 0)
            {
                return new Double2D(tensionedSM, lastSM);
            }
            else
            {
                return new Double2D(lastSM, tensionedSM);
            }
        }



        public override double GetRadiusOfGyrationSmallest()
        {
            return GetRadiusOfGyrationMinorPrincipal();
        }

        public double GetSwDepthTip()
        {
            // Zero is taken as not yet computed; Calculate is called before the field is read.
            if (this.SwDepthTip == 0)
            {
                Calculate();
            }
            return this.SwDepthTip;
        }

        public double GetSwFlangeTip()
        {
            if (this.SwFlangeTip == 0)
            {
                Calculate();
            }
            return this.SwFlangeTip;
        }

        public double GetSwMin()
        {
            double sw = this.GetSwDepthTip();
            // Reads SwFlangeTip directly, relying on GetSwDepthTip having already triggered
            // Calculate if needed.
            if (sw > this.SwFlangeTip) { return this.SwFlangeTip; }
            return sw;
        }

        public double GetSzTip()
        {
            if (this.SzTip == 0)
            {
                Calculate();
            }
            return this.SzTip;
        }
        public double GetSzMin()
        {
            double sw = this.GetSzTip();
            // Reads SzAnkle directly after GetSzTip, in the same way as GetSwMin.
            if (sw > this.SzAnkle) { return this.SzAnkle; }
            return sw;
        }

        /// <summary>
        /// Rotate the Angle by given angle, Axis1 is always flip
        /// </summary>
        /// <param name="AngleInDeg">angle</param>
        public override void Rotate(double AngleInDeg)
        {
            // A zero angle leaves every property untouched.
            if (AngleInDeg == 0)
            {
                return;
            }
            this.Calculate();
            // Degrees to radians: 30° becomes about 0.524.
            double angleInRad = AngleInDeg * System.Math.PI / 180;
            SecGeneral gen = new SecGeneral();
            // A fresh SecGeneral receives the rotated properties, which SetAfterRotate then
            // applies to this section.
            this.ResetAngleAllProperties(gen, this.SacsA, this.SacsB, this.SacsC, angleInRad);
            this.SetAfterRotate(gen);
        }

        public void RecalculateAngle(double AngleInDeg)
        {
        }

        #endregion
        #region Private
        //Values for table F7.1 AISC 9tn Edition
        private static double[] LengthRatios = new double[] {1, 1.1429, 1.1667, 1.2, 1.25, 1.3333, 1.4, 1.4286, 1.5, 1.6667, 1.7143, 1.75, 2};
        /// <summary>
        /// Paired by index with LengthRatios; the two arrays must stay the same length for the
        /// interpolation in GetBwCF10d1.
        /// </summary>
        private static double[] BwRatios = new double[] { 0, 0.2175, 0.2486, 0.2867, 0.34, 0.4138, 0.4629, 0.48, 0.52, 0.598, 0.615, 0.6243, 0.685 };
        #endregion Processing methods
    }
}
