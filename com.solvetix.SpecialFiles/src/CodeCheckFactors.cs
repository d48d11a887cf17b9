/*
 * Keeps four safety and stress factors for a code check as named views over the four values of
 * Double4D, and checks them against each other. GetValuesConsistentMessage asks the private
 * GetValuesConsistentCodeList for the codes of the failed tests, 1 to 3, and turns each code into
 * one line giving the value derived from AllowableStressIF; when no test fails it returns null.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Collections;

namespace com.solvetix.SpecialFiles
{
    public class CodeCheckFactors : Double4D
    {
        /// <summary>
        /// Label only; no check reads it, and the parameterless constructor leaves it null.
        /// </summary>
        public String Name;

        public CodeCheckFactors()
        {
        }

        /// <summary>
        /// Arguments go to the base in the order A, B, C, D, which matches the mapping used by the
        /// four properties below.
        /// </summary>
        public CodeCheckFactors(String name, Double allowableStressIF, Double hoopCompressionSF, Double axialCompressionSF,
            Double axialTensionSF)
            : base(allowableStressIF, hoopCompressionSF, axialCompressionSF, axialTensionSF)
        {
            this.Name = name;
        }

        public Double AllowableStressIF
        {
            get { return this.A; }
            set { this.A = value; }
        }

        public Double HoopCompressionSF
        {
            get { return this.B; }
            set { this.B = value; }
        }

        public Double AxialCompressionSF
        {
            get { return this.C; }
            set { this.C = value; }
        }

        public Double AxialTensionSF
        {
            get { return this.D; }
            set { this.D = value; }
        }

        /// <summary>
        /// Checks if the values are consistent with specification requirements; null if OK
        /// </summary>
        public string GetValuesConsistentMessage()
        {
            // Null, not an empty string, means every factor is consistent, so callers test for
            // null.
            ArrayList looseOnes = GetValuesConsistentCodeList();
            if (looseOnes.Count == 0)
            {
                return null;
            }

            String format = "0.00";
            String message = "According to Section 3.3.5 of API RP 2A 21st Ed.,\r\n";
            foreach(int j in looseOnes)
            {
                switch (j)
                {
                    case 1:
                        {
                            // Example: with AllowableStressIF 1.33 this line reports 1.67 / 1.33 =
                            // 1.26.
                            message += "Allowable Tension SF should be set to " + (1.67 / this.AllowableStressIF).ToString(format) + ".\r\n";
                            break;
                        }
                    case 2:
                        {
                            message += "tHoop Compression SF should be to " + (2.0 / this.AllowableStressIF).ToString(format) + ".\r\n";
                            break;
                        }
                    case 3:
                        {
                            message += "Axial Compression SF should be set between " + (1.67 / this.AllowableStressIF).ToString(format) +
                                " and " + (2.0 / this.AllowableStressIF).ToString(format) + ".";
                            break;
                        }
                }
            }
            return (message);
        }

        private ArrayList GetValuesConsistentCodeList()
        {
            ArrayList aList = new ArrayList();

            // Tension and hoop values pass when they lie within 0.03 of 1.67 or 2.0 divided by
            // AllowableStressIF; with a factor of 1.0, a tension SF of 1.65 passes and 1.60 fails.
            if (Math.Abs(1.67 / this.AllowableStressIF - this.AxialTensionSF) > 0.03)
            {
                aList.Add(1);
            }

            if (Math.Abs(2.0 / this.AllowableStressIF - this.HoopCompressionSF) > 0.03)
            {
                aList.Add(2);
            }

            // Axial compression uses a range test instead: SF times AllowableStressIF must lie in
            // [1.67, 2.0], so 1.5 × 1.2 = 1.8 passes. A zero AllowableStressIF makes this product
            // 0 and both quotients above infinite, so all three codes are added.
            Double tmpCheck = this.AxialCompressionSF * this.AllowableStressIF;
            if ( tmpCheck < 1.67 || tmpCheck > 2.0)
            {
                aList.Add(3);
            }


            return aList;
        }

    }
}
