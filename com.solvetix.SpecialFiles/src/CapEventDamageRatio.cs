using com.solvetix;
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Reads per-step values for selected type 21 and type 8 members from SSModel.ovr.
	/// </summary>
	public class CapEventDamageRatio
	{
		[DllImport("CapFortranUtil.dll") ]
		public 
			static extern int ReadEventData(ref int fileUnit, int[] ivec, double[] s);

		private string Path = "";
		private string inputFile = "SSModel.ovr";
		private int inputFileUnit = 1;
		public CapEventDamageRatio(string path)
		{
			Path = path;
			if ( path !=null && path.Length > 0 )
			{
				string p =  path + "\\"; 
				inputFile = p + "SSModel.ovr";
			}
		}

		public bool NeedProcessEvent()
		{
			
			if (!File.Exists(inputFile) )
			{
				Console.WriteLine("Input File, " + inputFile + ", doesn't exist.");
				Console.WriteLine("Exit Application without process. ");
				return false;
			}
			return true;
		}



		///<summary>
		/// Get damage index, e17. All member ids in the input arraylist
		/// must have the same member type.
		/// </summary>
		/// <param name="memberIds">ArrayList of member ids</param>
		/// <param name="initialStep">member initial step</param>
		/// <param name="lastStep">member last step</param>
		/// <returns></returns>
		public SortedList GetDamageIndex(ArrayList memberIds, int initialStep, int lastStep )
		{
			// The damage index is taken from s[19].
			return GetData( memberIds, initialStep, lastStep, 19 );
		}

		///<summary>
		/// Get ductility ratio, e8.
		/// All member ids in the input arraylist
		/// must have the same member type.
		/// </summary>
		/// <param name="memberIds">ArrayList of member ids</param>
		/// <param name="initialStep">member initial step</param>
		/// <param name="lastStep">member last step</param>
		/// <returns></returns>
		public SortedList GetDutilityRatio(ArrayList memberIds, int initialStep, int lastStep )
		{
			// Value 15 also selects s[16] for type 8 records; see GetData.
			return GetData( memberIds, initialStep, lastStep, 15 );
		}

		///<summary>
		/// Shared method to read SSModel.ovr
		///</summary>
		/// <param name="memberIds">ArrayList of member ids</param>
		/// <param name="initialStep">member initial step</param>
		/// <param name="lastStep">member last step</param>
		/// <param name="sIndex">Index to data list</param>
		/// <returns>
		/// Sorted list of arraylist indexed by step. Each  ArrayList has ratio
		/// for each member in the same order of member ids passed in as an input.
		/// </returns>
		public SortedList GetData(ArrayList memberIds, int initialStep, 
			int lastStep, int sIndex )
		{
			// open event data file for read
			if( ToFortranFile.OpenReadFile( ref inputFileUnit, inputFile ) < 0 )
			{
				Console.WriteLine("Fail to read Input File, " + inputFile + ".");
				return null;
			}
			SortedList retData = new SortedList();
			Int32 memberCount = memberIds.Count;
			try
			{
				bool eof = false;
				int [] ivec = new int[9];
				double[] s = new double[21];
				int prevStep= -1; // previous time step.
				double[] ratios = null;
				while (!eof )
				{
					// read data
					if ( ReadEventData( ref inputFileUnit, ivec, s ) < 0 )
					{
						eof = true;
						break;
					}

					// set reference to the data.
					int step = ivec[8];
					
					// skip irrelevant records.
					if ( step < initialStep || step > lastStep )
						continue;

					// A new array starts at every change of step, and the finished one is stored.
					// Members with no record in a step keep 0.
					if ( prevStep != step )
					{
						if ( ratios != null)
						{
							retData.Add(prevStep, ratios);
						}
						prevStep = step;
						ratios = new double[memberCount];
					}
					// This is never reached, because steps above lastStep were already skipped, so
					// reading continues to end of file.
					if ( step > lastStep )
						break;
						
					if ( ivec[0] == 21 || ivec[0] == 8 )
					{
						int index = GetIndex( ivec[1], memberIds );
						if ( index >= 0 )
						{
							// For E8
							if ( sIndex == 15 && ivec[0]==8 )
								ratios[index] = s[16];
							else
								ratios[index] = s[sIndex];
						}
					}
				}
				// Stores the array of the last step, which the loop never flushes.
				if ( ratios != null && ! retData.Contains(prevStep) )
				{
					retData.Add(prevStep, ratios);
				}

			}
			catch 
			{
			}
			finally 
			{
				ToFortranFile.CloseFile( ref inputFileUnit );
			}

			return retData;
		}

		// Return index of memberId in the memberIds.
		// If not exist, return -1;
		private int GetIndex( int memberId, ArrayList memberIds )
		{
			int index = -1;
			for( int i=0; i<memberIds.Count; i++ )
			{
				// Each element must be a boxed int. For a duplicate id, the first position wins.
				if ( (int) memberIds[i] == memberId )
				{
					index = i;
					break;
				}
			}
			return index;
		}
	}
}
