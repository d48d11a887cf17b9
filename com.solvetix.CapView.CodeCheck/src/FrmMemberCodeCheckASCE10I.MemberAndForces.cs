/*
 * Gathers one member's properties and end forces and lays them out on screen for an individual
 * ASCE 10 code check. InitializeScreen reads the load case configuration, sets the load step
 * limits (adding two RSA steps when response spectrum files exist) and fills the selection combos.
 * Picking a member runs ProcessMaximum and then Process. Both go through GetMember, which sets the
 * shared member and MemberLoads fields. They then compute forces that combine end forces at the
 * current, gravity and dead load steps, scaled stage by stage by the amplification factors. The
 * gravity and dead load step caches filled by SetGravityLoadStep and SetDeadLoadStep feed every
 * force calculation, so they must match the current member and spinner values before SetForces
 * runs.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckASCE10I : FrmIndividualCodeCheck
    {

        /// <summary>
        /// Returns the load step spinner value as an int, cutting off any fraction.
        /// </summary>
        public int getLoadStep()
        {
			return (int) nudLoadStep.Value;
        }

        private void FrmMemberCodeCheckASCE10I_Load(object sender, System.EventArgs e)
		{			
			InitializeScreen();
        }
        
		public void InitializeScreen()
		{
			InitializeData();
			lblAnalysisCase.Text = "Analysis Case Name: " + LoadCaseUtil.GetLoadCaseNameOnly();
        
			cmbUnit.Items.AddRange(UnitSystem.Names);
			cmbUnit.SelectedIndex = Unit.Current;

			ConfigFile = new FileASCE10ConfigurationFile(loadCasePath);
			ConfigFile.Read();

			WarningMessages.Clear();

			// When an RSA indicator file exists, two extra steps follow the last analysis step.
			// For example, maxLoadStep 10 gives ml 12 and the text "11 & 12 for RSA"; SetForces
			// labels these steps +RSA and -RSA.
			int ml = maxLoadStep;			
			if (LoadCaseUtil.RsmIndicatorFileExist(loadCasePath))
			{
				ml += 2;
				txtMaxLS.Text = (ml - 1) + " & " + ml + " for RSA";
				if (LoadCaseUtil.RsmForceFileExist(loadCasePath))
					RespForceFile = new FileRespForce(loadCasePath);
			}
			else
				txtMaxLS.Text = ml.ToString();
			// This decimal constructor yields the value ml. The gravity and dead load spinners
			// stay capped at maxLoadStep, so they cannot pick an RSA step.
			nudLoadStep.Maximum = new decimal(new int[] { ml, 0, 0, 0 });			
			nudLsGravity.Maximum = maxLoadStep;
			nudLsDeadLoad.Maximum = maxLoadStep;

			SetLabels();
			SetCodeCheckTypeAttributes();
			// Both methods return at once while no member is loaded.
			SetGravityLoadStep();
			SetDeadLoadStep();
						
			DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);

			xSubModel subm = editMacro.GetSubModel();
			// Candidates are the submodel's participating generic members, filtered by the
			// applicable type read from the configuration.
			IList members = ASCE10Util.GetMemberListForCodeCheck(ConfigFile.GetApplicableType(), subm.GetParticipatedGenericMemberList().GetValueList());
			cmbMember.Items.Clear();
            cmbMember.SelectionLength = 3;
			if (members != null && members.Count > 0)
			{
				foreach (Entity e in members)
				{
					cmbMember.Items.Add(e.Name);					
				}
				// MemName preselects a member when set; otherwise the first candidate is chosen.
				// Changing the selection raises the combo's SelectedIndexChanged event.
				if (MemName != null)
					cmbMember.Text = MemName;
				else
					cmbMember.SelectedIndex = 0;
			}
			else
				System.Windows.Forms.MessageBox.Show("No applicable members are available. You may need to select the different applicable selections type of members for AISC 10 code check");

			cmbSpecialCheck.Items.Clear();
			cmbSpecialCheck.Items.AddRange(GenericMemberASCE10.SpecialCheckNames);
			cmbSpecialCheck.SelectedIndex = 0;

			cmbAssocXBrace.Items.Clear();
			cmbAssocXBrace.Items.AddRange(DbScreen.GenericMember.GetNameArray());

			cmbOptimalOptions.SelectedIndex = 0;

			SetFactorsToScreen(ConfigFile);
		}

		private void SetLabels()
		{
			// The closing parenthesis is part of the unit string, so "Fy (" + stressUnit gives "Fy
			// (unit)".
			string lengthUnit = Unit.GetLengthUnit() + ")";
			string stressUnit = Unit.GetStressUnit() + ")";

			lblFy.Text = "Fy (" + stressUnit;
			lblYoungM.Text = "Young's Modulus (" + stressUnit;
			lblLength.Text = "Total Length (" + lengthUnit;

			string forceUnit = Unit.GetForceUnit() + ")";
			// These labels get the unit appended to their existing text rather than replaced.
			lblAxialF.Text += forceUnit;
			lblShearYF.Text += forceUnit;
			lblShearZF.Text += forceUnit;
			string momentUnit = Unit.GetMomentUnit() + ")";
			lblTorsion.Text += momentUnit;
			lblMomentY.Text += momentUnit;
			lblMomentZ.Text += momentUnit;
			lblUnbracedL.Text += lengthUnit;

			lblFa.Text = "Fa (" + Unit.GetStressUnit() + ")";
			lblPc.Text = "Pc (" + forceUnit;
			lblAn.Text = "An (" + Unit.GetAreaUnit() + ")";

			lblFt.Text = "Ft (" + Unit.GetStressUnit() + ")";
			lblPt.Text = "Pt (" + forceUnit;

			lblAssocAF.Text = "Axial Force of the Primary or Assocaited Member (" + Unit.GetForceUnit() + ")";
			lblPr.Text = "Pr (" + Unit.GetForceUnit() + ")";

			lblFyUR.Text = "Fy (" + Unit.GetStressUnit() + ")";
			lblFuUR.Text = "Fu (" + Unit.GetStressUnit() + ")";
		}

        /// <summary>
        /// Offers to write the section chosen in cmbAiscId to the member before the base apply
        /// runs.
        /// </summary>
        private void btnApply_Click1(object sender, System.EventArgs e)
        {
			DrGenericMember mem = GetMember();

			UpdateMemberSection(mem);

            base.btnApply_Click(sender, e);
        }

		/// <summary>
		/// Does nothing for a null member, an unchanged section name or a declined prompt.
		/// Otherwise it sets the new section name and replaces the member's database record.
		/// </summary>
		private void UpdateMemberSection(DrGenericMember mem)
		{
            if (mem == null)
				return;
			if (mem.SecName.Equals(cmbAiscId.Text))
				return;
   
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to update member " + mem.Name + " for its section from " + mem.SecName + " to " + cmbAiscId.Text + "?")))
				return;
            mem.SecName = cmbAiscId.Text;
			//replace in this member in db			
            DbScreen.GenericMember.Replace(mem);			
		}

		/// <summary>
		/// Looks up the member named in the combo. On success it also sets the member and
		/// MemberLoads fields as a side effect. A blank or unknown name returns null and leaves
		/// both fields as they were.
		/// </summary>
		private DrGenericMember GetMember()
		{
			string memName = cmbMember.Text;
			if (memName == null || memName.Length == 0)
				return null;

			if (!DbScreen.GenericMember.Get(memName))
				return null;

			member = DbScreen.GenericMember.GenMember;

			MemberLoads = DbMemberLoad.GetMemberLoads(member.Name);
			return member;
		}

		/// <summary>
		/// Rebuilds the whole screen only when the active load case path differs from the one this
		/// form was built for.
		/// </summary>
		public void Refresh(string memberName, int ls, double checkLocation, string tabName)
        {
			if (!LoadCaseUtil.GetLoadCaseFullName().Equals(loadCasePath))
				InitializeScreen();

			Reset(memberName, ls, checkLocation, tabName);
        }

		/// <summary>
		/// The location ratio is written before the member, so any processing triggered by the
		/// member change reads the new ratio.
		/// </summary>
		public void Reset(string memberName, int ls, double checkLocation, string tabName)
		{
			txtLocRatio2I.Text = checkLocation.ToString();
			cmbMember.Text = memberName;
			nudLoadStep.Value = ls;
			tabIR.SelectTab(tabName);
			Activate();
		}

		private void SetMemberPropertiesToScreen()
		{
			if (member == null)
				return;

			DrGenericMaterial mat = DbScreen.GenMat.Get(member.MaterialName, null);
			// Fallback Young's modulus in database stress units, used when the material lookup
			// returns null.
			double youngsM = 4.176E6;
			if (mat != null)
				youngsM = mat.YoungsModulus;
			txtYoungsM.Text = ToDisplayString(Unit.FromDbStress(youngsM));
			

			double yielfF = member.GetCcYieldStress();
			txtFy.Text = ToDisplayString(Unit.FromDbStress(yielfF));

			txtLengthM.Text = ToDisplayString(Unit.FromDbLength(member.GetMemberTrueLength()));

			double l22 = member.GetUnbracedLengthY();
			double l33 = member.GetUnbracedLengthZ();
			// The smaller unbraced length. For example, 12 and 8 give 8.
			double lz = l22 > l33 ? l33 : l22;

			txtUnbraceL22.Text = ToDisplayString(Unit.FromDbLength(l22));
			txtUnbracedL33.Text = ToDisplayString(Unit.FromDbLength(l33));
			txtLz.Text = ToDisplayString(Unit.FromDbLength(lz));

			SetSectionType(member);			
			bool excludeExtraWeight = true;
			// Caches the member's fixed-end gravity forces, which every later force combination
			// reuses. The ref flag's value after the call is not read here.
			GravityForces = member.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight == 1, ref excludeExtraWeight);
		}

		/// <summary>
		/// AISC sections map to index 0 with the section name, General to index 2 with a blank id,
		/// and every other type to index 1 with the name.
		/// </summary>
		private void SetSectionType(DrGenericMember mem)
		{
			if (mem == null)
				return;

			grpSecProp.Text = "Section Properties";
			if (mem.SecType == (int)SectionType.AISC)
			{
				cmbSecType.SelectedIndex = 0;
				cmbAiscId.Text = mem.SecName;
				return;
			}
			if (mem.SecType == (int)SectionType.General)
			{
				cmbSecType.SelectedIndex = 2;
				cmbAiscId.Text = null;
				return;
			}
			cmbSecType.SelectedIndex = 1;			
			cmbAiscId.Text = mem.SecName;
		}		

		/// <summary>
		/// Maps 0 to 3 onto "A" to "D". Any other value shows a message box and returns "E".
		/// </summary>
		private string SetCmType(int type)
		{
			if (type == 0)
				return "A";
			if (type == 1)
				return "B";
			if (type == 2)
				return "C";
			if (type == 3)
				return "D";
			MessageBox.Show("???");
			return "E";
		}

		/// <summary>
		/// Inverse of SetCmType, so "C" gives 2. Any unmatched string gives 4, and a null argument
		/// throws.
		/// </summary>
		private int GetCmType(string type)
		{
			if (type.Equals("A"))
				return 0;
			if (type.Equals("B"))
				return 1;
			if (type.Equals("C"))
				return 2;
			if (type.Equals("D"))
				return 3;
			return 4;
		}

		/// <summary>
		/// Recomputes only when the step differs from previousLoadStep, which SetForces updates
		/// only after a successful calculation.
		/// </summary>
		private void SetForcesWhenNeeded()
		{
			int ls = getLoadStep();
			if (previousLoadStep != ls)
				SetForces(ls);
		}

		private void SetGravityLoadStep()
		{
			if (member == null)	
				return;
			int ls = (int)nudLsGravity.Value;
			LoadFactorsAtGravityLS = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
			// Caches load factors, end forces and scale factors at the gravity step, all used as
			// the G stage in GetCodeCheckForces.
			MemSeaStarForcesAtGravityLS = PJF.GetForces(ls, member.ObjectNumber, true);
			MemberLoadSFsAtGravityLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtGravityLS);
			GravitySFAtGravityLS = DfEditMacro.GetGravitySF(LoadFactorsAtGravityLS);
		}

		private void SetDeadLoadStep()
		{
			if (member == null)
				return;
            int ls = (int)nudLsDeadLoad.Value;
			LoadFactorsAtDeadLS = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
			// Same as SetGravityLoadStep but for the dead load step, the D stage. For RSA steps,
			// these end forces are also added to the response forces.
			MemSeaStarForcesAtDeadLS = PJF.GetForces(ls, member.ObjectNumber, true);
			MemberLoadSFsAtDeadLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtDeadLS);
			GravitySFAtDeadLS = DfEditMacro.GetGravitySF(LoadFactorsAtDeadLS);
		}

		private void SetForces()
		{
			int ls = getLoadStep();
			SetForces(ls);
		}

		private void SetForces(int loadStep)
		{
			if (loadStep < 0)
				return;

			if (member == null)
				return;

			// Steps above maxLoadStep have no entry in LoadStepTime, so they are labelled by their
			// RSA sign instead.
			if (loadStep > maxLoadStep)
			{
				if (loadStep == maxLoadStep + 1)
					txtTimeStep.Text = "+RSA";
				else if (loadStep == maxLoadStep + 2)
					txtTimeStep.Text = "-RSA";
			}
			else
				txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]);

            int gStep = (int)nudLsGravity.Value; 
			int dStep = (int)nudLsDeadLoad.Value;
			// The staged combination needs gravity, then dead, then live. A dead step below the
			// gravity step stops here, leaving the displayed forces and previousLoadStep
			// unchanged.
			if (dStep < gStep)
			{
				MessageBox.Show("The load step number for the Dead Load cannot be smaller than that of the Gravity/Buoyancy load.");
                return;
			}
			// double.Parse throws if the location ratio box does not hold a number.
			double ratio2I = double.Parse(txtLocRatio2I.Text);
			Double3D factors = GetAmplificationFactors();
			
			Double12D forces = GetUnmodifiedAndModifiedForces(loadStep, gStep, dStep, factors, ratio2I, member.CanI.EndRelease, member.CanJ.EndRelease, member.AngleInDegMSR);
			if (forces == null)
				return;
            
			previousLoadStep = loadStep;
			// Entries 0 to 5 are the unmodified forces (M boxes) and entries 6 to 11 the factored
			// forces (L boxes), in the order axial, shear 2, shear 3, torsion, moment 22, moment
			// 33.
			txtAxialM.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
			txtShear2M.Text = ToDisplayString(Unit.FromDbForce(forces.Data[1]));
			txtShear3M.Text = ToDisplayString(Unit.FromDbForce(forces.Data[2]));
			txtTorsionM.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[3]));
			txtMoment22M.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[4])); 
			txtMoment33M.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[5]));
			txtAxialL.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
			txtShear2L.Text = ToDisplayString(Unit.FromDbForce(forces.Data[7]));
			txtShear3L.Text = ToDisplayString(Unit.FromDbForce(forces.Data[8]));
			txtTorsionL.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[9]));
			txtMoment22L.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[10]));
			txtMoment33L.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[11]));

			txtSectionAngle.Text = ToDisplayLong(member.AngleInDegMSR);
		}	

		/// <summary>
		/// Skipped at step 0 or below, with a zero scale factor, with no water, or when the check
		/// point is at or above the water surface. Otherwise the net end-pressure axial force,
		/// times the scale factor, is added to both axial entries. For example, a net force of 5
		/// with factor 1.2 adds 6 to Data[0] and Data[6].
		/// </summary>
		private void RemoveEndPressureForces(Double12D forces, int loadStep, double ratio2I, double buoyancySF) 
		{
			if (loadStep <= 0 || buoyancySF == 0)
				return;

			if (HydroParam.WaterDepth <= 0)
				return;

			double waterElev = HydroParam.WaterSurfaceElev;
			double elev = member.GetLocationToIEnd(ratio2I).Z;
			if (waterElev <= elev)
				return;

			double netPressureAxialF = member.GetCrossSectionNetWaterPressureForceAt(elev, HydroParam.WaterSurfaceElev, HydroParam.WeightDensity);
			if (netPressureAxialF == 0)
				return;
			netPressureAxialF *= buoyancySF;
			forces.Data[0]+= netPressureAxialF;
			forces.Data[6] += netPressureAxialF;
		}
		
		private Double12D GetUnmodifiedAndModifiedForces(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I, Bool6D memIRelease, Bool6D memJRelease, double angleInDegMSR)
		{
            SortedList factorsAtLs = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
            // For RSA steps the response forces are added to the dead load step forces, so the
            // check covers the response on top of the dead load state.
            Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);

			if (loadStep > maxLoadStep) //for RSA
				MemSeaStarForces.Add(MemSeaStarForcesAtDeadLS);
            SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, factorsAtLs);
            double memLength = GetMemberTotalLengthFromScreen();
            RotationMatrix memRotMatrix = member.GetLocalAxes();
            double gravitySF = DfEditMacro.GetGravitySF(factorsAtLs);
			Double12D forces = GetUnModifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad, factors, ratio2I, gravitySF, memLength, memIRelease, memJRelease, memRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, angleInDegMSR);
			if (forces == null)
				return null;
			// These axial values are shown before the end-pressure adjustment; the M and L boxes
			// show the adjusted values.
			txtAxialM0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
			txtAxialL0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
			
			// Same factor as gravitySF, read again from the same load factors.
			double buoyancySF = DfEditMacro.GetGravitySF(factorsAtLs);
			RemoveEndPressureForces(forces, loadStep, ratio2I, buoyancySF); //Buoyancy pressure at end not needed in code check

			return forces;
		}
		
		public static  Double12D GetUnModifiedAndModifiedForces(int ls, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I, double gravitySF, double memLength, Bool6D memIRelease, Bool6D memJRelease, RotationMatrix memRotMatrix, SortedList MemberLoadSFs, Double12D GravityForces, ArrayList MemberLoads, double GravitySFAtGravityLS, double GravitySFAtDeadLS, SortedList MemberLoadSFsAtGravityLS, SortedList MemberLoadSFsAtDeadLS, double angleInDegMSR, ASCE10MemberCCData aMemCC, DrGenericMember aMem, string loadCasePath)
		{
			Double12D MemSeaStarForces = SeaPostFiles.GetBeam12EndForces(loadCasePath, ls, aMem.ObjectNumber); 			
            Double12D MemSeaStarForcesAtGravityLS = SeaPostFiles.GetBeam12EndForces(loadCasePath, lsGravity, aMem.ObjectNumber); 
			Double12D MemSeaStarForcesAtDeadLS = SeaPostFiles.GetBeam12EndForces(loadCasePath, lsDeadLoad, aMem.ObjectNumber);			
			
			Double12D forces = GetUnModifiedAndModifiedForces(ls, lsGravity, lsDeadLoad, factors, 0, gravitySF, aMem.GetMemberTrueLength(), aMem.CanI.EndRelease, aMem.CanJ.EndRelease, aMemCC.RotMatrix, MemSeaStarForces, MemberLoadSFs, aMemCC.GravityForces, aMemCC.MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, aMem.AngleInDegMSR);

			return forces;
		}
		
		public static Double12D GetUnModifiedAndModifiedForces(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I, double gravitySF, double memLength, Bool6D memIRelease, Bool6D memJRelease, RotationMatrix memRotMatrix, Double12D MemSeaStarForces, SortedList MemberLoadSFs, Double12D GravityForces, ArrayList MemberLoads, Double12D MemSeaStarForcesAtGravityLS, Double12D MemSeaStarForcesAtDeadLS, double GravitySFAtGravityLS, double GravitySFAtDeadLS, SortedList MemberLoadSFsAtGravityLS, SortedList MemberLoadSFsAtDeadLS, double angleInDegMSR)
		{			
			// All three combinations use the same location, member loads and releases; only the
			// end forces and scale factors change between steps. A null result for the current
			// step shows a message and returns null.
			Double6D unModifiedEndForces = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForces, GravityForces, gravitySF, MemberLoads, MemberLoadSFs, memLength, memRotMatrix, memIRelease, memJRelease);
            if (unModifiedEndForces == null)
            {
                MessageUtil.BadData("No data can be obtained. Make sure the selected element is a linear beam.");
                return null;
            }
            Double6D gravityEndForces = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtGravityLS, GravityForces, GravitySFAtGravityLS, MemberLoads, MemberLoadSFsAtGravityLS, memLength, memRotMatrix, memIRelease, memJRelease);
			Double6D deadEndForces = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtDeadLS, GravityForces, GravitySFAtDeadLS, MemberLoads, MemberLoadSFsAtDeadLS, memLength, memRotMatrix, memIRelease, memJRelease);            
			
			// Stage increments: D - G is what the dead load stage adds over gravity, and M - D is
			// what the current step adds over dead load.
			Double6D forcesD2G = new Double6D(deadEndForces);
			forcesD2G.Substract(gravityEndForces); //D - G
			Double6D forcesM2D = new Double6D(unModifiedEndForces);
			forcesM2D.Substract(deadEndForces); //M- D
			
			Double6D modifiedEndForces = GetCodeCheckForces(factors.X, factors.Y, factors.Z, lsGravity, lsDeadLoad, loadStep, gravityEndForces, deadEndForces, unModifiedEndForces, forcesD2G, forcesM2D); //Combined with factors

			// Packs unmodified forces into entries 0 to 5 and factored forces into 6 to 11, then
			// rotates both by the section angle.
			Double12D forces = new Double12D(unModifiedEndForces, modifiedEndForces);
			forces.Rotate(angleInDegMSR);
			
			return forces;
		}

		private ArrayList GetUnModifiedAndModifiedForcesAlongMember(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors)
		{
			SortedList list = new SortedList();
			list.Add(0.0, null);
			list.Add(0.25, null);
			list.Add(0.5, null);
			list.Add(0.75, null);
			list.Add(1.0, null);
			return GetUnModifiedAndModifiedForcesAlongMember(loadStep, lsGravity, lsDeadLoad, factors, list.GetKeyList(), member.CanI.EndRelease, member.CanJ.EndRelease);
		}

		private ArrayList GetUnModifiedAndModifiedForcesAlongMember(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, IList ratios, Bool6D memIRelease, Bool6D memJRelease)
		{
			SortedList factorsAtLs = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
			Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true); 
			if (loadStep > maxLoadStep) //for RSA
				MemSeaStarForces.Add(MemSeaStarForcesAtDeadLS);

            SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, factorsAtLs);
            double memLength = GetMemberTotalLengthFromScreen();
            RotationMatrix memRotMatrix = member.GetLocalAxes();
            double gravitySF = DfEditMacro.GetGravitySF(factorsAtLs);
			ArrayList forcesList = new ArrayList();
			// Step-level data is computed once; only the location ratio changes per station.
			foreach (double ratio2I in ratios)
			{
				Double12D forces = GetUnModifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad, factors, ratio2I, gravitySF, memLength, memIRelease, memJRelease, memRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, member.AngleInDegMSR);
				forcesList.Add(forces);
			}
			return forcesList;
		}

		private Double3D GetAmplificationFactors()
		{
			// X is the gravity factor, Y the dead load factor and Z the live load factor, parsed
			// from the ASD text boxes.
			return new Double3D((object)txtGravityLfASD.Text, (object)txtDeadLfASD.Text, (object)txtLiveLfASD.Text);
		}

		/// <summary>
		/// Scales each loading stage by its own factor. Example with factors 1.1, 1.2, 1.5,
		/// lsGravity 2, lsDeadLoad 5 and axial G=10, D=30, M=50: step 2 or earlier gives M*1.1;
		/// steps 3 to 5 give G*1.1 + (M-G)*1.2; step 8 gives 10*1.1 + 20*1.2 + 20*1.5 = 65.
		/// </summary>
		private static Double6D GetCodeCheckForces(double gravityLf, double deadLf, double liveLf, int lsGravity, int lsDeadLoad, int loadStep, Double6D forcesG, Double6D forcesD, Double6D forcesM, Double6D forcesD2G, Double6D forcesM2D)
		{
			Double6D f = null;
			if (loadStep <= lsGravity)
			{
				f = new Double6D(forcesM);
				f.Multiply(gravityLf);
				return f;
			}
			f = new Double6D(forcesG);
			f.Multiply(gravityLf); 
			if (loadStep <= lsDeadLoad)
			{
				Double6D ff = new Double6D(forcesM);
				ff.Substract(forcesG); //M - G
				ff.Multiply(deadLf);
				f.Add(ff); //G + (M - G) * deadLf
				return f;
			}
			Double6D fff = new Double6D(forcesD2G);
			fff.Multiply(deadLf);
			f.Add(fff); 
			fff = new Double6D(forcesM2D);
			fff.Multiply(liveLf);
			f.Add(fff); 
			return f;
		}

		/// <summary>
		/// Reads the factored forces back from the L boxes, which may have been edited, and
		/// converts them to database units.
		/// </summary>
		private Sec6Forces GetModifiedForcesFromScreen()
		{
			Sec6Forces forces = new Sec6Forces();
			forces.Data[0] = Unit.ToDbForce(txtAxialL.Text);
			forces.Data[1] = Unit.ToDbForce(txtShear2L.Text);
			forces.Data[2] = Unit.ToDbForce(txtShear3L.Text);
			forces.Data[3] = Unit.ToDbMoment(txtTorsionL.Text);
			forces.Data[4] = Unit.ToDbMoment(txtMoment22L.Text);
			forces.Data[5] = Unit.ToDbMoment(txtMoment33L.Text);
			return forces;
		}

		private void cmbMember_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The member field still holds the previous member here, so its section prompt is
			// offered before switching. A blank selection stops after that.
			UpdateMemberSection(member);
			if (cmbMember.Text == null || cmbMember.Text.Trim().Length == 0)
				return;
            ProcessMaximum();
            Process();
		}

		/// <summary>
		/// GetMember must run first, because it sets the member and MemberLoads fields that
		/// SetMember, SetForces and the code check read.
		/// </summary>
		private void Process()
		{
			DrGenericMember mem = GetMember();
			SetMember(mem);
			SetForces();
			ProcessCodeCheck();
		}

		private void ProcessMaximum()
		{
			DrGenericMember mem = GetMember();
			SetMember(mem);
			double maxRatio = 0;
			double af = 0;
			double fa = 0;
			double z = 0;
			int ls = 0;
			for (int i = 0; i <= maxLoadStep; i++)
			{
				SetForces(i);
				ProcessCodeCheck(i, 0);
				if (Results != null)
				{
					var roMax = (DoubleString)Results["URmax"];
					if (maxRatio < roMax.Data)
					{
						maxRatio = roMax.Data;
						af = (double)Results["AxialForce"];
						fa = (double)Results["AxialStress"];
						z = 0;
						ls = i;
					}
				}

				ProcessCodeCheck(i, 1);
				if (Results != null)
				{
					var roMax = (DoubleString)Results["URmax"];
					if (maxRatio < roMax.Data)
					{
						maxRatio = roMax.Data;
						af = (double)Results["AxialForce"];
						fa = (double)Results["AxialStress"];
						z = 1;
						ls = i;
					}
				}
			}
			
			lblFromLS.Text = "UR Check Range from Load Step 0 to Load Step " + maxLoadStep.ToString();
			txtMaxUR.Text = ToDisplayString(maxRatio);
			txtLoadStepMax.Text = ls.ToString();
			if (z == 0)
				txtMemLoc.Text = "I End";
			else
				txtMemLoc.Text = "J End";
			txtAxialForce.Text = Unit.FromDbForceToDisplayString(af);
			lblAxialForceUnit.Text = Unit.GetForceUnit();
			txtAxialStress.Text = Unit.FromDbStressToDisplayString(fa);
			lblAxialStressUnit.Text = Unit.GetStressUnit();
		}
	}
}
