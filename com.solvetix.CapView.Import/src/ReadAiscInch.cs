/*
 * Imports wide-flange rows whose values are given in inches, scales each one by fixed powers of 12
 * and then recalculates the section. The constructor sets the shared Unit.Current to 2 and locks
 * it with UnitCannotBeChanged, so creating this importer changes the unit setting for other code
 * as well. Rows are split on blanks, screened by IsDataGood, imported under the name in field 0
 * and mapped in SetData by fixed column positions.
 */
using System;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{

	/// <summary> 
    /// Read AISC only import data like:
    /// W36X160  WF  47.0  12.4  9750.0  295.0  12.0  1.02  36.01  0.65  0.75
    /// Area  J  I22  I33  bf  tf  d  tw
    /// This is for special case of the unit in inches.
	/// </summary>
	public class ReadAiscInch:ReadAisc, ICapImport
	{
        public const string INSTRUCTION =
@"AiscName  Type  Area  J  I22  I33  bf  tf  d  tw  Ri

Where

AiscName is the AISC section name, such as W36X160.
Type is the section type and we handle only the 'WF' or 'PLG' type only for now.
Area is the cross section area in in^2.
J is Torsional constant in inch^4.
I22 is Moment of Intertial along the local 2 (major) axis in inch^4.
I33 is Moment of Intertial along the local 3 (minor) in inch^4.
bf is the flange width in inches.
tf is the flange thickness in inches.
d is the depth in inches.
tw is the web thickness.
Ri is the radius of fillet.

Example:
W36X160  WF  47.0  12.4  9750.0  295.0  12.0  1.02  36.01  0.65  0.75";
		
		public ReadAiscInch(System.String dataFileName):base(dataFileName)
		{
            // Unit.Current is shared state, so this is set before any row is read, and
            // UnitCannotBeChanged keeps it fixed.
            Unit.Current = 2;
            UnitCannotBeChanged = true;
        }
		
		public System.String GetInstruction()
		{
			return INSTRUCTION;
		}
		
		public System.String GetLabel()
		{
			return "AISC Section in Inch";
		}

        public override string GetUnitLabel()
        {
            return "Data unit in inches (special case)";
        }
		
		protected override bool IsDataGood(System.String[] rowDataStr)
		{
            // Needs all ten fields up to tw, and the type must be exactly "WF" or "PLG", case-sensitive.
            return rowDataStr != null && rowDataStr.Length >= 10 && (rowDataStr[1].Equals("WF") || rowDataStr[1].Equals("PLG"));
		}

        protected override bool Import(string[] rowDataStr)
        {
            // Uses the first field as the record name for the base Import overload.
            return this.Import(rowDataStr, rowDataStr[0]);
        }
		
		protected override System.String[] ProcessLine(System.String line)
		{
            // Splits on blanks through StringUtil.SplitBlank.
            return StringUtil.SplitBlank(line);
		}

		protected override void  SetData(DrSecAISC s, System.String[] rowDataStr)
		{
            SecAISC aisc = s;
			aisc.Name = rowDataStr[0];
			var type = rowDataStr[1];
			// The type is compared case-sensitively; any other type returns after only Name has
			// been set.
			if (!"WF".Equals(type) && !"PLG".Equals(type))
            {
				return;
            }
			// Lengths are divided by 12, the area by 144 = 12² and J and the inertias by 20736 =
			// 12⁴. For the example row, area 47.0 becomes about 0.3264 and I22 9750.0 becomes
			// about 0.4702.
			aisc.Ax = (System.Double.Parse(rowDataStr[2]) / 144);
			aisc.J = (System.Double.Parse(rowDataStr[3]) / 20736);
			aisc.I22 = (System.Double.Parse(rowDataStr[4]) / 20736);
			aisc.I33 = (System.Double.Parse(rowDataStr[5]) / 20736);
			aisc.Bf = (System.Double.Parse(rowDataStr[6]) / 12);
			aisc.Tf = (System.Double.Parse(rowDataStr[7]) / 12);
			aisc.D = (System.Double.Parse(rowDataStr[8]) / 12);
			aisc.Tw = (System.Double.Parse(rowDataStr[9]) / 12);
			// Ri is an optional eleventh field. SecType is not assigned in this method, so the
			// test uses the value aisc already carries, and for types 18 and 19 Ri is stored
			// unscaled, matching the ET and TTU branches of ReadAiscAll.
			if (rowDataStr.Length > 10)
			{
                if (aisc.SecType == 18 || aisc.SecType == 19)
                    aisc.Ri = (System.Double.Parse(rowDataStr[10]));
                else
					aisc.Ri = (System.Double.Parse(rowDataStr[10]) / 12);
			}
            // Runs after every field is set, so the derived properties reflect the scaled values.
            aisc.Recalculate(false);
        }
		
		public override System.String GetFirstBadDataLine()
		{
			// Returns a fixed message instead of reporting an actual line.
			return "No data check is implemented.";
		}

        void ICapImport.SetDataFile(string dataFile)
        {
            // The explicit interface member forwards to the inherited SetDataFile.
            this.SetDataFile(dataFile);
        }
    }
}
