/*
 * Holds the geometry of a conical transition and the utilisation formulas for it, using resistance
 * factors inherited from IsoPartialResistanceFactors. The constructor builds end sections for the
 * cone and the adjoining tubes and derives the cone half-angle from the diameter change over the
 * length. It must run before any formula, since CosAlpha, TanAlpha and tc feed them. GetIsoUmCone
 * turns the I-end forces into an IsoUmCone result.
 */
using System;

namespace com.solvetix.CapView.CodeCheck
{
	public class IsoCodeCheckCone: SpecialFiles.IsoPartialResistanceFactors
	{
		public const string CodeName = "ISO 19902 (13.6 Conical Transitions)";
		public bool stiffened = false;
        public com.solvetix.Objects.TubeSaved SecConeI;
        public com.solvetix.Objects.TubeSaved SecConeJ;
        public com.solvetix.Objects.TubeSaved SecTubeI;
		public com.solvetix.Objects.TubeSaved SecTubeJ;
		public double ConeLength = 0;
		public double CosAlpha = 1;
		public double TanAlpha = 1;
		public double alpha = 0;

		public double tc = 0;

		public IsoCodeCheckCone(SpecialFiles.IsoPartialResistanceFactors prf, CapView.Objects.SecCone sCone, double length, 
			com.solvetix.Objects.Tube tubei, com.solvetix.Objects.Tube tubej) : base(prf)
		{
			ConeLength = length;
			SecConeI = new com.solvetix.Objects.TubeSaved(sCone.OutsideDiameterA, sCone.ThicknessA);
			SecConeJ = new com.solvetix.Objects.TubeSaved(sCone.OutsideDiameterC, sCone.ThicknessC);
			// tc is the cone wall thickness at end A, and it serves as the cone thickness in every
			// formula below.
			tc = sCone.ThicknessA;
			SecTubeI = new com.solvetix.Objects.TubeSaved(tubei.OutsideDiameter, tubei.WallThickness);
			// When tubej is null, SecTubeJ is built from tubei.
			com.solvetix.Objects.Tube tubeJ = tubej != null ? tubej : tubei;
			SecTubeJ = new com.solvetix.Objects.TubeSaved(tubeJ.OutsideDiameter, tubeJ.WallThickness);
			double dd = sCone.OutsideDiameterA - sCone.OutsideDiameterC;
			// The half-angle comes from half the diameter difference over the length. For example,
			// diameters 2.0 and 1.0 over a length of 2.0 give tan 0.25, alpha about 0.245 rad
			// (14°) and cos about 0.970.
			TanAlpha = Math.Abs(dd) / 2 / ConeLength;
			alpha = Math.Atan(TanAlpha);

			// Angles above π/6 (30°) are reported through MessageUtil.BadData.
			if(alpha > Math.PI/6)
			{
				UtilG.MessageUtil.BadData("Code Check Stopper. alpah exceeds 30 degress.");
			}
			CosAlpha = Math.Cos(alpha);

			SetParameters();
		}

		private void SetParameters()
		{
		}

		public IsoUmCone GetIsoUmCone(EndForce ef, EndForce efi, EndForce efj, int hydrostaticCheckType)
		{
			IsoUmCone um = new IsoUmCone();
			// The equivalent diameter is the I-end cone diameter divided by cos alpha.
			double De = De13d6dh9(SecConeI.OutsideDiameter);
			// The cone wall thickness tc is set in the constructor.
			double sigmaaeq0 = sigmaaeq13d6dh1(efi.P, efi.GetCombinedMoment(), SecConeI.OutsideDiameter);
			double fy = 0;
			um.UmI6dh10LocalUnckling = Um13d6dh10LocalUnckling(sigmaaeq0, fy);

			// The remaining checks are set to 0 for both ends; only the local buckling entry is
			// derived from forces.
			um.UmI6dh13Tensile = 0;
			um.UmJ6dh13Tensile = 0;
			um.UmI6dh14Compressive = 0; 
			um.UmJ6dh14Compressive = 0; 
			um.UmI6dh18BBuckling = 0; 
			um.UmJ6dh18BBuckling = 0; 
			um.UmI6dh21Compressive = 0; 
			um.UmJ6dh21Compressive = 0; 
			um.UmI6dh22Compressive = 0;
			um.UmJ6dh22Compressive = 0;
			return um;
		}

		public double sigmaaeq13d6dh1(double Ps, double Ms, double Ds)
		{
			com.solvetix.Objects.Double2D sigmais = sigma13d6dh2(Ps, Ms, Ds);
			// The axial and bending stresses are added and divided by cos alpha. For example, 10 +
			// 20 with cos 0.970 gives about 30.9.
			return (sigmais.X+sigmais.Y)/this.CosAlpha;
		}

		com.solvetix.Objects.Double2D sigma13d6dh2(double Ps, double Ms, double Ds)
		{
			// With cs = π(Ds − tc·cosα), the axial stress is P/(cs·tc) and the bending stress is
			// 4πM/(cs²·tc), which equals 4M/(π·d²·tc) for d = Ds − tc·cosα.
			double cs = Math.PI * (Ds - tc * CosAlpha);
			return new com.solvetix.Objects.Double2D(Ps/cs/tc, 4*Math.PI*Ms/cs/cs/tc);
		}

		com.solvetix.Objects.Double2D sigmabj13d6dh4n5(double sigmaat, double sigmabt, double Dj, double t)
		{ 
			// fbj = 0.6·√(Dj(tc+t))·(σa+σb)·tanα. X returns fbj divided by t, and Y returns fbj
			// scaled by t/tc².
			double dTt = Dj * (tc+t);
			double fbj = 0.6 * Math.Sqrt(dTt) * (sigmaat+ sigmabt) * TanAlpha;
			return new com.solvetix.Objects.Double2D(fbj/t, fbj*t/tc/tc);
		}

		com.solvetix.Objects.Double2D sigmah13d6dh6n7(double sigmaat, double sigmabt, double Dj, double t)
		{ 
			// The hoop counterpart uses 0.45·√|Dj/t|. X holds fhj itself, and Y holds fhj scaled
			// by t/tc.
			double fhj = 0.45 * Math.Sqrt(Math.Abs(Dj/t)) * (sigmaat + sigmabt) * TanAlpha;
			return new com.solvetix.Objects.Double2D(fhj, fhj *t/tc);
		}

		public double De13d6dh9(double Ds)
		{
			return Ds / CosAlpha;
		}

		public double Um13d6dh10LocalUnckling(double sigmaaeq, double fyc)
		{
			return GammaRc * sigmaaeq / fyc;
		}

		public double Um13d6dh13Tensile(double sigmamax, double sigmaj, double fy)
		{
			// The two stresses combine as √(σmax² + σj² − σj·σmax), times GammaRt over fy. For
			// example, 200 and 100 with fy 400 give √30000 ≈ 173.2, which is 0.433 before the
			// factor.
			double sumSq = sigmamax * sigmamax + sigmaj * sigmaj - sigmaj * sigmamax;
			return GammaRt * Math.Sqrt(sumSq)/fy;
		}

		public double Um13d6dh14Compressive(double sigmamax, double sigmaj, double fy)
		{
			// This form adds σj·|σmax| instead of subtracting σj·σmax, so the result does not
			// change with the sign of σmax.
			double sumSq = sigmamax * sigmamax + sigmaj * sigmaj + sigmaj * Math.Abs(sigmamax);
			return GammaRc * Math.Sqrt(sumSq)/fy;
		}

		public double Um13d6dh18BBuckling(double sigmamax, double sigmaj, double fy, double fh, double eta)
		{
			double um1 = GammaRt * sigmamax / fy;
			double um2 = GammaRh * sigmaj / fh;
			// The factored ratios combine as um1² + 0.6·um1·um2 + um2^(2η); with η = 1 the last
			// term is um2².
			return um1*um1+0.6*um1*um2+Math.Pow(um2, 2.0*eta);
		}

		public double Um13d6dh21Compressive(double sigmamax, double fyc)
		{
			// Um21 and Um22 are single-stress ratios multiplied by GammaRc or GammaRh
			// respectively.
			return sigmamax / fyc* GammaRc;
		}

		public double Um13d6dh22Compressive(double sigmaj, double fh)
		{
			return sigmaj / fh * GammaRh;
		}
	}

}
