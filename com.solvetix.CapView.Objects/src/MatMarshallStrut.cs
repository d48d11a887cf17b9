/*
 * Holds one strut's tension and compression yield and buckling strengths plus two strain values.
 * These are filled from a buckling formula in SetAISC16E3, by copying another strut, or from a
 * MarshallStrutCurve. SetMinOneFrom picks the lesser of two curves, IsGreater orders struts by
 * their strengths, and Override lets nonzero ratios from a material replace the computed values.
 */
namespace com.solvetix.CapView.Objects
{
    using System;
    using com.solvetix.Objects;

    /// <summary>
    /// This class contains Marshall strut curve info
    /// </summary>

    public class MatMarshallStrut : CapObject
    {
        public double TYIE;           // Yield Tension                   
        public double TBUK;           // Buckling Tension                  
        public double CYIE;           // Yield Compression               
        public double CBUK;           // Buckling Compression              
        public double EBB1;           // SM1 Strain                      
        public double EBB2;           // SM2 Strain                      
        public double FEE;            // Elastic Buckling                
        public double FCR;            // Inelastic Buckling

        public MatMarshallStrut()
        {
        }
        public MatMarshallStrut(double yieldStress, double youngsModulus, double klr)
        {
            SetAISC16E3(yieldStress, youngsModulus, klr);
        }
        public void Set(MatMarshallStrut ms)
        {
            EBB1 = ms.EBB1;
            EBB2 = ms.EBB2;
            TYIE = ms.TYIE;
            TBUK = ms.TBUK;
            CYIE = ms.CYIE;
            CBUK = ms.CBUK;
            FEE = ms.FEE;
            FCR = ms.FCR;
        }
        public void Set(MarshallStrutCurve msc)
        {
            CBUK = msc.CBUK;
            EBB1 = msc.Alpha;
            EBB2 = msc.Beta;
            TYIE = msc.TYIE;
            TBUK = msc.TBUK;
            CYIE = msc.Pcr;
            // This overwrites the CBUK set a few lines above, so compressive buckling is Kappa ×
            // Pcr.
            CBUK = msc.Kappa * msc.Pcr;
        }
        /// <summary>
        /// Takes mscZ when msc compares greater and msc otherwise, so a tie keeps msc.
        /// </summary>
        public void SetMinOneFrom(MarshallStrutCurve msc, MarshallStrutCurve mscZ)
        {
            if (msc.IsGreater(mscZ))
            {
                Set(mscZ);
            }
            else
            {
                Set(msc);
            }
        }
        /// <summary>
        /// FEE is the Euler stress π²E/klr². For Fy/FEE up to 2.25, FCR is 0.658^(Fy/FEE) × Fy;
        /// otherwise it is 0.877 × FEE. For example, yieldStress 50, youngsModulus 29000 and klr
        /// 100 give FEE ≈ 28.6, a ratio ≈ 1.75 and FCR ≈ 24.1, so CYIE ≈ 24.1, CBUK ≈ 12.0, TYIE 50
        /// and TBUK 25. With a positive modulus, a klr of 0 makes FEE infinite and FCR equal to the
        /// yield stress.
        /// </summary>
        public void SetAISC16E3(double yieldStress, double youngsModulus, double klr)
        {
            TYIE = yieldStress;
            TBUK = TYIE / 2.0;

            FEE = Math.PI * Math.PI * youngsModulus / klr / klr;
            double yieldTimesKlr2E = TYIE / FEE;
            if (yieldTimesKlr2E <= 2.25)
            {
                FCR = System.Math.Pow(0.658, yieldTimesKlr2E) * TYIE;
            }
            else
            {
                FCR = 0.877 * FEE;
            }
            CYIE = FCR;
            CBUK = CYIE / 2.0;

            EBB1 = 0.5;
            EBB2 = 0.2;

        }
        public void SetDefaults()
        {
            EBB1 = 0;
            EBB2 = 0;
            TYIE = 0;
            TBUK = 0;
            CYIE = 0;
            CBUK = 0;
            FEE = 0;
            FCR = 0;
        }
        public bool EqualD(MatMarshallStrut ms)
        {
            if (!EqualD(EBB1, ms.EBB1)) return false;
            if (!EqualD(EBB2, ms.EBB2)) return false;
            if (!EqualD(TYIE, ms.TYIE)) return false;
            if (!EqualD(TBUK, ms.TBUK)) return false;
            if (!EqualD(CYIE, ms.CYIE)) return false;
            if (!EqualD(FEE, ms.FEE)) return false;
            if (!EqualD(FCR, ms.FCR)) return false;
            if (!EqualD(CBUK, ms.CBUK)) return false;
            return true;
        }

        /// <summary>
        /// Orders struts lexicographically: compression yield decides first, then tension yield,
        /// compression buckling and tension buckling. Struts equal in all four are not greater.
        /// </summary>
        public bool IsGreater(MatMarshallStrut ms)
        {
            if (CYIE > ms.CYIE) return true;
            if (CYIE < ms.CYIE) return false;
            if (TYIE > ms.TYIE) return true;
            if (TYIE < ms.TYIE) return false;
            if (CBUK > ms.CBUK) return true;
            if (CBUK < ms.CBUK) return false;
            if (TBUK > ms.TBUK) return true;
            if (TBUK < ms.TBUK) return false;
            return false;
        }

        public void Override(GenericMaterial mat)
        {
            Override(mat.MStrut, mat.YieldStress);
        }
        /// <summary>
        /// A zero ratio means unset and leaves the current value. TBUK and CBUK are scaled from
        /// TYIE and CYIE after those may have been replaced: Fy 50, Tyie2Fy 0.9 and Tbuk2Tyie 0.5
        /// give 45 and 22.5.
        /// </summary>
        private void Override(MatMarshallStrutRatios msr, double Fyt)
        {
            if (msr.StrainSM1 != 0) EBB1 = msr.StrainSM1;
            if (msr.StrainSM2 != 0) EBB2 = msr.StrainSM2;
            if (msr.Tyie2Fy != 0) TYIE = msr.Tyie2Fy * Fyt;
            if (msr.Tbuk2Tyie != 0) TBUK = msr.Tbuk2Tyie * TYIE;
            if (msr.Cyie2Fy != 0) CYIE = msr.Cyie2Fy * Fyt;
            if (msr.Cbuk2Cyie != 0) CBUK = msr.Cbuk2Cyie * CYIE;
        }
    }
}
