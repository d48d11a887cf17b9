using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// To get buckling curve.
	/// </summary>
	public sealed class MemberCapacityUtil
	{
		/// <summary>
		/// Static-only class; the private constructor prevents instances.
		/// </summary>
		private MemberCapacityUtil()
		{
		}
		// This method is a C# translation from BTON.FOR in AIDE-21.

		/// <summary>
		/// To get buckling curve.
		/// </summary>
		public static void GetBucklingCurve(double diam, double thick, double mLength, double fy, double XMI, double youngsM, double RKATIO,
			int ICCCR, ref double CYIE, ref double TYIE, ref double CBUK, ref double DBUK, ref double EB1,
			ref double EB2, ref double TBUK, ref double EBB1, ref double EBB2, ref double FEE, ref double FCR)
		{
			// tube supplies the plastic section modulus for XMILimit and the radius of gyration
			// for the slenderness.
			Tube tube = new Tube(diam, thick);
			double XMILimit = GetXMILimit(tube, fy);
			double XMPP = tube.GetRadiusOfGyration();

			// A non-positive effective-length factor is treated as 1.0.
			if (RKATIO <= 0.0)
			{
				RKATIO = 1.0;
			}

			// Effective slenderness KL/r. For example, K=1.0, L=1000 and r=35 give 28.6.
			double slenderness = RKATIO * mLength / XMPP;
			double dot = 0.0;
			// dot stays 0 when thick is not positive. GetISOfxe throws on that value, but only the
			// ISO form (ICCCR 4) reaches it.
			if (thick > 0.0)
			{
				dot = diam / thick;
			}
			// TYIE enters SetBucklingCurve as FTEN, the yield stress, and is reduced there.
			TYIE = fy;
			SetBucklingCurve(XMI, RKATIO, ICCCR, slenderness,
				youngsM, XMILimit, ref CYIE, ref TYIE, ref CBUK, ref DBUK,
				ref EB1, ref EB2, ref TBUK, ref EBB1, ref EBB2, ref FEE, ref FCR, dot);
		}

		/// <summary>
		/// Plastic moment capacity: yield stress times the plastic section modulus.
		/// </summary>
		public static double GetXMILimit(Tube tube, double tyie)
		{
			return tyie * tube.GetSectionPlasticityModulus();
		}

		// IFORM = 0        *API-WSD: Revised AISC BTON Curve A
		// IFORM = 1        *API-LRFD
		// IFORM = 3        *L. Marsall's Equation (I)
		// IFORM = 2        *DEGENKOLB (UPON L.J. MARSHALL)
		// IFORM = 4        *ISO 19 902 (ISO 13628-5 Stress)
		// IFORM = 5        *Plastic Buckling
		// IFORM = 6        *AISC ASD or LRFD    :   
		// IFORM = 7        *AISC ASD 8th Edition
		/// <summary>
		/// The buckling curve construction following
		/// 1) AISC 1984, ASD for method IFORM=0 & 6,
		/// 2) DNV 1981, Buckling for method IFORM=1 & 2.
		/// 3) ISO 19902
		/// </summary>
		/// <param name="XMI">Yield moment of member</param>
		/// <param name="RK">Coefficient in remaining plastic capacity</param>
		/// <param name="ICCCR">Formuala option for critical stress</param>
		/// <param name="RLK">Effective slenderness ratio E_Length*K/r</param>
		/// <param name="E">Young's modulus</param>
		/// <param name="XMP">Plastic moment capacity of member at end</param>
		/// <param name="FLIM">Strength under pure bending at yield</param>
		/// <param name="FTEN">Ultimate strength capacity under pure axial</param>
		/// <param name="CBUK">Ultimate strength capacity under pure axial</param>
		/// <param name="DBUK">Axial end deformation for CBUK</param>
		/// <param name="EB1">Tangent stiffness at 0.5*CBUK</param>
		/// <param name="EB2">Tangent stiffness at CBUK</param>
		/// <param name="TBUK">Ultimate tensile strength capacity</param>
		/// <param name="EBB1">Strain for EB1</param>
		/// <param name="EBB2">Strain for EB2</param>
		/// <param name="FEE">Euler buckling stress</param>
		/// <param name="FCR">Critical buckling load</param>
		/// <param name="dot">Diameter-to-thickness</param>
		public static void SetBucklingCurve(double XMI, double RK, int ICCCR, double RLK, double E, double XMP,
			ref double FLIM, ref double FTEN, ref double CBUK, ref double DBUK, ref double EB1,
			ref double EB2, ref double TBUK, ref double EBB1, ref double EBB2, ref double FEE, ref double FCR,
			double dot)
		{
			// When 0.75 times the yield moment reaches the plastic moment, no curve is built. Only
			// CBUK and TBUK are zeroed; the other outputs keep their incoming values.
			if (0.75 * XMI >= XMP)
			{
				CBUK = 0.0;
				TBUK = 0.0;
				return;
			}
			FEE = CivilEngUtil.GetEulerBucklingStress(RLK, E);
			// FTEN is still the unreduced yield stress here, because SetLimitedPcr scales it
			// afterward. This call must stay before SetLimitedPcr.
			FCR = GetPcr(ICCCR, FTEN, E, RLK, dot);

			double[] delta = new double[10];
			double[] stress = new double[10];
			double RK1 = 0;
			SetLimitedPcr(delta, stress, ref RK1, RLK, XMI, E, RK, XMP, ref FLIM, ref FTEN, FCR);

			POSTBK(delta, stress, E, RK1, FLIM, FTEN, ref CBUK, ref DBUK, ref EB1, ref EB2,
				ref TBUK, ref EBB1, ref EBB2);
		}

		/// <summary>
		/// The non-linear force deformation relations.
		/// </summary>
		/// <param name="delta">Discrete deformations at member axial stress equal 0.1FTEN, 0.2FTEN,... 1.0FTEN.</param>
		/// <param name="stre">Discrete stressess at member axial stress equal 0.1FTEN, 0.2FTEN,... 1.0FTEN.</param>
		/// <param name="E">Steel Young's modulus</param>
		/// <param name="RK1">Coefficient</param>
		/// <param name="FLIM">Strength under pure bending at yield</param>
		/// <param name="FTEN">Ultimate capacity under pure axial</param>
		/// <param name="CBUK">Ultimate strength capacity under pure axial</param>
		/// <param name="DBUK">Axial deformation for CBUK</param>
		/// <param name="EB1">Tangent stiffness at 0.5*CBUK</param>
		/// <param name="EB2">Tangent stiffness at CBUK</param>
		/// <param name="TBUK">Ultimate tensile capacity</param>
		/// <param name="EBB1">Strain for EB1</param>
		/// <param name="EBB2">Strain for EB2</param>
		public static void POSTBK(double[] delta, double[]stre, double E, double RK1, double FLIM,
			double FTEN, ref double CBUK, ref double DBUK, ref double EB1, ref double EB2,
			ref double TBUK, ref double EBB1, ref double EBB2)
		{
			// delta[0] is the deformation at 1.0 FLIM, the first point of the discrete curve.
			double deltA1 = delta[0];

			// The stress where the remaining-strength curve has dropped to (2/3)^(1/RK1) of FLIM.
			// EB1 is the secant slope between that stress and FLIM over -0.5·delta[0].
			double strE = FLIM * System.Math.Pow(2.0 / 3.0, 1.0 / RK1);
			EB1 = (FLIM - strE) / (-0.5 * deltA1);

			double axCA = EB1 * (1.5 * deltA1 * FLIM - deltA1 * strE) / (strE - FLIM);

			double deltL = 1.5 * deltA1;

			///CALCULATE EB2
			int I1 = 0;
			// Finds the first point past 1.5·delta[0]. The tail from there on is fitted by least
			// squares.
			for (int I = 0; I < 10; I++)
			{
				I1 = I;
				if (delta[I] <=deltL)
					continue;
				break;
			}
			// Keeps at least two points (8 and 9) in the fit, so the slope denominator is not
			// zero.
			if (I1 == 9)
				I1 = 8;

			double SUMXY = 0.0;
			double SUMN = 0;
			double SUMXSQ = 0;
			double SUMY = 0;
			for (int I = I1; I < 10; I++)
			{
				SUMXY = SUMXY + delta[I] * stre[I];
				SUMN = SUMN + delta[I];
				SUMY = SUMY + stre[I];
				SUMXSQ = SUMXSQ + delta[I] * delta[I];
			}

			// Number of points in the fit, for example 10 - 6 = 4.
			double NY = 10.0 - I1;
			EB2 = (NY * SUMXY - SUMN * SUMY) / (NY * SUMXSQ - SUMN * SUMN);// REGRESSION LINEAR SLOPE 
			double bCA = SUMY / NY - EB2 * SUMN / NY;
			/// CALCULATE INTERSECTION OF FIRST AND SECOND SEGMENTS
			DBUK = (bCA - axCA) / (EB1 - EB2);
			CBUK = EB1 * DBUK + axCA;
			TBUK = FTEN * 0.5;
			EBB1 = -EB1 / E;
			EBB2 = -EB2 / E;
			// The normalized second slope is floored at 0.0001.
			if (EBB2 < 0.0001)
			{
				EBB2 = 0.0001;
			}
		}

		// IFORM = 0        *API-WSD: Revised AISC BTON Curve A
		// IFORM = 1        *API-LRFD
		// IFORM = 3        *L. Marsall's Equation (I)
		// IFORM = 2        *DEGENKOLB (UPON L.J. MARSHALL)
		// IFORM = 4        *ISO 19 902 (ISO 13628-5 Stress)
		// IFORM = 5        *Plastic Buckling
		// IFORM = 6        *AISC ASD or LRFD    :   
		// IFORM = 7        *AISC ASD 8th Edition
		public static double GetPcr(int IFORM, double FY, double E, double RLK, double dot)
		{
			// XL is the ratio (λ²) of yield stress to Euler stress. The branches below map it to a
			// critical stress. An unlisted IFORM, and IFORM 7, return 0.
			double FEE = CivilEngUtil.GetEulerBucklingStress(RLK, E);

			///CALCULATE CRITICAL LOADS

			double XL = FY / FEE;
			double FCR = 0.0;
			if (IFORM == 0)
				//		API
			{
				FCR = GetPcrAPI(XL) * FY;
			}
			else
				if (IFORM == 1)// API LRFD
			{
				// At the limit 2.89, the formula gives about 0.336·FY. Past it, the Euler stress
				// is used.
				if (XL <= 2.89)
				{
					FCR = (1.03 - 0.24 * XL) * FY;
				}
				else
				{
					FCR = FEE;
				}
			}
			else
					if (IFORM == 2)// Degen Kolb
			{
				// For the Degenkolb form, AR is the smaller root of a quadratic in XL and is
				// capped at 1, so FCR never exceeds FY.
				double SM = System.Math.Sqrt(XL);
				double SP = 0.103;
				double ALP = 1.0 + SP * (SM - 0.15) + XL;
				double F1 = ALP * ALP - 4.0 * XL;
				double AR = 0.0;
				if (F1 <= 0.0)
				{
					AR = 1.0 / XL;
				}
				else
				{
					AR = 0.5 / XL * (ALP - System.Math.Sqrt(F1));
				}
				if (AR > 1.0)
				{
					AR = 1.0;
				}
				FCR = AR * FY;
			}
			else
						if (IFORM == 3) // Marshall's
			{
				double SM;
				SM = System.Math.Sqrt(XL);
				// At XL = 3, 1 - 0.3849·√3 ≈ 1/3, which meets FEE = FY/3 at the switch.
				if (XL <= 3.0)
				{
					FCR = (1.0 - 0.3849 * SM) * FY;
				}
				else
				{
					FCR = FEE;
				}
			}
			else
				if (IFORM == 4) // ISO 19902 (Version June 1992) 
			{
				// The ISO form scales by the local-buckling-reduced yield stress fyc, not FY. It
				// needs dot > 0.
				double FSFE = GetISOfxe(E, dot);
				double FSFY = GetISOfyc(FY, FSFE);
				FCR = GetPcrISO(XL) * FSFY;
			}
			else
				if (IFORM == 5) // Plastic Buckling
			{
				FCR = FY;
			}
			else
				if (IFORM == 6)
			{// AISC ASD Specification and AISC LRFD Specification
				FCR = GetPcrAISC(XL) * FY;
			}
			else
				if (IFORM == 7)// AISC ASD (8th edition)
			{
				FCR = 0.0;
			}

			return FCR;
		}

		/// <summary>
		/// The remaining capacity diagram by acting as an successive yielding of non
		/// </summary>
		/// <param name="delta">Discrete deformations  at member axial stress equal 0.1FTEN, 0.2FTEN,... 1.0FTEN</param>
		/// <param name="stre">Discrete stress at member axial stress equal 0.1FTEN, 0.2FTEN,... 1.0FTEN</param>
		/// <param name="RK1">Exponent in remaining strength equation</param>
		/// <param name="FLIM">Yield strength in compression</param>
		/// <param name="FTEN">Ultimate tensile strength capacity</param>
		/// <param name="E">Young's modulus</param>
		/// <param name="RK">Exponent in remaining strength equation</param>
		/// <param name="RLK">Effective slenderness ratio E_Length*K/r</param>
		/// <param name="XM">Elastic or Yield moment</param>
		/// <param name="XMP">Plastic moment capacity of member at end</param>
		/// <param name="FCR">Euler Buckling load</param>
		public static void SetLimitedPcr(double[] delta, double[] stre, ref double RK1, double RLK, double XM,
			double E, double RK, double XMP,
			ref double FLIM, ref double FTEN, double FCR)
		{
			///CALCULATE FLIM(THE STRENGTH UNDER PURE BENDING AT YIELD)	

			///calculation
			double FYY100 = CivilEngUtil.GetEulerBucklingStress(0.5 * RLK / RK, E) * 0.25;
			if (FYY100 < FCR)
			{
				FYY100 = FCR;
			}
			FLIM = FLIMT(XM, XMP, FYY100, FCR);

			double FTENORI = FTEN;
			// FTEN is reduced in place by the bending-used fraction XM/XMP. Callers see the
			// reduced value.
			FTEN = (1.0 - XM / XMP) * FTENORI;

			///THE FOLLOWING ROUTINE CALCULATES THE DISCRETE DEFORMATIONS AND STRESSES
			///AT MEMBER AXIAL STRESS EQUAL 0.1FTEN, 0.2FTEN, ..., 1.0FTEN. 
			///DELTA IS THE NONLINEAR DEFORMATION AND STRE THE STRESS
			///SUCH THAT THE SLOPE PSTRE/PDETLA IS DECREASING AS AXIAL COMPRESSION IS INCREASING
			///AT AXIAL STRESS EQUAL FCR.

			///PRESET

			double DET = 1.0E37;
			double STR = FLIM / E;
			// Exponent from slenderness. For example, RLK=60 gives RK1=2. With RLK=0 the exponent
			// is infinite.
			RK1 = 120.0 / RLK;
			double FTENOR1 = 1.0;
			double RK2 = RK1;
			// Fills ten points at stress levels 1.0, 0.9 … 0.1 of FLIM. DET starts huge, so the
			// cap below only bites if DET is later lowered.
			for (int J = 0; J < 10; J++)
			{
				if (J == 0)
				{
					RK2 = RK1;
				}
				else
				{
					// At J=0, FTENOR1 is 1, so Log(1) would be zero. The first point therefore
					// uses RK1 directly.
					RK2 = System.Math.Log(STR / DET) / System.Math.Log(FTENOR1);
				}
				if (RK1 > RK2)
				{
					delta[J] = DET;
				}
				else
				{
					delta[J] = STR / System.Math.Pow(FTENOR1, RK1);
				}
				// C  FIRST PART IS LINEAR PLASTIC
				if (delta[J] > DET)
				{
					delta[J] = DET;
				}
				stre[J] = FTENOR1 * FLIM;
				FTENOR1 = FTENOR1 - 0.10;
			} // END OF LOOP FOR 10 POINTS
		}

		/// <summary>
		/// Permissive axial compressive stress (N/mm2, psi) following AISC ASD method.
		/// </summary>
		/// <param name="lambda2">Slenderness * Steel Yield Strength / Euler Buckling Stress</param>
		/// <returns>Permissive axial compressive stress</returns>
		public static double GetPcrAISC(double lambda2)
		{
			// AISC column curve: 0.658^λ² up to 2.25, and 0.877/λ² beyond. For example, λ²=1 gives
			// 0.658.
			if (lambda2 <= 2.25)
				//	AISC
			{
				return System.Math.Pow(0.658, lambda2);
			}
			return 0.877 / lambda2;
		}
		/// <summary>
		/// Permissive axial compressive stress (N/mm2, psi) following API RP2A Revised
		/// </summary>
		/// <param name="lambda2">Slenderness * Steel Yield Strength / Euler Buckling Stress</param>
		/// <returns>Permissive axial compressive stress</returns>
		public static double GetPcrAPI(double lambda2)
		{
			// Both branches give 0.5 at λ²=2, so the curve is continuous.
			if (lambda2 <= 2.0)
				// API STRESS CALCULATION
			{
				return 1.0 - 0.25 * lambda2;
			}
			return 1.0 / lambda2;
		}
		/// <summary>
		/// Permissive axial compressive stress (N/mm2, psi) following ISO 19902.
		/// </summary>
		/// <param name="lambda2">Slenderness * Steel Yield Strength / Euler Buckling Stress</param>
		/// <returns>Permissive axial compressive stress</returns>
		public static double  GetPcrISO(double lambda2)
		{
			// 1.7956 is 1.34². Both branches give about 0.501 there.
			if (lambda2 <= 1.7956)
				//  ISO 19902 
			{
				return 1.0 - 0.278 * lambda2;
			}
			return 0.9 / lambda2;
		}
		/// <summary>
		/// Permissive axial compressive stress (N/mm2, psi) following ISO 19902.
		/// </summary>
		/// <param name="fy">Steel yield strength</param>
		/// <param name="fxe">Elastic local buckling stress</param>
		/// <returns>Permissive axial compressive stress</returns>
		public static double GetISOfyc(double fy, double fxe)
		{
			// With fxe = 0 the ratio is infinite and the reduced value goes negative.
			double ratio = fy/fxe;
			if (ratio <= 0.17)
			{
				return fy;
			}
			return (1.047 - 0.274 * ratio) * fy;
		}
		/// <param name="E">Steel Young's Modulus</param>
		/// <param name="dot">Diameter-to-thickness</param>
		public static double GetISOfxe(double E, double dot)
		{
			double poisonR = 0.3;// Steel's poison ratio.
			if (dot <= 0.0)
			{
				throw new Exception("Invalid value of diameter to thickness ratio (dot) in GetISOfxe().");
			}
			// Elastic local buckling stress 2·0.3·E/(D/t). For example, E=200000 and D/t=40 give
			// 3000.
			return 2.0 * poisonR * E / dot;
		}
		/// <summary>
		/// ISO 19 902, Section 13.3.3, Page 122, Eq. 13.3-3. Interaction ratio 
		/// for a cross-section with double symmetry and with tubular members.
		/// </summary>
		/// <param name="sc">Compressive stress</param>
		/// <param name="sby">Yielding bending stress about local y-axis</param>
		/// <param name="sbz">Yielding bending stress about local z-axis</param>
		/// <param name="fc">Permissive axial compressive stress (N/mm^2)</param>
		/// <param name="fb">Permissive bending stress</param>
		/// <param name="gRc">Resistance factor for compression</param>
		/// <param name="gRb">Resistance factor for bending stress</param>
		/// <param name="fey">Euler buckling stress for y-axis bending</param>
		/// <param name="fez">Euler buckling stress for z-axis bending</param>
		/// <returns>Interaction Ratio</returns>
		public static double GetIrISO19902Eq13d3d3(double sc, double sby, double sbz, double fc, double fb, double gRc, double gRb,
			double Cmy, double Cmz, double fey, double fez)
		{
			// At or past either Euler limit, the amplification is undefined, and 0 is returned
			// instead of a ratio.
			if (sc/fey >= 1.0)
			{
				return 0.0;
			}
			if (sc/fez >= 1.0)
			{
				return 0.0;
			}
			double d1 = Cmy*sby/(1.0 - sc/fey);
			double d2 = Cmz*sbz/(1.0 - sc/fez);
			double sbySquarePlusSbzSquare = System.Math.Sqrt(d1 * d1	+ d2 * d2);
			return gRc * sc / fc + gRb / fb * sbySquarePlusSbzSquare;
		}
		/// <summary>
		/// Find axial compression corresponding to an IR of 1.0. 
		/// </summary>
		/// <param name="sby">Yielding bending stress about local y-axis</param>
		/// <param name="sbz">Yielding bending stress about local z-axis</param>
		/// <param name="fc">Permissive axial compressive stress (N/mm^2)</param>
		/// <param name="fb">Permissive bending stress</param>
		/// <param name="gRc">Resistance factor for compression</param>
		/// <param name="gRb">Resistance factor for bending stress</param>
		/// <param name="Cmy">Cmz is determined from interaction requirements at two
		/// ends of a member segment. -1.0 for single or double curvature extremities
		/// of a segment with no transverse load, 0.85 for single curvature case with
		/// transverse load and 0.85 for double curvature with consequent transverse load.</param>
		/// <param name="Cmz">Cmz is determined from interaction requirements at two
		/// ends of a member segment. -1.0 for single or double curvature extremities
		/// of a segment with no transverse load, 0.85 for single curvature case with
		/// transverse load and 0.85 for double curvature with consequent transverse load.</param>
		/// <returns>Axial compression upper limit</returns>
		public static double GetAxialCompressionUpperLimitISO19902Eq13d3d3(double sby, double sbz, double fc, double fb,
			double gRc, double gRb, double Cmy, double Cmz)
		{
			double d1 = Cmy*sby;
			double d2 = Cmz*sbz;
			double sbySquarePlusSbzSquare = System.Math.Sqrt(d1 * d1	+ d2 * d2);
			double ratio = gRb / fb * sbySquarePlusSbzSquare;
			// When bending alone uses the whole capacity, no axial compression remains and 0 is
			// returned.
			if (ratio >= 1.0)
			{
				return 0.0;
			}
			return fc / gRc * (1.0 - ratio);
		}
		/// <param name="fyc">Yielding stress in compression</param>
		/// <param name="sby">Yielding bending stress about local y-axis</param>
		/// <param name="sbz">Yielding bending stress about local z-axis</param>
		/// <param name="fy">Steel yield strength</param>
		/// <param name="fb">Permissive bending stress</param>
		/// <param name="gRc">Resistance factor for compression</param>
		/// <param name="gRb">Resistance factor for bending stress</param>
		/// <returns>Axial compressive yielding capacity</returns>
		public static double GetAxialCompressionCapacityISO19902Eq13d3d4(double fyc, double sby, double sbz, double fy, double fb,
			double gRc, double gRb)
		{
			double OneOverfb = 1.0 / fb;
			double sbySquarePlusSbzSquare = System.Math.Sqrt(sby * sby + sbz * sbz);
			double ratio = gRb  * OneOverfb * sbySquarePlusSbzSquare;
			if (ratio >= 1.0)
			{
				return 0.0;
			}
			return fyc / gRc * (1.0 - ratio);
		}
		/// <param name="E">Steel Young's Modulus</param>
		/// <param name="dot">Diameter-to-thickness</param>
		/// <param name="sby">Yielding bending stress about local y-axis</param>
		/// <param name="sbz">Yielding bending stress about local z-axis</param>
		/// <param name="fy">Steel yield strength</param>
		/// <param name="fb">Permissive bending stress</param>
		/// <param name="gRc">Resistance factor for compression</param>
		/// <param name="gRb">Resistance factor for bending stress</param>
		/// <returns>Axial compressive yielding capacity</returns>
		public static double GetAxialCompressionCapacityISO19902Eq13d3d4(double E, double dot, double sby, double sbz,
			double fy, double fb, double gRc, double gRb)
		{
			double OneOverfb = 1.0 / fb;
			double sbySquarePlusSbzSquare = System.Math.Sqrt(sby * sby + sbz * sbz);
			double ratio = gRb  * OneOverfb * sbySquarePlusSbzSquare;
			if (ratio >= 1.0)
			{
				return 0.0;
			}
			double fxe = GetISOfxe(E, dot);
			double fyc = GetISOfyc(fy, fxe);
			return fyc / gRc * (1.0 - ratio);
		}
		public static double GetCmTypeC(double faPositiveInCompression, double Fe)
		{
			// The Cm formula is capped at 0.85. A non-positive axial stress gives 0.85 directly.
			double cm = 0.85;
			if(faPositiveInCompression > 0.0)
			{
				cm = (1.0 - 0.4* faPositiveInCompression/Fe);
			}
			if(cm > 0.85)
			{
				cm = 0.85;
			}
			return cm;
		}
		public static double GetAxialCompressionCapacityISO19902Eq13d3d3(double sby, double sbz, double fc, double fb,
			double gRc, double gRb, double Cmy0, double Cmz0, double fey, double fez)
		{
			double Cmy = Cmy0;
			double Cmz = Cmz0; 
			// -2.0 asks for Cm to be computed from the axial stress. The upper limit is first
			// found with Cm = 0.85.
			if(Cmy0 == -2.0)
			{
				Cmy = 0.85;
			}
			if(Cmz0 == -2.0)
			{
				Cmz = 0.85;
			}
			double fUpperLimit = GetAxialCompressionUpperLimitISO19902Eq13d3d3(sby, sbz, fc, fb,
				gRc, gRb, Cmy, Cmz);
			if(fUpperLimit <= 0.0)
			{
				return 0.0;
			}

			// Fixed-point iteration: the stress is scaled by 1/IR until IR is within 0.999–1.001.
			// The loop stops after 1001 scalings, returning the last estimate.
			bool bContinue = true;
			int nLoop = 0;
			while(bContinue)
			{
				if(Cmy0 == -2.0)
				{
					// The Cm here uses the current fUpperLimit, so it is updated between
					// iterations.
					Cmy = GetCmTypeC(fUpperLimit, fey);
				}
				if(Cmz0 == -2.0)
				{
					Cmz = GetCmTypeC(fUpperLimit, fez);
				}
				// If IR comes back 0 (past the Euler limit), the loop stops with the last estimate.
				double dIr = GetIrISO19902Eq13d3d3(fUpperLimit, sby, sbz, fc, fb, gRc, gRb, Cmy, Cmz, fey, fez);
				if((dIr > 0.999 && dIr < 1.001) || dIr <= 0.0 || nLoop > 1000)
					break;
				nLoop++;
				fUpperLimit /= dIr;
			}
			return fUpperLimit;
		}
		public static double GetIrISO19902Eq13d3d4(double sc, double sby, double sbz, double fyc, double fb, double gRc, double gRb)
		{
			double OneOverfb = 1.0/fb; 
			double sbyPlusSbz = System.Math.Sqrt(sby * sby + sbz * sbz);
			return gRc * sc/fyc + gRb * OneOverfb * sbyPlusSbz;
		}
		public static Double3D GetIrApiLRFDEqD3d2d1( double fc, double fby, double fbz, double Fcn, double Fbn, double Fey, double Fez,
			double phic, double phib, double Cmy, double Cmz)
		{
			double OnePhicFc = fc/phic;
			double OnePhicFcOverFey = OnePhicFc/ Fey;
			if(OnePhicFcOverFey >= 1.0)
			{
				return new Double3D();
			}
			double OnePhicFcOverFez = OnePhicFc/ Fez;
			if(OnePhicFcOverFez >= 1.0)
			{
				return new Double3D();
			}
			double d1 = (Cmy*fby)/(1.0 - OnePhicFcOverFey);
			double d2 = (Cmz*fbz)/(1.0 - OnePhicFcOverFez);
			double d12PlusD22 = System.Math.Sqrt(d1 * d1 + d2 * d2);
			double OnePhiFcFcn = fc/Fcn/phic;
			double OnePhiFbFbn = d12PlusD22/phib/Fbn;
			return new Double3D(OnePhiFcFcn+OnePhiFbFbn, OnePhiFcFcn, OnePhiFbFbn);
		}

		public static double GetAxialCompressionUpperLimitApiLRFDEqD3d2d1(double fby, double fbz, double Fcn, double Fbn,
			double phic, double phib, double Cmy,  double Cmz)
		{
			double d1 = (Cmy*fby);
			double d2 = (Cmz*fbz);
			double OnePhibFbn = System.Math.Sqrt(d1 * d1 + d2 * d2)/phib/Fbn;
			if(OnePhibFbn >= 1.0)
			{
				return 0.0;
			}
			return Fcn * phic * (1.0 - OnePhibFbn);
		}
		public static double GetAxialCompressionCapacityApiLRFDEqD3d2d1(double fby, double fbz, double Fcn, double Fbn, double Fey, double Fez,
			double phic, double phib, double Cmy0,  double Cmz0)
		{
			double Cmy = Cmy0;
			double Cmz = Cmz0; 
			if(Cmy0 == -2.0)
			{
				Cmy = 0.85;
			}
			if(Cmz0 == -2.0)
			{
				Cmz = 0.85;
			}
			double fUpperLimit = GetAxialCompressionUpperLimitApiLRFDEqD3d2d1(fby, fbz, Fcn, Fbn,
				phic, phib, Cmy, Cmz);
			if(fUpperLimit <= 0.0)
			{
				return 0.0;
			}

			bool bContinue = true;
			double FeyPhic = Fey*phic;
			double FezPhic = Fez*phic;
			// Stops after 1001 scalings, returning the last estimate even when it has not
			// converged.
			int nLoop = 0; // It may stuck in the loop 
			while(bContinue)
			{
				if(Cmy0 == -2.0)
				{
					Cmy = GetCmTypeC(fUpperLimit, FeyPhic);
				}
				if(Cmz0 == -2.0)
				{
					Cmz = GetCmTypeC(fUpperLimit, FezPhic);
				}
				Double3D dIr = GetIrApiLRFDEqD3d2d1(fUpperLimit, fby, fbz, Fcn, Fbn, Fey, Fez, phic, phib, Cmy, Cmz);
				if((dIr.X > 0.995 && dIr.X < 1.005) || nLoop > 1000)
					break;
				nLoop++;
				fUpperLimit /= dIr.X;
			}
			return fUpperLimit;
		}
		
		public static double GetIrApiLRFDEqD3d2d2(double fc, double fby, double fbz, double Fxc, double Fbn,
			double phic, double phib)
		{
			// The constant is π/2. The axial term is 1 - cos(π/2·fc/(φc·Fxc)).
			double d1 = System.Math.Cos(1.5707963267948966192313216916398 * fc/phic/Fxc);
			double d2 = System.Math.Sqrt(fby * fby + fbz * fbz)/phib/Fbn;
			return 1.0 - d1 + d2;
		}
		
	public static double GetAxialCompressionCapacityApiLRFDEqD3d2d2(double fby, double fbz, double Fxc, double Fbn,
			double phic, double phib)
		{
			double d2 = System.Math.Sqrt(fby * fby + fbz * fbz)/phib/Fbn;
			if(d2 >= 1.0)
			{
				return 0.0;
			}

			// Inverts the expression above for IR = 1: fc = (2/π)·acos(bending term)·φc·Fxc.
			return System.Math.Acos(d2) * 2.0 /System.Math.PI*phic*Fxc;
		}

		private static double YL(double X, double FEB1, double XXM1)
		{
			return XXM1 / (1.0 - X / FEB1);
		}
		private static double YR(double X, double FFC1)
		{
			///FUNCTION FOR UNLIMITED PCR					
			return System.Math.Cos(X * FFC1);
		}


		/// <summary>
		///  UNLIMITED-PCR AND LIMITED-PCR INTERSECTION					
		/// </summary>
		/// <param name="XM">Elastic or yield moment</param>
		/// <param name="XMP">Plastic moment</param>
		/// <param name="FEB">Euler buckling stress under pure bending</param>
		/// <param name="FCR">Euler buckling stress under pure buckling</param>
		/// <returns>Yield strength in compression</returns>
		public static double FLIMT(double XM, double XMP, double FEB, double FCR)
		{
			double TOL = 1.0E-4;
			// The moment ratio is scaled by 0.75. When it is near zero, there is no intersection,
			// and the lesser of the two curves is returned.
			double XXM = 0.75 * XM / XMP;
			// no intersection for unlimited and limited pcr. take lesser of two currves
			if (System.Math.Abs(XXM) <= TOL)
			{
				return System.Math.Min(FEB, FCR);
			}
			int IMAX = 100;
			double FFC = System.Math.PI / (2.0 * FCR);
			double FA1 = 0.0;// compressive stress
			// The bracket is [0, FCR - TOL]. If both ends have the same sign, no intersection
			// exists and 0 is returned.
			double FB1 = FCR - TOL;
			double FL1 = YL(FA1, FEB, XXM) - YR(FA1, FFC);
			double FR1 = YL(FB1, FEB, XXM) - YR(FB1, FFC);
			///DETERMINE INITIAL INTERVAL HALF_WIDTH (FA,FB) DOMAIN INCLUDE THE
			///INTERSECTION AND DETERMINE FL AND FR FUNCTION SIGN TO ALTER INTERVAL
			if (FL1 * FR1 > 0.0)
			{
				return 0.0;
			}
			double XL = 0.0;
			double XR = 0.0;
			if (FL1 < 0.0)
			{
				XL = FA1;
				XR = FB1 - FA1;
			}
			else
			{
				XL = FB1;
				XR = FA1 - FB1;
			}
			// Bisection: the step is halved and the left end advances while the difference is
			// negative. Returns 0 after 100 steps without convergence.
			for (int J1 = 0; J1 < IMAX; J1++)
			{
				///S FAILS TO CONVERGE IN IMAX ITERATIONS
				XR = 0.5 * XR;
				double FM = XL + XR;
				double FTEST = YL(FM, FEB, XXM) - YR(FM, FFC);
				if (FTEST < 0.0)
				{
					XL = FM;
				}
				if (System.Math.Abs(XR) < TOL)
				{
					return XL;
				}
				if (System.Math.Abs(FTEST) < TOL)
				{
					return XL;
				}
			}
			return 0.0;
		}
	}
}
