/*
 * Reads a tubular joint's geometry from the form's text boxes and turns it into the dimensionless
 * ratios gamma, alpha, beta, tau and zeta, colouring any field whose ratio is flagged. It then
 * evaluates the ScfEfthymiou formulas for T, X and K joints for the brace chosen in cmbBrace, and
 * blends them into axial and bending stress concentration factors at chord and brace crown and
 * saddle, weighted by the joint-type percentages. Many text boxes double as intermediate storage:
 * CalculateScf writes K results into them and parses them back later, so ToDisplay output must be
 * text double.Parse accepts. The remaining methods rebuild the node and brace combo boxes and the
 * shared Joint whenever the main brace or end node changes.
 */
using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    partial class FrmScfCalculation
    {
        private void CalculateScf()
        {
            // double.Parse uses the current culture and throws on empty or non-numeric text, so
            // one bad field stops the whole calculation before anything further is displayed.
            double chordOD = double.Parse(txtChordOD.Text);
            // A zero or negative chord diameter is replaced by a very large number, so later
            // divisions by chordOD give near-zero ratios instead of infinity or a sign flip. For
            // example, a brace OD of 0.5 becomes a beta of 5e-11.
            if (chordOD <= 0)
            {
                chordOD = 1.0E+10;
            }
            double chordThick = double.Parse(txtChordThick.Text);
            // Same guard for thickness: tau = brace thickness / chordThick then tends to zero
            // rather than dividing by zero.
            if (chordThick <= 0)
            {
                chordThick = 1.0E+9;
            }
            // Each Get*2 helper returns a Double2D. X is the ratio used in the formulas, and a
            // positive Y marks it for highlighting in the text box and its label.
            com.solvetix.Objects.Double2D gamma2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetGamma2(chordOD, chordThick);
            SetTextBoxValueAndColor(txtGamma, gamma2.X, (gamma2.Y) > 0, lblGamma);
            double chordLength = double.Parse(txtL.Text);
            com.solvetix.Objects.Double2D alpha2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAlpha2(chordLength, chordOD);
            SetTextBoxValueAndColor(txtAlpha, alpha2.X, (alpha2.Y) > 0, lblAlpha);
            double braceAOD = double.Parse(txtBraceAOD.Text);
            double braceAThick = double.Parse(txtBraceAThick.Text);
            // Beta is brace OD over chord OD; for example, 500 / 1000 gives 0.5. The per-brace
            // beta and tau boxes are coloured individually, and the shared labels are coloured
            // afterwards.
            com.solvetix.Objects.Double2D betaA2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceAOD / chordOD);
            SetTextBoxValueAndColor(txtBetaA, betaA2.X, (betaA2.Y) > 0);
            com.solvetix.Objects.Double2D tauA2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceAThick / chordThick);
            SetTextBoxValueAndColor(txtTauA, tauA2.X, (tauA2.Y) > 0);
            double braceCOD = double.Parse(txtBraceCOD.Text);
            double braceCThick = double.Parse(txtBraceCThick.Text);
            double braceBOD = double.Parse(txtBraceBOD.Text);
            double braceBThick = double.Parse(txtBraceBThick.Text);
            com.solvetix.Objects.Double2D betaC2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceCOD / chordOD);
            SetTextBoxValueAndColor(txtBetaC, betaC2.X, (betaC2.Y) > 0);
            com.solvetix.Objects.Double2D tauC2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceCThick / chordThick);
            SetTextBoxValueAndColor(txtTauC, tauC2.X, (tauC2.Y) > 0);
            com.solvetix.Objects.Double2D betaB2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceBOD / chordOD);
            SetTextBoxValueAndColor(txtBetaB, betaB2.X, (betaB2.Y) > 0);
            com.solvetix.Objects.Double2D tauB2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceBThick / chordThick);
            SetTextBoxValueAndColor(txtTauB, tauB2.X, (tauB2.Y) > 0);
            // The shared beta and tau labels turn on if any of the three braces is flagged.
            SetColor(lblBeta, (betaA2.Y) > 0 || (betaB2.Y) > 0 || (betaC2.Y) > 0);
            SetColor(lblTau, (tauA2.Y) > 0 || (tauB2.Y) > 0 || (tauC2.Y) > 0);
            double betaA = betaA2.X;
            double betaB = betaB2.X;
            double betaC = betaC2.X;
            double thetaA = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceAAngle.Text);
            double thetaC = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceCAngle.Text);
            double thetaB = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceBAngle.Text);
            // Gaps are normalised by chord OD, as beta is, so gap and beta can be added later. For
            // example, a 50 gap on a 1000 chord gives 0.05.
            double gapAB = double.Parse(txtGapAB.Text) / chordOD;
            double gapBC = double.Parse(txtGapBC.Text) / chordOD;
            double gapAC = double.Parse(txtGapAC.Text) / chordOD;
            // All three zeta values are computed with brace A's beta and angle. Unlike beta and
            // tau, zeta is flagged whenever Y is non-zero, not only when it is positive.
            com.solvetix.Objects.Double2D zetaAB2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gapAB, betaA, thetaA);
            com.solvetix.Objects.Double2D zetaBC2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gapBC, betaA, thetaA);
            com.solvetix.Objects.Double2D zetaAC2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gapAC, betaA, thetaA);
            SetTextBoxValueAndColor(txtStigmaAB, zetaAB2.X, zetaAB2.Y != 0.0);
            SetTextBoxValueAndColor(txtStigmaBC, zetaBC2.X, zetaBC2.Y != 0.0);
            SetTextBoxValueAndColor(txtStigmaAC, zetaAC2.X, zetaAC2.Y != 0.0);
            SetColor(lblZeta, zetaAB2.Y != 0.0 || zetaBC2.Y != 0.0 || zetaAC2.Y != 0.0);
            // Each pair's gap constant uses the smaller beta of the two braces in that pair. For
            // example, betas 0.5 and 0.4 pass 0.4.
            txtGapCAB.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gapAB, System.Math.Min(betaA, betaB)));
            txtGapCBC.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gapBC, System.Math.Min(betaB, betaC)));
            txtGapCAC.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gapAC, System.Math.Min(betaA, betaC)));
            double tauA = tauA2.X;
            double tauB = tauB2.X;
            double tauC = tauC2.X;
            // The D values describe the brace being checked. They default to brace A and are
            // switched below when cmbBrace names B or C. If cmbBrace matches none of the three,
            // the defaults stay with checkedBrace 1.
            double betaD = betaA;
            double tauD = tauA;
            double thetaD = thetaA;
            string braceIJ = cmbBraceB.Text;
            string braceKL = cmbBraceC.Text;
            int checkedBrace = 1;
            if (!cmbBrace.Text.Equals(cmbBraceA.Text))
            {
                if (cmbBrace.Text.Equals(cmbBraceB.Text))
                {
                    betaD = betaB;
                    tauD = tauB;
                    thetaD = thetaB;
                    // braceIJ and braceKL hold the names of the other two braces relative to the
                    // checked one. Later they are compared with lblKp2nd and lblKp3rd to decide
                    // whether the K2 and K3 percentages must be swapped.
                    braceIJ = cmbBraceA.Text;
                    checkedBrace = 2;
                }
                else if (cmbBrace.Text.Equals(cmbBraceC.Text))
                {
                    checkedBrace = 3;
                    betaD = betaC;
                    tauD = tauC;
                    thetaD = thetaC;
                    braceKL = cmbBraceA.Text;
                }
            }
            // The sine is taken as an absolute value, so an angle outside 0 to 180 degrees still
            // gives a non-negative factor in the formulas.
            double sinThetaD = System.Math.Abs(System.Math.Sin(thetaD));
            double fixityConstant = double.Parse(txtChordEndC.Text);
            // The validity mode changes only what the formulas receive. The gamma and alpha text
            // boxes were already filled and coloured above, so they keep the original values. Mode
            // 1 clears the flag and keeps X. Mode 2 replaces X with the flagged Y value.
            if ((cmbValidity.SelectedIndex) == 1)
            {
                if ((gamma2.Y) > 0)
                {
                    gamma2.Y = 0.0;
                }
                if ((alpha2.Y) > 0)
                {
                    alpha2.Y = 0.0;
                }
            }
            else if ((cmbValidity.SelectedIndex) == 2)
            {
                if ((gamma2.Y) > 0)
                {
                    gamma2.X = gamma2.Y;
                    gamma2.Y = 0.0;
                }
                if ((alpha2.Y) > 0)
                {
                    alpha2.X = alpha2.Y;
                    alpha2.Y = 0.0;
                }
            }
            // The short-chord factors depend on alpha, the checked brace's beta and gamma. F4 is
            // parsed back later to scale the K-joint saddle bending values.
            txtF1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F1ShortChordCorrectionFactor(alpha2, betaD, gamma2));
            txtF2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F2ShortChordCorrectionFactor(alpha2, betaD, gamma2));
            txtF3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F3ShortChordCorrectionFactor(alpha2, betaD, gamma2));
            txtF4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F4ShortChordCorrectionFactor(alpha2, betaD, gamma2));
            txtT1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T1ChordSaddleAxialLoadChordEndsFixed(betaD, gamma2, tauD, sinThetaD));
            txtT2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T2ChordCrownAxialLoadChordEndsFixed(alpha2, betaD, gamma2, tauD, sinThetaD));
            txtT3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T3BraceSaddleAxialLoadChordEndsFixed(alpha2, betaD, gamma2, tauD, sinThetaD));
            txtT4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T4BraceCrownAxialLoadChordEndsFixed(alpha2, betaD, gamma2, tauD, sinThetaD));
            // T5 receives the angle itself, while its neighbours receive sinThetaD.
            txtT5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T5ChordSaddleAxialLoadGeneralFixity(alpha2, betaD, gamma2, tauD, fixityConstant, thetaD));
            txtT6.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T6ChordCrownAxialLoadGeneralFixity(alpha2, betaD, gamma2, tauD, sinThetaD, fixityConstant));
            txtT7.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T7BraceCrownAxialLoadGeneralFixity(alpha2, betaD, gamma2, tauD, sinThetaD, fixityConstant));
            txtT8.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T8ChordCrownInPlaneBending(betaD, gamma2, tauD, sinThetaD));
            txtT9.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T9BraceCrownInPlaneBending(betaD, gamma2, tauD, sinThetaD));
            txtT10.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T10ChordSaddleOutOfPlaneBending(betaD, gamma2, tauD, sinThetaD));
            txtT11.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T11BraceSaddleOutOfPlaneBending(betaD, gamma2, tauD, sinThetaD));
            txtX1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X1AChordSaddleAxialLoad(betaD, gamma2, tauD, sinThetaD));
            txtX2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X2AChordCrownAxialLoad(betaD, gamma2, tauD, sinThetaD));
            txtX3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X3BraceSaddleAxialLoad(betaD, gamma2, tauD, sinThetaD));
            txtX4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X4BraceCrownAxialLoad(betaD, gamma2, tauD, sinThetaD));
            txtX5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X5ChordSaddleOutOfPlaneBending(betaD, gamma2, tauD, sinThetaD));
            txtX6.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X6BraceSaddleOutOfPlaneBending(betaD, gamma2, tauD, sinThetaD));
            // Every K output is reset to "0.0" before the branches below fill some of them. Fields
            // a branch skips then parse as zero in the blending step, instead of keeping a
            // previous run's value.
            txtK1.Text = (txtK2.Text = (txtK3c.Text = (txtK3b.Text = (txtK4.Text = (txtK5.Text = (txtKT1.Text = (txtKT2.Text = (txtKTB.Text = "0.0"))))))));
            txt3K1.Text = (txt3K2.Text = (txt3K3c.Text = (txt3K3b.Text = (txt3K4.Text = (txt3K5.Text = (txt3KT1.Text = (txt3KT2.Text = (txt3KTB.Text = "0.0"))))))));
            double sinThetaA = System.Math.Abs(System.Math.Sin(thetaA));
            double sinThetaB = System.Math.Abs(System.Math.Sin(thetaB));
            double sinThetaC = System.Math.Abs(System.Math.Sin(thetaC));
            // The percentages become fractions: 60 becomes 0.6.
            double fractionT = double.Parse(txtPercentT.Text) / 100.0;
            double fractionX = double.Parse(txtPercentX.Text) / 100.0;
            double fractionK2 = double.Parse(txtPercentK2.Text) / 100.0;
            double fractionK3 = double.Parse(txtPercentK3.Text) / 100.0;
            // K-joint values are computed only when brace B has positive beta and tau. Otherwise
            // all K fields stay at "0.0".
            if ((betaB > 0) && (tauB > 0))
            {
                // The three-brace route runs when brace C is present and no two-brace K percentage
                // is entered. Otherwise the two-brace route below computes pairwise values.
                if ((betaC > 0) && (tauC > 0) && (fractionK2 <= 0))
                {
                    // The KTB constant is based on the checked brace and multiplies the KT1 or KT2
                    // result to give the brace saddle value.
                    double ktbLeadingConstant = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KTBLeadingConstant(betaD, tauD, gamma2.X);
                    double betaMax = System.Math.Max(betaA, betaC);
                    double betaMin = System.Math.Min(betaA, betaC);
                    double thetaMax = System.Math.Max(thetaA, thetaC);
                    double thetaMin = System.Math.Min(thetaA, thetaC);
                    // When B is checked, the gap passed to K1 and K2 is the larger of the two
                    // adjacent gaps. The beta and angle extremes are widened to include B, so they
                    // span all three braces.
                    if (checkedBrace  == 2)
                    {
                        double gap4 = System.Math.Max(gapAB, gapBC);
                        betaMax = System.Math.Max(betaMax, betaB);
                        betaMin = System.Math.Min(betaMin, betaB);
                        thetaMax = System.Math.Max(thetaMax, thetaB);
                        thetaMin = System.Math.Min(thetaMin, thetaB);
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaD, gamma2, tauD, gap4, thetaD, betaMax, betaMin, thetaMax, thetaMin));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaD, gamma2, tauD, gap4, thetaD, betaMax, betaMin, thetaMax, thetaMin));
                       double kt2 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KT2ChordSaddleUnbalancedOPBCenter(betaA,gamma2, gapAB,tauA2.X, sinThetaA,betaC, tauC2.X,sinThetaC, betaB, tauB2.X, gapBC,  sinThetaB);
                        txt3KT2.Text = ToDisplay(kt2);
                        txt3KTB.Text = ToDisplay(ktbLeadingConstant * kt2);
                    }
                    else
                    {
                        // When A or C is checked, the gap spans from A to C across brace B: both
                        // gaps plus B's beta, all in chord-OD units. For example, 0.05 + 0.05 +
                        // 0.4 = 0.5. The extremes here cover only A and C.
                        double gap5 = gapAB + gapBC + betaB;
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaD, gamma2, tauD, gap5, thetaD, betaMax, betaMin, thetaMax, thetaMin));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaD, gamma2, tauD, gap5, thetaD, betaMax, betaMin, thetaMax, thetaMin));
                       double kt1 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KT1ChordSaddleUnbalancedOPBDiagonal(betaD, gamma2, gapAB,tauA2.X, sinThetaA, betaC, tauC2.X, sinThetaC, betaB, tauB2.X, gapBC, sinThetaB);
                        txt3KT1.Text = ToDisplay(kt1);
                        txt3KTB.Text = ToDisplay(ktbLeadingConstant * kt1);
                    }
                }
                else
                {
                    // In the two-brace route, the first pair (txtK*) always pairs the checked
                    // brace with one neighbour. The second pair (txt3K*) pairs it with the other
                    // neighbour. Beta and angle extremes are recomputed for each pair.
                    if (checkedBrace  == 1)
                    {
                        double thetaMax = System.Math.Max(thetaA, thetaB);
                        double thetaMin = System.Math.Min(thetaA, thetaB);
                        double betaMax = System.Math.Max(betaA, betaB);
                        double betaMin = System.Math.Min(betaA, betaB);
                        // izero is true when the normalised gap is negative, and only changes the
                        // brace crown in-plane bending formula.
                        bool izero = gapAB < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaA, gamma2, tauA2.X, gapAB, sinThetaA));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaA, gamma2, tauA2.X, sinThetaA));
                        // K4 is computed first because K5 takes the K4 result as an input for the
                        // same pair.
                        double k4 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaA,gamma2, gapAB, tauA2.X, sinThetaA, betaB, tauB2.X, sinThetaB);
                        txtK4.Text = ToDisplay(k4);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaA,gamma2,gapAB, tauA2.X,sinThetaA, k4));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaA,gamma2, tauA2.X, gapAB, thetaA, betaMax, betaMin, thetaMax, thetaMin));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaA, gamma2, tauA2.X, gapAB, thetaA, betaMax, betaMin, thetaMax, thetaMin));
                        // The A–C pair is filled only when brace C has positive beta and tau.
                        // Otherwise the txt3K* fields keep "0.0".
                        if ((betaC > 0) && (tauC > 0))
                        {
                            thetaMax = System.Math.Max(thetaA, thetaC);
                            thetaMin = System.Math.Min(thetaA, thetaC);
                            betaMax = System.Math.Max(betaA, betaC);
                            betaMin = System.Math.Min(betaA, betaC);
                            izero = gapAC < 0.0;
                            txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaA,gamma2, tauA2.X, gapAC, sinThetaA));
                            txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaA, gamma2, tauA2.X, sinThetaA));
                            k4 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaA, gamma2, gapAC, tauA2.X, sinThetaA, betaC, tauC2.X, sinThetaC);
                            txt3K4.Text = ToDisplay(k4);
                            txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaA,gamma2,gapAC, tauA2.X,sinThetaA, k4));
                            txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaA, gamma2, tauA2.X, gapAC,thetaA, betaMax, betaMin, thetaMax, thetaMin));
                            txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaA,gamma2, tauA2.X, gapAC, thetaA, betaMax, betaMin, thetaMax, thetaMin));
                        }
                    }
                    else if (checkedBrace == 2)
                    {
                        double thetaMax = System.Math.Max(thetaA, thetaB);
                        double thetaMin = System.Math.Min(thetaA, thetaB);
                        double betaMax = System.Math.Max(betaA, betaB);
                        double betaMin = System.Math.Min(betaA, betaB);
                        bool izero = gapAB < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaB, gamma2, tauB2.X, gapAB, sinThetaB));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaB, gamma2, tauB2.X, sinThetaB));
                        double k4 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaB, gamma2, gapAB, tauB2.X, sinThetaB, betaA, tauA2.X, sinThetaA);
                        txtK4.Text = ToDisplay(k4);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaB, gamma2, gapAB, tauB2.X, sinThetaB, k4));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaB, gamma2,tauB2.X, gapAB, thetaB, betaMax, betaMin, thetaMax, thetaMin));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaB, gamma2, tauB2.X, gapAB, thetaB, betaMax, betaMin, thetaMax, thetaMin));
                        if ((betaC > 0) && (tauC > 0))
                        {
                            thetaMax = System.Math.Max(thetaC, thetaB);
                            thetaMin = System.Math.Min(thetaC, thetaB);
                            betaMax = System.Math.Max(betaC, betaB);
                            betaMin = System.Math.Min(betaC, betaB);
                            izero = gapBC < 0.0;
                            txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaB, gamma2, tauB2.X, gapBC, sinThetaB));
                            txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaB, gamma2, tauB2.X, sinThetaB));
                            k4 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaB,gamma2, gapBC, tauB2.X, sinThetaB, betaC, tauC2.X, sinThetaC);
                            txt3K4.Text = ToDisplay(k4);
                            txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaB, gamma2, gapBC, tauB2.X, sinThetaB, k4));
                            txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaB,gamma2,tauB2.X, gapBC, thetaB, betaMax, betaMin, thetaMax, thetaMin));
                            txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaB,gamma2, tauB2.X, gapBC, thetaB, betaMax, betaMin, thetaMax, thetaMin));
                        }
                    }
                    else
                    {
                        // With C checked, both pairs are computed without testing brace C's own
                        // beta and tau. The pairs are C–B, then C–A.
                        double thetaMax = System.Math.Max(thetaC, thetaB);
                        double thetaMin = System.Math.Min(thetaC, thetaB);
                        double betaMax = System.Math.Max(betaC, betaB);
                        double betaMin = System.Math.Min(betaC, betaB);
                        bool izero = gapBC < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaC, gamma2, tauC2.X, gapBC, sinThetaC));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaC,gamma2,tauC2.X, sinThetaC));
                        double k4= com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaC,gamma2, gapBC, tauC2.X, sinThetaC, betaB, tauB2.X, sinThetaB);
                        txtK4.Text = ToDisplay(k4);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaC, gamma2, gapBC, tauC2.X, sinThetaC, k4));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaC,gamma2, tauC2.X, gapBC, thetaC, betaMax, betaMin, thetaMax, thetaMin));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaC, gamma2, tauC2.X, gapBC, thetaC, betaMax, betaMin, thetaMax, thetaMin));
                        thetaMax = System.Math.Max(thetaC, thetaA);
                        thetaMin = System.Math.Min(thetaC, thetaA);
                        betaMax = System.Math.Max(betaC, betaA);
                        betaMin = System.Math.Min(betaC, betaA);
                        izero = gapAC < 0.0;
                        txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(betaC, gamma2, tauC2.X, gapAC, sinThetaC));
                        txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, betaC, gamma2, tauC2.X, sinThetaC));
                        k4 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(betaC, gamma2, gapAC, tauC2.X, sinThetaC, betaA, tauA2.X, sinThetaA);
                        txt3K4.Text = ToDisplay(k4);
                        txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(betaC, gamma2, gapAC, tauC2.X, sinThetaC, k4));
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(betaC,gamma2, tauC2.X, gapAC, thetaC, betaMax, betaMin, thetaMax, thetaMin));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(betaC, gamma2, tauC2.X, gapAC, thetaC, betaMax, betaMin, thetaMax, thetaMin));
                    }
                    // The K2 and K3 percentages are entered against the labels lblKp2nd and
                    // lblKp3rd. If the label order does not match which pair landed in txtK*
                    // versus txt3K*, the two fractions are swapped. This happens only in the
                    // two-brace route.
                    if ((braceKL.Equals(lblKp2nd.Text)) || (braceIJ.Equals(lblKp3rd.Text)))
                    {
                        double swap = fractionK2;
                        fractionK2 = fractionK3;
                        fractionK3 = swap;
                    }
                }
            }
            // These two totals collect the weighted contributions of each joint type. They are
            // displayed at the end even when no fraction is positive.
            com.solvetix.CapView.Objects.ScfAt4Locations axialScf = new com.solvetix.CapView.Objects.ScfAt4Locations();
           com.solvetix.CapView.Objects.ScfAt4Locations bendingScf = new com.solvetix.CapView.Objects.ScfAt4Locations();
            double fractionSum = fractionT + fractionX + fractionK2 + fractionK3;
            if (fractionSum > 0.0)
            {
                // A sum outside 0.99 to 1.01 only warns and the blend still runs. For example, 60%
                // T plus 30% X gives 0.9, which shows the warning, and the result is based on 90%
                // of the weighting.
                if (System.Math.Abs(fractionSum - 1.0) >= 0.01)
                {
                    MessageBox.Show("The sum of the total joint type percentages does not equal to 100%", "Warning!");
                }
                // scf is reused for each contribution. Each one is passed to Multiply with its
                // fraction and then to Add into the axial or bending total.
                com.solvetix.CapView.Objects.ScfAt4Locations scf = null;
                if (fractionT > 0.0)
                {
                    // The T and X contributions come straight from ScfEfthymiou as four-location
                    // objects for the checked brace. They do not depend on the K text boxes.
                    scf = com.solvetix.CapView.DB.Objects.ScfEfthymiou.TAxialLoadGeneralFixity(alpha2, betaD, gamma2, tauD, thetaD, fixityConstant);
                    scf.Multiply(fractionT);
                    axialScf.Add(scf);                                       
                    scf = com.solvetix.CapView.DB.Objects.ScfEfthymiou.TBending(alpha2, betaD, gamma2, tauD, thetaD);
                    scf.Multiply(fractionT);
                    bendingScf.Add(scf);
                }
                if (fractionX > 0.0)
                {
                    scf = com.solvetix.CapView.DB.Objects.ScfEfthymiou.XAxialLoad(alpha2, betaD, gamma2, tauD, thetaD, fixityConstant);
                    scf.Multiply(fractionX);
                    axialScf.Add(scf);
                    scf = com.solvetix.CapView.DB.Objects.ScfEfthymiou.XBending(alpha2, betaD, gamma2, tauD, thetaD);
                    scf.Multiply(fractionX);
                    bendingScf.Add(scf);
                }
                if (fractionK2 > 0.0)
                {
                    // The two-brace K values are read back from their text boxes. The axial K1 is
                    // used at both chord crown and saddle, and K2 at both brace crown and saddle.
                    scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                    scf.ChordCrown = (scf.ChordSaddle = double.Parse(txtK1.Text));
                    scf.BraceCrown = (scf.BraceSaddle = double.Parse(txtK2.Text));
                    scf.Multiply(fractionK2);
                    axialScf.Add(scf);
                    scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                    // In bending, only the saddle values are multiplied by the F4 short-chord
                    // factor. The crown values are used as computed.
                    double f4 = double.Parse(txtF4.Text);
                    scf.ChordCrown = double.Parse(txtK3c.Text);
                    scf.ChordSaddle = double.Parse(txtK4.Text) * f4;
                    scf.BraceCrown = double.Parse(txtK3b.Text);
                    scf.BraceSaddle = double.Parse(txtK5.Text) * f4;
                    scf.Multiply(fractionK2);
                    bendingScf.Add(scf);
                }
                if (fractionK3 > 0.0)
                {
                    // With no K2 share, the K3 share uses the three-brace results. The crowns come
                    // from the T-joint in-plane values T8 and T9, and the chord saddle comes from
                    // KT2 when B is checked, otherwise KT1. This matches the field written earlier
                    // for that case. If the three-brace route did not run, these fields are still
                    // "0.0".
                    if( fractionK2 <= 0.0)
                    {
                        scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        scf.ChordCrown = (scf.ChordSaddle = double.Parse(txt3K1.Text));
                        scf.BraceCrown = (scf.BraceSaddle = double.Parse(txt3K2.Text));
                        scf.Multiply(fractionK3);
                        axialScf.Add(scf);
                        scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        double f4 = double.Parse(txtF4.Text);
                        scf.ChordCrown = double.Parse(txtT8.Text);
                        if ( checkedBrace == 2)
                        {
                            scf.ChordSaddle = double.Parse(txt3KT2.Text) * f4;
                        }
                        else
                        {
                            scf.ChordSaddle = double.Parse(txt3KT1.Text) * f4;
                        }
                        scf.BraceCrown = double.Parse(txtT9.Text);
                        scf.BraceSaddle = double.Parse(txt3KTB.Text) * f4;
                        scf.Multiply(fractionK3);
                        bendingScf.Add(scf);
                    }
                    else
                    {
                        // With both shares present, K3 uses the second two-brace pair from the
                        // txt3K* fields, built the same way as the K2 contribution.
                        scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        scf.ChordCrown = (scf.ChordSaddle = double.Parse(txt3K1.Text));
                        scf.BraceCrown = (scf.BraceSaddle = double.Parse(txt3K2.Text));
                        scf.Multiply(fractionK3);
                        axialScf.Add(scf);
                        scf = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        double f4 = double.Parse(txtF4.Text);
                        scf.ChordCrown = double.Parse(txt3K3c.Text);
                        scf.ChordSaddle = double.Parse(txt3K4.Text) * f4;
                        scf.BraceCrown = double.Parse(txt3K3b.Text);
                        scf.BraceSaddle = double.Parse(txt3K5.Text) * f4;
                        scf.Multiply(fractionK3);
                        bendingScf.Add(scf);
                    }

                }
            }
            // The blended results are written out in a fixed order: axial then bending, each as
            // chord crown, chord saddle, brace crown, brace saddle.
            txtScfAlCc.Text = ToDisplay(axialScf.ChordCrown);
            txtScfAlCs.Text = ToDisplay(axialScf.ChordSaddle);
            txtScfAlBc.Text = ToDisplay(axialScf.BraceCrown);
            txtScfAlBs.Text = ToDisplay(axialScf.BraceSaddle);
            txtScfBmCc.Text = ToDisplay(bendingScf.ChordCrown);
            txtScfBmCs.Text = ToDisplay(bendingScf.ChordSaddle);
            txtScfBmBc.Text = ToDisplay(bendingScf.BraceCrown);
            txtScfBmBs.Text = ToDisplay(bendingScf.BraceSaddle);
        }
 



        /// <summary>
        /// Runs when the main brace changes. The node list is replaced by the brace's end joints,
        /// but any non-blank node text typed or selected before is written back, even if it is no
        /// longer in the new list. The dependent chord and brace lists are then rebuilt for that
        /// node.
        /// </summary>
        private void SetAttributesAfterMainBraceSelected()
        {
            string nodeName = cmbNode.Text;
            System.Collections.ArrayList endJoints = com.solvetix.CapView.DB.Objects.DbGenericMember.GetMemberEndJointsBySkippingJointFlexibleMembers(cmbBrace.Text);
            cmbNode.Items.Clear();
            cmbNode.Items.AddRange(endJoints.ToArray());
            if (nodeName != null && nodeName.Trim().Length > 0)
            {
                cmbNode.Text = nodeName;
            }
            SetAttributesAfterEndNodeSelected();
        }

        private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any node selection rebuilds the chord and brace lists and the shared Joint.
            SetAttributesAfterEndNodeSelected();
        }
        /// <summary>
        /// Rebuilds Joint and the chord and brace lists for the node named in cmbNode. With a
        /// non-blank name, the lists are emptied first so they never mix entries from two nodes.
        /// </summary>
        private void SetAttributesAfterEndNodeSelected()
        {
            string nodeName = cmbNode.Text;
            if (nodeName != null && nodeName.Trim().Length > 0)
            {
                cmbChord.Items.Clear();
                cmbBraceA.Items.Clear();
                cmbBraceC.Items.Clear();
                cmbBraceB.Items.Clear();
                // The node's ChordName is passed with the main brace to obtain the Joint the rest
                // of the form works on.
                com.solvetix.CapView.DB.Objects.DrNode node = com.solvetix.CapView.DB.Objects.DbScreen.Node.GetNodeWithError(nodeName);
                Joint = com.solvetix.CapView.DB.Objects.JointCodeCheckUtil.GetJoint(node, cmbBrace.Text, node.ChordName);
                // The lists are filled only when a joint with a chord is found. If not, they stay
                // empty, but SetDefaultBraces still runs.
                if (Joint != null && Joint.ChordNotNull())
                {
                    var sortedObjects = Joint.GetAllBracesNames();
                    cmbChord.Items.AddRange(sortedObjects);
                    // The chord list offers every brace of the joint except the main brace, while
                    // brace lists A, B and C offer all of them.
                    cmbChord.Items.Remove(cmbBrace.Text);
                    cmbBraceA.Items.AddRange(sortedObjects);
                    cmbBraceC.Items.AddRange(sortedObjects);
                    cmbBraceB.Items.AddRange(sortedObjects);
                    // The joint's chord is cast to BraceFromJoint to get its name for the chord
                    // selection. The classification combo is set directly from the joint's type
                    // index.
                    SetChord(((com.solvetix.CapView.DB.Objects.BraceFromJoint)Joint.GetChord()).Name);
                    cmbClassificationType.SelectedIndex = Joint.JointClassificationType;
                }
                SetDefaultBraces();
            }
            else
            {
                // A blank node clears Joint. If nodes exist, selecting the first one normally
                // raises SelectedIndexChanged, which calls this method again with a real name.
                // With an empty list, Joint stays null.
                Joint = null;
                if (cmbNode.Items.Count > 0)
                {
                    cmbNode.SelectedIndex = 0;
                }
            }
        }
    }
}
