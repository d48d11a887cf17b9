/*
 * Reads soil profile p-y curves given as pairs of lines, a depth followed by p values and then a
 * line of matching y values, and applies them to the selected PSAS elements once the file is done.
 * Import turns each completed pair into a list of points stored in pyCurves under its depth.
 * ProcessFileCompleted checks the curve count, the selection, the soil groups and a reference
 * diameter from the user. It then interpolates a curve for each non-tip element at its depth below
 * the mudline, saves it in a soil material and points the element at that material.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	public class UpdateSoilProfilePyCurves : UpdatePsas, ICapImport
	{
		const string INSTRUCTION = 
			"Depth(ft)  p1v(lb/in)  p2v  p3v  ....  pnv\r\n" +
			"               y1(in)    y2  y3  ....  yn\r\n" +
			"\r\n" +
			"Assuming the virgin and degraded soil strengthes are be the same, this data import option will update \r\n" +
			"the p-y (lateral) spring properties of the selected PSAS elements for the Force-Deformation option only\r\n" +
			"(not the Soil Profile option). 'n' must be at least two points and equal or be smaller than 9.\r\n" +
			"Users will be prompted to input the reference pile diameter for the p data.\r\n" +
			"To construct p-y curves, the program interpolate the p-y data curves based on the location (depth) \r\n" +
			"of each selected spring. The y values must be in a monotonical increase order. \r\n" +
			"\r\n" +
			"Where\r\n" +
			"\r\n" +
			"Depth is the depth that must be in the unit of ft. The values of depth must be in an increase order.\r\n" +
			"The data of p ordindates is in a unit of lb/in.\r\n" +
			"The data of y ordinates must be in a unit of inch.\r\n" +
			"pi and yi are the i-th force-displacement pair of the Soil p-y curve. pi and yi are input in separate lines.\r\n" +
			"The data of p ordinates follow the depth parameter while the data of y ordinates are provided in the next line.\r\n" +
			"p1 and y1 can start with both zeros. If they start with nonzero values, a pair of zero values will be inserted \r\n" +
			"automatically as the first pair. That is, the p-y curve always starts at the zero origin.\r\n" +
			"\r\n" +
			"Examples:\r\n" +
			"0\t0.0\t75\t115\t170\t250\t360\t500\t500\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"8\t0.0\t145\t222\t329\t483\t696\t967\t967\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"16\t0.0\t223\t342\t505\t743\t1070\t1486\t1486\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96";

		public UpdateSoilProfilePyCurves( string dataFileName ) : base( dataFileName )
		{
			Unit.Current = 3;
			UnitCannotBeChanged = true;			
		}

		public virtual string GetInstruction()
		{
			return INSTRUCTION;
		}

		public virtual string GetLabel()
		{
			return CapPropList.IEF_SOIL_PROFILE_PY_CURVES;
		}

		public override string GetUnitLabel()
		{
			return "Units must be ft for Depth, lb/in for p, inches for y.";
		}

		/// <summary>
		/// Fills the two buffers in turn. When L1Data is empty, the row is the depth and p line and
		/// needs at least two numbers. Otherwise it is the y line and must hold exactly one value
		/// per p value, in non-decreasing order, with equal neighbours allowed. Blank or null rows
		/// return true and change nothing. Example: "8 0.0 145 222" gives four numbers, so the next
		/// line needs three y values.
		/// </summary>
		protected virtual bool ReadData( string[] rowDataStr )
		{
			if ( (rowDataStr == null? 0 : rowDataStr.Length) == 0 )
				return true;

			if ( L1Data.Count == 0 )
			{
				ReadData( rowDataStr, L1Data );
				if ( L1Data.Count < 2 )
				{
					MessageUtil.BadData( "At least two entries of data are required: The first one is for a depth value and the rest is for the p values:\r\n" + CurrentLine );
					return false;
				}
			}
			else
			{
				ReadData( rowDataStr, L2Data );
				
				if ( L2Data.Count != L1Data.Count - 1 )
				{
					MessageUtil.BadData( "The number of p data is not the same as the y data provided here:\r\n" + CurrentLine );
					return false;
				}

				for ( int i = 0; i < L2Data.Count - 1; i ++ )
				{
					if ( (double)L2Data[i] > (double)L2Data[i+1] )
					{
						MessageUtil.BadData( "The y ordinates must be in an increasing order:\r\n" + CurrentLine );
						return false;
					}
				}
			}
			return true;
		}

		public SortedList pyCurves = new SortedList();
		/// <summary>
		/// Once a row fails, every later row is refused until the next file starts.
		/// </summary>
		protected override bool Import( string[] rowDataStr )
		{
			if ( !IsDataStillGood )
				return false;

			bool goodData = ReadData( rowDataStr );
			if ( !goodData )
			{
				IsDataStillGood = false;
				return false;
			}

			// A pair is stored only after its y line is read, and this check needs more than one y
			// value, so a pair with a single p and y is never stored.
			if ( L2Data.Count > 1 )
			{
				ArrayList arrL = new ArrayList();
				double depth = (double)L1Data[0];
				int offset = 0;
				double d = (double)L2Data[0];
				// When the first y is zero or negative, the first p-y pair is left out, so the
				// stored curve begins at the first positive y. In the example data, the 0.0 and
				// 0.0 pair is dropped.
				if ( d <= 0 )
					offset = 1;

				double py = 0, dPy = 0;
				for ( int i = 0; i < L2Data.Count - offset; i ++ )
				{
					int index = i + offset;
					// L1Data[0] is the depth, so the p value for y index k sits at k + 1. The
					// third coordinate copies p unless L1dData supplies a separate series.
					py = (double)L1Data[index+1];

					if ( L1dData == null )
						dPy = py;
					else
						dPy = (double)L1dData[index];
					
					d = (double)L2Data[index];
					arrL.Add( new Double3D(d, py, dPy ) );
				}

				// A depth that is already present is scaled by 1.00001 before it is added as its
				// own key.
				if ( pyCurves.Contains( depth ) )
					depth *= 1.00001;
				pyCurves.Add( depth, arrL );

				// Emptying the buffers makes the next row be read as a new depth and p line.
				ClearAllDataArrays();
			}
			return goodData;
		}	

		/// <summary>
		/// Curves from an earlier file are dropped before the base resets the buffers and the
		/// good-data flag.
		/// </summary>
		public override bool BeforeProcessFile()
		{
			pyCurves.Clear();
			return base.BeforeProcessFile();
		}

		public override void ProcessFileCompleted()
		{
			if ( !IsDataStillGood )
				return;

			if ( pyCurves.Count < 2 )
			{
				MessageUtil.BadData( "Not enough number of soil profile p-y curves are provided. At least 2 curves are required." );
				return;
			}

			// Each check up to the reference diameter can end the update before any element or
			// material is written.
			ArrayList psasList = DbScreen.PileElem.GetSelectedList();
			if ( psasList.Count == 0 )
			{
				MessageUtil.BadData( "No PSAS elements are selected." );
				return;
			}

			ArrayList validGroupNames = GetValidGroupNames( psasList );
			if ( validGroupNames == null ||
				validGroupNames.Count == 0  )
				return;
			
			double refDiam = GetReferencePileDiameter();
			if ( refDiam <= 0 )
				return;

			ArrayList modifiedPSAS = new ArrayList();
			foreach( DrPileElem pe in psasList )
			{
				// Tip elements are skipped and are not listed in the final message.
				if ( !pe.IsTip )
				{
					int noElems = 0;
					string soilGroupName = GroupBase.GetGroupName( pe.Name );
					DrSoilPyMat s = GetSoilMat( pe, ref noElems );
					DrNode ni = DbNode.GetNode( pe.NodeJPile );
					// The depth below the mudline of the element's J node: a mudline at 0 and a
					// node at Z = -20 give 20.
					double elev = DbScreen.SoilProfiles.GetSoilData( soilGroupName ).MudLine - ni.PointT.Z;
					// No extrapolation is used, so a depth outside the range of the read curves
					// stops the loop. Elements already updated earlier in the loop keep their new
					// data.
					if ( !UpdateSoilCurve( s.py, elev, pyCurves, false ) )
					{
						MessageUtil.BadData( "Fail to update PSAS element " + pe.Name
							+ "No valid soil data are defined for the soil depth of " + elev.ToString() + "ft." );
						return;
					}

					s.sfy = 0.08333333333333333;
					s.sfvp = 0.012;
					s.sfdp = s.sfvp;
					bool succ = false;
					// A material without a name, or one not used by exactly this one element, is
					// saved as a new material named after the element plus "N" and made unique by
					// GetNewName, so other elements sharing the old material are not changed. A
					// material used only by this element is replaced in place.
					if ( s.Name == null ||
						noElems != 1 )
					{
						s.Name = pe.Name + "N";
						s.Name = DbScreen.SoilPyMat1.GetNewName( s.Name );
						succ = DbScreen.SoilPyMat1.Add( s );
					}
					else
						succ = DbScreen.SoilPyMat1.Replace( s );

					if ( succ )
					{						
						// The load normalizing value is the element's lateral pile diameter
						// divided by the reference diameter; for example, 4 over 2 gives 2.
						pe.PuLateralLoad = pe.PileDiamLateral/refDiam;
						pe.YcLateralDeflect = 1;
						pe.MatName = s.Name;
						if ( !DbScreen.PileElem.Replace( pe ) )
						{
							MessageUtil.BadData( "Fail to update PSAS element " + pe.Name );
							return;
						}
					}
					else
					{
						MessageUtil.BadData( "Fail to update PSAS element " + pe.Name );
						return;
					}
					modifiedPSAS.Add( pe.Name );
				}
			}
			
			if ( modifiedPSAS.Count == 0 )
			{
				MessageBox.Show( "No elements are updated.");	
				return;
			}

			MessageBox.Show( "Soil spring data in the following elements have been updated: " + StringUtil.GetNameListString( modifiedPSAS, ", " ) );
		}

		void ICapImport.SetDataFile( string dataFile )
		{
			base.SetDataFile( dataFile );
		}
	}
}
