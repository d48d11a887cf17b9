using System;
using System.IO;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Writes little-endian binary values, one after another, to the file it names.
    /// </summary>
    public class WriteBinary
    {
        public string FileName;
        protected BinaryWriter Writer;

        public WriteBinary(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// Creates (or empties) the file; false when it cannot be opened.
        /// </summary>
        public bool Open()
        {
            try
            {
                Writer = new BinaryWriter(File.Open(FileName, FileMode.Create));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open " + FileName + " to write: " + ex.Message);
                return false;
            }
            return true;
        }

        public void Close()
        {
            if (Writer != null)
            {
                Writer.Close();
                Writer = null;
            }
        }

        public void Write(int value)
        {
            Writer.Write(value);
        }

        public void Write(float value)
        {
            Writer.Write(value);
        }

        public void Write(double value)
        {
            Writer.Write(value);
        }

        /// <summary>
        /// Length-prefixed, as BinaryReader.ReadString reads it back.
        /// </summary>
        public void Write(string value)
        {
            Writer.Write(value);
        }

        public void Write(int[] values)
        {
            Write(values, values.Length);
        }

        public void Write(double[] values)
        {
            Write(values, values.Length);
        }

        public void Write(int[] values, int length)
        {
            for (int i = 0; i < length; i++)
            {
                Writer.Write(values[i]);
            }
        }

        public void Write(double[] values, int length)
        {
            for (int i = 0; i < length; i++)
            {
                Writer.Write(values[i]);
            }
        }

        /// <summary>
        /// The first length values, each as a 4-byte float.
        /// </summary>
        public void WriteFloat(double[] values, int length)
        {
            for (int i = 0; i < length; i++)
            {
                Writer.Write((float)values[i]);
            }
        }
    }
}
