/*
 * FrmJointMinimumCapacityCheck.cs
 *
 * Contains code that controls the Minimum Joint Capacity Check.
 *
 */

using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FrmJointMinimumCapacityCheck.
	/// </summary>
	public partial class FrmJointMinimumCapacityCheck : FrmJointCodeCheckFatigue
	{
		/// <summary>
		/// Runs once when the form loads. It reads stored joint overrides, appends unit suffixes to
		/// the labels, sizes the load-step range and fills the combo boxes. Selecting the first
		/// node sets off the chord, brace, load and Process chain through the SelectedIndexChanged
		/// handlers.
		/// </summary>
		private void FrmJointMinimumCapacityCheck_Load(object sender, System.EventArgs e)
		{
            FileCodeCheckJoint jt = new FileCodeCheckJoint(LoadCaseUtil.GetLoadCaseFullName());
            // The stored overrides are keyed by chord name and brace name joined with "+".
            // SetBraceToScreenData looks them up to restore edited geometry per chord/brace pair.
            JntUpdates = jt.ReadAllData(); 
			
			// Each unit string already carries the closing parenthesis and is appended to the
			// label text, so running this block a second time would add the suffix again.
			string lenStr = Unit.GetLengthUnit()+")";
            this.lblWaveHeight.Text += lenStr;
			this.lblWaveLength.Text += lenStr;
            this.lblWaterDepth.Text += lenStr;
			this.lblMudline.Text += lenStr;
			this.lblChordOD.Text += lenStr;
			this.lblChordThick.Text += lenStr;
            string stressStr = Unit.GetStressUnit() + ")";
			this.lblChordFy.Text += stressStr;
            string forceStr = Unit.GetForceUnit();
            string forceStr2 = forceStr + ")";
			this.lblChordCapAF.Text += forceStr2;
            string momentStr = Unit.GetMomentUnit()+')';
			this.lblMomentY.Text += momentStr;
			this.lblMomentZ.Text += momentStr;
			this.lblVpA.Text += stressStr;
			this.lblVpIPB.Text += stressStr;
			this.lblVpOPB.Text += stressStr;
			this.lblMIPB.Text += momentStr;
			this.lblMOPB.Text += momentStr;
			this.lblBraceOD.Text += lenStr;
			this.lblBraceThick.Text += lenStr;
			this.lblBraceCapAF.Text += forceStr2;
			this.lblGap2.Text += lenStr;
			this.lblVpaA.Text += stressStr;
			this.lblPa.Text += forceStr2;
			this.lblPa2005.Text += forceStr2;
			this.lblMaIP2007.Text += momentStr;
			this.lblMaOP2007.Text += momentStr;
			this.lblLc.Text += lenStr;
			this.lblCanLength.Text += lenStr;
			this.lblTn.Text += lenStr;
			this.lblODp.Text += lenStr;
            this.lblBraceAF.Text += forceStr2;
            this.lblAxial.Text += forceStr2;
            this.lblIpMoment.Text += momentStr;
            this.lblOopMoment.Text += momentStr;
            // These two labels are assigned rather than appended, and they use the bare force unit
            // without a parenthesis.
            this.lblMcUnit.Text = forceStr;
            this.lblBraceStrUnit.Text = forceStr;
			
			// InitializeData must run first, because the load-step range below reads maxLoadStep.
			InitializeData();
 
			// With a response-spectrum force file, two extra steps follow the last analysis step.
			// For example, with maxLoadStep 10 the spinner allows up to 12, 11 means Gravity+RSA
			// and 12 means Gravity-RSA, which SetLoadData decodes the same way.
			int ss = maxLoadStep;
			if(LoadCaseUtil.RsmForceFileExist(this.editMacro.LoadCaseFoldername))
			{
				ss += 2;
				this.lblLoadDescription.Text		= (maxLoadStep+1).ToString()
					+ "=Gravity+RSA, "
					+ (maxLoadStep+2).ToString()
					+ "=Gravity-RSA";
			}
			else
			{
				this.lblLoadDescription.Text	= "Max="+maxLoadStep;
			}
			this.nudLoadStep.Maximum	= ss;

			cmbClassificationType.SelectedIndex = 0;

			// Case names come from the config file; an empty list leaves no case selected, and the
			// group caption then shows only "Case ".
			cmbCase.Items.Clear();
            cmbCase.Items.AddRange(this.ConfigFile.GetCodeCheckCaseNames().ToArray());
			if(cmbCase.Items.Count > 0)
				cmbCase.SelectedIndex = 0;
						
			cmbGrouted.SelectedIndex = 0;

            // Hydro values go on screen before the node selection loads forces with them.
            HydroParam.Set(this.ConfigFile);
            ResetHydroParametersToScreen();

			// Only nodes flagged for code check are offered. Assigning SelectedIndex fires
			// cmbNode_SelectedIndexChanged, so the first node's joint is loaded here.
			ArrayList nodeNames = new ArrayList();
			foreach(DrNode node in DbNode.List.GetValueList())
                if (node.IsCodeCheck != 0)
                    nodeNames.Add(node.Name);

			cmbNode.Items.Clear();
			if(nodeNames.Count > 0)
			{
				cmbNode.Items.AddRange(nodeNames.ToArray());
				cmbNode.SelectedIndex = 0;
            }
			
			// This selects the old item list before it is cleared and refilled just below.
			cmbCode.SelectedIndex = 0;
			this.grpCase.Text = "Case " + cmbCase.Text;


            
			cmbCode.Items.Clear();
			cmbCode.Items.AddRange(CodeCheckUtil.JointCodeCheckNames());
			string ccCode = this.ConfigFile.GetJointCodeCheckCode();
			cmbCode.SelectedIndex = 0;
			// A saved code is applied by text. If that text matches no item, SelectedIndex becomes
			// -1 and the check below falls back to the first code.
			if(ccCode != null && ccCode.Length > 0)
				cmbCode.Text = ccCode;

			if(cmbCode.SelectedIndex < 0)
				cmbCode.SelectedIndex = 0;

			SetCode();

            // Setting Value raises nudLoadStep_ValueChanged only when the value changes.
            // NumericUpDown throws ArgumentOutOfRangeException if the configured first step lies
            // outside the range set above.
            nudLoadStep.Value = this.ConfigFile.GetFirstLoadStep();

			txtPercLim.Text = ConfigFile.GetMinimumJointCapacityLimitInPercentage().ToString();
		}
		/// <summary>
		/// Truncates the spinner's decimal value to an int step index.
		/// </summary>
		public int getLoadStep()
		{
			return (int)nudLoadStep.Value;
		}

		/// <summary>
		/// Resolves the selected node to its joint, then rebuilds the chord list. SetChord cascades
		/// to the brace list and the brace handler, which loads forces and runs Process. Empty node
		/// text is ignored.
		/// </summary>
		private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbNode.Text != null && cmbNode.Text.Length > 0)
			{
				node = DbScreen.Node.GetNodeWithError(this.cmbNode.Text);
                Joint = JointCodeCheckUtil.GetJoint(node);
				
				
				this.txtNodeNumber.Text		= node.ObjectNumber.ToString();
				
				cmbGrouted.SelectedIndex	= Joint.GroutedType;
				
				cmbChord.Items.Clear();
				cmbChord.Items.AddRange(Joint.GetPotentialChordNames());
				
				SetChord();
             }
		}
		/// <summary>
		/// Event-wiring alias that forwards straight to btnApply_Click.
		/// </summary>
		private void btnApply_Click1(object sender, System.EventArgs e)
		{
			btnApply_Click(sender, e);
		}
		/// <summary>
		/// Restores the grouted selection, then reselects the joint's current chord by name, if it
		/// has one, so the screen matches the joint.
		/// </summary>
		private void SetChord()
		{
			cmbGrouted.SelectedIndex 	= Joint.GroutedType;

			if(Joint.ChordNotNull())
                SetChord(Joint.GetChord().Name);
		}

		/// <summary>
		/// Setting cmbChord.Text can raise cmbChord_SelectedIndexChanged, which already refreshes
		/// chord data and braces. SetBrace then runs again so the brace list is filled even when
		/// the chord selection did not change.
		/// </summary>
		private void SetChord(string chordName)
		{
			Joint.SetChord(chordName);
			if(Joint.ChordNotNull())
			{
				this.cmbChord.Text = Joint.GetChord().Name;
				SetBrace();
			}
		}
		/// <summary>
		/// Selecting index 0 raises cmbBrace_SelectedIndexChanged, so choosing a chord always ends
		/// with the first brace's forces loaded and the check processed.
		/// </summary>
		private void SetBrace()
		{
			cmbBrace.Items.Clear();
			cmbBrace.Items.AddRange(Joint.GetBraceOnlyNames());
			if(cmbBrace.Items.Count > 0)
				cmbBrace.SelectedIndex = 0;
		}

		private void cmbChord_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Joint.SetChord(cmbChord.Text);
			SetChordToScreenData(cmbChord.Text);
			SetBrace();
		}

		/// <summary>
		/// The order matters. Brace geometry must be on screen before the loads are read, and
		/// Process then works from both.
		/// </summary>
		private void cmbBrace_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetBraceToScreenData();
			SetLoadData();
			Process();
		}

		/// <summary>
		/// Reloads forces only if the load step changed since the last load, then reprocesses.
		/// </summary>
		private void tabIR_Click(object sender, System.EventArgs e)
		{
			SetLoadDataWhenNeeded();
			Process();
		}

		private void tabIR_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Passes the fixed second argument -2 to SetForces, as every caller in this form does.
		/// </summary>
		private void nudLoadStep_ValueChanged(object sender, System.EventArgs e)
		{
			SetForces(getLoadStep(), -2);
			SetLoadData();
			Process();
		}
		#region Joint Methods

		/// <summary>
		/// Returns null for an empty name or when the lookup fails. Otherwise it returns the member
		/// that DbScreen.GenericMember loaded during Get.
		/// </summary>
		private DrGenericMember GetMember(string braceName)
		{
			if(braceName == null || braceName.Length == 0) 
				return null;
			if(!DbScreen.GenericMember.Get(braceName))
				return	null;
			return DbScreen.GenericMember.GenMember;
		}

        /// <summary>
        /// The chord is fetched through the joint's brace list, so a chord is a CodeCheckBrace like
        /// any brace. A name not found leaves all chord fields as they were.
        /// </summary>
        private void SetChordToScreenData(string cmbChordText)
        {
            Chord = Joint.GetBrace(cmbChordText);
            if (Chord == null) return;
			
			this.txtChordOD.Text		= ToDisplayString(Unit.FromDbLength(Chord.Tube.OutsideDiameter));
			this.txtChordThick.Text		= ToDisplayString(Unit.FromDbLength(Chord.Tube.WallThickness));
			this.txtChordFy.Text		= ToDisplayString(Unit.FromDbStress(Chord.Fy));
            this.txtTn.Text             = ToDisplayString(Unit.FromDbLength(Chord.GetTn()));
            this.txtODp.Text            = ToDisplayString(Unit.FromDbLength(Chord.TubeInner.OutsideDiameter));
            this.txtTp.Text             = ToDisplayString(Unit.FromDbLength(Chord.TubeInner.WallThickness));


            memChord = DbGenericMember.GetGenericMember(cmbChordText);
			MemberCan can = null;
            if (memChord.NodeI.Equals(this.cmbNode.Text))
				can = memChord.CanI;
            else if (memChord.NodeJ.Equals(this.cmbNode.Text))
				can = memChord.CanJ;
			this.txtCanLength.Text			= ToDisplayString(Unit.FromDbLength(can.Length));
            this.txtChordNumber.Text        = Chord.SeaStarNumber.ToString();

            SetForces(getLoadStep(), -2);
		}

        /// <summary>
        /// At most one entry is shown: the flexible joint element mapped to this brace, or an empty
        /// list when there is none.
        /// </summary>
        private void SetJointBraceCmb(CodeCheckBrace brace)
        {
            cmbJtBrace.Items.Clear();
            DrGenericMember mem = (DrGenericMember)Joint.BraceToJntFlexElements[brace.Name];
            if (mem != null)
                cmbJtBrace.Items.Add(mem.Name);
            if (cmbJtBrace.Items.Count > 0)
                cmbJtBrace.SelectedIndex = 0;
                
        }

        /// <summary>
        /// Fills the brace geometry and classification fields and, when a saved override exists for
        /// this chord/brace pair, applies it to the joint and brace first.
        /// </summary>
        private void SetBraceToScreenData()
        {
            Brace = Joint.GetBrace(cmbBrace.Text);
            if (Brace == null) return;
			
            SetJointBraceCmb(Brace);

            cmbClassificationType.SelectedIndex = Joint.JointClassificationType;

            CodeCheckBrace chord = Joint.GetChord();
            // For example, chord "C1" with brace "B2" looks up key "C1+B2"; without a stored
            // entry, the unedited geometry is shown.
            CodeCheckJointData data = (CodeCheckJointData)this.JntUpdates[chord.Name + "+" + Brace.Name];
            if (data != null)
            {
                Joint.Update(data);
                this.txtChordOD.Text = ToDisplayString(Unit.FromDbLength(chord.Tube.OutsideDiameter));
                this.txtChordThick.Text = ToDisplayString(Unit.FromDbLength(chord.Tube.WallThickness));
                this.txtTn.Text = ToDisplayString(Unit.FromDbLength(Chord.Tn));
                Brace.Update(data);
            }

            this.txtBraceOD.Text		= ToDisplayString(Unit.FromDbLength(Brace.Tube.OutsideDiameter));
            this.txtBraceThick.Text		= ToDisplayString(Unit.FromDbLength(Brace.Tube.WallThickness));
            this.txtBraceNumber.Text    = Brace.SeaStarNumber.ToString();

            SetClassificationDataToScreen(Brace);

            this.txtGap2.Text       = ToDisplayString(Unit.FromDbLength(Brace.GetGapTo2ndBrace()));
            this.txtGap3.Text       = ToDisplayString(Unit.FromDbLength(Brace.GetGapTo3rdBrace()));
            this.txtAngle.Text      = ToDisplayString(Brace.Angle);
            this.txtLc.Text         = ToDisplayString(Unit.FromDbLength(Brace.LcECL));

            GetSFAllowables();

            // Tau, beta and gamma need both members, so they are left unchanged until a chord is
            // selected.
            if (Chord != null)
            {
                ChordAndBrace cab = new ChordAndBrace(Chord, Brace);
                SetReadOnlyFields(cab);
            }
            
		}
        private void SetReadOnlyFields(ChordAndBrace chordBrace)
        {
            this.txtTau.Text    = ToDisplayString(chordBrace.TAU);
            this.txtBeta.Text   = ToDisplayString(chordBrace.BETA);
            this.txtGamma.Text  = ToDisplayString(chordBrace.GAMMA);
        }
        private void SetClassificationDataToScreen(CodeCheckBrace brace)
        {
            SetClassificationDataToScreen(brace.JTP1);
            this.txtBraceType.Text = brace.GetBraceType();
        }
        /// <summary>
        /// Shows the K, X and T shares of the brace's first joint-type split.
        /// </summary>
        private void SetClassificationDataToScreen(JointTypeInPercentage jtp) 
        {
            this.txtPercentK2.Text  = ToDisplayString(jtp.PercentKBrace2);
            this.txtPercentK3.Text  = ToDisplayString(jtp.PercentKBrace3);
            this.txtPercentX.Text   = ToDisplayString(jtp.PercentXBrace);
            this.txtPercentT.Text   = ToDisplayString(jtp.PercentTBrace);
        }

		/// <summary>
		/// Shortcut around SetLoadData. lastLoadStep is recorded inside SetLoadData(int), so
		/// repeated tab clicks on the same step do no work.
		/// </summary>
		private void SetLoadDataWhenNeeded()
		{
			int tmpLoadStep = getLoadStep();
			if(lastLoadStep == tmpLoadStep)
				return;
			SetForces(tmpLoadStep, -2);
			SetLoadData(tmpLoadStep);
            SetJointClassification(cmbClassificationType.SelectedIndex);
		}
		
		private void SetLoadData()
		{
			int tmpLoadStep = getLoadStep();
			SetLoadData(tmpLoadStep);
            SetJointClassification(cmbClassificationType.SelectedIndex);
		}
		
		/// <summary>
		/// Fills the chord, other-chord and brace force fields for one load step. Negative steps
		/// are ignored, and so is any call before both chord and brace exist.
		/// </summary>
		private void SetLoadData(int loadStep)
		{
			if(loadStep < 0) return;
			if(Chord == null || Brace == null) return;
			
			// Steps above maxLoadStep are the two RSA combinations added at load. Any step beyond
			// maxLoadStep + 2 leaves the time text unchanged.
			if(loadStep > maxLoadStep)
			{
				if(loadStep == maxLoadStep + 1)
					this.txtTimeStep.Text		= "Gravity+RSA";
				else if(loadStep == maxLoadStep + 2)
					this.txtTimeStep.Text		= "Gravity-RSA";
			}
			else
			{
				this.txtTimeStep.Text			= ToDisplayString(LoadStepTime[loadStep]);
			}
			// This is recorded before forces are read, so a step whose forces are missing still
			// counts as loaded for SetLoadDataWhenNeeded.
			lastLoadStep = loadStep;

			
			// Hydro parameters are read from the screen on every call, so edited wave or depth
			// values affect the next force calculation.
			HydroParameters param = GetHydroParametersFromScreen();
			double buoyancySF = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));

			CodeCheckChordBracePair ccPair = new CodeCheckChordBracePair(Chord, Brace);

			Double12D seaStarForces = PJF.GetForces(loadStep, Chord.SeaStarNumber, false);
				
			// The other-chord fields are cleared first so a joint without a second chord, or a
			// step without forces, shows blanks rather than the previous values.
			this.txtOCAxialF.Text		= "";
			this.txtOCMoment1.Text		= "";
			this.txtOCMoment2.Text		= "";

			if(seaStarForces != null)
			{
				// First is the axial force. Second and Third are the two moments, which the
				// chord/brace pair resolves into the brace's in-plane and out-of-plane directions.
				Double3D fm3D = Chord.GetChordCodeCheckForces(param, seaStarForces, buoyancySF, true);
				Double2D mm2D = ccPair.GetPlaneMomentsInChord(fm3D.Second,  fm3D.Third);
				
				if(Joint.OtherChord != null)
				{
					Double12D otherSFForces = PJF.GetForces(loadStep, Joint.OtherChord.SeaStarNumber, false);
					Double3D other3D = Joint.OtherChord.GetChordCodeCheckForces(param, otherSFForces, buoyancySF, true);
					CodeCheckChordBracePair ocPair = new CodeCheckChordBracePair(Joint.OtherChord, Brace);
					Double2D ocMM2D = ocPair.GetPlaneMomentsInOtherChord(other3D.Second, other3D.Third);
					
					this.txtOCAxialF.Text		=ToDisplayString(Unit.FromDbForce(other3D.First));
					this.txtOCMoment1.Text		= ToDisplayString(Unit.FromDbMoment(ocMM2D.X));
					this.txtOCMoment2.Text		= ToDisplayString(Unit.FromDbMoment(ocMM2D.Y));

					// When averaging is on, axial force and both moments are the mean of the two
					// chords. For example, axial forces 100 and 60 give 80.
					if(this.chkAverage.Checked)
					{
						fm3D.First	= (fm3D.First+other3D.First)/2.0;
						mm2D.X			= (mm2D.X+ocMM2D.X)/2.0;
						mm2D.Y			= (mm2D.Y+ocMM2D.Y)/2.0;
					}
				}
				
				
				// Axial force is scaled by the area ratio and the moments by the inertia ratio, so
				// the displayed values are the chord's share of the member total.
				double areaRatio = Chord.GetNetAreaOfChordToTotal();
				double mRatio	 = Chord.GetMomentInertiaOfChordToTotal();
				this.txtChordAxialF.Text	= ToDisplayString(Unit.FromDbForce(fm3D.First*areaRatio));
				this.txtMoment1.Text		= ToDisplayString(Unit.FromDbMoment(mm2D.X*mRatio));
				this.txtMoment2.Text		= ToDisplayString(Unit.FromDbMoment(mm2D.Y*mRatio));


				if(Chord.IEndToJoint)
					this.txtCapAxialF.Text		= ToDisplayString(Unit.FromDbForce(-seaStarForces.Data[0]*areaRatio));
				else
					this.txtCapAxialF.Text		= ToDisplayString(Unit.FromDbForce(seaStarForces.Data[6]*areaRatio));
				
			}
			// Brace forces follow the same path as the chord's, but with no area or inertia
			// scaling and no averaging.
			Double12D braceSFForces = PJF.GetForces(loadStep, Brace.SeaStarNumber, false);
			if(braceSFForces != null)
			{
				Double3D fm3D = Brace.GetBraceCodeCheckForces(param, braceSFForces, buoyancySF, true);
				Double2D mm2D = ccPair.GetPlaneMomentsInBrace(fm3D.Second,  fm3D.Third);

				this.txtBraceAxialF.Text	= ToDisplayString(Unit.FromDbForce(fm3D.First));	
				this.txtMIPB.Text			= ToDisplayString(Unit.FromDbMoment(mm2D.X));
				this.txtMOPB.Text			= ToDisplayString(Unit.FromDbMoment(mm2D.Y));
				
				if(Brace.IEndToJoint)
					this.txtBraceCapAF.Text 	= ToDisplayString(Unit.FromDbForce(-braceSFForces.Data[0]));
				else
					this.txtBraceCapAF.Text 	= ToDisplayString(Unit.FromDbForce(braceSFForces.Data[6]));
			}
		}

		/// <summary>
		/// Builds a new brace from the joint's stored one, overwritten with the edited screen
		/// values. The joint's own brace is not changed. It returns null for a blank selection, and
		/// double.Parse throws FormatException on non-numeric text.
		/// </summary>
		private CodeCheckBrace GetBraceFromScreenData()
		{
			if(cmbBrace.Text == null || cmbBrace.Text.Trim().Length == 0)
				return null;

            CodeCheckBrace newBrace = new CodeCheckBrace(this.Joint.GetBrace(cmbBrace.Text));
			
			newBrace.Tube.OutsideDiameter	= Unit.ToDbLength(this.txtBraceOD.Text);
			newBrace.Tube.WallThickness		= Unit.ToDbLength(this.txtBraceThick.Text);
			
			
			newBrace.JTP1.PercentKBrace2	= double.Parse(this.txtPercentK2.Text);
			newBrace.JTP1.PercentKBrace3	= double.Parse(this.txtPercentK3.Text);
			newBrace.JTP1.PercentXBrace		= double.Parse(this.txtPercentX.Text);
			newBrace.JTP1.PercentTBrace		= double.Parse(this.txtPercentT.Text);
			
			
			newBrace.SetGapTo2ndBrace(Unit.ToDbLength(this.txtGap2.Text));
			newBrace.SetGapTo3rdBrace(Unit.ToDbLength(this.txtGap3.Text));
			newBrace.Angle		= double.Parse(this.txtAngle.Text);
			
			newBrace.LcECL      = Unit.ToDbLength(this.txtLc.Text);
			


			
			// As a side effect, this refreshes the brace type on screen from the edited
			// percentages.
			this.txtBraceType.Text		= newBrace.GetBraceType();
			return newBrace;
		}
		#endregion
		#region Chord Methods
		/// <summary>
		/// Same approach as for the brace: a new chord carrying the screen's outer and inner tube
		/// sizes and yield stress. It returns null when no chord is selected.
		/// </summary>
		private CodeCheckBrace GetChordFromScreenData()
		{
			if(cmbChord.Text == null || cmbChord.Text.Trim().Length == 0)
				return null;

            CodeCheckBrace newChord = new CodeCheckBrace(this.Joint.GetBrace(cmbChord.Text));
			
			newChord.Tube.OutsideDiameter	= Unit.ToDbLength(this.txtChordOD.Text);
			newChord.Tube.WallThickness		= Unit.ToDbLength(this.txtChordThick.Text);
            newChord.TubeInner.OutsideDiameter = Unit.ToDbLength(this.txtODp.Text);
            newChord.TubeInner.WallThickness = Unit.ToDbLength(this.txtTp.Text);
			newChord.Fy					= Unit.ToDbStress(this.txtChordFy.Text);
			
			return newChord;
		}
		#endregion

        /// <summary>
        /// Code 4 switches every equation, table and section reference to the chapter 7 numbering.
        /// Any other code uses the chapter 4 numbering.
        /// </summary>
        private void SetLabels(int ccCode)
        {
            this.grpAll2007.Text = this.cmbCode.Text;
            if (ccCode == 4)
            {
                this.lblUR1.Text = "UR1 (Eq. 7.6)";
                this.grpQf.Text = "Qf Values(Sec 7.3.4) for Controlling Cases";
                this.grpQuV.Text = "Qu Values (Table 7.2) for Controlling Cases";
                this.grpQuR.Text = "Qu Reference Values (Table 7.4)";
                this.LblAA.Text = "A*A (Eq. 7.4)";
                this.lblPaN.Text = "Pa / (Pa)c of Eq. 7.5 (Applied to Pa(T/Y) and Pa(X)";
                this.lblURMinCap.Text = "Sec. 7.2.3";
            }
            else
            {
                this.lblUR1.Text = "UR1 (Eq. 4.3.5)";
                this.grpQf.Text = "Qf Values(Sec 4.3.4) for Controlling Cases";
                this.grpQuV.Text = "Qu Values (Table 4.3-1) for Controlling Cases";
                this.grpQuR.Text = "Qu Reference Values (Table 4.5.1)";
                this.LblAA.Text = "A*A (Eq. 4.3.3)";
                this.lblPaN.Text = "Pa / (Pa)c of Eq. 4.3.4 (Applied to Pa(T/Y) and Pa(X)";
                this.lblURMinCap.Text = "Sec. 4.2.3";
            }
        }
    }
}
