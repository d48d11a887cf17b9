/*
 * Treats two angles and the gap between them as one tee, using inherited fields: D is the depth,
 * Bf and Tw one angle's flange width and web thickness, Tf the flange thickness and Ra the gap.
 * Total widths double the single values and add the gap. They feed SetTee in GetSecGen, the
 * top-edge centroid behind the stress points and section moduli, and the buoyancy, drag and
 * warping values.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SecDoubleAngles : SecAISC
	{	
		public new const int SubType = 17;
		public const string TypeLabel = "DAngles";


		public SecDoubleAngles()
		{
			SecType = SubType;
		}

		public SecDoubleAngles(SecAISC s) : base(s) 
		{			
			SecType = SubType;
		}

		/// <summary>
		/// The fifth argument goes to K, not to FilletRadius or GapBetween.
		/// </summary>
		public SecDoubleAngles(double aDepth, double bWidthSingle, 
			double cWebtSingle, double dFt, double eBttm) {
			SecType = SubType;
			Depth = aDepth;
			FlangeWidthSingle = bWidthSingle;
			WebThicknessSingle = cWebtSingle;
			FlangeThickness = dFt;
			K = eBttm;
		}
				
		public double Depth {
			get { return D; }
			set { D = value; }
		}

		/// <summary>
		/// Two single flange widths plus the gap: Bf 4 and gap 0.5 give 8.5.
		/// </summary>
		public double TopTotalFlangeWidth {
			get { return 2.0 * Bf + Ra; }			
		}

		public double FlangeWidthSingle {
			get { return Bf; }
			set { Bf = value; }
		}

		public double FlangeThickness {
			get { return Tf; }
			set { Tf = value; }
		}

		public double WebThicknessSingle {
			get { return Tw; }
			set { Tw = value; }
		}

		public double WebTotalWidth {
			get { return 2.0 * Tw + Ra; }			
		}

		public double WebThicknessDouble {
			get { return 2.0 * Tw; }			
		}

		public double FilletRadius {
			get { return Ri; }
			set { Ri = value; }
		}

		public double GapBetween {
			get { return Ra; }
			set { Ra = value; }
		}

		public override SecGeneral GetSecGen()
		{
			SecGeneral secGen = new SecGeneral();
			// cap starts as I22/S22, or 0 when S22 is 0, and goes by ref to SetTee; any value
			// written back is not used here.
			double cap = 0;			
			if (S22 != 0){
				cap = I22 / S22;
			}
			secGen.SetTee(Depth,TopTotalFlangeWidth,WebThicknessDouble,FlangeThickness, ref cap);
			return secGen;
		}
		
		public override string GetTypeLabel() {
            return TypeLabel;
		}
		
		public override double GetEquivalentInternalDiameterForEntrappedWater()
		{
			return 0;
		}
		
		/// <summary>
		/// With growth, builds a tee area t2·w2 + (w1 − t2)·t1 from the grown depth, total flange
		/// width and thicknesses, then returns the diameter of a circle with that area.
		/// </summary>
		public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
		{
			double area = 0;
			if (marineGrowthInDiam <= 0){
				area = GetAxialArea();
			}else {
				double w1 = Depth + marineGrowthInDiam;
				double w2 = TopTotalFlangeWidth + marineGrowthInDiam;
				double t1 = WebThicknessDouble + marineGrowthInDiam;
				double t2 = FlangeThickness + marineGrowthInDiam;
				area = t2 * w2 + (w1 - t2) * t1;
			}
			//calculate width from area and height,SURFACEAREA = PI() * (DIAMETER/2)^2 
			return Math.Sqrt(area * 4 / Math.PI);
		}
		
		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			return (Depth + marineGrowthInDiam + (
				TopTotalFlangeWidth + marineGrowthInDiam)
				) * 2;
		}

		public override double GetEquivalentWidthForDrag(
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			return GetEquivalentWidthForDrag(angleInDegFromAxis2, 
				Depth + marineGrowthInDiam, 
				TopTotalFlangeWidth + marineGrowthInDiam);
		}


		/// <summary>
		/// Sum of the cubed flange width times the cubed flange thickness and the cubed depth times
		/// the cubed double web thickness, divided by 12 twice.
		/// </summary>
		public override double GetWarpingConstantCw(){			
			
			double h0 = TopTotalFlangeWidth;
			double tf = FlangeThickness;
			double h1 = Depth;
			double tw = WebThicknessDouble;

			return ((h0 * h0 * h0 * tf * tf * tf + h1 * h1 * h1 * tw * tw * tw) /12.0 / 12.0);
		}

		/// <summary>
		/// Centroid distance from the top edge less half the flange thickness.
		/// </summary>
		public override double GetShearCenterToCentroidInLocalY(){

			double h = Tf/2.0;
			return GetCentroidDistanceToTopEdge() - h;
		}

		/// <summary>
		/// Computed from the current dimensions.
		/// </summary>
		public double GetCentroidDistanceToTopEdge(){
			// The flange area leaves out the part over the webs and the gap, and the double web
			// spans the full depth: Bf 4, gap 0.5, Tw 0.5, Tf 0.5 and depth 6 give (3.5·0.25 +
			// 6·3)/9.5 ≈ 1.99.
			double area1 = FlangeThickness * (TopTotalFlangeWidth - WebTotalWidth);
			double area2 = WebThicknessDouble * Depth;
			return (area1 * FlangeThickness/2.0 + area2 * Depth/2.0) / (area1 + area2);
		}

		public override double GetShearCenterToCentroidInLocalX(){
			return 0.0;			
		}

		/// <summary>
		/// Returns the moduli I22/dc and I22/(Depth − dc). A negative stresses[1] puts I22/dc
		/// first; otherwise a negative stresses[2] puts the other one first; with neither negative,
		/// the smaller comes first. stresses needs at least three entries, as
		/// GetStressesAtPointsOfInterest gives.
		/// </summary>
		public Double2D GetSxcSxt(double[] stresses){
			double srValue = GetMomentOfInertia22();
			double dc = GetCentroidDistanceToTopEdge();			
			double capCBottom = srValue / dc;
			double capCTop = srValue / (Depth - dc);
			if (stresses[1] < 0){
				return new Double2D(capCBottom, capCTop);
			} else if (stresses[2] < 0){
				return new Double2D(capCTop, capCBottom);
			} else if (capCBottom > capCTop){
				return new Double2D(capCTop, capCBottom);
			} else {
				return new Double2D(capCBottom, capCTop);
			}
		}

		/// <summary>
		/// [1] adds M22/I22 times dc to the axial stress, and [2] subtracts it times (Depth − dc).
		/// [3] and [4] take the M33 stress at half the total flange width off and onto [1]. An Ag
		/// of zero or less falls back to GetAxialArea.
		/// </summary>
		public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag){		
			double[] stresses = new double[5];
			if (Ag <= 0){
				Ag = GetAxialArea();
			}			
			stresses[0] = secForces.Pr / Ag;

			double dc = GetCentroidDistanceToTopEdge();
			double iy = GetMomentOfInertia22();
                        
			double stress1 = secForces.M22 / iy;
			stresses[1] = stresses[0] + stress1 * dc;			
			stresses[2] = stresses[0] - stress1 * (Depth - dc);
			double halfFlangeWide = TopTotalFlangeWidth / 2.0;
			double stress2 = secForces.M33 * halfFlangeWide / GetMomentOfInertia33();
			stresses[3] = stresses[1] - stress2;
			stresses[4] = stresses[1] + stress2;
			return stresses;
		}

		/// <summary>
		/// Same pattern as the stresses, but as ratios: Pr/Ag/Fca plus or minus M22/Mcax, then [0]
		/// minus or plus M33/Mcay.
		/// </summary>
		public override double[] GetMaxUrFromPointsOfInterest(Sec6Forces secForces, 
			double Fca, double Mcax, double Mcay) {
			double Ag = GetAxialArea();
			double urP = secForces.Pr / Ag / Fca;

			double dc = GetCentroidDistanceToTopEdge();
			double iy = GetMomentOfInertia22();
			double urM31 = secForces.M22 / Mcax;
                        
			double[] urMax = new double[4];

			urMax[0] = urP + urM31;
			urMax[1] = urP - urM31;

			double urM32 = secForces.M33 / Mcay;
			urMax[2] = urMax[0] - urM32;
			urMax[3] = urMax[0] + urM32;
			return urMax;
		}

		public override double GetU()
		{
			// Depth 9 with total flange width 5.5, under 6, gives 0.85; width 6 or more gives 0.9.
			if (TopTotalFlangeWidth < 2.0/3.0*Depth) {
				return 0.85;
			}
            return 0.9;
		}
		
		public double GetHalfFlangeWidth2Thickness()
		{
            return TopTotalFlangeWidth / 2.0 / FlangeThickness;
		}
				
		/// <summary>
		/// Uses the total flange width, gap included.
		/// </summary>
		public double GetFlangeArea(){
			return FlangeThickness * TopTotalFlangeWidth;
		}
	}

}
