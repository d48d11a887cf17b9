/*
 * Reads and writes the ASCE 10 code check settings of ASCE10CodeCheck.cfg under a given folder.
 * Each setting lives in the inherited Prop store under a key string, with a default returned when
 * the key is absent. GetLoadFactors bundles the three amplification factors, and
 * GetCheckLocationRatioss turns the check point count into fractions along a member.
 * WriteHeaderInfoTo prints the current settings as comment lines, including the first and last
 * load steps from the base class.
 */
using System;
using com.solvetix.UtilG;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
    public class FileASCE10ConfigurationFile : FileCodeCheckConfigBase0
    {
        private const String ConfigurationFileName = "ASCE10CodeCheck.cfg";


        /// <summary>
        /// GetApplicableType indexes this array, so stored values must stay 0 or 1.
        /// </summary>
        public static String[] ApplicationSections = {"All Members with CC Implementation", "Selected Members with CC Implementation" };

        public const String Gravity_Load_Step = "Gravity Load Step";
        public const String Dead_Load_Step = "Dead Load Step";
        public const String Allowable_Stress_Increase_Factor = "Allowable Stress Increase Factor";
        public const String Gravity_Factor = "Gravity Factor";
        public const String Dead_Load_Factor = "Dead Load Factor";
        public const String Live_Load_Factor = "Live Load Factor";
        public const String NUMBER_OF_CHECK_POINTS = "Number of Check Points";
        public const String APPLICABLE_TYPE = "Applicable Types";

        public FileASCE10ConfigurationFile(String path) : base(path)
        {
            // Only this constructor builds the file name; the copy constructor sets nothing
            // itself.
            this.Prop.FileName = path + "\\" + ConfigurationFileName;
        }

        public FileASCE10ConfigurationFile(FileASCE10ConfigurationFile fc) : base(fc)
        {
        }

        public void SetGravityLoadStep(int ls)
        {
            this.Prop.Put(Gravity_Load_Step, ls);
        }

        public int GetGravityLoadStep()
        {
            return this.Prop.GetInt(Gravity_Load_Step, 0);
        }

        public void SetDeadLoadStep(int ls)
        {
            this.Prop.Put(Dead_Load_Step, ls);
        }

        public int GetDeadLoadStep()
        {
            return this.Prop.GetInt(Dead_Load_Step, 0);
        }

        public void SetAllowableStressIncreaseFactor(Double factor)
        {
            this.Prop.Put(Allowable_Stress_Increase_Factor, factor);
        }

        public Double GetAllowableStressIncreaseFactor()
        {
            return this.Prop.GetDouble(Allowable_Stress_Increase_Factor, 1.0);
        }

        public void SetGravityFactor(Double factor)
        {
            this.Prop.Put(Gravity_Factor, factor);
        }

        public Double GetGravityFactor()
        {
            return this.Prop.GetDouble(Gravity_Factor, 1.0);
        }

        public void SetDeadLoadFactor(Double factor)
        {
            this.Prop.Put(Dead_Load_Factor, factor);
        }

        public Double GetDeadLoadFactor()
        {
            return this.Prop.GetDouble(Dead_Load_Factor, 1.0);
        }

        public void SetLiveLoadFactor(Double factor)
        {
            this.Prop.Put(Live_Load_Factor, factor);
        }

        public Double GetLiveLoadFactor()
        {
            return this.Prop.GetDouble(Live_Load_Factor, 1.0);
        }

        public void SetNumberOfCheckPoints(int nop)
        {
            this.Prop.Put(NUMBER_OF_CHECK_POINTS, nop);
        }

        public int GetNumberOfCheckPoints()
        {
            // The default of 2 gives the ratios 0.0 and 1.0.
            return this.Prop.GetInt(NUMBER_OF_CHECK_POINTS, 2);
        }

        public void SetApplicableType(int aType)
        {
            this.Prop.Put(APPLICABLE_TYPE, aType);
        }

        public int GetApplicableType()
        {
            return this.Prop.GetInt(APPLICABLE_TYPE, 0);
        }

        public Double3D GetLoadFactors()
        {
            // X is the gravity factor, Y the dead load factor and Z the live load factor.
            Double3D df = new Double3D();
            df.X = this.GetGravityFactor();
            df.Y = this.GetDeadLoadFactor();
            df.Z = this.GetLiveLoadFactor();
            return df;
        }

        public ArrayList GetCheckLocationRatioss()
        {
            return GetCheckLocationRatioss(this.GetNumberOfCheckPoints());
        }

        public static ArrayList GetCheckLocationRatioss(int nop)
        {
            ArrayList a = new ArrayList();
            Double n = 0.0;
            // Even spacing from 0.0 to 1.0: nop = 3 gives inc = 0.5 and the ratios 0.0, 0.5, 1.0.
            // With nop = 1 the floating-point divide by zero gives an infinite step, but the
            // result is still only the single ratio 0.0; nop of 0 or less returns an empty list.
            Double inc = 1.0/(nop-1);
            for (int i = 0; i < nop; i++)
            {
                a.Add(n);
                // Ratios are built by repeated addition, so later entries can differ slightly from
                // i × inc through rounding.
                n += inc;
            }
            return a;
        }

        public void WriteHeaderInfoTo(WriteToTextFile fileIR)
        {
            fileIR.WriteLine("//ASCE/SEI Code Check");
            // A stored type outside 0 and 1 throws IndexOutOfRangeException here.
            fileIR.WriteLine("//Applicable Sections: " + ApplicationSections[this.GetApplicableType()]);
            fileIR.WriteLine("//Allowable Stress Increase Factor = " + this.GetAllowableStressIncreaseFactor().ToString());
            fileIR.WriteLine("//Analysis Response Amplication Factors:");
            fileIR.WriteLine("//  Gravity/buoyancy Load Amplification Factor = " + this.GetGravityFactor().ToString() + 
                 " at Load Step = " + this.GetGravityLoadStep().ToString());
            fileIR.WriteLine("//              Dead Load Amplification Factor = " + this.GetDeadLoadFactor().ToString() + 
                " at Load Stpe = " + this.GetDeadLoadStep().ToString());
            fileIR.WriteLine("//              Live Load Amplification Factor = " + this.GetLiveLoadFactor().ToString());
            // Uses the overloads without a maximum, so these are the raw stored steps, which read
            // 0 when unset.
            fileIR.WriteLine("//First and Last Check Check Load Steps: " + this.GetFirstLoadStep().ToString() + 
                " and " + this.GetLastLoadStep().ToString());
            fileIR.WriteLine("//Number of Check Points along Member = " + this.GetNumberOfCheckPoints().ToString());
        }
    }
}
