/*
 * Runs the member and joint code checks for one load case. End forces for each load step come
 * either from SeaStar post files, when SSModel.phd exists, or from the time-history file. They are
 * combined with hydrostatic end-cap pressure and a buoyancy scale factor, then turned into
 * interaction ratios (IR) for each check case. The constructors load the edit macro, water data
 * and hydro parameters, and Process sends the work to the API or ISO path according to the runtime
 * type of the configuration. Each load step's results are written to max-IR files, while the
 * largest values per member and per joint build up in MemberMaxIRList and JointMaxIRList and go to
 * summary files at the end. Separate public methods build IR tables for selected members or
 * joints, and push recomputed brace strengths into joint flex elements.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Objects;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Performs the member and joint code checks of a load case.
    /// </summary>
    public class PerformCodeCheck
    {
        /// <summary>
        /// Folder of the load case. File names are appended after a backslash, as in
        /// MemberMaxIRSummary.txt.
        /// </summary>
        string LoadCasePath;
        /// <summary>
        /// Member override data read from FileCodeCheckMember at the start of each member run. It
        /// only reaches a member's properties when they are first built and cached.
        /// </summary>
        SortedList MemUpdates;
        /// <summary>
        /// Chord-brace override data keyed by chord name + "+" + brace name. It is re-read at the
        /// start of every joint run and applied to the joint and brace before each pair is checked.
        /// </summary>
        SortedList JntUpdates;
        /// <summary>
        /// Holds either a FileCodeCheckConfiguration (API) or a FileCodeCheckIsoConfiguration
        /// (ISO). Its runtime type decides which processing path runs and which header overloads
        /// are used.
        /// </summary>
        FileCodeCheckConfigBase ConfigFile;
        HydroParameters HydroParam;
        /// <summary>
        /// Time-history reader shared by the member and joint runs. It is assigned in Process and
        /// ProcessSelectedMembers, and ProcessMemberCodeCheck and ProcessJointCodeCheck use
        /// whatever instance is held here.
        /// </summary>
        FileTimeHistory thf;
        SortedList Forces = new SortedList();
        /// <summary>
        /// Water data read in Initialize. Its weight density feeds HydroParameters, and the object
        /// itself is passed into every MemberCodeCheckProperties.
        /// </summary>
        DfWaterData WD = new DfWaterData();
        /// <summary>
        /// Cache of MemberCodeCheckProperties keyed by member number. GetMemberCodeCheckProperties
        /// fills it lazily, and it lives as long as this object, across load steps and runs.
        /// </summary>
        SortedList MemPropList = new SortedList();
        MemberProperties mp = new MemberProperties();
        /// <summary>
        /// Largest MaxIR per member name, over all load steps and both ends. It is cleared at the
        /// start of each member run and written out by WriteMaxMemberIrSummary.
        /// </summary>
        SortedList MemberMaxIRList = new SortedList();
        /// <summary>
        /// Largest joint IR keyed by chord name + "-" + node name. No method shown clears it, so
        /// maxima carry over between joint runs on the same instance.
        /// </summary>
        SortedList JointMaxIRList = new SortedList();

        /// <summary>
        /// Supplies the total load factors at each load step, from which the buoyancy scale factor
        /// used in every member and joint check is derived.
        /// </summary>
        protected DfEditMacro editMacro = new DfEditMacro();

        /// <summary>
        /// Raw end forces at the ISO permanent load step, keyed by SeaStar member number.
        /// paf.UpdateForces reads it during ISO member runs, and it is cleared when each ISO run
        /// starts.
        /// </summary>
        SortedList SeaStarMemberForcesAtPermanentLS = new SortedList();
        /// <summary>
        /// Raw end forces at the ISO variable load step, keyed and cleared the same way as the
        /// permanent-step list.
        /// </summary>
        SortedList SeaStarMemberForcesAtVariableLS = new SortedList();

        /// <summary>
        /// API constructor. Storing the configuration here later routes Process to ProcessAPI.
        /// </summary>
        public PerformCodeCheck(string lcPath, FileCodeCheckConfiguration configFile)
        {
            ConfigFile = configFile;
            Initialize(configFile, lcPath);
        }
        /// <summary>
        /// ISO constructor. Initialization matches the API constructor, and the stored type later
        /// routes Process to ProcessISO.
        /// </summary>
        public PerformCodeCheck(string lcPath, FileCodeCheckIsoConfiguration configFile)
        {
            ConfigFile = configFile;
            Initialize(configFile, lcPath);
        }

        /// <summary>
        /// The load case shown in DbScreen is switched before the macro is read from the same path.
        /// WD.Read must come before HydroParameters is built, because its weight density is passed
        /// to that constructor.
        /// </summary>
        void Initialize(FileCodeCheckConfigBase configFile, string lcPath)
        {
            LoadCasePath = lcPath;
            DbScreen.ChangeLoadCaseWhenDifferent(LoadCasePath);
            editMacro.Read(LoadCasePath);
            WD.Read();
            HydroParam = new  HydroParameters(configFile, WD.WeightDensity);
        }

        /// <summary>
        /// Returns cached properties, or builds them on first request. A member without an outside
        /// tube yields null and is not cached, so every later request looks it up again. With a
        /// displaced position, a cached entry is refreshed from the member's current geometry on
        /// each call. useStub and memUpdates only matter when the entry is first built.
        /// </summary>
        MemberCodeCheckProperties GetMemberCodeCheckProperties(int imem, bool useStub, bool useDisplacedPosition, SortedList memUpdates)
        {
            MemberCodeCheckProperties mccp = (MemberCodeCheckProperties)this.MemPropList[imem];
            // The non-generic SortedList indexer returns null for a missing key, so null here
            // means "not cached yet".
            if (mccp == null)
            {
                DrGenericMember gMem = mp.GetMember(imem);
                // Members without an outside tube get no properties, and
                // ProcessMemberCodeCheckEach then skips them.
                if (gMem != null && gMem.HasOutsideTube())
                {
                    mccp = new MemberCodeCheckProperties(gMem, this.WD, useStub, useDisplacedPosition, memUpdates);
                    MemPropList.Add(imem, mccp);
                }
            }
            else
            {
                // Node positions can change per load step after Node.SetDeformed, so the cached
                // geometry is updated from the current member.
                if (useDisplacedPosition)
                {
                    DrGenericMember gMem = mp.GetMember(imem);
                    if (gMem != null)
                    {
                        mccp.Update(gMem);
                    }
                }
            }
            return mccp;
        }
        /// <summary>
        /// Writes one summary record per member in the key order of MemberMaxIRList. When
        /// OpenFileToWrite returns null, nothing is written and the method returns quietly.
        /// </summary>
        void WriteMaxMemberIrSummary(bool query)
        {
            FileMemberIrSummary aFile = new FileMemberIrSummary(LoadCasePath);
            if (aFile.OpenFileToWrite(query) == null) return;
            // The header overload follows the configuration's runtime type. Any configuration that
            // is not the API type is cast to the ISO type.
            if (ConfigFile is FileCodeCheckConfiguration) aFile.WriteHeader(((FileCodeCheckConfiguration)ConfigFile));
            else aFile.WriteHeader(((FileCodeCheckIsoConfiguration)ConfigFile));
            foreach (string name in MemberMaxIRList.GetKeyList())
            {
                MaxIR ir = (MaxIR)MemberMaxIRList[name];
                aFile.Write(ir);
            }
            aFile.CloseFileToWrite();
        }
        /// <summary>
        /// Writes one summary record per chord-node key in sorted key order, under a header that
        /// carries the joint code check code string.
        /// </summary>
        void WriteMaxJointIrSummary(bool query)
        {
            FileJointIrSummary aFile = new FileJointIrSummary(LoadCasePath);
            if (aFile.OpenFileToWrite(query) == null) return;
            aFile.WriteHeader(ConfigFile.GetJointCodeCheckCode());
            foreach (string name in JointMaxIRList.GetKeyList())
            {
                MaxIrJoint ir = (MaxIrJoint)JointMaxIRList[name];
                aFile.Write(ir);
            }
            aFile.CloseFileToWrite();
        }
        /// <summary>
        /// For joints that touch any of the named joint flex elements, recomputes brace strengths
        /// from the forces of the single load step seqno and writes them into the flex elements
        /// through DbScreen. The user is asked per brace with a yes-to-all dialog. Returns the
        /// names of the elements actually updated.
        /// </summary>
        public ArrayList ProcessJntBraceStrengthUpdates(int seqno, ArrayList jntFlxNames, double strengthScaleFactor, double fu2fyRatio, double e2e1Ratio)
        {
            ArrayList dList = new ArrayList();
            // With no code-check joints, an empty list is returned before any file is opened.
            ArrayList jList = JointCodeCheckUtil.GetCodeCheckJoints();
            if (jList.Count == 0) return dList;

            int maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
            FileTimeHistory thf = new FileTimeHistory(LoadCasePath);
            FileSSModelGravity sf = new FileSSModelGravity(LoadCasePath);
            FileRespForce rf = new FileRespForce(LoadCasePath);

            FileCodeCheckJoint cFile = new FileCodeCheckJoint(LoadCasePath);
            // Overrides keyed by chord name + "+" + brace name, applied to each pair below.
            JntUpdates = cFile.ReadAllData();


            // Maps the configuration's joint code string to the 0 to 4 selector that
            // GetNewChordAndBrace understands.
            int codeCheckVersion = CodeCheckUtil.JointCodeCheckCode(ConfigFile.GetJointCodeCheckCode());
            ArrayList bracesId = GetJointBracesIds(jList);
            // Reads only the records of load step seqno, and only for the chord and brace members
            // of jList. Keys are the SeaStar number + "-" + step.
            SortedList forces = LoadCaseUtil.GetForceRecordList(seqno, seqno, bracesId, thf, sf, rf, maxLoadStep);

            // The buoyancy scale factor comes from the macro's total load factors at this step and
            // is applied to both chord and brace forces.
            double bFactor = DfEditMacro.GetBuoyancySF(this.editMacro.GetLoadTotalFactorsAtLoadStep(seqno));
            // Set once the user picks yes to all. It then suppresses every later prompt in this
            // call, across all joints.
            bool runForAllFlexMembers = false;

            // Key suffix for force lookups. For example, seqno 12 gives "-12", so chord 305 is
            // read from key "305-12".
            string pIK = "-" + seqno.ToString();
            foreach (CodeCheckJoint joint in jList)
            {
                // Joints that contain none of the requested flex element names are left untouched.
                if (!joint.ContainsAnyOf(jntFlxNames)) continue;

                CodeCheckBrace chord = joint.GetChord();
                Double12D chordForces = (Double12D)forces[chord.SeaStarNumber.ToString() + pIK];
                // With no chord force at this step the joint is skipped, because every brace check
                // needs the chord forces.
                if (chordForces == null) continue;

                // Classification type 0 means the joint classification is derived from the loads
                // of this step before the forces are resolved.
                if (joint.JointClassificationType == 0)
                {
                    SortedList jointForces = joint.GetAllForces(forces, seqno);
                    joint.SetClassificationsByLoads(jointForces, HydroParam, bFactor, true);
                }
                // Chord axial force and the two moments are computed once per joint and reused for
                // every brace of that joint.
                Double3D chordForces2 = chord.GetChordCodeCheckForces(HydroParam, chordForces, bFactor, true);
                double chordAxial = chordForces2.First;
                double chordMIP = chordForces2.Second;
                double chordMOP = chordForces2.Third;

                foreach (CodeCheckBrace brace in joint.Braces)
                {
                    if (brace.NotABrace()) continue;
                    // Maps the brace to its joint flex element. Only braces whose element is in
                    // jntFlxNames are recomputed.
                    DrGenericMember gMem = (DrGenericMember)joint.BraceToJntFlexElements[brace.Name];
                    if (gMem != null && jntFlxNames.Contains(gMem.Name))
                    {
                        // Applying the override changes the shared joint and brace objects. Later
                        // braces of the same joint therefore see the joint-level values of the
                        // most recently applied record.
                        CodeCheckJointData cData = (CodeCheckJointData)JntUpdates[chord.Name + "+" + brace.Name];
                        if (cData != null)
                        {
                            joint.Update(cData);
                            brace.Update(cData);
                        }

                        CodeCheckChordBracePair pairs = new CodeCheckChordBracePair(chord, brace);

                        Double12D bForces = (Double12D)forces[brace.SeaStarNumber.ToString() + pIK];
                        if (bForces != null)
                        {
                            bool doThisFlexMember = true;
                            if (!runForAllFlexMembers)
                            {
                                // OK means yes to all, Cancel leaves this joint's brace loop, and
                                // No skips this brace. Any other result updates just this brace
                                // and asks again for the next one.
                                DialogResult sel = new FrmMessageBoxYesToAll("Do you want to update the strength of joint brace, '" + gMem.Name + "'?").ShowDialog();
                                if (DialogResult.OK.Equals(sel))
                                {
                                    runForAllFlexMembers = true;
                                }
                                else if (DialogResult.Cancel.Equals(sel))
                                {
                                    // Exits only the brace loop. The outer loop goes on to the
                                    // next joint, which can prompt again.
                                    break; // exit for-loop.
                                }
                                else if (DialogResult.No.Equals(sel))
                                {
                                    doThisFlexMember = false;
                                }
                            }
                            if (doThisFlexMember)
                            {
                                // Resolves the chord moments into in-plane and out-of-plane
                                // components relative to this chord-brace pair.
                                Double2D jMoments = pairs.GetPlaneMomentsInChord(chordMIP, chordMOP);
                                double MIPC = jMoments.X;
                                double MOPC = jMoments.Y;

                                Double3D brForces = brace.GetBraceCodeCheckForces(HydroParam, bForces, bFactor, true);
                                double braceAxial = brForces.First;
                                jMoments = pairs.GetPlaneMomentsInBrace(brForces.Second, brForces.Third);
                                double MIPB = jMoments.X;
                                double MOPB = jMoments.Y;

                                // The allowable stress increase factor is fixed at 1 here, whereas
                                // the joint check run uses each case's own factor.
                                double allowableStressIF = 1;
                                ChordAndBrace cb = GetNewChordAndBrace(codeCheckVersion, chord, brace, allowableStressIF, joint.IsRingStiffened, braceAxial, MIPB, MOPB, chordAxial, MIPC, MOPC, joint.GroutedType);
                                // Strengths are scaled by strengthScaleFactor, and their three
                                // components are passed with the fu/fy and e2/e1 ratios to
                                // DbScreen.
                                Double3D newStrengths = cb.GetStrengths(strengthScaleFactor);
                                DbScreen.UpdateJntBraceStrength(gMem, newStrengths.X, newStrengths.Y, newStrengths.Z, fu2fyRatio, e2e1Ratio);

                                // Only elements whose strength was written are reported back.
                                dList.Add(gMem.Name);
                            }
                        }
                    }
                }
            }
            return dList;
        }
        /// <summary>
        /// Instantiate the ChordAndBrace object according to the code:
        /// 0 => API2002, 1 => API2005, 2 => API2002NoCompressive, 3 => API2005NoCompressive, 4 => API 22nd.
        /// </summary>
        /// <returns>ChordAndBrace</returns>
        ChordAndBrace GetNewChordAndBrace(int code, CodeCheckBrace chord, CodeCheckBrace brace, double allowableStressIF, bool isRingStiffened, double bAxialF, double MIPB, double MOPB, double cAxialF, double mipc, double mopc, int groutedType)
        {
            // Before construction, the chord axial force is scaled by the net-to-total area ratio
            // and both chord moments by the inertia ratio. For example, a ratio of 0.8 turns a
            // chord axial force of 1000 into 800.
            cAxialF *= chord.GetNetAreaOfChordToTotal();
            // The same inertia ratio scales both the in-plane and out-of-plane chord moments.
            double moi = chord.GetMomentInertiaOfChordToTotal();
            mipc *= moi; mopc *= moi;

            // Only codes 0 to 4 are mapped. Any other value returns null, and callers then call
            // CalculateAll or GetStrengths on it directly.
            ChordAndBrace cb = null;
            // Codes 1 and 4 also take the nominal chord wall thickness and the grouted type. Code
            // 3 takes chord.GetTn() and the grouted type, and codes 0 and 2 take neither.
            if (code == 1)
            {
                cb = new ChordAndBraceAPI2005(chord, brace, 
                    allowableStressIF, isRingStiffened,
                    bAxialF, MIPB, MOPB, cAxialF, mipc, mopc, chord.TubeNominal.WallThickness, groutedType);
            }
            else if(code == 2)
            {
                cb = new ChordAndBraceAPI2002NoCompressive(chord, brace,
                    allowableStressIF, isRingStiffened, 
                    bAxialF, MIPB, MOPB, cAxialF, mipc, mopc);
            }
            else if (code == 3)
            {
                cb = new ChordAndBraceAPI2005NoCompressive(chord, brace,
                    allowableStressIF, isRingStiffened,
                    bAxialF, MIPB, MOPB, cAxialF, mipc, mopc, 
                    chord.GetTn(), groutedType);
            }
            else if (code == 0)
            {
                cb = new ChordAndBraceAPI2002(chord, brace,
                    allowableStressIF, isRingStiffened,
                    bAxialF, MIPB, MOPB, cAxialF, mipc, mopc);
            }
            else if (code == 4)
            {
                cb = new ChordAndBraceAPI22nd(chord, brace,
                    allowableStressIF, isRingStiffened,
                    bAxialF, MIPB, MOPB, cAxialF, mipc, mopc, chord.TubeNominal.WallThickness, groutedType);
            }
            return cb;
        }

        /// <summary>
        /// Default entry point: runs the configured checks whether or not earlier results exist,
        /// with query set to true for every file opened.
        /// </summary>
        public bool Process()
        {
            return Process(false, true);
        }
        /// <summary>
        /// Creates the shared time-history reader and returns false when its input file is missing.
        /// This check comes before dispatch, so it applies even when SeaStar post files would
        /// supply the forces. A configuration of neither known type also returns false.
        /// </summary>
        public bool Process(bool onlyNoResultExists, bool query)
        {
            thf = new FileTimeHistory(LoadCasePath);
            if (!thf.IsInputFileExist()) return false;

            if (ConfigFile is FileCodeCheckConfiguration) return ProcessAPI(onlyNoResultExists, query);
            if (ConfigFile is FileCodeCheckIsoConfiguration) return ProcessISO(onlyNoResultExists, query);
            return false;
        }
        /// <summary>
        /// Runs the member check and then the joint check, each only if enabled in the
        /// configuration. The result returned is that of the last check that ran.
        /// </summary>
        bool ProcessAPI(bool onlyNoResultExists, bool query)
        {
            bool res = true;
            if (ConfigFile.PerformMemberCodeCheck())
            {
                // With onlyNoResultExists false the check always runs. With it true, the check
                // runs only when MemberMaxIRSummary.txt exists in the load case folder; otherwise
                // the method returns false without reaching the joint check.
                if (!onlyNoResultExists || File.Exists(LoadCasePath + "\\MemberMaxIRSummary.txt"))
                {
                    res = ProcessMemberCodeCheck(ConfigFile.GetFirstLoadStep(), ConfigFile.GetLastLoadStep(), ConfigFile.UseStubForMemberCheck(), null, query);
                    // Reinitializes DbScreen's member IR data after the member run has written its
                    // files.
                    DbScreen.InitializeMemberIR();
                }
                else
                {
                    return false;
                }
            }
            if (ConfigFile.PerformJointCodeCheck())
            {
                if (!onlyNoResultExists || File.Exists(LoadCasePath + "\\JointMaxIRSummary.txt"))
                {
                    // The minimum joint capacity limit is configured as a percentage, so 80
                    // becomes 0.8. Any positive ratio makes the joint run also write a minimum
                    // capacity history file.
                    res = ProcessJointCodeCheck(ConfigFile.GetFirstLoadStep(), ConfigFile.GetLastLoadStep(), ConfigFile.GetMinimumJointCapacityLimitInPercentage() / 100, query);
                    DbScreen.InitializeJointIR();
                }
                else
                {
                    return false;
                }
            }
            return res;
        }
        /// <summary>
        /// Same flow as ProcessAPI. The member check also receives the ISO partial action factors,
        /// and the joint check gets a limit ratio of 0, so no minimum capacity history is written.
        /// </summary>
        bool ProcessISO(bool onlyNoResultExists, bool query)
        {
            bool res = true;
            FileCodeCheckIsoConfiguration configFile = (FileCodeCheckIsoConfiguration)ConfigFile;
            if (configFile.PerformMemberCodeCheck())
            {
                if (!onlyNoResultExists || File.Exists(LoadCasePath + "\\MemberMaxIRSummary.txt"))
                {
                    res = ProcessMemberCodeCheck(configFile.GetFirstLoadStep(), configFile.GetLastLoadStep(), configFile.UseStubForMemberCheck(), configFile.GetPartialActionFactors(), query);
                    DbScreen.InitializeMemberIR();
                }
                else
                {
                    return false;
                }
            }
            if (configFile.PerformJointCodeCheck())
            {
                if (!onlyNoResultExists || File.Exists(LoadCasePath + "\\JointMaxIRSummary.txt"))
                {
                    res = ProcessJointCodeCheck(configFile.GetFirstLoadStep(), configFile.GetLastLoadStep(), 0, query);
                    DbScreen.InitializeJointIR();
                }
                else
                {
                    return false;
                }
            }
            return res;
        }

        SortedList GetNextLoadStepForces()
        {
            SortedList forces = new SortedList();
            if (thf.ReadAll())
            {
                do
                {
                }
                while (thf.GetNextRecord());
            }
            return forces;
        }


        Float2D GetMaxMemberIR(int seqno, Double12D forces, int imem, MemberCodeCheckProperties mccp)
        {
            // When hcType is 2, no end-cap pressure force is added to the end forces or to the
            // nominal moments below.
            int hcType = ConfigFile.GetHydrostaticCheckType();
            Double4D pForces = mccp.GetEndPressureForces(this.HydroParam); // <- NET END-CAP PRESSURE FORCES IN CAPVIEW.
            double bFactor = DfEditMacro.GetBuoyancySF(this.editMacro.GetLoadTotalFactorsAtLoadStep(seqno));
            double allowableI = 0, allowableJ = 0;
            if (ConfigFile != null && hcType != 2)
            {
                // Worked example: a buoyancy factor of 1.1 and pForces.First of 50 give allowableI
                // = 55.
                allowableI = bFactor * pForces.First; // <- We need only allowables in the absence of axial in the member.
                allowableJ = bFactor * pForces.Second; // <- We need only allowables in the absence of axial in the member.
            }
            EndForce fI = new EndForce(forces.EndI, allowableI, true);
            EndForce fJ = new EndForce(forces.EndJ, allowableJ, false);

            bool bCheckStub = ConfigFile.UseStubForMemberCheck();

            double stubLengthI = mccp.EndI.CanLength;
            double stubLengthJ = mccp.EndJ.CanLength;
            // True only when both can lengths are zero or less. A single stub at either end is
            // enough to take the nominal-end branch.
            bool nullStubs = (stubLengthI <= 0 && stubLengthJ <= 0);

            EndForce nfI = null, nfJ = null;

            Double12D nfs = null;
            Double2D moments = null;
            Double2D moments2 = null;

            if (bCheckStub)
            {
                if (nullStubs)
                {
                    nfI = fI; nfJ = fJ;
                }
                else
                {
                    double totalLength = mccp.TotalLength;
                    // Nominal-end forces are derived from the end forces, both stub lengths and
                    // the total member length.
                    nfs = CodeCheckUtil.GetForcesAtNominalEnds(forces, stubLengthI, stubLengthJ, totalLength);
                    // The J pressure term is negated going in, and the J-side result is negated
                    // again when it is used below.
                    moments = CodeCheckUtil.GetMomentAtNominal(pForces.First, stubLengthI, -pForces.Second, stubLengthJ, totalLength);
                    moments2 = CodeCheckUtil.GetMomentAtNominal(pForces.Third, stubLengthI, -pForces.Fourth, stubLengthJ, totalLength);

                    if (stubLengthI > 0)
                    {
                        if (ConfigFile != null && hcType != 2)
                            nfI = new EndForce(nfs.EndI, moments.First, true);
                        else nfI = new EndForce(nfs.EndI, 0, true);
                        // Stub-derived forces are new objects that the later scaling of fI and fJ
                        // does not reach, so they are scaled here.
                        nfI.Multiply(mccp.LoadFactor);
                    }
                    else
                        nfI = fI;

                    if (stubLengthJ > 0)
                    {
                        if (ConfigFile != null && hcType != 2)
                            nfJ = new EndForce(nfs.EndJ, -moments.Second, false);
                        else nfJ = new EndForce(nfs.EndJ, 0, false);
                        nfJ.Multiply(mccp.LoadFactor);
                    }
                    else
                        nfJ = fJ;
                }
            }

            // The load factor is applied to the end forces only after the stub end forces have
            // been derived. When both stubs are null, nfI and nfJ refer to the same objects as fI
            // and fJ, so they are scaled too. Stub-derived forces built with new EndForce are
            // scaled where they are built.
            fI.Multiply(mccp.LoadFactor);
            fJ.Multiply(mccp.LoadFactor);

            // Candidates for each end at this step. Set raises them whenever a check case yields a
            // higher IR.
            MaxIR couldBeMaxI = new MaxIR(mccp.Name, "I", seqno);
            MaxIR couldBeMaxJ = new MaxIR(mccp.Name, "J", seqno);

            if (ConfigFile is FileCodeCheckConfiguration)
            {
                FileCodeCheckConfiguration mConfigFile = (FileCodeCheckConfiguration)ConfigFile;

                // End stresses start on the main tube and are replaced below by stub tube stresses
                // at any end that has a stub.
                EndStress sI = new EndStress(fI, mccp.MainTube, pForces.Third, hcType);
                EndStress sJ = new EndStress(fJ, mccp.MainTube, pForces.Fourth, hcType);

                EndStress ssI = null, ssJ = null;
                if (bCheckStub)
                {
                    if (nullStubs)
                    {
                        // The nominal checks further down need a positive stub length, so they do
                        // not run in this branch.
                        nfI = fI; nfJ = fJ; // Already filled above.
                        ssI = sI; ssJ = sJ;
                    }
                    else
                    {
                        if (stubLengthI > 0)
                        {
                            // The nominal point is checked on the main tube with the nominal
                            // pressure moment, while the end face itself moves to the stub tube
                            // section.
                            ssI = new EndStress(nfI, mccp.MainTube, moments2.First, hcType);
                            sI = new EndStress(fI, mccp.EndI.StubTube, pForces.Third, hcType);
                        }
                        else ssI = sI;

                        if (stubLengthJ > 0)
                        {
                            ssJ = new EndStress(nfJ, mccp.MainTube, -moments2.Second, hcType);
                            sJ = new EndStress(fJ, mccp.EndJ.StubTube, pForces.Fourth, hcType);
                        }
                        else ssJ = sJ;
                    }
                }

                IrApiBase iin = null;

                ArrayList cCheckNames = mConfigFile.GetCodeCheckCaseNames();

                // 0 selects IrApi and 1 selects IrApiRP2A22nd, for every end and nominal check in
                // the loop.
                int memberCodeCheckCode = CodeCheckUtil.GetMemberCodeCheckCode(mConfigFile);

                foreach (String cName in cCheckNames)
                {
                    CodeCheckFactors factors = mConfigFile.GetCodeCheckFactors(cName);
                    if (bCheckStub && stubLengthI > 0)
                    {
                        if (memberCodeCheckCode == 0)
                            iin = new IrApi(sI, mccp.EndI.Allowables, fI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, fJ);
                        else if (memberCodeCheckCode == 1)
                            iin = new IrApiRP2A22nd(sI, mccp.EndI.Allowables, fI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, fJ);
                    }
                    else
                    {
                        if (memberCodeCheckCode == 0)
                            iin = new IrApi(sI, mccp.Allowables, fI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, fJ);
                        else if (memberCodeCheckCode == 1)
                            iin = new IrApiRP2A22nd(sI, mccp.Allowables, fI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, fJ);
                    }
                    // The comparison is strict, so on equal IRs the earlier check case is kept.
                    IRMax maxIOfeach = iin.IRS.GetMax();
                    if (couldBeMaxI.IR < maxIOfeach.IR)
                        couldBeMaxI.Set(maxIOfeach, cName, null);


                    if (bCheckStub && stubLengthJ > 0)
                    {
                        if (memberCodeCheckCode == 0)
                            iin = new IrApi(sJ, mccp.EndJ.Allowables, fJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, fI);
                        else if (memberCodeCheckCode == 1)
                            iin = new IrApiRP2A22nd(sJ, mccp.EndJ.Allowables, fJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, fI);
                    }
                    else
                    {
                        if (memberCodeCheckCode == 0)
                            iin = new IrApi(sJ, mccp.Allowables, fJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, fI);
                        else if (memberCodeCheckCode == 1)
                            iin = new IrApiRP2A22nd(sJ, mccp.Allowables, fJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, fI);
                    }

                    IRMax maxJOfeach = iin.IRS.GetMax();
                    if (couldBeMaxJ.IR < maxJOfeach.IR)
                        couldBeMaxJ.Set(maxJOfeach, cName, null);

                    // Nominal-end checks use the member allowables and main-tube stresses, and
                    // their results are tagged "N".
                    if (bCheckStub)
                    {
                        if (stubLengthI > 0)
                        {
                            if (memberCodeCheckCode == 0)
                                iin = new IrApi(ssI, mccp.Allowables, nfI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, nfJ);
                            else if (memberCodeCheckCode == 1)
                                iin = new IrApiRP2A22nd(ssI, mccp.Allowables, nfI, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, nfJ);
                            maxIOfeach = iin.IRS.GetMax();
                            if (couldBeMaxI.IR < maxIOfeach.IR)
                                couldBeMaxI.Set(maxIOfeach, cName, "N");
                        }

                        if (stubLengthJ > 0)
                        {
                            if (memberCodeCheckCode == 0)
                                iin = new IrApi(ssJ, mccp.Allowables, nfJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, nfI);
                            else if (memberCodeCheckCode == 1)
                                iin = new IrApiRP2A22nd(ssJ, mccp.Allowables, nfJ, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, nfI);
                            maxJOfeach = iin.IRS.GetMax();
                            if (couldBeMaxJ.IR < maxJOfeach.IR)
                                couldBeMaxJ.Set(maxJOfeach, cName, "N");
                        }
                    }
                }
            }
            else if (ConfigFile is FileCodeCheckIsoConfiguration)
            {
                FileCodeCheckIsoConfiguration mConfigFile = (FileCodeCheckIsoConfiguration)ConfigFile;

                // The ISO partial action factor scales the end pressure stress. When hcType is 1
                // it is further multiplied by the buoyancy factor.
                double partialFactor = mConfigFile.GetPartialActionFactors().GetGammafGT();

                Double4D pStresses = mccp.GetEndPressureStress(this.HydroParam); // <- NET END-CAP PRESSURE STRESS IN CAPVIEW.
                if (hcType == 1)
                {
                    partialFactor *= bFactor;
                }

                // Here we use factored resistance
                IsoPartialResistanceFactors prf4c = mConfigFile.GetPartialResistanceFactors();

                // Treated as flooded only when FloodedType is 2 and hcType is greater than 0.
                bool isFlooded = (mccp.FloodedType == 2 && hcType > 0);
                IsoTubularMemberCodeCheck iso43I = new IsoTubularMemberCodeCheck(prf4c, true, mccp, isFlooded, bCheckStub && stubLengthI > 0, pStresses.Third * partialFactor);
                IRMax maxiiso43 = iso43I.GetIsoUm(fI, fI, fJ, hcType).GetMax();
                if (couldBeMaxI.IR < maxiiso43.IR)
                    couldBeMaxI.Set(maxiiso43, "Base", null);

                IsoTubularMemberCodeCheck iso43J = new IsoTubularMemberCodeCheck(prf4c, false, mccp, isFlooded, bCheckStub && stubLengthJ > 0, pStresses.Fourth * partialFactor);
                maxiiso43 = iso43J.GetIsoUm(fJ, fI, fJ, hcType).GetMax();
                if (couldBeMaxJ.IR < maxiiso43.IR)
                    couldBeMaxJ.Set(maxiiso43, "Base", null);

                if (bCheckStub)
                {
                    if (stubLengthI > 0)
                    {
                        // Nominal ISO checks pass a stub flag of false, and their results carry
                        // the same "Base" label as the end checks, with no "N" tag.
                        IsoTubularMemberCodeCheck iso43SI = new IsoTubularMemberCodeCheck(prf4c, true, mccp, isFlooded, false, pStresses.Third * partialFactor);
                        maxiiso43 = iso43SI.GetIsoUm(nfI, fI, fJ, hcType).GetMax();
                        if (couldBeMaxI.IR < maxiiso43.IR)
                            couldBeMaxI.Set(maxiiso43, "Base", null);
                    }
                    if (stubLengthJ > 0)
                    {
                        IsoTubularMemberCodeCheck iso43SJ = new IsoTubularMemberCodeCheck(prf4c, false, mccp, isFlooded, false, pStresses.Fourth * partialFactor);
                        maxiiso43 = iso43SJ.GetIsoUm(nfJ, fI, fJ, hcType).GetMax();
                        if (couldBeMaxJ.IR < maxiiso43.IR)
                            couldBeMaxJ.Set(maxiiso43, "Base", null);
                    }
                }
            }
            MaxIR maxMir = (MaxIR)MemberMaxIRList[mccp.Name];
            if (maxMir == null)
            {
                if (couldBeMaxI.IR >= couldBeMaxJ.IR)
                    MemberMaxIRList.Add(mccp.Name, couldBeMaxI);
                else
                    MemberMaxIRList.Add(mccp.Name, couldBeMaxJ);
            }
            else
            {
                if (maxMir.IR < couldBeMaxI.IR) maxMir.Set(couldBeMaxI);
                if (maxMir.IR < couldBeMaxJ.IR) maxMir.Set(couldBeMaxJ);
            }

            // Narrowed to float for the MemberIr record.
            return new Float2D((float)couldBeMaxI.IR, (float)couldBeMaxJ.IR);
        }

        /// <summary>
        /// Members without properties, or with a yield stress FY of zero or less, produce no
        /// record. Otherwise one MemberIr record is written per member and step.
        /// </summary>
        void ProcessMemberCodeCheckEach(int seqno, int imem, Double12D forces, FileMaxIr fileIR, bool useStub, bool useDisplacedPosition)
        {
            MemberCodeCheckProperties mccp = GetMemberCodeCheckProperties(imem, useStub, useDisplacedPosition, this.MemUpdates);
            if (mccp == null) return;
            if (mccp.Allowables.FY <= 0) return;
            Float2D pF = GetMaxMemberIR(seqno, forces, imem, mccp);
            if (pF != null)
                fileIR.Write(new MemberIr(mccp.Name, imem, seqno, pF));
        }

        ///<summary>
        /// Process member code check from the post data files.
        ///</summary>
        public bool ProcessMemberCodeCheck(int lsStart, int lsEnd0, bool includeStub, IsoPartialActionFactors paf, bool query)
        {
            // SeaStar post files are used when SSModel.phd exists, and the time-history file
            // otherwise.
            bool isAmSs = File.Exists(LoadCaseUtil.GetFullName("SSModel.phd"));

            // The time-history file is opened only when it is the force source.
            if (!isAmSs && !thf.OpenFile()) return false;
            FileMaxIr maxFile = new FileMaxIr(LoadCasePath);
            if (maxFile.OpenFileToWrite(query) == null) return false;

            DbScreen.IRDataStatusMember.SetDefault();

            FileCodeCheckMember cFile = new FileCodeCheckMember(LoadCasePath);
            MemUpdates = cFile.ReadAllData();

            maxFile.WriteHeader(ConfigFile.GetMemberCodeCheckCode());

            if (ConfigFile is FileCodeCheckConfiguration)
            {
                maxFile.Write((FileCodeCheckConfiguration)ConfigFile);
            }
            else
            {
                maxFile.Write((FileCodeCheckIsoConfiguration)ConfigFile);
                // SortedList.Add throws on a duplicate key, so these per-member caches must be
                // emptied before a new run adds to them.
                SeaStarMemberForcesAtPermanentLS.Clear();
                SeaStarMemberForcesAtVariableLS.Clear();
            }

            // A negative lsEnd0 means the last available step, and a larger value is capped. For
            // example, with 40 steps available, lsEnd0 of 25 gives 25, and -1 or 60 give 40.
            int maxLoadStep = ToSeaStar.GetMaxLoadStep1(LoadCasePath);
            if (lsEnd0 >= 0 && lsEnd0 < maxLoadStep) maxLoadStep = lsEnd0;

            MemberMaxIRList.Clear();
            bool useDisplacedPosition = ConfigFile.UseDisplacedPosition();

            // -1 matches no load step, so the first processed step always sets the deformed node
            // positions.
            int lastDispLoadStep = -1; // This will allow Node.CalcDisp() for each load step.

            if (isAmSs)
            {
                if (lsStart <= maxLoadStep)
                {
                    // Members in number order, keyed by SeaStar member number.
                    SortedList members = DbEntityListHasName.GetListInNumberOrder(DbGenericMember.GetMemberSortedListForAPI(false).GetValueList());
                    if (paf != null)
                    {
                        // A permanent or variable step before lsStart is never visited by the loop
                        // below, so its forces are read up front. Steps inside the range are
                        // captured when the loop reaches them.
                        if (paf.LsPermanent >= 0 && paf.LsPermanent < lsStart)
                        {
                            foreach (int seaSTARNumber in members.GetKeyList())
                            {
                                SeaStarMemberForcesAtPermanentLS.Add(seaSTARNumber, SeaPostFiles.GetBeam12EndForces(LoadCasePath, paf.LsPermanent, seaSTARNumber));
                            }
                        }
                        if (paf.LsVariable >= 0 && paf.LsVariable < lsStart)
                        {
                            foreach (int seaSTARNumber in members.GetKeyList())
                            {
                                SeaStarMemberForcesAtVariableLS.Add(seaSTARNumber, SeaPostFiles.GetBeam12EndForces(LoadCasePath, paf.LsVariable, seaSTARNumber));
                            }
                        }
                    }

                    // Progress total is maxLoadStep - lsStart, one less than the number of steps
                    // the loop visits.
                    FrmStatusReport statusReport = new FrmStatusReport("Processing Member Code Check ...", (maxLoadStep - lsStart));
                    for (int ls = lsStart; ls <= maxLoadStep; ls++)
                    {
                        if (useDisplacedPosition && lastDispLoadStep != ls)
                        {
                            lastDispLoadStep = ls;
                            DbScreen.Node.SetDeformed(lastDispLoadStep);
                        }
                        foreach (int seaSTARNumber in members.GetKeyList())
                        {
                            Double12D ps = SeaPostFiles.GetBeam12EndForces(LoadCasePath, ls, seaSTARNumber);

                            if (ps != null)
                            {
                                if (paf != null)
                                {
                                    // A copy is stored because ps is replaced by the combined
                                    // forces on the next line.
                                    if (paf.LsPermanent == ls) SeaStarMemberForcesAtPermanentLS.Add(seaSTARNumber, new Double12D(ps));
                                    if (paf.LsVariable == ls) SeaStarMemberForcesAtVariableLS.Add(seaSTARNumber, new Double12D(ps));
                                    // Combines this step's forces with the stored permanent and
                                    // variable forces. The stored values are null for steps not
                                    // read yet.
                                    ps = paf.UpdateForces(ls, ps, (Double12D)SeaStarMemberForcesAtPermanentLS[seaSTARNumber], (Double12D)SeaStarMemberForcesAtVariableLS[seaSTARNumber]);
                                }
                                ProcessMemberCodeCheckEach(ls, seaSTARNumber, ps, maxFile, includeStub, useDisplacedPosition);
                            }
                        }
                        statusReport.Next();
                    }
                    statusReport.Exit();
                }
            }
            else
            {
                // Only a time-history file of type 'T' is processed. For any other type the file
                // is just closed.
                if (thf.FileType == 'T')
                {
                    FrmStatusReport statusReport = new FrmStatusReport("Processing Member Code Check ...", (maxLoadStep - lsStart));
                    int seqnoMax = 0;
                    // Each record holds one member at one step. Records outside the step range are
                    // still read, but not checked.
                    while (thf.GetNextRecord())
                    {
                        if (thf.SEQNO >= lsStart && thf.SEQNO <= maxLoadStep)
                        {
                            if (useDisplacedPosition && lastDispLoadStep != thf.SEQNO)
                            {
                                lastDispLoadStep = thf.SEQNO;
                                DbScreen.Node.SetDeformed(lastDispLoadStep);
                            }
                            ProcessMemberCodeCheckEach(thf.SEQNO, thf.IMEM, thf.GetCurrentForces(), maxFile, includeStub, useDisplacedPosition);
                        }

                        // Progress advances once for each new highest SEQNO seen inside the step
                        // range.
                        if (seqnoMax < thf.SEQNO)
                        {
                            seqnoMax = thf.SEQNO;
                            if (seqnoMax >= lsStart && seqnoMax <= maxLoadStep) statusReport.Next();
                        }
                    }
                    statusReport.Exit();
                }
                thf.CloseFile();
            }

            // When the requested end is beyond the available steps and a response force file
            // exists, two extra steps are checked: gravity plus response forces, then gravity
            // minus response forces. Both use undisplaced geometry.
            if (maxLoadStep < lsEnd0 && LoadCaseUtil.RsmForceFileExist(LoadCasePath))
            {
                FileSSModelGravity sf = new FileSSModelGravity(LoadCasePath);
                FileRespForce rf = new FileRespForce(LoadCasePath);
                // Rewinding before each pass lets both passes read every response record.
                rf.Rewind();
                // For example, with 40 load steps the two extra steps are numbered 41 and 42.
                int seqno = LoadCaseUtil.GetMaxLoadStep() + 1;
                while (rf.GetNextRecord())
                {
                    Double12D rForce = rf.CurrentForce;
                    Double12D bForce = sf.GetForces(rf.CurrentMember);
                    ProcessMemberCodeCheckEach(seqno, rf.CurrentMember, bForce + rForce, maxFile, includeStub, false);
                }
                rf.Rewind();
                seqno++;
                while (rf.GetNextRecord())
                {
                    Double12D rForce = rf.CurrentForce;
                    Double12D bForce = sf.GetForces(rf.CurrentMember);
                    ProcessMemberCodeCheckEach(seqno, rf.CurrentMember, bForce + (rForce * -1d), maxFile, includeStub, false);
                }
            }

            maxFile.CloseFileToWrite();

            // The summary is written from MemberMaxIRList after the detail file is closed. The
            // method always returns true from this point.
            WriteMaxMemberIrSummary(query);
            return true;
        }

        ///<summary>
        /// Process joint code check from the post data files.
        ///</summary>
        public bool ProcessJointCodeCheck(int lsStart, int lsEnd0, double minJointCapacityLimitRatio, bool query)
        {
            // With no code-check joints the run counts as a success and no files are written.
            ArrayList jList = JointCodeCheckUtil.GetCodeCheckJoints();
            if (jList.Count == 0) return true;

            bool isAmSs = File.Exists(LoadCaseUtil.GetFullName("SSModel.phd"));

            // The time-history file is opened in per-step mode, in which each read returns all
            // member forces of one step.
            if (!isAmSs && !thf.OpenFileToReadLoadStepAllForces()) return false;
            FileMaxJointIr maxFile = new FileMaxJointIr(LoadCasePath);
            if (maxFile.OpenFileToWrite(query) == null) return false;

            FileJointMinimumCapacityHistory minJCFile = null;
            // The minimum capacity history is written only for a positive ratio, which the ISO
            // path never passes.
            if (minJointCapacityLimitRatio > 0)
            {
                minJCFile = new FileJointMinimumCapacityHistory(LoadCasePath);
                if (minJCFile.OpenFileToWrite(query) == null) return false;
                minJCFile.WriteHeader();
            }

            // Resets DbScreen's IR status before new results are written.
            DbScreen.IRDataStatusMember.SetDefault();

            FileCodeCheckJoint cFile = new FileCodeCheckJoint(LoadCasePath);
            JntUpdates = cFile.ReadAllData();

            string jointCodeCheckCode = ConfigFile.GetJointCodeCheckCode();
            maxFile.WriteHeader(jointCodeCheckCode);
            maxFile.Write((FileCodeCheckConfiguration)ConfigFile);

            int maxLoadStep = ToSeaStar.GetMaxLoadStep1(LoadCasePath);
            if (lsEnd0 >= 0 && lsEnd0 < maxLoadStep) maxLoadStep = lsEnd0;

            int codeCheckVersion = CodeCheckUtil.JointCodeCheckCode(jointCodeCheckCode);
            FrmStatusReport statusReport = new FrmStatusReport("Processing Joint Code Check ...", (maxLoadStep - lsStart));
            if (isAmSs)
            {
                for (int ls = lsStart; ls <= maxLoadStep; ls++)
                {
                    statusReport.Next();
                    // Steps with no beam forces are skipped.
                    SortedList forces = SeaPostFiles.GetAllBeamForces(LoadCasePath, ls);
                    if (forces.Count > 0)
                    {
                        ProcessJointCodeCheckEach(ls, forces, jList, maxFile, codeCheckVersion, (this.HydroParam), minJCFile);
                    }
                }
            }
            else
            {
                int seqnoMax = 0;
                int lsCurrent = 0;
                // Steps are read one at a time until an empty list comes back.
                SortedList forces1 = thf.GetNextLoadStepAllForces();
                while (forces1.Count > 0)
                {
                    lsCurrent = thf.GetCurrentLoadStep();
                    if (lsCurrent >= lsStart && lsCurrent <= maxLoadStep)
                    {
                        ProcessJointCodeCheckEach(lsCurrent, forces1, jList, maxFile, codeCheckVersion, (this.HydroParam), minJCFile);
                    }
                    forces1 = thf.GetNextLoadStepAllForces();
                    // Progress is checked against thf.SEQNO after reading the next step and
                    // counted against the step just processed.
                    if (seqnoMax < thf.SEQNO)
                    {
                        seqnoMax = thf.SEQNO;
                        if (lsCurrent >= lsStart && lsCurrent <= maxLoadStep) statusReport.Next();
                    }
                }
            }
            statusReport.Exit();
            // Closed in both branches, including the SeaStar one, where the file was never opened
            // here.
            thf.CloseFile();

            if (maxLoadStep < lsEnd0 && LoadCaseUtil.RsmForceFileExist(LoadCasePath))
            {
                FileSSModelGravity sf = new FileSSModelGravity(LoadCasePath);
                FileRespForce rf = new FileRespForce(LoadCasePath);

                int seqno = LoadCaseUtil.GetMaxLoadStep() + 1;
                // The extra steps are built from whole-model gravity and response force lists
                // keyed by member number.
                SortedList amForces = sf.GetAllData();
                SortedList rcForces = rf.GetAllData();

                // Step max+1 uses gravity plus response forces, and step max+2 uses gravity minus
                // response forces.
                SortedList forces2 = Merge(amForces, rcForces, true); // <- RL Live Loads
                ProcessJointCodeCheckEach(seqno, forces2, jList, maxFile, codeCheckVersion, (this.HydroParam), minJCFile);
                forces2 = Merge(amForces, rcForces, false); // <- RL Earthquake Loads
                ProcessJointCodeCheckEach(++seqno, forces2, jList, maxFile, codeCheckVersion, (this.HydroParam), minJCFile);
            }

            maxFile.CloseFileToWrite();
            if (minJCFile != null) minJCFile.CloseFileToWrite();
            WriteMaxJointIrSummary(query);
            return true;
        }

        /// <summary>
        /// For every key of sl1, adds or subtracts the force of the same key in sl2. Keys present
        /// only in sl2 are left out of the result.
        /// </summary>
        SortedList Merge(SortedList sl1, SortedList sl2, bool add)
        {
            SortedList tlf = new SortedList();
            for (int index = 0; index < sl1.Count; index++)
            {
                int iKey = (int)sl1.GetKey(index);
                Double12D f1 = (Double12D)sl1[iKey];
                Double12D f2 = (Double12D)sl2[iKey];
                Double12D result = f1;
                if (add) result += f2; else result -= f2;
                tlf.Add(iKey, result);
            }
            return tlf;
        }
        /// <summary>
        /// For each joint with a chord force at this step, resolves the chord forces, averaging
        /// them with an opposite chord if there is one. It then checks each brace for every API
        /// case, updates JointMaxIRList and writes one JointIr per brace holding its highest IR
        /// over all cases.
        /// </summary>
        void ProcessJointCodeCheckEach(int seqno, SortedList forces, ArrayList jList, FileMaxJointIr fileIR, int code, HydroParameters hp, FileJointMinimumCapacityHistory fileMC)
        {
            double bFactor = DfEditMacro.GetBuoyancySF(this.editMacro.GetLoadTotalFactorsAtLoadStep(seqno));
            foreach (CodeCheckJoint joint in jList)
            {
                CodeCheckBrace chord = joint.GetChord();

                // Classification type 0 works on the joint-specific force list returned by
                // GetAllForces, and any other type on the raw forces.
                SortedList modifiedForces = forces;
                if (joint.JointClassificationType == 0)
                {
                    modifiedForces = joint.GetAllForces(forces);
                }
                // Keys here are integer SeaStar numbers, not the "number-step" strings used by the
                // selected-item methods.
                Double12D cF = (Double12D)modifiedForces[chord.SeaStarNumber];
                if (cF != null)
                {
                    Double3D otherChordForces = null;
                    if (joint.OtherChord != null)
                    {
                        Double12D cfOther = (Double12D)modifiedForces[joint.OtherChord.SeaStarNumber];
                        otherChordForces = joint.OtherChord.GetChordCodeCheckForces(HydroParam, cfOther, bFactor, true);
                    }

                    if (joint.JointClassificationType == 0)
                    {
                        joint.SetClassificationsByLoads(modifiedForces, hp, bFactor, true);
                    }

                    double irMaxVF = 0;
                    // For example, chord "C1" at node "N5" gives the key "C1-N5".
                    string keyIJ = chord.Name + "-" + joint.NodeName;
                    MaxIrJoint jIJ = (MaxIrJoint)JointMaxIRList[keyIJ];
                    if (jIJ == null)
                    {
                        jIJ = new MaxIrJoint(joint.NodeName, chord.Name);
                        JointMaxIRList.Add(keyIJ, jIJ);
                    }
                    Double3D chordForces = chord.GetChordCodeCheckForces(HydroParam, cF, bFactor, true);
                    foreach (CodeCheckBrace brace in joint.Braces)
                    {
                        if (brace.NotABrace()) continue;
                        CodeCheckJointData cData = (CodeCheckJointData)JntUpdates[chord.Name + "+" + brace.Name];
                        if (cData != null)
                        {
                            joint.Update(cData);
                            brace.Update(cData);
                        }

                        CodeCheckChordBracePair pairs = new CodeCheckChordBracePair(chord, brace);

                        // Here we use MIP as average of RH#1 and RH#5 (API22ed) and MOP is average of RH#2 and RH#4 (API22ed)
                        double chordAxialForce = chordForces.First;
                        Double2D jMoments = pairs.GetPlaneMomentsInChord(chordForces.Second, chordForces.Third);
                        if (otherChordForces != null)
                        {
                            CodeCheckChordBracePair otherPairs = new CodeCheckChordBracePair(joint.OtherChord, brace);
                            Double2D otherMoments = otherPairs.GetPlaneMomentsInOtherChord(otherChordForces.Second, otherChordForces.Third);
                            // Worked example: a chord axial force of 100 and an opposite-chord
                            // force of 60 give 80. The two moments are averaged the same way.
                            chordAxialForce = (chordForces.First + otherChordForces.First) / 2;
                            jMoments.X = (jMoments.X + otherMoments.X) / 2;
                            jMoments.Y = (jMoments.Y + otherMoments.Y) / 2;
                        }
                        double MIPC = jMoments.X;
                        double MOPC = jMoments.Y;

                        Double12D bF = (Double12D)modifiedForces[brace.SeaStarNumber];
                        if (bF != null)
                        {
                            Double3D bForces = brace.GetBraceCodeCheckForces(HydroParam, bF, bFactor, true);
                            double braceAxial = bForces.First;
                            jMoments = pairs.GetPlaneMomentsInBrace(bForces.Second, bForces.Third);
                            double MIPB = jMoments.X;
                            double MOPB = jMoments.Y;

                            // Reset for each brace, so the written record holds this brace's own
                            // maximum.
                            irMaxVF = 0;
                            foreach (String cName in ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckCaseNames())
                            {
                                    CodeCheckFactors factors = ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckFactors(cName);
                                    ChordAndBrace oneCB = GetNewChordAndBrace(code, chord, brace, factors.AllowableStressIF, joint.IsRingStiffened, braceAxial, MIPB, MOPB, chordAxialForce, MIPC, MOPC, joint.GroutedType);
                                    oneCB.CalculateAll();
                                    if (fileMC != null)
                                    {
                                        // A second object with an allowable factor of 1 supplies
                                        // the allowable axial force Pa, which is written with the
                                        // brace axial force once per check case.
                                        ChordAndBrace oneCB12 = GetNewChordAndBrace(code, chord, brace, 1, joint.IsRingStiffened, braceAxial, MIPB, MOPB, chordAxialForce, MIPC, MOPC, joint.GroutedType);
                                        oneCB12.CalculateAllowables(1, 1);
                                        fileMC.Write(seqno, chord.NodeName, chord.Name, brace.Name, oneCB12.Pa, braceAxial);
                                    }
                                    // irMaxVF tracks the brace maximum across all cases. The joint
                                    // entry changes only when that maximum exceeds the stored
                                    // value, and it records the step, brace, case and IR label.
                                    for (int index = 0; index < oneCB.IRs.Length; index++)
                                    {
                                        if (oneCB.IRs[index] > irMaxVF)
                                        {
                                            irMaxVF = oneCB.IRs[index];
                                            if (irMaxVF > jIJ.IrMax)
                                            {
                                                jIJ.Set(seqno, irMaxVF, brace.Name, cName, ChordAndBrace.IRShortLabels[index]);
                                            }
                                        }
                                    }
                            }
                            fileIR.Write(new JointIr(seqno, brace.Name, brace.SeaStarNumber, (brace.IEndToJoint ? 'I' : 'J'), (float)irMaxVF));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes a default override file with one record per chord-brace pair of every code-check
        /// joint, opening it with query set to true.
        /// </summary>
        public bool GenerateDefaultJointFile()
        {
            FileCodeCheckJoint jFile = new FileCodeCheckJoint(this.LoadCasePath, GS.GetString(CapPropList.UNIT_SYSTEM));
            if (jFile.OpenFileToWrite(true) == null) return false;
            jFile.WriteHeader();

            ArrayList jList = JointCodeCheckUtil.GetCodeCheckJoints();
            // One data object is reused: joint values are set first, and the brace values are
            // written over them before each record.
            CodeCheckJointData data = new CodeCheckJointData();
            foreach (CodeCheckJoint joint in jList)
            {
                joint.SetCodeCheckJointData(data);
                foreach (CodeCheckBrace brace in joint.Braces)
                {
                    if (brace.NotABrace()) continue;
                    brace.SetToCodeCheckJointData(data);
                    jFile.WriteRecord(data);
                }
            }
            jFile.CloseFileToWrite();
            return true;
        }
        /// <summary>
        /// Writes default override records for the members selected in DbScreen. An empty selection
        /// shows a message and still returns true.
        /// </summary>
        public bool GenerateDefaultMemberFile()
        {
            ArrayList members = DbScreen.GenericMember.GetSelectedList();
            if (members.Count == 0)
            {
                MessageBox.Show("Please select members first.");
                return true;
            }

            FileCodeCheckMember mFile = new FileCodeCheckMember(this.LoadCasePath, GS.GetString(CapPropList.UNIT_SYSTEM));
            if (mFile.OpenFileToWrite(true) == null) return false;
            mFile.WriteHeader();
            foreach (DrGenericMember gMem in members)
            {
                CodeCheckMemberData data = new CodeCheckMemberData();
                gMem.SetCodeCheckMemberData(data);
                mFile.WriteRecord(data);
            }
            mFile.CloseFileToWrite();
            return true;
        }

        /// <summary>
        /// Resolves names through DbScreen.GenericMember, skips unknown names and keeps only
        /// members with SecType 0, in input order.
        /// </summary>
        public static ArrayList GetQualifiedMembers(string[] memberNames)
        {
            ArrayList members = new ArrayList();
            foreach (string memberName in memberNames)
            {
                if (DbScreen.GenericMember.Get(memberName))
                {
                    // A successful Get leaves the found member in GenMember, so it is read
                    // immediately after the call.
                    DrGenericMember mem = DbScreen.GenericMember.GenMember;
                    if (mem.SecType == 0)
                    {
                        members.Add(mem);
                    }
                }
            }
            return members;
        }

        ArrayList GetMemberIds(ArrayList members)
        {
            // No need to sort, when the member is created the entity number is stored 
            // in the DrMemberData
            return DbEntity.GetObjectNumberList(members);
        }
        public ArrayList ProcessSelectedMembers(ArrayList members, int seqStart, int seqEnd, int maxLoadStep, int codeCheckVersion)
        {
            // Replaces the shared time-history reader that the member and joint runs also use.
            thf = new FileTimeHistory(LoadCasePath);

            FileSSModelGravity sf = new FileSSModelGravity(LoadCasePath);
            FileRespForce rf = new FileRespForce(LoadCasePath);
            FileCodeCheckMember mFile = new FileCodeCheckMember(LoadCasePath);
            MemUpdates = mFile.ReadAllData();

            ArrayList bracesId = GetMemberIds(members);
            // Force keys are the member's object number + "-" + step.
            SortedList forces = LoadCaseUtil.GetForceRecordList(seqStart, seqEnd, bracesId, thf, sf, rf, maxLoadStep);

            ArrayList dList = new ArrayList();
            EndStress endStress = null, endStressN = null;
            int hcType = ConfigFile.GetHydrostaticCheckType();
            bool useDisplacedPosition = ConfigFile.UseDisplacedPosition();
            bool doMemberStub = ConfigFile.UseStubForMemberCheck();
            EndForce endForce, eEndForce;
            EndForce tEndForce = null, tEEndForce = null;
            EndStress tEndStress = null, tEEndStress = null;
            Double12D stubForces = null;

            IrApiBase iia = null;
            foreach (DrGenericMember gMem in members)
            {
                // Properties are built fresh for each call and not taken from the MemPropList
                // cache.
                MemberCodeCheckProperties mccp = new MemberCodeCheckProperties(gMem, this.WD, doMemberStub, useDisplacedPosition, MemUpdates);
                Double4D pForces = mccp.GetEndPressureForces(this.HydroParam);
                bool nullStubs = true;
                try
                {
                    int name = gMem.ObjectNumber;
                    for (int iLs = seqStart; iLs <= seqEnd; iLs++)
                    {
                        Double12D f0 = (Double12D)forces[name.ToString() + "-" + iLs.ToString()];
                        double bFactor = DfEditMacro.GetBuoyancySF(this.editMacro.GetLoadTotalFactorsAtLoadStep(iLs));
                        double pF0 = 0, pF1 = 0;
                        // Same rule as the member run: with hcType 2, no end-cap pressure force is
                        // added.
                        if (hcType != 2)
                        {
                            pF0 = bFactor * pForces.First;
                            pF1 = bFactor * pForces.Second;
                        }

                        // Here the load factor is applied right away. Stub forces are derived from
                        // the raw f0, not from these scaled objects, and are scaled where they are
                        // built.
                        endForce = new EndForce(f0.EndI, pF0, true);
                        endForce.Multiply(mccp.LoadFactor);
                        eEndForce = new EndForce(f0.EndJ, pF1, false);
                        eEndForce.Multiply(mccp.LoadFactor);

                        endStress = new EndStress(endForce, mccp.MainTube, pForces.Third, hcType);
                        endStressN = new EndStress(eEndForce, mccp.MainTube, pForces.Fourth, hcType);

                        double stubLengthI = mccp.EndI.CanLength;
                        double stubLengthJ = mccp.EndJ.CanLength;
                        nullStubs = (stubLengthI <= 0 && stubLengthJ <= 0);
                        if (doMemberStub)
                        {
                            if (nullStubs)
                            {
                                // With no stubs, the nominal references simply point at the end
                                // objects, and the nominal checks below need a positive stub
                                // length to run.
                                tEndForce = endForce; tEEndForce = eEndForce;
                                tEndStress = endStress; tEEndStress = endStressN;
                            }
                            else
                            {
                                double totalLength = mccp.TotalLength;
                                stubForces = CodeCheckUtil.GetForcesAtNominalEnds(f0, stubLengthI, stubLengthJ, totalLength);
                                Double2D moments = CodeCheckUtil.GetMomentAtNominal(pForces.First, stubLengthI, -pForces.Second, stubLengthJ, totalLength);
                                Double2D moments2 = CodeCheckUtil.GetMomentAtNominal(pForces.Third, stubLengthI, -pForces.Fourth, stubLengthJ, totalLength);

                                if (stubLengthI > 0)
                                {
                                    tEndForce = new EndForce(stubForces.EndI, moments.First, true);
                                    tEndForce.Multiply(mccp.LoadFactor);
                                    tEndStress = new EndStress(tEndForce, mccp.MainTube, moments2.First, hcType);
                                    endStress = new EndStress(endForce, mccp.EndI.StubTube, pForces.Third, hcType);
                                }
                                else
                                {
                                    tEndForce = endForce;
                                    tEndStress = endStress;
                                }

                                if (stubLengthJ > 0)
                                {
                                    tEEndForce = new EndForce(stubForces.EndJ, -moments.Second, false);
                                    tEEndForce.Multiply(mccp.LoadFactor);
                                    tEEndStress = new EndStress(tEEndForce, mccp.MainTube, -moments2.Second, hcType);
                                    endStressN = new EndStress(eEndForce, mccp.EndJ.StubTube, pForces.Fourth, hcType);
                                }
                                else
                                {
                                    tEEndForce = eEndForce;
                                    tEEndStress = endStressN;
                                }
                            }
                        }

                        iia = null;

                        foreach (String cName in ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckCaseNames())
                        {
                            CodeCheckFactors factors = ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckFactors(cName);
                            if (doMemberStub && stubLengthI > 0)
                            {
                                if (codeCheckVersion == 0)
                                    iia = new IrApi(endStress, mccp.EndI.Allowables, endForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, eEndForce);
                                else if (codeCheckVersion == 1)
                                    iia = new IrApiRP2A22nd(endStress, mccp.EndI.Allowables, endForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, eEndForce);
                            }
                            else
                            {
                                if (codeCheckVersion == 0)
                                    iia = new IrApi(endStress, mccp.Allowables, endForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, eEndForce);
                                else if (codeCheckVersion == 1)
                                    iia = new IrApiRP2A22nd(endStress, mccp.Allowables, endForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, eEndForce);
                            }
                            // Rows are labelled by end: "I" and "J" for the end faces, and "I-N"
                            // and "J-N" for the nominal points.
                            Add(dList, gMem.Name, "I", iLs, cName, iia.IRS);

                            if (doMemberStub && stubLengthJ > 0)
                            {
                                if (codeCheckVersion == 0)
                                    iia = new IrApi(endStressN, mccp.EndJ.Allowables, eEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, endForce);
                                else if (codeCheckVersion == 1)
                                    iia = new IrApiRP2A22nd(endStressN, mccp.EndJ.Allowables, eEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, endForce);
                            }
                            else
                            {
                                if (codeCheckVersion == 0)
                                    iia = new IrApi(endStressN, mccp.Allowables, eEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, endForce);
                                else if (codeCheckVersion == 1)
                                    iia = new IrApiRP2A22nd(endStressN, mccp.Allowables, eEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, endForce);
                            }
                            Add(dList, gMem.Name, "J", iLs, cName, iia.IRS);

                            if (doMemberStub)
                            {
                                if (stubLengthI > 0)
                                {
                                    if (codeCheckVersion == 0)
                                        iia = new IrApi(tEndStress, mccp.Allowables, tEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, tEEndForce);
                                    else if (codeCheckVersion == 1)
                                        iia = new IrApiRP2A22nd(tEndStress, mccp.Allowables, tEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, true, tEEndForce);
                                    Add(dList, gMem.Name, "I-N", iLs, cName, iia.IRS);
                                }
                                if (stubLengthJ > 0)
                                {
                                    if (codeCheckVersion == 0)
                                        iia = new IrApi(tEEndStress, mccp.Allowables, tEEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, tEndForce);
                                    else if (codeCheckVersion == 1)
                                        iia = new IrApiRP2A22nd(tEEndStress, mccp.Allowables, tEEndForce, factors, hcType, mccp.MainFPEY, mccp.MainFPEZ, mccp.MainKLORY, mccp.MainKLORZ, mccp.CMYTYP, mccp.CMZTYP, mccp.UnderMudLine, mccp.FloodedType, false, tEndForce);
                                    Add(dList, gMem.Name, "J-N", iLs, cName, iia.IRS);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace); }
            }
            return dList;
        }

        /// <summary>
        /// Appends one 13-entry row: name, step, end, case, then IR1 to IR4 and IRH1 to IRH5. The
        /// format "#0.0##" gives 0.5 as "0.5", 1.23456 as "1.235" and 0 as "0.0".
        /// </summary>
        private void Add(ArrayList dList, string memberName, string end, int step, string cName, IR ir)
        {
            dList.Add(memberName); dList.Add(step.ToString()); dList.Add(end); dList.Add(cName);
            dList.Add(ir.IR1.ToString("#0.0##"));
            dList.Add(ir.IR2.ToString("#0.0##"));
            dList.Add(ir.IR3.ToString("#0.0##"));
            dList.Add(ir.IR4.ToString("#0.0##"));
            dList.Add(ir.IRH1.ToString("#0.0##"));
            dList.Add(ir.IRH2.ToString("#0.0##"));
            dList.Add(ir.IRH3.ToString("#0.0##"));
            dList.Add(ir.IRH4.ToString("#0.0##"));
            dList.Add(ir.IRH5.ToString("#0.0##"));
        }

        /// <summary>
        /// Keeps the id list free of duplicates.
        /// </summary>
        void AddOnlyNotExist(ArrayList bList, int id)
        {
            if (!bList.Contains(id)) bList.Add(id);
        }
        /// <summary>
        /// Collects, without duplicates, the SeaStar numbers of the chord and every brace entry of
        /// joints that have a chord. The result limits which force records are read.
        /// </summary>
        ArrayList GetJointBracesIds(ArrayList jList)
        {
            ArrayList bracesId = new ArrayList();
            foreach (CodeCheckJoint joint in jList)
            {
                if (joint.ChordNotNull())
                {
                    AddOnlyNotExist(bracesId, joint.GetChord().SeaStarNumber);
                    foreach (CodeCheckBrace brace in joint.Braces)
                    {
                        AddOnlyNotExist(bracesId, brace.SeaStarNumber);
                    }
                }
            }
            return bracesId;
        }
        /// <summary>
        /// Builds table rows of node, chord, step, brace, case and each IR for every chord-brace
        /// pair, step and API case. Classification uses forces gathered from the joint's braces at
        /// that step, not GetAllForces.
        /// </summary>
        public ArrayList ProcessSelectedJoints(ArrayList jointList, int seqStart, int seqEnd, int maxLoadStep)
        {
            FileTimeHistory thf = new FileTimeHistory(LoadCasePath);
            FileSSModelGravity sf = new FileSSModelGravity(LoadCasePath);
            FileRespForce rf = new FileRespForce(LoadCasePath);

            FileCodeCheckJoint cFile = new FileCodeCheckJoint(LoadCasePath);
            JntUpdates = cFile.ReadAllData();

            int codeCheckVersion = CodeCheckUtil.JointCodeCheckCode(ConfigFile.GetJointCodeCheckCode());

            ArrayList bracesId = GetJointBracesIds(jointList);
            SortedList forces = LoadCaseUtil.GetForceRecordList(seqStart, seqEnd, bracesId, thf, sf, rf, maxLoadStep);
            ArrayList dList = new ArrayList();
            Double3D chordForces2;
            foreach (CodeCheckJoint joint in jointList)
            {
                CodeCheckBrace chord = joint.GetChord();
                for (int ls = seqStart; ls <= seqEnd; ls++)
                {
                    // The step number without a dash. It is used in keys as "number-" + step and
                    // also appears in each row.
                    string pIK = ls.ToString();
                    Double12D cForcesx = (Double12D)forces[chord.SeaStarNumber.ToString() + "-" + pIK];
                    if (cForcesx == null) continue;

                    SortedList forcesAtLoadStep = new SortedList();
                    foreach (CodeCheckBrace brace in joint.Braces)
                    {
                        // A SortedList accepts null values, so braces without a record at this
                        // step are added as null.
                        forcesAtLoadStep.Add(brace.SeaStarNumber, forces[brace.SeaStarNumber.ToString() + "-" + pIK]);
                    }

                    double bFactor = DfEditMacro.GetBuoyancySF(this.editMacro.GetLoadTotalFactorsAtLoadStep(ls));
                    Double3D otherChordForces = null;
                    if (joint.OtherChord != null)
                    {
                        Double12D cfOther = (Double12D)forces[joint.OtherChord.SeaStarNumber.ToString() + "-" + pIK];
                        otherChordForces = joint.OtherChord.GetChordCodeCheckForces(HydroParam, cfOther, bFactor, true);
                    }

                    if (joint.JointClassificationType == 0)
                    {
                        joint.SetClassificationsByLoads(forcesAtLoadStep, HydroParam, bFactor, true);
                    }
                    // Chord forces are resolved once per joint and step, and shared by all its
                    // braces.
                    chordForces2 = chord.GetChordCodeCheckForces(HydroParam, cForcesx, bFactor, true);
                    foreach (CodeCheckBrace brace in joint.Braces)
                    {
                        if (brace.NotABrace()) continue;
                        CodeCheckJointData cData = (CodeCheckJointData)JntUpdates[chord.Name + "+" + brace.Name];
                        if (cData != null)
                        {
                            joint.Update(cData);
                            brace.Update(cData);
                        }

                        CodeCheckChordBracePair pairs = new CodeCheckChordBracePair(chord, brace);

                        Double12D f0brace = (Double12D)forces[brace.SeaStarNumber.ToString() + "-" + pIK];
                        if (f0brace != null)
                        {
                            // Here we use MIP as average of RH#1 and RH#5 (API22ed) and MOP is average of RH#2 and RH#4 (API22ed)
                            double chordAxialForce = chordForces2.First;
                            Double2D jMoments = pairs.GetPlaneMomentsInChord(chordForces2.Second, chordForces2.Third);
                            if (otherChordForces != null)
                            {
                                CodeCheckChordBracePair otherPairs = new CodeCheckChordBracePair(joint.OtherChord, brace);
                                Double2D otherMoments = otherPairs.GetPlaneMomentsInOtherChord(otherChordForces.Second, otherChordForces.Third);
                                chordAxialForce = (chordForces2.First + otherChordForces.First) / 2;
                                jMoments.X = (jMoments.X + otherMoments.X) / 2;
                                jMoments.Y = (jMoments.Y + otherMoments.Y) / 2;
                            }
                            double MIPC = jMoments.X;
                            double MOPC = jMoments.Y;

                            Double3D bForces = brace.GetBraceCodeCheckForces(HydroParam, f0brace, bFactor, true);
                            double braceAxial = bForces.First;
                            jMoments = pairs.GetPlaneMomentsInBrace(bForces.Second, bForces.Third);
                            double MIPB = jMoments.X;
                            double MOPB = jMoments.Y;

                            foreach (String cName in ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckCaseNames())
                            {
                                    CodeCheckFactors factors = ((FileCodeCheckConfiguration)ConfigFile).GetCodeCheckFactors(cName);
                                    ChordAndBrace oneCB = GetNewChordAndBrace(codeCheckVersion, chord, brace, factors.AllowableStressIF, joint.IsRingStiffened, braceAxial, MIPB, MOPB, chordAxialForce, MIPC, MOPC, joint.GroutedType);
                                    oneCB.CalculateAll();
                                    ArrayList row = new ArrayList();
                                    row.Add(joint.NodeName); row.Add(chord.Name); row.Add(pIK); row.Add(brace.Name); row.Add(cName);
                                    // Each IR is formatted as "##0.0##"; for example, 0.83312
                                    // becomes "0.833".
                                    for (int index = 0, len = oneCB.IRs.Length; index < len; index++)
                                    {
                                        row.Add(oneCB.IRs[index].ToString("##0.0##"));
                                    }
                                    dList.Add(row);
                            }
                        }
                    }
                }
            }
            return dList;
        }
    }
}
