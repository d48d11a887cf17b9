namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Code checks a single member.
    /// </summary>
    public partial class FrmMemberCodeCheck : FrmIndividualCodeCheck
    {
        #region SetControls

        private void SetStress(
            EndStress esi,
            EndStress esj)
        {
            this.txtEndPSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFH));
            this.txtEndPSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFH));
            this.txtAxialSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFA));
            this.txtAxialStressJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFA));
            this.txtShearSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFV));
            this.txtShearSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFV));
            this.txtTorsionSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFTOR));
            this.txtTorsionSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFTOR));
            this.txtMomentYSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFBY));
            this.txtMomentYSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFBY));
            this.txtMomentZSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFBZ));
            this.txtMomentZSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFBZ));
            this.txtBendingSI.Text = ToDisplayString(Unit.FromDbStress(esi.SFB));
            this.txtBendingSJ.Text = ToDisplayString(Unit.FromDbStress(esj.SFB));
        }

        /// <summary>
        /// Uses the same field-to-row mapping as SetStress but writes the "N"-suffixed boxes, so a
        /// component added or moved in one method has to be changed in the other to keep the two
        /// columns aligned.
        /// </summary>
        private void SetStressNominal(
            EndStress esi,
            EndStress esj)
        {
            this.txtEndPSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFH));
            this.txtEndPSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFH));
            this.txtAxialSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFA));
            this.txtAxialSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFA));
            this.txtShearSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFV));
            this.txtShearSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFV));
            this.txtTorsionSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFTOR));
            this.txtTorsionSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFTOR));
            this.txtMomentYSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFBY));
            this.txtMomentYSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFBY));
            this.txtMomentZSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFBZ));
            this.txtMomentZSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFBZ));
            this.txtBendingSIN.Text = ToDisplayString(Unit.FromDbStress(esi.SFB));
            this.txtBendingSJN.Text = ToDisplayString(Unit.FromDbStress(esj.SFB));
        }

        /// <summary>
        /// Fills three column blocks in order: main member, end I, then end J. Stress allowables go
        /// through Unit.FromDbStress, while KL/r, D/t and Ch are passed to ToDisplayString
        /// unconverted because they carry no stress unit.
        /// </summary>
        private void SetCalculated(MemberCodeCheckProperties mccp)
        {
            this.txtKLRY.Text = ToDisplayString(mccp.MainKLORY);
            this.txtKLRZ.Text = ToDisplayString(mccp.MainKLORZ);
            this.txtFey.Text = ToDisplayString(Unit.FromDbStress(mccp.MainFPEY));
            this.txtFez.Text = ToDisplayString(Unit.FromDbStress(mccp.MainFPEZ));

            // D/t is derived here from tube geometry rather than read from the allowables; the
            // units cancel, so no conversion is applied. For example, an outside diameter of 36
            // and a wall of 1.5 give 24.
            this.txtDOT.Text = ToDisplayString(mccp.MainTube.OutsideDiameter / mccp.MainTube.WallThickness);
            this.txtFXE.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FXE));
            this.txtC.Text = ToDisplayString(mccp.Allowables.Ch);
            this.txtFHE.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FHE));
            this.txtFXC.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FXC));
            this.txtFAC.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FAC));
            this.txtFAT.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FAT));
            this.txtFHC.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FHC));
            this.txtFB.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FB));
            this.txtFV.Text = ToDisplayString(Unit.FromDbStress(mccp.Allowables.FV));

            // With stubs in use, end I's D/t comes from its own stub tube; otherwise it copies the
            // already-formatted main D/t text, which is why the main block must be filled first.
            if (this.chkUseStub.Checked)
            {
                this.txtDOTI.Text = ToDisplayString(mccp.EndI.StubTube.OutsideDiameter / mccp.EndI.StubTube.WallThickness);
            }
            else
            {
                this.txtDOTI.Text = this.txtDOT.Text;
            }
            this.txtFXEI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FXE));
            this.txtChI.Text = ToDisplayString(mccp.EndI.Allowables.Ch);
            this.txtFHEI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FHE));
            this.txtFXCI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FXC));
            this.txtFACI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FAC));
            this.txtFATI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FAT));
            this.txtFHCI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FHC));
            this.txtFBI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FB));
            this.txtFVI.Text = ToDisplayString(Unit.FromDbStress(mccp.EndI.Allowables.FV));

            // Same choice as for end I, using end J's stub tube, and the same dependence on txtDOT
            // having been set above.
            if (this.chkUseStub.Checked)
            {
                this.txtDOTJ.Text = ToDisplayString(mccp.EndJ.StubTube.OutsideDiameter / mccp.EndJ.StubTube.WallThickness);
            }
            else
            {
                this.txtDOTJ.Text = this.txtDOT.Text;
            }
            this.txtFXEJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FXE));
            this.txtChJ.Text = ToDisplayString(mccp.EndJ.Allowables.Ch);
            this.txtFHEJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FHE));
            this.txtFXCJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FXC));
            this.txtFACJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FAC));
            this.txtFATJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FAT));
            this.txtFHCJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FHC));
            this.txtFBJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FB));
            this.txtFVJ.Text = ToDisplayString(Unit.FromDbStress(mccp.EndJ.Allowables.FV));
        }

        /// <summary>
        /// Code 0 selects the first label set; every other value, including negatives or indices
        /// not otherwise handled, falls through to the second set.
        /// </summary>
        private void SetIRLabel(
            int ccCode)
        {
            if (ccCode == 0)
            {
                this.SetIRLabel21st();
                return;
            }
            else
            {
                this.SetIRLabel22nd();
                return;
            }
        }

        private void SetIRLabel21st()
        {
            // label34 is the (Fe')y caption; it is relabelled together with the ratio rows so the
            // equation references for both stay with the same code.
            this.label34.Text = "(Fe\')y (Eq. 3.2.2-1b)";
            this.lblIR1.Text = "UR1 (Eq. 3.3.1-3,4)CB";
            this.lblIR2.Text = "UR2 (Eq.3.3.1-2)CB";
            this.lblIR3.Text = "UR3 (Eq.3.2.4-1)BS";
            this.lblIR4.Text = "UR4 (Eq.3.2.4-3)TS";
            this.lblIR5.Text = "UR5 (Eq.3.3.1-5)Pile";
            this.lblIRH1.Text = "URH1 (Eq.3.2.5-1)H";
            this.lblIRH2.Text = "URH2 (Eq.3.3.3-1)TB";
            this.lblIRH3.Text = "URH3 (Eq.3.3.4-1)CB";
            this.lblIRH4.Text = "URH4 (Eq.3.3.4-2)CH";
            this.lblIRH5.Text = "URH5 (Eq.3.3.4-3)CBB";
        }

        private void SetIRLabel22nd()
        {
            // Each caption keeps its UR/URH prefix and trailing tag, and only the equation
            // reference changes, so the rows filled by the SetIR methods line up with either label
            // set.
            this.label34.Text = "(Fe\')y (Eq. 6.3)";
            this.lblIR1.Text = "UR1 (Eq.6.22,23)CB";
            this.lblIR2.Text = "UR2 (Eq.6.20-21)CB";
            this.lblIR3.Text = "UR3 (Eq.6.9)BS";
            this.lblIR4.Text = "UR4 (Eq.6.11-10)TS";
            this.lblIR5.Text = "UR5 (Eq.6.24)Pile";
            this.lblIRH1.Text = "URH1 (Eq.6.13)H";
            this.lblIRH2.Text = "URH2 (Eq.6.26)TB";
            this.lblIRH3.Text = "URH3 (Eq.6.27)CB";
            this.lblIRH4.Text = "URH4 (Eq.6.28)CH";
            this.lblIRH5.Text = "URH5 (Eq.6.29)CBB";
        }

        /// <summary>
        /// Fills end I's column with the ten interaction ratios, five general (IR1 to IR5) and five
        /// hydrostatic-row (IRH1 to IRH5), plus their maximum; the other three IR setters differ
        /// only in the target boxes.
        /// </summary>
        private void SetIRI(IR ir)
        {
            this.txtIR1I.Text = ToDisplayString(ir.IR1);
            this.txtIR2I.Text = ToDisplayString(ir.IR2);
            this.txtIR3I.Text = ToDisplayString(ir.IR3);
            this.txtIR4I.Text = ToDisplayString(ir.IR4);
            this.txtIR5I.Text = ToDisplayString(ir.IR5);
            this.txtIRH1I.Text = ToDisplayString(ir.IRH1);
            this.txtIRH2I.Text = ToDisplayString(ir.IRH2);
            this.txtIRH3I.Text = ToDisplayString(ir.IRH3);
            this.txtIRH4I.Text = ToDisplayString(ir.IRH4);
            this.txtIRH5I.Text = ToDisplayString(ir.IRH5);
            // The maximum comes from IR.GetMaxIR on the raw values, not from the displayed text,
            // so rounding in ToDisplayString cannot change which ratio is reported as largest.
            this.txtMaxIRI.Text = ToDisplayString(ir.GetMaxIR());
        }

        /// <summary>
        /// Same layout as SetIRI, targeting end J's boxes.
        /// </summary>
        private void SetIRJ(IR ir)
        {
            this.txtIR1J.Text = ToDisplayString(ir.IR1);
            this.txtIR2J.Text = ToDisplayString(ir.IR2);
            this.txtIR3J.Text = ToDisplayString(ir.IR3);
            this.txtIR4J.Text = ToDisplayString(ir.IR4);
            this.txtIR5J.Text = ToDisplayString(ir.IR5);
            this.txtIRH1J.Text = ToDisplayString(ir.IRH1);
            this.txtIRH2J.Text = ToDisplayString(ir.IRH2);
            this.txtIRH3J.Text = ToDisplayString(ir.IRH3);
            this.txtIRH4J.Text = ToDisplayString(ir.IRH4);
            this.txtIRH5J.Text = ToDisplayString(ir.IRH5);
            this.txtMaxIRJ.Text = ToDisplayString(ir.GetMaxIR());
        }

        private void SetIRNominalI(IR ir)
        {
            this.txtIR1IN.Text = ToDisplayString(ir.IR1);
            this.txtIR2IN.Text = ToDisplayString(ir.IR2);
            this.txtIR3IN.Text = ToDisplayString(ir.IR3);
            this.txtIR4IN.Text = ToDisplayString(ir.IR4);
            this.txtIR5IN.Text = ToDisplayString(ir.IR5);
            this.txtIRH1IN.Text = ToDisplayString(ir.IRH1);
            this.txtIRH2IN.Text = ToDisplayString(ir.IRH2);
            this.txtIRH3IN.Text = ToDisplayString(ir.IRH3);
            this.txtIRH4IN.Text = ToDisplayString(ir.IRH4);
            this.txtIRH5IN.Text = ToDisplayString(ir.IRH5);
            this.txtMaxIRIN.Text = ToDisplayString(ir.GetMaxIR());
        }

        /// <summary>
        /// Same layout as SetIRI, targeting the nominal end J boxes with the "JN" suffix.
        /// </summary>
        private void SetIRNominalJ(IR ir)
        {
            this.txtIR1JN.Text = ToDisplayString(ir.IR1);
            this.txtIR2JN.Text = ToDisplayString(ir.IR2);
            this.txtIR3JN.Text = ToDisplayString(ir.IR3);
            this.txtIR4JN.Text = ToDisplayString(ir.IR4);
            this.txtIR5JN.Text = ToDisplayString(ir.IR5);
            this.txtIRH1JN.Text = ToDisplayString(ir.IRH1);
            this.txtIRH2JN.Text = ToDisplayString(ir.IRH2);
            this.txtIRH3JN.Text = ToDisplayString(ir.IRH3);
            this.txtIRH4JN.Text = ToDisplayString(ir.IRH4);
            this.txtIRH5JN.Text = ToDisplayString(ir.IRH5);
            this.txtMaxIRJN.Text = ToDisplayString(ir.GetMaxIR());
        }

        #endregion

        #region Events

        /// <summary>
        /// Forces are refreshed before Process so the recalculated ratios use the current forces;
        /// swapping the two calls would compute from stale values.
        /// </summary>
        private void tabIR_Click(object sender, System.EventArgs e)
        {
            SetForcesWhenNeeded();
            Process();
        }

        private void btnMember_Click(object sender, System.EventArgs e)
        {
            // Opens the member database form for the name typed or selected in cmbMember,
            // non-modally; the reference is not kept, so this form neither waits for it nor closes
            // it.
            var frmDbGenericMember = new DB.Forms.FrmDbGenericMember(cmbMember.Text);
            frmDbGenericMember.Show();
        }

        private void btnResetHydro_Click(object sender, System.EventArgs e)
        {
            // Restores the hydrostatic parameters on screen; it does not call Process, so
            // displayed results stay as they were until the next recalculation.
            ResetHydroParametersToScreen();
        }

        private void chkUseStub_CheckedChanged(object sender, System.EventArgs e)
        {
            // Recalculation is needed because SetCalculated reads chkUseStub to choose between
            // stub-tube and main-tube D/t for each end.
            Process();
        }

        private void cmbCmY_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the fifth list entry (index 4) reveals the user-entered Cm box for the Y axis;
            // hiding it does not clear its text.
            if (cmbCmY.SelectedIndex == 4)
            {
                txtCmy.Visible = true;
            }
            else
            {
                txtCmy.Visible = false;
            }
        }

        private void cmbCmZ_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same rule as for Y: index 4 shows txtCmz, any other selection hides it without
            // clearing the value.
            if (cmbCmZ.SelectedIndex == 4)
            {
                txtCmz.Visible = true;
            }
            else
            {
                txtCmz.Visible = false;
            }
        }

        private void cmbCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A code change triggers Reprocess, whereas the stub and tab handlers call Process.
            Reprocess();
        }

        #endregion
    }
}
