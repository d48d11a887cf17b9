/*
 * Writes and reads member check results as fixed-size binary records, with a text count file that
 * says how many records each load step holds. The binary file has an Int32 format version, then
 * 12-byte records (Int32 member number and two floats) grouped by load step in write order. The
 * count file holds the version, the number of steps and one "step count" line per step. Writers
 * call OpenToWrite, then Write for each record, then CloseToWrite, which produces the count file.
 * Readers must call ReadControlParameters first, because Read, ReadWorst and ReadAndSet find a
 * step by adding 12 bytes per record of the steps listed before it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Summary description for FileMaxIrBinary.
	/// </summary>
	public class FileMaxIrBinary
	{
		string Path;
		/// <summary>
		/// The negative value marks the per-step count layout that CloseToWrite writes;
		/// ReadControlParameters treats a non-negative first line as a different layout.
		/// </summary>
		private const Int32 DataFormatVersion =-1;
		public string IrFileNameBinary = "CodeCheck.mem.irb";
		public string IrFileNameCount = "CodeCheck.mem.irc";
		FileStream WriteBinaryFileStream; 
		BinaryWriter WriteBinaryFile;
		/// <summary>
		/// Parallel lists: the MemberCounts[i] records of load step LoadSteps[i], in file order.
		/// </summary>
		public ArrayList MemberCounts = new ArrayList();
		public ArrayList LoadSteps = new ArrayList();
		public Int32 loadStepStart = -1;
		public Int32 loadStepLast =-1;
		
		/// <summary>
		/// Last results of Read and ReadWorst, with the step arguments that produced them; they are
		/// reused only when the same arguments come again with the default Path.
		/// </summary>
		private SortedList saveDataList;
		private int saveLoadStep =-1;
		private SortedList saveWorstDataList;
		private int saveWorstLoadStepBegin =-1;
		private int saveWorstLoadStepEnd =-1;

		public FileMaxIrBinary(string path)
		{
			Path = path;
		}

		public FileMaxIrBinary(string path, string irFileNameBinary, string irFileNameCount)
		{
			Path = path;
			IrFileNameBinary = irFileNameBinary;
			IrFileNameCount = irFileNameCount;
		}
		
		public bool OpenToWrite()
		{			
			string filePath = Path+"\\"+IrFileNameBinary;
			WriteBinaryFileStream=new FileStream (filePath, FileMode.OpenOrCreate); 
			WriteBinaryFile = new BinaryWriter(WriteBinaryFileStream);
			WriteBinaryFile.Write(DataFormatVersion);

			return true;
		}

		public void CloseToWrite()
		{
			if (WriteBinaryFile !=null)
			{
				WriteBinaryFile.Close();
				WriteBinaryFile = null;
			}
			if (WriteBinaryFileStream !=null)
			{
				WriteBinaryFileStream.Close();
				WriteBinaryFileStream = null;
			}

			StreamWriter countFile = new StreamWriter(Path+"\\"+IrFileNameCount);
			countFile.WriteLine(DataFormatVersion);
			int count = LoadSteps.Count;
			countFile.WriteLine(count);
			for (int i = 0; i<count; i++)
			{
				countFile.WriteLine(LoadSteps[i].ToString()+" "+MemberCounts[i].ToString());
			}
			countFile.Close();
		}

		public void Write(MemberIr mIr)
		{
			// A step's records must be written together, and steps in the order they first appear,
			// because readers assume each step's records are contiguous and in LoadSteps order.
			int index = LoadSteps.IndexOf(mIr.LoadStep);
			if (index>-1)
			{
				int num = (int)MemberCounts[index];
				num ++;
				MemberCounts[index]= num;
			}
			else
			{
				LoadSteps.Add(mIr.LoadStep);
				MemberCounts.Add(1);
			}

			WriteBinaryFile.Write(mIr.memberNumber);
			WriteBinaryFile.Write(mIr.Ir.First);
			WriteBinaryFile.Write(mIr.Ir.Second);
		}

		public bool ReadControlParameters()
		{
			string pathName = Path+"\\"+IrFileNameCount;
			if( !File.Exists(pathName)) 
			{
				return false;
			}

			StreamReader fileToRead= new StreamReader (pathName);    
			LoadSteps.Clear();
			MemberCounts.Clear();

			string line =null;	
			try
			{
				line= fileToRead.ReadLine();
				// A non-negative first line means the file gives a start step, a last step and one
				// member count shared by every step from start to last.
				if (Int32.Parse(line)>=0)
				{
					line = fileToRead.ReadLine();
					loadStepStart = Int32.Parse(line);
					line = fileToRead.ReadLine();
					loadStepLast = Int32.Parse(line);
					line = fileToRead.ReadLine();
					int num = Int32.Parse(line);
					for (int i=loadStepStart; i<=loadStepLast; i++)
					{
						LoadSteps.Add(i);
						MemberCounts.Add(num);
					}
				}
				else
				{
					// Otherwise the next line is the number of steps, followed by one "step count"
					// line per step; comment or blank lines among them still use up one counted
					// line.
					line = fileToRead.ReadLine();
					int count = Int32.Parse(line);
					for (int i=0; i<count; i++)
					{
						line = fileToRead.ReadLine();
						if (!line.StartsWith("//") && line.Length >0)
						{
							string[] data = StringUtil.SplitBlank(line);
							if (data.Length >= 2)
							{
								LoadSteps.Add(Int32.Parse(data[0]));
								MemberCounts.Add(Int32.Parse(data[1]));
							}
						}
					}
				}
			}  
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message, "File, "+pathName+", Reading or Data Error with line data:  "+line);
			}
			finally
			{
				fileToRead.Close();
			}

			if (LoadSteps.Count <=0)
			{
				return false;
			}

			// Start and last are taken from the first and last entries, so the steps are assumed
			// to be listed in ascending order.
			loadStepStart = (int)LoadSteps[0];
			loadStepLast =(int)LoadSteps[LoadSteps.Count-1];

			return true;
		}

		public SortedList Read(int loadStep, string path)
		{
			
			// A null path never hits the cache; it falls back to Path, and the result is then
			// cached.
			if (saveDataList != null && Path !=null && path !=null && loadStep==saveLoadStep && path.Equals(Path))
			{
				return saveDataList;
			}

			SortedList result = new SortedList();

			if (path ==null)
			{
				path = Path;
			}
			string pathName = path+"\\"+IrFileNameBinary;
			
			int count = LoadSteps.Count;
			if( !File.Exists(pathName) || count <= 0) 
			{
				return result;
			}

			if(loadStep >= loadStepStart && loadStep <= loadStepLast)
			{

				FileStream fileStream = null; 
				BinaryReader binaryReader=null;  

				try
				{
					fileStream = new FileStream(pathName, FileMode.Open);  
					binaryReader = new BinaryReader(fileStream);

					// Skips the version header without checking it.
					binaryReader.ReadInt32();
					int byteLeft=0;
					int memberCount = 0;
					// Adds 12 bytes for every record of earlier steps; e.g. steps 1 (100 members),
					// 2 (100) and 3 (80) with loadStep 3 skip 2400 bytes and read 80 records. A
					// step missing from the list leaves memberCount at 0 and gives an empty
					// result.
					for (int i=0; i<count; i++)
					{
						int num =(int)LoadSteps[i];
						if (loadStep > num)
						{
							byteLeft += (int)MemberCounts[i]*12;
							continue;
						}
						else if (loadStep == num) 
						{
							memberCount = (int)MemberCounts[i];
							break;
						}
					}

					if (byteLeft>0)
					{
						binaryReader.ReadBytes(byteLeft);
					}
					for (int k=0; k< memberCount; k++)
					{
						Int32 msn = binaryReader.ReadInt32();
						float ir = binaryReader.ReadSingle();
						float iSe = binaryReader.ReadSingle();
						
						result.Add(msn, new Float2D(ir, iSe));
					}
				}
				catch(Exception e)
				{
					// On a read error the message is shown, and the records read so far are
					// returned and also cached.
					MessageBox.Show(e.StackTrace+e.Message);
				}
				finally
				{
					if (binaryReader!=null)
					{
						binaryReader.Close();
					}
					if (fileStream !=null)
					{
						fileStream.Close();
					}
				}
			}

			// Later cache hits return this same list object, so a caller that changes it also
			// changes the cache.
			if (path == Path)
			{
				saveLoadStep = loadStep;
				saveDataList = result;
			}

			return result;
		}

		public  SortedList ReadWorst(int lsEnd, string path)
		{
			return ReadWorst (0,  lsEnd,path);
		}


		private SortedList ReadWorst(int lsBegin, int lsEnd, string path)
		{
			if (saveWorstDataList != null && Path !=null && path !=null 
				&& lsBegin==saveWorstLoadStepBegin&& lsEnd==saveWorstLoadStepEnd && path.Equals(Path))
			{
				return saveWorstDataList;
			}

			SortedList result = new SortedList();

			if (path ==null)
			{
				path = Path;
			}
			string pathName = path+"\\"+IrFileNameBinary;
			
			int count = LoadSteps.Count;
			if( !File.Exists(pathName) || count <= 0) 
			{
				return result;
			}

			if(lsEnd >= loadStepStart)
			{

				FileStream fileStream = null; 
				BinaryReader binaryReader=null;  

				try
				{
					fileStream = new FileStream(pathName, FileMode.Open);  
					binaryReader = new BinaryReader(fileStream);

					binaryReader.ReadInt32();

					// Records are folded in step by step until a step beyond lsEnd, keeping the
					// larger ir and the larger iSe separately for each member number; e.g. (0.5,
					// 0.9) followed by (0.8, 0.4) gives (0.8, 0.9).
					for (int i=0; i<count; i++)
					{
						int num =(int)LoadSteps[i];
						if (num < lsBegin)
						{
							continue;
						}
						else if (num > lsEnd) 
						{
							break;
						}
						int memberCount = (int)MemberCounts[i];
						for (int k=0; k< memberCount; k++)
						{
							Int32 msn = binaryReader.ReadInt32();
							float ir = binaryReader.ReadSingle();
							float iSe = binaryReader.ReadSingle();
						
							if (result.Contains(msn))
							{
								Float2D value = (Float2D)result[msn];
								if (ir>value.First)
								{
									value.First = ir;
								}
								if (iSe>value.Second)
								{
									value.Second = iSe;
								}
							}
							else
							{
								result.Add(msn, new Float2D(ir, iSe));
							}
						}
					}//for i
				}
				catch(Exception e)
				{
					MessageBox.Show(e.StackTrace+e.Message);
				}
				finally
				{
					if (binaryReader!=null)
					{
						binaryReader.Close();
					}
					if (fileStream !=null)
					{
						fileStream.Close();
					}
				}
			}

			if (path == Path)
			{
				saveWorstLoadStepBegin =  lsBegin;
				saveWorstLoadStepEnd = lsEnd;
				saveWorstDataList = result;
			}

			return result;
		}

		/// <summary>
		/// Fills row ls - startsn of yData for each step from startsn to endsn, with column j for
		/// the member number at members[j]. It takes ir when isIEnd is true and iSe otherwise.
		/// yData needs at least endsn - startsn + 1 rows and members.Count columns. Returns the
		/// member numbers that received a value.
		/// </summary>
		public ArrayList ReadAndSet(string path, int startsn, 
									int endsn, ArrayList members,
									bool isIEnd, float[,] yData)
		{
			ArrayList updatedMembers = new ArrayList();

			string pathName = path+"\\"+IrFileNameBinary;
			
			int count = LoadSteps.Count;
			if( !File.Exists(pathName) || count <= 0) 
			{
				return updatedMembers;
			}

			int memCount = members.Count;
			FileStream fileStream = null; 
			BinaryReader binaryReader=null;  

			try
			{
				fileStream = new FileStream(pathName, FileMode.Open);  
				binaryReader = new BinaryReader(fileStream);

				binaryReader.ReadInt32();
				int byteLeft=0;
				int lb = 0;
				int num = 0;
				// Finds the first listed step not below startsn, adding up the bytes of the steps
				// before it so they can be skipped.
				for (int i=0; i<count; i++)
				{
					lb = i;
					num =(int)LoadSteps[i];
					if (startsn > num)
					{
						byteLeft += (int)MemberCounts[i]*12;
						continue;
					}
					else
					{
						break;
					}
				}

				if (byteLeft>0)
				{
					binaryReader.ReadBytes(byteLeft);
				}

				int memberCount = (int)MemberCounts[lb];
				int ls = startsn;
				while (ls<= endsn)
				{
					while (num < ls && lb < count - 1)
					{
						for (int k=0; k< memberCount; k++)
						{
							binaryReader.ReadInt32();
							binaryReader.ReadSingle();
							binaryReader.ReadSingle();
						}
						lb ++;
						num =(int)LoadSteps[lb];
						memberCount = (int)MemberCounts[lb];
					}

					int yIndex = ls - startsn;

					// A step with no records gets zeros for every member; e.g. listed steps 2, 3
					// and 5 with startsn 2 and endsn 5 fill rows 0, 1 and 3 from the file and zero
					// row 2.
					if (ls < loadStepStart || ls > loadStepLast || ls != num)
					{
						for (int i=0; i<memCount; i++)
						{
							yData[yIndex,i]=0;
						}
						if (ls ==num)
						{
							lb ++;
							if (lb<count)
							{
								num =(int)LoadSteps[lb];
								memberCount = (int)MemberCounts[lb];
							}
						}					
					}
					else
					{
						for (int k=0; k< memberCount; k++)
						{
							Int32 msn = binaryReader.ReadInt32();
							float ir = binaryReader.ReadSingle();
							float iSe = binaryReader.ReadSingle();

							// Members in the list that have no record at this step keep whatever
							// yData already held in their column.
							int index = members.IndexOf(msn);
							if (index >=0)
							{
								if (isIEnd)
								{
									yData[yIndex, index]=ir;
								}
								else
								{
									yData[yIndex, index]=iSe;
								}
								if (!updatedMembers.Contains(msn))
								{
									updatedMembers.Add(msn);
								}
							}
						}//k
						// After a step has been consumed, moves on to the next listed step so the
						// next ls can match it.
						if (ls ==num)
						{
							lb ++;
							if (lb<count)
							{
								num =(int)LoadSteps[lb];
								memberCount = (int)MemberCounts[lb];
							}
						}

					}
					ls++;
				}//while ls
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace+e.Message);
			}
			finally
			{
				if (binaryReader!=null)
				{
					binaryReader.Close();
				}
				if (fileStream !=null)
				{
					fileStream.Close();
				}
			}
		
			return updatedMembers;
		}

		/// <summary>
		/// To obtain maximun IR and IrSe values from two sourses respectively and
		///  results are stored in the second object. 
		/// </summary>
		/// <param name="lcIrs"> load case based IR and IrSe for all stiffners</param>
		/// <param name="maxIrs">maximum IR and IrSe values</param>
		public static void SetMaxIRFromTo (SortedList lcIrs, SortedList maxIrs)
		{
			for (int i = 0; i<lcIrs.Count; i++)
			{
				int lNumber = (int) lcIrs.GetKey(i);

				// Same merge as the member-name version, but for a flat member number → Float2D
				// list; an absent number receives the source's Float2D object itself.
				Float2D ir = (Float2D) lcIrs.GetByIndex(i);

				Float2D ir2 = (Float2D) maxIrs[lNumber];
				if (ir2 ==null)
				{
					maxIrs.Add(lNumber, ir);
				}
				else
				{
					if (ir.First > ir2.First)
					{
						ir2.First = ir.First;
					}
					if (ir.Second > ir2.Second)
					{
						ir2.Second = ir.Second;
					}
				}
			}
		}
	}
}
