/*
 * Reads AISC section rows in inches whose first eleven values are those the inch reader parses,
 * followed by eight shear and section-modulus properties. Rows with fewer than nineteen values are
 * reported and skipped, and each accepted row's extra values, converted to database units,
 * overwrite what the base reader set.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// AISC sections in inches as ReadAiscInch reads them, followed by the full properties that
	/// are otherwise calculated: these replace the calculated values.
	/// </summary>
	public class ReadAiscInchFull : ReadAiscInch, ICapImport
	{
		public new const string INSTRUCTION =
@"AiscName  Type  Area  J  I22  I33  bf  tf  d  tw  Ri  ShearAy  ShearAz  JS  S22  S33  JZ  Z22  Z33

Where the first eleven values are those of 'AISC Section in Inch' and

ShearAy and ShearAz are the shear areas along the local 2 and 3 axes in in^2.
JS is the torsional section modulus in in^3.
S22 and S33 are the section moduli along the local 2 and 3 axes in in^3.
JZ is the torsional plastic section modulus in in^3.
Z22 and Z33 are the plastic section moduli along the local 2 and 3 axes in in^3.

Example:
W36X160  WF  47.0  12.4  9750.0  295.0  12.0  1.02  36.01  0.65  0.75  23.4  20.4  19.1  541.0  48.4  30.2  624.0  77.3";

		public ReadAiscInchFull(string dataFileName) : base(dataFileName)
		{
		}

		/// <summary>
		/// Declared with new, so a call made through a ReadAiscInch reference still returns the
		/// base instruction, not this one.
		/// </summary>
		public new string GetInstruction()
		{
			return INSTRUCTION;
		}

		public new string GetLabel()
		{
			return "AISC Section in Inch (Full Properties)";
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Example: a row of eleven values fails here, and the import reports and skips it.
			return base.IsDataGood(rowDataStr) && rowDataStr.Length >= 19;
		}

		protected override void SetData(DrSecAISC s, string[] rowDataStr)
		{
			// The base runs first so that indices 11 to 18 below overwrite the values it sets.
			base.SetData(s, rowDataStr);
			SecAISC aisc = s;
			aisc.Ay = Unit.ToDbArea(rowDataStr[11]);
			aisc.Az = Unit.ToDbArea(rowDataStr[12]);
			aisc.JS = Unit.ToDbVolume(rowDataStr[13]);
			aisc.S22 = Unit.ToDbVolume(rowDataStr[14]);
			aisc.S33 = Unit.ToDbVolume(rowDataStr[15]);
			aisc.JZ = Unit.ToDbVolume(rowDataStr[16]);
			aisc.Z22 = Unit.ToDbVolume(rowDataStr[17]);
			aisc.Z33 = Unit.ToDbVolume(rowDataStr[18]);
		}
	}
}
