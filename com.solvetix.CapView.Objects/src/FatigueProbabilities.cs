/*
 * Stores fatigue wave data by direction together with scalar run settings. ComponentList maps
 * angle to a cell key from GetIndexString, then to a load case name, then to a wave height
 * (double), and Add fills it. WavesInEachDirection maps angle to a double key and then to a
 * wave-case string. Copying and comparison are both split in two: Set0 and EqualD0 handle the
 * scalars, while Set1 and EqualD1 handle both maps. Compare reports which part differs, and
 * UpdateFrom copies only when something differs. RemoveNotInList and GetUniqueLoadCaseNames walk
 * the load-case level of ComponentList.
 */
using System;
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class FatigueProbabilities : CapObject
    {
        /// <summary>
        /// Reset by Clear0, copied by Set0 and checked by EqualD0, so two objects with different
        /// formats never compare equal.
        /// </summary>
        public int CurrentDataFormat = DataFormatVersion;				// Reading version
        public const int DataFormatVersion = 6;							// Writing version
        public string WaveScatterDiagramName;
        public string LoadCaseGroupName;
        public double CutoffProbability = 1e-07;
        public String DirectionsLabel = "All";
        public double GammaDefault = 2.4;
        public SortedList ComponentList = new SortedList();				// key = angle, value = list
                                                                        // key1 = waveCase/Tp/Hs, value = list
                                                                        // key2 = load case name, value = wave height
        public SortedList WavesInEachDirection = new SortedList();		// key = angle, value = list of 
                                                                        // key1 = Tp/Hs, value = wave case
		public int RunOnCache = 1;

        public FatigueProbabilities() { }

        public FatigueProbabilities(FatigueProbabilities fa) { Set(fa); }

        /// <summary>
        /// Counts load-case entries across all cells, while GetNumberOfDataCells counts the cells.
        /// For example, one angle with two cells holding 3 and 1 load cases gives 4 records and 2
        /// cells.
        /// </summary>
        public int GetNumberOfRecords()
        {
            int cnt = 0;
            foreach (SortedList list0 in ComponentList.GetValueList())
            {
                foreach (SortedList list1 in list0.GetValueList())
                    cnt += list1.Count;
            }
            return cnt;
        }

        public int GetNumberOfDataCells()
        {
            int cnt = 0;
            foreach (SortedList list0 in ComponentList.GetValueList())
                cnt += list0.Count;
            return cnt;
        }

		public int GetTotalNumberOfWaveCases()
		{
			int n = 0;
			foreach(double angle in WavesInEachDirection.GetKeyList())
			{
				SortedList caseList = (SortedList)WavesInEachDirection[angle];
				n += caseList.Count;
			}
			return n;
		}
		public void Set(FatigueProbabilities fp)
        {
            Set0(fp);
            Set1(fp);
        }

        /// <summary>
        /// Clear0 resets the scalars, and every one of them is then overwritten from fp. The two
        /// maps are left untouched here.
        /// </summary>
        public void Set0(FatigueProbabilities fp)
        {
            Clear0();
            CurrentDataFormat = fp.CurrentDataFormat;
            WaveScatterDiagramName = fp.WaveScatterDiagramName;
            LoadCaseGroupName = fp.LoadCaseGroupName;
            GammaDefault = fp.GammaDefault;
            CutoffProbability = fp.CutoffProbability;
            DirectionsLabel = fp.DirectionsLabel;
            RunOnCache = fp.RunOnCache;
        }

        /// <summary>
        /// Builds fresh SortedLists at every level, so a later Add on this object does not alter
        /// fp's lists, although the leaf values are shared. Keys are cast to String at the cell and
        /// load-case levels and to double in WavesInEachDirection, so other key types throw.
        /// </summary>
        public void Set1(FatigueProbabilities fp)
        {
            ComponentList.Clear();
            foreach(Object key0 in fp.ComponentList.GetKeyList())
            {
                SortedList list0 = (SortedList) fp.ComponentList[key0];
                SortedList list0n = new SortedList();
                ComponentList.Add(key0, list0n);
                foreach(String key1 in list0.GetKeyList())
                {
                    SortedList list1 = (SortedList) list0[key1];
                    SortedList list1n = (SortedList) list0n[key1];
                    if (list1n == null)
                        list1n = new SortedList();
                    list0n.Add(key1, list1n);
                    foreach (String key2 in list1.GetKeyList())
                    {
                        Object val2 = list1[key2];
                        list1n.Add(key2, val2);
                    }
                }
            }

            WavesInEachDirection.Clear();
            foreach (double key0 in fp.WavesInEachDirection.GetKeyList())
            {
                SortedList list0 = (SortedList) fp.WavesInEachDirection[key0];
                SortedList list0n = new SortedList();
                foreach (double key1 in list0.GetKeyList())
                {
                    Object val1 = list0[key1];
                    list0n.Add(key1, val1);
                }
                WavesInEachDirection.Add(key0, list0n);
            }
        }

        /// <summary>
        /// GammaDefault, CutoffProbability and RunOnCache keep their values, because Clear0 does
        /// not reset them.
        /// </summary>
        public virtual void Clear()
        {
            Clear0();
            WavesInEachDirection.Clear();
            ComponentList.Clear();
        }

        public void Clear0()
        {
            CurrentDataFormat = DataFormatVersion;
            WaveScatterDiagramName = null;
            LoadCaseGroupName = null;
            DirectionsLabel = "All";
        }

        /// <summary>
        /// Converts zero-based indices to one-based numbers with at least two digits. For example,
        /// idxTp 0 and idxHs 11 give "T01H12", and an index of 99 gives "T100".
        /// </summary>
        public static String GetIndexString(int idxTp, int idxHs)
        {
            return "T" + (idxTp + 1).ToString("##00") + "H" + (idxHs + 1).ToString("##00");
        }

        /// <summary>
        /// The angle and cell maps are created on demand. A load case name already present in the
        /// same cell is reported through MessageUtil.BadData, and the first height is kept.
        /// </summary>
        public void Add(String lcName, double wHeight, double probability, double angle, int idxTp, int idxHs)
        {
            SortedList list0 = (SortedList) ComponentList[angle];
            if (list0 == null)
            {
                list0 = new SortedList();
                ComponentList.Add(angle, list0);
            }
            String key1 = GetIndexString(idxTp, idxHs);
            SortedList list1 = (SortedList)list0[key1];
            if (list1 == null)
            {
                list1 = new SortedList();
                list0.Add(key1, list1);
            }
            if (list1.ContainsKey(lcName))
            {
                MessageUtil.BadData("Data already exist: Dir=" + angle + " Cell index=" + key1 + " LC Name=" + lcName);
                return;
            }
            list1.Add(lcName, wHeight);
        }

        public bool EqualD(FatigueProbabilities fp)
        {
			return EqualD0(fp) && EqualD1(fp);
        }

        /// <summary>
        /// Strings are compared through ObjectUtil.Equal and doubles through CapObject.EqualD.
        /// </summary>
        public bool EqualD0(FatigueProbabilities fp)
        {
            if (CurrentDataFormat != fp.CurrentDataFormat) return false;
			if (RunOnCache != fp.RunOnCache) return false;
			if (!ObjectUtil.Equal(WaveScatterDiagramName, fp.WaveScatterDiagramName)) return false;
            if (!ObjectUtil.Equal(LoadCaseGroupName, fp.LoadCaseGroupName)) return false;
            if (!CapObject.EqualD(GammaDefault, fp.GammaDefault) ||
                !CapObject.EqualD(CutoffProbability, fp.CutoffProbability)) return false;
            if(!ObjectUtil.Equal(DirectionsLabel, fp.DirectionsLabel)) return false;
            return true;
        }

        /// <summary>
        /// Counts are checked at every level before walking only this object's keys. Equal counts
        /// plus every key here being found in fp means the key sets are the same. Heights are
        /// compared with EqualUnderDisplay and wave cases with EqualDObjects.
        /// </summary>
        public bool EqualD1(FatigueProbabilities fp)
        {
            if (ComponentList.Count != fp.ComponentList.Count) return false;
            foreach (Object key0 in ComponentList.GetKeyList())
            {
                SortedList list0 = (SortedList)ComponentList[key0];
                SortedList list0n = (SortedList)fp.ComponentList[key0];
                if (list0n == null || list0.Count != list0n.Count) return false;
                foreach (String key1 in list0.GetKeyList())
                {
                    SortedList list1 = (SortedList)list0[key1];
                    SortedList list1n = (SortedList)list0n[key1];
                    if (list1n == null || list1.Count != list1n.Count) return false;
                    foreach (String key2 in list1.GetKeyList())
                    {
                        double val2 = (double) list1[key2];
                        // Checked before the unboxing cast, because the indexer returns null for a
                        // missing key and that cast would throw.
                        if (!list1n.Contains(key2)) return false;
                        double val2n = (double) list1n[key2];
                        if(!ObjectUtil.EqualUnderDisplay(val2, val2n)) return false;
                    }
                }
            }
			if(WavesInEachDirection.Count != fp.WavesInEachDirection.Count) return false;
			foreach (double key0 in WavesInEachDirection.GetKeyList())
			{
				SortedList list0 = (SortedList)WavesInEachDirection[key0];
				SortedList list0n = (SortedList)fp.WavesInEachDirection[key0];
				if (list0n == null || list0n.Count != list0.Count) return false;
				foreach(double key1 in list0.GetKeyList())
				{
					String val1 = (String)list0[key1];
					String val1n = (String)list0n[key1];
					if (!ObjectUtil.EqualDObjects(val1, val1n)) return false;
				}
			}
			return true;
        }

		/// <summary>
		/// Returns 2 when the scalar settings differ, without looking at the maps. It returns 1
		/// when only the maps differ and 0 when both parts match.
		/// </summary>
		public int Compare(FatigueProbabilities fp)
		{
			if (!EqualD0(fp)) return 2;
			if(!EqualD1(fp)) return 1;
			return 0;
		}

        /// <summary>
        /// Returns true only when fp differed and its contents were copied in.
        /// </summary>
        public bool UpdateFrom(FatigueProbabilities fp)
        {
            if (!EqualD(fp))
            {
                Set(fp);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes load-case entries whose names are missing from existingLcNames and returns how
        /// many were removed. Cells left empty stay in place.
        /// </summary>
        public int RemoveNotInList(SortedList existingLcNames)
        {
            int cnt = 0;
            foreach (Object list0 in ComponentList.GetValueList())
            {
                foreach(Object list1 in ((SortedList)list0).GetValueList())
                {
                    // Loops over an ArrayList copy of the keys, because removing from the
                    // SortedList while enumerating its own key list would break the enumeration.
                    foreach (String key2 in new ArrayList(((SortedList)list1).GetKeyList()))
                    {
                        if (!existingLcNames.Contains(key2))
                        {
                            ((SortedList)list1).Remove(key2);
                            cnt++;
                        }
                    }
                }
            }
            return cnt;
        }

        /// <summary>
        /// Names appear in order of first occurrence, walking angles and then cell keys in
        /// ascending order.
        /// </summary>
        public ArrayList GetUniqueLoadCaseNames()
        {
            ArrayList arr = new ArrayList();
            foreach (Object list0 in ComponentList.GetValueList())
            {
                foreach(Object list1 in ((SortedList)list0).GetValueList())
                {
                    foreach (String key2 in ((SortedList)list1).GetKeyList())
                    {
                        if (!arr.Contains(key2)) 
                            arr.Add(key2);
                    }
                }
            }
            return arr;
        }

        /// <summary>
        /// Returns 0 when the angle, the cell or the load case is absent, so a missing entry cannot
        /// be told apart from a stored height of zero. The angle must match a stored key exactly.
        /// </summary>
        public double GetCompWaveWeight(double angle, String idx, String lcName)
        {
			SortedList map = (SortedList)ComponentList[angle];
			if (map == null) return 0;
			SortedList list = (SortedList)map[idx];
			if (list == null || (!list.Contains(lcName))) return 0;
			return (double)list[lcName];
        }
    }
}
