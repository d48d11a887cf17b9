/*
 * Models a tapered tubular section whose outside diameter changes linearly from OutsideDiameterA
 * to OutsideDiameterC over Height, keeping these in the inherited D, Bf and Tw fields and the wall
 * in Tf. Diameters at any distance from the base are interpolated along Height. A Height of zero
 * marks a straight tube, which the tube-building constructors produce by writing interpolated
 * diameters back and clearing Height. Section properties are the mean of two cap.Tube objects
 * built at the two end diameters. The hydrodynamic overrides reduce the frustum to one diameter of
 * equal volume.
 */
using cap = com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SecCone : SecAiscDoubleSymmetry
	{
		public const int SubType = 9;
		public const string TypeLabel = "Cone";
		
		public SecCone ()
		{
			SecType = SubType;
		}
		
		public SecCone (string name, double odi, double odj, double thickness, double height)
		{
			this.Name = name;
			this.SecType = SecCone.SubType;
			
			this.OutsideDiameterA = odi;
			this.OutsideDiameterC = odj;
			this.Thickness = thickness;
			this.Height = height;
		}
		
		/// <summary>
		/// Takes its values through the base constructor from s and only sets SecType to the cone
		/// code, so diameters and Height stay as they are in s.
		/// </summary>
		public SecCone (SecAISC s) : base (s)
		{
			this.SecType = SecCone.SubType;
		}
		
		/// <summary>
		/// It creates a tube section from this cone.
		/// </summary>
		/// <param name="s">SecAISC</param>
		/// <param name="distance2BaseFromI"></param>
		/// <param name="distance2BaseFromJ"></param>
		public SecCone (SecAISC s, double distance2BaseFromI, double distance2BaseFromJ) : base (s)
		{
			this.SecType = SecCone.SubType;
			
			if (Height != 0) {
				//Note that t can not be changed cause a wall thickness (less than t) is the max water depth.
				
				SecGeneral sec0 = this.GetSecGen();
				
				// sec0 must be taken before the diameters are overwritten, because GetSecGen reads
				// D and Bf; the end diameters are interpolated along the full Height.
				cap.Double2D dia = this.GetDiametersAtMemberEnds(distance2BaseFromI, distance2BaseFromJ);
				
				double d0 = dia.X, d1 = dia.Y;
				// fr is the ratio of the new mean diameter to the old one. For example, A=2 and
				// C=1 with end diameters 1.8 and 1.4 gives 3.2/3 ≈ 1.067.
				double fr = (d0 + d1) / (OutsideDiameterA + OutsideDiameterC);
				
				OutsideDiameterA = d0;
				OutsideDiameterC = d1;				
				// With Height at zero, later calls treat the section as a straight tube running
				// from diameter A to diameter C.
				Height = 0;
				
				SecGeneral sec1 = this.GetSecGen();
				
				// The ratio and the property sets from before and after the change are passed on
				// together; sec1 reflects the new end diameters.
				ResetCalculatedParameters(fr, sec0, sec1);
			}
		}
		
		/// <summary>
		/// It creates a tube section from this cone.
		/// </summary>
		/// <param name="s">SecAISC</param>
		public SecCone (SecAISC s, double distance2Base) : base (s)
		{
			this.SecType = SecCone.SubType;
			
			if (Height != 0) {
				
				// Both ends get the single diameter at distance2Base, giving a uniform tube.
				// Unlike the two-distance constructor, this one does not call
				// ResetCalculatedParameters.
				double nd = distance2Base / Height * (OutsideDiameterC - OutsideDiameterA) + OutsideDiameterA;
				
				OutsideDiameterA = nd;
				OutsideDiameterC = nd;				
				Height = 0;
			}
		}
		
		public double GetDiameter (double distance2Bas)
		{
			double r;
			
			if (Height == 0) {
				r = (OutsideDiameterA + OutsideDiameterC) / 2;
			} else {	
				// Linear interpolation: a distance of 0 gives A and a distance of Height gives C.
				// For example, A=2, C=1, Height=10 and distance 4 give 0.4*(-1)+2 = 1.6. Distances
				// outside 0..Height extrapolate.
				r =  distance2Bas / Height * (this.OutsideDiameterC - this.OutsideDiameterA) + this.OutsideDiameterA;
			}
			
			return r;
		}
		
		public cap.Double2D GetDiametersAtMemberEnds (double distance2BaseFromI, double distance2BaseFromJ)
		{
			double di, dj;
			
			// With zero Height the distances are ignored, and the stored end diameters are
			// returned as X (end i) and Y (end j).
			if (Height == 0) {
				di = this.OutsideDiameterA;
				dj = this.OutsideDiameterC;
			} else {
				
				di =  distance2BaseFromI / Height * (this.OutsideDiameterC - this.OutsideDiameterA) + this.OutsideDiameterA;
				dj = distance2BaseFromJ / Height * (this.OutsideDiameterC - this.OutsideDiameterA) + this.OutsideDiameterA;
			}
			
			return new cap.Double2D (di, dj);
		}
		
		/// <summary>
		/// These share fields with the named properties below: SacsA is OutsideDiameterA, SacsC is
		/// OutsideDiameterC, and SacsB is the raw Tf without the thickness fallback.
		/// </summary>
		public double SacsA { get { return D; } set { D = value; } }
		public double SacsB { get { return Tf; } set { Tf = value; } }
		public double SacsC { get { return Bf; } set { Bf = value; } }
		
		public double Height { get { return Tw; } set { Tw = value; } }
		public double OutsideDiameterA { get { return D; } set { D = value; } }
		public double OutsideDiameterC { get { return Bf; } set { Bf = value; } }
		public double Thickness
		{
			get
			{
				// A non-positive Tf falls back to half the mean diameter, which is a wall reaching
				// the centre, so the section is solid.
				return Tf > 0 ? Tf : ((D + Bf)/4);
			}
			set { Tf = value; }
		}
		public double ThicknessA
		{
			get
			{
				// ThicknessA and ThicknessC each fall back to the radius at their own end, so the
				// tubes built in GetSecGen are solid.
				return Tf > 0 ? Tf : (D/2);
			}
		}
		public double ThicknessC
		{
			get
			{
				return Tf > 0 ? Tf : (Bf/2);
			}
		}
		
		public override string GetTypeLabel ()
		{
			return TypeLabel;
		}
								
		public override SecGeneral GetSecGen()
		{
			SecGeneral sec = new SecGeneral();
			
			// Each property is the plain mean of the two end tubes, not an integral over the
			// taper. Both bending axes get the same values, and each shear area is half the axial
			// area.
			cap.Tube tube1 = new cap.Tube (D, ThicknessA);
			cap.Tube tube2 = new cap.Tube (Bf, ThicknessC);
			
			sec.AreaAxial = (tube1.GetAreaNet() + tube2.GetAreaNet()) / 2;
			
			sec.AreaShear2 = sec.AreaAxial / 2;
			sec.AreaShear3 = sec.AreaAxial / 2;
			
			sec.TorsionOfInertia = (tube1.GetTorsionOfInertia() + tube2.GetTorsionOfInertia()) / 2;
			
			sec.MomentOfInertia33 = (tube1.GetMomentOfInertia() + tube2.GetMomentOfInertia()) / 2;
			sec.MomentOfInertia22 = sec.MomentOfInertia33;
			
			sec.ElasticSecModulus22 = (tube1.GetSectionModulus() + tube2.GetSectionModulus()) / 2;
			sec.ElasticSecModulus33 = sec.ElasticSecModulus22;
			
			sec.PlasticSecModulus22 = (tube1.GetSectionPlasticityModulus() + tube2.GetSectionPlasticityModulus()) / 2;
			sec.PlasticSecModulus33 = sec.PlasticSecModulus22;
			
			sec.ElasticSecModulus11 = (tube1.GetTorsionModulus() + tube2.GetTorsionModulus()) / 2;
			sec.PlasticSecModulus11 = (tube1.GetTorsionPlasticityModulus() + tube2.GetTorsionPlasticityModulus()) / 2;
			
			return sec;
		}
		
		public double GetEquivalentInternalDiameterForEntrappedWater (
			double distance2BaseFromI, double distance2BaseFromJ)
		{
			cap.Double2D dia = this.GetDiametersAtMemberEnds(distance2BaseFromI, distance2BaseFromJ);
			
			double odi = dia.X, odj = dia.Y;
			
			// With a wall thickness the internal diameters come from the interpolated end
			// diameters. With no wall thickness the outside diameters are used.
			if (Tf > 0) {
				odi = dia.X - 2*Tf;
				odj = dia.Y - 2*Tf;
			}
			
			return GetEquivalentOutsideDiameterForTheSameVolume (odi, odj);
		}
		
		public override double GetEquivalentInternalDiameterForEntrappedWater ()
		{
			// Without a positive Tf both diameters stay 0, and the equal-diameter branch returns
			// 0. The distance-based overload instead falls back to the outside diameters.
			double odi = 0, odj = 0;
			
			if (Tf > 0) {
				odi = OutsideDiameterA - 2*Tf;
				odj = OutsideDiameterC - 2*Tf;
			}
			
			return GetEquivalentOutsideDiameterForTheSameVolume (odi, odj);
		}
		
		public override double GetEquivalentOutsideDiameterForBuoyancy (double marineGrowthInDiam)
		{
			double odi = this.OutsideDiameterA + marineGrowthInDiam;
			double odj = this.OutsideDiameterC + marineGrowthInDiam;
			
			return GetEquivalentOutsideDiameterForTheSameVolume (odi, odj);
		}
		
		double GetEquivalentOutsideDiameterForTheSameVolume (double odA, double odc) {
			// Puts the larger diameter first. Equal diameters are returned directly, which also
			// keeps the cone formula from dividing by zero.
			if (odA > odc) {
				
				return GetEquivalentOutsideDiameterForCone (odA, odc);
				
			} else if (odA < odc) {
				
				return  GetEquivalentOutsideDiameterForCone (odc, odA);
			}
			
			return odA;
		}
		
		double GetEquivalentOutsideDiameterForCone (double odLarge, double odSmall)
		{
			// With r = S/(L-S) the expression reduces to sqrt((L²+LS+S²)/3), the diameter of a
			// cylinder with the frustum's volume over the same length. For example, L=2 and S=1
			// give r=1 and sqrt(7/3) ≈ 1.53. S=0 makes r equal 0 and gives L/√3.
			double r = 1.0 / (odLarge / odSmall - 1);
			
			return System.Math.Sqrt ( (odLarge*odLarge*(1+r) - odSmall*odSmall*r) / 3);
		}
						
		public override double GetOutsideCircumferenceLength (double marineGrowthInDiam)
		{
			// Uses the mean diameter plus marine growth, which is the circumference at mid height.
			return System.Math.PI * ((this.OutsideDiameterA +this.OutsideDiameterC) /2 
				+ marineGrowthInDiam);
		}
		
		public override double GetEquivalentWidthForDrag (
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			// angleInDegFromAxis2 is not used; the width is the mean diameter plus growth.
			return (this.OutsideDiameterA +this.OutsideDiameterC) / 2 
				+ marineGrowthInDiam;
		}
	}
}
