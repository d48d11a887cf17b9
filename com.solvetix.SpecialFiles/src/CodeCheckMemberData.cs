/*
 * Holds the input for one member code check as public fields, with defaults for CMYTYP, CMZTYP,
 * LoadFactor and SecType. Its Update methods report whether a value is usable: numbers have to be
 * positive and codes have to match a fixed set. GetFloodedType maps the flooded code to the number
 * written to output.
 */
using System;
namespace com.solvetix.SpecialFiles
{
    public class CodeCheckMemberData
    {
        public String MemberName;
        public String IsFlooded;
        public Double EndToEndLength;
        public Double UnbracedLengthY;
        public Double UnbracedLengthZ;
        public Double KFactorY;
        public Double KFactorZ;
        /// <summary>
        /// The default "A" is one of the accepted codes, so UpdateCMYTYP passes until a different
        /// value is set.
        /// </summary>
        public String CMYTYP = "A";
        public String CMZTYP = "A";
        public Double YieldStress;
        public Double OutsideDiameter;
        public Double Thickness;
        public Double LoadFactor = 1.0;
        public String SecType = "Tube";

        public CodeCheckMemberData()
        {
        }

        /// <summary>
        /// Validates the flooded setting
        /// </summary>
        /// <returns>true only if the value is F or B</returns>
		public bool UpdateIsFlooded()
        {
            // IsFlooded has no default, so it has to be set before this call, because calling
            // Equals on a null value throws. Matching is case-sensitive, so "f" fails.
            return IsFlooded.Equals("F") || IsFlooded.Equals("B");
        }

        /// <summary>
        /// Controls the return values for the output files
        /// </summary>
        /// <returns>1 for flooded, 2 for open</returns>
        public int GetFloodedType() {
            // Any value other than "F", including "B" and values that UpdateIsFlooded rejects,
            // yields 2.
            if (IsFlooded.Equals("F")) {
                return 1;
            } else{
                return 2;
            }
        }

        public bool UpdateEndToEndLength()
        {
            return this.EndToEndLength > 0.0;
        }

        public bool UpdateUnbracedLengthY()
        {
            return this.UnbracedLengthY > 0.0;
        }

        public bool UpdateUnbracedLengthZ()
        {
            return this.UnbracedLengthZ > 0.0;
        }

        public bool UpdateKFactorY()
        {
            return this.KFactorY > 0.0;
        }

        public bool UpdateKFactorZ()
        {
            return this.KFactorZ > 0.0;
        }

        public bool UpdateCMYTYP()
        {
            // Exact, case-sensitive match against A to D; a null code throws.
            return (this.CMYTYP.Equals("A") || this.CMYTYP.Equals("B") || this.CMYTYP.Equals("C") || this.CMYTYP.Equals("D"));
        }

        public bool UpdateCMZTYP()
        {
            return (this.CMZTYP.Equals("A") || this.CMZTYP.Equals("B") || this.CMZTYP.Equals("C") || this.CMZTYP.Equals("D"));
        }

        public bool UpdateYieldStress()
        {
            return this.YieldStress > 0.0;
        }

        public bool UpdateLoadFactor()
        {
            return this.LoadFactor > 0.0;
        }

        public bool UpdateOutsideDiameter()
        {
            return this.OutsideDiameter > 0.0;
        }

        public bool UpdateThickness()
        {
            return this.Thickness > 0.0;
        }
    }
}
