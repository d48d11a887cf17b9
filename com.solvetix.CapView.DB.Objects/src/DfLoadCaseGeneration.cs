/*
 * Reads and writes the settings and the case table used to generate load cases: each case has a
 * name, wave direction, wave period, wave height and probability. Read tries the binary layout of
 * versions 0 to 2 first and then, for larger version numbers, the versioned text layout; Write
 * always produces version 8 text. CreateLoadCaseFolders uses the case table and a template macro
 * to build one ".lcd" folder per case, scaling periods, time steps, ramp time and damping by each
 * case's period ratio. CreateNoRepeatedLoadCases merges cases that share a direction and period,
 * and ExportToFile and ImportFromFile exchange the table with a plain column file in display
 * units.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfLoadCaseGeneration : LoadCaseGeneration
    {
        public string DataFileName;

        /// <summary>
        /// One dialog per instance, reused by every call to ImportFromFile.
        /// </summary>
        private OpenFileDialog Openfd = new OpenFileDialog();

        public DfLoadCaseGeneration() { }

        public DfLoadCaseGeneration(DfLoadCaseGeneration lcG) : base(lcG) 
        {
            DataFileName = lcG.DataFileName;
        }

        public string GetFirstName()
        {
            return FileUtil.GetFirstName(DataFileName);
        }

        public bool Read()
        {
            return Read(this.DataFileName);
        }

        public bool Read(string fileName)
        {
            // A missing file returns false before either reader opens it, so neither error box
            // appears.
            if ( !File.Exists(fileName) ) return false;

            // ReadBinary parses the body only when the leading int32 is below 3. Any larger value
            // leaves the object almost untouched, and ReadText then re-reads the version from the
            // text.
            if ( !ReadBinary(fileName) ) return false;

            // For versions 0 to 2 the binary read is the whole load. ReadText replaces
            // CurrentDataFormat with the version it finds in the text.
            if ( CurrentDataFormat > 2 && !ReadText(fileName) ) return false;

            // DataFileName changes only after a successful read, so the parameterless Read and
            // Write keep the old file on failure.
            DataFileName = fileName;
            return true;
        }

        public bool ReadText(string fileName)
        {
            StreamReader inFile = new StreamReader(fileName);
            bool isSucceed = true;

            try
            {

				CurrentDataFormat = FileUtil.ReadNextLeadingInteger(inFile, 0);          //Version Number
                // Versions above 8, the one Write produces, ask the user to confirm, and reading
                // then goes on with the fields known up to version 8.
                if ( CurrentDataFormat > 8 )
                {
                    MessageUtil.ForceToReadNewerFileConfirmation(fileName);
                }

                // Version 3 files carry extra entries at this point and after several fields
                // below. They are read and thrown away to stay aligned.
                if ( CurrentDataFormat == 3 )
                {
                    FileUtil.ReadNextLeadingString(inFile);
                }

                TypicalLoadCase = FileUtil.ReadNextLineData(inFile);
                // Keeps the text up to and including ".lcd" and drops the trailing label that
                // Write appends; for example "case1.lcd //TypicalLoadCase" becomes "case1.lcd".
                TypicalLoadCase = TypicalLoadCase.Substring(0, TypicalLoadCase.IndexOf(".lcd")+4);

                // Each later field appears only from the version that introduced it: names and
                // ramp time from 4, damping from 5, analysis type from 6, data source from 7,
                // cut-off and scatter diagram from 8. Older files keep the current values of the
                // missing fields.
                if ( CurrentDataFormat > 5 )
                {
                    AnalysisType = FileUtil.ReadNextLeadingInteger(inFile, 1);              //Dynamic or Static or Eigenvelaue analysis
                }

                if ( CurrentDataFormat > 6 )
                {
                    DataSourceType = FileUtil.ReadNextLeadingInteger(inFile, 0);                             //Wave Data from Wave Data Spreadsheet
                }

                TimeStepUpdate = FileUtil.ReadNextLeadingInteger(inFile, 0);
                if ( CurrentDataFormat > 3 )
                {
					RampTimeUpdate = FileUtil.ReadNextLeadingInteger(inFile, 0);
                }

                if ( CurrentDataFormat > 4 )
                {
					DampingUpdate = FileUtil.ReadNextLeadingInteger(inFile, 0);
				    TargetDampingRatioInPercent = FileUtil.ReadNextLeadingDouble(inFile, 0);
                }

                if ( CurrentDataFormat == 3 )
                {
					FileUtil.ReadNextLeadingString(inFile);
					FileUtil.ReadNextLeadingInteger(inFile, 0);
					FileUtil.ReadNextLeadingString(inFile);
                }

				WaveDirConsidered = FileUtil.ReadNextLeadingInteger(inFile, 0);
                if ( CurrentDataFormat == 3 )
                {
                    FileUtil.ReadNextLeadingString(inFile);
                }

                WavePeriodConsidered = FileUtil.ReadNextLeadingInteger(inFile, 0);
                if ( CurrentDataFormat == 3 )
                {
                    FileUtil.ReadNextLeadingString(inFile);
                }

                WaveHeightConsidered = FileUtil.ReadNextLeadingInteger(inFile, 0);

                int numberOfCases = FileUtil.ReadNextLeadingInteger(inFile, 0);

                // All five lists are cleared together so that they stay parallel: index i in each
                // list describes the same case.
                this.LoadCaseNames.Clear();
                this.WaveDirections.Clear();
                this.WavePeriods.Clear();
                this.WaveHeights.Clear();
                this.WaveProbabilities.Clear();

                for( int i = 0 ; i < numberOfCases ; i ++ )
                {								
                    string[] strs = FileUtil.ReadNextLineInStrings(inFile);

                    // Rows from version 4 start with a name, so the numbers begin at column 1.
                    // Older rows start with the direction, and names "LC0", "LC1" and so on are
                    // made up.
                    int ii = 1;
                    if ( CurrentDataFormat > 3 )
                    {
                        LoadCaseNames.Add( strs[0] );
                    }
                    else
                    {
                        ii = 0;
                        LoadCaseNames.Add( "LC" + i.ToString() );
                    }

                    // double.Parse uses the current culture, and a bad or short row throws into
                    // the catch. The lists are then left partly filled.
                    WaveDirections.Add( double.Parse(strs[ii]) );
                    WavePeriods.Add( double.Parse(strs[ii+1]) );
                    WaveHeights.Add( double.Parse(strs[ii+2]) );
                    WaveProbabilities.Add( double.Parse(strs[ii+3]) );
                }

                if ( CurrentDataFormat > 7 )
                {
                    CutOffProbability = FileUtil.ReadNextLeadingDouble(inFile, 0.001);
                    ScatterDataDiagram = FileUtil.ReadNextLeadingString(inFile);
                }
            }
            catch
            {
                MessageBox.Show("Fail to read data from " + fileName, "File Reading Error");
                isSucceed = false;
            }
            finally
            {
                inFile.Close();
            }

            return isSucceed;
        }

        public bool ReadBinary(string fileName)
        {
            // FileMode.Open needs the file to exist. A file shorter than four bytes makes
            // ReadInt32 throw into the catch.
            FileStream inFile = new FileStream(fileName, FileMode.Open);
            bool isSucceed = true;

            BinaryReader br = new BinaryReader(inFile);

            try
            {
                CurrentDataFormat = br.ReadInt32();

                // Only versions 0, 1 and 2 are binary. For a larger value nothing more is read
                // here.
                if ( CurrentDataFormat < 3 )
                {
					FileUtil.ReadString(br);
					TypicalLoadCase = FileUtil.ReadString(br);

                    // Version 0 has no time-step field.
                    if ( CurrentDataFormat > 0 )
                    {
                        TimeStepUpdate = br.ReadInt32();
                    }

                    // A string and an int32 are read here and discarded only to move past them.
                    FileUtil.ReadString(br);
                    br.ReadInt32();

					FileUtil.ReadString(br);
					WaveDirConsidered = br.ReadInt32();
					FileUtil.ReadString(br);
					WavePeriodConsidered = br.ReadInt32();
					FileUtil.ReadString(br);
					WaveHeightConsidered = br.ReadInt32();

                    int noOfLoadCases = br.ReadInt32();

                    // Binary files carry no names, so names such as "LC0" and "LC1" are
                    // generated, as ReadText does for files before version 4.
                    LoadCaseNames.Clear();
                    WaveDirections.Clear();
                    WavePeriods.Clear();
                    WaveHeights.Clear();
                    WaveProbabilities.Clear();

                    for ( int i = 0 ; i < noOfLoadCases ; i ++ )
                    {								
                        LoadCaseNames.Add( "LC" + i.ToString() );
                        WaveDirections.Add( br.ReadDouble() );
                        WavePeriods.Add( br.ReadDouble() );
                        WaveHeights.Add( br.ReadDouble() );

                        // Probabilities were added in version 2. Version 0 and 1 cases get
                        // probability 0.
                        if ( CurrentDataFormat > 1 )
                        {
                            WaveProbabilities.Add( br.ReadDouble() );
                        }
                        else
                        {
                            WaveProbabilities.Add( (double)0 );
                        }
                    }
                }
            }
            catch
            {
                // Only the last part of the path is shown in the message, unlike ReadText, which
                // shows the full path.
                string shortName = FileUtil.GetLastPortionName(fileName);
                MessageBox.Show("Fail to read data from " + shortName, "File Reading Error");
                isSucceed = false;
            }
            finally
            {
				br.Close();
                inFile.Close();
            }

            return isSucceed;
        }

        public bool Write()
        {
            return Write(this.DataFileName);
        }

        public bool Write(string fileName)
        {
            // Stays false until every line is written, so an opening failure or a write failure
            // both return false.
            bool isSucceed = false;

            StreamWriter outFile = null;
            try
            {
                outFile = new StreamWriter(fileName);
            }
            catch
            {
                MessageBox.Show("Fail to open the load case generation data to file - " + fileName);
                return isSucceed;
            }

			try
			{

				// The version is always written as 8, so the file carries every field ReadText
				// knows.
				outFile.WriteLine(8.ToString() + "        //Version number");
				// A null TypicalLoadCase is replaced on the object itself, not only in the output.
				if ( TypicalLoadCase == null ) TypicalLoadCase = "eign.lcd";
				// Each value line ends with a label after a space. ReadText trims the load case
				// name at ".lcd", and the numeric reads take the leading number.
				outFile.WriteLine( TypicalLoadCase + " //TypicalLoadCase" );
				outFile.WriteLine( AnalysisType.ToString() + " //AnalysisType" );
				outFile.WriteLine( DataSourceType.ToString() + " //DataSourceType" );
				outFile.WriteLine( TimeStepUpdate.ToString() + " //TimeStepUpdate" );
				outFile.WriteLine( RampTimeUpdate.ToString() + " //RampTimeUpdate" );
				outFile.WriteLine( DampingUpdate.ToString() + " //DampingUpdate" );
				outFile.WriteLine( TargetDampingRatioInPercent.ToString() + " //TargetDampingRatioInPercent" );
				outFile.WriteLine( WaveDirConsidered.ToString() + " //WaveDirConsidered" );
				outFile.WriteLine( WavePeriodConsidered.ToString() + " //WavePeriodConsidered");
				outFile.WriteLine( WaveHeightConsidered.ToString() + " //WaveHeightConsidered" );
				// The count comes from WaveDirections, so the other four lists must be at least
				// that long, or the indexing below throws into the catch.
				int numberOfCases = this.WaveDirections.Count;
				outFile.WriteLine( numberOfCases.ToString() + " //count" );
                outFile.WriteLine("// LoadCaseName WaveDirectionInDeg WavePeriod WaveHeightInFt WaveProbabiltity");

				// Each row has five space-separated fields, name first, matching the version 4 and
				// later layout that ReadText expects.
				for( int i = 0 ; i < numberOfCases ; i ++ )
				{								
					outFile.WriteLine( LoadCaseNames[i].ToString() + " " +
                        WaveDirections[i].ToString() + " " + 
						WavePeriods[i].ToString() + " " +
						WaveHeights[i].ToString() + " " +
                        WaveProbabilities[i].ToString());
				}

                outFile.WriteLine(CutOffProbability.ToString() + " //CutOffProbability");
                outFile.WriteLine(ScatterDataDiagram + " //ScatterDataDiagram");

                isSucceed = true;
			}
			catch
			{
                MessageBox.Show("Fail to write the load case generation data to file - " + fileName);
			}
            finally
            {
				outFile.Close();
            }

            return isSucceed;
        }

        public string GetNextNextName(string irrWaveName)
        {
            // Appends "I" and a counter until the name is not in the irregular sea list. For
            // example, if "D90T8" and "D90T8I1" are taken, the result is "D90T8I2".
            string waveName = irrWaveName;

            int i = 0;
            while ( DbIrregularSea.List.Contains(waveName) )
            {
                i ++;
                waveName = irrWaveName + "I" + i.ToString();
            }
            return waveName;
        }

        public bool CreateLoadCaseFolders(string projectLocation, DfEditMacro em0)
        {
            // Reference period that each case period is divided by for scaling. It stays 0 when
            // the template has no wave load or uses hydro load type 2, and that 0 turns off the
            // period scaling further down.
            double wavePeriod = 0;
            DrIrregularSea irrWaveData = null;
            if ( em0.WaveLoad == 1 && em0.HydroLoadType != 2 )
            {
                // Wave selections 1 and 2 use an irregular sea as the reference. The sea's Tp is
                // the reference period.
                if ( em0.WaveSelection == 1 || em0.WaveSelection == 2 )
                {
                    if ( em0.IrregularWaveName != null && DbScreen.IrregSea1.Get(em0.IrregularWaveName) )
                    {
                        irrWaveData = DbScreen.IrregSea1.IrrSea;
                    }
                    // If the named sea cannot be fetched, a default sea is used. irrWaveData is
                    // therefore non-null on this path, and every case will get a generated sea.
                    if ( irrWaveData == null ) irrWaveData = new DrIrregularSea();
                    wavePeriod = irrWaveData.Tp;
                }
                else
                {
                    // Other wave selections take the period from the template when its flag is 1,
                    // or else from the screen's wave data.
                    if ( em0.WavePeriodFlag == 1 )
                    {
                        wavePeriod = em0.WavePeriod;
                    }
                    else
                    {
                        wavePeriod = DbScreen.WaveData.WaveData.Period;
                    }
                }
            }

            // Running index into the parallel lists, advanced once per name, so case i uses entry
            // i of every list.
            int currrentId = 0;            
            FrmStatusBox box = new FrmStatusBox("Generation of Load Cases");
            SortedList dbWaves = new SortedList();
            SortedList tempToDbNames = new SortedList();
            foreach ( string lcName in this.LoadCaseNames )
            {
                // Each case gets a "<name>.lcd" folder under the project. It starts from the
                // template's essential files, and the macro read from it is then changed and
                // written back.
                string folderNameFullName = projectLocation + "\\" + lcName + ".lcd";
                box.NextMessage("Creating " + folderNameFullName);

                Directory.CreateDirectory(folderNameFullName);

                LoadCaseUtil.CopyLoadCaseEssentialFiles(em0.LoadCaseFoldername, folderNameFullName);

                DfEditMacro em = new DfEditMacro();
                em.Read(folderNameFullName);

                double wa = (double)this.WaveDirections[currrentId];
                Double2D direction = MathUtil.Get2DVector(wa);

                // The reference period is replaced at once, so wp is always the case's own period.
                double wp = wavePeriod;
                wp = (double)this.WavePeriods[currrentId];

                double wh = (double)this.WaveHeights[currrentId];
                // A case without a height (0) takes the irregular sea's own Hs.
                if ( wh == 0 && irrWaveData != null ) wh = irrWaveData.Hs;

                // Key for sea reuse built from direction and period. For example, direction 90 and
                // period 8 give "D90T8". Cases that share both values share one generated sea.
                string tempName = "D" + wa.ToString() + "T" + wp.ToString();

                DrIrregularSea irrWave = null;
                if ( irrWaveData != null )
                {
                    string dbWaveName = (string)tempToDbNames[tempName];
                    if ( dbWaveName != null )
                    {
                        irrWave = (DrIrregularSea)dbWaves[dbWaveName];
                    }

                    if ( irrWave == null )
                    {
                        // A name not yet in the database is chosen, and the mapping records it for
                        // later cases with the same key.
                        dbWaveName = GetNextNextName(tempName);

                        tempToDbNames.Add(tempName, dbWaveName);

                        irrWave = new DrIrregularSea(irrWaveData);
                        irrWave.Name = dbWaveName;
                        irrWave.Tp = wp;

                        // Ratio of the case period to the reference period. For example, a case
                        // period of 12 against a reference of 8 gives 1.5, and the duration, time
                        // interval and time of the maximum are stretched by that factor.
                        double period = wp/wavePeriod;

                        irrWave.WaveDurtion = period*irrWaveData.WaveDurtion;
                        irrWave.TimeInterval = period*irrWaveData.TimeInterval;
                        irrWave.TimeMaxOccurs = period*irrWaveData.TimeMaxOccurs;

                        irrWave.Direction.X = direction.X;
                        irrWave.Direction.Y = direction.Y;
                        irrWave.Direction.Z = 0;
                    
                        irrWave.Hs = wh;

                        // The target wave height keeps its ratio to Hs. For example, target 8 on a
                        // reference Hs of 4 becomes 12 for a case Hs of 6.
                        if ( irrWaveData.Hs > 0 && irrWaveData.TargetWaveHeight > 0 )
                        {
                            irrWave.TargetWaveHeight = irrWaveData.TargetWaveHeight*irrWave.Hs/irrWaveData.Hs;
                        }

                        // The sea is set to generated from a JONSWAP spectrum, and its components
                        // are rebuilt from the scaled values before it is stored and remembered
                        // under its name.
                        irrWave.Type = 0;
                        irrWave.GenerationType = 5;
                        irrWave.QualificationType = 0;

                        irrWave.WaveComps = ScreenWaveSurface.GetJonswapSpectrumHeightFromHs(
                            irrWave.Name, 
                            irrWave.Hs, 
                            irrWave.Tp, 
                            irrWave.Gamma,
                            irrWave.ISeed,
                            irrWave.NoOfWaveComponents,
                            irrWave.QualificationType,
                            irrWave.TargetWaveHeight,
                            irrWave.WaveHeightTolRatio,
                            irrWave.TimeInterval,
                            irrWave.WaveDurtion,
                            irrWave.TimeMaxOccurs,
                            irrWave.CrestToHmaxMin,
                            irrWave.CrestToHmaxMax);

                        DbScreen.IrregSea1.ReplaceOrAdd(irrWave);

                        dbWaves.Add( dbWaveName, irrWave );
                    }

                    em.IrregularWaveName = irrWave.Name;

                    // For a sea shared by several cases, the first case's Hs is kept, and the
                    // height of each case is applied through this factor. For example, a case
                    // height of 6 on a sea with Hs 4 gives 1.5 times em0's factor. Only a
                    // reference sea of Hs 0 leaves an Hs of 0 here.
                    em.IrregWaveScaleFactor = ( wh / irrWave.Hs)*em0.IrregWaveScaleFactor;
                }

                if ( this.WaveDirConsidered == 1 )
                {
                    em.WaveDirFlag = '\u0001';
                    // With an irregular sea, the direction is already in the generated sea record.
                    // Only the flag is set on the macro, and the macro's own direction fields are
                    // left as they are.
                    if ( irrWaveData == null )  // Assumming that irrWavedirYype keeps unchanged
                    {
                        em.WaveDirType = 1;
                        em.WaveAngleInDeg = wa;
                        em.WaveDirectionX = direction.X;
                        em.WaveDirectionY = direction.Y;
                        em.WaveDirectionZ = 0;
                    }
                }

                if ( this.WavePeriodConsidered == 1 )
                {
                    if ( irrWaveData == null )
                    {
                        em.WavePeriodFlag = '\u0001';
                        em.WavePeriod = wp;
                    }

                    // The scaling below needs a positive reference period. Without one, ramp time,
                    // damping and time steps keep the template's values.
                    if ( wavePeriod > 0 )
                    {
                        double period = wp/wavePeriod;

                        if ( this.RampTimeUpdate == 1 )
                        {
                            em.RampTime = em0.RampTime*period;
                        }

                        double mu = 0;
                        if( this.DampingUpdate == 1 )
                        {
                            // The mass damping factor is computed for the target ratio at this
                            // case's period. The second period that gives the same ratio is then
                            // found, and the larger and smaller of the two periods are stored as
                            // the long and short damping periods.
                            mu = RayleighDampingConstants.GetMassDampingFactor(
                                this.TargetDampingRatioInPercent, DbGroup.GetFirstGroupDamping(), wp);

                            em.DampingRatioInPercent = this.TargetDampingRatioInPercent;

                            double wValue = RayleighDampingConstants.GetOtherPeriodInSec(wp, this.TargetDampingRatioInPercent, mu);

                            if ( wp > wValue )
                            {
                                em.DampingRatioLongPeriod = wp;
                                em.DampingRatioShortPeriod = wValue;
                            }
                            else
                            {
                                em.DampingRatioLongPeriod = wValue;
                                em.DampingRatioShortPeriod = wp;
                            }				
                        }

                        foreach ( Macro macro in em.MacroList )
                        {
                            if ( macro is DfMacroDyn2 )
                            {
                                DfMacroDyn2 macroDyn = (DfMacroDyn2)macro;
                                // TimeStepUpdate 1 stretches the step size. For example, dt 0.05
                                // with ratio 1.5 becomes 0.075. Value 2 instead stretches the step
                                // count, so 1000 steps become 1500, truncated to an int.
                                if ( this.TimeStepUpdate == 1 )
                                {
                                    macroDyn.dt *= period;
                                }
                                else if ( this.TimeStepUpdate == 2 )
                                {
                                    macroDyn.nstep = (int)(macroDyn.nstep*period);
                                }

                                if( this.DampingUpdate == 1 )
                                {
                                    macroDyn.dampm = mu;
                                }
                            }						
                        }
                    }
                }
                                
                // A fixed wave height is written to the macro only without an irregular sea,
                // because the sea carries the height as Hs.
                if ( this.WaveHeightConsidered == 1 && irrWaveData == null )
                {
                    em.WaveHeightFlag = '\u0001';
                    em.WaveHeight = (double)this.WaveHeights[currrentId];
                }

                em.Write();

                currrentId ++;
            }

            // Returns true once the loop finishes. Exceptions from the folder, copy, database or
            // macro calls are not caught here and end the loop early.
            box.Exit();
            return true;
        }

        public DfLoadCaseGeneration CreateNoRepeatedLoadCases()
        {
            DfLoadCaseGeneration ret = new DfLoadCaseGeneration();
            ret.DataFileName = this.DataFileName;
            ret.SetButArrays(this);

            // waveProbs0 runs parallel to ret's lists and holds the largest single probability
            // merged into each slot so far.
            int noOfCases = this.LoadCaseNames.Count;
            ArrayList waveProbs0 = new ArrayList();

            for ( int i = 0 ; i < noOfCases ; i ++ )
            {
                // A negative index means ret has no case with this direction and period yet.
                int index = ret.GetIndexWith((double)WaveDirections[i], (double)WavePeriods[i]);
                if ( index < 0 )
                {
                    ret.LoadCaseNames.Add(this.LoadCaseNames[i]);
                    ret.WaveDirections.Add(this.WaveDirections[i]);
                    ret.WavePeriods.Add(this.WavePeriods[i]);
                    ret.WaveHeights.Add(this.WaveHeights[i]);
                    ret.WaveProbabilities.Add(this.WaveProbabilities[i]);

                    waveProbs0.Add(this.WaveProbabilities[i]);
                }
                else
                {
                    // Duplicates add their probabilities together. The name and height come from
                    // the single case with the largest probability, and a tie keeps the earlier
                    // case. For example, A (p 0.1, height 3) and B (same direction and period, p
                    // 0.3, height 5) merge into B with height 5 and p 0.4.
                    double prob = (double)this.WaveProbabilities[i];
                    double prob0 = (double)ret.WaveProbabilities[index];

                    ret.WaveProbabilities.RemoveAt(index);
                    ret.WaveProbabilities.Insert(index, prob+prob0);

                    if ( prob > (double)waveProbs0[index] )
                    {
                        ret.LoadCaseNames.RemoveAt(index);
                        ret.LoadCaseNames.Insert(index, this.LoadCaseNames[i]);

                        ret.WaveHeights.RemoveAt(index);
                        ret.WaveHeights.Insert(index, this.WaveHeights[i]);

                        waveProbs0.RemoveAt(index);
                        waveProbs0.Insert(index, prob);
                    }
                }
            }

            return ret;
        }

        public bool ExportToFile(UnitSystem unit)
        {
            // Returns false only when no file name or writer is obtained. After writing, even a
            // write failure reaches EditFile and returns true.
            string fileName = ProjectUtil.GetSaveFileFullNameWithWarning();
            if ( fileName == null ) return false;

            StreamWriter outFile = FileUtil.GetStreamWriterWithWarning(fileName);
            if ( outFile == null ) return false;

            try
            {
                outFile.WriteLine("//Load Case Data");
                outFile.WriteLine("//Angle(deg) WavePeriod(sec) WaveHeight(" + unit.GetLengthUnit() + ") Probability");

                for ( int i = 0 ; i < LoadCaseNames.Count ; i ++ )
                {
                    outFile.WriteLine(LoadCaseNames[i] + " " + 
                        ObjectUtil.ToDisplayString( (double)WaveDirections[i] ) + " " +
                        ObjectUtil.ToDisplayString( (double)WavePeriods[i]) + " " +
                        ObjectUtil.ToDisplayString( unit.FromDbLength((double)WaveHeights[i]) ) + " " +
                        ObjectUtil.ToDisplayString( (double)WaveProbabilities[i]) );
                }
            }
            catch
            {
                MessageBox.Show("Fail to write data to file " + fileName);
            }
            finally
            {
                outFile.Close();
            }

            ProjectUtil.EditFile(fileName);
            return true;
        }

        public void ImportFromFile(UnitSystem unit)
        {
            // A cancelled dialog changes nothing.
            if ( Openfd.ShowDialog() != DialogResult.OK ) return;
            ArrayList datas = FileUtil.Read(Openfd.FileName);

            if ( datas == null || datas.Count == 0 )
            {
                MessageBox.Show("No valid data are found.");
                return;
            }

            string[] strs = (string[])datas[0];
            // Only the first row's column count is checked; later short rows are skipped.
            if ( strs == null || strs.Length < 3 )
            {
                MessageBox.Show("Need to have at least three columns data for load case name, wave direction, " +
                    "and wave period. Wave height and probability of occrrence are optional.");
                return;
            }

            // Rows are read into a copy that replaces the cases only when every row parses; a parse
            // error throws and leaves the cases as they were.
            LoadCaseGeneration read = new LoadCaseGeneration();

            foreach ( string[] a in datas )
            {
                if (a != null && a.Length > 2)
                {
                    read.LoadCaseNames.Add(a[0]);
                    read.WaveDirections.Add( double.Parse(a[1]) );
                    read.WavePeriods.Add( double.Parse(a[2]) );

                    if ( a.Length > 3 )
                    {
                        // The height column is read in the chosen unit and stored in database
                        // length units. A missing height or probability is stored as 0.
                        read.WaveHeights.Add( unit.ToDbLength(a[3]) );
                    }
                    else
                    {
                        read.WaveHeights.Add( (double)0 );
                    }

                    if ( a.Length > 4 )
                    {
                        read.WaveProbabilities.Add( double.Parse(a[4]) );
                    }
                    else
                    {
                        read.WaveProbabilities.Add( (double)0 );
                    }
                }
            }
            // Only the case table is replaced; the other settings of this object are kept.
            SetArraysOnly(read);
        }
    }
}
