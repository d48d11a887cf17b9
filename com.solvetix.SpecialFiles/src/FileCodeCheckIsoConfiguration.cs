/*
 * Stores ISO code check settings in CodeCheckISO.cfg under a given folder: five partial resistance
 * factors, three partial action factors and the load steps for permanent and variable actions.
 * Each is kept in the inherited Prop store with a default used when absent, in the same store as
 * the base class wave, load step and check switch settings. GetPartialResistanceFactors and
 * GetPartialActionFactors gather the stored values into IsoPartialResistanceFactors and
 * IsoPartialActionFactors objects. The matching setters write each property of such an object back
 * under its own key.
 */
using System;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Configuration file for ISO code check
    /// </summary>
    public class FileCodeCheckIsoConfiguration : FileCodeCheckConfigBase
    {
        private const String ConfigurationFileName = "CodeCheckISO.cfg";

        public const String PR_Factor_For_Axial_Tension = "Partial Resistance Factor for Axial Tension";
        public const String PR_Factor_For_Axial_Compression = "Partial Resistance Factor for Axial Compression";
        public const String PR_Factor_For_Bending = "Partial Resistance Factor for Bending";
        public const String PR_Factor_For_Shear = "Partial Resistance Factor for Shear";
        public const String PR_Factor_For_Hoop_Buckling = "Partial Resistance Factor for Hoop Buckling";
        public const String PA_Factor_For_Permanent = "Partial Action Factor for Permanent Actions";
        public const String PA_Factor_For_Variable = "Partial Action Factor for Variable Actions";
        public const String PA_Factor_For_Transient = "Partial Action Factor for Transient Actions";

        public const String LS_For_Permanent_Actions = "Load Step for Permanent Actions";
        public const String LS_For_Variable_Actions = "Load Step for Variable Actions";

        public FileCodeCheckIsoConfiguration(String path) : base(path)
        {
            // Only the path constructor builds the file name; the copy constructor sets nothing
            // itself.
            this.Prop.FileName = path + "\\" + ConfigurationFileName;
        }

        public FileCodeCheckIsoConfiguration(FileCodeCheckIsoConfiguration fc) : base(fc)
        {
        }

        public Double GetPRFactorForAxialTension()
        {
            // Resistance defaults when unset: 1.05 for tension, bending and shear, 1.18 for axial
            // compression and 1.25 for hoop buckling.
            return this.Prop.GetDouble(PR_Factor_For_Axial_Tension, 1.05);
        }

        public void SetPRFactorForAxialTension(Double prf)
        {
            this.Prop.Put(PR_Factor_For_Axial_Tension, prf);
        }

        public Double GetPRFactorForAxialCompression()
        {
            return this.Prop.GetDouble(PR_Factor_For_Axial_Compression, 1.18);
        }

        public void SetPRFactorForAxialCompression(Double prf)
        {
            this.Prop.Put(PR_Factor_For_Axial_Compression, prf);
        }
        
        public Double GetPRFactorForBending()
        {
            return this.Prop.GetDouble(PR_Factor_For_Bending, 1.05);
        }

        public void SetPRFactorForBending(Double prf)
        {
            this.Prop.Put(PR_Factor_For_Bending, prf);
        }

        public Double GetPRFactorForShear()
        {
            return this.Prop.GetDouble(PR_Factor_For_Shear, 1.05);
        }

        public void SetPRFactorForShear(Double prf)
        {
            this.Prop.Put(PR_Factor_For_Shear, prf);
        }

        public Double GetPRFactorForHoopBuckling()
        {
            return this.Prop.GetDouble(PR_Factor_For_Hoop_Buckling, 1.25);
        }

        public void SetPRFactorForHoopBuckling(Double prf)
        {
            this.Prop.Put(PR_Factor_For_Hoop_Buckling, prf);
        }


        public IsoPartialResistanceFactors GetPartialResistanceFactors()
        {
            // Arguments go in the order tension, compression, bending, shear, hoop buckling. All
            // five are Double, so a swapped position against the IsoPartialResistanceFactors
            // constructor would still compile.
            return new IsoPartialResistanceFactors(this.GetPRFactorForAxialTension(), this.GetPRFactorForAxialCompression(),
                this.GetPRFactorForBending(), this.GetPRFactorForShear(), this.GetPRFactorForHoopBuckling());
        }

        public void SetPartialResistanceFactors(IsoPartialResistanceFactors prf)
        {
            // Writes all five keys and overwrites earlier values, with GammaRt going to tension
            // through GammaRh going to hoop buckling.
            this.SetPRFactorForAxialTension(prf.GammaRt);
            this.SetPRFactorForAxialCompression(prf.GammaRc);
            this.SetPRFactorForBending(prf.GammaRb);
            this.SetPRFactorForShear(prf.GammaRv);
            this.SetPRFactorForHoopBuckling(prf.GammaRh);
        }

        public Double GetPAFactorForPermanent()
        {
            // Action defaults when unset: 1.30 for permanent and variable actions, 1.00 for
            // transient actions.
            return this.Prop.GetDouble(PA_Factor_For_Permanent, 1.30);
        }

        public void SetPAFactorForPermanent(Double paf)
        {
            this.Prop.Put(PA_Factor_For_Permanent, paf);
        }

        public Double GetPAFactorForVariable()
        {
            return this.Prop.GetDouble(PA_Factor_For_Variable, 1.30);
        }

        public void SetPAFactorForVariable(Double paf)
        {
            this.Prop.Put(PA_Factor_For_Variable, paf);
        }

        public Double GetPAFactorForTransient()
        {
            return this.Prop.GetDouble(PA_Factor_For_Transient, 1.00);
        }

        public void SetPAFactorForTransient(Double paf)
        {
            this.Prop.Put(PA_Factor_For_Transient, paf);
        }

        public int GetLoadStepForPermanentActions()
        {
            // Load steps for actions default to -1, unlike the 0 default of the load step getters
            // in the base classes, so an unset step can be told apart from step 0.
            return this.Prop.GetInt(LS_For_Permanent_Actions, -1);
        }

        public void SetLoadStepForPermanentActions(int ls)
        {
            this.Prop.Put(LS_For_Permanent_Actions, ls);
        }

        public int GetLoadStepForVariableActions()
        {
            return this.Prop.GetInt(LS_For_Variable_Actions, -1);
        }

        public void SetLoadStepForVariableActions(int ls)
        {
            this.Prop.Put(LS_For_Variable_Actions, ls);
        }

        public IsoPartialActionFactors GetPartialActionFactors()
        {
            // Load steps come first, then the permanent, variable and transient factors; the two
            // ints and three Doubles have to line up with the IsoPartialActionFactors constructor
            // in that order.
            return new IsoPartialActionFactors(this.GetLoadStepForPermanentActions(), this.GetLoadStepForVariableActions(),
                this.GetPAFactorForPermanent(), this.GetPAFactorForVariable(), this.GetPAFactorForTransient());
        }

        public void SetPartialActionFactors(IsoPartialActionFactors paf)
        {
            // LsPermanent and LsVariable go to the load step keys, and GammafGT, GammafQT and
            // GammafT go to the permanent, variable and transient factors.
            this.SetLoadStepForPermanentActions(paf.LsPermanent);
            this.SetLoadStepForVariableActions(paf.LsVariable);
            this.SetPAFactorForPermanent(paf.GammafGT);
            this.SetPAFactorForVariable(paf.GammafQT);
            this.SetPAFactorForTransient(paf.GammafT);
        }
    }
}
