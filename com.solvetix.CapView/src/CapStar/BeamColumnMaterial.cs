/*
 * Turns a generic material and member into beam-column data and writes that data as fixed-width
 * text records. The constructor stores the general-option flag, the version and the member, then
 * calls ConvertFrom, which reads them to fill the yield, stiffness and fracture fields.
 * ConvertFrom also builds section properties from a tube, a general section or an AISC shape, and
 * SetMat copies them into the four strength curves. The Write methods then emit the section code,
 * fail codes, tube values and strength curves. Equal decides whether two instances can share one
 * material entry.
 */
using System;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CapStar
{
    public class BeamColumnMaterial : SsBase
    {
        protected double pois = 0.3;                // Poisson's ratio
        /// <summary>
        /// By, Bz, T and AF start as default objects, so Equal and the Write methods can run even
        /// when ConvertFrom builds no section material and SetMat is never called.
        /// </summary>
        protected GBendingStrength By = new GBendingStrength();
        protected GBendingStrength Bz = new GBendingStrength();
        protected GBendingStrength T = new GBendingStrength();
        protected GAxialStrength AF = new GAxialStrength();

        protected bool GeneralOption;
        public int SeaStarVersion;

        protected int SecType;
        protected double fy, e1, e2, e3, e4;
        protected int curvature;                // curvature
        protected int ifail, jfail;             // I-end fail, J-end fail
        protected double FraDuctTens;            // fracture ductility
        protected double FraDuctComp;            // fracture ductility
        protected double FraDuctBend;            // fracture ductility
        protected int nrds;                     // # of residual strength levels, CapView Default = #residualstrengthlevels

        protected DrGenericMember Member;
        protected SecAISC AISC;

        /// <summary>
        /// Principal-axis angle in radians; ConvertFrom resets it to zero on each call and sets it
        /// only for general sections when usePCAxis is true, or for AISC shapes whose group is
        /// found.
        /// </summary>
        public double PrincipalAngleinRad = 0;

        public SsRiserMatProp RiserProp;

        public BeamColumnMaterial()
        {

        }

        public BeamColumnMaterial(DrGenericMaterial genMat, DrGenericMember mem, bool generalOption, int ssVersion, bool usePCAxis)
        {
            // GeneralOption and SeaStarVersion must be set before ConvertFrom, because it reads
            // both of them.
            this.GeneralOption = generalOption;
            this.SeaStarVersion = ssVersion;
            this.Member = mem;
            ConvertFrom(genMat, mem, usePCAxis);
        }

        // Convert a Generic Material into a Beam Column Material

        public void ConvertFrom(DrGenericMaterial genMat, DrGenericMember mem, bool usePCAxis)
        {
            this.pois = genMat.PoissonsRatio;
            // Yield stress is scaled by the member's damage reduction factor; for example, a
            // factor of 0.9 and a yield stress of 345 give fy = 310.5.
            this.fy = mem.GetDamageReductionFactor() * genMat.YieldStress;

            this.e1 = genMat.YoungsModulus;
            // Only e1 carries a stiffness; e2 to e4 are zero here, and StiffnessMultipliedBy keeps
            // them at zero.
            this.e2 = 0.0;
            this.e3 = 0.0;
            this.e4 = 0.0;
            this.curvature = genMat.Bc.CurvatureFlag;
            // After the default constructor SeaStarVersion is 0, so a direct ConvertFrom call
            // takes the else branch. Fail fields that a branch does not assign keep their earlier
            // values.
            if (SeaStarVersion == 1)
            {
                if (genMat.FractureFlag != 0)      // 0 means no fracture
                {
                    this.ifail = this.jfail = 2;     // Fracture Strain * 1.1
                    this.nrds = 4;
                }
            }
            else  // version 3.0 + RWO
            {
                // The fracture flag is copied to both ends as is. Any nonzero flag sets four
                // residual strength levels. A zero flag leaves nrds unchanged.
                this.ifail = this.jfail = genMat.FractureFlag;
                if (this.ifail != 0)
                    this.nrds = 4;
                if (genMat.FractureFlag == 100)   // C.9
                {
                    this.FraDuctTens = genMat.FractureStrain;
                    this.FraDuctComp = genMat.FraDuctComp;
                    this.FraDuctBend = genMat.FraDuctBend;
                }
            }

            this.SecType = mem.SecType;
            MatBeamColumn mt = null;

            this.AISC = null;
            PrincipalAngleinRad = 0.0;
            // With SecType 0, section material is built only under GeneralOption. Otherwise mt
            // stays null and the strength curves keep their default values.
            if (mem.SecType == 0)
            {
                if (this.GeneralOption)
                {
                    mt = new MatBeamColumn(genMat, mem.DamageReduction, mem.Tube);
                }
            }
            else if (mem.SecType == 2)
            {
                // The general section is looked up by the member's section name. If the lookup
                // returns null, no material is built and the curves stay at their defaults.
                SecGeneral secG = DbScreen.SecGen.GetSecGeneral(mem.SecName);
                if (secG != null)
                {
                    if (usePCAxis)
                    {
                        Double3D mm = secG.GetPrincipalAxesMomentOfInertiasAndAngle();
                        // The Z component of the result is the angle, filtered through
                        // KeepValueIfNotPI2Multiplier. Rotate takes degrees, so 0.5236 rad becomes
                        // about 30 degrees.
                        PrincipalAngleinRad = ObjectUtil.KeepValueIfNotPI2Multiplier(mm.Z);
                        if (PrincipalAngleinRad != 0)
                            secG.Rotate(PrincipalAngleinRad * 180.0 / Math.PI);
                    }
                    else if (mem.AngleInDegMSR != 0)
                        secG.Rotate(mem.AngleInDegMSR);
                    mt = new MatBeamColumn(genMat, mem.DamageReduction, secG);
                }
            }
            else
            {
                AISC = mem.GetAiscExpandedAtMidPoint();
                if (AISC != null)
                {
                    // The principal angle for AISC shapes is computed only when the member's group
                    // exists. With no group it stays zero, and the principal-axis rotation below
                    // is skipped.
                    DrGroup mbr = DbGroup.GetGroup(GroupBase.GetGroupName(mem.Name));
                    if (mbr != null)
                    {
                        Double3D mm = AISC.GetPrincipalAxesMomentOfInertiaAndAngle();
                        PrincipalAngleinRad = ObjectUtil.KeepValueIfNotPI2Multiplier(mm.Z);

                    }
                    if (usePCAxis)
                    {
                        if (PrincipalAngleinRad != 0)
                            AISC.Rotate(PrincipalAngleinRad * 180.0 / Math.PI);
                    }
                    else
                    {
                        // By default the member's own angle is used. Group element types 15, 5, 3
                        // and 11 take the principal-axis angle instead.
                        double rotation = mem.AngleInDegMSR;
                        if (mbr != null)
                            if (mbr.ElementType == 15 || mbr.ElementType == 5 ||
                                    mbr.ElementType == 3 || mbr.ElementType == 11)
                                rotation = PrincipalAngleinRad * 180.0 / Math.PI;

                        if (rotation != 0)
                            AISC.Rotate(rotation);
                    }

                    mt = new MatBeamColumn(genMat, mem.DamageReduction, AISC);
                }
            }

            if (mt != null)
                this.SetMat(mt);
            // RiserProp is created here on every call, whether or not section material was built.
            // RemoveWeight depends on it being set.
            this.RiserProp = new SsRiserMatProp(genMat);
        }


        
        // test if this material can be common
        public bool Equal(object mat)
        {
            if (!(mat is BeamColumnMaterial))
                return false;
            // Comparison covers the section type, fail codes, yield, stiffness, ductilities and
            // the four strength curves, all using exact equality. The angle, riser properties,
            // version and general-option flag are not compared.
            BeamColumnMaterial tmm = (BeamColumnMaterial)mat;
            if (this.SecType != tmm.SecType)
                return false;
            if (this.curvature != tmm.curvature ||
              this.ifail != tmm.ifail ||
              this.jfail != tmm.jfail ||
              this.nrds != tmm.nrds)
                return false;

            if (this.pois != tmm.pois ||
                fy != tmm.fy ||
                e1 != tmm.e1 ||
                e2 != tmm.e2 ||
                e3 != tmm.e3 ||
                e4 != tmm.e4)
                return false;

            if (FraDuctBend != tmm.FraDuctBend ||
              FraDuctComp != tmm.FraDuctComp ||
              FraDuctTens != tmm.FraDuctTens)
                return false;

            if (!By.Equal(tmm.By))
                return false;
            if (!Bz.Equal(tmm.Bz))
                return false;
            if (!T.Equal(tmm.T))
                return false;
            if (!AF.Equal(tmm.AF))
                return false;
            return true;
        }

        /// <summary>
        /// Bending about y and z and torsion each take four stiffness points and three strength
        /// points. The axial curve takes four stiffness and four force points.
        /// </summary>
        private void SetMat(MatBeamColumn mbc)
        {
            By.eiy1 = mbc.EIy.First; By.eiy2 = mbc.EIy.Second; By.eiy3 = mbc.EIy.Third; By.eiy4 = mbc.EIy.Fourth;
            By.my1 = mbc.My.First; By.my2 = mbc.My.Second; By.my3 = mbc.My.Third;

            Bz.eiy1 = mbc.EIz.First; Bz.eiy2 = mbc.EIz.Second; Bz.eiy3 = mbc.EIz.Third; Bz.eiy4 = mbc.EIz.Fourth;
            Bz.my1 = mbc.Mz.First; Bz.my2 = mbc.Mz.Second; Bz.my3 = mbc.Mz.Third;

            T.eiy1 = mbc.GJ.First; T.eiy2 = mbc.GJ.Second; T.eiy3 = mbc.GJ.Third; T.eiy4 = mbc.GJ.Fourth;
            T.my1 = mbc.T.First; T.my2 = mbc.T.Second; T.my3 = mbc.T.Third;

            AF.ea1 = mbc.EA.First; AF.ea2 = mbc.EA.Second; AF.ea3 = mbc.EA.Third; AF.ea4 = mbc.EA.Fourth;
            AF.f1 = mbc.AF.First; AF.f2 = mbc.AF.Second;
            AF.f3 = mbc.AF.Third; AF.f4 = mbc.AF.Fourth;
        }

        public void RemoveWeight()
        {
            // Throws a NullReferenceException on an instance that ConvertFrom has not filled,
            // because RiserProp is still null.
            this.RiserProp.WeightPerLength = 0;
        }

        public virtual int WriteSectionCode(StreamWriter outFile)
        {
            // The initial 4 is overwritten in every branch. The result is 4 only for SecType 0
            // without GeneralOption, and 3 in all other cases.
            int i = 4;
            if (SecType == 0)
                if (GeneralOption)
                    i = 3;
                else
                    i = 4;
            else
                i = 3;
            outFile.Write("{0, 3:G}", i);
            return i;
        }

        public void WriteFailCode13(StreamWriter outFile)
        {
            // Writes the stored fail codes and residual level count unchanged, each right-aligned
            // in five characters, and ends the line.
            outFile.Write("{0, 5:G}", ifail);
            outFile.Write("{0, 5:G}", jfail);
            outFile.WriteLine("{0, 5:G}", nrds);
        }

        public void WriteFailCode(StreamWriter outFile)
        {
            int iCode = ifail == 3 ? 2 : ifail;
            int jCode = jfail == 3 ? 2 : ifail;
            outFile.Write("{0, 5:G}", iCode);
            outFile.Write("{0, 5:G}", jCode);
            outFile.WriteLine("{0, 5:G}", nrds);
            // The extra ductility line is written only for versions other than 1 when an end has
            // flag 100. It holds three ten-character fields per end, with zeros for an end whose
            // flag is not 100, for sixty characters in all.
            if (SeaStarVersion != 1)
                if (ifail == 100 || jfail == 100)   // Write Extra Data for Fracture Strain Type 100
                {
                    if (ifail == 100)
                    {
                        outFile.Write(To10Chars(FraDuctTens));
                        outFile.Write(To10Chars(FraDuctComp));
                        outFile.Write(To10Chars(FraDuctBend));
                    }
                    else
                        outFile.Write("       0.0       0.0       0.0");

                    if (jfail == 100)
                    {
                        outFile.Write(To10Chars(FraDuctTens));
                        outFile.Write(To10Chars(FraDuctComp));
                        outFile.WriteLine(To10Chars(FraDuctBend));
                    }
                    else
                        outFile.WriteLine("       0.0       0.0       0.0");
                }
        }

        public void WriteSecTube(StreamWriter outFile)
        {
            // Writes six ten-character fields on one line: Poisson's ratio, fy, then e1 to e4.
            outFile.Write(To10Chars(pois));      // This is used only in version 3.1

            outFile.Write(To10Chars(fy));
            outFile.Write(To10Chars(e1));
            outFile.Write(To10Chars(e2));
            outFile.Write(To10Chars(e3));
            outFile.WriteLine(To10Chars(e4));
        }

        /* curvature = 0 translatonal curvature cannot be calculated (e.g. we have general section). 
           The system will assume that strains are uniform along height of the section. 
           (See Seastar Theory Manual for further details about this assumption.) 
           component given above will be used as strains.

           curvature > 0 curvature of the section will be calculated. This is beneficial when 
           modeling tubular sections since more accurate moment capacities of the section is captured.  */

        public virtual void WriteGeneralOption(StreamWriter outFile, bool stiffenJEnd)
        {
            // Each curve is written twice. With stiffenJEnd, the second record comes from a copy
            // reloaded from the stored curve with its forces doubled. The doubling applies to the
            // copy, not to By, Bz, T or AF.
            if (stiffenJEnd)
            {
                GBendingStrength origBy = new GBendingStrength(By);
                origBy.Write(outFile);
                origBy.Set(By);
                origBy.ForcesMultipledBy(2.0);
                origBy.Write(outFile);

                GBendingStrength origBz = new GBendingStrength(Bz);
                origBz.Write(outFile);
                origBz.Set(Bz);
                origBz.ForcesMultipledBy(2.0);
                origBz.Write(outFile);

                GBendingStrength origT = new GBendingStrength(T);
                origT.Write(outFile);
                origT.Set(T);
                origT.ForcesMultipledBy(2.0);
                origT.Write(outFile);

                GAxialStrength origAF = new GAxialStrength(AF);
                origAF.Write(outFile);
                origAF.Set(AF);
                origAF.ForcesMultipledBy(2.0);
                origAF.Write(outFile);
            }
            else
            {
                // Without stiffening, each curve is written twice with identical values.
                By.Write(outFile);
                By.Write(outFile);

                Bz.Write(outFile);
                Bz.Write(outFile);

                T.Write(outFile);
                T.Write(outFile);

                AF.Write(outFile);
                AF.Write(outFile);
            }
        }

        public virtual void WriteCapStarGeneralOption(StreamWriter outFile, bool stiffenJEnd)
        {
            if (stiffenJEnd)
            {
                // Follows the same order as WriteGeneralOption but uses the WriteCapStar format:
                // each curve is written as is, then again with forces doubled on a copy.
                GBendingStrength origBy = new GBendingStrength(By);
                origBy.WriteCapStar(outFile);
                origBy.Set(By);
                origBy.ForcesMultipledBy(2.0);
                origBy.WriteCapStar(outFile);

                GBendingStrength origBz = new GBendingStrength(Bz);
                origBz.WriteCapStar(outFile);
                origBz.Set(Bz);
                origBz.ForcesMultipledBy(2.0);
                origBz.WriteCapStar(outFile);

                GBendingStrength origT = new GBendingStrength(T);
                origT.WriteCapStar(outFile);
                origT.Set(T);
                origT.ForcesMultipledBy(2.0);
                origT.WriteCapStar(outFile);

                GAxialStrength origAF = new GAxialStrength(AF);
                origAF.WriteCapStar(outFile);
                origAF.Set(AF);
                origAF.ForcesMultipledBy(2.0);
                origAF.WriteCapStar(outFile);
            }
            else
            {
                // Each stored curve is written twice in the WriteCapStar format.
                By.WriteCapStar(outFile);
                By.WriteCapStar(outFile);

                Bz.WriteCapStar(outFile);
                Bz.WriteCapStar(outFile);

                T.WriteCapStar(outFile);
                T.WriteCapStar(outFile);

                AF.WriteCapStar(outFile);
                AF.WriteCapStar(outFile);
            }
        }

        public void WriteGeneralOption4E13(StreamWriter outFile)
        {
            // Writes one record per curve in the 4E13 format, in the order By, Bz, T, AF.
            By.Write4E13(outFile);
            Bz.Write4E13(outFile);
            T.Write4E13(outFile);
            AF.Write4E13(outFile);
        }

        public void WriteGeneralOptionE14(StreamWriter outFile, int code)
        {
            // Needs Member, so it works only on instances built through the parameterised
            // constructor. The true length is passed to every curve writer.
            double trueLength = Member.GetMemberTrueLength();
            // Codes 1 and 2 differ only in the bending writers. Torsion and axial use the 1E14
            // form in both cases.
            if (code == 1)
            {
                By.Write1E14(outFile, trueLength);
                Bz.Write1E14(outFile, trueLength);
                T.Write1E14Torsion(outFile, trueLength);
                AF.Write1E14(outFile, trueLength);
            }
            else if (code == 2)
            {
                By.Write2E14(outFile, trueLength);
                Bz.Write2E14(outFile, trueLength);
                T.Write1E14Torsion(outFile, trueLength);
                AF.Write1E14(outFile, trueLength);
            }
            else
            {
                // Any other code writes the message into the output file before throwing, so the
                // partial file ends with that text.
                String s = "Fail to create Lumped Plasticity Beam Column material data for General Option E.14.2.4 (INPUT = 3).";
                outFile.Write(s);
                throw new Exception(s);
            }
        }

        public void StiffnessMultipliedBy(double factor)
        {
            // Scales only e1 to e4; the stiffnesses in the strength curves are not touched. A
            // factor of 1 skips the work. For example, e1 = 200000 with factor 1.5 becomes 300000.
            if (factor != 1.0)
            {
                this.e1 *= factor;
                this.e2 *= factor;
                this.e3 *= factor;
                this.e4 *= factor;
            }
        }
    }
}
