namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Basic section with A, V, J, Ix, Iy, Diam
	/// </summary>
	public class SecGenBasic : SecAISC
	{
		public const int SubType = 2;
		public const string TypeLabel = "BASIC";
        public SecGenBasic() { SecType = SubType; }
		
        public SecGenBasic (SecAISC s) : base (s) { SecType = SubType; }

		public override SecGeneral GetSecGen ()
		{
			// Properties are passed through as stored; nothing is derived from dimensions.
			return new SecGeneral (Ax, Ay, Az, J, I33, I22, WaveDiameter, DisplayDiameter);
		}
		
		public override string GetTypeLabel () { return TypeLabel; }
	}
}
