/*
 * Imports section rows that give a name, a type keyword and a few key dimensions, and turns them
 * into full section records. IsDataGood screens each split row by its upper-cased type prefix.
 * SetData then resets the target record and maps the dimension fields onto D, Bf, Tw, Tf, Ri, Ra,
 * K or Rt according to the type, converting lengths with Unit.ToDbLength. It finally fills the
 * remaining properties through GetExpandedSection. 'BASIC' rows take a separate path through
 * SetDataBasic, which this class inherits from ReadAisc.
 */
using System;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{

	/// <summary> 
    /// Read combined AISC import data, such as
    /// W36X160  WF  36.01  0.65  12.0  1.02  0.75
    /// ANG30X10X0.5  ANG  30.0  10.0  0.5 
    /// SecName  Type  D1  D2  D3  D4  D5 ...
    /// This is a Imported Extended Format File (.iefs).
	/// </summary>
	public class ReadAiscAll:ReadAisc, ICapImport
	{
        /// <summary>
        /// Help text returned by GetInstruction; the field order it gives for each type has to
        /// match the indices SetData reads, or imported values land in the wrong properties.
        /// </summary>
        public const string INSTRUCTION = 
@"SpecialName  Type  D1 D2 D3 D4 D5 D6 ...

Where

SpecialName is a name of special (like AISC) section, such as W36X160.
Type is the section type, 'ANG', 'BOX', 'CH', 'CONE', 'DTUBES', 'PGB', 'PGD', 'PGU', 'RECT', 'RTB', 'TEE', 'TUBE(CHS)', 'WF', 'PLG', .... , followed by key dimensions that defines the section. 
  Other section properties will be filled automaticall with values calculated from these key dimensions. If a record with the same given name already exists in the database, the new data will override the data in the existing record, 
  except for the case of the 'Basic' type of data where the type in the existing record will be kept as it is.
  For type of 'ANG' that defines an angle section,
D1 or d is the depth.
D2 or bf is the width.
D3 or tf is the uniform thickness.
D4 or Ri is the radius of fillet.

For type of 'BOX',

D1 or d is the depth.
D2 or bf is the width.
D3 or tw is the web thickness.
D4 or tf is the flange thickness (default to D3).

For type of 'CH' that defines a channel section,

D1 or d is the depth.
D2 or bf is the flange width.
D3 or tw is the web thickness.
D4 or tf is the flange thickness.
D5 or Ri is the radius of fillet.

For type of 'CONE',

D1 is the outside diameter at I end.
D2 is the outside diameter at J endh.
D3 is the thickness.

For type of 'DTUBES' that defines a section with double tubes,

D1 is the outside tube diameter.
D2 or bf is the inside tube diameter.
D3 or tw is the outside tube thickness.
D4 or tf is the inside tube thickness.

For type of 'TUBE(CHS)' that defines a circular hollow section,

D1 is the outside tube diameter.
D2 or tf is the inside tube thickness.

For type of 'PGB' that defines a wide flange section with two side walls,

D1 or d is the depth.
D2 or bf is the flange width.
D3 or tw is the web thickness.
D4 or tf is the flange thickness.
D5 is the thickness of two side walls.
D6 or Ri is the radius of fillet.

For type of 'PGD' that defines a wide flange section with two webs,

D1 or d is the depth.
D2 or bf is the flange width.
D3 or tw is the thickness of two webs.
D4 or tf is the flange thickness.
D5 is the distance of two web cente lines.
D6 or Ri is the radius of fillet.


For type of 'PGU' that defines a wide flange section with unsymmetric top and bottom flanges,

D1 or d is the depth.
D2 or bf is the top flange width.
D3 or tw is the web thickness.
D4 or tf is the top flange thickness.
D5 is the bottom flange width (default to D2).
D6 is the bottom flange thickness (default to D4).

For type of 'RECT' that defines a rectangular prism,

D1 or d is the depth.
D2 or bf is the width (default to D1).

For type of 'RTB' that defines a box with curve corners,

D1 or d is the depth.
D2 or bf is the width.
D3 is the thickness.
D4 is the distance from side to the curvature end (>=D3, default to D3).

For type of 'TEE' that defines a tee section,

D1 or d is the depth.
D2 or bf is the top flange width.
D3 or tw is the web thickness.
D4 or tf is the top flange thickness.
D5 or Ri is the radius of fillet.

For type of 'WF' or 'PLG' that defines a wide flange section,

D1 or d is the depth.
D2 or bf is the flange width.
D3 or tw is the web thickness.
D4 or tf is the flange thickness.
D5 or Ri is the radius of fillet.

Example:
W36X160  WF  36.01 0.65 12.0 1.02 0.75
";

        /// <summary>
        /// Only hands the file name to ReadAisc; this class keeps no state of its own.
        /// </summary>
        public ReadAiscAll(System.String dataFileName) : base(dataFileName)
		{
			
		}
		
		public System.String GetInstruction()
		{
			return INSTRUCTION;
		}
		
		/// <summary>
		/// The label comes from CapPropList and tells this importer apart from the basic-property
		/// and inch importers.
		/// </summary>
		public System.String GetLabel()
		{
			return com.solvetix.CapView.Util.CapPropList.IEF_SPECIAL_SECTION_DIMENSIONS;
		}

		/// <summary>
		/// Accepts a row when it has at least name, type and one more field and its type is 'BASIC'
		/// or starts with one of the listed prefixes. The number of dimension fields each type
		/// needs is not checked here, so a row such as 'X ANG 3' passes and SetData then reads up
		/// to index 4 for it.
		/// </summary>
		protected override bool IsDataGood(System.String[] rowDataStr)
		{
            if (rowDataStr == null || rowDataStr.Length < 3)
            {
                return false;
            }
            // ToUpper makes the type test case-insensitive, and StartsWith means longer keywords
            // such as 'WF36' or 'CHANNEL' also pass.
            String type = rowDataStr[1].ToUpper();
            if (type.Equals("BASIC") || type.StartsWith("ANG") || type.StartsWith("BOX") || type.StartsWith("CH")
               || type.StartsWith("CONE") || type.StartsWith("DTUBES") || type.StartsWith("PGB") || type.StartsWith("PGD")
               || type.StartsWith("PGU") || type.StartsWith("RECT") || type.StartsWith("RTB") || type.StartsWith("TEE")
               || type.StartsWith("WF") || type.StartsWith("PLG")  || type.StartsWith("TUBE(CHS)"))
            {
                return true;
            }
            return false;
		}
		
		protected override void  SetData(DrSecAISC s, System.String[] rowDataStr)
		{
			SecAISC aisc = s;
			// Runs before any field is assigned, so a field the row omits keeps whatever
			// SetDefaults leaves rather than a value s held earlier; the zero checks below rely on
			// this.
			aisc.SetDefaults();
            aisc.Name = rowDataStr[0];
			// Description keeps the type keyword exactly as typed, while the branch tests use the
			// upper-cased copy.
			aisc.Description = rowDataStr[1];
			String type = rowDataStr[1].ToUpper();
			// The guessed type is applied only when positive. Every branch below overwrites it, so
			// the guess survives only for a type that none of them matches.
			int guessType = SecAISC.GetSecType(type);
			if (guessType > 0)
			{
				aisc.SecType = guessType;
            }
			// Branches are tried in order with StartsWith and the first match wins, so a keyword
			// like 'CHS' is handled as a channel.
			if (type.Equals("BASIC"))
			{
				aisc.SecType = 2;
				// From index 2 on, the row holds section properties, read the same way
				// ReadAiscBasic reads them.
				SetDataBasic(s, rowDataStr, 2);
			}
			else if (type.StartsWith("ANG"))
			{
				aisc.SecType = 3;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[4]);
				// An ANG row needs at least five fields, or rowDataStr[4] throws
				// IndexOutOfRangeException; the sixth field, the fillet radius, is optional.
				if (rowDataStr.Length > 5)
					aisc.Ri = Unit.ToDbLength(rowDataStr[5]);
			}
			else if (type.StartsWith("BOX"))
			{
				aisc.SecType = 4;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				if (rowDataStr.Length > 5)
					aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				// The flange thickness falls back to the web thickness when it is missing or zero;
				// e.g. 'B1 BOX 10 8 0.5' gives Tw = Tf = 0.5 after conversion.
				if (aisc.Tf == 0)
					aisc.Tf = aisc.Tw;
			}
			else if (type.StartsWith("CH"))
			{
				aisc.SecType = 5;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				// A CH row needs six fields; only the fillet radius at index 6 is optional.
				if (rowDataStr.Length > 6)
					aisc.Ri = Unit.ToDbLength(rowDataStr[6]);
			}
            else if (type.StartsWith("ET"))
			{
				aisc.SecType = 18;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				// Ri and Ra are parsed directly rather than through Unit.ToDbLength, so they are
				// stored as written with no length conversion; an ET row must have eight fields.
				aisc.Ri = (System.Double.Parse(rowDataStr[6]));
				aisc.Ra = (System.Double.Parse(rowDataStr[7]));
			}
            else if (type.StartsWith("TTU"))
            {
                aisc.SecType = 19;
                aisc.D = Unit.ToDbLength(rowDataStr[2]);
                aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
                aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
                aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
                // As for ET, Ri is taken unconverted, and a TTU row must have seven fields.
                aisc.Ri = (System.Double.Parse(rowDataStr[6]));
            }
            else if (type.StartsWith("CONE"))
			{
				aisc.SecType = 9;
				// The two end diameters go into D and Bf and the wall thickness into Tf.
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[4]);
			}
			else if (type.StartsWith("DTUBES"))
			{
				aisc.SecType = 8;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
			}
			else if (type.StartsWith("TUBE(CHS)"))
			{
				// The tube thickness is stored in Tw, and Bf and Tf are not set in this branch.
				aisc.SecType = 0;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[3]);
            }
            else if (type.StartsWith("PGB"))
			{
				aisc.SecType = 12;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				// The fifth dimension, side wall thickness for PGB or web spacing for PGD, is
				// stored in K; Ri at index 7 is optional.
				aisc.K = Unit.ToDbLength(rowDataStr[6]);
				if (rowDataStr.Length > 7)
					aisc.Ri = Unit.ToDbLength(rowDataStr[7]);
			}
			else if (type.StartsWith("PGD"))
			{
				aisc.SecType = 11;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				aisc.K = Unit.ToDbLength(rowDataStr[6]);
				if (rowDataStr.Length > 7)
					aisc.Ri = Unit.ToDbLength(rowDataStr[7]);
			}
			else if (type.StartsWith("PGU"))
			{
				aisc.SecType = 13;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				if (rowDataStr.Length > 6)
					aisc.Ri = Unit.ToDbLength(rowDataStr[6]);
				// Ri and Ra hold the bottom flange width and thickness. When they are absent or
				// zero they default to the top flange Bf and Tf, e.g. 'P1 PGU 30 12 0.5 1.0' gives
				// Ri = 12 and Ra = 1.0 before conversion.
				if (aisc.Ri == 0.0)
					aisc.Ri = aisc.Bf;
				if (rowDataStr.Length > 7)
					aisc.Ra = Unit.ToDbLength(rowDataStr[7]);
				if (aisc.Ra == 0.0)
					aisc.Ra = aisc.Tf;
			}
			else if (type.StartsWith("RECT"))
			{
				aisc.SecType = 7;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				if (rowDataStr.Length > 3)
					aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				// The width is optional and a missing or zero width makes the section square, e.g.
				// 'R1 RECT 6' gives Bf = D = 6 before conversion.
				if (aisc.Bf == 0.0)
					aisc.Bf = aisc.D;
			}
			else if (type.StartsWith("RTB"))
			{
				aisc.SecType = 10;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				// A single thickness serves as both Tw and Tf. K defaults to that thickness when
				// the fourth dimension is absent or zero.
				aisc.Tf = aisc.Tw;
				if (rowDataStr.Length > 5)
					aisc.K = Unit.ToDbLength(rowDataStr[5]);
				if (aisc.K == 0.0)
					aisc.K = aisc.Tw;
			}
			else if (type.StartsWith("TEE"))
			{
				aisc.SecType = 6;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				if (rowDataStr.Length > 6)
					aisc.Ri = Unit.ToDbLength(rowDataStr[6]);
			}
            else if (type.StartsWith("DANG"))
            { // doul angle section
                // Shares SecType 6 with TEE and reads the same fields, plus an optional Ra at
                // index 7.
                aisc.SecType = 6;
                aisc.D = Unit.ToDbLength(rowDataStr[2]);
                aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
                aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
                aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
                if (rowDataStr.Length > 6)
                    aisc.Ri = Unit.ToDbLength(rowDataStr[6]);
                if (rowDataStr.Length > 7)
                    aisc.Ra = Unit.ToDbLength(rowDataStr[7]);
            }
            else if (type.StartsWith("WF") || type.StartsWith("PLG"))
			{
                // WF and PLG use the same layout and differ only in SecType, 1 or 16. Ri, Ra, K
                // and Rt at indices 6 to 9 are each read only when the row reaches that far.
                if (type.StartsWith("PLG"))
					aisc.SecType = 16;
				else
					aisc.SecType = 1;
				aisc.D = Unit.ToDbLength(rowDataStr[2]);
				aisc.Bf = Unit.ToDbLength(rowDataStr[3]);
				aisc.Tw = Unit.ToDbLength(rowDataStr[4]);
				aisc.Tf = Unit.ToDbLength(rowDataStr[5]);
				if (rowDataStr.Length > 6)
					aisc.Ri = Unit.ToDbLength(rowDataStr[6]);
                if (rowDataStr.Length > 7)
                    aisc.Ra = Unit.ToDbLength(rowDataStr[7]);
                if (rowDataStr.Length > 8)
                    aisc.K = Unit.ToDbLength(rowDataStr[8]);
				if (rowDataStr.Length > 9)
					aisc.Rt = Unit.ToDbLength(rowDataStr[9]);
			}
            else if (type.StartsWith("DENT"))
            {
                // multi dents
                aisc.SecType = 14;
                // DENT and HOLE share SecType 14 and the same layout, where D and Tf are required
                // and Bf is optional.
                aisc.D = Unit.ToDbLength(rowDataStr[2]);
                aisc.Tf = Unit.ToDbLength(rowDataStr[3]);
                if (rowDataStr.Length > 4)
                    aisc.Bf = Unit.ToDbLength(rowDataStr[4]);
            }
            else if (type.StartsWith("HOLE"))
            {
                // multi holes
                aisc.SecType = 14;
                aisc.D = Unit.ToDbLength(rowDataStr[2]);
                aisc.Tf = Unit.ToDbLength(rowDataStr[3]);
                if (rowDataStr.Length > 4)
                    aisc.Bf = Unit.ToDbLength(rowDataStr[4]);
            }
			// After the dimensions are set, the expanded section supplies the other properties.
			// SetDefaultsWhenZero fills what is still zero, and Set writes the result back into
			// aisc.
			SecAISC calc = aisc.GetExpandedSection();
			calc.SetDefaultsWhenZero();
			aisc.Set(calc);
		}

        /// <summary>
        /// The explicit interface member forwards to the SetDataFile this class inherits.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            this.SetDataFile(dataFile);
        }
    }
}
