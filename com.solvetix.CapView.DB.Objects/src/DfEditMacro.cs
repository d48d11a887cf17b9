/*
 * Keeps one load case's analysis-macro settings in memory and moves them to and from the binary
 * file "AMacro.dat" in the load case folder. Read finds the file, then ReadOnly decodes it field
 * by field, skipping fields that the file's stored format number predates. WriteOnly always writes
 * the newest layout, so the two must list fields in the same order. After loading, the macro list
 * is scanned to answer questions about the analysis, such as static load factors, dynamic records,
 * ground motion and wave settings. Many getters take a local override when its flag is 1 and
 * otherwise fall back to the load case defaults held by DbScreen.
 */
namespace com.solvetix.CapView.DB.Objects {
	/**
	 * DB portion of analysis macro data set, in which special defaults values are set.
	 */
	using System;
	using System.Collections;
	using System.IO;
	using System.Windows.Forms;
	using CapView.Objects;
	using CapView.Util;
	using Objs = com.solvetix.Objects;
	using com.solvetix.SpecialFiles;
	using UtilG;

	public class DfEditMacro : EditMacro {
		/// <summary>
		/// Name of the macro data file, joined to the load case folder path with a backslash by
		/// both Read and Write.
		/// </summary>
		public const String DataFileName = "AMacro.dat";
		public DfCapRespInputData RespInput;
		public String LoadCaseFoldername; // The CapServer.LoadCaseFoldername is not trustworthy and therefore is stored here.
		public DrIrregularSea IrrSea;
		
		/// <summary>
		/// Lazy cache filled by GetAnalysisLoadFactors; Read and ReadOnly set it back to null so a
		/// reload never serves factors from earlier data.
		/// </summary>
		private FileLoadFactors AnalysisLoadFactors;
		
		/// <summary>
		/// Seeds the SeaStar gravity/water load generation code from the project property,
		/// defaulting to 1; ReadOnly later overwrites it when data is loaded.
		/// </summary>
		public DfEditMacro():base() {
			int a = GS.GetInt(CapPropList.WEIGHT_WIND_LOAD_GENERATION_DEFAULT_CASE, 1);
			this.SeaStarGravityWaterLoadGenerationCode = a;
		}
		
		/// <summary>
		/// Copies the folder name and builds a new RespInput from the source's, but assigns the
		/// same AnalysisLoadFactors object, so both instances share that cache until either
		/// reloads.
		/// </summary>
		public DfEditMacro(DfEditMacro em):base(em) {
			this.LoadCaseFoldername = em.LoadCaseFoldername;
			this.RespInput = new DfCapRespInputData(em.RespInput);
			this.AnalysisLoadFactors = em.AnalysisLoadFactors;
		}
		
		/// <summary>
		/// The analysis case part is removed from the given name to get the load case folder, and
		/// the data are loaded at once; the boolean result of Read is not kept.
		/// </summary>
		public DfEditMacro(String analysisCaseFullName) {
			this.LoadCaseFoldername = LoadCaseUtil.GetLoadCaseNameByRemovingAnalysisCaseName(analysisCaseFullName);
			this.Read(this.LoadCaseFoldername);
		}
		
		/**
		 * clone
		 */
		public DfEditMacro(EditMacro em): base(em) {
		}
		
		/// <summary>
		/// Seeds the SeaStar code from the project property and gives the macro list a single
		/// DfMacroNone entry.
		/// </summary>
		public DfEditMacro(int type) {
			int a = GS.GetInt(CapPropList.WEIGHT_WIND_LOAD_GENERATION_DEFAULT_CASE, 1);
			this.SeaStarGravityWaterLoadGenerationCode = a;
			DfMacroStatSegment stat = (DfMacroStatSegment) (new DfMacroStat(MacroStatSegment.STANDARD, this)).segments[0];
			
			MacroList.Add(new DfMacroNone());
		}
		
		
		
		/// <summary>
		/// Reloads from the stored folder name, discarding any unsaved changes to this object.
		/// </summary>
		private Boolean Read() {
			this.AnalysisLoadFactors = null;
			return Read(this.LoadCaseFoldername);
		}
		
		
		/**
		 * Load Case Reading
		 */
		public Boolean Read(String loadCaseFolderName) {
			// The cache is cleared first so factors from a previously loaded case are not reused.
			this.AnalysisLoadFactors = null;
			// The name is normalised to the load case folder, and RespInput and the nodal force
			// names are refreshed before the file is opened.
			this.LoadCaseFoldername = LoadCaseUtil.GetLoadCaseNameByRemovingAnalysisCaseName(loadCaseFolderName);
			this.RespInput = new DfCapRespInputData(this.LoadCaseFoldername);
			Mass.UpdateNodalLoadForces(DbStatic.NFC.GetNameArray());
			
			// The path is built from the argument as passed, not from the normalised
			// LoadCaseFoldername set above.
			String fullname = loadCaseFolderName + "\\" + DataFileName;
			FileStream fp = null;
			// A missing file produces no message; only a failure to open an existing file shows a
			// dialog. In both cases fp stays null and false is returned.
			if (File.Exists(fullname)) {
				try {
					fp = new FileStream(fullname, FileMode.Open);
				} catch {
					MessageBox.Show("Fail to  open file "+ fullname + ", that needs to be a writable file.");
				}
			}
			if (fp == null) 
				return false;
			bool noError = false;
			
			// Any exception from ReadOnly, including the one thrown when the user declines to read
			// newer data, is turned into a message box and a false result; the reader and stream
			// are closed in every case.
			BinaryReader inFile = new BinaryReader(fp);
			try {
				noError = ReadOnly(inFile);
			}catch {
				MessageBox.Show("Fail to read data from " + DataFileName + ".", "File Reading Error");
				noError = false;
			}finally {
				inFile.Close();
				fp.Close();
			}
			return noError;
		}
		
		/// <summary>
		/// Decodes one macro record from the reader's current position and returns false only when
		/// the wave load coefficient block reports failure. The first int is the format number;
		/// each later block is read only when that number exceeds the block's threshold. For
		/// example, a file of format 1010 reads WaveCoefficientType and WlcApi (&gt;1009) but not
		/// IgnoreCanExtraWeight (&gt;1010). Layout changes must stay in step with WriteOnly.
		/// </summary>
		public Boolean ReadOnly(BinaryReader inFile) {
			this.AnalysisLoadFactors = null;
			Boolean noError = false;
			// The format number is stored in the shared MacroProperties, so macro Read methods
			// called below can see the same value.
			MacroProperties.CurrentDataFormat = inFile.ReadInt32();
			// 1034 is the format that WriteOnly writes; data from a later format is read only if
			// the user agrees, and otherwise an exception is thrown.
			if (MacroProperties.CurrentDataFormat > 1034) {
				DialogResult res = MessageUtil.Confirmation("The analysis macro data to read here were created by CapView newer than the one used here.\r\nDo you" 
				    	 + " want to continue to read the data (that may fail)?");
				if (! DialogResult.Yes.Equals(res)) {
					throw new Exception("Please install the latest of CapView before reading the analysis macro again.");
				}
			}
			
			
			
			// WaveLoad is written as a single byte; BinaryReader.ReadChar decodes UTF-8, which
			// gives back the same value for any byte below 128.
			WaveLoad = inFile.ReadChar();
			AnalysisMode = FileUtil.ReadChar(inFile);
			// The macro count comes early in the layout, but the macros themselves are read much
			// later, after the conductor factors.
			int noMacros = inFile.ReadInt32();
			HydroLoadType = inFile.ReadInt32();
			WaveSelection = inFile.ReadInt32();
			if (MacroProperties.CurrentDataFormat > 1001) {
				this.IrregularWaveName = FileUtil.ReadString(inFile);
			}
			WaveKSFFlag = FileUtil.ReadChar(inFile);
			WaveKSF = inFile.ReadDouble();
			WaveDirFlag = FileUtil.ReadChar(inFile);
			WaveDirType = inFile.ReadInt32();
			WaveDirectionX = inFile.ReadDouble();
			WaveDirectionY = inFile.ReadDouble();
			WaveDirectionZ = inFile.ReadDouble();
			WaveAngleInDeg = inFile.ReadDouble();
			WaveHeightFlag = FileUtil.ReadChar(inFile);
			WaveHeight = inFile.ReadDouble();
			WavePeriodFlag = FileUtil.ReadChar(inFile);
			WavePeriod = inFile.ReadDouble();
			CurrentBFFlag = FileUtil.ReadChar(inFile);
			CurrentBF = inFile.ReadDouble();
			
			CurrentProfileFlag = FileUtil.ReadChar(inFile);
			CurrentProfileElevationNo = inFile.ReadInt32();
			// More than 100 elevations is treated as corrupt data, and the read stops with an
			// exception.
			if (CurrentProfileElevationNo > 100) {
				throw new Exception("Reading Bad Current Data");
			}
			double[] data = new double[0];
			if (CurrentProfileElevationNo > 0) {
				// Five doubles are packed per elevation (depth, X, Y, Z, velocity); for example, 3
				// elevations give 15 values, filled in that order.
				data = new double[CurrentProfileElevationNo*5];
				int di = 0;
				CurrentProfileDepth = new double[CurrentProfileElevationNo];
				CurrentProfileXComp = new double[CurrentProfileElevationNo];
				CurrentProfileYComp = new double[CurrentProfileElevationNo];
				CurrentProfileZComp = new double[CurrentProfileElevationNo];
				CurrentProfileVel = new double[CurrentProfileElevationNo];
				for (int i=0; i<CurrentProfileElevationNo; i++) {
					CurrentProfileDepth[i] = inFile.ReadDouble();
					CurrentProfileXComp[i] = inFile.ReadDouble();
					CurrentProfileYComp[i] = inFile.ReadDouble();
					CurrentProfileZComp[i] = inFile.ReadDouble();
					CurrentProfileVel[i] = inFile.ReadDouble();
					data[di++] = CurrentProfileDepth[i];
					data[di++] = CurrentProfileXComp[i];
					data[di++] = CurrentProfileYComp[i];
					data[di++] = CurrentProfileZComp[i];
					data[di++] = CurrentProfileVel[i];
				}
			}
			// currentHistoryData and staticCurrentCode
			if (MacroProperties.CurrentDataFormat > 1008) {
				CurrentHistory.Read(inFile);
				StaticCurrentCode = inFile.ReadInt32();
			}else {
				CurrentProfile p = new CurrentProfile(data, 1);
				p.StartingTime = 0.0;
				CurrentHistory.Profiles.Add(p);
				CurrentProfileElevationNo = 0;
			}
			// If no profile was found in the file, a separately stored DfCurrentHistory is tried,
			// and it replaces the history only if that read succeeds.
			if (CurrentHistory.Profiles.Count == 0) {
				DfCurrentHistory dch = new DfCurrentHistory();
				if (dch.Read()) {
					this.CurrentHistory = new CurrentHistory(dch);
				}
			}
			
			StrengthReduct = FileUtil.ReadChar(inFile);
			StrengthRType = inFile.ReadInt32();
			WaterDepthLSRFlag = FileUtil.ReadChar(inFile);
			WaterDepthLSR = inFile.ReadDouble();
			WaveHeightLSRFlag = FileUtil.ReadChar(inFile);
			WaveHeightLSR = inFile.ReadDouble();
			WavePeriodLSRFlag = FileUtil.ReadChar(inFile);
			WavePeriodLSR = inFile.ReadDouble();
			SeismicALSRFlag = FileUtil.ReadChar(inFile);
			SeismicALSR = inFile.ReadDouble();
			// The group table is cleared so groups from an earlier load do not survive into this
			// one.
			ConductorSFGroupNames.Clear();
			// Formats up to 1013 store one flag and one factor for all groups. The factor is kept
			// only when the flag is 1; otherwise every listed group gets 1.0.
			if (MacroProperties.CurrentDataFormat <= 1013) {
				char flag = FileUtil.ReadChar(inFile);
				double dd = inFile.ReadDouble();
				if (flag != 1)
					dd = 1.0;
				NoConductorSFGroup = inFile.ReadInt32();
				for (int i=0; i<NoConductorSFGroup; i++) {
					String name = FileUtil.ReadString(inFile);
					ConductorSFGroupNames.Add(name, dd);
				}
			} else {
				NoConductorSFGroup = inFile.ReadInt32();
				for (int i=0; i<NoConductorSFGroup; i++) {
					String name = FileUtil.ReadString(inFile);
					double df = inFile.ReadDouble();
					ConductorSFGroupNames.Add(name, df);
				}
			}
			// Each macro is stored as a type char followed by its own data. NewMacro builds the
			// matching empty object, which reads the rest; an unrecognised type gives null and
			// nothing is added.
			MacroList.Clear();
			for (int i=0; i<noMacros; i++) {
				int macroType = FileUtil.ReadChar(inFile);
				Macro m = NewMacro(macroType);
				if (m != null) {
					m.Read(inFile);
					MacroList.Add(m);
				}
			}
			CombType = FileUtil.ReadChar(inFile);
			Damping = inFile.ReadDouble();
			XScale = inFile.ReadDouble();
			YScale = inFile.ReadDouble();
			ZScale = inFile.ReadDouble();
			XSpectrumDir = FileUtil.ReadChar(inFile);
			YSpectrumDir = FileUtil.ReadChar(inFile);
			ZSpectrumDir = FileUtil.ReadChar(inFile);
			RestartMode = FileUtil.ReadChar(inFile);
			RestartTitle = FileUtil.ReadChars(inFile);
			if (MacroProperties.CurrentDataFormat > 1005) {
				EquivalentDiameterType = inFile.ReadChar();
				ShearAreaRatio = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1006) {
				SaveBcComponentForces  = inFile.ReadInt32();
			}
			
			if (MacroProperties.CurrentDataFormat > 1004) {
				Mass.Read(inFile);
			}
			// Nodal force names are refreshed after Mass is loaded, because Mass.Read may have
			// replaced the earlier entries.
			Mass.UpdateNodalLoadForces(DbStatic.NFC.GetNameArray());
			if (this.RespInput != null) {
				RespInput.Read();
			}
			// noError is set true here, so older formats without the wave load coefficient block
			// count as success. Newer formats take the result of WlcApi.Read.
			noError = true;
			if (MacroProperties.CurrentDataFormat > 1009) {
				WaveCoefficientType = inFile.ReadInt32();
				noError = WlcApi.Read(inFile);
			}
			if (MacroProperties.CurrentDataFormat > 1010) {
				IgnoreCanExtraWeight = inFile.ReadChar();
			}
			if (MacroProperties.CurrentDataFormat >1011) {
				StormSurge = inFile.ReadDouble();
				RampTimeLocal = FileUtil.ReadChar(inFile);
				RampTime = inFile.ReadDouble();
				WaveKiDeformedLocal = FileUtil.ReadChar(inFile);
				WaveKiDeformed = inFile.ReadInt32();
				DragForceRelVelocityLocal = FileUtil.ReadChar(inFile);
				DragForceRelVelocity = inFile.ReadInt32();
				VariableAddedMassLocal = FileUtil.ReadChar(inFile);
				VariableAddedMass = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1012) {
				DampingRatioInPercent = inFile.ReadDouble();
				DampingRatioLongPeriod = inFile.ReadDouble();
				DampingRatioShortPeriod = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1014) {
				CutoffDiamRelVel = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1015) {
				ScaleFactorRecordNumber = inFile.ReadInt32();
				ScaleFactorMultiplier = inFile.ReadDouble();
				ScaleFactorHistoryName = FileUtil.ReadString(inFile);
			}
			if (MacroProperties.CurrentDataFormat > 1016) {
				StrengthPcrForTubular  = inFile.ReadInt32();
				StrengthPcrForAisc = inFile.ReadInt32();
				StrengthPostPcrForTubular = inFile.ReadInt32();
				StrengthPostPcrForAisc = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1017) {
				StiffnessMultiplier = inFile.ReadDouble();
				GeometricStiffnessOverride = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1018) {
				IrregWaveScaleFactor = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1019) {
				RegularWaveTypeFlag = inFile.ReadInt32();
				RegularWaveType = inFile.ReadInt32();
				WaveOrderStreamF = inFile.ReadInt32();
				WaveKinematicsStretchedType = inFile.ReadInt32();
				WaveStrecthedConvergenceType = inFile.ReadInt32();
				WaveMaxIterationForConvergence = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1021) {
				WindVelocity = inFile.ReadDouble();
				WindDirDeg = inFile.ReadDouble();
				WindDurationType = inFile.ReadInt32();
				WindVariationType = inFile.ReadInt32();
				WindAllApplicable = inFile.ReadInt32();
				int snum = inFile.ReadInt32();
				WindApplicableElements.Clear();
				for (int i=0; i<snum; i++) {
					String mname = FileUtil.ReadString(inFile);
					WindApplicableElements.Add(mname, null);
				}
				WaveStartPos2OriginFlag = inFile.ReadInt32();
				WaveStartPos2Origin = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1022) {
				SaveEnergy = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1023) {
				SoilSpringDirInDeg = inFile.ReadDouble();
			}
			
			if (MacroProperties.CurrentDataFormat > 1024) {
				NonlinearWaveName = FileUtil.ReadString(inFile);
			}
			if (MacroProperties.CurrentDataFormat > 1025) {
				SrEndMomentsGammaRc = inFile.ReadDouble();
				SrEndMomentsGammaRb = inFile.ReadDouble();
				SrEndMomentsCm = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1027) {
				LsDType = inFile.ReadInt32();
				LsDLat1 = inFile.ReadInt32();
				LsDLat2 = inFile.ReadInt32();
				LsDAxial = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1029) {
				IWVDBG = inFile.ReadInt32();
			}
			if (MacroProperties.CurrentDataFormat > 1030) {
				MarineGrowthSF = inFile.ReadDouble();
			}
			if (MacroProperties.CurrentDataFormat > 1031) {
				ASC10ESpecialSeaStarCode = inFile.ReadInt32();
			}
			// Files up to format 1032 always get code 1, whatever default the constructor took
			// from the project property.
			if (MacroProperties.CurrentDataFormat > 1032) {
				SeaStarGravityWaterLoadGenerationCode = inFile.ReadInt32();
			} else {
				SeaStarGravityWaterLoadGenerationCode = 1;
			}
			if (MacroProperties.CurrentDataFormat > 1033) {
				SubModelID = FileUtil.ReadString(inFile);
			}
			// After all fields are in, every STAT segment's nodal force, displacement and
			// temperature references are checked against the current case lists.
			UpdateLoadCases();
			return noError;
		}
		
		/// <summary>
		/// Fetches fresh name lists for nodal force, displacement and temperature cases and passes
		/// them to Mass and every segment of every MacroStat. Unlike Cleanup, it does not stop at a
		/// MacroNone entry.
		/// </summary>
		private void UpdateLoadCases() {
			DbNodalForceCase nfDb = new DbNodalForceCase();
			IList nameList = nfDb.GetNameListWithoutDash();
			Mass.UpdateNodalLoadForces(nameList);
			
			DbNodalDispCase nsDb = new DbNodalDispCase();
			IList sNameList = nsDb.GetNameListWithoutDash();
			
			DbLoadPatternTemperature ntDb = new DbLoadPatternTemperature();
			IList tNameList = ntDb.GetNameListWithoutDash();
			
			int n = MacroList.Count;
			for (int i=0; i<n; i++) {
				Macro m = (Macro)MacroList[i];
				if (m is MacroStat) {
					ArrayList al = ((MacroStat)m).segments;
					int n2 = al.Count;
					for (int j=0; j<n2; j++) {
						MacroStatSegment seg2 = (MacroStatSegment)al[j];
						seg2.UpdateNodalLoadForces(nameList);
						seg2.UpdateNodalLoadDisplacements(sNameList);
						seg2.UpdateNodalLoadTemperatures(tNameList);
					}
				}
			}
		}

		/// <summary>
		/// Makes a typed copy of a macro through the matching Df copy constructor; the casts throw
		/// if the object is not the expected Df subclass. An unrecognised type returns null.
		/// </summary>
		public Macro NewMacro(Macro m) {
			Macro m2 = null;
			switch (m.Type) {
				case Macro.HEADER: {
					m2 = new DfMacroHeader((DfMacroHeader) m);
					break;
				}
				case Macro.NONE: {
					m2 = new DfMacroNone((DfMacroNone) m);
					break;
				}
				case Macro.STAT: {
					m2 = new DfMacroStat((MacroStat) (DfMacroStat) m);
					break;
				}
				case Macro.DYN1: {
					m2 = new DfMacroDyn1((MacroDyn1) (DfMacroDyn1) m);
					break;
				}
				case Macro.DYN2: {
					m2 = new DfMacroDyn2((MacroDyn2) (DfMacroDyn2) m);
					break;
				}
				case Macro.EIGN: {
					m2 = new DfMacroEign((DfMacroEign) m);
					break;
				}
				case Macro.SAVE: {
					m2 = new DfMacroSave((DfMacroSave) m);
					break;
				}
			}
			return m2;
		}
		
		/// <summary>
		/// Maps a stored type code to a new empty macro of that kind for ReadOnly to fill. Only
		/// STAT takes this edit macro as its owner; unknown codes give null.
		/// </summary>
		public Macro NewMacro(int macroType) {
			Macro m2 = null;
			switch (macroType) {
				case Macro.HEADER: {
					m2 = new DfMacroHeader();
					break;
				}
				case Macro.NONE: {
					m2 = new DfMacroNone();
					break;
				}
				case Macro.STAT: {
					m2 = new DfMacroStat(this);
					break;
				}
				case Macro.DYN1: {
					m2 = new DfMacroDyn1();
					break;
				}
				case Macro.DYN2: {
					m2 = new DfMacroDyn2();
					break;
				}
				case Macro.EIGN: {
					m2 = new DfMacroEign();
					break;
				}
				case Macro.SAVE: {
					m2 = new DfMacroSave();
					break;
				}
			}
			return m2;
		}
		
		/// <summary>
		/// With no folder name there is nowhere to write, so a message is shown and false is
		/// returned.
		/// </summary>
		public Boolean Write() {
			if (this.LoadCaseFoldername == null) {
				MessageBox.Show("Cannot save the load case data to Load Case - " + this.LoadCaseFoldername);
				return false;
			}
			return Write(this.LoadCaseFoldername);
		}
		
		// Load Case
		public Boolean Write(String loadCaseFoldeName) {
			String fullname = loadCaseFoldeName + "\\" + DataFileName;
			FileStream fp = null;
			try {
				// If the file cannot be opened or created, a message is shown and false is
				// returned before any data is written.
				fp = new FileStream(fullname, FileMode.OpenOrCreate);
			} catch {
				MessageBox.Show("Cannot save the load case data to Load Case - " + loadCaseFoldeName);
				return false;
			}
			BinaryWriter outFile = new BinaryWriter(fp);
			Boolean noError = false;
			// The result of WriteOnly is returned; an exception from it still propagates, but only
			// after both streams are closed.
			try {
				noError = WriteOnly(outFile);
			}finally {
				fp.Close();
				outFile.Close();
			}
			// noError carries the result of WriteOnly.
			return noError;
		}
		
		/// <summary>
		/// Writes the newest layout in full, with no version gating; the field order must match
		/// ReadOnly's order. It returns the wave load coefficient block's write result, not that of
		/// the whole record.
		/// </summary>
		public Boolean WriteOnly(BinaryWriter outFile) {
			Boolean noError = false;
			// The format number written here is the same 1034 that ReadOnly accepts without asking
			// the user.
			outFile.Write(1034);
			outFile.Write((byte)WaveLoad);
			FileUtil.Write(outFile, AnalysisMode);
			// A null macro list is written as zero macros, and the loop below then writes none.
			int n = 0;
			if (MacroList != null) {
				n = MacroList.Count;
			}
			outFile.Write(n);
			outFile.Write(HydroLoadType);
			outFile.Write(WaveSelection);
			FileUtil.Write(outFile, IrregularWaveName);
			FileUtil.Write(outFile, WaveKSFFlag);
			outFile.Write(WaveKSF);
			FileUtil.Write(outFile, WaveDirFlag);
			outFile.Write(WaveDirType);
			outFile.Write(WaveDirectionX);
			outFile.Write(WaveDirectionY);
			outFile.Write(WaveDirectionZ);
			outFile.Write(WaveAngleInDeg);
			FileUtil.Write(outFile, WaveHeightFlag);
			outFile.Write(WaveHeight);
			FileUtil.Write(outFile, WavePeriodFlag);
			outFile.Write(WavePeriod);
			FileUtil.Write(outFile, CurrentBFFlag);
			outFile.Write(CurrentBF);
			
			FileUtil.Write(outFile, CurrentProfileFlag);
			// The inline current profile count is always written as 0, because the profile data
			// now goes through CurrentHistory.
			outFile.Write(0);
			CurrentHistory.Write(outFile);
			outFile.Write(StaticCurrentCode);

			FileUtil.Write(outFile, StrengthReduct);
			outFile.Write(StrengthRType);
			FileUtil.Write(outFile, WaterDepthLSRFlag);
			outFile.Write(WaterDepthLSR);
			FileUtil.Write(outFile, WaveHeightLSRFlag);
			outFile.Write(WaveHeightLSR);
			FileUtil.Write(outFile, WavePeriodLSRFlag);
			outFile.Write(WavePeriodLSR);
			FileUtil.Write(outFile, SeismicALSRFlag);
			outFile.Write(SeismicALSR);
			// The count is taken from the table itself so the stored number always matches the
			// entries written.
			NoConductorSFGroup = ConductorSFGroupNames.Count;
			outFile.Write(NoConductorSFGroup);
			for (int i=0; i<NoConductorSFGroup; i++) {
				String key = (String) ConductorSFGroupNames.GetKey(i);
				FileUtil.Write(outFile, key);
				double value = (double) ConductorSFGroupNames.GetByIndex(i);
				outFile.Write(value);
			}
			for (int i=0; i<n; i++) {
				Macro dfm = (Macro) MacroList[i];
				// The type code is written as a char before each macro's body, which lets
				// NewMacro(int) choose the class when reading.
				char cType = (char) dfm.Type;
				FileUtil.Write(outFile, cType);
				dfm.Write(outFile);
			}
			FileUtil.Write(outFile, CombType);
			outFile.Write(Damping);
			outFile.Write(XScale);
			outFile.Write(YScale);
			outFile.Write(ZScale);
			FileUtil.Write(outFile, XSpectrumDir);
			FileUtil.Write(outFile, YSpectrumDir);
			FileUtil.Write(outFile, ZSpectrumDir);
			FileUtil.Write(outFile, RestartMode);
			FileUtil.Write(outFile, RestartTitle);
			outFile.Write(EquivalentDiameterType);
			outFile.Write(ShearAreaRatio);
			outFile.Write(SaveBcComponentForces);
			Mass.Write(outFile);
			// As a side effect, RespInput is written to its own file, but only when it differs
			// from what is on disk now.
			if (this.LoadCaseFoldername != null) {
				DfCapRespInputData cri = new DfCapRespInputData(this.LoadCaseFoldername);
				cri.Read();
				if (! cri.EqualD(RespInput)) {
					RespInput.Write(CapRespElevations());
				}
			}
			outFile.Write(WaveCoefficientType);
			noError = WlcApi.Write(outFile);
			outFile.Write(IgnoreCanExtraWeight);
			outFile.Write(StormSurge);
			FileUtil.Write(outFile, RampTimeLocal);
			outFile.Write(RampTime);
			FileUtil.Write(outFile, WaveKiDeformedLocal);
			outFile.Write(WaveKiDeformed);
			FileUtil.Write(outFile, DragForceRelVelocityLocal);
			outFile.Write(DragForceRelVelocity);
			FileUtil.Write(outFile, VariableAddedMassLocal);
			outFile.Write(VariableAddedMass);
			outFile.Write(DampingRatioInPercent);
			outFile.Write(DampingRatioLongPeriod);
			outFile.Write(DampingRatioShortPeriod);
			outFile.Write(CutoffDiamRelVel);
			outFile.Write(ScaleFactorRecordNumber);
			outFile.Write(ScaleFactorMultiplier);
			FileUtil.Write(outFile, ScaleFactorHistoryName);
			outFile.Write(StrengthPcrForTubular);
			outFile.Write(StrengthPcrForAisc);
			outFile.Write(StrengthPostPcrForTubular);
			outFile.Write(StrengthPostPcrForAisc);
			outFile.Write(StiffnessMultiplier);
			outFile.Write(GeometricStiffnessOverride);
			outFile.Write(IrregWaveScaleFactor);
			outFile.Write(RegularWaveTypeFlag);
			outFile.Write(RegularWaveType);
			outFile.Write(WaveOrderStreamF);
			outFile.Write(WaveKinematicsStretchedType);
			outFile.Write(WaveStrecthedConvergenceType);
			outFile.Write(WaveMaxIterationForConvergence);
			outFile.Write(WindVelocity);
			outFile.Write(WindDirDeg);
			outFile.Write(WindDurationType);
			outFile.Write(WindVariationType);
			outFile.Write(WindAllApplicable);
			int snum = WindApplicableElements.Count;
			outFile.Write(snum);
			// Only the keys are written, in sorted key order; ReadOnly adds each back with a null
			// value.
			foreach (String mname in WindApplicableElements.GetKeyList()) {
				FileUtil.Write(outFile, mname);
			}
			outFile.Write(WaveStartPos2OriginFlag);
			outFile.Write(WaveStartPos2Origin);
			outFile.Write(SaveEnergy);
			outFile.Write(SoilSpringDirInDeg);
			
			FileUtil.Write(outFile, NonlinearWaveName);
			outFile.Write(SrEndMomentsGammaRc);
			outFile.Write(SrEndMomentsGammaRb);
			outFile.Write(SrEndMomentsCm);
			outFile.Write(LsDType);
			outFile.Write(LsDLat1);
			outFile.Write(LsDLat2);
			outFile.Write(LsDAxial);
			outFile.Write(IWVDBG);
			outFile.Write(MarineGrowthSF);
			outFile.Write(ASC10ESpecialSeaStarCode);
			outFile.Write(SeaStarGravityWaterLoadGenerationCode);
			FileUtil.Write(outFile, SubModelID);
		
			return noError;
		}
		
		/// <summary>
		/// Compares the base macro data and then the response input data; both must match.
		/// </summary>
		public Boolean EqualD(DfEditMacro em) {
			if (! base.EqualD(em))
				return false;
			if (! this.RespInput.EqualD(em.RespInput))
				return false;
			return true;
		}
		
		/// <summary>
		/// In this and the following scans, a MacroNone entry ends the active list, so any entries
		/// after it are ignored.
		/// </summary>
		public DfMacroEign FirstMacroEign() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is DfMacroEign)
					return (DfMacroEign) MacroList[i];
			}
			return null;
		}
		
		public Boolean GravityLoad() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is DfMacroStat && ((DfMacroStat)MacroList[i]).GravityLoad()) {
					return true;
				}
			}
			return false;
		}
		
		public Boolean BuoyancyLoad() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is DfMacroStat && ((DfMacroStat)MacroList[i]).BuoyancyLoad()) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// True if any active static macro reports a static current load.
		/// </summary>
		public Boolean StaticCurrent() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is DfMacroStat && ((DfMacroStat)MacroList[i]).StaticCurrent()) {
					return true;
				}
			}
			return false;
		}
		
		public Boolean ContainsMacroEign() {
			return (FirstMacroEign() != null);
		}
		
		/// <summary>
		/// Returns false as soon as a MacroNone entry is met, even if dynamic macros follow it.
		/// </summary>
		public Boolean ContainsDynamicMacro() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					return false;
				if (MacroList[i] is MacroDyn1 || MacroList[i] is MacroDyn2)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Sets the damping on every dynamic macro in the list, including those after a MacroNone
		/// entry.
		/// </summary>
		public void AssignMassDamping(double mDamping) {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroDyn) {
					((MacroDyn)MacroList[i]).dampm = mDamping;
				}
			}
		}
		
		/// <summary>
		/// Reloads the macro data from disk first, so the value reflects the saved file and any
		/// unsaved edits are lost. Returns the damping of the first active dynamic macro, or 0 if
		/// there is none.
		/// </summary>
		public double GetFirstMassDamping() {
			Read();
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					return ((MacroDyn)MacroList[i]).dampm;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Ground acceleration counts only when a dynamic macro has igm equal to 1 and its ground
		/// motion record has a name.
		/// </summary>
		public Boolean IsGroundAccelerationApplied() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.igm == 1 && md.GM.Name != null) {
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns alpha and beta of the first active dynamic macro that applies named ground
		/// motion, or null if there is none.
		/// </summary>
		public Objs.Double2D GetHilberHughesTaylorIntegrationParameters1stMacro() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.igm == 1 && md.GM.Name != null) {
						return new Objs.Double2D(md.alpha, md.beta);
					}
				}
			}
			return null;
		}
		
		public GroundMotionScaleFactors GetGroundMotionSF() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.igm == 1 && md.GM.Name != null) {
						return new GroundMotionScaleFactors(md.GM);
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Unlike the checks above, this needs only igm equal to 1, so it can return a null name.
		/// </summary>
		public String GetGroundRecordName() {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.igm == 1) {
						return md.GM.Name;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Each force record of every active dynamic macro with ndlgc equal to 1 adds one to
		/// noOfDOFs, which starts at zero. It is also given its 1-based index in the returned list
		/// of unique record keys.
		/// </summary>
		public ArrayList GetUsedForceRecordNames(ref int noOfDOFs) {
			ArrayList recordNames = new ArrayList();
			noOfDOFs = 0;
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.ndlgc == 1) {
						foreach (DfMacroForceDispRec rec in md.force) {
							noOfDOFs++;
							SetRecordNumber(rec, recordNames);
						}
					}
				}
			}
			return recordNames;
		}

		/// <summary>
		/// Same as the force version but for displacement records, gated on nsdgc. noOfDOFs is not
		/// zeroed here, so the count continues from the value the caller passes in.
		/// </summary>
		public ArrayList GetUsedDispRecordNames(ref int noOfDOFs) {
			ArrayList recordNames = new ArrayList();
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroDyn) {
					MacroDyn md = (MacroDyn) MacroList[i];
					if (md.nsdgc == 1) {
						foreach (DfMacroForceDispRec rec in md.disp) {
							noOfDOFs++;
							SetRecordNumber(rec, recordNames);
						}
					}
				}
			}
			return recordNames;
		}
		
		/// <summary>
		/// The key joins the record name and a three-digit number; for example, name "R1" with
		/// number 7 gives "R1-007". Records sharing a key get the same 1-based nr, which is the
		/// key's position in the list.
		/// </summary>
		private void SetRecordNumber(DfMacroForceDispRec r, ArrayList aList) {
			String key = r.RecordName + "-" + r.RecordNumber.ToString("000");
			if (aList.IndexOf(key) < 0) {
				aList.Add(key);
			}
			// record# in cap resp data filel
			r.nr = aList.IndexOf(key) + 1;
		}
		
		/// <summary>
		/// Loads the factors from the load case folder on first use and returns the cached object
		/// after that.
		/// </summary>
		public FileLoadFactors GetAnalysisLoadFactors() {
			if (this.AnalysisLoadFactors == null) {
				this.AnalysisLoadFactors = new FileLoadFactors();
				this.AnalysisLoadFactors.Read(this.LoadCaseFoldername);
			}
			return this.AnalysisLoadFactors;
		}
		
		/// <summary>
		/// Takes the per-STAT scale factors recorded at the given load step and sums the group load
		/// factors weighted by them.
		/// </summary>
		public SortedList GetLoadTotalFactorsAtLoadStep(int startsn) {
			ArrayList scaleFactors = GetAnalysisLoadFactors().GetStatMacroLoadFactors(startsn);
			return GetStaticLoadTotalFactors(scaleFactors);
		}
		
		public SortedList GetStaticLoadFactors() {
			return GetStaticLoadFactors(0);
		}
		
		/// <summary>
		/// Adds up the self-weight factor of every active static macro.
		/// </summary>
		public double GetSelfWeightTotalLoadFactor() {
			double gf = 0.0;

			for (int i=0; i <MacroList.Count; i++) {
				if (MacroList[i] is MacroNone) {
					break;
				}else if (MacroList[i] is DfMacroStat) {
					gf += ((DfMacroStat)MacroList[i]).GetSelftWeightTotalLoadFactor();
				}
			}
			return gf;
		}
		
		/**
		 * Effective MacroStats.
		 * Each macroStat may contain multiple segments of different LoadTotalFactors.
		 * Each segment, then, has its own LoadTotalFactors. 
		 * Segment names end up being "MacroStatName--segmentNo".
		 * @param upToThisEffectiveStatNumber, zero is given to get all.
		 * See also the CapPropList.LS_TO_ANALYZE_LIST.
		 */
		public SortedList GetStaticLoadFactors(int upToThisEffectiveStatNumber) {
			// The key carries a two-digit sequence number, so keys stay unique and sort in macro
			// order. For example, with upToThisEffectiveStatNumber 2 the loop stops right after
			// the second static macro; with 0 the stop test never matches, so all active ones are
			// included.
			SortedList loadFactors = new SortedList();
			int statNo = 0;
			for (int i=0; i <MacroList.Count; i++) {
				if (MacroList[i] is MacroNone) {
					break;
				}else if (MacroList[i] is DfMacroStat) {
					statNo ++;
					loadFactors.Add("STAT # " + statNo.ToString("00") + " " + ((DfMacroStat)MacroList[i]).GetDisplayTitle(), ((DfMacroStat)MacroList[i]).GetStaticLoadFactors());
				}else if (MacroList[i] is DfMacroNone) {
					break;
				}
				if (statNo > 0 && statNo == upToThisEffectiveStatNumber) {
					break;
				}
			}
			return loadFactors;
		}
		
		
		public SortedList GetStaticLoadTotalFactors() {
			return GetStaticLoadTotalFactors(null);
		}
		
		/**
		 * If scaleFactors (or loadfactors) is given, they need to be positive.
		 * Only special load group names are used as keys.
		 * Every load type within each group are added.
		 * See StormSurgeLabelHelper.GetGroupNames().
		 * @see com.solvetix.CapView.Util.DfStormSurgeLabelHelper
		 */
		public SortedList GetStaticLoadTotalFactors(ArrayList scaleFactors) {
			// Sums load factors by group name across all static macros, weighting each macro's
			// factors by its scale factor. Scale factors are taken by position in the sorted key
			// order, which follows STAT numbering.
			SortedList groups = new SortedList();
			
			SortedList loadList = GetStaticLoadFactors();
			int k = 0;
			foreach (String lsName in loadList.GetKeyList()) {
				ArrayList al = (ArrayList) loadList[lsName];
				double ls1 = 0.0; // if load scale factors are given, it needs to be positive (!= 0)
				// With no scale factors every macro counts with 1.0; when the list is shorter than
				// the number of macros, the extra macros get 0.
				if (scaleFactors == null) {
					ls1 = 1.0;
				}else {
					if (k < scaleFactors.Count) {
						ls1 = (double) scaleFactors[k];
					}
				}
				k++;
				// Example: group G with factor 1.5 in STAT 01 scaled by 2 gives 3.0; factor 0.5 in
				// STAT 02 scaled by 1 then makes the total 3.5.
				foreach (SortedList loadFactors2 in al) {
					foreach (String typeName in loadFactors2.GetKeyList()) {
						// type name: is a group name
						double newLoadFactor = (double) loadFactors2[typeName] * ls1;
						if (groups.Contains(typeName)) {
							double p = (double) groups[typeName];
							// Every nonzero contribution is added to the group's running total.
							if (newLoadFactor != 0.0) {
								// A zero contribution leaves an existing total unchanged, but the
								// first time a group appears it is added even when its value is
								// 0.0.
								p += newLoadFactor;
								groups.Remove(typeName);
								groups.Add(typeName, p);
							}
						}else {
							groups.Add(typeName, newLoadFactor);
						}
					}
				}
			}
			return groups;
		}
		
		/// <summary>
		/// Groups not listed in the conductor table get a shielding factor of 1.0.
		/// </summary>
		public double GetConductorShieldFactor(String groupName) {
			double groupSF = 1.0;
			if (ConductorSFGroupNames[groupName] != null)
				groupSF = (double) ConductorSFGroupNames[groupName];
			return groupSF;
		}
		
		/// <summary>
		/// Returns null when the wave input is usable, or otherwise a message for the first problem
		/// found. Flag 1 checks the local value and flag 0 checks the load case default; any other
		/// flag value skips that check.
		/// </summary>
		public String IsWaveDataValid() {
			if (this.WaveSelection == 0) {
				if (this.WaveHeightFlag == 1) {
					if (this.WaveHeight <= 0.0) {
						return "Invalid wave data! Wave height is not a positive value.";
					}
				}else if (this.WaveHeightFlag == 0) {
					if (DbScreen.LoadCaseWaveData.Height <= 0.0) {
						return "Invalid wave data! Wave height is not a positive value.";
					}
				}
				if (this.WavePeriodFlag == 1) {
					if (this.WavePeriod <= 0.0) {
						return "Invalid wave data! Wave period is not a positive value.";
					}
				}else if (this.WavePeriodFlag == 0) {
					if (DbScreen.LoadCaseWaveData.Period <= 0.0) {
						return "Invalid wave data! Wave period is not a positive value.";
					}
				}
				if (this.WaveDirFlag == 1) {
					// Only the horizontal part of the direction is checked, against 0.9 rather
					// than exactly 1. For example, (0.6, 0.6) gives 0.72 and is rejected, while
					// (0.8, 0.6) gives 1.0 and passes.
					if (this.WaveDirectionX*this.WaveDirectionX + this.WaveDirectionY*this.WaveDirectionY < 0.9) {
						return "Invalid wave direction data! The wave direction magnitude must be 1.0.";
					}
				}else if (this.WaveDirFlag == 0) {
					DrWaveData wd = DbScreen.LoadCaseWaveData;
					if (wd.XDirection*wd.XDirection + wd.YDirection*wd.YDirection < 0.9) {
						return "Invalid wave direction data! The wave direction magnitude must be 1.0.";
					}
				}
			}else if (this.WaveSelection == 1) {
				if (this.IrregularWaveName == null || this.IrregularWaveName.Length == 0) {
					return "No irregular wave record name is specified.";
				}
			}else if (this.WaveSelection == 2) {
				if (this.NonlinearWaveName == null || this.NonlinearWaveName.Length == 0) {
					return "No embedded constrained wave is specified.";
				}
			}
			return null;
		}
		
		/// <summary>
		/// Builds the strength reduction parameters from this macro, the water data and the
		/// optional wave data. The depth comes from the wave data when it is positive, and
		/// otherwise from mean water depth plus storm surge.
		/// </summary>
		public MStructDeductionPars GetDeductionPars(DfWaterData waterData, DrWaveData waveData) {
			MStructDeductionPars dpar = new MStructDeductionPars();
			dpar.StrengthPcrForTubular = this.StrengthPcrForTubular;
			dpar.StrengthPcrForAisc = this.StrengthPcrForAisc;
			dpar.StrengthPostPcrForTubular = this.StrengthPostPcrForTubular;
			dpar.StrengthPostPcrForAisc = this.StrengthPostPcrForAisc;
			dpar.grav = waterData.Gravity;
			dpar.Hug = 1.0;
			dpar.twave = 0.0;
			
			
			if (waveData != null)
				dpar.wdepth = waveData.Depth;
			if (dpar.wdepth <= 0.0) {
				dpar.wdepth = waterData.GetMeanWaterDepthWithoutSurge() + StormSurge;
			}
			// Wave height and period are used only in analysis mode 1, or mode 3 with wave load
			// on. Without wave data the height is 0.
			if (this.AnalysisMode == 1 || (this.AnalysisMode == 3 && this.WaveLoad == 1)) {
				if (waveData != null) {
					dpar.Hug = waveData.Height;
					dpar.twave = waveData.Period;
				}else {
					dpar.Hug = 0.0;
				}
			} 
			// IBUK is set to 1 just before the test, so the block always runs.
			dpar.IBUK = 1;
			if (dpar.IBUK == 1) {
				if (this.StrengthReduct == 1) {
					if (this.StrengthRType == 0) {
						if (this.WaterDepthLSRFlag == 1 && this.WaterDepthLSR > 0.0) {
							dpar.wdepth = this.WaterDepthLSR;
						}
						if (this.WaveHeightLSRFlag == 1 && this.WaveHeightLSR > 0.0) {
							dpar.Hug = this.WaveHeightLSR;
						}
						if (this.WavePeriodLSRFlag == 1 && this.WavePeriodLSR > 0.0) {
							dpar.twave = this.WavePeriodLSR;
						}
					} else {
						// For the seismic reduction type, Hug holds an acceleration: the factor
						// times gravity, for example 0.15 × 9.81 = 1.4715, with no period.
						dpar.Hug = this.SeismicALSR*dpar.grav;
						dpar.twave = 0.0;
					}
				}else {
					// Any StrengthReduct other than 1 clears Hug, which includes the values of 3
					// and above handled next.
					dpar.Hug = 0.0;
				}
			}
			// Values of 3 or more are passed on as the buckling option together with the
			// end-moment factors.
			if (this.StrengthReduct >= 3) {
				dpar.IBUK = this.StrengthReduct;
				dpar.GammaRc = this.SrEndMomentsGammaRc;
				dpar.GammaRb = this.SrEndMomentsGammaRb;
				dpar.Cm = this.SrEndMomentsCm;
			}
			return dpar;
		}
		
		/// <summary>
		/// Returns height in X, period in Y and depth in Z for lateral strength reduction. All
		/// three stay zero unless StrengthReduct is 1 with type 0; positive flagged override values
		/// replace the wave values.
		/// </summary>
		public Objs.Double3D GetLatRedWaveProperties(DfWaterData waterData, DrWaveData waveData) {
			Objs.Double3D prop = new Objs.Double3D();
			if (this.StrengthReduct == 1 && this.StrengthRType == 0) {
				if (this.WaveLoad == 1 && waveData != null) {
					prop.X = waveData.Height;
					prop.Y = waveData.Period;
					prop.Z = waveData.Depth;
				}
				if (prop.Z <= 0.0) {
					prop.Z = waterData.GetMeanWaterDepthWithoutSurge() + StormSurge;
				}
				if (this.WaveHeightLSRFlag == 1 && this.WaveHeightLSR > 0.0) {
					prop.X = this.WaveHeightLSR;
				}
				if (this.WavePeriodLSRFlag == 1 && this.WavePeriodLSR > 0.0) {
					prop.Y = this.WavePeriodLSR;
				}
				if (this.WaterDepthLSRFlag == 1 && this.WaterDepthLSR > 0.0) {
					prop.Z = this.WaterDepthLSR;
				}
			}
			return prop;
		}
		
		/// <summary>
		/// Changes the caller's wave data in place with any positive flagged strength-reduction
		/// overrides. Nothing is changed when wave load is off and the selection is not a regular
		/// wave.
		/// </summary>
		public void SetWaveProperties(DrWaveData waveData) {
			if (this.WaveLoad == 0 && this.WaveSelection != 0)
				return;
			if (this.WaveHeightLSRFlag == 1 && this.WaveHeightLSR > 0.0) {
				waveData.Height = this.WaveHeightLSR;
			}
			if (this.WavePeriodLSRFlag == 1 && this.WavePeriodLSR > 0.0) {
				waveData.Period = this.WavePeriodLSR;
			}
			if (this.WaterDepthLSRFlag == 1 && this.WaterDepthLSR > 0.0) {
				waveData.Depth = this.WaterDepthLSR;
			}
		}
		
		/// <summary>
		/// In analysis mode 2 the "ResponseSpectrumMode" marker file is created and the response
		/// input file is written if it is missing. In every other mode the marker is deleted.
		/// </summary>
		public void HandleRsmFiles() {
			String filePath = LoadCaseUtil.GetFullName("ResponseSpectrumMode");
			if (this.AnalysisMode == 2) {
				FileUtil.CreateEmptyFileIfNotExist(filePath);
				CreateCapRespInputFile();
			}else {
				if (System.IO.File.Exists(filePath)) {
					System.IO.File.Delete(filePath);
				}
			}
		}
		
		/// <summary>
		/// Writes the response input only when its file does not exist yet. The "Resp.PFactors"
		/// file is then deleted so that factors from the old input are not reused.
		/// </summary>
		public void CreateCapRespInputFile() {
			if (! System.IO.File.Exists(RespInput.GetCapRespFileFullName())) {
				RespInput.Write(CapRespElevations());
				String s = LoadCaseUtil.GetFullName("Resp.PFactors");
				if (System.IO.File.Exists(s)) {
					System.IO.File.Delete(s);
				}
			}
		}
		
		/// <summary>
		/// A highest mudline above -1.0E90 means soil profiles exist. The elevation is raised to
		/// the water data mudline if that is higher, and the same value plus 1.0 is returned twice.
		/// For example, mudlines -50 and -45 give [-44, -44]. Without soil profiles, the unique
		/// node elevations are used.
		/// </summary>
		private ArrayList CapRespElevations() {
			double highestMudline = DbScreen.SoilProfiles.GetHighestMudline();
			if (highestMudline > -1.0E90) {
				if (highestMudline < DbScreen.LoadCaseWaterData.MudLineZElev)
					highestMudline = DbScreen.LoadCaseWaterData.MudLineZElev;
				return new ArrayList() {(highestMudline + 1.0), (highestMudline + 1.0)};
			}
			return DbScreen.Node.GetElevationUniqueList();
		}
		
		/// <summary>
		/// This and the getters below return the local value when its flag is 1, and otherwise the
		/// load case or project default.
		/// </summary>
		public double GetRampTime() {
			if (this.RampTimeLocal == 1) {
				return this.RampTime;
			}
			return DbScreen.LoadCaseWaveLoad.RampTime;
		}
		public double GetWaveKSF() {
			if (this.WaveKSFFlag == 1) {
				return WaveKSF;
			}
			return DbScreen.LoadCaseWaveLoad.KinematicSF;
		}
		public int GetWaveKiDeformedType() {
			if (this.WaveKiDeformedLocal == 1) {
				return this.WaveKiDeformed;
			}
			return DbScreen.LoadCaseWaveLoad.UseLargeDisp ? 1 : 0;
		}
		public int GetDragForceRelVelocityType() {
			if (this.DragForceRelVelocityLocal == 1) {
				return DragForceRelVelocity;
			}
			return DbScreen.LoadCaseWaveLoad.UseRelVelocity ? 1 : 0;
		}
		public int GetVariableAddedMassType() {
			if (this.VariableAddedMassLocal == 1) {
				return VariableAddedMass;
			}
			return DbScreen.LoadCaseWaveLoad.UseVarAddedMass ? 1 : 0;
		}
		public double GetCurrentBlockageFactor() {
			if (this.CurrentBFFlag == 1) {
				return this.CurrentBF;
			}
			return GS.GetDouble(CapPropList.CURRENT_BROKAGE_FACTOR, 1.0);
		}
		
		/// <summary>
		/// Zero is returned unless wave load is applied with a regular wave selection (0).
		/// </summary>
		public double GetRegularWaveHeight() {
			if (! IsWaveLoadApplied() || this.WaveSelection != 0) {
				return 0.0;
			}
			if (this.WaveHeightFlag == 1) {
				return this.WaveHeight;
			}
			return DbScreen.LoadCaseWaveData.Height;
		}
		public double GetRegularWavePeriod() {
			if (! IsWaveLoadApplied() || this.WaveSelection != 0) {
				return 0.0;
			}
			if (this.WavePeriodFlag == 1) {
				return this.WavePeriod;
			}
			return DbScreen.LoadCaseWaveData.Period;
		}
		public double GetRegularWaveAngleInDeg() {
			if (! IsWaveLoadApplied() || this.WaveSelection != 0) {
				return 0.0;
			}
			// A local direction given as an angle (WaveDirType 1) is used as is; otherwise the
			// angle is computed from the X and Y direction components.
			if (this.WaveDirFlag == 1) {
				if (this.WaveDirType == 1) {
					return this.WaveAngleInDeg;
				}
				return MathUtil.GetAngleInDeg(this.WaveDirectionX, this.WaveDirectionY);
			}
			return MathUtil.GetAngleInDeg(DbScreen.LoadCaseWaveData.XDirection, DbScreen.LoadCaseWaveData.YDirection);
		}
		
		/// <summary>
		/// Hydro load type 2 takes its direction from the current history, a regular wave from the
		/// local or load case vector, and any other selection from the irregular sea record. The
		/// result is null when that record cannot be loaded.
		/// </summary>
		public Objs.Double3D GetWaveCurrentMainDirection() {
			if (HydroLoadType == 2) {
				return this.CurrentHistory.GetMainDirection();
			}
			if (this.WaveSelection == 0) {
				if (this.WaveDirFlag == 1) {
					return new Objs.Double3D(this.WaveDirectionX, this.WaveDirectionY, this.WaveDirectionZ);
				}
				return new Objs.Double3D(DbScreen.LoadCaseWaveData.XDirection, DbScreen.LoadCaseWaveData.YDirection, DbScreen.LoadCaseWaveData.ZDirection);
			}
			SetIrrSea();
			if (this.IrrSea == null) {
				return null;
			} else {
				return this.IrrSea.Direction;
			}
		}
		public void SetIrrSea() {
			// Reloads when nothing is cached or when a named wave differs from the cached one.
			// Because && binds tighter than ||, a null wave name keeps the cached record.
			if (this.IrrSea == null || this.IrregularWaveName != null && ! this.IrrSea.Name.Equals(this.IrregularWaveName)) {
				DbIrregularSea Db = new DbIrregularSea(this.IrregularWaveName);
				this.IrrSea = Db.IrrSea;
			}
		}
		public DrIrregularSea GetIrrSea() {
			SetIrrSea();
			return this.IrrSea;
		}
		
		/// <summary>
		/// Each member load gets the total factor of the group derived from its name, or 0.0 when
		/// that group has no factor. Two loads with the same name make SortedList.Add throw.
		/// </summary>
		public static SortedList GetMemberLoadSFs(ArrayList MemberLoads, SortedList LoadTotalFactorsAtGivenLS) {
			SortedList MemberLoadSFs = new SortedList();
			if (MemberLoads != null) {
				foreach (DrMemberLoad mld in MemberLoads) {
					String groupName = GroupBase.GetGroupName(mld.Name);
					if (LoadTotalFactorsAtGivenLS.Contains(groupName)) {
						MemberLoadSFs.Add(mld.Name, (double) LoadTotalFactorsAtGivenLS[groupName]);
					}else {
						MemberLoadSFs.Add(mld.Name, 0.0);
					}
				}
			}
			return MemberLoadSFs;
		}
		
		/// <summary>
		/// A null list or a missing gravity label both give 0.0; the buoyancy version below works
		/// the same way.
		/// </summary>
		public static double GetGravitySF(SortedList loadFactorsAtGivenLS) { 
			if (loadFactorsAtGivenLS != null && loadFactorsAtGivenLS.Contains(DfMacroStatSegment.GRAVITY_LOAD_LABEL)) {
				return (double) loadFactorsAtGivenLS[DfMacroStatSegment.GRAVITY_LOAD_LABEL];
			}
			return 0.0;
		}
		public static double GetBuoyancySF(SortedList loadFactorsAtGivenLS) { 
			if (loadFactorsAtGivenLS != null && loadFactorsAtGivenLS.Contains(DfMacroStatSegment.BUOYANCY_LOAD_LABEL)) {
				return (double) loadFactorsAtGivenLS[DfMacroStatSegment.BUOYANCY_LOAD_LABEL];
			}
			return 0.0;
		}
		
		/// <summary>
		/// Writes the local overrides into the caller's wave data, then sets the wave type, which
		/// is forced to 0 when no regular wave is applied.
		/// </summary>
		public void Update(DrWaveData waveData) {
			if (this.WaveHeightFlag == 1) {
				waveData.Height = this.WaveHeight;
			}
			if (this.WavePeriodFlag == 1) {
				waveData.Period = this.WavePeriod;
			}
			if (this.WaveStartPos2OriginFlag == 1) {
				waveData.WaveStart = this.WaveStartPos2Origin;
			}
			
			if (this.WaveDirFlag == 1) {
				waveData.XDirection = this.WaveDirectionX;
				waveData.YDirection = this.WaveDirectionY;
				waveData.ZDirection = this.WaveDirectionZ;
			}
			if (this.RegularWaveTypeFlag == 1) {
				// RegularWaveType 2 maps to type 5, and other values shift up by one: 0 gives 1
				// and 1 gives 2.
				waveData.WaveType = this.RegularWaveType == 2 ? 5 : this.RegularWaveType + 1;
				waveData.Norder = this.WaveOrderStreamF;
				waveData.Stretch = this.WaveKinematicsStretchedType == 1;
				waveData.Nutoff = this.WaveStrecthedConvergenceType;
				waveData.Kmax = this.WaveMaxIterationForConvergence;
			}
			// Hydro load types other than 0 and 1, an irregular selection, or wave load off all
			// set wave type 0. These checks come after the mapping so they win over it.
			if (this.HydroLoadType != 0 && this.HydroLoadType != 1) {
				waveData.WaveType = 0;
			}else if (this.WaveSelection == 1) {
				waveData.WaveType = 0;
			}
			if (this.WaveLoad == 0) {
				waveData.WaveType = 0;
			}
			// A current velocity is set only for type 5 under hydro load type 0; in every other
			// case it is reset to 0.
			if (waveData.WaveType == 5 && this.HydroLoadType == 0) {
				waveData.CurrentVelocity = GetMaxCurrentVelocityInWaveDirection(waveData.XDirection, waveData.YDirection);
			}else {
				waveData.CurrentVelocity = 0.0;
			}
		}

		/// <summary>
		/// Projects the peak current onto the wave direction and applies the blockage factor. For
		/// example, 2.0 at 60° with direction (1, 0) gives 2.0 × 0.5 = 1.0 before the factor; a
		/// zero peak returns 0 at once.
		/// </summary>
		public double GetMaxCurrentVelocityInWaveDirection(double waveDirX, double waveDirY) {
			Objs.Double2D v = CurrentHistory.GetMaximumVelocityAndDireciton();
			if (v.X == 0.0) {
				return 0.0;
			}
			double angleInRad = Math.PI / 180.0 * v.Y;
			return v.X * (Math.Cos(angleInRad)*waveDirX + Math.Sin(angleInRad)*waveDirY) * this.GetCurrentBlockageFactor();
		}
		
		/// <summary>
		/// Variation type 0 scales the reference speed with height: a 1-hour design value for
		/// duration type 0, otherwise a 60-second average. Type 1 keeps the speed constant, and any
		/// other type uses the ISO 19905 profile helper.
		/// </summary>
		public double GetWindVelocity(double distacneAboveMWL) {
			if (this.WindVariationType == 0) {
				if (this.WindDurationType == 0) {
					return WindUtil.GetDesign1HourWindVelocity(distacneAboveMWL, this.WindVelocity);
				}else {
					double avePeriodInSec = 60.0;
					return WindUtil.GetWindVelocity(distacneAboveMWL, this.WindVelocity, avePeriodInSec);
				}
			}else if (this.WindVariationType == 1) {
				return this.WindVelocity;
			} else {
				return WindUtil.GetISO19905DesignWindVelocity(distacneAboveMWL, this.WindVelocity);
			}
		}
		
		/// <summary>
		/// Rebuilds Mass from nodal force cases that are checked and nonzero in every STAT segment
		/// and that exist in the case database, ignoring MacroNone. Repeats are summed; for
		/// example, case A at 0.5 in two segments gives 1.0, or 2.0 when resetTo1 is set. A case
		/// first seen gets mass type 0.
		/// </summary>
		public void ResetMassFromSTAT(Boolean resetTo1) {
			DbNodalForceCase nfDb = DbStatic.NFC;
			Mass.NodalForces.Clear();
			Mass.MassTypes.Clear();
			foreach (Macro m in MacroList) {
				if (m.Type == Macro.STAT) {
					foreach (MacroStatSegment seg in ((MacroStat)m).segments) {
						int nfNo = (seg.ndlFFcr == null) ? 0 : seg.ndlFFcr.Length;
						if (nfNo != 0) {
							for (int i=0; i<nfNo; i++) {
								if (seg.ndlFFcrCh[i] == 1) {
									double d = seg.ndlFFcr[i];
									if (d != 0.0) {
										String nfName = seg.ndlFFcrStr[i];
										if (nfDb.Get(nfName)) {
											if (resetTo1) {
												d = 1.0;
											}
											if (Mass.NodalForces.Contains(nfName)) {
												d += (double) Mass.NodalForces[nfName];
												Mass.NodalForces.Remove(nfName);
											}else {
												Mass.MassTypes.Add(nfName, 0);
											}
											Mass.NodalForces.Add(nfName, d);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Loads the macros of each named load case under the project location. Cases whose Read
		/// fails are left out, and duplicate names make SortedList.Add throw.
		/// </summary>
		public static SortedList GetEditMacros(Object[] loadCaseNames) {
			String location = GS.GetString(CapPropList.PROJECT_LOCATION);
			SortedList editMacros = new SortedList();
			foreach (String lcName in loadCaseNames) {
				String lcFname = FileUtil.GetFullName(location, lcName);
				DfEditMacro em = new DfEditMacro();
				
				if (em.Read(lcFname)) {
					editMacros.Add(lcName, em);
				}
			}
			return editMacros;
		}
		
		/// <summary>
		/// Builds new Int6D entries from the caller's values. When the macro applies displacement
		/// records, the DOF of each record is set to 0 in its node's entry; nodes not in the list
		/// are skipped.
		/// </summary>
		public SortedList GetNodeDOFsYetToApplyDynamicLoad(MacroDyn macro, SortedList nodeToDispLoadDOFs) {
			SortedList newList = new SortedList();
			foreach (String nodeName in nodeToDispLoadDOFs.GetKeyList()) {
				newList.Add(nodeName, new Objs.Int6D((Objs.Int6D) nodeToDispLoadDOFs[nodeName]));
			}
			if (macro.nsdgc == 1) {
				foreach (DfMacroForceDispRec rec in macro.disp) {
					Objs.Int6D j6 = (Objs.Int6D) newList[rec.nodl];
					if (j6 != null) {
						j6.Data[rec.kdir] = 0;
					}
				}
			}
			return newList;
		}
		
		/// <summary>
		/// Adjusts drag only for AISC sections with no set wave diameter and a nonzero hydro
		/// diameter D. Tangential drag is scaled by perimeter / (D·π); for example, perimeter 2.0
		/// and D 0.5 give about 1.273. Normal drag is scaled by the flow-normal width over D.
		/// </summary>
		public  void UpdateHydroForceDragCoefficients(SecHydroForce Hydro, SecAISC aisc, DrGenericMember elem, double mgInDiam) {
			if (aisc.WaveDiameter == 0.0) {
				if (Hydro.Coeffs.DragTangential != 0.0 && Hydro.SH.HydrForD != 0.0) {
					double wperim = aisc.GetOutsideCircumferenceLength(mgInDiam);
					Hydro.Coeffs.DragTangential *= wperim / Hydro.SH.HydrForD / Math.PI;
				}
				if (Hydro.Coeffs.Drag != 0.0 && Hydro.SH.HydrForD != 0.0) {
					double netAngInDeg = elem.GetAngleInDegBtnSectionLocal2AxisAnd(GetWaveCurrentMainDirection());
					double wperimNormalToxFlow = aisc.GetEquivalentWidthForDrag(mgInDiam, netAngInDeg);
					Hydro.Coeffs.Drag *= wperimNormalToxFlow / Hydro.SH.HydrForD;
				}
			}
		}
		
		/// <summary>
		/// Takes the main wave/current direction once and passes it to the overload below.
		/// </summary>
		public SecHydroForce GetSecHydroForce(DrGenericMember elem, int ssVersion) {
			Objs.Double3D waveDir = GetWaveCurrentMainDirection();
			return GetSecHydroForce(elem, ssVersion, waveDir);
		}
		
		public SecHydroForce GetSecHydroForce(DrGenericMember elem, int ssVersion, Objs.Double3D waveDir) {
			SecHydroForce Hydro = new SecHydroForce(ssVersion);
			double mgo = elem.GetMarineGrowth();
			// The marine growth density property is read only when the member has marine growth.
			if (mgo != 0.0) {
				Hydro.MarineGrowthDensity = GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0.0);
			}
			Hydro.Coeffs = elem.GetWaveLoadCoeffs();
			switch (elem.SecType) {
				case GenericMember2.TUBE: {
					SecTube tube = elem.Tube;
					// A nonzero equivalent diameter type uses the member's equivalent tube;
					// otherwise a new SecTube is built from the member's tube.
					if (this.EquivalentDiameterType != 0) {
						tube = elem.GetEquivalentTube();
					} else {
						tube = new SecTube(elem.Tube);
					}
					Hydro.SetTube(tube, mgo);
					// Member coefficients are updated from the wave load coefficient data only
					// when wave load is on and coefficient type 1 is chosen. This check repeats in
					// each section branch.
					if (this.WaveLoad == 1 && this.WaveCoefficientType == 1) {
						elem.Update(Hydro.Coeffs, this.WlcApi, (mgo > 0.0));
					}
					break;
				}
				case GenericMember2.AISC: {
					// A missing AISC section stops the build with a data error naming the member
					// and section.
					SecAISC aisc = elem.GetAiscExpandedAtMidPoint();
					if (aisc == null) {
						throw new Exception("Data Error: Member, " + elem.Name + ", has a undefined special (AISC) section, " + elem.SecName + ".");
					}
					Hydro.SetAisc(aisc, mgo);
					if (this.WaveLoad == 1 && this.WaveCoefficientType == 1) {
						elem.Update(Hydro.Coeffs, this.WlcApi, (mgo > 0.0));
					}
					elem.UpdateHydroForceDragCoefficients(Hydro, aisc, mgo, waveDir);
					break;
				}
				case GenericMember2.GENERAL: {
					// A general section needs both a name and a matching database entry; otherwise
					// an exception is thrown.
					if (elem.SecName == null) {
						throw new Exception("Data Error: Member, " + elem.Name + ", has a undefined general section.");
					}
					SecGeneral gs = DbScreen.SecGen.GetSecGeneral(elem.SecName);
					if (gs == null) {
						throw new Exception("Data Error: Member, " + elem.Name + ", has a undefined general section, " + elem.SecName + ".");
					}
					Hydro.Set(gs.WaveDiameter, mgo);
					Hydro.SH.RiserIntD = gs.InternalFluidDiameter;
					if (this.WaveLoad == 1 && this.WaveCoefficientType == 1) {
						elem.Update(Hydro.Coeffs, this.WlcApi, (mgo > 0.0));
					}
					break;
				}
			}
			return Hydro;
		}
		
		/// <summary>
		/// An unknown sub-model ID gives an empty sub-model. Its participation lists are reset on
		/// every call.
		/// </summary>
		public xSubModel GetSubModel() {
			xSubModel sm = DbScreen.DxSubModel0.GetxSubModel(this.SubModelID);
			if (sm == null) {
				sm = new xSubModel();
			}
			sm.ReSetParticipatedLists();
			return sm;
		}
		/// <summary>
		/// Filters all generic members in the database down to those the sub-model keeps.
		/// </summary>
		public IList GetAllMembersInSubModel() {
			IList gmList = DbScreen.GenericMember.GetList().GetValueList();
			return GetSubModel().CleanupMembers(gmList);
		}
		
		#region Cleanup
		/// <summary>
		/// Checks the segment references of active STAT macros against the case lists the caller
		/// gives, stopping at the first MacroNone entry.
		/// </summary>
		public void Cleanup(IList nodalForceCases, IList nodalDispCases, IList nodalTempCases) {
			for (int i=0; i<MacroList.Count; i++) {
				if (MacroList[i] is MacroNone)
					break;
				if (MacroList[i] is MacroStat) {
					foreach (MacroStatSegment seg in ((MacroStat)MacroList[i]).segments) {
						seg.UpdateNodalLoadForces(nodalForceCases);
						seg.UpdateNodalLoadDisplacements(nodalDispCases);
						seg.UpdateNodalLoadTemperatures(nodalTempCases);
					}
				}
			}
		}
		#endregion
	}

}
