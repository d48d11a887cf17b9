/*
 * Gathers the per-member input for an AISC code check: section, yield stress, modulus, K factors,
 * unbraced lengths, Cm choices, end-moment ratios and slenderness. Set turns a member into an
 * Aisc14 section class when CCType is 0, or an Aisc9 class otherwise, through AiscUtil. SetData
 * then reads member and material values, classifies IAisc14CC sections for compactness, and
 * derives kl/r. Set(Double12D, angle) must run before GetCmx22 or GetCmy33 can fall back on the
 * moment ratios. The An, Ae, Fu and Lb getters supply defaults when the inherited ratios are
 * unset.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class AiscMemberCCData : xGenericMemberCC
    {
        // (from Load Combo Extract) moment ratio, 1 is cc type 2, predefined
        public bool TbNoReduction = false; //used by Strength Addin ONLY  //Table B scf shoudl be NonCompact or less at all time

        /// <summary>
        /// Cm selectors are A, B, C, D or a numeric string; see GetCm(string).
        /// </summary>
        public string Cmx22Type = "A";	//22 direction Cm
        public string Cmy33Type = "A";	//33 direction Cm
        //Kv is formulated in AiscMemberCCData for Axial Condition but before capacity ratio calculation
        public double Kvy = 5; //IS OVERWRITTEN BY EXTERNAL FUNCITON WHEN NEED TO kls_60
        public double Kvx = 1.2;
        //set internally by combined worksheet
        public int CCType; //can be changed in combo checks for 1 or 2
        /// <summary>
        /// Holds the larger of the web and flange compression classes as an index into
        /// CompactTypes. Only SetData changes it, and only for IAisc14CC sections.
        /// </summary>
        public int ScComp = 1;
        public double Kc;   // does not need to be set
        /// <summary>
        /// Signed ratio of the smaller to the larger end moment, filled by Set(Double12D, angle).
        /// </summary>
        public double Mx1oM2;
        public double My1oM2;
        public double Ag;
        public double Fy;
        public double YoungsModulus;
        public SecAISC SecAISC1;

        public Int2D ScFlangeFlexure;
        public Int2D ScWebFlexure;
        public Int2D ScFlangeComp;
        public Int2D ScWebComp;

        public double KFactor22x;
        public double KFactor33y;
        public double UnbraceL22x;
        public double UnbraceL33y;
        public double KLr22x;
        public double KLr33y;
        public double MemberLength;

        /// <summary>
        /// Smallest radius used by GetL2rMax; for angles it can be below the radius used for
        /// KLr33y.
        /// </summary>
        public double rz;
        public ArrayList MemberLoads;

        public Double12D GravityForces;
        public RotationMatrix RotMatrix;

        /// <summary>
        /// Indexed by the X of the classification pairs: 1 compact, 2 noncompact, 3 slender.
        /// </summary>
        public static readonly string[] CompactTypes = { "NA", "Compact", "Noncompact", "Slender" };

        public AiscMemberCCData(xGenericMemberCC memCC, int ccType) : base(memCC)
        {
            this.CCType = ccType;
        }

        public AiscMemberCCData(DrGenericMember member, int ccType) : base(member.Name)
        {
            this.CCType = ccType;
            this.Set(member);
        }

        /// <summary>
        /// Rotation is applied to a new Double12D rather than the input. Indices 4 and 10 (and 5
        /// and 11) are the same moment component at the two ends, six entries apart.
        /// </summary>
        public void Set(Double12D memSeaStarForces, double angleInDegMSR)
        {
            Double12D mem1Forces = memSeaStarForces;
            if (angleInDegMSR != 0)
            {
                mem1Forces = new Double12D(memSeaStarForces);
                mem1Forces.Rotate(angleInDegMSR);
            }
            Mx1oM2 = AiscMemberCCData.GetM1OM2(mem1Forces.Data[4], mem1Forces.Data[10]);
            My1oM2 = AiscMemberCCData.GetM1OM2(mem1Forces.Data[5], mem1Forces.Data[11]);
        }

        public void Write(WriteData wd, UnitSystem unit)
        {
            if (wd == null)
            {
                return;
            }
            wd.WriteLine("***Member Properties***");
            wd.WriteLineWithTab("E", (unit.FromDbStress(YoungsModulus)).ToDisplayStringShort(), "Young Modulus");
            wd.WriteLineWithTab("Fy", (unit.FromDbStress(Fy)).ToDisplayStringShort(), "Fu", (unit.FromDbStress(GetFu())).ToDisplayStringShort(), "Yield and Tesnile Stresses");
            wd.WriteLineWithTab("AISC Section", SecAISC1?.Name ?? "");
            wd.WriteLineWithTab("Ag", (unit.FromDbArea(Ag)).ToDisplayStringShort(), "Ae", (unit.FromDbArea(GetAe())).ToDisplayStringShort(), "Gross and Effective Areas");
            wd.WriteLineWithTab("KLr22x", KLr22x.ToDisplayStringShort(), "KLr33y", KLr33y.ToDisplayStringShort());
            wd.WriteLineWithTab("Mx1/Mx2", Mx1oM2.ToDisplayStringShort(), "My1/My2 ", My1oM2.ToDisplayStringShort());
            wd.WriteLineWithTab("Cmx", Cmx22Type, "Cmy", Cmy33Type);
            wd.WriteLineWithTab("Cmx", GetCmx22().ToDisplayStringShort(), "Cmy", GetCmy33().ToDisplayStringShort());

            // Classifications are set only for IAisc14CC sections, so these rows are skipped for
            // other sections.
            if (ScFlangeFlexure != null && ScWebFlexure != null)
            {
                wd.WriteLineWithTab("Flange", CompactTypes[ScFlangeFlexure.X], "Web", CompactTypes[ScWebFlexure.X], "Compact Type for Flexure");
            }

            if (ScFlangeComp != null && ScWebComp != null)
            {
                wd.WriteLineWithTab("Flange", CompactTypes[ScFlangeComp.X], "Web", CompactTypes[ScWebComp.X], "Compact Type for Compression");
            }
        }


        /// <summary>
        /// Divides the end moment of smaller magnitude by the larger one, keeping the sign, so the
        /// result lies in -1 to 1. Both zero gives 0, and equal magnitudes use m2/m1. Example: m1
        /// -50 and m2 100 give -0.5.
        /// </summary>
        public static double GetM1OM2(double m1, double m2)
        {
            double m1oM2 = 0;
            if (Math.Abs(m1) >= Math.Abs(m2))
            {
                if (m1 != 0)
                {
                    m1oM2 = m2 / m1;
                }
            }
            else
            {
                if (m2 != 0)
                {
                    m1oM2 = m1 / m2;
                }
            }
            return m1oM2;
        }


        public void Set(DrGenericMember member)
        {
            // Cleared first so that an unknown name, or a SecType other than 0 or 1, leaves no
            // section from an earlier call; SetData then skips kl/r.
            this.SecAISC1 = null;
            if (member.SecType == 1)
            {
                // Get loads the section into DbScreen.AiscProject.SecAISC1, which is read right
                // after, so these two steps must stay together.
                bool result = DbScreen.AiscProject.Get(member.SecName);
                if (result == true)
                {
                    DrSecAISC sec = DbScreen.AiscProject.SecAISC1;
                    if (this.CCType == 0)
                    {
                        this.SecAISC1 = AiscUtil.GetExpandedAiscSecion2010(sec);
                    }
                    else
                    {
                        this.SecAISC1 = AiscUtil.GetExpandedAiscSecion1989(sec);
                    }
                }
                else
                {
                    MessageBox.Show("Cannot find the AISC section, " + member.SecName);
                }
            }
            else if (member.SecType == 0) //tube
            {
                if (this.CCType == 0)
                {
                    this.SecAISC1 = new Aisc14SecTube(member.Name, member.Tube);
                }
                else
                {
                    this.SecAISC1 = new Aisc9SecTube(member.Name, member.Tube);
                }
            }

            DrGenericMaterial mat = DbScreen.GenMat.GetMaterial(member.MaterialName);
            SetData(member, mat, SecAISC1);
        }

        public AiscMemberCCData(DrGenericMember mem, DrGenericMaterial mat, SecAISC sec) : base(mem.Name)
        {
            this.SecAISC1 = sec;
            this.SetData(mem, mat, sec);
        }

        private void SetMemberData(DrGenericMember mem)
        {
            Ag = mem.GetAxialArea();
            Fy = mem.GetCcYieldStress();
            KFactor22x = mem.GetKy();
            KFactor33y = mem.GetKz();
            UnbraceL22x = mem.GetUnbracedLengthY();
            UnbraceL33y = mem.GetUnbracedLengthZ();
            MemberLength = mem.GetMemberTrueLength();
            Cmx22Type = mem.GetCmyId();
            Cmy33Type = mem.GetCmzId();
            MemberLoads = DbMemberLoad.GetMemberLoads(mem.Name);
            RotMatrix = mem.GetLocalAxes();
        }


        /// <summary>
        /// A selector that maps to a positive Cm (A, D or a custom number) is used directly. B and
        /// C map to -1 and -2, so they fall back on 0.6 - 0.4 M1/M2; for example, Mx1oM2 -0.5 gives
        /// 0.8.
        /// </summary>
        public double GetCmx22()
        {
            double cmx = this.GetCm(Cmx22Type);
            if (cmx > 0)
            {
                return cmx;
            }
            return GetCm(Mx1oM2);
        }

        public double GetCmy33()
        {
            double cmx = this.GetCm(Cmy33Type);
            if (cmx > 0)
            {
                return cmx;
            }
            return GetCm(My1oM2);
        }


        /// <summary>
        /// Example: a ratio of 1 gives 0.2, and -1 gives 1.0.
        /// </summary>
        public static double GetCm(double m1oM2)
        {
            return 0.6 - 0.4 * m1oM2;
        }
        /// <summary>
        /// Uses the same ordering as GetM1OM2, but when the larger moment is 0 it returns 1 rather
        /// than the 0.6 that GetCm(0) gives.
        /// </summary>
        public static double GetCm(double m1, double m2)
        {
            double cm = 1;
            if (Math.Abs(m1) >= Math.Abs(m2))
            {
                if (m1 != 0)
                {
                    cm = 0.6 - 0.4 * m2 / m1;
                }
            }
            else
            {
                if (m2 != 0)
                {
                    cm = 0.6 - 0.4 * m1 / m2;
                }
            }
            return cm;
        }


        /// <summary>
        /// Type must not be null. A custom string is parsed with Double.Parse in the current
        /// culture and taken as its absolute value, so -0.7 gives 0.7. A custom 0 falls back to the
        /// moment formula, and a non-numeric string throws FormatException.
        /// </summary>
        private double GetCm(string type)
        {
            // {A=Not Permitted, B=Maximum Positive Column Moment,C=Maximum Negative 
            //     Column Moment,D=Non-Sidesway Frame 1.0,Custom=Blank}
            if (type.Equals("A")) { return 0.85; }
            if (type.Equals("B")) { return -1.0; }
            if (type.Equals("C")) { return -2.0; }
            if (type.Equals("D")) { return 1.0; }
            //Custom =Blank
            return Math.Abs(Double.Parse(type));
        }

        /// <summary>
        /// Requires SecAISC1. Unlike SetData, KLr33y here divides by the 33 radius rather than by
        /// the smaller of the two radii.
        /// </summary>
        public void ResetKFactorTo(double kfactor)
        {
            KFactor22x = kfactor;
            KFactor33y = kfactor;
            KLr22x = KFactor22x * UnbraceL22x / this.SecAISC1.GetRadiusOfGyration22();
            KLr33y = KFactor33y * UnbraceL33y / this.SecAISC1.GetRadiusOfGyration33();
        }

        private void SetMaterialData(DrGenericMaterial mat)
        {
            // A null material leaves YoungsModulus unchanged.
            if (mat == null) { return; }
            YoungsModulus = mat.YoungsModulus;
        }

        public void SetData(DrGenericMember mem, DrGenericMaterial mat, SecAISC sec)
        {
            SetMemberData(mem);
            SetMaterialData(mat);
            // An Fy of 0 stops here with a message, before classification and kl/r, which then
            // keep their earlier values.
            if (this.Fy == 0)
            {
                MessageBox.Show("Need to do AiscMemberCCData.MemberData() and AiscMemberCCData.SetMaterialData() first.");
                return;
            }
            if (sec == null) { return; }
            if (sec is IAisc14CC)
            {
                IAisc14CC aisc14cc = (IAisc14CC)sec;
                // Classification limits scale with sqrt(E/Fy); for example, E 29000 and Fy 36 give
                // about 28.4.
                double SqrtESFy = Math.Sqrt(YoungsModulus / Fy);
                ScFlangeComp = aisc14cc.GetClassificationTable4d1aFlangeCompress(SqrtESFy);
                ScWebComp = aisc14cc.GetClassificationTable4d1aWebCompress(SqrtESFy);
                ScFlangeFlexure = aisc14cc.GetClassificationTable4d1bFlangeFlexure(SqrtESFy);
                ScWebFlexure = aisc14cc.GetClassificationTable4d1bWebFlexure(SqrtESFy);
                // A higher X means a less compact class, so the more slender of web and flange
                // governs compression.
                ScComp = ScWebComp.X > ScFlangeComp.X ? ScWebComp.X : ScFlangeComp.X;
                Kc = aisc14cc.GetKc();
            }

            // rz starts as the smaller radius and KLr33y uses it; for example, rx 2 and ry 1.5
            // give rz 1.5. For angles, rz is lowered to the minor principal radius only after both
            // kl/r values are set, so that reduction affects GetL2rMax alone.
            double rx = sec.GetRadiusOfGyration22();
            double ry = sec.GetRadiusOfGyration33();
            rz = ry;
            if (rz > rx) { rz = rx; }
            KLr22x = KFactor22x * UnbraceL22x / rx;
            KLr33y = KFactor33y * UnbraceL33y / rz;
            if (sec is SecAngle)
            {
                double rv = ((SecAngle)sec).GetRadiusOfGyrationMinorPrincipal();
                if (rz > rv) { rz = rv; } // equation for minor principal axis when str == 2(code check 1989), str>=2(es)
            }
        }

        /// <summary>
        /// Returns KLr33y only when KLr22x is positive and KLr33y is larger. Otherwise it returns
        /// KLr22x, even when that is 0 or negative.
        /// </summary>
        public double GetKLrxmax()
        {
            if (KLr22x > 0 && KLr33y > KLr22x)
            {
                return KLr33y;
            }
            return KLr22x;
        }

        /// <summary>
        /// Net area comes from the inherited An2Ag ratio; a ratio of 0 or below means Ag.
        /// </summary>
        public double GetAn()
        {
            if (An2Ag > 0)
            {
                return An2Ag * Ag;
            }
            return Ag;
        }

        /// <summary>
        /// Without a positive Ae2Ag, Ae defaults to 0.75 Ag.
        /// </summary>
        public double GetAe()
        {
            if (Ae2Ag > 0)
            {
                return Ae2Ag * Ag;
            }
            return 0.75 * Ag;
        }

        /// <summary>
        /// Without a positive Fu2Fy, Fu defaults to 1.4 Fy.
        /// </summary>
        public double GetFu()
        {
            if (Fu2Fy > 0)
            {
                return Fu2Fy * Fy;
            }
            return 1.4 * Fy;
        }

        /// <summary>
        /// Any LbOverL other than 1 scales MemberLength, so a ratio of 0 gives an Lb of 0.
        /// </summary>
        public double GetLb()
        {
            if (LbOverL != 1.0)
            {
                return LbOverL * MemberLength;
            }
            return MemberLength;
        }

        public double GetLv()
        {
            if (LvOverL == 0)
            {
                return 0.0;
            }
            return LvOverL * MemberLength;
        }

        //5.9.1 for compression members, 4.8.3 for tension members,H3 for beam columns
        // the maximum effict slencness ratio of any unbraced segment
        public double GetL2rMax()
        {
            // Takes the longest of member length, Lb and Lv, divides it by rz, and never returns
            // less than either kl/r. Example: length 240 and rz 1.2 give 200, but with KLr33y 210
            // the result is 210.
            double lMax = this.MemberLength; // for tension members

            double lb = GetLb();
            if (lMax < lb)
            {    //M2-1 for lateral-torsional buckling must be considered
                lMax = lb;
            }
            double lv = GetLv();
            if (lMax < lv)
            {    //M2-2 for single angle eccentzicity
                lMax = lv;
            }
            //AISCM-246
            double l2r = lMax / rz;
            if (l2r < KLr22x)
            {
                l2r = KLr22x;
            }
            if (l2r < KLr33y)
            {
                l2r = KLr33y;
            }
            return l2r;
        }
    }



    /// <summary>
    /// Wraps a section read from the section database in the class that carries the chosen
    /// edition's code-check rules, switching on SecType.
    /// </summary>
    public sealed class AiscUtil
    {
        public static SecAISC GetExpandedAiscSecion2010(SecAISC sec)
        {
            switch (sec.SecType)
            {
                case (int)SecTypeNew.States.WIDE_FLANGE: // wide flange
                    return new Aisc14SecWF(sec);
                case (int)SecTypeNew.States.CUSTOM_13: // custom wide flange
                    return new SecGenBasic(sec);
                case (int)SecTypeNew.States.WIDE_FLANGE_PLATE_MADE_13: // plate made wide flange
                    return new Aisc14SecPLG(sec);
                case (int)SecTypeNew.States.ANGLE_13: // Angle
                    return new Aisc14SecAngle(sec);
                case (int)SecTypeNew.States.BOX_13: // built-up box
                    return new Aisc14SecBox(sec);
                case (int)SecTypeNew.States.PIPE_13: // pipe
                    return new Aisc14SecTube(sec);
                case (int)SecTypeNew.States.C_CHANNEL_13: // C-Channel 
                    return new Aisc14SecChannel(sec);
                case (int)SecTypeNew.States.EXTRUDED_13: //  extruded Teed
                    return new Aisc14SecET(sec);
                case (int)SecTypeNew.States.TEE_MAT: // Teed Sec
                    return new Aisc14SecTee(sec);
                case (int)SecTypeNew.States.DOUBLE_ANGLE_13: // Double Angles
                    return new Aisc14SecDAngles(sec);
                case (int)SecTypeNew.States.RECTANGULAR_13: // rectangular
                    return new Aisc14SecRectangular(sec);
                case (int)SecTypeNew.States.DOUBLE_PIPES: // non-built in double tubes
                    return new SecDoubleTubes(sec);
                case (int)SecTypeNew.States.CONE: // cones
                    return new SecCone(sec);
                case (int)SecTypeNew.States.RING: // Ring
                    return new SecRTB(sec);
                case (int)SecTypeNew.States.PlateGirderDH:  // plate made up
                    return new Aisc14SecPGD(sec);
                case (int)SecTypeNew.States.BoxPlateGirder:  // plate made up
                    return new SecPGB(sec);
                case (int)SecTypeNew.States.PlateGirder:  // plate made up
                    return new Aisc14SecPGU(sec);
                case (int)SecTypeNew.States.DENTED_TUBE:
                    return new SecTubeDent(sec);
                case (int)SecTypeNew.States.ODD_SHAPED_TUBE:
                    return new SecTubeHole(sec);
                default:
                    return new SecAISC(sec);
            }
        }

        public static SecAISC GetExpandedAiscSecion1989(SecAISC sec)
        {
            // Matches the 2010 mapping case for case, using Aisc9 classes where one exists; types
            // without an Aisc9 class share the generic classes.
            switch (sec.SecType)
            {
                case (int)SecTypeNew.States.WIDE_FLANGE: // wide flange
                    return new Aisc9SecWF(sec);
                case (int)SecTypeNew.States.CUSTOM_13: // custom wide flange
                    return new SecGenBasic(sec);
                case (int)SecTypeNew.States.WIDE_FLANGE_PLATE_MADE_13: // plate made wide flange
                    return new Aisc9SecPLG(sec);
                case (int)SecTypeNew.States.ANGLE_13: // Angle
                    return new Aisc9SecAngle(sec);
                case (int)SecTypeNew.States.BOX_13: // built-up box
                    return new Aisc9SecBox(sec);
                case (int)SecTypeNew.States.PIPE_13: // pipe
                    return new Aisc9SecTube(sec);
                case (int)SecTypeNew.States.C_CHANNEL_13: // C-Channel 
                    return new Aisc9SecChannel(sec);
                case (int)SecTypeNew.States.EXTRUDED_13: //  extruded Teed
                    return new Aisc9SecET(sec);
                case (int)SecTypeNew.States.TEE_MAT: // Teed Sec
                    return new Aisc9SecTee(sec);
                case (int)SecTypeNew.States.DOUBLE_ANGLE_13: // Double Angles
                    return new Aisc9SecDAngles(sec);
                case (int)SecTypeNew.States.RECTANGULAR_13: // rectangular
                    return new Aisc9SecRectangular(sec);
                case (int)SecTypeNew.States.DOUBLE_PIPES: // non-built in double tubes
                    return new SecDoubleTubes(sec);
                case (int)SecTypeNew.States.CONE: // cones
                    return new SecCone(sec);
                case (int)SecTypeNew.States.RING: // Ring
                    return new SecRTB(sec);
                case (int)SecTypeNew.States.PlateGirderDH:  // plate made up
                    return new Aisc9SecPGD(sec);
                case (int)SecTypeNew.States.BoxPlateGirder:  // plate made up
                    return new SecPGB(sec);
                case (int)SecTypeNew.States.PlateGirder:  // plate made up
                    return new SecPGU(sec);
                case (int)SecTypeNew.States.DENTED_TUBE:
                    return new SecTubeDent(sec);
                case (int)SecTypeNew.States.ODD_SHAPED_TUBE:
                    return new SecTubeHole(sec);
                default:
                    return new SecAISC(sec);
            }
        }

    }
}
