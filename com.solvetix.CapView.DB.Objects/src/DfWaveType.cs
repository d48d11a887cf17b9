/*
 * Reads the wave type as an integer from the first line of WaveType.dat, keeping the default of 1
 * when the file is not found.
 */
using System;
using System.IO;
namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Summary description for DfWaveType.
	/// </summary>
	public class DfWaveType {
		public const string DataFileName="WaveType.dat";
		public int WaveType=1;
	
		public DfWaveType() {
		}
		public bool ReadCygwin() {
			bool read=false;
			string fileName=DataFileName;
			// ReadCygwin returns true only after a successful parse; bad content shows a message
			// box and returns false.
			System.IO.StreamReader sr=com.solvetix.CapView.Util.ProjectUtil.GetStreamReaderWithoutMessage(fileName);
			if(sr!=null) {
				try {
					string sValue=sr.ReadLine();
					WaveType=int.Parse(sValue);
					read=true;
				}
				catch(Exception ex) {
					System.Windows.Forms.MessageBox.Show(fileName+"contains invalid data."+ex.Message+ex.StackTrace,"Bad Data");
				}
				finally {
					sr.Close();
				}
			}
			return read;
		}
	}
}
