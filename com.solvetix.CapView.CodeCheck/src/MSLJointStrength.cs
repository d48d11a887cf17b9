/*
 * Computes mean ultimate strengths of a tubular joint for the T, X and K field groups from the
 * chord and brace values held by the ChordAndBrace base, then turns a given displacement or
 * rotation into a fraction of each strength. SetMeanStrengths must run first. It normalises the
 * chord axial force and moments into U values, turns them into Q factors stored in the Qf fields,
 * and multiplies those into every strength field. The GetRatio2* methods read the stored Qf
 * fields, so before SetMeanStrengths runs they divide by zero. Each ratio method picks its own a
 * and b and reaches GetRatio through GetRatio2Pu, which scales a displacement by chord diameter,
 * or GetRatio2Mu, which uses a rotation directly.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Class to store chord and brace member object for a joint
    /// </summary>
    public class MSLJointStrength : ChordAndBrace
    {
        /// <summary>
        /// Gap width for side run A
        /// </summary>
        public double GapWidth1 = 0;
        /// <summary>
        /// Gap width for side run B
        /// </summary>
        public double GapWidth2 = 0;
        /// <summary>
        /// Yield strength of brace
        /// </summary>
        public double FyBrace = 0;
        /// <summary>
        /// Load factor
        /// </summary>
        public double LoadFactor = 1;
        #region Strengths
        /// <summary>
        /// Ultimate axial load of an opening
        /// </summary>
        public double PuT = 0;
        /// <summary>
        /// Ultimate torque of an opening
        /// </summary>
        public double TuT = 0;
        /// <summary>
        /// Ultimate in plane moment of an opening
        /// </summary>
        public double IMuT = 0;
        /// <summary>
        /// Ultimate out plane moment of an opening
        /// </summary>
        public double OMuT = 0;
        /// <summary>
        /// Ultimate axial load of an Cross Joint
        /// </summary>
        public double PuX = 0;
        /// <summary>
        /// Ultimate torque of an Cross Joint
        /// </summary>
        public double TuX = 0;
        /// <summary>
        /// Ultimate IP Moment of an Cross Joint
        /// </summary>
        public double IMuX = 0;

        /// <summary>
        /// Ultimate OP Moment of an Cross Joint
        /// </summary>
        public double OMuX = 0;
        /// <summary>
        /// Side 1 ultimate axial Pu
        /// </summary>
        public double PuK1 = 0;
        /// <summary>
        /// Side 2 ultimate axial Pu
        /// </summary>
        public double PuK2 = 0;
        /// <summary>
        /// Side 1 Torque
        /// </summary>
        public double TuK1 = 0;
        /// <summary>
        /// Side 2 Torque
        /// </summary>
        public double TuK2 = 0;
        /// <summary>
        /// K IP moment
        /// </summary>
        public double IMuK = 0;
        /// <summary>
        /// K OP moment
        /// </summary>
        public double OMuK = 0;
        #endregion//Strengths

        #region Q Factors
        /// <summary>
        /// Each Qf is 1 − λ·U² from GetQf, with λ 0.03 for axial and torque, 0.045 for in-plane
        /// moment and 0.021 for out-of-plane moment.
        /// </summary>
        public double QfTa = 0;//for PuT, Tut
        public double QfTip = 0;//for IMuT
        public double QfTop = 0;//for OMuT
        public double QfKa = 0;//for PuK
        public double QfKip = 0;//for IMuK
        public double QfKop = 0;//for OMuK
        public double QfXa = 0;//for PuX, TuX
        public double QfXip = 0;//for IMuX
        public double QfXop = 0;//for OMuX
        #endregion//Q Factors

        /// <summary>
        /// Divides U in GetU_Table3d3, so doubling it cuts λ·U² in each Qf to a quarter; it must
        /// not be 0.
        /// </summary>
        public double Gammaq = 1;

        public MSLJointStrength(CodeCheckBrace chord, CodeCheckBrace brace)
            : base(chord, brace)
        {
        }

        /// <summary>
        /// Set all Mu Pu Vu to zeros
        /// </summary>
        public void InitializeStrengths()
        {
            // Clears only the fourteen strength fields; the Qf fields, gap widths, LoadFactor and
            // Gammaq keep their values.
            this.PuT = 0;
            this.TuT = 0;
            this.IMuT = 0;
            this.OMuT = 0;
            this.PuX = 0;
            this.TuX = 0;
            this.IMuX = 0;
            this.OMuX = 0;
            this.PuK1 = 0;
            this.PuK2 = 0;
            this.TuK1 = 0;
            this.TuK2 = 0;
            this.IMuK = 0;
            this.OMuK = 0;
        }

        /// <summary>
        /// Calculate ultimate strengths
        /// </summary>
        public void SetMeanStrengths()
        {
            // The chord axial force and both chord moments are scaled by LoadFactor. The force is
            // then divided by FYCHRD and the moments by the chord plastic moment (plastic modulus
            // × FYCHRD). These three ratios feed every U below.
            double pdcPy = this.Pc * this.LoadFactor / FYCHRD;
            double MpChord = Chord.Tube.GetSectionPlasticityModulus() * FYCHRD;
            double mdcMpIPChord = MIPC * this.LoadFactor / MpChord;
            double mdcMpOPChord = MOPC * this.LoadFactor / MpChord;
            // All three groups share the normalised loads but use different coefficient pairs:
            // 25/11 for T, 14/43 for K and 25/43 for X.
            double uTa = GetU_Table3d3(pdcPy, mdcMpIPChord, mdcMpOPChord,
                25, 11, this.Gammaq);
            double uKa = GetU_Table3d3(pdcPy, mdcMpIPChord, mdcMpOPChord,
                14, 43, this.Gammaq);
            double uXa = GetU_Table3d3(pdcPy, mdcMpIPChord, mdcMpOPChord,
                25, 43, this.Gammaq);

            // Zeroes all strengths before the assignments below, each of which sets its field
            // again.
            InitializeStrengths();
            // FYCHRD·t²/sinθ, with t the chord wall thickness, is the common factor of every axial
            // and torque strength; the moment strengths multiply it further by the brace outside
            // diameter.
            double fyt2sintheta = FYCHRD * Chord.Tube.WallThickness
                * Chord.Tube.WallThickness / this.SinTheta;
            //PuT
            this.QfTa = GetQf(0.03, uTa);
            // Worked example: take normalised axial 0.2, in-plane 0.1, out-of-plane 0 and Gammaq
            // 1. Then uTa = √(25·0.04 + 11·0.01) = √1.11 ≈ 1.054, so QfTa = 1 − 0.03·1.11 ≈ 0.967.
            double sqrtQB = Math.Sqrt(this.QB);
            PuT = 1.27 * (1.9 + 19 * BETA) * sqrtQB * QfTa * fyt2sintheta;
            TuT = (42.3 * this.BETA + 17.6) * this.QfTa * fyt2sintheta;

            double sqrtgamma = Math.Sqrt(this.GAMMA);
            double pi_dbarT_fyt = Brace.Tube.OutsideDiameter * fyt2sintheta;
            // ipMuScale and d1_barT_fyt are shared by the T, X and K moment strengths, which
            // differ only in their Qf.
            double ipMuScale = 5.5 * BETA * sqrtgamma * pi_dbarT_fyt;
            this.QfTip = GetQf(0.045, uTa); ;
            IMuT = ipMuScale * QfTip;
            this.QfTop = GetQf(0.021, uTa); ;
            // GAMMA is raised to 0.5·BETA², so BETA 1 gives √GAMMA and BETA 0 gives 1.
            double expBeta = 0.5 * BETA * BETA;
            double gammaToPowerExpBeta = Math.Pow(GAMMA, expBeta);
            double d1_barT_fyt = 4.2 * gammaToPowerExpBeta * pi_dbarT_fyt;
            OMuT = d1_barT_fyt * QfTop;

            //PuX
            this.QfXa = GetQf(0.03, uXa);
            // Unlike PuT, this uses QB itself rather than its square root.
            PuX = 1.16 * (2.8 + 14 * BETA) * QB * QfXa * fyt2sintheta;
            // TuX changes formula at BETA 0.9. Above it, the term moves with (BETA − 0.9), rising
            // if 37.6·GAMMA exceeds 364 and falling otherwise.
            if (BETA <= 0.9)
            {
                TuX = (37.3 * BETA + 6.6) * QfXa * fyt2sintheta;
            }
            else
            {
                TuX = (40 + (BETA - 0.9) * (37.6 * GAMMA - 364)) * QfXa * fyt2sintheta;
            }

            //Mux
            this.QfXip = GetQf(0.045, uXa); ;
            IMuX = ipMuScale * QfXip;
            this.QfXop = GetQf(0.021, uXa); ;
            OMuX = d1_barT_fyt * QfXop;//same equation as T

            //Mu for K
            this.QfKip = GetQf(0.045, uKa); ;
            IMuK = ipMuScale * QfKip;
            this.QfKop = GetQf(0.021, uKa); ;
            OMuK = d1_barT_fyt * QfKop;

            //PuK1
            this.QfKa = GetQf(0.03, uKa); ;
            // Both K sides share this scale and qgn; they differ only in the gap-dependent qgp and
            // in the gap/thickness used to blend the two.
            double puKScale = 1.3 * (1.9 + 19 * BETA) * sqrtQB * QfKa * fyt2sintheta;
            double tRatio = Brace.Tube.WallThickness * FyBrace
                / Chord.Tube.WallThickness / FYCHRD;
            // qgn grows with the brace-to-chord ratio of wall thickness times yield strength, so
            // FyBrace left at 0 reduces it to 0.13.
            double qgn = 0.13 + 0.65 * tRatio * sqrtgamma;
            // A gap of 0.25 chord diameters gives qgp = 1.9 − 0.5 = 1.4.
            double qgp = 1.9 - Math.Sqrt(this.GapWidth1 / Chord.Tube.OutsideDiameter);
            double qg = GetQg(this.GapWidth1 / Chord.Tube.WallThickness, qgp, qgn);
            // Held at 1, so it leaves PuK1 and PuK2 unchanged.
            double qBeta = 1;
            PuK1 = puKScale * qg * qBeta;
            // Each K side's torque strength is 1.1 times its axial strength.
            TuK1 = PuK1 * 1.1;

            //PuK2
            qgp = 1.9 - Math.Sqrt(this.GapWidth2 / Chord.Tube.OutsideDiameter);
            qg = GetQg(this.GapWidth2 / Chord.Tube.WallThickness, qgp, qgn);
            PuK2 = puKScale * qg * qBeta;
            TuK2 = PuK2 * 1.1;

        }

        //For K joint:
        private double GetQg(double gt, double qga, double qgb)
        {
            // Blends linearly on gap/thickness. gt ≥ 2 gives qga, gt ≤ −2 gives qgb, and in
            // between r = (gt + 2)/4. For example, gt = 1 gives 0.75·qga + 0.25·qgb, and gt = 0
            // gives the plain average.
            if (gt >= 2) return qga;
            if (gt <= -2) return qgb;
            double r = (gt + 2) / 4.0;
            return qga * r + qgb * (1 - r);
        }

        /// <summary>
        /// Returns √(alpha1·P² + alpha2·(MIP² + MOP²)) / gammaq; every load is squared, so signs do
        /// not matter.
        /// </summary>
        private double GetU_Table3d3(double pdcPy,
            double mdcMpIP, double mdcMpOP,
            double alpha1,
            double alpha2,
            double gammaq)
        {
            double upow2 = alpha1 * pdcPy * pdcPy
                + alpha2 * (mdcMpIP * mdcMpIP + mdcMpOP * mdcMpOP);
            return Math.Sqrt(upow2) / gammaq;
        }

        private double GetQf(double lambda, double U)
        {
            // U = 0 gives 1, and the factor turns negative once U exceeds 1/√lambda, about 5.77
            // for 0.03.
            return 1.0 - lambda * U * U;
        }

        public double GetRatio2PuT(double delta, double rotInRad)
        {
            double sinT = Math.Sin(rotInRad);
            // a scales with sin³ of the given angle and with GAMMA − 4; b rises linearly with
            // BETA.
            double a = (GAMMA - 4) * (sinT * sinT * sinT) / 62;
            double d = 600 * BETA + 13500;
            return GetRatio2Pu(delta, QfTa, a, d);
        }

        //For T:
        public double GetRatio2TuT(double delta)
        {
            // The T axial and torque ratios both divide by QfTa.
            return GetRatio2Pu(delta, QfTa, 0.001, 1200 * BETA + 1200);
        }

        public double GetRatio2IPMuT(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfTip, 0.001, 9700 * BETA + 6700);
        }

        public double GetRatio2OPMuT(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfTop, 0.001, 8600 * BETA + 1200);
        }

        public double GetRatio2PuX(double delta)
        {
            // a grows with GAMMA, and b falls with GAMMA to the power −0.4.
            return GetRatio2Pu(delta, QfXa, (GAMMA + 10) / 100, 90000 * BETA * System.Math.Pow(GAMMA, -0.4));
        }

        public double GetRatio2TuX(double delta)
        {
            double temp = 0;
            // Same BETA 0.9 split as TuX in SetMeanStrengths.
            if (BETA <= 0.9)
            {
                temp = 3900 * BETA + 5000;
            }
            else
            {
                temp = 8510 + (BETA - 0.9) * (6e6 / GAMMA - 80000);
            }
            return GetRatio2Pu(delta, QfXa, 0.001, temp);
        }

        public double GetRatio2IPMuX(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfXip, 0.001, 9700 * BETA + 6700);
        }

        public double GetRatio2OPMuX(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfXop, 0.001, 8600 * BETA + 1200);
        }

        public double GetRatio2PuK1(double delta)
        {
            return GetRatio2PuK(delta, this.GapWidth1);
        }

        public double GetRatio2PuK2(double delta)
        {
            return GetRatio2PuK(delta, this.GapWidth2);
        }

        public double GetRatio2PuK(double delta, double gapWidth)
        {
            // Gap is taken relative to chord diameter. With gw 0.2 and GAMMA 16: chi = 0.1·9/180 =
            // 0.005, upsilon = 320 − 90 = 230 and deltu = 77·230 = 17710.
            double gw = gapWidth / Chord.Tube.OutsideDiameter;
            double chi = (gw - 0.1) * (GAMMA - 7) / 180;
            double upsilon = 320.0 - 450.0 * gw;
            double deltu = (13 + 4 * GAMMA) * upsilon;
            return GetRatio2Pu(delta, QfKa, chi, deltu);
        }

        public double GetRatio2IPMuK(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfKip, 0.001, 9700 * BETA + 6700);
        }

        public double GetRatio2OPMuK(double rotInRad)
        {
            return GetRatio2Mu(rotInRad, QfKop, 0.001, 8600 * BETA + 1200);
        }

        private double GetRatio2Pu(double delta, double qf, double a, double b)
        {
            double temp = FYCHRD * 0.047880259;//1 psf = 0.047880259 kpa;
            // The displacement is made dimensionless by chord outside diameter, then divided by qf
            // and by the converted FYCHRD to give the exponent for GetRatio.
            double temp2 = b * delta / qf / temp / Chord.Tube.OutsideDiameter;
            return GetRatio(a, temp2);
        }

        private double GetRatio2Mu(double rotInRad, double qf, double a, double b)
        {
            double temp = FYCHRD * 0.047880259;//1 psf = 0.047880259 kpa;
            // Same as GetRatio2Pu, but the rotation is used without diameter scaling.
            double temp2 = b * rotInRad / qf / temp;
            return GetRatio(a, temp2);
        }

        private double GetRatio(double a, double bdqfd)
        {
            // With x = bdqfd, x = 0 gives 1 − a·(1/√a)² = 0. As x grows the exponential vanishes
            // and the result approaches 1 − a. a must be positive for the square root.
            double temp = 1 - (1.0 + 1.0 / Math.Sqrt(a)) * Math.Exp(-bdqfd);
            return 1.0 - a * temp * temp;
        }
    }
}
