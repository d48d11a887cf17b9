/*
 * Writes a tab-separated static load summary for the current load case. Report opens the output,
 * writes a header, reads the load case's edit macro and, if it is found, builds one table per
 * macro. Each row's base force is worked out once per macro. Gravity rows come from member, marine
 * growth and plate weights and point down, buoyancy rows come from submerged members and point up,
 * and other rows sum nodal and member loads for the pattern. Each base force is scaled by the
 * row's factor, summed per macro and then over all macros.
 */
using System;
using System.Collections;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report {

	/// <summary>
	/// Writes the static load summary of the current load case.
	/// </summary>
	public class FRptLcStaticLoads : FlexibleRpt {
		/// <summary>
		/// Opened by Report and closed through CloseAndViewTable; every write goes through it, so
		/// the private Report overload must only run after the null check.
		/// </summary>
		private StreamWriter	OutFile;

		// DF Files
		private DfWaterData		 waterData;

		/// <summary>
		/// The water data supplies the weight density and surface elevation used by GetBuoyancy.
		/// </summary>
		public FRptLcStaticLoads( DfWaterData wd ) {
			waterData	= wd;
		}

		/// <summary>
		/// Once the writer is open, the table is closed and shown whether the macro tables were
		/// written or only the failure line.
		/// </summary>
		public void Report() {
			OutFile = OpenStreamWriter();
			if (OutFile == null) {
				return;
			}

			string loadCaseFirstName = LoadCaseUtil.GetLoadCaseFirstName();
			OutFile.WriteLine( "//***** Static Load Summary for Load Case " + loadCaseFirstName + " ****");
			OutFile.WriteLine("// Units: " + Unit.GetCurrentUnits());

			string loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();

			DfEditMacro	em		= new DfEditMacro();
			bool		found	= em.Read( loadCaseFullName );
			if ( found ) {
				Report(em);
			} else {
				OutFile.WriteLine( "Failed to read Load case data:" + loadCaseFullName );
			}

			CloseAndViewTable();
		}


		/// <summary>
		/// Converts a force from database units to the current display units before formatting, so
		/// all force columns match the units named in the header.
		/// </summary>
		public String ToStringFromDbForce(double force) {
			return ObjectUtil.ToDisplayStringShort(Unit.FromDbForce(force));
		}

		/// <summary>
		/// Rows are written as they are computed, so the macro sum line follows that macro's rows
		/// and the grand total comes last.
		/// </summary>
		private void Report(DfEditMacro em) {
			// ****************  Get Static Load Factors   *******************
			SortedList		grossList		= em.GetStaticLoadFactors();
			Double3D		totalForce		= new Double3D();
			int				macroNo			= 0;
			bool			ignoreCans		= em.IgnoreCanExtraWeight == 1;

			MassProcess	wp = new MassProcess();
			wp.EM = em;

			// Each key is one macro, numbered from 1 in key order; its value is a list of sorted
			// lists that map a load name to its scale factor.
			foreach ( string grossName in grossList.GetKeyList() ) {
				ArrayList		grossContents	= (ArrayList)grossList[grossName];
				macroNo ++;
				OutFile.WriteLine( "//" );
				OutFile.WriteLine( "//" + grossName );
				OutFile.WriteLine( "//Load_Name\tForce_X\tFORCE_Y\tFORCE_Z\tScale_Factor" );

				// The cache lives for one macro only: a load repeated within a macro is computed
				// once, but the same load in the next macro is computed again.
				SortedList	subTotalMapper	= new SortedList();
				SortedList	totalMapper		= new SortedList();
				Double3D	subForce		= new Double3D();
				foreach ( SortedList subGroup in grossContents ) {
					foreach ( string subName in subGroup.GetKeyList() ) {
						double scaleFactor = (double)subGroup[subName];

						Double3D	denseForce = null;
						if ( totalMapper.Contains( subName ) ) {
							denseForce = (Double3D)totalMapper[subName];
						} else {
							if (DfMacroStatSegment.GRAVITY_LOAD_LABEL.Equals(subName)) {

								double		totlWeight	= GetTotalWeightOfWeight( ignoreCans );

								IList		grouplist	= DbScreen.QuadElem.GetList().GetValueList();
								SortedList	mList		= wp.GetPlateMaterialMass( grouplist );

								Double6D	wtSum		= wp.GetSumOfMass(mList);
								// The vector points down and takes both parts as positive
								// magnitudes. For example, 120 from GetTotalWeightOfWeight plus a
								// summed plate mass of 3 with gravity 9.81 gives Z = -120 - 29.43
								// = -149.43.
								denseForce = new Double3D(0, 0, -totlWeight - wtSum.Data[0] * wp.WD.Gravity);
							} else if (DfMacroStatSegment.BUOYANCY_LOAD_LABEL.Equals(subName)) {
								// Buoyancy is stored as positive Z, opposite in sign to the
								// gravity row.
								double	buoyancy	= GetBuoyancy();

								denseForce = new Double3D(0, 0, buoyancy);

							} else {
								// Nodal Loads
								denseForce = DbNodalForce.GetTotalForceFromLoadPattern( subName );

								// Gen Mem Loads
								Double3D	mbrForce = DbMemberLoad.GetTotalForceFromLoadPattern( subName );

								// Adds the member load total into the nodal total in place, so the
								// cached vector holds both.
								denseForce.Add(mbrForce);
							}
							totalMapper.Add( subName, denseForce );
						}
						Double3D	partialForce = null;
						// A load with no computed force, or a factor of zero, is written as a zero
						// row and adds nothing to the sums.
						if (denseForce != null & scaleFactor != 0) {
							// For example, a base force of (0, 0, -500) with factor 1.2 gives the
							// row (0, 0, -600).
							partialForce = denseForce * scaleFactor;
						} else {
							partialForce = new Double3D();
						}
						OutFile.WriteLine( subName + "\t" + ToStringFromDbForce(partialForce.X)
										+ "\t"     + ToStringFromDbForce(partialForce.Y)
										+ "\t"     + ToStringFromDbForce(partialForce.Z)
										+ "\t"     + scaleFactor.ToString());
						subForce.Add( partialForce );
					}
				}
				// The macro subtotal is added to the grand total only after all of that macro's
				// rows are written.
				totalForce.Add(subForce);
				OutFile.WriteLine("MACRO # " + macroNo.ToString() + " SUM\t" + ToStringFromDbForce( subForce.X ) 
					                                                        + "\t"	+ ToStringFromDbForce( subForce.Y ) 
					                                                        + "\t"	+ ToStringFromDbForce( subForce.Z ) 
					                                                        + "\t\t//force summation for all forces in this macro");
			}
			OutFile.WriteLine("//");
			OutFile.WriteLine("TOTAL SUM\t" + ToStringFromDbForce( totalForce.X) 
				                            + "\t" + ToStringFromDbForce( totalForce.Y ) 
				                            + "\t" + ToStringFromDbForce( totalForce.Z ) 
				                            + "\t\t//force summation for forces in all macros");
		}

		/// <summary>
		/// Subtracts the Z component of the summed plate weight loads from the member weight. If
		/// that component is -20 and the members weigh 100, the result is 120.
		/// </summary>
		private double GetTotalWeightOfWeight(bool ignoreCans) {
			double	wgtOfBeams	= GetTotalWeightOfBeams(ignoreCans);
		
			PlateWeightLoad		wl = new PlateWeightLoad(null, 0);
			wl.CreateLoads();
		
			Double6D	totalSum	= wl.GetTotalSumOfLoads();

			return wgtOfBeams - totalSum.Data[2];
		}


		private double GetTotalWeightOfPlates() {
			return 0;
		}


		/// <summary>
		/// Adds each member's own weight and its marine growth weight. The marine growth density
		/// comes from a property that defaults to 0, so growth adds nothing when the property is
		/// unset.
		/// </summary>
		private double GetTotalWeightOfBeams(bool ignoreCans) {
			double	sum = 0;

			double		marineGrowthDensity	= GS.GetDouble( CapPropList.MARINE_GROWTH_DENSITY, 0 );

			double			mgTopElevation		= DbScreen.MarineGrowth.GetTopElevation();
			double			saftyFactor1		= DbScreen.LoadCaseEditMacro.MarineGrowthSF;
			double			mgBottomElevation	= DbScreen.MarineGrowth.GetBottomElevation();
			double			saftyFactor2		= DbScreen.LoadCaseEditMacro.MarineGrowthSF;

			foreach (DrGenericMember mem in DbGenericMember.List.GetValueList()) {
				DrGroup	mg1 = DbGroup.GetGroup(mem.Name);
				// Members whose group element type is 6 add no weight here.
				if(mg1.ElementType != 6) {
					bool	isNoLoad	= true;
					double	wt	= mem.GetTotalWeight( ignoreCans, ref isNoLoad);
					sum	+= wt;

					// marine growth
					double	totalMGWeight	= mem.GetMarineGrowthTotalWeight(marineGrowthDensity);

					sum	+= totalMGWeight;

				}
			}
			return sum;
		}

		/// <summary>
		/// Sums, for every member with a nonzero buoyancy type, buoyancy per length times the
		/// submerged ratio's X times the true length. For example, 2 per length, ratio 0.5 and
		/// length 10 add 10.
		/// </summary>
		private double GetBuoyancy() {
			double	sum = 0;
			double	wd			= waterData.WeightDensity;

			// Generic Members
			foreach (DrGenericMember mem in DbGenericMember.List.GetValueList()) {
				if (mem.BuoyancyType != 0) {
					Double3D iloc	= mem.EndILocation();
					Double3D jloc	= mem.EndJLocation();
					double	wtrDepth	= waterData.GetWaterSurfaceFullElevation();
					Double3D cratio			= DrGenericMember.GetSubmergeRatio(iloc, jloc, wtrDepth);
					// A null ratio from GetSubmergeRatio leaves that member out of the sum.
					if ( cratio != null ) {
						double	im			= mem.GetBuoyancyPerLength(iloc, jloc, false, wd) * cratio.X  * mem.GetMemberTrueLength();
						sum	+= im;
					}
				}
			}

			return sum;
		}

	}

}
