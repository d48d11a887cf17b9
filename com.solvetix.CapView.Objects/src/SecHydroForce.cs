/*
 * Holds the hydrodynamic properties of one section and writes them as fixed-width text lines.
 * SetTube, Set and SetAisc fill the shared SecHydro object SH with hydrodynamic, buoyancy and
 * internal diameters derived from a section's geometry plus a marine-growth thickness.
 * SeaStarVersion decides whether the buoyancy diameter and the marine-growth weight are filled as
 * well. Write reads whatever SH and Coeffs hold, scaling drag and inertia by
 * ConductorShieldingFactor, so its output reflects the most recent Set call. Equal and EqualD
 * compare two instances field by field, and also ask SH and Coeffs to compare themselves.
 */
using System.IO;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SecHydroForce : CapObject
    {
        public double AxialAddedMass;   //Cm.Extended. Axial Added Mass
        public double TransVel;        //Cm.Extended. translational velocity
        public double TransDamp;       //Cm.Extended. translational Damp
        public double AxialRadDamp;    //Cm.Extended. Axial Radiation Damp

        /// <summary>
        /// Written as 1 or 0 in the flag column; when true, Write also emits a second line with the
        /// extended values.
        /// </summary>
        public bool ExtendedM;          //True; use the other properties

        public bool ExposedEndI;
        public bool ExposedEndJ;
        public double MarineGrowthDensity;
        /// <summary>
        /// Values above 1 make SetTube and SetAisc fill the buoyancy and riser internal diameters,
        /// and make Write output weight per length instead of density. The constructor overwrites
        /// this default.
        /// </summary>
        public int SeaStarVersion = 2;

        public SecHydro SH = new SecHydro();
        public WaveLoadCoeffs Coeffs = new WaveLoadCoeffs();
        /// <summary>
        /// Only the drag and inertia coefficients are multiplied, and only on output, so Coeffs
        /// stays unscaled. For example, Drag 0.7 with a factor of 0.8 is written as 0.56.
        /// </summary>
        public double ConductorShieldingFactor = 1;

        public SecHydroForce(int ssVersion)
        {
            SeaStarVersion = ssVersion;
        }

        /// <summary>
        /// Compares only the three boolean flags; Equal and EqualD both start here before their
        /// numeric checks.
        /// </summary>
        private bool Equal1(SecHydroForce hydro)
        {
            if (!(ExtendedM == hydro.ExtendedM &&
                ExposedEndI == hydro.ExposedEndI && ExposedEndJ == hydro.ExposedEndJ)) return false;
            return true;
        }

        public bool Equal(SecHydroForce hydro)// returns whether or not they are EXACTLY equal
        {
            if (!Equal1(hydro)) return false;
            if (!SH.Equal(hydro.SH)) return false;
            if (!Coeffs.Equal(hydro.Coeffs)) return false;
            if (!(AxialAddedMass == hydro.AxialAddedMass && TransVel == hydro.TransVel))
                return false;
            if (!(TransDamp == hydro.TransDamp &&
                AxialRadDamp == hydro.AxialRadDamp)) return false;
            if (ConductorShieldingFactor != hydro.ConductorShieldingFactor) return false;
            return true;
        }

        /// <summary>
        /// Makes the same checks as Equal, but the numeric fields go through the inherited EqualD
        /// helper rather than exact ==.
        /// </summary>
        public bool EqualD(SecHydroForce hydro)
        {
            if (!Equal1(hydro)) return false;
            if (!SH.EqualD(hydro.SH)) return false;
            if (!Coeffs.EqualD(hydro.Coeffs)) return false;
            if (!EqualD(AxialAddedMass, hydro.AxialAddedMass) || !EqualD(TransVel, hydro.TransVel))
                return false;
            if (!EqualD(TransDamp, hydro.TransDamp) ||
                !EqualD(AxialRadDamp, hydro.AxialRadDamp)) return false;
            if (!EqualD(ConductorShieldingFactor, hydro.ConductorShieldingFactor)) return false;
            return true;
        }

        public void Write(StreamWriter outFile)
        {
            Write(outFile, true);
        }

        /// <summary>
        /// With notWaveElement false, the first line ends right after the ExtendedM flag and leaves
        /// out the marine-growth value and the buoyancy diameter.
        /// </summary>
        public void Write(StreamWriter outFile, bool notWaveElement)
        {
            outFile.Write(To10Chars(SH.HydrForD));
            outFile.Write(To10Chars(Coeffs.Drag * ConductorShieldingFactor));
            outFile.Write(To10Chars(Coeffs.Inertia * ConductorShieldingFactor));
            outFile.Write(To10Chars(Coeffs.AddedMass));
            outFile.Write(To10Chars(Coeffs.DragTangential));
            // {0, 5:G} right-aligns the flag in a five-character field.
            outFile.Write("{0, 5:G}", (ExtendedM ? 1 : 0));

            if (notWaveElement)
            {
                outFile.Write(To10Chars(SeaStarVersion < 2 ? MarineGrowthDensity : SH.MarineGrowthWeightPerLength));
                outFile.WriteLine(To10Chars(SH.BDiam));
            }
            else
                outFile.WriteLine("");
            // The second line repeats SH.HydrForD as its first column, then the extended values
            // and the two end-exposure flags.
            if (ExtendedM)
            {
                outFile.Write(To10Chars(SH.HydrForD));
                outFile.Write(To10Chars(TransVel));
                outFile.Write(To10Chars(AxialAddedMass));
                outFile.Write(To10Chars(AxialRadDamp));
                outFile.Write("{0, 5:G}", (ExposedEndI ? 1 : 0));
                outFile.WriteLine("{0, 5:G}", (ExposedEndJ ? 1 : 0));
            }
        }

        public void SetTube(SecTube tube, double mgInDiam)
        {
            Set(tube.OutsideDiameter, mgInDiam);
            // Runs after Set, so BDiam copies the HydrForD that SH.Set just produced.
            if (SeaStarVersion > 1) // wave force is existed
            {
                SH.BDiam = SH.HydrForD;
            }
            SH.RiserIntD = tube.InternalDiameter;
        }

        public void Set(double tubeOD, double mgInDiam)
        {
            SH.Set(tubeOD, mgInDiam, MarineGrowthDensity);
        }

        public void SetAisc(SecAISC aisc, double mgInDiam)
        {
            if (ReferenceEquals(aisc, null)) return;
            // A nonzero WaveDiameter overrides the shape-derived value. Otherwise the diameter of
            // a circle with the same grown outline area is used.
            if (aisc.WaveDiameter != 0)
                SH.HydrForD = aisc.WaveDiameter + mgInDiam;
            else
                SH.HydrForD = aisc.GetEquivalentOutsideDiameterForBuoyancy(mgInDiam);

            if (SeaStarVersion > 1) // buoyancy is existed
            {
                // Outside diameter of the bare section, used as the inner boundary when the
                // marine-growth weight is computed.
                double noMgOutBuoy = aisc.GetEquivalentOutsideDiameterForBuoyancy(0);
                // If WaveDiameter set HydrForD, buoyancy still needs the equal-area diameter;
                // otherwise HydrForD already is that value.
                if (aisc.WaveDiameter != 0)
                    SH.BDiam = aisc.GetEquivalentOutsideDiameterForBuoyancy(mgInDiam);
                else
                    SH.BDiam = SH.HydrForD;
                SH.RiserIntD = aisc.GetEquivalentInternalDiameterForEntrappedWater();
                // With no marine growth, the weight per length stays as SH already holds it.
                if (mgInDiam != 0)
                    SH.SetMarineGrowthWeightPerLength(MarineGrowthDensity, SH.BDiam, noMgOutBuoy);
            }
        }
    } // End of class SecHydroForce
} //End of namespace
