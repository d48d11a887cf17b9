/*
 * Imports q-z (end bearing) spring curves with separate virgin and degraded q values, reading each
 * depth as a group of three lines. The first line holds the depth, the virgin q values and an
 * optional tension factor, the second holds the degraded q values, and the third holds the z
 * ordinates. Only the per-line reader, the instruction text and the label are replaced here; the
 * rest of the import flow comes from UpdateSoilProfileQzCurves. ReadData routes each line by which
 * inherited list is still empty, so the lines must arrive in that order.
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
	///UpdateSoilProfileQzDegradedCurves defines the import function for the soil profile q-z curves data.
	///</summary>
	public class UpdateSoilProfileQzDegradedCurves : UpdateSoilProfileQzCurves, ICapImport
	{
		public UpdateSoilProfileQzDegradedCurves(String dataFileName) : base(dataFileName)
		{
			// Gives the degraded line of each group a list to fill.
			L1dData = new System.Collections.ArrayList();
		}

		public override string GetInstruction()
		{
			return INSTRUCTION;
		}

		public override string GetLabel()
		{
			return CapPropList.IEF_SOIL_PROFILE_QZ_DCURVES;
		}

        /// <summary>
        /// Validates one line and appends its numbers to the list for its place in the group. It
        /// returns false after reporting through MessageUtil.BadData. A null or empty row returns
        /// true and leaves every list untouched.
        /// </summary>
        protected override Boolean ReadData(String[] rowDataStr)
		{
			if (rowDataStr == null || rowDataStr.Length == 0)
			{
				return true;
			}

			// An empty L1Data means a new group starts, so this line is the depth plus the virgin
			// q values.
			if (L1Data.Count == 0)
			{
				ReadData(rowDataStr, L1Data);
				if (L1Data.Count < 2)
				{
					MessageUtil.BadData(
						"At least two entries of data are required: The first one is for a depth value and the rest are for the q values:\r\n"
							+ CurrentLine);
					return false;
				}
				else
				{
					// Emptying L1dData here makes the next line count as the degraded line,
					// whatever the previous group left in it.
					L1dData.Clear();
				}
			}
			else if (L1dData.Count == 0)
			{
				// Degraded values have no depth entry, so at least L1Data.Count - 2 are needed.
				// With depth, 8 q values and sf_tension (10 entries), that is 8.
				ReadData(rowDataStr, L1dData);
				if (L1dData.Count < L1Data.Count - 2)
				{
					MessageUtil.BadData(
						"The number of virgin q data is not consistent to that of the z data provided here:\r\n"
							+ CurrentLine);
					return false;
				}
			}
			else
			{
				// The third line holds the z values. Its count must lie between L1Data.Count - 2
				// and L1Data.Count - 1, so with 10 entries in L1Data, 8 or 9 z values pass.
				ReadData(rowDataStr, L2Data);
				if (L2Data.Count < L1Data.Count - 2)
				{
					MessageUtil.BadData(
						"The number of q data cannot be longer than that of the z data provided here:\r\n"
							+ CurrentLine);
					return false;
				}
				if (L2Data.Count > L1Data.Count - 1)
				{
					MessageUtil.BadData(
						"The number of z data cannot be longer than that of the q data provided here:\r\n"
							+ CurrentLine);
					return false;
				}
				// Each z point needs a degraded q at the same index, so L1dData must be at least
				// as long as L2Data.
				if (L1dData.Count < L2Data.Count)
				{
					MessageUtil.BadData(
						"The number of degraded q data is not consistent to that of the z data provided here:\r\n"
							+ CurrentLine);
					return false;
				}
				// check if data are in an increasing order.
				for (int j = 0; j < L2Data.Count - 1; j++)
				{
					// Only a strict decrease fails, so repeated z values such as 0.13, 0.13 are
					// accepted.
					if (Convert.ToDouble(L2Data[j]) > Convert.ToDouble(L2Data[j + 1]))
					{
						MessageUtil.BadData(
							"The z ordinates must be in an increasing order:\r\n" + CurrentLine);
						return false;
					}
				} // end of for loop j

			} // end of else 

			return true;
		}


		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

		/// <summary>
		/// Help text returned by GetInstruction; its three-line example groups follow the order
		/// ReadData expects.
		/// </summary>
		public const String INSTRUCTION = "Depth(ft)  q1v(kip)  q2v  q3v  .... qn sf_tension\r\n               q1d(kip)  q2d  q3d  .... qn\r\n               z1(in)   z2  z3 ....  zn \r\n\r\n" +
			"This data import option will update the q-z (end bearing) spring (virgin and degraded) properties \r\n" +
			"of the selected PSAS elements for the Force-Deformation option only (not the Soil Profile option).\r\n" +
			"'n' must be at least two points and equal or be smaller than 9. Users will be prompted to input the reference pile diameter for the q data.\r\n" +
			"To construct a q-z curve, the program will interpolate the q-z data curves based on the location (depth) \r\n" +
			"of each selected spring. The z values must be in a monotonical increase order.\r\n\r\n" +
			"Where\r\n\r\n" +
			"'Depth' must be input in a unit of feet. The values of depth must be in an increasing order.\r\n" +
			"The data of q ordindates must be in a unit of kip per a reference pile diameter to be provided by the user. \r\n" +
			"'qi' is for the compressive bearing strength of the q-z curve. 'qi' contains two parts: 'qiv' and 'qid' \r\n" +
			"where 'qiv' is the soil resistance under a virgin condition while 'qid' is the one under a degraded condition.\r\n" +
			"The data of z ordinates must be in a unit of inch. 'qiv', 'qid', and 'zi' are input in 3 separate lines.\r\n" +
			"The data of q ordinates follow the depth input while the data of z ordinates are provided in the next line.\r\n" +
			"q1 and z1 can start with both zeros. If they start with nonzero values, a pair of zero values will be inserted \r\n" +
			"automatically as the first pair. That is, the q-z curves always start at the zero origin.\r\n\r\n" +
			"The pulling (or tension) strength curve will be similar in shape to the compression curve. \r\n" +
			"The ratio of the tension strength to the compression strengh is defined through an input parameter, sf_tension.\r\n" +
			"The default for sf_tension is 0.001.\r\n\r\n" +
			"Examples:\r\n" +
			"0\t0.0\t75\t115\t170\t250\t360\t500\t500 1.0\r\n" +
			"  0.0\t70\t100\t150\t200\t300\t400\t400\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"8\t0.0\t145\t222\t329\t483\t696\t967\t967\r\n" +
			"\t0.0\t140\t200\t300\t400\t600\t800\t800\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96\r\n" +
			"16\t0.0\t223\t342\t505\t743\t1070\t1486\t1486\r\n" +
			"\t0.0\t200\t300\t400\t600\t 800\t1000\t1000\r\n" +
			"\t0.0\t0.13\t0.48\t1.44\t4.8\t14.4\t38.4\t96";

		private SortedList qzCurves = new System.Collections.SortedList();
	}

}
