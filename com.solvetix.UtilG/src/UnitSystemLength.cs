/*
 * Converts lengths between the foot, the database unit, and one of four display units. Current
 * picks the same entry in Labels, Names and Multipliers, so those arrays must keep one order,
 * which UnitSystemCurrentSpeed also follows for its speeds. Conversions from the database
 * multiply; conversions back divide.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A length unit for display; the database length is the foot.
    /// </summary>
    public class UnitSystemLength : UnitSystemBase
    {
        public static string[] Labels = new string[] { "m", "ft", "in", "mm" };
        public static string[] Names = new string[] { "Meter (m)", "Foot (ft)", "Inch (in)", "Millimeter (mm)" };
        /// <summary>
        /// Display units per foot: 2 ft shows as 2 * 304.8 = 609.6 mm, and 609.6 / 304.8 gives 2 ft
        /// back.
        /// </summary>
        private static readonly double[] Multipliers = { 0.3048, 1, 12, 304.8 };
        public const int DbUnit = 1;

        public UnitSystemLength() : base(DbUnit)
        {
        }

        /// <summary>
        /// The index must lie from 0 to 3, or later lookups throw.
        /// </summary>
        public UnitSystemLength(int current) : base(current)
        {
        }

        /// <summary>
        /// Chooses the unit by its label or name; an unknown one leaves the unit as it is.
        /// </summary>
        public void SetCurrent(string labelOrName)
        {
            // Labels are searched before Names, trimmed and ignoring case, so "MM" and "millimeter
            // (mm)" both give 3.
            int index = IndexOf(labelOrName, Labels, Names);
            if (index >= 0)
            {
                Current = index;
            }
        }

        public string[] GetLabels()
        {
            return Labels;
        }

        public string GetLengthUnit()
        {
            return Labels[Current];
        }

        /// <summary>
        /// Display units per foot.
        /// </summary>
        public double GetMultiplier()
        {
            return Multipliers[Current];
        }

        public double FromDbLength(double value)
        {
            return value * GetMultiplier();
        }

        public double ToDbLength(double value)
        {
            return value / GetMultiplier();
        }

        public double ToDbLength(string text)
        {
            return ToDbLength(Parse(text));
        }

        public double ToDb(string text)
        {
            return ToDbLength(text);
        }

        public string FromDbLengthToDisplayString(double value)
        {
            return ObjectUtil.ToDisplayString(FromDbLength(value));
        }

        public string FromDbToDisplayString(double value)
        {
            return FromDbLengthToDisplayString(value);
        }
    }
}
