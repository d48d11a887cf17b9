/*
 * Holds four hinge fiber material values, SC, EH, FU and STOL, and writes them in that order as
 * one row.
 */
using System.IO;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E19d2d2HingeFiberMatType2 : SsBase
    {
        public double SC = 0, EH = 0, FU = 0, STOL = 0;

        public void Write(StreamWriter outFile)
        {
            outFile.Write(To10Chars(SC));
            outFile.Write(To10Chars(EH));
            outFile.Write(To10Chars(FU));
            outFile.WriteLine(To10Chars(STOL));
        }

    }
}
