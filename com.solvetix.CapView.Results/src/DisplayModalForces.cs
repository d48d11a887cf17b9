/*
 * Reads the modal horizontal cut-plane forces from the load case folder and shows them as a
 * unit-converted table. Get parses each seven-field line into an elevation key and a Double6D of
 * forces and moments in a SortedList. Show therefore lists rows in ascending elevation order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public class DisplayModalForces {
		private const string FileName="CapCut.Forces";
		private string LoadCasePath=null;
		
		public DisplayModalForces(string lcPath) {
			this.LoadCasePath=lcPath;
		}

		public void Show() {
			SortedList list=Get();
			int n=(list==null)? 0 : list.Count;
			if(n>0) {
				UnitSystem us=new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
				string lenU=us.GetLengthUnit();
				// The closing parenthesis is included here so the column names below can append it
				// directly.
				string frcU=us.GetForceUnit()+")";
				string mmtU=us.GetMomentUnit()+")";
				string title="LC "+LoadCaseUtil.GetLoadCaseFirstName()+" - Modal Horizontal Cutplane Forces at Major Elevations in units of "+us.GetForceUnit()+" and "+lenU
					+" (For modal combination rules and parameters, see the file, CapCut.Out)";
				string[] colNames=new string[] {	"Elevation("+lenU+")",
													"X Force("+frcU,
													"Y Force("+frcU,
													"Z Force("+frcU,
													"X Moment("+mmtU,
													"Y Moment("+mmtU,
													"Z Moment("+mmtU};
				string[,] cellStr=new string[n, 7];
				double lMultiplier=us.GetLengthMultiplier();
				double forceMultiplier=us.GetForceMultiplier();
				double moMultiplier=us.GetMomentMultiplier();
				for(int i=0; i<n; i++) {
					// Reading keys by position keeps the rows in the sorted elevation order.
					double elevation=(double)list.GetKey(i);
					Double6D force=(Double6D)list[elevation];

					cellStr[i, 0]=(elevation*lMultiplier).ToDisplayString();
					cellStr[i, 1]=(force.Force.X*forceMultiplier).ToDisplayString();
					cellStr[i, 2]=(force.Force.Y*forceMultiplier).ToDisplayString();
					cellStr[i, 3]=(force.Force.Z*forceMultiplier).ToDisplayString();
					cellStr[i, 4]=(force.Moment.X*moMultiplier).ToDisplayString();
					cellStr[i, 5]=(force.Moment.Y*moMultiplier).ToDisplayString();
					cellStr[i, 6]=(force.Moment.Z*moMultiplier).ToDisplayString();
				}
				FrmViewTable frmTable=new FrmViewTable(cellStr, colNames, title, "");
				frmTable.ShowTable();
			}
		}
		public SortedList Get() {
			string modalForceFile=LoadCasePath+"\\"+FileName;
			if(!File.Exists(modalForceFile)) {
				MessageBox.Show("Cannot find "+modalForceFile, "Error!");
				return null;
			}
			SortedList list=new SortedList();

			StreamReader rStreamReader=new StreamReader(modalForceFile);
			try {
				string rowDataStr=null;
				while((rowDataStr =rStreamReader.ReadLine())!=null) {
					string[] strs=StringUtil.SplitBlank(rowDataStr);
					// Lines without exactly seven blank-separated fields are ignored.
					if((strs==null?0:strs.Length)==7) {
						double d=double.Parse(strs[0]);
						Double6D values=new Double6D(strs[1], strs[2], strs[3], strs[4], strs[5], strs[6]);
						// A repeated elevation makes SortedList.Add throw; that, like a parse
						// error, is reported and ends reading, returning the rows loaded so far.
						list.Add(d, values);
					}
				}
			}
			catch(Exception e) {
				MessageBox.Show("File Processing Error: "+modalForceFile+"\r\n"+e.Message);
			}
			finally {
				rStreamReader.Close();
			}
			return list;
		}
	}
}
