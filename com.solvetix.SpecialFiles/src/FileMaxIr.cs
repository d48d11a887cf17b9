/*
 * Writes member check results as text lines to CodeCheck.mem.ir and also passes each record to a
 * FileMaxIrBinary file. It reads the text back grouped by load step. A write session runs
 * OpenFileToWrite, WriteHeader, one Write per member and step, then CloseFileToWrite, which also
 * closes the binary side. GetAllData returns load step → member name → Float2D. The static helpers
 * merge such maps or pick from them.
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
	/// Summary description for FileMaxIr.
	/// </summary>
	public class FileMaxIr: WriteToTextFile
	{
		private const string VersionNo = "2";
		public const string IrFileName = "CodeCheck.mem.ir";

		FileCodeCheckConfiguration ConfFile1;

		FileMaxIrBinary WriteBinaryFile;

		/// <summary>
		/// Reads the check configuration at once; its settings feed the header and its Path locates
		/// the binary file.
		/// </summary>
		public FileMaxIr(string path):base(path, IrFileName)
		{
			ConfFile1 = new FileCodeCheckConfiguration(path);
			ConfFile1.Read();
		}

		public override StreamWriter OpenFileToWrite (bool query)
		{
			StreamWriter writeFile = base.OpenFileToWrite (query);
			if (writeFile !=null)
			{
				WriteBinaryFile = new FileMaxIrBinary(ConfFile1.Path);
				// A failure to open the binary side is reported to the caller as null.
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
				SortedList maxIrSist = (SortedList) lcIrs.GetByIndex(i);

				// An absent load step receives the source's inner list itself, not a copy, so
				// later merges into that step also change the list inside lcIrs. For a step
				// already present, each name takes the larger First and the larger Second
				// separately.
				SortedList maxIrTist = (SortedList) maxIrs[lNumber];
				if (maxIrTist ==null)
				{
					maxIrs.Add(lNumber, maxIrSist);
				}
				else
				{
					int count2 = maxIrSist.Count;
					for (int k = 0; k<count2; k++)
					{
						string name = (string)maxIrSist.GetKey(k);
						Float2D ir = (Float2D)maxIrSist.GetByIndex(k);
						Float2D ir2 = (Float2D)maxIrTist[name];
						if (ir2 ==null)
						{
							maxIrTist.Add(name, ir);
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
			// The progress window exists only when maxLoadStep is positive, and it advances once
			// each time a higher load step is met.
			if (maxLoadStep>0)
			{
				FSR  = new FrmStatusReport("Reading member code check data ... ", maxLoadStep);
			}

			try
			{

				string line;
				int step =0;
				string[] data=null;
				int lsn =0;
				string name=null;
				while( ( line = fileToRead.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.StartsWith("//") || line.Length ==0)
					{
						continue;
					}
					data = StringUtil.SplitBlank(line);

					// Lines hold the columns written by Write: name, number, load step, ir1, ir2;
					// e.g. "M1 12 3 0.812 0.450" becomes result[3]["M1"] = (0.812, 0.450). The
					// number column is parsed but not stored. Unparsable lines, and a name
					// repeated within one step (where Add throws), are skipped silently.
					if (data.Length >=5)
					{
						try
						{
							name = data[0];
							int num = Int32.Parse(data[1]);
							lsn = Int32.Parse(data[2]);

							Float2D dIr = new Float2D(Single.Parse(data[3]), Single.Parse(data[4]));
							SortedList irList=(SortedList)allResult[lsn];
							if (irList==null)
							{
								irList = new SortedList();
								allResult.Add(lsn, irList);
							}
							irList.Add(name, dIr);

							if (step <lsn)
							{
								if (maxLoadStep>0)
								{
									FSR.Next();
								}
								step = lsn;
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
			// Header lines begin with // so GetAllData skips them.
			FileToWrite.WriteLine("//Version="+VersionNo);
			FileToWrite.WriteLine("//Code = "+code);
			WriteHydrostaticCheckType(FileToWrite, ConfFile1.GetHydrostaticCheckType());
			FileToWrite.WriteLine("//Option to use stub/can size rather member normial size for member check = "+ConfFile1.UseStubForMemberCheck().ToString());
			FileToWrite.WriteLine("//Option to use displaced positions of nodes = "+ConfFile1.UseDisplacedPosition().ToString());

			if (ConfFile1.UseStubForMemberCheck())
			{
				FileToWrite.WriteLine("//     Warning! For member check the results from Response Spectrum Analysis may not be conversative enough since the forces at the nominal section ends interpolated from the end forces are only approximate.");
			}
			FileToWrite.WriteLine("//name id seq_no ir1 ir2");
		}
		
		public static void WriteHydrostaticCheckType(StreamWriter fileToWrite,int hydrostaticCheckType)
		{
			fileToWrite.Write("//Hydrostatic check type = ");
			switch (hydrostaticCheckType)
			{
				case 0:
					fileToWrite.WriteLine("No Hydrostatic calculation");
					break;
				case 1:
					fileToWrite.WriteLine("Using Rational Method for buoyancy calculation");
					break;
				case 2:
					fileToWrite.WriteLine("Using Marine Method for buoyancy calculation");
					break;
			}
		}

		public void Write(MemberIr mIr)
		{
			// The text keeps three decimals, while the binary record keeps the full float values.
			FileToWrite.WriteLine(mIr.MemberName+" "+mIr.memberNumber.ToString()+" "
								+mIr.LoadStep.ToString()+ " "+mIr.Ir.First.ToString("#0.000")
								+ " "+ mIr.Ir.Second.ToString("#0.000"));

			WriteBinaryFile.Write(mIr);
		}

		public void Write(FileCodeCheckIsoConfiguration configFile)
		{
		}

		public void Write(FileCodeCheckConfiguration configFile)
		{
		}

		/// <summary>
		/// With includePrevious set, this returns the worst values over steps 0 to currentloadStep.
		/// Otherwise it returns the stored list of that step itself. It never returns null.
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
			// Steps are looked up by key from 0 to loadStep, and missing steps are skipped. Each
			// name starts from a new Float2D built from its first value and is then combined with
			// later values through SetMax.
			for (int ls = 0; ls <=loadStep; ls++)
			{
				SortedList maxIr = (SortedList)list[ls];
				if (maxIr!=null)
				{
					foreach (string mName in maxIr.GetKeyList())
					{				
						Float2D Ir = (Float2D)maxIr[mName];
						Float2D RIR = (Float2D)resultList[mName];
				
						if (RIR ==null)
						{
							RIR = new Float2D(Ir);
							resultList.Add(mName, RIR);
						}
						else
						{
							RIR.SetMax(Ir);
						}
					}
				}//if loadStep
			}//for_loadStep			
			return resultList;
		}
	}
}
