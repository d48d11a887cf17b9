/*
 * Parses a three-field text record into an integer pair and a double.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for Int2Double.
    /// </summary>
    public class Int2Double
    {
        public double Data;
        public Int2D Codes = new Int2D();
        /// <summary>
        /// Only an array of exactly three strings is parsed; anything else leaves Codes as
        /// constructed and Data at 0.
        /// </summary>
        public Int2Double(string[] data)
        {
            if ((data != null) && (data.Length == 3))
            {
                Codes.Set(int.Parse(data[0]),
                    int.Parse(data[1]));
                Data = double.Parse(data[2]);
            }
        }
    }
}
