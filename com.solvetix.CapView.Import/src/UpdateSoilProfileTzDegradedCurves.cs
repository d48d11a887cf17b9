/*
 * Imports t-z friction curves with separate virgin and degraded t values, reading each depth as
 * three lines. The first line holds the depth, the virgin t values and an optional tension factor,
 * the second holds the degraded t values, and the third holds the z ordinates. Only the line
 * reader, the instruction and the label differ from UpdateSoilProfileTzCurves. Its Import calls
 * this ReadData through the override and reads each point's degraded t from L1dData at the z
 * value's index, and its ProcessFileCompleted applies the curves to the selected elements.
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
	///UpdateSoilProfileTzDegradedCurves defines the import function for the soil profile t-z curves data.
	///</summary>
	public class UpdateSoilProfileTzDegradedCurves : UpdateSoilProfileTzCurves, ICapImport
	{
		public UpdateSoilProfileTzDegradedCurves(String dataFileName) : base(dataFileName)
		{
			// A non-null L1dData makes the base Import read a degraded t per point instead of
			// copying the virgin t. It also gives the second line of each group a list to fill.
			L1dData = new System.Collections.ArrayList();
		}

		public override string GetInstruction()
		{
			return INSTRUCTION;
		}

		public override string GetLabel()
		{
			return CapPropList.IEF_SOIL_PROFILE_TZ_DCURVES;
		}

		///<summary>
		///Read the data container, extract the data, and place them in the proper place. This method contains
		///different procedures for different data.
		///</summary>
		///<param name="rowDataStr">Input array of strings. It contains all contents of the current line.</param>
        protected override Boolean ReadData(String[] rowDataStr)
		{
			if (rowDataStr == null || rowDataStr.Length == 0)
			{
				return true;
			}

			// An empty L1Data means a new group starts, so this line is the depth plus the virgin
			// t values.
			if (L1Data.Count == 0)
			{
				ReadData(rowDataStr, L1Data);
				if (L1Data.Count < 2)
				{
					MessageUtil.BadData("At least two entries of data are required: The first one is for a depth value and the rest is for the virgin t values:\r\n" +
						CurrentLine);
				return false;
				}
				else
				{
					// Emptying L1dData makes the next line count as the degraded line, whatever
					// the previous group left in it.
					L1dData.Clear();
				}
			}
			else if (L1dData.Count == 0)
			{
				// Degraded values carry no depth entry, so at least L1Data.Count - 2 are needed. A
				// group with depth, 8 virgin t values and sf_tension needs 8.
				ReadData(rowDataStr, L1dData);
				if (L1dData.Count < L1Data.Count - 2)
				{
					MessageUtil.BadData("The number of L1dData t data is not consistent to that of the degraded t data provided here:\r\n" +
						CurrentLine);
						return false;
				}
			}
			else 
			{
				// The z count must lie between L1Data.Count - 2 and L1Data.Count - 1; with 10
				// entries in L1Data, 8 or 9 pass.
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
				// The base Import reads L1dData[joff] for every z index up to L2Data.Count - 1, so
				// the degraded list must be at least that long.
				if (L1dData.Count < L2Data.Count)
				{
					MessageUtil.BadData("The number of degraded t data cannot be smaller than that of the z data provided here:\r\n" +
						CurrentLine);
					return false;
				}
				// check if data are in an increasing order.
				for(int j = 0; j < L2Data.Count - 1; j++)
				{
					// Only a strict decrease fails, so repeated z values pass.
					if (Convert.ToDouble(L2Data[j]) > Convert.ToDouble(L2Data[j+1]))
					{
						MessageUtil.BadData("The z ordinates must be in an increasing order:\r\n" +
							CurrentLine);
						return false;
					}
				}   // end of for loop j
			}   // end of else 

			return true;
		}


		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

		/// <summary>
		/// Help text returned by GetInstruction; each example depth spans three lines, in the order
		/// ReadData reads them.
		/// </summary>
		public const String INSTRUCTION = "Depth(ft)  t1v(ksf)  t2v  t3v  .... tnv sf_tension\r\n" +
			"               t1d(ksf)  t2d  t3d  .... tnd \r\n" +
			"               z1(in)   z2  z3 ....  zn \r\n\r\n" +
			"This data import option will update the t-z (friction) spring (virgin and degraded) properties \r\n" +
			"of the selected PSAS elements but for the Force-Deformation option only (not the Soil Profile option).\r\n" +
			"'n' must be at least two points and equal or be smaller than 9. To construct a t-z curve, the program will interpolate \r\n" +
			"the t-z data curves based on the location (depth) of each selected spring.\r\n" +
			"The z values must be in a monotonical increase order.\r\n\r\n" +

			"Where\r\n\r\n" +
			"'Depth' must be input in a unit of feet. The values of depth must be in an increase order.\r\n" +
			"'ti' and 'zi' are the i-th force-displacement pair of the Soil t-z curve. 'ti' contains two parts: \r\n" +
			"'tiv' and 'tid' where 'tiv' is the soil resistance under a virgin condition while 'tid' is the one\r\n" +
			"under a degraded condition. 'tiv', 'tid', and 'zi' are input in 3 separate lines.\r\n" +
			"The data of t ordinates follow the depth input while the data of z ordinates are provided in the next line.\r\n" +
            "t1 and z1 can start with both zeros. If they start with nonzero values, a pair of zero values will be inserted \r\n" +
            "automatically as the first pair. That is, the t-z curves always start at the zero origin.\r\n" +
			"The data of t ordindates must be in a unit of ksf (kip/ft^2). The data of z ordinates must be in a unit of in.\r\n" +
			"ti is for the compressive strength of the t-z curve.\r\n" +
			"The pulling (or tension) strength curve will be similar in shape to the compression curve. \r\n" +
			"The ratio of the tension strength to the compression strengh is defined through an input parameter sf_tension.\r\n" +
			"The default for sf_tension is 1.0.\r\n\r\n" +
			"Examples:\r\n" +
			"0\t0.0\t75\t115\t170\t250\t360\t500\t500 1.0\r\n" +
			"0.0\t70\t100\t150\t200\t300\t400\t400\r\n" +
			"0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n"+
			"8\t0.0\t145\t222\t329\t483\t696\t967\t967\r\n" +
			"0.0\t140\t200\t300\t400\t600\t800\t800\r\n" +
			"0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"16\t0.0\t223\t342\t505\t743\t1070\t1486\t1486\r\n" +
			"0.0\t200\t300\t400\t600\t 800\t1000\t1000\r\n" +
			"0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96";

		private SortedList tzCurves = new System.Collections.SortedList();
	}

}
