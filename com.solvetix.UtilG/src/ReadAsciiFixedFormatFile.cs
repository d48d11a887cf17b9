using System;
using System.Globalization;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads fixed-column card files. Fields are taken by a 0-based start column and a width; a
    /// field that is blank or lies past the end of the line reads as zero.
    /// </summary>
    public class ReadAsciiFixedFormatFile : ReadAsciiFile
    {
        /// <summary>
        /// Line starts that mark comment lines for GetNextLine(true).
        /// </summary>
        public string[] Delimitors;

        public ReadAsciiFixedFormatFile(string fileName) : base(fileName)
        {
        }

        public override bool GetNextLine()
        {
            return GetNextLine(false);
        }

        /// <summary>
        /// With skipComments set, lines starting with one of the Delimitors are passed over.
        /// </summary>
        public virtual bool GetNextLine(bool skipComments)
        {
            while (ReadLine())
            {
                if (!skipComments || !IsDelimited(CurrentLine))
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsDelimited(string line)
        {
            if (Delimitors == null)
            {
                return false;
            }
            foreach (string mark in Delimitors)
            {
                if (line.StartsWith(mark))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the file again from its start up to the first line that starts with text, which
        /// becomes the current line; false when no line does.
        /// </summary>
        public bool StartsWith(string text)
        {
            if (!OpenFile())
            {
                return false;
            }
            while (ReadLine())
            {
                if (CurrentLine.StartsWith(text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The columns from start for width characters, cut at the end of the line.
        /// </summary>
        public string ReadString(int start, int width)
        {
            if (CurrentLine == null || start >= CurrentLine.Length)
            {
                return "";
            }
            return CurrentLine.Substring(start, Math.Min(width, CurrentLine.Length - start));
        }

        public string ReadStringTrim(int start, int width)
        {
            return ReadString(start, width).Trim();
        }

        /// <summary>
        /// Like ReadString, but a field cut short by the end of the line is filled with blanks to
        /// its full width.
        /// </summary>
        public string ReadStringWithSpaces(int start, int width)
        {
            return ReadString(start, width).PadRight(width);
        }

        public char ReadChar(int position)
        {
            if (CurrentLine == null || position >= CurrentLine.Length)
            {
                return ' ';
            }
            return CurrentLine[position];
        }

        public int ReadInt(int start, int width)
        {
            string field = ReadStringTrim(start, width);
            if (field.Length == 0)
            {
                return 0;
            }
            return (int)ToDouble(field);
        }

        public double ReadDouble(int start, int width)
        {
            string field = ReadStringTrim(start, width);
            if (field.Length == 0)
            {
                return 0;
            }
            return ToDouble(field);
        }

        /// <summary>
        /// As ReadDouble, but a blank field reads as the default.
        /// </summary>
        public double ReadDouble(int start, int width, double defaultValue)
        {
            return ReadStringTrim(start, width).Length == 0 ? defaultValue : ReadDouble(start, width);
        }

        /// <summary>
        /// The real in the columns first to last, counted from 1 and both included.
        /// </summary>
        public double strtof(int first, int last)
        {
            return ReadDouble(first - 1, last - first + 1);
        }

        /// <summary>
        /// Fortran reals may carry a D exponent, e.g. 1.5D+03.
        /// </summary>
        public static double ToDouble(string field)
        {
            return double.Parse(field.Replace('D', 'E').Replace('d', 'e'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
