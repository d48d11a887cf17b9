using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    partial class FrmScfCalculation
    {
        private void Calculation0()
        {
            double chordOD = double.Parse(txtChordOD.Text);
            if (chordOD <= 0)
            {
                chordOD = 1.0E+10;
            }
            double chordThick = double.Parse(txtChordThick.Text);
            if (chordThick <= 0)
            {
                chordThick = 1.0E+9;
            }
            com.solvetix.Objects.Double2D val = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetGamma2(chordOD, chordThick);
            SetTextBoxValueAndColor(txtGamma, val.X, (val.Y) > 0, lblGamma);
            double num = double.Parse(txtL.Text);
            com.solvetix.Objects.Double2D val2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAlpha2(num, chordOD);
            SetTextBoxValueAndColor(txtAlpha, val2.X, (val2.Y) > 0, lblAlpha);
            double braceAAOD = double.Parse(txtBraceAOD.Text);
            double braceAThick = double.Parse(txtBraceAThick.Text);
            com.solvetix.Objects.Double2D val3 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceAAOD / chordOD);
            SetTextBoxValueAndColor(txtBetaA, val3.X, (val3.Y) > 0);
            com.solvetix.Objects.Double2D val4 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceAThick / chordThick);
            SetTextBoxValueAndColor(txtTauA, val4.X, (val4.Y) > 0);
            double braceCAOD = double.Parse(txtBraceCOD.Text);
            double braceCThick = double.Parse(txtBraceCThick.Text);
            double braceBAOD = double.Parse(txtBraceBOD.Text);
            double braceBThick = double.Parse(txtBraceBThick.Text);
            com.solvetix.Objects.Double2D val5 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceCAOD / chordOD);
            SetTextBoxValueAndColor(txtBetaC, val5.X, (val5.Y) > 0);
            com.solvetix.Objects.Double2D val6 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceCThick / chordThick);
            SetTextBoxValueAndColor(txtTauC, val6.X, (val6.Y) > 0);
            com.solvetix.Objects.Double2D val7 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetBeta2(braceBAOD / chordOD);
            SetTextBoxValueAndColor(txtBetaB, val7.X, (val7.Y) > 0);
            com.solvetix.Objects.Double2D val8 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetTau2(braceBThick / chordThick);
            SetTextBoxValueAndColor(txtTauB, val8.X, (val8.Y) > 0);
            SetColor(lblBeta, (val3.Y) > 0 || (val7.Y) > 0 || (val5.Y) > 0);
            SetColor(lblTau, (val4.Y) > 0 || (val8.Y) > 0 || (val6.Y) > 0);
            double num2 = val3.X;
            double num3 = val7.X;
            double num4 = val5.X;
            double angleInRadianForSin = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceAAngle.Text);
            double angleInRadianForSin2 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceCAngle.Text);
            double angleInRadianForSin3 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetAngleInRadianForSin(txtBraceBAngle.Text);
            double gap = double.Parse(txtGapAB.Text) / chordOD;
            double gap2 = double.Parse(txtGapBC.Text) / chordOD;
            double gap3 = double.Parse(txtGapAC.Text) / chordOD;
            com.solvetix.Objects.Double2D val9 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gap, num2, angleInRadianForSin);
            com.solvetix.Objects.Double2D val10 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gap2, num2, angleInRadianForSin);
            com.solvetix.Objects.Double2D val11 = com.solvetix.CapView.DB.Objects.CodeCheckJoint.GetZeta2(gap3, num2, angleInRadianForSin);
            SetTextBoxValueAndColor(txtStigmaAB, val9.X, val9.Y != 0.0);
            SetTextBoxValueAndColor(txtStigmaBC, val10.X, val10.Y != 0.0);
            SetTextBoxValueAndColor(txtStigmaAC, val11.X, val11.Y != 0.0);
            SetColor(lblZeta, val9.Y != 0.0 || val10.Y != 0.0 || val11.Y != 0.0);
            txtGapCAB.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gap, System.Math.Min(num2, num3)));
            txtGapCBC.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gap2, System.Math.Min(num3, num4)));
            txtGapCAC.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.GetGapConstantC(gap3, System.Math.Min(num2, num4)));
            double braceDOD = val4.X;
            double braceDThick = val8.X;
            double braceDAOD = val6.X;
            double braceOriD = num2;
            double betaD = braceDOD;
            double thetaD = angleInRadianForSin;
            string braceIJ = cmbBraceB.Text;
            string braceKL = cmbBraceC.Text;
            int num5 = 1;
            if (!cmbBrace.Text.Equals(cmbBraceA.Text))
            {
                if (cmbBrace.Text.Equals(cmbBraceB.Text))
                {
                    braceOriD = num3;
                    betaD = braceDThick;
                    thetaD = angleInRadianForSin3;
                    braceIJ = cmbBraceA.Text;
                    num5 = 2;
                }
                else if (cmbBrace.Text.Equals(cmbBraceC.Text))
                {
                    num5 = 3;
                    braceOriD = num4;
                    betaD = braceDAOD;
                    thetaD = angleInRadianForSin2;
                    braceKL = cmbBraceA.Text;
                }
            }
            double num6 = System.Math.Abs(System.Math.Sin(thetaD));
            double num7 = double.Parse(txtChordEndC.Text);
            if ((cmbValidity.SelectedIndex) == 1)
            {
                if ((val.Y) > 0)
                {
                    val.Y = 0.0;
                }
                if ((val2.Y) > 0)
                {
                    val2.Y = 0.0;
                }
            }
            else if ((cmbValidity.SelectedIndex) == 2)
            {
                if ((val.Y) > 0)
                {
                    val.X = val.Y;
                    val.Y = 0.0;
                }
                if ((val2.Y) > 0)
                {
                    val2.X = val2.Y;
                    val2.Y = 0.0;
                }
            }
            txtF1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F1ShortChordCorrectionFactor(val2, braceOriD, val));
            txtF2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F2ShortChordCorrectionFactor(val2, braceOriD, val));
            txtF3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F3ShortChordCorrectionFactor(val2, braceOriD, val));
            txtF4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.F4ShortChordCorrectionFactor(val2, braceOriD, val));
            txtT1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T1ChordSaddleAxialLoadChordEndsFixed(braceOriD, val, betaD, num6));
            txtT2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T2ChordCrownAxialLoadChordEndsFixed(val2, braceOriD, val, betaD, num6));
            txtT3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T3BraceSaddleAxialLoadChordEndsFixed(val2, braceOriD, val, betaD, num6));
            txtT4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T4BraceCrownAxialLoadChordEndsFixed(val2, braceOriD, val, betaD, num6));
            txtT5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T5ChordSaddleAxialLoadGeneralFixity(val2, braceOriD, val, betaD, num7, thetaD));
            txtT6.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T6ChordCrownAxialLoadGeneralFixity(val2, braceOriD, val, betaD, num6, num7));
            txtT7.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T7BraceCrownAxialLoadGeneralFixity(val2, braceOriD, val, betaD, num6, num7));
            txtT8.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T8ChordCrownInPlaneBending(braceOriD, val, betaD, num6));
            txtT9.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T9BraceCrownInPlaneBending(braceOriD, val, betaD, num6));
            txtT10.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T10ChordSaddleOutOfPlaneBending(braceOriD, val, betaD, num6));
            txtT11.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.T11BraceSaddleOutOfPlaneBending(braceOriD, val, betaD, num6));
            txtX1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X1AChordSaddleAxialLoad(braceOriD, val, betaD, num6));
            txtX2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X2AChordCrownAxialLoad(braceOriD, val, betaD, num6));
            txtX3.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X3BraceSaddleAxialLoad(braceOriD, val, betaD, num6));
            txtX4.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X4BraceCrownAxialLoad(braceOriD, val, betaD, num6));
            txtX5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X5ChordSaddleOutOfPlanceBending(braceOriD, val, betaD, num6));
            txtX6.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.X6BraceSaddleOutOfPlanceBending(braceOriD, val, betaD, num6));
            txtK1.Text = (txtK2.Text = (txtK3c.Text = (txtK3b.Text = (txtK4.Text = (txtK5.Text = (txtKT1.Text = (txtKT2.Text = (txtKTB.Text = "0.0"))))))));
            txt3K1.Text = (txt3K2.Text = (txt3K3c.Text = (txt3K3b.Text = (txt3K4.Text = (txt3K5.Text = (txt3KT1.Text = (txt3KT2.Text = (txt3KTB.Text = "0.0"))))))));
            double num8 = System.Math.Abs(System.Math.Sin(angleInRadianForSin));
            double num9 = System.Math.Abs(System.Math.Sin(angleInRadianForSin3));
            double num10 = System.Math.Abs(System.Math.Sin(angleInRadianForSin2));
            double num11 = double.Parse(txtPercentT.Text) / 100.0;
            double num12 = double.Parse(txtPercentX.Text) / 100.0;
            double num13 = double.Parse(txtPercentK2.Text) / 100.0;
            double num14 = double.Parse(txtPercentK3.Text) / 100.0;
            if ((num3 > 0) && (braceDThick > 0))
            {
                if ((num4 > 0) && (braceDAOD > 0) && (num13 <= 0))
                {
                    double num15 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KTBLeadingConstant(braceOriD, betaD, val.X);
                    double num16 = System.Math.Max(num2, num4);
                    double num17 = System.Math.Min(num2, num4);
                    double num18 = System.Math.Max(angleInRadianForSin, angleInRadianForSin2);
                    double num19 = System.Math.Min(angleInRadianForSin, angleInRadianForSin2);
                    if (num5  == 2)
                    {
                        double gap4 = System.Math.Max(gap, gap2);
                        num16 = System.Math.Max(num16, num3);
                        num17 = System.Math.Min(num17, num3);
                        num18 = System.Math.Max(num18, angleInRadianForSin3);
                        num19 = System.Math.Min(num19, angleInRadianForSin3);
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(braceOriD, val, betaD, gap4, thetaD, num16, num17, num18, num19));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(braceOriD, val, betaD, gap4, thetaD, num16, num17, num18, num19));
                       double num20 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KT2ChordSaddleUnbalancedOPBCenter(num2,val, gap,val4.X, num8,num4, val6.X,num10, num3, val8.X, gap2,  num9);
                        txt3KT2.Text = ToDisplay(num20);
                        txt3KTB.Text = ToDisplay(num15 * num20);
                    }
                    else
                    {
                        double gap5 = gap + gap2 + num3;
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(braceOriD, val, betaD, gap5, thetaD, num16, num17, num18, num19));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(braceOriD, val, betaD, gap5, thetaD, num16, num17, num18, num19));
                       double num21 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.KT1ChordSaddleUnbalancedOPBDiagonal(braceOriD, val, gap,val4.X, num8, num4, val6.X, num10, num3, val8.X, gap2, num9);
                        txt3KT1.Text = ToDisplay(num21);
                        txt3KTB.Text = ToDisplay(num15 * num21);
                    }
                }
                else
                {
                    if (num5  == 1)
                    {
                        double num22 = System.Math.Max(angleInRadianForSin, angleInRadianForSin3);
                        double num23 = System.Math.Min(angleInRadianForSin, angleInRadianForSin3);
                        double num24 = System.Math.Max(num2, num3);
                        double num25 = System.Math.Min(num2, num3);
                        bool izero = gap < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num2, val, val4.X, gap, num8));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num2, val, val4.X, num8));
                        double num26 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num2,val, gap, val4.X, num8, num3, val8.X, num9);
                        txtK4.Text = ToDisplay(num26);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num2,val,gap, val4.X,num8, num26));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num2,val, val4.X, gap, angleInRadianForSin, num24, num25, num22, num23));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num2, val, val4.X, gap, angleInRadianForSin, num24, num25, num22, num23));
                        if ((num4 > 0) && (braceDAOD > 0))
                        {
                            num22 = System.Math.Max(angleInRadianForSin, angleInRadianForSin2);
                            num23 = System.Math.Min(angleInRadianForSin, angleInRadianForSin2);
                            num24 = System.Math.Max(num2, num4);
                            num25 = System.Math.Min(num2, num4);
                            izero = gap3 < 0.0;
                            txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num2,val, val4.X, gap3, num8));
                            txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num2, val, val4.X, num8));
                            num26 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num2, val, gap3, val4.X, num8, num4, val6.X, num10);
                            txt3K4.Text = ToDisplay(num26);
                            txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num2,val,gap3, val4.X,num8, num26));
                            txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num2, val, val4.X, gap3,angleInRadianForSin, num24, num25, num22, num23));
                            txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num2,val, val4.X, gap3, angleInRadianForSin, num24, num25, num22, num23));
                        }
                    }
                    else if (num5 == 2)
                    {
                        double num27 = System.Math.Max(angleInRadianForSin, angleInRadianForSin3);
                        double num28 = System.Math.Min(angleInRadianForSin, angleInRadianForSin3);
                        double num29 = System.Math.Max(num2, num3);
                        double num30 = System.Math.Min(num2, num3);
                        bool izero = gap < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num3, val, val8.X, gap, num9));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num3, val, val8.X, num9));
                        double num31 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num3, val, gap, val8.X, num9, num2, val4.X, num8);
                        txtK4.Text = ToDisplay(num31);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num3, val, gap, val8.X, num9, num31));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num3, val,val8.X, gap, angleInRadianForSin3, num29, num30, num27, num28));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num3, val, val8.X, gap, angleInRadianForSin3, num29, num30, num27, num28));
                        if ((num4 > 0) && (braceDAOD > 0))
                        {
                            num27 = System.Math.Max(angleInRadianForSin2, angleInRadianForSin3);
                            num28 = System.Math.Min(angleInRadianForSin2, angleInRadianForSin3);
                            num29 = System.Math.Max(num4, num3);
                            num30 = System.Math.Min(num4, num3);
                            izero = gap2 < 0.0;
                            txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num3, val, val8.X, gap2, num9));
                            txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num3, val, val8.X, num9));
                            num31 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num3,val, gap2, val8.X, num9, num4, val6.X, num10);
                            txt3K4.Text = ToDisplay(num31);
                            txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num3, val, gap2, val8.X, num9, num31));
                            txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num3,val,val8.X, gap2, angleInRadianForSin3, num29, num30, num27, num28));
                            txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num3,val, val8.X, gap2, angleInRadianForSin3, num29, num30, num27, num28));
                        }
                    }
                    else
                    {
                        double num32 = System.Math.Max(angleInRadianForSin2, angleInRadianForSin3);
                        double num33 = System.Math.Min(angleInRadianForSin2, angleInRadianForSin3);
                        double num34 = System.Math.Max(num4, num3);
                        double num35 = System.Math.Min(num4, num3);
                        bool izero = gap2 < 0.0;
                        txtK3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num4, val, val6.X, gap2, num10));
                        txtK3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num4,val,val6.X, num10));
                        double num36= com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num4,val, gap2, val6.X, num10, num3, val8.X, num9);
                        txtK4.Text = ToDisplay(num36);
                        txtK5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num4, val, gap2, val6.X, num10, num36));
                        txtK1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num4,val, val6.X, gap2, angleInRadianForSin2, num34, num35, num32, num33));
                        txtK2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num4, val, val6.X, gap2, angleInRadianForSin2, num34, num35, num32, num33));
                        num32 = System.Math.Max(angleInRadianForSin2, angleInRadianForSin);
                        num33 = System.Math.Min(angleInRadianForSin2, angleInRadianForSin);
                        num34 = System.Math.Max(num4, num2);
                        num35 = System.Math.Min(num4, num2);
                        izero = gap3 < 0.0;
                        txt3K3c.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3UnbalanceIPBChordCrownSCF(num4, val, val6.X, gap3, num10));
                        txt3K3b.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K3BraceCrownInPlaneBending(izero, num4, val, val6.X, num10));
                        num36 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.K4ChordSaddleUnbalancedOPB(num4, val, gap3, val6.X, num10, num2, val4.X, num8);
                        txt3K4.Text = ToDisplay(num36);
                        txt3K5.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K5BraceSaddleUnbalancedOPB(num4, val, gap3, val6.X, num10, num36));
                        txt3K1.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K1ChordBalancedAxialLoad(num4,val, val6.X, gap3, angleInRadianForSin2, num34, num35, num32, num33));
                        txt3K2.Text = ToDisplay(com.solvetix.CapView.DB.Objects.ScfEfthymiou.K2BraceBalancedAxialLoad1(num4, val, val6.X, gap3, angleInRadianForSin2, num34, num35, num32, num33));
                    }
                    if ((braceKL.Equals(lblKp2nd.Text)) || (braceIJ.Equals(lblKp3rd.Text)))
                    {
                        double num37 = num13;
                        num13 = num14;
                        num14 = num37;
                    }
                }
            }
            com.solvetix.CapView.Objects.ScfAt4Locations val12 = new com.solvetix.CapView.Objects.ScfAt4Locations();
           com.solvetix.CapView.Objects.ScfAt4Locations val13 = new com.solvetix.CapView.Objects.ScfAt4Locations();
            double num38 = num11 + num12 + num13 + num14;
            if (num38 > 0.0)
            {
                if (System.Math.Abs(num38 - 1.0) >= 0.01)
                {
                    MessageBox.Show("The sum of the total joint type percentages does not equal to 100%", "Warning!");
                }
                com.solvetix.CapView.Objects.ScfAt4Locations val14 = null;
                if (num11 > 0.0)
                {
                    val14 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.TAxialLoadGeneralFixity(val2, braceOriD, val, betaD, thetaD, num7);
                    val14.Multiply(num11);
                    val12.Add(val14);                                       
                    val14 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.TBending(val2, braceOriD, val, betaD, thetaD);
                    val14.Multiply(num11);
                    val13.Add(val14);
                }
                if (num12 > 0.0)
                {
                    val14 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.XAxialLoad(val2, braceOriD, val, betaD, thetaD, num7);
                    val14.Multiply(num12);
                    val12.Add(val14);
                    val14 = com.solvetix.CapView.DB.Objects.ScfEfthymiou.XBending(val2, braceOriD, val, betaD, thetaD);
                    val14.Multiply(num12);
                    val13.Add(val14);
                }
                if (num13 > 0.0)
                {
                    val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                    val14.ChordCrown = (val14.ChordSaddle = double.Parse(txtK1.Text));
                    val14.BraceCrown = (val14.BraceSaddle = double.Parse(txtK2.Text));
                    val14.Multiply(num13);
                    val12.Add(val14);
                    val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                    double num39 = double.Parse(txtF4.Text);
                    val14.ChordCrown = double.Parse(txtK3c.Text);
                    val14.ChordSaddle = double.Parse(txtK4.Text) * num39;
                    val14.BraceCrown = double.Parse(txtK3b.Text);
                    val14.BraceSaddle = double.Parse(txtK5.Text) * num39;
                    val14.Multiply(num13);
                    val13.Add(val14);
                }
                if (num14 > 0.0)
                {
                    if( num13 <= 0.0)
                    {
                        val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        val14.ChordCrown = (val14.ChordSaddle = double.Parse(txt3K1.Text));
                        val14.BraceCrown = (val14.BraceSaddle = double.Parse(txt3K2.Text));
                        val14.Multiply(num14);
                        val12.Add(val14);
                        val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        double num40 = double.Parse(txtF4.Text);
                        val14.ChordCrown = double.Parse(txtT8.Text);
                        if ( num5 == 2)
                        {
                            val14.ChordSaddle = double.Parse(txt3KT2.Text) * num40;
                        }
                        else
                        {
                            val14.ChordSaddle = double.Parse(txt3KT1.Text) * num40;
                        }
                        val14.BraceCrown = double.Parse(txtT9.Text);
                        val14.BraceSaddle = double.Parse(txt3KTB.Text) * num40;
                        val14.Multiply(num14);
                        val13.Add(val14);
                    }
                    else
                    {
                        val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        val14.ChordCrown = (val14.ChordSaddle = double.Parse(txt3K1.Text));
                        val14.BraceCrown = (val14.BraceSaddle = double.Parse(txt3K2.Text));
                        val14.Multiply(num14);
                        val12.Add(val14);
                        val14 = new com.solvetix.CapView.Objects.ScfAt4Locations();
                        double num41 = double.Parse(txtF4.Text);
                        val14.ChordCrown = double.Parse(txt3K3c.Text);
                        val14.ChordSaddle = double.Parse(txt3K4.Text) * num41;
                        val14.BraceCrown = double.Parse(txt3K3b.Text);
                        val14.BraceSaddle = double.Parse(txt3K5.Text) * num41;
                        val14.Multiply(num14);
                        val13.Add(val14);
                    }

                }
            }
            txtScfAlCc.Text = ToDisplay(val12.ChordCrown);
            txtScfAlCs.Text = ToDisplay(val12.ChordSaddle);
            txtScfAlBc.Text = ToDisplay(val12.BraceCrown);
            txtScfAlBs.Text = ToDisplay(val12.BraceSaddle);
            txtScfBmCc.Text = ToDisplay(val13.ChordCrown);
            txtScfBmCs.Text = ToDisplay(val13.ChordSaddle);
            txtScfBmBc.Text = ToDisplay(val13.BraceCrown);
            txtScfBmBs.Text = ToDisplay(val13.BraceSaddle);
        }
 



        private void SetAtrributesAfterMainBraceSelected()
        {
            string text = cmbNode.Text;
            System.Collections.ArrayList memberEndJointsBySkippngJointFlexibleMembers = com.solvetix.CapView.DB.Objects.DbGenericMember.GetMemberEndJointsBySkippngJointFlexibleMembers(cmbBrace.Text);
            cmbNode.Items.Clear();
            cmbNode.Items.AddRange(memberEndJointsBySkippngJointFlexibleMembers.ToArray());
            if (text != null && text.Trim().Length > 0)
            {
                cmbNode.Text = text;
            }
            SetAtrributesAfterEndNodeSelected();
        }

        private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetAtrributesAfterEndNodeSelected();
        }
        private void SetAtrributesAfterEndNodeSelected()
        {
            string text = cmbNode.Text;
            if (text != null && text.Trim().Length > 0)
            {
                cmbChord.Items.Clear();
                cmbBraceA.Items.Clear();
                cmbBraceC.Items.Clear();
                cmbBraceB.Items.Clear();
                com.solvetix.CapView.DB.Objects.DrNode nodeWithError = com.solvetix.CapView.DB.Objects.DbScreen.Node.GetNodeWithError(text);
                Joint = com.solvetix.CapView.DB.Objects.JointCodeCheckUtil.GetJoint(nodeWithError, cmbBrace.Text, nodeWithError.ChordName);
                if (Joint != null && Joint.ChordNotNull())
                {
                    var sortedObjects = Joint.GetAllBracesNames();
                    cmbChord.Items.AddRange(sortedObjects);
                    cmbChord.Items.Remove(cmbBrace.Text);
                    cmbBraceA.Items.AddRange(sortedObjects);
                    cmbBraceC.Items.AddRange(sortedObjects);
                    cmbBraceB.Items.AddRange(sortedObjects);
                    SetChord(((com.solvetix.CapView.DB.Objects.BraceFromJoint)Joint.GetChord()).Name);
                    cmbClassificationType.SelectedIndex = Joint.JointClassificationType;
                }
                SetDefaultBraces();
            }
            else
            {
                Joint = null;
                if (cmbNode.Items.Count > 0)
                {
                    cmbNode.SelectedIndex = 0;
                }
            }
        }
    }
}
