/*
 * Writes a section record like its base class, with two differences: for tube sections the
 * diameter and wall thickness come from the equivalent tube rather than AreaOrOD and Thickness,
 * and the first line ends with three extra zero fields. The base constructor fills in all section
 * data, and this class keeps only the section type that Write branches on.
 */
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CapStar
{
    public class E21Section : E04Section
    {
        private int secType;

        public E21Section()
        {
        }

        public E21Section(GenericMaterial genMat,
            DrGenericMember     elem,
            DfEditMacro         em,
            int                 ssVersion,
            ref bool showErrMessageReset2FalseAfterShown)
            : base(genMat, elem, em, ssVersion, ref showErrMessageReset2FalseAfterShown)
        {
            // Kept here because the base class stores no section type, and Write needs it to
            // choose which fields to write.
            secType = elem.SecType;
        }

        public override int Write(StreamWriter outFile, int grpElemType)
        {
            if (secType == CapCodes.SECTION_TYPE_TUBE)
            {
                // the tube does not use AreaOrOD
                // it could be od of AISC Aframe
                outFile.Write(To10Chars(EqTube.OutsideDiameter));
                outFile.Write(To10Chars(EqTube.WallThickness));
            }
            else
            {
                outFile.Write(To10Chars(AreaOrOD));
                outFile.Write(To10Chars(Thickness));
            }

            outFile.Write(To10Chars(Hydro.SH.RiserIntD));
            outFile.Write(To10Chars(WeightDensity));
            outFile.Write(To10Chars(0));
            outFile.Write(To10Chars(FluidDensity));
            outFile.Write(To10Chars(0));
            outFile.Write(To5Chars(FluidPressure));
            // These three trailing zero fields come after fluid pressure. The base record ends its
            // line at fluid pressure.
            outFile.Write(To10Chars(0));
            outFile.Write(To10Chars(0));
            outFile.WriteLine(To10Chars(0));

            Hydro.Write(outFile);

            return 0;
        }
    }
}
