using System;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// A fixed set of name slots (element nodes) shown as one line of names.
    /// </summary>
    public static class NameText
    {
        /// <summary>
        /// The names in the slots, blank separated, up to the first empty slot.
        /// </summary>
        public static string Join(string[] slots)
        {
            string s = "";
            foreach (string n in slots)
            {
                if (n == null || n.Length == 0)
                    break;
                s += (s.Length == 0 ? "" : " ") + n;
            }
            return s;
        }

        /// <summary>
        /// Puts the blank or comma separated names of text in the slots, in order; the slots left
        /// are emptied.
        /// </summary>
        public static void Fill(string text, string[] slots)
        {
            string[] names = StringUtil.SplitBlankAndComma(text);
            if (names.Length > slots.Length)
                throw new FormatException("Give at most " + slots.Length + " names.");
            for (int i = 0; i < slots.Length; i++)
                slots[i] = i < names.Length ? names[i] : null;
        }
    }
}
