using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class EditMacro : MacroProperties
	{
		public const int ADDMODECOUNT = 4;

		public const int RESTART_MODES = 3;

		public const int ANALYSIS_MODES = 4;

		/// <summary>
		/// These mode values index ANALYSIS_MODES_NAMES, and AnalysisMode holds one of them as a
		/// char, 0 to 3.
		/// </summary>
		public const int GENOVERLOAD_MODE = 0;

		public const int FATIGUE_ANALYSIS_MODE = 1;

		public const int RESPONSE_SPECTRUM_MODE = 2;

		public const int OTHER_MODE = 3;

		/// <summary>
		/// The mode in which large displacement beams print no fatigue results.
		/// </summary>
		public const int LARGE_DISPLACEMENT = FATIGUE_ANALYSIS_MODE;

		/// <summary>
		/// Values of EquivalentDiameterType, WaveLoad, WaveCoefficientType (coefficients worked
		/// out and written back to the member) and GeometricStiffnessOverride.
		/// </summary>
		public const int NoAdjustment = 0;
		public const int WAVE_LOAD_ON = 1;
		public const int ASK = 1;
		public const int Linear = 1, Negative = 2;
		
		/// <summary>
		/// The index into this list is the StrengthPcrForTubular code, so entries must stay in code
		/// order.
		/// </summary>
		public static String[] Pcr_TUBULAR_OPTIONS = new String[] {"Compressive Yield (No Buckling)",
			"API RP 2A-LRFD Sec D.2.2-1 (1997)", "ISO 19902:2007(E) Sec 13.2.3.2",
			"ISO 19902:2007(E) Sec 13.4.3 (Hydro)", "AISC 2010 Sec E3"};
		
		/// <summary>
		/// The index into this list is the StrengthPcrForAisc code.
		/// </summary>
		public static String[] Pcr_NONTUBULAR_OPTIONS = new String[] {"Compressive Yield (No Buckling)",
			"AISC 2010 Sec E3", "ISO 19902:2007(E) Sec 13.2.3.2", "API RP 2A-LRFD Sec D.2.2-1 (1997)"
		};
		
		/// <summary>
		/// The index into this list is the StrengthPostPcrForTubular code.
		/// </summary>
		public static String[] PostPcr_TUBULAR_OPTIONS = new String[] {"CAP Formula (1977 OTC 2908)",
			"Exxon Formula (1988 OTC 5832)"};
		
		/// <summary>
		/// The index into this list is the StrengthPostPcrForAisc code.
		/// </summary>
		public static String[] PostPcr_NONTUBULAR_OPTIONS = new String[] {"CAP Formula (Use Equivalent Tube Properties)",
			"Exxon Formula (Use Equivalent Tube Properties)"
		};
		
		/// <summary> Analysis mode names</summary>
		public static System.String[] ANALYSIS_MODES_NAMES = new System.String[] {"Generate Pushover Load Pattern", "Fatigue Analysis", "Response Spectrum Analysis", "Other"};

        /// <summary> Current load applied flag, SOLVETIX - TSTD</summary>
        /// data member
        public int HydroLoadType;

        public double CurrentBF = 1.0;

		public char CurrentBFFlag;

        public CurrentHistory CurrentHistory = new CurrentHistory();

        /// <summary> Flag if current profile data are provided by user</summary>
        /// data member
		public char CurrentProfileFlag;

        /// <summary> Number of elevations for current profile</summary>
        /// data member
		public int CurrentProfileElevationNo;

        /// <summary> Elevation for current profile</summary>
        /// data member
		public double[] CurrentProfileDepth;

        /// <summary> Direction x-component for current profile</summary>
        /// data member
		public double[] CurrentProfileXComp;

        /// <summary> Direction y-component for current profile</summary>
        /// data member
		public double[] CurrentProfileYComp;

        /// <summary> Direction z-component for current profile</summary>
        /// data member
		public double[] CurrentProfileZComp;

        /// <summary> Magnitude for current profile</summary>
        /// data member
		public double[] CurrentProfileVel;

        /// <summary> TSTD</summary>
		/// data member
		public int StaticCurrentCode;

        /// <summary> Code represents wave selection type. SOLVETIX. IWV TSTD</summary>
        /// 0 Regular Wave,
        /// 1 Irregular Wave, 2 Nonlinear Wave
        /// data member
		public int WaveSelection;

        public String IrregularWaveName;

        public String NonlinearWaveName;

        public char WaveKSFFlag;

        /// <summary> Kinematic factor for wave load. SOLVETIX.FSTK WVKINF TSTD.</summary>
        /// data member
		public double WaveKSF;

		/// <summary> Flag for wave height. SOLVETIX. FSTK. WVH TSTD</summary>
		/// data member
		public char WaveHeightFlag;

		/// <summary> Design wave height. SOLVETIX. FSTK. WAVEH TSTD</summary>
		/// data member
		public double WaveHeight;

		/// <summary> Flag for wave period. SOLVETIX. FSTK. WVP TSTD</summary>
		/// data member
		public char WavePeriodFlag;

		/// <summary> Design wave period. SOLVETIX. FSTK. WAVPER TSTD</summary>
		/// data member
		public double WavePeriod;

		/// <summary> Flag for wave direction. SOLVETIX.FSTK. WAVEDIR TSTD</summary>
		/// data member
		public char WaveDirFlag;

		/// <summary> Wave direction X-component, SOLVETIX.FSTK. WAVEDIR TSTD</summary>
		/// data member
		public double WaveDirectionX;

		/// <summary> Wave direction Y-component, SOLVETIX. FSTK. WAVEDIR TSTD</summary>
		/// data member
		public double WaveDirectionY;

		/// <summary> Wave direction Z-component, SOLVETIX, FSTK. WAVEDIR TSTD</summary>
		/// data member
		public double WaveDirectionZ;

		/// <summary> Wave direction code, IWAVD.  SOLVETIX.IWV. </summary>
        public int WaveDirType = 1;

        /// <summary> Wave angle in degree, SOLVETIX.FSTK. WAVEDIR TSTD</summary>
		/// data member
		public double WaveAngleInDeg;

        /// <summary> Flag if wave start position relative to origin is given by user</summary>
        public int WaveStartPos2OriginFlag;

        /// <summary> Wave start position relative to origin</summary>
        public double WaveStartPos2Origin;

        /// <summary> Wave load coefficient type. SOLVETIX. FSTK. WVADFS TSTD</summary>
        /// 0 Default 1 User-given API RP2A RFD,
        /// 2 API WSD 1993, 3 API WSD 1991
        /// 4 API LRFD 2000 5 ISO 19902 5% (Nov 01 2005)
        /// 6 ISO 19902 15% (Oct 29 2008) 7 ISO 19902 15% (Mar 1 2007)
        /// 10 NORSOK N-003

        /// data member
        public int WaveCoefficientType;

        /// <summary> Wave load coefficient type API. OTHERS Cds Cdm Clm</summary>
        /// data member
        public WaveLoadCoeffsAPI WlcApi = new WaveLoadCoeffsAPI();

        /// <summary> Reduction factor can be applied to strength coefficient.</summary>
		/// 0 APPLy (DEFAULT: total R), 1 NO DERATE.
		public char StrengthReduct = '\u0001';

        /// <summary> Strength Reduction Flag.</summary>
        public int StrengthRType = 1;

        /// <summary> Flag for water depth load strength reduction factor</summary>
        /// data member
		public char WaterDepthLSRFlag;

		/// <summary> Water depth load strength reduction factor</summary>
		/// data member
		public double WaterDepthLSR;

		/// <summary> Flag for wave height load strength reduction factor</summary>
		/// data member
		public char WaveHeightLSRFlag;

		/// <summary> Wave height load strength reduction factor</summary>
		/// data member
		public double WaveHeightLSR;

		/// <summary> Flag for wave period load strength reduction factor</summary>
		/// data member
		public char WavePeriodLSRFlag;

		/// <summary> Wave period load strength reduction factor</summary>
		/// data member
		public double WavePeriodLSR;

        /// <summary> Tubular member strength reduction factor pcr TUBULAR code</summary>
        /// 0 CompressiveYield, 1 API RP 2A RFD, 2 ISO19902-13.2.3.2
        /// 3 ISO19902-13.4.3 4 NEWAISC LRFD
        public int StrengthPcrForTubular = 1;

        /// <summary> Non-tubular member strength reduction factor pcr code</summary>
        /// 0 CompressiveYield, 1 NEWAISC LRFD, 2 ISO19902-13.2.3.2
        /// 3 API RP 2A RFD
        public int StrengthPcrForAisc = 1;

        /// <summary> Tubular member strength reduction factor post pcr code</summary>
        /// 0 CAP FORMULA, 1 EXXON FORMULA
        public int StrengthPostPcrForTubular;

        /// <summary> Non-tubular member strength reduction factor post pcr code</summary>
        /// 0 CAP FORMULA, 1 EXXON FORMULA
        public int StrengthPostPcrForAisc = 1;

        /// <summary> Option for two grooups Conductor Self Weight and Conductor Internal Pressure</summary>
        /// 0 Single Group Conductors, 1 Two Groups
        public int NoConductorSFGroup;

        public SortedList ConductorSFGroupNames = new SortedList();

        /// <summary> Group name list</summary>
        /// data member
		public char[,] GroupNameList;

		/// <summary> Option for total groups</summary>
		/// data member
		public int NoGroup;

		/// <summary> Group name flag</summary>
		/// data member
		public char[] GroupNameFlag;

		/// <summary> Flag if wave load is appleid.</summary>
		/// <summary> Wave gen mode. gen.ctl GENERATE MODE, Can be Y,N, 1, 2. default Y</summary>
		/// <summary> data member</summary>
		/// 1st column
        public char WaveLoad = '\0';

		/// <summary> Combination level. gen.ctl "COMBINATION",TSTD Defult: 0(Peak Quasi-Static); 1(TQSM)</summary>
		/// <summary> data member</summary>
		public char CombType;

		/// <summary> Damping used for generate and dynamic analysis.<br>
		/// gen.ctl DAMPING. TSTD DAMPING</summary>
		/// data member
		public double Damping;

		/// <summary> Excitation x-scale, TSTD LX</summary>
		/// data member
		public double XScale;

		/// <summary> Excitation y-scale, TSTD LY</summary>
		/// data member
		public double YScale;

		/// <summary> Excitation z-scale, TSTD LZ</summary>
		/// data member
		public double ZScale;

		/// <summary> X spectrum direction, gen.ctl XSPEC, can be '+' or '-', default +"</summary>
		/// data member
		public char XSpectrumDir;

		/// <summary> Y spectrum direction gen.ctl YSPEC, can be '+' or '-', default +"</summary>
		/// data member
		public char YSpectrumDir;

		/// <summary> Z spectrum direction gen.ctl ZSPEC can be '+' or '-', default +"</summary>
		/// data member
		public char ZSpectrumDir;

        /// <summary> Node generation mode</summary>
        /// 0 AT INTERVALS FOR THIS MACRO,
        /// 1 AT ADJ NONLIN ELEV, 
        /// 2 AT ADJ USER ELEVS, 
        /// 3 AT USER ELEVS.

        /// data member
        public char NodeGenerationMode;

        /// <summary> Option for wave current force calculation.</summary>
        /// 0 Surface shape factor/over 
        /// 0 Circumferentially averaged / user
        /// 0 Force closest to surface
        /// 1 Circumferentially averaged / user
		/// 1 Force closest to wavecrest
		public char EquivalentDiameterType;

        /// <summary> Ignore can extra weight.</summary>
        /// 0 Does not ignore can extra weight.
        /// 1 Ignore can extra weight. The member geometry and external weights are not
        /// adjusted.
        /// data member
        public char IgnoreCanExtraWeight;

        /// <summary> Option to save support force component in addition to all member end force component
        /// in Dynsave format.</summary>
        /// 0 Save the following data for dynamic analysis.
        /// 1 Save the above and the following data when 81 is set to Y
        /// (a) Joint reaction from foundation support.
        /// (b) Support restraint applied, including joint releases.
        /// (c) Any support settlement.
        public int SaveBcComponentForces;

        /// <summary> Additional slope for current decays from mudline </summary>
        public double StormSurge;

        /// <summary> Flag if macro ramp time used.</summary>
        public char RampTimeLocal;

        /// <summary> Structure ramp-up time to applied peak wave/current forces.</summary>
        /// SOLVETIX TAPER to ensure the forces are applied gradually. Default 600 seconds.
        public double RampTime;

        /// <summary> Flag if macro ki deformed term used.</summary>
        public char WaveKiDeformedLocal;

        /// <summary> Include deformed configuration in Kinematic Factor calculation</summary>
        public int WaveKiDeformed = 1;

        /// <summary> Flag if using local value</summary>
        public char DragForceRelVelocityLocal;

        /// <summary> Apply drag in real time with structure motion. SOLVETIX KRV. Default 1 ON. TSTD VELFLAG</summary>
        public int DragForceRelVelocity = 1;

        /// <summary> Flag if using local value</summary>
        public char VariableAddedMassLocal;

        public int VariableAddedMass = 1;

        /// <summary> Cutoff diameter relative to wave length</summary>
        public double CutoffDiamRelVel;

        /// <summary> Name of history which contains scale factors of wave amplitudes.</summary>
        public String ScaleFactorHistoryName;

        /// <summary> Override geo stiff flag, TSTD UGP</summary>
        public int GeometricStiffnessOverride;

        /// <summary> Flag if wave type specified by user, 0 => WTYPE set to 0. TSTD RWTYDF</summary>
        public int RegularWaveTypeFlag;

        /// <summary> User defined wave type option. WTYPE. Default 0.<br>
        /// 0 Airy wave theory<br>
        /// 1 Fifth order Stokes wave thoery<br>
        /// 2 Fenton wave theory</summary>
        public int RegularWaveType;

        /// <summary> Wave order, wave stream function option. ORDER Default 9</summary>
        public int WaveOrderStreamF = 9;

        /// <summary> Wave kinematics are stretched to the actual surface option</summary>
        public int WaveKinematicsStretchedType;

        /// <summary> Option for Convergence value of Newton-Raphson method to be used.</summary>
        public int WaveStrecthedConvergenceType;

        /// <summary> Maximum iteration to find convergence of Newton-Raphson method. Default 15</summary>
        public int WaveMaxIterationForConvergence = 15;

        /// <summary> Wind velocity, TSTD WCS.  Velocity at 33 ft above surface. Default 0.</summary>
        public double WindVelocity;

        /// <summary> Wind direction, TSTD WD. Default 0</summary>
        public double WindDirDeg;

        /// <summary> Wind duration type</summary>
        /// <summary> TSTD WDT.  0 1 hour, 1 1 minute. Default 0.</summary>
        public int WindDurationType;

        /// <summary> Wind load-variation function type. TSTD WVF</summary>
        /// <summary> 0. Two-Sided Variation, 1 One-Sided Variation. Deault 0.</summary>
        public int WindVariationType;

        /// <summary> Wind load option if any elements</summary>
        /// <summary> receive wind load</summary>
        /// <summary> 1 All elements, 0 Some elements. Default 1.</summary>
        public int WindAllApplicable = 1;

        /// <summary> List of elements that receive wind load</summary>
        public SortedList WindApplicableElements = new SortedList();

        /// <summary> Marine growth scale factor. Applied to wave loads occured in this macro.</summary>
        public double MarineGrowthSF = 1.0;

        /// <summary> Energy file, ENERGY option.  TSTD IDYSAVE.0ff 1 On.</summary>
        public int SaveEnergy;

        /// <summary> LSD KLD SAVE. 0 Off, 1 Deflection, 2 Member force, 3 Both.</summary>
        public int LsDType;

        /// <summary> LSD IFLAT1. 0 off.  On 10, 20, 40, 80, 160.</summary>
        public int LsDLat1;

        /// <summary> LSD IFLAT2. 0 off,on 10, 20, 40, 80, 160.</summary>
        public int LsDLat2;

        /// <summary> LSD IFAXIAL. 0 off, on 20, 40, 80, 160.</summary>
        public int LsDAxial;

        /// <summary> Soil spring direction versus x-axis of the model, referenced by VERTICAL conductor,<br>
        /// SKID DIR</summary>
        /// Default 0.
        public double SoilSpringDirInDeg;

        /// <summary> Dynamic boundary conditions flag.  IWVDBG.</summary>
        /// 0 Include only hydrodynamic added mass.
        /// 1 Include hydrodynamic added mass, asymptotic structural mass to
        /// approximate asymptotic responses to wavelets exceeding the
        /// modified cutoff frequency specified in cols 72-75.
        public int IWVDBG;

        /// <summary> For ASC10E Seastar edition special code</summary>
        /// <summary> 0 = no special code, 1 = Vertical Load Model (VLM) for static lift analysis</summary>
        public int ASC10ESpecialSeaStarCode;

        public int SeaStarGravityWaterLoadGenerationCode = 1;

        /// <summary> damping ratio in percent. 5.0%.</summary>
        public double DampingRatioInPercent = 5.0;

        /// <summary> short period damping ratio. 0.5%.</summary>
        public double DampingRatioShortPeriod = 0.5;

        /// <summary> long period damping ratio. 2.0%.</summary>
        public double DampingRatioLongPeriod = 2.0;

        /// <summary> Irregluar wave scale factor. Default 1.0.</summary>
        public double IrregWaveScaleFactor = 1.0;

        public double ShearAreaRatio = 0.5;

        /// <summary> Seismic buckling stremgth reduction case flag. Default 1.</summary>
        public char SeismicALSRFlag = '\u0001';

        public double SeismicALSR = 1.0;

        /// <summary> Buckling strength check prorogram code.<br>
        /// 0 Other (if in doubt, use 0)<br>
        /// 1 AISC criteria<br>
        /// Only in use for Vertical macro active.
        /// </summary>
        public double SrEndMomentsGammaRc = 1.0;

        /// <summary> Buckling strength check prorogram code.<br>
        /// 0 Other (if in doubt, use 0)<br>
        /// 1 AISC criteria<br>
        /// Only in use for Vertical macro active.
        /// </summary>
        public double SrEndMomentsGammaRb = 1.0;

        /// <summary> Buckling strength check prorogram code.<br>
        /// 0 Other (if in doubt, use 0)<br>
        /// 1 AISC criteria<br>
        /// Only in use for Vertical macro active.
        /// </summary>
        public double SrEndMomentsCm = 0.85;

        /// <summary> Subsection (SUBMODELID).  Placeholder. Ignored in SOLVETIX.</summary>
        public String SubModelID;

        /// <summary> Analysis mode. In use for fatigue analysis. Char 65, 0 - 3</summary>
        public char AnalysisMode = '\u0003';

        /// <summary> Array list of macros</summary>
        /// data member
        public ArrayList MacroList = new ArrayList();

        /// <summary> Restart per solvetix-soils approach for current macro run</summary>
        public char RestartMode = '\u0001';

        /// <summary>
        /// This is a 64-char blank title, the length that CopyRestartTitle pads and truncates to.
        /// </summary>
        public char[] RestartTitle =
        {
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
            ' ', ' ', ' ', ' '
        };

        /// data member
        public MacroMass Mass = new MacroMass();

        public int ScaleFactorRecordNumber = 1;

        public double ScaleFactorMultiplier = 1.0;

        public double StiffnessMultiplier = 1.0;

        public int WindLoadNumber = -1;

        public int SelfWeightLoadNumber = -1;

        public int Nesc250WiLoadNumber = -1;

        public int Nesc250TpLoadNumber = -1;

        public EditMacro()
        {
            InitializeRestartTitle();
        }

        public void InitializeRestartTitle()
        {
            // A null title is tolerated, and in that case nothing is cleared.
            int length = (RestartTitle == null)? 0 : RestartTitle.Length;
            for (int i = 0; i < length; i++)
            {
                RestartTitle[i] = ' ';
            }
        }

        public EditMacro(EditMacro em) : base(em)
        {
            Set(em);
        }
        
        /// <summary>
        /// The sub-step list is copied before the other fields. SetMacroList appends to MacroList
        /// without clearing it, so Set clears MacroList first and the copied sub-steps replace
        /// any existing ones.
        /// </summary>
        public void Set(EditMacro em)
        {
            MacroList.Clear();
            SetMacroList(em.MacroList);
            SetAllExceptMacroList(em);
        }

        /// Set the wave load data only
        public void SetWaveLoad(EditMacro em)
        {
            this.HydroLoadType = em.HydroLoadType;
            this.CurrentBFFlag = em.CurrentBFFlag;
            this.CurrentBF = em.CurrentBF;
            this.CurrentProfileFlag = em.CurrentProfileFlag;
            this.CurrentProfileElevationNo = em.CurrentProfileElevationNo;
            this.WaveSelection = em.WaveSelection;
            this.WaveKSFFlag = em.WaveKSFFlag;
            this.WaveKSF = em.WaveKSF;
            this.WaveDirFlag = em.WaveDirFlag;
            this.WaveDirType = em.WaveDirType;
            this.WaveDirectionX = em.WaveDirectionX;
            this.WaveDirectionY = em.WaveDirectionY;
            this.WaveDirectionZ = em.WaveDirectionZ;
            this.WaveAngleInDeg = em.WaveAngleInDeg;
            this.WaveHeightFlag = em.WaveHeightFlag;
            this.WaveHeight = em.WaveHeight;
            this.WavePeriodFlag = em.WavePeriodFlag;
            this.WavePeriod = em.WavePeriod;
            this.WaveStartPos2OriginFlag = em.WaveStartPos2OriginFlag;
            this.WaveStartPos2Origin = em.WaveStartPos2Origin;
            this.IrregularWaveName = em.IrregularWaveName;
            this.NonlinearWaveName = em.NonlinearWaveName;
            this.IrregWaveScaleFactor = em.IrregWaveScaleFactor;
            this.StrengthReduct = em.StrengthReduct;
            this.StrengthRType = em.StrengthRType;
            this.WaterDepthLSRFlag = em.WaterDepthLSRFlag;
            this.WaterDepthLSR = em.WaterDepthLSR;
            this.WaveHeightLSRFlag = em.WaveHeightLSRFlag;
            this.WaveHeightLSR = em.WaveHeightLSR;
            this.WavePeriodLSRFlag = em.WavePeriodLSRFlag;
            this.WavePeriodLSR = em.WavePeriodLSR;
            this.WaveLoad = em.WaveLoad;
            this.NoConductorSFGroup = em.NoConductorSFGroup;
            this.CurrentProfileElevationNo = em.CurrentProfileElevationNo;
            // The profile arrays are reallocated at the source's elevation count, and the source
            // arrays must hold at least that many entries. With a count of zero the arrays become
            // empty rather than null. CurrentProfileVel is not copied here.
            this.CurrentProfileDepth = new double[this.CurrentProfileElevationNo];
            this.CurrentProfileXComp = new double[this.CurrentProfileElevationNo];
            this.CurrentProfileYComp = new double[this.CurrentProfileElevationNo];
            this.CurrentProfileZComp = new double[this.CurrentProfileElevationNo];
            for (int i = 0; i < this.CurrentProfileElevationNo; i++)
			{
				this.CurrentProfileDepth[i] = em.CurrentProfileDepth[i];
				this.CurrentProfileXComp[i] = em.CurrentProfileXComp[i];
				this.CurrentProfileYComp[i] = em.CurrentProfileYComp[i];
				this.CurrentProfileZComp[i] = em.CurrentProfileZComp[i];
			}
            // CurrentHistory, Mass and the WlcApi contents are copied into separate objects, so
            // editing the copy does not change the source.
            this.CurrentHistory = new CurrentHistory(em.CurrentHistory);
            this.StaticCurrentCode = em.StaticCurrentCode;
            // ConductorSFGroupNames is cleared and refilled entry by entry, so this macro keeps
            // its own SortedList instance.
            this.ConductorSFGroupNames.Clear();
            for (int i = 0; i < em.ConductorSFGroupNames.Count; i++)
            {
                this.ConductorSFGroupNames.Add(em.ConductorSFGroupNames.GetKey(i), em.ConductorSFGroupNames.GetByIndex(i));
            }
            this.WaveCoefficientType = em.WaveCoefficientType;
            this.WlcApi.Set(em.WlcApi);
            this.StormSurge = em.StormSurge;
            this.RampTimeLocal = em.RampTimeLocal;
            this.RampTime = em.RampTime;
            this.WaveKiDeformedLocal = em.WaveKiDeformedLocal;
            this.WaveKiDeformed = em.WaveKiDeformed;
            this.DragForceRelVelocityLocal = em.DragForceRelVelocityLocal;
            this.DragForceRelVelocity = em.DragForceRelVelocity;
            this.VariableAddedMassLocal = em.VariableAddedMassLocal;
            this.VariableAddedMass = em.VariableAddedMass;
            this.DampingRatioInPercent = em.DampingRatioInPercent;
            this.DampingRatioLongPeriod = em.DampingRatioLongPeriod;
            this.DampingRatioShortPeriod = em.DampingRatioShortPeriod;
            this.CutoffDiamRelVel = em.CutoffDiamRelVel;
            this.IWVDBG = em.IWVDBG;
            this.MarineGrowthSF = em.MarineGrowthSF;
            this.ASC10ESpecialSeaStarCode = em.ASC10ESpecialSeaStarCode;
            this.SeaStarGravityWaterLoadGenerationCode = em.SeaStarGravityWaterLoadGenerationCode;
            this.ScaleFactorHistoryName = em.ScaleFactorHistoryName;
            this.ScaleFactorRecordNumber = em.ScaleFactorRecordNumber;
            this.ScaleFactorMultiplier = em.ScaleFactorMultiplier;
            this.StiffnessMultiplier = em.StiffnessMultiplier;
            this.GeometricStiffnessOverride = em.GeometricStiffnessOverride;
            this.StrengthPcrForTubular = em.StrengthPcrForTubular;
            this.StrengthPcrForAisc = em.StrengthPcrForAisc;
            this.StrengthPostPcrForTubular = em.StrengthPostPcrForTubular;
            this.StrengthPostPcrForAisc = em.StrengthPostPcrForAisc;
            this.RegularWaveTypeFlag = em.RegularWaveTypeFlag;
            this.RegularWaveType = em.RegularWaveType;
            this.WaveOrderStreamF = em.WaveOrderStreamF;
            this.WaveKinematicsStretchedType = em.WaveKinematicsStretchedType;
            this.WaveStrecthedConvergenceType = em.WaveStrecthedConvergenceType;
            this.WaveMaxIterationForConvergence = em.WaveMaxIterationForConvergence;
            this.SrEndMomentsGammaRc = em.SrEndMomentsGammaRc;
            this.SrEndMomentsGammaRb = em.SrEndMomentsGammaRb;
            this.LsDType = em.LsDType;
            this.LsDLat1 = em.LsDLat1;
            this.LsDLat2 = em.LsDLat2;
            this.LsDAxial = em.LsDAxial;
            this.SubModelID = em.SubModelID;
		}
        
		public void SetAllExceptMacroList(EditMacro em)
        {
            {
                SeismicALSRFlag = em.SeismicALSRFlag;
                SeismicALSR = em.SeismicALSR;
                SrEndMomentsGammaRc = em.SrEndMomentsGammaRc;
                SrEndMomentsGammaRb = em.SrEndMomentsGammaRb;
                SrEndMomentsCm = em.SrEndMomentsCm;
                AnalysisMode = em.AnalysisMode;
                Mass = new MacroMass(em.Mass);
                EquivalentDiameterType = em.EquivalentDiameterType;
                IgnoreCanExtraWeight = em.IgnoreCanExtraWeight;
                ShearAreaRatio = em.ShearAreaRatio;
                SaveBcComponentForces = em.SaveBcComponentForces;
                SaveEnergy = em.SaveEnergy;
                SoilSpringDirInDeg = em.SoilSpringDirInDeg;
                // SetWaveLoad is called in the middle of the block. It rewrites
                // SrEndMomentsGammaRc/Rb and the LsD fields with the same source values, so the
                // order here does not change the result.
                SetWaveLoad(em);
                LsDType = em.LsDType;
                LsDLat1 = em.LsDLat1;
                LsDLat2 = em.LsDLat2;
                LsDAxial = em.LsDAxial;
                CopyRestartTitle(em);
            }
        }

        private void CopyRestartTitle(EditMacro em)
        {
            // The title is always left at least 64 chars long and padded with spaces. A longer
            // source is cut to 64, and a shorter or null source leaves trailing spaces. For
            // example, a 10-char source gives 10 copied chars followed by 54 spaces.
            int length = (RestartTitle == null) ? 0 : RestartTitle.Length;
            if (length < 64)
            {
                RestartTitle = new char[64];
            }
            for (int i = 0; i < 64; i++)
            {
                RestartTitle[i] = ' ';
            }

            int emLength = (em.RestartTitle == null) ? 0 : em.RestartTitle.Length;
            if (emLength > 64)
            {
                emLength = 64;
            }
            for (int i = 0; i < emLength; i++)
            {
                RestartTitle[i] = em.RestartTitle[i];
            }
        }

        private void SetMacroList(ArrayList emMacroList)
        {
            for (int i = 0; i < emMacroList.Count; i++)
            {
                // Each entry is deep-copied by type through NewMacro. Entries that are null, are
                // not Macro, or have a type outside 0 to 6 are added as null.
                MacroList.Add(NewMacro(emMacroList[i]));
            }
        }

        private Macro NewMacro(Object m)
        {
            if (m == null || !(m is Macro))
            {
                return null;
            }
			
            Macro mm = null;
			// The type code chooses the copy constructor. The cast assumes the object's runtime
			// class matches its Type value, and an InvalidCastException is thrown if it does not.
			switch (((Macro) m).Type)
			{
				
				case 0: 
					mm = new MacroHeader((MacroHeader) m);
					break;
				
				case 1: 
					mm = new MacroNone((MacroNone) m);
					break;
				
				case 2: 
					mm = new MacroStat((MacroStat) m);
					break;
				
				case 3: 
					mm = new MacroDyn1((MacroDyn1) m);
					break;
				
				case 4: 
					mm = new MacroDyn2((MacroDyn2) m);
					break;
				
				case 5: 
					mm = new MacroEign((MacroEign) m);
					break;
				
				case 6: 
					mm = new MacroSave((MacroSave) m);
					break;				
			}
			return mm;
        }

        /// <summary>
        /// This resets the settings to their initial values, but SrEndMomentsCm becomes 1.0 here
        /// while its field starts at 0.85. Wind, restart, mass, damping and scale fields that are
        /// not listed keep their current values, and the profile arrays are left as they are.
        /// </summary>
        public void SetDefaults()
        {
            this.HydroLoadType = 0;
            this.CurrentBFFlag = '\0';
            this.CurrentBF = 1.0;
            this.CurrentProfileFlag = '\0';
            this.CurrentProfileElevationNo = 0;
            this.CurrentHistory = new CurrentHistory();
			this.StaticCurrentCode = 1;
			this.WaveSelection = 0;
			this.WaveKSFFlag = '\0';
			this.WaveKSF = 0.0;
			this.WaveDirFlag = '\0';
			this.WaveDirType = 1;
			this.WaveDirectionX = this.WaveDirectionY = this.WaveDirectionZ = 0.0;
			this.WaveAngleInDeg = 0.0;			
			this.WaveStartPos2OriginFlag = 0;
			this.WaveStartPos2Origin = 0.0;
			this.IrregularWaveName = null;
			this.NonlinearWaveName = null;
            this.IrregWaveScaleFactor = 1.0;
            this.WaveHeightFlag = '\0';
			this.WaveHeight = 0.0;
			this.WavePeriodFlag = '\0';
			this.WavePeriod = 0.0;
			this.StrengthReduct = '\u0001';
			this.StrengthRType = 1;
			this.WaterDepthLSRFlag = '\0';
			this.WaterDepthLSR = 0.0;
			this.WaveHeightLSRFlag = '\0';
			this.WaveHeightLSR = 0.0;
			this.WavePeriodLSRFlag = '\0';
			this.WavePeriodLSR = 0.0;
			this.SeismicALSRFlag = '\u0001';
			this.SeismicALSR = 1.0;
			this.SrEndMomentsGammaRc = 1.0;
			this.SrEndMomentsGammaRb = 1.0;
			this.SrEndMomentsCm = 1.0;
			this.NoConductorSFGroup = 0;
			this.WaveLoad = '\0';
			this.AnalysisMode = '\u0003';
			this.ConductorSFGroupNames.Clear();
			// Clearing MacroList drops all sub-steps. They are not reset to a default list.
			this.MacroList.Clear();
			this.EquivalentDiameterType = '\0';
			this.IgnoreCanExtraWeight = '\0';
			this.ShearAreaRatio = 0.5;
			this.SaveBcComponentForces = 0;
			this.WaveCoefficientType = 0;
            WlcApi.SetDefaults();
            StormSurge = 0.0;
			RampTimeLocal = '\0';
            RampTime = 0.0;
			WaveKiDeformedLocal = '\0';
			WaveKiDeformed = 1;
			DragForceRelVelocityLocal = '\0';
			DragForceRelVelocity = 1;
			VariableAddedMassLocal = '\0';
            VariableAddedMass = 1;
            CutoffDiamRelVel = 0.0;
            IWVDBG = 0;
			MarineGrowthSF = 1.0;
			ASC10ESpecialSeaStarCode = 0;
			SeaStarGravityWaterLoadGenerationCode = 1;
            DampingRatioInPercent = 5.0;
			DampingRatioLongPeriod = 2.0;
			DampingRatioShortPeriod = 0.5;
			ScaleFactorHistoryName = null;
			ScaleFactorRecordNumber = 1;
			ScaleFactorMultiplier = 1.0;
			StiffnessMultiplier = 1.0;
			GeometricStiffnessOverride = 0;
			StrengthPcrForTubular = 1;
			StrengthPcrForAisc = 1;
			StrengthPostPcrForTubular = 0;
			StrengthPostPcrForAisc = 1;
			RegularWaveTypeFlag = 0;
			RegularWaveType = 0;
			WaveOrderStreamF = 9;
			WaveKinematicsStretchedType = 0;
			WaveStrecthedConvergenceType = 0;
			WaveMaxIterationForConvergence = 15;
			SaveEnergy = 0;
			SoilSpringDirInDeg = 0.0;
			LsDType = 0;
			LsDLat1 = 0;
			LsDLat2 = 0;
			LsDAxial = 0;
			SubModelID = null;
        }

        /// <summary> Necessary comparison.
        /// </summary>
        public bool EqualD(EditMacro macro)
		{
            if (macro == null)
            {
                return false;
            }

			
			if ((StrengthPcrForTubular != macro.StrengthPcrForTubular) ||	(StrengthPcrForAisc != macro.StrengthPcrForAisc) ||
				(StrengthPostPcrForTubular != macro.StrengthPostPcrForTubular) ||	(StrengthPostPcrForAisc !=
				macro.StrengthPostPcrForAisc))
				return false;
			
			if ((this.HydroLoadType != macro.HydroLoadType) || (CurrentBFFlag != macro.CurrentBFFlag) ||	(StaticCurrentCode !=
				macro.StaticCurrentCode) || !CapObject.EqualD(CurrentBF, macro.CurrentBF))
				return false;
			
			if ((CurrentProfileFlag != macro.CurrentProfileFlag) ||	(CurrentProfileElevationNo != macro.CurrentProfileElevationNo) || (WaveSelection !=
				macro.WaveSelection) || (this.WaveCoefficientType != macro.WaveCoefficientType))
				return false;
			
			if ((WaveKSFFlag != macro.WaveKSFFlag) || !CapObject.EqualD(WaveKSF, macro.WaveKSF))
				return false;
			
			if ((WaveDirFlag != macro.WaveDirFlag) ||	(this.WaveDirType != macro.WaveDirType) || (WaveStartPos2OriginFlag !=
				macro.WaveStartPos2OriginFlag))
				return false;

            if (!CapObject.EqualD(WaveStartPos2Origin, macro.WaveStartPos2Origin))
				return false;
			
			if ((RampTimeLocal != macro.RampTimeLocal) || (WaveKiDeformedLocal != macro.WaveKiDeformedLocal) || (DragForceRelVelocityLocal !=
				macro.DragForceRelVelocityLocal) || (VariableAddedMassLocal != macro.VariableAddedMassLocal))
				return false;
			
			if ((WaveKiDeformed != macro.WaveKiDeformed) || (DragForceRelVelocity != macro.DragForceRelVelocity) || (VariableAddedMass !=
				macro.VariableAddedMass) || (IWVDBG != macro.IWVDBG))
				return false;
			
			if ((ASC10ESpecialSeaStarCode != macro.ASC10ESpecialSeaStarCode) || (SeaStarGravityWaterLoadGenerationCode != macro.SeaStarGravityWaterLoadGenerationCode))
                return false;

            if (!CapObject.EqualD(RampTime, macro.RampTime))
                return false;

            if (!CapObject.EqualD(this.MarineGrowthSF, macro.MarineGrowthSF))
                return false;

            if (!CapObject.EqualD(this.StormSurge, macro.StormSurge) ||
               !CapObject.EqualD(this.CutoffDiamRelVel, macro.CutoffDiamRelVel))
                return false;

			if (!CapObject.EqualD(this.WaveDirectionX, macro.WaveDirectionX) ||
				!CapObject.EqualD(this.WaveDirectionY, macro.WaveDirectionY) ||
				!CapObject.EqualD(this.WaveDirectionZ, macro.WaveDirectionZ))
				return false;
			
			if (!CapObject.EqualD(this.WaveAngleInDeg, macro.WaveAngleInDeg) ||
				this.WaveHeightFlag != macro.WaveHeightFlag ||
                !CapObject.EqualD(WaveHeight, macro.WaveHeight) ||
				WavePeriodFlag != macro.WavePeriodFlag || !CapObject.EqualD(WavePeriod, macro.WavePeriod))
				return false;
			
			if (StrengthReduct != macro.StrengthReduct || StrengthRType != macro.StrengthRType ||
                WaterDepthLSRFlag != macro.WaterDepthLSRFlag ||	!CapObject.EqualD(WaterDepthLSR, macro.WaterDepthLSR))
				return false;
			
			if (WaveHeightLSRFlag != macro.WaveHeightLSRFlag ||	!CapObject.EqualD(WaveHeightLSR, macro.WaveHeightLSR) ||
				WavePeriodLSRFlag != macro.WavePeriodLSRFlag ||	!CapObject.EqualD(WavePeriodLSR, macro.WavePeriodLSR))
				return false;
			
			if (SeismicALSRFlag != macro.SeismicALSRFlag ||	!CapObject.EqualD(SeismicALSR, macro.SeismicALSR))
				return false;
			
			if (!CapObject.EqualD(SrEndMomentsGammaRc, macro.SrEndMomentsGammaRc) || !CapObject.EqualD(SrEndMomentsGammaRb, macro.SrEndMomentsGammaRb)
                || !CapObject.EqualD(SrEndMomentsCm, macro.SrEndMomentsCm))
				return false;
			
			if (NoConductorSFGroup != macro.NoConductorSFGroup)
				return false;

            if (ScaleFactorRecordNumber != macro.ScaleFactorRecordNumber)
				return false;

			if (WaveLoad != macro.WaveLoad || AnalysisMode != macro.AnalysisMode)
				return false;
			
			if (CurrentProfileElevationNo != macro.CurrentProfileElevationNo)
				return false;
			
			// The counts were already checked equal above, and both sides' arrays must hold that
			// many entries. CurrentProfileVel is not compared.
			for (int i = 0; i < CurrentProfileElevationNo; i++)
			{
                if (!CapObject.EqualD(CurrentProfileDepth[i], macro.CurrentProfileDepth[i]) ||
                    !CapObject.EqualD(CurrentProfileXComp[i], macro.CurrentProfileXComp[i]) ||
                    !CapObject.EqualD(CurrentProfileYComp[i], macro.CurrentProfileYComp[i]) ||
                    !CapObject.EqualD(CurrentProfileZComp[i], macro.CurrentProfileZComp[i]))
					return false;
			}

            if (!this.CurrentHistory.EqualD(macro.CurrentHistory))
                return false;
			
            int cnt = this.ConductorSFGroupNames.Count;
            if (cnt != macro.ConductorSFGroupNames.Count)
            {
                return false;
            }
            for (int i = 0; i < cnt; i++)
            {
                // SortedList keeps its keys sorted, so comparing by index matches entries by key.
                // The values are unboxed as double, which throws if a stored value is some other
                // type.
                if (!ConductorSFGroupNames.GetKey(i).Equals(macro.ConductorSFGroupNames.GetKey(i)))
                {
                    return false;
                }
                if (!CapObject.EqualD((double)ConductorSFGroupNames.GetByIndex(i), (double)macro.ConductorSFGroupNames.GetByIndex(i)))
                {
                    return false;
                }
            }

			cnt = MacroList.Count;
			if (cnt != macro.MacroList.Count)
					return false;
				
			for (int i = 0; i < cnt; i++)
			{
					// Sub-steps must match in the same order. A null entry here would throw when
					// EqualD is called on it.
					if (!((Macro) MacroList[i]).EqualD((Macro) macro.MacroList[i]))
							return false;
			}
			
			if (!Mass.EqualD(macro.Mass))
                return false;

			if (this.EquivalentDiameterType != macro.EquivalentDiameterType)
					return false;
				
			if (this.IgnoreCanExtraWeight != macro.IgnoreCanExtraWeight)
					return false;

            if (this.GeometricStiffnessOverride != macro.GeometricStiffnessOverride)
                return false;

            if (this.SaveEnergy != macro.SaveEnergy)
					return false;
				
			if (!CapObject.EqualD(this.ShearAreaRatio, macro.ShearAreaRatio))
					return false;
				
			if (!CapObject.EqualD(this.ScaleFactorMultiplier, macro.ScaleFactorMultiplier))
				return false;
				
			if (!CapObject.EqualD(this.StiffnessMultiplier, macro.StiffnessMultiplier))
				return false;
				
			if (this.SaveBcComponentForces != macro.SaveBcComponentForces)
					return false;

			if (!WlcApi.EqualD(macro.WlcApi))
					return false;
				
			if (!CapObject.EqualD(this.DampingRatioInPercent, macro.DampingRatioInPercent))
					return false;
				
			if (!CapObject.EqualD(this.DampingRatioLongPeriod, macro.DampingRatioLongPeriod))
					return false;
				
			if (!CapObject.EqualD(this.DampingRatioShortPeriod, macro.DampingRatioShortPeriod))
					return false;

			if (!CapObject.EqualD(this.IrregWaveScaleFactor, macro.IrregWaveScaleFactor))
				return false;
			
			if (!CapObject.EqualD(this.IrregularWaveName, macro.IrregularWaveName))
				return false;
			
			if (!CapObject.EqualD(NonlinearWaveName, macro.NonlinearWaveName))
				return false;
			
			if (!CapObject.EqualD(ScaleFactorHistoryName, macro.ScaleFactorHistoryName))
				return false;
			
			if (!CapObject.EqualD(SoilSpringDirInDeg, macro.SoilSpringDirInDeg))
				return false;

			if (RegularWaveTypeFlag != macro.RegularWaveTypeFlag ||	RegularWaveType != macro.RegularWaveType ||
                WaveOrderStreamF != macro.WaveOrderStreamF ||
				WaveKinematicsStretchedType != macro.WaveKinematicsStretchedType ||
				WaveStrecthedConvergenceType != macro.WaveStrecthedConvergenceType ||
				WaveMaxIterationForConvergence != macro.WaveMaxIterationForConvergence)
				return false;
			
			if (this.LsDType != macro.LsDType || this.LsDLat1 != macro.LsDLat1 || this.LsDLat2 != macro.LsDLat2 || this.LsDAxial != macro.LsDAxial)
				return false;
			
			if (!CapObject.EqualD(SubModelID, macro.SubModelID))
				return false;
			
			return true;
		}

        public bool IsCurrentLoadApplied()
        {
            // HydroLoadType 0 and 2 both carry current, while 1 is wave only. This test does not
            // look at WaveLoad, so it can report current on a macro whose WaveLoad is zero.
            if (this.HydroLoadType == 0 ||
                this.HydroLoadType == 2)
            {
                return true;
            }
            return false;
        }

		public bool IsWaveLoadApplied()
		{
            if (this.WaveLoad == 0)
            {
                return false;
            }

            // Wave load counts as applied only when WaveLoad is nonzero and HydroLoadType is not
            // 2. Type 2 with WaveLoad set means current only, as AddCurrentLoad leaves it.
            return !(this.HydroLoadType == 2);
		}
        
		public bool IsRegularWaveApplied()
		{
			if (!IsWaveLoadApplied())
					return false;
			
			return WaveSelection == 0;
		}
		
		public bool IsIrregularWaveApplied()
		{
			if (!IsWaveLoadApplied())
					return false;
			
			return WaveSelection == 1;
		}

        public void SetDefaults(WaveData waveData)
        {
	        // A flag of zero means the user gave no value of their own, so the value is taken from
	        // the shared wave data. A nonzero flag keeps the value set on this macro.
	        if (WaveHeightFlag == 0)
	        {
		        WaveHeight = waveData.Height;
	        }
	        if (WavePeriodFlag == 0)
	        {
		        WavePeriod = waveData.Period;
	        }
	        if (WaveDirFlag == 0)
	        {
		        WaveDirectionX = waveData.XDirection;
		        WaveDirectionY = waveData.YDirection;
		        WaveDirectionZ = waveData.ZDirection;
	        }
	        if (WaveStartPos2OriginFlag == 0)
	        {
		        WaveStartPos2Origin = waveData.WaveStart;
	        }        	
	        // When the regular wave type is not user-given, the order, stretching and convergence
	        // settings are also taken from the wave data together with the type.
	        if (RegularWaveTypeFlag == 0)
	        {
		        // waveData.WaveType is one-based. Type 5 maps to 2 (stream function in
		        // GetRegularWaveTypeName), and any other value is shifted down by one. For
		        // example, WaveType 2 gives RegularWaveType 1, while WaveType 3 or 4 gives 2 or 3,
		        // which GetRegularWaveTypeName also reports as a stream function wave.
		        if (waveData.WaveType == 5)
		        {
			        RegularWaveType = 2;
		        }
		        else
		        {
				        RegularWaveType = waveData.WaveType - 1;                
		        }
		        WaveOrderStreamF = waveData.Norder;
		        WaveKinematicsStretchedType = waveData.Stretch ? 1 : 0;
		        WaveStrecthedConvergenceType = waveData.Nutoff;
		        WaveMaxIterationForConvergence = waveData.Kmax;
	        }
        }

		public void Update(WaveLoad waveLoad)
		{
			// This pushes only the values flagged as local (flag == 1) into the shared WaveLoad.
			// Unflagged values leave the shared settings unchanged.
			if (RampTimeLocal == 1)
			{
				waveLoad.RampTime = RampTime;
			}
			if (WaveKSFFlag == 1)
			{
				waveLoad.KinematicSF = WaveKSF;
			}
			if (WaveKiDeformedLocal == 1)
			{
				waveLoad.UseLargeDisp = WaveKiDeformed == 1;
			}
			if (DragForceRelVelocityLocal == 1)
			{
				waveLoad.UseRelVelocity = DragForceRelVelocity == 1;
			}
			if (VariableAddedMassLocal == 1)
			{
				waveLoad.UseVarAddedMass = VariableAddedMass == 1;
			}
		}

        /// <summary>
        /// This is the reverse of Update. Each value not flagged local is refreshed from the shared
        /// WaveLoad, so the macro shows the effective setting.
        /// </summary>
        public void SetDefaults(WaveLoad waveLoad)
        {
	        if (RampTimeLocal == 0)
	        {
		        RampTime = waveLoad.RampTime;
	        }
	        if (WaveKSFFlag == 0)
	        {
		        WaveKSF = waveLoad.KinematicSF;
	        }
	        if (WaveKiDeformedLocal == 0)
	        {
		        // The boolean is stored as 1 or 0 to match the int fields that Update tests with
		        // == 1.
		        WaveKiDeformed = waveLoad.UseLargeDisp ? 1 : 0;
	        }
	        if (DragForceRelVelocityLocal == 0)
	        {
		        DragForceRelVelocity = waveLoad.UseRelVelocity ? 1 : 0;
	        }
	        if (VariableAddedMassLocal == 0)
	        {
		        VariableAddedMass = waveLoad.UseVarAddedMass ? 1 : 0;
	        }
        }

        public bool IsWindLoadDefined()
		{
            // Wind is undefined when it is limited to chosen elements but none are chosen, or when
            // the velocity is exactly zero.
            if (this.WindAllApplicable == 0 && this.WindApplicableElements.Count == 0)
			{
				return false;
			}
			if (this.WindVelocity == 0)
			{
				return false;
			}
			return true;
		}


        public bool IsWindLoadEffectivelyApplied()
		{
			if (!IsWindLoadDefined()) return false;
			
			// Sub-steps are scanned in list order, and the first type 1 entry ends the scan.
			// Static segments after it are never checked for wind.
			foreach(Macro mac in MacroList) {
				if (mac.Type == 1) {
					break;
				}
				if (mac.Type == 2) {
					foreach (MacroStatSegment seg in ((MacroStat)mac).segments) {
						// A single static segment with a nonzero wind factor is enough for the
						// wind load to count as applied.
						if (seg.GetWindLoadAppliedFactor() != 0) return true;
					}
				}
			}
			return false;
		}

        public void AddCurrentLoad()
        {
            // When no hydro load exists yet, switch hydro loading on as current only (type 2).
            // When a wave-only load (type 1) exists, raise it to wave plus current (type 0). Types
            // 0 and 2 already include current and are left alone.
            if( this.WaveLoad == 0 )
            {
                this.WaveLoad = '\u0001';
                this.HydroLoadType = 2;

            }
            else
            {
                if (this.HydroLoadType == 1)
                {
                    this.HydroLoadType = 0;
                }
            }
        }

        public void AddWaveLoad()
        {
	        // This mirrors AddCurrentLoad. A current-only macro (type 2) becomes wave plus current
	        // (type 0), otherwise a fresh load becomes wave only (type 1). Types 0 and 1 already
	        // include waves, so nothing changes for them.
	        if (this.WaveLoad == 0)
	        {
		        this.WaveLoad = '\u0001';
		        if (HydroLoadType == 2)
		        {
			        HydroLoadType = 0;
		        }
		        else
		        {
			        HydroLoadType = 1;
		        }
	        }
	        else
	        {
		        if (HydroLoadType == 2)
		        {
			        HydroLoadType = 0;
		        }
	        }
        }

        public String GetRegularWaveTypeName()
		{
			// Codes other than 0 and 1 all fall through to the stream function name.
			if (RegularWaveType == 0)
				return "Airy Wave";
			else if (RegularWaveType == 1)
				return "Stokes 5th order Wave";
			
			return "Stream Function Wave";
		}
    }
}
