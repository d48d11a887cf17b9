using System;

namespace com.solvetix.CapView.Forms {
	/// <summary>
	/// Catenary shape between two end points: a cable of weight w per length hangs in the vertical
	/// plane through its ends as z = a*cosh(u) + c with a = H/w (H the horizontal tension) and u the
	/// horizontal position over a, the tension at a point being w*a*cosh(u). Index 0 and index
	/// nofNodes+1 of the arrays hold the two ends; the interior points are placed at equal arc
	/// lengths and, with the tensions at all points, filled in place. An error code other than 0
	/// leaves the interior untouched.
	/// </summary>
	public class CatenaryUtil {
		public const int OK = 0;
		public const int ERR_DATA = 1;       // non-positive weight or parameter, or vertical end line
		public const int ERR_NO_SOLUTION = 2; // no catenary through the ends meets the parameter
		public const int ERR_OPTION = 3;      // option not available

		// Limits of the search of a against the horizontal span D: a below D/600 would overflow cosh.
		private const double MinAOverD = 1.0 / 600.0;
		private const double MaxAOverD = 1.0e7;

		/// <summary>
		/// iop is the one-based generation option: 1 tension at the top node, 2 horizontal load,
		/// 3 catenary length, 4 angle with the horizon at the bottom node, 5 angle at the top node
		/// (degrees, positive upward from the bottom towards the top node), 6 mooring line lying on
		/// the bottom at the lower node under horizontal force param1, 7 (angles at both ends) is
		/// not available. For option 1 two catenaries may carry the same top tension: isag 1
		/// (straight) takes the taut one, 0 (sagging) the slack one. Coordinates are x, y, z
		/// (iopxy 1) in the units of weight and param1; movez is not used.
		/// </summary>
		public static void GetCatenary(double[] x, double[] y, double[] z, double[] tensions,
			ref int iopxy, ref int nofNodes2, ref int nofNodes, ref int movez,
			ref int iop, ref int isag, ref double weight, ref double param1, ref int error) {
			error = OK;
			Plane p = new Plane(x, y, z, nofNodes + 1);
			if (weight <= 0 || (param1 <= 0 && iop != 4 && iop != 5) || p.D <= 0) {
				error = ERR_DATA;
				return;
			}
			double a;
			switch (iop) {
			case 1:
				a = SolveTopTension(p, param1 / weight, isag != 0);
				break;
			case 2:
				a = param1 / weight;
				break;
			case 3:
				a = SolveLength(p, param1);
				break;
			case 4:
			case 5:
				a = SolveAngle(p, param1 * Math.PI / 180.0, iop == 5);
				break;
			case 6:
				error = FillMooring(p, x, y, z, tensions, nofNodes, param1 / weight, weight);
				return;
			default:
				error = ERR_OPTION;
				return;
			}
			if (double.IsNaN(a)) {
				error = ERR_NO_SOLUTION;
				return;
			}
			Fill(p, x, y, z, tensions, nofNodes, a, weight);
		}

		/// <summary>
		/// The catenary of horizontal load horizontalLoad through the ends x[0] and x[Length-1], all
		/// entries between them being interior points.
		/// </summary>
		public static int SetCatenaryUsePerbolic(double[] x, double[] y, double[] z, double[] tensions, double horizontalLoad, double weight) {
			int nofNodes = x.Length - 2;
			Plane p = new Plane(x, y, z, nofNodes + 1);
			if (weight <= 0 || horizontalLoad <= 0 || p.D <= 0) {
				return ERR_DATA;
			}
			Fill(p, x, y, z, tensions, nofNodes, horizontalLoad / weight, weight);
			return OK;
		}

		/// <summary>
		/// The vertical plane through the ends: end A (index 0) at s = 0, end B at s = D, h = zB - zA.
		/// </summary>
		private class Plane {
			public double X0, Y0, Z0, Ex, Ey, D, H;
			public int IndexB;
			public Plane(double[] x, double[] y, double[] z, int indexB) {
				IndexB = indexB;
				X0 = x[0]; Y0 = y[0]; Z0 = z[0];
				double dx = x[indexB] - X0, dy = y[indexB] - Y0;
				D = Math.Sqrt(dx * dx + dy * dy);
				H = z[indexB] - Z0;
				if (D > 0) { Ex = dx / D; Ey = dy / D; }
			}
			// u of the two ends for the catenary of parameter a through both ends.
			public double UA(double a) {
				return -(D / 2 - a * Asinh(H / (2 * a * Math.Sinh(D / (2 * a))))) / a;
			}
			public double UB(double a) { return UA(a) + D / a; }
			public bool TopIsB { get { return H >= 0; } }
		}

		private static void Fill(Plane p, double[] x, double[] y, double[] z, double[] tensions, int nofNodes, double a, double w) {
			double uA = p.UA(a), uB = uA + p.D / a;
			double sA = Math.Sinh(uA), sB = Math.Sinh(uB), cA = Math.Cosh(uA);
			tensions[0] = w * a * cA;
			tensions[p.IndexB] = w * a * Math.Cosh(uB);
			for (int i = 1; i <= nofNodes; i++) {
				// Equal arc lengths: the arc from the vertex is a*sinh(u).
				double u = Asinh(sA + (sB - sA) * i / (nofNodes + 1));
				double s = a * (u - uA);
				x[i] = p.X0 + s * p.Ex;
				y[i] = p.Y0 + s * p.Ey;
				z[i] = p.Z0 + a * (Math.Cosh(u) - cA);
				tensions[i] = w * a * Math.Cosh(u);
			}
		}

		/// <summary>
		/// The line lies on the bottom from the lower end up to the touch-down point, where the
		/// catenary has its vertex, and hangs from there to the upper end; the tension on the bottom
		/// part is the horizontal force w*a.
		/// </summary>
		private static int FillMooring(Plane p, double[] x, double[] y, double[] z, double[] tensions, int nofNodes, double a, double w) {
			double h = Math.Abs(p.H);
			double xs = a * Acosh(1 + h / a);   // horizontal span of the hanging part
			double laid = p.D - xs;             // length on the bottom
			if (laid < 0) {
				return ERR_NO_SOLUTION;
			}
			double hanging = Math.Sqrt(h * h + 2 * h * a);
			double total = laid + hanging;
			// Distances along the line are measured from the lower end, which is A or B.
			int low = p.TopIsB ? 0 : p.IndexB;
			int high = p.IndexB - low;
			double zLow = p.TopIsB ? p.Z0 : p.Z0 + p.H;
			tensions[low] = w * a;
			tensions[high] = w * (a + h);
			for (int i = 1; i <= nofNodes; i++) {
				int k = p.TopIsB ? i : p.IndexB - i;   // point k is the i-th from the lower end
				double l = total * i / (nofNodes + 1);
				double r, dz, t;
				if (l <= laid) {
					r = l; dz = 0; t = w * a;
				} else {
					double u = Asinh((l - laid) / a);
					r = laid + a * u;
					dz = a * (Math.Cosh(u) - 1);
					t = w * a * Math.Cosh(u);
				}
				double s = p.TopIsB ? r : p.D - r;
				x[k] = p.X0 + s * p.Ex;
				y[k] = p.Y0 + s * p.Ey;
				z[k] = zLow + dz;
				tensions[k] = t;
			}
			return OK;
		}

		// Top tension over weight, w*a*cosh(u_top)/w, has one minimum in a; the taut solution lies
		// above it, the slack one below.
		private static double SolveTopTension(Plane p, double tOverW, bool taut) {
			Func<double, double> f = la => {
				double a = Math.Exp(la);
				return a * Math.Cosh(p.TopIsB ? p.UB(a) : p.UA(a)) - tOverW;
			};
			double lo = Math.Log(p.D * MinAOverD), hi = Math.Log(p.D * MaxAOverD);
			// Golden-section search of the minimum.
			double g = (Math.Sqrt(5) - 1) / 2, l1 = lo, l2 = hi;
			for (int i = 0; i < 200; i++) {
				double m1 = l2 - g * (l2 - l1), m2 = l1 + g * (l2 - l1);
				if (f(m1) < f(m2)) l2 = m2; else l1 = m1;
			}
			double lmin = (l1 + l2) / 2;
			if (f(lmin) > 0) {
				return double.NaN;
			}
			return taut ? Bisect(f, lmin, hi) : Bisect(f, lo, lmin);
		}

		// Arc length: L^2 = h^2 + (2a*sinh(D/2a))^2, falling with a towards the chord.
		private static double SolveLength(Plane p, double length) {
			double k2 = length * length - p.H * p.H;
			if (k2 <= p.D * p.D) {
				return double.NaN;
			}
			double k = Math.Sqrt(k2);
			Func<double, double> f = la => {
				double a = Math.Exp(la);
				return 2 * a * Math.Sinh(p.D / (2 * a)) - k;
			};
			return Bisect(f, Math.Log(p.D * MinAOverD), Math.Log(p.D * MaxAOverD));
		}

		// The slope towards the top node at either end approaches the chord slope as a grows: from
		// below at the bottom node, from above at the top node.
		private static double SolveAngle(Plane p, double angle, bool atTop) {
			Func<double, double> f = la => {
				double a = Math.Exp(la);
				double uA = p.UA(a), uB = uA + p.D / a;
				// Slope in the direction from the bottom node to the top node.
				double slope = p.TopIsB ? Math.Sinh(atTop ? uB : uA) : -Math.Sinh(atTop ? uA : uB);
				return Math.Atan(slope) - angle;
			};
			return Bisect(f, Math.Log(p.D * MinAOverD), Math.Log(p.D * MaxAOverD));
		}

		/// <summary>
		/// The a whose ln a, between lo and hi, is a root of f; NaN when f has the same sign at both.
		/// </summary>
		private static double Bisect(Func<double, double> f, double lo, double hi) {
			double flo = f(lo), fhi = f(hi);
			if (double.IsNaN(flo) || double.IsNaN(fhi) || flo * fhi > 0) {
				return double.NaN;
			}
			for (int i = 0; i < 200; i++) {
				double mid = (lo + hi) / 2, fm = f(mid);
				if (fm * flo > 0) { lo = mid; flo = fm; } else { hi = mid; }
			}
			return Math.Exp((lo + hi) / 2);
		}

		private static double Asinh(double v) { return Math.Sign(v) * Math.Log(Math.Abs(v) + Math.Sqrt(v * v + 1)); }
		private static double Acosh(double v) { return Math.Log(v + Math.Sqrt(v * v - 1)); }
	}
}
