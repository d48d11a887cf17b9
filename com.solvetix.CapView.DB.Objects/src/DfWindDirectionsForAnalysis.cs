/*
 * Persists the wind direction settings of one load case in a small text file inside the load case
 * folder. Read builds the full path, stores it in FileFullName and parses seven values after a
 * version number; Write saves them back in the same order, so the two sequences must be changed
 * together.
 */
using System;
using System.IO;
using com.solvetix.CapView.Objects;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Each load case has a WindDirectionsForAnalysis.dat for specifying the wind directions for analysis.
	/// </summary>
	public class DfWindDirectionsForAnalysis: WindDirectionsForAnalysis {
		public const string FileName="WindDirectionsForAnalysis.dat";
		public string FileFullName=null;
		public DfWindDirectionsForAnalysis(): base() {}
		public DfWindDirectionsForAnalysis(DfWindDirectionsForAnalysis df):base(df) {
			this.FileFullName=df.FileFullName;
		}
		
		/// <summary>
		/// Loads the settings at once; if the file is missing, the fields stay as the base
		/// constructor left them and FileFullName still points where Write will create the file.
		/// </summary>
		public DfWindDirectionsForAnalysis(string loadCaseFullName) {
			this.Read(loadCaseFullName);
		}
		/// <param name="loadCaseFullName">Full load case directory name.</param>
		public bool Read(string loadCaseFullName) {
			string fileFullName=FileUtil.GetFullName(loadCaseFullName,FileName);
			FileFullName=fileFullName;
			StreamReader sr=null;
			if(File.Exists(fileFullName)) {
				sr=new StreamReader(fileFullName);
			}
			// A missing file returns false without changing any field except FileFullName.
			if(sr==null) return false;
			bool isOK=true;

			try {
				// Each read takes the next leading number, with the second argument as its
				// fallback value.
				int dataFileVersion=FileUtil.ReadNextLeadingInteger(sr,0);
				// Versions above 1 are still read, after the newer-file confirmation call.
				if(dataFileVersion>1) {
					MessageUtil.ForceToReadNewerFileConfirmation(fileFullName);
				}
				this.WindDirectionDataType=FileUtil.ReadNextLeadingInteger(sr,1);
				this.NumberOfDirections=FileUtil.ReadNextLeadingInteger(sr,1);
				this.StartingAngleInDeg=FileUtil.ReadNextLeadingDouble(sr,0);
				this.AngleIntervalInDeg=FileUtil.ReadNextLeadingDouble(sr,1);
				this.AnalysisDataType=FileUtil.ReadNextLeadingInteger(sr,0);
				this.initialLoadRatio=FileUtil.ReadNextLeadingDouble(sr,1.0);
				this.NumberOfStepsForDataSave=FileUtil.ReadNextLeadingInteger(sr,0);
			}
			catch {
				MessageBox.Show("Fail to read data from "+fileFullName,"File Reading Error");
				isOK=false;
			}
			finally {
				sr.Close();
			}
			return isOK;
		}

		public bool Write() {
			return Write(FileFullName);
		}
		/// <summary>
		/// A null path or a file that cannot be opened shows a message and returns false before
		/// anything is written.
		/// </summary>
		private bool Write(string fileFullName) {
			if(fileFullName==null) {
				MessageBox.Show("Error! No data file name is provided.");
				return false;
			}

			StreamWriter sw=null;

			try {
				sw=new StreamWriter(fileFullName);
			}
			catch {
				MessageBox.Show("Cannot save the data in "+fileFullName);
				return false;
			}
			bool isOK=true;
			try {
				// This version number must stay in step with the check in Read.
				sw.WriteLine(1);
				sw.WriteLine(this.WindDirectionDataType.ToString()+" //Wind Data Type");
				sw.WriteLine(this.NumberOfDirections.ToString()+" //Number of Wind Direction for Analysis");
				sw.WriteLine(this.StartingAngleInDeg.ToString()+" //Starting Wind Angle (deg) for Analysis");
				sw.WriteLine(this.AngleIntervalInDeg.ToString()+" //Starting Wind Angle (deg) for Analysis");
				sw.WriteLine(this.AnalysisDataType.ToString()+" //Analysis Data Type");
				sw.WriteLine(this.initialLoadRatio.ToString()+" //Initial Load step Ratio");
				sw.WriteLine(this.NumberOfStepsForDataSave.ToString()+" //Number of Analysis Load Steps for Saving Data");
			}
			catch {
				MessageBox.Show("Fail to write data to "+fileFullName,"File Writing Error");
				isOK=false;
			}
			finally {
				sw.Close();
			}
			return isOK;
		}
	}
}
