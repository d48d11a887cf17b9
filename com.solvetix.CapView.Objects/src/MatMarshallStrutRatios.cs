/*
 * Stores a Marshall strut as ratios to the yield stress instead of absolute strengths, so
 * MatMarshallStrut.Override can rebuild the strengths from any material's yield stress. A zero in
 * any field counts as not given.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;
    
    public class MatMarshallStrutRatios : CapObject
    {
        public double StrainSM1;
        public double StrainSM2;

        public double Cyie2Fy;				// Compressive Yield strength / Yield Stress 						
        public double Cbuk2Cyie;			// Compressive Buckling strength / Compressive yield strength

        public double Tyie2Fy;				// Tensile yield strength / yield stress
        public double Tbuk2Tyie;			// Tensile buckling strength / Tensile yield strength

        public MatMarshallStrutRatios()
        {
        }
        public MatMarshallStrutRatios(MatMarshallStrut ms, double fy)
        {
            Set(ms, fy);
        }
        /// <summary>
        /// Divides by fy, which must be nonzero. The buckling ratios are written only when the
        /// matching yield strength is nonzero; otherwise they keep their previous value. Example:
        /// CYIE 24, CBUK 12 and fy 50 give Cyie2Fy 0.48 and Cbuk2Cyie 0.5.
        /// </summary>
        public void Set(MatMarshallStrut ms, double fy)
        {
            StrainSM1 = ms.EBB1;
            StrainSM2 = ms.EBB2;
            Cyie2Fy = ms.CYIE / fy;
            if (ms.CYIE != 0) Cbuk2Cyie = ms.CBUK / ms.CYIE;
            Tyie2Fy = ms.TYIE / fy;
            if (ms.TYIE != 0) Tbuk2Tyie = ms.TBUK / ms.TYIE;
        }

        public void Set(MatMarshallStrutRatios ms)
        {
            StrainSM1 = ms.StrainSM1;
            StrainSM2 = ms.StrainSM2;
            Cyie2Fy = ms.Cyie2Fy;
            Cbuk2Cyie = ms.Cbuk2Cyie;
            Tyie2Fy = ms.Tyie2Fy;
            Tbuk2Tyie = ms.Tbuk2Tyie;
        }
        public void SetDefaults()
        {
            StrainSM1 = 0;
            StrainSM2 = 0;

            Cyie2Fy = 0;
            Cbuk2Cyie = 0;

            Tyie2Fy = 0;
            Tbuk2Tyie = 0;
        }
        public bool EqualD(MatMarshallStrutRatios ms)
        {
            if (!EqualD(StrainSM1, ms.StrainSM1)) return false;
            if (!EqualD(StrainSM2, ms.StrainSM2)) return false;

            if (!EqualD(Cyie2Fy, ms.Cyie2Fy)) return false;
            if (!EqualD(Cbuk2Cyie, ms.Cbuk2Cyie)) return false;

            if (!EqualD(Tyie2Fy, ms.Tyie2Fy)) return false;
            if (!EqualD(Tbuk2Tyie, ms.Tbuk2Tyie)) return false;

            return true;
        }
        /// <summary>
        /// Valid only when all six fields are nonzero, so a single unset ratio or strain fails the
        /// check, although Override would still apply the nonzero ones.
        /// </summary>
        public bool AreDataValid()
        {
            if (StrainSM1 == 0) return false;
            if (StrainSM2 == 0) return false;
            if (Cyie2Fy == 0) return false;
            if (Cbuk2Cyie == 0) return false;
            if (Tyie2Fy == 0) return false;
            if (Tbuk2Tyie == 0) return false;

            return true;
        }

    }
}
