/*
 * Writes joint check results as text lines to CodeCheck.jnt.ir and also passes each record to a
 * FileMaxJointIrBinary. It reads the text back grouped by load step. A write session runs
 * OpenFileToWrite, WriteHeader, one Write per record, then CloseFileToWrite, which also closes the
 * binary side. GetAllData returns load step → "brace-end" key → float, which is the shape
 * GetCurrentList and GetWorstIRList expect.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Collections;
using System.IO;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Summary description for FileMaxJointIr.
	/// </summary>
	public class FileMaxJointIr : WriteToTextFile
	{
		private const string VersionNo = "2";
		public const string IrFileName = "CodeCheck.jnt.ir";

		FileCodeCheckConfiguration ConfFile1;

		FileMaxJointIrBinary WriteBinaryFile;

		public FileMaxJointIr(string path):base(path, IrFileName)
		{
			ConfFile1 = new FileCodeCheckConfiguration(path);
			ConfFile1.Read();
		}

		public override StreamWriter OpenFileToWrite (bool query)
		{
			StreamWriter writeFile = base.OpenFileToWrite (query);
			if (writeFile !=null)
			{
				// The binary file goes in the configuration's Path; a failed open is reported to
				// the caller as null.
				WriteBinaryFile = new FileMaxJointIrBinary(ConfFile1.Path);
				if (!WriteBinaryFile.OpenToWrite())
				{
					writeFile = null;
				}
			}
			return writeFile;
		}
		public override void CloseFileToWrite()
		{
			base.CloseFileToWrite ();
			WriteBinaryFile.CloseToWrite();
		}

		
		public SortedList GetAllData(int maxLoadStep)
		{
			SortedList allResult = new SortedList();
			string pathName = this.FileName;
			if( !File.Exists(pathName)) 
			{
				return allResult;
			}

			StreamReader fileToRead = new StreamReader (pathName);    
			FrmStatusReport FSR = null;
			if (maxLoadStep>0)
			{
				FSR  = new FrmStatusReport("Reading joint code check data ... ", maxLoadStep);
			}

			try
			{

				string line;
				int step =0;
				while( ( line = fileToRead.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.StartsWith("//") || line.Length ==0)
					{
						continue;
					}
					string[] data = StringUtil.SplitBlank(line);

					// Lines carry the load step, brace name, end id and maximum ir, as written by
					// Write; e.g. "4 B12 1 0.731" becomes result[4]["B12-1"] = 0.731f. Unparsable
					// lines, and a key repeated within one step, are skipped silently.
					if (data.Length >=4)
					{
						try
						{
							int ls = Int32.Parse(data[0]);
							string an = data[1];
							string bn = data[2];
							float ir = float.Parse(data[3]);
							SortedList maxList = (SortedList)allResult[ls];
							if (maxList==null)
							{
								maxList = new SortedList();
								allResult.Add(ls, maxList);
							}
							maxList.Add(an+"-"+bn, ir);

							// The progress window exists only when maxLoadStep is positive, and it
							// advances once per higher load step met.
							if (step <ls)
							{
								if (maxLoadStep>0)
								{
									FSR.Next();
								}
								step = ls;
							}
						}
						catch{}
					}
				}
			}  
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message,"Property File Reading Error");
			}
			finally
			{
				fileToRead.Close();
			}

			if (maxLoadStep>0)
			{
				FSR.Exit();
			}

			return allResult;
		}

		public void WriteHeader(string code)
		{
			FileToWrite.WriteLine("//Version="+VersionNo);
			FileToWrite.WriteLine("//Code = "+code);
			FileToWrite.WriteLine("//seq_no brace_name end_id max_ir");
		}
		
		public void Write(JointIr mIr)
		{
			FileToWrite.WriteLine(mIr.LoadStep.ToString()+" "+mIr.BraceName
								+" "+mIr.EndId.ToString() + " "+mIr.IrMax.ToString("#0.000"));

			WriteBinaryFile.Write(mIr);
		}

		public void Write(FileCodeCheckConfiguration configFile)
		{
		}

		/// <summary>
		/// Same selection as the member version: the worst values over steps 0 to currentloadStep,
		/// or that step's stored list itself. It never returns null.
		/// </summary>
		public static SortedList GetCurrentList(SortedList list,MaxIROption option)
		{
			SortedList cList =null;
			if (option.includePrevious)
			{
				cList = GetWorstIRList(list, option.currentloadStep);
			}
			else
			{
				cList = (SortedList)list[option.currentloadStep];
			}
			if (cList == null)
			{
				cList = new SortedList();
			}

			return cList;
		}


		public static SortedList GetWorstIRList(SortedList list, int loadStep)
		{
			SortedList resultList = new SortedList();
			// Keeps the largest float per key over steps 0 to loadStep; the values must be boxed
			// floats, as GetAllData stores them, or the casts throw.
			for (int ls = 0; ls <=loadStep; ls++)
			{
				SortedList maxIr = (SortedList)list[ls];
				if (maxIr!=null)
				{
					foreach (string mName in maxIr.GetKeyList())
					{				
						float Ir = (float)maxIr[mName];				
						if (resultList.Contains(mName))
						{
							if ((float)resultList[mName] < Ir)
							{
								resultList.Remove(mName);
								resultList.Add (mName, Ir);
							}
						}
						else
						{
							resultList.Add(mName, Ir);
						}
					}
				}//if loadStep
			}//for_loadStep			
			return resultList;
		}
	}
}
