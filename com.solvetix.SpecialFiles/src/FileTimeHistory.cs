/*
 * Reads member-end forces from SSModel.thf through native functions. OpenFile opens the file on
 * unit nlcf and reads its type, and each GetNextRecord loads one record into the public fields,
 * with IMEM matched against member ids and SEQNO against load steps. Each query opens the file,
 * scans forward, and closes it again. The loops that stop once SEQNO passes the target rely on
 * records arriving in ascending SEQNO order. OpenFileToReadLoadStepAllForces and
 * GetNextLoadStepAllForces instead keep the file open and return one step per call, leaving
 * CloseFile to the caller.
 */
using System;
using System.IO;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace com.solvetix.SpecialFiles
{  

	public class FileTimeHistory
	{
		public SortedList Forces = new SortedList();
		public char FileType = ' ';
		public float[] FIMAX = new float[6];
		public float[] FJMAX = new float[6];

		public FileTimeHistory( string lcPath)
		{
			this.Path = lcPath;
		}

		private string Path = null;
		public int GROUP;
		public int IMEM;
		public int ETYPE;
		public int N1;
		public int N2;
		public int SEQNO;
		public float TIMESTEP;

		[DllImport("CapFortranUtil.dll")]
		public static extern int ThFileType(ref int fileUnit, ref char filetype);
		[DllImport("CapFortranUtil.dll")]
		public static extern int ThGroup(ref int fileUnit, ref int GROUP, ref int IMEM,
			ref int ETYPE, ref int N1, ref int N2, ref int SEQNO, ref float TIMESTEP, Single[] FIMAX, Single[] FJMAX);

		public bool IsInputFileExist()
		{
			return File.Exists(Path+"\\SSModel.thf");	
		}

		/// <summary>
		/// Unit number passed by reference to every native call; OpenFile opens the file on it and
		/// CloseFile closes it.
		/// </summary>
		private int nlcf = 31;
		public bool OpenFile()
		{
			if (!IsInputFileExist()) return false;
			if (ToFortranFile.OpenLoadFile(Path, "SSModel.thf", nlcf) < 0)
				return false;

			// Only a positive return counts as success; FileType is set through the reference.
			int records = ThFileType(ref this.nlcf,ref FileType);
			return records > 0;
		}

		public bool GetNextRecord()
		{
			return ThGroup(ref nlcf, ref GROUP, ref IMEM, ref ETYPE,
				ref N1, ref N2, ref SEQNO, ref TIMESTEP, 
				this.FIMAX, this.FJMAX) > 0;
		}
		/// <summary>
		/// Scans from the start for the first record matching both the member and the step. Returns
		/// null if the file can't be opened or no record matches.
		/// </summary>
		public com.solvetix.Objects.Double12D GetRecord(int loadStep, int imem)
		{
			if (!OpenFile())
				return null;
			Double12D d12 = null;

			while (this.GetNextRecord())
			{
				if (this.IMEM == imem && loadStep == this.SEQNO)
				{
					d12 = GetCurrentForces();
					break;
				}
			}
			CloseFile();
			return d12;
		}
		/// <summary>
		/// Collects the forces of the given members at one step, keyed by member id. The scan ends
		/// at the first record of a later step.
		/// </summary>
		public SortedList GetRecords(int loadStep, ArrayList imems)
		{
			SortedList d12s = new SortedList();
			if (!OpenFile())
				return d12s;
			FrmStatusReport frmStatusBox = new FrmStatusReport("Reading member forces ... ",loadStep);

			ArrayList imlist = new ArrayList();
			foreach (int imEM in imems)
				imlist.Add(imEM);

			int lastLoadStep = 0;
			while (this.GetNextRecord())
			{
				if (lastLoadStep < this.SEQNO)
				{
					frmStatusBox.Next();
					lastLoadStep = this.SEQNO;
				}
				if (loadStep ==  this.SEQNO)
				{
					foreach (int imEM in imems)
					{
						if (this.IMEM == imEM)
						{
							Double12D d12 = GetCurrentForces();
							d12s.Add(imEM,d12);
							imlist.Remove(imEM);
							// This break leaves only the inner foreach; the outer scan keeps going
							// until a later step or the end of the file.
							if (imlist.Count == 0)
								break;
						}
					}
				}
				else if (loadStep <  this.SEQNO)
					break;
			}
			frmStatusBox.Exit();
			CloseFile();
			return d12s;
		}


		public Double12D GetCurrentForces()
		{
			return new Double12D(this.FIMAX,this.FJMAX);
		}

		public SortedList GetMemberForceList(int startStep, int endStep, int imem)
		{
			SortedList forceList = new SortedList();
			if (!OpenFile())
				return forceList;
			Double12D forces20 = null;

			while (this.GetNextRecord())
			{
				// Records past endStep end the scan, and the results are keyed by SEQNO.
				if (this.SEQNO > endStep)
					break;
				if (startStep <= this.SEQNO && imem ==  this.IMEM)
				{
					forces20 = this.GetCurrentForces();
					forceList.Add(this.SEQNO,forces20);
				}
			}
			CloseFile();
			return forceList;
		}
		public SortedList GetForceRecordList(int startStep, int endStep, IList imems)
		{
			SortedList forceList = new SortedList();
			if (!OpenFile())
				return forceList;
			int lastLoadStep = 0;
			Double12D forces20 = null;
			FrmStatusReport frmSB = new FrmStatusReport("Reading member forces ... ",endStep);
			while (this.GetNextRecord())
			{
				if (lastLoadStep < this.SEQNO)
				{
					frmSB.Next();
					lastLoadStep = this.SEQNO;
				}
				if (this.SEQNO > endStep)
					break;
				if (startStep <= this.SEQNO)
				{
					foreach(int memberId in imems)
					{
						if (memberId ==  this.IMEM)
						{
							forces20 = this.GetCurrentForces();
							// Keys are strings such as "12-3" for member 12 at step 3. SortedList
							// compares them as strings, so "12-10" sorts before "12-3".
							forceList.Add(memberId.ToString()+"-"+this.SEQNO.ToString(),forces20);
						}
					}
				}
			}
			frmSB.Exit();
			CloseFile();
			return forceList;
		}

		/// <summary>
		/// For a file of type 'T', fills Forces as step to (member id to forces). Any other type
		/// returns true and leaves Forces untouched.
		/// </summary>
		public bool ReadAll()
		{
			if (!OpenFile())
				return false;
			// Member Forces
			if (FileType == 'T')
			{
				FrmStatusBox frmStatusBox = new FrmStatusBox("Reading member forces ... ");
				int records = 1;
				while(records > 0)
				{
					if (GetNextRecord())
					{
						int imem = this.IMEM;
						int sn = this.SEQNO;
						SortedList memberForceList = (SortedList) this.Forces[sn];
						if (memberForceList == null)
						{
							frmStatusBox.NextMessageAutoSkip("Reading member forces from Load Step "+sn.ToString());
							memberForceList = new SortedList();
							this.Forces.Add(sn,memberForceList);
						}
						memberForceList.Add(imem,GetCurrentForces());
					}
					else
						records = -1;
				}
				frmStatusBox.Exit();
			}

			CloseFile();
			return true;
		}

		public void CloseFile()
		{
			ToFortranFile.CloseFile(ref this.nlcf);
		}		

		private  int currentLoadStep = 0;
		private  com.solvetix.Objects.Double12D currentForces = null;
		private int currentMemberId = 0;
		public bool OpenFileToReadLoadStepAllForces()
		{
			currentLoadStep = 0;
			currentForces = null;
			currentMemberId = 0;
			return OpenFile();
		}
		public int GetCurrentLoadStep()
		{
			// currentLoadStep already names the step whose first record is being held for the next
			// call, so the step just returned is one less.
			return currentLoadStep-1;
		}
		/// <summary>
		/// Returns one step's forces per call, holding back the first record of the next step in
		/// currentForces. Example with steps 1 and 2: the first call reads step 1's first record,
		/// sees SEQNO 1 &gt; 0, and returns an empty list. The second call adds the held record,
		/// reads the rest of step 1, stops at step 2's first record, and returns step 1. The third
		/// call returns step 2 at the end of the file, where currentLoadStep becomes SEQNO + 1.
		/// </summary>
		public SortedList GetNextLoadStepAllForces()
		{
			SortedList memforces = new SortedList();
			if (currentForces != null)
			{
				memforces.Add(currentMemberId,currentForces);
			}
			bool retValue = true;
			while(retValue = GetNextRecord())
			{
				currentMemberId = this.IMEM;
				currentForces = GetCurrentForces(); 
				if (SEQNO > currentLoadStep)
				{
					currentLoadStep = SEQNO;
					break;
				}
				memforces.Add(currentMemberId,currentForces);
				// Cleared so that a record already added isn't added again at the start of the
				// next call.
				currentForces = null;

			}
			if (retValue == false)
				currentLoadStep = SEQNO+1;
 			return memforces;
		}
	}

}
