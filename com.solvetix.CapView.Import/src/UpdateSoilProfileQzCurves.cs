/*
 * Imports q-z end bearing curves and writes them into the soil spring materials of the selected
 * tip PSAS elements. Each record is two lines: a depth with q values and an optional tension
 * factor, then the z values. Once a z line completes a record, Import stores the curve in qzCurves
 * and the tension factor in TensionSFs, both keyed by depth. BeforeProcessFile empties both lists
 * and ProcessFileCompleted applies them after the file is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for UpdateSoilProfileQzCurves.
	/// </summary>
	public class UpdateSoilProfileQzCurves : UpdatePsas, ICapImport
	{
	  private const string
	  INSTRUCTION =
	  @"Depth(ft)  q1(kip)  q2  q3  .... qn sf_tension
               z1(in)   z2  z3 ....  zn 

Assuming the virgin and degraded soil strengthes are be the same, this data import option will 
update the q-z (end bearing) spring properties of the selected PSAS elements
that must be in the Force-Deformation option (not the Soil Profile option). 
'n' must be at least two points and equal or be smaller than 9. Users will be prompted to input the reference pile diameter
for the q data. To construct a q-z curve, the program will interpolate the q-z data curves based
on the location (depth) of each selected spring. The z values must be in a monotonical increase order.

Where

'Depth' must be input in a unit of feet. The values of depth must be in an increasing order.
The data of q ordindates must be in a unit of kip per a reference pile diameter to be provided by the user. 
'qi' is for the compressive bearing strength of the q-z curve. The data of z ordinates must be in a unit of inch.
'qi' and 'zi' are the i-th force-displacement pair of the Soil q-z curve. 'qi' and 'zi' are input in separate lines.
The data of q ordinates follow the depth input while the data of z ordinates are provided in the next line.
q1 and z1 can start with both zeros. If they start with nonzero values, a pair of zero values will be inserted 
automatically as the first pair. That is, the q-z curves always start at the zero origin.

The pulling (or tension) strength curve will be similar in shape to the compression curve. 
The ratio of the tension strength to the compression strengh is defined through an input parameter, sf_tension.
The default for sf_tension is 0.001.

Examples:
0	0.0	75	115	170	250	360	500	500 1.0
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96
8	0.0	145	222	329	483	696	967	967
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96
16	0.0	223	342	505	743	1070	1486	1486
	0.0	0.13	0.48	1.44	4.8	14.4	38.4	96";
		/// <summary>
		/// Keyed by depth, and each value is a list of Double3D holding z, q and degraded q.
		/// </summary>
		private System.Collections.SortedList qzCurves = new SortedList();
		private System.Collections.SortedList TensionSFs = new SortedList();

		public UpdateSoilProfileQzCurves(string dataFileName) : base(dataFileName)
		{
			// Locks the unit setting so the user cannot change it for this import.
			Unit.Current = 2;
			UnitCannotBeChanged = true;
		}

		public virtual string GetInstruction()
		{
			return INSTRUCTION;
		}

		public virtual string GetLabel()
		{
			return CapPropList.IEF_SOIL_PROFILE_QZ_CURVES;
		}

		public override string GetUnitLabel()
		{
			return "Units must be ft for Depth, kip for q, inches for z.";
		}


		protected virtual bool ReadData(string[] rowDataStr)
		{
			if((rowDataStr == null ? 0 : rowDataStr.Length) == 0) 
				return true;
			if(L1Data.Count == 0)
			{
				ReadData(rowDataStr, L1Data);
				// The depth line must hold the depth plus at least one q value.
				if(L1Data.Count < 2)
				{
					MessageUtil.BadData("At least two entries of data are required: The first one is for a depth value and the rest are for the q values:\r\n"
						+CurrentLine);
					return false;
				}
			}
			else
			{
				ReadData(rowDataStr, L2Data);
				// The z count may be one less than the L1Data count (no tension factor) or two
				// less (the last entry is the tension factor). Example: "0 0.0 75 115 170 250 360
				// 500 500 1.0" has 10 entries, so 8 or 9 z values pass. With 8, the trailing 1.0
				// becomes the tension factor.
				if(L2Data.Count < L1Data.Count -2)
				{
					MessageUtil.BadData("The number of q data cannot be longer than that of the z data provided here:\r\n"
						+CurrentLine);
					return false;
				}
				if(L2Data.Count > L1Data.Count -1)
				{
					MessageUtil.BadData("The number of z data cannot be longer than that of the q data provided here:\r\n"
						+CurrentLine);
					return false;
				}
				for(int i=0; i<L2Data.Count - 1 ;i++)
				{
					if((double)L2Data[i] > (double)L2Data[i+1])
					{
						MessageUtil.BadData("The z ordinates must be in an increasing order:\r\n"
							+CurrentLine);
						return false;
					}
				}
			}
			return true;
		}


		/// <summary>
		/// Drops curves from an earlier run before the base class starts on the file.
		/// </summary>
		public override bool BeforeProcessFile()
		{
			qzCurves.Clear();
			TensionSFs.Clear();
			return base.BeforeProcessFile();
		}

		protected override bool Import(string[] rowDataStr)
		{
			// Once any row has been bad, every later row returns false.
			if (!this.IsDataStillGood)
				return false;

			bool ok = ReadData(rowDataStr);
			if(!ok) 
			{
				IsDataStillGood = false;
			}

			// At least two z values complete a record. The curve is then built and all data lists
			// are cleared for the next record.
			if (L2Data.Count > 1)
			{
				ArrayList data = new ArrayList();
			
				double depth = (double)L1Data[0];
				int sShift = 0;
				double qi = (double)L2Data[0];
				// A first z of zero or less drops the first pair. Example: the sample data
				// starting at z 0.0 gives a first entry of (0.13, 75, 75) when no degraded list is
				// present.
				if (qi <= 0) sShift = 1;
				double q1 = 0, q1d = 0;
				for (int i=0; i<L2Data.Count-sShift; i++)
				{
					int k = i + sShift;
					q1 = (double)L1Data[k+1];
					// L1dData holds no depth, so index k lines up with L1Data[k + 1].
					if (L1dData == null) q1d = q1;
					else q1d = (double)L1dData[k];
					qi = (double)L2Data[k];
					data.Add(new Double3D(qi, q1, q1d));
				}
				// The tension factor defaults to 0.001 and is read from the entry after the last q
				// when the depth line has one.
				double tsf = 0.001;
				if (L1Data.Count >  (L2Data.Count + 1)) 
					tsf = (double)L1Data[L2Data.Count + 1];

				// A repeated depth is raised by a factor of 1.00001 so that SortedList.Add sees a
				// new key. Example: a second 8 ft record is stored at 8.00008 ft.
				if (qzCurves.Contains(depth)) depth *= 1.00001;
				qzCurves.Add(depth, data);
				TensionSFs.Add(depth, tsf) ;
				ClearAllDataArrays();
			}
			return ok;
		}

		/// <summary>
		/// Nothing is applied if any row was bad, no PSAS element is selected, no valid group names
		/// are found, or the reference diameter entered is not positive.
		/// </summary>
		public override void ProcessFileCompleted()
		{
			if (!this.IsDataStillGood) return;
			System.Collections.ArrayList psasList = DbScreen.PileElem.GetSelectedList();
			if (psasList.Count == 0) 
			{
				MessageUtil.BadData("No PSAS elements are selected.");
				return;
			}
			System.Collections.ArrayList groups = this.GetValidGroupNames(psasList);
			if ((groups == null)||(groups.Count == 0)) return;
			double odRef = UpdatePsas.GetReferencePileDiameter();
			if (odRef <= 0) return;					

			System.Collections.ArrayList names = new ArrayList();
			foreach(DrPileElem pe in psasList)
			{
				
				// Only tip elements are updated, and the rest of the selection is skipped.
				if (pe.IsTip)   // reset elem from selected
				{//assuming psasList is sorted.
					string group1 = (DrPileElem.GetGroupName(pe.Name));
					//all other elemments will be ignored - must be the same group as ones to update.
					int soilPyMatIndex=0;
					DrSoilPyMat spm0 = this.GetSoilMat(pe, ref soilPyMatIndex);
					DrNode node =  DbNode.GetNode(pe.NodeJPile);
					// Depth of the element's J node below the mudline of its group's soil profile.
					double depth = DbScreen.SoilProfiles.GetSoilData(group1).MudLine - node.PointT.Z;
					// Any failure in this loop stops it, and elements processed before it keep
					// their changes.
					if (!this.UpdateSoilCurve(spm0.tqz, depth, qzCurves, true))
					{
						MessageUtil.BadData("Fail to update PSAS element " + pe.Name
							+". No valid soil data are defined for the soil depth of " +depth.ToString() + "ft.");
						break;
					}
					spm0.sfz = 1.0/12.0;
					spm0.sfdt = spm0.sfvt = 1.0;
					bool ok = false;
					// A material with no name, or with a returned index other than 1, is added as
					// new under the element name plus "N", made unique by GetNewName. Otherwise
					// the existing material is replaced.
					if (spm0.Name == null ||  soilPyMatIndex != 1)
					{
						spm0.Name = pe.Name + "N";
						spm0.Name = DbScreen.SoilPyMat1.GetNewName( spm0.Name);	//incase the same Mat is used
						ok = DbScreen.SoilPyMat1.Add(spm0);
					}
					else
					{
						ok =  DbScreen.SoilPyMat1.Replace(spm0);
					}
					if(ok)
					{
						// The q data are per reference diameter, so capacity scales by the squared
						// diameter ratio. Example: a diameter of 48 against a reference of 24
						// gives 4.
						pe.TucAxialCompress = pe.PileDiamAxial * pe.PileDiamAxial / odRef / odRef; 
						// Tension capacity is the compression factor times the tension factor
						// GetSF returns for this depth.
						pe.TutAxial = pe.TucAxialCompress * GetSF(depth, TensionSFs);
						pe.ZcLateralDeflect = 1;
						pe.MatName = spm0.Name;
						if (!DbScreen.PileElem.Replace(pe))
						{
							MessageUtil.BadData("Fail to update PSAS element " + pe.Name);
							break;
						}
					}
					else
					{
						MessageUtil.BadData("Fail to update PSAS element " + pe.Name);
						break;
					}		
					names.Add(pe.Name);		
				}
			}
			if (names.Count == 0)
				System.Windows.Forms.MessageBox.Show("No elements are updated.");
			else
				System.Windows.Forms.MessageBox.Show("Soil spring data in the following elements have been updated: "
					+com.solvetix.UtilG.StringUtil.GetNameListString(names, ", "));
		}	
		void ICapImport.SetDataFile(string dataFile) {base.SetDataFile(dataFile); }
	}
}
