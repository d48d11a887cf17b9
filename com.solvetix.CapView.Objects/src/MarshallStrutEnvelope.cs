namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Default ratios used to build MarshallStrutCurve instances.
    /// </summary>
    public class MarshallStrutEnvelope
    {
        public double Xi = 0.95; // ty = xi*fy
        public double Gamma = 0.02; //tangent modules after ty
        public double Alpha0 = 0.03; //post lb degradation
        public double Alpha1 = 0.004;//post lb degradation
        public double Kappa = 0.28; // cbuk = kappa*pcr
        public double Beta = 0.02; // post cbuk degradation

        /// <summary>
        /// Alpha grows linearly with slenderness length/diameter; e.g. a ratio of 20 gives
        /// 0.03+0.08=0.11.
        /// </summary>
        public double Alpha(double length, double diameter)
        {
            return Alpha0 + Alpha1 * length / diameter;
        }

        /// <summary>
        /// The result is capped at 1, so TBUK never exceeds TYIE.
        /// </summary>
        public double Zeta(double diameter, double thickness)
        {
            double d = 5.8 * System.Math.Pow(thickness / diameter, 0.7) / Xi;
            if (d > 1.0)
                return 1.0;
            return d;
        }
    }
}
