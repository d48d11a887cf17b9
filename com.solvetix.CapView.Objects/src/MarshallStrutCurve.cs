/*
 * Describes a piecewise-linear force-strain curve for a strut, with strain given as a multiple of
 * the Fy strain. One constructor sets the ratios Xi, Zeta and Kappa and derives the forces TYIE,
 * TBUK and CBUK with RecomputeTYIE. The other two set the forces and derive the ratios with
 * RecomputeKappa, so after construction the two sets agree. GetForcePerFyStrain evaluates the
 * curve at a strain ratio, and GetCompleteForceDeformationCurvePerFyStrain returns seven corner
 * points.
 */
namespace com.solvetix.CapView.Objects
{
    public class MarshallStrutCurve
    {
        public double Fy;
        public double Pcr;

        public double TYIE;
        public double TBUK;
        public double CBUK;

        public double Gamma = 0.03; //tangent modules after ty
        public double Xi = 1.00; // ty = xi*fy
        public double Zeta = 0.5; // tbuk = zeta*ty
        public double Kappa = 0.5; // cbuk = kappa*pcr

        public double Alpha = 0.5; // post lb degradation
        public double Beta = 0.2; // post cbuk degradation

        /// <summary>
        /// Takes Xi, Gamma, Kappa and Beta from the envelope; the TYIE, TBUK and CBUK forces are
        /// then derived from the ratios.
        /// </summary>
        public MarshallStrutCurve(MarshallStrutEnvelope mse, double fy, double pcr, double zeta, double alpha)
        {
            // For example, Fy 100, Xi 0.95 and zeta 0.5 give TYIE 95 and TBUK 47.5, and Pcr 80
            // with Kappa 0.28 gives CBUK 22.4.
            this.Fy = fy;
            this.Gamma = mse.Gamma;
            this.Xi = mse.Xi;
            this.Zeta = zeta;
            this.Pcr = pcr;
            this.Kappa = mse.Kappa;
            this.Alpha = alpha;
            this.Beta = mse.Beta;
            this.RecomputeTYIE();
        }

        /// <summary>
        /// Orders curves by Pcr first and Fy second; when both are equal the result is false.
        /// </summary>
        public bool IsGreater(MarshallStrutCurve msc)
        {
            if (Pcr > msc.Pcr) return true;
            if (Pcr < msc.Pcr) return false;
            if (Fy > msc.Fy) return true;
            if (Fy < msc.Fy) return false;
            return false;
        }

        public MarshallStrutCurve(double fy, double tyie, double hardening, double tbuk, double cyie, double cbuk,
                                  double smd1, double smd2)
        {
            this.Fy = fy;
            this.TYIE = tyie;
            this.Gamma = hardening;
            this.TBUK = tbuk;
            this.Pcr = cyie;
            this.CBUK = cbuk;
            this.Alpha = smd1;
            this.Beta = smd2;
            this.RecomputeKappa();
        }

        public MarshallStrutCurve(double fy, double hardening, MatMarshallStrut mms)
        {
            this.Fy = fy;
            this.TYIE = mms.TYIE;
            this.Gamma = hardening;
            this.TBUK = mms.TBUK;
            this.Pcr = mms.CYIE;
            this.CBUK = mms.CBUK;
            this.Alpha = mms.EBB1;
            this.Beta = mms.EBB1;
            this.RecomputeKappa();
        }

        /// <summary>
        /// Divides by Fy, TYIE and Pcr. A zero in any of them yields infinity or NaN, since these
        /// are doubles and no exception is raised.
        /// </summary>
        private void RecomputeKappa()
        {
            this.Xi = this.TYIE / this.Fy;
            this.Zeta = this.TBUK / this.TYIE;
            this.Kappa = this.CBUK / this.Pcr;
        }

        private void RecomputeTYIE()
        {
            this.TYIE = this.Xi * this.Fy;
            this.TBUK = this.Zeta * this.TYIE;
            this.CBUK = this.Kappa * this.Pcr;
        }

        /// <summary>
        /// Each row is a (strain ratio, force) pair. Row 0 lies at 1.5 times the yield ratio on the
        /// hardening branch, and rows 1 to 4 run from tensile yield through -Pcr and -CBUK to zero
        /// force. For example, Fy 100, TYIE 95 and Gamma 0.02 put row 0 at 1.425 with force 95.95.
        /// </summary>
        public double[,] GetCompleteForceDeformationCurvePerFyStrain()
        {
            double ty = this.TYIE / this.Fy;
            double[,] doubles = new double[7, 2];
            doubles[0, 0] = 1.5 * ty;
            doubles[0, 1] = this.GetForcePerFyStrain(doubles[0, 0]);
            doubles[1, 0] = ty;
            doubles[1, 1] = this.TYIE;
            doubles[2, 0] = -this.Pcr / this.Fy;
            doubles[2, 1] = -this.Pcr;
            doubles[3, 0] = doubles[2, 0] - (this.Pcr - this.CBUK) / this.Fy / this.Alpha;
            doubles[3, 1] = -this.CBUK;
            doubles[4, 0] = doubles[3, 0] - this.CBUK / this.Fy / this.Beta;
            doubles[4, 1] = 0;
            doubles[5, 0] = 0;
            doubles[5, 1] = this.TBUK;
            doubles[6, 0] = ty;
            doubles[6, 1] = this.TYIE;
            return doubles;
        }

        public double GetPcrStrainPerFyPstrain()
        {
            return -this.Pcr / this.Fy;
        }

        public double GetTyieStrainPerFyPstrain()
        {
            return this.TYIE / this.Fy;
        }

        public double GetCbukStrainPerFyPstrain()
        {
            return this.GetPcrStrainPerFyPstrain() - (this.Pcr - this.CBUK) / this.Fy / this.Alpha;
        }

        public double GetZeroForceStrainPerFyPstrain()
        {
            return this.GetPcrStrainPerFyPstrain() - this.CBUK / this.Fy / this.Beta;
        }

        /// <summary>
        /// Picks a branch by comparing ratio with the corner ratios, starting from tension:
        /// hardening at or above yield, then linear ratio*Fy down to -Pcr/Fy, then post-buckling.
        /// For example, with Fy 100, Pcr 80, CBUK 22.4, Alpha 0.5 and klr 0, a ratio of -1.0 gives
        /// -80 + 0.2*100*0.5 = -70.
        /// </summary>
        public double GetForcePerFyStrain(double ratio, double klr)
        {
            double ty = this.GetTyieStrainPerFyPstrain();
            if (ratio >= ty)
            {
                return this.Fy * (ty + (ratio - ty) * this.Gamma);
            }
            double pcr = this.GetPcrStrainPerFyPstrain();
            if (ratio >= pcr)
            {
                return ratio * this.Fy;
            }
            if (klr > 0)
            {
                // When klr is positive the force decays as a power of pcr/ratio, and the CBUK and
                // zero-force branches below are skipped.
                return -this.Pcr * System.Math.Pow((pcr / ratio), (klr / 120.0));
            }

            double cbuk = pcr - (this.Pcr - this.CBUK) / this.Fy / this.Alpha;
            if (ratio >= cbuk)
            {
                return -this.Pcr - (ratio - pcr) * this.Fy * this.Alpha;
            }
            double zfs = cbuk - this.CBUK / this.Fy / this.Beta;
            if (ratio >= zfs)
            {
                // Runs linearly from -CBUK at the CBUK ratio to zero at zfs; past zfs the force
                // stays 0.
                return (zfs - ratio) * this.Beta * this.Fy;
            }
            return 0;
        }

        public double GetForcePerFyStrain(double ratio)
        {
            return GetForcePerFyStrain(ratio, 0);
        }

    }
}
