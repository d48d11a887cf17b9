/*
 * Imports soil p-y curve rows into soil material records, one row per material, with no unit
 * conversion. Each line is split on blanks by ProcessLine, screened by IsDataGood, and handed with
 * its soil name to the base Import. SetData fills a DrSoilPyMat from the same tokens. Tokens after
 * token 0 are read in groups of three, and only complete groups are used.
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
	public class ReadSoilPyCurves : ReadSoil, ICapImport
	{
		public const string INSTRUCTION =
			"SoilName Y1 Pv1 Pd1 Y2 Pv2 Pd2 Y3 Pv3 Pd3 Y4 Pv4 Pd4 Y5 Pv5 Pd5 Y6 Pv6 Pd6 Y7 Pv7 Pd7 Y8 Pv8 Pd8 Y9 Pv9 Pd9 \r\n"+
			"\r\n" +
			"Direct import of the generic soil PY curves into the CAP database without considering any dimension factor.  \r\n" +
			"In CAP, the dimension is controlled in the PSAS element rather than inside the soil material data.\r\n" +
			"\r\n" +
			"Where\r\n" +
			"\r\n" +
			"SoilName is the soil material name.\r\n" +
			"Yi, Pvi, and Pdi are the i-th group of ordinates for the lateral deformation.Only the first group data are required. The rest will be assumed to be zero when not provided.\r\n" +
			"\r\n" +
			"Examples:\r\n" +
			"Soil101  1.965E-05  1.502  0.0  10.000  1.502  0.0\r\n" +
			"Soil102  1.180E-03  87.203  0.0  10.000  87.203  0.0";

		public ReadSoilPyCurves( string dataFileName ) : base( dataFileName )
		{
			// With the unit locked, values are stored exactly as read, and GetUnitLabel reports
			// the no-unit label.
			UnitCannotBeChanged = true;			
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_SOIL_PY_CURVES;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		/// <summary>
		/// A row is accepted only if it has at least four tokens and its first token is exactly
		/// "Soil", compared case-sensitively. The four tokens are token 0 plus the first triplet
		/// that SetData reads.
		/// </summary>
		protected override bool IsDataGood( string[] rowDataStr )
		{
			return rowDataStr != null &&
				rowDataStr.Length >= 4 &&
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
			// The first triplet is always read, and IsDataGood's four-token minimum covers tokens
			// 1 to 3.
			s.py[0] = new Double3D( rowDataStr[1],
				rowDataStr[2],
				rowDataStr[3] );

			// The later entries are first reset in place to a default Double3D, so a shorter row
			// leaves no values from earlier data behind. This needs those entries to already
			// exist.
			Double3D z = new Double3D();
			for ( int i = 1; i < s.py.Length; i ++ )
				s.py[i].Set( z );
			
			try {
			// Triplet k, for k from 1 to 8, occupies tokens 3k+1 to 3k+3, so it is read only when
			// the row has at least 3k+4 tokens. For example, a 9-token row fills py[1] from tokens
			// 4 to 6 and ignores tokens 7 and 8.
			if ( noElements < 7 )
				return;
			s.py[1] = new Double3D( rowDataStr[4],
				rowDataStr[5],
				rowDataStr[6] );
			
			if ( noElements < 10 )
				return;
			s.py[2] = new Double3D( rowDataStr[7],
				rowDataStr[8],
				rowDataStr[9] );

			if ( noElements < 13 )
				return;
			s.py[3] = new Double3D( rowDataStr[10],
				rowDataStr[11],
				rowDataStr[12] );

			if ( noElements < 16 )
				return;
			s.py[4] = new Double3D( rowDataStr[13],
				rowDataStr[14],
				rowDataStr[15] );
	
			if ( noElements < 19 )
				return;
			s.py[5] = new Double3D( rowDataStr[16],
				rowDataStr[17],
				rowDataStr[18] );

			if ( noElements < 22 )
				return;
			s.py[6] = new Double3D( rowDataStr[19],
				rowDataStr[20],
				rowDataStr[21] );

			if ( noElements < 25 )
				return;
			s.py[7] = new Double3D( rowDataStr[22],
				rowDataStr[23],
				rowDataStr[24] );
	
			if ( noElements < 28 )
				return;
			s.py[8] = new Double3D( rowDataStr[25],
				rowDataStr[26],
				rowDataStr[27] );
			}
			finally
			{
				// Runs whichever return was taken, so the p-y point count matches the filled triplets.
				s.SetNYPoints();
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
