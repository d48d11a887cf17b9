/*
 * Imports a fixed-column text input deck into the model database, one card group at a time, and
 * writes a message file of echoed lines, warnings and notes. Each public Process entry point opens
 * the input and message files (through OpenFiles, or through PreProcess, which also reads the
 * option, load-option and hydro cards). It then runs a fixed sequence of card readers and finishes
 * with PostProcess, which saves water data, closes both files and opens the message file for
 * editing. The readers all advance the one shared DF reader and fill shared sorted lists, so later
 * steps depend on earlier ones. For example, SaveSections uses what getSec stored, and slave
 * constraints look up nodes that getNodes created. DUMMY/KEEP/DELETE, DELJNT and MASTER cards all
 * become equal-displacement slave constraints built through the CreateSlave overloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using com.solvetix.CapView.Objects;
using Double3D = com.solvetix.Objects.Double3D;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{

    public partial class ImportSacsInput : ImportTextInput
    {
        #region Global data
        /// <summary>
        /// Fixed-column reader shared by every card reader. It is built in the constructor, opened
        /// by OpenFiles and closed by PostProcess, and its CurrentLine is the line each reader
        /// parses.
        /// </summary>
        protected ReadAsciiFixedFormatFile DF;

        private const double DELTA = 0.00001;
        private int maxNodeNumber = 0;
        private int maxElemNumber = 0;
        private int maxSecNumber = 0;
        private int maxMatNumber = 0;
        /// <summary>
        /// Message file name. OpenFiles opens it, and PostProcess resolves its full path with
        /// ProjectUtil.GetFullName and opens it for editing after it is closed.
        /// </summary>
        private string outFileName = "SacsDataProcessingMessage.txt";
        /// <summary>
        /// Written to both the Y and Z CM project properties at the end of Process.
        /// </summary>
        public int GlobalDefaultCM = 0;

        private DbQuadMat dbQuadMat;
        private DbQuadElem dbQuad;

        /// <summary>
        /// Settings reported by PrintOptions. Several are integer codes whose recognised values are
        /// listed in the messages there.
        /// </summary>
        public SacsImportOptions options = new SacsImportOptions(true);
        protected DbGroup dbGroup = DbStatic.Group;
        private SacsCDM HydroDefault;
        private bool HydroPerAPI = false;

        private DbSecAISCProj dbSecAisc = DbScreen.AiscProject;
        private DbSecAISC dbProgramAisc = DbScreen.AiscProgram,
          dbUserAisc = DbScreen.AiscUser;
        /// <summary>
        /// Holds SecGeneral or SecAISC values. SaveSections stores only those two types and passes
        /// over any other value.
        /// </summary>
        private SortedList /*<SacsID, SecGeneral*/ SecList = new SortedList();
        private SortedList /*<SacsID, SectionTypeG>*/ SecTypeList = new SortedList();
        private SortedList /*<SacsID, SacsMat>*/ MatList = new SortedList();
        private SortedList /*<SacsID, Grup>*/ GroupList = new SortedList();
        private SortedList /*<GRUPId, SacsGrupCards>*/ GrupCardList = new SortedList();

        /// <summary>
        /// Built from the project's unit-system property when the importer is created. PrintOptions
        /// uses it to turn the stored grouting density into display units.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private SortedList /*<SacsID, double>*/ SecVsGroutedAreaList = new SortedList();

        /// <summary>
        /// Read in the constructor and written back in PostProcess, so any change made during
        /// import is saved even when a step fails.
        /// </summary>
        private DfWaterData waterData = new DfWaterData();
        /// <summary>
        /// The two wave periods below are the target periods, in seconds, for the 2% Rayleigh
        /// damping that Process assigns to all groups.
        /// </summary>
        private double MGDelta = 0.5;
        private double wavePeriodMax = 2.0;
        private double wavePeriodMin = 0.5;

        /// <summary>
        /// Process maps 'E' or the blank default to UnitSystem.Names[1] and any other character to
        /// Names[0].
        /// </summary>
        private char units = ' ';                  // SACS conversion option, E is default

        /// <summary>
        /// Soil stiffness defaults written to the CC_K_Y and CC_K_Z project properties after
        /// import.
        /// </summary>
        public double GlobalDefaultKy = 1.0,      // Y direction Soil stiffness
          GlobalDefaultKz = 1.0;      // Z direction Soil stiffness

        /// <summary>
        /// Used for both member and joint yield stress properties when Process finishes.
        /// </summary>
        public double GlobalDefaultFy = 5184;   //defaulted to X42 pipe

        /// <summary>
        /// One instance reused for every constraint. CreateSlave sets its Name and EQSlave each
        /// time before Get and AddQuick.
        /// </summary>
        DbEQSlave dbEQSlave = new DbEQSlave();

        /// <summary>
        /// Filled by processPGRUP, keyed by the three-column id. SortedList.Add throws on a
        /// repeated id, and getPGRUP catches that and reports the line as failed.
        /// </summary>
        SortedList pgrups = new SortedList(); //<SacsPGRUPId, SacsPGRUP>

        SortedList memberOffsets = new SortedList();
        SortedList MembersbyConnections = new SortedList();

        SortedList ElemNumberInGroups = new SortedList();

        SortedList MemovList = new SortedList(); //<MemberName, SacsMemovCards[2]>
        SortedList grpOvList = new SortedList(); //<GroupName, SacsGrpovCards>
        SortedList HydroList = new SortedList(); //<CDMId, SacsCDMCards>
        SortedList GRUPEndIList = new SortedList(); //< MemberName, SacsSecCoodinate>
        SortedList GRUPEndJList = new SortedList(); //< MemberName, SacsSecCoodinate>

        SortedList WeightGroup2WTCMB = new SortedList();

        bool warngingWGTFP = true;
        SortedList LoadConditionList = new SortedList(); //<SacsLDOPT ID, SacsLDCN List>
        SortedList LoadConditionDeadList = new SortedList(); //<SacsLDOPT ID, SacsLDCN - DEAD>

        double MGDryDensity = 0.075;

        //<ELASTI 1, Joint Elastic Support>
        SortedList ElastiList = new SortedList();

        //<ELASTI 2, Elastic joint XYZ coordinates>
        SortedList ElastiNodesList = new SortedList();

        #endregion Global data

        #region Constructor
        /// <summary>
        /// Only prepares the status box, reads the water data and builds the reader. Nothing is
        /// opened here, so OpenFiles or PreProcess must run before any card is read.
        /// </summary>
        public ImportSacsInput(string sacsFile)
            : base(sacsFile)
        {
            status = new FrmStatusBox(
              "Import data from SACS Input File ");
            waterData.Read();
            DF = new ReadAsciiFixedFormatFile(sacsFile);
        }
        #endregion Constructor

        #region Public Functions

        //-----Copy import line to output file
        protected override void LineEcho()
        {
            // Copies the raw input line to the message file, so it works only after OpenFiles has
            // opened that file.
            outFile.WriteLine(DF.CurrentLine);
        }

        //--Print reader options
        private void PrintOptions()
        {
            // TwoTubesToOne is checked for 0 to 3. Any other value prints no double-tube line.
            if (options.TwoTubesToOne == 1)
            {
                WriteInfo("Option: Double tubes will be converted into an equivalent tube with the same outside diameter.");
            }
            else if (options.TwoTubesToOne == 0)
            {
                WriteInfo("Option: Double tubes will be converted into a general section.");
            }
            else if (options.TwoTubesToOne == 2)
            {
                WriteInfo("Option: Double tubes will be converted into an AISC Double Tubes section.");
            }
            else if (options.TwoTubesToOne == 3)
            {
                WriteInfo("Option: Double tubes will be converted into two separated tubular members.");
            }
            // Values 0 and 1 have their own messages. Every other value falls to the last branch.
            if (options.OverrideTubeToTube == 1)
            {
                WriteInfo("Option: Tubes with override properties will be converted into an equivalent tube with the same outside diameter.");
            }
            else if (options.OverrideTubeToTube == 0)
            {
                WriteInfo("Option: Tubes with override properties will be converted into a general section.");
            }
            else
            {
                WriteInfo(
                  "Option: Tubes with override properties will be converted into ASIC Tube section with override properties.");
            }
            if (options.CleanupCansFromGRUP)
            {
                WriteInfo(
                    "Option: To be converted per GRUP are one main segment plus one equivalent CAN at each end (all non-tubulars cans are removed).");
                WriteInfo(
                    "Option: The generation of the equivalent CAN will be based on the total displaced volume to calculate the equivalent diameter and the total steel area for the thickness.");
            }
            else
            {
                WriteInfo(
                  "Option: Create multiple members for one GRUP with different proerties. This may generate new nodes.");
            }
            if (options.CleanupTapers)
            {
                WriteInfo(
                  "Option: Condense tapered segements in the same GRUP into one segment with average properties.");
            }
            else
            {
                WriteInfo("Option: Keep all tapered segments as members with an AISC Cone Section. ");
            }
            if (options.NoNewNodeGenerationMessage)
            {
                WriteInfo("Option: No message of new node generation will be generated.");
            }
            else
            {
                WriteInfo("Option: Message of new node generation will be generated.");
            }
            if (options.CreateGroutingWeight)
            {
                WriteInfo("Option: Creating a load case, " +
                  options.GroutingLoadCaseName + ", that contains grouted weight (density=" +
                  ObjectUtil.ToDisplayString(Unit.FromDbWeightDensity(options.GroutingWeightDensity)) +
                  Unit.GetWeightDensityUnit() +
                  ") in all tube-in-tube members.");
                WriteInfo(
                  "        Use a dry weight for all buoyant members and wet weight for flooded members.");
            }
            if (options.NoEquivalentTubeGenerationMessage)
            {
                WriteInfo("Option: No message of equivalent tube generation will be generated.");
            }
            else
            {
                WriteInfo("Option: Message of equivalent tube generation will be generated.");
            }
            // Only codes 0, 1 and 2 print a line. Any other code prints nothing for member loads.
            if (options.WGTMEM2MemberLoads == 1)
            {
                WriteInfo("Option: Only WGTMEM Cards will be converted into member loads.");
            }
            else if (options.WGTMEM2MemberLoads == 0)
            {
                WriteInfo("Option: All LOAD Cards will be converted into nodal loads.");
            }
            else if (options.WGTMEM2MemberLoads == 2)
            {
                WriteInfo(
                  "Option: All Non-Nodal Load Cards will be converted into member loads when they are qualified.");
                WriteInfo(
                  "        A Qualified member must connect to the same two nodes of the Load Card and it cannot have end-eccentricties.");
            }
            // 0 means simple supports. Any non-zero value is reported as clamped.
            if (options.EndCondition == 0)
            {
                WriteInfo(
                  "Option: Simple support end conditions are assumed for all Nodal Load Conversion for LOADCN cards.");
            }
            else
            {
                WriteInfo(
                  "Option: Clamped end conditions are assumed for all Nodal Load Conversion for LOADCN cards.");
            }
            // The notes from here on are printed on every import, whatever the option values.
            WriteInfo("SECT CON will always be converted into an equivalent tube with the average diameter.");
            WriteInfo("For member hydrodynamic coefficient overrides from GRPOV or MEMOV, the maximum value of Y and Z directions is used since CAP assumes the values in Y and Z are the same.");
            WriteInfo("Member shear area ratio data are not imported. You may set the shear area ratio for all tubular linear beam members in CAP in the Analysis Option window under the Edit Analysis Macro Menu.");
            WriteInfo("No buoyancy is calculated for members overridden with a small, non-zero displaced area (<=0.0001 ft^2).");
            WriteInfo("No hydrodynamic loading is calculated for members overridden with a small, non-zero value of Dimesion for Force in Y(<=0.001 ft). Dimesion for Force in Z is ignored.");
            WriteInfo("Shear areas for tubular sections are not imported. You can set the effect of shear area for all tubular members from");
            WriteInfo("   the CAP Load Case Analysis Options dialogue.");
            WriteInfo("REYFAC cards will not be converted if they exist.");
            WriteInfo("WINSHL cards will not be converted if they exist.");
            WriteInfo("DRAG cards will not be converted if they exist.");
            WriteInfo("AMOD cards will not be converted if they exist.");
            WriteInfo("");
          }

    #endregion Public Functions

        #region Process subrutines
        //------------------------------------
        public bool OpenFiles()
        {
            // The input is opened first. If it fails, the message file is never opened and false
            // is returned.
            if (!DF.OpenFile())
                return false;

            if (!OpenOutputFile(outFileName))
                return false;

            return true;
        }

        /// <summary>
        /// Every PreProcess-based entry point starts here. OPTIONS is read before PrintOptions so
        /// the report follows the card values, and LDOPT and HYDRO are read before any member or
        /// load step.
        /// </summary>
        public bool PreProcess()
        {
            if (!OpenFiles())
                return false;

            getOPTIONS();
            PrintOptions();
            getLDOPT();
            getHYDRO();

            return true;
        }

        public bool ProcessLoadsOnly()
        {
            // If the files fail to open, processing stops here.
            if (!PreProcess())
                return false;

            // Loads are read right after the preprocessing cards. No node or member cards are
            // processed in this path.
            getLoads();

            PostProcess();

            return true;
        }

        public bool ProcessLoadCombinationsOnly()
        {
            if (!PreProcess())
                return false;

            // The returned value comes only from createLoadCases. The preceding import call's
            // outcome is not checked.
            ImportLoadCardsOnly0(2);
            bool result = createLoadCases();

            PostProcess();

            return result;
        }

        public bool ProcessSectionsOnly()
        {
            if (!PreProcess())
                return false;

            getSec();

            PostProcess();

            return true;
        }

        public bool ProcessGrupsOnly()
        {
            if (!PreProcess())
                return false;

            // Groups are read after sections, and cleanupGrup runs only once the GRUP cards are
            // all in.
            getSec();
            getGrup();
            cleanupGrup();

            PostProcess();
            return true;
        }

        public bool ProcessMembersOnly()
        {
            if (!PreProcess())
                return false;

            // Members need the section and group lists filled first. Joint elastic supports and
            // wind area cards are handled after members and plates exist.
            getSec();
            getGrup();
            cleanupGrup();
            getElems();
            getPlates();
            processJointElasti();
            ProcessWindAreaCards();

            PostProcess();

            return true;
        }

        public bool ProcessWindAreaCardsOnly()
        {
            // Uses OpenFiles instead of PreProcess, so no OPTIONS, LDOPT or HYDRO cards are read
            // and no option report is written. Any exception is logged, false is returned, and
            // PostProcess still runs.
            if (!OpenFiles()) return false;
            bool result = true;
            try
            {
                status.NextMessage("Reading Wind AREA Cards...");
                ProcessWindAreaCards();

                status.NextMessage("--------- Done --------");
                outFile.WriteLine("END");
            }
            catch (System.Exception e)
            {
                LineProcessFailed("Fail to process the data. " + e.Message + e.StackTrace);
                result = false;
            }

            PostProcess();

            return result;
        }

        public bool ProcessAiscOnly()
        {
            if (!OpenFiles()) return false;
            bool result = true;
            try
            {
                status.NextMessage("Reading Sections...");
                // Sections are read into SecList and then written straight to the database tables
                // by SaveSections.
                getSec();
                SaveSections();

                status.NextMessage("--------- Done --------");
                outFile.WriteLine("END");
            }
            catch (System.Exception e)
            {
                LineProcessFailed("Fail to process the data. " + e.Message + e.StackTrace);
                result = false;
            }

            PostProcess();

            return result;
        }

        public bool ProcessDummyCards()
        {
            if (!OpenFiles()) return false;
            bool result = true;
            try
            {
                status.NextMessage("Process KEEP, DELETE, and DUMMY cards...");
                // Only the slave constraints from KEEP, DELETE and DUMMY cards are created here.
                // They need their nodes to already exist in the database.
                processDummyDeleteKeepCards();

                status.NextMessage("--------- Done --------");
                outFile.WriteLine("END");
            }
            catch (System.Exception e)
            {
                LineProcessFailed("Fail to process the data. " + e.Message + e.StackTrace);
                result = false;
            }

            PostProcess();

            return result;
        }

        /// <summary>
        /// Adds each section in SecList to its table and asks before overwriting an existing name.
        /// OK means replace this one and every later one without asking, Yes means replace this
        /// one, Cancel stops at once (sections already saved stay saved), and any other answer
        /// skips it. For example, with existing A, B and C: Yes on A, No on B and OK on C replaces
        /// A and C and leaves B.
        /// </summary>
        private void SaveSections()
        {
            bool replace = false;
            foreach (object o in SecList.GetValueList())
            {
                bool doSave = false;
                // Once replace is set by an OK answer, every later existing section is saved
                // without another dialog.
                if (replace) doSave = true;

                if (o is SecGeneral)
                {
                    DrSecGeneral data = new DrSecGeneral((SecGeneral)o);
                    if (DbScreen.SecGen.Get(data.Name))
                    {
                        if (!doSave)
                        {
                            DialogResult dr = new FrmMessageBoxYesToAll("Do you want to replace the existing data of general section '" + data.Name + "'?").ShowDialog();
                            // When OK is chosen, the current section and all later ones are
                            // replaced.
                            if (DialogResult.OK.Equals(dr))
                            {
                                replace = true;
                                doSave = true;
                            }
                            else if (DialogResult.Cancel.Equals(dr))
                            {
                                return;
                            }
                            else if (DialogResult.Yes.Equals(dr))
                            {
                                doSave = true;
                            }
                        }

                        if (doSave)
                        {
                            DbScreen.SecGen.Replace(data);
                        }
                    }
                    else
                    {
                        // A name not yet in the general-section table is added without any prompt.
                        DbScreen.SecGen.AddQuick(data);
                    }
                }
                else if (o is SecAISC)
                {
                    DrSecAISC data = new DrSecAISC((SecAISC)o);
                    // AISC-type sections are checked and stored only in the project AISC table.
                    // The program and user tables are not touched here.
                    if (dbSecAisc.Get(data.Name))
                    {
                        if (!doSave)
                        {
                            DialogResult dr = new FrmMessageBoxYesToAll("Do you want to replace the existing data of general section '" + data.Name + "'?.").ShowDialog();
                            if (DialogResult.OK.Equals(dr))
                            {
                                replace = true;
                                doSave = true;
                            }
                            else if (DialogResult.Cancel.Equals(dr))
                            {
                                return;
                            }
                            else if (DialogResult.Yes.Equals(dr))
                            {
                                doSave = true;
                            }
                        }

                        if (doSave)
                        {
                            dbSecAisc.Replace(data);
                        }
                    }
                    else
                    {
                        dbSecAisc.AddQuick(data);
                    }
                }

            }
        }

        public bool Process()
        {
            // Runs the full import in dependency order: profiles and nodes, then slave cards,
            // sections, groups, hydro overrides, members, loads, weights and load cases. An
            // exception stops the remaining steps, but the defaults, renumbering and PostProcess
            // below still run.
            if (!PreProcess())
                return false;

            bool result = true;
            try
            {
                result = getMGProf();

                status.NextMessage("Reading Nodes...");
                result = getNodes();

                status.NextMessage("Reading Dummy Nodes...");
                // The dummy, DELJNT and MASTER steps come after getNodes because the slave code
                // looks nodes up by name.
                processDummyDeleteKeepCards();

                status.NextMessage("Reading DELJNT Nodes...");
                processDELJNTCards();

                status.NextMessage("Reading MASTER - SLAVE JOINTS...");
                processMasterCards();

                status.NextMessage("Reading Sections...");
                getSec();

                status.NextMessage("Reading GRUP data...");
                getGrup();
                cleanupGrup();

                status.NextMessage("Reading Hydrodynamic data...");
                // Hydro overrides from GRPOV and MEMOV are read after the groups exist and before
                // members are created.
                getHydros();
                getGRPOV();
                getMEMOV();

                status.NextMessage("Reading MEMBERs...");
                getElems();
                getPlates();
                ProcessWindAreaCards();
                processJointElasti();

                status.NextMessage("Reading Nodal Loads...");
                getLoads();

                status.NextMessage("Reading Weight Cards...");
                getWGT();

                status.NextMessage("Creating Load Cases...");
                // With the default periods, the "0.##" format prints 0.5 as "0.5" and the "##.#"
                // format prints 2.0 as "2". The 2.0 passed to RayleighDampingConstants is the
                // damping ratio in percent.
                WriteInfo("Update stiffness damping factor for all member groups with a 2% Rayleigh damping ratio at target periods of " +
                    wavePeriodMin.ToString("0.##") + " and " + wavePeriodMax.ToString("##.#") + " seconds.");
                RayleighDampingConstants rayleighConstants = new RayleighDampingConstants(wavePeriodMax, wavePeriodMin, 2.0);

                // The same stiffness damping factor is applied to every member group.
                DbStatic.Group.AssignDamping(rayleighConstants.GetStiffnessDampingFactor());
                createLoadCases();

                status.NextMessage("--------- Done --------");
                outFile.WriteLine("END");
            }
            catch (Exception e)
            {
                LineProcessFailed("Fail to process the data. " + e.Message + e.StackTrace);
                result = false;
            }

            //-Assign default constants
            GS.ProjProp.Put(CapPropList.CC_K_Y, GlobalDefaultKy);
            GS.ProjProp.Put(CapPropList.CC_K_Z, GlobalDefaultKz);
            GS.ProjProp.Put(CapPropList.CC_CM_Y, GlobalDefaultCM);
            GS.ProjProp.Put(CapPropList.CC_CM_Z, GlobalDefaultCM);
            GS.ProjProp.Put(CapPropList.CC_MEMBER_YIELD_STRESS, GlobalDefaultFy);
            GS.ProjProp.Put(CapPropList.CC_JOINT_YIELD_STRESS, GlobalDefaultFy);
            // A blank value means no unit option was set and is treated the same as 'E'.
            if (units == 'E' | units == ' ')
            {
                GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[1]); //English
            }
            else
            {
                GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[0]); //SI English
            }
            // Renumbering happens before PostProcess closes the files and opens the message file.
            DbScreen.RenumberingAll();
            PostProcess();

            // Runs after PostProcess on every generic member in the list.
            DbGenericMember.SetBestRedneringOption(DbGenericMember.List.GetValueList());
            return result;
        }

        public void PostProcess()
        {
            // The water data is saved first, then both files are closed. The message file is
            // opened for editing only after CloseOutputFile has closed it, and the status box is
            // closed last.
            waterData.Write();
            DbScreen.DxMemberCC.WriteDataOnlyNeeded(false);		//reset it back to write all members
            DF.CloseFile();
            CloseOutputFile();
            ProjectUtil.EditFile(ProjectUtil.GetFullName(outFileName));
            status.Exit();
        }

        /// <summary>
        /// Reads four-column joint names starting at offset 7 and stepping by 5 (four characters
        /// plus a separator), so fields sit at 7, 12, 17 and so on. Reading stops at the first null
        /// or empty field.
        /// </summary>
        private ArrayList /*String*/ ReadJointNames()
        {
            ArrayList jList = new ArrayList();
            int offset = 7;
            String joint = DF.ReadStringTrim(offset, 4);
            while (joint != null && joint.Length > 0)
            {
                jList.Add(joint);
                offset += 5;
                joint = DF.ReadStringTrim(offset, 4);
            }
            return jList;
        }

        //true -> successs ended by dummy
        //false-> others
        private bool processDummy()
        {
            ArrayList kList = new ArrayList(); //Node
            ArrayList dList = new ArrayList(); //String
            bool result = DF.GetNextLine();
            bool endByDummy = false;
            while (result)
            {
                LineProcessSucceed();
                if (DF.CurrentLine.StartsWith("KEEP"))
                {
                    //-Find spare Nodes
                    foreach (String joint in ReadJointNames())
                    {
                        kList.Add(GetNode(joint));
                    }
                }
                else if (DF.CurrentLine.StartsWith("DELETE"))
                {
                    foreach (String joint in ReadJointNames())
                    {
                        dList.Add(joint);
                    }
                }
                else if (DF.CurrentLine.StartsWith("DUMMY"))
                {
                    endByDummy = true;
                    break;
                }
                result = DF.GetNextLine();
            }
            // The warning is written once per block, and only when the block had DELETE joints.
            if (dList.Count > 0)
            {
                WriteWarning(
                  "DELETE, DUMMY, and KEEP commands are supposed to slave nodes to a master node. However, CAP only sets the slaved nodes with equal displacements to their master nodes. Therefore, CAP users need to review these nodes carefully.");
            }

            // All DELETE joints gathered in this block are slaved to their nearest KEEP node from
            // the same block.
            CreateSlave(kList, dList);
            return endByDummy;
        }

        //Create Slaves
        private void CreateSlave(ArrayList keepList, ArrayList deleteList)
        {
            // Slaves each named joint to the nearest node in keepList. Empty names are skipped,
            // and names not in the node table only produce a warning. Both lists are cleared
            // afterwards so the caller can refill them for the next group.
            if (!deleteList.Count.Equals(0))
            {
                foreach (String jointD in deleteList)
                {
                    if (jointD.Length.Equals(0)) continue;
                    if (dbNode.Get(jointD))
                    {
                        DrNode nodeL = dbNode.Node;
                        string nodeName = findClosestJoint(nodeL, keepList);
                        CreateSlave(jointD, nodeName);
                    }
                    else
                    {
                        WriteWarning("Skip slaved node " + jointD + " because it does not exist.");
                    }
                }
            }

            deleteList.Clear();
            keepList.Clear();
        }

        //Find the closest joint in keeplist
        private string findClosestJoint(DrNode dNode, ArrayList kList)
        {
            // Returns null for a null node, and also when kList is empty, since no candidate is
            // ever chosen.
            if (dNode == null) return null;

            Double3D p1 = dNode.PointT;
            double mind = 10000000000;
            string result = null;
            foreach (DrNode n in kList)
            {
                double d = p1.GetDistanceTo(n.PointT);
                // The <= test means a later node wins a tie. For distances 3, 2 and 2, the third
                // node is returned.
                if (d <= mind)
                {
                    mind = d;
                    result = n.Name;
                }
            }
            return result;
        }

        void CreateSlave(String deleteJoint, String keepJoint)
        {
            // Default all are false, the following means constrain all 6 DOF.
            Bool6D slaveDOF = new Bool6D(true, true, true, true, true, true);
            // Every one of the six flags is set, so the joint follows its master in all six
            // degrees of freedom.
            CreateSlave(deleteJoint, keepJoint, slaveDOF);
        }

        void CreateSlave(String slavedNodeName, String masterNodeName,
          Bool6D slaveDOF)
        {
            DrEQSlave newSlave = new DrEQSlave();
            newSlave.SlavedNodeName = slavedNodeName;
            // The constraint name is the slaved node name plus "-1". A second constraint for the
            // same slaved node collides with the first and is rejected by the check below.
            newSlave.Name = newSlave.SlavedNodeName + "-1";
            newSlave.MasterNodeName = masterNodeName;
            newSlave.IsSlaved = slaveDOF;
            // The shared dbEQSlave is loaded with the new record before Get, so Get and AddQuick
            // both act on this constraint.
            dbEQSlave.Name = newSlave.Name;
            dbEQSlave.EQSlave = newSlave;
            if (dbEQSlave.Get(newSlave.Name))
            {
                WriteWarning("Fail to add a slaved node constraint, " +
                    newSlave.SlavedNodeName + ", because it already exists.");
                return;
            }
            else
            {
                if (!dbEQSlave.AddQuick())
                {
                    WriteWarning("Fail to add a slaved node constraint, " +
                    newSlave.SlavedNodeName);
                    return;
                }
            }
        }

        private bool processDummyDeleteKeepCards()
        {
            // When no DUMMY card is found, the step is reported and treated as done.
            if (!DF.StartsWith("DUMMY"))
            {
                status.NextMessage("No DUMMY card.");
                return true;
            }
            LineProcessSucceed();
            while (processDummy()) ;
            return true;
        }

        //-----
        private bool processDELJNTCards()
        {
            if (!DF.StartsWith("DELJNT"))
            {
                status.NextMessage("No DELJNT card.");
                return true;
            }
            // Each DELJNT line holds triples of one joint to slave followed by two kept joints.
            // The joint is slaved to the nearer of the two.
            WriteWarning(
              "DELJNT commands are supposed to distribute load from the first node to two nodes that follow it. However, CAP only sets the first node with an equal displacement command to the nearest node of the two nodes. Therefore, CAP users need to make sure that these slaving actions function equivalently.");
            ArrayList rest = new ArrayList(); //Node
            ArrayList toDelete = new ArrayList(); //String;
            bool result = true;
            while (result)
            {
                LineProcessSucceed();
                if (!DF.CurrentLine.StartsWith("DELJNT")) break;
                rest.Clear();
                toDelete.Clear();
                // The triples start at offsets 8/13/18, then 24/29/34, then 40/45/50. After the
                // second kept joint of a triple the offset gains an extra column, which the offset
                // += 1 below supplies.
                int offset = 8;

                String field = DF.ReadStringTrim(offset, 4);
                if (field != null && field.Length > 0)
                {
                    toDelete.Add(field);
                    int fieldCount = 1;
                    while (field != null && field.Length > 0)
                    {
                        offset += 5;
                        // A full triple has been read. Its slave is created (which clears both
                        // lists), and the next triple's joint to slave is read.
                        if (fieldCount == 3)
                        {
                            CreateSlave(rest, toDelete);
                            offset += 1;
                            field = DF.ReadStringTrim(offset, 4);
                            if (field != null && field.Length > 0)
                            {
                                toDelete.Add(field);
                            }
                            fieldCount = 1;
                            continue;
                        }
                        field = DF.ReadStringTrim(offset, 4);
                        if (field != null && field.Length > 0)
                        {
                            rest.Add(GetNode(field));
                        }

                        fieldCount++;
                    }
                }
                // Handles the last triple on the line, including a partial one that ended on an
                // empty field.
                CreateSlave(rest, toDelete);
                result = DF.GetNextLine();
            }

            return true;
        }

        /// <summary>
        /// Each MASTER line gives the master joint at offset 7 and six flags at offsets 12 to 22,
        /// where '1' marks a slaved degree of freedom. Slave joint names follow from offset 24 in
        /// five-column steps. Reading goes on while the next line also starts with MASTER.
        /// </summary>
        private bool processMasterCards()
        {
            if (!DF.StartsWith("MASTER"))
            {
                status.NextMessage("No MASTER card.");
                return true;
            }
            bool result = true;
            while (result)
            {
                LineProcessSucceed();
                String masterNodeName = DF.ReadStringTrim(7, 4);
                Bool6D slved = new Bool6D(
                  DF.ReadChar(12).Equals('1'),
                  DF.ReadChar(14).Equals('1'),
                  DF.ReadChar(16).Equals('1'),
                  DF.ReadChar(18).Equals('1'),
                  DF.ReadChar(20).Equals('1'),
                  DF.ReadChar(22).Equals('1'));
                for (int i = 24, N = DF.CurrentLine.Length; i < N; i = i + 5)
                {
                    String sName = DF.ReadStringTrim(i, 4);
                    // The first empty name ends the list of slaves for this master.
                    if (sName.Length == 0) break;
                    CreateSlave(sName, masterNodeName, slved);
                }
                if (!DF.GetNextLine() || !DF.CurrentLine.StartsWith("MASTER"))
                {
                    result = false;
                }
            }

            return true;
        }

        //-----PGRUPs is not used in CAP because all PGRUPs willb be interpreted
        //not in GRUP in SACS Input File.
        //But this function is for future expansion.
        private bool getPGRUP()
        {
            // Returns false when there is no PGRUP card, and also when the file ends inside the
            // PGRUP lines. It returns true only when a non-PGRUP line stops the loop.
            bool f = DF.StartsWith("PGRUP");
            if (!f)
            {
                status.NextMessage("No PGRUP card.");
                return false;
            }
            LineProcessSucceed();
            f = !DF.GetNextLine();
            while (!f && DF.CurrentLine.StartsWith("PGRUP"))
            {
                try
                {
                    // A bad line is reported through LineProcessFailed and reading goes on with
                    // the next line.
                    processPGRUP();
                    LineProcessSucceed();
                }
                catch (Exception e)
                {
                    LineProcessFailed(e.Message);
                }
                f = !DF.GetNextLine();
            }
            return !f;
        }

        private void processPGRUP()
        {
            // The id is read from offset 6, three columns wide. The numeric fields are read by
            // start and end column and changed to database units by the convert helpers. The
            // Poisson ratio is stored as read.
            String id = DF.ReadStringTrim(6, 3);
            SacsPGRUP pgrup = new SacsPGRUP();
            pgrup.Thickness = convertLength(DF.strtof(11, 16));
            pgrup.YoungModulus = convertMat(DF.strtof(18, 23));
            pgrup.PoissonRatio = DF.strtof(24, 29);
            pgrup.FY = convertFy(DF.strtof(30, 35));
            pgrup.Weight = convertDensity(DF.strtof(73, 80));
            pgrups.Add(id, pgrup);
        }
        #endregion Process subrutines
    }
}
