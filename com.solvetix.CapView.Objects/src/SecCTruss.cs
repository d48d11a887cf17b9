/*
 * Models a tapered channel section whose I-end width, height and thickness and its width and
 * height change rates live in the inherited D, Bf, Tw, Ri and Ra fields. GetWidth and GetHeight
 * give sizes at a distance. The equivalent channel width and height derived from them drive the
 * centroid, warping constant, stress points and the buoyancy, pressure and drag values. GetSecGen
 * hands the I-end equivalent sizes and a freshly computed centroid to SecGeneral.SetCHL.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SecCTruss : SecAiscSingleSymmetry
	{	
		/// <summary>
		/// The new modifier hides a base SubType; every constructor copies this value into SecType.
		/// </summary>
		public new const int SubType = 20;
		public const string TypeLabel = "C-Truss";

		private double CentroidDistanceToLeftWebEdge = 0;

		public SecCTruss()
		{
			SecType = SubType;
		}

		public SecCTruss(SecAISC s) : base(s) 
		{			
			SecType = SubType;
		}

		/// <summary>
		/// Copies s, then moves the stored I-end width and height to their values at
		/// distanceInFt2Base. The section before and after the move, and the mean of the width and
		/// height ratios, go to ResetCalculatedParameters: width 10 → 12 and height 6 → 6.6 give
		/// ratios 1.2 and 1.1, mean 1.15. The original width and height must be nonzero for the
		/// ratios to be finite.
		/// </summary>
		public SecCTruss(SecAISC s, double distanceInFt2Base) 
            : base(s) 
		{			
			SecType = SubType;
			// Taken before resizing, since GetSecGen reads the current I-end values.
			SecGeneral s0 = GetSecGen();
			double width0 = WidthIEnd;
			double height0 = HeightIEnd;

			WidthIEnd = GetWidth(distanceInFt2Base);
			HeightIEnd = GetHeight(distanceInFt2Base);
			CentroidDistanceToLeftWebEdge = 0;
			SecGeneral s1 = GetSecGen();

			double k1 = WidthIEnd / width0;
			double k2 = HeightIEnd / height0;
			double kAvg = (k1 + k2) / 2.0;
			ResetCalculatedParameters(kAvg, s0, s1);
		}

		/// <summary>
		/// Writes the arguments straight into D, Bf, Tw, Tf and K, so aDepth becomes WidthIEnd and
		/// bWidth becomes HeightIEnd.
		/// </summary>
		public SecCTruss(double aDepth, double bWidth, double cWebt, double dFt, double e2s) {
			SecType = SubType;
			D = aDepth;
			Bf = bWidth;
			Tw = cWebt;
			Tf = dFt;
			K = e2s;
		}

		public Double2D GetWidthsAtMemberEnds(
			double distance2BaseFromI, double distance2BaseFromJ) {
			double w0 = GetWidth(distance2BaseFromI);
			double w1 = GetWidth(distance2BaseFromJ);
			return new Double2D(w0, w1);
		}

		public Double2D GetHeightsAtMemberEnds(
			double distance2BaseFromI, double distance2BaseFromJ) {
			double h0 = GetHeight(distance2BaseFromI);
			double h1 = GetHeight(distance2BaseFromJ);
			return new Double2D(h0, h1);
		}

		public double WidthIEnd {
			get { return D; }
			set { D = value; }
		}

		public double HeightIEnd {
			get { return Bf; }
			set { Bf = value; }
		}

		public double Thickness {
			get { return Tw; }
			set { Tw = value; }
		}

		public double WidthChangeRate {
			get { return Ri; }
			set { Ri = value; }
		}

		public double HeightChangeRate {
			get { return Ra; }
			set { Ra = value; }
		}

		/// <summary>
		/// Compares the five fields behind these properties with exact double equality; Tf and K
		/// are not checked.
		/// </summary>
		public bool IsSameSizeAs(SecAISC secAISC)
		{
			return WidthIEnd == secAISC.D && HeightIEnd == secAISC.Bf 
				&& Thickness == secAISC.Tw && WidthChangeRate == secAISC.Ri
				&& HeightChangeRate == secAISC.Ra;
		}

		public double GetChannelEqualWidth(){
			return GetChannelEqualWidth(0.0);
		}

		public double GetChannelEqualWidth(double distanceInFtFromIEnd){			
            // Subtracts 3.3 thicknesses from the width at that distance; width 12 and thickness
            // 0.5 give 10.35.
            return GetWidth(distanceInFtFromIEnd) - 3.3 * Thickness;
        }

		/// <summary>
		/// Linear taper: width 12 with rate -0.25 at distance 8 gives 10. A distance of exactly 0
		/// returns the stored width.
		/// </summary>
		public double GetWidth(double distanceInFtFromIEnd){
			if (distanceInFtFromIEnd == 0){
				return WidthIEnd;
			}
			return WidthIEnd + WidthChangeRate * distanceInFtFromIEnd;
		}

		public double GetChannelEqualHeight(){
			return HeightIEnd - Thickness;
		}

		public double GetChannelEqualHeight(double distanceInFtFromIEnd){
			return GetHeight(distanceInFtFromIEnd) - Thickness;
		}

		public double GetHeight(double distanceInFtFromIEnd){
			if (distanceInFtFromIEnd == 0){
				return HeightIEnd;
			}
			return HeightIEnd + HeightChangeRate * distanceInFtFromIEnd;
		}

		public override SecGeneral GetSecGen()
		{
			SecGeneral secGen = new SecGeneral();
			double cyInChannelWeb = GetCentroidDistanceToLeftWebEdge();
			secGen.SetCHL(
				GetChannelEqualWidth(), 
				GetChannelEqualHeight(),
				Thickness, Thickness, cyInChannelWeb);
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
		/// With growth, the grown equivalent width, height and thickness build two legs plus the
		/// strip between them: 10, 6 and 1 give 2·1·6 + (10 − 2)·1 = 20. The result is the diameter
		/// of a circle of that area, here √(80/π) ≈ 5.05.
		/// </summary>
		public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
		{
			double area = 0;
			if (marineGrowthInDiam <= 0){
				area = GetAxialArea();
			}else {
				double w1 = GetChannelEqualWidth() + marineGrowthInDiam;
				double h1 = GetChannelEqualHeight() + marineGrowthInDiam;
				double t1 = Thickness + marineGrowthInDiam;
				double t2 = Thickness + marineGrowthInDiam;
				area = 2 * t2 * h1 + (w1 - 2 * t2) * t1;
			}
			//calculate width from area and height,SURFACEAREA = PI() * (DIAMETER/2)^2 
			return Math.Sqrt(area * 4 / Math.PI);
		}
		
		
		/// <summary>
		/// insidePressure is not used. A zero outsidePressure returns 0; otherwise the result is
		/// outsidePressure times (w − 2t)·t + 2h·t, using the I-end equivalent sizes.
		/// </summary>
		public override double GetPressureForce(double outsidePressure, double insidePressure)
		{
			double area = 0;
			if (outsidePressure != 0){
				area += ((GetChannelEqualWidth() - Thickness - Thickness) * Thickness
                    + (GetChannelEqualHeight() + GetChannelEqualHeight()) * Thickness) * outsidePressure;
			}
			//buoyancy uses marginal growth diameter
			return area;
		}

		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			return ( GetChannelEqualWidth() +
				marineGrowthInDiam + (GetChannelEqualHeight() + marineGrowthInDiam
				) + (Thickness - Thickness)) * 2;
		}

		public override double GetEquivalentWidthForDrag(
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			return GetEquivalentWidthForDrag(angleInDegFromAxis2, 
				GetChannelEqualWidth() + marineGrowthInDiam, 
				GetChannelEqualHeight() + marineGrowthInDiam);
		}
	
		public double GetWidthUnsupported()
		{
            return GetChannelEqualHeight() - Thickness;
		}
		
		public double GetDepthUnsupported()
		{
			return GetChannelEqualWidth() - Thickness - Thickness;
		}
				
		public double GetWebInnerDepth2Thickness()
		{
            return GetWebInnerDepth() / Thickness;
		}

		public double Geth0()
		{
			return GetChannelEqualWidth() - Thickness;
		}
		
		public double GetIycForCompressionFlange(){
			return 0.0;
		}

		/// <summary>
		/// Worked out on every call, so it follows later size changes.
		/// </summary>
		public double GetCentroidDistanceToLeftWebEdge(){
			CentroidDistanceToLeftWebEdge = GetCentroidDistanceToLeftWebEdge(0);
			return CentroidDistanceToLeftWebEdge;
		}
		public double GetCentroidDistanceToRightOpenEdge(double distanceToBase){	
			double h1 = GetChannelEqualHeight(distanceToBase);
			double d1 = GetCentroidDistanceToLeftWebEdge(distanceToBase);
			return h1 - d1;
		}

		/// <summary>
		/// Area-weighted centroid of two legs, 2·h·t centred at h/2, and the strip (w − 2t)·t
		/// centred at t/2: w 10, h 4 and t 1 give (8·2 + 8·0.5)/16 = 1.25.
		/// </summary>
		public double GetCentroidDistanceToLeftWebEdge(double distanceToBase){	
						
			double width = GetChannelEqualWidth(distanceToBase);
			double height = GetChannelEqualHeight(distanceToBase);

			double area1 = (width - 2 * Thickness) * Thickness; //channel flanges

			double area2 = 2 * height * Thickness;  //webs
			double distance2 = height;
			
			return (area2 * distance2/2.0 + area1 * Thickness/2) / (area1 + area2);
		}
		
		/// <summary>
		/// Uses one thickness for both tf and tw, h0 from Geth0 and h1 = h − t/2. Equivalent w 10,
		/// h 4 and t 1 give h0 9, h1 3.5 and about 389.
		/// </summary>
		public override double GetWarpingConstantCw(){
			double h0 = Geth0();
			double b = GetChannelEqualWidth();
			double tf = Thickness;
			double h = GetChannelEqualHeight();
			double tw = Thickness;
			
			double h1 = h - tw/2.0;
			return h0 * h0 * h1 * h1 * h1 * tf *
				(0.16666666666666666 - 1.0/(8.0 + 4.0 * h0 * tw / h1 / tf));
		}
		
		/// <summary>
		/// Returns seven values. [0] is the axial stress, and [1] and [2] add or subtract the M22
		/// stress at half the equivalent width. [3]–[6] shift those by the M33 stress at (height −
		/// centroid) and at the centroid distance. An Ag of zero or less falls back to
		/// GetAxialArea.
		/// </summary>
		public override double[] GetStressesAtPointsOfInterest(Sec6Forces secForces, double Ag){		
			double[] stresses = new double[7];
			if (Ag <= 0){
				Ag = GetAxialArea();
			}			
			stresses[0] = secForces.Pr / Ag;
			
			double halfFlangeWide = GetChannelEqualWidth()/2.0;

			double iy = GetMomentOfInertia22();
			double stress1 = secForces.M22 / iy * halfFlangeWide; 
			//positive stress is tension
			//to the left flange; stress = P/A + M2/I * CL/2;
			stresses[1] = stresses[0] + stress1;			
			stresses[2] = stresses[0] - stress1;			
						
			double yl = GetCentroidDistanceToLeftWebEdge();
			double stress2 = secForces.M33 / GetMomentOfInertia33();
			double y0 = GetChannelEqualHeight();
			stresses[3] = stresses[1] - stress2 * (y0 - yl);
			stresses[4] = stresses[1] + stress2 * (yl);
			stresses[5] = stresses[2] - stress2 * (y0 - yl);
			stresses[6] = stresses[2] + stress2 * (yl);
			return stresses;
		}

		public double GetFlangeArea(){
			return Thickness * 2 * GetChannelEqualHeight();
		}
	}

}
