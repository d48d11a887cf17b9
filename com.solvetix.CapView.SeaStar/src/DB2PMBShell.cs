/*
 * Writes a PMBShell input file from the project database. Process reads the current data and loads
 * the element groups. It can ask the user to confirm that some elements will be converted, and
 * only then opens InputFileName. ProcessControl writes the A, B, C and L segments in that order.
 * The C segment builds material and section libraries by deduplicating each member's Young's
 * modulus and axial area. It also renumbers catenaries and nodes before writing node coordinates.
 * After a successful run, a load case verification file is written in the same directory.
 */
using System;
using System.Collections;//ArrayList
using System.IO;
using System.Data.SqlTypes;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.SeaStar{
 	public class DB2PMBShell: DBToFEM{
 		
		public int SeaStarVersion = 4;
		public static int dummyNode = 1;
		public static int dummyDOF = 0;
		
		private FrmStatusReport statusReport;
		public bool PrintLabels;
		/// <summary>
		/// Distinct Young's modulus values in the order they were first met; Elem2Mats maps each
		/// member name to its index in this list.
		/// </summary>
		private ArrayList MatsInLib = new ArrayList();
		private SortedList Elem2Mats = new SortedList();
				
		/// <summary>
		/// Distinct axial areas in the order they were first met, filled by GetSecsInLibIdx during
		/// WriteC4.
		/// </summary>
		private ArrayList SecsInLib = new ArrayList();
		private SortedList Elem2Secs = new SortedList();
    //SortedList <element name, index in section library>		
		
		public DB2PMBShell(string fileName):base(fileName){						
		}
		public DB2PMBShell(string fileName, int ssVersion):base(fileName){
			SeaStarVersion = ssVersion;
		}

		/// <summary>
		/// Defaults to showing the conversion prompt and leaving out the segment label lines.
		/// </summary>
		public bool Process() {
			return Process(true, false);
		}
    /// <summary>
    /// Returns on the first matching group, so the user is asked at most once. Mode 2 matches
    /// element types 1, 3, 5, 7, 11 and 15; mode 1 matches the same types except 1. Any other mode,
    /// or no matching group, returns true without a prompt.
    /// </summary>
    public bool ContinueToProcess(){
			if(editMacro.AnalysisMode == 2){
				foreach(DrGroup g in this.newGroupList.GetValueList()){
      				if(g.ElementType == 1 || g.ElementType == 3 || g.ElementType == 7 ||
							g.ElementType == 5 || g.ElementType == 11 ||
							g.ElementType == 15){
						DialogResult r = MessageUtil.Confirmation("You have selected the Response Spectrum mode. " 
							+"All inelastic beam and large displacement beam "
							+"(LDB, BC, MS. GBC, LPBC, DPBC, VIV LDB) elements will be converted "
							+"to linear beams for the analysis.\r\nDo you want to continue?");
						// Only an explicit Yes continues; No or closing the dialog stops
						// processing.
						if(DialogResult.Yes.Equals(r))return true;
						else return false;
					}
				}
			}else if(editMacro.AnalysisMode == 1){
				foreach(DrGroup g in this.newGroupList.GetValueList()){
					if(g.ElementType == 3 || g.ElementType == 7 ||
							g.ElementType == 5 || g.ElementType == 11 ||
							g.ElementType == 15){
						DialogResult r = MessageUtil.Confirmation("You have selected the Fatigue Analysis mode. " 
							+"All inelastic beam (BC, MS, GBC, LPBC, and DPBC) elements "
							+"will be converted "
							+"to linear beams for the analysis.\r\nDo you want to continue?");
						if(DialogResult.Yes.Equals(r))return true;
						else return false;
					}					
				}
			}
			
			return true;
    }
    public bool Process(bool warning, bool pLabels) {
			bool flag = true;
			PrintLabels = pLabels;
			// Data must be read and newGroupList loaded before ContinueToProcess, which iterates
			// newGroupList.
			ReadCurrentData();
			newGroupList = DbStatic.Group.GetSeaStarElementGroupsInNumberOrder();
			// Returning here, before the StreamWriter is created, leaves any existing file
			// untouched when the user declines.
			if(warning && !ContinueToProcess()) return false;
			
			StreamWriter outFile = new StreamWriter(InputFileName);
			
			try{				
				flag=ProcessControl(outFile);
				
			}catch(Exception exc){
				// The error text goes into the partly written file as well as a message box, and
				// the run is reported as failed.
				outFile.WriteLine(exc.Message);
				MessageBox.Show(exc.Message, "PMBShell.inp File Creation Error");			
				flag = false;
			}finally{
				// Runs on success and on failure, so the file handle and both status windows are
				// always released.
				outFile.Close();
				if(status!=null)status.Exit();
				if(statusReport!=null && !statusReport.IsDisposed)statusReport.Exit();
			}
			// The verification file is written only when ProcessControl returned true and nothing
			// threw.
			if(flag){
				LoadCaseVerification cv = new LoadCaseVerification(FileUtil.GetParentDirectory(InputFileName));
				cv.OpenWriteClose();
				}			
			return flag;					
		}
		
		/// <summary>
		/// errorCode is set to 0 just before returning, so this returns true whenever no exception
		/// escapes; failures surface through Process's catch.
		/// </summary>
		protected override bool ProcessControl(StreamWriter outFile){			
			int errorCode;
			
			status = new FrmStatusBox("Create PMBShell Input File ");
			status.Show();			
			status.NextMessage("--------- Write Control Cards --------");
			WriteA_Problem(outFile);
			WriteB_ControlSegment(outFile);
			WriteC_MaterialSectionLibrarySegment(outFile);			
			WriteL_SolutionMactoSegment(outFile);
			status.NextMessage("--------- Close File --------");			
			// The project is saved only after every segment has been written.
			DbStatic.SaveProject(status, true);
			status.NextMessage("--------- Done --------");
			errorCode = 0;			
			return errorCode == 0;
		}
		public void WriteA_Problem(StreamWriter outFile){
			if(PrintLabels) outFile.WriteLine("# A PROBLEM INITIATION/TERMINATION SEGMENT");
			// Write, not WriteLine, so the creation text continues the START line.
			outFile.Write("  START  0 1 1 0");
			outFile.WriteLine("Created by CapView V" 
				+LicenseInfo.VersionNumber.ToString("##.00#")
				+ ", Creation Time: " + DateTime.Now.ToLocalTime() + ", Location: "+ InputFileName); 
		}
		public void WriteB_ControlSegment(StreamWriter outFile){
			if(PrintLabels) outFile.WriteLine("# B ANALYSIS CONTROL SEGMENT");
			//1st line
			int analysisType = 1;//M or C for a material nonlinear analysis
			// Each "{0, 5:G}" right-aligns the value in five characters, for example 1 becomes "
			// 1", giving fixed columns.
			outFile.Write("{0, 5:G}", analysisType);   //IOPTAN - Analysis type, I5
				
			int analysisContinuation = 1;
			outFile.Write("{0, 5:G}", analysisContinuation);  //IOPTST I5 Analysis continuation(Not-Zero) or Static
			
			int staticMeshOption = 0;                     
			outFile.Write("{0, 5:G}", staticMeshOption);  //IOPTMST - Static Mesh Option
				
			int kwdDynamic = 0;
			outFile.Write("{0, 5:G}", kwdDynamic);        //IOPTDYM - Null or non-null for frequency analysis, I5
				
			int outputKwd = 0;
			outFile.Write("{0, 5:G}", outputKwd);         //IOPTOTP - No. of text output CARD 2 lines, I5
			
			// Three unnamed five-column fields are written as literal zero, zero, one.
			outFile.Write("    0    0    1");
			int frequency = 0;
			outFile.Write("{0, 5:G}", frequency);         //NORMODE - No. of eigenvalues to calc, I5
				
			int checkDisplarament = 0;
			outFile.Write("{0, 5:G}", checkDisplarament); //NDSPLT - No. of q displacement print points, I5
			
			int bookmarks = 0;			
			outFile.Write("{0, 5:G}", bookmarks);         //IOPTUT - Save action code for BOOKMARK files, I5
			
			int dynaOption = 0;			
			// Narrow fields: width 3 turns 0 into "  0", and width 1 writes just "0".
			outFile.Write("{0, 3:G}", dynaOption);        //DYNPRNT - Dyna partition int rint code, I3
			
			int labelOption1 = 0;			
			outFile.Write("{0, 1:G}", labelOption1);      //BSPRNTOPT - Error output file swith, I1
			
			int labelOption2 = 0;			
			outFile.Write("{0, 1:G}", labelOption2);      //LABDATA - Element label file switch, I1
			
			int freqExtractMthd = 0;
			outFile.Write("{0, 5:G}", freqExtractMthd);   //MODEMTHOD - Eig extraction method, I5
			
			int freqStartTime = 0;			
			outFile.Write("{0, 5:G}", freqStartTime);     //MODESTART - Eig extraction start time, I5
			
			outFile.Write("   -Z");
			int maxPrintLength = 8;
			outFile.Write("{0, 2:G}", maxPrintLength);    //NPWIDTH - Max print width of data for op
			
			int precision = 1;			
			// WriteLine closes the first control line after the precision field.
			outFile.WriteLine("{0, 3:G}", precision);     //NPAGITN - Significant digits of data for op
			
			//2nd line
			if(kwdDynamic > 0){
				for(int i = 0; i < kwdDynamic; i++){
					outFile.Write("    A");  //IPRINT - dyna data for disp, I2
				}
				outFile.WriteLine();
			}
		}
			
		public void WriteC_MaterialSectionLibrarySegment(StreamWriter outFile){
			// The four YES flags are written on one header line, separated by two spaces, then
			// padded with 58 spaces before the problem zone. The same flags decide which library
			// blocks follow.
			string yn1="YES";
			outFile.Write(yn1);//PZAXISYES - Allows printing of principal axes
			string yn2 = "YES"; outFile.Write("  " + yn2); //DTMATLY - Different MATERIAL properties
			string yn3="YES";  outFile.Write("  " + yn3); //DTPROLY - Different SECTION properties
			string yn4="YES";  outFile.Write("  " + yn4); //MACHLY---Column Number 13
			outFile.Write(new string(' ', 58));
			
			int problemZone = 0;
			
			outFile.WriteLine("   " + problemZone); 
			
			if(yn1.Equals("YES"))
			WriteC2_MaterialPropertiesLibrary(outFile);
			
			// Renumbering runs before the list is read, so C3 writes the updated node numbers;
			// SetNewNodeList stores the list that WriteC3 reads back.
			DbScreen.Catenary.Renumbering();		
			DbScreen.Node.Renumbering();
			SortedList nodeList = DbScreen.Node.GetListInNumberOrder();
			SetNewNodeList(nodeList);
			DrNode.GetNumberOfNodesNotFullyFixed(nodeList.GetValueList());
			SetMassList();
			
			dbEQSlave.CleanupOrphanRecords();
			
			if(yn2.Equals("YES"))
   			WriteC3_MaterialOrientationSets(outFile);
			if(yn3.Equals("YES"))
   			WriteC4_SectionPropertiesLibrary(outFile); 
			if(yn4.Equals("YES"))
   			outFile.WriteLine(new string (' ', 65));
   	}
		/// <summary>
		/// Linear search with exact double equality; a value not found is appended and gets the
		/// next index. For moduli 200, 210, 200 this returns 0, 1, 0 and leaves the library as
		/// [200, 210].
		/// </summary>
		int GetNatsInLibIdx(double e0){
			int natsSize = MatsInLib.Count;
			for(int i=0; i<natsSize; i++){
				if((double)MatsInLib[i]==e0) return i;
 			}
			MatsInLib.Add(e0);
			return natsSize;
		}
		void WriteC2_MaterialPropertiesLibrary(StreamWriter outFile){
			MatsInLib.Clear();
			Elem2Mats.Clear();
			// SortedList.Add throws on a repeated member name, and Process's catch turns that into
			// a failed run.
			foreach(DrGenericMember m in DbScreen.GenericMember.GetList().GetValueList()){
				DrGenericMaterial mat = (DrGenericMaterial) m.GetMaterial();
				Elem2Mats.Add(m.Name, GetNatsInLibIdx(mat.YoungsModulus));
			}
			
			// Library entries are numbered from 1, so index 0 is written as "   1".
			for(int i=0; i<MatsInLib.Count; i++){
				double Esdrn = (double)MatsInLib[i];
				outFile.WriteLine("LTRS");//Matertial property group begins
				outFile.Write("{0, 4:G}", i+1);//LMTNO - Elasticity material direction code, 1To3
				outFile.Write(" ");				
				outFile.Write(To10Chars(Esdrn));//PROP - Tension modulus, F10
 				// The compression modulus field is always written as zero.
 				outFile.WriteLine(To10Chars(0.0));//PROPE - Compression modulus, F10
			}
			outFile.WriteLine("END ");//Section for type matlib	
		}
   	/// <summary>
   	/// Writes each node in the renumbered order as its number followed by X, Y and Z, then two
   	/// closing END lines.
   	/// </summary>
   	void WriteC3_MaterialOrientationSets (StreamWriter outFile){
			foreach(DrNode node in GetNewNodeList().GetValueList()){
				outFile.Write("     {0, 5:G}", node.ObjectNumber);
				outFile.Write(To10Chars(node.PointT.X));
				outFile.Write(To10Chars(node.PointT.Y));
				outFile.WriteLine(To10Chars(node.PointT.Z));
			}			
			outFile.WriteLine("END");
			outFile.WriteLine("END ");
		}
		
		/// <summary>
		/// Same deduplication as GetNatsInLibIdx, keyed on axial area; areas 2.5, 2.5, 3.0 give
		/// indices 0, 0, 1.
		/// </summary>
		int GetSecsInLibIdx(double area0){
			int size = SecsInLib.Count;
			for(int i=0; i<size; i++){
				if((double)SecsInLib[i]==area0) return i;
 			}
			SecsInLib.Add(area0);
			return size;
		}

		void WriteC4_SectionPropertiesLibrary(StreamWriter outFile){
			SecsInLib.Clear();                                                       
			Elem2Secs.Clear();

			foreach(DrGenericMember m in DbScreen.GenericMember.GetList().GetValueList()){
				double	axialArea = m.GetAxialArea();
				Elem2Secs.Add(m.Name, GetSecsInLibIdx(axialArea));
			}
		
			for(int i=0; i<SecsInLib.Count; i++){
				double sdrn = (double)SecsInLib[i];
				outFile.WriteLine("TRS ");//SECTION PROPERTIES GROUP BEGINS
				outFile.Write("{0, 4:G}", i+1);
				// A literal zero field sits between the 1-based section number and the area.
				outFile.Write("     0");				
				outFile.Write(To10Chars(sdrn));              //AREA, x-Sectional Area
 				outFile.WriteLine(To10Chars(0.0));           //Area of the element carried by connection eigenvectors
			}
			outFile.WriteLine("END ");//Section for type proplib	
		}
		
		
		
		
		public void WriteD_AutomaticMeshGenerationSegment(StreamWriter outFile){
			outFile.WriteLine(new string (' ', 65));
			outFile.WriteLine(new string (' ', 60));
		}		
		
		/// <summary>
		/// With machoType fixed to "EXIT", the length is 4 and character [1] is 'X', so only the
		/// EXIT branch writes an extra "  " line.
		/// </summary>
		public void WriteL_SolutionMactoSegment(StreamWriter outFile){
			status.NextMessage("--------- Write Solution Macros --------");
			string machoType = "EXIT";
			outFile.Write(machoType);
			outFile.WriteLine("                                                                            ");
			if(machoType!=null){
				int typeLength = machoType.Length;
				if(typeLength==4){
					// Dispatch is on the second character of the four-letter macro name.
					switch(machoType[1]){
						case 'M': case 'N': case 'P': case 'Q':
						case 'V': case 'W': 			
						case 'L': 
			    	case 'R':            		
						case 'D': 
						case 'O': 
						case 'S':  
						case 'T':              		
						// The listed letters add no extra card after the macro line.
						case 'U': break;
						case 'X': if(machoType=="EXIT"){
							outFile.WriteLine("  ");//EXIT card
						}break;
		        // The 'C' branch adds a blank ten-space line only for the exact name "JCOB".
		        case 'C': if(machoType=="JCOB"){
							outFile.WriteLine("          ");
						}break;
					}
				}
			}
		}
    
	} //End of Class DB2PMBShell   
} //End of Namespace com.solvetix.CapView.SeaStar
