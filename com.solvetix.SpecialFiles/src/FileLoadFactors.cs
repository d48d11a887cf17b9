/*
 * Reads the model's per-step load table into parallel lists indexed by sequence number, and
 * derives from it the end load level of each STAT macro. Read must run first.
 * GetStatEndScaleFactor caches a macro-to-level map, which Read resets. GetStatMacroLoadFactors
 * turns that map into a list for macros 1 up to the one active at a given step.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using System.Collections;
using System.IO;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Summary description for FileLoadFactors.
	/// </summary>
	public class FileLoadFactors
	{
		public const string  LoadFactorFileName = "SSModel.ldf";

		public string FullLoadCasePath;

		/// <summary>
		/// Parallel lists, one entry per sequence number: index i of each list holds the same row
		/// of the file.
		/// </summary>
		private ArrayList Times = new ArrayList();
		private ArrayList LoadLevels = new ArrayList();
		private ArrayList Unbalanced = new ArrayList();
		private ArrayList MacroTypes = new ArrayList();
		private ArrayList MacroNumbers = new ArrayList();
		/// <summary>
		/// Maps macro number to end load level; built once on demand and set back to null by Read.
		/// </summary>
		private SortedList StatEndScaleFactors;

		public FileLoadFactors()
		{
		}

		public bool Read(string path)
		{
			Times.Clear();
			LoadLevels.Clear();
			Unbalanced.Clear();
			MacroTypes.Clear();
			MacroNumbers.Clear();
			StatEndScaleFactors = null;

			string pathName = path+@"\"+LoadFactorFileName;
			if( !File.Exists(pathName)) 
			{
				return false;
			}

			bool status =true;
			int count = 0;
			string line;
			string[] data;
			StreamReader fileToRead= new StreamReader (pathName);     
			try
			{
				while((line=fileToRead.ReadLine())!=null)
				{
					data = StringUtil.SplitBlank(line);
					if (data.Length>=5 && !data[0].Equals("SEQ_NO"))
					{
						try
						{
							count = Int32.Parse(data[0]);
							// On the first data row, pads each list with count placeholder entries
							// so the row's index equals its sequence number; e.g. a first row
							// numbered 1 lands at index 1 after one placeholder. Later rows are
							// simply appended in file order.
							if (Times.Count ==0)
							{
								for (int i=0; i<count; i++)
								{
									Times.Add(0.0);
									LoadLevels.Add(0.0);
									Unbalanced.Add(0.0);
									MacroNumbers.Add(0);
									MacroTypes.Add("");
								}
							}
							Times.Add(Double.Parse(data[1]));
							LoadLevels.Add(Double.Parse(data[2]));
							Unbalanced.Add(Double.Parse(data[3]));
							MacroTypes.Add(data[4]);
							MacroNumbers.Add(Int32.Parse(data[5]));
						}
						catch
						{
							// A bad line is rethrown with its text, shown to the user below, and
							// makes Read return false; rows read before it stay in the lists.
							throw new Exception("Faile to process the following line data:\r\t"+line);
						}
					}
				}
			}  
			catch(Exception e)
			{
				MessageBox.Show("Fail to read data from file "+LoadFactorFileName+"\r\t"+e.Message);
				status = false;
			}
			finally
			{
				fileToRead.Close();
			}

			return status;
		}

		public SortedList GetStatEndScaleFactor()
		{
			if (StatEndScaleFactors==null)
			{
				StatEndScaleFactors = new SortedList();
				int count=LoadLevels.Count, number = -1;
				double lastLevel =0.0;
				for (int i=0; i<count; i++)
				{
					// Keeps, under its macro number, the level of the last row in each run of STAT
					// rows; e.g. rows (1, 0.5), (1, 1.0), (2, 0.3) store 1 → 1.0 when macro 2
					// starts.
					if ((string)MacroTypes[i] == "STAT")
					{
						int num = (int)MacroNumbers[i];
						if (number>0 && num != number)
						{
							StatEndScaleFactors.Add(number, lastLevel);
						}
						lastLevel = (double)LoadLevels[i];
						number = num;
					}
				}
				// Stores the final run, which the loop never closes; with no STAT row at all this
				// adds -1 → 0.0.
				if (StatEndScaleFactors[number]==null)
				{
					StatEndScaleFactors.Add(number, lastLevel);
				}
			}
			return StatEndScaleFactors;
		}

		public ArrayList GetStatMacroLoadFactors(int loadStep)
		{
			ArrayList statEndLoadFactors = new ArrayList();
			if (loadStep<=0 )
			{
				return statEndLoadFactors;
			}
			SortedList statEndScales = GetStatEndScaleFactor();
			int count = MacroNumbers.Count;
			int last = 0;
			if (count > loadStep )
			{
				last = (int)MacroNumbers[loadStep];
			}
			else if (count>0)
			{
				last = (int)MacroNumbers[count-1];
			}
			// Entry i-1 holds macro i's end level, or 0.0 when macro i has no STAT row; a loadStep
			// past the last row uses the last row's macro number as the upper bound.
			for (int i=1; i<=last; i++)
			{
				double factor = 0.0;
				if (statEndScales.Contains(i))
				{
					factor = (double)statEndScales[i];
				}
				statEndLoadFactors.Add(factor);
			}
			return statEndLoadFactors;
		}
	}
}
