/*
 * Reads SACS input cards from the current data line, converts their values into the CAP model, and
 * builds CAP load-case macro chains from static, dead, eigen and dynamic wave steps. The shared
 * `units` character is set by getOPTIONS and can be inferred later from water density; the LDOPT,
 * HYDRO, MGROV and JOINT readers all pick their unit conversions from it, so getOPTIONS should run
 * first. The mudline stored by getLDOPT is used by getHYDRO when its mudline field is blank, and
 * by getMGProf as the default datum. The multi-line readers step through consecutive lines with
 * DF.GetNextLine and mark each line as processed.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
	public partial class ImportSacsInput : ImportTextInput
	{
		/// <summary>
		/// Builds the macro chain in a fixed order and writes it to the load-case file. The chain
		/// is the dead macro (only when it carries gravity load), then the static macro, then an
		/// optional eigen step, then an optional dynamic step, ending with DfMacroNone. If
		/// CreateLoad reports that the case already exists, a warning is written and nothing else
		/// is changed.
		/// </summary>
		private void CreateLoadCase(string loadCaseName, com.solvetix.CapView.DB.Objects.DfMacroStat macroStatDead, com.solvetix.CapView.DB.Objects.DfMacroStat macroStat, bool eigen, com.solvetix.CapView.DB.Objects.DfEditMacro editMacro)
		{
			if (!CreateLoad(loadCaseName))
			{
				WriteWarning(loadCaseName + " Load Case already exists. Skip this load case creation.");
				return;
			}
			if (editMacro == null)
			{
				editMacro = new com.solvetix.CapView.DB.Objects.DfEditMacro();
			}
			System.Collections.ArrayList macroList = new System.Collections.ArrayList();
			if (macroStatDead != null && macroStatDead.GravityLoad())
			{
				macroList.Add(macroStatDead);
			}
			if (macroStat != null)
			{
				macroList.Add(macroStat);
			}
			// Sets mode 2 for eigen analysis; a wave-loaded case below overrides this with mode 3.
			if (eigen)
			{
				editMacro.AnalysisMode = '\u0002';
				macroList.Add(new com.solvetix.CapView.DB.Objects.DfMacroEign());
			}
			if (editMacro.WaveLoad == 1)
			{
				editMacro.AnalysisMode = '\u0003';
				com.solvetix.CapView.DB.Objects.DfMacroDyn2 macroDyn = new com.solvetix.CapView.DB.Objects.DfMacroDyn2();
				double dt = 0.1;
				int stepCount = 101;
				double targetPeriod = 2.0;
				// For a regular wave, the 101 steps span exactly one wave period. For example, a
				// 12 s period gives dt = 12/100 = 0.12 s. Other cases keep dt 0.1 and a 2.0 s
				// target period.
				if (editMacro.HydroLoadType < 2 && editMacro.WaveSelection == 0)
				{
					targetPeriod = editMacro.GetRegularWavePeriod();
					dt = targetPeriod / (double)(stepCount - 1);
					macroDyn.MacTitle = "Dynamic Wave Load Analysis";
				}
				else
				{
					macroDyn.MacTitle = "Current Load Analysis";
				}
				// Guards against a zero or negative wave period, which would give a non-positive
				// time step.
				if (dt <= 0.0)
				{
					dt = 0.1;
				}
				macroDyn.dt = dt;
				macroDyn.nstep = stepCount;
				macroList.Add(macroDyn);
				double firstGroupDamping = com.solvetix.CapView.DB.Objects.DbGroup.GetFirstGroupDamping();
				WriteInfo("Update mass damping factor for Load Case " + loadCaseName + " with a 2% Rayleigh damping ratio for a target period at " + targetPeriod.ToString("##.#") + " seconds and for a stiffness damping factor of " + com.solvetix.Objects.ObjectUtil.ToDisplayString(firstGroupDamping) + ".");
				// The mass damping factor uses a 2% ratio together with the first group's
				// stiffness damping, and is set only when the period is positive.
				if (targetPeriod > 0.0)
				{
					macroDyn.dampm = com.solvetix.UtilG.RayleighDampingConstants.GetMassDampingFactor(2.0, firstGroupDamping, targetPeriod);
				}
			}
			// DfMacroNone closes every chain, whether or not any other macro was added.
			macroList.Add(new com.solvetix.CapView.DB.Objects.DfMacroNone());
			editMacro.MacroList = macroList;
			// API hydrodynamics forces coefficient type 1 and resets the API coefficients to their
			// defaults.
			if (HydroPerAPI)
			{
				editMacro.WaveCoefficientType = 1;
				editMacro.WlcApi.SetDefaults();
			}
			editMacro.ResetMassFromSTAT(false);
			string editMacroFullName = com.solvetix.CapView.Util.LoadCaseUtil.GetLoadCaseFullName();
			editMacro.Write(editMacroFullName);
		}

		/// <summary>
		/// Copies wave settings from em1 into em only when em has no wave load and em1 does;
		/// current settings are handled the same way. Loads already in em are never overwritten.
		/// The current history is built as a new CurrentHistory from em1's history rather than
		/// shared with it.
		/// </summary>
		public void MergeWaveCurrent(com.solvetix.CapView.Objects.EditMacro em, com.solvetix.CapView.Objects.EditMacro em1)
		{
			if (!em.IsWaveLoadApplied() && em1.IsWaveLoadApplied())
			{
				em.AddWaveLoad();
				em.WaveKSFFlag = em1.WaveKSFFlag;
				em.WaveKSF = em1.WaveKSF;
				em.WaveSelection = em1.WaveSelection;
				em.RegularWaveTypeFlag = em1.RegularWaveTypeFlag;
				em.RegularWaveType = em1.RegularWaveType;
				em.RegularWaveType = em1.RegularWaveType;
				em.WaveOrderStreamF = em1.WaveOrderStreamF;
				em.WaveHeight = em1.WaveHeight;
				em.WaveHeightFlag = em1.WaveHeightFlag;
				em.WavePeriod = em1.WavePeriod;
				em.WavePeriodFlag = em1.WavePeriodFlag;
				em.WaveAngleInDeg = em1.WaveAngleInDeg;
				em.WaveDirectionX = em1.WaveDirectionX;
				em.WaveDirectionY = em1.WaveDirectionY;
				em.WaveDirFlag = em1.WaveDirFlag;
				em.WaveDirType = em1.WaveDirType;
				em.WaveStartPos2Origin = em1.WaveStartPos2Origin;
				em.WaveStartPos2Origin = em1.WaveStartPos2Origin;
				em.WaveStartPos2OriginFlag = em1.WaveStartPos2OriginFlag;
			}
			if (!em.IsCurrentLoadApplied() && em1.IsCurrentLoadApplied())
			{
				em.AddCurrentLoad();
				em.CurrentProfileFlag = em1.CurrentProfileFlag;
				em.CurrentBFFlag = em1.CurrentBFFlag;
				em.CurrentBF = em1.CurrentBF;
				em.CurrentHistory = new CurrentHistory(em1.CurrentHistory);
			}
		}

		/// <summary>
		/// Null or whitespace-only load case numbers are dropped silently, so the list holds only
		/// usable entries.
		/// </summary>
		private void AddLoadCase(string lcNo, double lcFactor, System.Collections.ArrayList loadCaseList)
		{
			if (lcNo != null && lcNo.Trim().Length != 0)
			{
				loadCaseList.Add(new com.solvetix.Objects.StringDoublePair(lcNo, lcFactor));
			}
		}

		/// <summary>
		/// Applies one load condition and its factor to the first segment of both macros. A null
		/// lcNo returns null before either macro is touched. Otherwise both macros must be non-null
		/// and have a segment at index 0. Returns the condition's edit macro from
		/// LoadConditionList, which may be null.
		/// </summary>
		private com.solvetix.CapView.DB.Objects.DfEditMacro SetLoadCase(com.solvetix.CapView.DB.Objects.DfMacroStat macroStatDead, com.solvetix.CapView.DB.Objects.DfMacroStat macroStat, string lcNo, double lcFactor)
		{
			if (lcNo == null)
			{
				return null;
			}
			com.solvetix.CapView.DB.Objects.DfMacroStatSegment deadSegment = (com.solvetix.CapView.DB.Objects.DfMacroStatSegment)macroStatDead.segments[0];
			// Dead-load conditions switch on self-weight with the given factor. Condition "R" is
			// the only one that switches buoyancy off; every other dead condition applies buoyancy
			// with factor 1.0.
			if ((string)LoadConditionDeadList[lcNo] != null)
			{
				deadSegment.weight = '\u0001';
				deadSegment.facsw = lcFactor;
				if (lcNo.Equals("R"))
				{
					deadSegment.buoyancy = '\0';
					deadSegment.facby = 0.0;
				}
				else
				{
					deadSegment.buoyancy = '\u0001';
					deadSegment.facby = 1.0;
				}
			}
			com.solvetix.CapView.DB.Objects.DfMacroStatSegment staticSegment = (com.solvetix.CapView.DB.Objects.DfMacroStatSegment)macroStat.segments[0];
			int loadGroupCount = staticSegment.ndlFFcrcount;
			string loadGroupName = GetLoadGroupName(lcNo);
			string loadGroupNameM = loadGroupName + "m";
			// A load group matches under its plain name or its name with "m" appended, so both
			// entries receive the switch and the factor.
			for (int i = 0; i < loadGroupCount; i++)
			{
				if (loadGroupName.Equals(staticSegment.ndlFFcrStr[i]) || loadGroupNameM.Equals(staticSegment.ndlFFcrStr[i]))
				{
					staticSegment.ndlFFcrCh[i] = '\u0001';
					staticSegment.ndlFFcr[i] = lcFactor;
				}
			}
			com.solvetix.CapView.DB.Objects.DfEditMacro dfEditMacro = (com.solvetix.CapView.DB.Objects.DfEditMacro)LoadConditionList[lcNo];
			// The wind scale factor reuses the same load-case factor.
			if (dfEditMacro != null && dfEditMacro.IsWindLoadDefined())
			{
				staticSegment.IsWindApplied = 1;
				staticSegment.WindSF = lcFactor;
			}
			return dfEditMacro;
		}

		/// <summary>
		/// Creates a static macro whose first segment holds one slot per name in dbNFC. Each slot
		/// starts switched off with factor 0, ready for SetLoadCase to fill in. When the name list
		/// is empty, the segment's arrays are left as the constructor made them.
		/// </summary>
		private com.solvetix.CapView.DB.Objects.DfMacroStat MacroStatGeneral()
		{
			com.solvetix.CapView.DB.Objects.DfMacroStat dfMacroStat = new com.solvetix.CapView.DB.Objects.DfMacroStat((com.solvetix.CapView.DB.Objects.DfEditMacro)null);
			com.solvetix.CapView.DB.Objects.DfMacroStatSegment segment = (com.solvetix.CapView.DB.Objects.DfMacroStatSegment)dfMacroStat.segments[0];
			System.Collections.IList nameList = dbNFC.GetNameList();
			int count = nameList.Count;
			if (count > 0)
			{
				char[] switches = new char[count];
				double[] factors = new double[count];
				string[] names = new string[count];
				for (int i = 0; i < count; i++)
				{
					switches[i] = '\0';
					factors[i] = 0.0;
					names[i] = (string)nameList[i];
				}
				segment.ndlFFcrcount = count;
				segment.ndlFFcrCh = switches;
				segment.ndlFFcr = factors;
				segment.ndlFFcrStr = names;
			}
			return dfMacroStat;
		}

		private bool getOPTIONS()
		{
			bool notFound = !DF.StartsWith("OPTIONS");
			if (notFound)
			{
				status.NextMessage("Can't find OPTIONS card.");
			}
			else
			{
				// Columns 13–14 hold the unit code. Columns 15–16 are checked only for MN or ME,
				// after the first field has matched none of EN, MN or ME.
				string unitCode = DF.CurrentLine.Substring(13, 2);
				string unitCodeFallback = DF.CurrentLine.Substring(15, 2);
				units = ' ';
				if (unitCode.Equals("EN"))
				{
					units = 'E';
				}
				else if (unitCode.Equals("MN"))
				{
					units = 'N';
				}
				else if (unitCode.Equals("ME"))
				{
					units = 'K';
				}
				else if (unitCodeFallback.Equals("MN"))
				{
					units = 'N';
				}
				else
				{
					if (!unitCodeFallback.Equals("ME"))
					{
						LineProcessed(false);
						throw new System.Exception("Can't figure out units");
					}
					units = 'K';
				}
				LineProcessSucceed();
				// English units select unit-system name index 1; every other unit setting selects
				// index 0.
				if (units == 'E' || units == ' ')
				{
					com.solvetix.UtilG.GS.ProjProp.Put(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM, UnitSystem.Names[1]);
				}
				else
				{
					com.solvetix.UtilG.GS.ProjProp.Put(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM, UnitSystem.Names[0]);
				}
				Unit = new UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));
			}
			// ME data is rejected even after the unit system has been stored. This check also runs
			// when the OPTIONS card is missing, using whatever `units` already holds.
			if (units == 'K')
			{
				WriteError("Cannot process data in an ME unit system");
				throw new System.Exception("Program cannot handle the SACS data in an ME unit system.");
			}
			return !notFound;
		}

		/// <summary>
		/// When units are still undetermined, they are inferred from the water density: a value
		/// strictly between 60 and 66 gives English, for example 64. A value strictly between 0.95
		/// and 1.05 gives metric, for example 1.025. Outside English units, the metric range is
		/// used for the warning, including when units could not be inferred.
		/// </summary>
		private void CheckAndSetDefaultUnits(double waterDensity)
		{
			if (units == ' ')
			{
				if (waterDensity > 60.0 && waterDensity < 66.0)
				{
					units = 'E';
				}
				else if (waterDensity > 0.95 && waterDensity < 1.05)
				{
					units = 'N';
				}
			}
			if (units == 'E')
			{
				if (waterDensity < 60.0 || waterDensity > 66.0)
				{
					WriteWarning("The specified value of water density, " + waterDensity.ToString() + " exceeds its nomal range.");
				}
			}
			else if (waterDensity < 0.95 || waterDensity > 1.05)
			{
				WriteWarning("The specified value of water density, " + waterDensity.ToString() + " exceeds its nomal range.");
			}
		}

		private bool getLDOPT()
		{
			if (!DF.StartsWith("LDOPT"))
			{
				string message = "Can't find LDOPT card in file " + DF.DataFileName;
				status.NextMessage(message);
				WriteWarning(message);
				WriteWarning("No water density, gravity, and mudline information will be defined.");
				return false;
			}
			// The mudline is read from column 32 and the density from column 16, each eight
			// characters wide. The gravity direction is in columns 14–15.
			double mudline = ReadDouble(32, 8);
			double waterDensity = ReadDouble(16, 8);
			CheckAndSetDefaultUnits(waterDensity);
			string gravityDirection = DF.ReadString(14, 2);
			// The warning is written whenever the two characters are anything other than "+Z".
			if (!gravityDirection.Equals("+Z") || gravityDirection.Equals(" Z"))
			{
				WriteWarning("Gravity needs to in a direction of -Z in order to have all the data imported into CAP properly.");
			}
			// Only 'E' keeps the values as read, apart from dividing density by 1000. Any other
			// units setting converts the mudline from metres to feet and scales the density. For
			// example, 1.025 × 0.06242796 ≈ 0.064, which matches an English 64 divided by 1000.
			if (units == 'E')
			{
				waterDensity /= 1000.0;
			}
			else
			{
				mudline /= 0.3048;
				waterDensity *= 0.06242796;
			}
			waterData.WeightDensity = waterDensity;
			waterData.MudLineZElev = mudline;
			LineProcessSucceed();
			return true;
		}

		private bool getHYDRO()
		{
			if (!DF.StartsWith("HYDRO"))
			{
				WriteWarning("No HYDRO Cards are found. Mean water elevation is assumed to be zero.");
				return false;
			}
			string gravityDirection = DF.ReadString(6, 2);
			if (!gravityDirection.Equals("+Z") || gravityDirection.Equals(" Z"))
			{
				WriteWarning("Gravity needs to in a direction of -Z in order to have all the data imported into CAP properly.");
			}
			double mudline = ReadDouble(30, 10);
			double waterDepth = ReadDouble(20, 10);
			double waterDensity = ReadDouble(50, 10);
			CheckAndSetDefaultUnits(waterDensity);
			if (units == 'E' || units == ' ')
			{
				waterDensity /= 1000.0;
			}
			else
			{
				mudline /= 0.3048;
				waterDepth /= 0.3048;
				waterDensity *= 0.06242796;
			}
			// A blank mudline field keeps the mudline stored earlier, for example by getLDOPT. The
			// mean surface is measured up from that mudline: a mudline of -300 with a depth of 300
			// gives a mean elevation of 0.
			if (DF.ReadString(30, 10).Trim().Length > 0)
			{
				waterData.MudLineZElev = mudline;
			}
			else
			{
				mudline = waterData.MudLineZElev;
			}
			waterData.WaterSurfaceZElevMean = waterDepth + mudline;
			waterData.WeightDensity = waterDensity;
			LineProcessSucceed();
			return true;
		}

		/// <summary>
		/// Reads every MGROV line that follows the header card and converts each zone to feet, with
		/// the thickness doubled. English thickness is in inches, so 3 in becomes 0.25 and then
		/// 0.5; metric thickness is in centimetres. The zones are then turned into elevation
		/// breakpoints and stored both on DbScreen and in the project properties. Returns false
		/// when the card is missing or the file ends inside the block.
		/// </summary>
		private bool getMGProf()
		{
			if (!DF.StartsWith("MGROV"))
			{
				status.NextMessage("Can't find MGROV card.");
				return false;
			}
			LineProcessSucceed();
			bool endOfFile = !DF.GetNextLine();
			int cardIndex = 0;
			SortedList profiles = new SortedList();
			while (!endOfFile && DF.CurrentLine.StartsWith("MGROV"))
			{
				com.solvetix.CapView.Objects.MarineGrowthProfile marineGrowthProfile = new com.solvetix.CapView.Objects.MarineGrowthProfile();
				marineGrowthProfile.bottom = ReadDouble(8, 8);
				marineGrowthProfile.top = ReadDouble(16, 8);
				marineGrowthProfile.mgValue = ReadDouble(24, 8);
				marineGrowthProfile.drydensity = ReadDouble(48, 8);
				double datum = waterData.MudLineZElev;
				// Only the first MGROV line can override the datum, and only with a value larger
				// than DELTA in magnitude. Every zone elevation is then offset by the mudline or
				// by this override.
				if (cardIndex == 0)
				{
					double datumOverride = ReadDouble(32, 8);
					if (Math.Abs(datumOverride) > DELTA)
					{
						datum = datumOverride;
						if (units != 'E' && units != ' ')
						{
							datum /= 0.3048;
						}
					}
				}
				if (units == 'E' || units == ' ')
				{
					marineGrowthProfile.mgValue /= 12.0;
					marineGrowthProfile.drydensity /= 1000.0;
				}
				else
				{
					marineGrowthProfile.bottom /= 0.3048;
					marineGrowthProfile.top /= 0.3048;
					marineGrowthProfile.mgValue /= 30.48;
					marineGrowthProfile.drydensity *= 0.06242796;
				}
				marineGrowthProfile.bottom += datum;
				// A top of zero means the zone is a single elevation at its bottom.
				if (marineGrowthProfile.top != 0.0)
				{
					marineGrowthProfile.top += datum;
				}
				else
				{
					marineGrowthProfile.top = marineGrowthProfile.bottom;
				}
				marineGrowthProfile.mgValue *= 2.0;
				// Zones are keyed and sorted by their top elevation, so two zones with the same
				// top cannot both be added to the SortedList. The last line with a positive dry
				// density sets MGDryDensity.
				profiles.Add(marineGrowthProfile.top, marineGrowthProfile);
				if (marineGrowthProfile.drydensity > 0.0)
				{
					MGDryDensity = marineGrowthProfile.drydensity;
				}
				cardIndex++;
				LineProcessSucceed();
				endOfFile = !DF.GetNextLine();
			}
			int count = profiles.Count;
			SortedList breakpoints = new SortedList();
			com.solvetix.CapView.Objects.MarineGrowthProfile previous = null;
			double mGDelta = MGDelta;
			// Builds a piecewise profile. Where a zone starts at the previous zone's top, the
			// shared elevation is split by mGDelta so both values keep distinct keys. Zones
			// [-100,-50] at 0.5 and [-50,0] at 0.25 give -100:0.5, -50:0.5, -50+d:0.25 and 0:0.25.
			// A gap between zones gets zero points just inside it.
			for (int i = 0; i < count; i++)
			{
				double key = (double)profiles.GetKey(i);
				com.solvetix.CapView.Objects.MarineGrowthProfile profile = (com.solvetix.CapView.Objects.MarineGrowthProfile)profiles[key];
				bool singleElevation = false;
				if (profile.top == profile.bottom)
				{
					breakpoints.Add(profile.bottom, profile.mgValue);
					singleElevation = true;
				}
				if (i == 0)
				{
					if (!singleElevation)
					{
						breakpoints.Add(profile.bottom, profile.mgValue);
					}
					previous = profile;
				}
				else if (!singleElevation)
				{
					if (previous.top == profile.bottom)
					{
						breakpoints.Add(profile.bottom + mGDelta, profile.mgValue);
					}
					else
					{
						if (previous.top < profile.bottom)
						{
							breakpoints.Add(previous.top + mGDelta, 0.0);
							breakpoints.Add(profile.bottom - mGDelta, 0.0);
						}
						breakpoints.Add(profile.bottom, profile.mgValue);
					}
				}
				if (!singleElevation)
				{
					if (i == count - 1)
					{
						breakpoints.Add(profile.top, profile.mgValue);
					}
					else if (previous.top == profile.bottom)
					{
						breakpoints.Add(profile.top - mGDelta, profile.mgValue);
					}
					else
					{
						breakpoints.Add(profile.top, profile.mgValue);
					}
				}
				previous = profile;
			}
			com.solvetix.CapView.DB.Objects.DbScreen.MarineGrowth = new com.solvetix.CapView.DB.Objects.DpMarineGrowth(breakpoints);
			string sValue = com.solvetix.CapView.DB.Objects.DbScreen.MarineGrowth.ToString(",");
			com.solvetix.UtilG.GS.ProjProp.Put(com.solvetix.CapView.Util.CapPropList.MARINE_GROWTH_PROFILE, sValue);
			com.solvetix.UtilG.GS.ProjProp.Put(com.solvetix.CapView.Util.CapPropList.MARINE_GROWTH_DENSITY, MGDryDensity);
			return !endOfFile;
		}

		/// <summary>
		/// Parses the JOINT header line, then every JOINT line after it. A line that throws is
		/// recorded as failed and reading continues with the next line. Returns false if the file
		/// ends inside the block.
		/// </summary>
		private bool getNodes()
		{
			if (!DF.StartsWith("JOINT"))
			{
				status.NextMessage("Can't find JOINT card.");
				return false;
			}
			LineProcessSucceed();
			bool endOfFile = !DF.GetNextLine();
			while (!endOfFile && DF.CurrentLine.StartsWith("JOINT"))
			{
				try
				{
					processNode();
					LineProcessSucceed();
				}
				catch (System.Exception ex)
				{
					LineProcessFailed(ex.Message);
				}
				endOfFile = !DF.GetNextLine();
			}
			return !endOfFile;
		}

		/// <summary>
		/// Returns true for an empty string, since there are no characters to reject.
		/// </summary>
		private bool IsNumber(string str)
		{
			foreach (char c in str)
			{
				if (!char.IsNumber(c))
				{
					return false;
				}
			}
			return true;
		}

		private void processNode()
		{
			// Numeric joint names raise maxNodeNumber when they are larger than it; other names
			// leave it unchanged.
			string jointName = DF.ReadStringTrim(6, 4);
			if (IsNumber(jointName))
			{
				int jointNumber = int.Parse(jointName);
				if (jointNumber > maxNodeNumber)
				{
					maxNodeNumber = jointNumber;
				}
			}
			status.NextMessageAutoSkip("Reading Joint " + jointName);
			Double3D coordinates = new Double3D(ReadDouble(11, 7), ReadDouble(18, 7), ReadDouble(25, 7));
			Double3D offset = new Double3D(ReadDouble(32, 7), ReadDouble(39, 7), ReadDouble(46, 7));
			// The six-character fixity field accepts several forms. PILEHD and any code starting
			// with FIXED set all six bits, giving 63. PINNED sets the first three bits, giving 7.
			// Any other code sets bit i for each '1' in its first six characters, so "111000"
			// gives 7 and "000111" gives 56.
			string fixityCode = DF.ReadString(54, 6);
			int fixity = 0;
			if (fixityCode != null)
			{
				if (fixityCode.Equals("PILEHD"))
				{
					fixity = 63;
				}
				else if (fixityCode.Equals("PINNED"))
				{
					fixity = 7;
				}
				else if (fixityCode.StartsWith("FIXED"))
				{
					fixity = 63;
				}
				else
				{
					// ELASTI joints are only recorded in ElastiList, together with the optional
					// node pair read from columns 72 and 76. No node is created or replaced for
					// them.
					if (fixityCode.Equals("ELASTI"))
					{
						ElastiList.Add(jointName, new Double6D(coordinates, offset));
						string elastiNodeA = DF.ReadStringTrim(72, 4);
						string elastiNodeB = DF.ReadStringTrim(76, 4);
						if (elastiNodeA != null && elastiNodeA.Length > 0)
						{
							ElastiNodesList.Add(jointName, new string[]
							{
								elastiNodeA,
								elastiNodeB
							});
						}
						return;
					}
					int codeLength = fixityCode.Length;
					if (codeLength > 6)
					{
						codeLength = 6;
					}
					for (int i = 0; i < codeLength; i++)
					{
						if (fixityCode[i] == '1')
						{
							fixity += 1 << i;
						}
					}
				}
			}
			Double3D location = null;
			// Offsets are added to the coordinates after converting inches to feet, or centimetres
			// to metres. For metric data the sum is then converted to feet: 10 m plus a 50 cm
			// offset gives 10.5 / 0.3048 ≈ 34.45 ft.
			if (units == 'E' || units == ' ')
			{
				location = offset / 12.0;
				location.Add(coordinates);
			}
			else
			{
				location = offset / 100.0;
				location.Add(coordinates);
				location.DividedBy(0.3048);
			}
			com.solvetix.CapView.Objects.Node node = new com.solvetix.CapView.DB.Objects.DrNode();
			node.Name = jointName;
			node.PointT = location;
			// The low three fixity bits become the translational DOFs and the high three become
			// the rotational DOFs.
			Bool6D dofs = new Bool6D(fixity);
			node.DofT = dofs.GetFirstBool3D();
			node.DofR = dofs.GetLastBool3D();
			// A joint whose name already exists replaces the earlier node instead of creating a
			// duplicate.
			if (dbNode.HasThisNameInList(node.Name))
			{
				dbNode.Replace(node);
			}
			else
			{
				dbNode.AddQuick(node);
			}
		}

		/// <summary>
		/// These fields are static, so they are shared by all ImportSacsInput instances and keep
		/// their values between imports in the same process until they are reassigned.
		/// </summary>
		private static int shimNumber = 1;

		private static int shimInGroupCount = 0;

		private static int maxShimNumber = 0;

		private static int grpNumber = 1;

		private static int elemInGroupCount = 0;

		private static string oldGrupName = "ThisIsPreviousGroupName";
	}
}
