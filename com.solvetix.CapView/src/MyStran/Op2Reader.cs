/*
 * Finds the displacement block in the OP2 output file and turns it into per-grid displacement
 * arrays. OpenFileAndVerify resolves the file name, opens the file and rejects it if the expected
 * tape ID record is not found. OpenAndReadDisplacementRecord calls OpenFileAndVerify itself, scans
 * for an OUGV1 block whose header passes its checks, and returns that block's raw bytes after
 * closing the file. ConvertToDisplacements then decodes those bytes, so the same grid count must
 * be passed to both methods.
 */
using System;
using System.Collections;
using System.IO;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.MyStran {

	public class Op2Reader : FortranBinaryFileReader {

		private static string OP2FileName = "MyStran.OP2"; 
		/// <summary>
		/// Words per grid in the data record are the grid ID, one skipped word and six displacement
		/// values, each 4 bytes, so each grid takes 32 bytes.
		/// </summary>
		private int NUM_WIDE = 8;

		/// Constructor
		public Op2Reader () {}

		/// Check if file is available
		public static bool IsFileAvailable() {
			string fname = LoadCaseUtil.GetFullName(OP2FileName);
			return File.Exists(fname);
		}

		/****
		 * Open a FORTRAN binary file for sequential access
		 * Return
		 *		 1 : File open and verified.
		 *		 0 : File open error
		 *		-1 : Not an OP2 file
		 */
		public new int OpenFileAndVerify() {
			string fullFileName = LoadCaseUtil.GetFullName(OP2FileName);
			try {
				this.OpenFile(fullFileName);
				this.SkipNextNofRecords(3);
				if (GetNextThisRecord(28, "NASTRAN FORT TAPE ID CODE -") == null) {
					this.CloseFile();
					return -1;
				}
			} catch (Exception ex) {
				this.CloseFile();
				Console.WriteLine("Error in opening OP2 file: " + ex.Message);
				return 0;
			}
			return 1;
		}

		//Return null if failed in reading displacement record
		public byte[] OpenAndReadDisplacementRecord(Boolean fromBegin, int noOfGrids) {
			if (OpenFileAndVerify() < 1) {
				return null;
			}
			byte[] bData = null;
			try {
				if (fromBegin) {
					BinReader.BaseStream.Seek(0, SeekOrigin.Begin);
				}
				bData = GetNextThisRecord(8, "OUGV1"); //Find the first 'OUGV1'
				while (bData != null) {
					bData = GetNextThisRecord(584, 11); //38 recs of LAMIANAME + 146 recs of subcaseid etc.
					// If the int at byte 4 of this header is not 1, the block is skipped and the
					// search moves on to the next OUGV1.
					if (bData != null && BitConverter.ToInt32(bData,4) != 1) {
						bData = GetNextThisRecord(8, "OUGV1"); //Continue finding 'OUGV1'
					}
					else if (!IsNextRecord(4, -4)) {
						bData = GetNextThisRecord(8, "OUGV1"); //if it is  not a displacement data (disps,velocities, or accelerations)
					}
					else {
						this.SkipNextNofRecords(2);
						int noOfValues = noOfGrids * NUM_WIDE;
						// The count is checked in words, not bytes: 100 grids expect 800 values,
						// followed by a data record of 3200 bytes.
						if (!IsNextRecord(4, noOfValues)) {
							throw new Exception("Number of Grids (" + noOfValues + ") does not match the one saved in the OP2 file.");
						}
						int noOfBytes = noOfValues * 4;
						bData = ReadNextRecord();
                        if (bData != null && bData.Length == noOfBytes) {
							break;
						}
						else {
							throw new Exception("Displacement record size does not found.");							
						}
					}
				}
			} catch (Exception exc) {
				// Any failure, including a count or size mismatch, yields null, and the file is
				// still closed below.
				Console.WriteLine("Fail to read displacement record. Error Message: " + exc.Message);
				bData = null;
			}
			CloseFile();
			return bData;
		}

		public SortedList ConvertToDisplacements(byte[] bdata, int noOfGrids) {
			if (bdata == null) {
                return null;
            }
			SortedList sdisps = new SortedList();
			try {
				int ng = 0;
				int i = 0;
				for (int j = 0; j < noOfGrids; j++) {
					ng = BitConverter.ToInt32(bdata, i);
					// For example, a stored value of 1011 gives (1011 - 1) / 10 = 101.
					ng = (ng - 1) / 10 ; //Grid external ID used by Stran
					i += 8;
					float[] disps = new float[6];
					for (int k = 0; k < 6; k++) {
						disps[k] = BitConverter.ToSingle(bdata, i);
						i += 4;
					}
					// SortedList.Add throws on a repeated grid ID, and reading past the end of the
					// buffer throws above. Either error is caught, and the grids decoded so far
					// are returned.
					sdisps.Add(ng, disps);
				}
			} catch (Exception exc) {
                Console.WriteLine("Error in converting displacements: " + exc.Message);
            }
            return sdisps;
		}

		/// <summary>
		/// Debug helper that dumps the OP2 file to text through the base reader and opens the
		/// result in an editor when a text file was produced.
		/// </summary>
		public static void ToToTextFileForDebugWithInputFileSelection() {
			string fname = LoadCaseUtil.GetFullName(OP2FileName);
            string txtFname = FortranBinaryFileReader.ToToTextFileForDebugWithInputFileSelection(ref fname, ".OP2");
            if (txtFname != null) {
                ProjectUtil.EditFile(txtFname);
			}	
		}
	}
}
