/*
 * Holds one set of NESC loading inputs and turns them into the numbers a load calculation needs.
 * Almost every quantity is a public field paired with a getter. A positive value (or, for ice,
 * density, additive constant and temperature, a value past a negative sentinel) is returned as
 * entered; otherwise a default is derived from the integer indices LoadRule, LoadingZone,
 * ConstructionGrade and CodeYear through static overloads that can also be called without an
 * instance. Wind velocity comes either from a pressure through v = sqrt(2p/ρ) or from linear
 * interpolation in a height-sorted profile. Height factors and gust response factors come from
 * stepped tables or closed formulas chosen by code year, height and span, and the remaining
 * members copy, compare, name and grade the completeness of the inputs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
    /// This class represents the National Electric Safety Code loading rules 250B, 250C and 250D for the code years 2017 and 2023.
    /// Rule 250B provides the ice thicknesses, wind pressures, temperatures and additive constants for the loading regions.
    /// Rules 250C and 250D transform wind data into wind pressures on the structures and wires
    /// using height (Kz) and gust response factors.
    /// </summary>
	public class NESC250BCD : HasName
	{
		/// <summary>
		/// Grade codes as returned by GetConstructionGrade; the stored index 0 is mapped onto
		/// GradeB, so indices 0 and 1 both mean grade B and 2 means grade C.
		/// </summary>
		public const int GradeB = 1;
		public const int GradeC = 2;

        /// <summary>
        /// Reference temperature in degrees Fahrenheit: the default under rule 250C and the
        /// baseline that GetTemperatureChange subtracts.
        /// </summary>
        public const int TemperatureNormal = 60;

		/// <summary>
		/// LoadRule index 0 is 250B, 1 is 250C, and any other value reads as 250D in
		/// GetLoadRuleName, though several defaults test for 2 explicitly. LoadingZone 0 to 4
		/// selects Heavy, Medium, Light, Warm Island Low or Warm Island High under 250B, and zones
		/// outside that range fall through to zero defaults.
		/// </summary>
		public int LoadRule, LoadingZone, ConstructionGrade;
        /// <summary>
        /// Sentinel for IceDensity: only a stored value strictly above it counts as entered, so an
        /// explicit 0 is honoured as zero density rather than replaced by the default.
        /// </summary>
        public const Double IceDensityDefaultLimit = -0.001;
        /// <summary>
        /// Code year index: 0 selects the 2017 tables and formulas and any other value the 2023
        /// ones; a new instance starts at 1.
        /// </summary>
        public int CodeYear = 1;
        public Double IceDensity = -0.001;
        /// <summary>
        /// Safety and load factors; each getter treats 0 or a negative value as a request for the
        /// default, so none of them can be overridden to zero.
        /// </summary>
        public double SF_Braces, SF_GuyWire, LFVertical, LFT_Wind, LFT_WireTension;
		public double LFL_General;
        /// <summary>
        /// Same sentinel rule as ice density, in feet: an entered 0 means no ice, even in a zone
        /// whose default is iced.
        /// </summary>
        public const Double IceRadialThicknessDefaultLimit = -0.001;
        public double IceRadialThickness = -0.001;
        public double LFL_Deadend;
        /// <summary>
        /// 0 takes the zone pressure from rule 250B, 1 uses WindPressureInKsf, and 2 or more reads
        /// velocities from WindVelProfile.
        /// </summary>
        public int WindDataType;
        /// <summary>
        /// Entered pressure in kips per square foot; read by the getters only when WindDataType is
        /// 1.
        /// </summary>
        public double WindPressureInKsf;
        /// <summary>
        /// Keys are boxed double heights and values are boxed double velocities in feet per second.
        /// The casts in GetVelocityFtPerSec and the copy helpers require doubles, and the
        /// interpolation relies on SortedList keeping the keys in ascending order.
        /// </summary>
        public SortedList WindVelProfile = new SortedList();
        /// <summary>
        /// Height factor overrides; 0 or less means derive the factor from height.
        /// </summary>
        public double Kz_Structure, Kz_Wire;
        /// <summary>
        /// Temperature sentinel in °F; GetTemperature replaces only this exact value with the
        /// default.
        /// </summary>
        public const Double TemperatureDefaultLimit = -101;
        public Double Temperature = TemperatureDefaultLimit;
        public const Double AdditiveConstantDefaultLimit = -0.001;
        /// <summary>
        /// Additive constant in kips per foot, with the same sentinel handling as ice density.
        /// </summary>
        public Double AdditiveConstant = -0.001;
        /// <summary>
        /// Gust response overrides and importance factor; a positive value bypasses the height and
        /// span tables entirely.
        /// </summary>
        public double GRF_General, GRF_Wire, ImportanceFactor;

        /// <summary>
        /// Maps the rule index to the label used in names; any index other than 0 or 1 reads as
        /// 250D.
        /// </summary>
        public string GetLoadRuleName()
        {
            if (LoadRule == 0) { return "250B"; }
            if (LoadRule == 1) { return "250C"; }
            return "250D";
        }
        /// <summary>
        /// Any index other than 0 reads as 2023, matching how the GRF and ice density defaults
        /// branch on CodeYear.
        /// </summary>
        public string GetCodeYearName()
        {
            if (CodeYear == 0) { return "2017"; }
            return "2023";
        }
        public int GetConstructionGrade()
        {
            return GetConstructionGrade(ConstructionGrade);
        }
        /// <summary>
        /// Index 0 is the stored default and becomes GradeB; every other value passes through
        /// unchanged, so an index of 5 returns 5 and matches neither GradeB nor GradeC in the
        /// factor tables.
        /// </summary>
        public static int GetConstructionGrade(int cgIdx)
        {
            if (cgIdx == 0) { return 1; }
            return cgIdx;
        }
        /// <summary>
        /// Returns 'C' only when the stored index is exactly 2; indices 0, 1 and any other value
        /// give 'B'.
        /// </summary>
        public char GetConstructionGradeLetter()
        {
            GetConstructionGrade();
            if (ConstructionGrade == 2) { return 'C'; }
            return 'B';
        }

        /// <summary>
        /// Example: IceDensity left at -0.001 yields the code-year default, 0.057 for the 2017
        /// index and 0.056 otherwise, while an entered 0.06 is returned as is.
        /// </summary>
        public double GetIceDensity()
        {
            if (IceDensity > IceDensityDefaultLimit) { return IceDensity; }
            return GetIceDensityDefault();
        }
        public double GetIceDensityDefault()
        {
            return GetIceDensityDefault(CodeYear);
        }
        public static double GetIceDensityDefault(int codeYear)
        {
            if (codeYear == 0) { return 57.0/1000.0; }
            return 56.0/1000.0;
        }

        /// <summary>
        /// An entered factor wins when positive; otherwise the fixed default of 1 applies.
        /// </summary>
        public double GetSF_Braces()
        {
            if (SF_Braces > 0) { return SF_Braces; }
            return GetSF_BracesDefault();
        }
        public static double GetSF_BracesDefault()
        {
            return 1;
        }

        /// <summary>
        /// The 0.9 default applies to every rule, grade and year.
        /// </summary>
        public double GetSF_GuyWire()
        {
            if (SF_GuyWire > 0) { return SF_GuyWire; }
            return GetSF_GuyWireDefault();
        }
        public static double GetSF_GuyWireDefault()
        {
            return 0.9;
        }

        public double GetLFVertical()
        {
            if (LFVertical > 0) { return LFVertical; }
            return GetLFVerticalDefault();
        }
        public double GetLFVerticalDefault()
        {
            return GetLFVerticalDefault(LoadRule, ConstructionGrade);
        }
        /// <summary>
        /// Under 250B, grade B gives 1.5 and grade C gives 1.9; grades outside both, and every
        /// other rule, give 1.0.
        /// </summary>
        public static double GetLFVerticalDefault(int loadRule, int cgIdx)
        {
            int constructionGrade = GetConstructionGrade(cgIdx);
            if (loadRule == 0)
            {
                if (constructionGrade == GradeB) { return 1.5; }
                if (constructionGrade == GradeC) { return 1.9; }
                return 1.0;
            }
            return 1.0;
        }

        public double GetLFT_Wind(bool atCrossings)
        {
            if (LFT_Wind > 0) { return LFT_Wind; }
            return GetLFT_WindDefault(atCrossings);
        }
        public double GetLFT_WindDefault(bool atCrossings)
        {
            return GetLFT_WindDefault(CodeYear, LoadRule, ConstructionGrade, atCrossings);
        }
        /// <summary>
        /// Traced cases: 250B grade B returns 2.5 whether or not at crossings; 250B grade C returns
        /// 2.2 at crossings and 1.75 elsewhere; 250C with the 2017 index and grade C returns 0.87;
        /// everything else, including all of 250D, returns 1.0. The grade test comes first, so
        /// atCrossings only matters for grades other than B under 250B.
        /// </summary>
        public static double GetLFT_WindDefault(int codeYear, int loadRule, int cgIdx, bool atCrossings)
        {
            int constructionGrade = GetConstructionGrade(cgIdx);
			if (loadRule == 0)
			{
                if (constructionGrade == GradeB) { return 2.5; }
                if (atCrossings) { return 2.2; }
				return 1.75;
			}
			if (loadRule == 1 && codeYear == 0 && constructionGrade == GradeC) { return 0.87; }
			return 1.0;
        }

        public double GetLFT_WireTension()
        {
            if (LFT_WireTension > 0) { return LFT_WireTension; }
            return GetLFT_WireTensionDefault();
        }
        /// <summary>
        /// Only rule 250B varies by grade (B 1.65, C 1.3); other grades under 250B and all other
        /// rules fall to 1.0.
        /// </summary>
        public double GetLFT_WireTensionDefault()
        {
                if (LoadRule == 0)
                {
                    int cg = GetConstructionGrade();
                    if (cg == GradeB) { return 1.65; }
                    if (cg == GradeC) { return 1.3; }
                }
                return 1.0;
        }

        /// <summary>
        /// Picks the dead-end or the general longitudinal factor, each resolved independently from
        /// its own override field.
        /// </summary>
        public double GetLFLongitudinal(bool atDeadends)
        {
            if (atDeadends) { return GetLFL_Deadend(); }
            return GetLFL_General();
        }
        private double GetLFL_General()
        {
            if (LFL_General > 0) { return LFL_General; }
            return GetLFL_GeneralDefault();
        }
        /// <summary>
        /// 1.1 only for grade B under 250B; grade C there and every other rule give 1.0.
        /// </summary>
        public double GetLFL_GeneralDefault()
        {
            int cg = GetConstructionGrade();
            if (LoadRule == 0 && cg == GradeB) { return 1.1; }
            return 1.0;
        }
        private double GetLFL_Deadend()
        {
            if (LFL_Deadend > 0) { return LFL_Deadend; }
            return GetLFL_DeadendDefault();
        }
        /// <summary>
        /// Depends on the rule alone, not the grade: 1.65 for 250B, 1.3 for 250C and 1.0 otherwise.
        /// </summary>
        public double GetLFL_DeadendDefault()
        {
            if (LoadRule == 0) { return 1.65; }
            if (LoadRule == 1) { return 1.3; }
            return  1.0;
        }

        /// <summary>
        /// Result is in feet. Only 250B has zone-dependent defaults, so under 250C and 250D the
        /// thickness is zero unless entered.
        /// </summary>
        public double GetIceRadialThickness()
        {
            if (IceRadialThickness > IceRadialThicknessDefaultLimit) { return IceRadialThickness; }
            return GetIceRadialThicknessDefault(LoadRule, LoadingZone);
        }
        /// <summary>
        /// Applies the 80% reduction for grade C under 250D on top of whatever
        /// GetIceRadialThickness returns; for example an entered 1 in (1/12 ft) becomes 0.8 in.
        /// Because the 250D default is 0, the reduction only changes entered values.
        /// </summary>
        public double GetIceRadialThicknessUnderLoadRule()
        {
            double radi = GetIceRadialThickness();
            if (LoadRule == 2 && GetConstructionGradeLetter() == 'C') { radi *= 0.8; }
            return radi;
        }
        /// <summary>
        /// Converts feet to inches, so the heavy-zone default of 0.5/12 ft gives 0.5 in.
        /// </summary>
        public double GetIceRadialThicknessInInch()
        {
            return GetIceRadialThickness() * 12.0;
        }
        public static double GetIceRadialThicknessDefault(int loadRule, int loadingZone)
        {
            if (loadRule == 0) { return GetIceRadialThicknessNESC250B(loadingZone); }
            return 0;
        }
        /// <summary>
        /// return the value in feet
        /// </summary>
        /// <returns></returns>
        private double GetIceRadialThicknessNESC250B()
        {
            return GetIceRadialThicknessNESC250B(LoadingZone);
        }
        private static double GetIceRadialThicknessNESC250B(int loadingZone)
        {
        	if (loadingZone == 0) { return 0.5/12.0; } // Heavy, 0.5 in
        	if (loadingZone == 1) {	return 0.25/12.0; }	// Medium, 0.25 in
        	// Light and Warm Island Low zones carry no radial ice.
        	if (loadingZone == 2) { return 0.0; }
        	if (loadingZone == 3) { return 0.0; }
        	if (loadingZone == 4) { return 0.25/12.0; }   // Warm Island High
            return 0.0;
		}

        /// <summary>
        /// For data types 0 and 1 the velocity does not depend on height, because it is
        /// back-calculated from a single pressure; only the profile type uses the height argument.
        /// </summary>
        public double GetWindVelInFtPerSec(double airMassDensity, double height)
        {
            if (WindDataType < 2)
            {
                // A positive stored pressure is used only for data type 1; type 0 always takes
                // the zone default under rule 250B, as GetWindPressureInKsf reports.
                if (WindDataType == 1 && WindPressureInKsf > 0) { return GetWindVelInFpsFromOPressure(WindPressureInKsf, airMassDensity); }
                return GetWindVelInFtPerSecDefault(airMassDensity);
            }
            return GetVelocityFtPerSec(height);
        }
        /// <summary>
        /// Linear interpolation working down from the top of the sorted profile. A height at or
        /// above the highest key returns that key's velocity, and a height at or below the lowest
        /// key returns 0, as does an empty profile. Example with entries 33 → 100 and 100 → 130:
        /// height 66 is below 100 and above 33, so the result is 100 + (130 − 100)/(100 − 33)·(66 −
        /// 33) ≈ 114.8.
        /// </summary>
        private double GetVelocityFtPerSec(double height)
        {
            if (WindVelProfile.Count == 0) { return 0.0; }
            int ii = WindVelProfile.Count - 1;
            double heightLimit1 = (double)WindVelProfile.GetKey(ii);
            double velLimit1 = (double)WindVelProfile.GetByIndex(ii);
            // Above the top point the velocity is held constant rather than extrapolated.
            if (height >= heightLimit1) { return velLimit1; }
            for (int jj = ii-1; jj >= 0; jj--)
            {
                double heightLimit2 = (double)WindVelProfile.GetKey(jj);
                double velLimit2 = (double)WindVelProfile.GetByIndex(jj);
                // The strict comparison sends a height equal to an interior key to the segment
                // below it, which still lands exactly on that key's velocity.
                if (height > heightLimit2) { return velLimit2 + (velLimit1 - velLimit2) / (heightLimit1 - heightLimit2) * (height - heightLimit2); }
                // Slide the upper bound down so the next pass tests the segment below.
                heightLimit1 = heightLimit2;
                velLimit1 = velLimit2;
            }
            return 0;
        }
        /// <summary>
        /// Only rule 250B has a zone pressure to convert; other rules with data type 0, or type 1
        /// without an entered pressure, give 0.
        /// </summary>
        public double GetWindVelInFtPerSecDefault(double airMassDensity)
        {
            if (LoadRule == 0) { return GetWindVelInFpsFromOPressure(GetNESC250BWindPressure(), airMassDensity); }
            return 0.0;
        }
        /// <summary>
        /// Pressures are kept in kips per square foot; multiplying by 1000 gives pounds per square
        /// foot, so 0.004 ksf becomes 4 psf.
        /// </summary>
        public double GetWindPressureInPsf()
        {
            return GetWindPressureInKsf() * 1000;
        }
        public double GetWindPressureInKsf()
        {
            return GetWindPressureInKsf(WindDataType, LoadingZone, WindPressureInKsf);
        }
        /// <summary>
        /// Type 0 ignores the stored pressure and returns the 250B zone value whatever LoadRule is.
        /// Type 2 or above returns 0 because the profile holds velocities rather than a pressure.
        /// </summary>
        public static double GetWindPressureInKsf(int windDataType, int loadingZone, double windPressureInKsf)
        {
            if (windDataType == 0) { return GetNESC250BWindPressure(loadingZone); }
            if (windDataType == 1) { return windPressureInKsf; }
            
            return 0;
        }

        /// <summary>
        /// return the wind pressure in kips per square foot
        /// </summary>
        /// <returns></returns>
		private double GetNESC250BWindPressure()
		{
		    return GetNESC250BWindPressure(LoadingZone);
		}
        /// <summary>
        /// Zones 0, 1 and 4 give 4 psf and zones 2 and 3 give 9 psf, expressed in ksf; an unknown
        /// zone gives 0.
        /// </summary>
        private static double GetNESC250BWindPressure(int loadingZone)
        {
        	if (loadingZone == 0) { return 4.0 / 1000; } // Heavy Loading region
            if (loadingZone == 1) { return 4.0 / 1000; } // Medium Loading region
            if (loadingZone == 2) { return 9.0 / 1000; } // Light Loading region
            if (loadingZone == 3) { return 9.0 / 1000; } // Warm Island Low
            if (loadingZone == 4) { return 4.0 / 1000; } // Warm Island High
            return 0;
        }
        /// <summary>
        /// Inverts the dynamic pressure relation p = ρv²/2, so airMassDensity must be in units
        /// consistent with ksf and ft/s. A zero density yields an infinite or NaN result, and a
        /// negative pressure gives NaN.
        /// </summary>
        public static double GetWindVelInFpsFromOPressure(double windPressureInksf, double airMassDensity)
        {
            return Math.Sqrt(2 * windPressureInksf / airMassDensity);
        }
        /// <summary>
        /// Exact inverse of GetWindVelInFpsFromOPressure for the same density.
        /// </summary>
        public static double GetWindPressureFromVelInFtPerSec(double windVelInFtPerSec, double airMassDensity)
        {
            return windVelInFtPerSec * windVelInFtPerSec / 2 * airMassDensity;
        }
        /// <summary>
        /// return the value in miles per hour
        /// </summary>
        /// <returns></returns>
        public double GetWindSpeedInMilePerSec(double height)
        {
            // Multiplying ft/s by 3600 s/h and dividing by 5280 ft/mile gives miles per hour; for
            // example 88 ft/s gives 60.
            return GetWindVelInFtPerSec(UnitSystemWindPressure.AirMassDensity, height) * 3600 / 5280;
        }

        /// <summary>
        /// Only the exact sentinel −101 is replaced by the default; any other value, including 0,
        /// is returned as entered.
        /// </summary>
        public double GetTemperature()
        {
            if (Temperature == NESC250BCD.TemperatureDefaultLimit) { return GetTemperatureDefault(); }
            return Temperature;
        }
        public double GetTemperatureDefault()
        {
            return GetTemperatureDefault(LoadRule, LoadingZone);
        }
        /// <summary>
        /// Defaults in °F: the 250B zone value, 60 under 250C, 15 under 250D, and 0 for any other
        /// rule index.
        /// </summary>
        public static double GetTemperatureDefault(int loadRule, int loadingZone)
        {
			if (loadRule == 0) { return GetTemperatureNESC250B(loadingZone); }
			if (loadRule == 1) { return TemperatureNormal; }
			if (loadRule == 2) { return 15.0; }
            return 0.0;
        }
        /// <summary>
        /// positive caused by rise in temperature, negative caused by drop in temperature,
        /// relative to the normal temperature of 60 F
        /// </summary>
        /// <returns></returns>
        public double GetTemperatureChange()
        {
            // Example: the heavy zone under 250B defaults to 0 °F, giving a change of −60.
            return GetTemperature() - TemperatureNormal;
        }
        private double GetTemperatureNESC250B()
        {
            return GetTemperatureNESC250B(LoadingZone);
        }
        private static double GetTemperatureNESC250B(int loadingZone)
        {
            if (loadingZone == 0) { return 0.0; }
			if (loadingZone == 1) { return 15.0; }   // Medium
			
            if (loadingZone == 2) { return 30.0; }

            if (loadingZone == 3) { return 50.0; }  // Warm Island Low

            if (loadingZone == 4) { return 15.0; }   // Warm Island High
            return 0.0;
        }


        public double GetAdditiveConstantInKipFt()
        {
            if (AdditiveConstant > AdditiveConstantDefaultLimit) { return AdditiveConstant; }
            return GetAdditiveConstantLoadInKpFtDefault();
        }
        public double GetAdditiveConstantLoadInKpFtDefault()
        {
            return GetAdditiveConstantLoadInKpFtDefault(LoadRule, LoadingZone);
        }
        /// <summary>
        /// Only 250B has additive constants; for example zone 0 gives 0.0003 kip/ft, which is 0.3
        /// lb per foot.
        /// </summary>
        public static double GetAdditiveConstantLoadInKpFtDefault(int loadRule, int loadingZone)
        {
            if (loadRule != 0) { return 0.0; }  // NESC

            if (loadingZone == 0) { return 0.0003; }
            if (loadingZone == 1) { return 0.0002; }
            if (loadingZone == 2) { return 0.00005; }
            if (loadingZone == 3) { return 0.00005; }
            if (loadingZone == 4) { return 0.00002; }
            return 0.0;
        }


        /// <summary>
        /// Tower height uses the stepped table and, above 250 ft, the formula at 67% of the height;
        /// the effective-height variant goes straight to the formula.
        /// </summary>
        public double GetKz_StructureFromTowerHeight(double towerHeightInFt)
        {
            return GetKz_Structure(towerHeightInFt, false);
        }
        public double GetKz_StructureFromEffectiveHeight(double effectiveHeightInFt)
        {
            return GetKz_Structure(effectiveHeightInFt, true);
        }
        private double GetKz_Structure(double hInFt, bool useComponentApproach)
        {
            if (Kz_Structure > 0) { return Kz_Structure; }
            return GetKz_StructureDefault(hInFt, useComponentApproach);
        }
        /// <summary>
        /// Height-free variant: without a height it can only report an override or the 250B
        /// constant 1.0. Under 250C and 250D it returns 0, so callers there need the height-based
        /// overloads.
        /// </summary>
        public double GetKz_Structure()
        {
            if (Kz_Structure > 0) { return Kz_Structure; }
            if (LoadRule == 0) { return 1.0; }
            return 0.0;
        }
        public double GetKz_StructureDefault(double hInFt, bool useComponentApproach)
        {
            // Rule 250B uses no height adjustment.
            if (LoadRule == 0) { return 1.0; }
            return GetKz_StructureTable250d2(hInFt, useComponentApproach);
        }

        /// <summary>
        /// Table 250-2 for structures; 67% of the height is used as effective height above the table range.
        /// </summary>
        /// <param name="hInFt"></param>
        /// <param name="useComponentApproach"></param>
        /// <returns></returns>
        private double GetKz_StructureTable250d2(double hInFt, bool useComponentApproach)
        {
            // Checked before the approach flag, so both paths cap at 1.85 above 900 ft.
            if (hInFt > 900) { return 1.85; }

            if (useComponentApproach) { return GetKz_Table250d2Formula(hInFt); }
            if (hInFt <= 33) { return 0.90; }
            if (hInFt <= 50) { return 1.00; }
            if (hInFt <= 80) { return 1.10; }
            if (hInFt <= 115) { return 1.20; }
            if (hInFt <= 165) { return 1.30; }
            if (hInFt <= 250) { return 1.40; }
            return GetKz_Table250d2Formula(0.67 * hInFt);
        }
        /// <summary>
        /// Kz = 2.01·(h/900)^(2/9.5), floored at 0.85; the floor takes over below roughly 15 ft.
        /// Example: 300 ft gives 2.01·(1/3)^0.2105 ≈ 1.59, and a 300 ft tower on the table path
        /// evaluates the formula at 201 ft and gets ≈ 1.47.
        /// </summary>
        private double GetKz_Table250d2Formula(double hInFt)
        {
            double hFrac = hInFt / 900;
            double result = 2.01 * Math.Pow(hFrac, 2.0 / 9.5);
            if (result < 0.85) { return 0.85; }
            return result;
        }
        /// <summary>
        /// Wires are isotropic.
        /// </summary>
        /// <param name="hInFt"></param>
        /// <returns></returns>
        private double GetKz_WireTable250d2(double hInFt)
        {
            // Each wire step sits 0.1 above the structure step for the same height band, and above
            // 250 ft the formula uses the full height with no 67% factor.
            if (hInFt > 900) { return 2.01; }
            if (hInFt <= 33) { return 1.0; }
            if (hInFt <= 50) { return 1.1; }
            if (hInFt <= 80) { return 1.2; }
            if (hInFt <= 115) { return 1.30; }
            if (hInFt <= 165) { return 1.40; }
            if (hInFt <= 250) { return 1.50; }
            return GetKz_Table250d2Formula(hInFt);
        }
        public double GetKz_WireUsingFormula(double hInFt)
        {
            return GetKz_Wire(hInFt, true);
        }
        public double GetKz_WireUsingTable(double hInFt)
        {
            return GetKz_Wire(hInFt, false);
        }
        /// <summary>
        /// An entered Kz_Wire overrides both the table and the formula paths.
        /// </summary>
        private double GetKz_Wire(double hInFt, bool useFormulaOnly)
        {
            if (Kz_Wire > 0) { return Kz_Wire; }
            return GetKz_WireDefault(hInFt, useFormulaOnly);
        }
        public double GetKz_Wire()
        {
            if (Kz_Wire > 0) { return Kz_Wire; }
            if (LoadRule == 0) { return 1.0; }
            return 0.0;
        }
        /// <summary>
        /// The 900 ft cap returns 2.01, the same value the formula reaches at exactly 900 ft.
        /// </summary>
        public double GetKz_WireDefault(double hInFt, bool useFormulaOnly)
        {
            if (LoadRule == 0) { return 1.0; }

            if (hInFt > 900) { return 2.01; }

            if (useFormulaOnly) { return GetKz_Table250d2Formula(hInFt); }
            return GetKz_WireTable250d2(hInFt);
        }

        /// <summary>
        /// All three public structure GRF entry points share one override check. They differ only
        /// in whether the height is already effective and whether the tables are skipped.
        /// </summary>
        public double GetGRF_StructureFromTowerHeightUsingTable(double towerHeightInFt)
        {
            return GetGRF_Structure(towerHeightInFt, false, false);
        }
        public double GetGRF_StructureFromTowerHeightUsingFormula(double towerHeightInFt)
        {
            return GetGRF_Structure(towerHeightInFt, false, true);
        }
        public double GetGRF_StructureFromEffectiveHeight(double effectiveHeightInFt, bool useFormulaOnly)
        {
            return GetGRF_Structure(effectiveHeightInFt, true, useFormulaOnly);
        }
        private double GetGRF_Structure(double hInFt, bool useComponentApproach, bool useFormulaOnly)
        {
            if (GRF_General > 0) { return GRF_General; }
            return GetGRF_StructureDefault(hInFt, useComponentApproach, useFormulaOnly);
        }
        public double GetGRF_Structure()
        {
            if (GRF_General > 0) { return GRF_General; }
            if (LoadRule == 0) { return 1.0; }
            return 0.0;
        }
        /// <summary>
        /// Dispatches by code year: index 0 goes to the 2017 metric table and formula, and any
        /// other value to the 2023 ones, which work in feet.
        /// </summary>
        public double GetGRF_StructureDefault(double hInFt, bool useComponentApproach, bool useFormulaOnly)
        {
        	if (LoadRule == 0){ return 1.0; } //   NESC  
            if (CodeYear == 0)
            {
                return GetGRF_StructureTable250d3Y2017(hInFt, useComponentApproach, useFormulaOnly);
            }
            else
            {
                return GetGRF_StructureTable250d3aY2023(hInFt, useComponentApproach, useFormulaOnly);
            }
        }
        private double GetGRF_StructureTable250d3aY2023(double hInFt, bool useComponentApproach, bool useFormulaOnly)
        {
            // The table value 0.85 covers every height below 200 ft, whatever the approach flag.
            if (!useFormulaOnly && hInFt < 200)
            {
                return 0.85;
            }

            // formula 250-2
            double Lh = 220;
            double zEff = hInFt;
            // Tower height is reduced to 67% to give the effective height; the component approach
            // passes an effective height already.
            if (!useComponentApproach) { zEff = 0.67 * hInFt; }
            // Size-effect term with Lh = 220 ft; its square root scales the gust term in the
            // numerator.
            double baseQ = 1.0 / (1.0 + 0.56 * zEff / Lh);
            double GRF = Math.Sqrt(baseQ);

            double G = 0.2;

            // Turbulence intensity is 0.2 at 33 ft and below and is reduced by the one-sixth power
            // above that.
            if (zEff > 33) { G *= Math.Pow(33.0 / zEff, 1.0 / 6.0); }

            // Example: a 300 ft tower on the formula path gives zEff = 201, baseQ ≈ 0.662 (root
            // 0.813) and G ≈ 0.148, so the result is (1 + 4.6·0.148·0.813)/(1 + 6.1·0.148) ≈
            // 1.554/1.903 ≈ 0.82.
            return (1.0 + 4.6 * G * GRF) / (1.0 + 6.1 * G);
        }
        private double GetGRF_StructureTable250d3Y2017(double hInFt, bool useComponentApproach, bool useFormulaOnly)
        {
            // The 2017 table and formula are in metres, while the height arrives in feet.
            double hInMeter = hInFt * 0.3048;
            if (!useFormulaOnly)
            {
                if (hInMeter <= 10) { return 1.00; }
                if (hInMeter <= 15) { return 0.96; }
                if (hInMeter <= 25) { return 0.93; }
                if (hInMeter <= 35) { return 0.89; }
                if (hInMeter <= 50) { return 0.86; }
                if (hInMeter <= 75) { return 0.83; }
            }

            // The 67% reduction is applied only after the table check, so the table sees the full
            // height and the formula sees the reduced one.
            if (!useComponentApproach) { hInMeter *= 0.67; }

            return GetGRF_StructureNESC2017Table250d3Formula(hInMeter);
        }
        /// <summary>
        /// G = (1 + 2.7·zg·√Q)/1.43², with zg = 0.346·(10/h)^(1/7) and Q = 1/(1 + 0.56h/67), capped
        /// at 1.0. Example: a 100 m tower passes the table, is reduced to 67 m, and gets zg ≈
        /// 0.264, √Q ≈ 0.801 and G ≈ 1.570/2.045 ≈ 0.77. A height of 0 makes zg infinite, which the
        /// cap turns into 1.0.
        /// </summary>
        private double GetGRF_StructureNESC2017Table250d3Formula(double hInM)
        {
            double alphaRetri = 1.43;
            double zg = 10.0 / hInM;
            zg = 0.346 * Math.Pow(zg, 1.0 / 7.0);

            double Lh = 67;
            double baseQ = 1.0 / (1.0 + 0.56 * hInM / Lh);

            double G = (1 + 2.7 * zg * Math.Sqrt(baseQ)) / alphaRetri / alphaRetri;
            if (G > 1.0) { return 1.0; }
            return G;
        }

    
        /// <summary>
        /// The span LinFt is in feet; the 2017 path converts both height and span to metres before
        /// the table lookup.
        /// </summary>
        public double GetGRF_Wire(double hInFt, double LinFt, bool useFormulaOnly)
        {
            if (GRF_Wire > 0) { return GRF_Wire; }
            return GetGRF_WireDefault(hInFt, LinFt, useFormulaOnly);
        }
        /// <summary>
        /// Like the height-free GetGRF_Structure, this form returns 0 under 250C and 250D unless
        /// GRF_Wire is entered.
        /// </summary>
        public double GetGRF_Wire()
        {
            if (GRF_Wire > 0) { return GRF_Wire; }
            if (LoadRule == 0) { return 1.0; }
            return 0.0;
        }
        public double GetGRF_WireDefault(double hInFt, double LinFt, bool useFormulaOnly)
        {
            if (LoadRule == 0) { return 1.0; }
            
            if (CodeYear == 0)
            {
                return GetGRF_Table250_3Wire2017(hInFt * 0.3048, LinFt * 0.3048, useFormulaOnly);
            }
            else
            {
                return GetGRF_WireNESC250CD2023(hInFt, LinFt, useFormulaOnly);
            }
        }

        private double GetGRF_WireNESC250CD2023(double hInFt, double LinFt, bool useFormulaOnly)
        {
            // The table applies only below 250 ft of height and 2000 ft of span; longer spans or
            // taller wires fall to the formula even when tables are allowed.
            if (!useFormulaOnly && hInFt < 250)
            {
                if (LinFt < 50) {  return 0.85; }
                if (LinFt < 250) { return 0.86; }
                if (LinFt < 500) { return 0.79; }
                if (LinFt < 750) { return 0.74; }
                if (LinFt < 1000) { return 0.72; }
                if (LinFt < 1500) { return 0.70; }
                if (LinFt < 2000) { return 0.68; }                                                                        
            }
            return GetGRF_WireNESC250CD2023Table250d3bFormula(hInFt, LinFt);
        }
        /// <summary>
        /// Same form as the 2023 structure formula, but the size term uses the span, Q = 1/(1 +
        /// 0.8L/220), and the height is used in full. Example: 100 ft height and a 1000 ft span
        /// give √Q ≈ 0.464, G ≈ 0.166 and a result of about 1.355/2.014 ≈ 0.67.
        /// </summary>
        private double GetGRF_WireNESC250CD2023Table250d3bFormula(double hInFt, double sLinFt)
        {
            double Lh = 220;
            double zEff = hInFt;
            double baseQ = 1.0 / (1.0 + 0.8 * sLinFt / Lh);
            double GRF = Math.Sqrt(baseQ);

            double G = 0.2;
            if (zEff > 33) { G *= Math.Pow(33.0 / zEff, 1.0 / 6.0); }
            return (1.0 + 4.6 * G * GRF) / (1.0 + 6.1 * G);
        }
        
        /// <summary>
        /// Stepped 2017 wire table indexed by height band and then span, both in metres. Heights
        /// above 75 m, or spans beyond the last step of a band, skip to the formula.
        /// </summary>
        private double GetGRF_Table250_3Wire2017(double hInMeter, double LinMeter, bool useFormulaOnly)
        {
            if (!useFormulaOnly)
            {
                if (hInMeter <= 10)
                {
                    if (LinMeter <= 75) { return 0.91; }
                    if (LinMeter <= 150) { return 0.86; }
                    if (LinMeter <= 225) { return 0.79; }
                    if (LinMeter <= 300) { return 0.75; }
                    if (LinMeter <= 450) { return 0.72; }
                    if (LinMeter <= 600) { return 0.69; }
                }
                else if (hInMeter <= 15)
                {
                    if (LinMeter <= 75) { return 0.87; }
                    if (LinMeter <= 150) { return 0.82; }
                    if (LinMeter <= 225) { return 0.76; }
                    if (LinMeter <= 300) { return 0.73; }
                    if (LinMeter <= 450) { return 0.70; }
                    if (LinMeter <= 600) { return 0.67; }
                }
                else if (hInMeter <= 25)
                {
                    if (LinMeter <= 75) { return 0.85; }
                    if (LinMeter <= 150) { return 0.80; }
                    if (LinMeter <= 225) { return 0.75; }
                    if (LinMeter <= 300) { return 0.71; }
                    if (LinMeter <= 450) { return 0.69; }
                    if (LinMeter <= 600) { return 0.66; }
                }
                else if (hInMeter <= 35)
                {
                    if (LinMeter <= 75) { return 0.82; }
                    if (LinMeter <= 150) { return 0.78; }
                    if (LinMeter <= 225) { return 0.73; }
                    if (LinMeter <= 300) { return 0.70; }
                    if (LinMeter <= 450) { return 0.68; }
                    if (LinMeter <= 600) { return 0.65; }
                }
                else if (hInMeter <= 50)
                {
                    if (LinMeter <= 75) { return 0.81; }
                    if (LinMeter <= 150) { return 0.77; }
                    if (LinMeter <= 225) { return 0.72; }
                    if (LinMeter <= 300) { return 0.69; }
                    if (LinMeter <= 450) { return 0.67; }
                    if (LinMeter <= 600) { return 0.64; }
                }
                else if (hInMeter <= 75)
                {
                    if (LinMeter <= 79) { return 0.81; }
                    if (LinMeter <= 150) { return 0.75; }
                    if (LinMeter <= 225) { return 0.71; }
                    if (LinMeter <= 300) { return 0.68; }
                    if (LinMeter <= 450) { return 0.66; }
                    if (LinMeter <= 600) { return 0.63; }
                }
            }
            return GetGRF_WireNESC2017Table250d3Formula(hInMeter, LinMeter);
        }
        /// <summary>
        /// Same structure as the 2017 structure formula, with the span in the size term, 1/(1 +
        /// 0.8L/67), and a cap of 0.91 instead of 1.0; 0.91 is also the largest table entry.
        /// </summary>
        private double GetGRF_WireNESC2017Table250d3Formula(double hInMeter, double sLinMeter)
        {
            double alphaRetri = 1.43;
            double zg = 10.0 / hInMeter;
            zg = 0.346 * Math.Pow(zg, 1.0/7.0);

            double Lh = 67;
            double base1 = 1.0 / (1.0 + 0.8 * sLinMeter / Lh);

            double G = (1 + 2.7 * zg * Math.Sqrt(base1))/alphaRetri/alphaRetri;
            if (G > 0.91) { return 0.91; }
            return G;
        }

        /// <summary>
        /// A positive entered factor wins; otherwise the result is 1.0 for every rule and grade.
        /// </summary>
        public double GetImportanceFactor()
        {
            if (ImportanceFactor > 0) { return ImportanceFactor; }
            return GetImportanceFactorDefault();
        }
        public double GetImportanceFactorDefault()
        {
            return 1.0;
        }

        /// <summary>
        /// Leaves every field at its initializer: sentinels for ice, density, additive constant and
        /// temperature, zeros for the factors, CodeYear 1 and an empty profile.
        /// </summary>
        public NESC250BCD()
        {
        }

		public NESC250BCD(string name):base(name)
		{
		}
        /// <summary>
        /// The base copy constructor runs first, then Set copies the loading fields and clones the
        /// wind profile.
        /// </summary>
        public NESC250BCD(NESC250BCD nesc):base(nesc)
        {
            Set(nesc);
        }

        /// <summary>
        /// From display name BR24 (heavy), remove characters from ( to the end
        /// </summary>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public static string GetNameFromDisplayName(string displayName)
        {
            // Cuts at the first space followed by a parenthesis, so "Zone A (Medium, Grade B)"
            // yields "Zone A"; a name without " (" is returned unchanged, and a null argument
            // throws at IndexOf.
            int index = displayName.IndexOf(" (");
            if (index < 0) { return displayName; }
            return displayName.Substring(0,index);
        }
        public string GetDisplayName()
        {
            return GetName() + " " + GetAppendName();
        }
        /// <summary>
        /// Builds the parenthesised suffix, for example "(Medium, Grade C)" under 250B, or the wind
        /// pressure in psf with at most one decimal under 250C; 250D also adds the ice thickness in
        /// inches. A 250B zone outside 0–4 contributes nothing but the grade.
        /// </summary>
        private string GetAppendName()
        {
            string appendName = "(";
            if (LoadRule == 0)
            {
                if (LoadingZone == 0) { appendName += "Heavy, "; }
                else if (LoadingZone == 1) { appendName += "Medium, "; }
                else if (LoadingZone == 2) { appendName += "Light, "; }
                else if (LoadingZone == 3) { appendName += "Warm Island Low, "; }
                else if (LoadingZone == 4) { appendName += "Warm Island High, "; }
            }
            else if (LoadRule == 1)
            {
                // The format "#0.#" drops a trailing zero, so 0.009 ksf prints as "9psf".
                appendName += GetWindPressureInPsf().ToString("#0.#") + "psf, ";
            }
			else if (LoadRule == 2)
			{
				appendName += GetWindPressureInPsf().ToString("#0.#") + " psf, " + GetIceRadialThicknessInInch().ToString(".##") + " in, ";
			}
            appendName += "Grade " + GetConstructionGradeLetter() + ")";
            return appendName;
        }

        /// <summary>
        /// Depends on the completion status of the input data
        /// If data is complete, return Color.Black
        /// If data contains some error to be corrected, return Color.Red
        /// else data contain minimum but effective value, return Color.Blue
        /// </summary>
        /// <returns></returns>
        public Color GetInputDataCompletionColor()
        {
            int code = GetDataCompletionCode();
            if (code == -1) { return Color.Red; }
            if (code == 1) { return Color.Blue; }
            return Color.Black;
        }
        /// <summary>
        /// The zone default counts as complete (0). A missing pressure for type 1 or an empty
        /// profile for type 2 is an error (−1), and any other entered wind data counts as a change
        /// (1).
        /// </summary>
        public int GetDataCompletionCodeForWindData()
        {
            if (WindDataType == 0) { return 0; }
            if ((WindDataType == 1 && WindPressureInKsf <= 0)
             || (WindDataType == 2 && WindVelProfile.Count == 0)) { return -1; }
            return 1;
        }
        /// <summary>
        /// Flags a change only when an entered value differs from the rule and zone default, so
        /// entering the default itself keeps the code at 0.
        /// </summary>
        public int GetDataCompletionCodeForIceThickness()
        {
            if (IceRadialThickness > IceRadialThicknessDefaultLimit
                && IceRadialThickness != GetIceRadialThicknessDefault(LoadRule, LoadingZone))
            {
                return 1;
            }
            return 0;
        }
        public int GetDataCompletionCodeForIceDensity()
        {
            if (IceDensity > IceDensityDefaultLimit
                && IceDensity != GetIceDensityDefault())
            {
                return 1;
            }
            return 0;
        }
        public int GetDataCompletionCodeForAdditiveConstant()
        {
            if (AdditiveConstant > AdditiveConstantDefaultLimit
                && AdditiveConstant != GetAdditiveConstantLoadInKpFtDefault())
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Tests for a value above the sentinel, so any entered temperature other than the rule and
        /// zone default counts as a change.
        /// </summary>
        public int GetDataCompletionCodeForTemperature()
        {
            if (Temperature > TemperatureDefaultLimit
                && Temperature != GetTemperatureDefault())
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Checks run in a fixed order and the first nonzero code wins, so a wind error (−1)
        /// outranks everything else. The later factor checks can only raise the result to 1.
        /// </summary>
        public int GetDataCompletionCode()
        {
            int code = GetDataCompletionCodeForWindData();
            if (code != 0) { return code; }
            code = GetDataCompletionCodeForIceThickness();
            if (code != 0) { return code; }
            code = GetDataCompletionCodeForIceDensity();
            if (code != 0) { return code; }
            code = GetDataCompletionCodeForAdditiveConstant();
            if (code != 0) { return code; }
            code = GetDataCompletionCodeForTemperature();
            if (code != 0) { return code; }

            if (SF_Braces > 0 && SF_Braces != GetSF_BracesDefault()) { code = 1; }
            if (SF_GuyWire > 0 && SF_GuyWire != GetSF_GuyWireDefault()) { code = 1; }
            if (LFVertical > 0 && LFVertical != GetLFVerticalDefault()) { code = 1; }
            // The LFT_Wind, Kz and GRF defaults depend on crossing, height or span arguments that
            // are not available here, so any positive entered value counts as a change.
            if (LFT_Wind > 0) { code = 1; }
            if (LFT_WireTension > 0 && LFT_WireTension != GetLFT_WireTensionDefault()) { code = 1; }
            if (LFL_General > 0 && LFL_General != GetLFL_GeneralDefault()) { code = 1; }
            if (LFL_Deadend > 0 && LFL_Deadend != GetLFL_DeadendDefault()) { code = 1; }
            if (Kz_Structure > 0) { code = 1; }
            if (Kz_Wire > 0) { code = 1; }
            if (GRF_General > 0) { code = 1; }
            if (GRF_Wire > 0) { code = 1; }
            if (ImportanceFactor > 0 && ImportanceFactor != GetImportanceFactorDefault()) { code = 1; }

            return code;
        }

        /// <summary>
        /// True only when every numeric field holds its zero or sentinel and CodeYear is the 2017
        /// index 0; Name and WindVelProfile are not examined.
        /// </summary>
        public bool IsAllDefault()
        {
			if (CodeYear != 0) {return false;}
			if (LoadRule != 0) {return false;}
			if (LoadingZone != 0) {return false;}
			if (ConstructionGrade != 0) {return false;}
			if (IceDensity != IceDensityDefaultLimit) {return false;}
			if (SF_Braces != 0) {return false;}
			if (SF_GuyWire != 0) {return false;}
			if (LFVertical != 0) {return false;}
			if (LFT_Wind != 0) {return false;}
			if (LFT_WireTension != 0) {return false;}
			if (LFL_General != 0) {return false;}
			if (LFL_Deadend != 0) {return false;}
			if (IceRadialThickness != IceRadialThicknessDefaultLimit) {return false;}
			if (WindDataType != 0) {return false;}
			if (WindPressureInKsf != 0) {return false;}
			if (Temperature != TemperatureDefaultLimit) {return false;}
			if (Kz_Structure != 0) {return false;}
			if (Kz_Wire != 0) {return false;}
			if (GRF_General != 0) {return false;}
			if (GRF_Wire != 0) {return false;}
			if (ImportanceFactor != 0) {return false;}
			if (AdditiveConstant != AdditiveConstantDefaultLimit) {return false;}
            return true;
        }

        /// <summary>
        /// Copies every loading field and the name. The profile is rebuilt by
        /// DuplicateWindVelProfile, so later edits to one instance's profile do not reach the
        /// other.
        /// </summary>
        public void Set(NESC250BCD nesc)
        {
            Name = nesc.Name;

            CodeYear = nesc.CodeYear;
            LoadRule = nesc.LoadRule;
            LoadingZone = nesc.LoadingZone;
            ConstructionGrade = nesc.ConstructionGrade;
            IceDensity = nesc.IceDensity;
            SF_Braces = nesc.SF_Braces;
            SF_GuyWire = nesc.SF_GuyWire;
            LFVertical = nesc.LFVertical;
            LFT_Wind = nesc.LFT_Wind;
            LFT_WireTension = nesc.LFT_WireTension;
            LFL_General = nesc.LFL_General;
            LFL_Deadend = nesc.LFL_Deadend;
            IceRadialThickness = nesc.IceRadialThickness;
            WindPressureInKsf = nesc.WindPressureInKsf;
            WindDataType = nesc.WindDataType;
            Temperature = nesc.Temperature;
            Kz_Structure = nesc.Kz_Structure;
            Kz_Wire = nesc.Kz_Wire;
            GRF_General = nesc.GRF_General;
            GRF_Wire = nesc.GRF_Wire;
            ImportanceFactor = nesc.ImportanceFactor;
            AdditiveConstant = nesc.AdditiveConstant;

            WindVelProfile = DuplicateWindVelProfile(nesc.WindVelProfile);
        }
        /// <summary>
        /// Builds a new SortedList with the same height keys and velocities; keys that are not
        /// boxed doubles make the foreach cast throw.
        /// </summary>
        public static SortedList DuplicateWindVelProfile(SortedList windVelProfile)
        {
            SortedList result = new SortedList();
            foreach (double height in windVelProfile.GetKeyList())
            {
                result.Add(height, windVelProfile[height]);
            }
            return result;
        }
        /* Currently for equality typically we use display name whenever possible, this equalUnderDisplay uses
         * the comparison of the same underlying numerical vlaues as compared in the Display.
         * This is done for wind pressure/velocity as displayed in the psf or mile per hour.
         * It is also similar to the treatment in mechanical load and strength.
         * 
         * The ice thickness is displayed in in, Temperature in F.
         */
        public bool EqualUnderDisplay(NESC250BCD nesc)
        {
            // Integer indices must match exactly, while doubles, including sentinel values, go
            // through ObjectUtil.EqualUnderDisplay; Name is not compared.
            if(nesc == null) { return false; }

            if (CodeYear != nesc.CodeYear || LoadRule != nesc.LoadRule || LoadingZone != nesc.LoadingZone 
                || ConstructionGrade != nesc.ConstructionGrade) { return false; }

            if (WindDataType != nesc.WindDataType) { return false; }

            if (!ObjectUtil.EqualUnderDisplay(IceDensity, nesc.IceDensity)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(SF_Braces, nesc.SF_Braces)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(SF_GuyWire, nesc.SF_GuyWire)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(LFVertical, nesc.LFVertical)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(LFT_Wind, nesc.LFT_Wind)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(LFT_WireTension, nesc.LFT_WireTension)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(LFL_General, nesc.LFL_General)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(LFL_Deadend, nesc.LFL_Deadend)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(IceRadialThickness, nesc.IceRadialThickness)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(AdditiveConstant, nesc.AdditiveConstant)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(WindPressureInKsf, nesc.WindPressureInKsf)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(Temperature, nesc.Temperature)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(Kz_Structure, nesc.Kz_Structure)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(Kz_Wire, nesc.Kz_Wire)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(GRF_General, nesc.GRF_General)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(GRF_Wire, nesc.GRF_Wire)) { return false; }
            if (!ObjectUtil.EqualUnderDisplay(ImportanceFactor, nesc.ImportanceFactor)) { return false; }

            if (!EqualForWindVelProfile(nesc.WindVelProfile)) { return false; }

            return true;
        }
        public bool EqualForWindVelProfile(SortedList wvp)
        {
            return EqualFor2WindVelProfiles(wvp, WindVelProfile);
        }
        /// <summary>
        /// Both lists are sorted by height, so pairs are compared by position, and differing counts
        /// fail at once; a null list throws.
        /// </summary>
        public static bool EqualFor2WindVelProfiles(SortedList wvp1, SortedList wvp2)
        {
            if (wvp1.Count != wvp2.Count) { return false; }

            for(int ii=0; ii < wvp1.Count; ii++)
            {
                double height1 = (double)wvp1.GetKey(ii);
                double height2 = (double)wvp2.GetKey(ii);
                if (!ObjectUtil.EqualUnderDisplay(height1, height2)) { return false; }

                double vel1 = (double)wvp1.GetByIndex(ii);
                double vel2 = (double)wvp2.GetByIndex(ii);
                if (!ObjectUtil.EqualUnderDisplay(vel1, vel2)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Turns (X, Y) points into a height-to-velocity profile. When several points share a
        /// height, the first one is kept and the rest are dropped, which avoids the
        /// ArgumentException that SortedList.Add raises on a duplicate key.
        /// </summary>
        public static SortedList ToWindVelocityProfile(ArrayList hvList)
        {
            SortedList result = new SortedList();
            foreach (Double2D hv in hvList)
            {
                if (!result.Contains(hv.X)) { result.Add(hv.X, hv.Y); }
            }
            return result;
        }
        /// <summary>
        /// Starts from null and appends through StringUtil, so a null result means nothing was
        /// reported.
        /// </summary>
        public override string GetDataCheckMessage()
        {
            string errMsg = null;
            if (WindDataType > 2 && WindPressureInKsf < 0) { errMsg = AddErrMsg(errMsg, "Wind pressure/velocity cannot be negative."); }

            return errMsg;
        }
        private string AddErrMsg(string totalErrMsg, string newErrMsg)
        {
            return StringUtil.AddErrMsg(totalErrMsg, newErrMsg);
        }
	}
}
