using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A choice among the units of a list; Current is the index of the chosen one.
    /// </summary>
    public class UnitSystemBase
    {
        public int Current;

        public UnitSystemBase(int current)
        {
            Current = current;
        }

        /// <summary>
        /// The index of the name in the first list that holds it (case ignored), or -1.
        /// </summary>
        protected static int IndexOf(string name, params string[][] lists)
        {
            if (name == null)
            {
                return -1;
            }
            name = name.Trim();
            foreach (string[] list in lists)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (string.Equals(list[i], name, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public static double Parse(string text)
        {
            return double.Parse(text);
        }
    }
}
