using System;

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
    }
}
