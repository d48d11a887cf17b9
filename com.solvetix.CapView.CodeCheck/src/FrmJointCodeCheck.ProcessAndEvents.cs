/*
 * Runs a tubular joint strength check on one form. It reads the chosen chord and brace and the
 * typed forces and moments, builds a check object for the code picked in cmbCode, runs it, and
 * writes its results into text boxes. Changing the code calls SetCode, which shows the matching
 * result groups, before Process runs. Viewing a joint hides unrelated members on the shared screen
 * and records each flag it changes in OriginalVisibleAttributes and OriginalQueryAttributes, so
 * RestoreOriginalAttributes can put them back. The joint strengths that Process writes out can
 * then be pushed to a brace by btnJtUpdate_Click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FrmJointCodeCheck.
	/// </summary>
	public partial class FrmJointCodeCheck : FrmJointCodeCheckFatigue
	{
		#region Implementation
		/// <summary>
		/// Code index map: 0 is API 2002, 2 is API 2002 without compressive stresses, 1 is API
		/// 2005, 3 is API 2005 without compressive stresses, and 4 is the 22nd edition. Any other
		/// index returns without computing. A missing chord or brace also stops the run early. Any
		/// parse or calculation exception lands in the catch below.
		/// </summary>
		private void Process()
		{
			try 
			{
				CodeCheckBrace brace = GetBraceFromScreenData();
				CodeCheckBrace chord = GetChordFromScreenData();
				if (brace == null)
				{
					return;
				}
				if (chord == null)
				{
					return;
				}
			
				// Labels are set from the selected index before any calculation, so they change
				// even if a later step throws.
				SetLabels(this.cmbCode.SelectedIndex);

				ChordAndBrace joint = null;
				// Indices 0 and 2 share the 2002 result boxes, and both objects are held through
				// the ChordAndBraceAPI2002 type. Since only these two indices reach this branch,
				// strengthJoint is always assigned before CalculateAll.
				if (this.cmbCode.SelectedIndex == 0 || this.cmbCode.SelectedIndex == 2)
				{
					ChordAndBraceAPI2002 strengthJoint = null;
					if (this.cmbCode.SelectedIndex == 0)
					{// API 2002 code check
						strengthJoint = new ChordAndBraceAPI2002(chord, brace, double.Parse(this.txtAllowable.Text), Joint.IsRingStiffened, 
							Unit.ToDbForce(this.txtBraceAxialF.Text), 
							Unit.ToDbMoment(this.txtMIPB.Text), Unit.ToDbMoment(this.txtMOPB.Text),
							Unit.ToDbForce(this.txtChordAxialF.Text), 
							Unit.ToDbMoment(this.txtMoment1.Text), Unit.ToDbMoment(this.txtMoment2.Text) );
					}
					else if (this.cmbCode.SelectedIndex == 2)
					{// API 2002 code check without compressive and tension stresses
						strengthJoint = new ChordAndBraceAPI2002NoCompressive(chord, brace, double.Parse(this.txtAllowable.Text), Joint.IsRingStiffened, 
							Unit.ToDbForce(this.txtBraceAxialF.Text), 
							Unit.ToDbMoment(this.txtMIPB.Text), Unit.ToDbMoment(this.txtMOPB.Text),
							Unit.ToDbForce(this.txtChordAxialF.Text), 
							Unit.ToDbMoment(this.txtMoment1.Text), Unit.ToDbMoment(this.txtMoment2.Text) );
					}
					// CalculateAll must run before any result property below is read. The
					// properties are only read after this call.
					strengthJoint.CalculateAll();
                    
					// Only stresses, forces and moments go through Unit.FromDb* conversion.
					// Dimensionless factors such as A, QB, Qq, Qu and Qf are shown exactly as
					// computed.
					this.txtA.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.A);
					this.txtVpA.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpAX));
					this.txtVpIPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpIPB));
					this.txtVpOPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpOPB));
					this.txtQB.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QB);
					this.txtQqAX.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QqAX);
					this.txtQqIPB.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QqIPB);
					this.txtQqOPB.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QqOPB);
					this.txtVpaA.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpaAX));
					this.txtVpaIPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpaIPB));
					this.txtVpaOPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(strengthJoint.VpaOPB));
					this.txtQuAX.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAX);
					this.txtQuIPB.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuIPB);
					this.txtQuOPB.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuOPB);
					this.txtQfAX.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfAX);
					this.txtQfIP.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfIPB);
					this.txtQfOP.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfOPB);
					this.txtPa.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.Pa));
					this.txtMaIP.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(strengthJoint.MaIP));
					this.txtMaOP.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(strengthJoint.MaOP));
					// IRs is read at indexes 0 to 3, so the 2002 object is expected to provide at
					// least four interaction ratios.
					this.txtIR1.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[0]);
					this.txtIR2.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[1]);
					this.txtIR3.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[2]);
					this.txtIR4.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[3]);
				
					joint = strengthJoint;
				}
				else
				{
					// Tn is converted to database length once and passed, together with the
					// grouted selection, to every 2005-family constructor. The 2002 branch does
					// not use it.
					double Tn = Unit.ToDbLength(this.txtTn.Text);
					ChordAndBraceAPI2005 strengthJoint = null;
					if (this.cmbCode.SelectedIndex == 1)
					{// API 2005 code check with compressive and tension stresses
						strengthJoint = new ChordAndBraceAPI2005(chord, brace, double.Parse(this.txtAllowable.Text), Joint.IsRingStiffened, 
							Unit.ToDbForce(this.txtBraceAxialF.Text), 
							Unit.ToDbMoment(this.txtMIPB.Text), Unit.ToDbMoment(this.txtMOPB.Text),
							Unit.ToDbForce(this.txtChordAxialF.Text), 
							Unit.ToDbMoment(this.txtMoment1.Text), Unit.ToDbMoment(this.txtMoment2.Text),
							Tn, this.cmbGrouted.SelectedIndex);
					}
					else if (this.cmbCode.SelectedIndex == 3)
					{// API 2005 code check without compressive and tension stresses
						strengthJoint = new ChordAndBraceAPI2005NoCompressive(chord, brace, double.Parse(this.txtAllowable.Text), Joint.IsRingStiffened, 
							Unit.ToDbForce(this.txtBraceAxialF.Text), 
							Unit.ToDbMoment(this.txtMIPB.Text), Unit.ToDbMoment(this.txtMOPB.Text),
							Unit.ToDbForce(this.txtChordAxialF.Text), 
							Unit.ToDbMoment(this.txtMoment1.Text), Unit.ToDbMoment(this.txtMoment2.Text),
							Tn, this.cmbGrouted.SelectedIndex);
					}
					else if (this.cmbCode.SelectedIndex == 4)
					{// API 22nd edition code check with compressive and tension stresses
						strengthJoint = new ChordAndBraceAPI22nd(chord, brace, double.Parse(this.txtAllowable.Text), Joint.IsRingStiffened, 
							Unit.ToDbForce(this.txtBraceAxialF.Text), 
							Unit.ToDbMoment(this.txtMIPB.Text), Unit.ToDbMoment(this.txtMOPB.Text),
							Unit.ToDbForce(this.txtChordAxialF.Text), 
							Unit.ToDbMoment(this.txtMoment1.Text), Unit.ToDbMoment(this.txtMoment2.Text),
							Tn, this.cmbGrouted.SelectedIndex);
					}
					else
					{
						// With an unrecognised index, the result boxes keep their previous values
						// and the joint strengths are not recomputed.
						return;
					}
					// After this call, the 2005-family results fill the separate 2005/2007 boxes
					// that SetCode makes visible for these indices.
					strengthJoint.CalculateAll();
					
					this.txtA2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.AA);
					this.txtQB2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QB);
					this.txtQuIP2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuIPB);
					this.txtQuOP2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuOPB);
					this.txtQfM2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfM);
					this.txtPa2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.Pa));
					this.txtMaIP2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(strengthJoint.MaIP));
					this.txtMaOP2005.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(strengthJoint.MaOP));
					this.txtIR12005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[0]);
					this.txtIR12005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.IRs[0]);
					this.txtQuAK1.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAK1);
					this.txtQuAK2.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAK2);
					this.txtQuATenT.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAT);
					this.txtQuAComX.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAX);
					this.txtQfAK1.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfAK1);
					this.txtQfAK2.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfAK2);
					this.txtQfAT.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfAT);
					this.txtQfAX2005.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QfAX);
					this.txtQgK1.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QgK1);
					this.txtQgK2.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QgK2);
					// rPa is displayed with no unit conversion, unlike the force values around it.
					this.txtPac435.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.rPa);
					this.txtQuAT451.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuAT451);
					this.txtQuB451.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.QuB451);

					// Each capacity is scaled by the brace's classification percentage from JTP1,
					// then converted for display. Here PaK1 pairs with PercentKBrace2 and PaK2
					// with PercentKBrace3. For example, a PaK1 of 1000 with PercentKBrace2 of 40
					// shows 400 before unit conversion.
					this.txtPaK1.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.PaK1 * brace.JTP1.PercentKBrace2 / 100.0));
					this.txtPaK2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.PaK2 * brace.JTP1.PercentKBrace3 / 100.0));
					this.txtPaT.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.PaT * brace.JTP1.PercentTBrace / 100.0));
					this.txtPaX.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(strengthJoint.PaX * brace.JTP1.PercentXBrace / 100.0));
					
					this.txtGammaE.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.GammaE);
					this.txtTauE.Text = FrmIndividualCodeCheck.ToDisplayString(strengthJoint.TauE);

					joint = strengthJoint;
				}
				// GetStrengths takes the factor typed in txtSSF and returns axial force in X and
				// the in-plane and out-of-plane moments in Y and Z. These three boxes are what
				// btnJtUpdate_Click later reads back and writes to the brace.
				if (joint != null)
				{
					// txtSSF is parsed at this point. Non-numeric text throws and is reported by
					// the catch, leaving the strength boxes unchanged.
					Double3D strength = joint.GetStrengths(double.Parse(this.txtSSF.Text));
					this.txtAF2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbForce(strength.X));
					this.txtMyip2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbMoment(strength.Y));
					this.txtMyoop2.Text = ObjectUtil.ToDisplayStringShort(Unit.FromDbMoment(strength.Z));
					// The read-only fields are filled from whichever check object was built, 2002
					// or 2005 family.
					this.SetReadOnlyFields(joint);
				}
			}
			catch (Exception exc)
			{
				// Boxes written before the exception keep their new values. The message shows the
				// exception text and its stack trace.
				MessageUtil.BadData("Cannot process the joint code check.\r\n" + exc.Message + exc.StackTrace);
			}
		}
		private void txtIRH5I_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// HydroParam.Set reloads the values from the config file, so any edits typed on screen are
		/// discarded. The mudline is shown as surface elevation minus water depth; for example, a
		/// surface of 10 and a depth of 60 shows a mudline of -50.
		/// </summary>
		private void ResetHydroParametersToScreen()
		{
			HydroParam.Set(this.ConfigFile);
			this.txtWaterSurface.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaterSurfaceElev));
			this.txtMudline.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaterSurfaceElev - HydroParam.WaterDepth));
			this.txtWaveHeight.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaveHeight));
			this.txtWaveLength.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(HydroParam.WaveLength));
		}
        
		/// <summary>
		/// This is the inverse of ResetHydroParametersToScreen. Set runs first so that fields not
		/// shown on screen come from the config. Depth is surface minus mudline, so 10 and -50 give
		/// 60. The shared HydroParam instance is returned rather than a copy.
		/// </summary>
		protected override HydroParameters GetHydroParametersFromScreen()
		{
			HydroParam.Set(this.ConfigFile);
			HydroParam.WaterSurfaceElev = Unit.ToDbLength(this.txtWaterSurface.Text);
			double mudlineElev = Unit.ToDbLength(this.txtMudline.Text);
			HydroParam.WaterDepth = HydroParam.WaterSurfaceElev - mudlineElev;
			HydroParam.WaveHeight = Unit.ToDbLength(this.txtWaveHeight.Text);
			HydroParam.WaveLength = Unit.ToDbLength(this.txtWaveLength.Text);
			return HydroParam;
		}

		/// <summary>
		/// Looks up the factors for the case named by cmbCase's text and shows only
		/// AllowableStressIF. This overwrites any value the user typed.
		/// </summary>
		private void SetSFAllowables()
		{
			CodeCheckFactors fact = this.ConfigFile.GetCodeCheckFactors(this.cmbCase.Text);
			this.txtAllowable.Text = fact.AllowableStressIF.ToString();
		}
		
		/// <summary>
		/// Only AllowableStressIF is taken from the screen. Every other factor keeps its
		/// CodeCheckFactors default.
		/// </summary>
		private CodeCheckFactors GetSFAllowables()
		{
			CodeCheckFactors fact = new CodeCheckFactors();
			fact.AllowableStressIF = double.Parse(this.txtAllowable.Text);

			return fact;
		}
		#endregion

		#region Event Handling Methods
		/// <summary>
		/// The group caption is updated, and the allowable factor is reset to the new case's value.
		/// </summary>
		private void cmbCase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.grpCase.Text = "Case " + this.cmbCase.Text;
			this.SetSFAllowables();
		}

		private void btnResetHydro_Click(object sender, System.EventArgs e)
		{
			this.ResetHydroParametersToScreen();
		}

		private void btnNode_Click(object sender, System.EventArgs e)
		{
			// Opens a non-modal database form for the named node. The chord and brace buttons
			// below do the same for generic members.
			FrmDbNode xform = new FrmDbNode(this.cmbNode.Text);
			xform.Show();
		}

		private void btnChord_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember xform = new FrmDbGenericMember(this.cmbChord.Text);
			xform.Show();
		}
		private void btnBrace_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember xform = new FrmDbGenericMember(this.cmbBrace.Text);
			xform.Show();
		}

		/// <summary>
		/// Does nothing when no node is loaded.
		/// </summary>
		private void btnChordDefault_Click(object sender, System.EventArgs e)
		{
			if (this.node != null)
			{
				SetChord(this.node.ChordName);
			}
		}

		private void tabAllowables_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// SetCode runs first, so the visible result groups match the code whose results Process is
		/// about to fill.
		/// </summary>
		private void cmbCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCode();
			Process();
		}

		/// <summary>
		/// Indices 0 and 2 show the 2002 groups and disable the Lc, Tn, can length and grouted
		/// inputs. Every other index shows the 2007 groups and enables those inputs. SetTpAttribute
		/// runs last because it depends on the cmbGrouted.Enabled value just set.
		/// </summary>
		private void SetCode()
		{
			if (this.cmbCode.SelectedIndex == 0 || this.cmbCode.SelectedIndex == 2)
			{
				this.grpIR2002.Visible = true;
				this.grpAll2002.Visible = true;
				this.grpIR2007.Visible = false;
				this.grpAll2007.Visible = false;
				this.txtLc.Enabled = false;
				this.txtTn.Enabled = false;
				this.txtCanLength.Enabled = false;
				this.cmbGrouted.Enabled = false;
			}
			else
			{
				this.grpIR2002.Visible = false;
				this.grpAll2002.Visible = false;
				this.grpIR2007.Visible = true;
				this.grpAll2007.Visible = true;
				this.txtLc.Enabled = true;
				this.txtTn.Enabled = true;
				this.txtCanLength.Enabled = true;
				this.cmbGrouted.Enabled = true;
			}
			this.SetTpAttribute();
		}

		private void btnSetLc_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Returns early when nothing was recorded. Otherwise, every named screen entity found in
		/// the tables gets its recorded flag back; others are left alone. Both tables are cleared
		/// afterwards, so a second call does nothing.
		/// </summary>
		private void RestoreOriginalAttributes()
		{
			if (this.OriginalVisibleAttributes.Count == 0 && this.OriginalQueryAttributes.Count == 0)
			{
				return;
			}
			foreach (Entity entity in DbScreen.ScreenList())
			{
				if (entity.Name != null)
				{
					if (this.OriginalVisibleAttributes.Contains(entity.Name))
					{
						entity.Visible = (bool) this.OriginalVisibleAttributes[entity.Name];
					}
					if (this.OriginalQueryAttributes.Contains(entity.Name))
					{
						entity.QuerySelected = (bool) this.OriginalQueryAttributes[entity.Name];
					}
				}
			}
			this.OriginalVisibleAttributes.Clear();
			this.OriginalQueryAttributes.Clear();
		}

		/// <summary>
		/// The previous view is restored first. Without this, members that an earlier call already
		/// hid would be recorded as originally hidden, and their real state would be lost.
		/// </summary>
		private void PlotJoint()
		{
			if (this.Chord == null)
			{
				return;
			}
			this.RestoreOriginalAttributes();

			CodeCheckBrace brace = this.Joint.GetBrace(this.cmbBrace.Text);
			if (brace == null)
			{
				return;
			}
			DrGenericMember member = DbGenericMember.GetGenericMember(brace.Name);
			if (member == null)
			{
				return;
			}

			// Members are gathered in three passes over the joint's braces. The first takes braces
			// whose in-plane group magnitude differs from the selected brace's and exceeds 2. The
			// second takes braces in plane with the selected one whose group magnitude exceeds 2.
			// The third takes every brace with a group magnitude of 2 or less.
			ArrayList grmList = new ArrayList();
			foreach (CodeCheckBrace otherBrace in this.Joint.Braces)
			{
				if (Math.Abs(brace.InPlaneGroup) != Math.Abs(otherBrace.InPlaneGroup) && Math.Abs(otherBrace.InPlaneGroup) > 2)
				{
					DrGenericMember otherMember = DbGenericMember.GetGenericMember(otherBrace.Name);
					if (otherMember != null)
					{
						grmList.Add(otherMember);
					}
				}
			}
			foreach (CodeCheckBrace otherBrace in this.Joint.Braces)
			{
				if (brace.InPlaneWith(otherBrace) && Math.Abs(otherBrace.InPlaneGroup) > 2)
				{
					DrGenericMember otherMember = DbGenericMember.GetGenericMember(otherBrace.Name);
					if (otherMember != null)
					{
						grmList.Add(otherMember);
					}
				}
			}
			foreach (CodeCheckBrace otherBrace in this.Joint.Braces)
			{
				if (Math.Abs(otherBrace.InPlaneGroup) <= 2)
				{
					DrGenericMember otherMember = DbGenericMember.GetGenericMember(otherBrace.Name);
					if (otherMember != null)
					{
						grmList.Add(otherMember);
					}
				}
			}
			
			// SetJointView clears every query selection, so the selected brace is marked
			// afterwards. Its original flag is recorded as false only if SetJointView did not
			// already record it as true.
			this.SetJointView(grmList);
			if (!this.OriginalQueryAttributes.Contains(member.Name))
			{
				this.OriginalQueryAttributes.Add(member.Name, false);
			}
			member.QuerySelected = true;
			DbScreen.NewDraw();
			// The rendering window is refreshed only when it exists and is visible. The screen
			// redraw above always happens.
			if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible())
			{
				DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
			}
		}

		/// <summary>
		/// For each named screen entity, any query selection is cleared and recorded as true.
		/// Members in the list are made visible, recording false if they were hidden. Every other
		/// visible entity is hidden, recording true. Only flags that actually change are recorded,
		/// and entities with null names are skipped.
		/// </summary>
		private void SetJointView(ArrayList aList)
		{
			// The members are keyed by name, so each screen entity can be matched to the list by
			// its Name.
			SortedList sList = new SortedList();
			foreach (DrGenericMember member in aList)
			{
				sList.Add(member.Name, member);
			}
			foreach (Entity entity in DbScreen.ScreenList())
			{
				if (entity.Name != null)
				{
					if (entity.QuerySelected)
					{
						this.OriginalQueryAttributes.Add(entity.Name, entity.QuerySelected);
						entity.QuerySelected = false;
					}
					if (sList.Contains(entity.Name))
					{
						if (!entity.Visible)
						{
							this.OriginalVisibleAttributes.Add(entity.Name, entity.Visible);
							entity.Visible = true;
						}
					}
					else if (entity.Visible)
					{
						this.OriginalVisibleAttributes.Add(entity.Name, entity.Visible);
						entity.Visible = false;
					}
				}
			}
		}
		
		private void btnView_Click(object sender, System.EventArgs e)
		{
			this.PlotJoint();
		}

		private void cmbGrouted_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetTpAttribute();
		}

		/// <summary>
		/// txtTp is enabled only when the grouted combo is itself enabled (a non-2002 code) and
		/// partially grouted is selected.
		/// </summary>
		private void SetTpAttribute()
		{
			if (this.cmbGrouted.Enabled && this.cmbGrouted.SelectedIndex == CapViewConstants.GROUTED_PARTIALLY)
			{
				this.txtTp.Enabled = true;
			}
			else
			{
				this.txtTp.Enabled = false;
			}
		}

		private void cmbMipbc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Process();
		}
		
		private void cmbClassificationType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetJointClassification(this.cmbClassificationType.SelectedIndex);
		}
		
		/// <summary>
		/// Classification types below 4 are recomputed through Joint, using the current load step
		/// and the on-screen hydro parameters. Any other type only redisplays the brace's existing
		/// JTP1 data. A null brace does nothing.
		/// </summary>
		private void SetJointClassification(int jointClass)
		{
			CodeCheckBrace brace = this.GetBraceFromScreenData();
			if (brace == null)
			{
				return;
			}
			if (jointClass < 4)
			{
				int loadStep = this.getLoadStep();
				HydroParameters hp = this.GetHydroParametersFromScreen();
				Joint.SetJointClassification(brace, jointClass, this.sData, loadStep, hp, this.editMacro, true, false);
			} 
			this.SetClassificationDataToScreen(brace.JTP1);
		}

		/// <summary>
		/// Uses the form's current Unit for the gap width table.
		/// </summary>
		private void btnGapSizes_Click(object sender, System.EventArgs e)
		{
			if (this.Brace != null)
			{
				this.Brace.TableGapWidths(this.Unit);
			}
			else
			{
				MessageBox.Show("No brace is selected.");
			}
		}

		/// <summary>
		/// Restores the recorded visibility and selection, then redraws. The rendering window is
		/// refreshed only if it is visible.
		/// </summary>
		private void btnRestoreView_Click(object sender, System.EventArgs e)
		{
			this.RestoreOriginalAttributes();
			DbScreen.NewDraw();
			if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible())
			{
				DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
			}
		}
		/// <summary>
		/// Rejects a first ratio of 1.0 or less and a second ratio of 1.0 or more, showing a
		/// message for the first failure. For example, 1.2 and 0.05 pass, while 1.0 with any second
		/// ratio fails.
		/// </summary>
		public static bool Check(double fy2fuRatio, double e2e1Ratio)
		{
			if (fy2fuRatio <= 1.0)
			{
				MessageBox.Show("Ultimate to Yield Strength Ratio (Fy / Fu) cannot be equal or smaller than 1.0.",
					"Input Error");
				return false;
			}
			if (e2e1Ratio >= 1.0)
			{
				MessageBox.Show("Yield to Elastic Young Modulus Ratio (E2/E1) cannot be equal or greater than 1.0.",
					"Input Error");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Loads the named brace into DbScreen.GenericMember and stops if that fails. Declining any
		/// confirmation leaves the brace unchanged. The strengths are read from the boxes Process
		/// fills (or as edited), converted to database units, and passed with both ratios to
		/// UpdateJntBraceStrength.
		/// </summary>
		private void btnJtUpdate_Click(object sender, System.EventArgs e)
		{
			if (!DbScreen.GenericMember.Get(this.cmbJtBrace.Text))
			{
				return;
			}
			if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Materail and section properties of the selected brace will be updated to reflect the given joint strengthes.")))
			{
				DrGenericMember member = DbScreen.GenericMember.GenMember;
				double FyToFu = double.Parse(this.txtFRatio.Text);
				double E2ToE1 = double.Parse(this.txtERatio.Text);
				if (!Check(FyToFu, E2ToE1))
				{
					return;
				}
				// This is an exact comparison with 1. Any other value asks for a second
				// confirmation before updating.
				if (double.Parse(this.txtAllowable.Text) != 1)
				{
					if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Recomended Allowable Stress Increase Factor is 1 because factors of satefy have been removed in the calculations. Are you sure to continue the update?", "Warning")))
					{
						return;
					}
				}
				double afs = Unit.ToDbForce(this.txtAF2.Text);
				double myip = Unit.ToDbMoment(this.txtMyip2.Text);
				double myoop = Unit.ToDbMoment(this.txtMyoop2.Text);

				DbScreen.UpdateJntBraceStrength(member, afs, myip, myoop, FyToFu, E2ToE1);
			}
		}

		private void btnJtBrace_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(this.cmbJtBrace.Text);
			frm.Show();
		}

		private void cmbJtBrace_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Reloads the load data so the averaging choice takes effect.
		/// </summary>
		private void chkAverage_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetLoadData();
		}

		/// <summary>
		/// Resets the allowable factor to the configured value for the current case.
		/// </summary>
		private void btnResetFactors_Click(object sender, System.EventArgs e)
		{
			this.SetSFAllowables();
		}
		#endregion
	}
}
