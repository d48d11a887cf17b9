using System;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Integration of a time history (a ground acceleration record to velocities, velocities to
    /// displacements). times and values have the same length; the result starts at 0.
    /// correction: 0 none; any other value removes the least-squares straight line from the
    /// result (a baseline correction), so no drift is left in it.
    /// </summary>
    public static class TimeHistoryIntegration
    {
        /// <summary>
        /// Newmark parameters (beta, gamma) of the Hilber-Hughes-Taylor method with alpha
        /// (|alpha| ≤ 1/3): gamma = 1/2 + |alpha|, beta = (1 + |alpha|)²/4; a positive second
        /// value is taken as the given beta.
        /// </summary>
        public static Double2D ToNewmarkParameters(double alpha, double beta)
        {
            double a = Math.Abs(alpha);
            double b = beta > 0 ? beta : (1.0 + a) * (1.0 + a) / 4.0;
            return new Double2D(b, 0.5 + a);
        }

        /// <summary>
        /// Newmark's method: velocities and displacements (both filled, of the length of accs)
        /// from the accelerations, starting at rest.
        /// </summary>
        public static void IntegrateByNewmark(double[] times, double[] accs, double beta, double gamma,
            double[] vels, double[] disps)
        {
            int n = Math.Min(accs.Length, Math.Min(vels.Length, disps.Length));
            if (n == 0) return;
            vels[0] = 0;
            disps[0] = 0;
            for (int i = 1; i < n; i++)
            {
                double dt = times[i] - times[i - 1];
                vels[i] = vels[i - 1] + dt * ((1.0 - gamma) * accs[i - 1] + gamma * accs[i]);
                disps[i] = disps[i - 1] + dt * vels[i - 1]
                    + dt * dt * ((0.5 - beta) * accs[i - 1] + beta * accs[i]);
            }
        }

        /// <summary>
        /// Running integral by the trapezoidal rule.
        /// </summary>
        public static double[] IntegrateByTrapezoidalRule(double[] times, double[] values, int correction)
        {
            double[] r = new double[values.Length];
            for (int i = 1; i < values.Length; i++)
                r[i] = r[i - 1] + 0.5 * (times[i] - times[i - 1]) * (values[i - 1] + values[i]);
            return Correct(times, r, correction);
        }

        /// <summary>
        /// Running integral by Simpson's rule over each pair of steps (the parabola through three
        /// points, any spacing); the first step is by the trapezoidal rule.
        /// </summary>
        public static double[] IntegrateBySimpsons(double[] times, double[] values, int correction)
        {
            int n = values.Length;
            double[] r = new double[n];
            if (n > 1) r[1] = 0.5 * (times[1] - times[0]) * (values[0] + values[1]);
            for (int i = 2; i < n; i++)
            {
                double h1 = times[i - 1] - times[i - 2], h2 = times[i] - times[i - 1];
                double h = h1 + h2;
                if (h1 <= 0 || h2 <= 0)
                {
                    r[i] = r[i - 1] + 0.5 * h2 * (values[i - 1] + values[i]);
                    continue;
                }
                double w0 = h / 6.0 * (2.0 - h2 / h1);
                double w1 = h * h * h / (6.0 * h1 * h2);
                double w2 = h / 6.0 * (2.0 - h1 / h2);
                r[i] = r[i - 2] + w0 * values[i - 2] + w1 * values[i - 1] + w2 * values[i];
            }
            return Correct(times, r, correction);
        }

        private static double[] Correct(double[] times, double[] r, int correction)
        {
            int n = r.Length;
            if (correction == 0 || n < 2) return r;
            double st = 0, sr = 0, stt = 0, str = 0;
            for (int i = 0; i < n; i++)
            {
                st += times[i]; sr += r[i]; stt += times[i] * times[i]; str += times[i] * r[i];
            }
            double d = n * stt - st * st;
            double slope = d != 0 ? (n * str - st * sr) / d : 0;
            double c = (sr - slope * st) / n;
            for (int i = 0; i < n; i++) r[i] -= c + slope * times[i];
            return r;
        }
    }
}
