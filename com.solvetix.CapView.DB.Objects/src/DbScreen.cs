/*
 * Holds static, project-wide display and project lifecycle state for the screen, and drives
 * opening, closing, change-checking and saving of every data list the project uses. OpenProject
 * sets text formats and display preferences, builds each list, reads the code-check data and
 * clears undo history. CloseProject releases those lists and resets rendering and labels, and
 * SaveProject writes each list in a fixed order while totalling how many records were saved.
 * Between these, SetDisplayParameters and the ground-motion methods keep the current load step,
 * time and ground displacement in step for drawing. All state is static, so the class is never
 * instantiated and every caller shares the same values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Rendering;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// All screen objects and some display control dll
    /// </summary>
    public sealed partial class DbScreen : DbHasName
    {
        /// <summary>
        /// Screen entity name used as the fallback; OpenProject also uses it as the wave data name
        /// it ensures exists.
        /// </summary>
        public const string SCREEN_DEFAULT_NAME = "Default";
        public const string SCREEN_TEMP_NAME = "temporary";

        public const int MaxSelectable = 10;

        // Plot mode
        public const int PLOT_MODE_DEFAULT = 0;
        /// <summary>
        /// Plot modes are consecutive integers from 0 to 5; SetDisplayParameters compares PlotMode
        /// against the inelastic and IR values to decide which option object receives the load
        /// step.
        /// </summary>
        public const int PLOT_MODE_INELASTIC = PLOT_MODE_DEFAULT + 1;
        public const int PLOT_MODE_IR = PLOT_MODE_DEFAULT + 2;
        public const int PLOT_MODE_FATIGUE = PLOT_MODE_DEFAULT + 3;
        public const int PLOT_MODE_COM_TEN = PLOT_MODE_DEFAULT + 4;
        public const int PLOT_MODE_ASCE_10_EW = PLOT_MODE_DEFAULT + 5;

        public const int NegMax = -40000;                      //Negative maximum joint size for display
        public const int PosMax = 40000;                       //Positive maximum joint size for display

        #region DbHasName Derived

        /// <summary>
        /// The three NewObject overloads return null whatever the input, so this class never builds
        /// row objects from data.
        /// </summary>
        public override object NewObject(object obj)
        {
            return null;
        }
        public override object NewObject(DataRow dr)
        {
            return null;
        }
        public override object NewObject(string[] obj)
        {
            return null;
        }

        #endregion DbHasName Derived

        /// <summary>
        /// Read-only access to the selection apertures; their values are only changed through
        /// SetSelectSensitivity.
        /// </summary>
        public static int JointAperture
        {
            get { return jointAperture; }
        }
        public static int MemberAperture
        {
            get { return memberAperture; }
        }

        /// <summary>
        /// Looks the member name up in SpecialSeaStarMemberActionList and casts the stored value to
        /// int; -1 means the name is not in the list.
        /// </summary>
        public static int GetSpecialSeaStarMemberActionCode(string memName)
        {
            if (SpecialSeaStarMemberActionList.ContainsKey(memName))
            {
                return (int)SpecialSeaStarMemberActionList[memName];
            }
            return -1;
        }

        /// <summary>
        /// Passes both the current and backup change flags by reference so the shared DbHasName
        /// helper can update them together.
        /// </summary>
        public override void SetIsDataChanged(bool flag)
        {
            DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }

        //   @Implement IHasName
        public override string[] GetDbColumnNames() { return null; }
        /// <summary>
        /// A private constructor means no code outside this class can create an instance, so
        /// everything here is used through static members.
        /// </summary>
        private DbScreen()
        { }

        /// <summary>
        /// Both overrides do nothing useful here: there is no name list and Add always reports
        /// failure.
        /// </summary>
        public override IList GetNameList() { return null; }
        public override bool Add() { return false; }

        #region Static Unsorted routines

        /// <summary>
        /// routine need to reset for a new project is opened.
        /// </summary>
        public static void CloseProject()
        {
            // list in ResetDnDeckData
            WaveNonlinDb.CloseProject();
            // The lists are closed in groups that match their reset routines; wave data goes
            // first, then loads, elements, members, joints, materials, sections and matrices.
            WaveData.CloseProject();
            WaveLoad.CloseProject();

            // list in MemLoadData.resetMemLoadData
            NodalDisp.CloseProject();
            NodalForce.CloseProject();
            MemLoad.CloseProject();
            NodalTemperat.CloseProject();

            // _dbList  list in DrGenericMemberData.rstData
            PileElem.CloseProject();
            QuadElem.CloseProject();
            Solid3DElem.CloseProject();
            WaveInDeckE.CloseProject();
            WindLoadE.CloseProject();
            SlipSlideE.CloseProject();
            LumpedNodeE.CloseProject();
            FroudeKrylovWaveE.CloseProject();
            DiffractionBasedWaveE.CloseProject();
            CableElem.CloseProject();

            // _dbList list in GenMemberInReset
            GenericMember.CloseProject();
            // These member result lists are emptied directly through their List rather than
            // through a CloseProject call.
            MemberMoments.List.Clear();
            MemberDeformations.List.Clear();
            MembersGapSizes.List.Clear();
            GapElem.CloseProject();

            // list in JointDataReset
            Node.CloseProject();
            EQSlave.CloseProject();
            GapContactPln.CloseProject();
            Catenary.CloseProject();

            // list in dbMtData1.ResetDbMtData
            GenMat.CloseProject();
            QuadMat1.CloseProject();

            // list in SecGen.ResetDbSecData
            SecGen.CloseProject();
            CableFDList.CloseProject();
            CableDoubleList.CloseProject();

            // MatrixBase16 Data resetting
            MatD6x6.CloseProject();
            MatK6x6.CloseProject();
            MatM6x6.CloseProject();
            AiscProject.CloseProject();

            SoilPyMat1.CloseProject();
            GapMaterial1.CloseProject();

            IrregSea1.CloseProject();
            SecTube1.CloseProject();

            DbScrnEntnty1.CloseProject();
            // Marks that no project is open; OpenProject sets this back to false only after every
            // list has been read.
            NoProjectOpened = true;

            // clear all static Dx* data
            DxMemberCC.List.Clear();
            // The Dx* code-check and scorecard lists are emptied here, and OpenProject refills
            // them with ReadData.
            DxMemberASCE10.List.Clear();
            DxJointOv.List.Clear();
            DxNescTower.List.Clear();
            DxSubModel0.List.Clear();
            DxScorecardM.List.Clear();

            SoilProfiles.SoilProfiles.Clear();
            // Closes the shared member connection after the member and soil data are cleared.
            GenericMember.CloseSharedConnection();

            // Rendering lines and vertics buffle resetting
            DxDraw1.Stop();
            // The secondary renderer is stopped and then dropped so a later project starts without
            // it; a null renderer is skipped.
            if (IRenderingX != null)
            {
                IRenderingX.Stop();
                IRenderingX = null;
            }

            // Water surface display and the three label strings are reset; SetDisplayDefaults
            // reads them again when the next project opens.
            ShowWaterSurface = 0;
            DisplayStaticLabel = null;
            DisplayDynamicLsLabel = null;
            DisplayDynamicTimeLabel = null;
        }

        /// <summary>
        /// displacement are in db against output step.
        /// this routine is done for screen only.
        /// </summary>
        public static bool SetDisplayParameters(int currentLStep)
        {
            // Node deformation is set for the step first, and its result flag is returned
            // unchanged at the end.
            bool containMoDES = Node.SetDeformed(currentLStep);

            // Only the inelastic and IR plot modes keep their own copy of the load step; the other
            // modes ignore it.
            if (DbScreen.PlotMode == DbScreen.PLOT_MODE_INELASTIC) inelasticEventOption.currentloadStep = currentLStep;
            else if (DbScreen.PlotMode == DbScreen.PLOT_MODE_IR) maxIrOption.currentloadStep = currentLStep;

            // Time comes from the step through ToFeProgram.GetTime, and both values are stored so
            // later drawing reads the same step.
            CurrentTime = com.solvetix.CapView.Util.ToFeProgram.GetTime(currentLStep);
            CurrentLoadStep = currentLStep;

            // Ground displacement for the same step is refreshed last so all current-step values
            // agree.
            SetGroundDisplacements(currentLStep);

            return containMoDES;
        }

        /// <summary>
        /// Set the Ground Motion Displacement Amplication Factors (all 0 for no GM displacement to be included).
        /// This method is used only for getting Node Relative displacement.
        /// </summary>
        /// <param name="x">X direction Amplication Factor</param>
        /// <param name="y">Y direction Amplication Factor</param>
        /// <param name="z">Z direction Amplication Factor</param>

        public static void SetGmAmplificationFactors(double x, double y, double z)
        {
            // All three factors zero means ground-motion displacement is excluded, and null is the
            // marker for that. GetGmAmplificationFactors then returns a fresh zero vector instead.
            if (x == 0 && y == 0 && z == 0)
            {
                // Null stands for all three factors being zero; GetGmAmplificationFactors then
                // returns a fresh zero vector.
                GmAmplificationFactors = null;
                return;
            }

            // When switching from excluded to included, the ground displacement table is loaded if
            // it is not yet present, then a new vector is created for the factors.
            if (GmAmplificationFactors == null)
            {
                if (GmDisplacements == null) GmDisplacements = RegetGmDisplacements();

                GmAmplificationFactors = new Double3D();
            }

            // Nonzero factors are stored as given; for example (1, 0, 0) keeps X ground motion
            // only.
            GmAmplificationFactors.Set(x, y, z);
        }

        /// <summary>
        /// When factors exist the stored instance itself is returned, so changing the result
        /// changes the shared factors; the null case returns a new zero vector that is not stored.
        /// </summary>
        public static Double3D GetGmAmplificationFactors()
        {
            if (GmAmplificationFactors == null) return new Double3D();

            return GmAmplificationFactors;
        }


        /// <summary>
        /// With no displacement table the current ground displacement is zero; otherwise the row
        /// for the load step gives X, Y and Z in columns 0, 1 and 2, so step 3 reads [3,0], [3,1]
        /// and [3,2].
        /// </summary>
        public static void SetGroundDisplacements(int loadStep)
        {
            if (GmDisplacements == null)
            {
                CurrentGroundDisplacements.SetAllTo(0);
            }
            else
            {
                CurrentGroundDisplacements.Set(GmDisplacements[loadStep, 0],
                    GmDisplacements[loadStep, 1], GmDisplacements[loadStep, 2]);
            }
        }

        /// <summary>
        /// True only when factors exist, are not all zero, and the current step's ground
        /// displacement is not zero as well.
        /// </summary>
        public static bool IsCurrentGroundDisplacementsAmplified()
        {
            if ((GmAmplificationFactors != null) &&
                !GmAmplificationFactors.EqualsZero() &&
                !CurrentGroundDisplacements.EqualsZero()) return true;
            return false;
        }

        /// <summary>
        /// Default member display turns eccentricities off (0) and CompleteModel turns them on (1);
        /// any other display mode leaves the value as it is.
        /// </summary>
        public static void SetDefaultShowMemberEccentricities()
        {
            if (DbScreen.ShowMember == DisplayMembers.Default)
            {
                DbScreen.ShowMemberEccentricities = 0;
            }
            else if (DbScreen.ShowMember == DisplayMembers.CompleteModel)
            {
                DbScreen.ShowMemberEccentricities = 1;
            }
        }

        #region Default, Open, and Closing Routine

        /// <summary>
        /// All user's display preferences are read here 
        /// </summary>
        public static void SetDisplayDefaults()
        {
            // Each GS read gives a default for when the preference is missing, such as 1 for the
            // backup count.
            DbHasName.MaxNoOfChangesBK = GS.GetInt(CapPropList.AUTO_BACKUP_MAX_NUMBER, 1);

            DbScreen.ShowOnlySelectedObjectId = GS.GetInt(CapPropList.SHOW_ONLY_SELECTED_OBJECT_ID, 0);
            DbScreen.DisplayTextSize = GS.GetInt(CapPropList.DISPLAY_TEXT_SIZE, 0);

            DbScreen.ShowMemberId = GS.GetInt(CapPropList.SHOW_MEMBER_ID, 0);
            // The IR display value option is 0 when member IDs are hidden; otherwise it is
            // ShowOnlySelectedObjectId plus 1, so 0 becomes 1 and 1 becomes 2.
            maxIrOption.DisplayValueOption = 0;
            if (DbScreen.ShowMemberId > 0) maxIrOption.DisplayValueOption = DbScreen.ShowOnlySelectedObjectId + 1;

            DbScreen.ShowNodeId = GS.GetInt(CapPropList.SHOW_NODE_ID, 0);
            DbScreen.ShowNodalLoadId = GS.GetInt(CapPropList.SHOW_NODAL_LOAD_ID, 0);
            DbScreen.ShowWaterSurface = GS.GetInt(CapPropList.SHOW_WATER_SURFACE, 0);
            DbScreen.ShowMudline = GS.GetInt(CapPropList.SHOW_MUDLINE, 0);
            DbScreen.ShowBoundaryCondition = GS.GetInt(CapPropList.SHOW_BOUNDARY_CONDITION, 0);

            // Member display defaults to 4 when no preference is stored.
            DbScreen.ShowMember = GS.GetInt(CapPropList.SHOW_MEMBER, 4);
            SetDefaultShowMemberEccentricities();

            // The stored eccentricity preference is read after the first rule call, and the rule
            // is applied again so that Default and CompleteModel member display still decide the
            // final value.
            DbScreen.ShowMemberEccentricities = GS.GetInt(CapPropList.SHOW_MEMBER_ECCENTRICITIES, 1);
            SetDefaultShowMemberEccentricities();

            DbScreen.ShowNode = GS.GetInt(CapPropList.SHOW_NODE, 1);
            DbScreen.ShowLoad = GS.GetInt(CapPropList.SHOW_LOAD, 0);

            DbScreen.ColorsGraident = GS.GetInt(CapPropList.COLORS_GRADIENT, 0);

            // The static and time labels have no default, while the load step label defaults to
            // "LS=".
            DbScreen.DisplayStaticLabel = GS.GetString(CapPropList.DISPLAY_STATIC_LABEL);
            DbScreen.DisplayDynamicLsLabel = GS.GetString(CapPropList.DISPLAY_LOAD_STEP_LABEL, "LS=");
            DbScreen.DisplayDynamicTimeLabel = GS.GetString(CapPropList.DISPLAY_TIME_LABEL);

            DbScreen.DisplayCurrentDirectionSize = GS.GetInt(CapPropList.DISPLAY_CURRENT_DIRECTION, 0);

            DbScreen.EndReleaseDrawCode = GS.GetInt(CapPropList.MEMBER_END_RELEASE_DRAW_CODE, 0);
            DbScreen.EndReleaseDrawSize = GS.GetInt(CapPropList.MEMBER_END_RELEASE_DRAW_SIZE, 4);
            DbScreen.EndConnectionDrawCode = GS.GetInt(CapPropList.END_CONNECTION_DRAW_CODE, 0);

            DbScreen.LabelMaxIR = GS.GetBool(CapPropList.SHOW_MAX_IR_LABEL, true);
            DbScreen.LabelInelastic = GS.GetBool(CapPropList.SHOW_INELASTIC_LABEL, true);
            DbScreen.LabelFatigue = GS.GetBool(CapPropList.SHOW_FATIGUE_LABEL, true);
            // ReSharper disable RedundantAssignment
            DbScreen.QuerySelectColor = Color.FromArgb(GS.GetInt(CapPropList.SELECTED_OBJECTS_COLOR, DbScreen.QuerySelectColor.ToArgb()));
            DbScreen.BackgroundColor = Color.FromArgb(GS.GetInt(CapPropList.BACKGROUND_COLOR, DbScreen.BackgroundColor.ToArgb()));
            DbScreen.HighlightedColor = Color.FromArgb(GS.GetInt(CapPropList.HIGHLIGHTED_OBJECT_COLOR, DbScreen.HighlightedColor.ToArgb()));
            DbScreen.DefaultColor = Color.FromArgb(GS.GetInt(CapPropList.DEFAULT_OBJECTS_COLOR, DbScreen.DefaultColor.ToArgb()));
            // ReSharper restore RedundantAssignment

            String gmDisplacementMagnificationFactors =
                GS.GetString(CapPropList.GM_DISPLAY_MAGNIFICATION_FACTORS);
            // A stored ground-motion factor string re-enables amplification even if
            // SetGmAmplificationFactors earlier cleared it to null. Unlike that method, this does
            // not load GmDisplacements.
            if (gmDisplacementMagnificationFactors != null)
            {
                // A stored factor string turns amplification on by building a new vector from the
                // parsed values; a missing string leaves the current factors as they were.
                GmAmplificationFactors = new Double3D();
                GmAmplificationFactors.Set(VectorUtil.ToDoubles(gmDisplacementMagnificationFactors));
            }
            String deflectedShapeMagnificationFactors =
                GS.GetString(CapPropList.DEFLECTED_SHAPE_MAGNIFICATION_FACTORS);
            // Without a stored string the deflected shape factors are 50, 50, 50 for the first
            // three values and 1, 1, 1 for the last three.
            if (deflectedShapeMagnificationFactors == null)
            {
                DeformedAmplificationFactor.Set(50, 50, 50, 1, 1, 1);
            }
            else
            {
                ((DoubleBase)DeformedAmplificationFactor).Set(VectorUtil.ToDoubles(deflectedShapeMagnificationFactors));
            }

            // A missing code string leaves DisplayBoundaryReactions null; otherwise it is built
            // from the stored string.
            String displayBoundaryReactions = GS.GetString(CapPropList.BOUNDARY_REACTIONS_DISPLAY_CODES);
            if (displayBoundaryReactions == null)
            {
                DisplayBoundaryReactions = null;
            }
            else
            {
                DisplayBoundaryReactions = new Bool6D(displayBoundaryReactions);
            }

            // The unit system is set from the stored preference before the size values that follow
            // are read.
            Unit.SetCurrent(GS.GetString(CapPropList.UNIT_SYSTEM));

            // Node size defaults to 2 and the nodal load pointer size to 20.
            DbScreen.NodeDisplaySize = GS.GetInt(CapPropList.NODE_DISPLAY_SIZE, 2);
            DrNodalForce.LOADDIM = GS.GetInt(CapPropList.NODAL_LOAD_POINTER_SIZE, 20);

            // Time and load step go back to 0, so drawing starts at the first step until
            // SetDisplayParameters is called.
            DbScreen.CurrentTime = 0;
            DbScreen.CurrentLoadStep = 0;

            // Selection apertures are read last, using their current values as defaults.
            SetSelectSensitivity();
        }

        /// <summary>
        /// Set _jointAperture and _memberAperture for user preferred selection sensitivity.
        /// </summary>
        public static void SetSelectSensitivity()
        {
            // Because the current aperture is the default, a missing preference keeps the earlier
            // value across repeated calls.
            jointAperture = GS.GetInt(CapPropList.NODE_SELECT_SENSITIVITY, jointAperture);
            memberAperture = GS.GetInt(CapPropList.MEMBER_SELECT_SENSITIVITY, memberAperture);
        }

        /// <summary>
        /// routine is for new project creeate or opened.
        /// </summary>
        /// or user display preference is changed.
        public static void OpenProject()
        {
            // All four text formats align to the far line edge except CenterCenter, which centers
            // both ways.
            StrFormatCenter.Alignment = StringAlignment.Center;
            StrFormatCenter.LineAlignment = StringAlignment.Far;
            StrFormatTowardLeft.Alignment = StringAlignment.Near;
            StrFormatTowardLeft.LineAlignment = StringAlignment.Far;
            StrFormatTowardRight.Alignment = StringAlignment.Far;
            StrFormatTowardRight.LineAlignment = StringAlignment.Far;
            StrFormatCenterCenter.Alignment = StringAlignment.Center;
            StrFormatCenterCenter.LineAlignment = StringAlignment.Center;

            // Marine growth is rebuilt from the stored profile string for each opened project.
            MarineGrowth = new DpMarineGrowth(GS.GetString(CapPropList.MARINE_GROWTH_PROFILE));

            // Entity lists are loaded once here, and the usage-check list is cleared now and again
            // after all lists are read.
            DbEntity dbMain0 = new DbEntity(); // this does not need to reset, since Entity data are loaded at once.
            dbMain0.SetAllEntityList();
            DbEntity.ListForCheckTheirUsage.Clear();

            // Inelastic events are cleared and the member and joint IR data set up before any list
            // is read.
            AllInelasticEvents = null;
            InitializeMemberIR();
            InitializeJointIR();

            // A new IR option object must exist before SetDisplayDefaults, which writes its
            // DisplayValueOption.
            maxIrOption = new MaxIROption();
            SetDisplayDefaults();
            // These calls push code-check IR, inelastic event colors and fatigue parameters to the
            // screen after preferences are loaded.
            DrGenericMember.SetCcIrToScreen();
            MemberInelasticEvent.SetEventColorsToScreen();
            DrGenericMember.SetFatigueParametersToScreen();

            // The status box shows a message before each group of lists is read and is closed
            // after the Dx* data.
            FrmStatusBox fMs2 = new FrmStatusBox("Reading... "); // 19.5.

            // Catenary, EQ slave, gap contact plane and node lists are built before members, which
            // the gap element step below depends on.
            fMs2.NextMessage("Node Data");
            Catenary.CreateList();
            EQSlave.CreateList();
            GapContactPln.CreateList();
            Node.CreateList();

            fMs2.NextMessage("Project AISC Section Data");
            AiscProject.CreateList();
            fMs2.NextMessage("Generic Member Data");
            GenericMember.CreateList();
            // Moment, deformation and gap size results are processed right after the member list
            // is created.
            MemberMoments.Process();
            MemberDeformations.Process();
            MembersGapSizes.Process();

            fMs2.NextMessage("Gap Element Data");
            // this must be after MemberList and (Node) JointList are created
            GapElem.CreateList();

            fMs2.NextMessage("PSAS Data");
            PileElem.CreateList();

            fMs2.NextMessage("Generic Plate Element Data");
            QuadElem.CreateList();

            fMs2.NextMessage("Wave-In-Deck Element Data");
            Solid3DElem.CreateList();

            fMs2.NextMessage("Generic 3D Solid Element Data");
            WaveInDeckE.CreateList();

            fMs2.NextMessage("Wind Load Element Data");
            WindLoadE.CreateList();

            fMs2.NextMessage("Slip-Slide Element Data");
            SlipSlideE.CreateList();

            fMs2.NextMessage("Lumped Node Element Data");
            LumpedNodeE.CreateList();

            fMs2.NextMessage("Froude-Krylov Wave Element Data");
            FroudeKrylovWaveE.CreateList();

            fMs2.NextMessage("Diffraction-Based Wave Element Data");
            DiffractionBasedWaveE.CreateList();

            fMs2.NextMessage("Cable Element Data");
            CableElem.CreateList();

            fMs2.NextMessage("Nodal Force Load Data");
            NodalForce.CreateList();
            fMs2.NextMessage("Member Force Load Data");
            MemLoad.CreateList();

            fMs2.NextMessage("Nodal Displacement Load Data");
            NodalDisp.CreateList();
            fMs2.NextMessage("Nodal Temperature Load Data");
            NodalTemperat.CreateList();

            fMs2.NextMessage("Wave Load Data");
            WaveLoad.CreateList();
            WaveData.CreateList();

            // When no wave data named Default exists but GenOverLoad is found, its data is copied
            // into a new entry named Default and added, so a Default entry exists afterward.
            if (!WaveData.Contains(SCREEN_DEFAULT_NAME) && WaveData.Get("GenOverLoad"))
            {
                WaveData.Name = SCREEN_DEFAULT_NAME;
                DrWaveData tmp = new DrWaveData(WaveData.WaveData);
                tmp.Name = SCREEN_DEFAULT_NAME;
                WaveData.Add(tmp);
            }


            fMs2.NextMessage("Material Data");
            GenMat.CreateList();
            QuadMat1.CreateList();

            GapMaterial1.CreateList();

            fMs2.NextMessage("Member Section Data");
            SecGen.CreateList();

            SecTube1.CreateList();

            fMs2.NextMessage("Irregular Wave Data");
            IrregSea1.CreateList();

            WaveNonlinDb.CreateList();

            fMs2.NextMessage("Soil Spring Data");
            SoilPyMat1.CreateList();

            fMs2.NextMessage("Cable Element Data");
            CableDoubleList.CreateList();
            CableFDList.CreateList();

            MatD6x6.CreateList();
            MatK6x6.CreateList();
            MatM6x6.CreateList();

            DbScrnEntnty1.CreateList();

            // The irregular wave name is cleared and undo history emptied, so no undo step reaches
            // back into the previous project.
            IrregularWaveName = "";

            UndoProj.ClearAll(0);

            fMs2.NextMessage("Soil Profile Data");
            // Soil profiles and each Dx* data set are read after the database lists.
            SoilProfiles.Read();

            fMs2.NextMessage("AISC Code Check Data");
            DxMemberCC.ReadData();

            fMs2.NextMessage("ASCE 10 Code Check Data");
            DxMemberASCE10.ReadData();

            fMs2.NextMessage("Joint Code Check Override Data");
            DxJointOv.ReadData();

            fMs2.NextMessage("NESC Tower ID Data");
            DxNescTower.ReadData();

            fMs2.NextMessage("Sub Model Data");
            DxSubModel0.ReadData();

            fMs2.NextMessage("Scorecard Member Data");
            DxScorecardM.ReadData();


            fMs2.Exit();     // 19.5.
            // Load case macro data is refreshed once all lists are in memory.
            UpdateLoadCaseEditMacroData();

            // The temp folder is pointed at this project before the project is marked open.
            TempFile.SetFolder(ProjectUtil.GetProjectTempFolderName());
            NoProjectOpened = false;

            DbEntity.ListForCheckTheirUsage.Clear();

            // Both results-removal inquiries are reset; when the stored inquiry code is 0 both are
            // switched off.
            RemoveResultsInquiry1.Reset();
            RemoveResultsInquiryLc1.Reset();
            if (GS.GetInt(CapPropList.REMOVE_RESULTS_INQUIRY_CODE, 0) == 0)	//already done.
            {
                RemoveResultsInquiry1.Inquiry = false;
                RemoveResultsInquiryLc1.Inquiry = false;
            }
        }

        /// <summary>
        /// it will be populated upon its referqnce in Data sheet, group, rendering.
        /// </summary>
        public static void PopulateScreenEntity(String screenName)
        {
            // The local reads DxDraw1, so a DXDraw must already exist before this is called.
            DXDraw dxDraw1 = DxDraw1;
            // When the screen name is found, its stored entity is copied into the viewport's
            // existing entity rather than replacing it.
            if (DbScrnEntnty1.Get(screenName))
            {
                dxDraw1.VP.SE.Set(DbScrnEntnty1.ScrnEntity);     // for some reason, if _se is set to be _dbScrnEntnty1.ScrnEntity, it does not work.
                // not sure. the practice to get around this is to update _se each time it is changed.
                // Adding _se.SetIsDataChanged is confirmed to work.
            }
            else
            {
                // For an unknown name a new entity takes that name, gets the original view of
                // MainPic, and is added to the screen entity list.
                dxDraw1.VP.SE = new DrScreenEntity();
                ((HasName)dxDraw1.VP.SE).Name = screenName;

                SetOriginalView(MainPic);

                DbScrnEntnty1.Add(dxDraw1.VP.SE);
            }
        }

        /// <summary>
        /// Creates the DirectX drawing object and then draws with it.
        /// </summary>
        public static void NewDxDraw1(String projectLocation, Form mainForm)
        {
            NewDxDraw1Created(projectLocation, mainForm);
            NewDraw();
        }

        public static void NewDxDraw1Created(String projectLocation, Form mainForm)
        {
            // The previous drawing object is kept so the new one can carry over its state from it.
            DXDraw dxDraw0 = DxDraw1;

            DxDraw1 = new DXDraw(projectLocation, mainForm, MainPic); // new _dxDraw
            DxDraw1.SetCarryoverOnly(dxDraw0);               // carried over _blocked and _vp.SE
            // One render pass and a transform and projection reset run before the device check.
            DxDraw1.RenderingOnce(-1, 0.0);
            DxDraw1.ResetTransformProjection();

            // Without a device the method returns early and Visible is left unchanged.
            if (DxDraw1.d3dDevice == null) return;

            DxDraw1.Visible = false;
        }

        /// <summary>
        /// Reads the perspective state from the current drawing object, so DxDraw1 must exist.
        /// </summary>
        public static bool IsPerspectiveView()
        {
            return DxDraw1.IsPerspectiveView();
        }

        /// <summary>
        /// Returns true at the first source that reports a change, so later sources are not
        /// checked; false only when every source, ending with DbStatic, reports none.
        /// </summary>
        public static bool IsDataModified()
        {
            if (GS.ProjProp.GetIsDataChanged()) return true;
            if (GS.UserProp.GetIsDataChanged()) return true;

            if (DbEntity.IsDataChanged) return true;

            if (GenMat.GetIsDataChanged()) return true;
            if (AiscProject.GetIsDataChanged()) return true;
            if (DbScrnEntnty1.GetIsDataChanged()) return true;
            if (QuadMat1.GetIsDataChanged()) return true;

            if (GapMaterial1.GetIsDataChanged()) return true;
            if (SecTube1.GetIsDataChanged()) return true;
            if (WaveNonlinDb.GetIsDataChanged()) return true;

            if (IrregSea1.GetIsDataChanged()) return true;
            if (SoilPyMat1.GetIsDataChanged()) return true;

            if (SecGen.GetIsDataChanged()) return true;
            if (WaveData.GetIsDataChanged()) return true;

            if (WaveLoad.GetIsDataChanged()) return true;
            if (NodalDisp.GetIsDataChanged()) return true;
            if (NodalForce.GetIsDataChanged()) return true;
            if (MemLoad.GetIsDataChanged()) return true;

            if (NodalTemperat.GetIsDataChanged()) return true;
            if (PileElem.GetIsDataChanged()) return true;

            if (QuadElem.GetIsDataChanged()) return true;
            if (Solid3DElem.GetIsDataChanged()) return true;

            if (CableElem.GetIsDataChanged()) return true;
            if (WaveInDeckE.GetIsDataChanged()) return true;

            if (WindLoadE.GetIsDataChanged()) return true;
            if (SlipSlideE.GetIsDataChanged()) return true;

            if (LumpedNodeE.GetIsDataChanged()) return true;
            if (FroudeKrylovWaveE.GetIsDataChanged()) return true;
            if (DiffractionBasedWaveE.GetIsDataChanged()) return true;

            if (GapElem.GetIsDataChanged()) return true;
            if (GenericMember.GetIsDataChanged()) return true;
            if (MemberMoments.GetIsDataChanged()) return true;
            if (MemberDeformations.GetIsDataChanged()) return true;
            if (MembersGapSizes.GetIsDataChanged()) return true;

            if (EQSlave.GetIsDataChanged()) return true;
            if (Node.GetIsDataChanged()) return true;
            if (GapContactPln.GetIsDataChanged()) return true;
            if (Catenary.GetIsDataChanged()) return true;

            if (CableFDList.GetIsDataChanged()) return true;
            if (CableDoubleList.GetIsDataChanged()) return true;

            if (MatK6x6.GetIsDataChanged()) return true;
            if (MatD6x6.GetIsDataChanged()) return true;
            if (MatM6x6.GetIsDataChanged()) return true;

            if (DxMemberCC.GetIsDataChanged()) return true;
            if (DxMemberASCE10.GetIsDataChanged()) return true;
            if (DxNescTower.GetIsDataChanged()) return true;
            if (DxSubModel0.GetIsDataChanged()) return true;
            if (DxScorecardM.GetIsDataChanged()) return true;
            if (DxJointOv.GetIsDataChanged()) return true;  //21.10.

            if (AiscUser.GetIsDataChanged()) return true;

            if (SoilProfiles.GetIsDataChanged()) return true; //19.5.

            if (DbStatic.IsDataModified()) return true;

            return false;
        }

        /// <summary>
        /// DB is saved here. to save time, only new or updated data are to be saved in DB. if 
        /// forceToSave is true, all data will be saved. if no data is changed, a warning message 
        /// is returned to user.
        /// 
        /// When analysis is run, _forceToSave forced to be true. any non-changed data then will be
        /// re-save and the file time stamp also updated.
        ///
        /// This is only way to make M* folders up to date with DB. 
        /// AIC and MODE are saved seocnds after dat are saved. M* folder and DB will co-exist.
        /// </summary>
        /// <param name="forceToSave">save all data.</param>
        /// <returns>saved total number. 0:no data are saved. -1 error occured.</returns>
        public static int SaveProject(bool forceToSave)
        {
            // The status box shows progress for each list and is closed before returning a count.
            FrmStatusBox fMs1 = new FrmStatusBox("Database Saving ... "); // 19.5.

            // Screen properties are saved first so the entity save below includes them.
            SaveScreenProperties();

            DbEntity db = new DbEntity();
            // Entity data must be saved before anything else; if it fails the method returns -1
            // right away and no list is saved.
            if (!db.Save(DbScreen.ScreenList(), fMs1, forceToSave)) return -1; // Entity must be the 1.

            int savedCount = 0;
            // Each list's count is merged into the total through Db.AddUpdatedNumber rather than
            // plain addition.
            int tmpCount = GenMat.Save("Material Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = AiscProject.Save("Special (AISC) section Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            // Screen data is always saved in full, whatever forceToSave says, but its count joins
            // the total only when it is greater than 1.
            tmpCount = DbScrnEntnty1.Save("Screen Data", fMs1, true);	// always save the screen data.
            if (tmpCount > 1) savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = QuadMat1.Save("Quad Material Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = GapMaterial1.Save("Gap Material Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = SecTube1.Save("Sec Tube Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = WaveNonlinDb.Save("Nonlinear Wave Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = IrregSea1.Save("Irregular Sea Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = SoilPyMat1.Save("Soil PY Mat Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = SecGen.Save("General Section Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = WaveData.Save("Wave Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = WaveLoad.Save("Wave Load", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = NodalDisp.Save("Nodal Displacement Load", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = NodalForce.Save("Nodal Force Load", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = MemLoad.Save("Member Load", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = NodalTemperat.Save("Nodal Temperature Load", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = PileElem.Save("Pile Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = QuadElem.Save("Generic Plate Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = Solid3DElem.Save("Generic 3D Solid Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = CableElem.Save("Cable Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = WaveInDeckE.Save("Wave-In-Deck Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = WindLoadE.Save("Wind Load Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = SlipSlideE.Save("Slip-Slide Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = LumpedNodeE.Save("LumpedNodeE Node Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = FroudeKrylovWaveE.Save("Froude-Kry Wave Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = DiffractionBasedWaveE.Save("Diffraction-Base Wave Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = GapElem.Save("Gap Element", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = GenericMember.Save("Generic Member", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            // Member results are written without adding to the count.
            MemberMoments.Write();
            MemberDeformations.Write();
            MembersGapSizes.Write();

            tmpCount = EQSlave.Save("EQ Slave", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = Node.Save("Node", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = GapContactPln.Save("Gap Conact Plane", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = Catenary.Save("Categnary", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = CableFDList.Save("Cable FD Table Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = CableDoubleList.Save("Cable FD Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = MatK6x6.Save("Matrix 6x6 K Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = MatD6x6.Save("Matrix 6x6 D Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            tmpCount = MatM6x6.Save("Matrix 6x6 M Data", fMs1, forceToSave);
            savedCount = Db.AddUpdatedNumber(savedCount, tmpCount);

            // Dx* data is written only where needed and counted with plain addition, after every
            // database list.
            savedCount += DxMemberCC.WriteDataOnlyNeeded(false);
            savedCount += DxMemberASCE10.WriteDataOnlyNeeded(false);
            savedCount += DxJointOv.WriteDataOnlyNeeded(false);
            savedCount += DxNescTower.WriteDataOnlyNeeded(false);
            savedCount += DxSubModel0.WriteDataOnlyNeeded(false);
            savedCount += DxScorecardM.WriteDataOnlyNeeded(false);      // dx at last!

            // The user's AISC data is saved only when DbOption is not 0.
            if (Db.DbOption != 0)
                savedCount += AiscUser.Save("User's Aisc Section Data", fMs1, forceToSave);

            // Soil profiles are written on every save and are not counted.
            SoilProfiles.Write(); //9.12.

            // A zero total shows a message in the status box before it closes, and 0 is returned.
            if (savedCount == 0)
            {
                fMs1.NextMessage("No important data changes are found. Exist without saving the data.");
            }
            fMs1.Exit(); // 19.5.

            return savedCount;
        }

        #endregion Default, Open, and Closing Routine

        #endregion Static Unsorted routines
    }
}
