/*
 * Computes the allowable axial load and the in-plane and out-of-plane allowable moments of a
 * tubular brace-to-chord joint, then one interaction ratio from them. CalculateAllowables stores
 * its results in fields (Pa, MaIP, MaOP and the Q factors) that CalculateIRs reads, so it must run
 * first. GetStrengths reruns it with unit factors and overwrites those fields. Axial capacity
 * blends K, T and X behaviour, weighted by the brace's JTP1 percentages. For partially grouted
 * chords, each capacity is computed from the outer wall and from an effective thickness, and the
 * lower value is kept.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.CodeCheck
{
	public class ChordAndBraceAPI2005: ChordAndBrace
	{
		public const String CodeName= "API RP2A 21st-3 (2007)";
		public static String[] IRLongLabels= {"UR1(4.3-5)"};
		public double QfA;
		public double QfM;
		public double QfAK1;
		public double QfAK2;
		public double QfAT;
		public double QfAX;

		public double Tn;
		public double LcECL;
		public const double FS= 1.6; //factor of safety 
		public double AA;
		public int GroutedType;
		public double PaK1;
		public double PaK2;
		public double PaT;
		public double PaX;
		/// <summary>
		/// Length reduction factor for Pa. It is reset to 1.0 on every CalculateAllowables and
		/// applied only to the T and X parts.
		/// </summary>
		public double rPa= 1.0;
		public double QgK1;
		public double QgK2;

		public double QuAK1;
		public double QuAK2;
		public double QuAT;
		public double QuAT451;
		public double QuB451;

		/// <summary>
		/// Thickness used with the effective gamma and tau: the chord wall t, or sqrt(t² + inner
		/// wall²) when the chord is partially grouted.
		/// </summary>
		public double Te;
			
	
		public ChordAndBraceAPI2005(CodeCheckBrace chord, CodeCheckBrace brace): base(chord,brace)
		{
		}

		public ChordAndBraceAPI2005(CodeCheckBrace chord, CodeCheckBrace brace,double strInc, bool ringStiffened,
			double pb, double mipb, double mopb, double pc, double mipc, double mopc, double tn, int groutedType): base(chord,brace, strInc, ringStiffened, pb, mipb, mopb,pc,mipc,mopc)
		{
			Tn= tn;
			// A non-positive tn falls back to the chord's own value. Chord and brace must both be
			// BraceFromJoint, or the casts throw.
			if (Tn<=0) Tn= ((BraceFromJoint)chord).GetTn();
			LcECL= ((BraceFromJoint)brace).LcECL;
			GroutedType= groutedType;
		}
	
		public override void CalculateAllowables()
		{
			CalculateAllowables(FS, STRINC);
		}
		
		public override void CalculateAllowables(double fs1, double strInc1)
		{
			double dia= ((BraceFromJoint)Chord).Tube.OutsideDiameter;
			double t= ((BraceFromJoint)Chord).Tube.WallThickness;
			// Returns before any stored result is touched, so values from an earlier call remain.
			if (dia <=0||t<=0) return;
			Te =t;
			double tn= Tn;
			GammaE= GAMMA;
			TauE= TAU;
			double innerTW= ((BraceFromJoint)Chord).TubeInner.WallThickness;
			if (GroutedType ==CapViewConstants.GROUTED_PARTIALLY &&innerTW>0) 
			{
				// Example: t = 1 and inner wall 1 give Te ≈ 1.414, so GammaE and TauE are scaled
				// by t/Te ≈ 0.707.
				Te =Math.Sqrt(t*t+ innerTW*innerTW);
				tn= Math.Sqrt(Tn*Tn+ innerTW*innerTW);
				double ratio= t/Te;
				GammaE= GAMMA * ratio;
				TauE= TAU * ratio;
			}
			double fe=FYCHRD *strInc1 /fs1/ SinTheta;
			double fsRatio= fs1 /STRINC;
			double A;
			double Sp;
			A= FYCHRD* ((BraceFromJoint)Chord).Tube.GetAreaNet();
			Sp= FYCHRD* ((BraceFromJoint)Chord).Tube.GetSectionPlasticityModulus();
			double IPAP= fsRatio*Pc / A;
			double IPMP= fsRatio *MIPC / Sp;
			double momentTerm= MIPC*MIPC+MOPC*MOPC;
			momentTerm= Math.Sqrt(momentTerm);
			double OPMP= fsRatio * momentTerm / Sp;
			// IPAP and OPMP are chord axial and resultant bending utilisations against yield
			// capacity; AA, the sum of their squares, is reused by every Qf below.
			AA= IPAP*IPAP+OPMP*OPMP;
			QfM= 1.0;
			if (GroutedType != CapViewConstants.GROUTED_FULLY) QfM= 1.0+0.2*IPAP-0.4*AA;
			double feTe= fe*Te*Te;
			double feT= fe*t*t;
			double MaFactorE= feTe* ((BraceFromJoint)Brace).Tube.OutsideDiameter;
			double MaFactor= feT* ((BraceFromJoint)Brace).Tube.OutsideDiameter;
			rPa= 1.0;
			// Example: ratioL = 0.5 and tn/Te = 0.8 give rPa = 0.5 + 0.5 × 0.64 = 0.82; a ratioL
			// of 1 or more leaves rPa at 1.
			if (tn != 0 && tn != Te && LcECL != 0)
			{
				double ratioL= 1.0;
				if (BETA <= 0.9)
					ratioL= LcECL/2.5/dia;
				else
					ratioL= (4*BETA-3)*LcECL/1.5/dia;
				if (ratioL < 1.0)
					rPa= ratioL + (1-ratioL)*tn*tn/Te/Te;
			}
			QuAX= 0.0;
			QuIPB= 0.0;
			QuOPB= 0.0;
			// sinBeta holds BETA^1.2 and beta25 holds BETA^2.6.
			double sinBeta = Math.Pow(BETA, 1.2);
			double beta25= Math.Pow(BETA, 2.6);
			QuIPB=(5.0+0.7*GAMMA)*sinBeta;
			QuOPB= 2.5+ (4.5+0.2*GAMMA)*beta25;
			double QuIPB1= (5.0+0.7*GammaE)*sinBeta;
			double QuOPB1= 2.5+ (4.5+0.2*GammaE)*beta25;
			// Grouted joints get floors: QuB451 = 1.5·BETA·GAMMA for both moment factors, and
			// QuAT451 for each axial factor below.
			if (GroutedType >0)
			{
				double beta1= BETA*GAMMA;
				if (SinTheta >0) QuAT451= 1.25*beta1 * (1+1/SinTheta);
				QuB451= 1.5 * beta1;
				if (beta1*1.5 > QuIPB) QuIPB= QuB451;
				if (beta1*1.5 > QuOPB) QuOPB= QuB451;
				if (beta1*1.5 > QuIPB1) QuIPB1= QuB451;
				if (beta1*1.5 > QuOPB1) QuOPB1= QuB451;
			}
			MaIP= QuIPB*QfM* MaFactor;
			MaOP= QuOPB*QfM* MaFactor;
			double tmpMaIP= QuIPB1*QfM* MaFactorE;
			double tmpMaOP= QuOPB1*QfM* MaFactorE;
			// The lower of the t-based and Te-based moment capacities is kept, together with its
			// Qu.
			if (tmpMaIP<MaIP) {MaIP= tmpMaIP; QuIPB= QuIPB1;}
			if (tmpMaOP<MaOP)  { MaOP = tmpMaOP; QuOPB= QuOPB1;}
			Pa=0;
			double QuA;
			// Each brace type's capacity is weighted by its percentage and added to Pa. For
			// example, 60% K and 40% T give Pa = 0.6·PaK1 + 0.4·PaT; all-zero percentages leave Pa
			// at 0.
			double per= ((BraceFromJoint)Brace).JTP1.PercentKBrace2/100;
			if (per>0)
			{
				QgK1= GetQg(((BraceFromJoint)Brace).GetGapTo2ndBrace(), GAMMA,TAU);
				QuA = 40 * sinBeta *QgK1;
				QuAK1= (16+1.2*GAMMA)*sinBeta*QgK1;
				if (QuAK1 >QuA) QuAK1= QuA;
				if ( GroutedType > 0 && SinTheta >0 && QuAT451 > QuAK1)
				{
					QuAK1= QuAT451;
				}
				QfAK1=1;
				if (GroutedType != CapViewConstants.GROUTED_FULLY)
				{
					QfAK1= 1+0.2*IPAP-0.2*IPMP-0.3*AA;
				}
				// For partially grouted chords, the t-based value omits QfAK1 while the Te-based
				// value includes it. If the t-based value governs, QfAK1 is reported as 1.
				if (GroutedType != CapViewConstants.GROUTED_PARTIALLY)
				{
					PaK1= QuAK1 * QfAK1 * feT;
				}
				else
				{
					PaK1=QuAK1 * feT;
					double QgK1_1 = GetQg(((BraceFromJoint)Brace).GetGapTo2ndBrace(), GammaE,TauE);
					double QUTX = 40 * sinBeta *QgK1_1;
					double QuAK1_1= (16+1.2*GammaE)*sinBeta*QgK1_1;
					if (QuAK1_1 >QUTX) QuAK1_1= QUTX;
					double PaK1_1 = QuAK1_1 * QfAK1 * feTe;
					if (PaK1_1 < PaK1)
					{
						PaK1= PaK1_1;
						QgK1= QgK1_1;
						QuAK1= QuAK1_1;
					}
					else
					{
						QfAK1= 1;	
					}
				}
				Pa+= PaK1 *per;
			}
			per = ((BraceFromJoint)Brace).JTP1.PercentKBrace3/100;
			if (per> 0)
			{
				QgK2 = GetQg(((BraceFromJoint)Brace).GetGapTo3rdBrace(), GAMMA, TAU);
				QuA = 40 * sinBeta *QgK2;
				QuAK2= (16+1.2*GAMMA)*sinBeta*QgK2;
				if (QuAK2 >QuA) QuAK2= QuA;
				if ( GroutedType > 0 && SinTheta >0 && QuAT451 > QuAK2)
				{
					QuAK2= QuAT451;
				}
				QfAK2=1;
				if (GroutedType != CapViewConstants.GROUTED_FULLY)
				{
					QfAK2= 1+0.2*IPAP-0.2*IPMP-0.3*AA;
				}
				if (GroutedType != CapViewConstants.GROUTED_PARTIALLY)
				{
					PaK2= QuAK2 * QfAK2 * feT;
				}
				else
				{
					PaK2=QuAK2 * feT;
					double QgK2_1 = GetQg(((BraceFromJoint)Brace).GetGapTo3rdBrace(), GammaE, TauE);
					double QUTX = 40 * sinBeta *QgK2_1;
					double QuAK2_1= (16+1.2*GammaE)*sinBeta*QgK2_1;
					if (QuAK2_1 >QUTX) QuAK2_1= QUTX;
					double PaK2_1 = QuAK2_1 * QfAK2 * feTe;
					if (PaK2_1 < PaK2)
					{
						PaK2= PaK2_1;
						QgK2= QgK2_1;
						QuAK2= QuAK2_1;
					}
					else
					{
						QfAK2= 1;	
					}
				}
				Pa+= PaK2 *per;
			}
			per= ((BraceFromJoint)Brace).JTP1.PercentTBrace/100;
			if (per >0)
			{
				QuAT=30*BETA;

				// Under compression (PB < 0), QuAT = 2.8 + (20 + 0.8·GAMMA)·BETA^1.6, capped at
				// 2.8 + 36·BETA^1.6; fully grouted chords take the cap directly. Tension keeps
				// 30·BETA.
				if (PB <0)
				{
					double beta3= beta25 / BETA;
					if (GroutedType == CapViewConstants.GROUTED_FULLY)
					{
						QuAT= 2.8+36 * beta3;
					}
					else
					{
						QuAT= 2.8+ (20+.8*GAMMA)*beta3;
						QuA = 2.8+36 *beta3;
						if (QuAT>QuA) QuAT= QuA;
					}
				}
					
				if (GroutedType > 0 && SinTheta >0 && QuAT451 > QuAT)
				{
					QuAT= QuAT451;
				}
				QfAT=1;
				if (GroutedType != CapViewConstants.GROUTED_FULLY)
				{
					QfAT= 1+0.3*IPAP-0.8*AA;
				}
				if (GroutedType != CapViewConstants.GROUTED_PARTIALLY)
				{
					PaT= QuAT * QfAT * feT;
				}
				else
				{
					PaT=QuAT * feT;
					double QuAT_1 = 30*BETA;

					if (PB <0)
					{
						double beta3= beta25 / BETA;

						QuAT_1= 2.8+ (20+.8*GammaE)*beta3;
						QuA = 2.8+36 *beta3;
						if (QuAT_1>QuA) QuAT_1= QuA;
					}
					double PaT_1 = QuAT_1 * QfAT * feTe;
					if (PaT_1 < PaT)
					{
						PaT= PaT_1;
						QuAT= QuAT_1;
						
					}
					else
					{
						QfAT= 1;	
					}
				}
				if (rPa !=1.0)
				{
					PaT = PaT * rPa;
				}
				Pa+= PaT *per;
			}
			per= ((BraceFromJoint)Brace).JTP1.PercentXBrace/100;
			if (per>0)
			{
				QuAX=0;
				if (PB>0)
				{

					// At BETA = 0.9 both branches give 20.7, so QuAX is continuous there.
					if (BETA <=0.9)
						QuAX = 23 *BETA;
					else
						QuAX = 20.7 + (BETA -0.9) *(17*GAMMA - 220);
				}
				else
				{
					QuAX= (2.8 + (12+.1*GAMMA)*BETA)*QB;
				}
				double factorC=0.2;
				double factorD=0.5;
				if (BETA <= 0.9)
				{
					factorC=0.2;
					factorD=0.5;
				}
				else
				{
					// Interpolates from (0.2, 0.5) at BETA 0.9 to (-0.2, 0.2) at BETA 1.0. For
					// example, BETA = 0.95 gives factorC = 0 and factorD = 0.35.
					double tmp= (BETA-0.9)/0.1;
					factorC= 0.2 + (-0.2-0.2)*tmp;
					factorD= 0.5 + (0.2-0.5)*tmp;
				}
				if ( GroutedType > 0 && SinTheta >0 && QuAT451 > QuAX)
				{
					QuAX= QuAT451;
				}
				QfAX=1;
				// Unlike the other Qf factors, this reduction still applies to a fully grouted
				// chord when BETA exceeds 0.9.
				if (GroutedType != CapViewConstants.GROUTED_FULLY || BETA >0.9)
				{
					QfAX= 1+ factorC*IPAP -factorD*AA;
				}
				if (GroutedType != CapViewConstants.GROUTED_PARTIALLY)
				{
					PaX= QuAX * QfAX * feT;
				}
				else
				{
					PaX = QuAX * feT;
					double QuAX_1= 0;
					if (PB>0)
					{

						if (BETA <=0.9)
							QuAX_1 = 23 *BETA;
						else
							QuAX_1 = 20.7 + (BETA -0.9) *(17*GammaE - 220);
					}
					else
					{
						QuAX_1= (2.8 + (12+.1*GammaE)*BETA)*QB;
					}
					double PaX_1= 	QuAX_1 * QfAX * feTe;

					if (PaX_1 < PaX)
					{
						PaX= PaX_1;
						QuAX= QuAX_1;
						
					}
					else
					{
						QfAX= 1;	
					}

				}
				if (rPa !=1.0)
				{
					PaX = PaX * rPa;
				}

				Pa+= PaX *per;
			}
		}
		/// <summary>
		/// Gap factor from g = gap / chord diameter. Above 0.05 it is 1 + 0.2(1 − 2.8g)³, floored
		/// at 1. At or below −0.05 it is the overlap value val. In between, it interpolates
		/// linearly from val up to 1.1272112, the first formula's value at g = 0.05; g = 0 gives
		/// their midpoint.
		/// </summary>
		private double GetQg(double gap, double gammae, double taue)
		{
			double QgX= 1.0;
			double gOD = gap/ ((BraceFromJoint)Chord).Tube.OutsideDiameter;
			if (gOD  > -0.05)
			{
				QgX=1.1272112;

				if (gOD>0.05)
				{
					double  tmp= 1- 2.8 * gOD;
					QgX = 1.0+0.2*tmp*tmp*tmp;
					if (QgX < 1.0) QgX = 1.0;
				}
			}
			
			if (gOD <0.05)
			{
				double FY= ((BraceFromJoint)Brace).GetYieldStressForAPIJointCheck();
				double val = 0.13+0.65 *(taue *FY /FYCHRD) *Math.Sqrt(gammae);
				if (gOD <= -0.05)
					QgX = val;
				else
					QgX = val + (QgX - val) /0.1 * (gOD+0.05);
			}
			return QgX;
		}
		public override void CalculateIRs()
		{
			// Returns 0 for a fully grouted chord under compression, 99.2 when either moment
			// allowable is not positive, and 99.9 when Pa is not positive.
			base.IRs = new double[1];
			if (GroutedType ==CapViewConstants.GROUTED_FULLY && PB <0)
			{
				base.IRs[0]=0;
				return;
			}
			if (MaIP <= 0 ||MaOP <= 0 )
			{
				base.IRs[0]=99.2;
				return;
			}
			if (Pa <= 0)
			{
				base.IRs[0]=99.9;
				return;
			}
			double tmp= Math.Abs(MIPB)/MaIP;
			// Example: |PB/Pa| = 0.5, |MIPB|/MaIP = 0.4 and |MOPB|/MaOP = 0.2 give 0.5 + 0.16 +
			// 0.2 = 0.86.
			base.IRs[0]= Math.Abs(PB / Pa) + tmp* tmp + Math.Abs(MOPB)/MaOP;
		}
		//Getting Pa, MipA and Mop with strInc = 1
		public override Double3D GetStrengths(double scaleFactor)
		{
			// Overwrites the stored allowables, so a later CalculateIRs uses these unit-factor
			// values until CalculateAllowables() runs again.
			CalculateAllowables(1, 1);
			return base.GetStrengths(scaleFactor);
		}
	}
}
