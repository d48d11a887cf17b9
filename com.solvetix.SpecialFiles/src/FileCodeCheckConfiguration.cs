/*
 * Keeps named code check cases in CodeCheck.cfg, each with four factors: allowable stress
 * increase, hoop compression, axial compression and axial tension. The five ArrayLists are
 * parallel, so entry i of each factor list belongs to the case name at index i, and every method
 * that adds or removes a case changes all five together. Read loads the lists from Prop and forces
 * the factor lists to the name count; Save puts them back before the base class saves. The lists
 * exist only after Read or the copy constructor, so other members need one of those first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    public class FileCodeCheckConfiguration : FileCodeCheckConfigBase
    {
        private const string ConfigurationFileName = "CodeCheck.cfg";

        private const string Code_Check_Case_Names = "Code Check Case Names";

        public const string Allowable_Stress_Increase_Factors = "Allowable Stress Increase Factors";
        public const string Hoop_Compression_Safety_Factors = "Hoop Compression Safety Factors";
        public const string Axial_Compression_Safety_Factors = "Axial Compression Safety Factors";
        public const string Axial_Tension_Safety_Factors = "Axial Tension Safety Factors";

        private ArrayList CaseNames;
        private ArrayList AllowableStressIFs;
        private ArrayList HoopCompressionSFs;
        private ArrayList AxialCompressionSFs;
        private ArrayList AxialTensionSFs;


        public FileCodeCheckConfiguration(string path) : base (path)
        {
            Prop.FileName = path + "\\" + ConfigurationFileName;
        }

        /**
         * copy constructor
         */
        public FileCodeCheckConfiguration(FileCodeCheckConfiguration fc) : base(fc)
        {
            // Each list is copied into a new ArrayList, so adding or removing cases on the copy
            // leaves fc unchanged. fc must have been read, since a null list makes the ArrayList
            // constructor throw.
            CaseNames = new ArrayList(fc.CaseNames);
            AllowableStressIFs = new ArrayList(fc.AllowableStressIFs);
            HoopCompressionSFs = new ArrayList(fc.HoopCompressionSFs);
            AxialCompressionSFs = new ArrayList(fc.AxialCompressionSFs);
            AxialTensionSFs = new ArrayList(fc.AxialTensionSFs);
        }

        public bool EqualD(FileCodeCheckConfiguration fc)
        {
            // Compares the base settings first, then each list in turn, returning false at the
            // first difference.
            if (!base.EqualD(fc))
            {
                return false;
            }

            if (!ObjectUtil.EqualD(CaseNames, fc.CaseNames))
            {
                return false;
            }

            if (!ObjectUtil.EqualD(AllowableStressIFs, fc.AllowableStressIFs))
            {
                return false;
            }

            if (!ObjectUtil.EqualD(HoopCompressionSFs, fc.HoopCompressionSFs))
            {
                return false;
            }

            if (!ObjectUtil.EqualD(AxialCompressionSFs, fc.AxialCompressionSFs))
            {
                return false;
            }

            if (!ObjectUtil.EqualD(AxialTensionSFs, fc.AxialTensionSFs))
            {
                return false;
            }

            return true;
        }

        public override bool Read()
        {
            bool success = base.Read ();
            CaseNames = Prop.GetStringList(Code_Check_Case_Names);
            // Each factor list is fitted to the name count. With three names and one stored
            // allowable stress factor f, the list becomes f, 0.0, 0.0, and extra stored factors
            // are dropped. Padding uses 0.0, not the defaults the getters fall back on.
            int casecount = CaseNames.Count;

            // read in the safety/amplification factors
            AllowableStressIFs = Prop.GetDoubleList (Allowable_Stress_Increase_Factors);
            Cleanup(AllowableStressIFs, casecount);
            HoopCompressionSFs = Prop.GetDoubleList (Hoop_Compression_Safety_Factors);
            Cleanup(HoopCompressionSFs, casecount);
            AxialCompressionSFs = Prop.GetDoubleList (Axial_Compression_Safety_Factors);
            Cleanup(AxialCompressionSFs, casecount);
            AxialTensionSFs = Prop.GetDoubleList (Axial_Tension_Safety_Factors);
            Cleanup(AxialTensionSFs, casecount);
            return success;
        }

        public void AddDefaultCase()
        {
           // These values are the same defaults the private getters return for an unknown case
           // name.
           CaseNames.Add( "Base");
           AllowableStressIFs.Add( 1.0);
           HoopCompressionSFs.Add( 2.0);
           AxialCompressionSFs.Add( 1.92);
           AxialTensionSFs.Add( 1.67);
        }
        
        /// <summary>
        /// Pads a with 0.0, or removes entries from the end, until it has exactly count entries; a
        /// list already that long is left alone.
        /// </summary>
        private void Cleanup(ArrayList a, int count)
        {
            if (a.Count < count)
            {
                for (int i = a.Count; i < count; i++)
                {
                    a.Add(0.0);
                }
            }
            else
            {
                if (a.Count > count)
                {
                    for (int i = a.Count - 1; i >= count; i--)
                    {
                        a.RemoveAt(i);
                    }
                }
            }
        }

        public override void Save()
        {
            // save data
            Prop.Put (Code_Check_Case_Names, CaseNames);
            // The lists go into Prop before base.Save() runs, so what the base saves includes
            // them.
            Prop.Put (Allowable_Stress_Increase_Factors, AllowableStressIFs);
            Prop.Put (Hoop_Compression_Safety_Factors, HoopCompressionSFs);
            Prop.Put (Axial_Compression_Safety_Factors, AxialCompressionSFs);
            Prop.Put (Axial_Tension_Safety_Factors, AxialTensionSFs);

            base.Save ();
        }

        /**
         * Get amplification factors.
         */
        public CodeCheckFactors GetCodeCheckFactors(string cName)
        {
            // An unknown name gets the default factors 1.0, 2.0, 1.92 and 1.67 rather than an
            // error.
            CodeCheckFactors ccf = new CodeCheckFactors(cName, GetAllowableStressIF(cName), GetHoopCompressionSF(cName),
                    GetAxialCompressionSF(cName), GetAxialTensionSF(cName));
            return ccf;
        }

        public void Delete(string cName)
        {
            // IndexOf finds only the first matching name, and an unknown name is ignored. The same
            // index is removed from all five lists to keep them aligned.
            int idx = CaseNames.IndexOf(cName);
            if (idx > -1)
            {
                CaseNames.RemoveAt(idx);
                AllowableStressIFs.RemoveAt(idx);
                HoopCompressionSFs.RemoveAt(idx);
                AxialCompressionSFs.RemoveAt(idx);
                AxialTensionSFs.RemoveAt(idx);
            }
        }

        /**
         * Set amplification factors.
         * @param factors an array of factors
         */
        public void SetCodeCheckFactors(CodeCheckFactors ccf)
        {
            // An existing case has its four factors replaced in place; a new name is appended to
            // all five lists together.
            int index = CaseNames.IndexOf(ccf.Name);
            if (index > -1)
            {
                AllowableStressIFs[index] = ccf.AllowableStressIF;
                HoopCompressionSFs[index] = ccf.HoopCompressionSF;
                AxialCompressionSFs[index] = ccf.AxialCompressionSF;
                AxialTensionSFs[index] = ccf.AxialTensionSF;
            }
            else
            {
                CaseNames.Add(ccf.Name);
                AllowableStressIFs.Add(ccf.AllowableStressIF);
                HoopCompressionSFs.Add(ccf.HoopCompressionSF);
                AxialCompressionSFs.Add(ccf.AxialCompressionSF);
                AxialTensionSFs.Add(ccf.AxialTensionSF);
            }
        }

        public ArrayList GetCodeCheckCaseNames()
        {
            // Returns the live list, not a copy; changing it alone would put it out of step with
            // the factor lists.
            return CaseNames;
        }

        /**
         * Get amplification factor.
         */
        private double GetAllowableStressIF(string cName)
        {
            // Falls back to the default when the name is absent or the factor list is shorter than
            // the name list. The stored item must be a boxed double for the cast.
            int i = CaseNames.IndexOf(cName);
            if (i > -1 && i < AllowableStressIFs.Count)
            {
                return (double)AllowableStressIFs[i];
            }
            else
            {
                return 1.00;
            }
        }

        /**
         * Get amplification factor.
         */
        private double GetHoopCompressionSF(string cName)
        {
            // Same lookup as GetAllowableStressIF, with 2.0 as the default.
            int i = CaseNames.IndexOf(cName);
            if (i > -1 && i < HoopCompressionSFs.Count)
            {
                return (double)HoopCompressionSFs[i];
            }
            else
            {
                return 2.0;
            }
        }

        /**
         * Get amplification factor.
         */
        private double GetAxialCompressionSF(string cName)
        {
            // Same lookup, with 1.92 as the default.
            int i = CaseNames.IndexOf(cName);
            if (i > -1 && i < AxialCompressionSFs.Count)
            {
                return (double)AxialCompressionSFs[i];
            }
            else
            {
                return 1.92;
            }
        }

        /**
         * Get amplification factor.
         */
        private double GetAxialTensionSF(string cName)
        {
            // Same lookup, with 1.67 as the default.
            int i = CaseNames.IndexOf(cName);
            if (i > -1 && i < AxialTensionSFs.Count)
            {
                return (double)AxialTensionSFs[i];
            }
            else
            {
                return 1.67;
            }
        }
    }
}
