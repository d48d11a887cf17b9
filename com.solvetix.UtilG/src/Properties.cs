using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Named values kept in a text file, one "name=value" line each; a list (see Append) is kept
    /// as one line per entry under the same name.
    /// </summary>
    public class Properties
    {
        public const int MaxRecents = 10;

        public Hashtable properties = new Hashtable();
        public string FileName;
        protected bool IsDataChanged;

        public Properties()
        {
        }

        /// <summary>
        /// Reads the properties from the file, which becomes the one SaveProperties writes; a
        /// missing file gives no properties.
        /// </summary>
        public void Initialization(string fileName)
        {
            FileName = fileName;
            properties.Clear();
            IsDataChanged = false;
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(fileName))
            {
                int index = line.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, index);
                string value = line.Substring(index + 1);
                object old = properties[key];
                if (old == null)
                {
                    properties[key] = value;
                }
                else
                {
                    ArrayList list = old as ArrayList;
                    if (list == null)
                    {
                        list = new ArrayList();
                        list.Add(old);
                        properties[key] = list;
                    }
                    list.Add(value);
                }
            }
        }

        public void Initialization(string folder, string fileName)
        {
            Initialization(FileUtil.GetFullName(folder, fileName));
        }

        public void SaveProperties()
        {
            if (FileName == null)
            {
                return;
            }
            string folder = Path.GetDirectoryName(FileName);
            if (folder != null && folder.Length > 0 && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            ArrayList keys = new ArrayList(properties.Keys);
            keys.Sort();
            using (StreamWriter writer = new StreamWriter(FileName))
            {
                foreach (string key in keys)
                {
                    object value = properties[key];
                    IList list = value as ArrayList;
                    foreach (object item in list == null ? new object[] { value } : (IEnumerable)list)
                    {
                        writer.WriteLine(key + "=" + ToText(item));
                    }
                }
            }
            IsDataChanged = false;
        }

        private static string ToText(object value)
        {
            if (value is Point)
            {
                Point point = (Point)value;
                return point.X + "," + point.Y;
            }
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (value is float)
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return value.ToString();
        }

        public bool GetIsDataChanged()
        {
            return IsDataChanged;
        }

        public object Get(string key)
        {
            return key == null ? null : properties[key];
        }

        public string GetString(string key)
        {
            object value = Get(key);
            return value == null ? null : ToText(value);
        }

        public int GetInt(string key, int defaultValue)
        {
            return ToInt(Get(key), defaultValue);
        }

        public double GetDouble(string key, double defaultValue)
        {
            return ToDouble(Get(key), defaultValue);
        }

        public bool GetBool(string key, bool defaultValue)
        {
            return ToBool(Get(key), defaultValue);
        }

        /// <summary>
        /// The list kept under the key as text; empty when there is none.
        /// </summary>
        public ArrayList GetStringList(string key)
        {
            ArrayList list = new ArrayList();
            foreach (object item in GetRecents(key))
            {
                list.Add(ToText(item));
            }
            return list;
        }

        /// <summary>
        /// The list kept under the key as numbers; empty when there is none.
        /// </summary>
        public ArrayList GetDoubleList(string key)
        {
            ArrayList list = new ArrayList();
            foreach (object item in GetRecents(key))
            {
                list.Add(ToDouble(item, 0.0));
            }
            return list;
        }

        /// <summary>
        /// Sets the value and marks the properties changed when it differs from the one held.
        /// </summary>
        public void Put(string key, object value)
        {
            object old = properties[key];
            Put0(key, value);
            if (old == null ? value != null : !old.Equals(value))
            {
                IsDataChanged = true;
            }
        }

        /// <summary>
        /// Sets the value without marking the properties changed.
        /// </summary>
        public void Put0(string key, object value)
        {
            if (value == null)
            {
                properties.Remove(key);
            }
            else
            {
                properties[key] = value;
            }
        }

        public void Remove(string key)
        {
            if (properties.ContainsKey(key))
            {
                properties.Remove(key);
                IsDataChanged = true;
            }
        }

        /// <summary>
        /// Puts the value first in the list kept under the key, dropping an equal entry further
        /// down and the oldest beyond MaxRecents, and marks the properties changed.
        /// </summary>
        public void Append(string key, string value)
        {
            Append0(key, value);
            IsDataChanged = true;
        }

        /// <summary>
        /// As Append, without marking the properties changed.
        /// </summary>
        public void Append0(string key, string value)
        {
            if (value == null || value.Trim().Length == 0)
            {
                return;
            }
            ArrayList list = GetRecents(key);
            list.Remove(value);
            list.Insert(0, value);
            if (list.Count > MaxRecents)
            {
                list.RemoveRange(MaxRecents, list.Count - MaxRecents);
            }
            properties[key] = list;
        }

        /// <summary>
        /// A copy of the list kept under the key, most recent first; empty when there is none.
        /// </summary>
        public ArrayList GetRecents(string key)
        {
            object value = Get(key);
            if (value == null)
            {
                return new ArrayList();
            }
            if (value is ArrayList)
            {
                return new ArrayList((ArrayList)value);
            }
            ArrayList list = new ArrayList();
            list.Add(ToText(value));
            return list;
        }

        /// <summary>
        /// Adds the other properties; those already held are replaced only when replace is set.
        /// </summary>
        public void AddProperties(Hashtable others, bool replace)
        {
            foreach (DictionaryEntry entry in others)
            {
                if (replace || !properties.ContainsKey(entry.Key))
                {
                    properties[entry.Key] = entry.Value;
                }
            }
        }

        public static int ToInt(object value, int defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            if (value is int)
            {
                return (int)value;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            double number = ToDouble(value, double.NaN);
            return double.IsNaN(number) ? defaultValue : (int)number;
        }

        public static double ToDouble(object value, double defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            if (value is double || value is int || value is float)
            {
                return Convert.ToDouble(value);
            }
            double number;
            if (double.TryParse(ToText(value), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return defaultValue;
        }

        public static bool ToBool(object value, bool defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            bool flag;
            if (bool.TryParse(ToText(value), out flag))
            {
                return flag;
            }
            return ToInt(value, defaultValue ? 1 : 0) != 0;
        }

        /// <summary>
        /// Reads "x,y"; the default when the value is missing or not a point.
        /// </summary>
        public static Point ToPoint(object value, Point defaultValue)
        {
            if (value is Point)
            {
                return (Point)value;
            }
            if (value == null)
            {
                return defaultValue;
            }
            string[] xy = ToText(value).Split(',');
            int x, y;
            if (xy.Length == 2 && int.TryParse(xy[0], out x) && int.TryParse(xy[1], out y))
            {
                return new Point(x, y);
            }
            return defaultValue;
        }
    }
}
