/*
 * Keeps fatigue safety factors by name in a sorted list, plus a default for names not listed, and
 * reads and writes them as the text file Fatigue.sf. The file holds a version line, a
 * default-value line, then one name and factor per line; WriteToFile writes this layout and Read
 * parses it. Lookups fall back to the default, and GetMax and GetMin range over the default
 * together with all listed factors.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	public class FatigueSafetyFactorFile : FatigueFile
	{
		#region Constants
		public const string InputFileNameStatic = "Fatigue.sf";
        public const string DefaultName = "default";
		public const int VersionNumber = 1;
		#endregion

		#region Attributes
		public float DefaultValue = 1.0f;
		/// <summary>
		/// Values are boxed floats; the float casts in EqualD, GetMax, GetMin and the writers rely
		/// on that.
		/// </summary>
		public SortedList SafetyFactors = new SortedList(); //Section Name as key.
		#endregion
		#region Constructors
        public FatigueSafetyFactorFile(string folderName)
            : base(folderName)
        {
        }
		public FatigueSafetyFactorFile(FatigueScfFile fatScfFile)
		{
			base.Set(fatScfFile);
		}
		#endregion

		public override string FileName()
		{
			return InputFileNameStatic;
		}

		public void Set(FatigueSafetyFactorFile sfFile)
		{
            
			base.Set(sfFile);
			this.DefaultValue = sfFile.DefaultValue;
			
			// Cleared first so earlier pairs don't mix with the copied ones; each key and value is
			// added as the same object as in the source.
			this.SafetyFactors.Clear();
			for(int i=0; i<sfFile.SafetyFactors.Count; i++)
			{
				this.SafetyFactors.Add(sfFile.SafetyFactors.GetKey(i),
					sfFile.SafetyFactors.GetByIndex(i));
			}
		}


		public bool EqualD(FatigueSafetyFactorFile sfFile)
		{
			if(!base.EqualD(sfFile)) return false;

			// Both lists are sorted by key, so equal contents line up index by index; values are
			// compared only to display precision, not exactly.
			if(SafetyFactors.Count!=sfFile.SafetyFactors.Count) return false;
			if(!ObjectUtil.EqualUnderDisplay(DefaultValue, sfFile.DefaultValue))
			{
				return false;
			}
			for(int i=0; i<SafetyFactors.Count; i++)
			{
				// Compares by index in sorted key order, and checks both the keys and the values.
				if(!object.Equals(SafetyFactors.GetKey(i), sfFile.SafetyFactors.GetKey(i)))
				{
					return false;
				}
				if(!ObjectUtil.EqualUnderDisplay((float)SafetyFactors.GetByIndex(i), (float)sfFile.SafetyFactors.GetByIndex(i)))
				{
					return false;
				}
			}

			return true;
		}

		#region IO
		public bool Read()
		{
			return Read(this.FolderName + "\\" + InputFileNameStatic);
		}
		public bool Read(string inputFileName)
		{
			ReadAsciiFlexibleFormat readFile = new ReadAsciiFlexibleFormat(inputFileName);
			if(!readFile.OpenFile()) return false;
			bool noError = false;

			// Cleared before reading, so a failed read leaves only the pairs parsed before the
			// error.
			SafetyFactors.Clear();
			ArrayList repeatedKey = new ArrayList();

			try
			{
				string[] items;
				// The version line is read but its value is not checked.
				items=readFile.GetNextLineDataInArray(); // version No
				items=readFile.GetNextLineDataInArray(); // default SF
				// Takes the first token, which is the value in the "value = Default Value" line
				// that WriteToFile writes.
				DefaultValue = float.Parse(items[0]);
				items=readFile.GetNextLineDataInArray();
				// GetNextLineDataInArray returns null at the end of the file, which ends the loop.
				while(items!=null)
				{
					string sectionName = items[0];
					float sf = float.Parse(items[1]);
					// A repeated name keeps its first factor; later ones are only gathered for the
					// message.
					if(SafetyFactors.Contains(sectionName))
					{
						repeatedKey.Add(sectionName);
					}
					else
					{
						SafetyFactors.Add(sectionName, sf);
					}

					items = readFile.GetNextLineDataInArray();
				}
				// Set before duplicates are reported, so duplicate names alone don't make Read
				// return false; only an exception does.
				noError = true;
				// display the repeated section names
				if(repeatedKey.Count>0)
				{
					FrmTextBoxMessageOnly fm = new FrmTextBoxMessageOnly(
						"Repeated Safety factors are defined for the following Member-Node data: "
						+ StringUtil.GetNameListString(repeatedKey, " "),
						"Data Error in File " + inputFileName);            
				}
			}
			catch(Exception ex)
			{
				// Any parse error, e.g. a line with a name but no factor, lands here; the message
				// shows the line, and the method returns false.
				System.Windows.Forms.MessageBox.Show(ex.Message + ":" + readFile.CurrentLine);
			}
			readFile.CloseFile();

			return noError;
		}

		public void WriteToFile()
		{
			SetInputfile();
			WriteToTextFile writeSF = new WriteToTextFile(InputFileName);
			// Returns without writing if the file cannot be opened.
			if(writeSF.OpenFileToWriteAlways()==null)
			{
				return;
			}
			writeSF.WriteLine("//Fatigue Safety Factors");
			writeSF.WriteLine(VersionNumber.ToString() + " = version number");
			writeSF.WriteLine(DefaultValue.ToString() + " = Default Value");
			writeSF.WriteLine("//Group-Element-Node SF_Value");
			for(int i=0; i< this.SafetyFactors.Count; i++)
			{
				writeSF.Write((string)SafetyFactors.GetKey(i));
				writeSF.Write(" ");
				writeSF.FileToWrite.WriteLine((float)SafetyFactors.GetByIndex(i));
			}
			writeSF.CloseFileToWrite();
		}

		/// <summary>
		/// Writes into a file that the caller opens and closes; only the two header lines start
		/// with //.
		/// </summary>
		public void WriteComments(WriteToTextFile writeSF)
		{
			writeSF.WriteLine("//Default Value = " + DefaultValue.ToString());
			writeSF.WriteLine("//Section_Name Safety_Factor");
			for(int i=0; i< this.SafetyFactors.Count; i++)
			{
				writeSF.Write((string)SafetyFactors.GetKey(i));
				writeSF.Write(" ");
				writeSF.FileToWrite.WriteLine((float)SafetyFactors.GetByIndex(i));
			}
		}
		#endregion
		/// <summary>
		/// consider all the appicable SFs
		/// </summary>
		/// <returns></returns>
		public float GetMax()
		{
			// With no listed factors the default is the result; otherwise the default joins the
			// comparison, e.g. default 1.0 with factors 2.0 and 0.5 gives 2.0 here and 0.5 from
			// GetMin.
			if(SafetyFactors.Count==0) return DefaultValue;
			float maxF = (float)SafetyFactors.GetByIndex(0);
			if(DefaultValue>maxF) maxF = DefaultValue;

            foreach (float sf in SafetyFactors.GetValueList())
			{
				if(sf>maxF) maxF = sf;
			}
			return maxF;
		}
		/// <summary>
		/// consider all the appicable SFs
		/// </summary>
		/// <returns></returns>
		public float GetMin()
		{
			if(SafetyFactors.Count==0) return DefaultValue;
			float minF = (float)SafetyFactors.GetByIndex(0);
			if(DefaultValue<minF) minF = DefaultValue;

			foreach(float sf in SafetyFactors.GetValueList())
			{
				if(sf<minF) minF = sf;
			}
			return minF;
		}

		/// <summary>
		/// Names not in the list get DefaultValue.
		/// </summary>
		public float GetSafetyFactor(string key)
		{
            if (SafetyFactors.Contains(key)) return (float)SafetyFactors[key];
			return DefaultValue;
		}
	}
}
