/*
 * Reads a fixed-format text input line by line and keeps each line's blank-separated tokens in
 * Datas for the typed Read methods. GetNextLine must be called before reading, because it removes
 * anything after '!' and re-splits the line. The Read methods return fallbacks when the index is
 * past the end of the row, but throw on non-numeric tokens. GetNextLineAndCheckNewCardType tells
 * lines with content in the first column apart from empty or blank-led lines.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public class ReadSesamInputFile : ReadAsciiFixedFormatFile
	{
		public ReadSesamInputFile(string importDataFile) : base(importDataFile)
		{
			Delimitors = new string[] {"*", "#", "%", "!"};
		}

        public string[] Datas = null;

		public override bool GetNextLine()
		{
			if (!base.GetNextLine(true))
			{
				return false;
			}

			// Cuts trailing comments; for example "1 2 3 ! note" becomes "1 2 3". Only the end is
			// trimmed, so leading blanks stay on CurrentLine.
			int pos = CurrentLine.IndexOf('!');
			if (pos >= 0)
			{
				CurrentLine = CurrentLine.Substring(0, pos).TrimEnd();
			}

			Datas = StringUtil.SplitBlank(CurrentLine.Trim());

			return true;
		}

		public int ReadIntegerNonNegative(int idx)
		{
            if (Datas == null || Datas.Length <= idx)
            {
                return -1;
            }

            // The token is parsed as a double and truncated, so "3.0" gives 3 and "2.9" gives 2. A
            // missing token gives -1, but a negative token is returned as it is.
            return (int) double.Parse(Datas[idx]);
        }

        public int ReadInteger(int idx, int defaultValue)
        {
            if (Datas == null || Datas.Length <= idx)
            {
                return defaultValue;
            }

            int value = (int)double.Parse(Datas[idx]);
            // A zero in the file is treated like a missing value, and the default is returned.
            if (value == 0)
                return defaultValue;

            return value;
        }

        public double ReadDouble(int idx)
		{
            if (Datas == null || Datas.Length <= idx)
            {
                return 0;
            }

            return double.Parse(Datas[idx]);
        }

        public double ReadDoubleWithDefault(int idx, double defaultValue)
        {
            if (Datas == null || Datas.Length <= idx)
            {
                return defaultValue;
            }

            double value = double.Parse(Datas[idx]);
            // Zero again stands for "not given", so 0.0 can never be returned for an explicit
            // value unless the default is 0.
            if (value == 0)
                return defaultValue;

            return value;
        }

        public bool ReadBooleanFromDouble(int idx)
		{
            // True only when the truncated value is at least 1, so "0.5" reads as false.
            if (ReadIntegerNonNegative(idx) > 0)
            {
                return true;
            }

            return false;
        }

        public int GetNextLineAndCheckNewCardType()
        {
            if (!GetNextLine())
            {
                return -1;
            }

            // Returns -1 at end of input, 0 for an empty line or one starting with a space, and 1
            // otherwise. This depends on CurrentLine keeping its leading blanks.
            if (CurrentLine.Length == 0 || CurrentLine[0] == ' ')
            {
                return 0;
            }

            return 1;
        }
	}
}
