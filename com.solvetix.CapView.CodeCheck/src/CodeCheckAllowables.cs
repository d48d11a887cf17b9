/*
 * Computes tubular member allowable stresses from yield, modulus, slenderness and ring spacing:
 * tension, shear, axial local buckling (FXE, FXC), column compression (FAC), bending (FB) and hoop
 * buckling (FHE, FHC). FY must be set before the call, and all results land in public fields. Set
 * copies every field from another instance.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
namespace com.solvetix.CapView.CodeCheck
{
	public class CodeCheckAllowables
	{
		//values to be set
		public double FY;
		//outputs
		public double FXE;
		public double FXC;
		public double FAT;
		public double FV;
		public double FB;
		
		public double FAC;

		public double FHE;
		public double FHC;
		public double Ch;
		public double M;
		public double CC;
		public CodeCheckAllowables()
		{
		}
		public void Set(CodeCheckAllowables a)
		{
			FY= a.FY;
			FXE = a.FXE;
			FXC = a.FXC;
			FAT = a.FAT;
			FV = a.FV;
			FB = a.FB;
		
			FAC = a.FAC;

			FHE = a.FHE;
			FHC = a.FHC;
			Ch = a.Ch;
			M = a.M; 
			CC = a.CC;
		}


		public static double GetFa(double klor, double Cc, double fy)
		{
			return CivilEngUtil.GetFa(klor, Cc, fy);
		}
		public static double GetCc(double e, double fy)
		{
			return CivilEngUtil.GetCc(e, fy);
		}
		
		
		
		public void CalculateAllowable(TubeProp tube, double MainE, double MainKLORY, double MainKLORZ, double MainFPEY, double MainFPEZ,
			double RingSpacing	)
		{
			FAT= 0.6 * FY;
			FV= 0.4 * FY;
			{
				double D_t= tube.OutsideDiameter/tube.WallThickness;

				FXE= 0.6 *MainE/D_t;

				// D/t up to 60 takes FXC = FY; above that, the reduced value is capped at the
				// elastic FXE.
				if (D_t>60)
				{
					FXC = FY *(1.64-0.23*Math.Pow(D_t,.25));

					if (FXC > FXE)
						FXC = FXE;
				}
				else
				{
					FXC = FY;
				}

				CC= GetCc(MainE, FXC);
				double klr= MainKLORY;

				if (klr <MainKLORZ)
					klr= MainKLORZ;
					
					
				// The larger slenderness governs. Beyond CC, FAC is the smaller of the two
				// supplied MainFPE values.
				if (klr <=CC)
					FAC = GetFa(klr,CC,FXC); 
				else
					FAC = Math.Min(MainFPEY, MainFPEZ);

				if (D_t <= 216000/FY)
				{ 
					FB= 0.75*FY;
				}

				else if (D_t <= (432000/FY))
				{
					FB = (0.84 - 1.74*FY*D_t/MainE) *FY;
				}
				else
				{
					FB= (0.72-0.58 * FY * D_t/MainE)*FY;
				}



				// A zero RingSpacing gives M = 0, which takes the same Ch as a very long spacing.
				M = RingSpacing /tube.OutsideDiameter * Math.Sqrt(2*D_t);

				if (M == 0 || M >= 1.6 * D_t)
				{
					Ch = 0.44 / D_t;
				}
				else if ( M >= 0.825 * D_t)
				{
					double M2= M * M;
					Ch = 0.44 / D_t + 0.21 * D_t*D_t*D_t/M2/M2;
				}
				else if ( M >= 3.5)
				{
					Ch = 0.736/(M-0.636);
				}
				else if (M >1.5)
				{
					Ch = 0.755/(M-0.559);
				}
				else
				{
					Ch = 0.8;
				}

				FHE = 2 * Ch * MainE / D_t;
				// FHC equals FHE up to 0.55·FY, then follows two transition formulas, and is FY
				// when FHE exceeds 6.2·FY.
				if (FHE <= 0.55 * FY)
				{
					FHC = FHE;
				}
				else if (FHE <= 1.6 * FY)
				{
					FHC = 0.45 * FY + 0.18 * FHE;
				}
				else if (FHE <=6.2 * FY)
				{
					FHC = 1.31 * FY / ( 1.15 + FY /FHE);
				}
				else
				{
					FHC = FY;
				}
			
			}
		}
	}

}
