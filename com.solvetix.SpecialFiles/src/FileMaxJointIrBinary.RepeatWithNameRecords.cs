/*
 * Writes joint results into a binary file and a matching text count file in the given folder.
 * OpenToWrite creates the binary file and writes the format version first. Each Write appends one
 * record and counts it under its load step. CloseToWrite closes the binary file and then writes
 * the count file from those counts. The calls must come in this order, because Write uses the
 * writer that OpenToWrite creates.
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
	/// Summary description for FileMaxJointIrBinary.
	/// </summary>
	public class FileMaxJointIrBinary
	{
		string Path;
		/// <summary>
		/// Written as the first Int32 of the binary file and as the first line of the count file.
		/// </summary>
		private const Int32 DataFormatVersion =-1;
		public string IrFileNameBinary = "CodeCheck.jnt.irb";
		public string IrFileNameCount = "CodeCheck.jnt.irc";
		FileStream WriteBinaryFileStream; 
		BinaryWriter WriteBinaryFile;
		/// <summary>
		/// RecordCounts[i] is the number of records written for LoadSteps[i], so the two lists
		/// always grow together.
		/// </summary>
		public ArrayList RecordCounts = new ArrayList();
		public ArrayList LoadSteps = new ArrayList();
		public Int32 loadStepStart = -1;
		public Int32 loadStepLast =-1;

		public FileMaxJointIrBinary(string path)
		{
			Path = path;
		}

		public FileMaxJointIrBinary(string path, string irFileNameBinary, string irFileNameCount)
		{
			Path = path;
			IrFileNameBinary = irFileNameBinary;
			IrFileNameCount = irFileNameCount;
		}
		
		public bool OpenToWrite()
		{			
			string filePath = Path+"\\"+IrFileNameBinary;
			// FileMode.Create overwrites any file already at this path.
			WriteBinaryFileStream=new FileStream (filePath, FileMode.Create); 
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

			// The count file holds the version line, the number of load steps, then one "step
			// count" line per step in first-seen order; for example, writes for steps 3, 3 and 5
			// give "3 2" and "5 1".
			StreamWriter countFile = new StreamWriter(Path+"\\"+IrFileNameCount);
			countFile.WriteLine(DataFormatVersion);
			int count = LoadSteps.Count;
			countFile.WriteLine(count);
			for (int i = 0; i<count; i++)
			{
				countFile.WriteLine(LoadSteps[i].ToString()+" "+RecordCounts[i].ToString());
			}
			countFile.Close();
		}

		/// <summary>
		/// Records vary in length because the string is length-prefixed, so counts per step cannot
		/// give byte offsets the way the fixed 12-byte member records do.
		/// </summary>
		public void Write(JointIr mIr)
		{
			int index = LoadSteps.IndexOf(mIr.LoadStep);
			if (index>-1)
			{
				// A boxed int cannot change in place, so the count is unboxed, incremented and
				// stored back.
				int num = (int)RecordCounts[index];
				num ++;
				RecordCounts[index]= num;
			}
			else
			{
				LoadSteps.Add(mIr.LoadStep);
				RecordCounts.Add(1);
			}

			// Records in the binary file are not grouped by step; they keep the order of the Write
			// calls.
			WriteBinaryFile.Write(mIr.BraceName);
			WriteBinaryFile.Write(mIr.EndId);
			WriteBinaryFile.Write(mIr.IrMax);
		}
	}
}
