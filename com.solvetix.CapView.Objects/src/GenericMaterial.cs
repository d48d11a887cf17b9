/*
 * Stores a material's elastic, strength, density and fracture values together with a display
 * colour and two nested ratio objects. SetDefaults zeroes everything, and the copy constructor and
 * Set both go through SetMember. SetDefaultsForAPIJointStrength overwrites a few fields on top of
 * whatever is already set. EqualD and EqualDExceptName compare field by field, and two helpers
 * convert between Young's modulus, Poisson's ratio and shear modulus.
 */
using System;
using System.Collections.Generic;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
    public class GenericMaterial : HasNameColor, ISet {
        public double YoungsModulus, PoissonsRatio, YieldStress, CompYieldStress;
        public double StrainHM, WeightDensity, FluidDensity, FluidPressure;
        public double FractureStrain, FraDuctBend, FraDuctComp;

        public int FractureFlag, Nrds, Nrdsax;

        /// <summary>
        /// Both nested objects are created here so SetDefaults and SetMember can call into them
        /// without a null check.
        /// </summary>
        public MatMarshallStrutRatios MStrut = new MatMarshallStrutRatios();
        public MatBeamColRatio Bc = new MatBeamColRatio();

        public double ThermalEC;

        public GenericMaterial() { }

        /// <summary>
        /// Passes m to the base and then to SetMember, which does nothing when m is null.
        /// </summary>
        public GenericMaterial(GenericMaterial m) : base(m) {
            SetMember(m);
        }

        public void Set(Object o) {
            if (o is GenericMaterial) {
                SetMember((GenericMaterial)o);
            }
        }

        /// <summary>
        /// Zeroes both densities and leaves every other property alone.
        /// </summary>
        public void RemoveWeight() {
            WeightDensity = 0;
            FluidDensity = 0;
        }

        /// <summary>
        /// Bc is replaced by a new instance built from m.Bc, while MStrut keeps its own instance
        /// and is filled through its Set method.
        /// </summary>
        public void SetMember(GenericMaterial m) {
            if (m != null) {
                YoungsModulus = m.YoungsModulus;
                PoissonsRatio = m.PoissonsRatio;
                YieldStress = m.YieldStress;
                CompYieldStress = m.CompYieldStress;
                StrainHM = m.StrainHM;
                WeightDensity = m.WeightDensity;
                FluidDensity = m.FluidDensity;
                FluidPressure = m.FluidPressure;
                FractureStrain = m.FractureStrain;
                FraDuctBend = m.FraDuctBend;
                FraDuctComp = m.FraDuctComp;
                FractureFlag = m.FractureFlag;
                Nrds = m.Nrds;
                Nrdsax = m.Nrdsax;
                Bc = new MatBeamColRatio(m.Bc);
                MStrut.Set(m.MStrut);
                ColorRep = m.ColorRep;
                ThermalEC = m.ThermalEC;
            }
        }

        public void SetDefaults() {
            YoungsModulus = PoissonsRatio = YieldStress = CompYieldStress = 0;
            StrainHM = WeightDensity = FluidDensity = FluidPressure = 0;
            MStrut.SetDefaults();
            FractureStrain = FraDuctBend = FraDuctComp = 0;
            FractureFlag = Nrds = Nrdsax = 0;
            Bc.SetDefaults();
            ColorRep = System.Drawing.Color.Pink;
            ThermalEC = 0;
        }

        /// <summary>
        /// Writes only Young's modulus, weight density, both yield stresses and the Bc ratios.
        /// Every other field keeps its previous value, so call SetDefaults first for a clean state.
        /// </summary>
        public void SetDefaultsForAPIJointStrength(double fy, double eRatio, double fu2fyRatio) {
            YoungsModulus = 4.176e+06;
            WeightDensity = 1e-10;
            YieldStress = CompYieldStress = fy;
            Bc.SetDefaultsForAPIJointStrength(eRatio, fu2fyRatio);
        }

        public bool EqualD(GenericMaterial m) {
            if (!CapObject.EqualD(Name, m.Name)) return false;
            return EqualDExceptName(m);
        }

        /// <summary>
        /// Compares the doubles through CapObject.EqualD and the three integer fields with !=, then
        /// Bc, the colour by ToArgb, MStrut and ThermalEC; Name is left to EqualD.
        /// </summary>
        public bool EqualDExceptName(GenericMaterial m) {
            if (!CapObject.EqualD(YoungsModulus, m.YoungsModulus) ||
                !CapObject.EqualD(PoissonsRatio, m.PoissonsRatio) ||
                !CapObject.EqualD(YieldStress, m.YieldStress) ||
                !CapObject.EqualD(CompYieldStress, m.CompYieldStress) ||
                !CapObject.EqualD(WeightDensity, m.WeightDensity) ||
                !CapObject.EqualD(FluidDensity, m.FluidDensity) ||
                !CapObject.EqualD(FluidPressure, m.FluidPressure)) return false;
            if (!CapObject.EqualD(StrainHM, m.StrainHM) || !CapObject.EqualD(FractureStrain, m.FractureStrain) ||
                !CapObject.EqualD(FraDuctBend, m.FraDuctBend) || !CapObject.EqualD(FraDuctComp, m.FraDuctComp) ||
                FractureFlag != m.FractureFlag || Nrds != m.Nrds || Nrdsax != m.Nrdsax) return false;
            if (!Bc.EqualD(m.Bc)) return false;
            if (ColorRep.ToArgb() != m.ColorRep.ToArgb()) return false;
            if (!MStrut.EqualD(m.MStrut)) return false;
            if (!CapObject.EqualD(ThermalEC, m.ThermalEC)) return false;
            return true;
        }

        /// <summary>
        /// Casts directly, so hn must be a GenericMaterial; Name is compared as in EqualD.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn) {
            return EqualD((GenericMaterial)hn);
        }

        /// <summary>
        /// Computes E / (2(1 + ν)); for E = 30e6 and ν = 0.3 this is 15e6 / 1.3 ≈ 11.54e6.
        /// </summary>
        public double GetShearModulus() {
            return YoungsModulus / 2 / (PoissonsRatio + 1);
        }

        /// <summary>
        /// Inverts GetShearModulus as E / (2G) − 1: E = 30e6 and G = 11.54e6 give about 0.3. A zero
        /// shear modulus gives a non-finite double rather than an exception.
        /// </summary>
        public double ComputePoissonsRatio(double shearModulus) {
            return YoungsModulus / 2 / shearModulus - 1;
        }

    }
}
