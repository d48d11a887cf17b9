namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Node.GroutedType values: the index of the joint dialog's grouting combo (0 is not grouted).
	/// </summary>
	public class CapViewConstants
	{
		public const int GROUTED_FULLY = 1;
		public const int GROUTED_PARTIALLY = 2;
	}
}
