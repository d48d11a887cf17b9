/*
 * Fills the ISO tubular member code check form with results and handles its interactive events.
 * Each Set method takes one IsoTubularMemberCodeCheck or IsoUm result and copies its values into
 * one group of text boxes. The control suffix (I, J, N, NI, NJ, IN, JN) picks the group. Stresses
 * and strengths pass through a FromDbStress conversion before ToDisplayString, while ratios and
 * factors are formatted as they are. The tab, stub check box and stress unit combo each call
 * Process again, and the unit handler first stores the new index in StressUnit.Current. Other
 * handlers open a member window, reset hydro inputs or safety factors, and work out a ring spacing
 * limit.
 */
using com.solvetix.CapView.DB.Forms;
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{

	/// <summary>
	/// Summary description for FrmMemberCodeCheckISO.
	/// </summary>
	public partial class FrmMemberCodeCheckISO : FrmIndividualCodeCheck
	{

		//-------------------------------------------------------------------------
		#region Stress output for interactive form
		//============= Stress ======================================

		/// <summary>
		/// Assign Stress to J
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetStressJ(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Each stored stress goes through StressUnit.FromDbStress before formatting.
			// StressUnit is the class whose Current index cmbStressUnit_SelectedIndexChanged sets,
			// unlike the Unit class used by the strength panels below.
			txtStJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmat));
			txtScJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmac));
			txtSbyJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmaby));
			txtSbzJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmabz));
			txtSbJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmab));
			txtTbJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taub));
			txtTtJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taut));
			// The same SigmaH also appears in txtShJ through SetCalculatedHydroJ, where it is
			// converted with Unit.FromDbStress instead of StressUnit.
			txtSh2J.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.SigmaH));
			txtSccJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmacc));
			txtStcJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmatc));
			txtSxJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmax));
		}


		/// <summary>
		/// Assign Stress to NI
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetStressNI(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the same eleven stresses in the same order as SetStressJ, but to the NI
			// controls, so a field added to one stress method has to be added to all three.
			txtStNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmat));
			txtScNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmac));
			txtSbyNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmaby));
			txtSbzNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmabz));
			txtSbNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmab));
			txtTbNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taub));
			txtTtNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taut));
			txtSh2NI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.SigmaH));
			txtSccNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmacc));
			txtStcNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmatc));
			txtSxNI.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmax));
		}


		/// <summary>
		/// Assign Stress to NJ
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetStressNJ(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the NJ copy of the eleven stresses; only the target controls differ from
			// SetStressJ and SetStressNI.
			txtStNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmat));
			txtScNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmac));
			txtSbyNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmaby));
			txtSbzNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmabz));
			txtSbNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmab));
			txtTbNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taub));
			txtTtNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Taut));
			txtSh2NJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.SigmaH));
			txtSccNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmacc));
			txtStcNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmatc));
			txtSxNJ.Text = ToDisplayString(StressUnit.FromDbStress(isoCcMem.Sigmax));
		}

		#endregion

		//-------------------------------------------------------------------------
		#region Utilization ratio output for form

		/// <summary>
		/// Assign Output to N
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedN(IsoTubularMemberCodeCheck isoCcMem)
		{
			// The slenderness ratios KLry and KLrz are shown with no unit conversion, as are
			// Lambda, mu and Ch further down. Only the values wrapped in Unit.FromDbStress are
			// converted.
			txtKLRY.Text = ToDisplayString(isoCcMem.KLry);
			txtKLRZ.Text = ToDisplayString(isoCcMem.KLrz);
			txtFey.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fey));
			txtFez.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fez));
			// D/t is read from the SecEnd object rather than from a field of the check, so SecEnd
			// must not be null here or the call throws a NullReferenceException.
			txtDOT.Text = ToDisplayString(isoCcMem.SecEnd.GetDoT());

			txtFXE.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fxe));
			// This method mostly writes to the unsuffixed controls, but txtFycN and txtLambdaN
			// carry an N suffix; keep that naming in mind when adding a field.
			txtFycN.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fyc));
			txtLambdaN.Text = ToDisplayString((isoCcMem.Lambda));
			txtFc.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fc));
			txtFB.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fb));
			txtmu.Text = ToDisplayString((isoCcMem.mu));
			txtCh.Text = ToDisplayString((isoCcMem.Ch));
			txtFhe.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fhe));
			txtFh.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fh));
		}

		/// <summary>
		/// Assign Output to I
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedI(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the same fourteen values in the same order as SetCalculatedN, to the controls
			// ending in I.
			txtKLRYI.Text = ToDisplayString(isoCcMem.KLry);
			txtKLRZI.Text = ToDisplayString(isoCcMem.KLrz);
			txtFeyI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fey));
			txtFezI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fez));
			txtDOTI.Text = ToDisplayString(isoCcMem.SecEnd.GetDoT());

			txtFXEI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fxe));
			txtFycI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fyc));
			txtLambdaI.Text = ToDisplayString((isoCcMem.Lambda));
			txtFcI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fc));
			txtFBI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fb));
			txtmuI.Text = ToDisplayString((isoCcMem.mu));
			txtChI.Text = ToDisplayString((isoCcMem.Ch));
			txtFheI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fhe));
			txtFhI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fh));
		}

		/// <summary>
		/// Assign Output to J
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedJ(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the same fourteen values to the controls ending in J; the three SetCalculated
			// methods must stay in step.
			txtKLRYJ.Text = ToDisplayString(isoCcMem.KLry);
			txtKLRZJ.Text = ToDisplayString(isoCcMem.KLrz);
			txtFeyJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fey));
			txtFezJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fez));
			txtDOTJ.Text = ToDisplayString(isoCcMem.SecEnd.GetDoT());

			txtFXEJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fxe));
			txtFycJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fyc));
			txtLambdaJ.Text = ToDisplayString((isoCcMem.Lambda));
			txtFcJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fc));
			txtFBJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fb));
			txtmuJ.Text = ToDisplayString((isoCcMem.mu));
			txtChJ.Text = ToDisplayString((isoCcMem.Ch));
			txtFheJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fhe));
			txtFhJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fh));
		}

		/// <summary>
		/// Assign output to NI
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedHydroNI(IsoTubularMemberCodeCheck isoCcMem)
		{
			// SigmaH is converted with Unit.FromDbStress, like Fth, Fbh and Fch beside it on this tab.
			txtShNI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.SigmaH));
			// B and eta are written as stored, with no unit conversion, unlike the strengths Fth,
			// Fbh and Fch that follow.
			txtBNI.Text = ToDisplayString(isoCcMem.B);
			txtEtaNI.Text = ToDisplayString(isoCcMem.eta);
			txtFthNI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fth));
			txtFbhNI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fbh));
			txtFchNI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fch));
		}

		/// <summary>
		/// Assign output to NJ
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedHydroNJ(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the same six hydro values as SetCalculatedHydroNI, to the NJ controls.
			txtShNJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.SigmaH));
			txtBNJ.Text = ToDisplayString(isoCcMem.B);
			txtEtaNJ.Text = ToDisplayString(isoCcMem.eta);
			txtFthNJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fth));
			txtFbhNJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fbh));
			txtFchNJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fch));
		}

		/// <summary>
		/// Assign output to I
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedHydroI(IsoTubularMemberCodeCheck isoCcMem)
		{
			txtShI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.SigmaH));
			txtBI.Text = ToDisplayString(isoCcMem.B);
			txtEtaI.Text = ToDisplayString(isoCcMem.eta);
			txtFthI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fth));
			txtFbhI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fbh));
			txtFchI.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fch));
		}

		/// <summary>
		/// Assign output to J
		/// </summary>
		/// <param name="isoCcMem"></param>
		private void SetCalculatedHydroJ(IsoTubularMemberCodeCheck isoCcMem)
		{
			// Writes the six hydro values to the J controls.
			txtShJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.SigmaH));
			txtBJ.Text = ToDisplayString(isoCcMem.B);
			txtEtaJ.Text = ToDisplayString(isoCcMem.eta);
			txtFthJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fth));
			txtFbhJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fbh));
			txtFchJ.Text = ToDisplayString(Unit.FromDbStress(isoCcMem.Fch));
		}

		/// <summary>
		/// Assign label
		/// </summary>
		private void SetIRLabel()
		{
			// Each label pairs a ratio index with an equation reference and a short tag. The
			// thirteen labels follow the order of the IsoUm fields that the SetIR methods write to
			// the boxes with the same name index. For example, lblIR1 (Um1, Eq.13.2-2) matches
			// txtIR1* with Um2dh2AxialTension, and lblUm13 (Eq.13.4-21) matches txtUm13* with
			// UmH4dh21CompressionHoop. A label change needs the matching field change in all four
			// SetIR methods.
			lblIR1.Text = "Um1 (Eq.13.2-2) T";
			lblIR2.Text = "Um2 (Eq.13.2-4) C";
			lblIR3.Text = "Um3 (Eq.13.2-12) B";
			lblIR4.Text = "Um4 (Eq.13.2-17) BS";
			lblIR5.Text = "Um5 (Eq.13.2-19) TS";
			lblIRH1.Text = "Um6 (Eq.13.2-31) H";
			lblIRH2.Text = "Um7 (Eq.13.3-2) TB";
			lblIRH3.Text = "Um8 (Eq.13.3-7) CB";
			lblIRH4.Text = "Um9 (Eq.13.3-8) CB";
			lblIRH5.Text = "Um10 (Eq.13.4-12) HTB";
			lblUm11.Text = "Um11 (Eq.13.4-19) HCB";
			lblUm12.Text = "Um12 (Eq.13.4-20) HCBB";
			lblUm13.Text = "Um13 (Eq.13.4-21) HCH";
		}

		/// <summary>
		/// Assign utilization ratio to I page
		/// </summary>
		/// <param name="ir"></param>
		private void SetIRI(IsoUm ir)
		{
			// Each of the thirteen ratios goes to its own box. The final box shows ir.GetMaxUr(),
			// which IsoUm computes itself rather than reading back from these boxes.
			txtIR1I.Text = ToDisplayString(ir.Um2dh2AxialTension);
			txtIR2I.Text = ToDisplayString(ir.Um2dh4AxialCompression);
			txtIR3I.Text = ToDisplayString(ir.Um2dh12Bending);
			txtIR4I.Text = ToDisplayString(ir.Um2dh17BeamShear);
			txtIR5I.Text = ToDisplayString(ir.Um2dh19TorsionalShear);
			txtIRH1I.Text = ToDisplayString(ir.Um2dh31HsHoopBuckling);
			txtIRH2I.Text = ToDisplayString(ir.Um3dh2TensionAndBending);
			txtIRH3I.Text = ToDisplayString(ir.Um3dh7ComprAndBending);
			txtIRH4I.Text = ToDisplayString(ir.Um3dh8ComprAndBending);
			txtIRH5I.Text = ToDisplayString(ir.UmH4dh12Tension);
			txtUm11I.Text = ToDisplayString(ir.UmH4dh19CompressionBending);
			txtUm12I.Text = ToDisplayString(ir.UmH4dh20CompressionBuckling);
			txtUm13I.Text = ToDisplayString(ir.UmH4dh21CompressionHoop);
			txtMaxIRI.Text = ToDisplayString(ir.GetMaxUr());
		}
		/// <summary>
		/// Assign utilization ratio to J page
		/// </summary>
		/// <param name="ir"></param>
		private void SetIRJ(IsoUm ir)
		{
			// Writes the same thirteen ratios and their maximum as SetIRI, to the J controls.
			txtIR1J.Text = ToDisplayString(ir.Um2dh2AxialTension);
			txtIR2J.Text = ToDisplayString(ir.Um2dh4AxialCompression);
			txtIR3J.Text = ToDisplayString(ir.Um2dh12Bending);
			txtIR4J.Text = ToDisplayString(ir.Um2dh17BeamShear);
			txtIR5J.Text = ToDisplayString(ir.Um2dh19TorsionalShear);
			txtIRH1J.Text = ToDisplayString(ir.Um2dh31HsHoopBuckling);
			txtIRH2J.Text = ToDisplayString(ir.Um3dh2TensionAndBending);
			txtIRH3J.Text = ToDisplayString(ir.Um3dh7ComprAndBending);
			txtIRH4J.Text = ToDisplayString(ir.Um3dh8ComprAndBending);
			txtIRH5J.Text = ToDisplayString(ir.UmH4dh12Tension);
			txtUm11J.Text = ToDisplayString(ir.UmH4dh19CompressionBending);
			txtUm12J.Text = ToDisplayString(ir.UmH4dh20CompressionBuckling);
			txtUm13J.Text = ToDisplayString(ir.UmH4dh21CompressionHoop);
			txtMaxIRJ.Text = ToDisplayString(ir.GetMaxUr());
		}

		/// <summary>
		/// Assign utilization ratio to IN page
		/// </summary>
		/// <param name="ir"></param>
		private void SetIRNominalI(IsoUm ir)
		{
			// Writes the same ratio layout to the IN controls.
			txtIR1IN.Text = ToDisplayString(ir.Um2dh2AxialTension);
			txtIR2IN.Text = ToDisplayString(ir.Um2dh4AxialCompression);
			txtIR3IN.Text = ToDisplayString(ir.Um2dh12Bending);
			txtIR4IN.Text = ToDisplayString(ir.Um2dh17BeamShear);
			txtIR5IN.Text = ToDisplayString(ir.Um2dh19TorsionalShear);
			txtIRH1IN.Text = ToDisplayString(ir.Um2dh31HsHoopBuckling);
			txtIRH2IN.Text = ToDisplayString(ir.Um3dh2TensionAndBending);
			txtIRH3IN.Text = ToDisplayString(ir.Um3dh7ComprAndBending);
			txtIRH4IN.Text = ToDisplayString(ir.Um3dh8ComprAndBending);
			txtIRH5IN.Text = ToDisplayString(ir.UmH4dh12Tension);
			txtUm11IN.Text = ToDisplayString(ir.UmH4dh19CompressionBending);
			txtUm12IN.Text = ToDisplayString(ir.UmH4dh20CompressionBuckling);
			txtUm13IN.Text = ToDisplayString(ir.UmH4dh21CompressionHoop);
			txtMaxIRIN.Text = ToDisplayString(ir.GetMaxUr());
		}
		/// <summary>
		///  Assign utilization ratio to JN page
		/// </summary>
		/// <param name="ir"></param>
		private void SetIRNominalJ(IsoUm ir)
		{
			// Writes the same ratio layout to the JN controls; all four SetIR methods share one
			// field order.
			txtIR1JN.Text = ToDisplayString(ir.Um2dh2AxialTension);
			txtIR2JN.Text = ToDisplayString(ir.Um2dh4AxialCompression);
			txtIR3JN.Text = ToDisplayString(ir.Um2dh12Bending);
			txtIR4JN.Text = ToDisplayString(ir.Um2dh17BeamShear);
			txtIR5JN.Text = ToDisplayString(ir.Um2dh19TorsionalShear);
			txtIRH1JN.Text = ToDisplayString(ir.Um2dh31HsHoopBuckling);
			txtIRH2JN.Text = ToDisplayString(ir.Um3dh2TensionAndBending);
			txtIRH3JN.Text = ToDisplayString(ir.Um3dh7ComprAndBending);
			txtIRH4JN.Text = ToDisplayString(ir.Um3dh8ComprAndBending);
			txtIRH5JN.Text = ToDisplayString(ir.UmH4dh12Tension);
			txtUm11JN.Text = ToDisplayString(ir.UmH4dh19CompressionBending);
			txtUm12JN.Text = ToDisplayString(ir.UmH4dh20CompressionBuckling);
			txtUm13JN.Text = ToDisplayString(ir.UmH4dh21CompressionHoop);
			txtMaxIRJN.Text = ToDisplayString(ir.GetMaxUr());
		}
		#endregion

		//-------------------------------------------------------------------------
		#region Handle events of interactive page

		private void tabIR_Click(object sender, System.EventArgs e)
		{
			// SetForcesWhenNeeded runs before Process, so any force update it makes is in place
			// when Process runs.
			SetForcesWhenNeeded();
			Process();
		}

		private void btnMember_Click(object sender, System.EventArgs e)
		{
			// The member name is taken from cmbMember.Text as shown. Show opens the window
			// modeless, so this form stays usable and each click opens another window.
			FrmDbGenericMember frmMem = new FrmDbGenericMember(cmbMember.Text);
			frmMem.Show();
		}

		private void btnResetHydro_Click(object sender, System.EventArgs e)
		{
			// No Process call follows here, so shown results are not recomputed by this handler.
			ResetHydroParametersToScreen();
		}

		private void chkUseStub_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the stub option reruns Process with the new check box state.
			Process();
		}

		#endregion

		/// <summary>
		/// Reset safety factor to be the one specified by code
		/// </summary>
		private void btnResetFactors_Click(object sender, System.EventArgs e)
		{
			// Only the five safety factor boxes are rewritten. No Process call follows, so the
			// ratios on screen stay as they were until Process runs again.
			txtGammaRt.Text = "1.05";
			txtGammaRc.Text = "1.18";
			txtGammaRb.Text = "1.05";
			txtGammaRv.Text = "1.05";
			txtGammaRh.Text = "1.25";
		}

		/// <summary>
		/// Change unit system between ksi and Gpa
		/// </summary>
		private void cmbStressUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skips the work when the selected index already equals StressUnit.Current, so
			// reselecting the same unit does not call Process.
			if (StressUnit.Current == cmbStressUnit.SelectedIndex)
				return;

			// StressUnit.Current is set before Process, so Process runs with the newly selected
			// index.
			StressUnit.Current = cmbStressUnit.SelectedIndex;
			Process();
		}

		/// <param name="newUnit"></param>
		private void StressUnitChanged(int newUnit)
		{	

		}

		private void btnRingSpacing_Click(object sender, System.EventArgs e)
		{
			// 1.6*D*SQRT(D/2/t) 
			double D = double.Parse(txtODM.Text);
			// D*D*D/2/t evaluates left to right and equals D*D/(2t) times D, so its square root is
			// D*sqrt(D/2/t) for positive D, matching the formula above. Example: D = 1000, t = 25
			// gives 1e9/2/25 = 2e7, sqrt about 4472.1, and lR about 7155.4. Both boxes are read
			// with double.Parse, which throws FormatException on text that is not a number. A
			// thickness of zero gives infinity.
			double lR = 1.6*Math.Sqrt(D*D*D/2/double.Parse(txtThickM.Text));
			// Only the result is passed through Unit.FromDbLength; D and t are used as read from
			// the boxes. str is formatted once and reused for both the message and the text box.
			string str = ToDisplayString(Unit.FromDbLength(lR));
			// The message shows str followed by the current length unit text, so the user sees the
			// same figure that would be written to the box.
			System.Windows.Forms.Form f =  new FrmTextBoxMessage("Ring spacing should be equalent or smaller than "+str+Unit.GetLengthUnit()+" calculated from ISO Eq. 13.2-32 or Lr=1.6*D*SQRT(D/2/t). Do you want to set this value into the input text box?","Ring Spacing Requirement");
			f.ShowDialog();
			
			// txtRingSpacing is changed only when the dialog returns Yes, and it receives the
			// already formatted str.
			if (f.DialogResult.Equals(DialogResult.Yes))
			{
				//Set text box
				txtRingSpacing.Text = str;
			}
		}
	}
}
