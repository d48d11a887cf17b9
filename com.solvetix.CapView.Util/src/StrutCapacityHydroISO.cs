/*
 * Extends the base strut capacity with the effect of hoop stress. The base constructor first sets
 * the section properties, Fyc, Fb and lambdayy. This constructor then stores SigmaH, chooses the
 * ring spacing and runs Compute1. Compute1 chains GetCh, GetFh and GetFbh to reduce the bending
 * capacity, and uses GetFch to reduce the column capacity. GetMaxSigmaC1 passes both reduced
 * values into the base interaction checks.
 */
using System;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// ISO 13628-7:2005(E) Part 7: Completion/Workover Riser Systems
	/// </summary>
	public class StrutCapacityHydroISO : StrutCapacityISO
	{
		public double SigmaH=0;
		public double Lr=0;  // Used only for API2RD
		public double Ch=0;
		public double Fh=0;  // Used inside
		public double Beta=0;
		public double Eta=0;
		public double Fbh=0; // Provided to output for informative purpose.
		public double Fch=0;

		public StrutCapacityHydroISO(double od, double thickness, double youngsModulus, double fy, double leng, double k
			, double sigmah, double ringDist) : base(od, thickness, youngsModulus, fy, leng, k)
		{
			SigmaH = sigmah;
			// A zero ring spacing falls back to the strut length.
			if(ringDist==0) // This parameter is used for API2RD only. Applied universally, here.
			{
				Lr = leng;
			}
			else
			{
				Lr = ringDist;
			}
			Compute1();
		}

		private void Compute1() // Custom embodiment of formulation in API2RD
		{
			double pwer = 0;
			if(Lr != 0)
			{
				pwer = Lr/D*Math.Sqrt(2*D/t); // Pwer=Lr/r*sqrt(R/t)
			}
			double RoverT=D/t;
			Ch = GetCh(RoverT, pwer);
			double Fhe = 2*Ch*E/RoverT;
			Fh = GetFh(Fy, Fhe);
			Beta = SigmaH/Fh; // Converted to ISO notation
			// Beta is capped at 1, where GetFbh gives sqrt(0.09) - 0.3 = 0, so full hoop
			// utilisation leaves no bending capacity.
			if(Beta>1) { Beta=1;}
			Eta = 5.0-4.0*Fh/Fy; // Converted to ISO notation
			Fbh = GetFbh(Fb, Beta, Eta); // Used in GetMaxSigmaC1          
			// Half of SigmaH is passed in and GetFch doubles it, so Delta equals SigmaH/Fyc.
			double Sigmah = 0.5 * SigmaH;
			double lambda2=lambdayy*lambdayy;
			Fch = GetFch(lambda2, Fyc, Sigmah);
			Fey = Fyc/lambda2;
		}

		public static double GetCh(double dt, double mu)
		{
			if (mu < 1.5)
			{
				return 0.8;
			}
			else if (mu <= 0.825*dt)
			{
				return 0.737/(mu-0.579);
			}
			else if (mu <= 1.6*dt)
			{
				return 0.44/dt+0.21*Math.Pow(dt,3)/Math.Pow(mu,4);
			}
			else
			{
				return 0.44/dt;
			}
		}

		public static double GetFch(double lamda2, double fyc, double sigmaQ)
		{
			double Delta=2*sigmaQ/fyc;
			double Lambda2=1.7956/(1.0-Delta); 
			if(lamda2<=Lambda2)
			{
				double f1=1.0-0.278*lamda2;
				double r=(f1-Delta+Math.Sqrt(f1*f1+0.56*lamda2*Delta));
				return 0.5*fyc*r;
			}
			else
			{
				return 0.9/lamda2*fyc;
			}
		}

		public static double GetFbh(double fb, double beta, double eta)
		{
			if(beta==0) { return fb;}
			else
				return fb*(Math.Sqrt(1.0+0.09*beta*beta-Math.Pow(beta,2.0*eta))-0.3*beta);
		}

		public static double GetFh(double fy, double fhe)
		{
			// Fhe above 2.44 Fy gives Fy. Down to 0.55 Fy it gives 0.7 Fy (Fhe/Fy)^0.4, capped at
			// Fy, so Fhe = Fy gives 0.7 Fy. Below that, Fhe itself is returned.
			if(fhe>2.44*fy) 
				return fy;
			else if (fhe>0.55*fy)
			{
				double f= 0.7*Math.Pow((fhe/fy),(2.0/5.0))*fy;
				if(f>fy) { return fy;}
				else { return f;}
			}
			else
				return fhe;
		}

		public double GetMaxSigmaC1(double cm, double fb)
		{
			double sigma_nc=StrutCapacityISO.GetMaxSigmaC0(cm, fb, Fch, Fbh, Fey);
			double sigma_yc=StrutCapacityISO.GetMaxSigmaC0(fb, Fyc, Fbh);
			// The smaller of the two interaction results governs.
			if(sigma_nc>sigma_yc){ return sigma_yc; }
			else { return sigma_nc; }
		}


	}
}
