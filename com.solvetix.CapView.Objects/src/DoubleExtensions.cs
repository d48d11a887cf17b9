using com.solvetix.Objects;

namespace com.solvetix
{
    /// <summary>
    /// ObjectUtil's display formatting and comparison called on the value, as d.ToDisplayString().
    /// In namespace com.solvetix, so every com.solvetix.* file sees them.
    /// </summary>
    public static class DoubleExtensions
    {
        public static bool EqualUnderDisplay(this double d1, double d2)
        {
            return ObjectUtil.EqualUnderDisplay(d1, d2);
        }

        public static string To10Chars(this double value)
        {
            return ObjectUtil.To10Chars(value);
        }

        public static string ToDisplayString(this double data)
        {
            return ObjectUtil.ToDisplayString(data);
        }

        public static string ToDisplayStringShort(this double data)
        {
            return ObjectUtil.ToDisplayStringShort(data);
        }

        public static string ToDisplayStringShort(this int data)
        {
            return ObjectUtil.ToDisplayStringShort(data);
        }

        public static string ToDisplayStringInOneDecimal(this double data)
        {
            return ObjectUtil.ToDisplayStringInOneDecimal(data);
        }
    }
}
