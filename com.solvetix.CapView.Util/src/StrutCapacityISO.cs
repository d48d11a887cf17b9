using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// This is converted from ISO13628-7:2005(E), Part 7: Completion/Workover Riser Systems
	/// </summary>
	public class StrutCapacityISO
	{
		public double D;        // Outer dia.
		public double t;        // thickeness
		public double E;        // Young's modulus
		public double Fy;       // Specified minimum yield stress.
		public double Lyy=0;    // Laterl span
		public double A=0.0;    // Cross sectional area.
		public double Iyy=0.0;  // Major axis moment of inertia.
		public double Ze=0.0;   // Major axis section elastic modulus
		public double Zp=0.0;   // Major axis section plastic modulus
		public double r=0.0;    // Radius of gyration.
		public double Fyc=0.0;  // Reduced yield stress
		public double Fxe;      // Elastic local buckling stress
		public double Fb=0.0;   // Permissible bending stress
		public double kyy=1.0;  // End restraint factor
		public double lambdayy=0.0; // Major axis slenderness ratio
		public double Fey=0.0;  // Major axis Euler buckling stress

		/// <summary>
		/// The constructor is to compute a number of strut capacity parameters based every few inputs.
		/// Other capcaity parameters or interaction formulae may or may not be applicable depending upon application of specific structure component. 
		/// This is evidenced by "GetMaxSigmaC1” subroutine below.
		/// </summary>
		/// <param name="od">Outer diameter</param>
		/// <param name="thickness">Thickness</param>
		/// <param name="youngsModulus">Young's modulus</param>
		/// <param name="fy0">The least yield strength</param>
		/// <param name="leng">Laterl span</param>
		/// <param name="k">End restraint factor</param>
		public StrutCapacityISO(double od, double thickness, double youngsModulus, double fy0, double leng, double k)
		{
			D=od;
			t=thickness;
			E=youngsModulus;
			Fy=fy0;
			Lyy=leng;
			kyy=k;
			Compute();
		}

		/// <summary>
		/// Order matters: Fyc needs Fxe, lambdayy needs Fyc and r, and Fey needs lambdayy.
		/// </summary>
		private void Compute()
		{
			Tube st = new com.solvetix.Objects.Tube(D, t);
			A=st.GetAreaNet();
			Iyy=st.GetMomentOfInertia();
			Ze=2*Iyy/D;
			Zp=st.GetSectionPlasticityModulus();
			r=Math.Sqrt(Iyy/A);
			// Elastic local buckling stress; e.g. E=200000, t/D=0.05 gives 6000.
			Fxe=0.6*E*t/D;
			Fyc=GetFyc(Fy, Fxe);
			double mu1=Fy*D/E/t;
			double mu2=Zp/Ze;
			Fb=GetFb(mu1, mu2, Fy);
			double f1=Math.Sqrt(Fyc/E);
			// Reduced slenderness kL/(pi r)*sqrt(Fyc/E); zero length gives zero and Fey becomes
			// infinite.
			lambdayy=kyy*Lyy/Math.PI/r*f1;
			Fey=Fyc/lambdayy/lambdayy;
		}

		public static double GetFb(double xi, double zpze, double fy)
		{
			double f1=zpze*fy;
			// xi is Fy*D/(E*t); thin or high-strength walls lose plastic bending capacity in
			// steps.
			if(xi <= 0.0517) 
			{
				return f1;
			}
			else if (xi < 0.1034) { return (1.13 - 2.58 * xi) * f1; }
			else { return (0.94 - 0.76 * xi) * f1; }
		}

		public static double GetMaxSigmaC0(double cm, double fb, double Fcd, double Fbd, double Fe1d)
		{
			// Without bending the capacity is the plain compressive stress.
			if(fb==0 || cm==0) { return Fcd; }
			// Solves the quadratic interaction for axial stress; a is zero if Fbd is zero, and a
			// negative discriminant is clamped to zero.
			double a = Fbd / Fe1d;
			double b = -Fcd * Fbd / Fe1d - Fbd;
			double c = Fcd * Fbd - Fcd * cm* fb;
			double d = b * b - 4 * a * c;
			if (d > 0) { d = Math.Sqrt(d); } else { d = 0; }
			double y1 = (-b + d) / 2 / a;
			// The larger root beyond the Euler stress is not physical, so the smaller one is
			// returned.
			if (y1 > Fe1d) { return (-b - d) / 2 / a; }
			return y1;
		}

		public static double GetMaxSigmaC0(double fb, double Fycd, double Fbd)
		{
			if (fb == 0) { return Fycd; }
			// Linear yield interaction; bending equal to Fbd leaves zero axial capacity.
			return (1.0 - Math.Abs(fb / Fbd)) * Fycd;
		}

		public static double GetFyc(double fy, double fxe)
		{
			double mu=fy/fxe;
			// Ratio under 0.17 keeps full yield; at 1.911 and above the elastic local buckling
			// stress governs.
			if(mu<=0.17) { return fy; }
			else if (mu<1.911) { return (1.0467-0.274*mu) * fy ; }
			else { return fxe; }
		}

		public virtual double GetMaxSigmaC1(double cm, double fb, double Fc)
		{
			double sigma_nc=GetMaxSigmaC0(cm, fb, Fc, Fb, Fey);
			double sigma_yc=GetMaxSigmaC0(fb, Fyc, Fb);
			if(sigma_nc>sigma_yc){ return sigma_yc; }
			else { return sigma_nc; }
		}
	}
}
