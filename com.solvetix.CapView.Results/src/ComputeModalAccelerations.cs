/*
 * Builds a table of spectral accelerations per vibration mode for the current load case. Show
 * reads the analysis macro, the mode periods and the response input. It then makes one column for
 * each combination direction that has a valid spectrum ID and a nonzero scale factor. Each cell
 * looks up that spectrum at the mode's period and scales it for display. It returns without
 * showing anything if the folder, modes, spectra or usable directions are missing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results {
	public class ComputeModalAccelerations {
		public ComputeModalAccelerations() {
		}
		public void Show() {
			string lcPath=LoadCaseUtil.GetLoadCaseFullName();
			if(!LoadCaseUtil.doesLoadCaseFolderExist(lcPath))
				return;
			DfEditMacro da=new DfEditMacro();
			da.Read(lcPath);
			ArrayList modeShapePeriod=LoadCaseUtil.GetModeShapePeriods();
			int numberOfModes=(modeShapePeriod==null)? 0 : modeShapePeriod.Count;
			if(numberOfModes==0)
				return;
			DfCapRespInputData respInputData=new DfCapRespInputData(da.RespInput);
			int numberOfSpectrum=respInputData.Spectra.Count;
			if(numberOfSpectrum<=0) return;

			ArrayList directionIDs=new ArrayList();
			ArrayList spectrumIDs=new ArrayList();
			ArrayList scaleFactors=new ArrayList();

			// Directions are collected in combination order, so the same direction can appear more
			// than once and produce repeated column names.
			foreach(CapRespCombination rc in respInputData.Combinations) {
				if(rc.XSpectrumID>=0 && rc.XSpectrumID<numberOfSpectrum && rc.XScaleFactor!=0.0) {
					directionIDs.Add(1);
					spectrumIDs.Add(rc.XSpectrumID);
					scaleFactors.Add(rc.XScaleFactor);
				}
				if(rc.YSpectrumID>=0 && rc.YSpectrumID<numberOfSpectrum && rc.YScaleFactor!=0.0) {
					directionIDs.Add(2);
					spectrumIDs.Add(rc.YSpectrumID);
					scaleFactors.Add(rc.YScaleFactor);
				}
				if(rc.ZSpectrumID>=0 && rc.ZSpectrumID<numberOfSpectrum && rc.ZScaleFactor!=0.0) {
					directionIDs.Add(3);
					spectrumIDs.Add(rc.ZSpectrumID);
					scaleFactors.Add(rc.ZScaleFactor);
				}
			}
			int numberOfDir=directionIDs.Count;
			if(numberOfDir==0) return;

			UnitSystem us=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

			string title="LC "+LoadCaseUtil.GetLoadCaseFirstName()+" - Modal Acceleration in unit of "+us.GetAccelerationUnit();

			int numberOfColumn=numberOfDir+2;
			string[] colNames=new string[numberOfColumn];
			colNames[0]="Number";
			colNames[1]="Period(Sec)";
			for(int i=0; i<numberOfDir; i++) {
				int d=(int)directionIDs[i];
				if(d==1) colNames[2+i]="X_Acc";
				else if(d==2) colNames[2+i]="Y_Acc";
				else if(d==3) colNames[2+i]="Z_Acc";
			}
			string[,] cellStr=new string[numberOfModes, numberOfColumn];
			// Converts one database length into display units so accelerations, which carry
			// length, are shown in the chosen system.
			double lengthFactor=us.FromDbLength(1.0);
			for(int i=0; i<numberOfModes; i++) {
				double period=(double)modeShapePeriod[i];
				cellStr[i, 0]=(i+1).ToString();
				cellStr[i, 1]=period.ToDisplayString();
				for(int j=0; j<numberOfDir; j++) {
					int spID=(int)spectrumIDs[j];
					CapRespSpectrum rs=(CapRespSpectrum)respInputData.Spectra[spID];
					double sf=(double)scaleFactors[j];
					double acc=rs.GetAcceleration(period);
					// Example: acceleration 0.5, length factor 12 and scale 2 give 12.
					cellStr[i, j+2]=(acc*lengthFactor*sf).ToDisplayString();
				}
			}
			FrmViewTable frmTable=new FrmViewTable(cellStr, colNames, title, "");
			frmTable.ShowTable();
		}
	}
}
