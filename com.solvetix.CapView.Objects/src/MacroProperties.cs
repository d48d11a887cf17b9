/*
 * Maps macro type strings to the integer codes that the Macro subclasses store in Type, and holds
 * related constants.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroProperties : CapObject
    {

        /// <summary>
        /// Each string sits at the index of its type constant, and GetType scans only the first
        /// MACROCOUNT entries, so this array and MACROCOUNT must grow together.
        /// </summary>
        public static string[] TYPESTR = { "#", "NONE", "STAT", "DYN1", "DYN2", "EIGN", "SAVE" };

        public const int CAPMAXNAMELEN = 16;

        public const int MACROCOUNT = 7;

        public const int HEADER = 0;
        public const int NONE = 1;
        public const int STAT = 2;
        public const int DYN1 = 3;
        public const int DYN2 = 4;
        public const int EIGN = 5;
        public const int SAVE = 6;

        public const int DataFormatVersion = 1034;

        public static int CurrentDataFormat = 0;

        public MacroProperties()
        {
        }

        public MacroProperties(MacroProperties m)
        {

        }

        /// <summary>
        /// Returns the index of an exact, case-sensitive match. "EIGN" gives 5, while "eign", null
        /// or an unknown string gives 0, the same result as HEADER or "#".
        /// </summary>
        public static int GetType(string typeStr)
        {
            int t = 0;
            if (typeStr != null)
            {
                for (int i = 0; i < MACROCOUNT; i++)
                {
                    if (typeStr.Equals(TYPESTR[i]))
                    {
                        t = i;
                        break;
                    }
                }
            }
            return t;
        }
    }
}
