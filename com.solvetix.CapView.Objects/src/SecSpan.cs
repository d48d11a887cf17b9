/*
 * Describes a span by reusing inherited fields: D holds the diameter, Tw the area, Bf the weight
 * per foot, Fy the rated strength, Fy3 the modulus and Ra the thermal coefficient. Diameter and
 * area stand in for each other when unset. The section handed to SecGeneral and the buoyancy, drag
 * and pressure results are those of a solid circle.
 */
using System;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SecSpan : SecAiscDoubleSymmetry
	{	
		public new const int SubType = 20;
		public const string TypeLabel = "Span";

		public SecSpan()
		{
			SecType = SubType;
		}

		public SecSpan(SecAISC s) : base(s) 
		{			
			SecType = SubType;
		}
		
		public SecSpan(SecTube s) {
		}

		public SecSpan(string name, SecSpan s){
		}
		
		public double OutsideDiameter 
		{
			get 
			{
				// D of 0 or less falls back to the diameter of a circle of area Ax: Ax 3.1416
				// gives 2.
				if (D > 0.0){
					return D;
				}else{
					return Math.Sqrt(Ax / Math.PI* 4);
				}
			}
			set {
				D = value;
			}		
		}
		
		public double CrossSectionalArea
		{
			get 
			{
				// A stored area wins; otherwise it falls back to the area of a solid circle with
				// the outside diameter.
				if (Tw > 0.0){
					return Tw;
				}else{
					// If D is also unset, OutsideDiameter comes from Ax, so this returns Ax
					// itself: Ax 3.1416 gives diameter 2 and area 3.1416 again.
					return OutsideDiameter * OutsideDiameter * Math.PI / 4.0;
				}
			}
			set {
				Tw = value;
			}		
		}	

		public double GetAx()
		{
			// A positive Ax takes precedence over CrossSectionalArea.
			if (Ax > 0){
				return Ax;
			}
			return CrossSectionalArea;
		}

		public double WeightPerFt{
			get { return Bf;}
			set { Bf = value;}
		}
		public double RatedStrengthInKips{
			get { return Fy;}
			set { Fy = value;}
		}
		public double YoungsModulus{
			get { return Fy3;}
			set { Fy3 = value;}
		}
		public double ThermalCoeff{
			get { return Ra;}
			set { Ra = value;}
		}

		public SecTube GetSecTube()
		{
			return new SecTube(OutsideDiameter, OutsideDiameter/2.0);
		}

		public override SecGeneral GetSecGen()
		{
			SecGeneral secGen = new SecGeneral();
			// The radius of a solid circle of that area; SetAiscTube receives twice the radius,
			// then the radius.
			double radius = Math.Sqrt(CrossSectionalArea / Math.PI);  // (Tw = Ax)
			secGen.SetAiscTube(2.0 * radius, radius);
			return secGen;
		}
		
		public override string GetTypeLabel() {
            return TypeLabel;
		}
		
		public override double GetEquivalentInternalDiameterForEntrappedWater()
		{
			return 0;
		}
		
		
		public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
		{
			return OutsideDiameter + marineGrowthInDiam;
		}

		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			return (OutsideDiameter + marineGrowthInDiam) * Math.PI;
		}

		public override double GetEquivalentWidthForDrag(
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			return OutsideDiameter + marineGrowthInDiam;
		}

		public override double GetTorsionalConstantC()
		{
			return GetTorsionOfInertia() * 2.0 / OutsideDiameter;
		}

		public override double GetPressureForce (double outsidePressure, double insidePressure)
		{
			double buoyancyPressureForce = 0;
			if (outsidePressure != 0) 
				buoyancyPressureForce += outsidePressure * GetOutsideBuoyancyArea(0.0);
			// Inside pressure adds nothing here, because the internal diameter for entrapped water
			// is 0 and so is the void area.
			if (insidePressure != 0) 
				buoyancyPressureForce += insidePressure * GetInsiderVoidArea();
			return buoyancyPressureForce;
		}

		public double GetOutsideBuoyancyArea(double marineGrowthInRadius)
		{
			// The growth is added straight to the diameter before the circle area is taken.
			double surfaceDiameter = OutsideDiameter + marineGrowthInRadius;
			return surfaceDiameter*surfaceDiameter*Math.PI/4.0;
		}

		public double GetInsiderVoidArea()
		{
			double tubeDiameter = GetEquivalentInternalDiameterForEntrappedWater();
			return tubeDiameter*tubeDiameter*Math.PI/4.0;
		}

		public override string GetDataCheckMessage() 
		{
			// null means the data passed; D and Ax both 0 or less produce the message.
			if (OutsideDiameter <= 0.0 && Ax <= 0.0){
				return "Span Diameter or cross sectional area cannot both be zero.";
			}
			return null;
		}
	}

}
