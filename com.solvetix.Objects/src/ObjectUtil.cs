/*
 * Static helpers for report and UI text: fixed-width number strings, tolerant conversion of
 * loosely typed values (null, DBNull, blank or "null" text) to double, int, bool and string, SQL
 * literal text, tolerance-based equality for numbers and collections, and format strings chosen by
 * magnitude. The Format* methods ask a matching FormatProvider* for a custom .NET format string
 * and then apply it, and the ToDisplayString* methods pick a formatter by the value's runtime
 * type. Every tolerant comparison ends in EqualUnderDisplay's relative test. No state is shared,
 * and TryParseDouble is the one member with a UI side effect, a message box.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.Objects {
/// <summary>
/// Holds only static members; the private constructor below keeps it from being instantiated.
/// </summary>
public sealed class ObjectUtil {
    private ObjectUtil() {
    }
    /// <summary>
    /// Picks a format by magnitude so the text fits 10 characters: positive formats start with a
    /// literal space that lines up with the minus sign of negatives. For example 3.5 gives "
    /// 3.5000000" and -3.5 gives "-3.5000000".
    /// </summary>
    public static string To10Chars(double value1) {
        double v1 = Math.Abs(value1);
        if (value1 < 0) {
            if (value1 > -1.0E-99) {
                return " -OVERFLOW";
            } else if (value1 > -1.0E-9) {
                return value1.ToString("0.000e+00");
            } else if (value1 > -0.0009999) {
                return value1.ToString("0.0000e+0");
            } else if (value1 > -9.999999) {
                return value1.ToString("0.0000000");
            } else if (value1 > -99.99999) {
                return value1.ToString("00.000000");
            } else if (value1 > -999.9999) {
                return value1.ToString("000.00000");
            } else if (value1 > -9999.999) {
                return value1.ToString("0000.0000");
            } else if (value1 > -99999.99) {
                return value1.ToString("00000.000");
            } else if (value1 > -999999.9) {
                return value1.ToString("000000.00");
            } else if (value1 > -9.999999e6) {
                return value1.ToString("0000000.0");
            } else if (value1 > -9.9999e9) {
                return value1.ToString("0.00000e0");
            } else {
                return " -OVERFLOW";
            }
        }
        // Zero also lands here and gives " 0.0000000". NaN fails every comparison in both ladders
        // and ends at "  OVERFLOW".
        if (value1 < 1.0E-99) {
            return " 0.0000000";
        } else if (value1 < 1.0E-9) {
            return value1.ToString(" 0.000e+00");
        } else if (value1 < 0.001) {
            return value1.ToString(" 0.0000e+0");
        } else if (value1 < 9.9999999) {
            return value1.ToString(" 0.0000000");
        } else if (value1 < 99.999999) {
            return value1.ToString(" 00.000000");
        } else if (value1 < 999.99999) {
            return value1.ToString(" 000.00000");
        } else if (value1 < 9999.9999) {
            return value1.ToString(" 0000.0000");
        } else if (value1 < 99999.999) {
            return value1.ToString(" 00000.000");
        } else if (value1 < 999999.99) {
            return value1.ToString(" 000000.00");
        } else if (value1 < 9.9999999e6) {
            return value1.ToString(" 0000000.0");
        } else if (value1 < 1.0E10) {
            return value1.ToString(" 0.00000e0");
        } else if (value1 < 1.0E100) {
            return value1.ToString(" 0.0000e00");
        } else {
            return "  OVERFLOW";
        }
    }
    /// <summary>
    /// Right-pads with spaces up to noOfChars, so "ab" with 5 gives "ab   ". A string already that
    /// long or longer comes back unchanged, and null is treated as empty.
    /// </summary>
    public static string ToStringAppendBlank(string str, int noOfChars) {
        if (str == null) {
            str = "";
        }
        int blankToAdd = noOfChars - str.Length;
        for (int i = 0; i < blankToAdd; i++) {
            str += " ";
        }
        return str;
    }
    /// <summary>
    /// Left-pads the same way, so "ab" with 5 gives "   ab", which right-aligns numbers in columns.
    /// </summary>
    public static string ToStringPrefixBlank(string str, int noOfChars) {
        if (str == null) {
            str = "";
        }
        int blankToAdd = noOfChars - str.Length;
        for (int i = 0; i < blankToAdd; i++) {
            str = " " + str;
        }
        return str;
    }
    /// <summary>
    /// The positive format adds a leading space so both signs give the same width, for example
    /// "-1.234568e+03" and " 1.234568e+03".
    /// </summary>
    public static string To13Chars(double value1) {
        if (value1 < 0) {
            return value1.ToString("0.000000e+00");
        } else {
            return value1.ToString(" 0.000000e+00");
        }
    }
    public static string To11Chars(double value1) {
        return value1.ToString(" 0.0000e+00");
    }
    /// <summary>
    /// Shortens To5Chars output. A leading "0" of "0.xxx" is dropped, and for non-exponent text
    /// trailing zero decimals are trimmed. Traces: 3.0 gives "3.000" and then "3"; 2.05 gives
    /// "2.050" and then "2.05"; 0.5 gives ".500".
    /// </summary>
    public static string To5CharsMax(double value1) {
        if (value1 == 0.0) {
            return "0";
        }
        // To5Chars can return " 0.00" for tiny positives. That text does not start with "0.", but
        // it ends with ".00", so 1e-12 comes out as " 0".
        string d5v = To5Chars(value1);
        if (d5v.StartsWith("0.")) {
            d5v = d5v.Substring(1);
        }
        // Exponent forms contain a lowercase "e" and are left untouched, because trimming zeros
        // there would change the value.
        if (d5v.IndexOf("e") < 0) {
            if (d5v.EndsWith(".000")) {
                d5v = d5v.Substring(0, d5v.Length - 4);
            } else if (d5v.EndsWith(".00")) {
                d5v = d5v.Substring(0, d5v.Length - 3);
            } else if (d5v.EndsWith(".0")) {
                d5v = d5v.Substring(0, d5v.Length - 2);
            } else if (d5v.IndexOf(".0") > 0) {
                if (d5v.EndsWith("00")) {
                    d5v = d5v.Substring(0, d5v.Length - 2);
                } else if (d5v.EndsWith("0")) {
                    d5v = d5v.Substring(0, d5v.Length - 1);
                }
            }
        }
        return d5v;
    }
    /// <summary>
    /// Aims at five characters, switching to exponent form above 1000 and below 1e-4. The overflow
    /// texts are longer, so callers cannot rely on the width in those cases.
    /// </summary>
    public static string To5Chars(double value1) {
        if (value1 < 0) {
            if (value1 > -0.01) {
                return "-0.00";
            } else if (value1 > -10) {
                return value1.ToString("0.00");
            } else if (value1 > -100) {
                return value1.ToString("00.0");
            } else if (value1 > -1000) {
                return value1.ToString("000.");
            } else if (value1 > -10000) {
                return value1.ToString("0000");
            } else if (value1 > -1.0E10) {
                return value1.ToString(".0e0");
            } else {
                return " -OVERFLOW";
            }
        }
        if (value1 < 1.0E-10) {
            return " 0.00";
        } else if (value1 < 0.0001) {
            return value1.ToString("0.e+0");
        } else if (value1 < 10) {
            return value1.ToString("0.000");
        } else if (value1 < 100) {
            return value1.ToString("00.00");
        } else if (value1 < 1000) {
            return value1.ToString("000.0");
        } else if (value1 < 1.0E10) {
            return value1.ToString(".00e0");
        } else if (value1 < 1.0E99) {
            return value1.ToString(".0e00");
        } else {
            return "  OVERFLOW";
        }
    }
    /// <summary>
    /// Four-character variant of To5Chars with the same threshold layout. Values below 0.001,
    /// including zero, collapse to " 0.0".
    /// </summary>
    public static string To4Chars(double value1) {
        if (value1 < 0) {
            if (value1 > -0.01) {
                return "-0.0";
            } else if (value1 > -10) {
                return value1.ToString("0.0");
            } else if (value1 > -100) {
                return value1.ToString("00.");
            } else if (value1 > -1000) {
                return value1.ToString("000");
            } else if (value1 > -10000) {
                return value1.ToString("1e0");
            } else {
                return " -OVERFLOW";
            }
        }
        if (value1 < 0.001) {
            return " 0.0";
        } else if (value1 < 10) {
            return value1.ToString("0.00");
        } else if (value1 < 100) {
            return value1.ToString("00.0");
        } else if (value1 < 1000) {
            return value1.ToString("000.");
        } else if (value1 < 1.0E10) {
            return value1.ToString(".0e0");
        } else if (value1 < 1.0E99) {
            return value1.ToString("1e00");
        } else {
            return "  OVERFLOW";
        }
    }
    /// <summary>
    /// Seven-character variant. Negative values between -1e-100 and zero print as "-0.0000", and
    /// positive values under 1e-99 print as " 0.0000".
    /// </summary>
    public static string To7Chars(double value1) {
        if (value1 < 0) {
            if (value1 >= -1.0E-100) {
                return "-0.0000";
            } else if (value1 >= -1.0E-9) {
                return value1.ToString(".0e-00");
            } else if (value1 >= -0.01) {
                return value1.ToString("0.0e-0");
            } else if (value1 > -10) {
                return value1.ToString("0.0000");
            } else if (value1 > -100) {
                return value1.ToString("00.000");
            } else if (value1 > -1000) {
                return value1.ToString("000.00");
            } else if (value1 > -10000) {
                return value1.ToString("000000");
            } else if (value1 > -1.0E10) {
                return value1.ToString(".000e0");
            } else if (value1 > -1.0E100) {
                return value1.ToString(".00e00");
            } else {
                return " -OVERFLOW";
            }
        }
        if (value1 < 1.0E-99) {
            return " 0.0000";
        } else if (value1 < 1.0E-9) {
            return value1.ToString("0.0e+00");
        } else if (value1 < 0.0001) {
            return value1.ToString("0.00e+0");
        } else if (value1 < 10) {
            return value1.ToString("0.00000");
        } else if (value1 < 100) {
            return value1.ToString("00.0000");
        } else if (value1 < 1000) {
            return value1.ToString("000.000");
        } else if (value1 < 1.0E10) {
            return value1.ToString(".0000e0");
        } else if (value1 < 1.0E100) {
            return value1.ToString(".000e00");
        } else {
            return "  OVERFLOW";
        }
    }
    public static double ToDouble(object value1) {
        return ToDouble(value1, 0);
    }
    /// <summary>
    /// A boxed double is returned as is. Any other type is converted through its ToString and
    /// double.Parse, so a boxed int works, but non-numeric text throws FormatException and parsing
    /// follows the current culture.
    /// </summary>
    public static double ToDouble(object value1, double default0) {
        if (value1 == null || value1 is DBNull) {
            return default0;
        } else if (value1 is double) {
            return (double)value1;
        }
        // Whitespace-only text counts as missing and yields the default instead of a parse error.
        if (value1.ToString().Trim().Length == 0) {
            return default0;
        }
        return double.Parse(value1.ToString());
    }
    /// <summary>
    /// Calls ToString on each element, so a null element throws NullReferenceException.
    /// </summary>
    public static string[] ToStringArray(ArrayList aList) {
        string[] aNames = new string[aList.Count];
        for (int i = 0; i < aList.Count; i++) {
            aNames[i] = aList[i].ToString();
        }
        return aNames;
    }
    public static string ToString(object value1) {
        return ToString(value1, null);
    }
    /// <summary>
    /// Null, DBNull and whitespace-only strings give the default. Other objects return their own
    /// ToString even if it is blank.
    /// </summary>
    public static string ToString(object value1, string default0) {
        if (value1 == null || value1 is DBNull || value1 is string && value1.ToString().Trim().Length == 0) {
            return default0;
        }
        return value1.ToString();
    }
    /// <summary>
    /// Null, blank text and the word "null" in any case or spacing all become null. Any other text
    /// is returned as passed in, untrimmed.
    /// </summary>
    public static string ToStringNoNullText(string value1) {
        if (value1 == null) {
            return null;
        }
        string value2 = value1.Trim().ToUpper();
        if (value2.Length == 0 || value2.Equals("NULL")) {
            return null;
        }
        return value1;
    }
    /// <summary>
    /// Builds one zero per division of maximum by 10 until it is 10 or less, plus one. For example
    /// maximum 250 gives "000", so 7 prints "007", and maximum 100 gives "00", so 7 prints "07".
    /// </summary>
    public static string ToStringPad0(int value1, int maximum) {
        string format0 = "0";
        while (maximum > 10) {
            maximum = maximum / 10;
            format0 += "0";
        }
        return value1.ToString(format0);
    }
    public static int ToInt(object value1) {
        return ToInt(value1, 0);
    }
    public static int ToInt(object value1, int default0) {
        if (value1 == null || value1 is DBNull) {
            return default0;
        } else if (value1 is int) {
            return (int)value1;
        }
        if (value1.ToString().Trim().Length == 0) {
            return default0;
        }
        return int.Parse(value1.ToString());
    }
    public static bool ToBool(object value1) {
        return ToBool(value1, false);
    }
    /// <summary>
    /// A boxed int is true when non-zero. Other values are read as trimmed upper-case text: "0" is
    /// false; "1" and "-1" are true; any text starting with N (including "NULL") is false; any text
    /// starting with Y is true. The rest go to bool.Parse, which accepts TRUE or FALSE and throws
    /// otherwise.
    /// </summary>
    public static bool ToBool(object value1, bool default0) {
        if (value1 == null || value1 is DBNull) {
            return default0;
        } else if (value1 is bool) {
            return (bool)value1;
        } else if (value1 is int) {
            if ((int)value1 == 0) {
                return false;
            }
            return true;
        }
        string value2 = value1.ToString().ToUpper().Trim();
        if (value2.Length == 0) {
            return default0;
        }
        if (value2.Equals("0")) {
            return false;
        } else if (value2.Equals("1") || value2.Equals("-1")) {
            return true;
        } else if (value2.StartsWith("N")) {
            return false;
        } else if (value2.StartsWith("Y")) {
            return true;
        }
        return bool.Parse(value2);
    }
    /// <summary>
    /// Builds SQL literal text. Null or blank values become the unquoted keyword null. Strings are
    /// single-quoted with embedded quotes doubled, so it's becomes 'it''s'. Other types are
    /// inserted through their ToString.
    /// </summary>
    public static string ToDB(object data) {
        if (data == null || data.ToString().Trim().Length == 0) {
            return "null";
        } else if (data is string) {
            return "'" + data.ToString().Replace("'", "''") + "'";
        }
        return data.ToString();
    }

    /// <summary>
    /// Relative tolerance used by EqualUnderDisplay and, through it, by the EqualD family.
    /// </summary>
    public const double DISPLAY_TOL = 0.00001;
    public static bool EqualUnderDisplay(double d1, double d2) {
        return EqualUnderDisplay(d1, d2, DISPLAY_TOL);
    }
    public static bool EqualUnderDisplay(float d1, float d2) {
        return EqualUnderDisplay((double)d1, (double)d2, DISPLAY_TOL);
    }
    // if small values of about 0.01, use the following
    public static bool EqualUnderDisplay(double d1, double d2, double tol) {
        // Exact equality is checked first. This covers both values being zero, which the later
        // division could not handle.
        if (d1 == d2) {
            return true;
        } else if ((d1 + d2) == 0) {
            return false;
        } else if (Math.Abs((d1 - d2) / (d1 + d2)) < tol) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A null string and an empty string count as equal. Otherwise the comparison is exact and
    /// case-sensitive.
    /// </summary>
    public static bool Equal(string s1, string s2) {
        if (s1 == s2) {
            return true;
        }
        if (s1 == null) {
            if (s2.Length == 0) {
                return true;
            }
        } else if (s2 == null) {
            if (s1.Length == 0) {
                return true;
            }
        } else if (s1.Equals(s2)) {
            return true;
        }
        return false;
    }
    public static bool Equal(char[] s1, char[] s2) {
        if (s1 == s2) {
            return true;
        }
        if (s1 == null || s2 == null) {
            return false;
        }
        if (s1.Length != s2.Length) {
            return false;
        }
        for (int i = 0; i < s1.Length; i++) {
            if (s1[i] != s2[i]) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Checks that the counts match and that every item of the first list occurs in the second.
    /// Multiplicity is not counted, so ["a","a","b"] and ["a","b","b"] compare equal. Each item is
    /// cast to string, so other element types throw.
    /// </summary>
    public static bool EqualOfTwoNameArrayLists(IList nameList1, IList nameList2) {
        if (nameList1.Count != nameList2.Count) {
            return false;
        }
        foreach (string item in nameList1) {
            if (!nameList2.Contains(item)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Null lists count as empty. Shared positions are compared with tolerance, and the extra tail
    /// of the longer list must be zero, so [1,2] equals [1,2,0]. Because EqualUnderDisplay never
    /// matches a non-zero value with 0, the tail must be exactly zero. Elements must be boxed
    /// doubles for the casts.
    /// </summary>
    public static bool EqualDWithoutZero(ArrayList doubles1, ArrayList doubles2) {
        int n1 = doubles1 == null ? 0 : doubles1.Count;
        int n2 = doubles2 == null ? 0 : doubles2.Count;
        int n3 = n1 < n2 ? n1 : n2;
        for (int i = 0; i < n3; i++) {
            if (!EqualUnderDisplay((double)doubles1[i], (double)doubles2[i])) {
                return false;
            }
        }
        for (int i = n3; i < n1; i++) {
            if (!EqualUnderDisplay((double)doubles1[i], 0)) {
                return false;
            }
        }
        for (int i = n3; i < n2; i++) {
            if (!EqualUnderDisplay((double)doubles2[i], 0)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Exact element comparison. NaN never equals itself, so arrays holding NaN match only when
    /// they are the same reference.
    /// </summary>
    public static bool Equal(double[] d1, double[] d2) {
        if (d1 == d2) {
            return true;
        }
        if (d1 == null || d2 == null) {
            return false;
        }
        if (d1.Length != d2.Length) {
            return false;
        }
        for (int i = 0; i < d1.Length; i++) {
            if (d1[i] != d2[i]) {
                return false;
            }
        }
        return true;
    }
    public static bool EqualD(double[] d1, double[] d2) {
        if (d1 == d2) {
            return true;
        }
        if (d1 == null || d2 == null) {
            return false;
        }
        if (d1.Length != d2.Length) {
            return false;
        }
        for (int i = 0; i < d1.Length; i++) {
            if (!EqualUnderDisplay(d1[i], d2[i])) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Length is the total element count, so a 2x3 and a 3x2 array pass that check. Only the first
    /// nr rows and nc columns are compared, and indices past either array's bounds throw.
    /// </summary>
    public static bool EqualD(double[,] d1, double[,] d2, int nr, int nc) {
        if (d1 == d2) {
            return true;
        }
        if (d1 == null || d2 == null) {
            return false;
        }
        if (d1.Length != d2.Length) {
            return false;
        }
        for (int i = 0; i < nr; i++) {
            for (int j = 0; j < nc; j++) {
                if (!EqualUnderDisplay(d1[i, j], d2[i, j])) {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Chooses by absolute value, so the sign never changes the format. For example 250000 gives
    /// "2.5E+05", 1234.5 gives "1234.5" and 0.05 gives "0.05".
    /// </summary>
    public static string FormatProvider(double d) {
        d = Math.Abs(d);
        string format = null;
        if (d == 0) {
            format = "0.000";
        } else if (d >= 100000) {
            format = "0.######E+00";
        } else if (d >= 1000) {
            format = "####0.0#";
        } else if (d >= 10) {
            format = "##0.0###";
        } else if (d >= 0.1) {
            format = "0.0#####";
        } else if (d >= 0.001) {
            format = "0.0#######";
        } else {
            format = "0.######E-00";
        }
        return format;
    }
    /// <summary>
    /// The small-value tests use strict greater-than, so exactly 1 falls to "#0.0###" and prints
    /// "1.0".
    /// </summary>
    public static string FormatProviderShort(double d) {
        d = Math.Abs(d);
        string format = null;
        if (d == 0) {
            format = "0.000";
        } else if (d >= 1000000000) {
            format = "0.####E+00";
        } else if (d >= 1000000) {
            format = "0.####E+0";
        } else if (d >= 1000) {
            format = "#######0";
        } else if (d > 1) {
            format = "##0.0##";
        } else if (d > 0.1) {
            format = "#0.0###";
        } else if (d > 0.01) {
            format = "#0.0####";
        } else if (d > 0.0000000001) {
            format = "0.####E-0";
        } else {
            format = "0.####E-00";
        }
        return format;
    }
    /// <summary>
    /// Shortest display form. For example 150 uses "####0" and prints "150", and 0.5 uses "0.00#"
    /// and prints "0.50".
    /// </summary>
    public static string FormatProviderShortest(double d) {
        d = Math.Abs(d);
        string format = null;
        if (d == 0) {
            format = "0.0#";
        } else if (d >= 1000000000) {
            format = "0.0E+00";
        } else if (d >= 100000) {
            format = "0.0#E+0";
        } else if (d >= 100) {
            format = "####0";
        } else if (d > 1) {
            format = "#0.0#";
        } else if (d > 0.1) {
            format = "0.00#";
        } else if (d > 0.01) {
            format = "0.00##";
        } else if (d > 0.0000000001) {
            format = "0.0#E-0";
        } else {
            format = "0.0E-00";
        }
        return format;
    }
    /// <summary>
    /// Same layout as FormatProviderShort, but with at most three significant optional decimals in
    /// the exponent forms.
    /// </summary>
    public static string FormatProviderShortest0(double d) {
        d = Math.Abs(d);
        string format = null;
        if (d == 0) {
            format = "0.00";
        } else if (d >= 1000000000) {
            format = "0.###E+00";
        } else if (d >= 1000000) {
            format = "0.###E+0";
        } else if (d >= 100) {
            format = "#######0";
        } else if (d > 1) {
            format = "##0.0#";
        } else if (d > 0.1) {
            format = "#0.0##";
        } else if (d > 0.01) {
            format = "#0.0###";
        } else if (d > 0.0000000001) {
            format = "0.###E-0";
        } else {
            format = "0.###E-00";
        }
        return format;
    }
    /// <summary>
    /// Ignores its argument and always returns a whole-number format.
    /// </summary>
    public static string FormatProviderIntegerOnly(double d) {
        return "#########0";
    }
    public static string Format(double d) {
        return d.ToString(FormatProvider(d));
    }
    public static string FormatShort(double d) {
        return d.ToString(FormatProviderShort(d));
    }
    public static string FormatShortest(double d) {
        return d.ToString(FormatProviderShortest(d));
    }
    public static string FormatIntegerOnly(double d) {
        return d.ToString(FormatProviderIntegerOnly(d));
    }
    /// <summary>
    /// The float widens to double for choosing the format, but the float itself is what gets
    /// formatted.
    /// </summary>
    public static string Format(float f) {
        return f.ToString(FormatProvider(f));
    }
    public static string FormatShort(float f) {
        return f.ToString(FormatProviderShort(f));
    }
    public static string FormatShortest(float f) {
        return f.ToString(FormatProviderShortest(f));
    }
    /// <summary>
    /// Boxed doubles and floats are formatted by magnitude. Everything else goes through
    /// ToString(object), so null, DBNull and blank strings come back as null.
    /// </summary>
    public static string ToDisplayString(object data) {
        if (data is double) {
            return Format((double)data);
        }
        if (data is float) {
            return Format((float)data);
        }
        return ToString(data);
    }
    /// <summary>
    /// Scales by the largest matching suffix and prints a whole number, for example 1234567 gives
    /// "1M", 12345 gives "12K" and -5000 gives "-5K".
    /// </summary>
    public static string ToDisplayStringIntegerKMB(double data) {
        if (data >= 1.0e9 || data <= -1.0e9) {
            return FormatIntegerOnly(data / 1.0e9) + "B";
        } else if (data >= 1.0e6 || data <= -1.0e6) {
            return FormatIntegerOnly(data / 1.0e6) + "M";
        } else if (data >= 1000 || data <= -1000) {
            return FormatIntegerOnly(data / 1000) + "K";
        }
        return FormatIntegerOnly(data);
    }
    public static string ToDisplayStringShort(object data) {
        if (data is double) {
            return FormatShort((double)data);
        }
        if (data is float) {
            return FormatShort((float)data);
        }
        return ToString(data);
    }
    public static string ToDisplayStringShortest(object data) {
        if (data is double) {
            return FormatShortest((double)data);
        }
        if (data is float) {
            return FormatShortest((float)data);
        }
        return ToString(data);
    }
    /// <summary>
    /// int 5 gives "5.0". Other types use their own ToString, so a null argument throws
    /// NullReferenceException.
    /// </summary>
    public static string ToDisplayStringInOneDecimal(object data) {
        if (data is int) {
            return ((int)data).ToString("##0.0");
        }
        if (data is double) {
            return ((double)data).ToString("##0.0");
        }
        if (data is float) {
            return ((float)data).ToString("##0.0");
        }
        return data.ToString();
    }
    public static string ToDisplayStringInInteger(object data) {
        if (data is int) {
            return ((int)data).ToString();
        }
        if (data is double) {
            return ((double)data).ToString("##0");
        }
        if (data is float) {
            return ((float)data).ToString("##0");
        }
        return data.ToString();
    }
    /// <summary>
    /// Compares elements pairwise in order with EqualDObjects, so the same values in a different
    /// order are unequal.
    /// </summary>
    public static bool EqualD(ArrayList a1, ArrayList a2) {
        if (a1.Count != a2.Count) {
            return false;
        }
        for (int i = 0; i < a1.Count; i++) {
            if (!EqualDObjects(a1[i], a2[i])) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Keys in a SortedList are unique, so matching counts plus every key of a1 being found in a2
    /// means both have the same key set. Keys are cast to string, so other key types throw.
    /// </summary>
    public static bool EqualD(SortedList a1, SortedList a2) {
        if (a1.Count != a2.Count) {
            return false;
        }
        foreach (string key1 in a1.GetKeyList()) {
            if (!a2.ContainsKey(key1) || !EqualDObjects(a1[key1], a2[key1])) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same as the string-keyed version, but with double keys that are looked up exactly, without
    /// tolerance.
    /// </summary>
    public static bool EqualDouble(SortedList a1, SortedList a2) {
        if (a1.Count != a2.Count) {
            return false;
        }
        foreach (double key1 in a1.GetKeyList()) {
            if (!a2.ContainsKey(key1) || !EqualDObjects(a1[key1], a2[key1])) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Doubles are compared with tolerance, and a string paired with a double is parsed first, so
    /// non-numeric text throws. Two strings must match exactly. Any other pairing, such as boxed
    /// int 5 against double 5.0, falls to a case-insensitive ToString comparison, which gives "5"
    /// against "5" and so true. A null p1 throws at that last comparison.
    /// </summary>
    public static bool EqualDObjects(object p1, object p2) {
        if (p1 is double) {
            if (p2 is double) {
                return EqualUnderDisplay((double)p1, (double)p2);
            } else if (p2 is string) {
                return EqualUnderDisplay((double)p1, double.Parse((string)p2));
            }
            return false;
        } else if (p1 is string) {
            if (p2 is double) {
                return EqualUnderDisplay(double.Parse((string)p1), (double)p2);
            } else if (p2 is string) {
                return p1.ToString().Equals(p2.ToString());
            }
        }
        return p1.ToString().ToLower().Equals(p2.ToString().ToLower());
    }
    /// <summary>
    /// Treats null, blank text and the word "null" as missing, with the same rule
    /// ToStringNoNullText uses.
    /// </summary>
    public static bool IsNull(string str) {
        if (str == null) {
            return true;
        }
        str = str.Trim();
        if (str.Length == 0 || str.ToUpper().Equals("NULL")) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the literal text "null" rather than a null reference, for callers that build text
    /// such as SQL.
    /// </summary>
    public static string ToStringBlankAsTextNull(string str) {
        if (str == null || str.Trim().Length == 0) {
            return "null";
        } else {
            return str;
        }
    }
    /// <summary>
    /// Copies the references into a new array, and the elements themselves are shared.
    /// </summary>
    public static object[] ToArray(IList list) {
        object[] nList = new object[list.Count];
        for (int i = 0; i < list.Count; i++) {
            nList[i] = list[i];
        }
        return nList;
    }
    /// <summary>
    /// Expects ascending boxed doubles and returns the indices of the two elements around loc, as
    /// two ints passed to Int2D. For [1,3,5]: loc 0 gives (-1,0), loc 1 gives (0,0), loc 4 gives
    /// (1,2) and loc 6 gives (2,2). A null or empty list gives null.
    /// </summary>
    public static Int2D BoundedIndices(double loc, ArrayList list) {
        if (list == null || list.Count == 0) {
            return null;
        }
        if (loc < (double)list[0]) {
            return new Int2D(-1, 0);
        }
        if (loc == (double)list[0]) {
            return new Int2D(0, 0);
        }
        int n = list.Count;
        if (loc > (double)list[n - 1]) {
            return new Int2D(n - 1, n - 1);
        }
        int i1 = 0;
        int i2 = 0;
        for (int i = 1; i < n; i++) {
            // An exact hit on an interior element yields its lower neighbour and itself, so loc 3
            // in [1,3,5] gives (0,1).
            if (loc <= (double)list[i]) {
                i2 = i;
                break;
            }
            i1 = i;
        }
        return new Int2D(i1, i2);
    }
    public static void Copy(ArrayList from, ArrayList to) {
        // The target is cleared first. If from and to are the same list, it ends up empty.
        to.Clear();
        foreach (object obj in from) {
            to.Add(obj);
        }
    }
    /// <summary>
    /// On failure, shows a message box naming the text and returns false, with factor set to 0 by
    /// double.TryParse. Parsing follows the current culture.
    /// </summary>
    public static bool TryParseDouble(string txt, out double factor) {
        if (!double.TryParse(txt, out factor)) {
            MessageBox.Show(txt + " is not a valid number.");
            return false;
        }
        return true;
    }
    /// <summary>
    /// Sorts items by their keys and leaves keyList itself in its original order. For example keys
    /// [3,1,2] with items [a,b,c] give items [b,c,a]. Mismatched counts leave both lists untouched.
    /// Array.Sort is not stable, so items with equal keys may swap.
    /// </summary>
    public static void SortItemsFromKeys(ArrayList keyList, ArrayList itemList) {
        if (keyList.Count != itemList.Count) {
            return;
        }
        object[] its = itemList.ToArray();
        Array.Sort(keyList.ToArray(), its);
        itemList.Clear();
        foreach (object item in its) {
            itemList.Add(item);
        }
    }
    /// <summary>
    /// Adds every pair to a new list that uses the default comparer, whatever comparer sl used.
    /// Values are added by reference.
    /// </summary>
    public static SortedList New(SortedList sl) {
        SortedList list = new SortedList();
        foreach (object key in sl.GetKeyList()) {
            list.Add(key, sl[key]);
        }
        return list;
    }
    /// <summary>
    /// Returns 0 when the angle is within 0.001 rad of zero, or when its ratio to pi/2 is within
    /// 0.001 of a whole number. Otherwise it returns the angle unchanged.
    /// </summary>
    public static double KeepValueIfNotPI2Multiplier(double angleInRad) {
        if (Math.Abs(angleInRad) < 0.001) {
            return 0;
        }
        double aa = angleInRad / (Math.PI / 2);
        if (aa < 0) {
            aa = -aa;
        }
        // Steps the ratio down one quarter turn at a time. For pi, 2 becomes 1 and returns 0. For
        // 3pi/4, 1.5 becomes 0.5, which is below 0.999, so the angle is kept.
        while (aa > 0) {
            if (aa < 0.999) {
                return angleInRad;
            }
            if (aa < 1.001) {
                return 0;
            }
            aa -= 1;
        }
        return angleInRad;
    }
}
}
