/*
 * Extends the basic section with elastic and plastic section moduli about three axes (suffix 11 is
 * derived from torsion; 22 and 33 from the two bending inertias), three K2 ratios and three
 * diameters. Values arrive through constructors, the double and object Set overloads, copying from
 * another instance, or shape setters. Each shape setter first calls the matching base setter and
 * then derives the moduli from the area, inertia and torsion constant it left behind. Two equality
 * styles are offered: tolerant ones through CapObject.EqualD and exact ones using !=. Scale,
 * Rotate and OverrideDefaults update these fields after delegating to the base class.
 */
using System;
using System.Collections.Generic;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
    public class SecGeneral : SecBasic, ISet {
        public const int Type = 2;

        /// <summary>
        /// Scale multiplies all six moduli by the cube of the length factor, so they are
        /// length-cubed quantities. Every field is zero until a setter, constructor or copy assigns
        /// it.
        /// </summary>
        public double ElasticSecModulus22;
        public double PlasticSecModulus22;
        public double ElasticSecModulus33;
        public double PlasticSecModulus33;
        public double ElasticSecModulus11;
        public double PlasticSecModulus11;
        /// <summary>
        /// Of the three K2 ratios, only K2Ratio2 is computed here, in SetDENT. Otherwise they are
        /// copied, compared and filled by OverrideDefaults.
        /// </summary>
        public double K2Ratio1;
        public double K2Ratio2;
        public double K2Ratio3;
        public double DisplayDiameter;
        public double WaveDiameter;
        public double InternalFluidDiameter;

        /// <summary>
        /// The base defaults run first and then every field declared here is zeroed. The
        /// parameterless constructor relies on this method.
        /// </summary>
        public override void SetDefaults() {
            base.SetDefaults();
            ElasticSecModulus22 = ElasticSecModulus33 = ElasticSecModulus11 = PlasticSecModulus11 = PlasticSecModulus22 = PlasticSecModulus33 = K2Ratio1 = K2Ratio2 = K2Ratio3 = 0;
            DisplayDiameter = WaveDiameter = InternalFluidDiameter = 0;
        }

        public SecGeneral() {
            SetDefaults();
        }

        /// <summary>
        /// Input that is not a SecGeneral is ignored without an error. For a match, the base fields
        /// are copied before this class's fields.
        /// </summary>
        public override void Set(object o) {
            if (o is SecGeneral) {
                base.Set((SecBasic)o);
                SetSecGeneral((SecGeneral)o);
            }
        }
        /// <summary>
        /// The base copy constructor handles the inherited fields. A null source skips copying the
        /// fields declared here.
        /// </summary>
        public SecGeneral(SecGeneral s)
            : base(s) {
            if (s != null) SetSecGeneral(s);
        }

        /// <summary>
        /// Copies every field declared in this class, including InternalFluidDiameter and the K2
        /// ratios, which the Set overloads do not touch.
        /// </summary>
        private void SetSecGeneral(SecGeneral s) {
            ElasticSecModulus22 = s.ElasticSecModulus22;
            ElasticSecModulus33 = s.ElasticSecModulus33;
            ElasticSecModulus11 = s.ElasticSecModulus11;
            PlasticSecModulus11 = s.PlasticSecModulus11;
            PlasticSecModulus22 = s.PlasticSecModulus22;
            PlasticSecModulus33 = s.PlasticSecModulus33;
            K2Ratio1 = s.K2Ratio1;
            K2Ratio2 = s.K2Ratio2;
            K2Ratio3 = s.K2Ratio3;
            DisplayDiameter = s.DisplayDiameter;
            WaveDiameter = s.WaveDiameter;
            InternalFluidDiameter = s.InternalFluidDiameter;
        }
        /// <summary>
        /// The base receives momentOfInertia3 and then momentOfInertia2, in that order. All six
        /// moduli are set to zero through the double Set overload.
        /// </summary>
        public SecGeneral(double areaAxial, double areaShearY, double areaShearZ, double torsionOfInertia, double momentOfInertia3, double momentOfInertia2, double waveDiameter, double displayDiameter)
            : base(areaAxial, areaShearY, areaShearZ, torsionOfInertia, momentOfInertia3, momentOfInertia2) {
            Set(waveDiameter, displayDiameter, 0, 0, 0, 0, 0, 0);
        }

        public SecGeneral(double areaAxial, double areaShearY, double areaShearZ, double torsionOfInertia, double momentOfInertia33, double momentOfInertia22, double waveDiameter, double displayDiameter,
            double elasticSecModulus22, double elasticSecModulus33, double elasticSecModulus11, double plasticSecModulus11, double plasticSecModulus22, double plasticSecModulus33)
            : base(areaAxial, areaShearY, areaShearZ, torsionOfInertia, momentOfInertia33, momentOfInertia22) {
            Set(waveDiameter, displayDiameter, elasticSecModulus22, elasticSecModulus33, elasticSecModulus11, plasticSecModulus11, plasticSecModulus22, plasticSecModulus33);
        }

        /// <summary>
        /// The argument order is waveDiameter first and then displayDiameter. This is the reverse
        /// of the field declarations, so callers must follow the parameter list. The K2 ratios and
        /// InternalFluidDiameter keep their current values.
        /// </summary>
        public void Set(double waveDiameter, double displayDiameter,
           double elasticSecModulus22, double elasticSecModulus33, double elasticSecModulus11, double plasticSecModulus11, double plasticSecModulus22, double plasticSecModulus33) {
            WaveDiameter = waveDiameter;
            DisplayDiameter = displayDiameter;
            ElasticSecModulus22 = elasticSecModulus22;
            ElasticSecModulus33 = elasticSecModulus33;
            ElasticSecModulus11 = elasticSecModulus11;
            PlasticSecModulus11 = plasticSecModulus11;
            PlasticSecModulus22 = plasticSecModulus22;
            PlasticSecModulus33 = plasticSecModulus33;
        }

        public SecGeneral(object areaAxial, object areaShearY, object areaShearZ, object torsionOfInertia, object momentOfInertia33, object momentOfInertia22, object waveDiameter, object displayDiameter)
            : base(areaAxial, areaShearY, areaShearZ, torsionOfInertia, momentOfInertia33, momentOfInertia22) {
            Set(waveDiameter, displayDiameter, (object)0d, (object)0d, (object)0d, (object)0d, (object)0d, (object)0d);
        }

        public SecGeneral(object areaAxial, object areaShearY, object areaShearZ, object torsionOfInertia, object momentOfInertia33, object momentOfInertia22, object waveDiameter, object displayDiameter, 
            object elasticSecModulus22, object elasticSecModulus33, object elasticSecModulus11, object plasticSecModulus11, object plasticSecModulus22, object plasticSecModulus33)
            : base(areaAxial, areaShearY, areaShearZ, torsionOfInertia, momentOfInertia33, momentOfInertia22) {
            Set(waveDiameter, displayDiameter, elasticSecModulus22, elasticSecModulus33, elasticSecModulus11, plasticSecModulus11, plasticSecModulus22, plasticSecModulus33);
        }

        public void Set(object waveDiameter, object displayDiameter,
           object elasticSecModulus22, object elasticSecModulus33, object elasticSecModulus11, object plasticSecModulus11, object plasticSecModulus22, object plasticSecModulus33) {
            WaveDiameter = ObjectUtil.ToDouble(waveDiameter);
            DisplayDiameter = ObjectUtil.ToDouble(displayDiameter);
            ElasticSecModulus22 = ObjectUtil.ToDouble(elasticSecModulus22);
            ElasticSecModulus33 = ObjectUtil.ToDouble(elasticSecModulus33);
            ElasticSecModulus11 = ObjectUtil.ToDouble(elasticSecModulus11);
            PlasticSecModulus11 = ObjectUtil.ToDouble(plasticSecModulus11);
            PlasticSecModulus22 = ObjectUtil.ToDouble(plasticSecModulus22);
            PlasticSecModulus33 = ObjectUtil.ToDouble(plasticSecModulus33);
        }


        /// <summary>
        /// Derives the moduli from yield moments: elastic = moment / fy and plastic = moment / (fy
        /// / sp2seRatio), so plastic = elastic × sp2seRatio. The 11 values are the sums of the two
        /// bending values. Example: fy 50, myip1 1000, myoop1 500, ratio 1.1 give
        /// ElasticSecModulus33 20, ElasticSecModulus22 10, PlasticSecModulus33 22,
        /// PlasticSecModulus22 11, ElasticSecModulus11 30 and PlasticSecModulus11 33.
        /// </summary>
        public void SetDefaultForJointStrengthMember(double fy, double myip1, double myoop1, double sp2seRatio) {
            double fyrp = fy / sp2seRatio;
            ElasticSecModulus33 = myip1 / fy;
            ElasticSecModulus22 = myoop1 / fy;
            PlasticSecModulus33 = myip1 / fyrp;
            PlasticSecModulus22 = myoop1 / fyrp;
            ElasticSecModulus11 = ElasticSecModulus22 + ElasticSecModulus33;
            PlasticSecModulus11 = PlasticSecModulus22 + PlasticSecModulus33;
        }

        /// <summary>
        /// Builds a new section whose inherited and modulus values are the arithmetic means of this
        /// section and b. It goes through the 14-argument constructor, so Name, the K2 ratios and
        /// InternalFluidDiameter are not averaged into the result. A null b throws.
        /// </summary>
        public SecGeneral Average(SecGeneral b) {
            return new SecGeneral((AreaAxial + b.AreaAxial) / 2, (AreaShear2 + b.AreaShear2) / 2, (AreaShear3 + b.AreaShear3) / 2
                , (TorsionOfInertia + b.TorsionOfInertia) / 2, (MomentOfInertia33 + b.MomentOfInertia33) / 2
                , (MomentOfInertia22 + b.MomentOfInertia22) / 2, (WaveDiameter + b.WaveDiameter) / 2, (DisplayDiameter + b.DisplayDiameter) / 2
                , (ElasticSecModulus22 + b.ElasticSecModulus22) / 2, (ElasticSecModulus33 + b.ElasticSecModulus33) / 2
                , (ElasticSecModulus11 + b.ElasticSecModulus11) / 2, (PlasticSecModulus11 + b.PlasticSecModulus11) / 2
                , (PlasticSecModulus22 + b.PlasticSecModulus22) / 2, (PlasticSecModulus33 + b.PlasticSecModulus33) / 2);
        }
        /// <summary>
        /// Tolerant comparison that includes the name. The name is checked first, so a name
        /// mismatch returns before any number is compared.
        /// </summary>
        public bool EqualD(SecGeneral sec) {
            if (!CapObject.EqualD(Name, sec.Name)) return false;
            if (!EqualDNoName(sec))return false;
            return true;
        }
        /// <summary>
        /// Compares the base values tolerantly first, then the three diameters, the six moduli and
        /// the three K2 ratios, returning at the first mismatch.
        /// </summary>
        public bool EqualDNoName(SecGeneral sec) {
            if (!base.EqualD(sec)) return false;
            if (!CapObject.EqualD(DisplayDiameter, sec.DisplayDiameter) ||
                !CapObject.EqualD(WaveDiameter, sec.WaveDiameter) ||
                !CapObject.EqualD(InternalFluidDiameter, sec.InternalFluidDiameter))return false;
            if (!CapObject.EqualD(ElasticSecModulus22, sec.ElasticSecModulus22)) return false;
            if (!CapObject.EqualD(ElasticSecModulus33, sec.ElasticSecModulus33)) return false;
            if (!CapObject.EqualD(ElasticSecModulus11, sec.ElasticSecModulus11)) return false;
            if (!CapObject.EqualD(PlasticSecModulus11, sec.PlasticSecModulus11)) return false;
            if (!CapObject.EqualD(PlasticSecModulus22, sec.PlasticSecModulus22)) return false;
            if (!CapObject.EqualD(PlasticSecModulus33, sec.PlasticSecModulus33)) return false;
            if (!CapObject.EqualD(K2Ratio1, sec.K2Ratio1)) return false;
            if (!CapObject.EqualD(K2Ratio2, sec.K2Ratio2)) return false;
            if (!CapObject.EqualD(K2Ratio3, sec.K2Ratio3)) return false;
            return true;
        }


        /// <summary>
        /// Exact counterpart of EqualD: the name is compared tolerantly, but every numeric field
        /// uses != in EqualNoName.
        /// </summary>
        public bool Equal(SecGeneral sec) {
            if (!CapObject.EqualD(Name, sec.Name)) return false;
            return EqualNoName(sec);
        }

        /// <summary>
        /// The cast throws if s is not a SecGeneral. This class's fields are compared with exact !=
        /// before the base comparison runs. A NaN field never equals itself under !=, so any NaN
        /// makes this return false.
        /// </summary>
        public override bool EqualNoName(object s) {
            SecGeneral obj = (SecGeneral)s;
            if (DisplayDiameter != obj.DisplayDiameter ||
                WaveDiameter != obj.WaveDiameter ||
                InternalFluidDiameter != obj.InternalFluidDiameter) return false;
            if (ElasticSecModulus22 != obj.ElasticSecModulus22) return false;
            if (ElasticSecModulus33 != obj.ElasticSecModulus33) return false;
            if (ElasticSecModulus11 != obj.ElasticSecModulus11) return false;
            if (PlasticSecModulus11 != obj.PlasticSecModulus11) return false;
            if (PlasticSecModulus22 != obj.PlasticSecModulus22) return false;
            if (PlasticSecModulus33 != obj.PlasticSecModulus33) return false;
            if (K2Ratio1 != obj.K2Ratio1) return false;
            if (K2Ratio2 != obj.K2Ratio2) return false;
            if (K2Ratio3 != obj.K2Ratio3) return false;
            return base.EqualNoName(obj);
        }

        /// <summary>
        /// Casts through object to reach SecGeneral and then uses the tolerant, name-inclusive
        /// EqualD. Any other HasName type throws on the cast.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn) {
            return EqualD((SecGeneral)(object)hn);
        }

        /// <summary>
        /// Only values whose magnitude is below 1e-7 are taken from gen. Example:
        /// ElasticSecModulus22 of 5e-8 is replaced, while -3 is kept. The diameters are not filled
        /// here.
        /// </summary>
        public override void OverrideDefaults(SecGeneral gen) {
            base.OverrideDefaults(gen);
            if (Math.Abs(ElasticSecModulus11) < 1e-7) ElasticSecModulus11 = gen.ElasticSecModulus11;
            if (Math.Abs(ElasticSecModulus22) < 1e-7) ElasticSecModulus22 = gen.ElasticSecModulus22;
            if (Math.Abs(ElasticSecModulus33) < 1e-7) ElasticSecModulus33 = gen.ElasticSecModulus33;
            if (Math.Abs(PlasticSecModulus11) < 1e-7) PlasticSecModulus11 = gen.PlasticSecModulus11;
            if (Math.Abs(PlasticSecModulus22) < 1e-7) PlasticSecModulus22 = gen.PlasticSecModulus22;
            if (Math.Abs(PlasticSecModulus33) < 1e-7) PlasticSecModulus33 = gen.PlasticSecModulus33;
            if (Math.Abs(K2Ratio1) < 1e-7) K2Ratio1 = gen.K2Ratio1;
            if (Math.Abs(K2Ratio2) < 1e-7) K2Ratio2 = gen.K2Ratio2;
            if (Math.Abs(K2Ratio3) < 1e-7) K2Ratio3 = gen.K2Ratio3;
        }

        /// <summary>
        /// The base class scales its own properties first. Here the moduli use lengthSF cubed, so a
        /// factor of 10 multiplies each one by 1000. The diameters and K2 ratios are left
        /// unchanged.
        /// </summary>
        public override void Scale(double lengthSF) {
            base.Scale(lengthSF);
            double s = lengthSF * lengthSF * lengthSF;
            ElasticSecModulus11 *= s;
            ElasticSecModulus22 *= s;
            ElasticSecModulus33 *= s;
            PlasticSecModulus11 *= s;
            PlasticSecModulus22 *= s;
            PlasticSecModulus33 *= s;
        }

        /// <summary>
        /// This approximate method will get the section modulus of even a member of arbitrary shape, but is not accuarate for e.g. channel shape
        /// </summary>
        /// <returns></returns>
        public double GetApproximateSectionModulus33() {
            // A positive stored modulus wins. Otherwise the estimate is I33 / c, where c comes
            // from GetHalfHeight using the inertia ratio and I33 / AreaAxial (a squared radius of
            // gyration).
            if (ElasticSecModulus33 > 0) return ElasticSecModulus33;
            return MomentOfInertia33 / GetHalfHeight(MomentOfInertia33 / MomentOfInertia22, MomentOfInertia33 / AreaAxial);
        }

        /// <summary>
        /// Mirror of the 33 getter with the axes swapped. A stored ElasticSecModulus22 is used only
        /// when it is positive.
        /// </summary>
        public double GetApproximateSectionModulus22() {
            if (ElasticSecModulus22 > 0) return ElasticSecModulus22;
            return MomentOfInertia22 / GetHalfHeight(MomentOfInertia22 / MomentOfInertia33, MomentOfInertia22 / AreaAxial);
        }

        /// <summary>
        /// Picks a factor from how elongated the section is about this axis, then returns the
        /// square root of factor × I/A. Example: a unit square has ratio 1 and I/A 1/12, so it
        /// takes the middle branch: sqrt(2.128/12) ≈ 0.421, and the modulus estimate is about
        /// 0.198. A zero opposite inertia makes the ratio infinite and selects the first branch.
        /// </summary>
        private double GetHalfHeight(double ratio, double h2) {
            if (ratio > 1.5) return Math.Sqrt(h2 * 1.5);
            if (ratio < 0.67) return Math.Sqrt(h2 * 2.5);
            return Math.Sqrt(h2 * 2.128);
        }

        /// <summary>
        /// Estimates plastic modulus as area × lever arm. Unlike the elastic getters, these two
        /// always compute from inertia and area and ignore the stored plastic moduli.
        /// </summary>
        public double GetApproximateSectionPlasticityModulusY() {
            return AreaAxial * GetPlasticityHeight(MomentOfInertia33 / MomentOfInertia22, MomentOfInertia33 / AreaAxial);
        }

        public double GetApproximateSectionPlasticityModulusZ() {
            return AreaAxial * GetPlasticityHeight(MomentOfInertia22 / MomentOfInertia33, MomentOfInertia22 / AreaAxial);
        }
        /// <summary>
        /// Uses the same 1.5 and 0.67 thresholds as GetHalfHeight but with different factors.
        /// Example: a unit square takes the middle branch, sqrt(8/12)/π ≈ 0.260, and multiplied by
        /// area 1 this gives a plastic modulus estimate of about 0.26.
        /// </summary>
        private double GetPlasticityHeight(double ratio, double h2) {
            if (ratio > 1.5) return Math.Sqrt(h2 * 0.85);
            if (ratio < 0.67) return Math.Sqrt(h2 * 0.4);
            return Math.Sqrt(h2 * 8) / Math.PI;
        }

        /// <summary>
        /// Rotates the section by the given angle in degrees.
        /// </summary>
        /// <param name="AngleInDeg"></param>
        public virtual void Rotate(double AngleInDeg) {
            // An exact zero angle returns without touching any values. Any other angle is turned
            // into its cosine and sine for the (cosa, sina) overload.
            if (AngleInDeg == 0) return;
            double angleInRad = (AngleInDeg * Math.PI / 180.0);
            double cosa = Math.Cos(angleInRad);
            double sina = Math.Sin(angleInRad);
            // This calls the override, so this path rotates the base properties and the section
            // moduli together.
            Rotate(cosa, sina);
        }

        /// <summary>
        /// The base rotation runs first. Then each modulus pair passes through the same routine the
        /// base class offers for inertias, using the double-angle values cos2a (cacos) and sin2a
        /// (sinacosa). Example: 90° gives cacos -1 and sinacosa 0. The ref arguments let the
        /// routine write the rotated values back into the fields.
        /// </summary>
        public override void Rotate(double cosa, double sina) {
            base.Rotate(cosa, sina);
            double cosa2 = cosa * cosa;
            double sina2 = sina * sina;
            double sinacosa = 2.0 * sina * cosa;
            double cacos = cosa2 - sina2;

            double ax = 0.0;//not a cross product, therefore it is zero
            double EI = ax * (ElasticSecModulus22 + ElasticSecModulus33);
            double PI = ax * (PlasticSecModulus22 + PlasticSecModulus33);

            SecBasic.RotateMomentsOfInertia(ref ElasticSecModulus22, ref ElasticSecModulus33, ref EI, cacos, sinacosa);
            SecBasic.RotateMomentsOfInertia(ref PlasticSecModulus22, ref PlasticSecModulus33, ref PI, cacos, sinacosa);
        }

        /// <summary>
        /// Reads AreaAxial and TorsionOfInertia as left by base.SetRectangular, so the base call
        /// must come first. The torsional modulus uses a cosh series on longer / shorter side.
        /// Example: a 1 by 1 square gives cosh(π/2) ≈ 2.509 and cosh(3π/2) ≈ 55.66, so the factor
        /// is 1 − 8(0.3985 + 0.0020)/π² ≈ 0.675. PlasticSecModulus11 becomes 1·1·(3−1)/6 ≈ 0.333.
        /// </summary>
        public override void SetRectangular(double hight3, double width2) {
            base.SetRectangular(hight3, width2);
            double h = hight3;
            double b = width2;
            double A = AreaAxial;
            ElasticSecModulus22 = A * h / 6.0;
            ElasticSecModulus33 = A * b / 6.0;
            PlasticSecModulus22 = A * h / 4.0;
            PlasticSecModulus33 = A * b / 4.0;
            double longerSide = h;
            double shorterSide = b;
            if (h < b) {
                longerSide = b;
                shorterSide = h;
            }
            double coshalf = Math.Cosh(Math.PI * longerSide / 2.0 / shorterSide);
            double cosh3half = Math.Cosh(3.0 * Math.PI * longerSide / 2.0 / shorterSide);
            ElasticSecModulus11 = TorsionOfInertia / shorterSide * (1 - 8.0 * (1 / coshalf + 1 / 9.0 / cosh3half) / Math.PI / Math.PI);
            PlasticSecModulus11 = shorterSide * shorterSide * (3.0 * longerSide - shorterSide) / 6.0;
        }
        //A-depth, at-depth-flange-thickness b-width bt-width-flange-thickness
        public override void SetBox(double aDepth, double at, double b, double bt) {//Hollow Square and Rectangular (Box) Sections
            base.SetBox(aDepth, at, b, bt);

            double AreaGross = aDepth * b;
            double h2 = aDepth*aDepth;
            double b2 = b*b;
            double h1 = aDepth - 2.0 * bt;
            double b1 = b - 2.0 * at;
            ElasticSecModulus22 = (AreaGross * h2  - b1 * h1 * h1 * h1) / 6.0 / aDepth;
            ElasticSecModulus33 = (AreaGross * b2 - h1 * b1 * b1 * b1) / 6.0 / b;
            PlasticSecModulus22 = (AreaGross * aDepth - b1 * h1 * h1) / 4.0;
            PlasticSecModulus33 = (AreaGross * b - h1 * b1 * b1) / 4.0;
            double t = at;
            if (t > bt) t = bt;
            ElasticSecModulus11 = 2.0 * t * (aDepth - bt) * (b - at);
            PlasticSecModulus11 = 2.0 * t * (4.0 * at * bt - 3.0 * (b * bt + aDepth * at) + 3.0 * b * aDepth) / 3.0;
        }

        //A-Depth at-depth-flange-thickness b-width bt-width-flange-thickness cWebThickness
        public override void SetPGB(double aDepth, double at, double b, double bt, double webThk) {
            // The elastic moduli end up as 2I divided by the full extent, using the inertias set
            // by base.SetPGB. The plastic moduli take the hollow-box result and add a term for the
            // web of thickness webThk.
            base.SetPGB(aDepth, at, b, bt, webThk);

            double AreaGross = aDepth * b;
            double h2 = aDepth*aDepth;
            double b2 = b*b;
            double h1 = aDepth - 2.0 * bt;
            double b1 = b - 2.0 * at;
            ElasticSecModulus22 = (AreaGross * h2  - b1 * h1 * h1 * h1) / 6.0 / aDepth;
            ElasticSecModulus22 = 2.0*MomentOfInertia22 / aDepth;
            ElasticSecModulus33 = (AreaGross * b2 - h1 * b1 * b1 * b1) / 6.0 / b;
            ElasticSecModulus33 = 2.0*MomentOfInertia33 / b;
            PlasticSecModulus22 = (AreaGross * aDepth - b1 * h1 * h1) / 4.0 + h1*webThk*h1/4.0;
            PlasticSecModulus33 = (AreaGross * b - h1 * b1 * b1)  / 4.0 + h1*webThk*webThk/4.0;
            double t = at;
            if (t > bt) t = bt;
            ElasticSecModulus11 = 2.0 * t * (aDepth - bt) * (b - at);
            PlasticSecModulus11 = 2.0 * t * (4.0 * at * bt - 3.0 * (b * bt + aDepth * at) + 3.0 * b * aDepth) / 3.0;
        }

        //A-Depth, at-depth-flange-thickness, Ex-width, bt-Flange-thickness, ccWidth
        public override void SetPGD(double aDepth, double at, double exWidth, double bt, double ccWidth) {
            // The box part is built on an effective width w = ccWidth + at. Flange overhang beyond
            // w (exWidth − w, thickness bt) adds area × lever arm to both plastic moduli. Elastic
            // moduli are 2I over the depth or over w, using inertias from the base call.
            base.SetPGD(aDepth, at, exWidth, bt, ccWidth);
            double w = ccWidth + at;
            double AreaGross = aDepth * w;
            double h1 = aDepth - 2.0 * bt;
            double w1 = w - 2.0 * at;
            ElasticSecModulus22 = 2.0*MomentOfInertia22 / aDepth;
            ElasticSecModulus33 = 2.0*MomentOfInertia33 / w;
            PlasticSecModulus22 = (AreaGross * aDepth - w1 * h1 * h1) / 4.0 + (exWidth-w)*bt*(aDepth-bt);
            PlasticSecModulus33 = (AreaGross * w - h1 * w1 * w1)  / 4.0 + (exWidth-w)*bt*((exWidth-w)/2.0+w);
            double t = at;
            if (t > bt) t = bt;
            ElasticSecModulus11 = 2.0 * t * (aDepth - bt) * (w - at);
            PlasticSecModulus11 = 2.0 * t * (4.0 * at * bt - 3.0 * (w * bt + aDepth * at) + 3.0 * w * aDepth) / 3.0;
        }

        public override void SetTee(double aDepth, double bWidth, double cWebt, double dFt, ref double eBttm){
            // eBttm comes back from the base by ref and serves as the extreme-fibre distance for
            // ElasticSecModulus22. AreaAxial must also already be set by the base.
            base.SetTee(aDepth, bWidth, cWebt, dFt, ref eBttm);
            ElasticSecModulus22 = MomentOfInertia22 / eBttm;
            ElasticSecModulus33 = 2.0*MomentOfInertia33 / bWidth;
            double sbwdf = bWidth*dFt;
            double rbdh =  (aDepth-dFt)*cWebt;
            // The plastic neutral axis lies in the flange when the flange holds more than half the
            // area, and in the web otherwise. Example: flange 10×1, web 10×1, depth 11, AreaAxial
            // 20: the ratio is exactly 0.5, so the web branch runs with y1 = 10, and
            // PlasticSecModulus22 = 10·0.5 + 1·100/2 = 55.
            if (sbwdf/AreaAxial > 0.5) {
                double y2 = 0.5/(sbwdf/AreaAxial)*dFt;
                PlasticSecModulus22 = bWidth*(y2*y2+(dFt-y2)*(dFt-y2)) / 2.0 + rbdh*((aDepth-dFt)/2.0+dFt-y2);
            } else {
                double y1 = 0.5/(rbdh/AreaAxial)*(aDepth-dFt);
                 PlasticSecModulus22 = sbwdf*(aDepth-y1-dFt/2.0) + cWebt*(y1*y1 + (aDepth-dFt-y1)*(aDepth-dFt-y1))/2.0;
            }
            PlasticSecModulus33 = sbwdf * bWidth/4.0 + rbdh*cWebt/4.0;
            ElasticSecModulus11 = TorsionOfInertia / Math.Max(cWebt, dFt);//it is not 100% accurate for rectangular shapes
            PlasticSecModulus11 = bWidth*dFt*dFt/2.0 + (aDepth-dFt)*cWebt*cWebt/2.0;//it is not 100% accurate for rectangular shapes
        }

        /// <summary>
        /// The root radius r is passed only to the base setter. The moduli below use plain
        /// rectangular flange and web plates: hw is the clear web height between the two flanges.
        /// </summary>
        public override void SetWF(double fw, double ft, double d, double wt, double r) {
            base.SetWF(fw, ft, d, wt, r);
            double sbwf = fw*ft;
            double hw = d-2.0*ft;
            double bwhw = wt*hw;
            ElasticSecModulus22 = 2.0*MomentOfInertia22 / d;
            ElasticSecModulus33 = 2.0*MomentOfInertia33 / fw;
            PlasticSecModulus22 = bwhw*hw/4.0 + sbwf*(d-ft);
            PlasticSecModulus33 = sbwf * fw/2.0 + bwhw*wt/4.0;
            ElasticSecModulus11 = TorsionOfInertia / Math.Max(ft, wt);//it is not 100% accurate for rectangular shapes
            PlasticSecModulus11 = fw*ft*ft + bwhw*wt/2.0;//it is not 100% accurate for rectangular shapes
        }

        //fw: flange width, ft: flange thickness, d: depth; wt: web thickness, 
        public void SetPGU(double fw, double ft, double d, double wt, double wsBw, double rBt) {
            if (wsBw == 0) wsBw = fw;
            if (rBt == 0) rBt = ft;
            double eLeft = 0;
            SetPGU(fw, ft, d, wt, rBt, wsBw, ref eLeft);
            double sbwf = fw * ft;
            double gd = rBt * wsBw;
            double hw = d - ft - rBt;
            double bwhw = wt * hw;
            ElasticSecModulus22 = MomentOfInertia22/ Math.Max(eLeft, d-eLeft);
            ElasticSecModulus33 = 2.0 * MomentOfInertia33 / Math.Max(fw, wsBw);
            double xo = 0;
            // x is the wsBw/rBt flange's share of the total area. Above 0.5, the plastic neutral
            // axis lies inside that flange at depth xo. Otherwise the web share is added to give
            // y: above 0.5 the axis lies in the web, and if not, it lies in the fw/ft flange at z
            // from the far edge.
            double x = rBt * wsBw / AreaAxial;
            if (x > 0.5) {
                xo = rBt * 0.5 / x;
                PlasticSecModulus22 = sbwf * (d - ft / 2.0 - xo) + wsBw*(xo*xo+(rBt-xo)*(rBt-xo))/2.0 + bwhw* (hw / 2.0 + (rBt - xo));
            } else {
                double y = x + bwhw / AreaAxial;
                if (y > 0.5) {
                    xo = (0.5 - x) * AreaAxial / wt + rBt;
                    PlasticSecModulus22 = sbwf * (d - ft / 2.0 - xo) + gd * (xo - rBt / 2.0) + wt*(hw+rBt-xo)*(hw+rBt-xo)/2.0 + wt*(xo-rBt)*(xo-rBt)/2.0 ;
                } else {
                    double z = ft * 0.5 / (1 - y);
                    xo = d - z;
                    PlasticSecModulus22 = gd * (d - rBt / 2.0 - z) + fw* (z*z+(ft-z)*(ft-z))/2.0 + bwhw* (hw / 2.0 + (ft - z));
                }
            }
            PlasticSecModulus33 = (sbwf * fw + gd * wsBw) / 4.0 + bwhw * wt / 4.0;
            ElasticSecModulus11 = TorsionOfInertia / Math.Max(Math.Max(ft, wt), rBt);//it is not 100% accurate for rectangular shapes
            PlasticSecModulus11 = (fw * ft * ft + wsBw*rBt*rBt + bwhw * wt) / 2.0;//it is not 100% accurate for rectangular shapes
        }

        public override void SetCHL(double aDepth, double bWidth, double cWebt, double dFt, double e2s) {
            // The centroid offset ecc is the area-weighted mean of the two flanges (centre at
            // bWidth/2) and the web (centre at cWebt/2). It is computed before the base call
            // because the base needs e2s. Example: depth 10, width 4 and thicknesses 1 give ecc =
            // (8·2 + 8·0.5)/16 = 1.25.
            double h2 = aDepth-2.0*dFt;
            double cSbWf = h2*cWebt;
            double wfdFt = 2.0*bWidth*dFt;
            double ecc = (wfdFt*bWidth/2.0+cSbWf*cWebt/2.0)/(cSbWf+wfdFt);
            if (e2s == 0) e2s = ecc;//if e2s is default, use a ecc of symmetry unselected. Otherwise, use it as it is.
            base.SetCHL(aDepth, bWidth, cWebt, dFt, e2s);
            ElasticSecModulus22 = 2.0*MomentOfInertia22 / aDepth;
            // bWidth − e2s is the distance from the centroid to the flange tips, which is the
            // extreme fibre for this axis.
            ElasticSecModulus33 = MomentOfInertia33 / (bWidth-e2s);
            PlasticSecModulus22 = wfdFt*(aDepth-dFt)/2.0 + cSbWf*h2/4.0;
            double eLeft = cWebt;
            // x is the share of area in a full-depth strip of web thickness. It decides whether
            // the plastic neutral axis falls inside the web thickness or out in the flanges, as
            // the branch comments state.
            double x = aDepth*cWebt/AreaAxial;
            if (x > 0.5) {//neutral axis goes through (the top part of) the web
                eLeft = cWebt*0.5/x;
                PlasticSecModulus33 = wfdFt*(bWidth/2.0-eLeft) + aDepth/2.0*(eLeft*eLeft + (cWebt-eLeft)*(cWebt-eLeft)) ;
            } else {//neutral axis goes through the top flange
                eLeft =  (0.5-x) * AreaAxial/2.0/((bWidth-cWebt)) + cWebt;
                PlasticSecModulus33 = wfdFt*(bWidth/2.0-eLeft) + cSbWf*(eLeft-cWebt/2.0) ;
            }
            ElasticSecModulus11 = TorsionOfInertia/dFt;//it is not 100% accurate for C sections
            PlasticSecModulus11 = bWidth*dFt*dFt + h2*cWebt*cWebt/2.0;//it is not 100% accurate for rectangular shapes
        }

        public override void SetTTU(double width, double height, double t1, double t2, double t3, double dt, double e2s) {
            // A zero width, height or e2s is replaced by values from the SecTTUTruss helpers
            // before the base call, so the base receives the resolved geometry.
            if (width == 0) width = SecTTUTruss.GetWidth(t1, t2, t3, dt);
            if (height == 0) height = SecTTUTruss.GetHeight(t1, t2, t3, dt);
            if (e2s == 0) e2s = height - SecTTUTruss.GetCentroidDistanceToRightOpenEdge(t1, t2, t3);//if e2s is default, use a ecc of symmetry unselected. Otherwise, use it as it is.
            base.SetTTU(width, height, t1, t2, t3, dt, e2s);
            ElasticSecModulus22 = 2.0*MomentOfInertia22 / width;
            ElasticSecModulus33 = MomentOfInertia33 / (height-e2s);

            // Each plate's thickness is multiplied by a fixed projection factor. The plastic
            // moduli then sum plate area (thickness × dt, doubled for the two symmetric halves)
            // times the lever arm from these accumulated projections.
            double dis3 = t3*0.996194698091746;
            double dis2 = t2*0.707106781186547;
            double dis1 = t1*0.0871557427476582;

            double forParT3 = dis3 / 2.0;
            double forParT2 = (dis2 / 2.0 + dis3);
            double forParT1 = (dis1 / 2.0 + dis2 + dis3);
            PlasticSecModulus22 = (t1 * forParT1 + t2 * forParT2 + t3 * forParT3) * dt * 2;

            // ref3 splits t2 into two parts that sit on either side of the neutral axis for the 33
            // plastic modulus. The parts t2 − ref3 and ref3 receive separate lever arms b and c.
            double ref3 = (t2 + t3 - t1) / 2.0;

            double dis33 = t3*0.0871557427476582;
            double dis22 = t2*0.707106781186547;
            double dis11 = t1*0.996194698091746;

            double a = dis11 + ref3 * 0.707106781186547;
            forParT1 = a - dis11*0.5;
            double b = a - dis11 - ref3 * 0.707106781186547 / 2.0;
            double c = dis11 + dis22 - (t2-ref3)*0.707106781186547/2.0 - a;
            forParT3 = dis33 / 2.0+ dis22 + dis11 -a;
            PlasticSecModulus33 = (t1 * forParT1 + ref3 * b + (t2 - ref3) * c + t3 * forParT3) * dt * 2;
            ElasticSecModulus11 = TorsionOfInertia / dt;//it is accurate
            PlasticSecModulus11 = height * dt * dt + (width - 2.0 * dt) * dt * dt / 2.0;//it is accurate
        }

        /// <summary>
        /// Sets the inherited fields directly through a Tube helper instead of a base setter. F is
        /// the outer radius, and every bending and shear value is copied to the other axis because
        /// a round tube is symmetric.
        /// </summary>
        public void SetAiscTube(double aDiameter, double bThickness) {
               Tube t = new com.solvetix.Objects.Tube(aDiameter, bThickness);
               double F = aDiameter / 2;
               AreaAxial = t.GetAreaNet();
               MomentOfInertia33 = t.GetMomentOfInertia();
               MomentOfInertia22 = MomentOfInertia33;
               ElasticSecModulus33 = MomentOfInertia33 / F;
               ElasticSecModulus22 = MomentOfInertia22 / F;

               TorsionOfInertia =t.GetTorsionOfInertia();
               ElasticSecModulus11 = TorsionOfInertia / F;
               PlasticSecModulus11 = t.GetTorsionPlasticityModulus();
               PlasticSecModulus33 = t.GetSectionPlasticityModulus();
               PlasticSecModulus22 = PlasticSecModulus33;

               AreaShear2 = t.GetShearArea();
               AreaShear3 = AreaShear2;
        }

        public void SetHOLE(double aDiameter, double bThickness, double wd, ref double ecc, ref double alpha) {
            // y1 is the depth of the circular segment cut off by a chord of width wd. Example:
            // diameter 10 and wd 6 give y1 = 5 − 8/2 = 1 and y = 9, so B1 = 0.8 and alpha =
            // acos(0.8) ≈ 0.644. The remaining arc fraction cpi ≈ 0.795 scales the full tube area.
            double y1 = aDiameter / 2.0 - Math.Sqrt(aDiameter * aDiameter - wd * wd) / 2.0;
            if (y1 > aDiameter / 2.0) return;
            if (y1 > aDiameter / 2.0) return;
            double rD = aDiameter / 2.0;
            double y = aDiameter - y1;
            SecTube t = new SecTube(aDiameter, bThickness);
            double B1 = (y - y1) / aDiameter;
            alpha = Math.Acos(B1);
            double C1 = Math.PI - alpha;
            double cpi = C1 / Math.PI;
            double CA = t.GetAreaNet();
            AreaAxial = CA * cpi;
            double xxx = Math.Sin(alpha);
            // A caller-supplied non-zero ecc is kept. Zero is replaced by the centroid offset of
            // the remaining arc: with the example above, 5·0.6/2.498 ≈ 1.20. Both ecc and alpha go
            // back to the caller.
            if (ecc == 0) ecc = rD * xxx / C1;
            double cMom = t.GetMomentOfInertia();
            double sinAlpha = Math.Sin(2.0 * alpha);
            MomentOfInertia33 = cMom * (cpi - sinAlpha / 2.0 / Math.PI);
            double ParB = rD / 2.0;
            // The weak-axis inertia combines the arc's own term with corrections that use ecc. A
            // caller-supplied ecc therefore changes MomentOfInertia22 and ElasticSecModulus22.
            MomentOfInertia22 = cMom * (ParB * (C1 - sinAlpha) - 4.0 * ecc * rD * xxx + 2.0 * ecc * ecc * C1) / ParB / Math.PI;
            ElasticSecModulus33 = MomentOfInertia33 / rD;
            ElasticSecModulus22 = MomentOfInertia22 / (rD - y1 + ecc);
            PlasticSecModulus11 = aDiameter * (Math.PI - alpha) * bThickness * bThickness / 2.0;
            TorsionOfInertia = PlasticSecModulus11 * bThickness * 2.0 / 3.0;
            AreaShear2 = aDiameter * bThickness;
            AreaShear3 = 5.0 / 3.0 * bThickness * y;
            ElasticSecModulus11 = TorsionOfInertia / bThickness;
            double ZP = 2.0 * bThickness * ParB;
            PlasticSecModulus33 = ZP * (1 + B1);
            PlasticSecModulus22 = ZP * (2 * Math.Cos(alpha / 2.0)  - xxx);
        }

        public void SetDENT(double aDiameter, double bThickness, double cDepth, ref double ecc, ref double alpha) {
            // A dent deeper than the radius returns with nothing changed. yo is the chord width at
            // the dent depth, so SetHOLE yields y1 equal to cDepth. Example: diameter 10 and
            // cDepth 2 give si 3, yo 8 and y1 = 5 − 3 = 2.
            double r = aDiameter / 2.0;
            if (cDepth > r) return;
            double si = r - cDepth;
            double yo = Math.Sqrt(aDiameter * aDiameter - 4.0 *si * si);
            SetHOLE(aDiameter, bThickness, yo, ref ecc, ref alpha);
            // Several values set by SetHOLE, including shear areas, torsion, alpha and area, are
            // overwritten in the lines below. alpha is recomputed from cDepth; for the example, B1
            // = 0.6 and cpi ≈ 0.705.
            AreaShear3 = AreaAxial / 2.0;
            AreaShear2 = AreaShear3;
            SecTube t = new SecTube(aDiameter, bThickness);
            double B1 = (aDiameter - cDepth - cDepth) / aDiameter;
            alpha = Math.Acos(B1);
            double cpi = (Math.PI - alpha) / Math.PI;
            
            TorsionOfInertia = t.GetTorsionOfInertia()*cpi;
            ElasticSecModulus11 = TorsionOfInertia / r;
            PlasticSecModulus11 = t.Tube1.GetTorsionPlasticityModulus()*cpi;
            double cMOI = t.GetMomentOfInertia();
            // Area and weak-axis inertia are reduced by exponentials of dent depth over wall
            // thickness. Example: cDepth 2 and thickness 0.5 give par1 4 and par2 = exp(−0.32) ≈
            // 0.726. The diameter-to-thickness ratio AR adds a further area factor above 100 and,
            // through AR2 and Fyt, selects the inertia factor.
            double par1 = cDepth / bThickness;
            double par2 = Math.Exp(-0.08 * par1);
            double AR = aDiameter / bThickness;
            if(AR > 100)par2 = par2 * (1.95 - 0.3 * Math.Pow(AR, 0.25));
            AreaAxial  = t.GetAreaNet() * par2;
            double par3 = Math.Exp(-0.06 * par1);
            double Fyk = 50.0;
            double ktNet = 29000.0;
            double AR2 = Fyk*AR;
            double Fyt = AR2 *144.0*47.88/1000.0;
            if (Fyt > 44820.0) {
                 par3 = par3 * (0.96 - 0.77 * AR2/ktNet);
            } else if (Fyt > 17240.0){
                 par3 = par3 * (1.13 - 1.54 * AR2/ktNet);
            }
            double IM2 = cMOI * par3;
            // MomentOfInertia22 keeps the larger of the SetHOLE value and the reduced value IM2.
            // When SetHOLE's value wins, par3 is reset to its ratio to the intact inertia so the
            // plastic modulus uses the same reduction.
            if (MomentOfInertia22 > IM2) {
                par3 = MomentOfInertia22/cMOI;
            } else {
                MomentOfInertia22 = IM2;
            }
            PlasticSecModulus22 = t.Tube1.GetSectionPlasticityModulus()*par3;
            ElasticSecModulus22 = PlasticSecModulus22 * 0.8;
            double parmoi = 1;
            MomentOfInertia33 = cMOI;
            ElasticSecModulus33 = MomentOfInertia33 / r;
            PlasticSecModulus33 = ElasticSecModulus33 *1.2;
            // The weak-axis plastic modulus is capped at the strong-axis one. K2Ratio2 is then
            // computed from their ratio, and ecc is written back as I22 / Ze22 + cDepth − r.
            if(PlasticSecModulus22 > PlasticSecModulus33)PlasticSecModulus22= PlasticSecModulus33;
            
            double par99 = 2.8 - 0.1*par1;
            K2Ratio2 = (PlasticSecModulus22/ElasticSecModulus22-1)/(par99/parmoi - 1);
            double par9 = MomentOfInertia22/ElasticSecModulus22;
            ecc = par9 + cDepth-r;
        }
        public static double GetAreaForAngle(double aDepth, double bWidth, double cThickness){
            // Both legs at full length minus the square where they overlap. Example: legs 6 and 4
            // with thickness 0.5 give (6 + 4 − 0.5)·0.5 = 4.75.
            return (aDepth + bWidth - cThickness) * cThickness;
        }
        public void GetAngleCentroid(double aDepth, double bWidth, double cThickness, ref double eLeft, ref double dBttm) {
            // A positive AreaAxial already on the object is used as is; only zero or negative
            // triggers the angle formula. Centroid distances are first moments of the two legs
            // over that area. Example: 6, 4 and 0.5 give dBttm ≈ 1.987 and eLeft ≈ 0.987.
            if (AreaAxial <= 0) AreaAxial = GetAreaForAngle(aDepth, bWidth, cThickness);
            double hcy = ((aDepth * cThickness * aDepth / 2.0) + ((bWidth - cThickness) * cThickness * (cThickness) / 2.0)) / AreaAxial;
            double hcz = (((aDepth - cThickness) * cThickness * cThickness / 2.0) + (bWidth * cThickness * bWidth / 2.0)) / AreaAxial;
            eLeft = hcz;
            dBttm = hcy;
        }
        public void SetAngleMShearAreas(double aDepth, double bWidth, double cThickness){
            // Each shear area is five sixths of one full leg's rectangle: the aDepth leg for
            // AreaShear3 and the bWidth leg for AreaShear2.
            AreaShear3 = 5.0 / 6.0 * aDepth * cThickness;
            AreaShear2 = 5.0 / 6.0 * bWidth * cThickness;
        }
        public void SetAngleMomentOfInertias(double aDepth, double bWidth, double cThickness, double dBttm, double eLeft){
            // Needs the dBttm and eLeft from GetAngleCentroid. Each inertia sums each leg's own
            // term and its parallel-axis shift to the centroid. Torsion uses the thin-walled sum
            // of leg lengths × thickness³ / 3.
            double C1 = cThickness*cThickness*cThickness;
            MomentOfInertia22 = (cThickness * aDepth * aDepth * aDepth / 12.0) + (cThickness * aDepth * ((aDepth / 2.0) - dBttm) * ((aDepth / 2.0) - dBttm))
                + ((bWidth - cThickness) * C1 / 12.0) + ((bWidth - cThickness) * cThickness * (dBttm - (cThickness / 2.0)) * (dBttm - (cThickness / 2.0)));
            MomentOfInertia33 = (cThickness * bWidth * bWidth * bWidth / 12.0) + (bWidth * cThickness * ((bWidth / 2.0) - eLeft) * ((bWidth / 2.0) - eLeft))
                + ((aDepth - cThickness) * C1 / 12.0) + ((aDepth - cThickness) * cThickness * (eLeft - (cThickness / 2.0)) * (eLeft - (cThickness / 2.0)));
            TorsionOfInertia = (aDepth + bWidth) * C1 / 3.0;
        }

    }
}
