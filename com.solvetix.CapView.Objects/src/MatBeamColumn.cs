/*
 * Builds the multi-segment beam-column curves of a member: each Double4D rigidity holds an elastic
 * stiffness and three reduced ones, and each strength vector holds a yield value and later peaks.
 * The three section-specific Set overloads reduce the yield stress by a damage percentage and
 * gather area, inertia and section moduli from a general, AISC or tube section. They pass these to
 * the numeric Set, which scales the values by the material's MatBeamColRatio.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

    public class MatBeamColumn : CapObject
    {
        public Double4D EA = new Double4D();   // Axial rigidity
        public Double4D AF = new Double4D();   // Axial strength
        public Double4D EIy = new Double4D();  // Bending rigidity about y axis
        public Double3D My = new Double3D();   // Bending strength about y axis
        public Double4D EIz = new Double4D();  // Bending rigidity about z axis
        public Double3D Mz = new Double3D();   // Bending strength about z axis
        public Double4D GJ = new Double4D();   // Torsional rigidity
        public Double3D T = new Double3D();    // Torsional strength

        public MatBeamColumn()
        {
        }
        /// <summary>
        /// Each curve is replaced by a new vector built from the source's vector, so the two
        /// objects share no vector instance. A null source leaves default-constructed curves.
        /// </summary>
        public MatBeamColumn(MatBeamColumn m)
        {
            if (m != null)
            {
                SetMatBeamColumn(m);
            }
        }
        private void SetMatBeamColumn(MatBeamColumn m)
        {
            EA = new Double4D(m.EA);
            AF = new Double4D(m.AF);

            EIy = new Double4D(m.EIy);
            My = new Double3D(m.My);

            EIz = new Double4D(m.EIz);
            Mz = new Double3D(m.Mz);

            GJ = new Double4D(m.GJ);
            T = new Double3D(m.T);
        }

        /// <summary>
        /// Replaces every curve with a new default-constructed vector rather than clearing the
        /// existing ones, so references taken earlier keep their old values.
        /// </summary>
        public void SetDefaults()
        {
            EA = new Double4D();
            AF = new Double4D();

            EIy = new Double4D();
            My = new Double3D();

            EIz = new Double4D();
            Mz = new Double3D();

            GJ = new Double4D();
            T = new Double3D();
        }
        public bool EqualD(MatBeamColumn m)
        {
            if (!EA.EqualD(m.EA)) return false;
            if (!AF.EqualD(m.AF)) return false;

            if (!EIy.EqualD(m.EIy)) return false;
            if (!My.EqualD(m.My)) return false;

            if (!EIz.EqualD(m.EIz)) return false;
            if (!Mz.EqualD(m.Mz)) return false;

            if (!GJ.EqualD(m.GJ)) return false;
            if (!T.EqualD(m.T)) return false;

            return true;
        }

        /**
         * Constructor given attributes
         * @param genMat the genMat to set
         * @param memDamageReduction the memDamageReduction to set
         * @param gen the gen to set
         * */
        public MatBeamColumn(GenericMaterial genMat, double memDamageReduction, SecGeneral gen)
        {
            Set(genMat, memDamageReduction, gen);
        }

        public void Set(GenericMaterial genMat, double memDamageReduction, SecGeneral gen)
        {
            // memDamageReduction is a percentage: 20 with a yield stress of 350 gives 0.8 × 350 =
            // 280, 0 keeps the full yield stress and 100 gives zero strength.
            double fyReduction = ((1.0 - memDamageReduction / 100.0) * genMat.YieldStress);
            Set(fyReduction,
                    genMat.YoungsModulus, genMat.PoissonsRatio, genMat.Bc,
                    gen.AreaAxial,
                    gen.TorsionOfInertia,
                    gen.MomentOfInertia22, gen.MomentOfInertia33,
                    gen.ElasticSecModulus11,
                    gen.GetApproximateSectionModulus22(),
                    gen.GetApproximateSectionModulus33(),
                    gen.PlasticSecModulus11,
                    gen.PlasticSecModulus22,
                    gen.PlasticSecModulus33
            );
        }

        /**
         * Constructor given attributes
         * 
         * @param genMat
         *            the genMat to set
         * @param memDamageReduction
         *            the memDamageReduction to set
         * @param sec
         *            the sec to set
         * */
        public MatBeamColumn(GenericMaterial genMat, double memDamageReduction, SecAISC sec)
        {
            Set(genMat, memDamageReduction, sec);
        }
        public void Set(GenericMaterial genMat, double memDamageReduction, SecAISC sec)
        {
            double fyReduction = ((1.0 - memDamageReduction / 100.0) * genMat.YieldStress);
            Set(fyReduction, genMat.YoungsModulus, genMat.PoissonsRatio, genMat.Bc, sec.GetAxialArea(),
                    sec.GetTorsionOfInertia(), sec.GetMomentOfInertia22(), sec.GetMomentOfInertia33(),
                    sec.GetElasticSM11(), sec.GetElasticSM22(), sec.GetElasticSM33(), sec.GetPlasticSM11(),
                    sec.GetPlasticSM22(), sec.GetPlasticSM33()
            );
        }

        /**
         * Constructor 
         * 
         * @param genMat
         *            the genMat to set
         * @param memDamageReduction
         *            the memDamageReduction to set
         * @param tube
         *            the tube to set
         * */
        public MatBeamColumn(GenericMaterial genMat, double memDamageReduction, SecTube tube)
        {
            Set(genMat, memDamageReduction, tube);
        }
        public void Set(GenericMaterial genMat, double memDamageReduction, SecTube tube)
        {
            double fyReduction = ((1.0 - memDamageReduction / 100.0) * genMat.YieldStress);
            // A tube has one inertia for both bending axes. Its torsion constant J is taken as
            // twice that inertia, and 2J/D, the torsional elastic modulus, goes into the torsion
            // modulus slot. All three plastic moduli are passed as 0, so the numeric Set derives
            // every peak from the ratios in genMat.Bc.
            double areaAxial = tube.GetAreaNet();
            double momentOfInertia = tube.GetMomentOfInertia();
            double torsionOfInertia = momentOfInertia * 2.0;
            double plasticSecModulus11 = 2.0 * torsionOfInertia / tube.OutsideDiameter;
            double elasticSecModulus = tube.GetSectionModulus();

            Set(fyReduction,
                    genMat.YoungsModulus, genMat.PoissonsRatio, genMat.Bc,
                    areaAxial,
                    torsionOfInertia,
                    momentOfInertia, momentOfInertia,
                    plasticSecModulus11,
                    elasticSecModulus, elasticSecModulus,
                    0, 0, 0
            );
        }

        public void Set(double fyReduction,
            double youngsModulus, double pr, MatBeamColRatio bc,
            double ax,
            double ix,
            double iy, double iz,
            double sx, double sy, double sz,
            double zx, double zy, double zz
            )
        {
            // Fills the zero entries of bc in place before any of its ratios are read, so the
            // caller's ratio object is changed as a side effect. A zero first strength ratio is
            // therefore replaced before the divisions below.
            bc.SetDefaultsForIndividuals();

            // Each rigidity curve starts with the elastic value E × I, followed by three reduced
            // stiffnesses as fractions of it; with EIy.First = 1000 and the tubular ratios the
            // curve is 1000, 500, 10, 2.
            EIy.First = youngsModulus * iy;
            EIy.Second = EIy.First * bc.MyRigidity.First;
            EIy.Third = EIy.First * bc.MyRigidity.Second;
            EIy.Fourth = EIy.First * bc.MyRigidity.Third;

            My.First = fyReduction * sy;                  // elastic yield moment

            // A positive plastic modulus gives the primary peak directly as fy × Z; otherwise the
            // primary peak is the yield moment times MyRatio.First. The secondary peak always
            // scales the primary by MyRatio.Second/MyRatio.First. With fy × Sy = 5000, no plastic
            // modulus and ratios 1.2 and 1.273, the peaks are 6000 and 6365.
            if (zy > 0)
            {
                My.Second = fyReduction * zy;                        // primary peak moment
            }
            else
            {
                My.Second = My.First * bc.MyRatio.First;
            }
            My.Third = My.Second * bc.MyRatio.Second / bc.MyRatio.First;  // secondary peak moment

            EIz.First = youngsModulus * iz;
            EIz.Second = EIz.First * bc.MzRigidity.First;
            EIz.Third = EIz.First * bc.MzRigidity.Second;
            EIz.Fourth = EIz.First * bc.MzRigidity.Third;

            Mz.First = fyReduction * sz;                  // elastic yield moment

            // Same peak rule as My, using MzRatio for the z axis.
            if (zz > 0)
            {
                Mz.Second = fyReduction * zz;                        // primary peak moment
            }
            else
            {
                Mz.Second = Mz.First * bc.MzRatio.First;
            }
            Mz.Third = Mz.Second * bc.MzRatio.Second / bc.MzRatio.First;  // secondary peak moment

            // Shear modulus from E and Poisson's ratio as E/(2(1 + pr)); with pr 0.3, g is about
            // 0.385.
            double g = 0.5 / (1 + pr);
            double gMod = youngsModulus * g;

            GJ.First = gMod * ix;
            GJ.Second = GJ.First * bc.TRigidity.First;
            GJ.Third = GJ.First * bc.TRigidity.Second;
            GJ.Fourth = GJ.First * bc.TRigidity.Third;

            T.First = fyReduction * sx;                     // elastic yield torque

            // Same peak rule as the bending curves, using TRatio.
            if (zx > 0)
            {
                T.Second = fyReduction * zx;                           // primary peak torque
            }
            else
            {
                T.Second = T.First * bc.TRatio.First;
            }
            T.Third = T.Second * bc.TRatio.Second / bc.TRatio.First;  // secondary peak torque

            EA.First = youngsModulus * ax;
            EA.Second = EA.First * bc.ARigidity.First;
            EA.Third = EA.First * bc.ARigidity.Second;
            EA.Fourth = EA.First * bc.ARigidity.Third;

            // Unlike the moment and torque curves, every axial strength after yield is a direct
            // multiple of AF.First and no plastic modulus is used. With fy × A = 1000 and the
            // tubular ratios the values are 1000, 1450, 1500, 1000.
            AF.First = fyReduction * ax;                    // elastic yield axial force
            AF.Second = AF.First * bc.ARatio.First;
            AF.Third = AF.First * bc.ARatio.Second;
            AF.Fourth = AF.First * bc.ARatio.Third;
        }
    }
}
