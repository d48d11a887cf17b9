/*
 * Describes a dented tube, keeping the outside diameter in D, the wall in Tf and the dent depth in
 * Bf. GetSecGen has SecGeneral.SetDENT compute the properties and records their source in
 * Description. The hydrodynamic overrides treat the section as an undented tube of diameter D.
 */
using cap = com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SecTubeDent : SecAISC
	{
        public const int SubType = 14;
        public const string TypeLabel = "Dent";

		public SecTubeDent () { SecType = SubType; }

		public SecTubeDent (SecAISC s) : base (s) { SecType = SubType; }
		
		public SecTubeDent (double od, double t, double depth)
		{
			SecType = SubType;
			D = od;
			Thickness = t;
			Bf = depth;
		}

		public double OutsideDiameter
		{
			set { D = value; }
			get { return D; }
		}

		public double Thickness
		{
			set { Tf = value; }
			get { return Tf; }
		}

		public double DentDepth
		{
			set { Bf = value; }
			get { return Bf; }
		}

		public double Angle
		{
			set { angle = value; }
			get { return angle; }
		}
		
		public override SecGeneral GetSecGen () {
			SecGeneral sec = new SecGeneral ();

			double A = 0, I = 0;
			sec.SetDENT (D, Tf, DentDepth, ref A, ref I);

			// Appends the source note on a new line after any existing Description, so each call
			// adds the note again.
			if (Description == null) Description = ""; else Description += "\r\n";
			Description += "Properties are derived from 'Momen-curvature Relationships " +
				"for Dented Tubular Sections', L. Duan, J. T. Loh, W. F. Chen, JSE 1993.";
			return sec;
		}
		
		public override string GetTypeLabel () {
			return TypeLabel;
		}

		public override double GetEquivalentInternalDiameterForEntrappedWater ()
		{
			// The bore is the diameter less two walls; for example, 1.0 and 0.025 give 0.95.
			return OutsideDiameter - 2 * Thickness; 
		}

		public override double GetEquivalentOutsideDiameterForBuoyancy(double marineGrowthInDiam)
		{
			return OutsideDiameter + marineGrowthInDiam;
		}

		public override double GetOutsideCircumferenceLength(double marineGrowthInDiam)
		{
			return System.Math.PI * (OutsideDiameter + marineGrowthInDiam);
		}

		public override double GetEquivalentWidthForDrag(
			double marineGrowthInDiam, double angleInDegFromAxis2)
		{
			// The angle is ignored; the drag width equals the buoyancy diameter.
			return GetEquivalentOutsideDiameterForBuoyancy (marineGrowthInDiam);
		}
	}
}
