/*
 * Shared base for imports that rebuild the soil spring curves of PSAS elements from tabulated
 * data. Subclasses parse each line into numbers with ReadData and collect rows in the L1Data,
 * L1dData and L2Data buffers. At the end they pick a curve for each element's depth with
 * UpdateSoilCurve, which brackets that depth among curves keyed by depth; SetSoilCurve then
 * blends, trims and pads them into a nine-point table. BeforeProcessFile resets the buffers and
 * IsDataStillGood, so each file starts fresh. GetValidGroupNames, GetSoilMat and
 * GetReferencePileDiameter supply the group checks, the material copies and the user prompt.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	public abstract class UpdatePsas : Read
	{		
		protected ArrayList L1Data = new ArrayList();
		/// <summary>
		/// Left null here, and ClearAllDataArrays checks it before clearing. A subclass may leave
		/// it unset and must test for null before reading it.
		/// </summary>
		protected ArrayList L1dData;
		protected ArrayList L2Data = new ArrayList();

		/// <summary>
		/// Set false by a subclass once a row fails, so that later rows are refused.
		/// BeforeProcessFile sets it back to true.
		/// </summary>
		protected bool IsDataStillGood = true;

		public UpdatePsas( string dataFileName ) : base( dataFileName ){}

		public void ClearAllDataArrays()
		{
			L1Data.Clear();
			if (L1dData != null)
				L1dData.Clear();
			L2Data.Clear();
		}

		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}	

		public override bool BeforeProcessFile()
		{
			base.BeforeProcessFile();
			IsDataStillGood = true;
			ClearAllDataArrays();
			return true;
		}

		protected override string[] ProcessLine( string line )
		{
			return StringUtil.SplitBlank( line );
		}	

		protected void ReadData( string[] rowDataStr,
			ArrayList lData )
		{
			// Clears the target list, then parses tokens as doubles until the first one that
			// fails, dropping that token and everything after it. For example, "8 0.0 x 5" yields
			// 8 and 0. A null row leaves the list empty.
			lData.Clear();

			if (rowDataStr == null)
				return;
			
			for (int i = 0; i < rowDataStr.Length; i ++)
			{
				double val = 0;
				if (!double.TryParse( rowDataStr[i], out val ))
					break;
				lData.Add( val );
			}
		}

		/// <summary>
		/// Interpolates a scale factor linearly over the depth keys of sfs, using -1 to mark a
		/// missing bracket, so keys are taken as non-negative. An exact key returns its own factor,
		/// a depth below the first key takes the first factor, a depth above the last key keeps the
		/// last factor, and an empty list returns 1. Example: keys 0 and 10 with factors 1 and 2,
		/// at depth 5, give 1 + (2 - 1) / 10 * 5 = 1.5.
		/// </summary>
		protected double GetSF( double givenDepth, SortedList sfs )
		{
			double depth1 = -1;
			double depth2 = -1;
			double sf1 = 1;
			double sf2 = 1;
			foreach( double depth in sfs.GetKeyList() )
			{
				if ( depth <= givenDepth )
				{
					sf1 = (double)sfs[depth];
					depth1 = depth;
				}
				if ( depth >= givenDepth )
				{
					sf2 = (double)sfs[depth];
					depth2 = depth;
					break;
				}
			}

			if ( givenDepth - depth1 == 0 )
				return sf1;
			else
				if ( depth1 < 0 ) 
					return sf2;
				else
					if ( depth2 < 0 ||
						depth1 == depth2 )
						return sf1;
					else
						return sf1 + (sf2 - sf1)/(depth2 - depth1) * (givenDepth - depth1);
		}

		/// <summary>
		/// Finds the curves at the nearest keys at or below and at or above givenDepth; an exact
		/// key match makes both sides the same curve. Without extrapolation, a depth outside the
		/// key range leaves one side null, and the method returns false without touching py. With
		/// extrapolation, the first and last curves are preset as the two sides.
		/// </summary>
		protected bool UpdateSoilCurve( Double3D[] py, double givenDepth,
			SortedList curves, bool extrapolation )
		{
			ArrayList curve0 = null;
			ArrayList curve1 = null;
			if ( extrapolation )
			{
				curve0 = (ArrayList)curves.GetByIndex( 0 );
				curve1 = (ArrayList)curves.GetByIndex( curves.Count - 1 );
			}

			double depth0 = 0;
			double depth1 = 0;
			foreach( double depth in curves.GetKeyList() )
			{
				if ( depth <= givenDepth )
				{
					curve0 = (ArrayList)curves[depth];
					depth0 = depth;
				}
				if ( depth >= givenDepth )
				{
					curve1 = (ArrayList)curves[depth];
					depth1 = depth;
					break;
				}
			}

			if ( curve0 == null || curve1 == null )
				return false;

			SetSoilCurve( py, givenDepth, curve0, depth0, curve1, depth1 );
			return true;
		}

		/// <summary>
		/// Evaluates a curve, a list of points in increasing X, at yi. At or below the first X, or
		/// on a one-point curve, it scales the first point by yi divided by that X. Beyond the last
		/// X it holds the last Y and Z, and an exact X match returns that point. Otherwise the two
		/// bracketing points go to ImportSacsPsi.Interpolation for both Y and Z.
		/// </summary>
		private static Double3D Get( double yi, ArrayList curve )
		{
			Double3D p0 = (Double3D)curve[0];
			Double3D p1 = null;
			double pv, pd;
			if ( yi <= p0.X || curve.Count == 1 )
			{
				double ratio = yi / p0.X;
				return new Double3D( yi, p0.Y * ratio, p0.Z * ratio );
			}

			for ( int i = 1; i < curve.Count; i ++ )
			{
				Double3D p = (Double3D)curve[i];
				if ( p.X < yi )
					p0 = p;
				else
				{
					if ( p.X == yi )
						return new Double3D( yi, p.Y, p.Z );
					p1 = p;
					break;
				}
			}

			if ( (object)p1 == null )
				return new Double3D( yi, p0.Y, p0.Z );

			pv = ImportSacsPsi.Interpolation( yi, p0.Y, p0.X, p1.Y, p1.X );
			pd = ImportSacsPsi.Interpolation( yi, p0.Z, p0.X, p1.Z, p1.X );
			return new Double3D( yi, pv, pd );
		}

		/// <summary>
		/// Writes the curve for elev into py, which must have at least nine slots. diff0 and diff1
		/// are relative distances, |elev - elevK| / (elev + elevK), and stay 1 when that sum is not
		/// positive.
		/// </summary>
		public static void SetSoilCurve( Double3D[] py, double elev,
			ArrayList curve0, double elev0,
			ArrayList curve1, double elev1 )
		{
			ArrayList pyList = new ArrayList();
			double diff0 = 1;
			double sum0 = elev + elev0;
			if ( sum0 > 0 )
				diff0 = Math.Abs( (elev - elev0) / sum0 );

			double diff1 = 1;
			double sum1 = elev + elev1;
			if ( sum1 > 0 )
				diff1 = Math.Abs( (elev - elev1) / sum1 );

			int noPoints;
			// The two curves are merged only when elev is clearly apart from both depths: every X
			// from either curve is evaluated on both, and the results are interpolated by
			// elevation. Otherwise the closer curve is copied. For example, elev 10.005 against
			// elev0 10 gives diff0 = 0.005 / 20.005, about 0.00025, so curve0 is used unchanged.
			if ( diff0 > 0.001 && diff1 > 0.001 )
			{
				SortedList yValues = new SortedList();
				foreach( Double3D p in curve0 )
				{
					if ( !yValues.Contains( p.X ) )
						yValues.Add( p.X, null );
				}
				foreach( Double3D p in curve1 )
				{
					if ( !yValues.Contains( p.X ) )
						yValues.Add( p.X, null );
				}

				foreach( double y in yValues.GetKeyList() )
				{
					Double3D p0 = Get( y, curve0 );
					Double3D p1 = Get( y, curve1 );
					double pv = ImportSacsPsi.Interpolation( elev, p0.Y, elev0, p1.Y, elev1 );
					double pd = ImportSacsPsi.Interpolation( elev, p0.Z, elev0, p1.Z, elev1 );
					pyList.Add( new Double3D( y, pv, pd ) );
				}
			}
			else if ( diff0 > diff1 )
			{
				foreach( Double3D p in curve1 )
					pyList.Add( new Double3D( p ) );
			}
			else
			{
				foreach( Double3D p in curve0 )
					pyList.Add( new Double3D( p ) );
			}

			// Near-duplicate points are removed first, and then the list is thinned to nine
			// points. Slots past the last point are filled with default points, so nothing from
			// the previous curve remains.
			RemoveOnesWithMinorDifference( pyList );
			ReduceTo9( pyList );

			noPoints = pyList.Count;
			if ( noPoints > 9 )
				noPoints = 9;

			for ( int i = 0; i < noPoints; i ++ )
			{
				Double3D p = (Double3D)pyList[i];
				py[i] = new Double3D( p.X, p.Y, p.Z );
			}

			if ( noPoints < 9 )
			{
				for ( int i = noPoints; i < 9; i ++ )
					py[i] = new Double3D();
			}
		}

		/// <summary>
		/// Drops each point that EqualD finds within 0.001 of the last kept point, so a run of
		/// close points collapses to its first one. Lists of two or fewer points are left alone.
		/// </summary>
		private static void RemoveOnesWithMinorDifference( ArrayList pyList )
		{
			if ( pyList.Count <= 2 )
				return;

			Double3D prev = (Double3D)pyList[0];
			int i = 1;
			while ( i < pyList.Count )
			{
				Double3D p = (Double3D)pyList[i];
				if ( p.EqualD( prev, 0.001 ) )
					pyList.RemoveAt( i );
				else
				{
					prev = p;
					i ++;
				}
			}
		}

		/// <summary>
		/// Removes points one at a time until nine remain. Each pass removes the point with the
		/// smallest slope change per unit X, so sharp bends are kept. The first segment's slope is
		/// measured from the origin, so the first X must not be zero.
		/// </summary>
		private static void ReduceTo9( ArrayList pyList )
		{
			for ( int count = pyList.Count; count > 9; count = pyList.Count )
			{
				int maxIndex = 2;
				Double3D prev = (Double3D)pyList[0];
				double prevX = 0;
				double prevSlope = prev.Y / prev.X;
				double maxChange = double.MaxValue;
				double change = 0;
				Double3D p = null;
				for ( int i = 1; i < count; i ++ )
				{
					p = (Double3D)pyList[i];
					double slope = (p.Y - prev.Y) / (p.X - prev.X);
					change = Math.Abs( (slope - prevSlope) / (p.X - prevX) );
					if ( i > 1 && change < maxChange )
					{
						maxChange = change;
						maxIndex = i;
					}
					prevX = prev.X;
					prevSlope = slope;
					prev = p;
				}
				// The bend measured at step i belongs to point i - 1, the point between its two
				// segments. Since i starts at 2, the first and the last point are never removed.
				pyList.RemoveAt( maxIndex - 1 );
			}
		}

		/// <summary>
		/// Asks the user for the reference diameter, with 1 as the default. Cancelling returns 0,
		/// which callers treat as a signal to stop.
		/// </summary>
		public static double GetReferencePileDiameter()
		{
			FrmGetDouble frm = new FrmGetDouble( "Please input soil data Reference Pile Diameter in ft", 1,
				"Provided raw soil data should be created in a unit of lb/in w.r.t. this Reference Pile Diameter. This parameter is not the target pile diameter. The Normalizing Parameter for Load in PSAS elements will be scaled accordingly. No other PSAS generated properties are affected by this parameter." );
			if ( frm.ShowDialog() == DialogResult.OK )
				return frm.Data;
			return 0;
		}

		/// <summary>
		/// Collects each distinct soil group name of the elements in first-seen order and checks
		/// each new group once. After showing a message, it returns null as soon as a group is
		/// missing from the soil profile or its ModelType is not 1, so one bad group stops the
		/// whole update.
		/// </summary>
		protected ArrayList GetValidGroupNames( ArrayList psasList )
		{
			ArrayList groupNames = new ArrayList();
			foreach( DrPileElem pe in psasList )
			{
				string groupName = GroupBase.GetGroupName( pe.Name );
				if ( !groupNames.Contains( groupName ) )
				{
					groupNames.Add( groupName );
					DfSoilData soilData = DbScreen.SoilProfiles.GetSoilData( groupName );
					if ( (object)soilData == null )
					{
						MessageUtil.BadData( "No soil group " + groupName + " are defined in the soil profile. No data update is made." );
						return null;
					}
					if ( soilData.ModelType != 1 )
					{
						MessageUtil.BadData( "To update soil spring data, soil group " + groupName + " must be defined through the Force-Deformation Table option. No data update is made." );
						return null;
					}
				}
			}
			return groupNames;
		}

		/// <summary>
		/// When Get finds the element's material, returns a copy of ODr and sets noElems to the
		/// number of elements using it, so the caller replaces the material only when it is
		/// unshared. Otherwise it returns a new DrSoilPyMat with noElems at 0.
		/// </summary>
		protected DrSoilPyMat GetSoilMat( DrPileElem pe, ref int noElems )
		{
			noElems = 0;
			DrSoilPyMat s = null;
			if ( DbScreen.SoilPyMat1.Get( pe.MatName ) )
			{
				s = new DrSoilPyMat( (DrSoilPyMat)DbScreen.SoilPyMat1.ODr );
				noElems = DbPileElem.HowManyUseThisMaterial( s.Name );
			}
			else
				s = new DrSoilPyMat();
			return s;
		}
	}
}
