/*
 * Imports soil t-z (friction) curves from a text file and writes them into the soil spring
 * materials of the selected PSAS pile elements. Import is called for each line and uses ReadData
 * to fill L1Data with the depth, t values and optional tension factor, and L2Data with the z
 * values. Once z values arrive, it turns the pair into one curve keyed by depth in tzCurves,
 * stores the tension factor in TensionSFs and clears the lists. BeforeProcessFile empties both
 * sorted lists before a run, and ProcessFileCompleted applies the curves to each element's depth
 * below the mudline.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	///<summary>
	///UpdateSoilProfileTzCurves defines the import function for the soil profile t-z curves data.
	///</summary>
	public class UpdateSoilProfileTzCurves : UpdatePsas, ICapImport
	{
		/// <summary>
		/// Help text returned by GetInstruction; each example depth uses two lines, in the L1Data
		/// then L2Data order that ReadData expects.
		/// </summary>
		private const String INSTRUCTION = "Depth(ft)  t1(ksf)  t2  t3  .... tn sf_tension\r\n" +
			"               z1(in)   z2  z3 ....  zn \r\n\r\n" +
			"Assuming the virgin and degraded soil strengthes are be the same, this data import option will \r\n" +
			"update the t-z (friction) spring properties of the selected PSAS elements for the Force-Deformation\r\n" +
			"option only (not the Soil Profile option).  'n' must be at least two points and equal or be smaller than 9.\r\n" +
			"To construct a t-z curve, the program will interpolate the t-z data curves based on the location\r\n" +
			"(depth) of each selected spring. The z values must be in a monotonical increase order.\r\n\r\n" +

			"Where\r\n\r\n" +
			"'Depth' must be input in the unit of feet. The values of depth must be in an increase order.\r\n" +
			"'ti' and 'zi' are the i-th force-displacement pair of the Soil t-z curve. \r\n" +
			"'ti' and 'zi' are input in separate lines.\r\n" +
			"The data of t ordinates follow the depth input while the data of z ordinates are provided in the next line.\r\n" +
			"'t1' and 'z1' can start with both zeros. If they start with nonzero values, a pair of zero values \r\n" +
			"will be inserted automatically as the first pair. That is, the t-z curves always start at the zero origin.\r\n"+
			"The data of t ordindates must be in a unit of ksf (kip/ft^2). The data of z ordinates must be in a unit of in.\r\n" +
			"'ti' is for the compressive strength of the t-z curve.\r\n" +
			"The pulling (or tension) strength curve will be similar in shape to the compression curve. \r\n" +
			"The ratio of the tension strength to the compression strengh is defined through an input parameter sf_tension.\r\n" +
			"The default for sf_tension is 1.0.\r\n\r\n" +
			"Examples:\r\n" +
			"0\t0.0\t75\t115\t170\t250\t360\t500\t500 1.0\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"8\t0.0\t145\t222\t329\t483\t696\t967\t967\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"16\t0.0\t223\t342\t505\t743\t1070\t1486\t1486\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96";

		/// <summary>
		/// Curves keyed by depth, each stored as an ArrayList of Double3D (z, t, degraded t).
		/// Because this is a SortedList, the keys stay in ascending depth order whatever order the
		/// file lists them in.
		/// </summary>
		private SortedList tzCurves = new System.Collections.SortedList();
		/// <summary>
		/// Tension factor per depth, using the same keys as tzCurves so that GetSF can look one up
		/// by element depth.
		/// </summary>
		private SortedList TensionSFs = new System.Collections.SortedList();

		public UpdateSoilProfileTzCurves(String dataFileName) : base(dataFileName)
		{
			// by default the units are all English
			Unit.Current = 2;
            // The file must use ft, ksf and in, so the unit choice is locked rather than
            // converted.
            UnitCannotBeChanged = true;
		}

		public virtual string GetInstruction()
		{
			return INSTRUCTION;
		}

		public virtual string GetLabel()
		{
			return CapPropList.IEF_SOIL_PROFILE_TZ_CURVES;
		}

		public override string GetUnitLabel()
		{
			return "Units must be ft for Depth, ksf for t, inches for z.";
		}

		///<summary>
		///Read the data container, extract the data, and place them in the proper place. This method contains
		///different procedures for different data.
		///</summary>
		///<param name="rowDataStr">Input array of strings. It contains all contents of the current line.</param>
		protected virtual Boolean ReadData(String[] rowDataStr)
		{
			if (rowDataStr == null || rowDataStr.Length == 0)
			{
				return true;
			}

			// An empty L1Data marks the start of a depth group.
			if (L1Data.Count == 0)
			{
				ReadData(rowDataStr, L1Data);
				if (L1Data.Count < 2)
				{
					MessageUtil.BadData("At least two entries of data are required: The first one is for a depth value and the rest is for the t values:\r\n" +
						CurrentLine);
				return false;
				}
			}
			else 
			{
				// The z count may be L1Data.Count - 2 or L1Data.Count - 1. With depth, 8 t values
				// and sf_tension (10 entries), 8 or 9 z values pass; without sf_tension (9
				// entries), 7 or 8 pass.
				ReadData(rowDataStr, L2Data);
				if (L2Data.Count < L1Data.Count -2)
				{
					MessageUtil.BadData("The number of t data cannot be longer than that of the z data provided here:\r\n" +
						CurrentLine);
					return false;
				}
				if (L2Data.Count > L1Data.Count - 1)
				{
					MessageUtil.BadData("The number of z data cannot be longer than that of the t data provided here:\r\n" +
						CurrentLine);
					return false;
				}
				// check if data are in an increasing order.
				for(int j = 0; j < L2Data.Count - 1; j++)
				{
					// Only a strict decrease fails, so equal neighbouring z values pass.
					if (Convert.ToDouble(L2Data[j]) > Convert.ToDouble(L2Data[j+1]))
					{
						MessageUtil.BadData("The z ordinates must be in an increasing order:\r\n" +
							CurrentLine);
						return false;
					}
				}
			} // end of else 

			return true;
		} // end of ReadData

		// the following two procedures allow the inherited classes to re-use the same import procedures.

		public override bool BeforeProcessFile()
		{
			// Clearing both lists keeps curves from an earlier run on this object out of the new
			// one.
			tzCurves.Clear();
			TensionSFs.Clear();
			return base.BeforeProcessFile();
		}

		protected override bool Import(String[] rowDataStr)
		{
			// Once a line has failed, every later line is ignored.
			if (!IsDataStillGood)
			{
				return false;
			}
			bool IsDone = ReadData(rowDataStr);
			if (!IsDone)
			{
				// This also makes ProcessFileCompleted return without applying anything.
				IsDataStillGood = false;
			}
			// A curve is built only after the z line has filled L2Data with more than one value.
			if (L2Data.Count > 1)
			{
				ArrayList data2D = new ArrayList();
				double Depth = Convert.ToDouble(L1Data[0]);
				// A first z of zero or less marks a leading origin pair, which is skipped. The
				// loop then pairs t at L1Data[joff + 1] (one past the depth) with z at
				// L2Data[joff]. In the first example group, z starts at 0.0, so 7 points from
				// (0.13, 75) to (96, 500) are built.
				int IsZero = 0;
				double z = Convert.ToDouble(L2Data[0]);
				if(z <= 0.0)
				{
					IsZero = 1;
				}
                double t = 0.0;
                double tdegrade = 0.0;
                int joff;
				for(int j = 0; j < L2Data.Count - IsZero; j++)
				{
					joff = j + IsZero;
                    t = Convert.ToDouble(L1Data[joff + 1]);
                    // When L1Data is the only t source, the degraded t equals the virgin t.
                    // L1dData has no depth entry, so it shares index joff with the z values.
                    if (L1dData == null)
                    {
                        tdegrade = t;
                    }
                    else
                    {
                        tdegrade = Convert.ToDouble(L1dData[joff]);
                    }
					z = Convert.ToDouble(L2Data[joff]);
					data2D.Add(new Double3D(z, t, tdegrade));
				} // end of for loop L2Data
				double tsf;
				tsf = 1.0;
				// An entry beyond the depth plus one t per z is sf_tension. With 10 entries and 8
				// z values, 10 > 9, so L1Data[9] is used; otherwise the factor stays 1.0.
				if(L1Data.Count > (L2Data.Count + 1))
				{
                    tsf = Convert.ToDouble(L1Data[L2Data.Count + 1]);
				}
				if(tzCurves.Contains(Depth))
				{
					// A repeated depth is nudged up by a factor of 1.00001, so 8 ft becomes
					// 8.00008 and SortedList.Add can store both curves.
					Depth = Depth * 1.00001;
				}
				tzCurves.Add(Depth, data2D);
				TensionSFs.Add(Depth, tsf);
				// Emptying the lists makes the next line start a new depth group in ReadData.
				ClearAllDataArrays();
			}  // end of if(L2DData.Count > 1)
			
			return IsDone;
		} // end of Import

		/// <summary>
		/// Applies the parsed curves to each selected non-tip pile element. It ends early when
		/// there are fewer than two curves, no selection or no valid group names.
		/// </summary>
		public override void ProcessFileCompleted()
		{
			if (!IsDataStillGood) { // done
				return;
			}
			if (tzCurves.Count < 2)
			{
				MessageUtil.BadData("Not enough number of soil profile t-z curves are provided. At least 2 curves are required.");
				return;
			}

			ArrayList dr = DbScreen.PileElem.GetSelectedList();
			if (dr.Count == 0)
			{
				MessageUtil.BadData("No PSAS elements are selected.");
				return;
			}
			ArrayList GroupNames = GetValidGroupNames(dr);
			if (GroupNames == null || GroupNames.Count == 0)
			{
				return;
			}
			
            ArrayList ElemNameList = new ArrayList();
			foreach (DrPileElem drp in dr)
			{
				if (drp.IsTip)
				{
					continue;
				}

				String GroupName = GroupBase.GetGroupName(drp.Name);
                int matType = 0;
                DrSoilPyMat drsmat = GetSoilMat(drp, ref matType);
				DrNode drn = DbNode.GetNode(drp.NodeJPile);
				// Depth is measured down from the element group's mudline to the element's J node,
				// matching the depth keys in tzCurves.
				double Depth = DbScreen.SoilProfiles.GetSoilData(GroupName).MudLine - drn.PointT.Z;

                // A failure stops the loop, but elements already saved stay updated and are still
                // listed in the final message.
                if (!UpdateSoilCurve(drsmat.tqz, Depth, tzCurves, false))
                {
					MessageUtil.BadData("Fail to update PSAS element "+drp.Name
						+" No valid soil data are defined for the soil depth of " + Depth.ToString() + "ft.");
					break;
				}

                // 1/12 is the inch-to-foot ratio, matching z entered in inches; both t scale
                // factors of 1.0 keep t as entered.
                drsmat.sfz = 1.0/12.0;
                drsmat.sfvt = 1.0;
                drsmat.sfdt = 1.0;
                Boolean IsSaved = false;
                //add soil spring as required
                if (drsmat.Name == null || matType != 1)
				{
                    // A new material is named after the element plus N and made unique by
                    // GetNewName; when matType is 1 and a name exists, the current material is
                    // replaced instead.
                    drsmat.Name = drp.Name + "N";
                    drsmat.Name = DbScreen.SoilPyMat1.GetNewName(drsmat.Name);
                    IsSaved = DbScreen.SoilPyMat1.Add(drsmat);
                }
                else
                {
                    //update selected soil spring
                    IsSaved = DbScreen.SoilPyMat1.Replace(drsmat);
                }
                if (IsSaved)
                {
                    // The compression value is the circumference, pi times PileDiamAxial (a 2 ft
                    // diameter gives about 6.283). The tension value scales it by the factor GetSF
                    // finds in TensionSFs for this depth.
                    drp.TucAxialCompress = drp.PileDiamAxial * Math.PI;
					drp.TutAxial = drp.TucAxialCompress * GetSF(Depth, TensionSFs);
					drp.ZcLateralDeflect = 1.0;
                    drp.MatName = drsmat.Name;
					if (!DbScreen.PileElem.Replace(drp))
					{
						MessageUtil.BadData("Fail to update PSAS element "+drp.Name);
						break;
					}
                }
                else
                {
                    MessageUtil.BadData("Fail to update PSAS element " + drp.Name);
                    break;
                }
				ElemNameList.Add(drp.Name);
			}

			if (ElemNameList.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("No elements are updated.");
				return;
			}
			System.Windows.Forms.MessageBox.Show(
				"Soil spring data in the following elements have been updated: "
				+ StringUtil.GetNameListString(ElemNameList, ", "));
		}

		///<summary>
		///Obtain the Line number of the data row with bad data. If there is no bad data, return null.
		///</summary>
		public override string GetFirstBadDataLine()
		{
			System.Windows.Forms.MessageBox.Show("To be implmented: This option to display soil friction capacity vs depth is under construction.");
			return null;
		}

		/// <summary>
		/// Explicit interface implementation that forwards to the base class setter.
		/// </summary>
		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}
	}
}
