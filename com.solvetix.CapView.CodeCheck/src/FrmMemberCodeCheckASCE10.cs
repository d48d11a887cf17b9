using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;


namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FrmMemberCodeCheckASCE10.
	/// </summary>
	public class FrmMemberCodeCheckASCE10 : FrmCapBase
	{
		protected UnitSystem Unit = new UnitSystem(GS.GetString(Util.CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Set in the Load handler from the load case results. A negative value means the load case
		/// has no results, and it otherwise bounds the gravity and dead-load step controls.
		/// </summary>
		protected int maxLoadStep;
		/// <summary>
		/// Filled in the Load handler and passed to the bulk check and to the single-member form.
		/// Its water surface elevation and weight density give the end water forces taken off each
		/// member.
		/// </summary>
		protected HydroParameters HydroParam = new HydroParameters();
		/// <summary>
		/// Full load case folder name, set in the Load handler. The bulk check reads results from
		/// this folder and writes every report into it.
		/// </summary>
		protected string LoadCasePath;

		/// <summary>
		/// Set to false in the Load handler only when results exist. It decides whether the step
		/// limits come from the results or from the stored values.
		/// </summary>
		private bool NoSeaStarData = true;
		/// <summary>
		/// Source of the screen values. Saves and runs build a new configuration object from it
		/// rather than setting values on it directly.
		/// </summary>
		protected FileASCE10ConfigurationFile	    ConfigFile;
		/// <summary>
		/// Macro that supplies the sub model, the wave-load state, the storm surge depth and the
		/// load factors for each step.
		/// </summary>
		protected DfEditMacro editMacro;
		/// <summary>
		/// Stays null unless a parent form is given. Dispose uses it to ask the parent to refresh.
		/// </summary>
		private IRefresh ParentRefresh=null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabParameters;
		private System.Windows.Forms.TabPage tabRun;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnSaveFactors;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnResetFactors;
		private System.Windows.Forms.TextBox txtGravityLfASD;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtLiveLfASD;
		private System.Windows.Forms.TextBox txtDeadLfASD;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.NumericUpDown nudLsGravity;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.NumericUpDown nudLsDeadLoad;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnPerform;
		private System.Windows.Forms.Label lblLoadSteps;
		private System.Windows.Forms.NumericUpDown nudLastLS;
		private System.Windows.Forms.NumericUpDown nudFirstLS;
		private System.Windows.Forms.Button btnFail;
		private System.Windows.Forms.Button btnShortReport;
		private System.Windows.Forms.Button btnDetailedReport;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbSelected;
		private System.Windows.Forms.NumericUpDown nudNOPoints;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnIndividual;
		private System.Windows.Forms.Button btnOverride;
		private System.Windows.Forms.GroupBox grpSpecial;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtASIF;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Button btnAppSecs;
		private System.Windows.Forms.Label lblAnalysisCase;


		/// <summary>
		/// Stores the configuration file and macro that the Load handler, the save buttons and the
		/// run buttons read later.
		/// </summary>
		public FrmMemberCodeCheckASCE10(Form parent, FileASCE10ConfigurationFile cf, DfEditMacro em) : base(parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ConfigFile = cf;
			editMacro = em;
			if(parent != null)
			{
				// The cast throws InvalidCastException when the parent form does not implement
				// IRefresh.
				ParentRefresh = (IRefresh)parent;
			}
		}
		/// <summary>
		/// Leaves ConfigFile, editMacro and ParentRefresh null. The Load handler reads the first
		/// two, and Dispose then sends no refresh.
		/// </summary>
		public FrmMemberCodeCheckASCE10()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The parent is told to refresh every time the form is disposed, before the base
			// disposal runs.
			if(ParentRefresh != null)
			{
				ParentRefresh.RefreshAction(3);
			}
			// Only explicit disposal releases the designer components. The refresh above runs on
			// both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Fills both tabs from the current load case: it sets the load-step limits from the
		/// results, shows the stored configuration and prepares the hydrodynamic parameters that
		/// Perform and the single-member form use. The limits are set before SetFactorsToScreen,
		/// because that call assigns values that must fit under them.
		/// </summary>
		private void FrmMemberCodeCheckASCE10_Load(object sender, System.EventArgs e)
		{
			// The designer's combo items are replaced with the configuration file's list, so the
			// index stored by SetApplicableType and read by GetApplicableType points into these
			// entries.
			this.cmbSelected.Items.Clear();
			cmbSelected.Items.AddRange(FileASCE10ConfigurationFile.ApplicationSections);
			lblAnalysisCase.Text = "Analysis Case Name: " + LoadCaseUtil.GetLoadCaseNameOnly();
			// The run and all three report buttons work inside this folder.
			LoadCasePath = LoadCaseUtil.GetLoadCaseFullName();
			this.maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
			// A negative maximum step means no results exist for this load case, so Perform is
			// disabled.
			if(maxLoadStep < 0)
			{
				MessageBox.Show("No code check analysis are found for the selected load case.");
				// No other code in the form enables the button again.
				this.btnPerform.Enabled = false;
			}
			else
			{
				NoSeaStarData = false;
			}
			// maxLS is the highest selectable step, counting any response-spectrum steps, while
			// maxLoadStep stays the last static step.
			int maxLS = maxLoadStep;
			// Response-spectrum forces add two selectable steps past the static steps, one for
			// positive and one for negative forces.
			if(LoadCaseUtil.RsmForceFileExist(LoadCasePath))
			{
				maxLS +=2;
				// With 12 static steps the label ends in "13 && 14 for RSA)", and the doubled
				// ampersand shows as a single ampersand in the label. Without response forces the
				// label ends in "12)".
				this.lblLoadSteps.Text += (maxLS - 1).ToString() + " && " + maxLS.ToString() + " for RSA)";
			}
			else
			{
				this.lblLoadSteps.Text += maxLS.ToString() + ")";
			}

			// Index 0 gives the combo a selection, and fires the note update, before
			// SetFactorsToScreen applies the stored index.
			this.cmbSelected.SelectedIndex = 0;

			// Limits come from the results only when results exist. Otherwise SetFactorsToScreen
			// raises the limits to the stored values so they still display.
			if(!NoSeaStarData)
			{
				nudFirstLS.Maximum = maxLS;
				nudLastLS.Maximum = maxLS;
				// The gravity and dead-load steps are limited to static steps. Only the run range
				// may reach the response-spectrum steps.
				nudLsGravity.Maximum = maxLoadStep;
				nudLsDeadLoad.Maximum = maxLoadStep;
			}
			SetFactorsToScreen(ConfigFile);
			if(maxLS > -1 )
			{
				// An unset last step, or one below the first step, defaults to the highest
				// available step.
				if( this.nudLastLS.Value == 0 || this.nudLastLS.Value < this.nudFirstLS.Value)
				{
					this.nudLastLS.Value = maxLS;
				}
			}

			// The water data are read here. When the macro applies a wave load, they are combined
			// with the load case wave data and the macro's storm surge depth; otherwise the water
			// data alone set HydroParam.
			DfWaterData df = new DfWaterData();
			df.Read();
			if(this.editMacro.IsWaveLoadApplied())
			{
				df.StormSurgeDepth = editMacro.StormSurge;
				DrWaveData wdata = DbScreen.LoadCaseWaveData;				
				HydroParam.Set1(df, wdata);
			}
			else
			{
				HydroParam.Set(df);
			}
		}


		/// <summary>
		/// Stores only the Global Factors tab values. The run-tab fields keep the values the new
		/// object was built with, because SetFactorParameters does not set them.
		/// </summary>
		private void btnSaveFactors_Click(object sender, System.EventArgs e)
		{
			FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(this.ConfigFile);
			this.SetFactorParameters(cf);
			cf.Save();
		}
		/// <summary>
		/// Moves the two load steps and the four factors from the controls into cf. The step
		/// controls hold whole numbers, so the int casts lose nothing.
		/// </summary>
		private void SetFactorParameters(FileASCE10ConfigurationFile cf)
		{
			cf.SetGravityLoadStep((int)this.nudLsGravity.Value);
			cf.SetDeadLoadStep((int)this.nudLsDeadLoad.Value);
			// Double.Parse throws when a factor box holds text that is not a number, so no save
			// happens.
			cf.SetGravityFactor(Double.Parse(this.txtGravityLfASD.Text));
			cf.SetDeadLoadFactor(Double.Parse(this.txtDeadLfASD.Text));
			cf.SetLiveLoadFactor(Double.Parse(this.txtLiveLfASD.Text));
			cf.SetAllowableStressIncreaseFactor(Double.Parse(this.txtASIF.Text));
		}

		/// <summary>
		/// Adds the run-tab values to the factor values. Perform and the single-member button both
		/// use this full set.
		/// </summary>
		private void SetAllParameters(FileASCE10ConfigurationFile cf)
		{
			this.SetFactorParameters(cf);
			cf.SetFirstLoadStep((int)this.nudFirstLS.Value);
			cf.SetLastLoadStep((int)this.nudLastLS.Value);
			cf.SetNumberOfCheckPoints((int)this.nudNOPoints.Value);
			cf.SetApplicableType(this.cmbSelected.SelectedIndex);		
		}

		/// <summary>
		/// Formats a value in ObjectUtil's short display form. It is used both for the factor boxes
		/// and for each ratio in the detailed report.
		/// </summary>
		public static string ToDisplayString(object data)
		{
			return ObjectUtil.ToDisplayStringShort(data);
		}
		/// <summary>
		/// Shows a configuration on screen. The four load steps are written only when they fit
		/// under each control's current Maximum, the factors are shown as text, and the check-point
		/// count and section choice are always assigned.
		/// </summary>
		private void SetFactorsToScreen(FileASCE10ConfigurationFile cf)
		{
			int gravity = cf.GetGravityLoadStep();
			int deadLoad = cf.GetDeadLoadStep();
			int firstLS = cf.GetFirstLoadStep();
			int lastLS = cf.GetLastLoadStep();
			if(this.NoSeaStarData)
			{
				nudLsGravity.Maximum	= gravity;
				nudLsDeadLoad.Maximum	= deadLoad;
				nudFirstLS.Maximum		= firstLS;
				nudLastLS.Maximum		= lastLS;
			}
			// A stored step above the current limit is ignored, and the control keeps its value.
			if(gravity <= nudLsGravity.Maximum)
			{
				nudLsGravity.Value	= gravity;
			}
			if(deadLoad <= nudLsDeadLoad.Maximum)
			{
				nudLsDeadLoad.Value	= deadLoad;
			}			
			if(firstLS <= nudFirstLS.Maximum)
			{
				nudFirstLS.Value	= firstLS;
			}			
			if(lastLS <= nudLastLS.Maximum)
			{
				nudLastLS.Value		= lastLS;
			}

			this.txtGravityLfASD.Text   = ToDisplayString(cf.GetGravityFactor());
			this.txtDeadLfASD.Text	 = ToDisplayString(cf.GetDeadLoadFactor());
			this.txtLiveLfASD.Text		 = ToDisplayString(cf.GetLiveLoadFactor());
			this.txtASIF.Text		 = ToDisplayString(cf.GetAllowableStressIncreaseFactor());

			// NumericUpDown throws ArgumentOutOfRangeException for a value outside 2 to 10, the
			// designer range of this control, so the stored count must lie in that range.
			this.nudNOPoints.Value = cf.GetNumberOfCheckPoints();
			// The stored index must be valid for the configuration's section list, or the
			// assignment throws.
			this.cmbSelected.SelectedIndex = cf.GetApplicableType();
		}

		/// <summary>
		/// Returns the gravity, dead-load and live-load factors in that order, built from the box
		/// strings. The single-member path builds the same triple from the numbers stored in the
		/// configuration.
		/// </summary>
		private Double3D GetAmplificationFactors()
		{
			return new Double3D(txtGravityLfASD.Text, txtDeadLfASD.Text, txtLiveLfASD.Text);
		}

		/// <summary>
		/// Validates the step order, gathers the members for the chosen section option and the
		/// check-point ratios, then saves the screen values and starts the bulk check. Nothing is
		/// saved when the step order is refused or no member qualifies.
		/// </summary>
		private void btnPerform_Click(object sender, System.EventArgs e)
		{
			int gravityLs = (int)this.nudLsGravity.Value;
			int deadLs = (int)this.nudLsDeadLoad.Value;
			// Each check needs the forces stored at both the gravity and the dead-load steps. A
			// dead-load step before the gravity step is refused.
			if(deadLs < gravityLs)
			{
				MessageBox.Show("The load step number for the Dead Load cannot be smaller than that of the Gravity/Buoyancy load.");
				return;
			}

			int lsStart = (int)this.nudFirstLS.Value;
			// A last step past the static steps selects the response-spectrum steps in
			// PerformASCE10Check.
			int lsEnd0 = (int)this.nudLastLS.Value;

			Double3D factors = GetAmplificationFactors();

			xSubModel subModel = editMacro.GetSubModel();
			// Members come from the participated generic members of the macro's sub model,
			// filtered by the section option index.
			IList mList = ASCE10Util.GetMemberListForCodeCheck(this.cmbSelected.SelectedIndex, subModel.GetParticipatedGenericMemberList().GetValueList());
			// The count of these ratios sets how many locations are checked for each member and
			// step.
			ArrayList ratios = FileASCE10ConfigurationFile.GetCheckLocationRatioss((int)this.nudNOPoints.Value);
			// Warnings are collected in a shared static list, so they are cleared before each run.
			FrmMemberCodeCheckAiscI.WarningMessages.Clear();

			// An empty member list stops the run before the configuration is saved.
			if(mList.Count > 0)
			{
				FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(ConfigFile);
				SetAllParameters(cf);
				cf.Save();
				// The saved cf goes to the check, so the report headers show the values that were
				// just saved.
				PerformASCE10Check(mList, lsStart, lsEnd0, gravityLs, deadLs, editMacro, LoadCasePath, factors, ratios, cf, HydroParam);			
			}
			else
			{
				MessageBox.Show("No applicable members are selected.");
			}
		}


		/// <summary>
		/// Checks one member at one load step and writes its results. It first stores the member's
		/// forces when the step is the gravity or dead-load step. It then builds section forces at
		/// each check location from the step forces, the gravity forces, the stored forces of those
		/// two steps and their load factors. Each location is checked and its ratio goes into a
		/// tab-separated line of the detailed report. The larger of the start-half and end-half
		/// maxima controls, and it updates the binary file, the short report and, when it reaches 1
		/// or carries an error, the failed report.
		/// </summary>
		private static void PerformASCE10CheckOnMember(DrGenericMember member, 
			Double12D memforces, 
			int ls, int gravityLs, int deadLs, 
			Double3D factors, 
			ArrayList ratios, 
			SortedList LoadFactorsAtGravityLS, 
			SortedList LoadFactorsAtDeadLS,
			double GravitySFAtGravityLS,
			double GravitySFAtDeadLS,
			ArrayList ratios5,
			WriteToTextFile fileIR,
			FileMaxIrBinary fileIRb,
			SortedList shortReport, SortedList failedReport,
			SortedList ForcesAtGravityLs, 
			SortedList ForcesAtDeadLs, 
			SortedList LoadFactorsAtGivenLS,
			double aSIF,
			bool noCodeCheck,
			SortedList MemUpdates,
			string loadCasePath,
			WriteToTextFile fileErrorNum)
		{
			// SortedList.Add throws on a duplicate key, so each member must reach this method at
			// most once for the gravity step and once for the dead-load step.
			if(ls == gravityLs )
			{
				ForcesAtGravityLs.Add(member.ObjectNumber, memforces);
			}
			if(ls == deadLs )
			{
				ForcesAtDeadLs.Add(member.ObjectNumber, memforces);
			}
			// For steps outside the range this call only records forces.
			if(noCodeCheck)
			{
				return;
			}

			// MemUpdates must hold an entry for this member. The bulk run adds one for every
			// member in memList before the step loop.
			ASCE10MemberCCData memCC = (ASCE10MemberCCData)MemUpdates[member.ObjectNumber];

			// The current step's factors are matched to this member's own loads. The factors at
			// the gravity step and at the dead-load step are matched the same way below.
			SortedList MemberLoadFactorsCurrent = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtGivenLS);

			// The forces stored at the gravity step are passed as the checker's dead forces, and
			// those stored at the dead-load step as its live forces. Each is null when that step
			// has not yet been visited for this member.
			Double12D DeadForces = (Double12D)ForcesAtGravityLs[member.ObjectNumber];
			SortedList MemberLoadFactorsAtGravity = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtGravityLS);

			Double12D LiveForces = (Double12D)ForcesAtDeadLs[member.ObjectNumber];
			SortedList MemberLoadFactorsAtDead = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtDeadLS);

			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtGivenLS);

			Double12D forces2 = memforces;

			ArrayList LoadCaseFactors = new ArrayList();
			double memTrueLength = member.GetMemberTrueLength();
			// Forces are always built at the five quarter points. This list goes to the checker
			// for every location, whatever count the user chose.
			foreach(double r in ratios5)
			{
				Double12D dforce = FrmMemberCodeCheckASCE10I.GetUnModifiedAndModifiedForces(
					ls, gravityLs, deadLs, factors, r, GravitySF, memTrueLength,
					member.CanI.EndRelease, member.CanJ.EndRelease, memCC.RotMatrix,
					forces2, MemberLoadFactorsCurrent, 
					memCC.GravityForces, memCC.MemberLoads,
					DeadForces, LiveForces,
					GravitySFAtGravityLS, GravitySFAtDeadLS,
					MemberLoadFactorsAtGravity, MemberLoadFactorsAtDead,
					member.AngleInDegMSR);
				LoadCaseFactors.Add(dforce); 
			}
			// LoadCaseFactors0 holds the forces actually checked, one per user location.
			// LoadCaseFactors, the five-point list, goes to the checker as extra data.
			ArrayList LoadCaseFactors0 = LoadCaseFactors;
			// When the user's check points differ in number from the five quarter points, forces
			// are rebuilt at the user's points. Otherwise the five-point list serves both
			// purposes.
			if(ratios.Count != ratios5.Count)
			{
				LoadCaseFactors0 = new ArrayList();
				foreach(double r in ratios)
				{
					Double12D dforce = FrmMemberCodeCheckASCE10I.GetUnModifiedAndModifiedForces(
						ls, gravityLs, deadLs, factors, r, GravitySF, memTrueLength,
						member.CanI.EndRelease, member.CanJ.EndRelease, memCC.RotMatrix,
						forces2, MemberLoadFactorsCurrent, 
						memCC.GravityForces, memCC.MemberLoads,
						DeadForces, LiveForces,
						GravitySFAtGravityLS, GravitySFAtDeadLS,
						MemberLoadFactorsAtGravity, MemberLoadFactorsAtDead, 
						member.AngleInDegMSR);
					LoadCaseFactors0.Add(dforce);					
				}
			}

			DrGenericMember xbrace = memCC.GetAssociatedXBrace();
			// An associated cross brace that was not selected still has data in MemUpdates, added
			// during setup, so its axial force can be taken here.
			if(xbrace != null)
			{
				ASCE10MemberCCData memCC1 = (ASCE10MemberCCData)MemUpdates[xbrace.ObjectNumber];
				if(memCC1 != null)
				{
					// This overload takes the brace's own check data and the load case path in
					// place of stored step forces, and evaluates the brace at ratio 0.
					Double12D DeadForcesxbrace = FrmMemberCodeCheckASCE10I.GetUnModifiedAndModifiedForces(
						ls, gravityLs, deadLs, factors,0, GravitySF, xbrace.GetMemberTrueLength(),
						xbrace.CanI.EndRelease, xbrace.CanJ.EndRelease, memCC1.RotMatrix,
						MemberLoadFactorsCurrent, 
						memCC1.GravityForces, memCC1.MemberLoads,
						GravitySFAtGravityLS, GravitySFAtDeadLS,
						MemberLoadFactorsAtGravity, MemberLoadFactorsAtDead, 
						xbrace.AngleInDegMSR,
						memCC1, xbrace, loadCasePath);
					// Element 6 of the brace's end forces is stored as the associated member axial
					// force.
					memCC.AssociatedMemberAxialForce = DeadForcesxbrace.Data[6];
				}
			}		
			memCC.UpdateConnectionIAnAvAt();
			
			memCC.UpdateConnectionIAnAvAt();


			// Each detailed report line starts with the member name and the step. One tab-ended
			// ratio per location and the controlling comment follow.
			fileIR.Write(member.Name + "\t" + ls.ToString() + "\t");

			ControlMemberUr checkLocationUrStart = new ControlMemberUr();
			ControlMemberUr checkLocationUrEnd = new ControlMemberUr();
			DoubleString maxURatio = null;

			int indexDim = 0;
			// The locations are split into a start half and an end half. With 5 points the start
			// half is indices 0–2 and the end half is 2–4, so the middle point counts in both.
			// With 4 points the halves are 0–1 and 2–3.
			int indexEnd = LoadCaseFactors0.Count;
			int numOfLocations = indexEnd;
			// With 3 points both indices are 1, so the middle point counts in both halves. With 2
			// points they are 0 and 1, so each end stands alone.
			int indexCheckLocationU = (numOfLocations - 1)/2;
			int indexCheckLocationEnd = numOfLocations/2;
			for (int i=indexDim; i<indexEnd; i++) 
			{	
				// Only the EndJ part of each location's forces goes into Sec6Forces.
				Sec6Forces forces = new Sec6Forces(((Double12D)LoadCaseFactors0[i]).EndJ);
				// A null result means the checker failed. The loop stops, and the remaining
				// locations for this member and step get no ratio in the report line.
				SortedList Values = GetCodeCheckResults(member, forces, memCC, ls, LoadCaseFactors, aSIF);
				if(Values != null)
				{
					// URmax is the location's largest ratio, and its comment later fills the
					// Cntrl_Eq column.
					maxURatio = (DoubleString)Values["URmax"];
				}
				else
				{
					maxURatio = null;
					break;  // Error Encountered in mid way, do not continue;
				}

				if(maxURatio != null)
				{
					fileIR.Write(ToDisplayString(maxURatio.Data) + "\t");
					// A non-empty indicator is appended to the ratio's comment. The error and
					// warning counts go to the error-number file together with the zero-based
					// location index.
					string errorIndicator = FrmMemberCodeCheckASCE10I.GetErrorWarningIndicator(Values);
					if(errorIndicator.Length > 0)
					{
						maxURatio.Comment += errorIndicator;
						int cntErrors = FrmMemberCodeCheckASCE10I.GetNumberOfArrayListFrom(Values, "Error");
						int cntWarnings = FrmMemberCodeCheckASCE10I.GetNumberOfArrayListFrom(Values, "Warning");
						fileErrorNum.WriteLine(member.Name + " "+ i.ToString() + " "+ ls.ToString() + " " + cntErrors.ToString() + " " + cntWarnings.ToString());
					}
					// ratios is indexed by the same i, so its count must equal the count of
					// LoadCaseFactors0.
					if(i <= indexCheckLocationU)
					{
						checkLocationUrStart.Update(member.Name, ls, (double)ratios[i], maxURatio);
					}
					if(i >= indexCheckLocationEnd)
					{
						checkLocationUrEnd.Update(member.Name, ls, (double)ratios[i], maxURatio);
					}
				}
				else
				{
					// A result set without URmax still fills its column, with 0.0.
					fileIR.Write("0.0\t");
				}
			}
			ControlMemberUr controlMemberUr = null;
			// The larger of the start and end ratios controls. A tie goes to the start half.
			if(checkLocationUrStart.URS.Data >= checkLocationUrEnd.URS.Data)
			{
				controlMemberUr = checkLocationUrStart;
			}
			else
			{
				controlMemberUr = checkLocationUrEnd;
			}
			// The controlling half's comment ends the detailed line, under Cntrl_Eq.
			fileIR.WriteLine(controlMemberUr.URS.Comment);
			// The binary record keeps both halves' ratios as floats, start first, whichever half
			// controls.
			fileIRb.Write(new MemberIr(member.Name, member.ObjectNumber, ls,
				new Float2D((float)checkLocationUrStart.URS.Data, (float)checkLocationUrEnd.URS.Data)));


			// The short report keeps one entry per member, updated across all steps.
			ControlMemberUr d = (ControlMemberUr)shortReport[member.ObjectNumber];
			if(d == null)
			{
				// The first step stores controlMemberUr itself. Later steps are merged into it by
				// Update.
				shortReport.Add(member.ObjectNumber, controlMemberUr);
			}
			else
			{
				d.Update(controlMemberUr);
			}

			// A member is listed as failed when the controlling ratio reaches 1, or when the start
			// half carries an error mark.
			if(controlMemberUr.URS.Data >= 1 || (checkLocationUrStart.URS.Comment != null && checkLocationUrStart.URS.Comment.Contains("Error")))
			{
				ControlMemberUr dr = (ControlMemberUr)failedReport[member.ObjectNumber];
				if(dr == null)
				{
					// Unlike the short report, the failed report stores an object built with the
					// ControlMemberUr constructor from the controlling entry.
					failedReport.Add(member.ObjectNumber, new ControlMemberUr(controlMemberUr));
				}
				else
				{
					// A later ratio of 1 or more is merged with Update. An error-only result
					// replaces the stored entry with Set.
					if(controlMemberUr.URS.Data >= 1)
					{
						dr.Update(controlMemberUr);
					}
					else if(checkLocationUrStart.URS.Comment != null && checkLocationUrStart.URS.Comment.Contains("Error"))
					{
						dr.Set(controlMemberUr);
					}
				}
			}
		}

		/// <summary>
		/// Runs the check for one member at one step using the configuration saved in the load case
		/// folder, not the screen values. It returns the checker's result set for the controlling
		/// location, or null. The water and wave data come from DbScreen, and the check points are
		/// spaced evenly from the saved count.
		/// </summary>
		public static SortedList PerformASCE10CheckOneMemberOnly(DrGenericMember member, int loadStep)
		{
			string LoadCasePath = LoadCaseUtil.GetLoadCaseFullName();
			FileASCE10ConfigurationFile	fileAiscCfg = new FileASCE10ConfigurationFile(LoadCasePath);
			fileAiscCfg.Read();
			DfEditMacro em = DbScreen.LoadCaseEditMacro;
			HydroParameters hydroParam = new HydroParameters();
			if(em.IsWaveLoadApplied())
			{
				// The storm surge depth is written into the shared DbScreen water data before that
				// object sets hydroParam.
				DbScreen.LoadCaseWaterData.StormSurgeDepth = em.StormSurge;
				DrWaveData wd = DbScreen.LoadCaseWaveData;
				hydroParam.Set1(DbScreen.LoadCaseWaterData, wd);
			}
			else
			{
				hydroParam.Set(DbScreen.LoadCaseWaterData);
			}
			// The check points are evenly spaced from 0 to 1. For example, 5 points give 0, 0.25,
			// 0.5, 0.75 and 1.0. The dialog keeps the count between 2 and 10.
			int np = fileAiscCfg.GetNumberOfCheckPoints();
			ArrayList ratios = new ArrayList();
			double ratioInterval = 0;
			// With 4 points the interval is 1/3. The ratios are then 0, 1/3, 2/3 and a last value
			// reached by adding the interval three times.
			double checkInterval = 1.0/(np-1);
			for(int i=0; i< np; i++)
			{
				ratios.Add(ratioInterval);
				ratioInterval += checkInterval;
			}
			// The same step is passed as both first and last step, and the macro fills both macro
			// parameters.
			return PerformASCE10CheckOneMemberOnly(member, loadStep, loadStep, em, LoadCasePath, ratios, em,
				fileAiscCfg, hydroParam);

		}
		/// <summary>
		/// Single-member counterpart of the bulk loop. It limits the last step, runs the steps from
		/// GetLoadStepList and then any response-spectrum steps, and keeps the result of the latest
		/// check that found forces.
		/// </summary>
		private static SortedList PerformASCE10CheckOneMemberOnly(DrGenericMember member,
			int lsStart, int lsEnd0, DfEditMacro em, string loadCasePath, ArrayList ratios, DfEditMacro editMacro,
			FileASCE10ConfigurationFile cf, HydroParameters hydroParam)
		{
			// Without the model file no check runs and null is returned.
			if(!File.Exists(LoadCaseUtil.GetFullName("SSModel.phd")))
			{
				return null;
			}
			// lsEnd1 starts as the last static step in the results and is lowered to the request
			// when the request is smaller.
			int lsEnd1 = ToSeaStar.GetMaxLoadStep1(loadCasePath);
			if(lsEnd0 < 0)
			{
				lsEnd0 = lsEnd1;
			}
			if(lsEnd0 < lsEnd1)
			{
				lsEnd1 = lsEnd0;
			}
			double aSIF = cf.GetAllowableStressIncreaseFactor();

			// These steps and factors, and the gravity scale factors of the two steps, are read
			// once and shared by every step of the run.
			int gravityLs = cf.GetGravityLoadStep();
			int deadLs = cf.GetDeadLoadStep();
			Double3D loadFactors = new Double3D(cf.GetGravityFactor(), cf.GetDeadLoadFactor(), cf.GetLiveLoadFactor());

			SortedList subLoadStepFactorsGravity = em.GetLoadTotalFactorsAtLoadStep(gravityLs); 
			SortedList subLoadStepFactorsDead = em.GetLoadTotalFactorsAtLoadStep(deadLs); 
			double gravitySFAtGravityLS = DfEditMacro.GetGravitySF(subLoadStepFactorsGravity);
			double gravitySFAtDeadLS =  DfEditMacro.GetGravitySF(subLoadStepFactorsDead);

			// The check data for the member are built once and reused for every step.
			ASCE10MemberCCData memCC = new ASCE10MemberCCData(member);
			// Members of type 0 get no check. The bulk run lists these members in the report as
			// rejected.
			if(memCC.MemberType == 0)
			{
				return null;
			}

			bool connectionsOpenedNotAssigned = true;
			// The macro's IgnoreCanExtraWeight value of 1 is passed as true.
			memCC.GravityForces = member.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight==1, ref connectionsOpenedNotAssigned);

			// The five fixed quarter-point ratios used for the checker's extra force list.
			ArrayList abc5 = new ArrayList();
			abc5.Add(0.0);
			abc5.Add(0.25);
			abc5.Add(0.5);
			abc5.Add(0.75);
			abc5.Add(1.0);

			// These maps start empty for this member. The gravity and dead-load steps fill them
			// when they are visited.
			SortedList memForcesAtGravityLs = new SortedList();
			SortedList memForcesAtDeadLs = new SortedList();

			SortedList shortReport = new SortedList();
			SortedList failedReport = new SortedList();

			// steps2Be stays null until a step at or past the dead-load step is reached.
			SortedList steps2Be = null;
			SortedList memFORerturn = null;

			// For step 5 with gravity step 1 and dead-load step 2, the steps are 1, 2 and 5. The
			// first two only store forces, so the result of step 5 is returned.
			foreach(int ls in GetLoadStepList(lsStart, lsEnd1, gravityLs, deadLs))
			{
				// The single-member path runs the same step order as the bulk run. It returns the
				// result of the last step checked, or null when that step had no result.
				bool outOfRange = ls >= lsStart && ls <= lsEnd1 ? false : true;
				bool noCodeCheck = false;
				if(outOfRange)
				{
					if(ls == gravityLs || ls == deadLs)
					{
						noCodeCheck = true;
					}
				}
				if(ls >= deadLs)
				{
					steps2Be = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
				}
				int memNumber = member.ObjectNumber;
				Double12D fe = SeaPostFiles.GetBeam12EndForces(loadCasePath,ls,memNumber);
				if(fe != null)
				{
					// The net water pressure on the section ends is taken off the axial terms at
					// each end before the check. Element 0 is reduced by X and element 6 is
					// increased by Y.
					Double2D netEndWaterFor = member.GetCrossSectionNetWaterPressureEndForces(hydroParam.WaterSurfaceElev, hydroParam.WeightDensity);
					fe.Data[0] -= netEndWaterFor.X;
					fe.Data[6] += netEndWaterFor.Y;
					memFORerturn = PerformASCE10CheckOneMemberOnly(member,
						memCC,
						fe, ls, gravityLs, deadLs, loadFactors, ratios, 
						subLoadStepFactorsGravity,
						subLoadStepFactorsDead,
						gravitySFAtGravityLS,
						gravitySFAtDeadLS,
						abc5, 
						memForcesAtGravityLs,
						memForcesAtDeadLs,
						steps2Be, aSIF, noCodeCheck);
				}
			}
			// With 12 static steps and a request for step 14, lsEnd1 is 12 and lsEnd0 is 14. The
			// static loop then visits only the gravity and dead-load steps, step 13 is skipped
			// because it is below lsStart, and step 14 is checked and returned.
			if(lsEnd1 < lsEnd0 && LoadCaseUtil.RsmForceFileExist(loadCasePath))
			{
				FileRespForce frf = new FileRespForce(loadCasePath);
				int ls = lsEnd1 + 1;
				int ls2  = lsEnd1 + 2;
				if(ls2 > lsEnd0)
				{
					ls2 = 0;
				}
				steps2Be = editMacro.GetLoadTotalFactorsAtLoadStep(deadLs);
				if(ls >= lsStart)
				{
					int memNumber = member.ObjectNumber;
					Double12D fe = frf.GetForces(memNumber);
					if(fe != null)
					{
						// As in the bulk run, the positive case is the stored dead-load forces
						// plus the signed response forces.
						Double12D fe1 = new Double12D(fe);
						FileRespForce.ConvertForcesToSigns(fe1);
						Double12D fe0 = (Double12D)memForcesAtDeadLs[memNumber];
						Double12D fe2 = fe1;
						if(fe0 != null)
						{
							fe2 = fe0 + fe1;
						}
						memFORerturn = PerformASCE10CheckOneMemberOnly(member,
							memCC,
							fe2, ls, gravityLs, deadLs, loadFactors, ratios, 
							subLoadStepFactorsGravity,
							subLoadStepFactorsDead,
							gravitySFAtGravityLS,
							gravitySFAtDeadLS,
							abc5, 
							memForcesAtGravityLs,
							memForcesAtDeadLs,
							steps2Be, aSIF, false);
					}

				}
				if(ls2 > 0)
				{
					int memNumber = member.ObjectNumber;
					Double12D fe = frf.GetForces(memNumber);
					if(fe != null)
					{
						Double12D fe1 = new Double12D(fe);
						FileRespForce.ConvertForcesToSigns(fe1);
						Double12D fe0 = (Double12D)memForcesAtDeadLs[memNumber];
						// As in the bulk run, the negative case is the negated response forces
						// plus the stored dead-load forces.
						fe1.Multiply(-1);
						if(fe0 != null)
						{
							fe1.Add(fe0);
						}
						memFORerturn = PerformASCE10CheckOneMemberOnly(member,
							memCC,
							fe1, ls2, gravityLs, deadLs, loadFactors, ratios, 
							subLoadStepFactorsGravity,
							subLoadStepFactorsDead,
							gravitySFAtGravityLS,
							gravitySFAtDeadLS,
							abc5, 
							memForcesAtGravityLs,
							memForcesAtDeadLs,
							steps2Be, aSIF, false);
					}
				}
			}
			// Holds the result of the last call that found forces. It is null when no call found
			// forces, or when that call only stored forces or produced no result.
			return memFORerturn;

		}


		/// <summary>
		/// Checks one member at one step like PerformASCE10CheckOnMember, but writes no files and
		/// returns the result set of the location with the largest URmax. Each location's set gains
		/// a CheckLocation entry with its ratio, and a step that only stores forces returns null.
		/// </summary>
		private static SortedList PerformASCE10CheckOneMemberOnly(DrGenericMember member,
			ASCE10MemberCCData memCC,

			Double12D memforces, int ls, int gravityLs, int deadLs, 
			Double3D factors, 
			ArrayList ratios, 
			SortedList LoadFactorsAtGravityLS, 
			SortedList LoadFactorsAtDeadLS,
			double GravitySFAtGravityLS,
			double GravitySFAtDeadLS,
			ArrayList ratios5,
			SortedList ForcesAtGravityLs, 
			SortedList ForcesAtDeadLs, 
			SortedList LoadFactorsAtGivenLS,
			double aSIF,
			bool noCodeCheck)
		{
			if(ls == gravityLs )
			{
				ForcesAtGravityLs.Add(member.ObjectNumber, memforces);
			}
			if(ls == deadLs )
			{
				ForcesAtDeadLs.Add(member.ObjectNumber, memforces);
			}
			if(noCodeCheck)
			{
				return null;
			}

			SortedList MemberLoadFactorsCurrent = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtGivenLS);

			Double12D DeadForces = (Double12D)ForcesAtGravityLs[member.ObjectNumber];
			SortedList MemberLoadFactorsAtGravity = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtGravityLS);

			Double12D LiveForces = (Double12D)ForcesAtDeadLs[member.ObjectNumber];
			SortedList MemberLoadFactorsAtDead = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads, LoadFactorsAtDeadLS);

			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtGivenLS);

			Double12D forces2 = memforces;

			ArrayList LoadCaseFactors = new ArrayList();
			double memTrueLength = member.GetMemberTrueLength();
			foreach(double r in ratios5)
			{
				Double12D dforce = FrmMemberCodeCheckASCE10I.GetUnModifiedAndModifiedForces(
					ls, gravityLs, deadLs, factors, r, GravitySF, memTrueLength,
					member.CanI.EndRelease, member.CanJ.EndRelease, memCC.RotMatrix,
					forces2, MemberLoadFactorsCurrent, 
					memCC.GravityForces, memCC.MemberLoads,
					DeadForces, LiveForces,
					GravitySFAtGravityLS, GravitySFAtDeadLS,
					MemberLoadFactorsAtGravity, MemberLoadFactorsAtDead,
					member.AngleInDegMSR);
				LoadCaseFactors.Add(dforce); 
			}
			ArrayList LoadCaseFactors0 = LoadCaseFactors;
			if(ratios.Count != ratios5.Count)
			{
				LoadCaseFactors0 = new ArrayList();
				foreach(double r in ratios)
				{
					Double12D dforce = FrmMemberCodeCheckASCE10I.GetUnModifiedAndModifiedForces(
						ls, gravityLs, deadLs, factors, r, GravitySF, memTrueLength,
						member.CanI.EndRelease, member.CanJ.EndRelease, memCC.RotMatrix,
						forces2, MemberLoadFactorsCurrent, 
						memCC.GravityForces, memCC.MemberLoads,
						DeadForces, LiveForces,
						GravitySFAtGravityLS, GravitySFAtDeadLS,
						MemberLoadFactorsAtGravity, MemberLoadFactorsAtDead, 
						member.AngleInDegMSR);
					LoadCaseFactors0.Add(dforce);					
				}
			}


			ControlMemberUr checkLocationUrStart = new ControlMemberUr();
			ControlMemberUr checkLocationUrEnd = new ControlMemberUr();
			DoubleString maxURatio = null;
			DoubleString maxURatio0 = null;

			SortedList Values0 = null;


			// Keeps the result set with the largest URmax over all check points. The first
			// non-null set is the starting value, and ties keep the earlier location.
			for (int i=0; i<LoadCaseFactors0.Count; i++) 
			{	
				Sec6Forces forces = new Sec6Forces(((Double12D)LoadCaseFactors0[i]).EndJ);
				// Unlike the bulk path, a null result does not stop this loop, so
				// GetCodeCheckResults may show one message for each failing location.
				SortedList Values = GetCodeCheckResults(member, forces, memCC, ls, LoadCaseFactors, aSIF);
				if(Values0 == null)
				{
					Values0 = Values;
				}
				if(Values != null)
				{
					// The location ratio is stored with the results so that callers can tell which
					// point controlled.
					Values.Add("CheckLocation", ratios[i]);
					maxURatio = (DoubleString)Values["URmax"];
					if(maxURatio != null)
					{
						if(maxURatio0 == null)
						{
							maxURatio0 = maxURatio;
						}
						else
						{
							if(maxURatio.Data > maxURatio0.Data)
							{
								Values0 = Values;
								maxURatio0 = maxURatio;
							}
						}
					}
				}
			}
			return Values0;
		}
		/// <summary>
		/// Builds the step order for the run. The gravity and dead-load steps go first when they
		/// come before the range, so their forces are stored before any step that needs them. For
		/// example, with start 5, end 7, gravity 1 and dead 2 the list is 1, 2, 5, 6, 7. With
		/// gravity and dead both at 1 it is 1, 5, 6, 7.
		/// </summary>
		public static ArrayList GetLoadStepList(int lsStart, int lsEnd1, int gravityLs, int deadLs)
		{
			ArrayList al = new ArrayList();
			if(gravityLs  < lsStart)
			{
				al.Add(gravityLs );
			}
			// A dead-load step equal to the gravity step is listed only once. A second visit would
			// make SortedList.Add throw on the keys already stored in both force maps.
			if(deadLs  < lsStart && deadLs != gravityLs)
			{
				al.Add(deadLs);
			}
			// When lsStart is past lsEnd1 this loop adds nothing, and only the earlier gravity and
			// dead-load steps remain.
			for(int ls = lsStart; ls <= lsEnd1; ls++)
			{
				al.Add(ls);
			}
			return al;
		}
		/// <summary>
		/// Runs the bulk check for the given members and writes every report file into the load
		/// case folder. It opens the error-number and detailed report files and builds check data
		/// for each member and any associated cross brace. It then visits each step from
		/// GetLoadStepList and each member in ascending object number, followed by up to two
		/// response-spectrum steps. It returns false when the model file or a report file is
		/// missing or cannot be opened, and true once the failed-member report is written.
		/// </summary>
		public static bool PerformASCE10Check(IList nList, 
			int lsStart, int lsEnd0, int gravityLs, int deadLs, 
			DfEditMacro em, string loadCasePath, 
			Double3D factors, ArrayList ratios, 
			FileASCE10ConfigurationFile cf,
			HydroParameters hydroParam)
		{
			// Without SSModel.phd in the load case folder, nothing is written and false is
			// returned.
			if(!File.Exists(FileUtil.GetFullName(loadCasePath, "SSModel.phd")))
			{
				return false;
			}
			// The error-count file and the summary file must both open. If either fails, the run
			// stops before any check.
			WriteToTextFile fileMErrorNum = new WriteToTextFile(loadCasePath, "ASCE10CodeCheckMemErrorNumbers.txt");
			if(fileMErrorNum.OpenFileToWrite(true) == null)
			{
				return false;
			}

			WriteToTextFile fileM1 = new WriteToTextFile(loadCasePath, "ASCE10CodeCheckMemIr.txt");
			if(fileM1.OpenFileToWrite(true) == null)
			{
				return false;
			}
			
			double aSIF = cf.GetAllowableStressIncreaseFactor();

			// The header records the standard, the creation time, the folder and a version line,
			// then the configuration through WriteHeaderInfoTo.
			fileM1.WriteLine("//ASCE/SEI 10-15 Code Check Summary Report (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			fileM1.WriteLine("//Analysis Folder = " + loadCasePath);
			fileM1.WriteLine("1 = Version Number");
			cf.WriteHeaderInfoTo(fileM1);
			fileMErrorNum.WriteLine("//ASCE/SEI 10-15 Code Check Report of Numbers of Error and Warning Messages (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			fileMErrorNum.WriteLine("//Analysis Folder = " + loadCasePath);
			fileMErrorNum.WriteLine("1 = Version Number"); 
			fileMErrorNum.WriteLine("//Member_Name Loc_Id LoadStep #_of_Errors #_of_Warnings");
			// The factors at the gravity and dead-load steps, and their gravity scale factors, are
			// read once for the whole run.
			SortedList subLoadStepFactorsGravity = em.GetLoadTotalFactorsAtLoadStep(gravityLs); 
			SortedList subLoadStepFactorsDead = em.GetLoadTotalFactorsAtLoadStep(deadLs); 
			double gravitySFAtGravityLS = DfEditMacro.GetGravitySF(subLoadStepFactorsGravity);
			double gravitySFAtDeadLS =  DfEditMacro.GetGravitySF(subLoadStepFactorsDead);

			ArrayList rejectionList = new ArrayList();

			// memList holds the members to check and memCCList their check data, both keyed by
			// object number. Add throws if nList holds two members with the same number.
			SortedList memList = new SortedList();
			SortedList memCCList = new SortedList();
			bool connectionsOpenedNotAssigned = true;
			// Members with object numbers of 0 or less are skipped without any message.
			foreach(DrGenericMember element in nList)
			{
				if(element.ObjectNumber > 0)
				{
					// Members whose check data report type 0 are only listed as rejected. They get
					// no data, no gravity forces and no check.
					ASCE10MemberCCData memCC = new ASCE10MemberCCData(element);
					if(memCC.MemberType == 0)
					{
						rejectionList.Add(memCC.Name);
						continue;
					}

					memCC.GravityForces = element.GetFixedEndLocalForcesFromGravity(em.IgnoreCanExtraWeight==1, ref connectionsOpenedNotAssigned);
					memCCList.Add(element.ObjectNumber, memCC);

					memList.Add(element.ObjectNumber, element);
				}
			}

			// The values are first moved to a separate list, so the brace pass below can add to
			// memCCList without changing the collection it enumerates.
			ArrayList members = new ArrayList();
			foreach(ASCE10MemberCCData memCC in memCCList.GetValueList())
			{
				members.Add(memCC);
			}
			// The flag is set to true again before the brace pass, as it was before the member
			// pass.
			connectionsOpenedNotAssigned = true;
			foreach(ASCE10MemberCCData memCC in members)
			{
				DrGenericMember xbrace = memCC.GetAssociatedXBrace();
				if(xbrace != null)
				{
					// Braces outside the selection get check data, so their forces can be used,
					// but they are not added to memList and so are never checked themselves.
					if(!memCCList.Contains(xbrace.ObjectNumber))
					{
						ASCE10MemberCCData memCC1 = new ASCE10MemberCCData(xbrace);
						memCC1.GravityForces = xbrace.GetFixedEndLocalForcesFromGravity(em.IgnoreCanExtraWeight==1, ref connectionsOpenedNotAssigned);
						memCCList.Add(xbrace.ObjectNumber, memCC1);
					}
				}
			}

			// Rejected names are written as a commented warning in the detailed report, above the
			// column headers.
			if(rejectionList.Count > 0)
			{
				fileM1.WriteCommentedMessageForNameList("Warning! The following Members have an undedfined Member Code Check Type (Post Leg, Other Member, or Redundant Member) and no code check are performed on them: ", rejectionList);
			}
			
			rejectionList = null;

			// The member status data shared through DbScreen go back to their defaults before any
			// result is written.
			DbScreen.IRDataStatusMember.SetDefault();
			// lsEnd1 is the last static step in the results. lsEnd0 is the last step the user
			// asked for. A negative request means all static steps are run.
			int lsEnd1 = ToSeaStar.GetMaxLoadStep1(loadCasePath);
			if(lsEnd0 < 0)
			{
				lsEnd0 = lsEnd1;
			}
			// A request below the last static step limits the static loop to that step, and then
			// no response-spectrum steps are run.
			if(lsEnd0 < lsEnd1)
			{
				lsEnd1 = lsEnd0;
			}
			// The request goes past the static steps only when response-spectrum steps were asked
			// for, so their meaning is recorded in the report header.
			if(lsEnd0 > lsEnd1)
			{
				fileM1.WriteLine("LS = "+ (lsEnd1 + 1).ToString() +" for positive member forces from RSA");
				fileM1.WriteLine("LS = "+ (lsEnd1 + 2).ToString() +" for negative member forces from RSA");
			}
			// With ratios 0, 0.5 and 1, the next lines are "3 0 0.5 1" and a header ending in UR1,
			// UR2, UR3 and Cntrl_Eq.
			fileM1.WriteLine("//# Lc1 Lc2 Lc3 ...");
			fileM1.Write(ratios.Count.ToString() + " ");
			foreach(double r in ratios)
			{
				fileM1.Write(r.ToString() + " ");
			}
			fileM1.WriteLine("");
			fileM1.Write("//Member_Name\tLoad_Step");
			int cnt = 0;
			foreach(double a in ratios)
			{
				cnt++;
				fileM1.Write("\tUR" + cnt.ToString());
			}
			fileM1.WriteLine("\tCntrl_Eq");

			// The binary pair receives one record for each member at each checked step, holding
			// the start and end maxima.
			FileMaxIrBinary fileIRb = new FileMaxIrBinary(loadCasePath, "ASCE10CodeCheck.mem.irb", "ASCE10CodeCheck.mem.irc");
			fileIRb.OpenToWrite();

			// Both are keyed by object number and filled across all steps by
			// PerformASCE10CheckOnMember.
			SortedList shortReport = new SortedList();
			SortedList failedReport = new SortedList();

			ArrayList abc5 = new ArrayList();
			abc5.Add(0.0);
			abc5.Add(0.25);
			abc5.Add(0.5);
			abc5.Add(0.75);
			abc5.Add(1.0);

			// These maps are filled during the gravity and dead-load steps and read by every later
			// step and by the response-spectrum steps.
			SortedList memForcesAtGravityLs = new SortedList();
			SortedList memForcesAtDeadLs = new SortedList();

			SortedList steps2Be = null;

			// Next is called twice per step, so the bar counts half steps against lsEnd0 −
			// lsStart.
			FrmStatusReport frmCodeCheck = new FrmStatusReport("Processing ASCE 10-15 Member Code Check ...", lsEnd0 - lsStart);
			foreach(int ls in GetLoadStepList(lsStart, lsEnd1, gravityLs, deadLs))
			{
				// Only the gravity and dead-load steps can fall outside the range. For them the
				// forces are stored and no check is made.
				bool outOfRange = ls >= lsStart && ls <= lsEnd1 ? false : true;
				bool noCodeCheck = false;
				if(outOfRange)
				{
					if(ls == gravityLs || ls == deadLs)
					{
						noCodeCheck = true;
					}
				}
				// Load factors are refreshed only from the dead-load step onward. Steps before it
				// keep the previous value, which is null at the start.
				if(ls >= deadLs)
				{
					steps2Be = em.GetLoadTotalFactorsAtLoadStep(ls);
				}
				frmCodeCheck.Next();
				foreach(int memNumber in memList.GetKeyList())
				{
					// A member without end forces at this step is skipped and gets no detailed
					// line or binary record for it.
					Double12D fe = SeaPostFiles.GetBeam12EndForces(loadCasePath,ls,memNumber);
					if(fe != null)
					{
						DrGenericMember mem = (DrGenericMember)memList[memNumber];
						if(mem != null)
						{
							Double2D netEndWaterFor = mem.GetCrossSectionNetWaterPressureEndForces(hydroParam.WaterSurfaceElev, hydroParam.WeightDensity);
							fe.Data[0] -= netEndWaterFor.X;
							fe.Data[6] += netEndWaterFor.Y;
							PerformASCE10CheckOnMember(mem,
								fe,
								ls, gravityLs, deadLs, factors, ratios, 
								subLoadStepFactorsGravity,
								subLoadStepFactorsDead,
								gravitySFAtGravityLS,
								gravitySFAtDeadLS,
								abc5, 
								fileM1, fileIRb,
								shortReport, failedReport,
								memForcesAtGravityLs,
								memForcesAtDeadLs,
								steps2Be, aSIF, noCodeCheck,
								memCCList, loadCasePath, fileMErrorNum);
						}
					}
				}
				frmCodeCheck.Next();
			}
			if(lsEnd1 < lsEnd0 && LoadCaseUtil.RsmForceFileExist(loadCasePath))
			{
				FileRespForce frf = new FileRespForce(loadCasePath);
				// Response-spectrum results use the two step numbers just past the last static
				// step: lsEnd1 + 1 for positive forces and lsEnd1 + 2 for negative forces. For
				// example, with 12 static steps these are 13 and 14.
				int ls = lsEnd1 + 1;
				int ls2  = lsEnd1 + 2;
				// The negative step is only run when the requested last step reaches it. Zero
				// marks it as skipped.
				if(ls2 > lsEnd0)
				{
					ls2 = 0;
				}
				// Both response-spectrum steps use the load factors of the dead-load step.
				steps2Be = em.GetLoadTotalFactorsAtLoadStep(deadLs);
				// The positive step is skipped when the first requested step is past it, for
				// example when only step 14 is asked for.
				if(ls >= lsStart)
				{
					foreach(int memNumber in memList.GetKeyList())
					{
						DrGenericMember mem = (DrGenericMember)memList[memNumber];
						Double12D fe = frf.GetForces(memNumber);
						bool codeCheckPerformed = false;
						if(fe != null)
						{
							Double12D fe1 = new Double12D(fe);
							FileRespForce.ConvertForcesToSigns(fe1);
							if(mem != null)
							{
								Double12D fe0 = (Double12D)memForcesAtDeadLs[memNumber];
								Double12D fe2 = fe1;
								if(fe0 != null)
								{
									// The positive response-spectrum step is the forces at the
									// dead-load step plus the signed response forces. For example,
									// a dead axial of 10 and a response of 4 give 14. Without
									// dead-load forces for this member, the response forces are
									// used alone.
									fe2 = fe0 + fe1;
								}
								PerformASCE10CheckOnMember(mem,
									fe2, ls, gravityLs, deadLs, factors, ratios, 
									subLoadStepFactorsGravity,
									subLoadStepFactorsDead,
									gravitySFAtGravityLS,
									gravitySFAtDeadLS,
									abc5, 
									fileM1, fileIRb,
									shortReport, failedReport,
									memForcesAtGravityLs,
									memForcesAtDeadLs,
									steps2Be, aSIF, false,
									memCCList, loadCasePath, fileMErrorNum);
								codeCheckPerformed = true;
							}
						}
						// A member without response forces still gets a zero record for this step,
						// so the binary file holds an entry for every member at every response
						// step.
						if(!codeCheckPerformed)
						{
							fileIRb.Write(new MemberIr(mem.Name, mem.ObjectNumber, ls,
								new Float2D()));
						}
					}
				}
				if(ls2 > 0)
				{
					foreach(int memNumber in memList.GetKeyList())
					{
						DrGenericMember mem = (DrGenericMember)memList[memNumber];
						Double12D fe = frf.GetForces(memNumber);
						bool codeCheckPerformed = false;
						if(fe != null)
						{
							Double12D fe1 = new Double12D(fe);
							FileRespForce.ConvertForcesToSigns(fe1);
							if(mem != null)
							{
								Double12D fe0 = (Double12D)memForcesAtDeadLs[memNumber];
								// The negative response-spectrum step is the dead-load forces
								// minus the response forces. For example, 10 and 4 give 6. The
								// response forces are negated first so that adding the dead-load
								// forces gives the difference.
								fe1.Multiply(-1);
								if(fe0 != null)
								{
									fe1.Add(fe0);
								}
								PerformASCE10CheckOnMember(mem,
									fe1, ls2, gravityLs, deadLs, factors, ratios, 
									subLoadStepFactorsGravity,
									subLoadStepFactorsDead,
									gravitySFAtGravityLS,
									gravitySFAtDeadLS,
									abc5, 
									fileM1, fileIRb,
									shortReport, failedReport,
									memForcesAtGravityLs,
									memForcesAtDeadLs,
									steps2Be, aSIF, false,
									memCCList, loadCasePath, fileMErrorNum);
								codeCheckPerformed = true;
							}
						}
						if(!codeCheckPerformed)
						{
							fileIRb.Write(new MemberIr(mem.Name, mem.ObjectNumber, ls2,
								new Float2D()));
						}
					}
				}
			}
			// The progress window and the three open files are closed before the short and failed
			// reports are written.
			frmCodeCheck.Exit();
			fileM1.CloseFileToWrite();
			fileIRb.CloseToWrite();
			fileMErrorNum.CloseFileToWrite();
			// The short report is written from every member checked. The failed report then lists
			// only the members kept in failedReport.
			ControlMemberUr.WriteAllData(loadCasePath, shortReport, cf);
			WriteToTextFile fileIRFailed = new WriteToTextFile(loadCasePath, "ASCE10CodeCheckMemIrFailed.txt");
			// Success is judged by FileToWrite. A null writer ends the run with false after the
			// short report has already been written.
			fileIRFailed.OpenFileToWriteAlways();
			if(fileIRFailed.FileToWrite == null)
			{
				return false;
			}

			fileIRFailed.WriteLine("//Version=0 ASCE/SEI 10-15 Code Check Report for Failed Members (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			cf.WriteHeaderInfoTo(fileIRFailed);
			fileIRFailed.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq");
			// Each failed member's line comes from the shortReport entry with the same object
			// number and is written under the column header.
			foreach(int name in failedReport.GetKeyList())
			{	   
				ControlMemberUr stype = (ControlMemberUr)shortReport[name];
				stype.Write(fileIRFailed);
			}
			fileIRFailed.CloseFileToWrite();
			return true;
		}


		private void RemoveEndPressureForces(Double12D forces, int loadStep, double ratio2I, double buoyancySF, DrGenericMember member)
		{
			// No correction is applied at step 0 or below, with a zero buoyancy factor, without
			// water depth, or when the point is at or above the water surface.
			if(loadStep <= 0 || buoyancySF == 0)
			{
				return;
			}
			if(this.HydroParam.WaterDepth <= 0)
			{
				return;
			}
			double wsElev = HydroParam.WaterSurfaceElev;
			double iElev = member.GetLocationToIEnd(ratio2I).Z;
			if( wsElev <= iElev)
			{
				return;
			}
			double force = member.GetCrossSectionNetWaterPressureForceAt(iElev, HydroParam.WaterSurfaceElev, HydroParam.WeightDensity);
			if(force == 0)
			{
				return;
			}
			force *= buoyancySF;
			// The same scaled pressure force is added to both axial terms, 0 and 6.
			forces.Data[0] = forces.Data[0] + force;
			forces.Data[6] = forces.Data[6] + force;
		}
		/// <summary>
		/// Runs the checker on one location's section forces with the member's check data, the
		/// step, the five-point force list and aSIF. It returns the keyed results that callers
		/// read, such as URmax.
		/// </summary>
		private static SortedList GetCodeCheckResults(DrGenericMember member, 
			Sec6Forces mForces, 
			ASCE10MemberCCData memCC,
			int loadStep,
			ArrayList forces5,
			double aSIF)
		{
			SortedList values = null;
			// Any exception from the checker is shown to the user and turned into null. Callers
			// treat null as a stop for that member and step.
			try
			{
				return FrmMemberCodeCheckASCE10I.ProcessChapter3(memCC, mForces, loadStep, forces5, memCC.SecAISC1, aSIF, null, null);
			}
			catch(Exception e)
			{
				// The message includes the stack trace. In the bulk run the caller stops at the
				// first failure, so at most one message appears for each member and step there.
				MessageUtil.BadData("Cannot process the member code check.\r\n" + e.Message + e.StackTrace);
			}
			return values;
		}

		/// <summary>
		/// Done only closes the form, and nothing on screen is saved.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			this.Close();			
		}

		private void btnDetailedReport_Click(object sender, System.EventArgs e)
		{
			// Opens the detailed report that PerformASCE10Check writes in the current load case
			// folder.
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/ASCE10CodeCheckMemIr.txt");
		}

		private void btnShortReport_Click(object sender, System.EventArgs e)
		{
			// Opens the short report file in the current load case folder.
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/ASCE10CodeCheckMemIrShort.txt");	
		}

		private void btnFail_Click(object sender, System.EventArgs e)
		{
			// Opens the failed-member report, the last file PerformASCE10Check writes.
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/ASCE10CodeCheckMemIrFailed.txt");
		}

		/// <summary>
		/// HydroParam from the Load handler goes along, so the single-member form works with the
		/// same water and wave data.
		/// </summary>
		private void btnIndividual_Click(object sender, System.EventArgs e)
		{
			// The single-member form gets the current screen values without saving them.
			FileASCE10ConfigurationFile cf = new FileASCE10ConfigurationFile(ConfigFile);
			SetAllParameters(cf);
			(new FrmMemberCodeCheckASCE10I(this, cf, editMacro, null, HydroParam)).Show();
		}

		/// <summary>
		/// Only the text boxes change. The configuration stays unchanged until Save or Perform.
		/// </summary>
		private void btnResetFactors_Click_1(object sender, System.EventArgs e)
		{

			// Only the three amplification factors are reset. The stress increase factor and the
			// load steps keep their values.
			if(!((MessageUtil.Confirmation("Do you really want to reset the response amplication factors")).Equals(DialogResult.Yes)))
			{
				return;
			}

			this.txtGravityLfASD.Text		= "1.0";
			this.txtDeadLfASD.Text		= "1.0";
			this.txtLiveLfASD.Text		= "1.0";
		}

		/// <summary>
		/// Opens the override editor on DbScreen's ASCE 10 member data as a modal dialog.
		/// </summary>
		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			(new FrmDxGenericMemberASCE10(DbScreen.DxMemberASCE10, null)).ShowDialog();		
		}

		private void cmbSelected_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SpecialNote(cmbSelected.SelectedIndex);
		}
		private void SpecialNote(int type)
		{
			this.lblNote.Text = "ASCE 10-15 Code Check is implmented for members with Angle sections only.";
		}

		/// <summary>
		/// Each label is followed by a comma and a space, including the last one.
		/// </summary>
		private void btnAppSecs_Click(object sender, System.EventArgs e)
		{
			int selted = this.cmbSelected.SelectedIndex;
			string message = "Applicable Section Types: ";
			// Section types are listed only for the first two choices. The tubular choice shows
			// only the heading.
			if(selted == 0 || selted == 1)
			{
				foreach(int code in ASCE10Util.CurrentImplementedTypes)
				{
					message += SecAISC.GetTypeLabel(code) + ", ";
				}
			}
			MessageBox.Show(message);	
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.grpSpecial = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtASIF = new System.Windows.Forms.TextBox();
			this.btnSaveFactors = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnResetFactors = new System.Windows.Forms.Button();
			this.txtGravityLfASD = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtLiveLfASD = new System.Windows.Forms.TextBox();
			this.txtDeadLfASD = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.nudLsGravity = new System.Windows.Forms.NumericUpDown();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.nudLsDeadLoad = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.tabRun = new System.Windows.Forms.TabPage();
			this.btnOverride = new System.Windows.Forms.Button();
			this.btnIndividual = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAppSecs = new System.Windows.Forms.Button();
			this.lblNote = new System.Windows.Forms.Label();
			this.nudNOPoints = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudFirstLS = new System.Windows.Forms.NumericUpDown();
			this.cmbSelected = new System.Windows.Forms.ComboBox();
			this.nudLastLS = new System.Windows.Forms.NumericUpDown();
			this.lblLoadSteps = new System.Windows.Forms.Label();
			this.btnFail = new System.Windows.Forms.Button();
			this.btnShortReport = new System.Windows.Forms.Button();
			this.btnDetailedReport = new System.Windows.Forms.Button();
			this.btnPerform = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.lblAnalysisCase = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.grpSpecial.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).BeginInit();
			this.tabRun.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabParameters);
			this.tabControl1.Controls.Add(this.tabRun);
			this.tabControl1.Location = new System.Drawing.Point(9, 10);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(517, 362);
			this.tabControl1.TabIndex = 0;
			// 
			// tabParameters
			// 
			this.tabParameters.Controls.Add(this.lblAnalysisCase);
			this.tabParameters.Controls.Add(this.grpSpecial);
			this.tabParameters.Controls.Add(this.btnSaveFactors);
			this.tabParameters.Controls.Add(this.groupBox3);
			this.tabParameters.Controls.Add(this.label44);
			this.tabParameters.Controls.Add(this.nudLsGravity);
			this.tabParameters.Controls.Add(this.label43);
			this.tabParameters.Controls.Add(this.label42);
			this.tabParameters.Controls.Add(this.nudLsDeadLoad);
			this.tabParameters.Controls.Add(this.label6);
			this.tabParameters.Location = new System.Drawing.Point(4, 22);
			this.tabParameters.Margin = new System.Windows.Forms.Padding(2);
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.Padding = new System.Windows.Forms.Padding(2);
			this.tabParameters.Size = new System.Drawing.Size(509, 336);
			this.tabParameters.TabIndex = 0;
			this.tabParameters.Text = "Global Factors";
			this.tabParameters.UseVisualStyleBackColor = true;
			// 
			// grpSpecial
			// 
			this.grpSpecial.Controls.Add(this.label9);
			this.grpSpecial.Controls.Add(this.txtASIF);
			this.grpSpecial.Location = new System.Drawing.Point(12, 225);
			this.grpSpecial.Margin = new System.Windows.Forms.Padding(2);
			this.grpSpecial.Name = "grpSpecial";
			this.grpSpecial.Padding = new System.Windows.Forms.Padding(2);
			this.grpSpecial.Size = new System.Drawing.Size(499, 47);
			this.grpSpecial.TabIndex = 144;
			this.grpSpecial.TabStop = false;
			this.grpSpecial.Text = "Special Parameter";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(9, 20);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(239, 15);
			this.label9.TabIndex = 122;
			this.label9.Text = "Allowable Stress Increase Factor (ASIF)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtASIF
			// 
			this.txtASIF.Location = new System.Drawing.Point(253, 20);
			this.txtASIF.Margin = new System.Windows.Forms.Padding(2);
			this.txtASIF.Name = "txtASIF";
			this.txtASIF.Size = new System.Drawing.Size(124, 20);
			this.txtASIF.TabIndex = 121;
			this.txtASIF.Text = "1.0";
			this.txtASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnSaveFactors
			// 
			this.btnSaveFactors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveFactors.Location = new System.Drawing.Point(94, 291);
			this.btnSaveFactors.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveFactors.Name = "btnSaveFactors";
			this.btnSaveFactors.Size = new System.Drawing.Size(336, 24);
			this.btnSaveFactors.TabIndex = 142;
			this.btnSaveFactors.Text = "Save Global Parameters in this tab for Future Usage";
			this.btnSaveFactors.Click += new System.EventHandler(this.btnSaveFactors_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnResetFactors);
			this.groupBox3.Controls.Add(this.txtGravityLfASD);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txtLiveLfASD);
			this.groupBox3.Controls.Add(this.txtDeadLfASD);
			this.groupBox3.Location = new System.Drawing.Point(12, 108);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(499, 96);
			this.groupBox3.TabIndex = 141;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Analysis Load/Response Amplification Factors";
			// 
			// btnResetFactors
			// 
			this.btnResetFactors.Location = new System.Drawing.Point(201, 63);
			this.btnResetFactors.Margin = new System.Windows.Forms.Padding(2);
			this.btnResetFactors.Name = "btnResetFactors";
			this.btnResetFactors.Size = new System.Drawing.Size(283, 22);
			this.btnResetFactors.TabIndex = 127;
			this.btnResetFactors.Text = "Reset Factors to their Default Values";
			this.btnResetFactors.UseVisualStyleBackColor = true;
			this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click_1);
			// 
			// txtGravityLfASD
			// 
			this.txtGravityLfASD.Location = new System.Drawing.Point(201, 26);
			this.txtGravityLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtGravityLfASD.Name = "txtGravityLfASD";
			this.txtGravityLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtGravityLfASD.TabIndex = 125;
			this.txtGravityLfASD.Text = "1.0";
			this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 28);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(182, 15);
			this.label17.TabIndex = 124;
			this.label17.Text = "Load Amplification Factors";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLiveLfASD
			// 
			this.txtLiveLfASD.Location = new System.Drawing.Point(408, 27);
			this.txtLiveLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtLiveLfASD.Name = "txtLiveLfASD";
			this.txtLiveLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtLiveLfASD.TabIndex = 123;
			this.txtLiveLfASD.Text = "1.0";
			this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDeadLfASD
			// 
			this.txtDeadLfASD.Location = new System.Drawing.Point(310, 26);
			this.txtDeadLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtDeadLfASD.Name = "txtDeadLfASD";
			this.txtDeadLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtDeadLfASD.TabIndex = 122;
			this.txtDeadLfASD.Text = "1.0";
			this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(420, 54);
			this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(75, 15);
			this.label44.TabIndex = 140;
			this.label44.Text = "Live Load";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsGravity
			// 
			this.nudLsGravity.Location = new System.Drawing.Point(213, 83);
			this.nudLsGravity.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsGravity.Name = "nudLsGravity";
			this.nudLsGravity.Size = new System.Drawing.Size(75, 20);
			this.nudLsGravity.TabIndex = 137;
			this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(320, 54);
			this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(75, 15);
			this.label43.TabIndex = 139;
			this.label43.Text = "Dead Load";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(196, 54);
			this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(101, 15);
			this.label42.TabIndex = 138;
			this.label42.Text = "Gravity/Buoyancy";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsDeadLoad
			// 
			this.nudLsDeadLoad.Location = new System.Drawing.Point(322, 83);
			this.nudLsDeadLoad.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsDeadLoad.Name = "nudLsDeadLoad";
			this.nudLsDeadLoad.Size = new System.Drawing.Size(75, 20);
			this.nudLsDeadLoad.TabIndex = 135;
			this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(20, 76);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(180, 22);
			this.label6.TabIndex = 136;
			this.label6.Text = "Load Step # for Specified Load";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabRun
			// 
			this.tabRun.Controls.Add(this.btnOverride);
			this.tabRun.Controls.Add(this.btnIndividual);
			this.tabRun.Controls.Add(this.groupBox1);
			this.tabRun.Controls.Add(this.btnFail);
			this.tabRun.Controls.Add(this.btnShortReport);
			this.tabRun.Controls.Add(this.btnDetailedReport);
			this.tabRun.Controls.Add(this.btnPerform);
			this.tabRun.Location = new System.Drawing.Point(4, 22);
			this.tabRun.Margin = new System.Windows.Forms.Padding(2);
			this.tabRun.Name = "tabRun";
			this.tabRun.Padding = new System.Windows.Forms.Padding(2);
			this.tabRun.Size = new System.Drawing.Size(509, 336);
			this.tabRun.TabIndex = 1;
			this.tabRun.Text = "Run";
			this.tabRun.UseVisualStyleBackColor = true;
			// 
			// btnOverride
			// 
			this.btnOverride.Location = new System.Drawing.Point(16, 192);
			this.btnOverride.Margin = new System.Windows.Forms.Padding(2);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(469, 21);
			this.btnOverride.TabIndex = 135;
			this.btnOverride.Text = "Edit Code Check Specific and Member Override Data";
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// btnIndividual
			// 
			this.btnIndividual.Location = new System.Drawing.Point(16, 304);
			this.btnIndividual.Margin = new System.Windows.Forms.Padding(2);
			this.btnIndividual.Name = "btnIndividual";
			this.btnIndividual.Size = new System.Drawing.Size(471, 21);
			this.btnIndividual.TabIndex = 134;
			this.btnIndividual.Text = "Individual Member Code Check ";
			this.btnIndividual.Click += new System.EventHandler(this.btnIndividual_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnAppSecs);
			this.groupBox1.Controls.Add(this.lblNote);
			this.groupBox1.Controls.Add(this.nudNOPoints);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.nudFirstLS);
			this.groupBox1.Controls.Add(this.cmbSelected);
			this.groupBox1.Controls.Add(this.nudLastLS);
			this.groupBox1.Controls.Add(this.lblLoadSteps);
			this.groupBox1.Location = new System.Drawing.Point(2, 8);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(504, 176);
			this.groupBox1.TabIndex = 133;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Code Check Control Parameters";
			// 
			// btnAppSecs
			// 
			this.btnAppSecs.Location = new System.Drawing.Point(4, 21);
			this.btnAppSecs.Margin = new System.Windows.Forms.Padding(2);
			this.btnAppSecs.Name = "btnAppSecs";
			this.btnAppSecs.Size = new System.Drawing.Size(112, 23);
			this.btnAppSecs.TabIndex = 138;
			this.btnAppSecs.Text = "Applicable Sections";
			this.btnAppSecs.Click += new System.EventHandler(this.btnAppSecs_Click);
			// 
			// lblNote
			// 
			this.lblNote.Location = new System.Drawing.Point(12, 116);
			this.lblNote.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(488, 46);
			this.lblNote.TabIndex = 137;
			this.lblNote.Text = "Special Note:";
			// 
			// nudNOPoints
			// 
			this.nudNOPoints.Location = new System.Drawing.Point(282, 85);
			this.nudNOPoints.Margin = new System.Windows.Forms.Padding(2);
			this.nudNOPoints.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudNOPoints.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudNOPoints.Name = "nudNOPoints";
			this.nudNOPoints.Size = new System.Drawing.Size(104, 20);
			this.nudNOPoints.TabIndex = 134;
			this.nudNOPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNOPoints.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 86);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(214, 22);
			this.label1.TabIndex = 133;
			this.label1.Text = "Number of Check Points along Member";
			// 
			// nudFirstLS
			// 
			this.nudFirstLS.Location = new System.Drawing.Point(282, 52);
			this.nudFirstLS.Margin = new System.Windows.Forms.Padding(2);
			this.nudFirstLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nudFirstLS.Name = "nudFirstLS";
			this.nudFirstLS.Size = new System.Drawing.Size(104, 20);
			this.nudFirstLS.TabIndex = 129;
			this.nudFirstLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbSelected
			// 
			this.cmbSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelected.FormattingEnabled = true;
			this.cmbSelected.Items.AddRange(new object[] {
            "All Members with AISC Sections Implemented with CC",
            "Selected Members with AISC Sections implemented with CC",
            "Selected Tubular Members (not defined as AISC Tube Section)"});
			this.cmbSelected.Location = new System.Drawing.Point(130, 23);
			this.cmbSelected.Margin = new System.Windows.Forms.Padding(2);
			this.cmbSelected.Name = "cmbSelected";
			this.cmbSelected.Size = new System.Drawing.Size(371, 21);
			this.cmbSelected.TabIndex = 132;
			this.cmbSelected.SelectedIndexChanged += new System.EventHandler(this.cmbSelected_SelectedIndexChanged);
			// 
			// nudLastLS
			// 
			this.nudLastLS.Location = new System.Drawing.Point(398, 52);
			this.nudLastLS.Margin = new System.Windows.Forms.Padding(2);
			this.nudLastLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nudLastLS.Name = "nudLastLS";
			this.nudLastLS.Size = new System.Drawing.Size(102, 20);
			this.nudLastLS.TabIndex = 130;
			this.nudLastLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLoadSteps
			// 
			this.lblLoadSteps.Location = new System.Drawing.Point(12, 54);
			this.lblLoadSteps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLoadSteps.Name = "lblLoadSteps";
			this.lblLoadSteps.Size = new System.Drawing.Size(266, 22);
			this.lblLoadSteps.TabIndex = 131;
			this.lblLoadSteps.Text = "First and Last Load Steps (";
			// 
			// btnFail
			// 
			this.btnFail.Location = new System.Drawing.Point(356, 269);
			this.btnFail.Margin = new System.Windows.Forms.Padding(2);
			this.btnFail.Name = "btnFail";
			this.btnFail.Size = new System.Drawing.Size(130, 23);
			this.btnFail.TabIndex = 128;
			this.btnFail.Text = "&List of Failed";
			this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
			// 
			// btnShortReport
			// 
			this.btnShortReport.Location = new System.Drawing.Point(192, 269);
			this.btnShortReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnShortReport.Name = "btnShortReport";
			this.btnShortReport.Size = new System.Drawing.Size(125, 23);
			this.btnShortReport.TabIndex = 127;
			this.btnShortReport.Text = "&Short Report";
			this.btnShortReport.Click += new System.EventHandler(this.btnShortReport_Click);
			// 
			// btnDetailedReport
			// 
			this.btnDetailedReport.Location = new System.Drawing.Point(16, 269);
			this.btnDetailedReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnDetailedReport.Name = "btnDetailedReport";
			this.btnDetailedReport.Size = new System.Drawing.Size(131, 23);
			this.btnDetailedReport.TabIndex = 126;
			this.btnDetailedReport.Text = "&Detailed Report";
			this.btnDetailedReport.Click += new System.EventHandler(this.btnDetailedReport_Click);
			// 
			// btnPerform
			// 
			this.btnPerform.Location = new System.Drawing.Point(14, 226);
			this.btnPerform.Margin = new System.Windows.Forms.Padding(2);
			this.btnPerform.Name = "btnPerform";
			this.btnPerform.Size = new System.Drawing.Size(471, 21);
			this.btnPerform.TabIndex = 94;
			this.btnPerform.Text = "&Perform Code Check Now";
			this.btnPerform.Click += new System.EventHandler(this.btnPerform_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnApply.Location = new System.Drawing.Point(212, 381);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(99, 24);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "&Done";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblAnalysisCase
			// 
			this.lblAnalysisCase.AutoSize = true;
			this.lblAnalysisCase.Location = new System.Drawing.Point(20, 21);
			this.lblAnalysisCase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblAnalysisCase.Name = "lblAnalysisCase";
			this.lblAnalysisCase.Size = new System.Drawing.Size(72, 13);
			this.lblAnalysisCase.TabIndex = 145;
			this.lblAnalysisCase.Text = "Analysis Case";
			this.lblAnalysisCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmMemberCodeCheckASCE10
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(530, 414);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmMemberCodeCheckASCE10";
			this.Text = "ASCE/SEI 10-15 Member Code Check";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheckASCE10_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabParameters.ResumeLayout(false);
			this.tabParameters.PerformLayout();
			this.grpSpecial.ResumeLayout(false);
			this.grpSpecial.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).EndInit();
			this.tabRun.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
