/*
 * Runs a joint minimum-capacity check on a form and handles that form's events. Process builds a
 * ChordAndBrace calculator from the brace, chord and loads on screen, picking the class from the
 * cmbCode index. It runs the calculation, fills the result boxes for that code family, derives
 * strengths with the txtSSF factor, and then computes the minimum-capacity ratio. PlotJoint,
 * SetJointView and RestoreOriginalAttributes share OriginalVisibleAttributes and
 * OriginalQueryAttributes, which record each screen entity's previous Visible and QuerySelected
 * values by name so a plot can be undone. btnJtUpdate_Click writes the strengths shown in txtAF2,
 * txtMyip2 and txtMyoop2 back to a chosen brace.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.CodeCheck
{
	public partial class FrmJointMinimumCapacityCheck : FrmJointCodeCheckFatigue
	{
        /// <summary>
        /// Any exception from parsing, casting or calculation is caught at the end and shown as a
        /// BadData message with its stack trace, so a bad entry leaves earlier results on screen
        /// rather than clearing them.
        /// </summary>
        private void Process()
        {
            try
            {
                CodeCheckBrace brace = GetBraceFromScreenData();
                CodeCheckBrace chord = GetChordFromScreenData();
                // When either member cannot be built from the screen data, the method returns
                // before touching labels or results.
                if (brace == null || chord == null) return;

                // Labels follow the code index before any calculation, so they change even when a
                // later step throws.
                SetLabels(cmbCode.SelectedIndex);
                ChordAndBrace data = null;
                // Indices 0 and 2 share the result boxes of one family. Every other index goes to
                // the second branch, where only 1, 3 and 4 build a calculator and any other index
                // returns with no output.
                if (cmbCode.SelectedIndex == 0 || cmbCode.SelectedIndex == 2)
                {
                    ChordAndBraceAPI2002 api2002 = null;
                    if (cmbCode.SelectedIndex == 0)
                    {
                        // Both constructors in this branch take the allowable factor as a plain
                        // number, the ring-stiffened flag, and the brace force, in-plane and
                        // out-of-plane moments, chord force and two chord moments. Forces and
                        // moments are converted from display units to database units first.
                        api2002 = new ChordAndBraceAPI2002(chord, brace, 
										double.Parse(this.txtAllowable.Text),
                                        Joint.IsRingStiffened, 
                                        Unit.ToDbForce(txtBraceAxialF.Text),
                                        Unit.ToDbMoment(txtMIPB.Text),
                                        Unit.ToDbMoment(txtMOPB.Text), 
                                        Unit.ToDbForce(txtChordAxialF.Text), 
                                        Unit.ToDbMoment(txtMoment1.Text), 
                                        Unit.ToDbMoment(txtMoment2.Text));
                    }
                    else if (cmbCode.SelectedIndex == 2)
                    {
                        api2002 = new ChordAndBraceAPI2002NoCompressive(chord, brace,
                                        double.Parse(this.txtAllowable.Text),
                                        Joint.IsRingStiffened,
                                        Unit.ToDbForce(txtBraceAxialF.Text),
                                        Unit.ToDbMoment(txtMIPB.Text),
                                        Unit.ToDbMoment(txtMOPB.Text),
                                        Unit.ToDbForce(txtChordAxialF.Text),
                                        Unit.ToDbMoment(txtMoment1.Text),
                                        Unit.ToDbMoment(txtMoment2.Text));
                    }
                    // Results are read only after the calculation has run on the entered loads.
                    CalculateAll(api2002);

                    txtA.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.A);
                    // Stresses, forces and moments are converted back to display units with
                    // Unit.FromDb*, while A, the Q factors and the IRs are shown unconverted.
                    txtVpA.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpAX));
                    txtVpIPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpIPB));
                    txtVpOPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpOPB));
                    txtQB.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QB);
                    txtQqAX.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QqAX);
                    txtQqIPB.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QqIPB);
                    txtQqOPB.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QqOPB);
                    txtVpaA.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpaAX));
                    txtVpaIPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpaIPB));
                    txtVpaOPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(api2002.VpaOPB));
                    txtQuAX.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QuAX);
                    txtQuIPB.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QuIPB);
                    txtQuOPB.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QuOPB);
                    txtQfAX.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QfAX);
                    txtQfIP.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QfIPB);
                    txtQfOP.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.QfOPB);
                    txtPa.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2002.Pa));
                    txtMaIP.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(api2002.MaIP));
                    txtMaOP.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(api2002.MaOP));
                    // IRs is read at indexes 0 to 3, so a shorter array throws
                    // IndexOutOfRangeException, which is caught at the end of Process.
                    txtIR1.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.IRs[0]);
                    txtIR2.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.IRs[1]);
                    txtIR3.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.IRs[2]);
                    txtIR4.Text = FrmIndividualCodeCheck.ToDisplayString(api2002.IRs[3]);
                    data = api2002;
                }
                else
                {
                    ChordAndBraceAPI2005 api2005 = null;
                    // Tn is converted before the index is tested, so a bad Tn entry throws even
                    // for an index that would return. Tn and the grouted index are the two extra
                    // arguments of this family.
                    double Tn = Unit.ToDbLength(this.txtTn.Text);
					if (cmbCode.SelectedIndex == 1)
					{
						api2005 = new ChordAndBraceAPI2005(chord, brace,
                                                double.Parse(this.txtAllowable.Text),
                                                Joint.IsRingStiffened,
                                                Unit.ToDbForce(txtBraceAxialF.Text),
                                                Unit.ToDbMoment(txtMIPB.Text),
                                                Unit.ToDbMoment(txtMOPB.Text),
                                                Unit.ToDbForce(txtChordAxialF.Text),
                                                Unit.ToDbMoment(txtMoment1.Text),
                                                Unit.ToDbMoment(txtMoment2.Text), 
													Tn, cmbGrouted.SelectedIndex);
					}else if (cmbCode.SelectedIndex == 3)
					{
						api2005 = new ChordAndBraceAPI2005NoCompressive(chord, brace,
												double.Parse(this.txtAllowable.Text),
												Joint.IsRingStiffened,
												Unit.ToDbForce(txtBraceAxialF.Text),
												Unit.ToDbMoment(txtMIPB.Text),
												Unit.ToDbMoment(txtMOPB.Text),
												Unit.ToDbForce(txtChordAxialF.Text),
												Unit.ToDbMoment(txtMoment1.Text),
												Unit.ToDbMoment(txtMoment2.Text), 
												Tn, cmbGrouted.SelectedIndex);
					}else if (cmbCode.SelectedIndex == 4)
					{
						// Index 4 builds a ChordAndBraceAPI22nd held in the ChordAndBraceAPI2005
						// variable, so it fills the same result boxes as indices 1 and 3.
						api2005 = new ChordAndBraceAPI22nd(chord, brace,
												double.Parse(this.txtAllowable.Text),
												Joint.IsRingStiffened,
												Unit.ToDbForce(txtBraceAxialF.Text),
												Unit.ToDbMoment(txtMIPB.Text),
												Unit.ToDbMoment(txtMOPB.Text),
												Unit.ToDbForce(txtChordAxialF.Text),
												Unit.ToDbMoment(txtMoment1.Text),
												Unit.ToDbMoment(txtMoment2.Text), 
												Tn, cmbGrouted.SelectedIndex);
					}else
						return;

                    CalculateAll(api2005);

                    txtA2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.AA);
                    txtQB2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QB);
                    txtQuIP2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuIPB);
                    txtQuOP2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuOPB);
                    txtQfM2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QfM);
                    txtPa2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2005.Pa));
                    txtMaIP2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(api2005.MaIP));
                    txtMaOP2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(api2005.MaOP));
                    txtIR12005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.IRs[0]);
                    txtIR12005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.IRs[0]);
                    txtQuAK1.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuAK1);
                    txtQuAK2.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuAK2);
                    txtQuATenT.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuAT);
                    txtQuAComX.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuAX);
                    txtQfAK1.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QfAK1);
                    txtQfAK2.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QfAK2);
                    txtQfAT.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QfAT);
                    txtQfAX2005.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QfAX);
                    txtQgK1.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QgK1);
                    txtQgK2.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QgK2);
                    txtPac435.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.rPa);
                    txtQuAT451.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuAT451);
                    txtQuB451.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.QuB451);
                    // Each capacity is multiplied by its percentage from the brace's JTP1 and
                    // divided by 100. For example, PaK1 of 1000 with PercentKBrace2 of 40 gives
                    // 400 before unit conversion. The cast throws if the brace is not a
                    // BraceFromJoint.
                    txtPaK1.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2005.PaK1 * ((BraceFromJoint)brace).JTP1.PercentKBrace2/100));
                    txtPaK2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2005.PaK2 * ((BraceFromJoint)brace).JTP1.PercentKBrace3 / 100));
                    txtPaT.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2005.PaT * ((BraceFromJoint)brace).JTP1.PercentTBrace/100));
                    txtPaX.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(api2005.PaX * ((BraceFromJoint)brace).JTP1.PercentXBrace/100));
                    txtGammaE.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.GammaE);
                    txtTauE.Text = FrmIndividualCodeCheck.ToDisplayString(api2005.TauE);

                    data = api2005;
                }

                if (data != null)
                {
                    // X is converted as a force and Y and Z as moments. btnJtUpdate_Click later
                    // parses these three boxes back, so they must hold these values before an
                    // update.
                    Double3D FStr = data.GetStrengths(double.Parse(this.txtSSF.Text));
					txtAF2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbForce(FStr.X));
					txtMyip2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbMoment(FStr.Y));
					txtMyoop2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbMoment(FStr.Z));

                    SetReadOnlyFields(data);
                    // Runs after all result texts are filled, because the minimum capacity is read
                    // back from the Pa box of the selected code.
                    CalculateMinCapacityUR();
                }

            }
            catch (Exception x)
            {
                // The message joins the exception text and stack trace with no separator.
                MessageUtil.BadData("Cannot process the joint code check.\r\n" + x.Message + x.StackTrace);
            }
        }

        /// <summary>
        /// Allowables are calculated with both arguments fixed at 1, then the IRs are calculated;
        /// every code index in Process goes through this same sequence.
        /// </summary>
        private void CalculateAll(ChordAndBrace chordBrace)
        {
            chordBrace.CalculateAllowables(1, 1);
            chordBrace.CalculateIRs();
        }

        private void txtIRH5I_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// HydroParam is reset from the config file, then shown with the mudline as surface
        /// elevation minus depth. For example, a surface of 10 and a depth of 100 show a mudline of
        /// -90.
        /// </summary>
        private void ResetHydroParametersToScreen()
        {
            HydroParam.Set(this.ConfigFile); // default before new inputs from the file
            txtWaterSurface.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaterSurfaceElev));
            txtMudline.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaterSurfaceElev - HydroParam.WaterDepth));
            txtWaveHeight.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaveHeight));
            txtWaveLength.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaveLength));
        }

        /// <summary>
        /// Config values are loaded first so values not on screen keep their defaults. Depth is
        /// surface minus mudline, so a surface of 10 and a mudline of -90 give a depth of 100. The
        /// shared HydroParam object itself is returned and changed.
        /// </summary>
        protected override HydroParameters GetHydroParametersFromScreen()
        {
            HydroParam.Set(this.ConfigFile); // default before new inputs from the file
            HydroParam.WaterSurfaceElev = Unit.ToDbLength(txtWaterSurface.Text);
            double mudLine = Unit.ToDbLength(txtMudline.Text);
            HydroParam.WaterDepth = HydroParam.WaterSurfaceElev - mudLine;
            HydroParam.WaveHeight = Unit.ToDbLength(txtWaveHeight.Text);
            HydroParam.WaveLength = Unit.ToDbLength(txtWaveLength.Text);
            return HydroParam;
        }

        /// <summary>
        /// A case change and the reset button both call this, so either one overwrites any factor
        /// the user typed.
        /// </summary>
        private void SetSFAllowables()
        {
            // for now, Joint Code Check only, limited to 1.0
            this.txtAllowable.Text = "1.0";
        }
        /// <summary>
        /// Only AllowableStressIF is set; other factors keep their CodeCheckFactors defaults.
        /// Non-numeric text throws FormatException to the caller, since nothing here catches it.
        /// </summary>
        private CodeCheckFactors GetSFAllowables()
        {
            CodeCheckFactors sf = new CodeCheckFactors();
            sf.AllowableStressIF = double.Parse(this.txtAllowable.Text);
            return sf;
        }

        /// <summary>
        /// Changing the case also resets the allowable factor to 1.0.
        /// </summary>
        private void cmbCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.grpCase.Text = "Case " + this.cmbCase.Text;
            SetSFAllowables();
        }

        private void btnResetHydro_Click(object sender, EventArgs e)
        {
            ResetHydroParametersToScreen();
        }

        /// <summary>
        /// Each click opens a new non-modal form for the name typed or selected in the combo box.
        /// </summary>
        private void btnNode_Click(object sender, EventArgs e)
        {
            FrmDbNode nodeForm = new FrmDbNode(this.cmbNode.Text);
            nodeForm.Show();
        }

        private void btnChord_Click(object sender, EventArgs e)
        {
            FrmDbGenericMember form = new FrmDbGenericMember(this.cmbChord.Text);
            form.Show();
        }

        private void btnBrace_Click(object sender, EventArgs e)
        {
            FrmDbGenericMember form = new FrmDbGenericMember(this.cmbBrace.Text);
            form.Show();
        }

        /// <summary>
        /// With no node loaded the click does nothing.
        /// </summary>
        private void btnChordDefault_Click(object sender, EventArgs e)
        {
            if (node != null)
            {
                this.SetChord(node.ChordName);
            }
        }

        private void tabAllowables_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SetCode runs first so the visible result groups match the code before the recalculation
        /// fills them.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCode();
            Process();
        }
        /// <summary>
        /// Indices 0 and 2 show the first family's groups and disable the Lc, Tn, can length and
        /// grouted inputs; every other index does the reverse.
        /// </summary>
        private void SetCode()
        {
			if (cmbCode.SelectedIndex == 0 || cmbCode.SelectedIndex == 2)
			{
				grpIR2002.Visible = true;
				grpAll2002.Visible = true;
				grpIR2007.Visible = false;
				grpAll2007.Visible = false;
				txtLc.Enabled = false;
				txtTn.Enabled = false;
				txtCanLength.Enabled = false;
				cmbGrouted.Enabled = false;
			}else
			{
				grpIR2002.Visible = false;
				grpAll2002.Visible = false;
				grpIR2007.Visible = true;
				grpAll2007.Visible = true;
				txtLc.Enabled = true;
				txtTn.Enabled = true;
				txtCanLength.Enabled = true;
				cmbGrouted.Enabled = true;
			}
			// SetTpAttribute comes last because it reads cmbGrouted.Enabled, which was just set
			// above.
			SetTpAttribute();
        }
		private void btnSetLc_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Entities with no name, or whose name is not recorded, keep their current state. Both
		/// tables are cleared afterwards, so calling this twice restores only once.
		/// </summary>
		private void RestoreOriginalAttributes()
		{
			if ( OriginalVisibleAttributes.Count == 0 && OriginalQueryAttributes.Count == 0) return;
			
			foreach (Entity attributes in DbScreen.ScreenList())
			{
				if (attributes.Name != null)
				{
					if (OriginalVisibleAttributes.Contains(attributes.Name))
					{
						attributes.Visible = (bool)OriginalVisibleAttributes[attributes.Name];
					}
					if (OriginalQueryAttributes.Contains(attributes.Name))
					{
						attributes.QuerySelected = (bool)OriginalQueryAttributes[attributes.Name];
					}
				}
			}
			OriginalVisibleAttributes.Clear();
			OriginalQueryAttributes.Clear();
		}
        private void PlotJoint()
        {
    		// RestoreOriginalAttributes runs first so the values SetJointView records come from
    		// the restored state and not from an earlier plot.
    		if (Chord == null) return;
			RestoreOriginalAttributes();
				
			// Nothing is plotted if the brace name is not found in the generic member table.
			CodeCheckBrace brace = Joint.GetBrace(cmbBrace.Text);
            if (brace == null) return;

			DrGenericMember selectedBrace = DbGenericMember.GetGenericMember(brace.Name);
			if (selectedBrace == null) return;
			
			// Members are gathered in three passes. First come braces whose absolute InPlaneGroup
			// differs from the selected brace's and exceeds 2. Next come braces that InPlaneWith
			// reports in plane with it and whose group exceeds 2. Last come all braces with
			// absolute group 2 or less. Taking absolute values makes the sign of the group
			// irrelevant.
			ArrayList gen = new ArrayList();
			foreach (Object obj in Joint.Braces)
			{
				CodeCheckBrace possibleBrace = (CodeCheckBrace)obj;
				// For example, with the selected brace in group 3, a brace in group -4 passes
				// here, while one in group -3 can only enter in the second pass.
				if (Math.Abs(brace.InPlaneGroup) != Math.Abs(possibleBrace.InPlaneGroup) )
					if ( Math.Abs(possibleBrace.InPlaneGroup) > 2)
				{
					DrGenericMember mem = DbGenericMember.GetGenericMember(possibleBrace.Name);
					if (mem != null)
					{
						gen.Add(mem);
					}				
				}
			}
			foreach (Object obj in Joint.Braces)
			{
				CodeCheckBrace possibleBrace= (CodeCheckBrace)obj;
				if (brace.InPlaneWith(possibleBrace) )
				{
                    if (Math.Abs(possibleBrace.InPlaneGroup) > 2)
                    {
                        DrGenericMember mem = DbGenericMember.GetGenericMember(possibleBrace.Name);
                        if (mem != null)
                        {
                            gen.Add(mem);
                        }				
                    }
				}
			}
			foreach (Object obj in Joint.Braces)
			{
				CodeCheckBrace possibleBrace= (CodeCheckBrace)obj;
				// For example, a brace in group 1 or -2 is always added, whatever plane the
				// selected brace is in.
				if (Math.Abs(possibleBrace.InPlaneGroup) <= 2)
				{
					DrGenericMember mem = DbGenericMember.GetGenericMember(possibleBrace.Name);
					if (mem != null)
					{
						gen.Add(mem);
					}	
				}
			}
				
			SetJointView(gen);
				
			// Reset query flag
			if (!OriginalQueryAttributes.Contains(selectedBrace.Name))
			{
				OriginalQueryAttributes.Add(selectedBrace.Name, false);
			}
			selectedBrace.QuerySelected = true;
			
			// Draw the view
			DbScreen.NewDraw();
			// Update the rendering
			if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible())
			{
				DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
			}
		}
		
		/// <summary>
		/// Listed members are made visible and all others hidden, and every query selection is
		/// cleared. A prior value is recorded only for entities actually changed; for example, a
		/// listed member that was already visible is not recorded. Names must be unique in aList,
		/// since SortedList.Add throws on a duplicate key.
		/// </summary>
		private void SetJointView(System.Collections.ArrayList aList)
		{
			SortedList dbGenericMembers = new SortedList();
			foreach(DrGenericMember member in aList)
			{
				dbGenericMembers.Add(member.Name, member);
			}
			foreach (Entity attributes in DbScreen.ScreenList())
			{
				if (attributes.Name != null)
				{
					if (attributes.QuerySelected == true)
					{
						OriginalQueryAttributes.Add(attributes.Name, attributes.QuerySelected);
						attributes.QuerySelected = false;
					}
					
					if (dbGenericMembers.Contains(attributes.Name))
					{
						if (!attributes.Visible)
						{
							OriginalVisibleAttributes.Add(attributes.Name, attributes.Visible);
							attributes.Visible = true;
						}
					}else
					{
						if (attributes.Visible)
						{
							OriginalVisibleAttributes.Add(attributes.Name, attributes.Visible);
							attributes.Visible = false;
						}
					}
				}
			}
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			PlotJoint();
		}

		private void cmbGrouted_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetTpAttribute();
		}
		/// <summary>
		/// txtTp is enabled only when the grouted choice is enabled, which is the second code
		/// family, and partial grouting is selected.
		/// </summary>
		private void SetTpAttribute()
		{
			if (cmbGrouted.Enabled && cmbGrouted.SelectedIndex == CapViewConstants.GROUTED_PARTIALLY)
			{
				this.txtTp.Enabled = true;
			}else
			{
				this.txtTp.Enabled = false;
			}
		}

		/// <summary>
		/// Any change of this selection reruns the whole calculation.
		/// </summary>
		private void cmbMipbc_SelectedIndexChanged(object sender, EventArgs e)
		{
			Process();
		}

		private void cmbClassificationType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetJointClassification(cmbClassificationType.SelectedIndex);
		}
		/// <summary>
		/// Indices below 4 reclassify the brace using the load step and the hydro parameters from
		/// the screen. Index 4 or above skips reclassification, and in both cases the brace's JTP1
		/// data is then shown.
		/// </summary>
		private void SetJointClassification(int jointClass)
		{
			CodeCheckBrace brace = GetBraceFromScreenData();
			if (brace == null) return;

			if (jointClass < 4)
			{
                int loadStep = this.getLoadStep();
                HydroParameters hydroParameters = GetHydroParametersFromScreen();

                Joint.SetJointClassification(brace, jointClass, this.sData, 
                        loadStep, hydroParameters, 
                        this.editMacro, true, false);

			}
			this.SetClassificationDataToScreen(((BraceFromJoint)brace).JTP1);
		}

		/// <summary>
		/// The gap table is shown in the form's current units; the cast requires a BraceFromJoint.
		/// </summary>
		private void btnGapSizes_Click(object sender, EventArgs e)
		{
			if (Brace != null)
			{
				((BraceFromJoint)Brace).TableGapWidths(this.Unit);
			}else
			{
				MessageBox.Show("No brace is selected.");
			}
		}

		private void btnRestoreView_Click(object sender, EventArgs e)
		{
			this.RestoreOriginalAttributes();
			// Draw the view
			DbScreen.NewDraw();
			// Update the rendering
			if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible())
			{
				DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
			}
		}

        /// <summary>
        /// The first ratio must be greater than 1 and the second less than 1. For example, 1.2 and
        /// 0.01 pass, while 1.0 fails the first test. Only the first failing test is reported.
        /// </summary>
        public static bool Check(double fy2fuRatio, double e2e1Ratio)
        {
            if (fy2fuRatio <= 1)
            {
                MessageBox.Show("Ultimate to Yield Strength Ratio (Fy / Fu) cannot be equal or smaller than 1.0.", "Input Error");
                return false;
            }
            if (e2e1Ratio >= 1)
            {
                MessageBox.Show("Yield to Elastic Young Modulus Ratio (E2/E1) cannot be equal or greater than 1.0.", "Input Error");
                return false;
            }
            return true;
        }

        private void btnJtBrace_Click(object sender, EventArgs e)
        {
        }

        private void chkAverage_CheckedChanged(object sender, EventArgs e)
        {
            SetLoadData();
        }

        private void btnResetFactors_Click(object sender, EventArgs e)
        {
            SetSFAllowables();
        }

        private void btnRecalc_Click(object sender, EventArgs e)
        {
            CalculateMinCapacityUR();
        }
        /// <summary>
        /// A negative brace force is treated as compression, and zero or positive as tension. Only
        /// index 4 uses the compression note that cites Eq. 6.2 or 6.3. The ratio is the percentage
        /// over 100, times brace strength, over the minimum capacity; for example, 50, 2000 and 500
        /// give 0.5 × 2000 / 500 = 2.0.
        /// </summary>
        private void CalculateMinCapacityUR()
        {
            string braceName = this.cmbBrace.Text;
            double braceF = Unit.ToDbForce(txtBraceAxialF.Text);
			// The strength is computed from the signed force before the sign test.
			double bracestr = DbScreen.GenericMember.ComputeBraceEffStrength(braceName, braceF);
            if (braceF < 0)
            {
                txtForceType.Text = "Compression";
                if (this.cmbCode.SelectedIndex == 4)
                {
                    this.lblBraceNote.Text = "Note: Pb = Smaller of '1.67 * Fab(Eq. 6.2 or 6.3) and Fyb' * Area (Brace Steel Area)";
                }
                else
                {
                    this.lblBraceNote.Text = "Note: Pb = Smaller of '1.67 * Fab(Eq. 3.2.2-1) and Fyb' * Area (Brace Steel Area)";
                }
            }
            else
            {
                txtForceType.Text = "Tension";
                this.lblBraceNote.Text = "Note: Pb = Fyb(Brace Code Check Yield Stress) * Area (Brace Steel Area) ";
            }
			// The minimum capacity is taken as displayed text from the Pa box of the selected
			// code family and converted back. A
			// capacity of zero gives an infinite or NaN ratio in floating point, with no
			// exception.
			this.txtMinCap.Text = (this.cmbCode.SelectedIndex == 0 || this.cmbCode.SelectedIndex == 2) ? this.txtPa.Text : this.txtPa2005.Text;
			this.txtBraceStr.Text = Unit.FromDbForceToDisplayString(bracestr);
			double minCap = Unit.ToDbForce(txtMinCap.Text);
			double dpoint = ((double.Parse(this.txtPercLim.Text)/100.0) * bracestr)/minCap;
			this.txtURMinCap.Text = FrmIndividualCodeCheck.ToDisplayString((double)dpoint);
        }

        /// <summary>
        /// The update goes ahead only if the brace loads from cmbJtBrace, the user confirms, both
        /// ratios pass Check, and, when the allowable factor is not 1, the user confirms again.
        /// </summary>
        private void btnJtUpdate_Click(object sender, EventArgs e)
        {
            if (DbScreen.GenericMember.Get(this.cmbJtBrace.Text) == false)
            {
                return;
            }
            if (MessageUtil.Confirmation("Materail and section properties of the selected brace will be updated to reflect the given joint strengthes.").Equals(System.Windows.Forms.DialogResult.Yes) == false)
            {
                return;
            }
            // gm is the member DbScreen.GenericMember holds after the Get call above.
            DrGenericMember gm = DbScreen.GenericMember.GenMember;
            double fRatio = double.Parse(this.txtFRatio.Text);
            double eRatio = double.Parse(this.txtERatio.Text);

            if (!FrmJointMinimumCapacityCheck.Check(fRatio,eRatio))
                return;

            // The comparison is exact, so 1.0 and 1 pass silently while 1.01 asks for
            // confirmation.
            if (double.Parse(this.txtAllowable.Text) != 1)
            {
                if (MessageUtil.Confirmation("Recomended Allowable Stress Increase Factor is 1 because factors of satefy have been removed in the calculations. Are you sure to continue the update?", "Warning").Equals(System.Windows.Forms.DialogResult.Yes) == false)
                {
                    return ;
                }
            }

            // The strengths are parsed from the display text that Process wrote, so they carry
            // that text's rounding and need a prior Process run.
            double afy = Unit.ToDbForce(this.txtAF2.Text);
            double myy = Unit.ToDbMoment(this.txtMyip2.Text);
            double myu = Unit.ToDbMoment(this.txtMyoop2.Text);

            DbScreen.UpdateJntBraceStrength(gm, afy, myy, myu, fRatio, eRatio);
        }
    }
}
