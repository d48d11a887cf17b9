/*
 * Shows the modal participation factors of a load case, optionally followed by total mass and the
 * captured percentage. Get reads four-field lines into Double4D rows until it reaches a mode
 * number of 0 or a malformed line. Show converts mass units and relabels the final row. If
 * TotalMass returns a value, Show adds two rows comparing that final row with the total.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public class GenerateMPF  {
		private const string MpfFileName="Resp.PFactors";
		private string LoadCasePath=null;
		
		public GenerateMPF(string lcPath) {
			this.LoadCasePath=lcPath;
		}

		public void Show() {
			ArrayList mfList=Get();
			int n=(mfList==null)? 0 : mfList.Count;
			// At least two rows are needed because the last row is treated as the captured-mass
			// summary.
			if(n>1) {
				UnitSystem us=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
				string title="LC "+LoadCaseUtil.GetLoadCaseFirstName()+" - Modal Participation Factors in unit of "+us.GetMassUnit();
				string[] colNames=new string[] {	"Mode No",
													"X-Direction(X**2)",
													"Y-Direction(Y**2)",
													"Z-Direction(Z**2)"};
				Double3D totalMass=new TotalMass(LoadCasePath).Get();
				string[,] cellStr=null;
				if(totalMass==null)
					cellStr=new string[n, 4];
				else
					cellStr=new string[n+2, 4];

				double massMf=us.GetMassMultiplier();
				for(int i=0; i<n; i++) {
					Double4D mf=(Double4D)mfList[i];
					cellStr[i, 0]=mf.A.ToDisplayString();
					cellStr[i, 1]=(mf.B*massMf).ToDisplayString();
					cellStr[i, 2]=(mf.C*massMf).ToDisplayString();
					cellStr[i, 3]=(mf.D*massMf).ToDisplayString();
				}

				// The last row's mode-number cell is overwritten with this label.
				cellStr[n-1, 0]="Mass Captured";
				if(totalMass!=null) {
					cellStr[n, 0]="Total Mass";
					cellStr[n, 1]=(totalMass.X*massMf).ToDisplayString();
					cellStr[n, 2]=(totalMass.Y*massMf).ToDisplayString();
					cellStr[n, 3]=(totalMass.Z*massMf).ToDisplayString();

					int n1=n+1;
					cellStr[n1, 0]="Factors";
					// The percentages use raw file values on both sides, so the unit multiplier
					// cancels; e.g. 80 captured over a total of 100 shows 80.000%.
					Double4D lastMF=(Double4D)mfList[n-1];
					// A total of zero or less shows 0.000% rather than dividing.
					if(totalMass.X>0)
						cellStr[n1, 1]=((lastMF.B/totalMass.X)*100.0).ToString("##0.000")+"%";
					else
						cellStr[n1, 1]="0.000%";

					if(totalMass.Y>0)
						cellStr[n1, 2]=((lastMF.C/totalMass.Y)*100.0).ToString("##0.000")+"%";
					else
						cellStr[n1, 2]="0.000%";

					if(totalMass.Z>0)
						cellStr[n1, 3]=((lastMF.D/totalMass.Z)*100.0).ToString("##0.000")+"%";
					else
						cellStr[n1, 3]="0.000%";
				}
				FrmViewTable frmTable=new FrmViewTable(cellStr, colNames, title, "");
				frmTable.ShowTable();
			}
		}
		public ArrayList Get() {
			string mpFactorFile=LoadCasePath+"\\"+MpfFileName;
			if(!File.Exists(mpFactorFile)) {
				MessageBox.Show("Cannot find "+mpFactorFile, "Error!");
				return null;
			}
			ArrayList list=new ArrayList();

			StreamReader rStreamReader=new StreamReader(mpFactorFile);
			try {
				string rowDataStr=null;
				int n=0;
				while((rowDataStr =rStreamReader.ReadLine())!=null) {
					string[] strs=StringUtil.SplitBlank(rowDataStr);
					// n counts every four-field line, so a row is kept only when its mode number
					// equals its position or is 0.
					if((strs==null?0:strs.Length)==4) {
						n++;
						int modeNo=int.Parse(strs[0]);
						if(n==modeNo || modeNo==0)
							list.Add(new Double4D(strs[0], strs[1], strs[2], strs[3]));
						// Mode 0 is the terminating summary row; it is kept and then reading
						// stops.
						if(modeNo==0)
							break;
					}
					else {
						// Any line without exactly four fields ends reading with this message,
						// keeping the rows read so far.
						MessageBox.Show("Invalid data found in "+mpFactorFile+"!\r\nTo correct this problem, you may need to run a SeaStar analysis again. Before running the SeaStar analysis again, make sure Card B.1 in SSModel.inp is set to 'NEWF' which is corresponding to the Restart Mode of 'New Run That Can Be Continued' in the Edit Analysis Macros window.", "Error");
						break;
					}
				}
			}
			catch(Exception e) {
				MessageBox.Show("File Processing Error: "+mpFactorFile+"\r\n"+e.Message);
			}
			finally {
				rStreamReader.Close();
			}
			return list;
		}
	}
}
