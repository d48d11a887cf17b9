/*
 * Holds the input reader and output writer for derived readers and offers helpers that format
 * numbers, integers and strings into fixed-width text fields.
 */
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
    public class ReadCapStarInput
    {
        protected ReadAsciiFile InpFile;
        protected WriteToTextFile OutFile;

        public ReadCapStarInput(ReadAsciiFile inpFile, WriteToTextFile outFile)
        {
            InpFile = inpFile;
            OutFile = outFile;
        }

        /// <summary>
        /// Pads 10- or 13-character number fields with one trailing space, giving columns 11 and 14
        /// wide.
        /// </summary>
        protected string Out11SP(double v) { return ObjectUtil.To10Chars(v) + " "; }
        protected string Out14SP(double v) { return ObjectUtil.To13Chars(v) + " "; }
        protected string Out13(double v) { return ObjectUtil.To13Chars(v); }
        protected string Out(int v, int n) { return CsUtil.Out(v.ToString(), n); }
        protected string Out(string v, int n) { return CsUtil.Out(v, n); }
    }
}
