/*
 * Stores a table of wave load cases as five parallel ArrayLists (name, direction, period, height,
 * probability), along with scalar settings for naming, time step, damping and analysis type. Cases
 * come in by copying another instance, from a scatter of WaveOccurrences through Set(ArrayList),
 * or from string rows through SetFromStrings. Both import paths reset the scalars with
 * SetImportDefaults. Index ii refers to the same case in every list, and the add, delete and
 * insert methods change all five lists together to keep that alignment. Names can be generated
 * from the enabled wave parameters, filled in where blank, and checked for blanks and duplicates.
 */
using com.solvetix.Objects;
namespace com.solvetix.CapView.Objects
{
	using System;
	using com.solvetix.UtilG;
	using System.Collections;

	public class LoadCaseGeneration : CapObject
	{
	public static int CurrentDataFormat = 8 ;
	public const int  DataFormatVersion = 8 ; // for internal data persistence

	public string TypicalLoadCase = "eign.lcd";
	/// <summary>
	/// The case count comes from this list's Count in ToArrayList, GetIndexWith and the edit
	/// methods, and the same index is used on the other four lists, so all five must stay the same
	/// length.
	/// </summary>
	public ArrayList LoadCaseNames = new ArrayList();
	/// <summary>
	/// A value of 1 adds the direction part to generated names; any other value leaves it out.
	/// </summary>
	public int WaveDirConsidered;
	public ArrayList WaveDirections = new ArrayList();
	public int WavePeriodConsidered;
	public ArrayList WavePeriods = new ArrayList();
	public int WaveHeightConsidered;
	public ArrayList WaveHeights = new ArrayList();
	/// <summary>
	/// Set(ArrayList) fills this with the direction probability times the cell probability;
	/// GetTotalProbability sums it.
	/// </summary>
	public ArrayList WaveProbabilities = new ArrayList();
	public int TimeStepUpdate = 1;
	public int RampTimeUpdate = 1;
	public int DampingUpdate;
	public double TargetDampingRatioInPercent = 3;
	public int AnalysisType = 1;
	public int DataSourceType;
	public Double CutOffProbability = 0.001;
	public String ScatterDataDiagram;

		public LoadCaseGeneration()
		{
		}

		public LoadCaseGeneration(LoadCaseGeneration lcG)
		{
			// Set returns at once on null, so copying from null leaves the field initializer
			// values in place.
			Set(lcG);
		}


		public void Set(LoadCaseGeneration lcG)
		{
			if (lcG == null) return;

			// Scalars are copied first and lists second. SetArraysOnly clears this object's lists
			// before appending, so the lists are replaced, not merged.
			this.SetButArrays(lcG);
			this.SetArraysOnly(lcG);
		}

		public void SetButArrays(LoadCaseGeneration lcG)
		{
			this.TypicalLoadCase = lcG.TypicalLoadCase; 
			this.WaveDirConsidered = lcG.WaveDirConsidered; 
			this.WaveHeightConsidered = lcG.WaveHeightConsidered; 
			this.WavePeriodConsidered = lcG.WavePeriodConsidered; 
			this.TimeStepUpdate = lcG.TimeStepUpdate; 
			this.RampTimeUpdate = lcG.RampTimeUpdate; 
			this.DampingUpdate = lcG.DampingUpdate; 
			this.TargetDampingRatioInPercent = lcG.TargetDampingRatioInPercent ;
			this.AnalysisType = lcG.AnalysisType; 
			this.DataSourceType = lcG.DataSourceType; 
			this.CutOffProbability = lcG.CutOffProbability ;
			this.ScatterDataDiagram = lcG.ScatterDataDiagram ;
		}

		/// <summary>
		/// Copies element by element into this object's own lists, so the two instances never share
		/// a list. Each foreach casts to string or double, so an element of any other type (a boxed
		/// int, for example) throws InvalidCastException.
		/// </summary>
		public void SetArraysOnly(LoadCaseGeneration lcG)
		{
			ClearAllArrays();
			foreach (string name in lcG.LoadCaseNames) LoadCaseNames.Add(name);
			foreach (double d  in lcG.WaveDirections) WaveDirections.Add(d);
			foreach (double d  in lcG.WavePeriods) WavePeriods.Add(d);
			foreach (double d  in lcG.WaveHeights) WaveHeights.Add(d);
			foreach (double d  in lcG.WaveProbabilities) WaveProbabilities.Add(d);
		}

		public void ClearAllArrays()
		{
			LoadCaseNames.Clear();
			WaveHeights.Clear();
			WavePeriods.Clear();
			WaveDirections.Clear();
			WaveProbabilities.Clear();
		}

		/// <summary>
		/// Sets the three Considered flags to 1 (their field initializers leave them 0), resets the
		/// other scalars to their initial values and empties every list; TypicalLoadCase is left
		/// untouched.
		/// </summary>
		public void SetImportDefaults()
		{
			ClearAllArrays();
			WaveDirConsidered = 1;
			WaveHeightConsidered = 1;
			WavePeriodConsidered = 1;
			TimeStepUpdate = 1;
			RampTimeUpdate = 1;
			DampingUpdate = 0;
			TargetDampingRatioInPercent = 3;
			AnalysisType = 1;
			DataSourceType = 0;
			this.CutOffProbability = 0.001;
			this.ScatterDataDiagram = null ;
		}

		/// <summary>
		/// Every element must be a WaveOccurrences. Probabilities is indexed [height, period]. Each
		/// cell becomes one case with an empty name, for later naming. Example: a direction
		/// probability of 0.25 and a cell value of 0.04 store 0.01.
		/// </summary>
		public void Set(ArrayList waveProbabilities)
		{
			SetImportDefaults();

			foreach (WaveOccurrences wave  in waveProbabilities)
			{
				for(int j=0; j< wave.WavePeriods.Count; j++)
				{
					double[,] probs = wave.Probabilities;
					for (int i =0; i< wave.WaveHeights.Count; i++)
					{
						double prob = probs[ i, j];
						// The negated test also skips NaN cells, as well as zero and negative
						// ones.
						if (!(prob > 0))continue;
						LoadCaseNames.Add("");
						WaveDirections.Add(wave.WaveDirInDeg);
						WavePeriods.Add(wave.WavePeriods[j]);
						WaveHeights.Add(wave.WaveHeights[i]);
						WaveProbabilities.Add(wave.DirectionProbability * prob);
					}
				}
			}
		}

		/// <summary>
		/// Each row is name, direction, period, height, probability. Rows with fewer than 5 items
		/// are skipped. A non-numeric value makes double.Parse throw and leaves this object as it
		/// was.
		/// </summary>
		public void SetFromStrings(ArrayList dList1)
		{
			LoadCaseGeneration read = new LoadCaseGeneration();

			for (int ii=0; ii< dList1.Count; ii++)
			{
				string [] items = (string [])dList1[ii];
				if (items.Length < 5) continue;
				read.LoadCaseNames.Add(items[0]);
				read.WaveDirections.Add(double.Parse(items[1]));
				read.WavePeriods.Add(double.Parse(items[2]));
				read.WaveHeights.Add(double.Parse(items[3]));
				read.WaveProbabilities.Add(double.Parse(items[4]));
			}
			// Scalars are reset to import defaults only after every row has parsed; double.Parse
			// follows the current culture's decimal separator.
			SetImportDefaults();
			SetArraysOnly(read);
		}

		/// <summary>
		/// Checks TypicalLoadCase first; EqualOverrideOnly by itself ignores it.
		/// </summary>
		public bool EqualD(LoadCaseGeneration lcG)
		{
			if (!ObjectUtil.Equal(this.TypicalLoadCase,lcG.TypicalLoadCase)) return false;

			return EqualOverrideOnly(lcG);
		}

		public bool EqualOverrideOnly(LoadCaseGeneration lcG)
		{
			if (this.RampTimeUpdate != lcG.RampTimeUpdate || 
				this.DampingUpdate != lcG.DampingUpdate || 
				this.WaveDirConsidered != lcG.WaveDirConsidered || 
				this.WavePeriodConsidered != lcG.WavePeriodConsidered||  
				this.WaveHeightConsidered != lcG.WaveHeightConsidered || 
				this.TimeStepUpdate != lcG.TimeStepUpdate ||
				this.AnalysisType != lcG.AnalysisType || 
				this.DataSourceType != lcG.DataSourceType) return false;
			
			// The list counts are compared before the element loops, so those loops can index lcG
			// with this object's counts.
			if (this.WaveDirections.Count != lcG.WaveDirections.Count|| 
				this.LoadCaseNames.Count != lcG.LoadCaseNames.Count || 
				this.WavePeriods.Count != lcG.WavePeriods.Count|| 
				this.WaveHeights.Count != lcG.WaveHeights.Count) return false;

			if (!EqualD(this.TargetDampingRatioInPercent , lcG.TargetDampingRatioInPercent) ||
				!EqualD(this.CutOffProbability , lcG.CutOffProbability)) return false;

			for (int ii=0; ii< this.WaveDirections.Count; ii++)
				if (!ObjectUtil.EqualUnderDisplay((double)this.WaveDirections[ii], (double)lcG.WaveDirections[ii])) return false;
			
			for (int ii=0; ii< this.WavePeriods.Count; ii++)
				if (!ObjectUtil.EqualUnderDisplay((double)this.WavePeriods[ii], (double)lcG.WavePeriods[ii])) return false;
			
			for (int ii=0; ii< this.WaveHeights.Count; ii++)
				if (!ObjectUtil.EqualUnderDisplay((double)this.WaveHeights[ii], (double)lcG.WaveHeights[ii])) return false;
			
			for (int ii=0; ii< this.WaveProbabilities.Count; ii++)
				if (!ObjectUtil.EqualUnderDisplay((double)this.WaveProbabilities[ii],(double)lcG.WaveProbabilities[ii])) return false;

			for (int ii=0; ii< this.LoadCaseNames.Count; ii++)
				if (!ObjectUtil.Equal((string)this.LoadCaseNames[ii],(string)lcG.LoadCaseNames[ii])) return false;

			if (! ObjectUtil.Equal(this.ScatterDataDiagram, lcG.ScatterDataDiagram)) return false;

			return true;

		}

		/// <summary>
		/// Returns null when every name is non-blank and unique, and "" at the first null or blank
		/// name. Otherwise it returns the first repeated name in list order. Example: ["A","B","A"]
		/// returns "A".
		/// </summary>
		public String NewLoadCaseNamesValidCode()
		{
			SortedList names = new SortedList();
			foreach (string cur in LoadCaseNames)
			{
				if (cur == null || cur.Trim().Length == 0) return "";
				if (names.Contains(cur)) return cur;
				names.Add(cur , null);
			}
			return null;
		}

		/// <summary>
		/// Keeps each non-blank name and takes newNames[ii] for a null or whitespace name at the
		/// same index. newNames must reach every such index.
		/// </summary>
		public void SetLoadCaseNamesIfEmpty(ArrayList newNames)
		{
			ArrayList news = new ArrayList();
			for (int ii=0; ii< this.LoadCaseNames.Count; ii++)
			{
				string cur = (string)this.LoadCaseNames[ii];
				if (cur != null && cur.Trim().Length >0)
				{news.Add(cur); continue;}
				else
				news.Add(newNames[ii]);

			}
			// A new list replaces the old one, so any other holder of the old LoadCaseNames
			// reference does not see the new names.
			LoadCaseNames =news; 
		}


		/// <summary>
		/// Overwrites every name, including any entered by hand.
		/// </summary>
		public void GenerateNewLoadCaseNames(UnitSystem unit)
		{
			ArrayList names = GetNewLoadCaseNamesWithLCD(unit);
			this.LoadCaseNames  = names;
		}
 
		/// <summary>
		/// Builds one name per case from its enabled parts. For example, direction 45, period 12.5
		/// and height 8 give "D045T12d5H08", with '.' changed to 'd'. A name with no parts becomes
		/// "C" plus the index. Clashes get "N1", "N2" and so on appended, and this uniqueness check
		/// runs after the '.' replacement.
		/// </summary>
		public ArrayList GetNewLoadCaseNamesWithLCD(UnitSystem unit)
		{
			ArrayList names = new ArrayList();
			for (int ii=0; ii<WaveDirections.Count; ii++)
			{
				String lcName = "";
				// The "000" format rounds to a whole number: 45 gives "045" and 7.6 gives "008".
				if (this.WaveDirConsidered == 1)
				{lcName = lcName + "D" + ((double)this.WaveDirections[ii]).ToString("000");}

				if (this.WavePeriodConsidered == 1)
				{String per = ((double)WavePeriods[ii]).ToString("#00.##").Replace('.','d');
				 lcName = lcName + "T" + per;
				}

				if (this.WaveHeightConsidered == 1)
				{	double d = unit.FromDbLength((double)this.WaveHeights[ii] );
					lcName = lcName + "H" + d.ToString("##00.#");
				}

				// This applies when all three flags are off; case 3 is then named "C3".
				if (lcName.Length == 0) lcName = lcName + "C" + ii.ToString();
				lcName = lcName.Replace('.','d');
				String newLCName = lcName;
				int jj=0;
				// Repeats get numbered suffixes: the second "D045" becomes "D045N1" and the third
				// "D045N2". The loop tests each candidate again, so a suffixed name never clashes
				// with one already added.
				while (names.Contains(newLCName))	{jj++; newLCName = lcName +"N"+jj.ToString();}
				names.Add(newLCName);
				
			}
			return names;
		}

		/// <summary>
		/// Rows use the same five-column order that SetFromStrings reads. ToString follows the
		/// current culture, and every name must be non-null.
		/// </summary>
		public ArrayList ToArrayList()
		{
			ArrayList tab = new ArrayList();
			int count = LoadCaseNames.Count;
			for (int ii=0; ii< count; ii++)
			{
				String [] items = new String[]{
					LoadCaseNames[ii].ToString(),
					WaveDirections[ii].ToString(),
					WavePeriods[ii].ToString(),
					WaveHeights[ii].ToString(),
					WaveProbabilities[ii].ToString()
				};
				tab.Add(items);
			}

			return tab;
		}

		/// <summary>
		/// Returns the first case whose direction and period both match through EqualD, ignoring
		/// height, or -1 if none does.
		/// </summary>
		public int GetIndexWith(double wDirection, double wPeriod)
		{
			int count = LoadCaseNames.Count;
			for (int ii=0; ii< count; ii++)
			{
				if (!EqualD(wDirection, (double)WaveDirections[ii])) continue;
				if (EqualD(wPeriod, (double)WavePeriods[ii])) return ii;
			}
			return -1;
		}

		/// <summary>
		/// Returns the plain sum with no normalising; an empty list gives 0.
		/// </summary>
		public double GetTotalProbability()
		{
			double total = 0;
			foreach (double d in WaveProbabilities)
				total += d;
			return total;
		}

		public int GetLoadCaseNameIndex(string lcName)
		{
			for (int ii=0; ii< LoadCaseNames.Count; ii++)
				if (ObjectUtil.Equal(lcName,(string)LoadCaseNames[ii])) return ii;
			return -1;
		}

		public string GetLoadCaseName(int idx)
		{
			// Only the upper bound is tested, so idx must be zero or more.
			if (idx < LoadCaseNames.Count) return (string)LoadCaseNames[idx];
			return null;
		}

		/// <summary>
		/// An unknown name gives index -1, so the call returns false and nothing changes.
		/// </summary>
		public bool DeleteCase(string lcName)
		{
			int index = GetLoadCaseNameIndex(lcName);
			return DeleteCase(index);
		}
		
		public bool DeleteCase(int idx)
		{
			// idx must also be below Count, since RemoveAt is called on every list.
			if (idx >-1)
			{
				LoadCaseNames.RemoveAt(idx);
				WaveHeights.RemoveAt(idx);
				WavePeriods.RemoveAt(idx);
				WaveDirections.RemoveAt(idx);
				WaveProbabilities.RemoveAt(idx);
				return true;
			}
			else return false;
		}
		
		public void AddCaseBefore(int idx)
		{
			// Clamps to the last case and copies its direction, period and height into a new case
			// named "New Case" with probability 0. Example: with 3 cases and idx 5, values come
			// from case 2 and the new case is appended. An empty table gives rIndex -1.
			int rIndex = ((this.LoadCaseNames.Count) <= idx) ? this.LoadCaseNames.Count-1 : idx;
			AddCaseBefore(idx,"New Case" , (double)WaveDirections[rIndex] ,(double)WavePeriods[rIndex],
				(double)WaveHeights[rIndex] ,0);
		}
		public void AddCaseAfter(int idx)
		{
			int rIndex = ((this.LoadCaseNames.Count) <= idx) ? this.LoadCaseNames.Count-1 : idx;
			// Inserts at idx+1, copying values from case idx, clamped as in AddCaseBefore.
			AddCaseBefore(idx + 1,"New Case" , (double)WaveDirections[rIndex], (double)WavePeriods[rIndex] ,
				(double)WaveHeights[rIndex] ,0);
		}

		/// <summary>
		/// An index at or past the end appends the case; otherwise the case is inserted in front of
		/// idx in all five lists.
		/// </summary>
		public void AddCaseBefore(int idx, string lcName, double wd , double wt , double wh, double wp)
		{
			if(idx >= LoadCaseNames.Count) 
			{
				LoadCaseNames.Add(lcName);
				WaveDirections.Add(wd);
				WavePeriods.Add(wt);
				WaveHeights.Add(wh);
				WaveProbabilities.Add(wp);
				return;
			}

			LoadCaseNames.Insert(idx, lcName);
			WaveDirections.Insert(idx, wd);
			WavePeriods.Insert(idx, wt);
			WaveHeights.Insert(idx, wh);
			WaveProbabilities.Insert(idx, wp);
		}

		/// <summary>
		/// Walks adjacent pairs from the end backwards, so each insertion at ii1 only shifts rows
		/// already visited and each pair compared is two original cases. For each pair with equal
		/// directions, it inserts a case whose period and height are the averages of the pair and
		/// whose probability is 0. Example: periods 10 and 14 with heights 4 and 6 give 12 and 5.
		/// Numbering starts from the end of the list, so the insertion nearest the end is named
		/// "NewLC1".
		/// </summary>
		public void InsertCasesBetweenPeriod()
		{
			int oldSize = this.LoadCaseNames.Count ;
			if (oldSize < 2) return;
			int jj=0;
			for (int ii=oldSize-2; ii>= 0; ii--)
			{
				int ii1 = ii + 1;
				double currentDir = (double)WaveDirections[ii1];
				if(ObjectUtil.EqualDObjects(currentDir, (double)WaveDirections[ii]))
				{
					jj++;
					this.AddCaseBefore(
						ii1,
						"NewLC"+ jj.ToString(),  
						(double)WaveDirections[ii1],
						((double)WavePeriods[ii1] + (double)WavePeriods[ii])/2 ,
						((double)WaveHeights[ii1] + (double)WaveHeights[ii])/2,
						0
						);
				}

			}
		}


	} // class
} // namespace
