/*
 * Imports soil t-z curve rows into the tqz table of soil material records, with no unit
 * conversion. Lines are split on blanks, screened by IsDataGood, and passed with their soil name
 * to the base Import. SetData fills the first triplet from tokens 1 to 3, and further triplets
 * while the row still holds a complete group of three. SetData does not touch the p-y table of the
 * material.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	public class ReadSoilTzCurves : ReadSoil, ICapImport
	{
		public const string INSTRUCTION =
			"SoilName Z1 Tv1 Td1 Z2 Tv2 Td2 Z3 Tv3 Td3 Z4 Tv4 Td4 Z5 Tv5 Td5 Z6 Tv6 Td6 Z7 Tv7 Td7 Z8 Tv8 Td8 Z9 Tv9 Td9\r\n" +
			"\r\n" +
			"Direct import of the generic soil TZ curves into the CAP database without considering any dimension factor.  \r\n" +
			"In CAP, the dimension is controlled in the PSAS element rather than inside the soil material data.\r\n" +
			"\r\n" +
			"Where\r\n" +
			"\r\n" +
			"SoilName is the second part of soil material full name and is to be prefixed with 'Soil-' to form a full soil material name.\r\n" +
			"Zi, Tvi, and Tdi are the i-th group of ordinates for the axial or shaft deformation. Only the first group data are required. The rest will be assumed to be zero when not provided.\r\n" +
			"\r\n"+
			"Example:\r\n" +
			"Soil  102  2.590E-03  99.590  0.0  10.000  99.590  0.0";

		public ReadSoilTzCurves( string dataFileName ) : base( dataFileName )
		{
			// Locking the unit keeps values as read, which matches the no-unit label that
			// GetUnitLabel returns.
			UnitCannotBeChanged = true;			
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_SOIL_TZ_CURVES;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		/// <summary>
		/// A row needs at least five tokens, one more than the p-y reader requires, and its first
		/// token must be exactly "Soil", compared case-sensitively.
		/// </summary>
		protected override bool IsDataGood( string[] rowDataStr )
		{
			return rowDataStr != null &&
				rowDataStr.Length >= 5 &&
				rowDataStr[0].Equals( "Soil" );
		}

		protected override bool Import( string[] rowDataStr )
		{
			return Import( rowDataStr,
				GetSoilName( rowDataStr ) );
		}

		protected override string[] ProcessLine( string line )
		{
			return StringUtil.SplitBlank( line );
		}

		protected override void SetData( DrSoilPyMat s,
			string[] rowDataStr )
		{
			int noElements = rowDataStr.Length;
			s.Name = GetSoilName( rowDataStr );
			// tqz[0] always comes from tokens 1 to 3; the instruction text marks this as the only
			// required group.
			s.tqz[0] = new Double3D( 
				rowDataStr[1],
				rowDataStr[2],
				rowDataStr[3] );
			Double3D z = new Double3D();
			// Entries from index 1 onward are cleared in place to a default Double3D, so a shorter
			// row keeps nothing from earlier data. The entries must already exist.
			for ( int i = 1; i < s.py.Length; i ++ )
				s.tqz[i].Set( z );
			
			try {
			// Each extra group needs three more tokens: a 7-token row fills tqz[1], a 10-token row
			// also fills tqz[2], and so on up to tqz[8] at 28 tokens. Trailing tokens that do not
			// complete a group are ignored.
			if ( noElements < 7 )
				return;
			s.tqz[1] = new Double3D( rowDataStr[4],
				rowDataStr[5],
				rowDataStr[6] );
			
			if ( noElements < 10 )
				return;
			s.tqz[2] = new Double3D( rowDataStr[7],
				rowDataStr[8],
				rowDataStr[9] );

			if ( noElements < 13 )
				return;
			s.tqz[3] = new Double3D( rowDataStr[10],
				rowDataStr[11],
				rowDataStr[12] );

			if ( noElements < 16 )
				return;
			s.tqz[4] = new Double3D( rowDataStr[13],
				rowDataStr[14],
				rowDataStr[15] );
	
			if ( noElements < 19 )
				return;
			s.tqz[5] = new Double3D( rowDataStr[16],
				rowDataStr[17],
				rowDataStr[18] );

			if ( noElements < 22 )
				return;
			s.tqz[6] = new Double3D( rowDataStr[19],
				rowDataStr[20],
				rowDataStr[21] );

			if ( noElements < 25 )
				return;
			s.tqz[7] = new Double3D( rowDataStr[22],
				rowDataStr[23],
				rowDataStr[24] );
	
			if ( noElements < 28 )
				return;
			s.tqz[8] = new Double3D( rowDataStr[25],
				rowDataStr[26],
				rowDataStr[27] );
			}
			finally
			{
				// Runs whichever return was taken, so the point count matches the filled triplets.
				s.SetNZPoints();
			}
		}

		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}

		void ICapImport.SetDataFile( string dataFile )
		{
			base.SetDataFile( dataFile );
		}
	}
}
