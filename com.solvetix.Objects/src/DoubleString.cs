using System.Collections;

namespace com.solvetix.Objects
{
    /// <summary>
    /// A value with a comment naming where it came from, for example (0.85, "S3.7").
    /// </summary>
    public class DoubleString
    {
        public double Data;
        public string Comment;

        public DoubleString()
        {
        }
        public DoubleString(double data, string comment)
        {
            Set(data, comment);
        }
        public DoubleString(DoubleString d)
        {
            Set(d.Data, d.Comment);
        }

        public void Set(double data, string comment)
        {
            Data = data;
            Comment = comment;
        }
        public void Set(DoubleString d)
        {
            Set(d.Data, d.Comment);
        }
        public string GetComment()
        {
            return Comment;
        }
        /// <summary>
        /// Stores this under key unless results already holds a DoubleString there with a larger or
        /// equal value, so the key keeps the maximum.
        /// </summary>
        public void AddThisToResultsUnderKey(SortedList results, string key)
        {
            DoubleString old = results[key] as DoubleString;
            if (old == null || Data > old.Data)
            {
                results[key] = this;
            }
        }
    }
}
