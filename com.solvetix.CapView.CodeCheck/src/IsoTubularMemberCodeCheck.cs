/*
 * Computes ISO 19902 utilization ratios for one end of a tubular member. The constructor takes
 * partial resistance factors through the base class and section, length and material data from a
 * MemberCodeCheckProperties, and chooses the main tube or that end's stub tube. It then derives
 * the Euler, yield, buckling, bending, shear and hoop strengths in a fixed order, where later
 * values read fields set by earlier ones. Hydrostatic strengths are added only for air-filled
 * members with a nonzero end pressure stress. GetIsoUm turns one set of end forces into stresses
 * and fills an IsoUm with each ratio that applies, leaving the stresses in public fields.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// The GammaRt, GammaRc, GammaRb, GammaRv and GammaRh factors that divide every strength below
    /// come from the base class, which is built from prf.
    /// </summary>
    public class IsoTubularMemberCodeCheck : IsoPartialResistanceFactors
    {


        public const string CodeName = "ISO 19902 (2007)";

	    public const double ft2cm = 30.48;

        /// <summary>
        /// Starts true, but the constructor clears it when the member is not air-filled or the end
        /// pressure stress is zero. It gates both ComputeHydrostaticParameters and the hydrostatic
        /// ratios in GetIsoUm.
        /// </summary>
        private bool HydrostaticCheck = true;

        private bool UseStub;

        private bool UnderMudLine;

        public TubeSaved SecMain; // main tube in N/mm
        private bool IEnd = true;
        /// <summary>
        /// SecMain supplies only the radius of gyration for KL/r. SecEnd supplies every section
        /// property used for stresses and D/t, so a stub changes stresses and local strengths but
        /// not slenderness.
        /// </summary>
        public TubeSaved SecEnd;  // in this tube in N/mm, can be main tube or stub tube
        private double Fy; // in N/mm
        private double Eym; // in N/mm

        /// <summary>
        /// Ring spacing. Zero gives mu = 0, which makes Ch13d2dh27 use the unringed long-tube
        /// coefficient.
        /// </summary>
        private double Lr; // in mm

        // Tr=Newton/mm, Tubular=mm, Thickness=mm
        private double FactoredEndPressureStress; // in N/mm/mm

        private string CmyType = "A";
        private string CmzType = "A";

        /// <summary>
        /// Set to the smaller of Fey and Fez, so the weaker axis governs Lambda and Fc.
        /// </summary>
        public double Fe; // in N/mm/mm  ISO Eqn 13.2.d.2 - 7
        public double Fey; // in N/mm/mm  ISO Eqn 13.2.d.2 - 7

        public double Fez; // in N/mm/mm  ISO Eqn 13.2.d.2 - 7

        public double KLry;
        public double KLrz;

        // Hydrostatic pressure stress
        public double Ch; //  ISO Eqn 13.2.d.6 - 27

        public double Fhe; // ISO Eqn 13.2.d.6 - 26

        public double Fh; // ISO Eqn 13.2.d.6 - 2

        public double mu; // ISO Eqn 13.2.d.6 - 2
						
        // combined axial and bending
        public double Cmy;

        public double Cmz;

        public double Sigmat;

        public double Sigmac;

        public double Sigmaby;

        public double Sigmabz;

        public double Sigmab;

        public double Taub;

        public double Taut;
        public double Sigmacc; // ISO 13.4.c.4-9.

        public double Sigmatc; // ISO 13.4.c.4-9.

        public double Sigmax; // ISO 13.4.c.4-9.

        public double Ft; // in N/mm/mm, tensile stress page 21.
        public double Fc; // in N/mm/mm, compressive stress page 21.

        public double Lambda;

        public double Fyc;

        public double Fxe;

        public double Fb;

        public double Fv;

        public double SigmaH;  // ISO 13.4.c.9

        public double Fch;

        public double Fth;

        public double Fbh;

        public double B;

        public double eta;
        /// <summary>
        /// Half of SigmaH. It is set only when the hydrostatic parameters are computed and
        /// otherwise stays zero, so HydroTension then leaves the axial stress unchanged.
        /// </summary>
        private double SigmaQ;

        public IsoTubularMemberCodeCheck(IsoPartialResistanceFactors prf,
            bool iEnd, MemberCodeCheckProperties mccp,
            bool hydrostaticCheck, bool useStub, double factoredEndPressureStress)
            : base(prf)
        {
            Initialization();
            IEnd = iEnd;
            UseStub = useStub;
            HydrostaticCheck = hydrostaticCheck;
            // HydrostaticCheck must be final before SetParameters runs, because SetParameters
            // calls ComputeParameters at once and that reads the flag.
            if (mccp.FloodedType != MemberCodeCheckProperties.FloodedTypeAirFilled)
            {
                HydrostaticCheck = false;
            }
            FactoredEndPressureStress = factoredEndPressureStress;
            if (FactoredEndPressureStress == 0)
            {
                HydrostaticCheck = false;
            }
            SetParameters(iEnd, mccp);
        }

        private void SetParameters(bool iEnd, MemberCodeCheckProperties mccp)
        {
            Eym = mccp.MainE;
            MemberEndProperties mep = null;
            SecMain = new TubeSaved(mccp.MainTube.OutsideDiameter, mccp.MainTube.WallThickness);
            SecEnd = SecMain; // Will change if there is a stub
            Fy = mccp.Allowables.FY;
            UnderMudLine = mccp.UnderMudLine;
            if (iEnd) { mep = mccp.EndI; }
            else{ mep = mccp.EndJ; }
           // The stub replaces the main tube only when stubs are enabled and the end has a
           // positive can length, diameter and thickness. In that case the yield stress also
           // switches to the end's allowables.
           if (UseStub && mep.CanLength > 0 && mep.StubTube.OutsideDiameter > 0 && mep.StubTube.WallThickness > 0)
           {
               SecEnd = new TubeSaved(mep.StubTube.OutsideDiameter, mep.StubTube.WallThickness);
               Fy = mep.Allowables.FY;
           }
           CmyType = mccp.CMYTYP;
           CmzType = mccp.CMZTYP;
           Lr = mccp.RingSpacing;
		   
		   // Slenderness uses the main tube radius about both axes. Fey = π²E/(KL/r)², so KL/r =
		   // 80 with E = 200000 gives about 308 N/mm².
		   double KL = mccp.KFactorY * mccp.UnbracedLengthY;
		   double R  = SecMain.GetRadiusOfGyration(); // main tube
            KLry = (KL / R);

            Fey = fe13d2dh7(KLry);
             KL = mccp.KFactorZ * mccp.UnbracedLengthZ;
            KLrz = (KL / R);
            Fez = fe13d2dh7(KLrz);
            if (Fey > Fez) { Fe = Fez; } else{ Fe = Fey; }
            ComputeParameters();   
        }

        /// <summary>
        /// The order matters. Fyc needs Fxe, Lambda needs Fyc and Fe, Fc needs Lambda, Ch needs mu,
        /// and Fh needs Fhe. Bending runs before the hydrostatic step because Fbh scales Fb.
        /// </summary>
        private void ComputeParameters()
        {
            Ft13d2d2();
            Fxe = fxe13d2dh10();
            Fyc = fyc13d2d3d3();
            Lambda = Lambda13d2dh7();       
            Fc = fc13d2d3d2();
            mu = mu13d2d6d2(Lr);
            Ch = Ch13d2dh27(mu);
            Fhe = fhe13d2dh26(Ch);
            Fh = fh13d2d6d2(Fy, Fhe);
            ComputeParametersForBending();
            if (HydrostaticCheck)
            {
                ComputeHydrostaticParameters();
            }
        }

        public void Initialization()
        {
        }

        /// <summary>
        /// ef holds the forces at the checked end. efi and efj supply only the end moments for the
        /// Cm factors. hydrostaticCheckType selects whether SigmaQ adjusts the axial stress and
        /// whether hydrostatic ratios are produced.
        /// </summary>
        public IsoUm GetIsoUm(EndForce ef, EndForce efi, EndForce efj, int hydrostaticCheckType)
        {
            IsoUm isoUm = new IsoUm();
            double SM = SecEnd.GetSectionModulus();
            Sigmaby = Math.Abs(ef.MY) / SM;
            Sigmabz = Math.Abs(ef.MZ) / SM;
            // The tube is axisymmetric, so the two bending stresses combine as a vector resultant.
            Sigmab = Math.Sqrt(Sigmaby * Sigmaby + Sigmabz * Sigmabz);

            isoUm.Um2dh12Bending = Um13d2dh12ForBendingStress(Sigmab);

            // The resultant shear is used the same way; Taub doubles it over the net area.
            double VP = Math.Sqrt(ef.VY * ef.VY + ef.VZ * ef.VZ);
            Taub = Taub13d2dh16(VP);
            isoUm.Um2dh17BeamShear = Um13d2dh17ForShearStress(Taub);
            Taut = Taut13d2d18(Math.Abs(ef.T));
            isoUm.Um2dh19TorsionalShear = Um13d2dh19ForTorsionalShearStress(Taut);
            // This is the axial stress magnitude on the net area. It is also the sigma fed to Cm
            // type C, whatever the load's sign.
            double aa = Math.Abs(ef.P) / SecEnd.GetAreaNet();

            Cmy = GetCmValue(CmyType, aa, Fey, efi.MY, efj.MY);
            Cmz = GetCmValue(CmzType, aa, Fez, efi.MZ, efj.MZ);
            Sigmac = 0; Sigmat = 0;
            Sigmacc = 0; Sigmatc = 0; Sigmax = 0;

            // Sigma = +ve in compression, -ve in tension
            if ((ef.P > 0 && IEnd) || (ef.P < 0 && !IEnd))
            {
                // The axial stress is always set. Only for HydroTension is the capped-end
                // stress SigmaQ taken off compression or added to tension, and SigmaQ is
                // only set when the hydrostatic check ran.
                Sigmacc = aa;
                Sigmac = Sigmacc;
                if (hydrostaticCheckType == MemberCodeCheckProperties.HydroTension)
                {
                    // SigmaQ can flip the sign. With aa = 40 and SigmaQ = 60, Sigmac = -20, so the
                    // tension branch below runs with Sigmat = 20.
                    Sigmac = Sigmacc - SigmaQ;
                }
                // The opposite-sign mirrors ensure that exactly one of the compression and tension
                // branches below sees a non-negative stress.
                Sigmatc = -Sigmacc;
                Sigmat = -Sigmac;
            }
            else
            {
                Sigmatc = aa;
                Sigmat = Sigmatc;
                if (hydrostaticCheckType == MemberCodeCheckProperties.HydroTension)
                {
                    Sigmat = Sigmatc + SigmaQ;
                }
                Sigmacc = -Sigmatc;
                Sigmac = -Sigmat;
            }

            // Zero axial stress takes the compression branch, where its axial term contributes
            // nothing.
            if (Sigmac >= 0)
            {
                isoUm.Um2dh4AxialCompression = Um13d2dh4ForCompression(Sigmac);
                // The amplified buckling interaction is skipped for members below the mud line.
                // The yielding interaction still applies.
                if (!UnderMudLine)
                {
                    isoUm.Um3dh7ComprAndBending = Um13d3dh7CompressionAndBending(Sigmac, Sigmaby, Sigmabz, Cmy, Cmz, Fey, Fez);
                }
                isoUm.Um3dh8ComprAndBending = Um13d3dh8CompressionAndBending(Sigmac, Sigmab);
            }
            else
            {
                isoUm.Um2dh2AxialTension = Um13d2dh2AxailTension(Sigmat);
                isoUm.Um3dh2TensionAndBending = Um13d3dh2TesnionAndBending(Sigmat, Sigmab);
            }

            // The hydrostatic branch tests the unadjusted axial stress Sigmatc, not the
            // SigmaQ-adjusted Sigmat used above.
            if (HydrostaticCheck && hydrostaticCheckType != MemberCodeCheckProperties.HydroNoInternalPressure)
            {
                if (Sigmatc > 0)
                {
                    isoUm.UmH4dh12Tension = UmH13d4dh12Tension(Sigmatc, Sigmab, Fth, Fbh);
                }
                else
                {
                    isoUm.UmH4dh19CompressionBending = UmH13d4dh19Compression(Sigmacc, Sigmab, Fbh);
                    if (!UnderMudLine)
                    {
                        isoUm.UmH4dh20CompressionBuckling = UmH13d4dh20Compression(Sigmac, Sigmaby, Sigmabz, Cmy, Cmz, Fey, Fez, Fch, Fbh);
                    }
                    // Sigmax is the peak longitudinal compression, axial plus bending, that is
                    // checked against hoop buckling.
                    Sigmax = Sigmacc + Sigmab;
                    isoUm.UmH4dh21CompressionHoop = UmH13d4dh21Compression(Sigmax, SigmaH, Fhe);
                }
            }

            // Clamping happens only after all ratios are computed, so the public fields end up
            // holding non-negative magnitudes.
            if (Sigmat < 0) { Sigmat = 0; }
            if (Sigmac < 0) { Sigmac = 0; }
            if (Sigmatc < 0) { Sigmatc = 0; }
            if (Sigmacc < 0) { Sigmacc = 0; }

            return isoUm;
        }

        /// <summary>
        /// Type A gives 0.85. B gives 0.6 − 0.4·M1/M2, limited to 0.4–0.85. C gives 1 − 0.4·σc/Fe,
        /// capped at 0.85. D gives 1. Any other string is read as a number.
        /// </summary>
        private double GetCmValue(string CMTYP, double sigmac, double fe, double momenti, double momentj)
        {
            double cm = .85;
            if (CMTYP.Equals("A")) { cm = 0.85; }
            else if (CMTYP.Equals("B"))
            {
                // ISO § 13.2.d.2
                cm = 0.6 - 0.4 * CivilEngUtil.GetM1OM2(momenti, momentj);
                // For example, M1/M2 = -0.5 gives 0.8. M1/M2 = 1 gives 0.2, which is raised to
                // 0.4.
                if (cm < 0.4) { cm = 0.4; } else if (cm > 0.85) { cm = 0.85; }
            }
            else if (CMTYP.Equals("C"))
            {
                // ISO § 13.2.d.2
                cm = 1 - 0.4 * sigmac / fe;
                // For example, σc/Fe = 0.1 gives 0.96, which is capped to 0.85. σc/Fe = 0.5 gives
                // 0.8, which stays.
                if (cm > 0.85) { cm = 0.85; }
            }
            else if (CMTYP.Equals("D"))
            {
                cm = 1;
            }
            else  // used typed number
            {
                // double.Parse throws FormatException for text that is not numeric, and Math.Abs
                // drops any sign.
                cm = Math.Abs(double.Parse(CMTYP));
            }
            return cm;
        }

        /// <summary>
        /// Returns -1 for a stub or main diameter below the fixed minimum, -2 for D/t above 120,
        /// and 0 otherwise.
        /// </summary>
        public int InvalidCode()
        {
            if (SecEnd.OutsideDiameter < 0.19685039370078738)
            {
                return -1;
            }
            if (SecEnd.OutsideDiameter / SecEnd.WallThickness > 120.0)
            {
                return -2;
            }
            return 0;
        }


        // ft, 13.2.d.2
        private double Ft13d2d2()
        {
            // Fields start at zero, so the first call sets Ft to Fy. Later calls return the stored
            // value; Fc, Fyc, Lambda, Fxe, Fb and Fv follow the same pattern.
            if (Ft <= 0)
            {
                Ft = Fy;
            }
            return Ft;
        }
        public double SigmatAllowableForTension13d2dh1()
        {
			return Ft / GammaRt;
        }
        public double Um13d2dh2AxailTension(double sigmat)
        {
            // Ratio = σt·γRt/Ft. For example, σt = 100, Ft = 345 and γ = 1.05 give about 0.30.
            return sigmat / SigmatAllowableForTension13d2dh1();
        }

        public double SigmacAllowableForCompression13d2dh3()
        {
			return Fc / GammaRc;
        }
        public double Um13d2dh4ForCompression(double sigmac)
        {
            return sigmac / SigmacAllowableForCompression13d2dh3();
        }

        public double fc13d2d3d2()
        {
            if (Fc <= 0)
            {
                // Inelastic and elastic buckling meet at λ = 1.34. λ = 1 gives 0.722·Fyc and λ = 2
                // gives 0.225·Fyc.
                if (Lambda <= 1.34)
                {
                    Fc = fc13d2dh5(Lambda, Fyc);
                }
                else
                {
                    Fc = fc13d2dh6(Lambda, Fyc);
                }
            }
            return Fc;
        }
        private double fc13d2dh5(double lambda, double fyc)
        {
            // 13.2.d.3-2.
            return (1.0 - 0.278 * (lambda * lambda)) * fyc;
        }
        private double fc13d2dh6(double lambda, double fyc)
        {
            // 13.2.d.3-3.
            return (0.9 / (lambda * lambda)) * fyc;
        }
        private double fe13d2dh7(double KLr)
        {
			double DENOM = (KLr / Math.PI);
			// Dividing twice by KLr/π equals π²E/(KL/r)².
			return Eym / DENOM / DENOM;
        }
        private double Lambda13d2dh7()
        {
			if (Lambda <= 0)
			{
                // Lambda = √(Fyc/Fe), so it needs Fyc and Fe to be set first.
                Lambda = Math.Sqrt(Fyc / Fe);
			}
			return Lambda;
        }
        private double fyc13d2d3d3()
        {
            // 13.2.d.3-4
            if (Fyc <= 0)
            {
                // When Fy/Fxe ≤ 0.17, local buckling does not reduce the yield. For example,
                // Fy/Fxe = 0.3 gives (1.047 − 0.082)·Fy ≈ 0.965·Fy.
                if (Fy/Fxe <= 0.17)
                { Fyc = Fy; }
                else
                { Fyc = fyc13d2dh9(Fy, Fxe); }
            }
            return Fyc;
        }
        private double fyc13d2dh9(double fy, double fxe)
        {
            return (1.047 - .274 * fy / fxe) * fy;
        }

        private double fxe13d2dh10()
        {
            if (Fxe <= 0)
            {
                double POISSON = 0.3;  
                double DoT = SecEnd.GetDoT();
                // Fxe = 0.6·E·t/D. With E = 200000 and D/t = 40 this gives 3000 N/mm².
                Fxe = 2 * POISSON * Eym / DoT;
            }
            return Fxe;
        }

        // b
        public double SigmabAllowableForBending13d2dsh11()
        {
            return Fb / GammaRb;
        }
        private double Um13d2dh12ForBendingForce(double M)
        {
            double SectionModulus  = SecEnd.GetSectionModulus();
            return Um13d2dh12ForBendingStress( M / SectionModulus);
        }
        private double Um13d2dh12ForBendingStress(double sigmab)
        {
            double sigmabAllowable = SigmabAllowableForBending13d2dsh11();
            return sigmab / sigmabAllowable;
        }
        public double fb13d2d4()
        {
            if (Fb <= 0 )
            { 
                double DoT = SecEnd.GetDoT();
                // RnF = Fy·D/(E·t). Fy = 345, E = 200000 and D/t = 40 give 0.069, which selects
                // the middle branch: (1.13 − 0.178)·FSBEN ≈ 0.952·FSBEN. FSBEN scales Fy by the
                // plastic-to-elastic modulus ratio.
                double RnF = Fy / Eym * DoT; // key terms
                double FSBEN = SecEnd.GetSectionPlasticityModulus() / (double) SecEnd.GetSectionModulus() * Fy;

                if (RnF <= 0.0517)
                {
                    Fb = FSBEN; //13.2.d.4-2
                }
                else if (RnF <= 0.1034)
                {
                    Fb = (1.13 - 2.58 * RnF) * FSBEN; // 13.2.d.4-3
                }
                else if (DoT <= 120)
                {
                    Fb = (.94 - .76 * RnF) * FSBEN; // 13.2.d.4-3
                }
                else
                {
                    // Beyond D/t = 120 the bending strength is a token near-zero value;
                    // InvalidCode reports the same range as -2.
                    Fb = 0.001;
                }
            }
            return Fb;
        }
		public double TaubAllowableForShear13d2dh16()
		{
			return Fv / GammaRv;
		}
		private double fv13d2d5d1()
		{
			// tau_t = VP/Area.
			// 13.2.d.5
			if (Fv <= 0)
			{
				// Fv = Fy/√3. For example, Fy = 345 gives about 199 N/mm².
				Fv = Fy / Math.Sqrt(3.0);
			}
			return Fv;
		}
        public double Taub13d2dh16(double V) // The maximum shear
        {
            double SectionArea = SecEnd.GetAreaNet(); // Must not use 'outside area' (cap 9 version)
		    // Peak beam shear in a thin tube is twice the average V/A.
		    return 2.0 * V / SectionArea;
        }
        public double Um13d2dh17ForShearStress(double taub)
        {
		    double SigmatAllowable = TaubAllowableForShear13d2dh16();
		    return taub / SigmatAllowable;
        }

        private void ComputeParametersForBending()
        {
            Fb = fb13d2d4();
           // tau_t = VP/Area.
            Fv = fv13d2d5d1();
        }

        public double Taut13d2d18(double Mvt)
        {
            return Mvt / SecEnd.GetTorsionModulus();
        }
        public double Um13d2dh19ForTorsionalShearStress(double taut)
        {
		    // Torsional shear is checked against the same Fv-based allowable as beam shear.
		    double tauAllowable = TaubAllowableForShear13d2dh16();  // 13.2.d.5
		    return taut / tauAllowable;
        }
        public double p13d2dh20(double rfG1, double rhow, double g, double Hz)
        {
            // Hydrostatic pressure is the product of load factor, water density, gravity and
            // design head.
            return rfG1 * rhow * g * Hz;
        }
        public double Hz13d2dh21(double z, double d, double H, double k)
        {
            // The decay factor cosh(k(d−z))/cosh(kd) is 1 at z = 0 and shrinks as z approaches d,
            // so the wave adds up to H/2 of head.
            double coshkd = Math.Cosh(k * (d - z)) / Math.Cosh(k * d);
            return z + H / 2 * coshkd;
        }
        public double SigmahAllowable13d2dh22(double fh)
        {
		    return fh / GammaRh;
        }
        public double Sigmah13d2dh22(double p)
        {
            // 13.4c.3
            return p / 2 * SecEnd.GetDoT();
        }
        private double fh13d2d6d2(double fy, double fhe)
        {
            // Above 2.44·Fy the yield governs, and at or below 0.55·Fy the elastic value governs.
            // In between, fhe = Fy gives 0.7·Fy.
            if (fhe > 2.44 * fy)
            {
                return fy;
            }
            else if (fhe <= 0.55 * fy)
            {
                return fhe;
            }
            else
            {
                double fha = fhe / fy; // 13.d.6d2.
                fha = 0.7 * Math.Pow(fha, 0.4); // 13.d.6d2.
                if (fha <= 1.0) { return fha * fy; }
                else { return fy; }
            }
        }
        public double fhe13d2dh26(double Ch)
        {
            // Fhe = 2·Ch·E·t/D.
            return 2 * Ch * Eym / SecEnd.GetDoT();
        }
        public double Ch13d2dh27(double mu)
        {
            double DoT = SecEnd.GetDoT();
		    double chCa = 0.44 / DoT;
		    // A zero or long mu gives 0.44·t/D. Each shorter ring spacing band raises Ch. For
		    // example, D/t = 40 and mu = 26.8 fall in the 1.5 ≤ mu < 33 band and give 0.737/26.25
		    // ≈ 0.028.
		    if (mu == 0.0 || mu >= 1.6 * DoT )
		    {
            return chCa;
		    }
		    else if (mu >= 0.825 * DoT)
		    {
			    return chCa + 0.21 * DoT * DoT * DoT / Math.Pow(mu,4.0);
		    }
            else if (mu >= 1.5)
            {
                return 0.737 / (mu - 0.579);
            }
            return 0.8;
        }
        public double mu13d2d6d2(double Lr)
        {
		    // mu = (Lr/D)·√(2D/t). Lr = 3000, D = 1000 and t = 25 give 3·√80 ≈ 26.8.
		    return Lr / SecEnd.OutsideDiameter * Math.Sqrt(2.0 * SecEnd.GetDoT());
        }

        public double Um13d2dh28ForHoopStress(double sigmah, double sigmahAllowable)
        {
            return sigmah / sigmahAllowable;
        }
        public double LrAllowable13d2dh32()
        {
            // The limit is 1.6·D·√(D/2t). D = 1000 with D/t = 40 gives about 7155.
            return 1.6 * SecEnd.OutsideDiameter * Math.Sqrt(SecEnd.GetDoT() / 2.0);
        }
        public double IcMinimumForInternalRings13d2dh30(double fhe, double Lr, double E)
        {
            return IcMinimumForExternalRings13d2dh31(fhe, Lr, SecEnd.OutsideDiameter, E);
        }
        public double IcMinimumForExternalRings13d2dh31(double fhe, double Lr, double Dr, double E)
        {
            // The required ring inertia is fhe·t·Lr·Dr²/(8E). Internal rings use the tube's
            // outside diameter as Dr.
            return fhe * SecEnd.WallThickness * Lr * Dr * Dr / 8.0 / E;
        }
        private double Um13d3dh2TesnionAndBending(double sigmat, double sigmab)
        {
			return Um13d3dh2TesnionAndBending(sigmat, sigmab, Ft, Fb);
        }
        private double Um13d3dh2TensionAndBending(double sigmat, double sigmaby, double sigmabz)
        {
			return Um13d3dh2TesnionAndBending(sigmat, sigmaby, sigmabz, Ft, Fb);
        }
		private double Um13d3dh2TesnionAndBending(double sigmat, double sigmaby, double sigmabz, double ft, double fb)
		{
            double SigmaB = Math.Sqrt(sigmaby*sigmaby + sigmabz*sigmabz);
			return Um13d3dh2TesnionAndBending(sigmat, SigmaB, Ft, Fb);

		}
        private double Um13d3dh2TesnionAndBending(double sigmat, double sigmab, double ft, double fb)
		{
			return UmAxialAndBendingInteraction(sigmat, sigmab, ft, fb, GammaRt, GammaRb );
		}
        private double UmAxialAndBendingInteraction(double sigmat, double sigmab, 
            double ft, double fb, double gRt, double gRb)
        {
		    double AA = gRt * sigmat / ft;
		    double BB = gRb * sigmab / fb;
		    // The interaction is linear: factored axial ratio plus factored bending ratio.
		    return AA + BB;
        }
        public double fe13d3dh5(double K, double L, double E)
        {
		    // Unlike fe13d2dh7, this uses the SecEnd radius and the E passed in rather than Eym.
		    double R = SecEnd.GetRadiusOfGyration();
		    double Lr = K * L / R;
		    return Math.PI * Math.PI * E / Lr / Lr;
        }

        public double Um13d3dh7CompressionAndBending(double sigmac, double sigmaby
            , double sigmabz, double cmy, double cmz, double fey, double fez)
        {

            return UmCompressionAndBending(sigmac, sigmaby, sigmabz, cmy, cmz, fey, fez, Fc, Fb, GammaRc, GammaRb);
        }


        public double UmCompressionAndBending(double sigmac, double sigmaby, double sigmabz,
                double cmy, double cmz, double fey, double fez,
                double fc, double fb, double gRc, double gRb)
        {
            // Eqn 13.2.d.7-1.
            double AA = gRc * sigmac / fc;
            // The moments are amplified by 1/(1 − σc/Fe). For example, σc = 0.5·Fey doubles the y
            // moment term, and the factor grows as σc approaches Fe.
            double BB = cmy * sigmaby / (1.0 - sigmac / fey);
            double CC = cmz * sigmabz / (1.0 - sigmac / fez);
            double DD = gRb / fb * Math.Sqrt(BB * BB + CC * CC);
            return AA + DD;
        }
        private double Um13d3dh8CompressionAndBending(double sigmac, double sigmaby
            , double sigmabz)
        {
            double sigmab = Math.Sqrt(sigmaby * sigmaby + sigmabz * sigmabz);
            return Um13d3dh8CompressionAndBending(sigmac, sigmab);
        }
        private double Um13d3dh8CompressionAndBending(double sigmac, double sigmab)
        {
            // The local yielding check uses Fyc, not Fc, and has no moment amplification.
            return UmAxialAndBendingInteraction(sigmac, sigmab, Fyc, Fb, GammaRc, GammaRb);
        }

        // Hydrostatic pressure stress
        double sigmaq13d4dh4() { return sigmaq13d4dh4(SigmaH); }
        /// <summary>
        /// The capped-end axial stress is half the hoop stress.
        /// </summary>
        double sigmaq13d4dh4(double sigmah) { return 0.5 * sigmah; }
        private double BRatio(double B, double eta)
        {
            // For example, B = 0.5 and eta = 1 give √(1 + 0.0225 − 0.25) − 0.15 ≈ 0.729. B = 1
            // gives exactly 0.
            return Math.Sqrt(1 + 0.09 * B * B - Math.Pow(B, 2.0 * eta)) - 0.3 * B;
        }

        private void ComputeHydrostaticParameters()
        {
            // SigmaQ must follow SigmaH, and Fch reads SigmaQ. Fth and Fbh then scale Fy and Fb by
            // the same reduction ratio.
            SigmaH = Sigmah13d2dh22(FactoredEndPressureStress);
            SigmaQ = sigmaq13d4dh4();

            Fch = fch();
            B = B13d4dh10();
            eta = eta13d4dh11();
            double Ratio = BRatio(B, eta);
            Fth = Fy * Ratio;
            Fbh = Fb * Ratio;
        }

        // Eqn 13.2.d.10-2 (addresses graph of Figure 13.2.d-2)
        private double B13d4dh10()
        {
            return B13d4dsh10(SigmaH, Fh);
        }
        private double B13d4dsh10(double sigmah, double fh)
        {
            // The ratio is capped at 1, where BRatio falls to zero and so do Fth and Fbh.
            double DENOM = GammaRh * sigmah / fh;
            if (DENOM > 1.0) { DENOM = 1.0; }
            return DENOM;
        }
        double eta13d4dh11()
        {
            return eta13d4dh11(Fh);
        }
        double eta13d4dh11(double fh)
        {
            // eta = 5 − 4·Fh/Fy. For example, Fh = Fy gives 1 and Fh = 0.5·Fy gives 3.
            return 5 - 4 * fh / Fy;
        }

        public double UmH13d4dh12Tension(double sigmat, double sigmab, double fth, double fbh)
        {
            // Eqn 13.4.c.3-1.
            return Um13d3dh2TesnionAndBending(sigmat, sigmab, fth, fbh);
        }

        double fch() { return fch(Lambda, SigmaQ); }
        double fch(double lambda, double sigmaq)
        {
            double lambdaH = lambdaH13d4dh15(sigmaq);
            double lambda2 = lambda * lambda;
            // Past lambdaH, elastic buckling governs as in fc13d2dh6. Below it, with sigmaq = 0,
            // the formula reduces to (1 − 0.278λ²)·Fyc, matching fc13d2dh5.
            if (lambda > lambdaH) { return (0.9 / lambda2) * Fyc; }

            double A = (1.0 - 0.278 * lambda2);
            // This local B hides the B field, so fch does not read or change that field.
            double B = sigmaq / Fyc;
            double DENOM = A - 2.0 * B + Math.Sqrt(A * A + 1.12 * lambda2 * B);
            return Fyc * 0.5 * DENOM;
        }

        private double lambdaH13d4dh15(double sigmaq)
        {
            // lambdaH is 1.34 at sigmaq = 0 and grows with sigmaq. It is real only while sigmaq <
            // Fyc/2.
            return 1.34 * Math.Sqrt(1.0 / (1.0 - 2.0 * sigmaq / Fyc));
        }

        private bool IsCombinedCompression13d4dh17Excceeded(double sigmax, double fhe)
        {
            // Returns true only when sigmax exceeds half the factored elastic hoop strength and
            // Fxe/γRc is below that half.
            if (sigmax <= 0.5 * fhe / GammaRh)
            {
                return false;
            }
            if (Fxe / GammaRc >= 0.5 * fhe / GammaRh)
            {
                return false;
            }
            return true;
        }

        public double UmH13d4dh19Compression(double sigmac, double sigmab, double fbh)
        {
            return UmAxialAndBendingInteraction(sigmac, sigmab, Fyc, fbh, GammaRc, GammaRb);
        }
        public double UmH13d4dh20Compression(double sigmac, double sigmaby, double sigmabz,
            double cmy, double cmz, double fey, double fez, double fch, double fbh)
        {
            return UmCompressionAndBending(sigmac, sigmaby, sigmabz, cmy, cmz, fey, fez, fch, fbh, GammaRc, GammaRb);
        }
        public double UmH13d4dh21Compression(double sigmax, double sigmah, double fhe)
        {
            double A = fhe / GammaRh;
            double B = 0.5 * A;
            double temp1 = sigmax - B; // Eqn 13.4.c.7-2.
            // The interaction contributes nothing until the combined compression passes half the
            // factored elastic hoop strength, or when Fxe/γRc does not exceed that half.
            if (temp1 <=0) { return 0; }

            double temp2 = Fxe / GammaRc - B;
            if (temp2 <=0) {  return 0; }
            double temp3 = sigmah / A;
            // For example, A = 100, σx = 80 and Fxe/γRc = 250 give 30/200 + (σh/100)²; σh = 40
            // adds 0.16, for 0.31 in total.
            return temp1 / temp2 + temp3 * temp3;
        }
    }  // class closing brace
}
