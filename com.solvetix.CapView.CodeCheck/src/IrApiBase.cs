/*
 * Computes member-end interaction ratios into IRS during construction. The constructor copies the
 * safety and stress factors and stores both end forces. It then runs EndIR for IR1 to IR5, and
 * HydroIr for IRH1 to IRH5 only when floodedType is 2 and hydrostaticCheckType is positive. Both
 * routines read the factor fields, and GetCM reaches the stored end forces through GetM1OM2Y/Z, so
 * all of these must be set first. Callers read the results from IRS afterwards.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	public class IrApiBase
	{
		EndForce Efi;
		EndForce Efj;
		CodeCheckAllowables Mccpa;
		public IR IRS = new IR();

		/// <summary>
		/// These factors default to 1 and are replaced from CodeCheckFactors in the constructor.
		/// </summary>
		public double STRINC = 1;
		public double STRFAC = 1;
		public double SFH = 1;
		public double SFHOOP = 1;
		public double SFXT = 1;
		public double SFTENS = 1;
		public double SFXC = 1;

		public IrApiBase(EndStress esi, CapView.CodeCheck.CodeCheckAllowables mccpa, EndForce efi, 
			SpecialFiles.CodeCheckFactors ccf, int hydrostaticCheckType,
			double mainFPEY, double mainFPEZ, double mainKLORY, double mainKLORZ,
			string CMYTYP, string CMZTYP, bool underMudLine, int floodedType, 
			bool iStartEnd, EndForce efj)
		{
			// STRINC and STRFAC both hold the allowable stress increase factor, and SFHOOP and
			// SFTENS mirror SFH and SFXT. The equations below read the mirrored names.
			STRINC = ccf.AllowableStressIF;
			STRFAC = STRINC;

			SFH = ccf.HoopCompressionSF;
			SFHOOP = SFH;
			SFXT = ccf.AxialTensionSF;
			SFTENS = SFXT;
			SFXC = ccf.AxialCompressionSF;
			// Efi and Efj must be assigned before EndIR, because GetCM's end moment ratio is taken
			// from both stored ends.
			Efi = efi;
			Efj = efj;
			Mccpa = mccpa;
			EndIR(IRS, esi, mccpa, efi, iStartEnd, mainFPEY, mainFPEZ, CMYTYP, CMZTYP, underMudLine);

			// When this condition fails, IRH1 to IRH5 stay at 0 from the freshly created IR.
			if(floodedType == 2 && hydrostaticCheckType > 0)
			{
				HydroIr(IRS, esi, mccpa, efi, iStartEnd, mainKLORY, mainKLORZ);
			}
		}

		void EndIR(IR ir, EndStress es, CodeCheckAllowables mepa, EndForce ef,  bool IEnd,
			double mainFPEY, double mainFPEZ, string CMYTYP, string CMZTYP, bool underMudLine)
		{

			/*
				 * END INTERACTION RATIOS: EQ. (H2-1):
				 */
			double fxc = mepa.FV * STRFAC;

			// The denominator is the increased FV capped at 0.55 FY. For example, FV 150, STRFAC
			// 1.333 and FY 345 give 199.95, which is capped to 189.75.
			if (fxc > 0.55 * mepa.FY)
				fxc = 0.55 * mepa.FY;

			ir.IR3 = es.SFV / fxc;

			/*
				 * EQ. (H2-2):
				 */


			fxc = mepa.FV * STRFAC;

			// IR4 divides by the same increased FV but without the 0.55 FY cap.
			ir.IR4 = es.SFTOR / fxc;
			double fat = mepa.FAC;

			double CMY, CMZ;
			CMY = 0.85;
			CMZ = 0.85;

			// Both & and && bind tighter than ||. This branch therefore runs when IEnd is true
			// with P above zero, or IEnd is false with P below zero. A P of exactly zero falls to
			// the final branch.
			if (ef.P > 0 & IEnd || ef.P < 0 && !IEnd)
			{
				CMY = GetCM(es, mainFPEY, ef, CMYTYP, GetM1OM2Y());
				CMZ = GetCM(es, mainFPEZ, ef, CMZTYP, GetM1OM2Z());
				/*
					 * EQS. (H1-1) AND (H1-2):
					 */


				if (es.SFA / (STRFAC * fat) <= 0.15)
				{
					// When the axial term SFA/(STRFAC·FAC) is at most 0.15, a plain sum is used.
					// For example, SFA 10, FAC 100, SFB 50, FB 200 and STRFAC 1 give 0.1 + 0.25 =
					// 0.35, and IR2 is set to 0.
					ir.IR1 = es.SFB / (STRFAC * mepa.FB);
					ir.IR1 = ir.IR1 + es.SFA / (STRFAC * fat);
					ir.IR2 = 0;
				}

				else
				{
					// fex and frx are the amplification divisors for the Y and Z FPE values. A
					// value at or below zero means SFA/STRFAC has reached that FPE, so IR1 takes
					// the 99.99 ceiling instead of a division.
					double fex = 1 - es.SFA / (STRFAC * mainFPEY);
					double frx = 1 - es.SFA / (STRFAC * mainFPEZ);
					if (fex <= 0 || frx <= 0)
						ir.IR1 = 99.99;
					else
					{
						// The amplified Y and Z bending stresses are combined as the square root
						// of the sum of squares before dividing by the bending allowable.
						double f1 = CMY * es.SFBY / fex;
						double f2 = CMZ * es.SFBZ / frx;
						ir.IR1 = es.SFA / (STRFAC * fat) + Math.Sqrt(f1 * f1 + f2 * f2) / (STRFAC * mepa.FB);
						if(ir.IR1 > 99.99)
							ir.IR1 = 99.99;
					}
					ir.IR2 = es.SFA / (0.6 * STRFAC * mepa.FY) + es.SFB / (STRFAC * mepa.FB);
				}
				// IR5 is set only below the mudline; otherwise it keeps its earlier value.
				if (underMudLine) ir.IR5 = es.SFA / (0.6 * STRFAC * mepa.FXC) +es.SFB / (STRFAC * mepa.FB);
				return;
			}

			//ELSE:

			fat = mepa.FAT;
			CMY = 0;
			CMZ = 0;
			// On this path IR1 and IR2 get the same sum, using 0.6 FY as the axial allowable, and
			// IR5 is left unchanged.
			ir.IR1 = es.SFB / (STRFAC * mepa.FB);
			ir.IR1 += es.SFA / (0.6 * STRFAC * mepa.FY);
			ir.IR2 = ir.IR1;
			return;
		}

		void HydroIr(IR ir, EndStress es, CodeCheckAllowables mepa, EndForce ef,  bool IEnd, double mainKLORY, double mainKLORZ)
		{
			// The larger slenderness value drives C1, which stays at 1.917 when kLOR exceeds CC.
			double kLOR = Math.Max(mainKLORY, mainKLORZ);

			double C1 = 1.917;

			if (kLOR <= mepa.CC)
			{
				// For kLOR up to CC, C1 = 5/3 + 0.375B − B³/8, then divided by STRFAC. B 0.5 gives
				// 1.6667 + 0.1875 − 0.0156 = 1.8385, and B 1 gives 1.9167 before the division.
				double B = kLOR / mepa.CC;
				double B2 = B * B;
				//According to API RP2A 21st, 2007, Section 3.2.3 and Section H2.3.
				C1 = 1.6666666666666667 + 0.375 * B - B * B2 / 8;
				C1 /= STRFAC;
			}

			double fxc = 0;
			// The axial compression factor is the larger of the configured SFXC and C1.
			if (SFXC > C1) fxc = SFXC;
			else fxc = C1;
			double fbc = mepa.FY / (mepa.FB * STRINC);
			double fxe = mepa.FXE / fxc;
			double fhe = mepa.FHE / SFHOOP;
			/*
				 * CALCULATE HOOP UTILIZATIONS ALWAYS, EQ.( L2.2-1):
				 */
			ir.IRH1 = es.SFH / mepa.FHC * SFHOOP;

			/*
				 * OTHERWISE, EQS. (L2.2-2) AND (L2.2-3) APPLY.
				 */


			double suma;
			// For any nonzero P this test is the opposite of EndIR's branch test. On this path
			// only IRH1 and IRH2 become nonzero, and the method returns early.
			if (ef.P < 0 & IEnd || ef.P > 0 && !IEnd)
			{
				// IRH2 combines a and IRH1 = h as a² + h² + 0.6|a|h. For example, a 0.5 and h 0.4
				// give 0.25 + 0.16 + 0.12 = 0.53.
				suma = (es.SFA + es.SFB - 0.5 * es.SFH) * SFTENS / mepa.FY;
				ir.IRH2 = suma * suma + ir.IRH1 * ir.IRH1 + 0.6 * Math.Abs(suma) * ir.IRH1;
				ir.IRH3 = 0;
				ir.IRH4 = 0;
				ir.IRH5 = 0;
				return;
			}
			else
			{
				// utindx adds axial, bending and half the hoop stress, and is tested against half
				// of fhe for IRH5.
				double utindx = es.SFA + es.SFB + 0.5 * es.SFH;

				double sumA = es.SFA + 0.5 * es.SFH;
				// IRH3 scales axial plus half hoop by fxc over FXC and adds bending scaled by fbc
				// over FY. IRH4 repeats the IRH1 value.
				ir.IRH3 = sumA * fxc / mepa.FXC;
				ir.IRH3 = ir.IRH3 + es.SFB * fbc / mepa.FY;
				ir.IRH4 = es.SFH / mepa.FHC * SFHOOP;

				// IRH5 applies only once utindx exceeds half the factored hoop value fhe; below
				// that it is 0.
				if (utindx > 0.5 * fhe)
				{
					// For example, utindx 120, fhe 100 and fxe 300 give (120 − 50)/(300 − 50) =
					// 0.28, to which (SFH/fhe)² is added.
					ir.IRH5 = (utindx - 0.5 * fhe) / (fxe - 0.5 * fhe);
					double hoop = es.SFH / fhe;
					ir.IRH5 = ir.IRH5 + hoop * hoop;
				}
				else
				{
					ir.IRH5 = 0;
				}
			}
			// This is reached only on the non-returning path. IRH2 is 0 unless bending exceeds
			// axial plus half hoop. Otherwise it uses the same a² + h² + 0.6|a|h form with a taken
			// from −SFA + SFB − 0.5 SFH.
			if (es.SFB <= es.SFA + 0.5 * es.SFH)
			{
				ir.IRH2 = 0;
			}
			else
			{
				suma = (-es.SFA + es.SFB - 0.5 * es.SFH) * SFTENS / mepa.FY;
				ir.IRH2 = suma * suma + ir.IRH1 * ir.IRH1 + 0.6 * Math.Abs(suma) * ir.IRH1;
			}

		}

		double GetCM(EndStress es, double mainFPE, EndForce ef, string CMTYP, double m1om2)
		{
			double CM = 0.85;
			// Only the first character of the type string is read, so the string must be
			// non-empty. The match is case-sensitive, and any other letter keeps 0.85.
			if(CMTYP[0] == 'B')
			{
				// m1om2 is the end moment ratio about the same axis as this Cm.
				CM = 0.6 - 0.4 * m1om2;

				// Type B is clamped to the range 0.4 to 0.85. For example, m1om2 −0.5 gives 0.8,
				// while m1om2 1 gives 0.2, which is raised to 0.4.
				if (CM < 0.4)
					CM = 0.4;
				else if (CM > 0.85)
					CM = 0.85;
			}
			else if (CMTYP[0] == 'C')
			{
				// Type C falls from 1 by 0.4·SFA/FPE and is capped only from above, at 0.85. Type
				// D uses 1.0 unchanged.
				CM = 1 - 0.4 * es.SFA / mainFPE;
				if (CM > 0.85)
					CM = 0.85;
			}
			else if(CMTYP[0] == 'D')
			{CM = 1.0;}
			return CM;
		}
		double GetM1OM2Y()
		{
			return CivilEngUtil.GetM1OM2(Efi.MY, Efj.MY);
		}
		double GetM1OM2Z()
		{
			return CivilEngUtil.GetM1OM2(Efi.MZ, Efj.MZ);
		}
	}
}
