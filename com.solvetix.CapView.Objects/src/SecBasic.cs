using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;

namespace com.solvetix.CapView.Objects
{

    /// <summary>
    /// Primary section for Hull or jackets, used in stability analysis, or load calculation.
    /// Bending: Eulerian model is assumed, shear is neglected;
    /// Torsion: first order St. Venant model, warping correction is neglected;
    /// Cross-section dimension &lt;= 0.1 of member length.
    /// Capacities are not included. Other more sophisticated cross-section or
    /// a set of different sections will be used for checking capacity.
    /// </summary>
    public class SecBasic : HasName, ISet
    {
        /// <summary>
        /// Section kinds of a member: tube, special (AISC) section, general section.
        /// </summary>
        public const int TUBE_SEC_TYPE_ID = 0;
        public const int AISC_SEC_TYPE_ID = 1;
        public const int GENERAL_SEC_TYPE_ID = 2;
        #region basic variables
        /// <summary>
        /// Seven scalar section properties; areas scale with length squared and inertias with
        /// length to the fourth, as Scale applies.
        /// </summary>
        public double AreaAxial;
        public double AreaShear2;
        public double AreaShear3;
        public double TorsionOfInertia;
        public double MomentOfInertia33;
        public double MomentOfInertia22;
        public double MomentOfInertia23;
        public virtual void SetDefaults()
        {
            AreaAxial = 0;
            AreaShear2 = 0;
            AreaShear3 = 0;
            TorsionOfInertia = 0;
            MomentOfInertia33 = 0;
            MomentOfInertia22 = 0;
            MomentOfInertia23 = 0;
        }
        /// <summary>
        /// True only when every one of the seven properties, MomentOfInertia23 included, is below
        /// tol in magnitude; the bound is strict, so a value equal to tol fails.
        /// </summary>
        public bool IsAllSmallerThan(double tol) 
        {
            if (Math.Abs(AreaAxial) >= tol) 
            {
                return false;
            }
            if (Math.Abs(AreaShear2) >= tol)
            {
                return false;
            }
            if (Math.Abs(AreaShear3) >= tol)
            {
                return false;
            }
            if (Math.Abs(TorsionOfInertia) >= tol)
            {
                return false;
            }
            if (Math.Abs(MomentOfInertia33) >= tol)
            {
                return false;
            }
            if (Math.Abs(MomentOfInertia22) >= tol)
            {
                return false;
            }
            if (Math.Abs(MomentOfInertia23) >= tol)
            {
                return false;
            }
            return true;
        }
        public SecBasic()
        {
            SetDefaults();
        }
        /// <summary>
        /// A null source leaves every property at the zero set by field initialisation.
        /// </summary>
        public SecBasic(SecBasic s) : base(s) 
        {
            if (s != null) 
            {
                Set(s);
            }
        }
        /// <summary>
        /// A non-null argument that is not a SecBasic throws InvalidCastException from the cast.
        /// </summary>
        public virtual void Set(object s)
        {
            if (s != null)
            {
                Set((SecBasic)s);
            }
        }
        public virtual void Set(SecBasic s)
        {
            AreaAxial = s.AreaAxial;
            AreaShear2 = s.AreaShear2;
            AreaShear3 = s.AreaShear3;
            TorsionOfInertia = s.TorsionOfInertia;
            MomentOfInertia33 = s.MomentOfInertia33;
            MomentOfInertia22 = s.MomentOfInertia22;
            MomentOfInertia23 = s.MomentOfInertia23;
        }
        /// <summary>
        /// MomentOfInertia23 is not touched here, so a section built through this keeps its
        /// previous product of inertia, zero for a new instance.
        /// </summary>
        public void SetBasic(double areaAxial, double areaShearY, double areaShearZ,
            double torsionOfInertia, double momentOfInertia33, double momentOfInertia22) 
        {
            AreaAxial = areaAxial;
            AreaShear2 = areaShearY;
            AreaShear3 = areaShearZ;
            TorsionOfInertia = torsionOfInertia;
            MomentOfInertia33 = momentOfInertia33;
            MomentOfInertia22 = momentOfInertia22;
        }
        public SecBasic(double areaAxial, double areaShearY, double areaShearZ,
            double torsionOfInertia, double momentOfInertia33, double momentOfInertia22) 
        {
            SetBasic(areaAxial, areaShearY, areaShearZ, torsionOfInertia, 
                momentOfInertia33, momentOfInertia22);
        }
        public void SetBasic(Object areaAxial, Object areaShearY, Object areaShearZ,
            Object torsionOfInertia, Object momentOfInertia33, Object momentOfInertia22)
        {
            AreaAxial = ObjectUtil.ToDouble(areaAxial);
            AreaShear2 = ObjectUtil.ToDouble(areaShearY);
            AreaShear3 = ObjectUtil.ToDouble(areaShearZ);
            TorsionOfInertia = ObjectUtil.ToDouble(torsionOfInertia);
            MomentOfInertia33 = ObjectUtil.ToDouble(momentOfInertia33);
            MomentOfInertia22 = ObjectUtil.ToDouble(momentOfInertia22);
        }
        public SecBasic(Object areaAxial, Object areaShearY, Object areaShearZ,
            Object torsionOfInertia, Object momentOfInertia33, Object momentOfInertia22)
        {
            SetBasic(areaAxial, areaShearY, areaShearZ, torsionOfInertia, 
                momentOfInertia33, momentOfInertia22);
        }
        /// <summary>
        /// Tolerant comparison through CapObject.EqualD, unlike EqualNoName, which uses exact
        /// floating equality.
        /// </summary>
        public virtual bool EqualD(SecBasic sec) 
        {
            if (!CapObject.EqualD(AreaAxial, sec.AreaAxial) ||
                !CapObject.EqualD(AreaShear2, sec.AreaShear2) ||
                !CapObject.EqualD(AreaShear3, sec.AreaShear3))
            {
                return false;
            }
            if (!CapObject.EqualD(TorsionOfInertia, sec.TorsionOfInertia) ||
                !CapObject.EqualD(MomentOfInertia33, sec.MomentOfInertia33) ||
                !CapObject.EqualD(MomentOfInertia23, sec.MomentOfInertia23) ||
                !CapObject.EqualD(MomentOfInertia22, sec.MomentOfInertia22))
            {
                return false;
            }
            return true;
        }
        public virtual bool Equal(SecBasic sec)
        {
            if (!CapObject.EqualD(Name, sec.Name))
            {
                return false;
            }
            return EqualNoName(sec);
        }
        /// <summary>
        /// Exact equality: values that differ only by rounding, such as after Scale and its
        /// inverse, compare unequal here.
        /// </summary>
        public virtual bool EqualNoName(Object s)
        {
            SecBasic sec = (SecBasic)s;
            if (AreaAxial != sec.AreaAxial ||
                AreaShear2 != sec.AreaShear2 ||
                AreaShear3 != sec.AreaShear3)
            {
                return false;
            }
            if (TorsionOfInertia != sec.TorsionOfInertia ||
                MomentOfInertia33 != sec.MomentOfInertia33 ||
                MomentOfInertia23 != sec.MomentOfInertia23 ||
                MomentOfInertia22 != sec.MomentOfInertia22)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// This member's section may not have been defined, and overrides
        /// using corresponding properties in the given sec.
        /// </summary>
        /// <param name="gen"></param>
        public virtual void OverrideDefaults(SecGeneral gen) 
        {
            // Any property below 1e-7 in magnitude counts as undefined and is taken from gen; the
            // threshold is absolute, so very small real inertias in tiny units are replaced too.
            if (Math.Abs(AreaAxial) < 1e-7) AreaAxial = gen.AreaAxial;
            if (Math.Abs(MomentOfInertia22) < 1e-7) MomentOfInertia22 = gen.MomentOfInertia22;
            if (Math.Abs(MomentOfInertia33) < 1e-7) MomentOfInertia33 = gen.MomentOfInertia33;
            if (Math.Abs(MomentOfInertia23) < 1e-7) MomentOfInertia23 = gen.MomentOfInertia23;
            if (Math.Abs(TorsionOfInertia) < 1e-7) TorsionOfInertia = gen.TorsionOfInertia;
            if (Math.Abs(AreaShear2) < 1e-7) AreaShear2 = gen.AreaShear2;
            if (Math.Abs(AreaShear3) < 1e-7) AreaShear3 = gen.AreaShear3;
        }
        #endregion
        #region basic unit change
        /// <summary>
        /// Unit change by multiplying lengthSF, which can be converted to m by
        /// multiplying the value of length in model unit m.
        /// </summary>
        /// <param name="lengthSF"></param>
        public virtual void Scale(double lengthSF) 
        {
            // Example: lengthSF 1000 multiplies areas by 1e6 and inertias by 1e12.
            double lsf2 = lengthSF * lengthSF;
            double lsf4 = lsf2 * lsf2;
            AreaAxial = AreaAxial * lsf2;
            AreaShear3 = AreaShear3 * lsf2;
            AreaShear2 = AreaShear2 * lsf2;
            TorsionOfInertia = TorsionOfInertia * lsf4;
            MomentOfInertia22 = MomentOfInertia22 * lsf4;
            MomentOfInertia33 = MomentOfInertia33 * lsf4;
            MomentOfInertia23 = MomentOfInertia23 * lsf4;
        }
        #endregion

        #region equivalent tube
        public SecTube GetEquivalentTubeStronger()
        {
            // On a tie between the two inertias, MomentOfInertia33 is used.
            if (MomentOfInertia22 > MomentOfInertia33)
            {
                return new SecTube(MomentOfInertia22, AreaAxial, Math.PI);
            }
            return new SecTube(MomentOfInertia33, AreaAxial, Math.PI);
        }
        public SecTube GetEquivalentTubeWeaker()
        {
            // On a tie, MomentOfInertia22 is used, so the stronger and weaker tubes are built from
            // the same value.
            if (MomentOfInertia22 > MomentOfInertia33)
            {
                return new SecTube(MomentOfInertia33, AreaAxial, Math.PI);
            }
            return new SecTube(MomentOfInertia22, AreaAxial, Math.PI);
        }
        public SecTube[] GetEquivalentTubes()
        {
            SecTube[] secs = new SecTube[2];
            secs[0] = new SecTube(MomentOfInertia22, AreaAxial, Math.PI);
            secs[1] = new SecTube(MomentOfInertia33, AreaAxial, Math.PI);
            return secs;
        }
        #endregion

        #region rotation section, resetting secs
        /// <summary>
        /// Rotate z counter clock wise by a
        /// </summary>
        /// <param name="cosa"></param>
        /// <param name="sina"></param>
        public virtual void Rotate(double cosa, double sina)
        {
            // Shear areas are blended with squared cosines and sines, which only approximates a
            // tensor rotation; inertias use double-angle terms.
            double cosa2 = cosa * cosa;
            double sina2 = sina * sina;
            RotateApprox(ref AreaShear2, ref AreaShear3, cosa2, sina2);
            double sin2a = 2 * sina * cosa;
            double cos2a = cosa2 - sina2;
            RotateMomentsOfInertia(ref MomentOfInertia22, ref MomentOfInertia33,
                ref MomentOfInertia23, cos2a, sin2a);
        }
        #region static utility
        /// <summary>
        /// AreaShear2 = AreaShear2*cosa2+AreaShear3*sina2; 
        /// AreaShear3 = AreaShear2*sina2+AreaShear3*cosa2; 
        /// </summary>
        /// <param name="I22"></param>
        /// <param name="I33"></param>
        /// <param name="cosa2"></param>
        /// <param name="sina2"></param>
        public static void RotateApprox(ref double I22, ref double I33,
            double cosa2, double sina2)
        {
            // Originals are copied first because both outputs depend on both old values.
            double I22t = I22;
            double I33t = I33;
            I22 = I22t * cosa2 + I33t * sina2;
            I33 = I22t * sina2 + I33t * cosa2;
        }
        /// <summary>
        /// Reference AISCM1997, 27, TorsionOfInertia and WarpingFunction are
        /// not considered.
        /// The ttn should be exact, since cos2&amp;sin2a are calculated exactly.
        /// The ttn is the angle of principal axis thaty has I11-2-3: first principal 
        /// axis should lie between 2 and 3 axes, with the second 
        /// principal axis is the remaining one.
        /// </summary>
        /// <param name="I22"></param>
        /// <param name="I33"></param>
        /// <param name="I23"></param>
        /// <param name="cos2a"></param>
        /// <param name="sin2a"></param>
        public static void RotateMomentsOfInertia(ref double I22, ref double I33, ref double I23,
            double cos2a, double sin2a)
        {
            // Mohr's circle: q is the centre and qn the half-difference. I22 + I33 is preserved
            // for any angle.
            double q = (I22 + I33) / 2;
            double qn = (I22 - I33) / 2;
            double qnn = qn * cos2a;
            double I23t = I23 * sin2a;
            I22 = q + qnn - I23t;
            I33 = q - qnn + I23t;
            // Uses the old I23, which is still unchanged at this point because it is assigned
            // last.
            I23 = qn * sin2a + I23 * cos2a;
        }
        #endregion
        #endregion

        #region property setting
        public virtual void SetRectangular(double hight3, double width2)
        {
            double h = hight3;
            double w = width2;
            double area = h * w;
            double h2 = h * h;
            double w2 = w * w;
            AreaAxial = h * w;
            // Here the 22 inertia uses hight3 squared and the 33 inertia uses width2 squared;
            // swapping the arguments swaps the bending stiffnesses.
            MomentOfInertia22 = area * h2 / 12;
            MomentOfInertia33 = area * w2 / 12;
            MomentOfInertia23 = 0;
            // The 5/6 shear factor of a solid rectangle is used for both directions.
            AreaShear2 = AreaAxial * 5 / 6;
            AreaShear3 = AreaShear2;
            double PI5 = Math.Pow(Math.PI, 5);
            double bg = h;
            double sn = w;
            // The torsion series needs the long side over the short side, so bg is the larger
            // dimension and sn the smaller.
            if (h < w) 
            {
                bg = w;
                sn = h;
            }
            double rn2 = sn * sn;
            double rn5 = Math.PI * bg / 2 / sn;
            // St. Venant series truncated after its first two odd terms (1 and 3, with 3 to the
            // fifth power being 243). For a square, sn/bg is 1 and the factor is about 0.42, so J
            // is about 0.141 times the side to the fourth.
            TorsionOfInertia = area * rn2 * (1 -
                192 * sn / PI5 / bg *
                (Math.Tanh(rn5) + Math.Tanh(3 * rn5) / 243)) / 3;
        }

        /// <summary>
        /// aDepth + 2*b + (aDepth - 2*bt) + 2*(b-2*at) = perimeter
        /// </summary>
        /// <param name="aDepth"></param>
        /// <param name="at"></param>
        /// <param name="b"></param>
        /// <param name="bt"></param>
        public virtual void SetBox(double aDepth, double at, double b, double bt)
        {
            // c and d are inner clear dimensions; with bt at least aDepth/2 or at at least b/2
            // they become zero or negative, and the area and inertia results lose physical
            // meaning.
            double c = aDepth - 2 * bt;
            double d = b - 2 * at;
            double I1 = aDepth * b;
            double I2 = c * d;
            AreaAxial = aDepth * b - c * d;
            MomentOfInertia22 = I1 * aDepth * aDepth / 12 - I2 * c * c / 12;
            MomentOfInertia33 = I1 * b * b / 12 - I2 * d * d / 12;
            MomentOfInertia23 = 0;
            // Thin-walled closed-box torsion using wall centre-line dimensions (aDepth-bt) and
            // (b-at).
            TorsionOfInertia = 2 * at * bt * (aDepth - bt) * (aDepth - bt) *
                (b - at) * (b - at) / (aDepth * bt + b * at - at * at - bt * bt);
            // Each shear area is taken from the walls parallel to its load direction, with no 5/6
            // factor.
            AreaShear3 = 2 * aDepth * at;
            AreaShear2 = 2 * b * bt;
        }

        /// <summary>
        /// PGB=Plated, GirderSpacing different from PlateBetweenGirders(PBG)
        /// PGD=PlateWithGirder, 
        /// PGU=PlateWithUnsymetricGirder
        /// </summary>
        public virtual void SetPGB(double aDepth, double at, double b, double bt, double webThk)
        {
            double d = aDepth - 2 * bt;
            double e = b - 2 * at;
            double I1 = aDepth * b;
            double I2 = d * e;
            // Adds one inner web of thickness webThk across the clear depth d to the hollow box.
            AreaAxial = aDepth * b - d * e + d * webThk;
            MomentOfInertia22 = I1 * aDepth * aDepth / 12 - I2 * d * d / 12 + webThk * d * d * d / 12;
            MomentOfInertia33 = I1 * b * b / 12 - I2 * e * e / 12 + d * webThk * webThk * webThk / 12;
            MomentOfInertia23 = 0;

            // The torsion formula ignores the inner web and treats the section as the plain box.
            TorsionOfInertia = 2 * at * bt * (aDepth - bt) * (aDepth - bt) *
                (b - at) * (b - at) / (aDepth * bt + b * at - at * at - bt * bt);
            AreaShear3 = 2 * aDepth * at + aDepth * webThk;
            AreaShear2 = 2 * b * bt;
        }

        /// <summary>
        /// Chapter 15 of Stability and Strength of Ship Structures
        /// </summary>
        /// <param name="aDepth"></param>
        /// <param name="at"></param>
        /// <param name="exWidth">total width of plates considered effective as flanges,
        ///     &lt;= total girder spacing - 2 * girder flange width</param>
        /// <param name="bt"></param>
        /// <param name="ccWidth">offset between girders</param>
        public virtual void SetPGD(double aDepth, double at, double exWidth, double bt, double ccWidth)
        {
            // The closed cell is taken as the girder spacing plus one web thickness wide; plate
            // beyond it (plateEdgeOff) is added as open flanges.
            double plateWebOffset = ccWidth + at;
            double d = aDepth - 2 * bt;
            double e = plateWebOffset - 2 * at;
            double I1 = aDepth * plateWebOffset;
            double I2 = d * e;
            // Negative when exWidth is smaller than the cell width, which then subtracts area and
            // inertia.
            double plateEdgeOff = exWidth - plateWebOffset;
            AreaAxial = aDepth * plateWebOffset - d * e + 2 * plateEdgeOff * bt;
            double bmyd_2 = (aDepth - bt) / 2;
            MomentOfInertia22 = I1 * aDepth * aDepth / 12 - I2 * d * d / 12 +
                plateEdgeOff * bt * bt * bt / 6 + 2 * plateEdgeOff * bt * bmyd_2 * bmyd_2;
            MomentOfInertia33 = I1 * plateWebOffset * plateWebOffset / 12 - 
                I2 * e * e / 12 + bt * plateEdgeOff * plateEdgeOff * plateEdgeOff / 3 +
                2 * bt * plateEdgeOff * (plateWebOffset / 2 + plateEdgeOff / 4) *
                (plateWebOffset / 2 + plateEdgeOff / 4);
            MomentOfInertia23 = 0;

            TorsionOfInertia = 2 * at * bt * (aDepth - bt) * (aDepth - bt) *
                (plateWebOffset - at) * (plateWebOffset - at) / (aDepth * bt + 
                plateWebOffset * at - at * at - bt * bt) + 2 * plateEdgeOff * 
                bt * bt * bt / 3;
            AreaShear3 = 2 * aDepth * at;
            // The flange shear area uses exWidth for the full plate width, not only the
            // closed-cell part.
            AreaShear2 = 2.0 * 5 / 6 * exWidth * bt;
        }

        /// <summary>
        /// Outside dimensions are aDepth, and bWidth.
        /// The point, where the tee is bolted or welded with the flat bar, is referred to
        /// as the centroid for longitudinal bending and as the centroid axis is called
        /// the neutral axis.
        /// </summary>
        /// <param name="aDepth"></param>
        /// <param name="bWidth"></param>
        /// <param name="cWebt"></param>
        /// <param name="dFt"></param>
        /// <returns></returns>
        public static double CentroidDistanceToBottom4Tee(double aDepth, double bWidth, 
            double cWebt, double dFt)
        {
            // Area-weighted mean of the flange centroid height (aDepth-dFt/2) and the web centroid
            // height ((aDepth-dFt)/2), measured from the web's free end.
            return (bWidth * dFt * (aDepth - dFt / 2) +
                        (aDepth - dFt) * cWebt * (aDepth - dFt) / 2) /
                        (bWidth * dFt + (aDepth - dFt) * cWebt);
        }

        /// <summary>
        /// Replace a, b, and c in Arndaldo-Clarke box beam equation
        /// </summary>
        /// <param name="aDepth"></param>
        /// <param name="bWidth"></param>
        /// <param name="cWebt"></param>
        /// <param name="dFt"></param>
        /// <param name="eBttm">Cannot be 0 for setting, initially 0 for requiring tee's centroid distance to bottom</param>
        /// <returns></returns>
        public virtual void SetTee(double aDepth, double bWidth, double cWebt, double dFt, ref double eBttm)
        {
            // Zero works as a flag: the computed centroid is written back through ref so the
            // caller receives it.
            if (eBttm == 0) 
            {
                eBttm = CentroidDistanceToBottom4Tee(aDepth, bWidth, cWebt, dFt);
            }
            double a = dFt * bWidth;
            double b = aDepth - dFt;
            double c = b * cWebt;
            double d = aDepth - eBttm - dFt / 2; // eccentricity between plate 1 centroid and the total
                                                    // centroid, or offset of plate 1 centroid
            double e = b / 2 - eBttm; // eccentricity between plate 2 centroid and the total
                                        // centroid, or offset of plate 2 centroid
            AreaAxial = a + c;
            MomentOfInertia22 = a * dFt * dFt / 12 + a * d * d + c * b * b / 12 + c * e * e;
            MomentOfInertia33 = a * bWidth * bWidth / 12 + c * cWebt * cWebt / 12;
            MomentOfInertia23 = 0;

            // Open thin-walled torsion, the sum of b t cubed over 3; the web length includes half
            // the flange thickness.
            TorsionOfInertia = (a * dFt * dFt + (aDepth - dFt / 2) * cWebt * cWebt * cWebt) / 3;
            AreaShear3 = aDepth * cWebt;
            AreaShear2 = 5.0 / 6 * dFt * bWidth;
        }

        /// <summary>
        /// Replace a, b, and c in Arndaldo-Clarke box beam equation tw = wt,
        /// tf = c, tw = wt)
        /// </summary>
        /// <param name="fw"></param>
        /// <param name="ft"></param>
        /// <param name="d"></param>
        public virtual void SetWF(double fw, double ft, double d, double wt, double r)
        {
            // Doubly symmetric I: two equal flanges, each of area a, plus a clear web b. The
            // parameter r is not used.
            double a = fw * ft;
            double b = d - 2 * ft;
            double c = (wt) * (b);
            AreaAxial = 2 * a + c;
            // The flange transfer term uses the half flange-centre distance squared, (d-ft)^2/4.
            MomentOfInertia22 = 2 * a * (ft * ft / 12 + (d - ft) * (d - ft) / 4) + c * (b) * (b) / 12;
            MomentOfInertia33 = a * fw * fw / 6 + c * (wt) * (wt) / 12;
            MomentOfInertia23 = 0;
            TorsionOfInertia = (2 * a * ft * ft +
                        (d - ft - ft) * (wt) * (wt) * (wt)) / 3;
            AreaShear3 = d * wt;
            AreaShear2 = 2.0 * 5 / 6 * ft * fw;
        }

        /// <summary>
        /// Symmetricalized UN-Section Of Profile(pressure-stiffted plate). The actual location 
        /// of centroid is shifted from d/2.
        /// </summary>
        /// <param name="fw"></param>
        /// <param name="ft"></param>
        /// <param name="d"></param>
        /// <param name="wt"></param>
        /// <param name="rBt"></param>
        /// <param name="wsBw"></param>
        /// <param name="e2Btm2"></param>
        public void SetPGU(double fw, double ft, double d, double wt,
                double rBt, double wsBw, ref double e2Btm2)
        {
            // Zero bottom-flange width or thickness defaults to the top flange's values, giving a
            // symmetric I.
            if (wsBw == 0) 
            {
            wsBw = fw;
            }
            if (rBt == 0) 
            {
            rBt = ft;
            }
            double a = fw * ft;
            double b = rBt * wsBw;
            double c = d - ft - rBt; // web depth
            double e = wt * (c);
            AreaAxial = a + b + e;
            // The centroid height from the bottom is returned through ref, overwriting the
            // caller's value.
            e2Btm2 = (a * (d - ft / 2) + b * rBt / 2 + e * (c / 2 + rBt)) / AreaAxial;
            // Distance from the web's centroid at rBt + c/2 to the section centroid.
            double c2 = Math.Abs(e2Btm2 - c / 2 - rBt);
            MomentOfInertia22 = (a * ft * ft + b * rBt * rBt + e * c * c) / 12 +
                    a * (d - ft / 2 - e2Btm2) * (d - ft / 2 - e2Btm2) +
                    b * (e2Btm2 - rBt / 2) * (e2Btm2 - rBt / 2) +
                                    e * c2 * c2;
            MomentOfInertia33 = (a * fw * fw + b * wsBw * wsBw + e * wt * wt) / 12;
            MomentOfInertia23 = 0;
            TorsionOfInertia = (a * ft * ft +
                        b * rBt * rBt +
                        (d - ft - rBt) * wt * wt * wt) / 3;
            // Shear area over the full depth d, not only the clear web c.
            AreaShear3 = d * wt;
            AreaShear2 = 5.0 / 6 * (ft * fw + rBt * wsBw);
        }

        /// <summary>
        /// Unsymmetrical channel member. Location of centroid is at 
        /// the intersection of 2 and 3.
        /// </summary>
        /// <param name="aDepth"></param>
        /// <param name="bWidth"></param>
        /// <param name="cWebt"></param>
        /// <param name="dFt"></param>
        /// <param name="e2s"></param>
        public virtual void SetCHL(double aDepth, double bWidth, double cWebt,
                        double dFt, double e2s)
        {
            double a = aDepth * cWebt;
            // Two flanges, measured clear of the web, of width bWidth-cWebt.
            double b = 2 * (bWidth - cWebt) * dFt;
            AreaAxial = a + b;
            MomentOfInertia22 = a * aDepth * aDepth / 12 + b * dFt * dFt / 12 +
                    b * (aDepth - dFt) * (aDepth - dFt) / 4;
            // e2s is the centroid distance from the outer web face; the web and flanges are each
            // moved to it by the parallel axis theorem.
            MomentOfInertia33 = (a * cWebt * cWebt / 12 + a * (e2s - cWebt / 2) * (e2s - cWebt / 2)) +
                    (b * (bWidth - cWebt) * (bWidth - cWebt) / 12 + b *
                    ((bWidth + cWebt) / 2 - e2s) * ((bWidth + cWebt) / 2 - e2s));
            //Symmetrical about 3
            MomentOfInertia23 = 0;
            TorsionOfInertia = (aDepth * cWebt * cWebt * cWebt +
                        2 * bWidth * dFt * dFt * dFt) / 3;
            AreaShear3 = aDepth * cWebt;
            AreaShear2 = 2.0 * 5 / 6 * dFt * bWidth;
        }

        public virtual void SetTTU(double width, double height,
            double t1, double t2, double t3, double dt, double e2s)
        {
            // Non-positive width or height, or a zero e2s, is replaced by values from SecTTUTruss
            // derived from the plate sizes.
            if (width <= 0)
            {
                width = SecTTUTruss.GetWidth(t1, t2, t3, dt);
            }
            if (height <= 0)
            {
                height = SecTTUTruss.GetHeight(t1, t2, t3, dt);
            }
            if (e2s == 0)
            {
                e2s = height - SecTTUTruss.GetCentroidDistanceToRightOpenEdge(t1, t2, t3);
            }
            double area1 = t1 * dt;
            double area2 = t2 * dt;
            double area3 = t3 * dt;
            AreaAxial = (area1 + area2 + area3) * 2;
            //1. plate 1
            double dts = dt * dt * dt;
            double I1022 = t1 * dts / 12;
            double I1033 = t1 * t1 * t1 * dt / 12;
            // Each plate's local inertias are rotated by its own fixed angle in degrees (5, 45,
            // 85) before the projections are summed.
            Double3D iOfIs = MathUtil.GetMomentOfInertiaByRotation(new Double3D(I1022, I1033, 0), 5);
            I1022 = (iOfIs.X);
            I1033 = (iOfIs.Y);
            //2. plate 2
            double I2022 = t2 * dts / 12;
            double I2033 = t2 * t2 * t2 * dt / 12;
            iOfIs = MathUtil.GetMomentOfInertiaByRotation(new Double3D(I2022, I2033, 0), 45);
            I2022 = (iOfIs.X);
            I2033 = (iOfIs.Y);
            //3. plate 3
            double I3022 = t3 * dts / 12;
            double I3033 = t3 * t3 * t3 * dt / 12;
            iOfIs = MathUtil.GetMomentOfInertiaByRotation(new Double3D(I3022, I3033, 0), 85);
            I3022 = (iOfIs.X);
            I3033 = (iOfIs.Y);
            //y directon projmax
            double y3 = t3 * 0.996194698091746;
            double y2 = t2 * 0.707106781186547;
            double y1 = t1 * 0.0871557427476582;
            double y4 = y3 / 2;
            double y5 = y2 / 2 + y3;
            double y6 = y1 / 2 + y2 + y3;
            MomentOfInertia22 = I3022 + area3 * y4 * y4 + I2022 + area2 * y5 * y5 + I1022 + area1 * y6 * y6;
            // Doubled for the mirrored half of the section.
            MomentOfInertia22 = MomentOfInertia22 * 2;
            //x direction projmax
            double x3 = t3 * 0.0871557427476582;
            double x2 = t2 * 0.707106781186547;
            double x1 = t1 * 0.996194698091746;
            double x6 = x1 / 2;
            double x5 = x2 / 2 + x1;
            double x4 = x3 / 2 + x2 + x1;
            MomentOfInertia33 = I3033 + area3 * x4 * x4 + I2033 + area2 * x5 * x5 + I1033 + area1 * x6 * x6;
            MomentOfInertia33 = MomentOfInertia33 * 2;
            double e2sOfCntOfMy = height - e2s; // dist from P2 to cntOfMy 
            // Parallel axis shift from the reference point back to the centroid, using the full
            // area.
            MomentOfInertia33 = MomentOfInertia33 - AreaAxial * e2sOfCntOfMy * e2sOfCntOfMy;
            MomentOfInertia23 = 0;
            TorsionOfInertia = (width+2*height)*dts/3;
            AreaShear3 =  width * dt; 
            AreaShear2 =  2.0 * 5 / 6 * dt * height;
        }

        #endregion

        #region principal member axis

        /// <summary>
        ///Angle from axis 2 to axis 1 or 2 to 3 (2 for phi1, and 2'' for phi2) is between -PI/2 and PI/2.
        /// </summary>
        /// <param name="I22"></param>
        /// <param name="I33"></param>
        /// <param name="I23"></param>
        /// <returns></returns>
        public static Double3D GetPrincipalAxesMomentOfInertiaAndAngle(double I22, double I33, double I23)
        {
            // With no product of inertia, the axes are already principal; the larger inertia is
            // always returned first, and the angle is π/2 when the 33 inertia is larger.
            if (I23 == 0)
            {
                if (I22 >= I33)
                {
                    return new Double3D(I22, I33, 0);
                }
                else
                {
                    return new Double3D(I33, I22, Math.PI / 2);
                }
            }
            else
            {
                double a = I22 - I33;
                double b = (I22 + I33) / 2;
                // Mohr's circle radius; b ± c gives the maximum and minimum principal inertias.
                double c = Math.Sqrt(a * a / 4 + I23 * I23);
                double d = GetPrincipalAxisAngle(I22, I33, I23);
                if (a < 0)
                {
                    d += d > 0 ? -Math.PI / 2 : Math.PI / 2;
                }
                return new Double3D(b + c, b - c, d);
            }
        }

        /// <summary>
        /// Angle from axis 2 to axis 1 or 2 to 3 (2 for phi1, and 2'' for phi2) is between -PI/2 and PI/2.
        /// If the elements of the inertia matrix are denoted I11, I22, I33,I12, I13, I23, then 
        /// TAN2(F)= - 2I23 / (I22- I33)
        /// </summary>
        /// <param name="I22"></param>
        /// <param name="I33"></param>
        /// <param name="I23"></param>
        /// <returns></returns>
        public static double GetPrincipalAxisAngle(double I22, double I33, double I23)
        {
            if (I23 == 0)
            {
                if (I22 >= I33)
                {
                    return 0;
                }
                else
                {
                    return Math.PI / 2;
                }
            }
            else
            {
                // Equal inertias make the atan argument undefined, so the 45° answer is chosen
                // directly with a sign opposite to I23.
                if (I22 == I33)
                {
                    if (I23 > 0)
                    {
                        return -Math.PI / 4;
                    }
                    else
                    {
                        return Math.PI / 4;
                    }
                }
                else
                {
                    // Atan gives a result in (-π/2, π/2), so the angle is in (-π/4, π/4), and does
                    // not tell whether b + c belongs to this axis or to the axis 90° away.
                    return Math.Atan(-2 * I23 / (I22 - I33)) / 2;
                }
            }
        }

        /// <summary>
        /// For other one to rotate, it is called weaker (first principal axis I011). Conventionally,
        /// angle is positive if y is rotated
        /// to z. If z is rotated to y, the angle is negative.
        /// </summary>
        /// <returns></returns>
        public Double3D GetPrincipalAxesMomentOfInertiasAndAngle()
        {
            return GetPrincipalAxesMomentOfInertiaAndAngle(MomentOfInertia22,
                    MomentOfInertia33, MomentOfInertia23);
        }
        #endregion
    }
}
