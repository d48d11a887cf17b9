/*
 * Drives the screen of the SCF calculation form. Combo, spinner and button events push the chosen
 * chord, reference brace and braces A, B and C into the shared Joint, then refill the screen and
 * rerun Calculation. SetDefaultBraces lays out the braces from the reference brace's KT type.
 * SetJointPercentages refreshes forces, load data and the K/X/T percentages for the current load
 * step. SetLoadData shows each brace's forces with the base load step's forces subtracted. Other
 * handlers open member, node, override, gap and validity windows, save gap sizes, and store the
 * SCFs on screen, with a note, into ScfList.
 */
namespace com.solvetix.CapView.CodeCheck
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using com.solvetix.CapView;
	using com.solvetix.CapView.Objects;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.DB.Forms;
	using com.solvetix.CapView.Util;
	using com.solvetix.UtilG;
	using com.solvetix.Objects;

	public partial class FrmScfCalculation : FrmJointCodeCheckFatigue 
	{
		#region Printed Area

		/// <summary>
		/// Fills braces A, B and C and their button and label captions from the reference brace in
		/// cmbBrace. The brace type index comes from the brace's KT type: 3 for types starting with
		/// "KT", 2 for "K", 1 for "X" and 0 for anything else.
		/// </summary>
		private void SetDefaultBraces()
		{
            // B and C are cleared first so that a layout with fewer braces does not keep names
            // left by the previous reference brace.
            cmbBraceB.Text = null;
			   cmbBraceC.Text = null;
         CodeCheckBrace brace = Joint.GetBrace(cmbBrace.Text);
         // An unknown reference brace leaves B and C cleared and the rest of the screen untouched.
         if(brace == null)
            return;

         // The classification by configuration is set before brace.KTType is read below.
         Joint.SetJointClassificationByConfigurationForFatigue(brace, true);

         if(brace.IEndToJoint)
            lblBraceEnd.Text = "I End";
         else
            lblBraceEnd.Text = "J End";

         // The braces on the same side are keyed by angle, so index order is increasing angle; the
         // reference brace's position in this list picks the A/B/C arrangement.
         SortedList sl = Joint.GetBracesInSameSideIncreasingAngleForFatigue(brace, true);
         if(brace.KTType.StartsWith("KT"))
         {
            cmbBraceType.SelectedIndex = 3;
            // With two or fewer braces on that side, the KT branch assigns no braces and only sets
            // the type index.
            if(sl.Count > 2)
            {
               // IndexOfKey returns -1 when the angle is not a key; that case and any index of 2
               // or more fall to the last branch. Example: angles 30, 60 and 90 with the reference
               // at 90 give index 2, so A is the reference, B the 60 brace and C the 30 brace.
               int index = sl.IndexOfKey(brace.Angle);
               if(index == 0)
               {
			         // The reference has the smallest angle: A is the reference, and B and C are
			         // the braces at list positions 1 and 2.
			         cmbBraceA.Text = brace.Name;
                  btnBraceA.Text = "Brace A(Ref)";
			         cmbBraceB.Text = ((CodeCheckBrace)sl.GetByIndex(1)).Name;
                  btnBraceB.Text = "Brace B(2nd)";
			         cmbBraceC.Text = ((CodeCheckBrace)sl.GetByIndex(2)).Name;
                  btnBraceC.Text = "Brace C(3rd)";
               }
               else if(index == 1)
               {
			         // The reference is second: A is the brace at position 0, B is the reference
			         // and C is the brace at position 2.
			         cmbBraceA.Text = ((CodeCheckBrace)sl.GetByIndex(0)).Name;
                  btnBraceA.Text = "Brace A(2nd)";
			         cmbBraceB.Text = cmbBrace.Text;
                  btnBraceB.Text = "Brace B(Ref.)";
			         cmbBraceC.Text = ((CodeCheckBrace)sl.GetByIndex(2)).Name;
                  btnBraceC.Text = "Brace C(3rd)";
               }
               else
               {
			         cmbBraceA.Text = brace.Name;
                  btnBraceA.Text = "Brace A(Ref)";
			         cmbBraceB.Text = ((CodeCheckBrace)sl.GetByIndex(1)).Name;
                  btnBraceB.Text = "Brace B(2nd)";
			         cmbBraceC.Text = ((CodeCheckBrace)sl.GetByIndex(0)).Name;
                  btnBraceC.Text = "Brace C(3rd)";
               }
            }
         }
         else if(brace.KTType.Equals("K"))
         {
            cmbBraceType.SelectedIndex = 2;
            // For a K joint, A is the reference and B is the first other brace on the same side; C
            // gets no caption.
            ArrayList braces = Joint.GetOtherBracesInSameSideForFatigue(brace, true);
			   cmbBraceA.Text = cmbBrace.Text;
            btnBraceA.Text = "Brace A(Ref)";
            // With no other brace on that side, B stays cleared.
            if(braces.Count > 0) 
            {
			      cmbBraceB.Text = ((CodeCheckBrace)braces[0]).Name;
                  btnBraceB.Text = "Brace B(2nd)";
            }
            btnBraceC.Text = "";
         }
         else if(brace.KTType.Equals("X"))
         {
            cmbBraceType.SelectedIndex = 1;
			   cmbBraceA.Text = cmbBrace.Text;
            btnBraceA.Text = "Ref. Brace";
            // For an X joint, B is the first brace found on the opposite side and is captioned as
            // the cross brace.
            ArrayList braces = Joint.GetBracesOnTheOTheSideForFatigue(brace, true);
            if(braces.Count > 0)
            {
			      cmbBraceB.Text = ((CodeCheckBrace)braces[0]).Name;
               btnBraceB.Text = "Cross Brace";
            }
            else
               btnBraceB.Text = "";
            btnBraceC.Text = "";
         }
         else
         {
            // Any other KT type is treated as a single reference brace, with no B or C caption.
            cmbBraceType.SelectedIndex = 0;
			   cmbBraceA.Text = cmbBrace.Text;
            btnBraceA.Text = "Ref. Brace";
            btnBraceB.Text = "";
            btnBraceC.Text = "";
         }

         // The labels copy the button captions so both show the same role names.
         lblBraceA1.Text = btnBraceA.Text;
         lblBraceB1.Text = btnBraceB.Text;
         lblBraceC1.Text = btnBraceC.Text;
		}

		/// <summary>
		/// Switches to a different chord and refreshes the screen. A null name, or the chord
		/// already selected, does nothing, which skips a repeated populate and calculate pass.
		/// </summary>
		private void SetChord(string chordName)
		{
			if((chordName != null) &&
				!chordName.Equals(cmbChord.Text))
			{
				cmbChord.Text = chordName;
				PopulateDataToScreen();
				Calculation();
			}
		}

		private void btnRecalculate_Click(object sender, System.EventArgs e)
		{
			Calculation();
		}

		private void cmbChord_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A blank chord zeroes the chord diameter, thickness and both length boxes and removes
			// the chord from the Joint; otherwise the Joint takes the selected chord name. In both
			// cases the screen is refilled and recalculated.
			if((cmbChord.Text == null) || (cmbChord.Text.Trim().Length == 0))
			{
				txtChordOD.Text = "0.0";
				txtChordThick.Text = "0.0";
				txtML.Text = "0.0";
				txtL.Text = "0.0";
				Joint.RemoveChord();
			}
			else
			{
				Joint.SetChord(cmbChord.Text);
			}
			PopulateDataAndCalculate();
		}

		/// <summary>
		/// Shared tail of most selection handlers: fill the screen from the Joint first, then
		/// calculate from the filled values.
		/// </summary>
		private void PopulateDataAndCalculate()
		{
			PopulateDataToScreen();
			Calculation();
		}

		private void cmbBrace2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateDataAndCalculate();
		}

		private void cmbBraceM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateDataAndCalculate();
		}

		private void cmbBraceA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateDataAndCalculate();
		}

		private void SetBraceAFields2Zero()
		{
			txtBraceAAngle.Text = "0.0";
			txtBraceANumber.Text = "0";
			txtBraceAOD.Text = "0.0";
			txtBraceAThick.Text = "0.0";
		}

		/// <summary>
		/// Braces B and C reset a SeaStar number box where brace A resets a brace number box.
		/// </summary>
		private void SetBraceBFields2Zero()
		{
			txtBraceBSeaStar.Text = "0";
			txtBraceBAngle.Text = "0.0";
			txtBraceBOD.Text = "0.0";
			txtBraceBThick.Text = "0.0";
		}

		private void SetBraceCFields2Zero()
		{
			txtBraceCSeaStar.Text = "0";
			txtBraceCAngle.Text = "0.0";
			txtBraceCOD.Text = "0.0";
			txtBraceCThick.Text = "0.0";
		}

		/// <summary>
		/// Opens a non-modal window for the node named in cmbNode.
		/// </summary>
		private void btnNode_Click(object sender, System.EventArgs e)
		{
			FrmDbNode frm = new FrmDbNode(cmbNode.Text);
			frm.Show();
		}

		private void btnChord_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbChord.Text);
			frm.Show();
		}

		private void btnBrace_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBrace.Text);
			frm.Show();
		}

		/// <summary>
		/// Restores the Joint's own chord, if it has one, then the default brace layout for the
		/// current reference brace.
		/// </summary>
		private void btnChordDefault_Click(object sender, System.EventArgs e)
		{
			if((Joint != null) && Joint.ChordNotNull())
			{
				SetChord(Joint.GetChord().Name);
			}
         SetDefaultBraces();
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Calculation();
		}

		/// <summary>
		/// btnBrace2 opens brace C's member window and btnBraceM below opens brace B's.
		/// </summary>
		private void btnBrace2_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBraceC.Text);
			frm.Show();
		}

		private void btnBraceM_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBraceB.Text);
			frm.Show();
		}

		/// <summary>
		/// Zeroes the inputs of braces the chosen type does not use and recomputes the percentages,
		/// then relabels the K fields. For KT (index 3) the K percentage should be zero and only
		/// the KT group is used. For the other types the two groups hold the reference brace paired
		/// with the 2nd and 3rd braces.
		/// </summary>
		private void cmbBraceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetBraceFields(cmbBraceType.SelectedIndex);
         SetJointPercentages();

			if(cmbBraceType.SelectedIndex == 3)
			{
				lblPercentK.Text = "Percent K (should be 0 for KT)";
				lblPercentKT.Text = "Percent KT (%)";
				grpEqnK.Text = "Not Used";
				grpEqnKT.Text = "Reference Brace";
				lblKp2nd.Visible = false;
				lblKp3rd.Visible = false;
			}
			else
			{
				lblPercentK.Text = "Percent K with 2nd Brace(%)";
				lblPercentKT.Text = "Percent K with 3rd Brace(%)";
				grpEqnK.Text = "Reference Brace w/ 2nd Brace";
				grpEqnKT.Text = "Reference Brace w/ 3rd Brace";
				lblKp2nd.Visible = true;
				lblKp3rd.Visible = true;
			}
		}

		/// <summary>
		/// Copies a classification onto the screen. The 2nd and 3rd brace labels fall back to
		/// generic captions when no brace name is set.
		/// </summary>
		private void SetClassificationDataToScreen(JointTypeInPercentage jtp)
		{
			txtPercentK2.Text = ToDisplayString(jtp.PercentKBrace2);
			txtPercentK3.Text = ToDisplayString(jtp.PercentKBrace3);

			lblKp2nd.Text = "2nd Brace";
			lblKp3rd.Text = "3rd Brace";
			if(jtp.KBrace2Name != null)
			{
				lblKp2nd.Text = jtp.KBrace2Name;
			}
			if(jtp.KBrace3Name != null)
			{
				lblKp3rd.Text = jtp.KBrace3Name;
			}

			txtPercentX.Text = ToDisplayString(jtp.PercentXBrace);
			txtPercentT.Text = ToDisplayString(jtp.PercentTBrace);
		}

		/// <summary>
		/// The classification is recomputed only for indices below 4. For any higher index, the
		/// percentages already on screen are written back unchanged through the brace built from
		/// screen data. A base load step of -2 is passed on as the creep strain flag.
		/// </summary>
		private void SetJointClassification(int jointClass)
		{
			CodeCheckBrace brace = GetBraceFromScreenData();
			if(brace == null)
				return;
         if(jointClass < 4)
         {
            int loadStep = getLoadStep();
            HydroParameters hydroParameters = GetHydroParametersFromScreen();
            bool creepStrain = nudBaseLoadStep.Value == -2;
			   Joint.SetJointClassification(brace, jointClass, sData, 
               loadStep, hydroParameters, editMacro, creepStrain, true);
         }
         SetClassificationDataToScreen(brace.JTP1);
		}

		/// <summary>
		/// Places the forces and load data for the current load step on screen, then reruns the
		/// classification for the same step with the type chosen in cmbClassificationType.
		/// </summary>
		private void SetJointPercentages()
		{
			int loadStep = getLoadStep();
         int baseLoadStep = GetBaseLoadStep();
			SetForces(loadStep, baseLoadStep);
         SetLoadData(loadStep);
			SetJointClassification(cmbClassificationType.SelectedIndex);
		}

		/// <summary>
		/// Types 0 and 1 use neither brace B nor C, and type 2 does not use C, so those boxes are
		/// zeroed; type 3 keeps all three.
		/// </summary>
		private void SetBraceFields(int braceType)
		{
			if((braceType == 0) || (braceType == 1))
			{
				SetBraceBFields2Zero();
				SetBraceCFields2Zero();
			}
			else if(braceType == 2)
			{
				SetBraceCFields2Zero();
			}
		}

		private void btnCalculate_Click(object sender, System.EventArgs e)
		{
			Calculation();
		}

		private void cmbClassification_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateDataAndCalculate();
		}

		/// <summary>
		/// The spinner's decimal value is cast to int, dropping any fraction.
		/// </summary>
		public int getLoadStep()
		{
			return (int)nudLoadStep.Value;
		}

		/// <summary>
		/// Returns a new CodeCheckBrace built from the Joint's brace named in cmbBrace, with the
		/// four percentages on screen copied into JTP1; a blank name gives null. double.Parse
		/// throws a FormatException on text that is not a number, such as an empty box.
		/// </summary>
		private CodeCheckBrace GetBraceFromScreenData()
		{
			if((cmbBrace.Text == null) || (cmbBrace.Text.Trim().Length == 0))
				return null;

			CodeCheckBrace aBrace = new CodeCheckBrace(Joint.GetBrace(cmbBrace.Text));
			aBrace.JTP1.PercentKBrace2 = double.Parse(txtPercentK2.Text);
			aBrace.JTP1.PercentKBrace3 = double.Parse(txtPercentK3.Text);
			aBrace.JTP1.PercentXBrace = double.Parse(txtPercentX.Text);
			aBrace.JTP1.PercentTBrace = double.Parse(txtPercentT.Text);

			return aBrace;
		}

		/// <summary>
		/// A new load step needs fresh percentages before the calculation runs.
		/// </summary>
		private void nudLoadStep_ValueChanged(object sender, System.EventArgs e)
		{
            SetJointPercentages();
            Calculation();
        }

		/// <summary>
		/// Shows the time of the load step and each brace's forces for that step relative to the
		/// base load step, and passes the second and third converted components to the chord-brace
		/// pair. A negative step or a missing chord returns early.
		/// </summary>
		private void SetLoadData(int loadStep)
		{
			if(loadStep < 0)
				return;

			CodeCheckBrace chord = Joint.GetChord();
			if(chord == null)
				return;

			// Steps past maxLoadStep are two combined cases: maxLoadStep + 1 shows "Gravity+RSA"
			// and maxLoadStep + 2 shows "Gravity-RSA". With maxLoadStep 50, those are steps 51 and
			// 52; larger steps leave the time box as it was.
			if(loadStep > maxLoadStep)
			{
				if(loadStep == maxLoadStep + 1)
				{	txtTimeStep.Text = "Gravity+RSA"; }
				else if(loadStep == maxLoadStep + 2)
				{	txtTimeStep.Text = "Gravity-RSA"; }
			}
			else if(LoadStepTime != null)
			{	txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]); }

			// lastLoadStep is recorded only after the step has passed both early returns.
			lastLoadStep = loadStep;

         double buoyancyFactor = DfEditMacro.GetBuoyancySF(
            editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));
         // A base load step of -2 turns on creep strain, the same test used in
         // SetJointClassification.
         bool CreepStrain = nudBaseLoadStep.Value == -2 ? true : false; 

         int bsls = GetBaseLoadStep();
			HydroParameters hydroParameters = GetHydroParametersFromScreen();
         CodeCheckBrace brace = Joint.GetBrace(cmbBrace.Text);
         CodeCheckChordBracePair ccp = new CodeCheckChordBracePair(chord, brace);
         Double12D bfs = PJF.GetForces(loadStep, chord.SeaStarNumber, false);
         // Each member's forces at the base load step are subtracted from its forces at the
         // selected step before conversion, so the values shown are the change from the base step.
         // Members with no forces at the selected step are skipped.
         if(bfs != null)
         {
            Double12D bfsk = PJF.GetForces(bsls, chord.SeaStarNumber, false);            

            bfs.Substract(bfsk);

            Double3D cFst = chord.GetChordCodeCheckForces(
               hydroParameters, bfs, buoyancyFactor, CreepStrain);
            ccp.GetPlaneMomentsInChord(cFst.Second, cFst.Third);
         }

			// Braces A, B and C repeat the same steps: look up the brace, subtract the base step
			// forces, convert them, add the moments to the pair, then show the first converted
			// component and the axial end force.
			if((cmbBraceA.Text != null) && 
            (cmbBraceA.Text.Length > 0))
			{
            CodeCheckBrace brace1 = Joint.GetBrace(cmbBraceA.Text);
            if(brace1 != null)
            {
               Double12D bfs1 = PJF.GetForces(loadStep, brace1.SeaStarNumber, false);
               if(bfs1 != null)
               {
                  Double12D bfs1k = PJF.GetForces(bsls, brace1.SeaStarNumber, false);            

                  bfs1.Substract(bfs1k);

                  Double3D cFa = brace1.GetBraceCodeCheckForces(hydroParameters, 
                     bfs1, buoyancyFactor, CreepStrain);
                  ccp.GetPlaneMomentsInBrace(cFa.Second, cFa.Third);

                  txtBraceAMF.Text = FrmIndividualCodeCheck.ToDisplayString(
                     Unit.FromDbForce(cFa.First));

                  if(brace1.IEndToJoint)
                     txtBraceAF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(-bfs1.Data[0]));
                  else
                     txtBraceAF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(bfs1.Data[6]));
               }
            }
			}

			if((cmbBraceB.Text != null) &&
            (cmbBraceB.Text.Length > 0))
			{
            CodeCheckBrace brace2 = Joint.GetBrace(cmbBraceB.Text);
            if(brace2 != null)
            {
               Double12D bfs2 = PJF.GetForces(loadStep, brace2.SeaStarNumber, false);
               if(bfs2 != null)
               {
                  Double12D bfs2k = PJF.GetForces(bsls, brace2.SeaStarNumber, false);            

                  bfs2.Substract(bfs2k);

                  Double3D cFa = brace2.GetBraceCodeCheckForces(hydroParameters, 
                     bfs2, buoyancyFactor, CreepStrain);
                  ccp.GetPlaneMomentsInBrace(cFa.Second, cFa.Third);

                  txtBraceBMF.Text = FrmIndividualCodeCheck.ToDisplayString(
                     Unit.FromDbForce(cFa.First));

                  if(brace2.IEndToJoint)
                     txtBraceBF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(-bfs2.Data[0]));
                  else
                     txtBraceBF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(bfs2.Data[6]));
               }
            }
			}

			if((cmbBraceC.Text != null) && 
            (cmbBraceC.Text.Length > 0))
			{
            CodeCheckBrace brace3 = Joint.GetBrace(cmbBraceC.Text);
            if(brace3 != null)
            {
               Double12D bfs3 = PJF.GetForces(loadStep, brace3.SeaStarNumber, false);
               if(bfs3 != null)
               {
                  Double12D bfs3k = PJF.GetForces(bsls, brace3.SeaStarNumber, false);            

                  bfs3.Substract(bfs3k);

                  Double3D cFa = brace3.GetBraceCodeCheckForces(hydroParameters, 
                     bfs3, buoyancyFactor, CreepStrain);
                  ccp.GetPlaneMomentsInBrace(cFa.Second, cFa.Third);

                  txtBraceCMF.Text = FrmIndividualCodeCheck.ToDisplayString(
                     Unit.FromDbForce(cFa.First));

                  if(brace3.IEndToJoint)
                     txtBraceCF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(-bfs3.Data[0]));
                  else
                     txtBraceCF.Text = FrmIndividualCodeCheck.ToDisplayString(
                        Unit.FromDbForce(bfs3.Data[6]));
               }
            }
			}
      }

		/// <summary>
		/// Edits the joint override keyed node-chord, for example "N1-C1", in a modal window, then
		/// shows any override stored under that key.
		/// </summary>
		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			string key = cmbNode.Text + "-" + cmbChord.Text;
			FrmDxJointOverride frm = new FrmDxJointOverride(DbScreen.DxJointOv,  key);
			frm.ShowDialog();
			SetChordOverrides2Screen(key);
		}

		private void SetChordOverrides2Screen(string joName)
		{
			// With no entry for the key, the length and fixity boxes keep their values; the stored
			// chord length is in database units and is converted for display.
			xJointOverride jointOverride = (xJointOverride)DbScreen.DxJointOv.List[joName];
			if(jointOverride != null)
			{
				txtL.Text = ToDisplayString(Unit.FromDbLength(jointOverride.ChordLength));
				txtChordEndC.Text = ToDisplayString(jointOverride.FixityC);
			}
		}

		private void nudLoadStepStatic_ValueChanged(object sender, System.EventArgs e)
		{
           SetAxialForceLabel();
        }

		/// <summary>
		/// A base load step of 0 or -2 captions the axial force as total; any other value captions
		/// it as the dynamic part. The current force unit is appended in both cases.
		/// </summary>
		private void SetAxialForceLabel()
		{
			string forceUnit = Unit.GetForceUnit() + ")";
            int baseLoadStep = (int) nudBaseLoadStep.Value;
            if((baseLoadStep == 0) || (baseLoadStep == -2))
            {
				lblBraceCapAF.Text = "Total Axial Force (" + forceUnit;
            }
            else
            {
				lblBraceCapAF.Text = "Dynamic Part of Axial Force (" + forceUnit;
            }
		}

		private void btnOpenGapTable_Click(object sender, System.EventArgs e)
		{
			FrmDfMembersGapSizes frm = new FrmDfMembersGapSizes(DbScreen.MembersGapSizes);
			frm.ShowDialog(this);
		}

		/// <summary>
		/// Gap sizes are stored per brace pair (A-B, B-C and A-C) after conversion from display to
		/// database length units; each single-pair button below saves one pair.
		/// </summary>
		private void btnSaveGapAll_Click(object sender, System.EventArgs e)
		{
			DbScreen.MembersGapSizes.Replace(cmbBraceA.Text, cmbBraceB.Text, 
				Unit.ToDbLength(txtGapAB.Text));
			DbScreen.MembersGapSizes.Replace(cmbBraceB.Text, cmbBraceC.Text, 
				Unit.ToDbLength(txtGapBC.Text));
			DbScreen.MembersGapSizes.Replace(cmbBraceA.Text, cmbBraceC.Text, 
				Unit.ToDbLength(txtGapAC.Text));
		}

		private void btnSaveAB_Click(object sender, System.EventArgs e)
		{
			DbScreen.MembersGapSizes.Replace(cmbBraceA.Text, cmbBraceB.Text, 
				Unit.ToDbLength(txtGapAB.Text));
		}

		private void btnSaveBC_Click(object sender, System.EventArgs e)
		{
			DbScreen.MembersGapSizes.Replace(cmbBraceB.Text, cmbBraceC.Text, 
				Unit.ToDbLength(txtGapBC.Text));
		}

		private void btnSaveGapAC_Click(object sender, System.EventArgs e)
		{
			DbScreen.MembersGapSizes.Replace(cmbBraceA.Text, cmbBraceC.Text, 
				Unit.ToDbLength(txtGapAC.Text));
		}

        /// <summary>
        /// Stores the SCFs on screen for the reference brace at the current node into ScfList under
        /// "brace-node", for example "B7-N3". An existing entry is updated through Set; otherwise a
        /// new one is added. With no ScfList nothing is saved. Any box that is not a number makes
        /// float.Parse or double.Parse throw before the list is touched.
        /// </summary>
        private void btnSaveSCF_Click(object sender, System.EventArgs e)
        {
            if(ScfList == null)
                return;

            ScfMem scfMem = new ScfMem();

            scfMem.ElemName = cmbBrace.Text;
            scfMem.JointName = cmbNode.Text;

            string key = scfMem.ElemName + "-" + scfMem.JointName;

            scfMem.Scf.ThetaSCF = float.Parse(txtTheta.Text);
            scfMem.Scf.saib = float.Parse(txtScfAlBc.Text);
            scfMem.Scf.saic = float.Parse(txtScfAlCc.Text);
            scfMem.Scf.saob = float.Parse(txtScfAlBs.Text);
            scfMem.Scf.saoc = float.Parse(txtScfAlCs.Text);

            scfMem.Scf.sbib = float.Parse(txtScfBmBc.Text);
            scfMem.Scf.sbic = float.Parse(txtScfBmCc.Text);
            scfMem.Scf.sbob = float.Parse(txtScfBmBs.Text);
            scfMem.Scf.sboc = float.Parse(txtScfBmCs.Text);

            // The note records the T and X percentages only when they are positive, followed by
            // the chord name.
            double percentT = double.Parse(txtPercentT.Text);
            if(percentT > 0.0)
            {
                scfMem.AddToNote(percentT, "T");
            }

            double percentX = double.Parse(txtPercentX.Text);
            if(percentX > 0.0)
            {
                scfMem.AddToNote(percentX, "X");
            }

            double pk2 = double.Parse(txtPercentK2.Text);
            double pk3 = double.Parse(txtPercentK3.Text);
            scfMem.AddToNoteChordName(cmbChord.Text);
            // The reference brace is matched against A, B and C in that order to pick its
            // diameter, its thickness and the other two braces for the note. K2 names the first
            // other brace, and K3 the second only when both percentages are positive. A K3
            // percentage on its own is noted as KT with both other braces. If no slot matches, od
            // and th are not assigned here.
            if(cmbBrace.Text.Equals(cmbBraceA.Text))
            {
                scfMem.od = Unit.ToDbLength(txtBraceAOD.Text);
                scfMem.th = Unit.ToDbLength(txtBraceAThick.Text);
                if(pk2 > 0.0)
                {
                    scfMem.AddToNote(pk2, "K2");
                    scfMem.AddToNote(cmbBraceB.Text);
                    if(pk3 > 0.0)
                    {
                        scfMem.AddToNote(pk3, "K3");
                        scfMem.AddToNote(cmbBraceC.Text);
                    }
                }
                else if(pk3 > 0.0)
                {
                    scfMem.AddToNote(pk3, "KT");
                    scfMem.AddToNote(cmbBraceB.Text);
                    scfMem.AddToNote(cmbBraceC.Text);
                }
            }
            else if(cmbBrace.Text.Equals(cmbBraceB.Text))
            {
                scfMem.od = Unit.ToDbLength(txtBraceBOD.Text);
                scfMem.th = Unit.ToDbLength(txtBraceBThick.Text);
                if(pk2 > 0.0)
                {
                    scfMem.AddToNote(pk2, "K2");
                    scfMem.AddToNote(cmbBraceA.Text);
                    if(pk3 > 0.0)
                    {
                        scfMem.AddToNote(pk3, "K3");
                        scfMem.AddToNote(cmbBraceC.Text);
                    }
                }
                else if(pk3 > 0.0)
                {
                    scfMem.AddToNote(pk3, "KT");
                    scfMem.AddToNote(cmbBraceA.Text);
                    scfMem.AddToNote(cmbBraceC.Text);
                }
            }
            else if(cmbBrace.Text.Equals(cmbBraceC.Text))
            {
                scfMem.od = Unit.ToDbLength(txtBraceCOD.Text);
                scfMem.th = Unit.ToDbLength(txtBraceCThick.Text);
                if(pk2 > 0.0)
                {
                    scfMem.AddToNote(pk2, "K2");
                    scfMem.AddToNote(cmbBraceA.Text);
                    if(pk3 > 0.0)
                    {
                        scfMem.AddToNote(pk3, "K3");
                        scfMem.AddToNote(cmbBraceB.Text);
                    }
                }
                else if(pk3 > 0.0)
                {
                    scfMem.AddToNote(pk3, "KT");
                    scfMem.AddToNote(cmbBraceA.Text);
                    scfMem.AddToNote(cmbBraceB.Text);
                }
            }

            // A trailing "M" is appended to every saved note.
            scfMem.Notes += "M";

            // SetMinTo receives the FATIGUE_MIN_SCF setting, read with 1.5 passed as the default
            // argument.
            float minSCF = (float)GS.GetDouble(CapPropList.FATIGUE_MIN_SCF, 1.5);
            scfMem.Scf.SetMinTo(minSCF);

            ScfMem m = (ScfMem)ScfList[key];
            if(m == null)
            {
                ScfList.Add(key, scfMem);
            }
            else
            {
                m.Set(scfMem);
            }
        }

		private void btnBraceC_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBraceC.Text);
			frm.Show();
		}

		private void btnBraceB_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBraceB.Text);
			frm.Show();
		}

		private void btnBraceA_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(cmbBraceA.Text);
			frm.Show();
		}

		private void cmbValidity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Calculation();
		}

		/// <summary>
		/// Shows the validity ranges of the fatigue parameters in a non-modal text window of 500 by
		/// 300.
		/// </summary>
		private void btnValidity_Click(object sender, System.EventArgs e)
		{
			Size size = new Size(500,300);
			FrmTextBoxMessageOnly frm = new FrmTextBoxMessageOnly(
				ScfEfthymiou.GetValidityInformation(""),
				"Validity Ranges of Fatigue Parameters", 
				size);
			frm.Show();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when disposing is true; the base cleanup
			// always runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
