using System;
using System.Collections;
using System.Drawing;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// The global settings. A value is looked up in the run's cache first, then in the project,
    /// the user and the program properties.
    /// </summary>
    public sealed class GS
    {
        /// <summary>
        /// Values of this run only; never saved.
        /// </summary>
        public static Properties Cache = new Properties();
        public static Properties ProjProp = new Properties();
        public static Properties UserProp = new Properties();
        public static Properties ProgProp = new Properties();

        private GS() { }

        private static Properties Holder(string key)
        {
            foreach (Properties prop in new Properties[] { Cache, ProjProp, UserProp, ProgProp })
            {
                if (prop.Get(key) != null)
                {
                    return prop;
                }
            }
            return null;
        }

        public static object Get(string key)
        {
            Properties prop = Holder(key);
            return prop == null ? null : prop.Get(key);
        }

        public static string GetString(string key)
        {
            Properties prop = Holder(key);
            return prop == null ? null : prop.GetString(key);
        }

        public static string GetString(string key, string defaultValue)
        {
            string value = GetString(key);
            return value == null ? defaultValue : value;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Properties.ToInt(Get(key), defaultValue);
        }

        /// <summary>
        /// As GetInt, but a stored zero also gives the program's value.
        /// </summary>
        public static int GeIntZeroToProgram(string key, int programValue)
        {
            int value = GetInt(key, programValue);
            return value == 0 ? programValue : value;
        }

        public static double GetDouble(string key, double defaultValue)
        {
            return Properties.ToDouble(Get(key), defaultValue);
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            return Properties.ToBool(Get(key), defaultValue);
        }

        /// <summary>
        /// The stored location; (-1, -1) when none is stored.
        /// </summary>
        public static Point GetPoint(string key)
        {
            return Properties.ToPoint(Get(key), new Point(-1, -1));
        }

        public static ArrayList GetRecents(string key)
        {
            Properties prop = Holder(key);
            return prop == null ? new ArrayList() : prop.GetRecents(key);
        }
    }
}
