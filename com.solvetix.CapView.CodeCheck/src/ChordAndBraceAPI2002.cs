/*
 * Computes allowable strengths for a tubular brace-to-chord joint and the interaction ratios of
 * the applied loads against them. CalculateAllowables first derives the chord stress ratio A. It
 * then blends the strength factors of each joint class (K, K3, T, X) by its percentage and scales
 * them by chord-load factors. Results go into fields that CalculateIRs reads, so CalculateIRs must
 * run after CalculateAllowables. GetStrengths recomputes the allowables with both factors set to 1
 * before delegating to the base class.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class ChordAndBraceAPI2002 : ChordAndBrace
    {
        public new const string CodeName = "API RP2A 21st-1 (2002)";
        /// <summary>
        /// Set by CalculateA; keeps its previous value (zero initially) when the chord area or
        /// section modulus is not positive.
        /// </summary>
        public double A;
        /// <summary>
        /// Weighted sums over the joint classes, reset to zero on each CalculateAllowables call.
        /// </summary>
        public double QqAX, QqIPB, QqOPB;
        /// <summary>
        /// Denominators for the first two interaction ratios.
        /// </summary>
        public double VpaAX, VpaIPB, VpaOPB;
        /// <summary>
        /// Chord-load factors of the form 1 − c·GAMMA·A².
        /// </summary>
        public double QfAX, QfIPB, QfOPB;

        public ChordAndBraceAPI2002(DB.Objects.CodeCheckBrace chord, DB.Objects.CodeCheckBrace brace) : base(chord, brace)
        {
        }
        public ChordAndBraceAPI2002(DB.Objects.CodeCheckBrace chord, DB.Objects.CodeCheckBrace brace, double strInc, bool ringStiffened, double pb, double mipb, double mopb, double pc, double mipc, double mopc) :
            base(chord, brace, strInc, ringStiffened, pb, mipb, mopb, pc, mipc, mopc)
        {
            // do nothing
        }
        public override void CalculateAllowables()
        {
            CalculateAllowables(1.7, STRINC);
        }
        public override void CalculateAllowables(double fs17, double strInc)
        {
            // CalculateA runs before the size check, so A is refreshed even when a bad OD or WT
            // makes the method return and leaves the other results from the previous call.
            CalculateA(strInc);
            double OD = Chord.Tube.OutsideDiameter;
            double WT = Chord.Tube.WallThickness;
            if (OD <= 0.0 || WT <= 0.0)
                return;
            QB = 1.0;
            // With BETA 0.8, QB = 0.3/(0.8·0.3336) ≈ 1.124; at or below 0.6 it stays 1.
            if (BETA > 0.6)
                QB = 0.3 / (BETA * (1.0 - 0.833 * BETA));
            // With GAMMA 20 and A 0.5, TD = 5, giving QfAX 0.85, QfIPB 0.775 and QfOPB 0.895.
            double TD = GAMMA * A * A;
            QfAX = 1.0 - 0.03 * TD;
            QfIPB = 1.0 - 0.045 * TD;
            QfOPB = 1.0 - 0.021 * TD;
            // BETA must be positive for this and the other /BETA terms to stay finite.
            double S1 = 0.67 / BETA;
            double QpAXBase = 3.72 + S1;
            double QpIPOPBase = 1.37 + S1;
            double QpIPOP = QpIPOPBase * QB;
            double gap = Brace.GetGapTo2ndBrace();
            QqAX = 0.0;
            QqIPB = 0.0;
            QqOPB = 0.0;
            QuAX = 0.0;
            QuIPB = 0.0;
            QuOPB = 0.0;
            double QuAXBase = 3.4 + 19.0 * BETA;
            double QuIPOPBase = QuAXBase;
            double QuIPOP = (3.4 + 7.0 * BETA) * QB;
            // Each class adds its factors times its percentage / 100, and a class at zero adds
            // nothing. If the percentages sum to 100, the totals are a weighted average.
            double PercentK = Brace.JTP1.PercentKBrace2 / 100.0;
            if (PercentK > 0.0)
            {
                double QqAXAdj = 1.8; // no gap
                double QgAdj2 = 1.0;
                // A negative gap takes the no-gap path: QqAX uses 1.8 and QgAdj2 stays 1.
                if (gap >= 0.0)
                {
                    QgAdj2 = GetQg(GAMMA, gap, OD, WT);
                    QqAXAdj = (1.1 + 0.2 / BETA) * QgAdj2;
                }
                QqAX += QqAXAdj * PercentK;
                QqIPB += QpAXBase * PercentK;
                QqOPB += QpIPOP * PercentK;
                double QuAXAdj = QuIPOPBase * QgAdj2;
                QuAX += QuAXAdj * PercentK;
                QuIPB += QuAXBase * PercentK;
                QuOPB += QuIPOP * PercentK;
            }
            double PercentK3 = Brace.JTP1.PercentKBrace3 / 100.0;
            // Same as the K block, using the gap to the third brace.
            double K3GAP = Brace.GetGapTo3rdBrace();
            if (PercentK3 > 0.0)
            {
                double QqAXAdj = 1.8; // no gap
                double QgAdj2 = 1.0;
                if (K3GAP >= 0.0)
                {
                    QgAdj2 = GetQg(GAMMA, K3GAP, OD, WT);
                    QqAXAdj = (1.1 + 0.2 / BETA) * QgAdj2;
                }
                QqAX += QqAXAdj * PercentK3;
                QqIPB += QpAXBase * PercentK3;
                QqOPB += QpIPOP * PercentK3;
                double QuAXAdj = QuIPOPBase * QgAdj2;
                QuAX += QuAXAdj * PercentK3;
                QuIPB += QuAXBase * PercentK3;
                QuOPB += QuIPOP * PercentK3;
            }
            double PercentT = Brace.JTP1.PercentTBrace / 100.0;
            if (PercentT > 0.0)
            {
                double PerT = 1.1 + 0.2 / BETA;
                QqAX += PerT * PercentT;
                QqIPB += QpAXBase * PercentT;
                QqOPB += QpIPOP * PercentT;
                QuAX += QuIPOPBase * PercentT;
                QuIPB += QuAXBase * PercentT;
                QuOPB += QuIPOP * PercentT;
            }
            double PercentX = Brace.JTP1.PercentXBrace / 100.0;
            if (PercentX > 0.0)
            {
                double PerT = 1.1 + 0.2 / BETA;
                double qu_ax = QuIPOPBase;
                // For X joints, an unstiffened chord with negative PB switches to reduced,
                // QB-scaled axial factors.
                if ((!RingStiffened) && PB < 0.0)
                {
                    PerT = (0.75 + 0.2 / BETA) * QB;
                    qu_ax = (3.4 + 13.0 * BETA) * QB;
                }
                QqAX += PerT * PercentX;
                QqIPB += QpAXBase * PercentX;
                QqOPB += QpIPOP * PercentX;
                QuAX += qu_ax * PercentX;
                QuIPB += QuAXBase * PercentX;
                QuOPB += QuIPOP * PercentX;
            }
            double QQFS = FYCHRD * strInc;
            double FA17 = QQFS / (0.6 * GAMMA);
            VpaAX = QqAX * QfAX * FA17;
            VpaIPB = QqIPB * QfIPB * FA17;
            VpaOPB = QqOPB * QfOPB * FA17;
            // fs17 divides the capacity; it is 1.7 by default and 1.0 from GetStrengths.
            double TRQU017 = QQFS * WT * WT / fs17 / SinTheta;
            Pa = QuAX * QfAX * TRQU017;
            // Moment capacities also scale by 0.8 times the brace outside diameter.
            double TRQU019 = TRQU017 * 0.8 * Brace.Tube.OutsideDiameter;
            MaIP = QuIPB * QfIPB * TRQU019;
            MaOP = QuOPB * QfOPB * TRQU019;
        }
        /// <summary>
        /// Above gamma 20 the reduction uses gap/OD, otherwise gap/WT, and the result never falls
        /// below 1. With gamma 15 and WT 1, a gap of 2 gives 1.6, while a gap of 10 gives 0.8,
        /// which is raised to 1.
        /// </summary>
        private double GetQg(double gamma, double gap, double ODChord, double ThickChord)
        {
            double ret = 1.0;
            if (gamma > 20.0)
                ret = 1.8 - 4.0 * gap / ODChord;
            else
                ret = 1.8 - 0.1 * gap / ThickChord;
            if (ret < 1.0)
                ret = 1.0;
            return ret;
        }
        public override void CalculateIRs()
        {
            IRs = new double[4];
            // interaction Ratios
            // IRP-1
            if (VpaIPB <= 0.0 || VpaOPB <= 0.0)
            {
                IRs[0] = 99.1;
                IRs[1] = 99.1;
            }
            else
            {
                double QIR1 = VpIPB / VpaIPB;
                double QIR2 = VpOPB / VpaOPB;
                IRs[0] = QIR1 * QIR1 + QIR2 * QIR2;
                // At a combined value of 1 the arcsin term is about 1.0, so both branches meet
                // there. Above 1 the combined value is added linearly.
                if (IRs[0] <= 1.0)
                    IRs[1] = VpAX / VpaAX + 0.6366197723675814 * Math.Asin(Math.Sqrt(IRs[0]));
                else
                    IRs[1] = VpAX / VpaAX + IRs[0];
            }
            // IRP-2
            if (MaIP <= 0.0 || MaOP <= 0.0)
            {
                IRs[2] = 99.2;
                IRs[3] = 99.2;
                return;
            }
            // Moments are taken as magnitudes, so their sign does not change the ratio.
            double QIR3 = Math.Abs(MIPB / MaIP);
            double QIR4 = Math.Abs(MOPB / MaOP);
            IRs[2] = QIR3 * QIR3 + QIR4 * QIR4;
            // IRs[2] is already set, so it stays valid even when IRs[3] gets the sentinel.
            if (Pa <= 0.0)
            {
                IRs[3] = 99.9;
                return;
            }

            if (IRs[2] > 1.0)
                IRs[3] = Math.Abs(PB / Pa) + IRs[2];
            else
                IRs[3] = Math.Abs(PB / Pa) + 0.6366197723675814 * Math.Asin(Math.Sqrt(IRs[2]));
        }
        /// <summary>
        /// AREA is the thin-ring section area. A is the root sum of squares of the axial and two
        /// bending stresses over 0.6·strInc·FYCHRD. For example, stresses 30, 40, 0 with FYCHRD 50
        /// and strInc 1 give 50/30 ≈ 1.67.
        /// </summary>
        private void CalculateA(double strInc)
        {
            double WT = Chord.Tube.WallThickness;
            double OD = Chord.Tube.OutsideDiameter;
            double AREA = Math.PI * WT * (OD - WT);
            double SM = Chord.Tube.GetSectionModulus();
            if (SM > 0.0 && AREA > 0.0)
            {
                double K1 = Math.Abs(Pc / AREA);
                double K2 = Math.Abs(MIPC / SM);
                double K3 = Math.Abs(MOPC / SM);
                A = Math.Sqrt(K1 * K1 + K2 * K2 + K3 * K3);
                A /= 0.6 * strInc * FYCHRD;
            }
        }
        public override Double3D GetStrengths(double scaleFactor)
        {
            // This overwrites the stored allowables with unfactored ones, so a later CalculateIRs
            // uses these values.
            CalculateAllowables(1.0, 1.0);
            return base.GetStrengths(scaleFactor);
        }
        /// <summary>
        /// Labels for IRs[0] to IRs[3], in order.
        /// </summary>
        public new static string[] IRLongLabels = new string[] { "UR1(4.3.1-3a)", "UR2(4.3.1-3b)", "UR3(4.3.1-5a)", "UR4(4.3.1-5b)" };
    }
}
