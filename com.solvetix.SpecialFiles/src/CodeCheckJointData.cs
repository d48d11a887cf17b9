/*
 * Holds the input for one joint code check as public fields, with Update methods that only report
 * whether the matching input is usable and change nothing. Size and length checks require a
 * positive value, the four brace percentages are judged only by their total, and the two gaps are
 * judged together, so several Update methods share one answer.
 */
using System;
namespace com.solvetix.SpecialFiles
{
	public class CodeCheckJointData
	{
        public String ChordName;
        public String NodeName;
        public Double ChordDiameter;
        public Double ChordThickness;
        public bool IsRingStiffened;
        public String BraceName;
        public Double BraceDiameter;
        public Double BraceThickness;
        public Double PercentKBrace2;
        public Double PercentKBrace3;
        public Double PercentTBrace;
        public Double PercentXBrace;

        public Double GapTo2ndBrace;
        public Double GapTo3rdBrace;
        public Double LcECL;
        public Double Tn;
        public int MFlag;

        public CodeCheckJointData()
		{
		}


        public bool UpdateChordDiameter()
        {
            return this.ChordDiameter > 0.0;
        }

        public bool UpdateChordThickness()
        {
            return this.ChordThickness > 0.0;
        }

        public bool UpdateBraceDiameter()
        {
            return this.BraceDiameter > 0.0;
        }

        /// <summary>
        /// Only the sum has to be positive, so one positive percentage lets every percentage check
        /// pass even when the others are zero or negative.
        /// </summary>
        private bool UpdateJointPercent()
        {
            return (this.PercentKBrace2 + this.PercentKBrace3 + this.PercentTBrace + this.PercentXBrace) > 0.0;
        }

        /// <summary>
        /// Brace thickness validity rests on the thickness itself and on the joint percentages.
        /// </summary>
        public bool UpdateBraceThickness()
        {
            return this.BraceThickness > 0.0 && this.UpdateJointPercent();
        }

        /// <summary>
        /// Each percentage check delegates to the shared total, so editing any one percentage can
        /// flip all four results.
        /// </summary>
        public bool UpdatePercentKBrace2()
        {
            return this.UpdateJointPercent();
        }

        public bool UpdatePercentKBrace3()
        {
            return this.UpdateJointPercent();
        }

        public bool UpdatePercentTBrace()
        {
            return this.UpdateJointPercent();
        }

        public bool UpdatePercentXBrace()
        {
            return this.UpdateJointPercent();
        }

        public bool UpdateGapSizes()
        {
            // Both gaps have to be nonzero; negative gaps pass, and a zero in either one makes
            // both gap checks fail.
            return (this.GapTo2ndBrace != 0.0 && this.GapTo3rdBrace != 0.0);
        }

        public bool UpdateGapTo2ndBrace()
        {
            return this.UpdateGapSizes();
        }

        public bool UpdateGapTo3rdBrace()
        {
            return this.UpdateGapSizes();
        }

        public bool UpdateLcECL()
        {
            return this.LcECL > 0.0;
        }

        public bool UpdateTn()
        {
            return this.Tn > 0.0;
        }
	}
}
