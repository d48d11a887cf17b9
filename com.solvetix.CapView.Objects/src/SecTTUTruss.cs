using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// A tapered three-plate truss chord section. Its plate lengths and thickness are stored in the
	/// base section's fields through the I-end properties below.
	/// </summary>
	public class SecTTUTruss : SecAiscSingleSymmetry
	{
		public const int SubType = 19;
		public const String TypeLabel = "TTU";
		/// <summary>
		/// This is π/180, for turning degrees into radians.
		/// </summary>
		public const double RadPerDeg = 0.017453292519943295;
		//in.-ft
		public const double T1ChangeRateConstant = -0.001736111111111111;
		public const double WidthChangeRateConstant = -0.0062168;
		//trig
		public const double Sin5 = 0.0871557427476582;
		public const double Sin45 = 0.707106781186547;
		public const double Sin85 = 0.996194698091746;
		public const double Cos5 = 0.996194698091746;
		public const double Cos45 = 0.707106781186547;
		public const double Cos85 = 0.0871557427476582;
		/// <summary>
		/// The I-end centroid distance last worked out by the overload with no arguments.
		/// </summary>
		private double CentroidDistanceToLeftWebEdge=0;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SecTTUTruss()
		{
			SecType = SubType;
		}

		public SecTTUTruss(String description, bool isTop)
		{
			SecType = SubType;
			// Only the exact descriptions "6_250" and "7_250" set any dimensions. Any other text
			// leaves every field at its default.
			StringUtil.SplitBlank(description);
			if (description.Equals("6_250"))
			{
				// All values here are in feet. For example, 0.25 / 12 turns a quarter-inch plate
				// into feet.
				Thickness=0.25 / 12;
				if (isTop)
				{
					T1IEnd=2.0625 / 12;
					T2IEnd=1.75 / 12;
					T3IEnd=1.8125 / 12;
					WidthIEnd=0.56175;
					HeightIEnd = 0.30058333333333337;
				}
				else
				{
					T1IEnd=2.0 / 12;
					T2IEnd=1.75 / 12;
					T3IEnd=1.75 / 12;
					WidthIEnd=0.5505;
					
					HeightIEnd = 0.294925;
				}
			}
			else if (description.Equals("7_250"))
			{
				Thickness=0.25 / 12;
			}
		}

		public SecTTUTruss(SecAISC s): base(s)
		{
			SecType = SubType;
		}

		/// <summary>
		/// TTU Constructor
		/// </summary>
		/// <param name="s"></param>
		/// <param name="distanceInFt2Base"></param>
		public SecTTUTruss(SecAISC s, double distanceInFt2Base): base(s)
		{
			SecType = SubType;
			// The plate lengths are read from a separate instance built from s. This means the
			// setters below, which overwrite this object's fields, cannot disturb the values still
			// being read.
			SecTTUTruss truss=new SecTTUTruss(s);
			T1IEnd=truss.GetT1(distanceInFt2Base);
			T2IEnd=truss.GetT2(distanceInFt2Base);
			T3IEnd=truss.GetT3(distanceInFt2Base);
			WidthIEnd=truss.GetWidth(distanceInFt2Base);
			HeightIEnd=truss.GetHeight(distanceInFt2Base);
		}

		public SecTTUTruss(double width, double height, double thickness, double t1, double t2, double t3, double e2s)
		{
			SecType = SubType;
			D=width;
			Bf = height;
			Tw = thickness;
			Tf = t1;
			Ri = t2;
			Ra = t3;
			K = e2s;
		}

		/// <summary>
		/// lovely 2,9,21 only treat as width changed.
		/// </summary>
		/// <returns></returns>
		public Double2D GetWidthsAtMemberEnds(double distance2BaseFromI, double distance2BaseFromJ)
		{
			double widthInWithI=this.GetWidth(distance2BaseFromI);
			double widthInWidthJ=this.GetWidth(distance2BaseFromJ);
			return new Double2D(widthInWithI, widthInWidthJ);
		}

		public Double2D GetHeightsAtMemberEnds(double distance2BaseFromI, double distance2BaseFromJ)
		{
			double heightInWithI=this.GetHeight(distance2BaseFromI);
			double heightInWithJ=this.GetHeight(distance2BaseFromJ);
			return new Double2D(heightInWithI, heightInWithJ);
		}

		public double WidthIEnd
		{
			get { return D; }
			set { D = value; }
		}
		public double HeightIEnd
		{
			get { return Bf; }
			set { Bf = value; }
		}
		public double Thickness
		{
			get { return Tw; }
			set { Tw = value; }
		}
		public double T1IEnd
		{
			get { return Tf; }
			set { Tf = value; }
		}
		public double T2IEnd
		{
			get { return Ri; }
			set { Ri = value; }
		}
		public double T3IEnd
		{
			get { return Ra; }
			set { Ra = value; }
		}

		public bool IsSameSizeAs(SecAISC secAISC)
		{
			// Only the width, height, thickness and T1 are compared. T2, T3 and the value stored
			// in K are ignored.
			return D == secAISC.D && Bf == secAISC.Bf && Tw == secAISC.Tw && Tf == secAISC.Tf;
		}
		/// <summary>		
		/// D = W-625; Bf = 8.137;  Tw = 0.3125;  Tf = 0.5;  Ri = 0.625 ;  Ra = 0.25. K = 1
		/// changes as it is tappered.
		/// </summary>
		/// <returns></returns>
		public double GetChannelEqualWidth()
		{
			return GetChannelEqualWidth(0);
		}
		/// <summary>
		/// Channel equal width is less then GetWidth 3.3t. Diagram Mark(6).
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetChannelEqualWidth(double distanceInFtFromIEnd)
		{
			return GetWidth(distanceInFtFromIEnd) - 3.3 * this.Thickness;
		}
		/// <summary>
		/// This is width. Diagram Mark(2).
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetWidth(double distanceInFtFromIEnd)
		{
			double changeInFt=0;
			if (distanceInFtFromIEnd != 0)
			{
				changeInFt=GetChangeInFt(distanceInFtFromIEnd);
			}
			return GetWidth(T1IEnd + changeInFt, T2IEnd + changeInFt, T3IEnd + changeInFt, Thickness);
		}
		/// <summary>
		/// In Feet.
		/// </summary>
		/// <param name="t1"></param>
		/// <param name="t2"></param>
		/// <param name="t3"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static double GetWidth(double t1, double t2, double t3, double dt)
		{
			return (t1 * Cos85 + t2 * Sin45 + t3 * Sin85) * 2 + dt;
		}
		/// <summary>
		/// TTU t1 start value at i, swa let it be 1 t 2000' away = 1/60 ft
		/// design TTU anylize.docs chart 2
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetChangeInFt(double distanceInFtFromIEnd)
		{
			return distanceInFtFromIEnd * T1ChangeRateConstant;
		}
		/// <summary>
		/// Diagram Mark(1).
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetT1(double distanceInFtFromIEnd)
		{
			double changeInFt=0;
			if (distanceInFtFromIEnd != 0)
			{
				changeInFt=GetChangeInFt(distanceInFtFromIEnd);
			}
			return T1IEnd + changeInFt;
		}
		/// <summary>
		/// Diagram Mark(2).
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetT2(double distanceInFtFromIEnd)
		{
			double changeInFt=0;
			if (distanceInFtFromIEnd != 0)
			{
				changeInFt=GetChangeInFt(distanceInFtFromIEnd);
			}
			return T2IEnd + changeInFt;
		}
		/// <summary>
		/// Diagram Mark(3).
		/// </summary>
		/// <param name="distanceInFtFromIEnd"></param>
		/// <returns></returns>
		public double GetT3(double distanceInFtFromIEnd)
		{
			double changeInFt=0;
			if (distanceInFtFromIEnd != 0)
			{
				changeInFt=GetChangeInFt(distanceInFtFromIEnd);
			}
			return T3IEnd + changeInFt;
		}
		/// <summary>
		/// Height, Diagram Mark(7).
		/// </summary>
		/// <returns></returns>
		public double GetChannelEqualHeight()
		{
			// This height uses the stored I-end height, so it does not taper with distance.
			return HeightIEnd - Thickness;
		}
		public double GetHeight(double distanceInFtFromIEnd)
		{
			double changeInFt=0;
			if (distanceInFtFromIEnd != 0)
			{
				changeInFt=GetChangeInFt(distanceInFtFromIEnd);
			}
			return GetHeight(T1IEnd + changeInFt, T2IEnd + changeInFt, T3IEnd + changeInFt, Thickness);
		}
		/// <summary>
		/// In Feet.
		/// </summary>
		/// <param name="t1"></param>
		/// <param name="t2"></param>
		/// <param name="t3"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static double GetHeight(double t1, double t2, double t3, double dt)
		{
			return t1 * Sin85 + t2 * Cos45 + t3 * Cos85 + dt/2;
		}
		/// <summary>
		/// return roughly equal or slightly underestimated value
		/// </summary>
		/// <param name="secAISC"></param>
		public override SecGeneral GetSecGen()
		{
			SecGeneral sec=new SecGeneral();
			// Only the plate lengths and the thickness are passed on. Width, height and the last
			// argument are given as 0.
			sec.SetTTU(0, 0, T1IEnd, T2IEnd, T3IEnd, Thickness, 0);
			return sec;
		}
		public override String GetTypeLabel()
		{
			return TypeLabel;
		}
		public override double GetEquivalentInternalDiameterForEntrappedWater()
		{
			return 0;
		}
		/// <summary>
		/// Code 5.4.3d, We need to change the angle to beam end beam.
		/// Marine Growth Figure 5.4.2(a)
		/// </summary>
		/// <param name="marineGrowthInDiam"></param>
		/// <returns></returns>
		public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
		{
			double area=0;
			if (marineGrowthInDiam <= 0)
			{
				area=GetAxialArea();
			}
			else
			{
				double cornerWidth=GetChannelEqualWidth() + marineGrowthInDiam;
				double cornerHeight=GetChannelEqualHeight() + marineGrowthInDiam;
				double thicknessM=Thickness + marineGrowthInDiam;
				double flangeThickness=Thickness + marineGrowthInDiam;
				area=2 * flangeThickness * cornerHeight + (cornerWidth - 2 * flangeThickness) * thicknessM;
			}
			return Math.Sqrt(area * 4 / Math.PI);
		}
		/// <summary>
		/// DnV 3.3.12, if water outside and inside, return value is 0, if only outside
		/// it is(EqualiventOuterArea-EqualiventInnerArea)*outPressure 
		/// </summary>
		/// <param name="outsidePressure"></param>
		/// <param name="insidePressure"></param>
		/// <returns></returns>
		public override double GetPressureForce(double outsidePressure, double insidePressure)
		{//sacs says ThicknessWeb*((Bf-2*Tw)/2+(d-2*Tf)+acos(Tf/2/radius)*radius+Pi()*Tf)=Pr			
			double sum=0;
			// With no outside pressure the force is 0 whatever the inside pressure is.
			if (outsidePressure != 0 && insidePressure == 0)
			{//first use outside diameter to get the pressure
				sum+=((this.GetChannelEqualWidth() - this.Thickness - this.Thickness) * this.Thickness + (this.GetChannelEqualHeight() + this.GetChannelEqualHeight()) * this.Thickness) * outsidePressure;
			}
			return sum;

		}
		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			double L1=GetChannelEqualWidth() + marineGrowthInDiam;//external
			double L3=GetChannelEqualHeight() + marineGrowthInDiam;//external
			double L4=Thickness - Thickness;
			return (L1 + L3 + L4) * 2;
		}
		/// <summary>
		/// Marine Growth Figure 5.4.2(c)
		/// </summary>
		/// <param name="marineGrowthInDiam"></param>
		/// <param name="angleInDegFromAxis2">angle in deg from Axis 2 +~ - </param> 
		/// <returns></returns>
		public override double GetEquivalentWidthForDrag(double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			return GetEquivalentWidthForDrag(angleInDegFromAxis2, GetChannelEqualWidth() + marineGrowthInDiam, GetChannelEqualHeight() + marineGrowthInDiam);
		}
		/// <summary>
		/// h-t. Unsupported width Wi
		/// </summary>
		/// <returns></returns>
		public double GetWidthUnsupported()
		{
			return GetChannelEqualHeight() - Thickness;
		}
		/// <summary>
		/// b-2t Width of unsupported
		/// </summary>
		/// <returns></returns>
		public double GetDepthUnsupported()
		{
			return GetChannelEqualWidth() - 2 * Thickness;
		}
		public double GetWebInnerDepth2Thickness()
		{
			return GetWebInnerDepth() / Thickness;
		}
		/// <summary>
		/// Sacs get h0 and WU=(9.04-6.2-1/8-5/8-1/8)=
		/// </summary>
		/// <returns></returns>
		public double Geth0()
		{
			return GetChannelEqualWidth() - Thickness;
		}
		/// <summary>
		/// move this code to common classes , Iwxc = Iyc here
		/// </summary>
		/// <returns></returns>
		public double GetIycForCompressionFlange()
		{
			return 0;
		}
		/// <summary>
		/// Distance to the left edge of web
		/// </summary>
		public double GetCentroidDistanceToLeftWebEdge()
		{//stem from left, that means it is Distance y=qbar0.root1~3 .exe
			// The I-end value (distance 0), worked out on every call so it follows later size
			// changes. Other distances come from the overload below.
			CentroidDistanceToLeftWebEdge=GetCentroidDistanceToLeftWebEdge(0);
			return CentroidDistanceToLeftWebEdge;
		}
		/// <summary>
		/// Distance to the right edge of open side
		/// </summary>
		public double GetCentroidDistanceToRightOpenEdge(double distanceToBase)
		{
			double ttuHeight=this.GetHeight(distanceToBase);
			double distanceToLeftWebEdge=GetCentroidDistanceToLeftWebEdge(distanceToBase);
			return ttuHeight - distanceToLeftWebEdge;
		}
		/// <summary>
		/// Distance to the left edge of web
		/// </summary>
		public double GetCentroidDistanceToLeftWebEdge(double distanceToBase)
		{//stem from left, that means it is Distance y=qbar0.root1~3 .exe
			double height=this.GetHeight(distanceToBase);
			double changeInFt=GetChangeInFt(distanceToBase);
			// This is measured from the open edge, so it is subtracted from the full height to get
			// the distance from the web side.
			double distanceToRightOpenEdge=GetCentroidDistanceToRightOpenEdge(T1IEnd + changeInFt, T2IEnd + changeInFt, T3IEnd + changeInFt);
			return height - distanceToRightOpenEdge;
		}
		/// <summary>
		/// get centroid distance
		/// </summary>
		public static double GetCentroidDistanceToRightOpenEdge(double t1, double t2, double t3)
		{
			double m=t1 + t2 + t3;
			double y1=t1 * Sin85;
			double y2=t2 * Cos45;
			double sumY=t1 * y1 / 2 + t2 * (y1 + y2 / 2) + t3 * (y1 + y2 + t3 * Cos85 / 2);
			return sumY / m;
		}
		/// <summary>
		/// quasai AISC(F.6-2b), to be checked
		/// </summary>
		public override double GetWarpingConstantCw()
		{
			double h0 = Geth0();
			double b = GetChannelEqualWidth();
			double t = Thickness;
			double h = GetChannelEqualHeight();
			double tc = Thickness;
			double h1=h - tc / 2;
			// The second height term is taken as zero here, which leaves only the h0²·h1³·t term.
			return h0 * h0 * h1 * h1 * h1 * t/*h2=0*/* (1.0 / 6 - 1 / (8 + 4 * h0 * tc / h1 / t));
		}
		/// <summary>
		/// AISC/ Table_3_15
		/// </summary>
		/// <param name="secForces">Left Right Bottom Top</param>
		/// <returns>The returned Left Right Bottom Top forces</returns>
		public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
		{//code depending on which side is in compression, used design for worst case
			// Layout of the result: [0] is axial stress, [1] and [2] are axial stress plus and
			// minus the M22 bending term, [3] to [6] are the four corners. Each corner adds the
			// M33 term to [1] or [2].
			double[] stress=new double[7];
			if (Ag <= 0)
			{
				Ag = GetAxialArea();
			}
			stress[0] = secForces.Pr / Ag;
			//long dis to edge
			double dis=GetChannelEqualWidth() / 2;
			//ues worst case
			double S = GetMomentOfInertia22();
			double m22=secForces.M22 / S * dis; 
            stress[1] = stress[0] + m22;
			stress[2] = stress[0] - m22;
			//Tranv dis to edge
			double disT=GetCentroidDistanceToLeftWebEdge();
			double m33=secForces.M33 / GetMomentOfInertia33();
			double h1=GetChannelEqualHeight();
			//Bottom Left
			stress[3] = stress[1] - m33 * (h1 - disT);
			//Bottom Right
			stress[4] = stress[1] + m33 * disT;
			//Top Left
			stress[5] = stress[2] - m33 * (h1 - disT);
			//Top Right
			stress[6] = stress[2] + m33 * disT;
			return stress;
		}
		public double GetFlangeArea()
		{
			return Thickness * 2 * GetChannelEqualHeight();
		}
	}
}
