/*
 * Tags a SecWFBase section with subtype 16 and the label "PLG"; constructors that take arguments
 * pass them to the base unchanged, so all geometry is inherited.
 */
namespace com.solvetix.CapView.Objects
{
	public class SecPLG : SecWFBase
	{	
		public new const int SubType = 16;
		public const string TypeLabel = "PLG";

		public SecPLG()
		{
			SecType = SubType;
		}

		public SecPLG(SecAISC s) : base(s) 
		{			
			SecType = SubType;
		}

		public SecPLG(double depth, double webThickness, double flangeWide, 
			double flangeThickness, double filletRadius) 
            : base(depth, webThickness, flangeWide, flangeThickness, filletRadius) {
			SecType = SubType;
		}
		
		public override string GetTypeLabel() {
            return TypeLabel;
		}
	}

}
