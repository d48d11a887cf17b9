/*
 * Reads and writes a text file of fatigue stress ranges for member/node pairs, at the path that
 * the FatigueFile base sets through SetInputfile. Writing runs OpenFileToWriteAlways, then
 * WriteLine for each row, then CloseFileToWrite, and the first line written is the format version.
 * Reading parses a version line, a wave line, then rows of member id, node id, angle and eight
 * stress values into parallel lists plus a member-to-node-to-row index. Getters load the file
 * lazily when their list is empty, and lookups combine the two consecutive rows starting at a
 * pair's index into sixteen values.
 */
using System;
using System.Collections;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// FileFatigueStress class stores stresses at 8 different points for fatigue check.
	/// </summary>
	public class FileFatigueStress
		: FatigueFile
	{
		/// <summary>
		/// Written as the first line by OpenFileToWriteAlways; the value read back is stored in
		/// FileDataFormatVersion and is not compared with this constant here.
		/// </summary>
		public const int DataFormatVersion = 0;

		public static string InputFileNameStatic = "CapFatigueStress.fat";
		public int FileDataFormatVersion;
		public double WavePeriod;
		public double WaveHeight;
		public double WaveDirInDeg;

		private WriteToTextFile Write2File;
		private ReadAsciiFlexibleFormat ReadStress;

		/// <summary>
		/// Maps member id to a SortedList of node id to the row index of the first row read for
		/// that pair; those row indexes point into the parallel lists below.
		/// </summary>
		private SortedList MemberNodeIds	= new SortedList();
		/// <summary>
		/// Filled row by row in Read, so position i in MemberIds, AnglesInDeg and StressRanges
		/// describes the same data row.
		/// </summary>
		private ArrayList  MemberIds		= new ArrayList();
		private ArrayList  AnglesInDeg		= new ArrayList();
		private ArrayList  StressRanges		= new ArrayList();

		public FileFatigueStress(string folderName)
			: base(folderName)
		{
		}

		/// <summary>
		/// Returns the name of the file.
		/// </summary>
		/// <returns>Input file name.</returns>
		public override string FileName()
		{
			return InputFileNameStatic;
		}

		public bool OpenFileToWriteAlways()
		{
			// The input path must be set first because the writer takes InputFileName in its
			// constructor.
			SetInputfile();
			this.Write2File = new WriteToTextFile(InputFileName);
			// A null result means the file could not be opened, so no version line is written and
			// false is returned.
			if (this.Write2File.OpenFileToWriteAlways() == null)
				return false;
			
			this.Write2File.WriteLine(FileFatigueStress.DataFormatVersion.ToString() + " // Data Version number");
			return true;
		}

		public void CleanupMemory()
		{
			// Emptying the lists makes the next getter call read the file again.
			this.Initialization();
		}

		public SortedList GetMemberNodeIds(int ssMemberId)
		{
			// An empty map triggers a full read, which throws if no data rows arrive; a member
			// with no rows gives null.
			if (this.MemberNodeIds.Count == 0)
				this.ReadAndCloseIfFailToThrow();
			return (SortedList)this.MemberNodeIds[ssMemberId];
		}
		public int GetMemberIdsCount()
		{
			// Because a file with no data rows throws during the read, this returns the row count
			// or throws, never 0.
			if (this.MemberIds.Count == 0)
				this.ReadAndCloseIfFailToThrow();
			return this.MemberIds.Count;
		}
		public int GetMemberId(int iFatStress)
		{
			if (this.MemberIds.Count == 0)
				this.ReadAndCloseIfFailToThrow();
			return (int)this.MemberIds[iFatStress];
		}
		public DoubleBase GetStressRange(int iFatStress)
		{
			if (this.StressRanges.Count == 0)
				this.ReadAndCloseIfFailToThrow();
			return (DoubleBase)this.StressRanges[iFatStress];
		}
		public double GetAngleInDeg(int iFatStress)
		{
			if (this.AnglesInDeg.Count == 0)
				this.ReadAndCloseIfFailToThrow();
			return (double)this.AnglesInDeg[iFatStress];
		}

		private void ReadAndCloseIfFailToThrow()
		{
			// ReadAndClose shows parse errors in a message box instead of throwing, so an empty
			// AnglesInDeg is the only failure signal left here; a file with valid headers but no
			// rows also throws.
			this.ReadAndClose(false);
			if (this.AnglesInDeg.Count == 0)
				throw new Exception("Fail to read data from " + InputFileName);
		}

		public void WriteLine(string str)
		{
			this.Write2File.WriteLine(str);
		}

		public void CloseFileToWrite()
		{
			this.Write2File.CloseFileToWrite();
		}
		public void CloseFileToRead()
		{
			this.ReadStress.CloseFile();
		}
		public String [] ReadLineDataInArray()
		{
			return this.ReadStress.GetNextLineDataInArray();
		}

		public bool DoesInputFileExist()
		{
			// Set path and input file name
			this.SetInputfile();

			// Check if the file exists.
			if (!File.Exists(this.InputFileName))
				return false;

			return true;
		}

		public bool CheckReadAndClose()
		{
			return this.CheckReadAndClose(false);
		}

		public bool CheckReadAndClose(bool headersOnly)
		{
			// Existence is checked first because ReadAndClose opens its StreamReader outside the
			// try block.
			if (!this.DoesInputFileExist())
				return false;

			return this.ReadAndClose(headersOnly);
		}

		/// <summary>
		/// found members from mnList list that does not exist and remove.
		/// </summary>
		/// <param name="mnList">Member and node list</param>
		/// <returns></returns>
		public int UnexistRemoveFrom(SortedList mnList)
		{
			int count = 0;
			
			// Keys are copied first because GetKeyList is a live view of mnList, and removing
			// entries while enumerating that view would throw.
			foreach (int jointId in new ArrayList(mnList.GetKeyList()))
			{
				int nodeIndex = (int)mnList[jointId];
				// The key is used as the member id with its sign dropped and the value as the node
				// id; e.g. entry -12→5 stays only if member 12 has a row for node 5.
				if (this.GetIndex(Math.Abs(jointId), nodeIndex) < 0)
				{
					mnList.Remove(jointId);
					count ++;
				}
			}
			return count;
		}

		// Open the file, read the file, and close it.
		public bool ReadAndClose(bool headersOnly)
		{
			// The reader is created before the try, so a missing file throws to the caller instead
			// of reaching the message box.
			StreamReader inFile = new StreamReader(InputFileName);
			bool success = false;
			
			try
			{
				if (headersOnly)
					success = ReadHeadersOnly(inFile);
				else
					success = Read(inFile);

			}
			catch
			{
				// Any parse exception, such as a non-numeric token, is shown and swallowed, and
				// success stays false.
				MessageBox.Show("Fail to read data from " + InputFileName, "File Reading Error");
			}
			finally
			{
				inFile.Close();
			}
			return success;
		}

		private void Initialization()
		{
			this.MemberNodeIds.Clear();
			this.MemberIds.Clear();
			this.AnglesInDeg.Clear();
			this.StressRanges.Clear();
		}
	
		private bool ReadHeadersOnly(StreamReader inFile)
		{
			// Read the data version number
			String [] stringValues = FileUtil.ReadNextLineInStrings(inFile);
			
			if (stringValues == null)
				return false;

			// check version no
			this.FileDataFormatVersion = Int32.Parse(stringValues[0]);

			stringValues = FileUtil.ReadNextLineInStrings(inFile);
			if (stringValues == null)
				return false;
			// The wave line needs at least three tokens (period, height, direction in degrees);
			// fewer makes the header read fail.
			if (stringValues.Length >= 3)
			{
				this.WavePeriod	= Double.Parse(stringValues[0]);
				this.WaveHeight	= Double.Parse(stringValues[1]);
				this.WaveDirInDeg = Double.Parse(stringValues[2]);
				return true;
			}

			return false;
		}
		// Read all the data
		private bool Read(StreamReader inFile)
		{
			if (!ReadHeadersOnly(inFile))
				return false;

			// The lists are cleared only after the headers succeed, so bad headers leave rows that
			// were loaded earlier in place.
			this.Initialization();

			// Get data and line form file
			String [] stringValues = FileUtil.ReadNextLineInStrings(inFile);

			// Counts only accepted rows, so it always equals the next position in the parallel
			// lists even when short lines are skipped.
			int literIndex = 0;
			this.MemberNodeIds.Clear();
			while (stringValues != null)
			{
				// Lines with fewer than 11 tokens are skipped.
				if (stringValues.Length >= 11)
				{
					int memberId = Int32.Parse(stringValues[0]);
					this.MemberIds.Add(memberId);

					int nodeId = Int32.Parse(stringValues[1]);
					SortedList nodeIdSor = (SortedList)this.MemberNodeIds[memberId];
					if (nodeIdSor == null)
					{
						nodeIdSor = new SortedList();
						this.MemberNodeIds.Add(memberId, nodeIdSor);
					}
					// A repeated pair keeps its first row index; e.g. rows (10,5),(10,5),(10,7)
					// give member 10 the map {5:0, 7:2}, so pair (10,5) resolves to rows 0 and 1.
					if (nodeIdSor.Contains(nodeId) == false)
					{
						nodeIdSor.Add (nodeId, literIndex);
					}

					double angleDeg = Double.Parse (stringValues[2]);
					this.AnglesInDeg.Add (angleDeg);

					DoubleBase db = new DoubleBase (8);
					for (int ii = 0; ii < 8; ii++)
						db.Data[ii] = Double.Parse(stringValues[ii + 3]);

					this.StressRanges.Add (db);
					literIndex ++;
				}

				// Read next line
				stringValues = FileUtil.ReadNextLineInStrings(inFile);
			}

			return true;
		}

		/// <summary>
		/// returns stress ranges
		/// </summary>
		/// <param name="memberId">member id</param>
		/// <param name="nodeId">node id</param>
		/// <param name="stressPointId">stress point id from 0 to 15</param>
		/// <returns></returns>
		public double GetStressRange1(int memberId, int nodeId, int stressPointId)
		{
			// The pair's data spans rows startIndex and startIndex + 1, and the second row must
			// exist or the ArrayList indexer throws.
			int startIndex = this.GetIndex(memberId, nodeId);
			if (startIndex < 0)
				return 0.0;

			DoubleBase db1 = (DoubleBase)this.StressRanges[startIndex];
			DoubleBase db2 = (DoubleBase)this.StressRanges[startIndex + 1];
			// Ids 0–3 take the even slots 0,2,4,6 of the first row, 4–7 the even slots of the
			// second row, 8–11 the odd slots of the first and 12–15 the odd slots of the second;
			// e.g. id 9 gives db1.Data[3].
			if (stressPointId == 0)
				return db1.Data[0];
			else if (stressPointId == 1)
				return db1.Data[2];
			else if (stressPointId == 2)
				return db1.Data[4];
			else if (stressPointId == 3)
				return db1.Data[6];

			else if (stressPointId == 4)
				return db2.Data[0];
			else if (stressPointId == 5)
				return db2.Data[2];
			else if (stressPointId == 6)
				return db2.Data[4];
			else if (stressPointId == 7)
				return db2.Data[6];

			else if (stressPointId == 8)
				return db1.Data[1];
			else if (stressPointId == 9)
				return db1.Data[3];
			else if (stressPointId == 10)
				return db1.Data[5];
			else if (stressPointId == 11)
				return db1.Data[7];

			else if (stressPointId == 12)
				return db2.Data[1];
			else if (stressPointId == 13)
				return db2.Data[3];
			else if (stressPointId == 14)
				return db2.Data[5];

			else if (stressPointId == 15)
				return db2.Data[7];
			// Ids outside 0–15 and unknown pairs both give 0.0, so a zero result cannot tell
			// missing data from a zero stress.
			return 0.0;
		}

		public int GetIndex(int ssMemberId, int ssNodeId)
		{
			// get the member's node list.
			SortedList nodeIdSor = this.GetMemberNodeIds(ssMemberId);
			// Null when the member has no rows.
			if (nodeIdSor == null)
				return -1;
			int index = nodeIdSor.IndexOfKey(ssNodeId);
			if (index < 0)
				return -1;
			// Returns the stored row index, not the node's position in the sorted list.
			return (int)nodeIdSor.GetByIndex(index);
		}

		/// <summary>
		/// returns the stress ranges of the brace side or of the chord side.
		/// </summary>
		/// <param name="ssMemberId"></param>
		/// <param name="ssNodeId"></param>
		/// <param name="IsBrace"></param>
		/// <returns></returns>
		public DoubleBase GetStressRanges1(int ssMemberId, int ssNodeId, bool IsBrace)
		{
			// Gives null for an unknown pair; otherwise a new eight-value array in the order of
			// GetStressRange1 ids 0–7 when IsBrace is true and ids 8–15 when it is false.
			int startIndex = this.GetIndex(ssMemberId, ssNodeId);
			if (startIndex < 0)
				return null;
			
			DoubleBase db1 = (DoubleBase)this.StressRanges[startIndex];
			DoubleBase db2 = (DoubleBase)this.StressRanges[startIndex + 1];

			DoubleBase ret = new DoubleBase (8);

			if (IsBrace == true)
			{
				ret.Data[0] = db1.Data[0];
				ret.Data[1] = db1.Data[2];
				ret.Data[2] = db1.Data[4];
				ret.Data[3] = db1.Data[6];

				ret.Data[4] = db2.Data[0];
				ret.Data[5] = db2.Data[2];
				ret.Data[6] = db2.Data[4];
				ret.Data[7] = db2.Data[6];
			}
			else
			{
				ret.Data[0] = db1.Data[1];
				ret.Data[1] = db1.Data[3];
				ret.Data[2] = db1.Data[5];
				ret.Data[3] = db1.Data[7];

				ret.Data[4] = db2.Data[1];
				ret.Data[5] = db2.Data[3];
				ret.Data[6] = db2.Data[5];
				ret.Data[7] = db2.Data[7];
			}
			return ret;
		}
		public void SetStressRanges (double[] hotsig, int ssMemberId, int ssNodeId)
		{
			int memberId = ssMemberId;
			int nodeId = ssNodeId;

			int startIndex = this.GetIndex(memberId, nodeId);
			if (startIndex < 0)
			{
				// An unknown pair zeroes all sixteen slots, so hotsig needs at least 16 elements.
				for (int ii = 0; ii < 16; ii ++)
					hotsig[ii] = 0.0;
			}
			else
			{
				this.SetStressRanges(hotsig, (DoubleBase)this.StressRanges[startIndex], (DoubleBase)this.StressRanges[startIndex + 1]);
			}
		}

		private void SetStressRanges (double[] hotsig, DoubleBase db, DoubleBase dc)
		{
			// hotsig[0..3] takes the first row's even slots, [4..7] its odd slots, [8..11] the
			// second row's even slots and [12..15] its odd slots; e.g. db.Data[3] goes to
			// hotsig[5], whereas GetStressRange1 id 5 is the second row's slot 2.
			hotsig[0 + 0] = db.Data[0];
			hotsig[0 + 4] = db.Data[1];
			hotsig[0 + 1] = db.Data[2];
			hotsig[0 + 5] = db.Data[3];
			hotsig[0 + 2] = db.Data[4];
			hotsig[0 + 6] = db.Data[5];
			hotsig[0 + 3] = db.Data[6];
			hotsig[0 + 7] = db.Data[7];
		
			hotsig[8 + 0] = dc.Data[0];
			hotsig[8 + 4] = dc.Data[1];
			hotsig[8 + 1] = dc.Data[2];
			hotsig[8 + 5] = dc.Data[3];
			hotsig[8 + 2] = dc.Data[4];
			hotsig[8 + 6] = dc.Data[5];
			hotsig[8 + 3] = dc.Data[6];
			hotsig[8 + 7] = dc.Data[7];
		}
	}
}
