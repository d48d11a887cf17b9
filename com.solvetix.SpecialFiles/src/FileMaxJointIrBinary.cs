/*
 * Stores the maximum IR value of every member end for each load step in a binary file, with the
 * layout saved in a small text control file beside it. Writing runs OpenToWrite, then Write once
 * per member end in load-step order, then CloseToWrite, which saves NumberOfMembers,
 * loadStepStart, loadStepLast and memberCount. Reading needs those values first, from
 * ReadControlParameters or from the writer's own fields, because Read, ReadWorst and ReadAndSet
 * find a step by its offset from them. Each record is 8 bytes: an Int32 brace number, negated for
 * ends other than I, followed by a Single IR.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
	public class FileMaxJointIrBinary
	{
		private string Path;
		private const int DataFormatVersion = 0;
		public const string IrFileNameBinary = "CodeCheck.jnt.irb";
		public const string IrFileNameCount = "CodeCheck.jnt.irc";
		public int NumberOfMembers = 0;

		// to write
		private System.IO.FileStream WriteBinaryFileStream = null;
		private System.IO.BinaryWriter WriteBinaryFile = null;
		/// <summary>
		/// Brace number of the first record written. It is -1 until then, which is how Write
		/// detects its first call.
		/// </summary>
		private int firstMemberNumber = -1;
		public int memberCount = -1;
		public int loadStepStart;
		public int loadStepLast = -1;

		// to read
	    private SortedList saveDataList = null;
		private int saveLoadStep = -1;
		  
  		// to read worst case file
	    private SortedList saveWorstDataList = null;
		private int saveWorstLoadStep = -1;
		  
		public FileMaxJointIrBinary(string path)
		{
			this.Path = path;
		}

		/// <summary>
		/// Writes DataFormatVersion as a 4-byte Int32 header and keeps the writer open for Write,
		/// so this must be called before Write.
		/// </summary>
		public bool OpenToWrite()
		{
			string inFile2 = Path+"\\"+IrFileNameBinary;
			WriteBinaryFileStream = new System.IO.FileStream(inFile2,System.IO.FileMode.OpenOrCreate);
			WriteBinaryFile = new System.IO.BinaryWriter(WriteBinaryFileStream);
			WriteBinaryFile.Write(DataFormatVersion);
			return true;
		}
		/// <summary>
		/// Closes the writer and the stream, then writes the four control values one per line, in
		/// the order ReadControlParameters reads them back.
		/// </summary>
		public void CloseToWrite()
		{
			if (WriteBinaryFile != null)
			{
				WriteBinaryFile.Close();
				WriteBinaryFile = null;
			}

			if (WriteBinaryFileStream != null)
			{
				WriteBinaryFileStream.Close();
				WriteBinaryFileStream = null;
			}

			string inFile1 = Path+"\\"+IrFileNameCount;
			StreamWriter swt = new StreamWriter(inFile1);
			swt.WriteLine(NumberOfMembers);
			swt.WriteLine(loadStepStart);
			swt.WriteLine(loadStepLast);
			swt.WriteLine(memberCount);
			swt.Close();
		}
		/// <summary>
		/// Counts records so that NumberOfMembers ends as the size of one load step. Example with
		/// three member ends in step 1: the first call sets both counts to 1, and the next two
		/// raise both to 3. The fourth call, the first brace again at step 2, raises both to 4 and
		/// then drops NumberOfMembers to 3. From then on memberCount differs from it, so it stays
		/// 3. The LoadStep test stops a second end of the first brace within step 1 from ending the
		/// count.
		/// </summary>
		public void Write(JointIr mIr)
		{
			if (memberCount == NumberOfMembers)
				NumberOfMembers++;
			memberCount++;

			if (firstMemberNumber == -1)
			{
				firstMemberNumber = mIr.BraceNumber;
				memberCount = 1;
				NumberOfMembers = 1;
				loadStepStart = mIr.LoadStep;
			}
			else if (memberCount == NumberOfMembers &&
				mIr.BraceNumber == firstMemberNumber 
				&& mIr.LoadStep != loadStepStart)
				NumberOfMembers--;

			if (loadStepLast < mIr.LoadStep) loadStepLast = mIr.LoadStep;

			// I-end records keep a positive brace number and other ends a negative one, so both
			// ends of a brace get distinct keys in the readers' lists.
			if (mIr.EndId == 'I')
				WriteBinaryFile.Write(mIr.BraceNumber);
			else
				WriteBinaryFile.Write(-mIr.BraceNumber);
			WriteBinaryFile.Write(mIr.IrMax);
		}
		/// <summary>
		/// Returns false when the control file is missing or when NumberOfMembers ends up zero or
		/// less. A parse error is shown in a message box rather than thrown, and the values after
		/// the failing line keep their old contents.
		/// </summary>
		public bool ReadControlParameters()
		{
			string inFile1 = Path+"\\"+IrFileNameCount;
			if (!File.Exists(inFile1))
				return false;

			System.IO.StreamReader sr = new System.IO.StreamReader(inFile1);
			NumberOfMembers = -1;

			string currentLine = null;
			try 
			{
				currentLine = sr.ReadLine();
				NumberOfMembers = int.Parse(currentLine);
				currentLine = sr.ReadLine();
				loadStepStart = int.Parse(currentLine);
				currentLine = sr.ReadLine();
				loadStepLast = int.Parse(currentLine);
 				currentLine = sr.ReadLine();
				memberCount = int.Parse(currentLine);
  			}
			catch (Exception ex1)
			{
				MessageBox.Show(ex1.Message,"File, "+inFile1+
					", Reading or Data Error with line data:  "+currentLine);
			}
			finally
			{
				sr.Close();
			}

			if (NumberOfMembers <= 0) return false;
			return true;
		}

		/// <summary>
		/// Returns brace number to IR for one load step by skipping the earlier steps and reading a
		/// single step's records. The cache is returned only when the same loadStep comes with a
		/// non-null path equal to Path.
		/// </summary>
		public SortedList Read(int loadStep, string path)
		{
			/*
			* Open the file and read until the specified LoadStep is reached.
			* 
			*/
			if (saveDataList != null && this.Path != null && path != null &&
				loadStep == saveLoadStep&& path.Equals(this.Path))
			{
				return saveDataList;
			}
			SortedList memberIrs = new SortedList();
			if (path == null) path = Path;
			string inFile2 = path+"\\"+IrFileNameBinary;
			if (!File.Exists(inFile2))
				return memberIrs;

			// Steps outside the stored range give an empty list, and that empty list is still
			// cached below.
			if (loadStep >= loadStepStart && loadStep <= loadStepLast)
			{
				System.IO.FileStream fileStream2 = null;
				System.IO.BinaryReader br2 = null;
 				try
				{
					fileStream2 = new System.IO.FileStream(inFile2,System.IO.FileMode.Open);
					br2 = new System.IO.BinaryReader(fileStream2);

					//  DataFormatVersion
					br2.ReadInt32();

					// Skip to the loadStep pos
					int byteNoInSet = (loadStep-loadStepStart)*NumberOfMembers*8;
					// Each step holds NumberOfMembers records of 8 bytes. Example: loadStepStart
					// 1, loadStep 3 and 10 records per step give 2*10*8 = 160 bytes skipped after
					// the header.
					if (byteNoInSet > 0)
						br2.ReadBytes(byteNoInSet);

					for (int i = 0; i < NumberOfMembers; i++)
					{
						int braceNo = br2.ReadInt32();
						float currIr = br2.ReadSingle();
						memberIrs.Add(braceNo,currIr);
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.StackTrace+e.Message);
				}
				finally
				{
					if (br2 != null)
						br2.Close();
					if (fileStream2 != null)
						fileStream2.Close();
				}

			}

			if (path == Path)
			{
				saveLoadStep = loadStep;
				saveDataList = memberIrs;
			}
			return memberIrs;
 		}
		/// <summary>
		/// Returns, for each brace number, the largest IR over every step from loadStepStart up to
		/// loadStep. It caches like Read, but keyed by the step after clamping.
		/// </summary>
		public SortedList ReadWorst(int loadStep, string path)
		{
			/*
			* Open the file and read until the specified LoadStep is reached.
			* 
			*/
			if (saveWorstDataList != null && this.Path != null && path != null &&
				loadStep == saveWorstLoadStep && path.Equals(this.Path))
			{
				return saveWorstDataList;
			}
			SortedList memberIrs = new SortedList();
			if (path == null) path = Path;

			string inFile2 = path+"\\"+IrFileNameBinary;
			if (!File.Exists(inFile2))
				return memberIrs;

			if (loadStep >= loadStepStart)
			{
				// A step past the last stored one is clamped, so any later step yields the worst
				// values over the whole file.
				if (loadStep > loadStepLast)
					loadStep = loadStepLast;

				System.IO.FileStream fileStream2 = null;
				System.IO.BinaryReader br2 = null;
				try
				{
					fileStream2 = new System.IO.FileStream(inFile2,System.IO.FileMode.Open);
					br2 = new System.IO.BinaryReader(fileStream2);

					//  DataFormatVersion
					br2.ReadInt32();

					for (int jj = loadStepStart; jj <= loadStep; jj++)
					{
						for (int i = 0; i < NumberOfMembers; i++)
						{
							int braceNo = br2.ReadInt32();
							float currIr = br2.ReadSingle();
							if (memberIrs.Contains(braceNo))
							{
								float saveIr = (float)memberIrs[braceNo];
								if (currIr > saveIr)
								{
									memberIrs.Remove(braceNo);
									memberIrs.Add(braceNo,currIr);
								}
							}
							else
								memberIrs.Add(braceNo,currIr);
						}
					}

				}
				catch (Exception e)
				{
					MessageBox.Show(e.StackTrace+e.Message);
				}
				finally
				{
					if (br2 != null)
						br2.Close();
					if (fileStream2 != null)
						fileStream2.Close();
				}

			}

			if (path == Path)
			{
				saveWorstLoadStep = loadStep;
				saveWorstDataList = memberIrs;
			}
			return memberIrs;
		}

		/// <summary>
		/// Negates each id, turning positive I-end brace numbers into the negative keys under which
		/// the other ends are stored.
		/// </summary>
		public static ArrayList Convert2JEndMemberId(ArrayList memId)
		{
			System.Collections.ArrayList newMemId = new System.Collections.ArrayList();
			foreach ( int braceId in memId)
				newMemId.Add(-braceId);
			return newMemId;
		}
		/// <summary>
		/// Fills yData[step - startsn, column] for steps startsn through endsn, where newMemberIds
		/// maps a stored brace number to its column. It returns each brace number found, once.
		/// yData needs endsn - startsn + 1 rows and newMemberIds.Count columns.
		/// </summary>
		public ArrayList ReadAndSet(string path, int startsn, int endsn,
			SortedList newMemberIds, float[,] yData)
		{
			System.Collections.ArrayList memIds = new System.Collections.ArrayList();

		
			string inFile2 = path+"\\"+IrFileNameBinary;
			if (!File.Exists(inFile2))
				return memIds;

			int memberCount = newMemberIds.Count;

			System.IO.FileStream fileStream2 = null;
			System.IO.BinaryReader br2 = null;
			try
			{
				fileStream2 = new System.IO.FileStream(inFile2,System.IO.FileMode.Open);
				br2 = new System.IO.BinaryReader(fileStream2);

				//  DataFormatVersion
				br2.ReadInt32();

				// Skip to the loadStep pos
				int byteNoInSet = (startsn-loadStepStart)*NumberOfMembers*8;
				// This is negative when startsn precedes loadStepStart, so nothing is skipped and
				// reading begins at the first stored step.
				if (byteNoInSet > 0)
					br2.ReadBytes(byteNoInSet);

				int subId = -1;
				for (int jj = startsn; jj <= endsn; jj++)
				{
					int kk = jj-startsn;
					// Steps the file lacks have no records to consume, so their row is zeroed and
					// the read position stays where it is.
					if (jj < loadStepStart || jj > loadStepLast)
					{
						for (int i = 0; i < memberCount; i++)
							yData[kk,i] = 0.0f;
						continue;

					}

					for (int i = 0; i < NumberOfMembers; i ++)
					{
						int braceNo = br2.ReadInt32();
						float currIr = br2.ReadSingle();
						if (newMemberIds.Contains(braceNo))
						{
							subId = (int)newMemberIds[braceNo];
							// Keeps the larger value, so rows inside the range start from whatever
							// yData already held.
							if (yData[kk,subId] < currIr)
								yData[kk,subId] = currIr;
							if (!memIds.Contains(braceNo))
								memIds.Add(braceNo);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.StackTrace+e.Message);
			}
			finally
			{
				if (br2 != null)
					br2.Close();
				if (fileStream2 != null)
					fileStream2.Close();
			}

 			return memIds;
		}

		/// <summary>
		/// Merges lcIrs into maxIrs, keeping the larger IR for each member id. Example: lcIrs {5:
		/// 0.8, 7: 0.2} with maxIrs {5: 0.6} leaves maxIrs {5: 0.8, 7: 0.2}.
		/// </summary>
		public static void  SetMaxIRFromTo(SortedList lcIrs, SortedList maxIrs)
		{
			for (int i=0; i < lcIrs.Count; i++)
			{
				int memberId = (int)lcIrs.GetKey(i);
				float currIr = (float)lcIrs.GetByIndex(i);
				if (maxIrs.Contains(memberId))
				{
					float saveIr = (float)maxIrs[memberId];
					if (currIr > saveIr)
					{
						maxIrs.Remove(memberId);
						maxIrs.Add(memberId,currIr);
					}
				}
				else
					maxIrs.Add(memberId,currIr);
 			}
		}

	}
}
