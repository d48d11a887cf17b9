/*
 * Converts values between the database units (kip, foot, second) and the display system selected
 * by Current. Current indexes Names together with the parallel unit and multiplier arrays below.
 * Each quantity's factor is the force multiplier to its force power times the length multiplier to
 * its length power. FromDb multiplies by that factor and ToDb divides by it, so a conversion there
 * and back returns the value up to rounding. CheckUnits and CheckLengthUnit select a system from
 * the units named in a data header.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Converts between the database units, kip, foot and second, and the display unit system
    /// chosen by Current, an index into Names. FromDb* gives the display value of a database
    /// value and ToDb* the database value of a display value (text is parsed first).
    /// </summary>
    public class UnitSystem : UnitSystemBase
    {
        /// <summary>
        /// The property that holds the name of the unit system.
        /// </summary>
        public static string NAME = "Unit System";

        /// <summary>
        /// The order here must match ForceUnits, LengthUnits, StressUnits and both multiplier
        /// arrays, which are all indexed by Current.
        /// </summary>
        public static string[] Names = new string[] {
            "SI Units (KN, m)",
            "English Units (Kip, Ft)",
            "English Units (Kip, Inch)",
            "English Units (lb, Inch)",
            "SI Units (N, mm)",
            "English Units (lb, Ft)"};

        /// <summary>
        /// The system of the database units, used when a name is not known.
        /// </summary>
        public const int DbUnitSystem = 1;

        /// <summary>
        /// Each force and length pair is different, so a header's units match at most one system.
        /// </summary>
        private static readonly string[] ForceUnits = { "kN", "kip", "kip", "lb", "N", "lb" };
        private static readonly string[] LengthUnits = { "m", "ft", "in", "in", "mm", "ft" };
        /// <summary>
        /// This is public, unlike the other unit arrays; each entry is force per length squared of
        /// its system.
        /// </summary>
        public static readonly string[] StressUnits = { "kPa", "ksf", "ksi", "psi", "MPa", "psf" };
        // Display units per database unit: 1 kip = 4.4482216152605 kN, 1 ft = 0.3048 m.
        private static readonly double[] ForceMultipliers = { 4.4482216152605, 1, 1, 1000, 4448.2216152605, 1000 };
        /// <summary>
        /// Each entry is display length per foot; for example, index 4 is 304.8 mm per ft.
        /// </summary>
        private static readonly double[] LengthMultipliers = { 0.3048, 1, 12, 12, 304.8, 1 };

        /// <summary>
        /// Starts in the database system, then selects by name; an unknown name leaves the database
        /// system.
        /// </summary>
        public UnitSystem(string name) : base(DbUnitSystem)
        {
            SetCurrent(name);
        }

        public UnitSystem(int current) : base(current)
        {
        }

        /// <summary>
        /// Chooses the system of the name; an unknown name chooses the database units.
        /// </summary>
        public void SetCurrent(string name)
        {
            int index = IndexOf(name, Names);
            // The database system is the fallback, so values shown after an unknown name are the
            // database values unchanged.
            Current = index < 0 ? DbUnitSystem : index;
        }

        public string GetName()
        {
            return Names[Current];
        }

        public string GetCurrentUnits()
        {
            return GetForceUnit() + ", " + GetLengthUnit();
        }

        /// <summary>
        /// Chooses the system whose units a data header names in parentheses, as GetCurrentUnits
        /// gives them: "//Node Mass (kip, ft)"; a header naming none keeps the system.
        /// </summary>
        public void CheckUnits(string header)
        {
            string units = GetUnitsInParentheses(header);
            // The match is case-sensitive and exact: "(kip, in)" selects index 2, while "(Kip,
            // In)" or "(kip,in)" matches nothing and leaves Current as it was.
            for (int i = 0; units != null && i < Names.Length; i++)
            {
                if (units.Equals(ForceUnits[i] + ", " + LengthUnits[i]))
                {
                    Current = i;
                }
            }
        }

        /// <summary>
        /// As CheckUnits, where only the length unit, the last one named, counts: a system of
        /// another length unit is changed for the first system of that length unit.
        /// </summary>
        public void CheckLengthUnit(string header)
        {
            string units = GetUnitsInParentheses(header);
            if (units == null)
            {
                return;
            }
            // Takes the text after the last comma, or all of it when there is none. "(lb, ft)"
            // gives "ft", and "(mm)" gives "mm".
            string length = units.Substring(units.LastIndexOf(',') + 1).Trim();
            // Array.IndexOf returns the first system with that length, so "in" selects index 2
            // (kip, in) rather than 3 (lb, in).
            int index = Array.IndexOf(LengthUnits, length);
            // The system changes only when the length differs, so a current lb-inch system keeps
            // its force unit for an "in" header.
            if (index >= 0 && !length.Equals(GetLengthUnit()))
            {
                Current = index;
            }
        }

        private static string GetUnitsInParentheses(string header)
        {
            int start = header.LastIndexOf('(');
            int end = header.LastIndexOf(')');
            // Uses the last '(' and the last ')': "Node Mass (kip, ft)" gives "kip, ft". A header
            // without both, or with ')' before '(', gives null.
            return start < 0 || end < start ? null : header.Substring(start + 1, end - start - 1).Trim();
        }

        private double Multiplier(int forcePower, int lengthPower)
        {
            // For SI kN-m, stress (1, -2) is 4.4482216152605 / 0.3048^2, about 47.88 kPa per ksf.
            // For kip-inch it is 1 / 144 ksi per ksf.
            return Math.Pow(ForceMultipliers[Current], forcePower) * Math.Pow(LengthMultipliers[Current], lengthPower);
        }

        private static string ToDisplayString(double value)
        {
            return ObjectUtil.ToDisplayString(value);
        }

        #region Unit names

        public string GetForceUnit() { return ForceUnits[Current]; }
        public string GetLengthUnit() { return LengthUnits[Current]; }
        public string GetStressUnit() { return StressUnits[Current]; }
        public string GetMomentUnit() { return GetForceUnit() + "-" + GetLengthUnit(); }
        public string GetAreaUnit() { return GetLengthUnit() + "^2"; }
        public string GetVolumeUnit() { return GetLengthUnit() + "^3"; }
        public string GetMomOfInertiaUnit() { return GetLengthUnit() + "^4"; }
        public string GetForcePerLengthUnit() { return GetForceUnit() + "/" + GetLengthUnit(); }
        public string GetWeightDensityUnit() { return GetForceUnit() + "/" + GetLengthUnit() + "^3"; }
        /// <summary>
        /// Mass is force times s^2 per length, which is why its multiplier below uses the powers
        /// (1, -1).
        /// </summary>
        public string GetMassUnit() { return GetForceUnit() + "-s^2/" + GetLengthUnit(); }
        public string GetRotMassUnit() { return GetForceUnit() + "-" + GetLengthUnit() + "-s^2"; }
        public string GetRotForceUnit() { return GetForceUnit() + "-" + GetLengthUnit() + "^2"; }
        public string GetAccelerationUnit() { return GetLengthUnit() + "/s^2"; }

        #endregion

        #region Multipliers, display units per database unit

        public double GetLengthMultiplier() { return Multiplier(0, 1); }
        public double GetForceMultiplier() { return Multiplier(1, 0); }
        public double GetStressMultiplier() { return Multiplier(1, -2); }
        public double GetMomentMultiplier() { return Multiplier(1, 1); }
        public double GetMassMultiplier() { return Multiplier(1, -1); }

        #endregion

        #region From database units

        /// <summary>
        /// Every FromDb method multiplies by Multiplier at the quantity's powers. For example, in
        /// kip-inch a length of 2 ft gives 24 in.
        /// </summary>
        public double FromDbLength(double value) { return value * Multiplier(0, 1); }
        public double FromDbForce(double value) { return value * Multiplier(1, 0); }
        public double FromDbStress(double value) { return value * Multiplier(1, -2); }
        public double FromDbMoment(double value) { return value * Multiplier(1, 1); }
        public double FromDbArea(double value) { return value * Multiplier(0, 2); }
        public double FromDbVolume(double value) { return value * Multiplier(0, 3); }
        public double FromDbMomOfInertia(double value) { return value * Multiplier(0, 4); }
        public double FromDbForcePerLength(double value) { return value * Multiplier(1, -1); }
        public double FromDbWeightDensity(double value) { return value * Multiplier(1, -3); }
        /// <summary>
        /// Mass has the same powers as force per length, since the seconds squared are not scaled.
        /// </summary>
        public double FromDbMass(double value) { return value * Multiplier(1, -1); }
        public double FromDbRotMass(double value) { return value * Multiplier(1, 1); }
        /// <summary>
        /// RotForce (1, 2) has no ToDb counterpart among these methods.
        /// </summary>
        public double FromDbRotForce(double value) { return value * Multiplier(1, 2); }
        public double FromDbLength(string text) { return FromDbLength(Parse(text)); }

        public string FromDbLengthToDisplayString(double value) { return ToDisplayString(FromDbLength(value)); }
        public string FromDbForceToDisplayString(double value) { return ToDisplayString(FromDbForce(value)); }
        public string FromDbStressToDisplayString(double value) { return ToDisplayString(FromDbStress(value)); }
        public string FromDbAreaToDisplayString(double value) { return ToDisplayString(FromDbArea(value)); }

        #endregion

        #region To database units

        /// <summary>
        /// Dividing by the same factor undoes the FromDb conversion. In SI kN-m, 3.048 m gives 10
        /// ft.
        /// </summary>
        public double ToDbLength(double value) { return value / Multiplier(0, 1); }
        public double ToDbForce(double value) { return value / Multiplier(1, 0); }
        public double ToDbStress(double value) { return value / Multiplier(1, -2); }
        public double ToDbMoment(double value) { return value / Multiplier(1, 1); }
        public double ToDbArea(double value) { return value / Multiplier(0, 2); }
        public double ToDbVolume(double value) { return value / Multiplier(0, 3); }
        public double ToDbMomOfInertia(double value) { return value / Multiplier(0, 4); }
        public double ToDbForcePerLength(double value) { return value / Multiplier(1, -1); }
        public double ToDbWeightDensity(double value) { return value / Multiplier(1, -3); }
        public double ToDbMass(double value) { return value / Multiplier(1, -1); }
        public double ToDbRotMass(double value) { return value / Multiplier(1, 1); }

        /// <summary>
        /// The text is parsed with the base class's Parse before converting, so its handling of bad
        /// text applies here.
        /// </summary>
        public double ToDbLength(string text) { return ToDbLength(Parse(text)); }
        public double ToDbForce(string text) { return ToDbForce(Parse(text)); }
        public double ToDbStress(string text) { return ToDbStress(Parse(text)); }
        public double ToDbMoment(string text) { return ToDbMoment(Parse(text)); }
        public double ToDbArea(string text) { return ToDbArea(Parse(text)); }
        public double ToDbVolume(string text) { return ToDbVolume(Parse(text)); }
        public double ToDbMomOfInertia(string text) { return ToDbMomOfInertia(Parse(text)); }
        public double ToDbForcePerLength(string text) { return ToDbForcePerLength(Parse(text)); }
        public double ToDbWeightDensity(string text) { return ToDbWeightDensity(Parse(text)); }
        public double ToDbMass(string text) { return ToDbMass(Parse(text)); }
        public double ToDbRotMass(string text) { return ToDbRotMass(Parse(text)); }

        #endregion

        #region Arrays

        public double[] FromDbLength(double[] values)
        {
            return Scale(values, Multiplier(0, 1));
        }

        /// <summary>
        /// The first noOfRows rows of the table in database length.
        /// </summary>
        public double[,] ToDbLength(double[,] values, int noOfRows)
        {
            // Scaling by the reciprocal is the same as dividing each cell by the length
            // multiplier.
            return Scale(values, noOfRows, 1.0 / Multiplier(0, 1));
        }

        /// <summary>
        /// The first noOfRows rows of the table (rows past its end are zero).
        /// </summary>
        public double[,] FromDbForcePerLength(double[,] values, int noOfRows)
        {
            return Scale(values, noOfRows, Multiplier(1, -1));
        }

        public double[,] ToDbForcePerLength(double[,] values, int noOfRows)
        {
            return Scale(values, noOfRows, 1.0 / Multiplier(1, -1));
        }

        private static double[] Scale(double[] values, double factor)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                result[i] = values[i] * factor;
            }
            return result;
        }

        private static double[,] Scale(double[,] values, int noOfRows, double factor)
        {
            int noOfColumns = values.GetLength(1);
            double[,] result = new double[noOfRows, noOfColumns];
            // Rows past the source's end stay zero, and source rows past noOfRows are dropped. A
            // 5x3 table with noOfRows 2 gives 2x3, and with noOfRows 7 it gives 7x3 with two zero
            // rows.
            for (int i = 0; i < Math.Min(noOfRows, values.GetLength(0)); i++)
            {
                for (int j = 0; j < noOfColumns; j++)
                {
                    result[i, j] = values[i, j] * factor;
                }
            }
            return result;
        }

        #endregion
    }
}
