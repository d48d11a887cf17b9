namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// SecAISC.SecType codes of the sections the ASCE 10 check handles.
	/// </summary>
	public enum ASTYPE
	{
		ANGLE = 3,
		RECTANGLE = 7,
		D_ANGLES = 17
	}
}
