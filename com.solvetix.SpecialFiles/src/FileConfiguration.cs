using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    /// <summary>
    /// Settings kept next to the data of a folder as named values in Prop; each subclass sets
    /// Prop.FileName to its own file in Path.
    /// </summary>
    public class FileConfiguration
    {
        public String Path;
        public Properties Prop = new Properties();

        public FileConfiguration(String path)
        {
            Path = path;
        }

        public FileConfiguration(FileConfiguration fc)
        {
            Path = fc.Path;
            Prop.FileName = fc.Prop.FileName;
            Prop.AddProperties(fc.Prop.properties, true);
        }

        /// <summary>
        /// Takes the values of the other settings (to be saved to this one's file).
        /// </summary>
        public void Set(FileConfiguration fc)
        {
            Prop.properties.Clear();
            foreach (DictionaryEntry e in fc.Prop.properties)
            {
                Prop.Put(e.Key.ToString(), e.Value);
            }
        }

        /// <summary>
        /// Replaces the values with those saved in the file; false when there is no file.
        /// </summary>
        public virtual bool Read()
        {
            Prop.Initialization(Prop.FileName);
            return File.Exists(Prop.FileName);
        }

        public virtual void Save()
        {
            Prop.SaveProperties();
        }

        /// <summary>
        /// Same values under the same names, numbers compared as displayed; a value read back
        /// from the file as text equals the number or list it was saved from.
        /// </summary>
        public bool EqualD(FileConfiguration fc)
        {
            foreach (Properties p in new Properties[] { Prop, fc.Prop })
            {
                foreach (string key in p.properties.Keys)
                {
                    if (!ObjectUtil.EqualD(ToList(Prop.Get(key)), ToList(fc.Prop.Get(key))))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static ArrayList ToList(object value)
        {
            if (value is ArrayList)
            {
                return (ArrayList)value;
            }
            ArrayList list = new ArrayList();
            if (value != null)
            {
                list.Add(value);
            }
            return list;
        }
    }
}
