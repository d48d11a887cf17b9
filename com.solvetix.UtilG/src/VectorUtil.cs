using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Helpers for arrays and lists. Lists of values are kept as text with ',' between the values.
    /// </summary>
    public sealed class VectorUtil
    {
        private const char Separator = ',';

        private VectorUtil() { }

        /// <summary>
        /// Column j of a 3 x n coordinate array, as the Fortran routines take one point.
        /// </summary>
        public static double[] ToFortranXYZ(double[,] xyz, int j)
        {
            return new double[] { xyz[0, j], xyz[1, j], xyz[2, j] };
        }

        public static double DotProduct(double[] v1, double[] v2, int n)
        {
            double sum = 0.0;
            for (int i = 0; i < n; i++)
            {
                sum += v1[i] * v2[i];
            }
            return sum;
        }

        /// <summary>
        /// Adds the values of v to sum, starting at index start of sum.
        /// </summary>
        public static void AddInto(double[] sum, double[] v, int start)
        {
            for (int i = 0; i < v.Length && i + start < sum.Length; i++)
            {
                sum[i + start] += v[i];
            }
        }

        public static void MultipleInto(double[] v, double factor)
        {
            for (int i = 0; i < v.Length; i++)
            {
                v[i] *= factor;
            }
        }

        public static void SetTo(double[] v, double value)
        {
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = value;
            }
        }

        public static void SetTo(float[] v, float value)
        {
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = value;
            }
        }

        /// <summary>
        /// Makes the target list hold the items of the source list.
        /// </summary>
        public static void Set(IList from, IList to)
        {
            to.Clear();
            foreach (object item in from)
            {
                to.Add(item);
            }
        }

        /// <summary>
        /// Adds to the list the keys of from that it does not have yet.
        /// </summary>
        public static void Add(IDictionary from, IDictionary to)
        {
            foreach (DictionaryEntry entry in from)
            {
                if (!to.Contains(entry.Key))
                {
                    to.Add(entry.Key, entry.Value);
                }
            }
        }

        public static void AddStringToArrayIfNotExist(string name, IList list)
        {
            if (name != null && !list.Contains(name))
            {
                list.Add(name);
            }
        }

        /// <summary>
        /// The items of both collections in one list (either may be null).
        /// </summary>
        public static ArrayList Combine(ICollection first, ICollection second)
        {
            ArrayList list = new ArrayList();
            if (first != null)
            {
                list.AddRange(first);
            }
            if (second != null)
            {
                list.AddRange(second);
            }
            return list;
        }

        public static ArrayList Reverse(ArrayList list)
        {
            ArrayList reversed = new ArrayList(list);
            reversed.Reverse();
            return reversed;
        }

        public static ArrayList GetScaledArrayList(IList values, double factor)
        {
            ArrayList list = new ArrayList();
            foreach (object value in values)
            {
                list.Add(Convert.ToDouble(value) * factor);
            }
            return list;
        }

        public static ArrayList GetSortedUniqueDoubleList(IList values)
        {
            ArrayList list = new ArrayList();
            foreach (object value in values)
            {
                double d = Convert.ToDouble(value);
                if (!list.Contains(d))
                {
                    list.Add(d);
                }
            }
            list.Sort();
            return list;
        }

        /// <summary>
        /// The mean of the largest third of the values (at least one); 0 for no values.
        /// </summary>
        public static double GetAverageFromTopOneThirdItems(IList values)
        {
            if (values == null || values.Count == 0)
            {
                return 0.0;
            }
            double[] sorted = new double[values.Count];
            for (int i = 0; i < sorted.Length; i++)
            {
                sorted[i] = Convert.ToDouble(values[i]);
            }
            Array.Sort(sorted);
            int n = Math.Max(1, sorted.Length / 3);
            double sum = 0.0;
            for (int i = sorted.Length - n; i < sorted.Length; i++)
            {
                sum += sorted[i];
            }
            return sum / n;
        }

        public static string[] ToStrings(IList items)
        {
            string[] result = new string[items.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToString(items[i]);
            }
            return result;
        }

        /// <summary>
        /// The items with ',' between them; colors as their ARGB numbers.
        /// </summary>
        public static string ToString(IList items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in items)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Separator);
                }
                sb.Append(item is Color ? ((Color)item).ToArgb().ToString() : Convert.ToString(item));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The items with ", " between them, for messages.
        /// </summary>
        public static string ToDisplayString(IList items)
        {
            return StringUtil.ToStringNoReturn(items, ", ");
        }

        private static string[] Split(string text)
        {
            return StringUtil.SplitBlankAndComma(text);
        }

        public static double[] ToDoubles(string text)
        {
            return Array.ConvertAll(Split(text), s => double.Parse(s));
        }

        public static int[] ToInts(string text)
        {
            return Array.ConvertAll(Split(text), s => int.Parse(s));
        }

        public static Color[] ToColors(string text)
        {
            return Array.ConvertAll(ToInts(text), argb => Color.FromArgb(argb));
        }
    }
}
