using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// A special (AISC) section: SecType names the shape, D, Tw, Bf, Tf, K, Ri, Ra and Rt hold its
    /// dimensions (each shape gives them its own meaning), and Ax to Z33 hold its properties. A
    /// property left at zero is computed from the dimensions by the shape's GetSecGen when it is
    /// first asked for.
    /// </summary>
    public class SecAISC : HasName, ISet
    {
        /// <summary>
        /// Labels by SecType, 0 to 20.
        /// </summary>
        public static string[] TypeLabels = new string[] {
            "Tube", "WF", "BASIC", "Angle", "Box(RHS)", "Channel", "Tee", "Rectangular", "DTubes",
            "Cone", "RTB", "PGD", "PGB", "PGU", "Dent", "Hole", "PLG", "DAngles", "ET-Truss", "TTU",
            "Span" };

        public int SecType;
        public string Description;

        public double D;
        public double Tw;
        public double Bf;
        public double Tf;
        public double K;
        public double Ri;
        public double Ra;
        public double Rt;
        public double Nt;
        public double Fy;
        public double Fy3;
        /// <summary>
        /// 1 for an electric-resistance-welded hollow section, whose design wall is 0.93 of the
        /// nominal one.
        /// </summary>
        public int SAW_ERW;
        /// <summary>
        /// Orientation of a dent or a hole, in degrees.
        /// </summary>
        protected double angle;

        public double Ax;
        public double Ay;
        public double Az;
        public double J;
        public double I22;
        public double I33;
        public double I23;
        /// <summary>
        /// Elastic (JS) and plastic (JZ) torsional section moduli.
        /// </summary>
        public double JS;
        public double JZ;
        public double S22;
        public double S33;
        public double Z22;
        public double Z33;
        public double WaveDiameter;
        public double DisplayDiameter;

        public SecAISC()
        {
        }

        public SecAISC(SecAISC s) : base(s)
        {
            if (s != null)
            {
                Set(s);
            }
        }

        #region set, compare
        /// <summary>
        /// Zeroes the dimensions and properties; Name and SecType stay.
        /// </summary>
        public virtual void SetDefaults()
        {
            Description = null;
            D = Tw = Bf = Tf = K = Ri = Ra = Rt = Nt = Fy = Fy3 = angle = 0;
            SAW_ERW = 0;
            Ax = Ay = Az = J = I22 = I33 = I23 = JS = JZ = S22 = S33 = Z22 = Z33 = 0;
            WaveDiameter = DisplayDiameter = 0;
        }

        public void Set(object o)
        {
            if (o is SecAISC)
            {
                Set((SecAISC)o);
            }
        }

        public void Set(SecAISC s)
        {
            Name = s.Name;
            SecType = s.SecType;
            Description = s.Description;
            D = s.D; Tw = s.Tw; Bf = s.Bf; Tf = s.Tf; K = s.K; Ri = s.Ri; Ra = s.Ra; Rt = s.Rt; Nt = s.Nt;
            Fy = s.Fy; Fy3 = s.Fy3; angle = s.angle; SAW_ERW = s.SAW_ERW;
            Ax = s.Ax; Ay = s.Ay; Az = s.Az; J = s.J; I22 = s.I22; I33 = s.I33; I23 = s.I23;
            JS = s.JS; JZ = s.JZ; S22 = s.S22; S33 = s.S33; Z22 = s.Z22; Z33 = s.Z33;
            WaveDiameter = s.WaveDiameter;
            DisplayDiameter = s.DisplayDiameter;
        }

        private double[] GetValues()
        {
            return new double[] { D, Tw, Bf, Tf, K, Ri, Ra, Rt, Nt, Fy, Fy3, angle,
                Ax, Ay, Az, J, I22, I33, I23, JS, JZ, S22, S33, Z22, Z33, WaveDiameter, DisplayDiameter };
        }

        /// <summary>
        /// Same name, type and description, and every value equal as displayed.
        /// </summary>
        public virtual bool Equal(SecAISC s)
        {
            if (!EqualD(Name, s.Name) || SecType != s.SecType || SAW_ERW != s.SAW_ERW || !EqualD(Description, s.Description))
            {
                return false;
            }
            double[] a = GetValues();
            double[] b = s.GetValues();
            for (int i = 0; i < a.Length; i++)
            {
                if (!EqualD(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A section of this type whose dimensions and properties are the means of this and b,
        /// as a taper's middle section.
        /// </summary>
        public SecAISC Average(SecAISC b)
        {
            SecAISC s = new SecAISC(this);
            s.D = (D + b.D) / 2; s.Tw = (Tw + b.Tw) / 2; s.Bf = (Bf + b.Bf) / 2; s.Tf = (Tf + b.Tf) / 2;
            s.K = (K + b.K) / 2; s.Ri = (Ri + b.Ri) / 2; s.Ra = (Ra + b.Ra) / 2; s.Rt = (Rt + b.Rt) / 2;
            s.Ax = (Ax + b.Ax) / 2; s.Ay = (Ay + b.Ay) / 2; s.Az = (Az + b.Az) / 2; s.J = (J + b.J) / 2;
            s.I22 = (I22 + b.I22) / 2; s.I33 = (I33 + b.I33) / 2; s.I23 = (I23 + b.I23) / 2;
            s.JS = (JS + b.JS) / 2; s.JZ = (JZ + b.JZ) / 2; s.S22 = (S22 + b.S22) / 2; s.S33 = (S33 + b.S33) / 2;
            s.Z22 = (Z22 + b.Z22) / 2; s.Z33 = (Z33 + b.Z33) / 2;
            s.WaveDiameter = (WaveDiameter + b.WaveDiameter) / 2;
            s.DisplayDiameter = (DisplayDiameter + b.DisplayDiameter) / 2;
            return s;
        }
        #endregion

        #region types
        /// <summary>
        /// The label of a type code, or the code itself when it has none.
        /// </summary>
        public static string GetTypeLabel(int secType)
        {
            if (secType >= 0 && secType < TypeLabels.Length)
            {
                return TypeLabels[secType];
            }
            return secType.ToString();
        }

        public virtual string GetTypeLabel()
        {
            return GetTypeLabel(SecType);
        }

        /// <summary>
        /// The type code whose label the text starts with (case ignored), or -1; "TUBE(CHS)" gives
        /// 0 and "WF" gives 1.
        /// </summary>
        public static int GetSecType(string typeLabel)
        {
            if (typeLabel == null)
            {
                return -1;
            }
            typeLabel = typeLabel.Trim().ToUpper();
            int found = -1;
            for (int i = 0; i < TypeLabels.Length; i++)
            {
                string label = TypeLabels[i].ToUpper();
                // The longest matching label wins, so "DTUBES" is not taken for "Tube".
                if (typeLabel.StartsWith(label) && (found < 0 || label.Length > TypeLabels[found].Length))
                {
                    found = i;
                }
            }
            return found;
        }

        /// <summary>
        /// A copy of this section as the shape class of its SecType, which knows how to compute
        /// its properties. An unknown type gives a plain SecAISC.
        /// </summary>
        public SecAISC GetExpandedSection()
        {
            switch (SecType)
            {
                case 0: return new SecTubeAisc(this);
                case 1: return new SecWF(this);
                case 2: return new SecGenBasic(this);
                case 3: return new SecAngle(this);
                case 4: return new SecBox(this);
                case 5: return new SecChannel(this);
                case 6: return new SecTee(this);
                case 7: return new SecRectangular(this);
                case 8: return new SecDoubleTubes(this);
                case 9: return new SecCone(this);
                case 10: return new SecRTB(this);
                case 11: return new SecPGD(this);
                case 12: return new SecPGB(this);
                case 13: return new SecPGU(this);
                case 14: return new SecTubeDent(this);
                case 15: return new SecTubeHole(this);
                case 16: return new SecPLG(this);
                case 17: return new SecDoubleAngles(this);
                case 18: return new SecET(this);
                case 19: return new SecTTUTruss(this);
                case 20: return new SecSpan(this);
                default: return new SecAISC(this);
            }
        }

        /// <summary>
        /// Plate girders are welded from plates; rolled shapes are not.
        /// </summary>
        public bool IsBuiltupSec()
        {
            return SecType == 11 || SecType == 12 || SecType == 13 || SecType == 16;
        }

        /// <summary>
        /// 3: built up with welds; 1: rolled with a fillet radius; 0: rolled without one.
        /// </summary>
        public int GetBuiltUpTypeUnambious()
        {
            if (IsBuiltupSec())
            {
                return 3;
            }
            return Ri > 0 ? 1 : 0;
        }
        #endregion

        #region calculation
        /// <summary>
        /// The properties of a plain SecAISC: the stored ones where given, the rest computed from
        /// the dimensions by the shape of its SecType (a type with no shape gives the stored ones).
        /// </summary>
        public virtual SecGeneral GetSecGen()
        {
            SecAISC shape = GetExpandedSection();
            if (shape.GetType() != typeof(SecAISC))
            {
                shape.SetProperties(shape.GetSecGen(), false);
            }
            return shape.GetStoredSecGen();
        }

        private SecGeneral GetStoredSecGen()
        {
            SecGeneral gen = new SecGeneral(Ax, Ay, Az, J, I33, I22, WaveDiameter, DisplayDiameter,
                S22, S33, JS, JZ, Z22, Z33);
            gen.MomentOfInertia23 = I23;
            return gen;
        }

        /// <summary>
        /// Takes the properties of gen: all of them when force is set, else only those still zero.
        /// The diameters are taken only where gen has them.
        /// </summary>
        private void SetProperties(SecGeneral gen, bool force)
        {
            if (force || Ax == 0) Ax = gen.AreaAxial;
            if (force || Ay == 0) Ay = gen.AreaShear2;
            if (force || Az == 0) Az = gen.AreaShear3;
            if (force || J == 0) J = gen.TorsionOfInertia;
            if (force || I22 == 0) I22 = gen.MomentOfInertia22;
            if (force || I33 == 0) I33 = gen.MomentOfInertia33;
            if (force || I23 == 0) I23 = gen.MomentOfInertia23;
            if (force || JS == 0) JS = gen.ElasticSecModulus11;
            if (force || JZ == 0) JZ = gen.PlasticSecModulus11;
            if (force || S22 == 0) S22 = gen.ElasticSecModulus22;
            if (force || S33 == 0) S33 = gen.ElasticSecModulus33;
            if (force || Z22 == 0) Z22 = gen.PlasticSecModulus22;
            if (force || Z33 == 0) Z33 = gen.PlasticSecModulus33;
            if (gen.WaveDiameter != 0 && (force || WaveDiameter == 0)) WaveDiameter = gen.WaveDiameter;
            if (gen.DisplayDiameter != 0 && (force || DisplayDiameter == 0)) DisplayDiameter = gen.DisplayDiameter;
        }

        /// <summary>
        /// Computes the properties still zero; given ones stay.
        /// </summary>
        public void Calculate()
        {
            SetProperties(GetSecGen(), false);
        }

        /// <summary>
        /// Computes the properties: all of them when force is set, else those still zero.
        /// </summary>
        public virtual void Recalculate(bool force)
        {
            SetProperties(GetExpandedSection().GetSecGen(), force);
        }

        public void RecalculateWF(bool force)
        {
            SecGeneral gen = new SecGeneral();
            gen.SetWF(Bf, Tf, D, Tw, Ri);
            SetProperties(gen, force);
        }

        /// <summary>
        /// Computes the zero properties, then gives zero diameters the buoyancy diameter.
        /// </summary>
        public void SetDefaultsWhenZero()
        {
            Calculate();
            if (WaveDiameter == 0) WaveDiameter = GetEquivalentOutsideDiameterForBuoyancy(0);
            if (DisplayDiameter == 0) DisplayDiameter = WaveDiameter;
        }

        public void SetAfterRotate(SecGeneral gen)
        {
            SetProperties(gen, true);
        }

        /// <summary>
        /// Scales the properties of a section cut from this one: each by its ratio between the
        /// new (s1) and the original (s0) computed values, the diameters by k.
        /// </summary>
        public void ResetCalculatedParameters(double k, SecGeneral s0, SecGeneral s1)
        {
            Ax = Rescale(Ax, s0.AreaAxial, s1.AreaAxial);
            Ay = Rescale(Ay, s0.AreaShear2, s1.AreaShear2);
            Az = Rescale(Az, s0.AreaShear3, s1.AreaShear3);
            J = Rescale(J, s0.TorsionOfInertia, s1.TorsionOfInertia);
            I22 = Rescale(I22, s0.MomentOfInertia22, s1.MomentOfInertia22);
            I33 = Rescale(I33, s0.MomentOfInertia33, s1.MomentOfInertia33);
            I23 = Rescale(I23, s0.MomentOfInertia23, s1.MomentOfInertia23);
            JS = Rescale(JS, s0.ElasticSecModulus11, s1.ElasticSecModulus11);
            JZ = Rescale(JZ, s0.PlasticSecModulus11, s1.PlasticSecModulus11);
            S22 = Rescale(S22, s0.ElasticSecModulus22, s1.ElasticSecModulus22);
            S33 = Rescale(S33, s0.ElasticSecModulus33, s1.ElasticSecModulus33);
            Z22 = Rescale(Z22, s0.PlasticSecModulus22, s1.PlasticSecModulus22);
            Z33 = Rescale(Z33, s0.PlasticSecModulus33, s1.PlasticSecModulus33);
            WaveDiameter *= k;
            DisplayDiameter *= k;
        }

        private static double Rescale(double value, double v0, double v1)
        {
            if (v0 == 0)
            {
                return v1;
            }
            return value * v1 / v0;
        }

        /// <summary>
        /// Rotates the properties about axis 1 by the angle in degrees.
        /// </summary>
        public virtual void Rotate(double angleInDeg)
        {
            if (angleInDeg == 0)
            {
                return;
            }
            Calculate();
            SecGeneral gen = GetStoredSecGen();
            double rad = angleInDeg * Math.PI / 180;
            gen.Rotate(Math.Cos(rad), Math.Sin(rad));
            SetAfterRotate(gen);
        }
        #endregion

        #region properties
        public double GetAxialArea()
        {
            if (Ax == 0) Calculate();
            return Ax;
        }

        public double GetShearArea2()
        {
            if (Ay == 0) Calculate();
            return Ay;
        }

        public double GetShearArea3()
        {
            if (Az == 0) Calculate();
            return Az;
        }

        public double GetTorsionOfInertia()
        {
            if (J == 0) Calculate();
            return J;
        }

        public double GetMomentOfInertia22()
        {
            if (I22 == 0) Calculate();
            return I22;
        }

        public double GetMomentOfInertia33()
        {
            if (I33 == 0) Calculate();
            return I33;
        }

        public virtual double GetMomentOfInertia23()
        {
            return I23;
        }

        public double GetElasticSM11()
        {
            if (JS == 0) Calculate();
            return JS;
        }

        public double GetElasticSM22()
        {
            if (S22 == 0) Calculate();
            return S22;
        }

        public double GetElasticSM33()
        {
            if (S33 == 0) Calculate();
            return S33;
        }

        public double GetPlasticSM11()
        {
            if (JZ == 0) Calculate();
            return JZ;
        }

        public double GetPlasticSM22()
        {
            if (Z22 == 0) Calculate();
            return Z22;
        }

        public double GetPlasticSM33()
        {
            if (Z33 == 0) Calculate();
            return Z33;
        }

        public double GetPlasticSMSmaller()
        {
            return Math.Min(GetPlasticSM22(), GetPlasticSM33());
        }

        public double GetRadiusOfGyration22()
        {
            return Math.Sqrt(GetMomentOfInertia22() / GetAxialArea());
        }

        public double GetRadiusOfGyration33()
        {
            return Math.Sqrt(GetMomentOfInertia33() / GetAxialArea());
        }

        public double GetRadiusOfGyrationSmaller()
        {
            return Math.Min(GetRadiusOfGyration22(), GetRadiusOfGyration33());
        }

        /// <summary>
        /// About the minor principal axis.
        /// </summary>
        public virtual double GetRadiusOfGyrationSmallest()
        {
            return Math.Sqrt(GetPrincipalAxesMomentOfInertiaAndAngle().Y / GetAxialArea());
        }

        /// <summary>
        /// X and Y: major and minor principal moments of inertia; Z: the angle in radians.
        /// </summary>
        public Double3D GetPrincipalAxesMomentOfInertiaAndAngle()
        {
            return SecBasic.GetPrincipalAxesMomentOfInertiaAndAngle(GetMomentOfInertia22(),
                GetMomentOfInertia33(), GetMomentOfInertia23());
        }

        /// <summary>
        /// In radians.
        /// </summary>
        public double GetPrincipalAxisRotationAngle()
        {
            return SecBasic.GetPrincipalAxisAngle(GetMomentOfInertia22(), GetMomentOfInertia33(),
                GetMomentOfInertia23());
        }

        public SecTube GetEquivalentTubeWeaker()
        {
            return new SecTube(Math.Min(GetMomentOfInertia22(), GetMomentOfInertia33()), GetAxialArea(), Math.PI);
        }

        /// <summary>
        /// The given rT, else the radius of gyration of the compression flange plus a third of
        /// the compression web.
        /// </summary>
        public double GetRt()
        {
            if (Rt > 0)
            {
                return Rt;
            }
            double area = Bf * Tf + (D - 2 * Tf) * Tw / 6;
            return Math.Sqrt(Tf * Bf * Bf * Bf / 12 / area);
        }

        /// <summary>
        /// Slender unstiffened element coefficient 4/sqrt(h/tw), kept within 0.35 and 0.76.
        /// </summary>
        public virtual double GetKc()
        {
            double kc = 4 / Math.Sqrt(GetWebInnerDepth() / Tw);
            return Math.Max(0.35, Math.Min(0.76, kc));
        }

        public virtual double GetWebInnerDepth()
        {
            return D - 2 * Tf;
        }

        /// <summary>
        /// Shear lag factor of a connection of all elements.
        /// </summary>
        public virtual double GetU()
        {
            return 1.0;
        }

        /// <summary>
        /// Torsional constant C of shear stress T/C: the elastic torsional section modulus.
        /// </summary>
        public virtual double GetTorsionalConstantC()
        {
            return GetElasticSM11();
        }

        public virtual double GetWarpingConstantCw()
        {
            return 0;
        }

        public virtual double GetShearCenterToCentroidInLocalX()
        {
            return 0;
        }

        public virtual double GetShearCenterToCentroidInLocalY()
        {
            return 0;
        }

        public bool IsCompressedatCentroid(Sec6Forces secForces)
        {
            return secForces.isAxialForceInCompression();
        }

        /// <summary>
        /// True when both ends of the web (along axis 3) are in compression under the axial force
        /// and the bending about axis 2.
        /// </summary>
        public bool IsWebUniformlyCompressed(Sec6Forces secForces)
        {
            double bending = Math.Abs(secForces.M22) * GetWebInnerDepth() / 2 / GetMomentOfInertia22();
            return secForces.Pr / GetAxialArea() + bending < 0;
        }

        /// <summary>
        /// Elastic buckling stresses of AISC E4: about axis 2 (x), about axis 3 (y), torsional
        /// (z, G taken as E/2.589286 as in GetFeE4d4), then ro^2, with the shear centre offsets
        /// along x and y.
        /// </summary>
        private double[] GetFeE4(double E, double klr22, double klr33, double kzL)
        {
            double x0 = GetShearCenterToCentroidInLocalX();
            double y0 = GetShearCenterToCentroidInLocalY();
            double ag = GetAxialArea();
            double ro2 = x0 * x0 + y0 * y0 + (GetMomentOfInertia22() + GetMomentOfInertia33()) / ag;
            double fex = Math.PI * Math.PI * E / klr22 / klr22;
            double fey = Math.PI * Math.PI * E / klr33 / klr33;
            double fez = (Math.PI * Math.PI * E * GetWarpingConstantCw() / kzL / kzL
                + E / 2.589286 * GetTorsionOfInertia()) / ag / ro2;
            return new double[] { fex, fey, fez, ro2, x0, y0 };
        }

        /// <summary>
        /// AISC E4-5, singly symmetric members: flexural-torsional buckling about the axis of
        /// symmetry, the one the shear centre lies on.
        /// </summary>
        public double GetFeE4d5(double E, double klr22, double klr33, double kzL)
        {
            double[] f = GetFeE4(E, klr22, klr33, kzL);
            double x0 = f[4], y0 = f[5];
            double fes = Math.Abs(x0) > Math.Abs(y0) ? f[0] : f[1];
            double fez = f[2];
            double h = 1 - (x0 * x0 + y0 * y0) / f[3];
            double sum = fes + fez;
            return sum / 2 / h * (1 - Math.Sqrt(1 - 4 * fes * fez * h / sum / sum));
        }

        /// <summary>
        /// AISC E4-6, unsymmetric members: the lowest root of
        /// (Fe-Fex)(Fe-Fey)(Fe-Fez) - Fe^2(Fe-Fey)(xo/ro)^2 - Fe^2(Fe-Fex)(yo/ro)^2 = 0, which lies
        /// between 0 and the least of Fex, Fey and Fez.
        /// </summary>
        public double GetFeE4d6(double E, double klr22, double klr33, double kzL)
        {
            double[] f = GetFeE4(E, klr22, klr33, kzL);
            double fex = f[0], fey = f[1], fez = f[2];
            double xr2 = f[4] * f[4] / f[3];
            double yr2 = f[5] * f[5] / f[3];
            double low = 0;
            double high = Math.Min(fex, Math.Min(fey, fez));
            for (int i = 0; i < 100; i++)
            {
                double fe = (low + high) / 2;
                double v = (fe - fex) * (fe - fey) * (fe - fez) - fe * fe * (fe - fey) * xr2 - fe * fe * (fe - fex) * yr2;
                if (v < 0) low = fe; else high = fe;
            }
            return (low + high) / 2;
        }

        /// <summary>
        /// Axial stress, then the four corners of a doubly symmetric section (see SecWFBase).
        /// </summary>
        public virtual double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
        {
            if (Ag <= 0) Ag = GetAxialArea();
            return SecWFBase.GetStressesAtPointsOfInterest(secForces, Ag, GetElasticSM22(), GetElasticSM33());
        }

        /// <summary>
        /// Unity ratio at the worst corner.
        /// </summary>
        public virtual double[] GetMaxUrFromPointsOfInterest(Sec6Forces secForces, double Fca, double Mcax, double Mcay)
        {
            return new double[] {
                Math.Abs(secForces.Pr / Fca) + Math.Abs(secForces.M22 / Mcax) + Math.Abs(secForces.M33 / Mcay) };
        }
        #endregion

        #region hydrodynamics
        public virtual double GetEquivalentInternalDiameterForEntrappedWater()
        {
            return 0;
        }

        /// <summary>
        /// The diameter of a circle of the section's area, grown by the marine growth.
        /// </summary>
        public virtual double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
        {
            return Math.Sqrt(GetAxialArea() * 4 / Math.PI) + marineGrowthInDiam;
        }

        public virtual double GetOutsideCircumferenceLength(double marineGrowthInDiam)
        {
            return Math.PI * (WaveDiameter + marineGrowthInDiam);
        }

        public virtual double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
        {
            return WaveDiameter + marineGrowthInDiam;
        }

        /// <summary>
        /// Width across a flow at the angle from axis 2 of a depth (along axis 3) by width (along
        /// axis 2) outline.
        /// </summary>
        public double GetEquivalentWidthForDrag(double angleInDegFromAxis2, double depth, double width)
        {
            double rad = angleInDegFromAxis2 * Math.PI / 180;
            return Math.Abs(depth * Math.Cos(rad)) + Math.Abs(width * Math.Sin(rad));
        }

        /// <summary>
        /// Pressure on the outside buoyancy area plus pressure on the inside void.
        /// </summary>
        public virtual double GetPressureForce(double outsidePressure, double insidePressure)
        {
            double force = 0;
            if (outsidePressure != 0)
            {
                double d = GetEquivalentOutsideDiameterForBuoyancy(0);
                force += outsidePressure * d * d * Math.PI / 4;
            }
            if (insidePressure != 0)
            {
                double d = GetEquivalentInternalDiameterForEntrappedWater();
                force += insidePressure * d * d * Math.PI / 4;
            }
            return force;
        }
        #endregion

        public void WriteBasicProperties(WriteData writer, UnitSystem unit)
        {
            writer.WriteLineWithTab("Ax", ObjectUtil.ToDisplayStringShort(unit.FromDbArea(GetAxialArea())),
                "Ay", ObjectUtil.ToDisplayStringShort(unit.FromDbArea(GetShearArea2())),
                "Az", ObjectUtil.ToDisplayStringShort(unit.FromDbArea(GetShearArea3())));
            writer.WriteLineWithTab("I22", ObjectUtil.ToDisplayStringShort(unit.FromDbMomOfInertia(GetMomentOfInertia22())),
                "I33", ObjectUtil.ToDisplayStringShort(unit.FromDbMomOfInertia(GetMomentOfInertia33())),
                "I23", ObjectUtil.ToDisplayStringShort(unit.FromDbMomOfInertia(GetMomentOfInertia23())),
                "J", ObjectUtil.ToDisplayStringShort(unit.FromDbMomOfInertia(GetTorsionOfInertia())));
            writer.WriteLineWithTab("S22", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetElasticSM22())),
                "S33", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetElasticSM33())),
                "JS", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetElasticSM11())));
            writer.WriteLineWithTab("Z22", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetPlasticSM22())),
                "Z33", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetPlasticSM33())),
                "JZ", ObjectUtil.ToDisplayStringShort(unit.FromDbVolume(GetPlasticSM11())));
        }
    }
}
