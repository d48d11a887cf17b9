/*
 * Represents a section made of two tubes, storing the larger in D and Tw and the smaller in Bf and
 * Tf, and combines them mainly by summing their cap.Tube properties. Which tube counts as outside
 * or inside is worked out again from the current diameters on each call, and ties go to the tube
 * held in D and Tw. Hydrodynamic values use only the outer tube. GetEquivalentTubeForBendingEffect
 * reduces the pair to one SecTube of the larger diameter with the same summed moment of inertia.
 */
using System;

using cap = com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SecDoubleTubes : SecAiscDoubleSymmetry
	{
		public const int SubType = 8;
		public const string TypeLabel = "DTubes";

		public SecDoubleTubes () { SecType = SubType; }
		
		public SecDoubleTubes (SecAISC s) : base (s) { SecType = SubType; }
		
		public SecDoubleTubes (cap.Tube tube1, cap.Tube tube2)
		{
			SecType = SubType;
			
			// The >= test puts tube1 outside when the diameters tie; the display and wave
			// diameters follow the larger tube.
			if (tube1.OutsideDiameter >= tube2.OutsideDiameter) {
				D = tube1.OutsideDiameter;
				Tw = tube1.WallThickness;
				Bf = tube2.OutsideDiameter;
				Tf = tube2.WallThickness;
			} else {
				D = tube2.OutsideDiameter;
				Tw = tube2.WallThickness;
				Bf = tube1.OutsideDiameter;
				Tf = tube1.WallThickness;
			}

			DisplayDiameter = D;
			WaveDiameter = D;
		}

		/// <summary>
		/// SacsA..SacsD alias D, Tw, Bf and Tf. Setting these or the properties below can break the
		/// larger-first order, which is why the methods compare the diameters again.
		/// </summary>
		public double SacsA { set { D = value; } get { return D; } }
		public double SacsB { set { Tw = value; } get { return Tw; } }
		public double SacsC { set { Bf = value; } get { return Bf; } }
		public double SacsD { set { Tf = value; } get { return Tf; } }
		
		public double OutsideDiameter1
		{
			set { D = value; }
			get { return D; }
		}
		
		public double OutsideDiameter2
		{
			set { Bf = value; }
			get { return Bf; }
		}
		
		public double Thickness2
		{
			set { Tf = value; }
			get { return Tf; }
		}
		
		public double Thickness1
		{
			set { Tw = value; }
			get { return Tw; }
		}
		
		public override string GetTypeLabel () { return TypeLabel; }
		
		public override SecGeneral GetSecGen ()
		{
			SecGeneral sec = new SecGeneral ();
			
			cap.Tube tube1 = new cap.Tube (OutsideDiameter1, Thickness1);
			cap.Tube tube2 = new cap.Tube (OutsideDiameter2, Thickness2);
			
			// odm is the larger diameter. The elastic moduli divide the summed inertia by half of
			// odm, the extreme fibre, rather than summing each tube's modulus, while the plastic
			// moduli are summed.
			double odm = OutsideDiameter1;
			
			if (OutsideDiameter2 > odm) {
				odm = OutsideDiameter2;
			}
			
			sec.AreaAxial = tube1.GetAreaNet() + tube2.GetAreaNet();
			
			sec.AreaShear2 = sec.AreaAxial / 2;
			sec.AreaShear3 = sec.AreaAxial / 2;
			
			sec.TorsionOfInertia = tube1.GetTorsionOfInertia() + tube2.GetTorsionOfInertia();
			
			sec.MomentOfInertia33 = tube1.GetMomentOfInertia() + tube2.GetMomentOfInertia();
			sec.MomentOfInertia22 = sec.MomentOfInertia33;
			
			sec.ElasticSecModulus22 = sec.MomentOfInertia22 * 2 / odm;
			sec.ElasticSecModulus33 = sec.ElasticSecModulus22;
			
			sec.PlasticSecModulus22 = tube1.GetSectionPlasticityModulus()
						+ tube2.GetSectionPlasticityModulus();
			sec.PlasticSecModulus33 = sec.PlasticSecModulus22;
			
			sec.ElasticSecModulus11 = sec.TorsionOfInertia * 2 / odm;
			sec.PlasticSecModulus11 = tube1.GetTorsionPlasticityModulus()
						+ tube2.GetTorsionPlasticityModulus();
			
			return sec;
		}
		
		public double GetBiggerDiameter ()
		{
			return OutsideDiameter1 < OutsideDiameter2 ? OutsideDiameter2 : OutsideDiameter1;
		}
		
		public cap.Tube GetOutsideTube ()
		{
			return OutsideDiameter1 >= OutsideDiameter2 ? 
				new cap.Tube (OutsideDiameter1, Thickness1) 
				: new cap.Tube (OutsideDiameter2, Thickness2);
		}

		public cap.Tube GetInsideTube ()
		{
			return OutsideDiameter1 >= OutsideDiameter2 ? 
				new cap.Tube (OutsideDiameter2, Thickness2)
				: new cap.Tube (OutsideDiameter1, Thickness1);
		}

		public override double GetEquivalentInternalDiameterForEntrappedWater ()
		{
			cap.Tube tube = GetInsideTube ();
			
			// When the inner tube has no positive bore, the outer tube's bore is used instead.
			if (tube.InternalDiameter > 0) {
				return tube.InternalDiameter;
			} else {
				return GetOutsideTube ().InternalDiameter;
			}
		}
		
		public override double GetEquivalentOutsideDiameterForBuoyancy (double marineGrowthInDiam)
		{
			// Buoyancy, circumference and drag width all use only the outer tube's diameter plus
			// growth; the drag angle is ignored.
			return GetOutsideTube().OutsideDiameter + marineGrowthInDiam;
		}
		
		public override double GetOutsideCircumferenceLength (double marineGrowthInDiam)
		{
			return GetEquivalentOutsideDiameterForBuoyancy (marineGrowthInDiam) * System.Math.PI;
		}
		
		public override double GetEquivalentWidthForDrag (
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			return GetEquivalentOutsideDiameterForBuoyancy (marineGrowthInDiam);
		}
		
		/// <summary>
		/// These delegate to the base class's axis-2 getters.
		/// </summary>
		public double GetMomentOfInertia()
		{
			return GetMomentOfInertia22 ();
		}

		public double GetSectionModulus()
		{
			return GetElasticSM22 ();
		}

		public double GetPlasticSectionModulus()
		{
			return GetPlasticSM22 ();
		}
		
		public SecTube GetEquivalentTubeForBendingEffect ()
		{
			// The local D shadows the inherited D field and holds the larger diameter.
			double D = GetBiggerDiameter ();
			
			cap.Tube tube0 = GetOutsideTube ();
			cap.Tube tube1 = GetInsideTube ();

			double I0 = tube0.GetMomentOfInertia ();
			double I1 = tube1.GetMomentOfInertia ();
			double I = I0 + I1;
			
			double R = D / 2.0;
			
			// A tube with outer radius R and wall t has I = π/4·t(2R-t)(R²+(R-t)²), so t =
			// 4I/(π(2R-t)(R²+(R-t)²)). TMP1 is the thin-wall starting guess I/(πR³), and two
			// fixed-point steps refine it with no convergence check.
			double TMP1 = I / System.Math.PI / R / R /R ;

			double TMP2 = 4 * I / System.Math.PI / (R + R - TMP1) / (R*R + (R-TMP1)*(R-TMP1));
			double TMP1New = 4 * I / System.Math.PI / (R + R - TMP2) / (R*R + (R-TMP2)*(R-TMP2));
		
			// The result has diameter D and the refined thickness.
			return new SecTube (D, TMP1New);
		}
	}
}
