/*
 * Gives importers shared defaults and helpers for building a project from text input. It pushes
 * the member and joint defaults and screen flags into the project properties, gives the water data
 * fixed basic values, and adds a group only when a member's group name is not yet known.
 * CreateLoadCase registers a load case through CreateLoad and, if the case is new, writes its
 * macro file. The five-argument overload chains the static, eigen and dynamic steps and ends the
 * chain with a none macro. MacroStatGeneral builds the static step used by those chains, and
 * AddWindSpeed writes a current history whose direction turns a full circle over the run.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;
using System.Collections.Generic;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Import2CAP
	/// </summary>
	public class Import2CAP: ImportTextInput
    {
	    public int    GlobalDefaultCM = 0;
        /// <summary>
        /// This takes whichever group store DbStatic.Group refers to when the importer is created.
        /// </summary>
        protected DbGroup dbGroup = DbStatic.Group;
        public double GlobalDefaultKy = 1;
        public double GlobalDefaultKz  = 1;
        /// <summary>
        /// Evaluates to 5184. SetProjProp uses it for both the member and the joint yield stress.
        /// </summary>
        public double GlobalDefaultFy  = 36*144;

        protected DfWaterData WaterData0   = new DfWaterData();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inputFileName"></param>
        public Import2CAP(string inputFileName) : base(inputFileName)
		{
		}

        /// <summary>
        /// The same Ky, Kz and CM defaults are stored for both the Y and Z properties.
        /// </summary>
        protected void SetProjProp()
        {
            GS.ProjProp.Put(CapPropList.CC_K_Y,GlobalDefaultKy);
            GS.ProjProp.Put(CapPropList.CC_K_Z,GlobalDefaultKz);

            GS.ProjProp.Put(CapPropList.CC_CM_Y,GlobalDefaultCM);
            GS.ProjProp.Put(CapPropList.CC_CM_Z,GlobalDefaultCM);

            GS.ProjProp.Put(CapPropList.CC_MEMBER_YIELD_STRESS,GlobalDefaultFy);
            GS.ProjProp.Put(CapPropList.CC_JOINT_YIELD_STRESS,GlobalDefaultFy);
            // Unit System
            GS.ProjProp.Put (CapPropList.UNIT_SYSTEM, UnitSystem.Names[1]) ;
            // Surface Elev Symbol visibility
            GS.ProjProp.Put (CapPropList.SHOW_MAX_IR_LABEL, true) ;
            // Each static DbScreen flag is set next to its matching project property, so the
            // in-memory screen state and the stored property agree.
            DbScreen.ShowBoundaryCondition = 1;
            GS.ProjProp.Put (CapPropList.SHOW_BOUNDARY_CONDITION, DbScreen.ShowBoundaryCondition ) ;
            DbScreen.LabelMaxIR  = true;
            GS.ProjProp.Put (CapPropList.REMOVE_RESULTS_INQUIRY_CODE, 1) ;
            DbScreen.RemoveResultsInquiry1.Inquiry = true;

        }
        /// <summary>
        /// Reads the water data and sets its basic default values.
        /// </summary>
        protected void SetBasicWaterData ()
        {
            // The data is read first and these five values are then overwritten, so they always
            // replace what was read.
            WaterData0.Read();
            WaterData0.AirDensityWeight   = 0.0000765;
            WaterData0.WeightDensity      = 0.0000765;
            WaterData0.Gravity            = 32.2;
            WaterData0.MudLineZElev       = 0;
            WaterData0.WaterSurfaceZElevMean = 1000;
        }
        /// <param name="memberName"></param>
        /// <param name="elementType"></param>
        protected virtual void AddGroupWhenNeeded(string memberName,int elementType)
        {
            // Members whose names give the same group name share one group; a group is only added
            // when dbGroup.Get reports that it is missing.
            string groupName    = GroupBase.GetGroupNameWithDash(memberName );
            // need to add a group for this one because we saw it with a new name
            if(!dbGroup.Get(groupName  ) )
            {
                DrGroup group    = new DrGroup();
                group.Name = groupName ;
                group.ElementType = elementType;
                dbGroup.AddQuick (group) ;
            }
        }

        /// <param name="loadCaseName"></param>
        /// <param name="editMacro"></param>
        protected void CreateLoadCase(string loadCaseName,DfEditMacro editMacro)
        {
            // CreateLoad returning false means the load case already exists. The method then only
            // warns and writes no file.
            if(!CreateLoad(loadCaseName))
            {
                WriteWarning (loadCaseName + " Load Case already exists. Skip this load case creation.") ;
                return;
            }
            WriteInfo ("Create Load Case "+loadCaseName) ;
            // Unlike the other overload, this adds a none macro to the existing MacroList instead
            // of replacing the list.
            editMacro.MacroList.Add(new DfMacroNone());
            editMacro.ResetMassFromSTAT(false);
            // The output path comes from LoadCaseUtil, not from loadCaseName.
            var fileName = LoadCaseUtil.GetLoadCaseFullName();
            editMacro.Write (fileName); ;
        }
        /// <param name="loadCaseName"></param>
        /// <param name="macroStatDead"></param>
        /// <param name="macroStat"></param>
        /// <param name="eigen"></param>
        /// <param name="editMacro"></param>
        protected void CreateLoadCase(string loadCaseName,DfMacroStat macroStatDead, DfMacroStat macroStat,bool eigen,DfEditMacro editMacro)
        {
            if(!CreateLoad(loadCaseName))
            {
                WriteWarning (loadCaseName + " Load Case already exists. Skip this load case creation.") ;
                return;
            }

            // add macroDynamicDead
            if(editMacro==null)
                editMacro = new DfEditMacro();
            ArrayList list   = new ArrayList();
            // The macro order is: dead-load static (only when it has gravity load), static, eigen,
            // dynamic, then the closing none macro.
            if(macroStatDead !=null && macroStatDead.GravityLoad())
                list.Add(macroStatDead);
            if(macroStat !=null)
                list.Add(macroStat);

            if(eigen)
            {
                editMacro.AnalysisMode = '\u0002';
                list.Add(new DfMacroEign());
            }
            if(editMacro.WaveLoad == 1)
            {
                // A wave-load case sets the analysis mode after the eigen branch, so it replaces
                // the mode that branch set.
                editMacro.AnalysisMode = '\u0003';
                DfMacroDyn2 macroDyn = new DfMacroDyn2();
                double regular_wave_time_step = .1;
                int    numberOfSteps          = 101;
                double wavePeriod             = 2;
                // In the time-domain case the time step is one hundredth of the wave period, so
                // 101 steps cover exactly one period. For example, a period of 8 gives a step of
                // 0.08. The frequency-domain case keeps a step of 0.1 and a period of 2.
                if(editMacro.HydroLoadType < 2 && editMacro.WaveSelection==0)
                {
                    // time domain
                    wavePeriod                = editMacro.GetRegularWavePeriod();
                    regular_wave_time_step    = wavePeriod/100;
                    macroDyn.MacTitle = "Dynamic Load Analysis";
                }
                else
                {
                    // frequency domain
                    macroDyn.MacTitle = "Current Load Analysis";
                }
                // A period of zero or less would give a time step of zero or less, so this falls
                // back to 0.1.
                if(regular_wave_time_step<=0) regular_wave_time_step = .1;
                macroDyn.dt               = regular_wave_time_step;
                macroDyn.nstep            = numberOfSteps;   
                list.Add(macroDyn);

                double groupDamping   = DbGroup.GetFirstGroupDamping();
                WriteInfo("Update mass damping factor for Load Case "+loadCaseName
                    +" with a 2% Rayleigh damping ratio for a target period at "
                    +wavePeriod.ToString("##.#")+" seconds and for a stiffness damping factor of "+ObjectUtil.ToDisplayString(groupDamping)+".");
                // The message is logged in every case, but the mass damping factor is set only for
                // a positive period, using a 2% ratio and the first group's stiffness damping.
                if(wavePeriod>0)
                    macroDyn.dampm    = RayleighDampingConstants.GetMassDampingFactor(2,groupDamping,wavePeriod);
            }


            list.Add(new DfMacroNone());
            // The new list replaces any macros that editMacro already held.
            editMacro.MacroList = list;
            editMacro.ResetMassFromSTAT(false);
            var fileName = LoadCaseUtil.GetLoadCaseFullName();
            editMacro.Write (fileName); ;
        }

        #region General STAT

        /// <param name="ndlfactor"></param>
        /// <param name="stepi"></param>
        protected DfMacroStat MacroStatGeneral(double ndlfactor,double stepi)
        {
            DfMacroStat macroStat     = new DfMacroStat((DfEditMacro)null);
            DfMacroStatSegment segment1    = (DfMacroStatSegment) macroStat.segments[0];
            // set default values
            segment1.SetDefaultsForLatticeTower();
            // After applying the lattice-tower defaults, self-weight and buoyancy are switched
            // off: their flags are set to '\0' and their factors to 0.
            segment1.weight         = '\0';
            segment1.facsw          = 0;
            segment1.buoyancy       = '\0';
            segment1.facby          = 0;
            // A step size only counts when it is strictly between 0 and 1. maxst is ten times the
            // number of steps per unit, but never less than 1000. For example, stepi 1/1024 gives
            // 10240, and stepi 0.25 gives 40, which is raised to 1000.
            if(stepi>0 && stepi<1)
            {
                segment1.stepi           = stepi;
                segment1.maxst           = 10*(int)(1/stepi);
                if(segment1.maxst<1000)
                    segment1.maxst       = 1000;
                segment1.tol             = .01;
                segment1.kpsavn          = 1;
            }

            // Every name in dbNFC gets the same setting: a factor of 0 switches all of them off,
            // and any other value switches all of them on with that factor. When there are no
            // names, the segment's check fields keep their defaults.
            IList namesNDLFactorCheckList = dbNFC.GetNameList();
            int N  = namesNDLFactorCheckList.Count;
            if(N>0)
            {
                char[] ch      = new char[N];        
                double[] ffcr  = new double[N];  
                string[] str   = new string[N];  
                for(int i=0;i<N;i++)
                {
                    if(ndlfactor ==0)
                    {
                        ch[i]     = '\0';
                        ffcr[i]   = 0;
                    }
                    else
                    {
                        ch[i]     = '\u0001';
                        ffcr[i]   = ndlfactor;
                    }
                    str[i]    = (string) namesNDLFactorCheckList[i];
                }
                segment1.ndlFFcrcount  = N;	
                segment1.ndlFFcrCh     = ch;
                segment1.ndlFFcr       = ffcr;
                segment1.ndlFFcrStr    = str;        

            }   

            return macroStat;
        }
        #endregion

        protected void AddWindSpeed( double waterSurfaceZElevMean, double wvFPS,double timeStep, int noOfSteps)
        {
            DfCurrentHistory ch  = new DfCurrentHistory();
            double starting_time = 0;
            int    numberOfAngle = 36;
            // The 36 headings are 10 degrees apart, so the direction turns a full circle.
            double angleIncrement= 360/numberOfAngle;	
            double startingAngle = 90;
            // The run time timeStep*noOfSteps is split into 37 equal intervals. For example, 0.1
            // and 370 give 1 second per interval.
            double stepTime      = (timeStep*noOfSteps)/(numberOfAngle+1);
            // This writes 38 profiles in all. The profiles at times 0 and stepTime both point at
            // 90 degrees. The loop then lowers the angle by 10 after each add, and the last
            // profile lands at -270 degrees at the full run time.
            ch.Profiles.Add(this.NewCurrentProfile(waterSurfaceZElevMean,startingAngle,wvFPS,starting_time));
            starting_time        += stepTime ;
            for(int i=0;i<numberOfAngle;i++)
            {
                ch.Profiles.Add(this.NewCurrentProfile(waterSurfaceZElevMean,startingAngle,wvFPS,starting_time));
                starting_time    += stepTime ;				// for the rest of the Profiles
                startingAngle   -= angleIncrement;
                if(startingAngle>180) startingAngle -= 360;
            }
            ch.Profiles.Add(this.NewCurrentProfile(waterSurfaceZElevMean,startingAngle,wvFPS,starting_time));
            ch.Write();
        }
        /// <summary>
        /// The profile has two points, at elevation 0 and at the mean water surface, with the same
        /// angle and speed at both.
        /// </summary>
        private CurrentProfile NewCurrentProfile(double waterSurfaceZElevMean,double windAngle,double wvFPS,double startingTime)
        {
            CurrentProfile currProfile = new CurrentProfile()
            {
                StartingTime = startingTime,
                Type = 0
            };
            double wind_angle    = windAngle;
            currProfile.Add(0, wind_angle, wvFPS);
            currProfile.Add(waterSurfaceZElevMean, wind_angle, wvFPS);
            return currProfile;
        }

	}
}
