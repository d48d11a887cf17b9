/*
 * Imports rows that give a section name, a type keyword and the section properties themselves,
 * such as area, inertias and moduli, rather than dimensions. IsDataGood only requires name, type
 * and one further field. SetData sets the name, applies the type guessed from the keyword when it
 * is positive and passes the fields from index 2 on to the inherited SetDataBasic.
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
    /// W36X160  WF  0.46  61.46  133.53  0.0127  7.82 57.88  3.29 12.01  30.53  0.01  1.38  1.07   12.0  0.0 
	/// </summary>
	public class ReadAiscBasic:ReadAisc, ICapImport
	{
        /// <summary>
        /// Help text returned by GetInstruction; its column order has to match what SetDataBasic
        /// reads from index 2 onward.
        /// </summary>
        public const string INSTRUCTION = 
@"SectionName  Type  Area  I22  I33  J ShearAy ShearAz JS S22 S33 JZ Z22 Z33 WaveDiameter DisplayDiameter

where

SpecialName is a name of special (like AISC) section, such as W36X160.
Type is the section type with a case-not-sensitive name that starts with 'ANG', 'BOX', 'CH', 'CONE', 'DTUBES', 'PGB', 'PGD', 'PGU', 'RECT', 'RTB', 'TEE', 'TUBE(CHS)', 'WF', 'PLG', .... , followed by key dimensions that defines the section.
  Other section properties will be filled automaticall with values calculated from these key dimensions. If a record with the same given name already exists in the database, the new data will override the data in the existing record,
  except for the case of the 'Basic' type of data where the type in the existing record will be kept as it is.
  For type of 'ANG' that defines an angle section,
Area is the cross section area.
I22 is the moment of intertial along the local 2 (major) axis.
I33 is the moment of intertial along the local 3 (minor) axis.
J is the torsional constant.
ShearAy is the shear area along the local 2 axis.
ShearAz is the shear area along the local 3 axis.
JS is the torsional section modulus.
S22 is the section modulus along the local 2 (major) axis.
S33 is the section modulus along the local 3 (minor) axis.
JZ is the torsional plastic section modulus.
Z22 is the plastic section modulus along the local 2 (major) axis.
Z33 is the plastic section modulus along the local 3 (minor) axis.
WaveDiameter is the diameter for wave force calculation.
DisplayDiameter is the diameter used for the display.
";
		public ReadAiscBasic(System.String dataFileName):base(dataFileName)
		{
		}

		public System.String GetInstruction()
		{
			return INSTRUCTION;
		}
		
		public System.String GetLabel()
		{
			return CapPropList.IEF_SPECIAL_SECTION_BASIC_PROP;
		}
		
		/// <summary>
		/// No type check is done, so any keyword is accepted; only a null row or one with fewer
		/// than three fields is rejected.
		/// </summary>
		protected override bool IsDataGood(System.String[] rowDataStr)
		{
			if (rowDataStr == null || rowDataStr.Length < 3)
			{
				return false;
			}
			return true;
		}
		
		protected override void  SetData(DrSecAISC s, System.String[] rowDataStr)
		{
            // Unlike ReadAiscAll.SetData, this method calls neither SetDefaults nor sets
            // Description, and an unrecognised or non-positive type guess leaves SecType as it
            // already is.
            SecAISC aisc = s;
			aisc.Name = rowDataStr[0];
			int guess = SecAISC.GetSecType(rowDataStr[1].ToUpper());
			if (guess > 0)
			{
				aisc.SecType = guess;
            }
			SetDataBasic(s, rowDataStr, 2);
		}

        /// <summary>
        /// The explicit interface member forwards to the inherited SetDataFile.
        /// </summary>
        void ICapImport.SetDataFile(string dataFile)
        {
            this.SetDataFile(dataFile);
        }
    }
}
