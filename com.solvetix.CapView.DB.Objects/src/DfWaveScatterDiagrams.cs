/*
 * Keeps a name-sorted set of wave scatter diagram records that is loaded from and saved to a text
 * file in the project folder, and offers table views, exports and filtered copies of single
 * records. Read clears Records and fills it from a version number followed by records read one
 * after another, and Write emits the version line and then each record in key order. Set and
 * GetWaveScatterDiagramRecord hand out deep copies, so callers can edit them without touching the
 * stored records. The static helpers work on a single WaveOccurrences or diagram passed in and do
 * not use Records.
 */
namespace com.solvetix.CapView.DB.Objects{
	/// <summary>
	/// Define the DB format of WaveScatterDiagrams.
	/// </summary>
	public class DfWaveScatterDiagrams {
		public const string DataFileName="WaveScatterDiagrams.txt";
		public const int DataFormatVersion=0;
		protected com.solvetix.UtilG.UnitSystem Unit=new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// Key = Name, value = com.solvetix.CapView.Objects.WaveScatterDiagrams
		/// </summary>
		public System.Collections.SortedList Records=new System.Collections.SortedList();

		public DfWaveScatterDiagrams() { 
		}

		public DfWaveScatterDiagrams(DfWaveScatterDiagrams wsd) {
			Set(wsd);
		}
		/// <summary>
		/// Replaces the contents with deep copies of the records in wsd, built through the
		/// WaveScatterDiagrams copy constructor, so later edits on either side stay separate.
		/// </summary>
		public void Set(DfWaveScatterDiagrams wsd) {
			Records.Clear();
			System.Collections.IList wsdRecords = wsd.Records.GetKeyList();
			foreach(string key in wsdRecords) {
				com.solvetix.CapView.Objects.WaveScatterDiagrams o=(com.solvetix.CapView.Objects.WaveScatterDiagrams)wsd.Records[key];
				Records.Add(key,new com.solvetix.CapView.Objects.WaveScatterDiagrams(o));
			}
		}

		/// <summary>
		/// Returns the record names in ascending key order, in a new list that later changes to
		/// Records do not affect.
		/// </summary>
		public System.Collections.ArrayList GetNameArrayList() {
			System.Collections.ArrayList nals=new System.Collections.ArrayList();
			System.Collections.IList records=Records.GetKeyList();
			foreach(string wsd in records) {
				nals.Add(wsd);
			}
			return nals;
		}

		/// <summary>
		/// Removes empty data inside each record first, then drops the records left with no wave
		/// occurrences, and returns how many records were dropped.
		/// </summary>
		public int RemoveEmptyData() {
			// Keys are gathered here and removed in a second loop because GetKeyList is a live
			// view of Records, and removing entries during the foreach would break the
			// enumeration.
			System.Collections.ArrayList deleteKeys=new System.Collections.ArrayList();
			System.Collections.IList wsdKeys=Records.GetKeyList();
			foreach(string wsdKey in wsdKeys) {
				com.solvetix.CapView.Objects.WaveScatterDiagrams wsd=(com.solvetix.CapView.Objects.WaveScatterDiagrams)Records[wsdKey];
				wsd.RemoveEmptyData();
				if(wsd.WaveOccurrenceList.Count==0) deleteKeys.Add(wsdKey);
			}
			foreach(string key in deleteKeys) {
				Records.Remove(key);
			}
			return deleteKeys.Count;
		}

		public object[] GetNames() {
			return this.GetNameArrayList().ToArray();
		}

		/// <summary>
		/// Returns false if the user cancels the dialog; otherwise reads the chosen file.
		/// </summary>
		public bool Read(System.Windows.Forms.OpenFileDialog openfd) {
			if(openfd.ShowDialog()!=System.Windows.Forms.DialogResult.OK) return false;

			return this.Read(openfd.FileName);
		}
	
		public bool Read() {
			string fileName=com.solvetix.CapView.Util.ProjectUtil.GetFullName(DataFileName);
			return Read(fileName);
		}

		/// <summary>
		/// A missing file counts as success and leaves Records as it was. Any exception, including
		/// a negative or missing version number or a duplicate record name rejected by
		/// SortedList.Add, becomes a message box and a false result; since Records is cleared
		/// before parsing, a failed read can leave only the records read so far.
		/// </summary>
		public bool Read(string fileName) {
			if(!System.IO.File.Exists(fileName)) return true;
			System.IO.StreamReader sr=new System.IO.StreamReader(fileName);
			bool isOK=true;
			try {
				int fileVersion=com.solvetix.UtilG.FileUtil.ReadNextLeadingInteger(sr,-1);
				if(fileVersion<0) throw(new System.Exception("The first Data in WaveScatterDiagrams.txt should be a data version number."));
				// Versions above 6 are still read, after the ForceToReadNewerFileConfirmation
				// call.
				if(fileVersion>6) com.solvetix.UtilG.MessageUtil.ForceToReadNewerFileConfirmation(fileName);
				this.Records.Clear();
				int returnStatus=0;
				// Each record's Read returns 0 while more records may follow; any other value ends
				// the loop, and -1 means nothing was read, so that object is discarded. Records
				// with a null or empty name are dropped as well.
				while(returnStatus==0) {
					com.solvetix.CapView.Objects.WaveScatterDiagrams WaveScatterDiagrams=new com.solvetix.CapView.Objects.WaveScatterDiagrams();
					returnStatus=WaveScatterDiagrams.Read(sr,fileVersion);
					if(returnStatus!=-1) {
						if(WaveScatterDiagrams.Name!=null && WaveScatterDiagrams.Name.Length>0) {
							this.Records.Add(WaveScatterDiagrams.Name,WaveScatterDiagrams);
						}
					}
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("Fail to read data from "+fileName,"File Reading Error");
				isOK=false;
			}
			finally {
				sr.Close();
			}
			return isOK;
		}

		/// <summary>
		/// Overwrites the file with the version line and then every record in ascending name order;
		/// failures show a message box and return false.
		/// </summary>
		public bool Write() {
			string fileName=com.solvetix.CapView.Util.ProjectUtil.GetFullName(DataFileName);
			System.IO.StreamWriter sw=new System.IO.StreamWriter(fileName);
			bool isOK=true;
			try {
				sw.WriteLine(DataFormatVersion.ToString()+" //Version number");
				foreach(string key in Records.GetKeyList()) {
					((com.solvetix.CapView.Objects.WaveScatterDiagrams)Records[key]).Write(sw);
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("Fail to write data to "+fileName,"File Writing Error");
				isOK=false;
			}
			finally {
				sw.Close();
			}
			return isOK;
		}

		/// <summary>
		/// Equal counts plus every key of this set being found in records with an EqualD record
		/// proves both sets match, because SortedList keys are unique. A missing key gives null
		/// from the indexer and returns false.
		/// </summary>
		public bool EqualD(System.Collections.SortedList records) {
			if(records.Count!=this.Records.Count) return false;
			foreach(string key in Records.GetKeyList()) {
				com.solvetix.CapView.Objects.WaveScatterDiagrams rec=(com.solvetix.CapView.Objects.WaveScatterDiagrams)records[key];
				if(rec==null) return false;
				com.solvetix.CapView.Objects.WaveScatterDiagrams recThis=(com.solvetix.CapView.Objects.WaveScatterDiagrams)Records[key];
				if(!rec.EqualD(recThis)) return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a string grid for FrmViewTable. Rows 0 to wh-1 hold a height and one probability
		/// per period, row wh holds the period label and periods, and when JSGammas is set a label
		/// row and wh rows of gamma values follow, so 2 heights and 3 periods with gammas give
		/// 2+1+1+2 = 6 rows of 4 columns. With no heights and no periods a 2 by 3 template is
		/// shown, with heights 2 and 1, periods 1 to 3, probabilities 0.0 and gammas 2.4.
		/// </summary>
		public static void ViewInTable(com.solvetix.CapView.Objects.WaveOccurrences wo, com.solvetix.UtilG.UnitSystem unit) {
			int wp=wo.WavePeriods.Count;
			int wh=wo.WaveHeights.Count;
			bool isBlank=false;
			if(wp==0 && wh==0) {
				wp=3;
				wh=2;
				isBlank=true;
			}
			int includesJSGamma=wo.JSGammas!=null?1:0;
			// The end title line lists direction, height count, period count, direction
			// probability, occurrence type and the 0/1 gamma flag, in the order named by its
			// trailing comment.
			string endTitle=wo.WaveDirInDeg.ToString()+" "+
				wh.ToString()+" "+
				wp.ToString()+" "+
				wo.DirectionProbability.ToString()+" "+
				wo.TypeOfOccurrence.ToString()+" "+
				includesJSGamma.ToString()+" //Deg nHs nT Probability TypeOfOccurrence IncludeGamma";
			int nRows=wh+1;
			if(includesJSGamma==1) {
				nRows=nRows+wh+1;
			}
			string[,] tableData=new string[nRows,wp+1];
			string[] columnTitle=new string[wp+1];
			if(wo.TypeOfOccurrence==2) {
				columnTitle[0]="//Height("+unit.GetLengthUnit()+")";
			}
			else {
				columnTitle[0]="//Hs("+unit.GetLengthUnit()+")";
			}
			for(int i=0;i<wh;i++) {
				if(isBlank) {
					tableData[i,0]=(wh-i).ToString();
				}
				else {
					// Heights are converted from database length units for display; periods,
					// probabilities and gammas are shown as stored.
					tableData[i,0]=com.solvetix.Objects.ObjectUtil.ToDisplayString(unit.FromDbLength((double)wo.WaveHeights[i]));
				}
			}

			for(int j=1;j<=wp;j++) {
				columnTitle[j]="p"+j.ToString();
				for(int i=0;i<wh;i++) {
					if(isBlank) {
						tableData[i,j]="0.0";
					}
					else {
						tableData[i,j]=com.solvetix.Objects.ObjectUtil.ToDisplayString(wo.Probabilities[i,j-1]);
					}
				}
			}

			// A TypeOfPeriod other than 0, 1 or 2 leaves this label cell null.
			if(wo.TypeOfPeriod==0) {
				tableData[wh,0]="Tz(sec)";
			}
			else if(wo.TypeOfPeriod==1) {
				tableData[wh,0]="Tp(sec)";
			}
			else if(wo.TypeOfPeriod==2) {
				tableData[wh,0]="T(sec)";
			}

			for(int j=1;j<=wp;j++) {
				if(isBlank) {
					tableData[wh,j]=j.ToString();
				}
				else {
					tableData[wh,j]=com.solvetix.Objects.ObjectUtil.ToDisplayString((double)wo.WavePeriods[j-1]);
				}
			}
			if(includesJSGamma==1) {
				int jsLable=wh+1;
				tableData[jsLable,0]="//Hs";
				for(int j=1;j<=wp;j++) {
					tableData[jsLable,j]="G"+j.ToString();
				}
				int jsRow=wh+2;
				for(int i=0;i<wh;i++) {
					// Gamma rows repeat the height labels of the probability block in column 0.
					tableData[jsRow+i,0]=tableData[i,0];
					for(int j=1;j<=wp;j++) {
						if(isBlank) {
							tableData[jsRow+i,j]="2.4";
						}
						else {
							tableData[jsRow+i,j]=com.solvetix.Objects.ObjectUtil.ToDisplayString(wo.JSGammas[i,j-1]);
						}
					}
				}
			
			}
			com.solvetix.CapView.Util.FrmViewTable t2=new com.solvetix.CapView.Util.FrmViewTable(tableData,columnTitle,endTitle,"");
			t2.ShowTable();
		}

		/// <summary>
		/// Writes every wave occurrence of the diagram to a file chosen by the user, stopping at
		/// the first occurrence whose Write returns false, then opens the file for editing. Returns
		/// false only when no file name or writer is obtained; a write exception shows a message
		/// but still returns true.
		/// </summary>
		public static bool ExportToFile(com.solvetix.CapView.Objects.WaveScatterDiagrams wsd, com.solvetix.UtilG.UnitSystem unit) {
			string fileName=com.solvetix.CapView.Util.ProjectUtil.GetSaveFileFullNameWithWarning();
			if(fileName==null) return false;
			System.IO.StreamWriter sw=com.solvetix.UtilG.FileUtil.GetStreamWriterWithWarning(fileName);
			if(sw==null) return false;
			try {
				foreach(object wo in wsd.WaveOccurrenceList.GetValueList()) {
					if(!((com.solvetix.CapView.Objects.WaveOccurrences)wo).Write(sw,unit)) break;
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("Fail to write data to file "+fileName);
			}
			finally {
				sw.Close();
			}
			com.solvetix.CapView.Util.ProjectUtil.EditFile(fileName);
			return true;
		}

		/// <summary>
		/// Same flow for one wave occurrence; the result is what its Write returned, or false after
		/// an exception, and the file is opened for editing either way.
		/// </summary>
		public static bool ExportToFile(com.solvetix.CapView.Objects.WaveOccurrences wo, com.solvetix.UtilG.UnitSystem unit) {
			string fileName=com.solvetix.CapView.Util.ProjectUtil.GetSaveFileFullNameWithWarning();
			if(fileName==null) return false;
			System.IO.StreamWriter sw=com.solvetix.UtilG.FileUtil.GetStreamWriterWithWarning(fileName);
			if(sw==null) return false;
			bool isOK=false;
			try {
				isOK=wo.Write(sw,unit);
			}
			catch {
				System.Windows.Forms.MessageBox.Show("Fail to write data to file "+fileName);
			}
			finally {
				sw.Close();
			}
			com.solvetix.CapView.Util.ProjectUtil.EditFile(fileName);
			return isOK;
		}
		/// <summary>
		/// </summary>
		/// <param name="wo"></param>
		/// <param name="periodsOfInterst">Periods of interest</param>
		public static com.solvetix.CapView.Objects.WaveOccurrences ToRegularWaveProbabilities(com.solvetix.CapView.Objects.WaveOccurrences wo, System.Collections.ArrayList periodsOfInterst) {
			com.solvetix.CapView.Objects.WaveOccurrences regularWaveProbability=new com.solvetix.CapView.Objects.WaveOccurrences();
			regularWaveProbability.TypeOfPeriod=2;
			for(int i=0;i<wo.WaveHeights.Count;i++) {
				for(int j=0;j<wo.WavePeriods.Count;j++) {
				}
			}

			return regularWaveProbability;
		}
		/// <summary>
		/// Get a new WaveScatterDiagrams based on given data.
		/// </summary>
		/// <param name="wsdName"></param>
		/// <param name="dirLabel">If null or blank or contains all, all directions will be returned.</param>
		/// <returns>null if not found.</returns>
		public com.solvetix.CapView.Objects.WaveScatterDiagrams GetWaveScatterDiagramRecord(string wsdName, string dirLabel) {
			// Works on a copy of the stored record, so removing directions never changes Records.
			if(wsdName==null) return null;
			com.solvetix.CapView.Objects.WaveScatterDiagrams WaveScatterDiagramsES=(com.solvetix.CapView.Objects.WaveScatterDiagrams)Records[wsdName];
			if(WaveScatterDiagramsES==null) return null;
			com.solvetix.CapView.Objects.WaveScatterDiagrams wsdSi=new com.solvetix.CapView.Objects.WaveScatterDiagrams(WaveScatterDiagramsES);

			if(dirLabel==null) {
				return wsdSi;
			}
			string dirLabelAdjusted=dirLabel.Trim().ToUpper();
			if(dirLabelAdjusted.Length==0 || dirLabelAdjusted.Contains("ALL")) {
				return wsdSi;
			}

			// Padding with spaces makes tokens match whole: dirLabel "0 90" becomes " 0 90 ", so
			// directions "0" and "90" are kept, "180" is removed, and "9" would not match inside
			// "90". Removed direction strings are parsed back to the double keys of
			// WaveOccurrenceList.
			dirLabelAdjusted=" "+dirLabelAdjusted+" ";
			foreach(string d in wsdSi.GetDirsListInString()) {
				if(!dirLabelAdjusted.Contains(" "+d+" ")) {
					double deg=double.Parse(d);
					wsdSi.WaveOccurrenceList.Remove(deg);
				}
			}
			return wsdSi;
		}
	}
}
