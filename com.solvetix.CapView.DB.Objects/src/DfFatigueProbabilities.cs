/*
 * Holds a fatigue probability setup: a wave scatter diagram name, an analysis group, a default
 * gamma, a cutoff, a direction label and a cache flag. The setup is read from and written to a
 * versioned .fat text file. GenerateData reads the analysis group and each load case's
 * regular-wave data, then matches each load case to the nearest scatter-diagram direction and to
 * its period. AddWaveHeightDensity then adds one weighted entry per wave cell and load case
 * through the inherited Add. The scatter diagram record is cached in WSD and fetched again when
 * its name or direction label changes; Clear drops that cache.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using CapViewObj = com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Summary description for DfFatigueProbabilities.
    /// </summary>
    public class DfFatigueProbabilities : CapViewObj.FatigueProbabilities
    {
        public string InputFileName;
        /// <summary>
        /// Cached record for the current WaveScatterDiagramName and DirectionsLabel; it is null
        /// until the first lookup and again after Clear.
        /// </summary>
        private CapViewObj.WaveScatterDiagrams WSD;

        public DfFatigueProbabilities()
        {
        }

        public DfFatigueProbabilities(DfFatigueProbabilities fp) : base(fp)
        {
            this.InputFileName = fp.InputFileName;
        }

        public string GetLastPortionFirstName()
        {
            return FileUtil.GetLastPortionNameWithoutExtension(InputFileName, ".fat");
        }

        public void Set(DfFatigueProbabilities fp)
        {
            this.InputFileName = fp.InputFileName;
            base.Set(fp);
        }

        public bool ReadAndCleanup(string fileName)
        {
            bool sucess = Read(fileName);
            if (sucess) {
                // The project folder is taken as two levels above the file; for example,
                // P\Groups\a.fat gives P.
                string ProjectLocationStr = FileUtil.GetParentDirectory(FileUtil.GetParentDirectory(fileName));
                RemoveNotExistCases(ProjectLocationStr);
            }

            return sucess;
        }

        public int RemoveNotExistCases(string projectLocation)
        {
            // Each *.lcd subfolder of the project counts as one existing load case; the names come
            // from a single folder, so the Add calls meet no duplicates.
            string[] analysisGroups = System.IO.Directory.GetDirectories(projectLocation, "*.lcd");
            SortedList loadCaseFolders = new SortedList();
            foreach (string group in analysisGroups)
            {
                string loadCaseFolder = FileUtil.GetLastPortionName(group);
                loadCaseFolders.Add(loadCaseFolder, null);
            }
            return RemoveNotInList(loadCaseFolders);
        }

        public bool ReadFirstName(string fileFirstNameOnly)
        {
            return Read(CapView.Util.ProjectUtil.GetAnalysisGroupFolderName() + "//" + fileFirstNameOnly + ".fat");
        }

        public override void Clear()
        {
            // Dropping the cache makes the next lookup use the names that were just read.
            WSD = null;
            base.Clear();
        }

        /// <summary>
        /// Reads the fatigue loss data
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Read(string fileName)
        {
            // Clear runs first, so a missing or unreadable file leaves reset values rather than
            // the previous ones.
            Clear();

            if (!System.IO.File.Exists(fileName))
            {
                return false;
            }
                     
            bool sucess = true;
            // The name is set before parsing, so Write() targets this file even after a failed
            // read.
            this.InputFileName = fileName;
            System.IO.StreamReader rr = new System.IO.StreamReader(fileName);
            try
            {
                // Each later field is read only for the formats that contain it, so older files
                // load with reset values for the rest. Example: a format 3 file holds the diagram
                // name, the group name, an old directions line and gamma.
                CurrentDataFormat = FileUtil.ReadNextLeadingInteger(rr, 0);
                // A format newer than the 6 that Write produces asks the user to confirm before
                // the known fields are read.
                if (CurrentDataFormat > 6) 
                {                    
                    MessageUtil.ForceToReadNewerFileConfirmation(fileName);
                }   

                if (CurrentDataFormat > 0)
                {
                    this.WaveScatterDiagramName = FileUtil.ReadNextLineWithoutCommentWithTrim(rr);
                    this.LoadCaseGroupName = FileUtil.ReadNextLineWithoutCommentWithTrim(rr);
                    if (CurrentDataFormat < 4) {
                        // Formats 1 to 3 keep a directions line here. It is read and discarded so
                        // the following fields line up, and DirectionsLabel is filled only from
                        // format 4 on.
                        string oldDirections = FileUtil.ReadNextLineWithoutCommentWithTrim(rr);  
                    }
                }

                if (CurrentDataFormat > 1)
                {
                    this.GammaDefault = Double.Parse(FileUtil.ReadNextLineWithoutCommentWithTrim(rr));
                }
                
                if (CurrentDataFormat > 3)
                {
                    this.CutoffProbability = Double.Parse(FileUtil.ReadNextLineWithoutCommentWithTrim(rr));

                    this.DirectionsLabel = FileUtil.ReadNextLineWithoutCommentWithTrim(rr);
                }

                if (CurrentDataFormat > 5) 
                {
                    this.RunOnCache = FileUtil.ReadNextLeadingInteger(rr, 1);
                }
            }
            catch
            {
                // Any read or parse error stops reading and shows a message; fields read before
                // the error keep their values.
                System.Windows.Forms.MessageBox.Show("Fail to read data from " + fileName, "File Reading Error");
                sucess = false;
            }
            finally
            {
                rr.Close();
            }            
            return sucess;
        }

        public bool Write()
        {
            return Write(this.InputFileName);
        }

        public bool Write(string fileName)
        {
            if (fileName == null)
            {
                System.Windows.Forms.MessageBox.Show("Error! No data file name is provided.");
                return false;
            }
            
            bool sucess = true;
            // StreamWriter replaces an existing file of this name.
            System.IO.StreamWriter ww = new System.IO.StreamWriter(fileName);
            try
            {
                // Always writes format 6, with every field in the order Read expects for that
                // format, so a written file reads back without the old directions line.
                ww.WriteLine(6.ToString() + "  //Version number");
                ww.WriteLine(WaveScatterDiagramName + "  //Wave Scatter Diagram Name");
                ww.WriteLine(LoadCaseGroupName + "  //Analysis Group Name");
                ww.WriteLine(GammaDefault.ToString() + "  //Gamma");
                ww.WriteLine(CutoffProbability.ToString() + "  //CutoffProbability"); 
                ww.WriteLine(DirectionsLabel + " //Directions in degree");
                ww.WriteLine(this.RunOnCache.ToString() + " //RunOnCache");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Fail to write data to " + fileName, "File Writing Error");
                sucess = false;
            }
            finally
            {
                ww.Close();
            }            
            return sucess;
        }

        public void AddWaveHeightDensity(CapViewObj.WaveOccurrences wo, SortedList waveList, double angle)
        {
            int waveCount = waveList.Count;
            // waveList is keyed by period in ascending order, and walking it from the end fills
            // freqs in ascending order. Example: periods 5, 10 and 20 s give freqs 0.05, 0.1 and
            // 0.2 Hz, and index i maps back to key reverseOrder - i.
            int reverseOrder = waveCount - 1;
            double[] freqs = new double[waveCount];
            for (int i = 0; i < waveCount; i++)
            {
                double wavePeriod = (double)waveList.GetKey(reverseOrder - i);
                freqs[i] = 1.0 / wavePeriod;
            }

            double directionProbability = wo.DirectionProbability;
            // A zero or negative direction probability is treated as 1, so the cell probabilities
            // are used unscaled.
            if (directionProbability <= 0)
            {
                directionProbability = 1.0;
            }

            if (wo.TypeOfOccurrence == 1)
            {
                // For occurrence type 1 the factor is divided by the direction's total
                // probability; for example, 0.25 / 4.0 gives 0.0625.
                directionProbability /= wo.GetTotalProbability();
            }
            for (int waveHeightId = 0; waveHeightId < wo.WaveHeights.Count; waveHeightId++)
            {
                double waveHeight = (double)wo.WaveHeights[waveHeightId];
                string waveHeightStr = "H" + ObjectUtil.ToDisplayStringShort(waveHeight);
                
                for (int wavePeriodId = 0; wavePeriodId < wo.WavePeriods.Count; wavePeriodId++)
                {                    
                    double probabilityOrig = wo.Probabilities[waveHeightId, wavePeriodId];
                    double probability = probabilityOrig * directionProbability;
                   
                    // A cell whose weighted probability is below CutoffProbability adds nothing
                    // for any load case.
                    if (probability >= CutoffProbability) //We don't care about it if it doesn't happens often.
                    {
                        double tp = wo.GetTpInSec(wavePeriodId);
                        for (int i = 0; i < waveCount; i++)
                        {
                            double sqrtScalar = 1.0; //scale factors for sqrt(SA) onto spectral amplitude using Jonswap
                            double gamma = this.GammaDefault;
                            // A per-cell Jonswap gamma replaces GammaDefault unless it is zero or
                            // negative.
                            if (wo.JSGammas != null)
                            {
                                gamma = wo.JSGammas[waveHeightId, wavePeriodId];
                                if (gamma <= 0)
                                {
                                    gamma = this.GammaDefault;
                                }
                            }

                            // With no positive gamma the scalar stays 1, so every load case is
                            // added at full weight.
                            if (gamma > 0)
                            {
                                sqrtScalar = System.Math.Sqrt(CapView.Util.WaveUtil.GetJonswapDensity(freqs[i], waveHeight, tp, gamma));
                            }
                            // Scalars at or below 0.001 add nothing, so frequencies where the
                            // spectrum is negligible produce no entries.
                            if (sqrtScalar <= 0.001)
                            {
                                continue; //no difference, not added to speed up calculations
                            }
                            double period = 1.0 / freqs[i];
                            string lcName = (string)waveList.GetByIndex(reverseOrder - i);
                            if (lcName == null)
                            {
                                System.Windows.Forms.MessageBox.Show("Programming Error! Missing lcName for period " + period.ToString());
                            }
                            else
                            {
                                // One entry is added per load case and per height/period cell that
                                // passes both filters.
                                Add(lcName, sqrtScalar, probability, angle, wavePeriodId, waveHeightId);
                            }
                        }
                    }
                }
            }
        }

        public CapViewObj.WaveScatterDiagrams GetWaveScatterDiagramRecord(DfWaveScatterDiagrams dfWSD)
        {
            // WSD is reused while it matches both the name and the direction label; otherwise it
            // is fetched from dfWSD, which may return null.
            if (WSD == null || !WSD.Equals(WaveScatterDiagramName, DirectionsLabel)) 
            {
                WSD = dfWSD.GetWaveScatterDiagramRecord(WaveScatterDiagramName, DirectionsLabel);
            }
            return WSD;
        }

        public CapViewObj.WaveOccurrences GetWaveOccurrences(DfWaveScatterDiagrams dfWSD, string angleStr)
        {
            if (angleStr == null || angleStr.Length == 0)
            {
                return null;
            }
            CapViewObj.WaveScatterDiagrams wsd = this.GetWaveScatterDiagramRecord(dfWSD);
            if (wsd == null)
            {
                return null;
            }
            // The angle text is parsed to a double to key WaveOccurrenceList. A direction not in
            // the list gives null, and text that is not a number makes Double.Parse throw.
            return (CapViewObj.WaveOccurrences)wsd.WaveOccurrenceList[Double.Parse(angleStr)];
        }

        public double GetTotalProbability(DfWaveScatterDiagrams wsd)
        {
            CapViewObj.WaveScatterDiagrams wsdRecord = this.GetWaveScatterDiagramRecord(wsd);
            if (wsdRecord == null)
            {
                return 0;
            }
            return wsdRecord.GetTotalProbability();
        }

        public double GetProbability(DfWaveScatterDiagrams wsd, double angle, string idx)
        {
            CapViewObj.WaveScatterDiagrams wsdRecord = this.GetWaveScatterDiagramRecord(wsd);
            if (wsdRecord == null)
            {
                return 0;
            }

            CapViewObj.WaveOccurrences waveO = (CapViewObj.WaveOccurrences)wsdRecord.WaveOccurrenceList[angle];
            if (waveO == null)
            {
                return 0;
            }
            // Gives the probability of the cell named by idx, weighted by its direction's
            // probability; 0 when the record or the direction is missing.
            return waveO.GetDirectionProbability() * waveO.GetProbability(idx);
        }

        public bool GenerateData(DfWaveScatterDiagrams wsds)
        {
            CapViewObj.WaveScatterDiagrams wsd = this.GetWaveScatterDiagramRecord(wsds);
            if (wsd == null)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Wave Scatter Diagram Data name, " + WaveScatterDiagramName + " is encountered.");
                return false;
            }

            //need to screen possible invalid analysis groups and analysis load cases.
            string groupFileName = FileUtil.GetFullName(CapView.Util.ProjectUtil.GetAnalysisGroupFolderName(), this.LoadCaseGroupName);
            DfAnalysisGroup dfAG = new DfAnalysisGroup();
            // An analysis group file that can't be read returns false with no message and leaves
            // the current data untouched.
            if (!dfAG.Read(groupFileName))
            {
                return false; //can not read this data file, avoid any crash related to this.
            }

           
            //start data read
            SortedList lcWaveData = new SortedList();
            DfEditMacro dfMacro = new DfEditMacro();
            string folder = CapView.Util.ProjectUtil.GetFolderFullName();
            // Each load case starts from a copy of the first DbWaveData entry, if there is one,
            // and the macro then overrides what it sets.
            DrWaveData defWaveData = new DrWaveData();
            
            if (DbWaveData.List.Count > 0)
            {
                ((CapViewObj.Entity)defWaveData).Set(DbWaveData.List.GetValueList()[0]);
            }
    
            foreach (string lcFolder in dfAG.LoadCases)
            {                          
                string lcName = folder + "\\" + lcFolder;                
                if (dfMacro.Read(lcName))
                {
                    DrWaveData lcWave = new DrWaveData(defWaveData);
                    dfMacro.Update(lcWave);
                    // Any failing load case returns false before WavesInEachDirection is touched,
                    // so earlier results stay as they were.
                    if (lcWave.WaveType == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("A regular wave load is not applied in Load Case " + lcFolder + ". For the spectral fatigue analysis, a regular wave loading need to be applied. No data is updated.");
                        return false;
                    }

                    lcWaveData.Add(FileUtil.GetFirstName(lcFolder), lcWave);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Faile read regular wave data from Load Case " + lcFolder + ". No data is updated.");
                    return false;
                }              
            }
            return this.GenerateData(wsd, lcWaveData);
        }

        private bool GenerateData(CapViewObj.WaveScatterDiagrams wsd, SortedList lcWaveData)
        {
            // The map is rebuilt from scratch: one inner list per scatter-diagram direction,
            // mapping a period to the load case chosen for it.
            WavesInEachDirection.Clear();
            IList angles = wsd.WaveOccurrenceList.GetKeyList();
            int acount = angles.Count;
            foreach (double angle in angles)
            {
                WavesInEachDirection.Add(angle, new SortedList());
            }

            foreach (string lcFolder in lcWaveData.GetKeyList())//for all load cases and for all directions
            {                              
                DrWaveData lcWave = (DrWaveData)lcWaveData[lcFolder];

                double angle = lcWave.GetAngleInDeg();
                // Example: a load case at 350° with directions 0° and 45° gives index 0, which is
                // 10° off. A load case more than 22.6° from every direction gives -1 and stops
                // generation.
                int index = GetCloserIndex(angle, angles, 22.6);
                if (index == -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please de-select analysis load case " + lcFolder + " because the wave angle in this load Case is " + ObjectUtil.ToDisplayStringShort(angle) + " deg and no wave properties for this wave direciton can be found in the selected wave scatter diagram cata.");
                    return false;
                }
                else
                {
                    SortedList periods = (SortedList)WavesInEachDirection[angles[index]];
                    //all waves in the Analysis Gropu can be the happening waves, at the very beginning
                    string lastLcFolder = (string)periods[lcWave.Period];
                    if (lastLcFolder == null)
                    {
                        periods.Add(lcWave.Period, lcFolder);
                    }
                    else //need to see the angle between the load case is the closer one
                    {
                        double angleInfront = ((DrWaveData)lcWaveData[lastLcFolder]).GetAngleInDeg();
                        double angleOrig = (double)angles[index];
                        // When two load cases share a direction and a period, the one nearer that
                        // direction wins. Example: direction 90°, stored case at 80°, new case at
                        // 95°; since 5 < 10, the new case replaces it. On equal distance the
                        // stored case stays.
                        if (Math.Abs(Math.IEEERemainder(angleOrig - angle, 360.0)) < Math.Abs(Math.IEEERemainder(angleOrig - angleInfront, 360.0)))
                        {
                            periods.Remove(lcWave.Period);
                            periods.Add(lcWave.Period, lcFolder);
                        }
                    }
                }                
            }

            //cache use
            ComponentList.Clear();

            foreach (double angle in angles)
            {
                SortedList period2LCs = (SortedList)WavesInEachDirection[angle];
                CapViewObj.WaveOccurrences wo = (CapViewObj.WaveOccurrences)wsd.WaveOccurrenceList[angle];
                // Every direction needs at least one load case. A direction with none returns
                // false, but entries for the directions before it have already been added.
                if (period2LCs == null || period2LCs.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Error! No analysis load case is found for the wave in the direction of " + ObjectUtil.ToDisplayStringShort(angle) + " deg.");
                    return false;
                }
                this.AddWaveHeightDensity(wo, period2LCs, angle);
            }
            return true;
        }

        private int GetCloserIndex(double angle, IList angles, double minAngle)
        {
            // Returns the index of the closest direction within minAngle degrees, or -1. minAngle
            // shrinks as closer matches are found, so on a tie the earlier index is kept.
            int index = -1;
            for (int i = 0; i < angles.Count; i++)
            {
                // IEEERemainder wraps the difference into ±180, so 350° against 0° gives -10
                // rather than 350.
                double difFromAngle = Math.IEEERemainder(angle - (double)angles[i] + 360.0, 360.0);
                if (difFromAngle > 180.0)
                {
                    difFromAngle = 360.0 - difFromAngle;
                }
                if (minAngle > Math.Abs(difFromAngle))
                {
                    index = i;
                    minAngle = Math.Abs(difFromAngle);
                }
            }

            return index;
        }

        public SortedList GetPeriod2LcNameList(double angle)
        {
            // Returns the stored list itself, or null for an angle that was not generated;
            // changing it changes the mapping.
            return (SortedList)WavesInEachDirection[angle];
        }

        //normally NOT used, only created for viewing list
        public SortedList GetHz2LcNameList(double angle)
        {
            SortedList periods = (SortedList)WavesInEachDirection[angle];
            if (periods == null)
            {
                return null;
            }
            SortedList freqs = new SortedList();
            IList allKeys = periods.GetKeyList();
            foreach (double key in allKeys)
            {
                // Example: a 10 s period becomes the key 0.1 Hz.
                freqs.Add(1.0 / key, periods[key]);
            }
            return freqs;
        }

        public int CacheWarningCode()
        {
            // Integer division truncates each factor. Example: 2,550 members give 25, and 300
            // records times 150 wave cases (45,000) give 450, so the estimate is 11,250. Fewer
            // than 100 members make the estimate 0.
            int estimateComputerTime = (DbScreen.GenericMember.GetList().Count/100) * ((this.GetNumberOfRecords () * this.GetTotalNumberOfWaveCases())/100);
            
            // Return codes: 3 or 1 for an estimate above 100,000 with RunOnCache at 1 (3 when only
            // one direction was generated). 2 for an estimate below 3,000 with RunOnCache not 1. 0
            // otherwise.
            if (estimateComputerTime > 100000 && RunOnCache == 1)
            {
                if (WavesInEachDirection.Count == 1)
                {
                    return 3;
                }
                else
                {
                    return 1;
                }        
            }            
            else if (estimateComputerTime < 3000)
            {
                if (RunOnCache != 1) //should be no cache running
                {
                    return 2;
                }
            }

            return 0;
        }
    }//End of DfFatigueProbabilities
}
