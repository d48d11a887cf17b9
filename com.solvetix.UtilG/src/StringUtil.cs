using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace com.solvetix.UtilG
{
    public sealed class StringUtil
    {
        private StringUtil() { }
        public static void strcpy(char[] chars, string text) {
            char[] chars2 = text.ToCharArray();
            for (int n = 0; n < chars2.Length; n++) {
                chars[n] = chars2[n];
            }
            // Buffer must hold text length plus one for the terminating null, e.g. "abc" needs
            // four chars.
            chars[chars2.Length] = '\0';
        }
        public static string[] SplitBlank(string input) {

            // Split with no separators breaks on any whitespace, so repeated spaces yield empty
            // pieces.
            String[] result = input.Split();
            int i = 0;
            foreach (string item in result) {
                if (item != null && item.Length > 0)
                    i++;
            }
            // Unchanged array is returned when no empty pieces occurred.
            if (i == result.Length)
                return result;
            string[] temp = new string[i];
            int j = 0;
            foreach (string item in result) {
                if (item != null && item.Length > 0) {
                    temp[j] = item;
                    j++;
                }
            }
            return temp;
        }

        private static readonly char[] BlankAndComma = new char[] { ' ', '\t', ',', '\r', '\n' };

        public static string[] SplitBlankAndComma(string input) {
            return input.Split(BlankAndComma, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] Split(string input, char separator) {
            return input == null ? null : input.Split(separator);
        }

        /// <summary>
        /// The trimmed, non-empty pieces.
        /// </summary>
        public static ArrayList SplitToArray(string input, char separator) {
            ArrayList list = new ArrayList();
            if (input == null)
                return list;
            foreach (string item in input.Split(separator)) {
                if (item.Trim().Length > 0)
                    list.Add(item.Trim());
            }
            return list;
        }

        /// <summary>
        /// The pieces as integers; a piece that is not an integer throws.
        /// </summary>
        public static ArrayList Split2Ints(string input, char separator) {
            ArrayList list = new ArrayList();
            foreach (string item in SplitToArray(input, separator))
                list.Add(int.Parse(item));
            return list;
        }

        /// <summary>
        /// The whole numbers in the text (separated by blanks or commas), or null when one is not.
        /// </summary>
        public static ArrayList GetNumbers(string input) {
            ArrayList list = new ArrayList();
            foreach (string item in SplitBlankAndComma(input)) {
                int value;
                if (!int.TryParse(item, out value))
                    return null;
                list.Add(value);
            }
            return list;
        }

        public static ArrayList ToDoubleList(string input) {
            ArrayList list = new ArrayList();
            foreach (string item in SplitBlankAndComma(input))
                list.Add(double.Parse(item));
            return list;
        }

        /// <summary>
        /// One string[] of fields for each line that is not blank; comment lines are kept for the
        /// caller to pass over.
        /// </summary>
        public static ArrayList ToTextDataList(string text) {
            ArrayList list = new ArrayList();
            foreach (string line in text.Split('\n')) {
                string trimmed = line.Trim();
                if (trimmed.Length == 0)
                    continue;
                list.Add(SplitBlankAndComma(trimmed));
            }
            return list;
        }

        public static string ToString(string[] input, int index) {
            return input != null && index < input.Length ? input[index] : null;
        }

        /// <summary>
        /// Field index of the line as an integer; 0 when the line has no such field.
        /// </summary>
        public static int ToInt(string[] input, int index) {
            return input != null && index < input.Length ? int.Parse(input[index]) : 0;
        }

        public static double ToDouble(string[] input, int index) {
            return input != null && index < input.Length ? double.Parse(input[index]) : 0.0;
        }

        public static int GetInt(string input) {
            return GetInt(input, 0);
        }

        /// <summary>
        /// The integer at the start of the text, or the default.
        /// </summary>
        public static int GetInt(string input, int defaultValue) {
            string first = GetFirstValidSubString(input);
            int value;
            return first != null && int.TryParse(first, out value) ? value : defaultValue;
        }

        /// <summary>
        /// The first word of the text before any markup ('<'); null when there is none.
        /// </summary>
        public static string GetFirstValidSubString(string input) {
            if (input == null)
                return null;
            int index = input.IndexOf('<');
            string[] words = SplitBlank((index < 0 ? input : input.Substring(0, index)).Trim());
            return words.Length == 0 || words[0].Length == 0 ? null : words[0];
        }

        /// <summary>
        /// The text before the last separator, or all of it when there is none.
        /// </summary>
        public static string RemoveLastSeparator(string input, string separator) {
            int index = input.LastIndexOf(separator);
            return index < 0 ? input : input.Substring(0, index);
        }

        public static string ToStringWithoutGivenChar(string input, char c) {
            return input.Replace(c.ToString(), "");
        }

        public static string GetReplaceSpacesWithTabString(string input) {
            return string.Join("\t", SplitBlank(input.Trim()));
        }

        public static string Merge(string[] input, string separator) {
            return string.Join(separator, input);
        }

        public static string[] Concat(string[] first, string[] second) {
            string[] result = new string[first.Length + second.Length];
            first.CopyTo(result, 0);
            second.CopyTo(result, first.Length);
            return result;
        }

        public static string GetNameListString(IList names, string separator) {
            return ToStringNoReturn(names, separator);
        }

        public static string ToStringNoReturn(IList names, string separator) {
            StringBuilder sb = new StringBuilder();
            foreach (object name in names) {
                if (sb.Length > 0)
                    sb.Append(separator);
                sb.Append(name);
            }
            return sb.ToString();
        }

        public static string ToStringNoReturn(IList names, char separator) {
            return ToStringNoReturn(names, separator.ToString());
        }

        /// <summary>
        /// One line for each item; the fields of a string[] item are separated by blanks.
        /// </summary>
        public static string ToString(IList lines) {
            StringBuilder sb = new StringBuilder();
            foreach (object line in lines) {
                string[] fields = line as string[];
                sb.Append(fields == null ? Convert.ToString(line) : string.Join(" ", fields));
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        public static string ToStringFromDoubleList(IList values) {
            return ToStringNoReturn(values, " ");
        }

        public static string[] ToStringArrayInList(IList items) {
            string[] result = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
                result[i] = Convert.ToString(items[i]);
            return result;
        }

        /// <summary>
        /// The items in rows of noOfColumns, each row a string[]; the last row may be shorter.
        /// </summary>
        public static ArrayList ToStringArrayInList(IList items, int noOfColumns) {
            ArrayList rows = new ArrayList();
            for (int i = 0; i < items.Count; i += noOfColumns) {
                string[] row = new string[Math.Min(noOfColumns, items.Count - i)];
                for (int j = 0; j < row.Length; j++)
                    row[j] = Convert.ToString(items[i + j]);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The items in rows of noOfColumns; cells past the last item stay null.
        /// </summary>
        public static string[,] ToStringMatrix(IList items, int noOfColumns) {
            string[,] result = new string[(items.Count + noOfColumns - 1) / noOfColumns, noOfColumns];
            for (int i = 0; i < items.Count; i++)
                result[i / noOfColumns, i % noOfColumns] = Convert.ToString(items[i]);
            return result;
        }

        public static object[] ToObjectArrayInList(IList items) {
            object[] result = new object[items.Count];
            items.CopyTo(result, 0);
            return result;
        }

        public static object[] ToObjectArrayInListAddBlankFirst(IList items) {
            object[] result = new object[items.Count + 1];
            result[0] = "";
            items.CopyTo(result, 1);
            return result;
        }

        public static SortedList ToSortedList(IList names) {
            SortedList list = new SortedList();
            foreach (object name in names)
                list[name] = name;
            return list;
        }

        public static void AddStringsToList(string[] items, IList list) {
            foreach (string item in items)
                list.Add(item);
        }

        public static ArrayList PrefixToNames(string prefix, IList names) {
            ArrayList list = new ArrayList();
            foreach (object name in names)
                list.Add(prefix + name);
            return list;
        }

        /// <summary>
        /// Drops null and blank entries from a growable list and returns how many are left; a
        /// fixed-size list (an array) is only counted.
        /// </summary>
        public static int RemoveNullOrBlank(IList items) {
            int count = 0;
            for (int i = items.Count - 1; i >= 0; i--) {
                if (items[i] == null || items[i].ToString().Trim().Length == 0) {
                    if (!items.IsFixedSize)
                        items.RemoveAt(i);
                } else {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The number at the end of the name, e.g. "Tet-1001" gives 1001; 0 when there is none.
        /// </summary>
        public static int GetEndingNumber(string name) {
            int start = name.Length;
            while (start > 0 && char.IsDigit(name[start - 1]))
                start--;
            return start == name.Length ? 0 : int.Parse(name.Substring(start));
        }

        /// <summary>
        /// The name with its ending number raised by one, e.g. "N101" gives "N102" and "N09"
        /// gives "N10"; a name with no ending number gets "1" appended.
        /// </summary>
        public static string GetNextName(string name) {
            int start = name.Length;
            while (start > 0 && char.IsDigit(name[start - 1]))
                start--;
            if (start == name.Length)
                return name + "1";
            string digits = name.Substring(start);
            string next = (long.Parse(digits) + 1).ToString();
            return name.Substring(0, start) + next.PadLeft(digits.Length, '0');
        }

        /// <summary>
        /// As GetNextName for the part before a trailing '-', e.g. "grp1-" gives "grp2-".
        /// </summary>
        public static string GetNextGroupName(string name) {
            if (name.EndsWith("-"))
                return GetNextName(name.Substring(0, name.Length - 1)) + "-";
            return GetNextName(name);
        }

        /// <summary>
        /// The folder that holds the part of the path ending with the extension, e.g.
        /// "C:\P\A.lcd\x" with ".lcd" gives "C:\P"; null when no part ends with it.
        /// </summary>
        public static string GetFolderNameBeforeNameWithExtension(string fullName, string extension) {
            if (fullName == null)
                return null;
            int index = fullName.IndexOf(extension);
            while (index >= 0) {
                int end = index + extension.Length;
                if (end == fullName.Length || fullName[end] == '\\' || fullName[end] == '/') {
                    int sep = fullName.LastIndexOfAny(new char[] { '\\', '/' }, index);
                    return sep < 0 ? null : fullName.Substring(0, sep);
                }
                index = fullName.IndexOf(extension, end);
            }
            return null;
        }

        public static string Get_CLRF_NL() {
            return "\r\n";
        }

        public static string AddErrMsg(string totalErrMsg, string newErrMsg) {
            if (totalErrMsg == null || totalErrMsg.Length == 0)
                return newErrMsg;
            return totalErrMsg + Get_CLRF_NL() + newErrMsg;
        }

        public static string TimeString(DateTime time) {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string ToSpringForTimeSpang(TimeSpan span, string label) {
            return label + " = " + span.ToString(@"hh\:mm\:ss\.fff");
        }

        /// <summary>
        /// Line breaks and commas are coded so that a text stays one field of one line.
        /// </summary>
        public static string SpecialCharactersReplacement(string text) {
            return text.Replace("\r\n", "\n").Replace("\n", "&#10;").Replace(",", "&#44;");
        }

        public static string SpecialCharactersRestoration(string text) {
            return text == null ? null : text.Replace("&#44;", ",").Replace("&#10;", "\r\n");
        }
    }
}
