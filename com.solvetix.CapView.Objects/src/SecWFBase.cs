using System;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// A wide-flange section. The Sacs* and the named properties are two views of the same base
	/// fields.
	/// </summary>
	public abstract class SecWFBase : SecAiscDoubleSymmetry
	{
		public SecWFBase()
		{
		}
		
		public SecWFBase(SecAISC s): base(s)
		{}
		/// <summary>
		/// Overloading
		/// </summary>
		/// <param name="depth"> Depth </param>
		/// <param name="webThickness"> WebThickness </param>
		/// <param name="flangeWide"> FlangeWidth </param>
		/// <param name="flangeThickness"> FlangeThickness </param>
		/// <param name="filletRadius"> flangeRadius </param>
		public SecWFBase(double depth, double webThickness, double flangeWide, double flangeThickness, double filletRadius)
		{
			D = depth;
			Tw = webThickness;
			Bf = flangeWide;
			Tf = flangeThickness;
			Ri = filletRadius;
		}
		
		public double SacsA
		{   
			get{ return Bf; }
			set{Bf = value;}
		}
		public double SacsB
		{   
			get{ return Tf; }
			set{Tf = value;}
		}
		public double SacsC
		{   
			get{ return D; }
			set{D = value;}
		}
		public double SacsD
		{   
			get{ return Tw; }
			set{Tw = value;}
		}
		public double SacsE
		{   
			get{ return Ri; }
			set{Ri = value;}
		}

		// Properties
		public double FlangeWidth
		{
			get { return Bf; }
			set { Bf = value; }
		}
		public double FlangeThickness
		{
			get { return Tf; }
			set { Tf = value; }
		}
		public double Depth
		{
			get { return D; }
			set { D = value; }
		}
		public double WebThickness
		{
			get { return Tw; }
			set { Tw = value; }
		}
		public double FilletRadius
		{
			get { return Ri; }
			set { Ri = value; }
		}
		/// <summary>
		/// return roughly equal or slightly underestimated value
		/// </summary>
		/// <param name="secAISC"></param>
		public override SecGeneral GetSecGen()
		{
			SecGeneral sec=new SecGeneral();
			// The argument order follows the Sacs A to E mapping: flange width, flange thickness,
			// depth, web thickness, fillet radius.
			sec.SetWF(FlangeWidth, FlangeThickness, Depth, WebThickness, FilletRadius);
			return sec;
		}

		public override void Recalculate(bool force)
		{
			RecalculateWF(true);
		}
		
		/// <param name="dis2CompTopEdge">must be smaller than or equal to d</param>
		/// <returns></returns>
		public double GetIyc(double dis2CompTopEdge)
		{
			if (dis2CompTopEdge <= FlangeThickness)
			{
				return FlangeWidth * FlangeWidth * FlangeWidth * dis2CompTopEdge / 12;
			}
			else
			{
				double firstTop=FlangeWidth * FlangeWidth * FlangeWidth * FlangeThickness / 12;
				if (dis2CompTopEdge <= Depth - FlangeThickness)
				{
					return firstTop + WebThickness * WebThickness * WebThickness * (dis2CompTopEdge - FlangeThickness) / 12;
				}
				else if (dis2CompTopEdge <= Depth)
				{
					firstTop = I33 - firstTop;
					return firstTop + FlangeWidth * FlangeWidth * FlangeWidth * (dis2CompTopEdge - (Depth - FlangeThickness)) / 12;
				}
			}
			return I33;
		}
		public double GetIycForCompressionFlange()
		{
			return FlangeThickness * FlangeWidth * FlangeWidth * FlangeWidth / 12;
		}

		/// <summary>
		/// area of the gross section
		/// </summary>
		public double GetAg()
		{
			return Ax;
		}
		/// <summary>
		/// area of the net section
		/// </summary>
		public double GetAn()
		{//This expression does counts twice web cutting, actually it's right angle, but does not affect AISC's results
			// This holds the total thickness of both flanges, not an area.
			double flangeA=FlangeThickness * 2;
			return FlangeWidth * flangeA + (Depth - flangeA) * WebThickness;
		}
		/// <summary>
		/// area of the effective net section
		/// </summary>
		public double GetAe()
		{
			double an=GetAn();
			double u=GetU();
			return an * u;
		}
		public double GetFlangeArea()
		{
			return FlangeThickness * 2 * FlangeWidth;
		}
		/// <summary>
		/// for cut nail
		/// </summary>
		public override double GetU()
		{
			// The cut-off is a flange width of two thirds of the depth. For example, depth 12
			// means widths under 8 get 0.85.
			if (FlangeWidth < 0.6666666666666666 * Depth)
			{
				return 0.85;
			}
			return 0.9;
		}

		/// <summary>
		/// This is the shear lag factor 1 - x̄/l. lc must be non-zero.
		/// </summary>
		public double GetU(double xb, double lc)
		{
			return 1 - xb / lc;
		}
		/// <summary>
		/// for two cut nails
		/// </summary>
		public double GetU(int noOfFasteners)
		{
			// Four or more fasteners give 0.7 whatever the flange proportions are.
			if (noOfFasteners >= 4)
			{
				return 0.7;
			}
			if (FlangeWidth >= 0.6666666666666666 * Depth)
			{
				return 0.9;
			}
			return 0.85;
		}
		public double GetHalfFlangeWidth2Thickness()
		{
			return FlangeWidth / 2 / FlangeThickness;
		}
		public override double GetWebInnerDepth()
		{
			return Depth - 2 * (FlangeThickness + FilletRadius);
		}
		public double GetWebInnerDepth2Thickness()
		{
			return GetWebInnerDepth() / WebThickness;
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
				double depthM=Depth + marineGrowthInDiam;
				double widthM=FlangeWidth + marineGrowthInDiam;
				double thicknessM=WebThickness + marineGrowthInDiam;
				double flangeThickness=FlangeThickness + marineGrowthInDiam;
				// Growth is added to every dimension. The web's clear depth loses the grown flange
				// thickness twice.
				area=flangeThickness * widthM * 2 + (depthM - 2 * flangeThickness) * thicknessM;
			}
			return Math.Sqrt(area * 4 / Math.PI);
		}

		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			double L1=Depth + marineGrowthInDiam;//external
			double L3=FlangeWidth + marineGrowthInDiam;//external
			double L4=FlangeWidth - WebThickness;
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
			return GetEquivalentWidthForDrag(angleInDegFromAxis2, Depth + marineGrowthInDiam, FlangeWidth + marineGrowthInDiam);
		}
		/// <summary>
		/// quasai AISC(F.6-2b)
		/// </summary>
		public override double GetWarpingConstantCw()
		{
			double h0 = Geth0();
			//better to change to the Ixx. but AISC said to use this. 
			return GetMomentOfInertia33() * h0 * h0 / 4;
		}
		public double Geth0()
		{
			return Depth - FlangeThickness;
		}
		/// <summary>
		/// For buckling
		/// </summary>
		/// <returns></returns>
		public double Geth()
		{
			// Rolled sections deduct the fillets from the clear web height. Built-up sections
			// deduct only the flanges.
			if (!IsBuiltupSec())
			{
				return Depth - 2 * (FlangeThickness + FilletRadius);
			}
			return Depth - 2 * FlangeThickness;
		}
		/// <summary>
		/// 3.9.5.4
		/// </summary>
		/// <param name="secForces">Left Right Bottom Top</param>
		/// <returns>The returned Left Right Bottom Top forces</returns>
		public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag)
		{
			if (Ag <= 0)
			{
				Ag = GetAxialArea();
			}
			double sm22=this.GetElasticSM22();
			double sm33=this.GetElasticSM33();
			return GetStressesAtPointsOfInterest(secForces, Ag, sm22, sm33);
		}
		
		/// <summary>
		/// This uses the same seven-entry layout as the TTU version. Here each M33 term is divided
		/// by the section modulus, so all four corners share one lever arm.
		/// </summary>
		public static double[] GetStressesAtPointsOfInterest(Sec6Forces secForces,double Ag,double sm22, double sm33)
		{
			double[] stress=new double[7];
			stress[0] = secForces.Pr / Ag;
			//ues worst case
			double m22=secForces.M22 / sm22;
            stress[1] = stress[0] + m22;
			stress[2] = stress[0] - m22;
			double m33=secForces.M33 / sm33;
			//Bottom Left
			stress[3] = stress[1] - m33;
			//Bottom Right
			stress[4] = stress[1] + m33;
			//Top Left
			stress[5] = stress[2] - m33;
			//Top Right
			stress[6] = stress[2] + m33;
			return stress;
		}
    }
}
