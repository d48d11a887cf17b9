/*
 * Searches the interaction-surface text file for one beam-column member and keeps its four
 * component sets. Read skips a header line, then ReadEachMember consumes two lines per member,
 * overwriting the public fields each time. The search stops at the first record whose group and
 * element match and whose element type is 4 or 21. If nothing matches, the fields still hold the
 * last member parsed.
 */
using static System.Math;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public class BcInteractionSurfaces {
		public int ElemType=0;
		public int GroupNumber=0;
		public int ElemNumber=0;
		public int ISurfaceType=0;
		public BcComponentIS C1I=new BcComponentIS();
		public BcComponentIS C1J=new BcComponentIS();
		public BcComponentIS C2I=new BcComponentIS();
		public BcComponentIS C2J=new BcComponentIS();
		public BcInteractionSurfaces() {
		}
		/// <summary>
		/// Needs at least 20 values on the data line, grouped in fives in the order C1I, C2I, C1J,
		/// C2J.
		/// </summary>
		private bool ReadEachMember(string[] rowDataStr, StreamReader inFile) {
			ElemType=int.Parse(rowDataStr[0]);
			GroupNumber=int.Parse(rowDataStr[1]);
			ElemNumber=int.Parse(rowDataStr[2]);
			ISurfaceType=int.Parse(rowDataStr[3]);
			rowDataStr=FileUtil.ReadLineAndSplit(inFile);
			if(rowDataStr==null || rowDataStr.Length<20)
				return false;
			SetEachIS(rowDataStr, 0, C1I);
			SetEachIS(rowDataStr, 5, C2I);
			SetEachIS(rowDataStr, 10, C1J);
			SetEachIS(rowDataStr, 15, C2J);
			return true;
		}
		private void SetEachIS(string[] rowDataStr, int startIndex, BcComponentIS bc) {
			// The first four values are stored as square roots, e.g. 400 becomes 20; AF0 is stored
			// unchanged.
			bc.MomentY=Sqrt(double.Parse(rowDataStr[startIndex]));
			bc.MomentZ=Sqrt(double.Parse(rowDataStr[startIndex+1]));
			bc.Torsion=Sqrt(double.Parse(rowDataStr[startIndex+2]));
			bc.AxialForce=Sqrt(double.Parse(rowDataStr[startIndex+3]));
			bc.AF0=double.Parse(rowDataStr[startIndex+4]);
		}
		public bool Read(int grp, int elem) {
			bool found=false;
			string fname=LoadCaseUtil.GetFullName("SSModel.bcd1");
			if(File.Exists(fname)) {
				FrmStatusReport reportForm=new FrmStatusReport("Searching Interaction Surface Properties ....");
				StreamReader inFile=new StreamReader(fname);
				try {
					string[] rowDataStr=FileUtil.ReadLineAndSplit(inFile);
					while((rowDataStr=FileUtil.ReadLineAndSplit(inFile))!=null) {
						// A short header or data line ends the search, leaving found false.
						if(rowDataStr.Length<4 || !ReadEachMember(rowDataStr, inFile))
							break;
						if(GroupNumber==grp && ElemNumber==elem) {
							if(ElemType==4 || ElemType==21) { // 4 --- Beam Column, 21 --- Slanted Column
								found=true;
								break;
							}
						}
					}
				}
				catch {
				}
				finally {
					inFile.Close();
				}
				reportForm.Exit();
			}
			return found;
		}
	}
}
