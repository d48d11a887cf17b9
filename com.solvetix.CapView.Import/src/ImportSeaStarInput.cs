/*
 * Imports a SeaStar text input file into the in-memory project database. It covers nodes, element
 * groups with their materials and sections, static and dynamic loads, wave and current data, soil
 * springs and analysis macros. Process or ProcessWithoutSave opens a message log, then Process0
 * walks the file in its card order through the shared DF reader. Each Rd method consumes the lines
 * it needs and leaves DF on its last line for the next one. Values gathered along the way (strut
 * strength reduction, shear area ratio, wave and current options) build up in editMacro and the
 * ms* fields. They are only written when RdMacros runs at the end. Ground motion and time-history
 * records go to text files under project subfolders.
 */
using System;
using System.IO;
using System.Collections;
using CapUtil = com.solvetix.UtilG;
using CapSpecialFiles = com.solvetix.SpecialFiles;
using CapView = com.solvetix.CapView;
using DB_Objects = com.solvetix.CapView.DB.Objects;
using CapViewObjects = com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import {
  /// <summary>
  /// Several members used here come from ImportTextInput and are not declared in this class:
  /// status, the Write* log calls, the dbGenMat, dbGenMember, dbNode and dbNFC tables,
  /// IsValideKNodeName, LineProcessFailed, AssignNodalLoad and CreateLoad. One instance handles one
  /// file and keeps counters such as psasNumber for its whole life.
  /// </summary>
  public class ImportSeaStarInput : ImportTextInput {

    ///----Protected data------------------------------------------
    protected CapSpecialFiles.ReadSeaStarInputFile DF;

    ///----Private data------------------------------------------

    private double  ShearAreaRatio;

    /// <summary>
    /// Full path of base.lcd in the project location. editMacro reads and writes this file, and
    /// GetFolderUnderProject resolves the capGMR and capTHR folders from the project that contains
    /// it.
    /// </summary>
    private string LoadCaseFolder;

    /// <summary>
    /// msIBuk, msWDepth, msTWave and msHug are overwritten by every member strut group in RdMStrut,
    /// so the last such group wins. RdMacros copies them into the strength reduction settings only
    /// when msIBuk is 1.
    /// </summary>
    private int     msIBuk;    /// curvature flat 
    private double  msWDepth;   /// water depth
    private double  msTWave;    /// wave period = 0 for only current
    private double  msHug;      /// pseudo acceleration Sa or wave height (MIT&Nd) or Wave amplitute
    /// <summary>
    /// Holds one node record per node number, at index number minus one, sized from DF.NoOfNodes.
    /// Control nodes, fixities and masses are written into the records in place, and RdNodes adds
    /// the named ones to the node table at the end.
    /// </summary>
    private com.solvetix.CapView.DB.Objects.DrNode[] node_array;
    /// <summary>
    /// Runs parallel to node_array: every slot starts at -1 and becomes 0 when a control node fills
    /// it.
    /// </summary>
    private int[]  node_flag;

    /// <summary>
    /// Log file opened by both public entry points and closed by them. Process0 opens it in an
    /// editor after the import, so the user sees the info, warning and error lines.
    /// </summary>
    private string outFileName   =  "SeaStarInputFileProcessingMessage.txt"; 

    /// <summary>
    /// Collects settings from several readers (wave, current, shear ratio, strength reduction) over
    /// the whole import. It is read from LoadCaseFolder in Process0 and written only at the end of
    /// RdMacros, so when macros are skipped none of these settings reach the file.
    /// </summary>
    private com.solvetix.CapView.DB.Objects.DfEditMacro editMacro = new com.solvetix.CapView.DB.Objects.DfEditMacro();

    /// static current
    private com.solvetix.CapView.DB.Objects.DfCurrentHistory StaticCurrent = new com.solvetix.CapView.DB.Objects.DfCurrentHistory();

    /// PSAS elements
    private DB_Objects.DbPileElem dbPileElem = DB_Objects.DbScreen.PileElem;

    /// <summary>
    /// Next candidate number for generated PSAS names. GetNextPSASName only moves it upward, so
    /// generated names do not repeat across all PSAS groups of one import.
    /// </summary>
    private int   psasNumber = 1000;

    /// <summary>
    /// Receives the general p-y soil materials built by RdGenPSASMat.
    /// </summary>
    private DB_Objects.DbSoilPyMat dbSoilPyMat = new DB_Objects.DbSoilPyMat();

    /// Gap Friction elements
    protected DB_Objects.DbGapElement dbGapElem = DB_Objects.DbScreen.GapElem;
    /// <summary>
    /// RdGapMat and RdGapContactP store through GetOrAdd and keep whichever record it returns in
    /// their local lookup tables.
    /// </summary>
    protected DB_Objects.DbGapMaterial dbGapMat = DB_Objects.DbScreen.GapMaterial1;
    protected DB_Objects.DbGapContactPlane dbGapContactP = DB_Objects.DbScreen.GapContactPln;

    public ImportSeaStarInput(string seastarFile) : base(seastarFile) {
      
      status  = new com.solvetix.UtilG.FrmStatusBox("Import data from SeaStar Input File ");
      // DF is the single line reader that every Rd method shares; the file itself is only opened
      // later, in Process0.
      DF      = new com.solvetix.SpecialFiles.ReadSeaStarInputFile(seastarFile);
      DF.Delimitors = new string[] { "#" };

      // Joins with a backslash, so the path uses the Windows separator.
      LoadCaseFolder = CapUtil.GS.GetString(com.solvetix.CapView.Util.CapPropList.PROJECT_LOCATION) + "\\base.lcd";
    }      
    
    /// <summary>
    /// Runs the same import as Process; only the advice written to the log before closing differs.
    /// If the log cannot be opened, nothing is read and false is returned.
    /// </summary>
    public bool ProcessWithoutSave() {
      if(OpenOutputFile(outFileName) == false) {return false;}
      bool isSuccess = Process0(); 
      WriteInfoStatus("You may want to save the data now before working on this project further.");
      WriteInfoStatus("To keep the same node numbering system, set the 'SeaStar Node Numbering' Scheme ");
      WriteInfoStatus("to 'Same as CAP Node Names' from the Data>Analysis Parameters menu.");
      CloseOutputFile();
      return isSuccess;
    }

    /// <summary>
    /// Runs Process0 and logs a note that saving follows; the return value is Process0's result
    /// unchanged.
    /// </summary>
    public bool Process() {
      if(OpenOutputFile(outFileName) == false) {return false;}
      bool isSuccess = Process0(); 
      WriteInfoStatus("Now Saving Data in Memory into Disk ...");
      WriteInfoStatus("(This may take severval times longer than the processing time to import the data into memory.)");
      CloseOutputFile();
      return isSuccess;
    }

    /// <summary>
    /// Reads sections in the order they appear in the file: version, header, control cards (which
    /// fill DF's counts), gravity and water, nodes, eigen control, element groups, static loads,
    /// dynamic loads, then macros. Each step relies on DF being left where the previous one
    /// stopped, so the calls cannot be reordered.
    /// </summary>
    private bool Process0() {
      // When the file cannot be opened, the status box is never shown and the caller still closes
      // the log.
      if(DF.OpenFile() == false) { 
        return false;
      }
      status.Show();
      bool isSuccess = true;
      try {
        bool isEmptyProjectNames = true;

        // Macros are imported only into a project that has no nodal force or nodal displacement
        // case names before this import starts; otherwise the existing macros are kept and a
        // warning is logged.
        if(DB_Objects.DbStatic.NFC.GetNameList().Count > 0 || 
           DB_Objects.DbStatic.NDC.GetNameList().Count > 0) {
          isEmptyProjectNames = false;
        }

        // Loading the existing macro file first keeps the settings this import does not touch when
        // editMacro is written back.
        editMacro.Read(LoadCaseFolder);
        WriteInfoStatus("--------- Read Control Cards --------");

        // A version failure returns straight out of the try, so the close, renumbering and status
        // steps after the catch do not run in this case.
        if(DF.RdVersion() == false) {return false;}
        
        isSuccess = DF.RdAfterHeader();
        // Only the control card result is kept, because it overwrites the header result. The
        // counts it reads decide how many nodes, groups and generation cards the later readers
        // expect.
        isSuccess = DF.RdControlCards();

        // The bandwidth optimisation code read with the control cards is stored as a project
        // property.
        CapUtil.GS.ProjProp.Put(CapView.Util.CapPropList.BANDWIDTH_OPTIMIZATION_CODE,DF.BandWidthCode);

        // Gravity and water cards are present only when the control cards set a positive flag, and
        // they come before the node cards.
        if(DF.GravityWaveFlag > 0) {
          RdGravityWaterEffects(); 
        }
        RdNodes();            // Nodes

        // The eigen control card sits between nodes and element groups and must be consumed before
        // RdElements searches for its first group marker.
        DF.RdEignControl();

        RdElements();         // Element Groups
        RdStaticLoad();       // Loads & Displacements
        RdDynamicLoad();      // Ground Motion, Loads & Displacements

        if(isEmptyProjectNames) { // Macros
          RdMacros();
        } else {
          WriteWarning("Skip the import of analysis macros.");
        }

        WriteInfoStatus("--------- Completion of Data Import into Memory --------");
      } catch {
        isSuccess =  false;
        WriteErrStatus("Data import into memory is incompleted due to data errors.");
      }
      DF.CloseFile(); 
      
      // Renumbering runs after every import that got this far, including one that failed part way.
      com.solvetix.CapView.DB.Objects.DbScreen.RenumberingAll();

      status.Exit();
      
      com.solvetix.CapView.Util.ProjectUtil.EditFile(com.solvetix.CapView.Util.ProjectUtil.GetFullName(outFileName));
      return isSuccess;
    }    
    
    /// <summary>
    /// Runs last so that the shear area ratio, wave, current and strut values gathered earlier are
    /// in editMacro and the ms* fields before editMacro.Write. Lines are scanned until one starts
    /// with " STOP" (leading space included) or input ends. Each recognised keyword makes its macro
    /// kind through NewMacro's numeric code and lets that macro read its own lines from DF.
    /// </summary>
    private void RdMacros() {
      // CreateLoad receives base.lcd, the same file name that LoadCaseFolder points to.
      CreateLoad("base.lcd");
      WriteInfoStatus("Set Shear Area Ratio to " + 
                      ShearAreaRatio.ToString() +
                      ". You can reset this value from 'Analysis>Edit Analysis Macro>Edit Analysis Options'");
      editMacro.ShearAreaRatio = ShearAreaRatio;
      ArrayList macros = new ArrayList();
      while (DF.GetNextLine() == true) {
        CapViewObjects.Macro macro = null;
        try {
          if((DF.CurrentLine).StartsWith("SAVE")) {
            macro = editMacro.NewMacro(6); 
            ((DB_Objects.DfMacroSave) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else if((DF.CurrentLine).StartsWith(" STOP")) {
            break;
          } else if((DF.CurrentLine).StartsWith("NONE")) {
            macro = editMacro.NewMacro(1); 
            ((DB_Objects.DfMacroNone) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else if((DF.CurrentLine).StartsWith("STAT")) {
            WriteInfoStatus("Reading STAT Macro ...");
            macro = editMacro.NewMacro(2); 
            ((DB_Objects.DfMacroStat) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else if((DF.CurrentLine).StartsWith("DYN1")) {
            WriteInfoStatus("Reading DYN1 Macro ...");
            macro = editMacro.NewMacro(3); 
            ((DB_Objects.DfMacroDyn1) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else if((DF.CurrentLine).StartsWith("DYN2")) {
            WriteInfoStatus("Reading DYN2 Macro ...");
            macro = editMacro.NewMacro(4); 
            ((DB_Objects.DfMacroDyn2) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else if((DF.CurrentLine).StartsWith("EIGN")) {
            WriteInfoStatus("Reading EIGN Macro ...");
            macro = editMacro.NewMacro(5); 
            ((DB_Objects.DfMacroEign) macro).ReadMacro((com.solvetix.UtilG.ReadAsciiFixedFormatFile ) DF);
          } else {
            // Lines that start with no known keyword create no macro and are passed over.
            continue;
          }
        }  catch (Exception ex) {
          WriteErrStatus("Skip the rest of the macro data import due to data error in: " + DF.CurrentLine + "\r\n " +
                         "Exception message=" + ex.Message);
        }
        if(macro != null) {macros.Add(macro);};
      }

      // The collected list replaces whatever macro list was loaded from the file in Process0.
      editMacro.MacroList = macros;
      // The integer flag from the last member strut group is stored as a char code.
      editMacro.StrengthReduct = (char)msIBuk;
      /// When strength reduction is enabled, reset water depth, max height and Tw
      if(msIBuk == 1) {
        editMacro.WavePeriodLSR  = msTWave;
        editMacro.WaterDepthLSR  = msWDepth;
        if(msWDepth > 0) {editMacro.WaterDepthLSRFlag  = (char)1;}
        // A zero wave period selects current-type reduction, and msHug goes into the seismic
        // acceleration fields. Any other period selects wave type, and msHug becomes the wave
        // height. Example: period 12.0 and msHug 30.0 give StrengthRType 0, WavePeriodLSR 12.0 and
        // WaveHeightLSR 30.0, with both flags set.
        if(msTWave == 0.0) {
          editMacro.StrengthRType = 1;   // current
        } else {
          editMacro.WavePeriodLSRFlag = (char)1;
          editMacro.StrengthRType = 0;   // wave
        }
        if(editMacro.StrengthRType == 0) {
          editMacro.WaveHeightLSRFlag = (char)1;
          editMacro.WaveHeightLSR     = msHug;
        } else {
          editMacro.SeismicALSRFlag = (char)1;
          editMacro.SeismicALSR     = msHug;
        }
      }
      editMacro.Write();
    }    
    
    /// <summary>
    /// Finds the first line after the "# G" marker at column 0 and reads the count card. Ground
    /// motions, force histories, displacement histories and wave records sit at columns 0, 5, 10
    /// and 30, five wide; the other fields are read and dropped. The sub-readers run in this card
    /// order.
    /// </summary>
    private void RdDynamicLoad() {
      if(DF.GetNextLineAfter("# G",0) == false) {
        WriteErrStatus("Cannot find dynamic load cards that shall follow the " + 
                          "static load indicator card, '# G.1'.\r\n" + 
                          "If the input file doesn't contain the indicator card, please " + 
                          "insert a line of '# G.1' before the beginning of the " + 
                          "dynamic load cards and then reimport the data again.");
        return;
      }
      WriteInfoStatus("Reading dynamic Loads ...");
      int groundMotionN      = DF.ReadInt(0, 5);        /// Number of ground motions
      int dynamicLoadCaseN   = DF.ReadInt(5, 5);        /// Number of dynamic force history records
      int dynamicDisplCaseN  = DF.ReadInt(10, 5);       /// Number of dynamic displ history records
      DF.ReadInt(15, 5);                                 /// number of lines for each displacement loading record
      DF.ReadInt(20, 5);                                 /// flag to print out the motion
      DF.ReadInt(25, 5);                                 /// flag to print out the sdof parameters
      int waveSelection      = DF.ReadInt(30, 5);        /// number of wave data records

      // Ground motions have no marker of their own and are read from the lines right after the
      // count card.
      RdGroundMotion(groundMotionN);
      RdDynamicForces(dynamicLoadCaseN);
      RdDynamicDisplacement(dynamicDisplCaseN);
      if(waveSelection > 0) { RdWaveCurrent(); }
    }  

    /// <summary>
    /// Reads the wave control card into the "Default" wave load record, optional dynamic current
    /// profiles into editMacro's current history, and, for some wave types, two cards of wave data
    /// into the "Default" wave data record.
    /// </summary>
    private void RdWaveCurrent() {
      WriteInfoStatus("Reading Wave and Current Data ...");
      DF.GetNextLine();
      DB_Objects.DbWaveLoad wlDb = new DB_Objects.DbWaveLoad("Default");
      DB_Objects.DrWaveLoad wl   = (DB_Objects.DrWaveLoad) wlDb.ODr;
      wl.WaveType               =  DF.ReadInt(0, 5);
      // HydroLoadType ends as 2 for wave type 3. For other types it is 1 without combined current
      // and 0 with it.
      editMacro.HydroLoadType   = 0;
      if(wl.WaveType == 3) {
        editMacro.HydroLoadType   = 2;
      }
      wl.IsCurrentCombined      = DF.ReadInt(5, 5)==1;  // PIC
      wl.UseLargeDisp           = DF.ReadInt(10, 5)==1; // IDISP
      wl.UseRelVelocity         = DF.ReadInt(15, 5)==1; // IVEL
      wl.RampTime               = DF.ReadDouble(20, 10);// RAMP
      wl.UseVarAddedMass        = DF.ReadInt(30, 5)==1; // IVAM
      editMacro.WaveKSF         = DF.ReadDouble(35, 10);// KSF
      // A nonzero KSF value also turns on its flag; zero leaves the flag as loaded.
      if(editMacro.WaveKSF != 0.0) {editMacro.WaveKSFFlag = (char)1;}

      /// Assume that the wave load is always in the static macro
      editMacro.WaveSelection     = 0;

      // With PIC set, DF reads the current block. Each profile is paired with the start time at
      // the same index in DynamicCurrentTime and appended to the existing history rather than
      // replacing it.
      if(wl.IsCurrentCombined) {
        DF.RdDynamicCurrent();
        for(int i=0; i < DF.DynamicCurrentData.Count; i++) {
          CapView.Objects.CurrentProfile cp = new CapView.Objects.CurrentProfile((double[]) DF.DynamicCurrentData[i],1);
          cp.StartingTime = (double) DF.DynamicCurrentTime[i];
          editMacro.CurrentHistory.Profiles.Add(cp);
        }
        editMacro.CurrentProfileFlag = (char)1;
      } else if(wl.WaveType != 3) {
        editMacro.HydroLoadType = 1;
      }
      editMacro.WaveLoad = (char)1;
      // Wave types 1, 2 and 5 carry two fixed-column wave data cards; other types, including 3,
      // read none here.
      if((wl.WaveType == 1) || // use default wave data
          (wl.WaveType == 2) ||
          (wl.WaveType == 5)) {
        DB_Objects.DbWaveData wvData= new DB_Objects.DbWaveData("Default");
        DB_Objects.DrWaveData wd    = (DB_Objects.DrWaveData)wvData.ODr; 
        DF.GetNextLine();
        wd.Height                   = DF.ReadDouble(0, 10);
        wd.Period                   = DF.ReadDouble(10, 10);
        wd.XDirection               = DF.ReadDouble(20, 10);
        wd.YDirection               = DF.ReadDouble(30, 10);
        wd.ZDirection               = DF.ReadDouble(40, 10);
        wd.WaveStart                = DF.ReadDouble(50, 10);
        wd.Depth                    = DF.ReadDouble(60, 10);
        DF.GetNextLine();
        wd.CutoffA                  = DF.ReadDouble(0, 10);
        wd.CutoffB                  = DF.ReadDouble(10, 10);
        wd.Tolerance                = DF.ReadDouble(20, 10);
        wd.Iterations               = DF.ReadInt(30, 5);
        wd.Stretch                  = DF.ReadInt(35, 5)==1; // NS
        wd.Norder                   = DF.ReadInt(40, 5);
        wd.Nthts                    = DF.ReadInt(45, 5);
        wd.Nutoff                   = DF.ReadInt(50, 5);
        wd.Kmax                     = DF.ReadInt(55, 5);
        int currentStretchType      = DF.ReadInt(60, 5);  // ICS
        // The current stretching type goes into a project property, not into the wave data record.
        CapUtil.GS.ProjProp.Put(CapView.Util.CapPropList.CURRENT_STRETCH_TYPE,currentStretchType);

        // A non-null name on the record taken from the table is treated as an existing "Default"
        // entry and replaced. Otherwise the record is named and added.
        if(wd.Name != null) {   // replace the existing one
          wvData.Replace(wd);
        } else {
          wd.Name = "Default";
          wvData.Add(wd);
        }
      }
      // The wave load record follows the same replace-or-add rule as the wave data above.
      if(wl.Name != null) { // replace the existing one
        wlDb.Replace(wl);
      } else {
        wl.Name = "Default";
        wlDb.Add(wl);
      }
    }    

    /// <summary>
    /// Reads up to ngar ground motion records and keeps the first three as primary, secondary and
    /// vertical components. They are written to one .gmr file in capGMR under the default ground
    /// motion name. Each record has a card whose columns 60-79 hold an edit descriptor such as
    /// "(8F10.3)". A second card holds the skip flag, step count, time interval and scale factor,
    /// and the values follow.
    /// </summary>
    private void RdGroundMotion(int ngar) {
      if(ngar <= 0) {return;}
      WriteInfoStatus("Reading Ground Motion Records ...");
      string gmrFolderName = GetFolderUnderProject("capGMR");
      ArrayList primaryRecord   = new ArrayList();
      ArrayList secondaryRecord = new ArrayList();
      ArrayList verticalRecord  = new ArrayList();
      // Components that are absent keep factor 1 and interval 0. The shared-layout test below
      // therefore fails unless all three records are present with equal interval and factor.
      double psf = 1.0;
      double ssf = 1.0;
      double vsf = 1.0;
      double pts = 0.0;
      double sts = 0.0;
      double vts = 0.0;

      for(int i=1; i <= ngar; i++) {
        DF.GetNextLine();
        string gmRecordName       = DF.ReadStringTrim(60, 20);
        com.solvetix.Objects.Int2D dataFormat  =  RecordDataFormat(gmRecordName);
        // X, the repeat count of the descriptor, is the number of values per line and Y the field
        // width. They are passed in that order to ReadDynamicValues.
        int noOfData      = dataFormat.X;
        int noOfDataPerLine = dataFormat.Y;
        // A descriptor that does not parse ends the whole loop, leaving any remaining records
        // unread.
        if((noOfData == 0) || (noOfDataPerLine == 0)) {break;}
        DF.GetNextLine();
        // A 1 at column 35 skips this record, and its component keeps its empty list and default
        // factor.
        if(DF.ReadInt(35, 5) == 1) {continue;} // skip the record
        int mint          =  DF.ReadInt(0, 5);            // number of integration steps
        double dt         =  DF.ReadDouble(10, 10);       // time interval
        double sf         =  DF.ReadDouble(20, 10);       // scaling factor
        // A zero interval means each step is a time/value pair, so twice as many numbers are read;
        // for example, 500 steps read 1000 values.
        if(dt == 0) {       // variable time interval
          mint            *= 2;
        }
        if(i ==1) {
          primaryRecord   =  ReadDynamicValues(mint, noOfData, noOfDataPerLine);
          psf             =  sf;
          pts             =  dt;
        } else if(i ==2) {
          secondaryRecord =  ReadDynamicValues(mint, noOfData, noOfDataPerLine);
          ssf             =  sf;
          sts             =  dt;
        } else if(i ==3) {
          verticalRecord  =  ReadDynamicValues(mint, noOfData, noOfDataPerLine);
          vsf             =  sf;
          vts             =  dt;
        }
      }
      // No file is written when no primary record was read.
      if((primaryRecord == null) || (primaryRecord.Count == 0)) {return;}

      string outFileName = gmrFolderName + "/" + 
                           CapViewObjects.MacroDyn.GetDefaultGroundMotionName() + 
                           ".gmr";
      // The writer is created before the try, so a failure to create the file propagates to the
      // caller instead of being logged here.
      StreamWriter outFile    = new StreamWriter(outFileName);
      try {
        int noOfSteps           = primaryRecord.Count;
        // With pair data the primary list holds two numbers per step, so the count is halved. The
        // primary count sets the step count for all three components.
        if(pts == 0) {noOfSteps /= 2;}
        outFile.Write(noOfSteps.ToString());
        outFile.WriteLine(" = Number of steps in each record");
        
        // When all three components share one positive step size and one scale factor, the compact
        // layout is written: a step size line, a scale factor line, then one amplitude per line.
        // Otherwise each component is written as time/amplitude lines with its own factor already
        // applied, and no header.
        if((pts > 0) && (pts == sts) && (pts == vts) && 
           (psf == ssf) && (psf == vsf)) {
          outFile.Write(pts.ToString());
          outFile.WriteLine(" = Step size");
          // A zero or negative factor is written as 1.0.
          if(psf <= 0) {psf = 1.0;};
          outFile.Write(psf.ToString());
          outFile.WriteLine(" = Scaling Factor (use 1.0 for amplitude unit of Ft/sec^2 or 3.28084 for m/sec^2");        
          outFile.WriteLine("//Primary Record");
          WriteGroundMotionRecord(outFile, primaryRecord, noOfSteps);
          outFile.WriteLine("//Secondary Record");
          WriteGroundMotionRecord(outFile, secondaryRecord, noOfSteps);
          outFile.WriteLine("//Vertical Record");
          WriteGroundMotionRecord(outFile, verticalRecord, noOfSteps);
        } else {
          outFile.WriteLine("//Primary Record");
          WriteGroundMotionRecord(outFile, primaryRecord, pts, psf, noOfSteps);
          outFile.WriteLine("//Secondary Record");
          WriteGroundMotionRecord(outFile, secondaryRecord, sts, ssf, noOfSteps);
          outFile.WriteLine("//Vertical Record");
          WriteGroundMotionRecord(outFile, verticalRecord, vts, vsf, noOfSteps);
        }
        return;
      } catch {
        WriteError("Fail to write dynamic record data into file " + outFileName);
      } finally {
        outFile.Close();
      }
    }
          
    /// <summary>
    /// Writes exactly noOfSteps amplitude lines: extra values are dropped and missing ones padded
    /// with 0.0, so an empty list yields all zeros. Example: three values with noOfSteps 5 give the
    /// three values, then two 0.0 lines.
    /// </summary>
    private void WriteGroundMotionRecord(StreamWriter outFile, 
                                         ArrayList aList, int noOfSteps) {
      int listLength = aList.Count;
      if(listLength > noOfSteps) {listLength = noOfSteps;}
      for(int i=0;i < listLength; i++) {
        outFile.WriteLine(((double)aList[i]).ToString());
      }
      for(int i=listLength;i < noOfSteps; i++) {
          outFile.WriteLine("0.0");
      }
    }    
    
    /// <summary>
    /// Writes exactly noOfSteps "time amplitude" lines, with the amplitude multiplied by sf (a
    /// non-positive sf becomes 1.0). With ti above 0, times run 0, ti, 2ti and so on. Example: ti
    /// 0.01, sf 2, values 0.5 and 0.3, noOfSteps 4 give "0.0 1", "0.01 0.6", "0.02 0.0" and "0.03
    /// 0.0".
    /// </summary>
    private void WriteGroundMotionRecord(StreamWriter outFile, 
                                         ArrayList aList,
                                         double ti, double sf,
                                         int noOfSteps) {
      if(sf <= 0) {sf = 1.0;}
      int listLength = 0;
      double t = 0.0;
      double a = 0.0;
      if(ti > 0) {
        listLength = aList.Count;
        if(listLength > noOfSteps) {listLength = noOfSteps;}
        for(int i=0;i < listLength; i++) {
          a = ((double)aList[i]) * sf;
          outFile.WriteLine(t.ToString("#0.0#####") +" "+ a.ToString());
          t += ti;
        }
      } else {
        // With pair data, element 2i is the time and 2i+1 the value, so the step count is half the
        // list length. Padding lines below use ti*i, which is 0 here.
        listLength = aList.Count / 2;
        if(listLength > noOfSteps) {listLength = noOfSteps;}
        for(int i=0;i < listLength; i++) {
          int ii = i + i;
          t = (double)aList[ii];
          a = ((double)aList[ii+1]) * sf;
          outFile.WriteLine(t.ToString("#0.0#####") +" "+ a.ToString());
        }
      }
      for(int i=listLength;i < noOfSteps; i++) {
        t = ti * i;
        outFile.WriteLine(t.ToString("#0.0#####") + " 0.0");
      }
    }    
    
    /// <summary>
    /// After the "# G.3" marker, reads nfhr force history records and writes each one to its own
    /// .thr file in capTHR, named by GetForceRecordName with the 1-based record index. Each
    /// record's first card is checked at column 0. The next card carries the edit descriptor at
    /// columns 60-79, and the one after it the skip flag, step count, interval and scale factor.
    /// </summary>
    private void RdDynamicForces(int nfhr) {
      if(nfhr <= 0) {return;}
      if(DF.GetNextLineAfter("# G.3", 0) == false) {
        WriteErrStatus("Cannot find dynamic force record cards that " + 
                          "shall follow the indicator card, '# G.3'.\r\n" + 
                          "If the input file doesn't contain the indicator card, please " + 
                          "insert a line of '# G.3' before the beginning of the " + 
                          "dynamic force record cards and then reimport the data again.");
        return;
      }
      WriteInfoStatus("Reading Dynamic Force Records ...");
      string thrFolderName = GetFolderUnderProject("capTHR");
      for(int i=1; i <= nfhr; i++) {
        // The first record's leading card is the line the marker search left current; later
        // records first advance one line.
        if(i > 1) {DF.GetNextLine();}
        // A value of 2 at column 0 moves past two more lines and ends all force record reading,
        // even if fewer than nfhr records were handled.
        if(DF.ReadInt(0, 5) == 2) {
          DF.GetNextLine();
          DF.GetNextLine();  
          return;   
        }
        DF.GetNextLine();
        string dyRecordName       = DF.ReadStringTrim(60, 20);
        com.solvetix.Objects.Int2D dataFormat  =  RecordDataFormat(dyRecordName);
        // X is the count of values per line and Y the field width, passed in that order to
        // ReadDynamicValues.
        int noOfData      = dataFormat.X;
        int noOfDataPerLine = dataFormat.Y;
        // A descriptor that does not parse stops reading all remaining force records.
        if((noOfData == 0) || (noOfDataPerLine == 0)) {return;}
        DF.GetNextLine();
        if(DF.ReadInt(35, 5) == 1) {continue;} // skip the record
        int mint          =  DF.ReadInt(0, 5);            // number of integration steps
        double dt         =  DF.ReadDouble(10, 10);       // time interval
        double sf         =  DF.ReadDouble(20, 10);       // scaling factor
        if(dt == 0) {       // variable time interval
          mint            *= 2;
        }
        ArrayList record  =  ReadDynamicValues(mint, noOfData, noOfDataPerLine);
        WriteToTimeHistoryFile(thrFolderName + "/" + 
                               CapViewObjects.MacroDyn.GetForceRecordName(i) + 
                               ".thr", 
                               record, dt, sf);
      }
    }
 
    /// <summary>
    /// Reads noOfData fixed-width numbers, noOfDataPerLine per line in fields of dataSize columns,
    /// starting on the line after the current one. Example: 20 values at 8 per line and width 10
    /// need (20 + 7) / 8 = 3 lines, read as 8, 8 and 4 values from columns 0, 10, 20 and so on.
    /// Callers return earlier when the format gives zero, so the division never sees zero.
    /// </summary>
    private ArrayList ReadDynamicValues(int noOfData, int noOfDataPerLine, int dataSize) {
      int noOfLines = (noOfData + noOfDataPerLine - 1) / noOfDataPerLine;
      ArrayList record = new ArrayList();

      int i = 0;
      for(int j=0;j < noOfLines; j++) {
        DF.GetNextLine();
        for(int k=0;k < noOfDataPerLine && i < noOfData; k++) {
          double v = DF.ReadDouble(k * dataSize, dataSize);
          i++;
          record.Add(v);
        }
      }
      return record;
    }  

    /// <summary>
    /// Parses an edit descriptor: X is the integer between "(" and "F" (or "E" when there is no F),
    /// and Y is the integer part of the number between that letter and ")". Example: "(8F10.3)" has
    /// "(" at 0, F at 2 and ")" at 7, giving X = 8 from "8" and Y = 10 from "10.3". An empty
    /// string, no letter, or brackets out of order leave the new Int2D as constructed.
    /// </summary>
    private com.solvetix.Objects.Int2D RecordDataFormat(string form) {
      com.solvetix.Objects.Int2D dataFormat = new com.solvetix.Objects.Int2D();
      if(form.Length > 0) {
        int left    = form.IndexOf("(");
        int right   = form.IndexOf(")");
        int fLocation = form.IndexOf("F");
        if(fLocation < 0) {fLocation = form.IndexOf("E");}

        if(left >= 0 && right > fLocation && fLocation > left) {
          dataFormat.X = int.Parse(form.Substring(left+1, fLocation-left-1));
          double v = double.Parse(form.Substring(fLocation+1, right - fLocation -1));
          dataFormat.Y = (int) v; 
        }
      }
      return dataFormat;
    }    

    /// <summary>
    /// Resolves folderName under the project that holds LoadCaseFolder and creates it when missing,
    /// so the StreamWriter calls that follow have a directory to write into.
    /// </summary>
    private string GetFolderUnderProject(string folderName) {
      string folder = CapUtil.FileUtil.GetFullName(
                        com.solvetix.CapView.Util.ProjectUtil.GetProjectFullName(LoadCaseFolder),folderName);
      if(Directory.Exists(folder) == false) {Directory.CreateDirectory(folder);}
      return folder;      
    }

    /// <summary>
    /// Uses the same card layout and flow as RdDynamicForces, starting after the "# G.4" marker.
    /// Each record goes to a .thr file named by GetDispRecordName, and a leading card value of 2
    /// likewise ends reading.
    /// </summary>
    private void RdDynamicDisplacement(int nsdr) {
      if(nsdr <= 0) {return;}
      if(DF.GetNextLineAfter("# G.4", 0) == false) {
        WriteErrStatus("Cannot find dynamic displacement record cards that " + 
                          "shall follow the indicator card, '# G.4'.\r\n" + 
                          "If the input file doesn't contain the indicator card, please " + 
                          "insert a line of '# G.4' before the beginning of the " + 
                          "dynamic displacement record cards and then reimport the data again.");
        return;
      }
      WriteInfoStatus("Reading Dynamic Displacement Records ...");
      string thrFolderName = GetFolderUnderProject("capTHR");

      for(int i=1; i <= nsdr; i++) {
        // The first record's leading card is the line left current by the marker search; later
        // ones advance a line first.
        if(i > 1) {DF.GetNextLine();}
        if(DF.ReadInt(0, 5) == 2) {
          DF.GetNextLine();
          DF.GetNextLine();
          return;   
        }
        DF.GetNextLine();
        string dispRecordName     = DF.ReadStringTrim(60, 20);
        com.solvetix.Objects.Int2D dataFormat  =  RecordDataFormat(dispRecordName);
        int noOfData      = dataFormat.X;
        int noOfDataPerLine = dataFormat.Y;
        
        if((noOfData == 0) || (noOfDataPerLine == 0)) {return;}
        DF.GetNextLine();
        // A 1 at column 35 skips the record without writing a file.
        if(DF.ReadInt(35, 5) == 1) {continue;} // skip the record
        int mint          =  DF.ReadInt(0, 5);            // number of integration steps
        double dt         =  DF.ReadDouble(10, 10);       // time interval
        double sf         =  DF.ReadDouble(20, 10);       // scaling factor
        if(dt == 0) {       // variable time interval
          mint            *= 2;
        }
        ArrayList record  =  ReadDynamicValues(mint, noOfData, noOfDataPerLine);
        WriteToTimeHistoryFile(thrFolderName + "/" + 
                               CapViewObjects.MacroDyn.GetDispRecordName(i) + 
                               ".thr", 
                               record, dt, sf);
      }
    }    
    
    /// <summary>
    /// Writes one time-history file: a step size line only for a positive interval, then a scale
    /// factor line (non-positive factors written as 1.0). After that come either one value per
    /// line, or "time value" pairs when the interval is not positive. The factor is written as a
    /// header and not applied to the values.
    /// </summary>
    private void WriteToTimeHistoryFile(string fileName, ArrayList data, double timeInterval, double scaleFacotr) {
      // An empty record creates no file at all.
      if(data.Count == 0) {return;}
      StreamWriter outFile = new StreamWriter(fileName);
      try {
        if(timeInterval > 0) {
          outFile.Write(timeInterval.ToString());
          outFile.WriteLine(" = Step size");
        }
        if(scaleFacotr <= 0) {scaleFacotr = 1.0;}
        outFile.Write(scaleFacotr.ToString());
        outFile.WriteLine(" = Scaling Factor (use 1.0 for amplitude unit of Ft/sec^2 or 3.28084 for m/sec^2");        
        if(timeInterval > 0) {
          foreach(double v in data) {
            outFile.WriteLine(v.ToString());
          }
        } else {
          double time = 0.0;
          double accel = 0.0;
          // An odd count leaves its last unpaired number out through the integer division.
          for(int i=0; i < data.Count/2; i++) {
            int ii  = i + i;
            time  = (double) data[ii];
            accel = (double) data[ii +1];
            outFile.WriteLine(time.ToString("#0.0#####") +" "+ accel.ToString());
          }
        }
        return;
      } catch {
        WriteError("Fail to write dynamic record data into file " + fileName);
      } finally {
        outFile.Close();
      }
    }
        
    /// <summary>
    /// Reads the count card after the "# F" marker: nodal force cases at column 0 and nodal
    /// displacement cases at column 35, with the six fields between read and dropped. Force cases
    /// must follow directly, while displacements are located by their own "# F.6" marker.
    /// </summary>
    private void RdStaticLoad() {
      if(DF.GetNextLineAfter("# F",0) == false) {
        WriteErrStatus("Cannot find static loads card that shall follow the static load indicator card, '# F'.\r\n" + 
                          "If the input file doesn't contain the indicator card, please " + 
                          "insert a line of '# F' before the beginning of the " + 
                          "static loads cards and then reimport the data again.");
        return;
      }
      WriteInfoStatus("Reading Static Loads ...");
      int nodalLoadN    = DF.ReadInt(0, 5);
      DF.ReadInt(5, 5);
      DF.ReadInt(10, 5);
      DF.ReadInt(15, 5);
      DF.ReadInt(20, 5);
      DF.ReadInt(25, 5);
      DF.ReadInt(30, 5);    
      int nodalDispN    = DF.ReadInt(35, 5);

      RdNodalForce(nodalLoadN);
      RdNodalDisp(nodalDispN);
    }

    /// <summary>
    /// Builds "L" plus the case number padded by ToStringPad0 against maxNumber. If the current
    /// line has a ":" at index 25 or later with text after it, that trimmed text is appended and
    /// the name is cut just after its first space. Lines without such a colon give only the
    /// numbered prefix.
    /// </summary>
    private string GetLoadCaseName(int loadCaseNumber, int maxNumber) {
      string loadCaseName = "L" + com.solvetix.Objects.ObjectUtil.ToStringPad0(loadCaseNumber,maxNumber);  
      int    delimIndex   = DF.CurrentLine.IndexOf(":") + 1;
      if ((delimIndex > 25)  && (delimIndex < DF.CurrentLine.Length))
      {
          loadCaseName += DF.CurrentLine.Substring(delimIndex). Trim();

          delimIndex= loadCaseName.IndexOf(" ");
          if (delimIndex > 0)
              loadCaseName = loadCaseName.Substring(0, delimIndex + 1);
      }
      
      return loadCaseName;
    }

    /// <summary>
    /// Reads npnd displacement cases after the "# F.6" marker. Each case card gives its entry count
    /// at column 0 and is followed by (count + 3) / 4 lines of four node/dof/value slots spaced 20
    /// columns apart. For example, 6 entries need 2 lines, and slots with no valid node or dof are
    /// dropped by AddNodalDispl.
    /// </summary>
    private void RdNodalDisp(int npnd) {
      if(npnd <= 0) {return;}
      if(DF.GetNextLineAfter("# F.6",0) == false) {
        WriteErrStatus("Cannot find nodal displacement load cards that " + 
                          "shall follow the static load indicator card, '# F.6'.\r\n" + 
                          "If the input file doesn't contain the indicator card, please " + 
                          "insert a line of '# F.6' before the beginning of the " + 
                          "nodal displacement load cards and then reimport the data again.");
        return;
      }
      DB_Objects.DbNodalDispCase ndcDb =  DB_Objects.DbStatic.NDC;
      DB_Objects.DbNodalDisp     NDDb  =  DB_Objects.DbScreen.NodalDisp;
      for(int i=1; i <= npnd; i++) {
        if(i > 1) {DF.GetNextLine();}
        string ndcName = GetLoadCaseName(i,npnd);
        WriteInfoStatus("Reading Nodal Displacement Load Case Data of " + ndcName + " ...");
        DB_Objects.DrNodalDispCase ndc = new DB_Objects.DrNodalDispCase();
        // A name the table already holds in similar form is replaced by the table's next free
        // name, and the rename is logged.
        if(ndcDb.ContainsSimilarName(ndcName)) {
          string newName = ndcDb.GetNextName(ndcName);
          WriteInfoStatus("Rename Load displacement name from " + ndcName + " to " + newName);
          ndcName = newName;
        }
        ndc.Name = ndcName;
        ndcDb.Add(ndc);
        // The entry count is read from the case card before the loop moves DF onto the value
        // lines.
        int numberOfLines = (DF.ReadInt(0, 5) + 3) / 4;
        for(int j=1; j <= numberOfLines; j++) { 
          DF.GetNextLine();
          int    nodeName1  = DF.ReadInt(0, 5);
          int    dof11      = DF.ReadInt(5, 5);
          double disp11     = DF.ReadDouble(10, 10);
          AddNodalDispl(nodeName1, dof11, disp11, ndc, NDDb);
          int    nodeName2  = DF.ReadInt(20, 5);
          int    dof12      = DF.ReadInt(25, 5);
          double disp21     = DF.ReadDouble(30, 10);
          AddNodalDispl(nodeName2, dof12, disp21, ndc, NDDb);
          int    nodeName3  = DF.ReadInt(40, 5);
          int    dof13      = DF.ReadInt(45, 5);
          double disp31     = DF.ReadDouble(50, 10);
          AddNodalDispl(nodeName3, dof13, disp31, ndc, NDDb);
          int    nodeName4  = DF.ReadInt(60, 5);
          int    dof14      = DF.ReadInt(65, 5);
          double disp41     = DF.ReadDouble(70, 10);
          AddNodalDispl(nodeName4, dof14, disp41, ndc, NDDb);
        }
      }
    }    
    
    /// <summary>
    /// Puts disp into the one component chosen by dof: 1-3 are translation X, Y, Z and 4-6 rotation
    /// X, Y, Z. It is stored under the case name plus the node number.
    /// </summary>
    private void AddNodalDispl(int nodeN, int dof, double disp, 
                               DB_Objects.DrNodalDispCase ndc, 
                               DB_Objects.DbNodalDisp dbND) {
      // Node numbers that are not positive and dofs outside 1 to 6 are ignored, which also passes
      // over unused slots on a case's last line.
      if(nodeN <= 0 || dof < 1 || dof > 6) {return;}

      com.solvetix.Objects.Double3D tDisp = new com.solvetix.Objects.Double3D();
      com.solvetix.Objects.Double3D rDisp = new com.solvetix.Objects.Double3D();
      
      switch(dof) {
        case 1: tDisp.X = disp; break;
        case 2: tDisp.Y = disp; break;
        case 3: tDisp.Z = disp; break;
        case 4: rDisp.X = disp; break;
        case 5: rDisp.Y = disp; break;
        case 6: rDisp.Z = disp; break;
      }
      string nodeName = nodeN.ToString();
      string loadName = ndc.NameDashAdded + nodeName;
   
      // A second entry for the same node in the same case is passed to Add on the existing
      // record's vectors instead of making a new record.
      if(dbND.Get(loadName)) {
        DB_Objects.DrNodalDisp nd = dbND.NodalDisp;
        if(nodeName.Equals(nd.Node) == false) { // report to users
            status.NextMessage("Error to be handled later");
        }
        nd.Translation.Add(tDisp);
        nd.Rotation.Add(rDisp);
        nd.ObjectNumber = nodeN;
        status.NextMessage("Modifying nodal load " + loadName);
        dbND.Replace(nd);
      } else {
        DB_Objects.DrNodalDisp nd = new DB_Objects.DrNodalDisp(true);
        nd.Name = loadName;
        nd.Node = nodeName;
        nd.ObjectNumber = nodeN;
        // A first entry on a node that is not a known node name is reported through
        // LineProcessFailed and not stored.
        if(IsValideKNodeName(nd.Node) == false) { 
          LineProcessFailed("Nodal diplacement load's applied node doesn't exist. Check the problem node, " + 
            nodeName);
          return;
        }
        nd.Translation = tDisp;
        nd.Rotation    = rDisp;
        if(dbND.Add(nd) == false) { // report to users
          WriteWarning("Fail to add nodal displacement load, " + 
                       nd.Name + " since it may have existed already.");
        }
      }
    }    
    
    /// <summary>
    /// Reads npnf force cases from the lines right after the count card. Each case card holds its
    /// entry count at column 0. Each entry line holds a start node, three forces and three moments
    /// in 10-column fields, then an optional end node at column 65 and step at column 70.
    /// </summary>
    private void RdNodalForce(int npnf) {
      for(int i=1; i <= npnf; i++) {
        DF.GetNextLine();
        string nfcName = GetLoadCaseName(i,npnf);
        WriteInfoStatus("Reading Nodal Force Load Case Data of " + nfcName + " ...");
        DB_Objects.DrNodalForceCase nfc = new DB_Objects.DrNodalForceCase();
        // A name the table already holds in similar form is replaced by the table's next free name
        // before the case is added.
        if(((DB_Objects.DbListHasName)dbNFC).ContainsSimilarName(nfcName)) {
          string newName = dbNFC.GetNextName(nfcName);
          WriteInfoStatus("Rename Load force name from " + nfcName + " to " + newName);
          nfcName = newName;
        }
        nfc.Name = nfcName;
        dbNFC.Add(nfc);
        int noOfLoadCase = DF.ReadInt(0, 5);
        for(int j=1; j <= noOfLoadCase; j++) {
          DF.GetNextLine();
          int nodeName      = DF.ReadInt(0, 5);
          double forceComX  = DF.ReadDouble(5, 10);
          double forceComY  = DF.ReadDouble(15, 10);
          double forceComZ  = DF.ReadDouble(25, 10);
          double momentComX = DF.ReadDouble(35, 10);
          double momentComY = DF.ReadDouble(45, 10);
          double momentComZ = DF.ReadDouble(55, 10);
          int lastNode      = DF.ReadInt(65, 5);
          // A zero end node loads only the start node, and a zero step is taken as 1.
          if(lastNode == 0) { lastNode = nodeName;}
          int incNode       = DF.ReadInt(70, 5);
          if(incNode == 0) { incNode = 1;}
          // The same force and moment go to every node in the range; for example, start 10, end 16
          // and step 3 load nodes 10, 13 and 16.
          for(int n= nodeName; n <= lastNode; n += incNode) {
            string loadName   = nfc.NameDashAdded + n.ToString();
            string nodeNString = n.ToString();
            com.solvetix.Objects.Double3D force  = new com.solvetix.Objects.Double3D(forceComX, forceComY, forceComZ);
            com.solvetix.Objects.Double3D moment = new com.solvetix.Objects.Double3D(momentComX, momentComY, momentComZ);
            AssignNodalLoad(loadName, nodeNString, force, moment);
          }
        }
      }
    }

    /// <summary>
    /// Asks DF for the next line with "(GROUP" at column 45, giving "# F" at column 0 as the other
    /// stop. If the line reached starts with "# F", the static load section has begun and no group
    /// is reported. On failure the log explains the required marker.
    /// </summary>
    private bool GetNextGroupStartLine(int groupNo) {
      bool isSuccess = DF.GetNextLine("(GROUP", 45, "# F", 0);
      if(isSuccess == true) {
        if(DF.CurrentLine != null) {
          isSuccess = !(DF.CurrentLine.StartsWith("# F"));
        }
      } 
      if(isSuccess) {
        WriteInfo("Reading Element Group " + groupNo.ToString() + " ...");
      } else {
        WriteInfo("Cannot find data for Element Group " + groupNo.ToString() + ".");
        WriteInfo("The first line of element group data need to contain with an identifier" + 
                      " of '(GROUP' from at column 45.");
      }
      return isSuccess;
    }

    /// <summary>
    /// Reads up to NoOfElementGroups groups, each started by its "(GROUP" marker line. The marker
    /// line also holds the type code, element count, first element number, two stiffness values and
    /// a "POST" flag. Every group found is added to the group table, even when its reader throws or
    /// its type has no reader here.
    /// </summary>
    private void RdElements() {
      if(DF.NoOfElementGroups == 0) {return;}
      DB_Objects.DbGroup group = new DB_Objects.DbGroup();
      int groupNo = 0;
      for(int i=0; i < DF.NoOfElementGroups; i++) {
        if(GetNextGroupStartLine(i) == false) { break; }
        groupNo++;
        if(DF.CurrentLine.Length > 45)  { // report to users
          status.NextMessage("Reading Element " + DF.CurrentLine.Substring(45) + " ...");
        }
        // The two-column type code at columns 3-4 selects the reader below.
        int type = DF.ReadInt(3, 2);
        DB_Objects.DrGroup drGroup = new DB_Objects.DrGroup();
        string groupName          = "";
        // The text after ")" is used as a label only when ")" sits at index 50 or later, and it is
        // cut just after its first "-". Example: label "RISER-A" in group 3 gives "g" + padded 3 +
        // "RISER-" for most types, and "RISER-" alone for PSAS (type 9). Without a dash the name
        // is "grp" + padded number + "-".
        int dashLocation          = DF.CurrentLine.IndexOf(")") + 1;
        if(dashLocation > 50) { groupName = DF.CurrentLine.Substring(dashLocation).Trim(); }
        int nameLength = groupName.IndexOf("-");

        if(nameLength > 0) {
          if(type != 9) {
            drGroup.Name = "g" + com.solvetix.Objects.ObjectUtil.ToStringPad0(groupNo, DF.NoOfElementGroups)  + 
                                   groupName.Substring(0, nameLength+1);
          } else {
            drGroup.Name = groupName.Substring(0,nameLength+1);
          }
        } else {
          drGroup.Name = "grp" + com.solvetix.Objects.ObjectUtil.ToStringPad0(groupNo, DF.NoOfElementGroups)  + "-";
        }
        int nels        = DF.ReadInt(5, 5);   // number of elements
        int mfst        = DF.ReadInt(10, 5);
        if(mfst == 0) {mfst = 1; }             
        drGroup.Dk0     = DF.ReadDouble(15, 10);
        drGroup.Dkt     = DF.ReadDouble(25, 10);
        drGroup.SequenceNumber = i+1;
        string saveIndicator = DF.ReadString(40, 4);
        // Only the exact text "POST" at columns 40-43 turns on result saving.
        drGroup.SaveResults = (saveIndicator.Equals("POST")) ? 1:0;

        try {
          if(type == 1) {                 // nonlinear truss
            RdNLTruss(groupNo, nels, mfst, drGroup);
          } else if(type == 2) {          // large displacement beam
            drGroup.ElementType = 1;
            RdLDBeam(groupNo, nels, mfst, drGroup);
          } else if(type == 3) {          // generic linear beam
            RdGenericLBeam(groupNo, nels, mfst, drGroup);
          } else if(type == 4 || type == 14 || type == 21) { // beam columns
            RdBeamCol(groupNo, nels, mfst, drGroup, type);
          } else if(type == 5) {          // gap element
            RdGap(groupNo, nels, mfst, drGroup);
          } else if(type == 8) {          // member struts
            RdMStrut(groupNo, nels, mfst, drGroup);
          } else if(type == 9) {          // PSAS element
            RdPSAS(groupNo, drGroup);
          } else if(type == 27) {         // VIV beam column
            drGroup.ElementType = 12;
            RdVIVBeam(groupNo, nels, mfst, drGroup);
          }
        } catch (Exception ex) {
          WriteErrStatus("Skip the rest of the element data import for group, " + 
                         drGroup.Name + " due to data error " + ex.Message + 
                         "\u0008 in data line: " + DF.CurrentLine);
        }
        group.Add(drGroup);
      }
    }    
    
    /// <summary>
    /// Reads nmat member strut materials of two lines each. Each starts as a copy of
    /// dbGenMat.GenericMaterial after Get("A36") or, failing that, First(), so fields the file
    /// lacks keep those values. Names are the group name without its dash plus the 1-based index.
    /// The record GetOrAdd returns is listed in matTable, so element cards can refer to it by
    /// number.
    /// </summary>
    private void RdMSMat(int igr, int nmat, ArrayList matTable, 
                         DB_Objects.DrGroup group) {
      if(dbGenMat.Get("A36") == false) {
        dbGenMat.First();
      }
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGenericMaterial mat  = new com.solvetix.CapView.DB.Objects.DrGenericMaterial(dbGenMat.GenericMaterial);
        int massNumber                  = i + 1;
        mat.Name                        =  group.NameWithoutDash + 
                                           massNumber.ToString();
        DF.ReadInt(0, 5); 
        mat.YoungsModulus             = DF.ReadDouble(5, 10);
        mat.StrainHM                  = DF.ReadDouble(15, 10);
        mat.YieldStress               = DF.ReadDouble(25, 10);
        DF.ReadDouble(35, 10);
        DF.ReadDouble(45, 10);
        DF.ReadDouble(55, 10);
        DF.GetNextLine();
        mat.MStrut.StrainSM1        = DF.ReadDouble(1, 9);
        mat.MStrut.StrainSM2        = DF.ReadDouble(10, 10);
        mat.WeightDensity         = DF.ReadDouble(20, 10);
        DF.ReadDouble(30, 10);
        mat.FluidDensity        = DF.ReadDouble(40, 10);
        DF.ReadDouble(50, 10);
        mat.FluidPressure       = DF.ReadDouble(60, 10);
        mat = dbGenMat.GetOrAdd(mat);
        matTable.Add(mat);
      }
    }    
    
    /// <summary>
    /// Reads one line per section plus RdHydro's lines. A value below 1e-6 at column 20 makes a
    /// general section of type 2 named after the group. Otherwise it makes a tube of type 0 whose
    /// internal fluid diameter is the outer diameter minus twice that value; for example, 0.5 and
    /// 0.02 give 0.46.
    /// </summary>
    private void RdMSTSec(int igr, int nsct, ArrayList secTable, 
                          DB_Objects.DrGroup group) {
      for(int i=0; i < nsct; i++) {
        DF.GetNextLine();
        DF.ReadInt(0, 5);
        DF.ReadInt(5, 5);
        int kths      = 0;
        double outDiameter = DF.ReadDouble(10, 10);
        double waveDiameter     = DF.ReadDouble(20, 10);
        double riserD   = DF.ReadDouble(60, 10);
        if(Math.Abs(waveDiameter) < 1e-06) {
          riserD = 0;
        } else {
          riserD = outDiameter - 2 * waveDiameter;
          kths        = 1;
        }
        CapViewObjects.SsLbSection newSec = new CapViewObjects.SsLbSection(0);
        newSec.Hydro.SH.RiserIntD = riserD;

        if(kths == 0) { // drill pipe
          newSec.Type = 2;
          newSec.Name = group.Name + (i + 1).ToString();
          newSec.General = new CapViewObjects.SecGeneral(outDiameter, 0, 0, 0, 0, 0, 0, 0);
        } else { // riser
          newSec.Type = 0;
          newSec.Tube = new CapViewObjects.SecTube(outDiameter, waveDiameter);
        }
        RdHydro(newSec);
        if(kths == 0) {
          newSec.General.DisplayDiameter   = newSec.General.WaveDiameter;
          newSec.General.InternalFluidDiameter = riserD;
        }
        secTable.Add(newSec);
      }
    }    

    /// <summary>
    /// Reads the control card, then a strength reduction card whose values go into the shared ms*
    /// fields for RdMacros, then materials, sections and element cards.
    /// </summary>
    private void RdMStrut(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      group.ElementType = 7;  // member strut

      DF.GetNextLine();
      int nmat      = DF.ReadInt(0, 5);
      if(nmat == 0) {nmat = 1; }
      int nsct      = DF.ReadInt(5, 5);
      if(nsct == 0) {nsct = 1; }
      group.NumOfGaussPoints = DF.ReadInt(10, 5);  // ngs
      DF.ReadDouble(15, 10);
      DF.GetNextLine();
      msIBuk  = DF.ReadInt(0, 5);    /// curvature flat indicator 0 or 1
      msWDepth = DF.ReadDouble(5, 10);/// water depth
      msHug = DF.ReadDouble(15, 10);  /// Amplitude of Wave or Acceleration
      msTWave = DF.ReadDouble(25, 10);/// wave period
      DF.ReadDouble(35, 10);

      ArrayList materialTable = new ArrayList();
      RdMSMat(igr, nmat, materialTable, group);
      
      ArrayList sectionTable  = new ArrayList();
      RdMSTSec(igr, nsct, sectionTable, group);
      
      DF.GetNextLine();
      int firstElement    =  DF.ReadInt(0, 5);
      // Each element card covers element numbers from its own number up to one before the next
      // card's number; the last card covers one element. The card's nodes serve the first element
      // and advance by step for each later one. Example: cards 5 and 9 with nodes 1-2 and step 1
      // make elements 5-8 joining 1-2, 2-3, 3-4 and 4-5. The counter i advances once per element
      // made.
      for(int i =1; i <= nels; ) {
        int nodeI           = DF.ReadInt(5, 5);
        int nodeJ           = DF.ReadInt(10, 5);
        int material        = DF.ReadInt(15, 5);
        if(material == 0) { material = 1; }
        int section         = DF.ReadInt(20, 5);
        if(section == 0) { section = 1; }
        int step            = DF.ReadInt(25, 5);
        if(step == 0) { step = 1; }
        int geomstiff       = DF.ReadInt(31, 2);
        int kth             = DF.ReadInt(33, 2);
        DF.ReadInt(35, 5);                       /// Number of Gauss integration points
        int buoy            = DF.ReadInt(40, 2);
        double stressOut    = DF.ReadDouble(45, 5);
        double preload      = DF.ReadDouble(50, 10);
        int nextElement     = 1;
        // When the element count is reached, no following line is read, so DF stays on this card
        // for the next group search.
        if(i == nels) {
          nextElement       = firstElement + 1;
        } else {
          DF.GetNextLine();
          nextElement       = DF.ReadInt(0, 5);
        }
        string eleName = group.NameDashAdded + firstElement.ToString();
        DB_Objects.DrGenericMaterial mat  = GetMaterial(material, materialTable, eleName);
        CapViewObjects.SsLbSection sec    = GetSection(section, sectionTable, eleName);
        for(int e = firstElement; e < nextElement; e++, i++) {
          DB_Objects.DrGenericMember memberStr = new DB_Objects.DrGenericMember(true);
          SetGenericeBeam(memberStr, group.NameDashAdded + e.ToString(), 
            nodeI, nodeJ, 0, null, null, null, null, 
            buoy, kth, mat, sec);
          memberStr.ObjectNumber = e;
          memberStr.GeomStiffness = geomstiff;
          // A positive stress output value switches the member to local stiffness, with KY and KZ
          // both set to that value.
          if(stressOut > 0) {
            memberStr.IsLocalK = true; memberStr.KY = stressOut; memberStr.KZ = stressOut;
          }
          memberStr.InitialForce = preload;
          if(dbGenMember.Add(memberStr) == false) { // report to users
          WriteWarning("Fail to add member " + memberStr.Name + " since it may have existed already.");
          }
          nodeI                   += step;
          nodeJ                   += step;
        }
        firstElement = nextElement;
      }
    }
    
    /// <summary>
    /// Fills the first stored soil profile from the group's header cards, writes the mud line into
    /// the water data, then reads materials and pile elements in general or automatic form. The
    /// profiles are saved at the end.
    /// </summary>
    private void RdPSAS(int igr, DB_Objects.DrGroup group) {
      group.ElementType = 8;  // PSAS

      DB_Objects.DfSoilProfiles profiles = new DB_Objects.DfSoilProfiles();
      profiles.Read();
      // Only the first stored profile is filled; automatic layers are appended to its existing
      // Props list.
      DB_Objects.DfSoilData soilProp = (DB_Objects.DfSoilData) profiles.SoilProfiles[0];

      DF.GetNextLine(); 
      // A "D" in the first column sets Response to 1, and "GNRL" at columns 1-4 selects the
      // general model; anything else gives 0 for each.
      soilProp.Response   = (DF.CurrentLine.Substring(0,1).Equals("D"))?
                            (char)1:
                            (char)0;
      soilProp.ModelType  = (DF.CurrentLine.Substring(1,4).Equals("GNRL"))?
                            (char)1:
                            (char)0;
      DF.CurrentLine.Substring(6,4).Equals("LAT1");
      DF.CurrentLine.Substring(6,4).Equals("LAT2");
      DF.ReadString(13, 2);
      soilProp.MudLine        = DF.ReadDouble(15, 10);
      // The mud line elevation is written straight into the water data file, separate from the
      // soil profiles.
      DB_Objects.DfWaterData waterDf = new DB_Objects.DfWaterData();
      waterDf.Read();
      waterDf.MudLineZElev = soilProp.MudLine;
      waterDf.Write();

      soilProp.LatDiam = DF.ReadDouble(25, 10);
      soilProp.AxlDiam = DF.ReadDouble(35, 10);
      soilProp.TipDiam = DF.ReadDouble(45, 10);
      DF.ReadDouble(55, 10);
      // Unless "COMN" appears at columns 66-69, one more card follows, and it is read without
      // keeping its values.
      if (DF.CurrentLine.Substring(66,4).Equals("COMN") == false)
      {
        DF.GetNextLine();
        DF.ReadString(3, 2);
        DF.ReadDouble(5, 10);
        DF.ReadString(18, 2);
        DF.ReadDouble(20, 10);
      }
      DF.GetNextLine(); 

      if(soilProp.ModelType == 1) {   // general
        RdGenPSASMat(igr);
        RdPSASPile(igr, soilProp, false);
      } else {                        // automatic
        RdAutoPSASMat(igr, soilProp);
        RdPSASPile(igr, soilProp, true);
      }
      /// write PSAS ground properties
      profiles.Write();
    }    
    
    /// <summary>
    /// Reads pile element cards until a line starting with "EPSAS". Node numbers at columns 9, 19
    /// and 29 (six wide) are checked against the known node names, but an invalid one is only
    /// reported. In general mode two further cards give soil resistance, gap and damping values; in
    /// automatic mode they are absent.
    /// </summary>
    private void RdPSASPile(int igr, DB_Objects.DfSoilData soilData, bool autoGen) {
      DF.GetNextLine();
      while(DF.CurrentLine.StartsWith("EPSAS") == false) {
        DB_Objects.DrPileElem pileElement = new DB_Objects.DrPileElem();
        DB_Objects.DbEntity.UpdateQuery(pileElement, true);
        string elementName = DF.ReadString(1, 4);
        pileElement.IsTip = (DF.ReadString(6, 3).Equals("TIP"));
        int nodeIFreeField = DF.ReadInt(9, 6);
        pileElement.NodeIFreeField = nodeIFreeField.ToString();
        if(IsValideKNodeName(pileElement.NodeIFreeField) == false) { 
          LineProcessFailed("Check the free field node of PSAS Element, " + 
            elementName);
        }
        int nodeJPile = DF.ReadInt(19, 6);
        pileElement.NodeJPile = nodeJPile.ToString();
        if(IsValideKNodeName(pileElement.NodeJPile) == false) { 
          LineProcessFailed("Check the pile node of PSAS Element, " + 
            elementName);
        }
        int nodeKAxialHead = DF.ReadInt(29, 6);
        pileElement.NodeKAxialDir = nodeKAxialHead.ToString();
        if(IsValideKNodeName(pileElement.NodeKAxialDir) == false) { 
          LineProcessFailed("Check the pile head node of PSAS Element, " + 
            elementName);
        }
        pileElement.ToPrint = (DF.ReadString(37, 3).Equals("YES"));
        pileElement.PileDiamLateral = DF.ReadDouble(40, 10);
        pileElement.PileDiamAxial = DF.ReadDouble(50, 10);
        pileElement.TributaryLength = DF.ReadDouble(60, 10);

        bool isAutoGen    = false;
        int  incStartNo   = 0;              // modifier for starting node number
        int  nodeIFreeFieldMod =1;          // modifier for free field  node number
        int  nodeJPileMod      =1;          // modifier for pile  node number
        int  nodeKAxialHeadMod =1;          // modifier for pile head  node number

        // A "+" in the first column of the element card means a generation card follows, holding a
        // repeat count and an increment for each node.
        if(DF.CurrentLine.StartsWith("+") == true) {
          isAutoGen   = true;
          DF.GetNextLine(); 
          incStartNo  = DF.ReadInt(5, 5);
          nodeIFreeFieldMod     = DF.ReadInt(10, 5); 
          nodeJPileMod          = DF.ReadInt(15, 5);
          nodeKAxialHeadMod     = DF.ReadInt(20, 5);
        }
        // Only general mode links each element to a named p-y material, "Soil-" plus the trimmed
        // label at columns 1-4.
        if(!autoGen) {
          DF.GetNextLine();
          pileElement.MatName = "Soil-" + DF.ReadString(1, 4).Trim();

          pileElement.PuLateralLoad = DF.ReadDouble(5, 10);
          pileElement.YcLateralDeflect = DF.ReadDouble(15, 10);
          pileElement.TucAxialCompress = DF.ReadDouble(25, 10);
          pileElement.ZcLateralDeflect = DF.ReadDouble(35, 10);
          // Ten blank columns make the tension capacity equal to the compression capacity.
          pileElement.TutAxial = (DF.ReadString(45, 10).Equals("          ")) ?
                                  pileElement.TucAxialCompress :
                                  DF.ReadDouble(45, 10);
          DF.GetNextLine();
          string gapClosureType = DF.ReadString(1, 4);
          int gapType = 0;
          // NONE, PART and FULL map to 0, 1 and 2; any other text keeps 0.
          if(gapClosureType.Equals("NONE")) { 
            gapType = 0;
          } else if(gapClosureType.Equals("PART")) { 
            gapType = 1;
          } else if(gapClosureType.Equals("FULL")) { 
            gapType = 2;
          }

          pileElement.GapType = gapType;
          pileElement.GapParam = DF.ReadDouble(5, 10);
          pileElement.DampLateral = DF.ReadDouble(15, 10);
          pileElement.DampAxial = DF.ReadDouble(25, 10);
        }
        string psasSoil        = "Soil-" + elementName; 
        pileElement.SeastarName = elementName;
        DF.GetNextLine();

        // Nodes are stepped back once so the first loop pass restores them, and the loop makes
        // incStartNo + 1 elements. Example: free field node 101 with increment 1 and count 2 gives
        // elements at 101, 102 and 103, each named by GetNextPSASName rather than by the card.
        if(isAutoGen == true) {
          nodeIFreeField    -= nodeIFreeFieldMod;
          nodeJPile         -= nodeJPileMod;
          nodeKAxialHead    -= nodeKAxialHeadMod;
        
          for(int innp=0; innp <= incStartNo; innp++) {
            string newElementName= GetNextPSASName();
            nodeIFreeField    += nodeIFreeFieldMod;
            nodeJPile         += nodeJPileMod;
            nodeKAxialHead    += nodeKAxialHeadMod;
            DB_Objects.DrPileElem ppl = new DB_Objects.DrPileElem(pileElement);
            DB_Objects.DbEntity.UpdateQuery(ppl, true);
            ppl.NodeIFreeField = nodeIFreeField.ToString();
            if(IsValideKNodeName(ppl.NodeIFreeField) == false) { 
              LineProcessFailed("Check the free field node of PSAS Element, " + 
                newElementName);
            }
            ppl.NodeJPile = nodeJPile.ToString();
            if(IsValideKNodeName(ppl.NodeJPile) == false) { 
              LineProcessFailed("Check the pile node of PSAS Element, " + 
                newElementName);
            }
            ppl.NodeKAxialDir = nodeKAxialHead.ToString();
            if(IsValideKNodeName(ppl.NodeKAxialDir) == false) { 
              LineProcessFailed("Check the pile head node of PSAS Element, " + 
                newElementName);
            }

            ppl.Name    = newElementName;
            if(dbPileElem.Add(ppl) == false) { // report to users
              WriteWarning("Fail to add PSAS element " + ppl.Name + 
                           " since it may have existed already.");
            }
          }
        } else {
          // A single element is named "Soil-" plus the untrimmed four-column card name.
          pileElement.Name    = psasSoil;
          if(dbPileElem.Add(pileElement) == false) { // report to users
            WriteWarning("Fail to add PSAS element " + pileElement.Name + 
                           " since it may have existed already.");
          }
        }
      }
    }
    
    /// <summary>
    /// Returns the first "Soil-N" the pile table does not contain, with N counting up from
    /// psasNumber. psasNumber stays at that N, so the name is passed over on the next call only
    /// once a record with it has been added.
    /// </summary>
    private string GetNextPSASName() {
      while(dbPileElem.Contains("Soil-"+psasNumber.ToString())) {
        psasNumber++;
      }
      return "Soil-"+psasNumber.ToString();
    }
    
    /// <summary>
    /// Reads p-y material blocks until a line starting with "EGINP". Each block has two cards of
    /// lateral and axial parameters, then the lateral (py) and axial (tqz) curve points, and ends
    /// by stepping onto the next block's first line. Names are "Soil-" plus the trimmed label,
    /// matching the MatName given to general pile elements.
    /// </summary>
    private void RdGenPSASMat(int igr) {
      while(!DF.CurrentLine.StartsWith("EGINP")) {
          DB_Objects.DrSoilPyMat mat = new DB_Objects.DrSoilPyMat();
          mat.Name     = "Soil-" + DF.ReadString(1, 4).Trim();
          mat.gamma    = DF.ReadDouble(5, 10);
          mat.gMod     = DF.ReadDouble(15, 10);
          mat.nYPoints = DF.ReadInt(25, 5);
          mat.betaL    = DF.ReadDouble(30, 10);
          mat.lamdaL   = DF.ReadDouble(40, 10);
          mat.sigDefL  = DF.ReadDouble(50, 10);
          mat.exponent = DF.ReadDouble(60, 10);
          DF.GetNextLine();
          mat.nZPoints = DF.ReadInt(0, 5);
          mat.betaA    = DF.ReadDouble(5, 10);
          mat.lamdaA   = DF.ReadDouble(15, 10);
          mat.sigDefA  = DF.ReadDouble(25, 10);
          SetSoilCurves(mat.py, mat.nYPoints);
          SetSoilCurves(mat.tqz, mat.nZPoints);
          dbSoilPyMat.Add(mat);
          DF.GetNextLine();
       }
    }    
    
    /// <summary>
    /// Reads noPoints points, two per line with three 10-column values each, into the existing
    /// array. Zero or negative counts read nothing.
    /// </summary>
    private void SetSoilCurves(com.solvetix.Objects.Double3D[] soilCurves, int noPoints) {
      if(noPoints > 0) {
        int j = 0;
        for(j = 1; j < noPoints; j+=2) {
          int n = j-1;
          DF.GetNextLine();
          soilCurves[n]= new com.solvetix.Objects.Double3D(DF.ReadDouble(0, 10),
                                                             DF.ReadDouble(10, 10),
                                                             DF.ReadDouble(20, 10));
          soilCurves[j]= new com.solvetix.Objects.Double3D(DF.ReadDouble(30, 10),
                                                             DF.ReadDouble(40, 10),
                                                             DF.ReadDouble(50, 10));
          
        } 
        // An odd count leaves one point for a line of its own. Example: 5 points fill slots 0-1
        // and 2-3 from two lines, then the loop exits with j = 5, so slot 4 is read from a third
        // line; 4 points use exactly two lines.
        if(j == noPoints) {
          int n = j-1;
          DF.GetNextLine();
          soilCurves[n]= new com.solvetix.Objects.Double3D(DF.ReadDouble(0, 10),
                                                             DF.ReadDouble(10, 10),
                                                             DF.ReadDouble(20, 10));
            
        }                                          

      }
    }    
    
    /// <summary>
    /// Reads soil layers until a line starting with "EPROF". Each CLAY or SAND card at columns 1-4
    /// becomes one property record appended to soilData.Props.
    /// </summary>
    private void RdAutoPSASMat(int igr, DB_Objects.DfSoilData soilData) {
      while(!DF.CurrentLine.StartsWith("EPROF")) {
          DB_Objects.DfSoilProperties prop = new DB_Objects.DfSoilProperties();
          if(DF.ReadString(1, 4).Equals("CLAY") == true) {
            prop.Type             = (char)0;   // clay
            prop.Depth            = DF.ReadDouble(20, 10);
            prop.Density          = DF.ReadDouble(30, 10);
            prop.Cu               = DF.ReadDouble(40, 10);
            string clayType           = DF.ReadString(6, 4);
            // Clay types other than SOFT or STIF keep the new object's default.
            if(clayType.Equals("SOFT")) {
              prop.ClayType           = (char)0;
            }  else if(clayType.Equals("STIF")) {
              prop.ClayType           = (char)1;
            } 
            string loading            = DF.ReadString(16, 4);
            // Consolidation NC, OC and UC map to 0, 1 and 2, and any other text maps to 0.
            if(loading.Equals("NC  ")) {
              prop.Consolidation      = (char)0;
            } else if(loading.Equals("OC  ")) {
              prop.Consolidation      = (char)1;
            } else if(loading.Equals("UC  ")) {
              prop.Consolidation      = (char)2;
            } else {    // default
              prop.Consolidation      = (char)0;
            }
          } else if(DF.ReadString(1, 4).Equals("SAND") == true) {
            prop.Type             = (char)1;   // sand
            prop.Depth            = DF.ReadDouble(20, 10);
            prop.Density          = DF.ReadDouble(30, 10);
            prop.Angle            = DF.ReadDouble(40, 10);
            // For sand, the packing state replaces Type: LOOSE gives 1, MEDIUM 2 and DENSE 3, and
            // other text keeps 1.
            string stateOfPacking     = DF.ReadString(6, 6);
            if(stateOfPacking.Equals("LOOSE ")) {
              prop.Type           = (char)1;
            } else if(stateOfPacking.Equals("MEDIUM")) {
              prop.Type           = (char)2;
            } else if(stateOfPacking.Equals("DENSE ")) {
              prop.Type           = (char)3;
            }
          } else {
            // Lines that are neither CLAY nor SAND are passed over, and running out of input ends
            // the loop.
            if(DF.GetNextLine() == false) {break;}
            continue;
          }
          bool usePreviousValue = true;
          // After a layer card, the following lines are passed over until the next CLAY, SAND or
          // EPROF line, so continuation cards are not read.
          while(usePreviousValue) {
            DF.GetNextLine();
            if(DF.ReadString(1, 4).Equals("CLAY")  ||
               DF.ReadString(1, 4).Equals("SAND")  ||
               DF.CurrentLine.StartsWith("EPROF")) {
               break;
            }
          }
          soilData.Props.Add(prop);
       }
    }
    
    /// <summary>
    /// Zero gives null, meaning no catenary. Other values give "Cat" with one-character numbers
    /// padded to two; for example, 7 gives "Cat07" and 12 gives "Cat12".
    /// </summary>
    private string getCatenaryName(int kic) {
      string catLine    = null;
      if(kic != 0) {
        string stKic      = kic.ToString();
        catLine           = "Cat";
        if(stKic.Length < 2) {catLine += "0"; }
        catLine           += stKic;
      }
      return catLine;
    }   

    /// <summary>
    /// Handles types 4, 14 and 21. The control card gives the material, section, eccentricity and
    /// release counts. Each element uses two cards. The final material copies the base material and
    /// takes its weight density and fluid values from the section's entry in the parallel
    /// section-material table.
    /// </summary>
    private void RdBeamCol(int igr, int nels, int mfst, DB_Objects.DrGroup group, int elementType) {
      // Type 21 maps to element type 5 and also has a KSF field and an extra card; types 4 and 14
      // map to 3.
      if(elementType == 21) {
        group.ElementType = 5;
      } else {
        group.ElementType = 3;
      }
      DF.GetNextLine();
      int nmat            = DF.ReadInt(0, 5);
      if(nmat == 0) { nmat     = 1; }
      int nsct            = DF.ReadInt(5, 5);
      if(nsct == 0) { nsct     = 1; }
      int nec             = DF.ReadInt(10, 5);
      int nrl             = DF.ReadInt(15, 5);
      group.NumOfGaussPoints = DF.ReadInt(20, 5);
      group.WaveMomentCode = DF.ReadInt(25, 5);
      if(elementType == 21) {
        DF.ReadDouble(35, 10); //KSF
        DF.GetNextLine();
      }
      ArrayList materialTable = new ArrayList();
      // RdBCMat only lists the materials; they reach the material table later, merged per element
      // card.
      RdBCMat(igr, nmat, materialTable, group, elementType);

      ArrayList sectionTable = new ArrayList();
      ArrayList sectionGenMatTable = new ArrayList();
      RdBCSec(igr, nsct, sectionTable, sectionGenMatTable, group);
      
      ArrayList eccTable   = new ArrayList();
      if(nec > 0) {
        RdEndEcc(igr, nec, eccTable, 1); 
      }
      if(nrl > 0) {
        // Release cards are only consumed, so none of their settings reach the members.
        for(int i=0; i < nrl; i++) {DF.GetNextLine();} // ignore releases
      }
      DF.GetNextLine();
      int lastElement = DF.ReadInt(0, 5);
      for(int i=1; i <= nels; ) {
        int nodeI         = DF.ReadInt(5, 5);
        int nodeJ         = DF.ReadInt(10, 5);
        int inc           = DF.ReadInt(15, 5);
        if(inc == 0) {inc = 1;} 
        int nodeK         = DF.ReadInt(20, 5);
        // Node K codes -2 and -3 are both stored as 0.
        if(nodeK == -2 || nodeK == -3) {nodeK = 0;}
        int mater         = DF.ReadInt(35, 5);
        if(mater == 0) {mater = 1;}
        int sect          = DF.ReadInt(40, 5);
        if(sect == 0) {sect = 1;}
        int ecc           = DF.ReadInt(45, 5);
        DF.ReadInt(50, 5);
        DF.ReadInt(55, 5);
        int geomstiff     = DF.ReadInt(60, 5);
        DF.ReadInt(65, 5);
        int kic           = DF.ReadInt(70, 5);
        string catName    = getCatenaryName(kic);
        int buoy          = DF.ReadInt(75, 2);
        DF.ReadInt(77, 2);                 // ngs
        int kth           = DF.ReadInt(79, 1);
        DF.GetNextLine();
        double localStiff = 0.0;
        // For type 21, column 35 of the second card sets a local stiffness; other types read and
        // drop that card's five fields.
        if(elementType == 21) {
          DF.ReadDouble(0, 10);
          localStiff      = DF.ReadDouble(35, 10);
        } else { 
          DF.ReadDouble(0, 10);
          DF.ReadDouble(10, 10);
          DF.ReadDouble(20, 10);
          DF.ReadDouble(30, 10);
          DF.ReadDouble(40, 10);
        }
        int nextElement     = 1;
        if(i == nels) {
          nextElement       = lastElement + 1;
        } else {
          DF.GetNextLine();
          nextElement       = DF.ReadInt(0, 5);
        }
        string eleName = group.NameDashAdded + lastElement.ToString();
        DB_Objects.DrGenericMaterial baseMat = GetMaterial(mater, materialTable, eleName);
        // The section number indexes both the section table and the section-material table, which
        // RdBCSec fills in step.
        DB_Objects.DrGenericMaterial secMat  = GetMaterial(sect, sectionGenMatTable, eleName);
        CapViewObjects.SsLbSection sec    = GetSection(sect, sectionTable, eleName);
        DB_Objects.DrGenericMaterial mat  = new DB_Objects.DrGenericMaterial(baseMat);
        mat.WeightDensity = secMat.WeightDensity;
        mat.FluidDensity  = secMat.FluidDensity;
        mat.FluidPressure = secMat.FluidPressure;
        // The merged copy is stored through GetOrAdd before being shared by every element of this
        // card.
        mat = dbGenMat.GetOrAdd(mat);
        CapViewObjects.EndEccentricity endEcc = GetEccentricity(ecc, eccTable, eleName);
        for(int j = lastElement; j < nextElement; j++, i++) {
          DB_Objects.DrGenericMember c = new DB_Objects.DrGenericMember(true);
          SetGenericeBeam(c, group.NameDashAdded + j.ToString(), 
                          nodeI, nodeJ, nodeK, endEcc, catName, null, null, 
                          buoy, kth, mat, sec);
          c.ObjectNumber = j;
          c.GeomStiffness = geomstiff;
          if(localStiff > 0) {
            c.KY = localStiff;
            c.KZ = localStiff;
          }
          if(dbGenMember.Add(c) == false) { // report to users
            WriteWarning("Fail to add member " + c.Name + " since it may have existed already.");
          }
          nodeI   += inc;
          nodeJ   += inc;
        }
        lastElement = nextElement;
      }
    }    
    
    /// <summary>
    /// Reads truss materials of two lines each from the same base copy as the other readers. This
    /// layout adds compression yield stress and Poisson's ratio on the first line.
    /// </summary>
    private void RdNLTMat(int igr, int nmat, ArrayList matTable, 
                          DB_Objects.DrGroup group) {
      if(dbGenMat.Get("A36") == false) {
        dbGenMat.First();
      }
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGenericMaterial mat  = new DB_Objects.DrGenericMaterial(dbGenMat.GenericMaterial);
        int massNumber                  = i + 1;
        mat.Name                        = group.NameWithoutDash + 
                                           massNumber.ToString();
        DF.ReadInt(0, 5); 
        mat.YoungsModulus             = DF.ReadDouble(5, 10);
        mat.StrainHM                  = DF.ReadDouble(15, 10);
        mat.YieldStress               = DF.ReadDouble(25, 10);
        mat.CompYieldStress           = DF.ReadDouble(35, 10);
        mat.PoissonsRatio             = DF.ReadDouble(45, 10);
        DF.GetNextLine();
        mat.WeightDensity         = DF.ReadDouble(0, 10);
        DF.ReadDouble(10, 10);
        mat.FluidDensity        = DF.ReadDouble(20, 10);
        DF.ReadDouble(30, 10);
        mat.FluidPressure       = DF.ReadDouble(40, 10);
        mat = dbGenMat.GetOrAdd(mat);
        matTable.Add(mat);
      }
    }    
    
    /// <summary>
    /// Follows the same section rules as RdMSTSec, with the outer diameter, wall and internal
    /// diameter at columns 5, 15 and 25.
    /// </summary>
    private void RdNLTSec(int igr, int nsct, ArrayList secTable, DB_Objects.DrGroup group) {
      for(int i=0; i < nsct; i++) {
        DF.GetNextLine();
        DF.ReadInt(0, 5);
        int kths      = 0;
        double outDiameter = DF.ReadDouble(5, 10);
        double waveDiameter     = DF.ReadDouble(15, 10);
        double riserD   = DF.ReadDouble(25, 10);
        if(Math.Abs(waveDiameter) < 1e-06) {
          riserD = 0;
        } else {
          riserD = outDiameter - 2 * waveDiameter;
          kths        = 1;
        }
        CapViewObjects.SsLbSection newSec = new CapViewObjects.SsLbSection(0);
        newSec.Hydro.SH.RiserIntD = riserD;

        if(kths == 0) { // drill pipe
          newSec.Type = 2;
          newSec.Name = group.Name + (i + 1).ToString();
          newSec.General = new CapViewObjects.SecGeneral(outDiameter, 0, 0, 0, 0, 0, 0, 0);
        } else { // riser
          newSec.Type = 0;
          newSec.Tube = new CapViewObjects.SecTube(outDiameter, waveDiameter);
        }
        RdHydro(newSec);
        if(kths == 0) {
          newSec.General.DisplayDiameter   = newSec.General.WaveDiameter;
          newSec.General.InternalFluidDiameter = riserD;
        }
        secTable.Add(newSec);
      }
    }    
    
    /// <summary>
    /// Reads the control card (material and contact plane counts, zero meaning one), then the two
    /// tables, then nels element cards of one line each.
    /// </summary>
    private void RdGap(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      group.ElementType = ElementType.Gap;  // gap
      DF.GetNextLine();
      int nmat      = DF.ReadInt(0, 5);
      if(nmat == 0) {nmat = 1; }
      int nctp      = DF.ReadInt(5, 5);
      if(nctp == 0) {nctp = 1; }

      ArrayList materialTable = new ArrayList();
      RdGapMat(igr, nmat, materialTable, group);

      ArrayList contactPTable = new ArrayList();
      RdGapContactP(igr, nctp, contactPTable, group);

      for(int i=0; i < nels; i++) {
        DF.GetNextLine();
        DB_Objects.DrGapElement gapElement = new DB_Objects.DrGapElement(true);
        int ELEMNT            = DF.ReadInt(0, 5);
        gapElement.Node1N       = DF.ReadInt(5, 5).ToString();
        gapElement.Node2I       = DF.ReadInt(10, 5).ToString();
        gapElement.Node3J       = DF.ReadInt(15, 5).ToString();
        gapElement.Node4M       = DF.ReadInt(20, 5).ToString();
        int M                 = DF.ReadInt(25, 5);
        if( M == 0) { M = 1; }
        // Material index M, with zero taken as 1, picks materialTable[M-1].
        gapElement.Mat          = ((DB_Objects.DrGapMaterial)materialTable[M-1]).Name;
        gapElement.PrintOutput  = DF.ReadInt(30, 5)==1;
        gapElement.Tola         = DF.ReadDouble(35, 10);
        int K1                = DF.ReadInt(45, 5);
        // A contact plane is linked only when K1 is positive.
        if(K1 > 0) {
          gapElement.ContactPlane =((DB_Objects.DrGapContactPlane)contactPTable[K1-1]).Name;
        }
        gapElement.Name         = group.NameDashAdded + ELEMNT.ToString();
        gapElement.ObjectNumber = ELEMNT;
        if(dbGapElem.Add(gapElement) == false) { // report to users
        WriteWarning("Fail to add Gap Friction element " + gapElement.Name 
                      + " since it may have existed already.");
        }
      }
    }    
    
    /// <summary>
    /// Each gap material takes two lines: gap, three stiffness and yield values, tangential
    /// stiffness and friction, then three rotational stiffnesses. Names are the group name without
    /// its dash plus the 1-based index.
    /// </summary>
    private void RdGapMat(int igr, int nmat, ArrayList matTable, DB_Objects.DrGroup group) {
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGapMaterial mat  = new DB_Objects.DrGapMaterial();
        int massNumber                  = i + 1;
        mat.Name                        = group.NameWithoutDash + 
                                           massNumber.ToString();
        mat.Gap                       =  DF.ReadDouble(0, 10);
        mat.K1                        =  DF.ReadDouble(10, 10);
        mat.YF1                       =  DF.ReadDouble(20, 10);
        mat.K2                        =  DF.ReadDouble(30, 10);
        mat.YF2                       =  DF.ReadDouble(40, 10);
        mat.K3                        =  DF.ReadDouble(50, 10);
        mat.Ktang                     =  DF.ReadDouble(60, 10);
        mat.FCoeff                    =  DF.ReadDouble(70, 10);
        DF.GetNextLine();
        mat.Krx                       = DF.ReadDouble(0, 10);
        mat.Kry                       = DF.ReadDouble(10, 10);
        mat.Krz                       = DF.ReadDouble(20, 10);
        mat = dbGapMat.GetOrAdd(mat);
        matTable.Add(mat);
      }
    }

    private void RdGapContactP(int igr, int ncp, ArrayList cpTable, DB_Objects.DrGroup group) {
      for(int i=0; i < ncp; i++) {
        DF.GetNextLine();
        DB_Objects.DrGapContactPlane cp = new DB_Objects.DrGapContactPlane();
        int number                    = i + 1;
        cp.Name                       = group.NameWithoutDash + 
                                          number.ToString();
        cp.RefNodeCoord               = new com.solvetix.Objects.Double3D(
                                          DF.ReadDouble(5, 10), 
                                          DF.ReadDouble(15, 10),
                                          DF.ReadDouble(25, 10));
        cp.VectorNormal               = new com.solvetix.Objects.Double3D(
                                          DF.ReadDouble(35, 10),
                                          DF.ReadDouble(45, 10),
                                          DF.ReadDouble(55, 10));
        cp.VectorI                    = new com.solvetix.Objects.Double3D(
                                          DF.ReadDouble(65, 10),
                                          DF.ReadDouble(75, 10),
                                          DF.ReadDouble(85, 10));
        cp = dbGapContactP.GetOrAdd(cp);
        cpTable.Add(cp);
      }
    }
    
    /// <summary>
    /// Element cards follow the same numbering-range rule as RdMStrut, with the node step read from
    /// column 35.
    /// </summary>
    private void RdNLTruss(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      group.ElementType = 0;  // truss
      DF.GetNextLine();
      int nmat      = DF.ReadInt(0, 5);
      if(nmat == 0) {nmat = 1; }
      int nsct      = DF.ReadInt(5, 5);
      if(nsct == 0) {nsct = 1; }
      group.NumOfGaussPoints = DF.ReadInt(10, 5);
      ArrayList materialTable = new ArrayList();
      RdNLTMat(igr, nmat, materialTable, group);
      
      ArrayList sectionTable = new ArrayList();
      RdNLTSec(igr, nsct, sectionTable, group);
      
      DF.GetNextLine();
      int firstElement    =  DF.ReadInt(0, 5);
      for(int i =1; i <= nels; ) {
        int nodeI             = DF.ReadInt(5, 5);
        int nodeJ             = DF.ReadInt(10, 5);
        int material          = DF.ReadInt(15, 5);
        if(material == 0) {material = 1;}
        int section           = DF.ReadInt(20, 5);
        if(section == 0) {section = 1;}
        // The value at column 25 becomes each member's initial force.
        double Hug            = DF.ReadDouble(25, 10);
        int inc               = DF.ReadInt(35, 5);
        if(inc == 0) {inc = 1;} 
        int geomstiff         = DF.ReadInt(40, 5);
        int kth               = DF.ReadInt(45, 5);
        DF.ReadInt(50, 5);
        int kic               = DF.ReadInt(55, 5);
        string catName        = getCatenaryName(kic);
        DF.ReadInt(60, 5);    // ngs

        int buoy              = DF.ReadInt(65, 5);
        // Each element card has a second card, which is read past without use before the next
        // element card.
        DF.GetNextLine();
        int nextElement     = 1;
        if(i == nels) {
          nextElement       = firstElement + 1;
        } else {
          DF.GetNextLine();
          nextElement       = DF.ReadInt(0, 5);
        }
        string eleName = group.NameDashAdded + firstElement.ToString();
        DB_Objects.DrGenericMaterial mat  = GetMaterial(material, materialTable, eleName);
        CapViewObjects.SsLbSection sec    = GetSection(section, sectionTable, eleName);
        for(int e = firstElement; e < nextElement; e++, i++) {
          DB_Objects.DrGenericMember memberStr = new DB_Objects.DrGenericMember(true);
          SetGenericeBeam(memberStr, group.NameDashAdded + e.ToString(), nodeI, nodeJ, 0, null, catName, null, null,
                          buoy, kth, mat, sec);
          memberStr.ObjectNumber = e;
          memberStr.GeomStiffness = geomstiff;
          memberStr.InitialForce = Hug;
          if(dbGenMember.Add(memberStr) == false) { // report to users and continue
          WriteWarning("Fail to add member " + memberStr.Name + " since it may have existed already.");
          }
          nodeI   += inc;
          nodeJ   += inc;
        }
        firstElement = nextElement;
      }
    }    

    /// <summary>
    /// Header and body are split so that RdVIVBeam can read its extra cards between them; type 2
    /// groups run the two back to back.
    /// </summary>
    private void RdLDBeam(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      int nmat = 0;
      int nsct = 0;
      RdLDBeam1(igr, nels, mfst, group, out nmat, out nsct);
      RdLDBeam2(igr, nels, mfst, group, nmat, nsct);
    }
    
    /// <summary>
    /// Type 27 groups share the beam layout, with the VIV cards placed right after the control
    /// card.
    /// </summary>
    private void RdVIVBeam(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      int nmat = 0;
      int nsct = 0;
      RdLDBeam1(igr, nels, mfst, group, out nmat, out nsct);
      RdVIVBeamHeader(group);
      RdLDBeam2(igr, nels, mfst, group, nmat, nsct);
    }

    /// <summary>
    /// Reads the VIV settings: the algorithm from column 25 of the line RdLDBeam1 left current,
    /// stored minus one so 1 becomes 0. Next come a card of thirteen values up to column 115 and a
    /// card with the binary file name in columns 0-59. The record takes the group's name and is
    /// added through a new DbGroupVIV.
    /// </summary>
    private void RdVIVBeamHeader(DB_Objects.DrGroup group) {
      DB_Objects.DrGroupVIV vivHeader = new DB_Objects.DrGroupVIV();
      vivHeader.Name = group.Name;
      ((CapViewObjects.GroupVIV) vivHeader).Algorithm = DF.ReadInt(25,5) - 1;
      DF.GetNextLine();
      ((CapViewObjects.GroupVIV) vivHeader).OscillatoryLoad       = DF.ReadInt(0,5);
      ((CapViewObjects.GroupVIV) vivHeader).CorrelationNumber     = DF.ReadInt(5,5);
      ((CapViewObjects.GroupVIV) vivHeader).StrouhalNumber        = DF.ReadDouble(10,10);
      ((CapViewObjects.GroupVIV) vivHeader).LiftCoefficient       = DF.ReadDouble(20,10);
      ((CapViewObjects.GroupVIV) vivHeader).DragCoefficient       = DF.ReadDouble(30,10);
      ((CapViewObjects.GroupVIV) vivHeader).TimeMotionTrackingBegin = DF.ReadDouble(40,10);
      ((CapViewObjects.GroupVIV) vivHeader).TimeLockin            = DF.ReadDouble(50,10);
      ((CapViewObjects.GroupVIV) vivHeader).TimeMorisonStop       = DF.ReadDouble(60,10);
      ((CapViewObjects.GroupVIV) vivHeader).DistributionParam     = DF.ReadDouble(70,10);
      ((CapViewObjects.GroupVIV) vivHeader).CutoffAmplitudeRatio = DF.ReadDouble(80,10);
      ((CapViewObjects.GroupVIV) vivHeader).RandomNumberSeed    = DF.ReadInt(90,10);
      ((CapViewObjects.GroupVIV) vivHeader).LockinParameter = DF.ReadDouble(100,10);
      ((CapViewObjects.GroupVIV) vivHeader).PronyMethodNOP  = DF.ReadInt(110,5);
      DF.GetNextLine();
      ((CapViewObjects.GroupVIV) vivHeader).VIVBinFileName  = DF.ReadStringTrim(0,60);

      DB_Objects.DbGroupVIV b = new DB_Objects.DbGroupVIV();
      b.Add(vivHeader);
    }
    
    /// <summary>
    /// Reads the control card, with zero material or section counts taken as 1, and leaves DF on
    /// it.
    /// </summary>
    private void RdLDBeam1(int igr, int nels, int mfst, DB_Objects.DrGroup group,
      out int nmat, out int nsct) {
      DF.GetNextLine();
      nmat      = DF.ReadInt(0, 5);
      if(nmat == 0) {nmat = 1; }
      nsct      = DF.ReadInt(5, 5);
      if(nsct == 0) {nsct = 1; }
      group.NumOfGaussPoints = DF.ReadInt(10, 5);
      group.WaveMomentCode = DF.ReadInt(15, 5);
    }
    
    /// <summary>
    /// Reads materials, sections, then element cards that use the same numbering-range rule as
    /// RdMStrut, with the node step from column 15.
    /// </summary>
    private void RdLDBeam2(int igr, int nels, int mfst, DB_Objects.DrGroup group,
      int nmat, int nsct) {
      ArrayList materialTable = new ArrayList();    
      RdLDBMat(igr, nmat, materialTable, group); 

      ArrayList sectionTable = new ArrayList();
      RdLDBSec(igr, nsct, sectionTable, group);
      
      DF.GetNextLine();
      int lastElement = DF.ReadInt(0, 5);
      for(int i=1; i <= nels; ) {
        int nodeI         = DF.ReadInt(5, 5);
        int nodeJ         = DF.ReadInt(10, 5);
        int inc           = DF.ReadInt(15, 5);
        if(inc == 0) {inc = 1;} 
        int nodeK         = DF.ReadInt(20, 5);
        if(nodeK == -2 || nodeK == -3) {nodeK = 0;}
        int mater         = DF.ReadInt(25, 5);
        if(mater == 0) {mater = 1;}
        int sect          = DF.ReadInt(30, 5);
        if(sect == 0) {sect = 1;}
        int kth           = DF.ReadInt(35, 5);
        int BoATMott      = DF.ReadInt(40, 5);
        int GEOMTSTIFF    = DF.ReadInt(45, 5);
        DF.ReadInt(50, 5);
        DF.ReadInt(55, 5);  // ngs
        int kic           = DF.ReadInt(60, 5);

        // Builds the catenary name with the same rule as getCatenaryName.
        string catName = null;
        if(kic != 0) {
          string stKic    = kic.ToString();
          catName         = "Cat";
          if(stKic.Length < 2) {catName += "0";}
          catName         += stKic;
        }
        double preload    = DF.ReadDouble(65, 10);
        int buoy          = DF.ReadInt(75, 5);
        int nextElement     = 1;
        if(i == nels) {
          nextElement       = lastElement + 1;
        } else {
          DF.GetNextLine();
          nextElement       = DF.ReadInt(0, 5);
        }
        string eleName = group.NameDashAdded + lastElement.ToString();
        DB_Objects.DrGenericMaterial mat  = GetMaterial(mater, materialTable, eleName);
        CapViewObjects.SsLbSection sec    = GetSection(sect, sectionTable, eleName);
        for(int j = lastElement; j < nextElement; j++, i++) {
          DB_Objects.DrGenericMember c = new DB_Objects.DrGenericMember(true);
          SetGenericeBeam(c, group.NameDashAdded + j.ToString(), nodeI, nodeJ, nodeK, null, catName, null, null,
                          buoy, kth, mat, sec);
          c.ObjectNumber = j;
          
          // GEOMTSTIFF 1 together with BoATMott 1 gives 0, GEOMTSTIFF 2 gives 2, and anything else
          // gives 1; for example, 1 with BoATMott 0 gives 1.
          if(BoATMott == 1 && GEOMTSTIFF == 1) {
            c.GeomStiffness       = 0;
          } else if(GEOMTSTIFF == 2) {
            c.GeomStiffness       = 2;
          } else {
            c.GeomStiffness       = 1;
          }
          c.InitialForce = preload;
          if(dbGenMember.Add(c) == false) { // report to users
          WriteWarning("Fail to add member " + c.Name + " since it may have existed already.");
          }
          nodeI   += inc;
          nodeJ   += inc;
        }
        lastElement = nextElement;
      }
    }    

    /// Private
    private void RdEndEcc(int igr, int neec, ArrayList eccTable, int type) {
      // Each eccentricity takes one line, parsed by EndEccentricity.Read with a type code: 1 from
      // beam columns and 0 from generic linear beams.
      for(int i=0; i < neec; i++) {
        DF.GetNextLine();
        CapViewObjects.EndEccentricity ecc = CapViewObjects.EndEccentricity.Read(DF, type);
        eccTable.Add(ecc);
      }
    }
    
    /// <summary>
    /// Reads the type 3 control card, including the eccentricity count at column 20, then
    /// materials, sections and eccentricities, then element cards with the same numbering-range
    /// rule as the other beams.
    /// </summary>
    private void RdGenericLBeam(int igr, int nels, int mfst, DB_Objects.DrGroup group) {
      group.ElementType = 2;
      DF.GetNextLine();
      int nmat          = DF.ReadInt(0, 5);
      if(nmat == 0) {nmat = 1; }
      int nsct          = DF.ReadInt(5, 5);
      if(nsct == 0) {nsct = 1; }
      group.NumOfGaussPoints = DF.ReadInt(10, 5);
      group.WaveMomentCode = DF.ReadInt(15, 5);
      int nat           = DF.ReadInt(20, 5);
      ArrayList materialTable = new ArrayList();    
      RdGenericLBMat(igr, nmat, materialTable, group); 

      ArrayList sectionTable = new ArrayList();
      GenericLBSec(igr, nsct, sectionTable, group);

      ArrayList eccTable   = new ArrayList();
      if(nat > 0) {
        RdEndEcc(igr, nat, eccTable, 0); 
      }
      
      DF.GetNextLine();
      int lastElement = DF.ReadInt(0, 5);
      for(int i=1; i <= nels; ) {
        int nodeI         = DF.ReadInt(5, 5);
        int nodeJ         = DF.ReadInt(10, 5);
        int inc           = DF.ReadInt(15, 5);
        if(inc == 0) {inc = 1;} 
        int nodeK         = DF.ReadInt(20, 5);
        if(nodeK == -2 || nodeK == -3) {nodeK = 0;}
        int mater         = DF.ReadInt(25, 5);
        if(mater == 0) {mater = 1;}
        int sect          = DF.ReadInt(30, 5);
        if(sect == 0) {sect = 1;}
        int kth           = DF.ReadInt(35, 5);
        int geomstiff     = DF.ReadInt(40, 5);
        DF.ReadInt(45, 5);  // ngs
        int kic           = DF.ReadInt(50, 5);
        string catName    = getCatenaryName(kic);
        double preload    = DF.ReadDouble(55, 10);
        int buoy          = DF.ReadInt(65, 2);

        int ibd           = 0;
        int idu           = 0;
        // The card layout depends on the file version. Below 3.99 the eccentricity index and
        // release flag sit at columns 67 (two wide) and 69; otherwise they sit at 67 (three wide)
        // and 70.
        if(DF.FormatVersion < 3.99) {
          ibd             = DF.ReadInt(67, 2);
          idu             = DF.ReadInt(69, 2);
        } else {
          ibd             = DF.ReadInt(67, 3);
          idu             = DF.ReadInt(70, 2);
        }

        com.solvetix.Objects.Bool6D endReleaseI  = null;
        com.solvetix.Objects.Bool6D endReleaseJ  = null;
        if(idu == 1) {
          DF.GetNextLine();
          endReleaseI = new com.solvetix.Objects.Bool6D(DF.CurrentLine.Substring(4,6));
          endReleaseJ = new com.solvetix.Objects.Bool6D(DF.CurrentLine.Substring(14,6));
        }
        int nextElement     = 1;
        if(i == nels) {
          nextElement       = lastElement + 1;
        } else {
          DF.GetNextLine();
          nextElement       = DF.ReadInt(0, 5);
        }
        string eleName = group.NameDashAdded + lastElement.ToString();
        DB_Objects.DrGenericMaterial mat  = GetMaterial(mater, materialTable, eleName);
        CapViewObjects.SsLbSection sec    = GetSection(sect, sectionTable, eleName);
        CapViewObjects.EndEccentricity ecc =
          GetEccentricity(ibd, eccTable, eleName);

        for(int j = lastElement; j < nextElement; j++, i++) {
          DB_Objects.DrGenericMember c = new DB_Objects.DrGenericMember(true);
          SetGenericeBeam(c, group.NameDashAdded + j.ToString(), nodeI, nodeJ, nodeK, ecc, catName, 
                          endReleaseI, endReleaseJ, buoy, kth,
                          mat, sec);
          c.ObjectNumber = j;
          c.GeomStiffness = geomstiff;
          c.InitialForce = preload;
          if(dbGenMember.Add(c) == false) { // report to users
          WriteWarning("Fail to add member " + c.Name + " since it may have existed already.");
          }
          nodeI   += inc;
          nodeJ   += inc;
        }
        lastElement = nextElement;
      }
    }    
    
    /// <summary>
    /// Adds the material only when no material of that name exists yet.
    /// </summary>
    private void AddMaterial(DB_Objects.DrGenericMaterial mat) {
      if(dbGenMat.GetMaterial(mat.Name) == null) {
        dbGenMat.Add(mat);
      }
    }
    
    /// <summary>
    /// Tube sections are stored on the member itself, so only other section types go into the
    /// general section table, and only under a name not yet present.
    /// </summary>
    private void AddGeneralSection(CapViewObjects.SsLbSection sec) {
      if(sec.Type != 0) {
        DB_Objects.DrSecGeneral sec2         =  new
          DB_Objects.DrSecGeneral(new CapViewObjects.SecGeneral(sec.General));
        sec2.Name                             =  sec.Name;
        if(DB_Objects.DbScreen.SecGen.Get(sec2.Name) == false) {
          DB_Objects.DbScreen.SecGen.Add(sec2);
        }
      }
    }

    /// <summary>
    /// Links the member to its section and material, registering them in the shared tables when
    /// new, and sets nodes and options through the overload. It then copies the section's
    /// hydrodynamic coefficients and marks all four coefficients as local to the member.
    /// </summary>
    private void SetGenericeBeam(DB_Objects.DrGenericMember member, string eName,
      int nI, int nJ, int nK,
      CapViewObjects.EndEccentricity ecc, string catName, com.solvetix.Objects.Bool6D endReleaseI,
      com.solvetix.Objects.Bool6D endReleaseJ, int buoy, int kth, 
      DB_Objects.DrGenericMaterial mat, CapViewObjects.SsLbSection sec) {
      // Type 0 is a tube carried inline; any other type is referred to by section name.
      member.SecType = sec.Type;
      if(member.SecType == 0) {
        member.Tube         = sec.Tube;
      } else {
        member.SecName      = sec.Name;
        AddGeneralSection(sec);
      }
      if(mat != null) {
        member.MaterialName = mat.Name;
        AddMaterial(mat);
      }
      SetGenericeBeam(member, eName, nI, nJ, nK, ecc, catName, endReleaseI, endReleaseJ,
          buoy, kth);
      
      member.WaveCoeffs       = sec.Hydro.Coeffs;
      member.IsDragCLocal     = true;
      member.IsInertiaCLocal  = true;
      member.IsAddedMassCLocal= true;
      member.IsDragTCLocal    = true;
    }

    /// <summary>
    /// Stores node numbers as strings and reports, without stopping, any I, J or K name that is not
    /// known. Eccentricity and releases are applied only when non-null, and the catenary name is
    /// assigned as given, null meaning none.
    /// </summary>
    private void SetGenericeBeam(DB_Objects.DrGenericMember member, string eName,
      int nI, int nJ, int nK, 
      CapViewObjects.EndEccentricity ecc, string catName, com.solvetix.Objects.Bool6D endReleaseI, 
      com.solvetix.Objects.Bool6D endReleaseJ, int buoy, int kth) {
      member.Name = eName;
      member.NodeI                = nI.ToString();
      if(IsValideKNodeName(member.NodeI) == false) { 
        LineProcessFailed("Check the node I of Element, " + 
          member.Name);
      }
      member.NodeJ                = nJ.ToString();
      if(IsValideKNodeName(member.NodeJ) == false) { 
        LineProcessFailed("Check the node J of Element, " + 
          member.Name);
      }
      member.NodeK                = nK.ToString();
      if(IsValideKNodeName(member.NodeK) == false) { 
        LineProcessFailed("Check the node K of Element, " + 
          member.Name);
      }
      // The eccentricity record supplies both ends at once.
      if(ecc != null) {
        member.CanI.Eccentricity = ecc.I;
        member.CanJ.Eccentricity = ecc.J;
      }
      member.CatenaryName            = catName;
      if(endReleaseI != null) {
        member.CanI.EndRelease      = endReleaseI;
      }
      if(endReleaseJ != null) {
        member.CanJ.EndRelease      = endReleaseJ;
      }
      member.BuoyancyType            = CapViewObjects.GenericMember.CapBuoyancyType(buoy);
      member.SetSaveTimeHistory(kth);
    }

    /// <summary>
    /// A positive wall at column 15 makes a tube; otherwise a general section named after the group
    /// is made. The same line's weight density and fluid fields go into a bare material added to
    /// secMatTable at the section's index, which RdBeamCol merges into the element material.
    /// </summary>
    private void RdBCSec(int igr, int nsct, ArrayList secTable, ArrayList secMatTable, 
                                DB_Objects.DrGroup group) {
      for(int i=0; i < nsct; i++) {
        DF.GetNextLine();
        DF.ReadInt(0, 5);
        int kths     = 0;
        double ddo   = DF.ReadDouble(5, 10);
        double ddw   = DF.ReadDouble(15, 10);
        if(ddw > 0) {kths = 1;}
        double riserDia = DF.ReadDouble(25, 10);

        CapViewObjects.SsLbSection newSec = new CapViewObjects.SsLbSection(0); // set as general tubular
        DB_Objects.DrGenericMaterial secMat = new DB_Objects.DrGenericMaterial();
        if(kths == 0) { // general section
          newSec.Type    = 2;
          newSec.Name    = group.Name + (i + 1).ToString();
          newSec.General = new CapViewObjects.SecGeneral(ddo, 0, 0, 0, 0, 0, 0, 0);
        } else { // riser ddw = thickness
          newSec.Type    = 0;
          newSec.Tube    = new CapViewObjects.SecTube(ddo, ddw);
        }
        secMat.WeightDensity        = DF.ReadDouble(35, 10);
        DF.ReadDouble(45, 10);
        secMat.FluidDensity       = DF.ReadDouble(55, 10);
        DF.ReadDouble(65, 10);
        secMat.FluidPressure      = DF.ReadDouble(75, 5);

        secMatTable.Add(secMat);
        newSec.Hydro.SH.RiserIntD = riserDia;
        RdHydro(newSec);
        if(kths == 0) {
          newSec.General.DisplayDiameter   = newSec.General.WaveDiameter;
          newSec.General.InternalFluidDiameter = riserDia;
        }
        secTable.Add(newSec);
      }
    }
    
    /// <summary>
    /// Large displacement beam sections: a positive wall at column 20 makes a tube. Otherwise a
    /// general section is made, using three more fields at columns 40, 50 and 60.
    /// </summary>
    private void RdLDBSec(int igr, int nsct, ArrayList secTable, DB_Objects.DrGroup group) {
      for(int i=0; i < nsct; i++) {
        DF.GetNextLine();
        DF.ReadInt(0, 5);
        int kths      = 0;
        double ddo    = DF.ReadDouble(10, 10);
        double ddw    = DF.ReadDouble(20, 10); //ddw = thickness
        if(ddw > 0) {kths = 1;}
        double riserD    = DF.ReadDouble(30, 10);
        CapViewObjects.SsLbSection newSec = new CapViewObjects.SsLbSection(0); // set as general tubular
        newSec.Hydro.SH.RiserIntD = riserD;
        if(kths == 0) { // drill pipe
          newSec.Type = 2;
          double ee2      = DF.ReadDouble(40, 10);
          double ee1      = DF.ReadDouble(50, 10);
          double AlphH    = DF.ReadDouble(60, 10);
          newSec.General = new CapViewObjects.SecGeneral(ddo, 0,0, AlphH, ee2, ee1, 0,0);
          newSec.Name    = group.Name + (i + 1).ToString();
        } else { // riser
          newSec.Type = 0;
          newSec.Tube = new CapViewObjects.SecTube(ddo, ddw);
        }
        RdHydro(newSec);
        if(kths == 0) {
          newSec.General.DisplayDiameter   = newSec.General.WaveDiameter;
          newSec.General.InternalFluidDiameter = riserD;
        }
        secTable.Add(newSec);
      }
    }
    
    /// <summary>
    /// The section kind is read from column 5, with 0 meaning a general section. Shear factors come
    /// from columns 70 and 75.
    /// </summary>
    private void GenericLBSec(int igr, int nsct, ArrayList secTable, DB_Objects.DrGroup group) {
      for(int i=0; i < nsct; i++) {
        DF.GetNextLine();
        DF.ReadInt(0, 5);
        int kths      = DF.ReadInt(5, 5);
        double ddo    = DF.ReadDouble(10, 10); // ddo diam (o) or tf (d)
        double ddw    = DF.ReadDouble(20, 10); // ddb = b (o) or tw (d)
        double riserD = DF.ReadDouble(30, 10);
        CapViewObjects.SsLbSection newSec = new CapViewObjects.SsLbSection(0); // set as general tubular
        double sha1    = DF.ReadDouble(70, 5);
        double sha2    = DF.ReadDouble(75, 5);

        if(kths == 0) { // drill pipe
          newSec.Type = 2;
          double ee2      = DF.ReadDouble(40, 10);
          double ee1      = DF.ReadDouble(50, 10);
          double AlphH    = DF.ReadDouble(60, 10);
          // The general section uses the first value as its area and the shear areas as factor
          // times area; for example, area 0.2 with factor 0.5 gives 0.1.
          double area     = ddo;
          double ss1      = sha1 * ddo;
          double ss2      = sha2 * ddo;
          newSec.General  = new CapViewObjects.SecGeneral(area, ss1, ss2, ee2, ee1, AlphH, 0, 0);
          newSec.Name     = group.Name + (i + 1).ToString();
        } else { // riser
          newSec.Type = 0;
          newSec.Tube = new CapViewObjects.SecTube(ddo, ddw);
          // A tube's equal nonzero shear factors become ShearAreaRatio, which RdMacros writes into
          // the analysis options; the last differing value read wins.
          if(sha1 != 0.0 && sha1 == sha2 && sha1 != ShearAreaRatio) {
            ShearAreaRatio = sha1;
          }
        }
        newSec.Hydro.SH.RiserIntD = riserD;
        RdHydro(newSec);
        if(kths == 0) {
          newSec.General.DisplayDiameter   = newSec.General.WaveDiameter;
          newSec.General.InternalFluidDiameter = riserD;
        }
        secTable.Add(newSec);
      }
    }
    
    /// <summary>
    /// Reads the hydrodynamic card after a section: the wave diameter into General and four
    /// coefficients. Callers rely on WaveDiameter being set here before they copy it to
    /// DisplayDiameter.
    /// </summary>
    private void RdHydro(CapViewObjects.SsLbSection sec) {
      DF.GetNextLine();
      double dwp      =  DF.ReadDouble(0, 10);
      sec.General.WaveDiameter = dwp;
      sec.Hydro.Coeffs.Drag      = DF.ReadDouble(10, 10);
      sec.Hydro.Coeffs.Inertia   = DF.ReadDouble(20, 10);
      sec.Hydro.Coeffs.AddedMass = DF.ReadDouble(30, 10);
      sec.Hydro.Coeffs.DragTangential
                     = DF.ReadDouble(40, 10);
      sec.Hydro.ExtendedM = (DF.ReadInt(50, 5)==1);
      if(sec.Hydro.ExtendedM == true) {
        DF.GetNextLine();
        sec.Hydro.TransVel      = DF.ReadDouble(0, 10);
        sec.Hydro.TransDamp     = DF.ReadDouble(10, 10);
        sec.Hydro.AxialAddedMass= DF.ReadDouble(20, 10);
        sec.Hydro.AxialRadDamp  = DF.ReadDouble(30, 10);
        sec.Hydro.ExposedEndI   = DF.ReadInt(40, 5)==1;
        sec.Hydro.ExposedEndJ   = DF.ReadInt(45, 5)==1;
      }
    }
    
    private void RdBCMat(int igr, int nmat, ArrayList matTable, DB_Objects.DrGroup group, int elementType) {

      /// By default, set the E and Fy of steel as those A36
      /// This is for dummy to avoid error warning of the element
      if(dbGenMat.Get("A36") == false) {
        dbGenMat.First();
      }
      // Materials here are only listed, not stored; RdBeamCol stores a merged copy per element
      // card.
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGenericMaterial mat  = new DB_Objects.DrGenericMaterial(dbGenMat.GenericMaterial);

        int massNumber                  = i + 1;
        mat.Name                        = group.NameWithoutDash + 
                                           massNumber.ToString();
        DF.ReadInt(0, 5);  // SHIFTM
        int iyld                        = DF.ReadInt(5, 2);    // IYFLD
        mat.Bc.CurvatureFlag             = iyld;
        // The fracture flag is the larger of the two fatigue flags, so 2 and 1 give 2. The RDS
        // value fills both redundancy fields.
        int fCriteria                   = DF.ReadInt(75, 5);  // NALT0 fatigue flag
        int nious                       = DF.ReadInt(80, 5);  // NALT1 fatigue flag
        mat.FractureFlag                 = (fCriteria > nious)? fCriteria:nious; 
        int rds                         = DF.ReadInt(85, 5);  // RDS redundancy
        mat.Nrds = rds;
        mat.Nrdsax = rds; // axial RDS
        int iconpl                      = DF.ReadInt(7, 3);    // iuseI
        // Code 4 at columns 7-9 adds a card with Poisson's ratio, yield stress and modulus. Code 3
        // shows a message box and reads no extra card, and other codes read nothing more.
        switch(iconpl) {
          case 3: 
            System.Windows.Forms.MessageBox.Show("No implementation for import of beam columns with a non-tubular section");
            break;

          case 4: // generic beam type
            DF.GetNextLine();
            mat.PoissonsRatio          = DF.ReadDouble(0, 10);
            mat.YieldStress            = DF.ReadDouble(10, 10);
            mat.YoungsModulus          = DF.ReadDouble(20, 10);
            DF.ReadDouble(30, 10);
            DF.ReadDouble(40, 10);
            DF.ReadDouble(50, 10);
            break;
        }
        
        matTable.Add(mat);
        
      }
    }    
    
    /// <summary>
    /// Reads two lines per material: modulus and Poisson's ratio, then weight density and fluid
    /// values. Each is stored through GetOrAdd.
    /// </summary>
    private void RdLDBMat(int igr, int nmat, ArrayList matTable, DB_Objects.DrGroup group) {
      if(dbGenMat.Get("A36") == false) {
        dbGenMat.First();
      }
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGenericMaterial mat  = new DB_Objects.DrGenericMaterial(dbGenMat.GenericMaterial);
        int massNumber                  = i + 1;
        mat.Name                        = group.NameWithoutDash + 
                                           massNumber.ToString();
        DF.ReadInt(0, 5);  // this is different from BeamCol
        mat.YoungsModulus             = DF.ReadDouble(10, 10);
        mat.PoissonsRatio             = DF.ReadDouble(20, 10);
        DF.GetNextLine();
        mat.WeightDensity         = DF.ReadDouble(0, 10);
        DF.ReadDouble(10, 10);
        mat.FluidDensity        = DF.ReadDouble(20, 10);
        DF.ReadDouble(30, 10);
        mat.FluidPressure       = DF.ReadDouble(40, 10);
        mat = dbGenMat.GetOrAdd(mat);
        matTable.Add(mat);
      }
    }
    
    /// <summary>
    /// Reads one line per material holding modulus, Poisson's ratio, weight density and fluid
    /// values, stored through GetOrAdd.
    /// </summary>
    private void RdGenericLBMat(int igr, int nmat, ArrayList matTable, DB_Objects.DrGroup group) {
      if(dbGenMat.Get("A36") == false) {
        dbGenMat.First();
      }
      for(int i=0; i < nmat; i++) {
        DF.GetNextLine();
        DB_Objects.DrGenericMaterial mat  = new DB_Objects.DrGenericMaterial(dbGenMat.GenericMaterial);
        int massNumber                  = i + 1;
        mat.Name                        = group.NameWithoutDash + 
                                           massNumber.ToString();
        DF.ReadInt(0, 5); 
        mat.YoungsModulus             = DF.ReadDouble(10, 10);
        mat.PoissonsRatio             = DF.ReadDouble(20, 10);
        mat.WeightDensity         = DF.ReadDouble(30, 10);
        DF.ReadDouble(40, 10);
        mat.FluidDensity        = DF.ReadDouble(50, 10);
        DF.ReadDouble(60, 10);
        mat.FluidPressure       = DF.ReadDouble(70, 10);
        mat = dbGenMat.GetOrAdd(mat);
        matTable.Add(mat);
      }
    }
    
    /// <summary>
    /// Builds node_array from the control nodes, then runs DF's generation and assignment readers
    /// when the control cards count any. After that it applies fixities, equal-dof constraints and
    /// masses, in that order, because the file holds them in that order.
    /// </summary>
    private void RdNodes() {
      int coordCards  = DF.NoOfCoordGenerationcards;
      int catCards    = DF.NoOfCatenaryGenerationCards;
      int rotateCards = DF.NoOfRotatedGenerationCards;
      int assignCards = DF.NoOfCoordAssignmentCards;
      // Every slot gets a fresh record, so later readers can index any node number from 1 to
      // NoOfNodes.
      node_array      = new DB_Objects.DrNode[DF.NoOfNodes];
      node_flag       = new int[DF.NoOfNodes];
      for(int i=0; i < DF.NoOfNodes; i++) {
        node_array[i] = new DB_Objects.DrNode(true);
        node_flag[i]  = -1;
      }
      WriteInfoStatus("Reading Control Nodes ...");
      RdCntrlNodes();
      try {
        if(coordCards > 0) { 
          DF.RdNodeGenerations();
        }
        if(catCards > 0) {
          DF.RdCatenaryGenerations();
        }
        if(rotateCards > 0) {
          DF.RdRotatedGenerations();
        }
        if(assignCards > 0) { 
          DF.RdCoordAssignments();
        }

        WriteInfoStatus("Reading Nodal Fixity Data ...");
        RdDeletedDofs();
        RdSlave();
        WriteInfoStatus("Reading Nodal Mass ...");
        RdMasses();
      } catch (Exception ex) {
        WriteErrStatus("Skip the rest of the nodal data import due to data error in: " + DF.CurrentLine + "\r\n " +
                       "Exception message=" + ex.Message);
      }
      // Nodes already filled are added even when the block above stopped on an error. Only slots
      // with a name are added, and names already in the node table are skipped with a warning.
      for(int i=0; i < DF.NoOfNodes; i++) {
        DB_Objects.DrNode node = node_array[i];
        if(node != null && node.Name != null) { // report to users
          status.NextMessage("update node: " + node.Name);
          if(dbNode.HasThisNameInList(node.Name)) {
            WriteWarning("Node " + node.Name + "already exists. Skip the generation of this node.");
          } else if(dbNode.Add(node) == false) {
            WriteError("Fail to add node " + node.Name + " for an unknown reason.");
          }
        }
      }
    }    
    
    /// <summary>
    /// Each mass card gives six values through RdMass and, when at least 15 characters long, a node
    /// range at columns 0, 65 and 70. The first three values go to MassT and the last three to
    /// MassR through Add. Example: nodes 2 to 8 with step 3 update slots 1, 4 and 7.
    /// </summary>
    private void RdMasses() {
      if(DF.NoOfNodalMassCards == 0) {return;}
      for(int i=0; i < DF.NoOfNodalMassCards; i++) {
        com.solvetix.Objects.Double6D massT   = DF.RdMass();
        // Shorter cards carry no node number, so they change no node.
        if (DF.CurrentLine.Length < 15) { continue; }

        int nodeSt      = DF.ReadInt(0, 5);
        int nodeEn      = DF.ReadInt(65, 5);
        int inc         = DF.ReadInt(70, 5);
        if(inc == 0) {inc = 1;}
        if(nodeEn == 0) {nodeEn = nodeSt;}
        for(int j=nodeSt; j <= nodeEn; j += inc) { 
          int nodeIndex = j - 1;
          node_array[nodeIndex].MassT.Add(massT.GetFirst3());
          node_array[nodeIndex].MassR.Add(massT.GetLast3());
        }
      }
    }    
    
    /// <summary>
    /// Each constraint is named after the slaved node plus "-1" and carries the card's dof flags.
    /// The one DbEQSlave object is reused as the carrier for every Add.
    /// </summary>
    private void RdSlave() {
      if(DF.NoOfEqualDofCards == 0) {return;}
      DB_Objects.DbEQSlave slaveDB = new DB_Objects.DbEQSlave();
      for(int i=0; i < DF.NoOfEqualDofCards; i++) {
        com.solvetix.Objects.Bool6D slavInd = DF.RdSlaveCard();
        // On a card of at least 20 characters, column 10 holds the master node, and slaved nodes
        // follow in 5-column fields from column 15 until a value that is not positive.
        if(DF.CurrentLine.Length >= 20) {
          int main    = DF.ReadInt(10, 5);
          int start   = 15;
          int slavedNode= DF.ReadInt(start, 5);
          while(slavedNode > 0) {
            DB_Objects.DrEQSlave slave = new DB_Objects.DrEQSlave();
            slave.SlavedNodeName = slavedNode.ToString();
            if(IsValideKNodeName(slave.SlavedNodeName) == false) { 
              LineProcessFailed("Check the above invalid slaved node.");
            }
            slave.Name           = slave.SlavedNodeName + "-1";
            slave.MasterNodeName = main.ToString();
            if(IsValideKNodeName(slave.MasterNodeName) == false) { 
              LineProcessFailed("Check the above invalid mater-slaved node.");
            }
            slave.IsSlaved       = slavInd;
            slaveDB.Name         = slave.Name;
            slaveDB.EQSlave      = slave;
            if(slaveDB.Add() == false) { // report to users and continue
              WriteWarning("Fail to add a slaved node constraint, " + slave.SlavedNodeName);
            }
            start += 5;
            slavedNode = DF.ReadInt(start, 5);
          }
        }
      }
    }    
    
    /// <summary>
    /// Each fixity card's flags go first to its own node at column 0. A card shorter than 20
    /// characters affects only that node.
    /// </summary>
    private void RdDeletedDofs() {
      for(int i=0; i < DF.NoOfDeletedDofCards; i++) {
        com.solvetix.Objects.Bool6D delDof   = DF.RdDeletedDof();
        int nodeSt              = DF.ReadInt(0, 5);
        int nodeIndex           = nodeSt - 1;
        node_array[nodeIndex].DofT      = delDof.GetFirstBool3D();
        node_array[nodeIndex].DofR      = delDof.GetLastBool3D();

        // A longer card uses one of two forms. If column 25 is empty or zero, the flags cover the
        // range to the end node at column 15, stepping by column 20 (missing or non-positive
        // meaning 1); otherwise they cover a list of nodes in 5-column fields from column 25.
        // Example: first 1, end 9, step 4 sets nodes 1, 5 and 9.
        int cardLength          = DF.CurrentLine.Length;
        if(cardLength >= 20) {
          int nodeEn            = DF.ReadInt(15, 5);
          int inc               = 1;
          if(cardLength >= 25) {
            inc                 = DF.ReadInt(20, 5);
          }
          if(inc <= 0) {inc     = 1;}
          int nodeName          = 0;
          if(cardLength >= 30) {
            nodeName            = DF.ReadInt(25, 5);
          }
          if(nodeName == 0) {
            for(int j=nodeSt; j <= nodeEn; j += inc) {
              nodeIndex         = j - 1;
              node_array[nodeIndex].DofT    = delDof.GetFirstBool3D();
              node_array[nodeIndex].DofR    = delDof.GetLastBool3D();
            }
          } else {
            int start = 25;
            while(nodeName > 0) {
              nodeIndex         = nodeName - 1;
              node_array[nodeIndex].DofT  = delDof.GetFirstBool3D();
              node_array[nodeIndex].DofR  = delDof.GetLastBool3D();
              start             += 5;
              nodeName          = DF.ReadInt(start, 5);
            }
          }
        }
      }  
    }    
    
    /// <summary>
    /// RdContrlNode returns the coordinates and sets nodeIndex to the node number. That node fills
    /// slot number minus one, takes the number as name and object number, and is flagged 0.
    /// </summary>
    private void RdCntrlNodes() {
      int nodeIndex           =  0;
      for(int i=0; i < DF.NoOfControlNodes; i++) {
        com.solvetix.Objects.Double3D coord =  DF.RdContrlNode(ref nodeIndex);
        int arrayIndex = nodeIndex - 1;
        node_array[arrayIndex].Name         =  nodeIndex.ToString();
        node_array[arrayIndex].ObjectNumber = nodeIndex;
        node_array[arrayIndex].PointT.X      =  coord.X;
        node_array[arrayIndex].PointT.Y      =  coord.Y;
        node_array[arrayIndex].PointT.Z      =  coord.Z;
        node_flag[arrayIndex]                =  0;
      }
    }    
    
    /// <summary>
    /// Copies the water surface, density, buoyancy, current code, direction and gravity from DF
    /// into the water data file. A positive current code also writes DF.CurrentData as one profile
    /// of the static current history.
    /// </summary>
    private void RdGravityWaterEffects() {
      DF.RdGravityWaterEffects();
      DB_Objects.DfWaterData water = new DB_Objects.DfWaterData();
      water.WaterSurfaceZElevMean     = DF.WaterSurfaceZElev;
      water.WeightDensity             = DF.WeightDensity;
      water.Buoyancy                  = DF.Buoyancy;
      water.Current                   = DF.StaticCurrentCode;
      water.Direction                 = DF.Direction;
      water.Gravity                   = DF.Gravity;
      water.Write();
      // Current code 2 maps to static current code 1 in editMacro, and any other code maps to 0.
      editMacro.StaticCurrentCode      = DF.StaticCurrentCode == 2? 1:0;
      if(water.Current > 0) {
        CapViewObjects.CurrentProfile staticCurrent =
          new CapViewObjects.CurrentProfile(DF.CurrentData, 1);
        StaticCurrent.Profiles.Add(staticCurrent);
        StaticCurrent.Write();
      }
    }    
  }
}
