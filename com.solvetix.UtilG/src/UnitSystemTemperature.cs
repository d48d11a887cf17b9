/*
 * Converts temperatures between the display unit, where Current 0 means Celsius and any other
 * value means Fahrenheit, and database Fahrenheit. Text input is parsed first.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A temperature unit for display; the database temperature is in degrees Fahrenheit.
    /// </summary>
    public class UnitSystemTemperature : UnitSystemBase
    {
        public static string[] Labels = new string[] { "C", "F" };

        public UnitSystemTemperature(int current) : base(current)
        {
        }

        public double ToDbTemperatureInF(double value)
        {
            // For Celsius, 100 gives 100 * 9 / 5 + 32 = 212 °F; Fahrenheit passes through
            // unchanged.
            return Current == 0 ? value * 9 / 5 + 32 : value;
        }

        public double ToDbTemperatureInF(string text)
        {
            return ToDbTemperatureInF(Parse(text));
        }

        public double FromDbTemperature(double fahrenheit)
        {
            // This is the inverse of ToDbTemperatureInF: 212 °F gives (212 - 32) * 5 / 9 = 100 °C.
            return Current == 0 ? (fahrenheit - 32) * 5 / 9 : fahrenheit;
        }

        public string FromDbTemperatureToDisplayString(double fahrenheit)
        {
            return ObjectUtil.ToDisplayString(FromDbTemperature(fahrenheit));
        }
    }
}
