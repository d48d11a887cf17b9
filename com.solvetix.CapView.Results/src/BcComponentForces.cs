/*
 * Loads per-step component forces and moments for one beam-column member, chosen by group and
 * element number, and returns slices of them for plotting. Read tries the binary file first and
 * falls back to the text file if the binary pass found nothing. Both readers clear the four shared
 * lists and then append one Double6D per matching record. GetComponentForces picks one list and
 * one half of each Double6D from a degree-of-freedom code.
 */
using System.Collections;
using System.Windows.Forms;
using System.IO;

using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results {
	public class BcComponentForces {
		/// <summary>
		/// Entries at the same index across the four lists come from the same record; Torsions
		/// stays empty when the data carries no torsion block.
		/// </summary>
		public ArrayList YMoments=new ArrayList();
		public ArrayList ZMoments=new ArrayList();
		public ArrayList Torsions=new ArrayList();
		public ArrayList AxialForces=new ArrayList();
		public BcComponentForces() {
		}
		private void Clear() {
			YMoments.Clear();
			ZMoments.Clear();
			Torsions.Clear();
			AxialForces.Clear();
		}
		/// <summary>
		/// Returns one Double3D per index from startsn through endsn inclusive. The dof selects the
		/// list (1/7 axial, 4/10 torsion, 5/11 Y moment, 6/12 Z moment), and dof below 7 takes
		/// Data[0..2], otherwise Data[3..5]; e.g. dof 11 at index 3 yields YMoments[3].Data[3], [4]
		/// and [5].
		/// </summary>
		public ArrayList GetComponentForces(int startsn, int endsn, int dof) {
			ArrayList list=new ArrayList();
			for(int i=startsn; i<=endsn; i++) {
				Double3D dataDbl=new Double3D();
				Double6D dbl6=null;
				if(dof==1 || dof==7)
					dbl6=(Double6D)AxialForces[i];
				else if(dof==4 || dof==10) {
					// Torsion is the one list checked against its count because it can be empty; a
					// missing entry or an unlisted dof leaves the Double3D as constructed.
					if(Torsions.Count>i)
						dbl6=(Double6D)Torsions[i];
				}
				else if(dof==5 || dof==11)
					dbl6=(Double6D)YMoments[i];
				else if(dof==6 || dof==12)
					dbl6=(Double6D)ZMoments[i];

				if(dbl6!=null) {
					if(dof<7) {
						dataDbl.X=dbl6.Data[0];
						dataDbl.Y=dbl6.Data[1];
						dataDbl.Z=dbl6.Data[2];
					}
					else {
						dataDbl.X=dbl6.Data[3];
						dataDbl.Y=dbl6.Data[4];
						dataDbl.Z=dbl6.Data[5];
					}
				}
				list.Add(dataDbl);
			}
			return list;
		}
		public bool Read(int grp, int elem) {
			// An empty YMoments afterwards, whether the binary file was absent or held no match,
			// sends reading to the text file, whose result replaces this one.
			bool b=ReadFortranFile(grp, elem);
			if(YMoments.Count==0)
				b=ReadAsciiText(grp, elem);
			return b;
		}
		public bool ReadAsciiText(int grp, int elem) {
			bool b=true; 
			string fileName=LoadCaseUtil.GetFullName("CompForces.bc1");
            if (File.Exists(fileName)) { 
				this.Clear();
				FrmStatusReport reportForm=new FrmStatusReport("Reading Beam Column Component Forces (Text) ....");
				StreamReader inFile=new StreamReader(fileName);
				try {
					// The first line is read and dropped as a header.
					string[] rowDataStr=FileUtil.ReadLineAndSplit(inFile);
					while((rowDataStr=FileUtil.ReadLineAndSplit(inFile))!=null) {
						int elemType=int.Parse(rowDataStr[0]);
						int group=int.Parse(rowDataStr[1]);
						int elemNumber=int.Parse(rowDataStr[2]);
						int gpType=int.Parse(rowDataStr[2]);;
						if(group==grp && elemNumber==elem) {
							// A matching header line is followed by a data line: columns 0-5 Y
							// moments, 6-11 Z moments, 12-17 axial, and 18-23 torsion only when
							// there are at least 24 columns.
							rowDataStr=FileUtil.ReadLineAndSplit(inFile);
							YMoments.Add(new Double6D(rowDataStr[0], rowDataStr[1],
								rowDataStr[2], rowDataStr[3], rowDataStr[4], rowDataStr[5]));
							ZMoments.Add(new Double6D(rowDataStr[6], rowDataStr[7],
								rowDataStr[8], rowDataStr[9], rowDataStr[10], rowDataStr[11]));
							AxialForces.Add(new Double6D(rowDataStr[12], rowDataStr[13],
								rowDataStr[14], rowDataStr[15], rowDataStr[16], rowDataStr[17]));
							if(rowDataStr.Length>23) {
								Torsions.Add(new Double6D(rowDataStr[18], rowDataStr[19],
									rowDataStr[20], rowDataStr[21], rowDataStr[22], rowDataStr[23]));
							}
						}
						else {
							// Skips the data line of a non-matching record so the next read lands
							// on a header.
							inFile.ReadLine();
						}
					}
				}
				catch {
					b=false;
				}
				finally {
					inFile.Close();
				}

				reportForm.Exit();
			}
			// A missing file leaves b true, but the zero count still makes the result false.
			return b && YMoments.Count>0;
		}

		public bool ReadFortranFile(int grp, int elem) {
			string fileName=LoadCaseUtil.GetFullName("CompForces.bc2");
			if(!File.Exists(fileName))
				return false;

			this.Clear();
			int lun=1;
			if(ToFortranFile.OpenReadFile(ref lun, fileName) < 0) {
				System.Console.WriteLine("Fail to open file "+fileName+".");
				return false;
			}

			bool success=true;
			FrmStatusReport reportForm=new FrmStatusReport("Reading Beam Column Component Forces (Binary) ....");
			try						// make sure file will be closed when exit
			{
				bool failed=false;
				int startField=0;
				ToFortranFile.RewindFile(ref lun);
				// The leading integer sets the record width: above 1 means 24 doubles including
				// torsion, otherwise 18.
				failed=ToFortranFile.ReadInt(ref lun, ref startField)<0; //Start Field 

				int[] ia=new int[4];
				int len=4;
				double[] da=new double[24];
				int k=18;
				if(startField>1)
					k=24;

				// Each record is a four-integer header (group at ia[1], element at ia[2]) followed
				// by a data record; the loop ends at the first failed read, which is the normal
				// end of input and does not clear success.
				while(!failed) {
					if(ToFortranFile.ReadIntVec(ref lun, ia, ref len)<0) { 
						failed=true;
						break;
					}
					if(ia[1]==grp && ia[2]==elem) {
						if(ToFortranFile.ReadDoubleVec(ref lun, da, ref k)<0) {
							failed=true;
							break;
						}
						
						YMoments.Add(new Double6D(da[0], da[1], da[2], da[3], da[4], da[5]));
						ZMoments.Add(new Double6D(da[6], da[7], da[8], da[9], da[10], da[11]));
						AxialForces.Add(new Double6D(da[12], da[13], da[14], da[15], da[16], da[17])); 
						if(startField>1) {
							Torsions.Add(new Double6D(da[18], da[19], da[20], da[21], da[22], da[23]));
						}
					}
					else {
						// Data records of other members are skipped without being decoded.
						if(ToFortranFile.ReadBlank(ref lun)<0) {
							failed=true;
							break;
						}
					}
				}
			}
			catch {
				success=false;
				MessageBox.Show("Fail to process file "+fileName+".");
			}
			finally {
				ToFortranFile.CloseFile(ref lun);
			}

			reportForm.Exit();

			return success && YMoments.Count>0;
		}
	}
}
